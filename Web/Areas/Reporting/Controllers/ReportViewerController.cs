/*
 * Renders the action's default view and holds one shared report path.
 */
using Microsoft.AspNetCore.Mvc;

namespace RalleLor.TMS.Web.Areas.Reporting.Controllers
{
    public partial class ReportViewerController : Controller
    {
        /// <summary>
        /// Static, so every request and controller instance shares this one value.
        /// </summary>
        public static string ReportPath { get; set; }

        public IActionResult Index()
        {
            return View();
        }
    }
}
