using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;

namespace RalleLor.TMS.Web.Areas.Reporting.Controllers
{
    /// <summary>
    /// Transaction search screen (/Areas/Reporting/Views/TransactionSearch/Index.cshtml): the page
    /// and the search its script posts.
    /// </summary>
    public class TransactionSearchController : Controller
    {
        public IActionResult Index()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View(), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        /// <summary>
        /// Runs the transaction search procedure (USP_Reporting_TransactionSearch_Filter, which applies
        /// the page's filters) and returns its first result set as a JSON array (empty string when
        /// nothing is found or the call fails). The
        /// page's PDF and database-server CSV variants (exportPdf, useCustomSp) have no generator
        /// here, so they get the same empty answer the page reads as "No record found".
        /// </summary>
        [HttpPost]
        public string SearchTransaction(string reportName, List<HelperController.Parameter> spParam, bool useCustomSp = false, bool exportPdf = false, bool oneyeardatacsv = false)
        {
            string result = string.Empty;
            try
            {
                if (!exportPdf && !useCustomSp)
                {
                    DataSet ds = HelperController.ExecuteSp("USP_Reporting_TransactionSearch_Filter", spParam);
                    if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        result = JsonConvert.SerializeObject(ds.Tables[0]);
                        result = result.Replace("T00:00:00", "");
                    }
                }
            }
            catch (Exception ex)
            {
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ErrorLog, "Failed to search transactions", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace);
            }
            return result;
        }
    }
}
