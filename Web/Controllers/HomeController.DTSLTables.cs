namespace RalleLor.TMS.Web.Controllers
{
    public partial class HomeController
    {
        /// <summary>
        /// Table groups whose lane copies DTSLTablesList marks for sending to the lanes.
        /// </summary>
        public enum DTSLTables
        {
            AddEditDeleteMasters = 3
        }
    }
}
