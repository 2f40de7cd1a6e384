/*
 * Maps the master tables to NHibernate entities and declares the row shapes that the master lists
 * read. Most master classes derive from BaseClass, are partial so other files can add members, and
 * have a ClassMap naming their table. Those mappings share one shape: ID in column ID, assigned by
 * the caller rather than generated, then ProjectID, PlazaID and CPlazaID mapped by hand, then the
 * class's own columns, then MapBase for the state, approval and audit columns. TAMSBank instead
 * keys on four columns at once. The Show classes map several of the same tables again as read
 * shapes without BaseClass, most with a text Act column, and a second namespace holds
 * DTSL_CTTableAllRecords with its mapping.
 */
using System;
using FluentNHibernate.Mapping;
using RalleLor.TMS.CommonLibrary.Admin.Models;

namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    public partial class MCountry : BaseClass
    {
        /// <summary>
        /// CurrencyID and CurrencyImage are plain columns, not an NHibernate relation, so loading a
        /// country loads no currency entity.
        /// </summary>
        public virtual string CountryName { get; set; }
        public virtual string ShortName { get; set; }
        public virtual string ISDCode { get; set; }
        public virtual int CurrencyID { get; set; }
        public virtual string CurrencyImage { get; set; }
        public virtual int MTTTIDCU { get; set; }
    }

    public class MCountryMap : ClassMap<MCountry>
    {
        public MCountryMap()
        {
            // Each Table call binds a class to its table by exact name; the class name itself
            // plays no part.
            Table("tms_mst_country");
            // GeneratedBy.Assigned: NHibernate never issues the key, so the saving code must set
            // ID first; two new rows both left at ID 0 would collide on the same key.
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            // ProjectID, PlazaID and CPlazaID are inherited, but MapBase does not cover them,
            // hence they are mapped here.
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            Map(x => x.CountryName);
            Map(x => x.ShortName);
            Map(x => x.ISDCode);
            Map(x => x.CurrencyID);
            Map(x => x.CurrencyImage);
            Map(x => x.MTTTIDCU);
            // Adds Active, IsApproved and the added, modified and approved by/date columns under
            // their own names.
            this.MapBase();
        }
    }

    public partial class MState : BaseClass
    {
        /// <summary>
        /// The parent country is held by ID as a plain int; no relation is mapped, so the country
        /// is fetched separately when needed.
        /// </summary>
        public virtual int CountryID { get; set; }
        public virtual string StateName { get; set; }
        public virtual string StateCode { get; set; }
        public virtual string GSTCode { get; set; }
    }

    public class MStateMap : ClassMap<MState>
    {
        public MStateMap()
        {
            Table("tms_mst_state");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            Map(x => x.CountryID);
            // The property StateName is stored in column Name: LINQ and HQL queries use StateName,
            // while raw SQL uses Name.
            Map(x => x.StateName).Column("Name");
            Map(x => x.StateCode);
            Map(x => x.GSTCode);
            this.MapBase();
        }
    }

    public partial class District : BaseClass
    {
        public virtual string DistrictName { get; set; }
        public virtual string ShortName { get; set; }
        /// <summary>
        /// Links a district to its state by value only.
        /// </summary>
        public virtual int StateID { get; set; }
    }

    public class DistrictMap : ClassMap<District>
    {
        public DistrictMap()
        {
            Table("tms_mst_district");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            Map(x => x.DistrictName);
            Map(x => x.ShortName);
            Map(x => x.StateID);
            this.MapBase();
        }
    }

    public partial class City : BaseClass
    {
        public virtual string CityName { get; set; }
        /// <summary>
        /// DistID and StateID are each kept as their own column, so a city records both its
        /// district and its state directly.
        /// </summary>
        public virtual int DistID { get; set; }
        public virtual string ShortName { get; set; }
        public virtual int StateID { get; set; }
        /// <summary>
        /// Held as text, so leading zeros in a code survive.
        /// </summary>
        public virtual string ZIPCode { get; set; }
    }

    public class CityMap : ClassMap<City>
    {
        public CityMap()
        {
            Table("tms_mst_city");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            Map(x => x.CityName);
            Map(x => x.DistID);
            Map(x => x.ShortName);
            Map(x => x.StateID);
            Map(x => x.ZIPCode);
            this.MapBase();
        }
    }

    public partial class Board : BaseClass
    {
        public virtual string BoardName { get; set; }
        public virtual string BoardShortName { get; set; }
        /// <summary>
        /// Ties the board to a state by value only.
        /// </summary>
        public virtual int StateID { get; set; }
    }

    public class BoardMap : ClassMap<Board>
    {
        public BoardMap()
        {
            Table("tms_mst_board");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            Map(x => x.BoardName);
            Map(x => x.BoardShortName);
            Map(x => x.StateID);
            this.MapBase();
        }
    }

    public partial class DistrictRegistered : BaseClass
    {
        public virtual int ClassID { get; set; }
        /// <summary>
        /// FromDate and ToDate are DateTime here, while ShowDistrictRegistered types the same pair
        /// as text.
        /// </summary>
        public virtual DateTime FromDate { get; set; }
        /// <summary>
        /// IsDistrictReg is an int flag stored beside the vehicle fields.
        /// </summary>
        public virtual int IsDistrictReg { get; set; }
        public virtual DateTime ToDate { get; set; }
        public virtual string VehicleDescription { get; set; }
        public virtual string VehicleNumber { get; set; }
    }

    public class DistrictRegisteredMap : ClassMap<DistrictRegistered>
    {
        public DistrictRegisteredMap()
        {
            Table("mdistrictregistered");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            Map(x => x.ClassID);
            Map(x => x.FromDate);
            Map(x => x.IsDistrictReg);
            Map(x => x.ToDate);
            Map(x => x.VehicleDescription);
            Map(x => x.VehicleNumber);
            this.MapBase();
        }
    }

    public partial class Company : BaseClass
    {
        /// <summary>
        /// The O-prefixed and B-prefixed state, district and city IDs sit beside the office and
        /// billing fields, so each address carries its own three place IDs.
        /// </summary>
        public virtual string CompanyCode { get; set; }
        public virtual string CompanyName { get; set; }
        public virtual string DisplayName { get; set; }
        public virtual string ContactPerson { get; set; }
        public virtual string OfficeAddress { get; set; }
        public virtual int OStateID { get; set; }
        public virtual int ODistID { get; set; }
        public virtual int OCityID { get; set; }
        public virtual string OfficePhoneNo { get; set; }
        public virtual string OfficeFaxNo { get; set; }
        public virtual string OfficeEmail { get; set; }
        public virtual string BillingAddress { get; set; }
        public virtual int BStateID { get; set; }
        public virtual int BDistID { get; set; }
        public virtual int BCityID { get; set; }
        public virtual string BillingPhoneNo { get; set; }
        public virtual string BillingMobileNo { get; set; }
        public virtual string BillingFaxNo { get; set; }
        public virtual string BillingEmail { get; set; }
        public virtual string Website { get; set; }
        public virtual string GSTNo { get; set; }
        public virtual string ServiceTaNo { get; set; }
        public virtual string PANNo { get; set; }
        public virtual string AboutCompany { get; set; }
        public virtual string CompayLogoPath { get; set; }
        public virtual string ProductLogoPath { get; set; }
        public virtual string NHAILogoPath { get; set; }
    }

    public class CompanyMap : ClassMap<Company>
    {
        public CompanyMap()
        {
            Table("mcompany");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            // Columns are listed alphabetically here rather than in class order; NHibernate does
            // not depend on the order of Map calls.
            Map(x => x.AboutCompany);
            Map(x => x.BCityID);
            Map(x => x.BDistID);
            Map(x => x.BStateID);
            Map(x => x.BillingAddress);
            Map(x => x.BillingEmail);
            Map(x => x.BillingFaxNo);
            Map(x => x.BillingMobileNo);
            Map(x => x.BillingPhoneNo);
            Map(x => x.CompanyCode);
            Map(x => x.CompanyName);
            Map(x => x.CompayLogoPath);
            Map(x => x.ContactPerson);
            Map(x => x.DisplayName);
            Map(x => x.GSTNo);
            Map(x => x.NHAILogoPath);
            Map(x => x.OCityID);
            Map(x => x.ODistID);
            Map(x => x.OStateID);
            Map(x => x.OfficeAddress);
            Map(x => x.OfficeEmail);
            Map(x => x.OfficeFaxNo);
            Map(x => x.OfficePhoneNo);
            Map(x => x.PANNo);
            Map(x => x.ProductLogoPath);
            Map(x => x.ServiceTaNo);
            Map(x => x.Website);
            this.MapBase();
        }
    }

    public partial class Client : BaseClass
    {
        /// <summary>
        /// Client has the same contact fields as Agency, except that it has ClientName where Agency
        /// has AgencyName and lacks PlazaManagerName.
        /// </summary>
        public virtual string ClientName { get; set; }
        public virtual string ContactPerson { get; set; }
        public virtual string FaxNo { get; set; }
        public virtual string GSTNo { get; set; }
        public virtual string LogoPath { get; set; }
        public virtual string MailingAddress { get; set; }
        public virtual string MobileNo { get; set; }
        public virtual string OfficeAddress { get; set; }
        public virtual string PhoneNo { get; set; }
        public virtual string RegNo { get; set; }
        /// <summary>
        /// The property and its column share this exact spelling; renaming the property would need
        /// Column("ServiecTaxNo") to keep the column.
        /// </summary>
        public virtual string ServiecTaxNo { get; set; }
        public virtual string ShortName { get; set; }
        /// <summary>
        /// Lower-case names; with no Column call, the column names are the same lower-case words.
        /// </summary>
        public virtual string email { get; set; }
        public virtual string submail { get; set; }
    }

    public class ClientMap : ClassMap<Client>
    {
        public ClientMap()
        {
            Table("mclient");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            Map(x => x.ClientName);
            Map(x => x.ContactPerson);
            Map(x => x.FaxNo);
            Map(x => x.GSTNo);
            Map(x => x.LogoPath);
            Map(x => x.MailingAddress);
            Map(x => x.MobileNo);
            Map(x => x.OfficeAddress);
            Map(x => x.PhoneNo);
            Map(x => x.RegNo);
            Map(x => x.ServiecTaxNo);
            Map(x => x.ShortName);
            Map(x => x.email);
            Map(x => x.submail);
            this.MapBase();
        }
    }

    public partial class Agency : BaseClass
    {
        public virtual string AgencyName { get; set; }
        public virtual string ContactPerson { get; set; }
        public virtual string FaxNo { get; set; }
        public virtual string GSTNo { get; set; }
        public virtual string LogoPath { get; set; }
        public virtual string MailingAddress { get; set; }
        public virtual string MobileNo { get; set; }
        public virtual string OfficeAddress { get; set; }
        public virtual string PhoneNo { get; set; }
        /// <summary>
        /// The one field Agency has that Client does not.
        /// </summary>
        public virtual string PlazaManagerName { get; set; }
        public virtual string RegNo { get; set; }
        public virtual string ServiecTaxNo { get; set; }
        public virtual string ShortName { get; set; }
        public virtual string email { get; set; }
        public virtual string submail { get; set; }
    }

    public class AgencyMap : ClassMap<Agency>
    {
        public AgencyMap()
        {
            Table("magency");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            Map(x => x.AgencyName);
            Map(x => x.ContactPerson);
            Map(x => x.FaxNo);
            Map(x => x.GSTNo);
            Map(x => x.LogoPath);
            Map(x => x.MailingAddress);
            Map(x => x.MobileNo);
            Map(x => x.OfficeAddress);
            Map(x => x.PhoneNo);
            Map(x => x.PlazaManagerName);
            Map(x => x.RegNo);
            Map(x => x.ServiecTaxNo);
            Map(x => x.ShortName);
            Map(x => x.email);
            Map(x => x.submail);
            this.MapBase();
        }
    }

    public partial class PlazaAccessories : BaseClass
    {
        public virtual string Description { get; set; }
        public virtual int ICTypeID { get; set; }
        public virtual string ShortDesc { get; set; }
        /// <summary>
        /// IsNetwork is an int flag, as are IsROL and IsCritical below.
        /// </summary>
        public virtual int IsNetwork { get; set; }
        // The form's type choice ("HTYPEID-MTTHID": value and type of type 18), item category and
        // lane config link, re-order level and critical flag; its edit reads them back (GetRecord).
        public virtual int MTTHID { get; set; }
        public virtual int HTYPEID { get; set; }
        public virtual int MTTICID { get; set; }
        public virtual int SubEquipID { get; set; }
        public virtual int LaneConfigID { get; set; }
        public virtual int LaneConfigDtlID { get; set; }
        /// <summary>
        /// IsROL is also declared on LaneConfigTypem further down, as an int there too.
        /// </summary>
        public virtual int IsROL { get; set; }
        public virtual int IsCritical { get; set; }
    }

    public class PlazaAccessoriesMap : ClassMap<PlazaAccessories>
    {
        public PlazaAccessoriesMap()
        {
            Table("mplazaaccessories");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            Map(x => x.Description);
            Map(x => x.ICTypeID);
            Map(x => x.ShortDesc);
            Map(x => x.IsNetwork);
            Map(x => x.MTTHID);
            Map(x => x.HTYPEID);
            Map(x => x.MTTICID);
            Map(x => x.SubEquipID);
            Map(x => x.LaneConfigID);
            Map(x => x.LaneConfigDtlID);
            Map(x => x.IsROL);
            Map(x => x.IsCritical);
            this.MapBase();
        }
    }

    public partial class PlazaMappingCls : BaseClass
    {
        /// <summary>
        /// QCLASSID and QCLASSSubID are stored with ClassName and SubClassName next to them, so the
        /// names are read without a join.
        /// </summary>
        public virtual int QCLASSID { get; set; }
        public virtual string ClassName { get; set; }
        public virtual int QCLASSSubID { get; set; }
        public virtual string SubClassName { get; set; }
        public virtual int MCID { get; set; }
        public virtual string MappingClass { get; set; }
        public virtual string NpciClass { get; set; }
        /// <summary>
        /// Decimal, so fractional factors are stored exactly.
        /// </summary>
        public virtual decimal PcuFactor { get; set; }
        /// <summary>
        /// IsEDIMap and IsFastagMap are independent int flags, so a class can carry either, both or
        /// neither.
        /// </summary>
        public virtual int IsEDIMap { get; set; }
        public virtual int IsFastagMap { get; set; }
    }

    public class PlazaMappingClsMap : ClassMap<PlazaMappingCls>
    {
        public PlazaMappingClsMap()
        {
            Table("mplazamappingclass");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            Map(x => x.ClassName);
            // Listed alphabetically rather than in class order; the order of Map calls has no
            // effect.
            Map(x => x.IsEDIMap);
            Map(x => x.IsFastagMap);
            Map(x => x.MCID);
            Map(x => x.MappingClass);
            Map(x => x.NpciClass);
            Map(x => x.PcuFactor);
            Map(x => x.QCLASSID);
            Map(x => x.QCLASSSubID);
            Map(x => x.SubClassName);
            this.MapBase();
        }
    }

    public partial class DepotList : BaseClass
    {
        /// <summary>
        /// The depot's city is held by ID only; ShowDepotList carries CityName beside it.
        /// </summary>
        public virtual int CityID { get; set; }
        public virtual string DepotName { get; set; }
    }

    public class DepotListMap : ClassMap<DepotList>
    {
        public DepotListMap()
        {
            Table("mdepotlist");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            Map(x => x.CityID);
            Map(x => x.DepotName);
            this.MapBase();
        }
    }

    public partial class Bank : BaseClass
    {
        public virtual int BC { get; set; }
        public virtual string BankName { get; set; }
        public virtual string IfscCode { get; set; }
        public virtual string ShortName { get; set; }
    }

    public class BankMap : ClassMap<Bank>
    {
        public BankMap()
        {
            Table("mbank");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            Map(x => x.BC);
            Map(x => x.BankName);
            Map(x => x.IfscCode);
            Map(x => x.ShortName);
            this.MapBase();
        }
    }

    public partial class TAMSBank : BaseClass
    {
        public virtual decimal AccountLimit { get; set; }
        public virtual int BATypeID { get; set; }
        public virtual int BC { get; set; }
        public virtual string BankAccountNo { get; set; }
        public virtual decimal CurrentBalance { get; set; }
        public virtual int MTTTBAID { get; set; }
        public virtual decimal OpeningBalance { get; set; }

        // An account is the bank's (ID, the form's bank choice) account of a type at a plaza; the
        // screen finds it by these four values.
        public override bool Equals(object obj)
        {
            // For example, bank 5, type 2, project 1, plaza 12 equals any other TAMSBank with
            // those four values, whatever the balances or account number.
            return obj is TAMSBank o && o.ID == ID && o.BATypeID == BATypeID && o.ProjectID == ProjectID && o.PlazaID == PlazaID;
        }

        public override int GetHashCode()
        {
            // Hashes the same four values that Equals compares, so objects that are equal also
            // hash alike, as NHibernate's id matching needs.
            return System.HashCode.Combine(ID, BATypeID, ProjectID, PlazaID);
        }
    }

    public class TAMSBankMap : ClassMap<TAMSBank>
    {
        public TAMSBankMap()
        {
            Table("mtamsbank");
            // There is no key class: the four key columns live on the entity, so loading an
            // account means passing a TAMSBank with ID, BATypeID, ProjectID and PlazaID set as the
            // id. ID names its column explicitly; the other three use their property names.
            CompositeId().KeyProperty(x => x.ID, "ID").KeyProperty(x => x.BATypeID).KeyProperty(x => x.ProjectID).KeyProperty(x => x.PlazaID);
            // ProjectID and PlazaID are key columns here, so CPlazaID is the only one of the three
            // plaza fields mapped as a plain column.
            Map(x => x.CPlazaID);
            Map(x => x.AccountLimit);
            Map(x => x.BC);
            Map(x => x.BankAccountNo);
            Map(x => x.CurrentBalance);
            Map(x => x.MTTTBAID);
            Map(x => x.OpeningBalance);
            this.MapBase();
        }
    }

    public partial class FastagBank : BaseClass
    {
        /// <summary>
        /// Every own property is a string, PortNo included, so numbers such as the port must be
        /// parsed wherever they are read.
        /// </summary>
        public virtual string BankName { get; set; }
        public virtual string AcquirerID { get; set; }
        public virtual string AgencyCode { get; set; }
        public virtual string BankAPIPublicKeyPath { get; set; }
        public virtual string BankSFTPPublicKey { get; set; }
        public virtual string BlacklistFilepath { get; set; }
        public virtual string DecryptBlacklistFilepath { get; set; }
        public virtual string DecryptDiscountFilePath { get; set; }
        public virtual string DecryptFinalDiscountFilePath { get; set; }
        public virtual string DecryptFinalReconfilep { get; set; }
        public virtual string DecryptFinalVioReconFilePath { get; set; }
        public virtual string DecryptFinalblacklistFilePath { get; set; }
        public virtual string DecryptTreconFilePath { get; set; }
        public virtual string DecryptvioreconFilepath { get; set; }
        public virtual string DiscountFilePath { get; set; }
        public virtual string FingPrintKey { get; set; }
        public virtual string HeaderFileElement { get; set; }
        public virtual string LaneImageProcessFilePath { get; set; }
        public virtual string LaneImageUnprocessFilepath { get; set; }
        public virtual string OrgID { get; set; }
        public virtual string PortNo { get; set; }
        public virtual string PrivateKeypath { get; set; }
        public virtual string PrivateKeypwd { get; set; }
        public virtual string PublicKeyPath { get; set; }
        public virtual string RallelorAPIPrivateKeyPath { get; set; }
        public virtual string RallelorAPIPublicKeyPath { get; set; }
        public virtual string ReconFilePath { get; set; }
        public virtual string SFTPViolationPath { get; set; }
        public virtual string SSLCertificatePath { get; set; }
        public virtual string SftpAddress { get; set; }
        public virtual string SftpFolderName { get; set; }
        public virtual string SftpPwd { get; set; }
        public virtual string SftpUserName { get; set; }
        public virtual string SshPrivateKeyPassphrase { get; set; }
        public virtual string SshPrivateKeyPath { get; set; }
        public virtual string TranFilePath { get; set; }
        public virtual string TranencFilePath { get; set; }
        public virtual string TransentFilePath { get; set; }
        public virtual string VioreconFilepath { get; set; }
    }

    public partial class TaxF : BaseClass
    {
        /// <summary>
        /// TaxF rows are the lines that EditTax keeps in a list under one TaxHeader; MMMIDTax and
        /// TaxID are plain ints.
        /// </summary>
        public virtual int MMMIDTax { get; set; }
        public virtual int TaxID { get; set; }
    }

    public class TaxFMap : ClassMap<TaxF>
    {
        public TaxFMap()
        {
            Table("mtaxf");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            Map(x => x.MMMIDTax);
            Map(x => x.TaxID);
            this.MapBase();
        }
    }

    public partial class FinancialYear : BaseClass
    {
        public virtual string Description { get; set; }
        /// <summary>
        /// Neither date is nullable, so an unset FromDate or ToDate reads as DateTime.MinValue.
        /// </summary>
        public virtual DateTime FromDate { get; set; }
        public virtual string ShortDescription { get; set; }
        public virtual DateTime ToDate { get; set; }
    }

    public class FinancialYearMap : ClassMap<FinancialYear>
    {
        public FinancialYearMap()
        {
            Table("mfinancialyear");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            Map(x => x.Description);
            Map(x => x.FromDate);
            Map(x => x.ShortDescription);
            Map(x => x.ToDate);
            this.MapBase();
        }
    }

    public partial class Holiday : BaseClass
    {
        /// <summary>
        /// A DateTime carries a time part too, so matching on the day alone needs .Date on both
        /// sides.
        /// </summary>
        public virtual DateTime HolidayDate { get; set; }
        public virtual string HolidayName { get; set; }
    }

    public class HolidayMap : ClassMap<Holiday>
    {
        public HolidayMap()
        {
            Table("mholiday");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            Map(x => x.HolidayDate);
            Map(x => x.HolidayName);
            this.MapBase();
        }
    }

    public partial class Ledger : BaseClass
    {
        public virtual int IsMapped { get; set; }
        public virtual string LedgerName { get; set; }
        public virtual int LedgerOrder { get; set; }
        public virtual string LedgerShortName { get; set; }
        /// <summary>
        /// MAcTSubType is text while MAcTTypeID is an int; ShowLedger carries both alongside the
        /// AccountType and AccountSubType names.
        /// </summary>
        public virtual string MAcTSubType { get; set; }
        public virtual int MAcTTypeID { get; set; }
    }

    public class LedgerMap : ClassMap<Ledger>
    {
        public LedgerMap()
        {
            Table("mledger");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            Map(x => x.IsMapped);
            Map(x => x.LedgerName);
            Map(x => x.LedgerOrder);
            Map(x => x.LedgerShortName);
            Map(x => x.MAcTSubType);
            Map(x => x.MAcTTypeID);
            this.MapBase();
        }
    }

    public partial class LedgerOpening : BaseClass
    {
        /// <summary>
        /// Opening and closing balances are each split into a Cr_ and a Dr_ decimal, four columns
        /// in all.
        /// </summary>
        public virtual decimal Cr_ClosingBal { get; set; }
        public virtual decimal Cr_OpeningBal { get; set; }
        public virtual decimal Dr_ClosingBal { get; set; }
        public virtual decimal Dr_OpeningBal { get; set; }
    }

    public class LedgerOpeningMap : ClassMap<LedgerOpening>
    {
        public LedgerOpeningMap()
        {
            Table("ledgeropening");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            Map(x => x.Cr_ClosingBal);
            Map(x => x.Cr_OpeningBal);
            Map(x => x.Dr_ClosingBal);
            Map(x => x.Dr_OpeningBal);
            this.MapBase();
        }
    }

    public partial class AccountGroup : BaseClass
    {
        public virtual string AccountGroupName { get; set; }
        public virtual string ShortName { get; set; }
    }

    public class AccountGroupMap : ClassMap<AccountGroup>
    {
        public AccountGroupMap()
        {
            // ShowAccountGroupMap maps this same table again for the list shape.
            Table("maccountgroup");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            Map(x => x.AccountGroupName);
            Map(x => x.ShortName);
            this.MapBase();
        }
    }

    public partial class AccountMaster : BaseClass
    {
        public virtual string AccountName { get; set; }
        /// <summary>
        /// AccountOrder is an int column stored like any other; nothing in the mapping sorts by it.
        /// </summary>
        public virtual int AccountOrder { get; set; }
        public virtual int ActTypeID { get; set; }
        public virtual int MTTTIDAT { get; set; }
        public virtual string ShortName { get; set; }
    }

    public class AccountMasterMap : ClassMap<AccountMaster>
    {
        public AccountMasterMap()
        {
            Table("maccountmaster");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            Map(x => x.AccountName);
            Map(x => x.AccountOrder);
            Map(x => x.ActTypeID);
            Map(x => x.MTTTIDAT);
            Map(x => x.ShortName);
            this.MapBase();
        }
    }

    public partial class AccountSubMaster : BaseClass
    {
        public virtual string AccountSubName { get; set; }
        public virtual int AccountSubOrder { get; set; }
        /// <summary>
        /// IsParentActType is an int flag beside ParenttActTypeID; that spelling is also the column
        /// name, since no Column call renames it.
        /// </summary>
        public virtual int IsParentActType { get; set; }
        public virtual int MAcTTypeID { get; set; }
        public virtual int ParenttActTypeID { get; set; }
        public virtual string ShortName { get; set; }
    }

    public class AccountSubMasterMap : ClassMap<AccountSubMaster>
    {
        public AccountSubMasterMap()
        {
            Table("maccountsubmaster");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            Map(x => x.AccountSubName);
            Map(x => x.AccountSubOrder);
            Map(x => x.IsParentActType);
            Map(x => x.MAcTTypeID);
            Map(x => x.ParenttActTypeID);
            Map(x => x.ShortName);
            this.MapBase();
        }
    }

    public partial class VoucherType : BaseClass
    {
        public virtual string ShortName { get; set; }
        public virtual string VoucherName { get; set; }
        /// <summary>
        /// VoucherOrder is a plain int column, like LedgerOrder and AccountOrder.
        /// </summary>
        public virtual int VoucherOrder { get; set; }
    }

    public class VoucherTypeMap : ClassMap<VoucherType>
    {
        public VoucherTypeMap()
        {
            Table("mvouchertype");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            Map(x => x.ShortName);
            Map(x => x.VoucherName);
            Map(x => x.VoucherOrder);
            this.MapBase();
        }
    }

    public partial class Denimination : BaseClass
    {
        public virtual int CountryID { get; set; }
        public virtual string Currency { get; set; }
        public virtual string CurrencyType { get; set; }
        public virtual int CurrencyTypeID { get; set; }
        /// <summary>
        /// Decimal, so a face value such as 0.50 is kept exactly.
        /// </summary>
        public virtual decimal CurrencyValue { get; set; }
        public virtual string DenominationName { get; set; }
        public virtual int IsDefault { get; set; }
        /// <summary>
        /// LActive is a column of its own beside the inherited Active: MapBase maps Active, and
        /// this mapping maps LActive.
        /// </summary>
        public virtual int LActive { get; set; }
        public virtual int MTTTCTID { get; set; }
        public virtual int OrderNo { get; set; }
        public virtual string ShortName { get; set; }
    }

    public class DeniminationMap : ClassMap<Denimination>
    {
        public DeniminationMap()
        {
            // The class is spelled Denimination and the table mdenomination; this Table call is
            // what ties them together.
            Table("mdenomination");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            Map(x => x.CountryID);
            Map(x => x.Currency);
            Map(x => x.CurrencyType);
            Map(x => x.CurrencyTypeID);
            Map(x => x.CurrencyValue);
            Map(x => x.DenominationName);
            Map(x => x.IsDefault);
            Map(x => x.LActive);
            Map(x => x.MTTTCTID);
            Map(x => x.OrderNo);
            Map(x => x.ShortName);
            this.MapBase();
        }
    }

    public partial class PaymentMethods : BaseClass
    {
        /// <summary>
        /// IsOnLine and IsWallet are int flags, with WalletName kept as text beside them.
        /// </summary>
        public virtual int IsOnLine { get; set; }
        public virtual int IsWallet { get; set; }
        public virtual int OrderNumber { get; set; }
        public virtual string PaymentMethod { get; set; }
        public virtual string ShortName { get; set; }
        public virtual string WalletName { get; set; }
    }

    public class PaymentMethodsMap : ClassMap<PaymentMethods>
    {
        public PaymentMethodsMap()
        {
            Table("mpaymentmethods");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            Map(x => x.IsOnLine);
            Map(x => x.IsWallet);
            Map(x => x.OrderNumber);
            Map(x => x.PaymentMethod);
            Map(x => x.ShortName);
            Map(x => x.WalletName);
            this.MapBase();
        }
    }

    public partial class Document : BaseClass
    {
        /// <summary>
        /// Holds only a name and a short name beyond the inherited columns.
        /// </summary>
        public virtual string DocumentName { get; set; }
        public virtual string ShortName { get; set; }
    }

    public class DocumentMap : ClassMap<Document>
    {
        public DocumentMap()
        {
            Table("mdocument");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            Map(x => x.DocumentName);
            Map(x => x.ShortName);
            this.MapBase();
        }
    }

    public partial class Vendor : BaseClass
    {
        public virtual string VendorCode { get; set; }
        public virtual string VendorName { get; set; }
        // The vendor form's other fields; its edit reads them back (GetRecord).
        public virtual string Description { get; set; }
        public virtual string ContactNo { get; set; }
        public virtual string ContactPerson { get; set; }
        public virtual string GSTNo { get; set; }
        public virtual string Address { get; set; }
    }

    public class VendorMap : ClassMap<Vendor>
    {
        public VendorMap()
        {
            Table("mvendor");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            Map(x => x.VendorCode);
            Map(x => x.VendorName);
            Map(x => x.Description);
            Map(x => x.ContactNo);
            Map(x => x.ContactPerson);
            Map(x => x.GSTNo);
            Map(x => x.Address);
            this.MapBase();
        }
    }

    public partial class TaxHeader : BaseClass
    {
        public virtual string TaxName { get; set; }
        public virtual string ShortName { get; set; }
        /// <summary>
        /// Decimal, so a rate such as 12.5 is held exactly.
        /// </summary>
        public virtual decimal TaxPercent { get; set; }
    }

    public class TaxHeaderMap : ClassMap<TaxHeader>
    {
        public TaxHeaderMap()
        {
            Table("mtaxheader");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            Map(x => x.TaxName);
            Map(x => x.ShortName);
            Map(x => x.TaxPercent);
            this.MapBase();
        }
    }

    public partial class EditTax
    {
        /// <summary>
        /// The header and its lines travel together for the edit form; neither property is
        /// initialised, so either may be null.
        /// </summary>
        public virtual TaxHeader TaxHeaderDetails { get; set; }
        public virtual System.Collections.Generic.List<TaxF> TaxFooterDetails { get; set; }
    }

    public partial class infoVal
    {
        /// <summary>
        /// Same index and value shape as GetDropdownValue.
        /// </summary>
        public virtual int index { get; set; }
        public virtual string value { get; set; }
    }

    public partial class ShowAccountGroup
    {
        public virtual int ID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual string AccountGroupName { get; set; }
        public virtual string ShortName { get; set; }
        /// <summary>
        /// Act is text, where AccountGroup has an int Active; the list receives it as a string.
        /// </summary>
        public virtual string Act { get; set; }
    }

    public class ShowAccountGroupMap : ClassMap<ShowAccountGroup>
    {
        public ShowAccountGroupMap()
        {
            // A second entity on maccountgroup: NHibernate tracks ShowAccountGroup and
            // AccountGroup separately, so a change saved through one does not update an already
            // loaded instance of the other.
            Table("maccountgroup");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.PlazaID);
            Map(x => x.ProjectID);
            Map(x => x.AccountGroupName);
            Map(x => x.ShortName);
            Map(x => x.Act);
        }
    }

    public partial class ShowLedger
    {
        public virtual int ID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int MAcTTypeID { get; set; }
        public virtual string MAcTSubType { get; set; }
        public virtual string LedgerName { get; set; }
        public virtual string LedgerShortName { get; set; }
        public virtual int LedgerOrder { get; set; }
        /// <summary>
        /// AccountType and AccountSubType are names shown beside the MAcTTypeID and MAcTSubType
        /// values that Ledger stores.
        /// </summary>
        public virtual string AccountType { get; set; }
        public virtual string AccountSubType { get; set; }
        public virtual int IsMapped { get; set; }
        public virtual string Act { get; set; }
    }

    public class ShowLedgerMap : ClassMap<ShowLedger>
    {
        public ShowLedgerMap()
        {
            // A read shape over mledger, mapped apart from LedgerMap and without MapBase.
            Table("mledger");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.PlazaID);
            Map(x => x.ProjectID);
            Map(x => x.MAcTTypeID);
            Map(x => x.MAcTSubType);
            Map(x => x.LedgerName);
            Map(x => x.LedgerShortName);
            Map(x => x.LedgerOrder);
            Map(x => x.AccountType);
            Map(x => x.AccountSubType);
            Map(x => x.IsMapped);
            Map(x => x.Act);
        }
    }

    public partial class ShowDepotList
    {
        public virtual int ID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int CityID { get; set; }
        public virtual string DepotName { get; set; }
        /// <summary>
        /// CityName sits beside CityID, so the list shows the city without a second lookup.
        /// </summary>
        public virtual string CityName { get; set; }
        public virtual string Act { get; set; }
    }

    public class ShowDepotListMap : ClassMap<ShowDepotList>
    {
        public ShowDepotListMap()
        {
            Table("mdepotlist");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.PlazaID);
            Map(x => x.ProjectID);
            Map(x => x.CityID);
            Map(x => x.DepotName);
            Map(x => x.CityName);
            Map(x => x.Act);
        }
    }

    public partial class ShowDistrictRegistered
    {
        public virtual int ID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int ProjectID { get; set; }
        /// <summary>
        /// CSID is an int that DistrictRegistered does not declare; ClassName is carried as text.
        /// </summary>
        public virtual int CSID { get; set; }
        public virtual string VehicleNumber { get; set; }
        public virtual string VehicleDescription { get; set; }
        public virtual string ClassName { get; set; }
        /// <summary>
        /// FromDate and ToDate are strings in this shape, so any sorting or comparison on them
        /// works on text.
        /// </summary>
        public virtual string FromDate { get; set; }
        public virtual string ToDate { get; set; }
        public virtual int IsDistrictReg { get; set; }
        public virtual int Active { get; set; }
    }

    public class ShowDistrictRegisteredMap : ClassMap<ShowDistrictRegistered>
    {
        public ShowDistrictRegisteredMap()
        {
            Table("mdistrictregistered");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.PlazaID);
            Map(x => x.ProjectID);
            Map(x => x.CSID);
            Map(x => x.VehicleNumber);
            Map(x => x.VehicleDescription);
            Map(x => x.ClassName);
            Map(x => x.FromDate);
            Map(x => x.ToDate);
            Map(x => x.IsDistrictReg);
            Map(x => x.Active);
        }
    }

    public partial class ShowState
    {
        public virtual int ID { get; set; }
        public virtual int CountryID { get; set; }
        /// <summary>
        /// CountryName is carried next to CountryID, and Active is an int here rather than Act
        /// text.
        /// </summary>
        public virtual string CountryName { get; set; }
        public virtual string StateName { get; set; }
        public virtual string StateCode { get; set; }
        public virtual string GSTCode { get; set; }
        public virtual int Active { get; set; }
    }

    public class ShowStateMap : ClassMap<ShowState>
    {
        public ShowStateMap()
        {
            // Maps tms_mst_state again, without ProjectID, PlazaID or MapBase.
            Table("tms_mst_state");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.CountryID);
            Map(x => x.CountryName);
            Map(x => x.StateName);
            Map(x => x.StateCode);
            Map(x => x.GSTCode);
            Map(x => x.Active);
        }
    }

    public partial class ShowPaymentMeans
    {
        public virtual int ID { get; set; }
        public virtual string Description { get; set; }
        public virtual string ShortName { get; set; }
        public virtual string PaymentMethod { get; set; }
        public virtual string ShortcutKey { get; set; }
        /// <summary>
        /// IsPOS, IsManual and IsReceiptPrint are typed as text in this shape, so checks on them
        /// compare strings.
        /// </summary>
        public virtual string IsPOS { get; set; }
        public virtual string IsManual { get; set; }
        public virtual string IsReceiptPrint { get; set; }
        public virtual string Act { get; set; }
    }

    public class ShowPaymentMeansMap : ClassMap<ShowPaymentMeans>
    {
        public ShowPaymentMeansMap()
        {
            Table("mpaymentmeans");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.Description);
            Map(x => x.ShortName);
            Map(x => x.PaymentMethod);
            Map(x => x.ShortcutKey);
            Map(x => x.IsPOS);
            Map(x => x.IsManual);
            Map(x => x.IsReceiptPrint);
            Map(x => x.Act);
        }
    }

    public partial class ShowDiscrict
    {
        /// <summary>
        /// Read shape over tms_mst_district with an int Active.
        /// </summary>
        public virtual int ID { get; set; }
        public virtual int StateID { get; set; }
        public virtual string DistrictName { get; set; }
        public virtual string ShortName { get; set; }
        public virtual int Active { get; set; }
    }

    public class ShowDiscrictMap : ClassMap<ShowDiscrict>
    {
        public ShowDiscrictMap()
        {
            Table("tms_mst_district");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.StateID);
            Map(x => x.DistrictName);
            Map(x => x.ShortName);
            Map(x => x.Active);
        }
    }

    public partial class ShowDinomination
    {
        public virtual int ID { get; set; }
        public virtual int CountryID { get; set; }
        public virtual int CurrencyTypeID { get; set; }
        /// <summary>
        /// Carries both LActive and Active, matching the two columns that Denimination stores.
        /// </summary>
        public virtual int LActive { get; set; }
        public virtual string DenominationName { get; set; }
        public virtual string ShortName { get; set; }
        public virtual string CurrencyType { get; set; }
        public virtual decimal CurrencyValue { get; set; }
        public virtual int OrderNo { get; set; }
        public virtual int IsDefault { get; set; }
        public virtual int Active { get; set; }
    }

    public class ShowDinominationMap : ClassMap<ShowDinomination>
    {
        public ShowDinominationMap()
        {
            Table("mdenomination");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.CountryID);
            Map(x => x.CurrencyTypeID);
            Map(x => x.LActive);
            Map(x => x.DenominationName);
            Map(x => x.ShortName);
            Map(x => x.CurrencyType);
            Map(x => x.CurrencyValue);
            Map(x => x.OrderNo);
            Map(x => x.IsDefault);
            Map(x => x.Active);
        }
    }

    public partial class ShowCity
    {
        public virtual int ID { get; set; }
        /// <summary>
        /// StateID and DistID are strings in this shape, so comparing them with City's int IDs
        /// needs a conversion.
        /// </summary>
        public virtual string StateID { get; set; }
        public virtual string DistID { get; set; }
        public virtual string CityName { get; set; }
        public virtual string ShortName { get; set; }
        public virtual string ZIPCode { get; set; }
        public virtual string Act { get; set; }
    }

    public class ShowCityMap : ClassMap<ShowCity>
    {
        public ShowCityMap()
        {
            Table("tms_mst_city");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.StateID);
            Map(x => x.DistID);
            Map(x => x.CityName);
            Map(x => x.ShortName);
            Map(x => x.ZIPCode);
            Map(x => x.Act);
        }
    }

    public partial class ShowBoard
    {
        public virtual int ID { get; set; }
        /// <summary>
        /// BoardID is a string next to the int ID.
        /// </summary>
        public virtual string BoardID { get; set; }
        public virtual string StateID { get; set; }
        public virtual string BoardName { get; set; }
        public virtual string BoardShortName { get; set; }
        public virtual string Act { get; set; }
    }

    public class ShowBoardMap : ClassMap<ShowBoard>
    {
        public ShowBoardMap()
        {
            Table("tms_mst_board");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.BoardID);
            Map(x => x.StateID);
            Map(x => x.BoardName);
            Map(x => x.BoardShortName);
            Map(x => x.Act);
        }
    }

    public partial class ShowTMSBank
    {
        /// <summary>
        /// Has a single int ID, while TAMSBank is identified by four values.
        /// </summary>
        public virtual int ID { get; set; }
        public virtual string BankName { get; set; }
        public virtual string BankAccountNo { get; set; }
        public virtual int BATypeID { get; set; }
        public virtual string AccountType { get; set; }
        public virtual decimal AccountLimit { get; set; }
        public virtual decimal OpeningBalance { get; set; }
        public virtual decimal CurrentBalance { get; set; }
        public virtual string Act { get; set; }
    }

    public partial class GetPlazaAccessories
    {
        public virtual int ID { get; set; }
        public virtual string Description { get; set; }
        public virtual string ShortDesc { get; set; }
        public virtual int ICTypeID { get; set; }
        /// <summary>
        /// ICType text sits beside ICTypeID for display.
        /// </summary>
        public virtual string ICType { get; set; }
        public virtual string Act { get; set; }
    }

    public partial class LaneConfigTypem
    {
        /// <summary>
        /// Adds IsROL to the partial LaneConfigTypem.
        /// </summary>
        public virtual int IsROL { get; set; }
    }
}

