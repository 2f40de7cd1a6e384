namespace RalleLor.TMS.Web.Controllers
{
    public partial class HomeController
    {
        /// <summary>TableValue of the DTSL table list rows that DTSLTablesList marks for sending.</summary>
        public enum DTSLTablesName
        {
            LaneLogins = 12
        }

        public enum TableslistType
        {
            IntgQRConfig = 35,
            IntgMopConfig = 36
        }
    }
}
