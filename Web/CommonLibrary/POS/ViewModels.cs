/*
 * Holds the row and aggregate types that the POS screens fill from the SQL in Queries.cs. Each row
 * class's property names equal the column aliases of the query named in its summary, so renaming
 * an alias or a property on one side alone breaks that pairing. The aggregate classes
 * (HelpDeskInfo, EditPassInfo, EditRechargeInfo, EditUserAccountInfo, EditAccStatusDtl,
 * GetSearchDtl) only group such row lists for one form. Every property is virtual with a public
 * getter and setter.
 */
using System;
using System.Collections.Generic;

namespace RalleLor.TMS.CommonLibrary.POS
{
    /// <summary>
    /// A row of the Card initialization list (CommonQuery.gts).
    /// </summary>
    public class ShowCardInitializationList
    {
        /// <summary>
        /// Filled from PCS.CardStockID, which the query aliases as ID.
        /// </summary>
        public virtual int ID { get; set; }
        public virtual string CardID { get; set; }
        public virtual int MPOSCMoID { get; set; }
        public virtual string CardModel { get; set; }
        public virtual int MTTTCSID { get; set; }
        public virtual int CardStatusID { get; set; }
        public virtual string CardStatus { get; set; }
        public virtual DateTime StockInDateTime { get; set; }
        public virtual string StockInUser { get; set; }
        public virtual int Active { get; set; }
    }

    /// <summary>
    /// A row of the Card number list (SQLDB.GetCardList).
    /// </summary>
    public class GetCardList
    {
        public virtual int ID { get; set; }
        public virtual string CardNo { get; set; }
        public virtual int CardNoStatus { get; set; }
        /// <summary>
        /// The first matching branch wins: a card held by an active account reads 'Issued' even
        /// when CardNoStatus is 1. Only unheld cards fall through, giving 'Initialized' for
        /// CardNoStatus 1 and 'New' for any other value.
        /// </summary>
        public virtual string Status { get; set; }
        /// <summary>
        /// Comes from a LEFT JOIN to active accounts, so it is null for a card that no active
        /// account holds.
        /// </summary>
        public virtual string UserName { get; set; }
        public virtual int PlazaID { get; set; }
    }

    /// <summary>
    /// What the Help desk shows for one card or vehicle: the account, its POS transactions and
    /// its lane transactions.
    /// </summary>
    public class HelpDeskInfo
    {
        public virtual List<HelpDesk> AccountDetail { get; set; }
        public virtual List<PassDtl> PassDetail { get; set; }
        public virtual List<LaneTrxnDtl> TrxnDetail { get; set; }
    }

    /// <summary>
    /// A row of SQLDB.HDAccounts. That query left-joins the vehicle list, so an account with two
    /// vehicles yields two rows that differ only in VehicleNumber.
    /// </summary>
    public class HelpDesk
    {
        public virtual int AccountNo { get; set; }
        public virtual string UserName { get; set; }
        public virtual string CardID { get; set; }
        public virtual DateTime AccountOpendate { get; set; }
        /// <summary>
        /// The pass type description, or '' when the pass type has no matching entry.
        /// </summary>
        public virtual string AccountType { get; set; }
        public virtual string CardType { get; set; }
        public virtual decimal CurrentBalance { get; set; }
        public virtual string VehicleClass { get; set; }
        /// <summary>
        /// Derived from AccntBlackListID: 2 gives 'Closed', 4 gives 'Suspended', and any other
        /// value, including null, gives 'Active'.
        /// </summary>
        public virtual string Accountstatus { get; set; }
        public virtual string MobileNumber { get; set; }
        public virtual string Email { get; set; }
        /// <summary>
        /// Null when the account has no vehicle, because of the left join.
        /// </summary>
        public virtual string VehicleNumber { get; set; }
    }

    /// <summary>
    /// A row of SQLDB.HDPassDtl. Despite its name, AccountType holds the transaction type text: 1
    /// 'Pass Issue', 2 'Recharge', 5 'Refund', anything else 'Other'.
    /// </summary>
    public class PassDtl
    {
        public virtual string AccountType { get; set; }
        public virtual int PMethodID { get; set; }
        public virtual DateTime AddedDate { get; set; }
        public virtual decimal PaidAmount { get; set; }
    }

