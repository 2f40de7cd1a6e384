namespace RalleLor.TMS.Web.Controllers
{
    public partial class HomeController
    {
        /// <summary>Operation a save call asks for (the roster screen posts 1 to add, 2 to edit).</summary>
        public enum TrxOperationType
        {
            Add = 1,
            Edit = 2
        }
    }
}
