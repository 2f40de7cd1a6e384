namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    public partial class ShowBlacklistedVehicleList
    {
        // The vehicle number the audit page posts when the auditor blacklists a vehicle.
        public virtual string VehicleNo { get; set; }
    }
}
