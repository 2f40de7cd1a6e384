namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    public partial class LoginInfo
    {
        /// <summary>The float number of the shift the user is cashing up.</summary>
        public long TamsShiftTokenNo { get; set; }
    }
}
