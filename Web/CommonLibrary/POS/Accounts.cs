/*
 * Maps the POS account tables for NHibernate: user accounts, saved history copies of accounts,
 * each account's vehicles and their history, documents, and POS transactions with their charge and
 * payment rows. Each entity has a ClassMap that names its table and key column, and every key is
 * assigned by the caller rather than generated, so a new object needs its key set before Save.
 * Types built on BaseClass map their own columns and then call MapBase. PassIssue, TransParameter
 * and TranPaymentDetails do not derive from BaseClass and map every column themselves. Most rows
 * carry an AccountID column; payment detail rows also carry a TransactionID.
 */
using System;
using FluentNHibernate.Mapping;
using RalleLor.TMS.CommonLibrary.Admin.Models;

namespace RalleLor.TMS.CommonLibrary.POS
{
    /// <summary>
    /// A POS user account holding a card and a prepaid balance (table posusersaccount).
    /// AccntBlackListID is the account state (1 active, 2 closed, 3 card replaced, 4 suspended).
    /// </summary>
    public class UsersAccount : BaseClass
    {
        public virtual string UserName { get; set; }
        public virtual string Sex { get; set; }
        /// <summary>
        /// DOB, CardIssueDate and UserAccountValidity are DateTime? so a row with those columns
        /// empty still loads as null; the int properties cannot hold null, so NHibernate fails to
        /// load a row whose matching column is NULL.
        /// </summary>
        public virtual DateTime? DOB { get; set; }
        public virtual string MobileNumber { get; set; }
        public virtual string PhoneNumber { get; set; }
        public virtual string Email { get; set; }
        public virtual string Address { get; set; }
        public virtual string PhotographPath { get; set; }
        public virtual string VehiclePhotoPath { get; set; }
        public virtual int IsPrivateVehicle { get; set; }
        public virtual int GroupID { get; set; }
        public virtual int MTTTPassTypeID { get; set; }
        public virtual int PassTypeID { get; set; }
        public virtual string CardID { get; set; }
        public virtual int ClassID { get; set; }
        public virtual int SubClassID { get; set; }
        public virtual int PaymentMeansTypeID { get; set; }
        public virtual int IsDoc { get; set; }
        public virtual DateTime? CardIssueDate { get; set; }
        public virtual int CardStatusID { get; set; }
        public virtual int ExemptionID { get; set; }
        public virtual int MTTTCPOSActBlkID { get; set; }
        public virtual int AccntBlackListID { get; set; }
        public virtual string BlackListRemarks { get; set; }
        /// <summary>
        /// CurrentBalance is a decimal, so balance amounts are held exactly rather than rounded as
        /// with a binary floating type.
        /// </summary>
        public virtual decimal CurrentBalance { get; set; }
        public virtual string ReasonForClose { get; set; }
        public virtual DateTime? UserAccountValidity { get; set; }
    }

