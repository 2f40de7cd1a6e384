using System;
using FluentNHibernate.Mapping;

// Part AdminSystem: entities of other parts' masters that the Admin part's shared lookup
// (DefaultController.GetColumnData, GeneralController, UserController) reads, with only the
// members those callers use. When the part that owns one of these lands with its own class,
// keep that one and delete the class and its map from this file.
namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    public partial class Modules
    {
        public virtual int ModuleID { get; set; }
        public virtual string ModuleName { get; set; }
        public virtual int Active { get; set; }
    }

    public class ModulesMapping : ClassMap<Modules>
    {
        public ModulesMapping()
        {
            Table("mmodules");
            Id(x => x.ModuleID).Column("ModuleID").GeneratedBy.Assigned();
            Map(x => x.ModuleName);
            Map(x => x.Active);
        }
    }

    public partial class MCountry
    {
        public virtual int ID { get; set; }
        public virtual string CountryName { get; set; }
        public virtual int Active { get; set; }
        public virtual int IsApproved { get; set; }
    }

    public class MCountryMapping : ClassMap<MCountry>
    {
        public MCountryMapping()
        {
            Table("mcountry");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.CountryName);
            Map(x => x.Active);
            Map(x => x.IsApproved);
        }
    }

    public partial class MState
    {
        public virtual int ID { get; set; }
        public virtual int CountryID { get; set; }
        public virtual string StateName { get; set; }
        public virtual int Active { get; set; }
        public virtual int IsApproved { get; set; }
    }

    public class MStateMapping : ClassMap<MState>
    {
        public MStateMapping()
        {
            Table("mstate");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.CountryID);
            Map(x => x.StateName);
            Map(x => x.Active);
            Map(x => x.IsApproved);
        }
    }

    public partial class District
    {
        public virtual int ID { get; set; }
        public virtual int StateID { get; set; }
        public virtual string DistrictName { get; set; }
        public virtual int Active { get; set; }
        public virtual int IsApproved { get; set; }
    }

    public class DistrictMapping : ClassMap<District>
    {
        public DistrictMapping()
        {
            Table("mdistrict");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.StateID);
            Map(x => x.DistrictName);
            Map(x => x.Active);
            Map(x => x.IsApproved);
        }
    }

    public partial class City
    {
        public virtual int ID { get; set; }
        public virtual int StateID { get; set; }
        public virtual int DistID { get; set; }
        public virtual string CityName { get; set; }
        public virtual int Active { get; set; }
        public virtual int IsApproved { get; set; }
    }

    public class CityMapping : ClassMap<City>
    {
        public CityMapping()
        {
            Table("mcity");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.StateID);
            Map(x => x.DistID);
            Map(x => x.CityName);
            Map(x => x.Active);
            Map(x => x.IsApproved);
        }
    }

    public partial class ShowCity
    {
        public virtual int ID { get; set; }
        public virtual string CityName { get; set; }
    }

    public partial class Client
    {
        public virtual int ID { get; set; }
        public virtual string ClientName { get; set; }
        public virtual int Active { get; set; }
        public virtual int IsApproved { get; set; }
    }

    public class ClientMapping : ClassMap<Client>
    {
        public ClientMapping()
        {
            Table("mclient");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.ClientName);
            Map(x => x.Active);
            Map(x => x.IsApproved);
        }
    }

    public partial class Bank
    {
        public virtual int ID { get; set; }
        public virtual string BankName { get; set; }
        public virtual int Active { get; set; }
        public virtual int IsApproved { get; set; }
    }

    public class BankMapping : ClassMap<Bank>
    {
        public BankMapping()
        {
            Table("mbank");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.BankName);
            Map(x => x.Active);
            Map(x => x.IsApproved);
        }
    }

    public partial class AccountMaster
    {
        public virtual int ID { get; set; }
        public virtual int ActTypeID { get; set; }
        public virtual string AccountName { get; set; }
        public virtual int Active { get; set; }
        public virtual int IsApproved { get; set; }
    }

    public class AccountMasterMapping : ClassMap<AccountMaster>
    {
        public AccountMasterMapping()
        {
            Table("maccountmaster");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.ActTypeID);
            Map(x => x.AccountName);
            Map(x => x.Active);
            Map(x => x.IsApproved);
        }
    }

    public partial class AccountSubMaster
    {
        public virtual int ID { get; set; }
        public virtual int MAcTTypeID { get; set; }
        public virtual string AccountSubName { get; set; }
        public virtual int Active { get; set; }
        public virtual int IsApproved { get; set; }
    }

    public class AccountSubMasterMapping : ClassMap<AccountSubMaster>
    {
        public AccountSubMasterMapping()
        {
            Table("maccountsubmaster");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.MAcTTypeID);
            Map(x => x.AccountSubName);
            Map(x => x.Active);
            Map(x => x.IsApproved);
        }
    }

    public partial class DepotList
    {
        public virtual int ID { get; set; }
        public virtual int CityID { get; set; }
        public virtual string DepotName { get; set; }
        public virtual int Active { get; set; }
        public virtual int IsApproved { get; set; }
    }

    public class DepotListMapping : ClassMap<DepotList>
    {
        public DepotListMapping()
        {
            Table("mdepotlist");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.CityID);
            Map(x => x.DepotName);
            Map(x => x.Active);
            Map(x => x.IsApproved);
        }
    }

    public partial class ShowDepotList
    {
        public virtual int ID { get; set; }
        public virtual string DepotName { get; set; }
    }

    public partial class Company
    {
        public virtual int ID { get; set; }
        public virtual string CompanyName { get; set; }
        public virtual int Active { get; set; }
        public virtual int IsApproved { get; set; }
    }

    public class CompanyMapping : ClassMap<Company>
    {
        public CompanyMapping()
        {
            Table("mcompany");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.CompanyName);
            Map(x => x.Active);
            Map(x => x.IsApproved);
        }
    }

    public partial class Vendor
    {
        public virtual int ID { get; set; }
        public virtual string VendorCode { get; set; }
        public virtual string VendorName { get; set; }
        public virtual int Active { get; set; }
        public virtual int IsApproved { get; set; }
    }

    public class VendorMapping : ClassMap<Vendor>
    {
        public VendorMapping()
        {
            Table("mvendor");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.VendorCode);
            Map(x => x.VendorName);
            Map(x => x.Active);
            Map(x => x.IsApproved);
        }
    }

    public partial class PaymentMethods
    {
        public virtual int ID { get; set; }
        public virtual string WalletName { get; set; }
        public virtual int Active { get; set; }
        public virtual int IsApproved { get; set; }
    }

    public class PaymentMethodsMapping : ClassMap<PaymentMethods>
    {
        public PaymentMethodsMapping()
        {
            Table("mpaymentmethods");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.WalletName);
            Map(x => x.Active);
            Map(x => x.IsApproved);
        }
    }

    public partial class PlazaAccessories
    {
        public virtual int ID { get; set; }
        public virtual string Description { get; set; }
        public virtual int IsNetwork { get; set; }
        public virtual int Active { get; set; }
        public virtual int IsApproved { get; set; }
    }

    public class PlazaAccessoriesMapping : ClassMap<PlazaAccessories>
    {
        public PlazaAccessoriesMapping()
        {
            Table("mplazaaccessories");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.Description);
            Map(x => x.IsNetwork);
            Map(x => x.Active);
            Map(x => x.IsApproved);
        }
    }

    public partial class DistrictRegistered
    {
        public virtual int ID { get; set; }
        public virtual int ClassID { get; set; }
        public virtual string VehicleDescription { get; set; }
        public virtual int Active { get; set; }
        public virtual int IsApproved { get; set; }
    }

    public class DistrictRegisteredMapping : ClassMap<DistrictRegistered>
    {
        public DistrictRegisteredMapping()
        {
            Table("mdistrictregistered");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.ClassID);
            Map(x => x.VehicleDescription);
            Map(x => x.Active);
            Map(x => x.IsApproved);
        }
    }

    public partial class ShowDistrictRegistered
    {
        public virtual int ID { get; set; }
        public virtual string VehicleDescription { get; set; }
    }

}

