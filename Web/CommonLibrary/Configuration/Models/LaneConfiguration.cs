using FluentNHibernate.Mapping;

namespace RalleLor.TMS.CommonLibrary.Configuration.Models
{
    /// <summary>
    /// A weigh-in-motion penalty slab (table mwimpenalityconfig): from MinPerValue percent of
    /// overload on, the fare is multiplied by MultiplyValue.
    /// </summary>
    public class LaneWimPenlty
    {
        public virtual int WimConfigID { get; set; }
        public virtual int MinPerValue { get; set; }
        public virtual int MaxPerValue { get; set; }
        public virtual int MultiplyValue { get; set; }
        public virtual int Active { get; set; }
    }

    /// <summary>
    /// A lane configuration setting (table mlaneconfigurationdtl): ID is the setting, the two
    /// default values its state.
    /// </summary>
    public class SaveConfigDetails
    {
        public virtual int ID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int TollLaneID { get; set; }
        public virtual string Description { get; set; }
        public virtual string DefaultValue1 { get; set; }
        public virtual string DefaultValue2 { get; set; }
        public virtual int Active { get; set; }
    }

    public class SaveConfigDetailsMapping : ClassMap<SaveConfigDetails>
    {
        public SaveConfigDetailsMapping()
        {
            Table("mlaneconfigurationdtl");
            Id(x => x.ID).Column("LaneConfigDtlID");
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.TollLaneID);
            Map(x => x.Description);
            Map(x => x.DefaultValue1);
            Map(x => x.DefaultValue2);
            Map(x => x.Active);
        }
    }
}