    public class UsersAccountMapping : ClassMap<UsersAccount>
    {
        public UsersAccountMapping()
        {
            Table("posusersaccount");
            // The inherited ID is stored in the AccountID column; with GeneratedBy.Assigned
            // NHibernate never creates a value, so the caller must set ID before Save or the row
            // goes in with whatever ID holds, 0 for a new object.
            Id(x => x.ID).Column("AccountID").GeneratedBy.Assigned();
            // Map with no Column uses the property name as the column name, so renaming one of
            // these properties also changes the column it reads and writes.
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.UserName);
            Map(x => x.Sex);
            Map(x => x.DOB);
            Map(x => x.MobileNumber);
            Map(x => x.PhoneNumber);
            Map(x => x.Email);
            Map(x => x.Address);
            Map(x => x.PhotographPath);
            Map(x => x.VehiclePhotoPath);
            Map(x => x.IsPrivateVehicle);
            Map(x => x.GroupID);
            Map(x => x.MTTTPassTypeID);
            Map(x => x.PassTypeID);
            Map(x => x.CardID);
            Map(x => x.ClassID);
            Map(x => x.SubClassID);
            Map(x => x.PaymentMeansTypeID);
            Map(x => x.IsDoc);
            Map(x => x.CardIssueDate);
            Map(x => x.CardStatusID);
            Map(x => x.ExemptionID);
            Map(x => x.MTTTCPOSActBlkID);
            Map(x => x.AccntBlackListID);
            Map(x => x.BlackListRemarks);
            Map(x => x.CurrentBalance);
            Map(x => x.ReasonForClose);
            Map(x => x.UserAccountValidity);
            this.MapBase();
        }
    }

    /// <summary>
    /// A saved copy of an account's details (table posusersaccount_history).
    /// </summary>
    public class UsersAccountHistory : BaseClass
    {
        /// <summary>
        /// Here AccountID is an ordinary column, while the key is HistoryID. One account can
        /// therefore have many history rows, each with its own HistoryID.
        /// </summary>
        public virtual int AccountID { get; set; }
        public virtual string UserName { get; set; }
        public virtual string Sex { get; set; }
        public virtual DateTime? DOB { get; set; }
        public virtual string MobileNumber { get; set; }
        public virtual string PhoneNumber { get; set; }
        public virtual string Email { get; set; }
        public virtual string Address { get; set; }
        public virtual string PhotographPath { get; set; }
        public virtual string VehiclePhotoPath { get; set; }
        public virtual int IsPrivateVehicle { get; set; }
        public virtual int GroupID { get; set; }
        /// <summary>
        /// Where UsersAccount has MTTTPassTypeID and PassTypeID, the history has MTTTCActTypeID and
        /// AccountTypeID. It also has no UserAccountValidity, so copying an account into a history
        /// row by matching property names leaves these unset; they have to be assigned by hand.
        /// </summary>
        public virtual int MTTTCActTypeID { get; set; }
        public virtual int AccountTypeID { get; set; }
        public virtual string CardID { get; set; }
        public virtual int ClassID { get; set; }
        public virtual int SubClassID { get; set; }
        public virtual int PaymentMeansTypeID { get; set; }
        public virtual int IsDoc { get; set; }
        public virtual DateTime? CardIssueDate { get; set; }
        public virtual int CardStatusID { get; set; }
        public virtual int ExemptionID { get; set; }
        public virtual int MTTTCPOSActBlkID { get; set; }
        public virtual int AccntBlackListID { get; set; }
        public virtual string BlackListRemarks { get; set; }
        public virtual decimal CurrentBalance { get; set; }
        public virtual string ReasonForClose { get; set; }
    }

    public class UsersAccountHistoryMapping : ClassMap<UsersAccountHistory>
    {
        public UsersAccountHistoryMapping()
        {
            Table("posusersaccount_history");
            // HistoryID is Assigned, so the caller picks each history row's key before Save;
            // NHibernate supplies none.
            Id(x => x.ID).Column("HistoryID").GeneratedBy.Assigned();
            Map(x => x.AccountID);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.UserName);
            Map(x => x.Sex);
            Map(x => x.DOB);
            Map(x => x.MobileNumber);
            Map(x => x.PhoneNumber);
            Map(x => x.Email);
            Map(x => x.Address);
            Map(x => x.PhotographPath);
            Map(x => x.VehiclePhotoPath);
            Map(x => x.IsPrivateVehicle);
            Map(x => x.GroupID);
            Map(x => x.MTTTCActTypeID);
            Map(x => x.AccountTypeID);
            Map(x => x.CardID);
            Map(x => x.ClassID);
            Map(x => x.SubClassID);
            Map(x => x.PaymentMeansTypeID);
            Map(x => x.IsDoc);
            Map(x => x.CardIssueDate);
            Map(x => x.CardStatusID);
            Map(x => x.ExemptionID);
            Map(x => x.MTTTCPOSActBlkID);
            Map(x => x.AccntBlackListID);
            Map(x => x.BlackListRemarks);
            Map(x => x.CurrentBalance);
            Map(x => x.ReasonForClose);
            this.MapBase();
        }
    }

    /// <summary>
    /// A vehicle of an account (table posaccountvehiclelist).
    /// </summary>
    public class AccountVehicleList : BaseClass
    {
        public virtual int AccountID { get; set; }
        public virtual string CardID { get; set; }
        public virtual int CardStatusID { get; set; }
        public virtual int ClassID { get; set; }
        public virtual int SubClassID { get; set; }
        public virtual string VehiclePlateNumber { get; set; }
        public virtual int ColorID { get; set; }
        public virtual int MakeID { get; set; }
        public virtual int ModelID { get; set; }
        public virtual int DepotID { get; set; }
        public virtual string ChesesNo { get; set; }
        public virtual string ManfYear { get; set; }
    }

    public class AccountVehicleListMapping : ClassMap<AccountVehicleList>
    {
        public AccountVehicleListMapping()
        {
            Table("posaccountvehiclelist");
            // VehicleListID is the key and AccountID a plain column, so several vehicles can point
            // at one account, each with its own CardID and CardStatusID.
            Id(x => x.ID).Column("VehicleListID").GeneratedBy.Assigned();
            Map(x => x.AccountID);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CardID);
            Map(x => x.CardStatusID);
            Map(x => x.ClassID);
            Map(x => x.SubClassID);
            Map(x => x.VehiclePlateNumber);
            Map(x => x.ColorID);
            Map(x => x.MakeID);
            Map(x => x.ModelID);
            Map(x => x.DepotID);
            Map(x => x.ChesesNo);
            Map(x => x.ManfYear);
            this.MapBase();
        }
    }

    /// <summary>
    /// A saved copy of an account's vehicle (table posaccountvehiclelist_history); HistoryID counts
    /// per account.
    /// </summary>
    public class AccountVehicleListHistory : BaseClass
    {
        /// <summary>
        /// The vehicle history keeps no CardID or CardStatusID, so the card a vehicle had is not
        /// part of its saved copy.
        /// </summary>
        public virtual int AccountID { get; set; }
        public virtual int ClassID { get; set; }
        public virtual int SubClassID { get; set; }
        public virtual string VehiclePlateNumber { get; set; }
        public virtual int ColorID { get; set; }
        public virtual int MakeID { get; set; }
        public virtual int ModelID { get; set; }
        public virtual int DepotID { get; set; }
        public virtual string ChesesNo { get; set; }
        public virtual string ManfYear { get; set; }

        /// <summary>
        /// NHibernate compares a class that is its own composite key by the key parts, so Equals
        /// looks only at ID and AccountID. For example, two objects with (ID 1, AccountID 7) are
        /// equal even if their plates differ, while (1, 7) and (1, 9) are different rows.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is AccountVehicleListHistory other && other.ID == ID && other.AccountID == AccountID;
        }

        /// <summary>
        /// This must agree with Equals: objects that are equal must give the same hash. A key part
        /// added to the CompositeId below has to be added to both methods.
        /// </summary>
        public override int GetHashCode()
        {
            return HashCode.Combine(ID, AccountID);
        }
    }

    public class AccountVehicleListHistoryMapping : ClassMap<AccountVehicleListHistory>
    {
        public AccountVehicleListHistoryMapping()
        {
            Table("posaccountvehiclelist_history");
            // A composite key has no generator, so both HistoryID and AccountID are set by the
            // caller. Loading a row by key passes an instance that carries both values.
            CompositeId().KeyProperty(x => x.ID, "HistoryID").KeyProperty(x => x.AccountID);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.ClassID);
            Map(x => x.SubClassID);
            Map(x => x.VehiclePlateNumber);
            Map(x => x.ColorID);
            Map(x => x.MakeID);
            Map(x => x.ModelID);
            Map(x => x.DepotID);
            Map(x => x.ChesesNo);
            Map(x => x.ManfYear);
            this.MapBase();
        }
    }

    /// <summary>
    /// A document (proof) filed for an account (table posuserdocuments).
    /// </summary>
    public class PosUserDocuments : BaseClass
    {
        public virtual int AccountID { get; set; }
        public virtual int DocumentTypeID { get; set; }
        public virtual string DocumentNo { get; set; }
        public virtual string FilePath { get; set; }
    }

    public class PosUserDocumentsMapping : ClassMap<PosUserDocuments>
    {
        public PosUserDocumentsMapping()
        {
            Table("posuserdocuments");
            Id(x => x.ID).Column("DocumentID").GeneratedBy.Assigned();
            Map(x => x.AccountID);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            // This is the only map in this file that maps CPlazaID explicitly.
            Map(x => x.CPlazaID);
            Map(x => x.DocumentTypeID);
            Map(x => x.DocumentNo);
            Map(x => x.FilePath);
            this.MapBase();
        }
    }

    /// <summary>
    /// A POS transaction: pass issue, recharge or refund (table postransactions).
    /// </summary>
    public class PassIssue
    {
        /// <summary>
        /// PassIssue does not derive from BaseClass, so Active, AddedDate and AddedBy are declared
        /// and mapped here directly.
        /// </summary>
        public virtual long TransactionID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual long OperationShiftNumber { get; set; }
        /// <summary>
        /// TransactionDate and AddedDate are non-nullable DateTime: a row with either column empty
        /// fails to load, and a new object left unset holds DateTime.MinValue.
        /// </summary>
        public virtual DateTime TransactionDate { get; set; }
        public virtual int Accounttype { get; set; }
        public virtual int AccountID { get; set; }
        public virtual int PassTypeID { get; set; }
        public virtual int SundryID { get; set; }
        public virtual int PMethodID { get; set; }
        public virtual decimal PaidAmount { get; set; }
        public virtual int MTTTPOSTranTypeID { get; set; }
        public virtual int TransactionTypeid { get; set; }
        public virtual string Remarks { get; set; }
        public virtual int Active { get; set; }
        public virtual DateTime AddedDate { get; set; }
        public virtual int AddedBy { get; set; }
    }

    public class PassIssueMapping : ClassMap<PassIssue>
    {
        public PassIssueMapping()
        {
            Table("postransactions");
            // No Column is given, so the key column is TransactionID itself. It is Assigned and a
            // long, the same type as TranPaymentDetails.TransactionID.
            Id(x => x.TransactionID).GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.OperationShiftNumber);
            Map(x => x.TransactionDate);
            Map(x => x.Accounttype);
            Map(x => x.AccountID);
            Map(x => x.PassTypeID);
            Map(x => x.SundryID);
            Map(x => x.PMethodID);
            Map(x => x.PaidAmount);
            Map(x => x.MTTTPOSTranTypeID);
            Map(x => x.TransactionTypeid);
            Map(x => x.Remarks);
            Map(x => x.Active);
            Map(x => x.AddedDate);
            Map(x => x.AddedBy);
        }
    }

    /// <summary>
    /// A pass charge of an account (table postransparameter); TransactionID holds the account.
    /// </summary>
    public class TransParameter
    {
        public virtual int ID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        /// <summary>
        /// TransactionID is an int here, while PassIssue.TransactionID is a long.
        /// </summary>
        public virtual int TransactionID { get; set; }
        public virtual int PassParamID { get; set; }
        public virtual decimal Amount { get; set; }
        public virtual int IsRefund { get; set; }
    }

    public class TransParameterMapping : ClassMap<TransParameter>
    {
        public TransParameterMapping()
        {
            Table("postransparameter");
            Id(x => x.ID).Column("TransParameterID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.TransactionID);
            Map(x => x.PassParamID);
            Map(x => x.Amount);
            Map(x => x.IsRefund);
        }
    }

    /// <summary>
    /// How a POS transaction was paid, one row per sundry drawn on (table postranpaymentdetails).
    /// </summary>
    public class TranPaymentDetails
    {
        /// <summary>
        /// ID is a long stored as PaymentDetailID. With one row per sundry, a transaction paid from
        /// two sundries gives two rows with the same TransactionID and their own Amount each.
        /// </summary>
        public virtual long ID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual long TransactionID { get; set; }
        public virtual int AccountID { get; set; }
        /// <summary>
        /// SuandryID is spelled as its column is named; since the map gives no Column, renaming the
        /// property would change the column it maps to.
        /// </summary>
        public virtual int SuandryID { get; set; }
        public virtual int PMethodID { get; set; }
        public virtual string PaymentMethod { get; set; }
        public virtual decimal Amount { get; set; }
    }

    public class TranPaymentDetailsMapping : ClassMap<TranPaymentDetails>
    {
        public TranPaymentDetailsMapping()
        {
            Table("postranpaymentdetails");
            Id(x => x.ID).Column("PaymentDetailID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.TransactionID);
            Map(x => x.AccountID);
            Map(x => x.SuandryID);
            Map(x => x.PMethodID);
            Map(x => x.PaymentMethod);
            Map(x => x.Amount);
        }
    }
}