namespace RalleLor.TMS.CommonLibrary.Configuration.Models
{
}

namespace RalleLor.TMS.CommonLibrary.POS
{
    public partial class POSAccountGroup
    {
        public virtual int ID { get; set; }
        public virtual string Description { get; set; }
        public virtual int Active { get; set; }
    }

    public class POSAccountGroupMapping : ClassMap<POSAccountGroup>
    {
        public POSAccountGroupMapping()
        {
            Table("mposaccountgroup");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.Description);
            Map(x => x.Active);
        }
    }

    public partial class CardManufacturer
    {
        public virtual int ID { get; set; }
        public virtual string Description { get; set; }
        public virtual int Active { get; set; }
        public virtual int IsApproved { get; set; }
    }

    public class CardManufacturerMapping : ClassMap<CardManufacturer>
    {
        public CardManufacturerMapping()
        {
            Table("mcardmanufacturer");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.Description);
            Map(x => x.Active);
            Map(x => x.IsApproved);
        }
    }

    public partial class PlazaCardList
    {
        public virtual string CardNo { get; set; }
        public virtual int CardNoStatus { get; set; }
    }

    public class PlazaCardListMapping : ClassMap<PlazaCardList>
    {
        public PlazaCardListMapping()
        {
            Table("mplazacardlist");
            Id(x => x.CardNo).Column("CardNo").GeneratedBy.Assigned();
            Map(x => x.CardNoStatus);
        }
    }

    public partial class UsersAccount
    {
        public virtual int ID { get; set; }
        public virtual string UserName { get; set; }
        public virtual int Active { get; set; }
    }

    public class UsersAccountMapping : ClassMap<UsersAccount>
    {
        public UsersAccountMapping()
        {
            Table("musersaccount");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.UserName);
            Map(x => x.Active);
        }
    }

}

namespace RalleLor.TMS.CommonLibrary.FaultMonitoring.Models
{
    public partial class FaultIncidentCategory
    {
        public virtual int ID { get; set; }
        public virtual string Description { get; set; }
        public virtual int Active { get; set; }
        public virtual int isApproved { get; set; }
    }

    public class FaultIncidentCategoryMapping : ClassMap<FaultIncidentCategory>
    {
        public FaultIncidentCategoryMapping()
        {
            Table("mfaultincidentcategory");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.Description);
            Map(x => x.Active);
            Map(x => x.isApproved);
        }
    }

}
