using FluentNHibernate.Mapping;

namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    /// <summary>A company of the project (table mcompany).</summary>
    public class Company : BaseClass
    {
        public virtual string CompanyName { get; set; }
        public virtual string ShortName { get; set; }
    }

    public class CompanyMapping : ClassMap<Company>
    {
        public CompanyMapping()
        {
            Table("mcompany");
            Id(x => x.ID).Column("CompanyID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CompanyName);
            Map(x => x.ShortName);
            this.MapBase();
        }
    }
}
