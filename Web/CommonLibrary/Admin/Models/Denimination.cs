using FluentNHibernate.Mapping;

namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    /// <summary>A currency denomination (table MDenomination); IsDefault marks the one a zero float or cash-up records.</summary>
    public class Denimination
    {
        public virtual int ID { get; set; }
        public virtual string ShortName { get; set; }
        public virtual decimal DenoValue { get; set; }
        public virtual int CurrencyTypeID { get; set; }
        public virtual string CurrencyType { get; set; }
        public virtual int IsDefault { get; set; }
        public virtual int LActive { get; set; }
        public virtual int OrderNo { get; set; }
        public virtual int Active { get; set; }
        public virtual int IsApproved { get; set; }
    }

    public class DeniminationMapping : ClassMap<Denimination>
    {
        public DeniminationMapping()
        {
            Table("MDenomination");
            Id(x => x.ID).Column("DenominationID").GeneratedBy.Assigned();
            Map(x => x.ShortName);
            Map(x => x.DenoValue);
            Map(x => x.CurrencyTypeID);
            Map(x => x.CurrencyType);
            Map(x => x.IsDefault);
            Map(x => x.LActive);
            Map(x => x.OrderNo);
            Map(x => x.Active);
            Map(x => x.IsApproved);
        }
    }
}
