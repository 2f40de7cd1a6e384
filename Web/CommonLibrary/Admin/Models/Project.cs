/*
 * Defines the Project entity's core columns and the Fluent map that stores them, together with the
 * columns declared in Project.Columns.cs, in mprojects. Rows are keyed by a ProjectID the caller
 * assigns.
 */
using FluentNHibernate.Mapping;

namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    /// <summary>
    /// The toll project (table mprojects); ProjectTypeID 1 is a hybrid plaza, 2 a closed toll.
    /// </summary>
    public partial class Project : BaseClass
    {
        public virtual string ProjectName { get; set; }
        public virtual string ShortName { get; set; }
        public virtual int ProjectTypeID { get; set; }
        public virtual int IsOSRequired { get; set; }
        public virtual int QRole { get; set; }
        public virtual int PRole { get; set; }
    }

    public class ProjectMapping : ClassMap<Project>
    {
        public ProjectMapping()
        {
            Table("mprojects");
            // GeneratedBy.Assigned: NHibernate does not create ProjectID, so ID must be set before
            // a new project is saved.
            Id(x => x.ID).Column("ProjectID").GeneratedBy.Assigned();
            Map(x => x.ProjectName);
            Map(x => x.ShortName);
            Map(x => x.ProjectTypeID);
            Map(x => x.IsOSRequired);
            Map(x => x.QRole);
            Map(x => x.PRole);
            // The Project.Columns.cs properties start here; each needs its Map line or it is not
            // stored.
            Map(x => x.ProjectCode);
            Map(x => x.CompanyID);
            Map(x => x.ClientID);
            Map(x => x.Address);
            Map(x => x.FromLocation);
            Map(x => x.ToLocation);
            Map(x => x.FromKm);
            Map(x => x.ToKm);
            Map(x => x.NoofPlazas);
            Map(x => x.CloseTollType);
            Map(x => x.PaymentCollection);
            Map(x => x.MTTTID);
            Map(x => x.Remarks);
            // Adds the columns that MapBase maps.
            this.MapBase();
        }
    }
}
