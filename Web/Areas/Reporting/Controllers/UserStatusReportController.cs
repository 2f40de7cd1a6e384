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
    /// User status report screen (/Areas/Reporting/Views/UserStatusReport/Index.cshtml): the page
    /// and the list its grid loads (FetchGridData posts GetList).
    /// </summary>
    public class UserStatusReportController : Controller
    {
        public IActionResult Index()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View(), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaID"] = loginInfo?.PlazaID;
            return rslt;
        }

        /// <summary>
        /// The users of the signed-in plaza with their state, from the user status procedure, as a
        /// JSON array; an alert object when the call fails.
        /// </summary>
        [HttpPost]
        public string GetList()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            string msg = "[]";
            try
            {
                List<HelperController.Parameter> spParam = new List<HelperController.Parameter>
                {
                    new HelperController.Parameter { Param = "PLAZAID", Value = loginInfo.PlazaID.ToString(), DbType = "int32" },
                    new HelperController.Parameter { Param = "ProjectID", Value = loginInfo.ProjectID.ToString(), DbType = "int32" }
                };
                DataSet ds = HelperController.ExecuteSp("USP_Reporting_User_Status_report", spParam);
                if (ds != null && ds.Tables.Count > 0)
                {
                    msg = JsonConvert.SerializeObject(ds.Tables[0]);
                }
            }
            catch (Exception ex)
            {
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ERROR, "User Status Report", HttpContext.Session.GetString("UserInfo"), ex.Message, 0);
                msg = "{\"status\": \"alert\", \"Message\":\" " + ex.Message + ". \"}";
            }
            return msg;
        }
    }
}
