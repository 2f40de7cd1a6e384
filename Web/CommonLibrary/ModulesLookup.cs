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

namespace RalleLor.TMS.CommonLibrary.Configuration.Models
{
}
