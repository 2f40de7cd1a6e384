namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    public partial class LoginInfo
    {
        // The lane the user works on; 0 (every lane of the plaza) in the back office.
        public int LaneID { get; set; }
    }

    public partial class GeneralParam
    {
        public virtual int Active { get; set; }
    }
}
