/*
 * Maps one module-screen row of mmodulespage onto ModulesPage with Fluent NHibernate. Each
 * property goes to the column of the same name, and PageID is the identifier.
 */
using FluentNHibernate.Mapping;

namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    /// <summary>
    /// A screen of a module (table mmodulespage), found by its URL when the screen opens.
    /// </summary>
    public partial class ModulesPage
    {
        public virtual int PageID { get; set; }
        public virtual int ModuleID { get; set; }
        public virtual int GroupID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual string PageName { get; set; }
        public virtual string PageURL { get; set; }
        public virtual int PageOrder { get; set; }
        public virtual int Active { get; set; }
    }

    public class ModulesPageMapping : ClassMap<ModulesPage>
    {
        public ModulesPageMapping()
        {
            Table("mmodulespage");
            // Only PageID is the key. ModuleID and GroupID are plain columns, so many pages can
            // share one module and group.
            Id(x => x.PageID);
            Map(x => x.ModuleID);
            Map(x => x.GroupID);
            Map(x => x.PlazaID);
            Map(x => x.PageName);
            Map(x => x.PageURL);
            Map(x => x.PageOrder);
            Map(x => x.Active);
        }
    }
}