    /// <summary>
    /// A row of SQLDB.HDTrxnDtl. MOP is the payment means description, or '' when PaymentMeansID
    /// has no match.
    /// </summary>
    public class LaneTrxnDtl
    {
        public virtual string SmartCardNo { get; set; }
        public virtual long HTransactionNumber { get; set; }
        public virtual DateTime TDateTime { get; set; }
        public virtual int LaneID { get; set; }
        public virtual string VehicleNumber { get; set; }
        public virtual string MOP { get; set; }
        public virtual string ATTRIBUTE_6 { get; set; }
    }

    /// <summary>
    /// A row of the Pass issue list (POSQuery.PassIssue.GetList): an account with its issue
    /// transaction, if any.
    /// </summary>
    public class ShowPassIssueDtl
    {
        /// <summary>
        /// The pass transaction join matches on both account and plaza. An account with several
        /// transactions therefore appears once per transaction. An account with none appears once,
        /// with 'Not Issued' status and TransactionTypeid 0.
        /// </summary>
        public virtual int AccountID { get; set; }
        public virtual string UserName { get; set; }
        public virtual string CardNo { get; set; }
        public virtual string MobileNumber { get; set; }
        /// <summary>
        /// The plate with the lowest VehicleListID for the account, or null when it has no vehicle.
        /// </summary>
        public virtual string VehiclePlateNumber { get; set; }
        public virtual decimal CurrentBalance { get; set; }
        public virtual DateTime? UserAccountValidity { get; set; }
        public virtual int GroupID { get; set; }
        public virtual int PassTypeID { get; set; }
        public virtual int MTTTPassTypeID { get; set; }
        public virtual int CardStatusID { get; set; }
        public virtual int ClassID { get; set; }
        public virtual int SubClassID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int AccntBlackListID { get; set; }
        /// <summary>
        /// 0 when the account has no transaction at its plaza, because IFNULL replaces the missing
        /// value.
        /// </summary>
        public virtual int TransactionTypeid { get; set; }
        public virtual string Email { get; set; }
        public virtual string Address { get; set; }
        public virtual string AccountStatus { get; set; }
        public virtual int IsDoc { get; set; }
        public virtual string PassType { get; set; }
        /// <summary>
        /// The transaction's date when one exists, otherwise the account's own AddedDate.
        /// </summary>
        public virtual DateTime AddedDate { get; set; }
        public virtual int Active { get; set; }
    }

    /// <summary>
    /// The passes of a pass type and the documents of an account, for the Pass issue form.
    /// </summary>
    public class EditPassInfo
    {
        public virtual List<PassParameters> PassParametersDetail { get; set; }
        public virtual List<DocumentList> DocumentDetail { get; set; }
    }

    public class DocumentList
    {
        /// <summary>
        /// Filled from PUD.DocumentID.
        /// </summary>
        public virtual int ID { get; set; }
        public virtual int DocumentTypeID { get; set; }
        public virtual string DocumentNo { get; set; }
        public virtual string FilePath { get; set; }
    }

    /// <summary>
    /// A sundry of an account group with its payment mode (POSQuery.PassQuery.GetSundryList).
    /// </summary>
    public class GetSundryList
    {
        /// <summary>
        /// Only sundries with SundryStatus 1 and a BalanceAmt above zero are selected, so a listed
        /// sundry always has money left.
        /// </summary>
        public virtual int SundryID { get; set; }
        public virtual int PAGroupID { get; set; }
        public virtual int PMethodID { get; set; }
        /// <summary>
        /// The payment means name, or '' when unmatched. Descriptions, two lines below, is a
        /// separate column of the sundry itself.
        /// </summary>
        public virtual string Description { get; set; }
        public virtual string Descriptions { get; set; }
        public virtual string BankName { get; set; }
        public virtual string DraftNo { get; set; }
        public virtual decimal Amount { get; set; }
        public virtual decimal BalanceAmt { get; set; }
    }

