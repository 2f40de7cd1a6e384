using FluentNHibernate.Mapping;

namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    /// <summary>
    /// A toll plaza of a project (table mplazas).
    /// </summary>
    public partial class Plaza : BaseClass
    {
        public virtual string Description { get; set; }
        public virtual string PlazaType { get; set; }
        public virtual int IsSource { get; set; }
    }

    public class PlazaMapping : ClassMap<Plaza>
    {
        public PlazaMapping()
        {
            Table("mplazas");
            Id(x => x.ID).Column("PlazaID");
            Map(x => x.ProjectID);
            Map(x => x.Description);
            Map(x => x.PlazaType);
            Map(x => x.IsSource);
            Map(x => x.FastagConfiguration);
            Map(x => x.TotalLanes);
            Map(x => x.TotalUPLanes);
            Map(x => x.TotalDownLanes);
            Map(x => x.SWBUP);
            Map(x => x.SWBDown);
            this.MapBase();
        }
    }
}
