/*
 * Serves a reporting page and two POST endpoints that return traffic and revenue report data as
 * text. Index reads the login info from session, passes it to HelperController.OpenPage along with
 * the view and request path, stores it back, and gives the view the plaza, project and user ids.
 * Each POST action runs its own stored procedure with the caller's parameters and returns the
 * first two result tables as indented JSON joined by "~". Failures are logged, and whatever text
 * was built before the failure is returned.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using NHibernate;
using NHibernate.Criterion;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace RalleLor.TMS.Web.Areas.Reporting.Controllers
{
    public class TrafficRevenueReportController : Controller
    {
        public IActionResult Index()
        {
            LoginInfo clsLogInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            // The result of OpenPage is what Index returns, so any redirect or denial it produces
            // takes effect.
            IActionResult actionResult = new HelperController().OpenPage(View(), clsLogInfo, this.Request.Path.ToString());

            HttpContext.Session.SetObjectAsJson("LoginInfo", clsLogInfo);
            // The ?. operators leave these ViewData entries null when the session holds no login
            // info.
            ViewData["PlazaiD"] = clsLogInfo?.PlazaID;
            ViewData["ProjectName"] = clsLogInfo?.ProjectName;
            ViewData["LoginUserId"] = clsLogInfo?.LoginID;

            return actionResult;
        }

        [HttpPost]
        public string TrafficRevenue(string reportName, List<HelperController.Parameter> spParam)
        {
            LoginInfo clsLogInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            string reports = string.Empty;
            DataSet Dataset_Out = new DataSet();
            Dataset_Out = null;

            try
            {

                Dataset_Out = HelperController.ExecuteSp("USP_Reporting_TrafficRevenueReport_ExcelExport", spParam);
                reports = JsonConvert.SerializeObject(Dataset_Out.Tables[0], Newtonsoft.Json.Formatting.Indented);
                // Callers split on "~" to get two tables. If there is no second table, this line
                // throws, and the first table's JSON is returned without a separator.
                reports = reports + "~" + JsonConvert.SerializeObject(Dataset_Out.Tables[1], Newtonsoft.Json.Formatting.Indented);
            }
            catch (Exception Ex)
            {               
                // Logs under the session's "UserInfo" string; the action still returns normally.
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Report Generate", HttpContext.Session.GetString("UserInfo"), Ex.ToString(), 1);
            }
            return reports;

        }

        [HttpPost]
        public string TrafficRevenue_Nh2(string reportName, List<HelperController.Parameter> spParam)
        {
            LoginInfo clsLogInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            string reports = string.Empty;
            DataSet Dataset_Out = new DataSet();
            Dataset_Out = null;

            try
            {               
                // Same flow as TrafficRevenue, but with the NH2 variant of the procedure.
                Dataset_Out = HelperController.ExecuteSp("USP_Reporting_TrafficRevenueReport_ExcelExport_NH2", spParam);
                reports = JsonConvert.SerializeObject(Dataset_Out.Tables[0], Newtonsoft.Json.Formatting.Indented);
                reports = reports + "~" + JsonConvert.SerializeObject(Dataset_Out.Tables[1], Newtonsoft.Json.Formatting.Indented);
            }
            catch (Exception Ex)
            {
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Report Generate", HttpContext.Session.GetString("UserInfo"), Ex.ToString(), 1);
            }
            return reports;
        }
    }
}
