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

namespace RalleLor.TMS.CommonLibrary.TAMS.Models
{
    public partial class CashupProcess
    {
        public virtual int ID { get; set; }
        public virtual int AuthoRoleID { get; set; }
        public virtual int ModifyBy { get; set; }
        public virtual DateTime ModifyDate { get; set; }
    }

    public class CashupProcessMapping : ClassMap<CashupProcess>
    {
        public CashupProcessMapping()
        {
            Table("mcashupprocess");
            Id(x => x.ID).Column("ID").GeneratedBy.Assigned();
            Map(x => x.AuthoRoleID);
            Map(x => x.ModifyBy);
            Map(x => x.ModifyDate);
        }
    }

}
