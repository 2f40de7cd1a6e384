/*
 * Serves a traffic dashboard page and the data behind it. Index fills the session from SessionData
 * when LoginInfo is missing but a pending login matches, passes the page through OpenPage, and
 * puts the coordinates from mplazas into ViewBag and the session. GetTrafficDashboard runs
 * USP_TrafficDashboard with the posted parameters and returns indented JSON.
 */
using System;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using NHibernate;
using System.Collections.Generic;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using System.ServiceProcess;
using Newtonsoft.Json;
using System.Data;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.IO;
using ISession = NHibernate.ISession;

namespace RalleLor.TMS.Web.Areas.Reporting.Controllers
{
    public class TrafficDashBoradSTQCController : Controller
    {       
        public IActionResult Index()
        {
            LoginInfo clsLogInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // SessionData's values are copied into this session only when the session has no
            // LoginInfo and its PendingLogin string equals SessionData.Username; otherwise the
            // session is used as found.
            if (clsLogInfo == null && SessionData.Username != null && SessionData.Username == HttpContext.Session.GetString("PendingLogin"))
            {
                HttpContext.Session.SetObjectAsJson("LoginInfo", SessionData.LoginInfo);

                HttpContext.Session.SetString("Username", SessionData.Username);

                HttpContext.Session.SetInt32("ProjectID", SessionData.ProjectID);

                HttpContext.Session.SetInt32("IsHO", SessionData.IsHO);

                HttpContext.Session.SetString("FullName", SessionData.FullName);

                HttpContext.Session.SetString("UserInfo", SessionData.UserInfo);

                HttpContext.Session.SetInt32("userroleid", SessionData.UserRoleID);

                clsLogInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            }
            IActionResult actionResult = new HelperController().OpenPage(View(),clsLogInfo, this.Request.Path.ToString());
            
            HttpContext.Session.SetObjectAsJson("LoginInfo", clsLogInfo);

            ViewData["PlazaiD"] = clsLogInfo?.PlazaID;
            // The key is spelled "Userame", so the view must read that spelling; ViewData ignores
            // case but not missing letters.
            ViewData["Userame"] = clsLogInfo?.LoginID;

            #region "Get Latitude & Longitude for link"

            using (ISession sess = NHibernateHelper.OpenSession())
            {
                // The query has no ORDER BY, so the row used for the coordinates is whichever row
                // the database returns first.
                var values = sess.CreateSQLQuery(@"SELECT Latitude, Longitude FROM mplazas;").List<object[]>();

                // With no rows, ViewBag gets no coordinates and any Latitude and Longitude already
                // in the session stay as they were.
                if (values.Count > 0)
                {
                    ViewBag.Latitude = values[0][0].ToString();
                    ViewBag.Longitude = values[0][1].ToString();

                    //Save Lat and Long on Session
                    HttpContext.Session.SetString("Latitude", values[0][0].ToString());
                    HttpContext.Session.SetString("Longitude", values[0][1].ToString());
                }
            }

            #endregion //End Read Latitude and Longitude for Plaza
            return actionResult;
        }

        [HttpPost]
        public string GetTrafficDashboard(string reportName = null, List<HelperController.Parameter> spParam = null)
        {
            string reports = string.Empty;
            using (ISession sess = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo clsLogInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    string str_out = string.Empty;

                    DataSet Dataset_Out = new DataSet();

                    Dataset_Out = HelperController.ExecuteSp("USP_TrafficDashboard", spParam);
                    // The whole DataSet is serialized, one JSON property per table, each holding
                    // an array of row objects.
                    reports = JsonConvert.SerializeObject(Dataset_Out, Newtonsoft.Json.Formatting.Indented);
                }
                catch (Exception)
                {
                }
                finally
                {
                    sess.Close();
                }
            }
            // Any failure is swallowed, so the caller gets an empty string rather than an error
            // status.
            return reports;
        }
    }
}
