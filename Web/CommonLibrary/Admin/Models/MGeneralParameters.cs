using FluentNHibernate.Mapping;

namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    /// <summary>
    /// The value of a general parameter as screens show it.
    /// </summary>
    public class ShowMGeneralParameters : BaseClass
    {
        public virtual string DefaultValue { get; set; }
    }

    /// <summary>
    /// A general parameter (table mgeneralparameters), read by its ID.
    /// </summary>
    public partial class MGeneralParameters : ShowMGeneralParameters
    {
        public virtual int ModuleID { get; set; }
        public virtual string Description { get; set; }
        public virtual int Editable { get; set; }
        public virtual int Visible { get; set; }
    }

    public class MGeneralParametersMapping : ClassMap<MGeneralParameters>
    {
        public MGeneralParametersMapping()
        {
            Table("mgeneralparameters");
            Id(x => x.ID).Column("GeneralParameterID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.ModuleID);
            Map(x => x.Description);
            Map(x => x.DefaultValue);
            Map(x => x.Editable);
            Map(x => x.Visible);
            this.MapBase();
        }
    }
}
