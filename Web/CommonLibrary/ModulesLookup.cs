using System;
using FluentNHibernate.Mapping;

// The modules master (mmodules) as the Admin screens' shared lookup
// (DefaultController.GetColumnData, GeneralController, UserController) reads it, with only the
// members those callers use.
namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    public partial class Modules
    {
        public virtual int ModuleID { get; set; }
        public virtual string ModuleName { get; set; }
        public virtual string Description { get; set; }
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
            Map(x => x.Description);
        }
    }
}
