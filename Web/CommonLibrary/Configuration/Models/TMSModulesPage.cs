using System;
using FluentNHibernate.Mapping;

namespace RalleLor.TMS.CommonLibrary.Configuration.Models
{
    public class ShowTMSModulesPage
    {
        public virtual int Active { get; set; }
    }

    /// <summary>A module page (table mmodulespage) as the cash-up process screen switches it on and off.</summary>
    public class TMSModulesPage : ShowTMSModulesPage
    {
        public virtual int ID { get; set; }
        public virtual int ModifyBy { get; set; }
        public virtual DateTime? ModifyDate { get; set; }
    }

    public class TMSModulesPageMapping : ClassMap<TMSModulesPage>
    {
        public TMSModulesPageMapping()
        {
            Table("mmodulespage");
            Id(x => x.ID).Column("PageID").GeneratedBy.Assigned();
            Map(x => x.Active);
            Map(x => x.ModifyBy);
            Map(x => x.ModifyDate);
        }
    }
}