namespace RalleLor.TMS.CommonLibrary.Configuration.Models
{
    public partial class DTSL_CTTableAllRecords
    {
        /// <summary>
        /// CTDTSLID is nullable and assigned by the caller, so a row can exist in memory with no
        /// key until one is set.
        /// </summary>
        public virtual int? CTDTSLID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int CPlazaID { get; set; }
        public virtual int Active { get; set; }
        /// <summary>
        /// Three separate int status columns: CTTFDStatus, DefaultTFDStatus and PlazaTFDStatus.
        /// </summary>
        public virtual int CTTFDStatus { get; set; }
        public virtual int DefaultTFDStatus { get; set; }
        public virtual int PlazaTFDStatus { get; set; }
        public virtual string Description { get; set; }
        public virtual int LaneTableValue { get; set; }
        public virtual int TableValue { get; set; }
        public virtual string TablesName { get; set; }
        /// <summary>
        /// TableFieldsList and TablePrimaryKey are free text.
        /// </summary>
        public virtual string TableFieldsList { get; set; }
        public virtual string TablePrimaryKey { get; set; }
        public virtual int TableType { get; set; }
        /// <summary>
        /// Nullable, so a row may hold no date at all.
        /// </summary>
        public virtual DateTime? LastSynchDateTime { get; set; }
    }

    public class DTSL_CTTableAllRecordsMap : ClassMap<DTSL_CTTableAllRecords>
    {
        public DTSL_CTTableAllRecordsMap()
        {
            Table("dtsl_cttableallrecords");
            // The Id is mapped on a nullable int with Assigned; nothing generates it, so it must
            // be set before a save.
            Id(x => x.CTDTSLID).Column("CTDTSLID").GeneratedBy.Assigned();
            // Does not derive from BaseClass, so ProjectID, PlazaID, CPlazaID and Active are
            // mapped here and MapBase is not called.
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            Map(x => x.Active);
            Map(x => x.CTTFDStatus);
            Map(x => x.DefaultTFDStatus);
            Map(x => x.PlazaTFDStatus);
            Map(x => x.Description);
            Map(x => x.LaneTableValue);
            Map(x => x.TableValue);
            Map(x => x.TablesName);
            Map(x => x.TableFieldsList);
            Map(x => x.TablePrimaryKey);
            Map(x => x.TableType);
            Map(x => x.LastSynchDateTime);
        }
    }
}
