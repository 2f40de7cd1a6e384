/*
 * Defines the core of the Plaza entity and the Fluent map that stores every Plaza property in
 * table mplazas. That includes the properties declared in the lane-count, FASTag and descriptive
 * partials.
 */
using FluentNHibernate.Mapping;

namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    /// <summary>
    /// A toll plaza of a project (table mplazas).
    /// </summary>
    public partial class Plaza : BaseClass
    {
        public virtual string Description { get; set; }
        public virtual string PlazaType { get; set; }
        public virtual int IsSource { get; set; }
    }

    public class PlazaMapping : ClassMap<Plaza>
    {
        public PlazaMapping()
        {
            Table("mplazas");
            // PlazaID is assigned by the caller, not generated, so a new plaza needs its ID set
            // before saving.
            Id(x => x.ID).Column("PlazaID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.Description);
            Map(x => x.PlazaType);
            Map(x => x.IsSource);
            // From here the map covers properties of the other Plaza partials. A property added to
            // a partial is not stored until a Map line for it is added here.
            Map(x => x.FastagConfiguration);
            Map(x => x.TotalLanes);
            Map(x => x.TotalUPLanes);
            Map(x => x.TotalDownLanes);
            Map(x => x.SWBUP);
            Map(x => x.SWBDown);
            Map(x => x.PlazaName);
            Map(x => x.ShortDescription);
            Map(x => x.PlazaCode);
            Map(x => x.Address);
            Map(x => x.PlazaAddress);
            Map(x => x.Phone);
            Map(x => x.PlazaLoc);
            Map(x => x.PlazaDirection);
            Map(x => x.PlazaChaniesNo);
            Map(x => x.PlazaOwner);
            Map(x => x.PlazaUnder);
            Map(x => x.PlazaOrder);
            Map(x => x.Distance);
            Map(x => x.FromDist);
            Map(x => x.ToDist);
            Map(x => x.GeoCode);
            Map(x => x.Latitude);
            Map(x => x.Longitude);
            Map(x => x.IsVartual);
            Map(x => x.OSIID);
            Map(x => x.OSIPlazaID);
            Map(x => x.AcquirerId);
            Map(x => x.AgencyCode);
            Map(x => x.PlazaAPIPath);
            Map(x => x.ServerIpAddress);
            Map(x => x.SIPCBPosition);
            Map(x => x.ReceiptLogo);
            // Adds the columns mapped by MapBase, after all the plaza-specific ones.
            this.MapBase();
        }
    }
}
