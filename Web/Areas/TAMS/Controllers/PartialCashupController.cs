using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;

namespace RalleLor.TMS.Web.Areas.TAMS.Controllers
{
    /// <summary>
    /// Opens the partial cash-up page (/Areas/TAMS/Views/PartialCashup/Index). The page calls no
    /// action of its own.
    /// </summary>
    [Area("TAMS")]
    public class PartialCashupController : Controller
    {
        public IActionResult Index()
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult page = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return page;
        }
    }
}
