using FluentNHibernate.Mapping;

namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    /// <summary>
    /// The rights of a role on one page (table muserroledetail).
    /// </summary>
    public partial class RoleDetail
    {
        public virtual int ID { get; set; }
        public virtual int UserRoleID { get; set; }
        public virtual int ModuleID { get; set; }
        public virtual int GroupID { get; set; }
        public virtual int FormID { get; set; }
        public virtual int PageRead { get; set; }
        public virtual int PageWrite { get; set; }
        public virtual int ExportExcel { get; set; }
        public virtual int ExportPDF { get; set; }
        public virtual int ExportHTML { get; set; }
        public virtual int Active { get; set; }
        public virtual int ResetControl { get; set; }
    }

    public class RoleDetailMapping : ClassMap<RoleDetail>
    {
        public RoleDetailMapping()
        {
            Table("muserroledetail");
            Id(x => x.ID).Column("UserRoleDetailID");
            Map(x => x.UserRoleID);
            Map(x => x.ModuleID);
            Map(x => x.GroupID);
            Map(x => x.FormID);
            Map(x => x.PageRead);
            Map(x => x.PageWrite);
            Map(x => x.ExportExcel);
            Map(x => x.ExportPDF);
            Map(x => x.ExportHTML);
            Map(x => x.Active);
        }
    }
}