    /// <summary>
    /// A row of the Pass recharge list and the details of one account for the recharge form.
    /// </summary>
    public class ShowPassRechargeDtl
    {
        public virtual int AccountID { get; set; }
        public virtual string UserName { get; set; }
        public virtual string CardNo { get; set; }
        public virtual decimal CurrentBalance { get; set; }
    }

    public class EditRechargeInfo
    {
        public virtual List<VehicleList> VehicleDetail { get; set; }
        public virtual List<IssueDtl> IssueDetail { get; set; }
        public virtual List<RechDtl> RechDetail { get; set; }
    }

    public class VehicleList
    {
        public virtual string VehiclePlateNumber { get; set; }
        public virtual string Class { get; set; }
    }

    public class IssueDtl
    {
        public virtual DateTime AddedDate { get; set; }
        public virtual decimal PaidAmount { get; set; }
    }

    public class RechDtl
    {
        public virtual DateTime AddedDate { get; set; }
        public virtual decimal PaidAmount { get; set; }
        public virtual string PaymentMode { get; set; }
    }

    /// <summary>
    /// An account with its documents and vehicles, for the Users account form.
    /// </summary>
    public class EditUserAccountInfo
    {
        public virtual UsersAccount UserInfoDetail { get; set; }
        public virtual List<PosUserDocuments> DocumentDetail { get; set; }
        public virtual List<AccountVehicleList> VehicleDetail { get; set; }
    }

    /// <summary>
    /// A row of the Account status list (AccountStatusQuery._getLstAccount).
    /// </summary>
    public class ShowAccStatusDtl
    {
        /// <summary>
        /// Filled by both _getLstAccount (active accounts of a plaza) and _getLstAccountById (one
        /// account, with no Active filter).
        /// </summary>
        public virtual int AccountID { get; set; }
        public virtual string UserName { get; set; }
        public virtual string CardNo { get; set; }
        public virtual string MobileNumber { get; set; }
        /// <summary>
        /// Text derived from AccntBlackListID with the same mapping as the Help desk: 2 'Closed', 4
        /// 'Suspended', otherwise 'Active'.
        /// </summary>
        public virtual string AccountStatus { get; set; }
        public virtual decimal CurrentBalance { get; set; }
        public virtual DateTime AddedDate { get; set; }
        public virtual int PassTypeID { get; set; }
        public virtual int MTTTPassTypeID { get; set; }
        public virtual int CardStatusID { get; set; }
        public virtual int MTTTCPOSActBlkID { get; set; }
        /// <summary>
        /// The column the AccountStatusQuery update statements overwrite with their {0} value. A
        /// reload is needed for AccountStatus to show the change.
        /// </summary>
        public virtual int AccntBlackListID { get; set; }
        public virtual int GroupID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
    }

    public class EditAccStatusDtl
    {
        public virtual List<VehicleDtl> VehicleDetail { get; set; }
        public virtual List<TrxnDtl> TrxnDetail { get; set; }
    }

    /// <summary>
    /// Carries the same vehicle and transaction lists as EditAccStatusDtl, plus the matching
    /// account rows.
    /// </summary>
    public class GetSearchDtl
    {
        public virtual List<ShowAccStatusDtl> AccDetail { get; set; }
        public virtual List<VehicleDtl> VehicleDetail { get; set; }
        public virtual List<TrxnDtl> TrxnDetail { get; set; }
    }

    public class VehicleDtl
    {
        /// <summary>
        /// A row of _getVehicleListByAccId. Class is the sub-class name, or '' when SubClassID has
        /// no match.
        /// </summary>
        public virtual string VehiclePlateNumber { get; set; }
        public virtual string CardID { get; set; }
        public virtual string Class { get; set; }
    }

    public class TrxnDtl
    {
        /// <summary>
        /// A row of _getLsttrxn. TransactionType maps TransactionTypeid 1, 2 and 5 to 'Pass Issue',
        /// 'Recharge' and 'Refund', and every other id to 'Other'.
        /// </summary>
        public virtual long TransactionID { get; set; }
        public virtual string TransactionType { get; set; }
        public virtual decimal PaidAmount { get; set; }
        public virtual DateTime AddedDate { get; set; }
    }
}
