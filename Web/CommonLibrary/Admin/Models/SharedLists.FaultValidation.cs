using FluentNHibernate.Mapping;

namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    public partial class SubClass
    {
        // 0: a vehicle of this class is never charged for overload.
        public virtual int IsOverloaded { get; set; }
    }

    public partial class PaymentMeans
    {
        // Means of payment used for a weigh-in-motion overload fare (0: the first one).
        public virtual int WimMOP { get; set; }
        // Overload multiplier of this means of payment, used when no penalty slab gives one.
        public virtual int WOVMValue { get; set; }
    }

    public partial class TollXperTTableType
    {
        public virtual int TypeID { get; set; }
        public virtual string Description { get; set; }
        public virtual string ShortDesc { get; set; }
        public virtual int Active { get; set; }
    }

    /// <summary>
    /// The value lists of the program (table mtollxperttabletype): TypeID names the list, the
    /// key (MTTTID) the value within it.
    /// </summary>
    public class TollXperTTableTypeMapping : ClassMap<TollXperTTableType>
    {
        public TollXperTTableTypeMapping()
        {
            Table("mtollxperttabletype");
            Id(x => x.ID).Column("MTTTID");
            Map(x => x.TypeID);
            Map(x => x.Description);
            Map(x => x.ShortDesc);
            Map(x => x.Active);
        }
    }

    public partial class GetPlazaPath
    {
        public virtual string ServerIPAddress { get; set; }
        public virtual string ProjectShortName { get; set; }
        public virtual string PlazaShortName { get; set; }
    }

    /// <summary>
    /// A FASTag issuer bank (table mfastagbank); the audit pages show the first one's name.
    /// </summary>
    public class FastagBank
    {
        public virtual int ID { get; set; }
        public virtual string BankName { get; set; }
    }

    public class FastagBankMapping : ClassMap<FastagBank>
    {
        public FastagBankMapping()
        {
            Table("mfastagbank");
            Id(x => x.ID).Column("FastagBankID");
            Map(x => x.BankName);
        }
    }
}
