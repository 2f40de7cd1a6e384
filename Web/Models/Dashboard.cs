/*
 * NHibernate entity for a dashboard module row and its Fluent mapping; members are virtual and a
 * parameterless constructor exists so NHibernate can create instances and proxies.
 */
using FluentNHibernate.Mapping;

namespace RalleLor.TMS.Web.Models
{
    public class Dashboard
    {
        public virtual int ModuleID { get; set; }
        public virtual string Description { get; set; }
        public virtual string ModuleName { get; set; }
        public virtual string ImagesName { get; set; }
        public virtual int IsEnable { get; set; }

        public Dashboard() { }
    }

    public class DashboardMapping : ClassMap<Dashboard>
    {
        public DashboardMapping()
        {
            // ModuleID is the identifier; the other mapped columns take their property names.
            Id(x => x.ModuleID).Column("ModuleID");

            Map(x => x.ModuleName);
            Map(x => x.Description);
            Map(x => x.ImagesName);
            Map(x => x.IsEnable);
        }
    }
}
