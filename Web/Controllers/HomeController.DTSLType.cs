namespace RalleLor.TMS.Web.Controllers
{
    /// <summary>
    /// The DTSL table numbers of the Admin masters that name them.
    /// </summary>
    public partial class HomeController
    {
        public enum DTSLType
        {
            Exemptions = 18
        }
    }
}
