/*
 * Serves the admin event viewer: a page action that opens the view through a shared page helper,
 * and two POST endpoints that return JSON strings. One endpoint lists users flagged for a password
 * change. The other reads Log rows in a date range, optionally filtered by module. It picks its
 * SQL by the configured database type and refuses spans that reach a configured day limit. Each
 * endpoint opens its own NHibernate session, logs exceptions instead of throwing, and falls back
 * to a fixed return value on error.
 */
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using static RalleLor.TMS.CommonLibrary.Helper.Config;
using RalleLor.TMS.Web.Controllers;
using Microsoft.AspNetCore.Mvc;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Transform;
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Http;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    public class EventViewerController : Controller
    {
        public IActionResult Index()
        {
            // The login info is read from session, handed to OpenPage, then stored back under the
            // same key after the call.
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult result = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            // The null-conditional means a missing login leaves PlazaiD null instead of throwing
            // here.
            ViewData["PlazaiD"] = loginInfo?.PlazaID;

            return result;
        }

        [HttpPost]
        public string GetList()
        {
            // Stays empty if the query throws, so the client then gets an empty body rather than
            // JSON.
            string returnStr = "";
            using (var nSession = NHibernateHelper.OpenSession())
            {
                try
                {

                    // Projects only the listed columns and keeps users whose RequestPasswordChange
                    // equals 1; the three name parts are joined with single spaces.
                    var list = nSession.Query<UserInfo>().Select(x => new { x.ID, UserName = x.FirstName + ' ' + x.MiddleName + ' ' + x.LastName, x.UserID, x.EmployeeCode, x.RequestPasswordChange }).Where(x => x.RequestPasswordChange == 1).ToList();
                    returnStr = JsonConvert.SerializeObject(list);
                }
                catch (System.Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType._Error_, "Event Viewer", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    nSession.Close();
                }
            }
            return returnStr;
        }

        [HttpPost]
        public string GetLogDetails(Log objData, string isRealTime)
        {
            // Returned unchanged when anything throws, such as a missing session login or no
            // general parameter with ID 29.
            string returnStr = "fail";
            using (var nSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    string dbType = RalleLor.TMS.CommonLibrary.Helper.Config.Configuration.GetSection("AppSetting").GetSection("dbType").Value;
                    // SingleOrDefault gives null when no entry has ID 29 and throws when two do;
                    // both cases end in the catch below.
                    GeneralParam gp = loginInfo.GeneralParamList.Where(x => x.ID == 29).SingleOrDefault();
                    if (dbType == "1") //mysql
                    {
                        // Datediff must be strictly below the limit: with DefaultValue "30", a
                        // Datediff of 29 runs the query, while 30 gets the message.
                        if (objData.Datediff < Convert.ToInt32(gp.DefaultValue))
                        {

                            string query = " SELECT LogID, ModuleID, PageID, Description, ClientID, UserInfo, AddedDate from Log ";
                            string whereSql = " where AddedDate BETWEEN :fromDate AND :toDate ";
                            if (objData.ModuleID != 0)
                            {
                                whereSql = whereSql + " And ModuleID ='" + objData.ModuleID.ToString() + "'";
                            }
                            // AliasToBean sets Log properties by column name, so the selected
                            // column names must match the Log properties.
                            var qry = nSession.CreateSQLQuery(query + whereSql)
                                .SetParameter("fromDate", objData.FromDate)
                                .SetParameter("toDate", objData.ToDate)
                                .SetResultTransformer(Transformers.AliasToBean(typeof(Log)));

                            IList<Log> list = qry.List<Log>();
                            List<Log> logList = list.ToList();
                            returnStr = JsonConvert.SerializeObject(logList);
                        }
                        else
                        {
                            // Sent as a one-element JSON array, so the client gets an array here
                            // just as it does for a result list.
                            returnStr = "[{\"status\":\"\", \"Message\":\"From date time and to date time between " + gp.DefaultValue + " days.\"}]";

                        }
                    }
                    else //SQL
                    {
                        if (objData.Datediff < Convert.ToInt32(gp.DefaultValue))
                        {

                            // The base SELECT comes from a shared helper string; the clauses
                            // appended below use the aliases Lg and Mm, so that text must define
                            // them.
                            string query = RalleLor.TMS.CommonLibrary.Helper.Strings.fga.e;
                            string whereSql = "";
                            if (isRealTime == "true")
                            {
                                // Real-time mode compares full date and time, so only rows inside
                                // the exact time window match.
                                whereSql = " where cast(Lg.AddedDate as datetime) BETWEEN cast(:fromDate as datetime) AND cast(:toDate as datetime) ";
                            }
                            else {
                                // Casting to date makes the range whole days inclusive, so rows
                                // added late on the to-date still match.
                                whereSql = " where cast(Lg.AddedDate as date) BETWEEN cast(:fromDate as date) AND cast(:toDate as date) ";
                            }
                            if (objData.ModuleID != 0)
                            {
                                whereSql = whereSql + " And Mm.ModuleID ='" + objData.ModuleID.ToString() + "'";
                            }
                            var qry = nSession.CreateSQLQuery(query + whereSql)
                                .SetParameter("fromDate", objData.FromDate)
                                .SetParameter("toDate", objData.ToDate)
                                .SetResultTransformer(Transformers.AliasToBean(typeof(Log)));

                            IList<Log> list = qry.List<Log>();
                            List<Log> logList = list.ToList();
                            returnStr = JsonConvert.SerializeObject(logList);
                        }
                        else
                        {
                            returnStr = "[{\"status\":\"\", \"Message\":\"From date time and to date time between " + gp.DefaultValue + " days.\"}]";

                        }

                    }
                }
                catch (System.Exception ex)
                {
                    // Only the exception message is logged, tagged with the session's UserInfo
                    // string.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType._Error_, "Event Viewer", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    nSession.Close();
                }
            }
            return returnStr;
        }
        
    }
}
