using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;

namespace RalleLor.TMS.Web.Areas.Reporting.Controllers
{
    /// <summary>
    /// Cash-up report screen (/Areas/Reporting/Views/Cashup/Index.cshtml). Its script reads the
    /// cash-up list and token details from the TAMS controllers, so only the page is served here.
    /// </summary>
    public class CashupController : Controller
    {
        public IActionResult Index()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View(), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }
    }
}
