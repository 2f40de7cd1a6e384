namespace RalleLor.TMS.Web.Areas.TAMS.Controllers
{
    public partial class ManualCashupController
    {
        /// <summary>Date format of the operation month in the cash-up SQL.</summary>
        private const string FORMAT = "yyyy-MM-dd";
    }
}
