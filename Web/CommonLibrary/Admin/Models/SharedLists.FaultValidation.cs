namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    public partial class PaymentMeans
    {
        // Means of payment used for a weigh-in-motion overload fare (0: the first one).
        public virtual int WimMOP { get; set; }
        // Overload multiplier of this means of payment, used when no penalty slab gives one.
        public virtual int WOVMValue { get; set; }
    }

    public partial class ShowBlacklistedVehicleList
    {
        // The vehicle number the audit page posts when the auditor blacklists a vehicle.
        public virtual string VehicleNo { get; set; }
    }

    public partial class FastagBank
    {
        // The bank's name, which the audit pages show.
        public virtual string BankName { get; set; }
    }
}
