/*
 * Serves a page and AJAX endpoints that list lane transactions and whether each one was uploaded,
 * and that check, start or restart Linux services through systemctl. The two grid endpoints build
 * native SQL from resource fragments plus a date-range filter chosen by the isRealTime flag. They
 * map rows onto the nested ShowTrxnDetails or SearchTrxnSummry classes by column alias and return
 * the list as a JSON string. The service endpoints launch systemctl (or sudo) with an argument
 * list, read its standard output, and answer "success" only when the status text contains "active
 * (running)". Failures are logged and returned as an empty string or "fail" rather than thrown.
 */
using NHibernate.Dialect;
using NHibernate.Criterion;
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using FluentNHibernate.Conventions;
using FluentNHibernate.Utils;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using NHibernate;
using NHibernate.Engine;
using NHibernate.AdoNet;
using NHibernate.Linq;
using NHibernate.Tool.hbm2ddl;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using RalleLor.TMS.Web.Controllers;
using System.Collections;
using Microsoft.AspNetCore.SignalR;
using NHibernate.Transform;
using Microsoft.AspNetCore.Authorization;
using System.Security.AccessControl;
using System.Diagnostics;
using Microsoft.Extensions.Primitives;
using SessionExtensions = Microsoft.AspNetCore.Http.SessionExtensions;

namespace RalleLor.TMS.Web.Areas.Validation.Controllers
{
    /// <summary>
    /// Holds no fields of its own; each action opens its own NHibernate session or process and
    /// reads the user from the HTTP session, so the actions can be called in any order.
    /// </summary>
    public class UploadSITrxnController : Controller
    {
        /// <summary>
        /// Renders the page through HelperController.OpenPage and passes the parameter list that
        /// LoginInfo carries to the view.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var result = new HelperController().OpenPage(this.View(), loginInfo, this.Request.Path.ToString());
            // Written back after OpenPage has run, so the session JSON holds the object as it
            // stands after that call.
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            // With no logged-in user, ViewBag.generalParameters is left unset and the view must
            // cope with its absence.
            if (loginInfo != null)
            {
                ViewBag.generalParameters = loginInfo.GeneralParamList;
            }
            return result;
        }

        /// <summary>
        /// Type 0 returns per-payment-means uploaded and not-uploaded counts from the
        /// GetTrxnSummary fragments; any other type runs GetTrxnSummary1 with a grouping tail built
        /// here. Only StartDate and EndDate of jsonData are used as input.
        /// </summary>
        [HttpPost]
        public string GetTrxnSummary(SearchTrxnSummry jsonData, string isRealTime, int type = 0)
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            String searchRes = "";
            using (NHibernate.ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    if (type == 0)
                    {
                        string condition = "";
                        // Only the exact text "true" selects the time-precise filter; null, "True"
                        // or any other value falls back to whole-day comparison. With whole days,
                        // a start and end on the same day match every transaction of that day
                        // whatever their clock times.
                        if (isRealTime == "true")
                        {
                            condition = " cast(LT.TDateTime as datetime) BETWEEN cast(:startDate as datetime)  AND cast(:endDate as datetime)";
                        }
                        else
                        {
                            condition = " cast(LT.TDateTime as date) BETWEEN cast(:startDate as date)  AND cast(:endDate as date)";
                        }
                        var condition1 = " Where " + condition + " ";

                        // The WHERE clause is placed between two resource fragments, so the first
                        // must end where a filter may start and the second must continue after it.
                        string sql = Resource.GetTrxnSummary.s + condition1 + Resource.GetTrxnSummary2.s;

                        // The dates are bound as the strings sent by the client, and the database
                        // casts do the conversion. AliasToBean fills SearchTrxnSummry by column
                        // alias, so each alias the SQL returns must match a property name.
                        var result = session.CreateSQLQuery(sql)
                        .SetParameter("startDate", jsonData.StartDate)
                        .SetParameter("endDate", jsonData.EndDate)
                        .SetResultTransformer(
                        Transformers.AliasToBean<SearchTrxnSummry>());

                        IList<SearchTrxnSummry> giList = result.List<SearchTrxnSummry>();
                        List<SearchTrxnSummry> lstGIs = giList.ToList();
                        // An empty result serializes to "[]", which lets the caller tell an empty
                        // range from a failure, since a failure returns "".
                        searchRes = JsonConvert.SerializeObject(lstGIs);

                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ToLogFile, "Uploaded SI Transaction Grid Data fetch successfully.", HttpContext.Session.GetString("UserInfo"));
                    }
                    else
                    {
                        string condition = "";
                        if (isRealTime == "true")
                        {
                            condition = " cast(LT.TDateTime as datetime) BETWEEN cast(:startDate as datetime)  AND cast(:endDate as datetime)";
                        }
                        else
                        {
                            condition = " cast(LT.TDateTime as date) BETWEEN cast(:startDate as date)  AND cast(:endDate as date)";
                        }
                        var condition1 = " Where " + condition + " ";

                        // The ")temp" closes a derived table that GetTrxnSummary1 must open. The
                        // outer query drops rows whose PaymentMeansID is not above zero, groups
                        // per payment means and sorts by its ID ascending.
                        string sql = Resource.GetTrxnSummary1.s + condition1 + " )temp where PaymentMeansID>0 group by PaymentMeansID,PaymentMeans order by PaymentMeansID asc ";

                        var result = session.CreateSQLQuery(sql)
                        .SetParameter("startDate", jsonData.StartDate)
                        .SetParameter("endDate", jsonData.EndDate)
                        .SetResultTransformer(
                        Transformers.AliasToBean<SearchTrxnSummry>());

                        IList<SearchTrxnSummry> giList = result.List<SearchTrxnSummry>();
                        List<SearchTrxnSummry> lstGIs = giList.ToList();
                        searchRes = JsonConvert.SerializeObject(lstGIs);

                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ToLogFile, "Uploaded SI Transaction Grid Data fetch successfully.", HttpContext.Session.GetString("UserInfo"));
                    }

                }
                catch (Exception ex)
                {
                    // Any failure, including an alias that matches no property, is only logged;
                    // searchRes stays "" and that is what the client receives.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ToError, "Uploaded SI Transaction", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace);
                }
                finally
                {
                    // Runs whether or not the query failed; the enclosing using then disposes the
                    // session as well.
                    session.Close();
                }
            }
            return searchRes;
        }

        /// <summary>
        /// Returns transaction rows for the grid, newest first, filtered by date range and by
        /// whichever optional fields of jsonData are filled. Type 1 keeps only transactions found
        /// in lanetransactionuploaded, type 2 only those not found there, and any other type
        /// applies no upload filter.
        /// </summary>
        [HttpPost]
        public string GetGridList(ShowTrxnDetails jsonData, string isRealTime, int type)
        {

            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            String searchRes = "";
            using (NHibernate.ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var SelectSql = Resource.GetTrxnList.s;

                    string condition = "";
                    if (isRealTime == "true")
                    {
                        // TDateTime is unqualified here, unlike the LT. columns added below, so it
                        // must resolve to a single column in the GetTrxnList query.
                        condition = " cast(TDateTime as datetime) BETWEEN cast(:startDate as datetime)  AND cast(:endDate as datetime)";
                    }
                    else
                    {
                        condition = " cast(TDateTime as date) BETWEEN cast(:startDate as date)  AND cast(:endDate as date)";
                    }
                    var condition1 = " Where " + condition + " ";
                    
                    // Each optional filter appended here has a matching SetParameter below under
                    // the same test. The two checks must stay in step, because a named placeholder
                    // left unbound makes NHibernate reject the query.
                    if(!string.IsNullOrEmpty(jsonData.TXN_NO))
                    {
                        condition1 = condition1 + " AND LTU.TXN_NO =:txnNo";
                    }
                    if (!string.IsNullOrEmpty(jsonData.VehicleNumber))
                    {
                        condition1 = condition1 + " AND LT.VehicleNumber =:vehicleNumber";
                    }
                    if (!string.IsNullOrEmpty(jsonData.CardID))
                    {
                        condition1 = condition1 + " AND LT.CardID =:cardId";
                    }
                    // Zero means no payment-means filter. The values 100 and 101 are not
                    // payment-means IDs but select two special groups: 100 selects rows with
                    // neither an AVC class nor a TC class, and 101 selects rows flagged
                    // IsTCCancel. Both also require a positive PaymentMeansID.
                    if (jsonData.PaymentMeansID != 0)
                    {
                        if (jsonData.PaymentMeansID == 100)
                        {
                            condition1 = condition1 + " AND IFNULL(LT.AVCClassID,0)=0 and IFNULL(LT.TcClassID,0)=0 And LT.PaymentMeansID>0 ";
                        }
                        else if (jsonData.PaymentMeansID == 101)
                        {
                            condition1 = condition1 + " AND LT.IsTCCancel=1 And LT.PaymentMeansID>0 ";
                        }
                        else 
                        { 
                            // The ID is appended as text followed by a closing single quote, so
                            // GetTrxnDetails3 must end with the opening quote. For example, ID 7
                            // adds the fragment followed by 7'.
                            condition1 = condition1 + Resource.GetTrxnDetails3.s + jsonData.PaymentMeansID.ToString() + "'";
                        }
                    }
                    if(type==1)
                    {
                        // Both upload filters test LaneTransactionNumber against
                        // lanetransactionuploaded; a transaction counts as uploaded when its
                        // number appears in that table at all.
                        condition1 = condition1 + " AND LT.LaneTransactionNumber in(SELECT LaneTransactionNumber FROM lanetransactionuploaded) ";
                    }
                    if (type == 2)
                    {
                        condition1 = condition1 + " AND LT.LaneTransactionNumber not in(SELECT LaneTransactionNumber FROM lanetransactionuploaded) ";
                    }

                    // The format string has no placeholders, so this is just the ORDER BY text,
                    // appended after every filter.
                    var cond = string.Format(" order by TDateTime desc");
                    var query = session.CreateSQLQuery(SelectSql + condition1 + cond);
                    // Start and end are always bound, since the date condition is always part of
                    // condition1.
                    query.SetParameter("startDate", jsonData.StartDate);
                    query.SetParameter("endDate", jsonData.EndDate);
                    if (!string.IsNullOrEmpty(jsonData.TXN_NO))
                    {
                        query.SetParameter("txnNo", jsonData.TXN_NO);
                    }
                    if (!string.IsNullOrEmpty(jsonData.VehicleNumber))
                    {
                        query.SetParameter("vehicleNumber", jsonData.VehicleNumber);
                    }
                    if (!string.IsNullOrEmpty(jsonData.CardID))
                    {
                        query.SetParameter("cardId", jsonData.CardID);
                    }
                    // The transformer fills ShowTrxnDetails by column alias, so GetTrxnList must
                    // return aliases named like its properties; properties with no matching column
                    // keep their defaults.
                    var result = query.SetResultTransformer(
                        Transformers.AliasToBean<ShowTrxnDetails>());

                    IList<ShowTrxnDetails> giList = result.List<ShowTrxnDetails>();
                    List<ShowTrxnDetails> lstGIs = giList.ToList();
                    searchRes = JsonConvert.SerializeObject(lstGIs);

                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ToLogFile, "Uploaded SI Transaction Grid Data fetch successfully.", HttpContext.Session.GetString("UserInfo"));
                }
                catch (Exception ex)
                {
                    // As in GetTrxnSummary, errors leave the response as "" after logging.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ToError, "Uploaded SI Transaction", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace);
                }
                finally
                {
                    session.Close();
                }
            }
            return searchRes;
        }

        /// <summary>
        /// Reports whether the unit named by Config.ApiCertificatePath is running. It has no HTTP
        /// verb attribute, so ASP.NET Core routes any verb to it.
        /// </summary>
        public string CheckServiceStatus()
        {
            string response = "";
            try
            {
                // This string exists only for the log. The process itself gets the unit name as a
                // single entry of ArgumentList, with UseShellExecute off, so no shell parses it.
                string command = "systemctl status " + CommonLibrary.Helper.Config.ApiCertificatePath;
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ToLogFile, "Execute Command", HttpContext.Session.GetString("UserInfo"), "Going to execute this command - " + command);
                Process process = new Process()
                {
                    StartInfo = new ProcessStartInfo
                    {
                        FileName = "systemctl",
                        ArgumentList = { "status", CommonLibrary.Helper.Config.ApiCertificatePath },
                        RedirectStandardOutput = true,
                        UseShellExecute = false,
                        CreateNoWindow = true
                    }
                };
                process.Start();
                // Standard output is read to the end before WaitForExit. Waiting first could stall
                // if the child filled the redirected pipe and blocked.
                string result = process.StandardOutput.ReadToEnd();
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ToLogFile, "Execute Command", HttpContext.Session.GetString("UserInfo"), "Command result - " + result);
                // Success is decided only by the text, compared in lower case; the exit code is
                // not read. Output such as "Active: active (running) since ..." passes, while
                // "inactive (dead)" does not.
                if (result.Trim().ToLower().Contains("active (running)"))
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ToLogFile, "Execute Command", HttpContext.Session.GetString("UserInfo"), "Command result - " + result);
                    response = "success";
                }
                else
                {
                    response = "fail";
                }
                process.WaitForExit();
            }
            catch (Exception ex)
            {
                // A missing systemctl or any start failure lands here and yields "fail".
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ToLogFile, "CheckServiceStatus() Execute Command", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace);
                response = "fail";
            }
            return response;
        }

        /// <summary>
        /// Starts the unit from Config.ApiCertificatePath through sudo, then judges the outcome by
        /// a separate status check rather than by the start command's own output. Because start is
        /// used rather than restart, a unit that is already running is left as it is and still
        /// reports "success".
        /// </summary>
        public string RestartService()
        {
            string response = "";
            try
            {
                string command = "sudo systemctl start " + CommonLibrary.Helper.Config.ApiCertificatePath;
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ToLogFile, "Execute Command", HttpContext.Session.GetString("UserInfo"), "Going to execute this command - " + command);
                Process process = new Process()
                {
                    StartInfo = new ProcessStartInfo
                    {
                        FileName = "sudo",
                        ArgumentList = { "systemctl", "start", CommonLibrary.Helper.Config.ApiCertificatePath },
                        RedirectStandardOutput = true,
                        UseShellExecute = false,
                        CreateNoWindow = true
                    }
                };
                process.Start();
                // The start command's output is only logged; it plays no part in the response.
                string result = process.StandardOutput.ReadToEnd();
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ToLogFile, "Execute Command", HttpContext.Session.GetString("UserInfo"), "Command result - " + result);
                process.WaitForExit();
                // Blocks the request thread for four seconds so the unit has time to come up
                // before its status is read; a slower unit can still report "fail" here.
                System.Threading.Thread.Sleep(4000);
                string command1 = "systemctl status " + CommonLibrary.Helper.Config.ApiCertificatePath;
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ToLogFile, "Execute Command", HttpContext.Session.GetString("UserInfo"), "Going to execute this command - " + command1);
                Process process1 = new Process()
                {
                    StartInfo = new ProcessStartInfo
                    {
                        FileName = "systemctl",
                        ArgumentList = { "status", CommonLibrary.Helper.Config.ApiCertificatePath },
                        RedirectStandardOutput = true,
                        UseShellExecute = false,
                        CreateNoWindow = true
                    }
                };
                process1.Start();
                string result1 = process1.StandardOutput.ReadToEnd();
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ToLogFile, "Execute Command", HttpContext.Session.GetString("UserInfo"), "Command result - " + result1);
                // Same case-insensitive text test as CheckServiceStatus, applied to the status
                // read after the wait.
                if (result1.Trim().ToLower().Contains("active (running)"))
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ToLogFile, "Execute Command", HttpContext.Session.GetString("UserInfo"), "Command result - " + result1);
                    response = "success";
                }
                else
                {
                    response = "fail";
                }
                process1.WaitForExit();
            }
            catch (Exception ex)
            {
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ToLogFile, "RestartService() Execute Command", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace);
                response = "fail";
            }
            return response;
        }

        /// <summary>
        /// Restarts the service named by the second pipe-separated part of the DefaultValue of the
        /// general parameter with ID 56, waits, then checks its status. With a value of "a|b", unit
        /// "b" is restarted here, while RestartSftpService uses "a".
        /// </summary>
        public string RestartIcdService()
        {
            string response = "";
            try
            {                
                using (NHibernate.ISession session = NHibernateHelper.OpenSession())
                {
                    // The entity is cast to ShowMGeneralParameters below. If no row has ID 56, the
                    // null cast succeeds but reading DefaultValue throws; if the entity is not
                    // that type, the cast throws. Either way the catch returns "fail".
                    var generalparameter = session.Query<CommonLibrary.Admin.Models.MGeneralParameters>()
                                            .Where(x => x.ID.Equals(56)).FirstOrDefault();

                    // A DefaultValue without "|" splits into a single element, so index 1 throws
                    // and the request ends in "fail".
                    string command = "systemctl restart " + ((CommonLibrary.Admin.Models.ShowMGeneralParameters)generalparameter).DefaultValue.Split("|")[1];
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ToLogFile, "Execute Command", HttpContext.Session.GetString("UserInfo"), "Going to execute this command - " + command);
                    Process process = new Process()
                    {
                        StartInfo = new ProcessStartInfo
                        {
                            FileName = "systemctl",
                            ArgumentList = { "restart", ((CommonLibrary.Admin.Models.ShowMGeneralParameters)generalparameter).DefaultValue.Split("|")[1] },
                            RedirectStandardOutput = true,
                            UseShellExecute = false,
                            CreateNoWindow = true
                        }
                    };
                    process.Start();
                    string result = process.StandardOutput.ReadToEnd();
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ToLogFile, "Execute Command", HttpContext.Session.GetString("UserInfo"), "Command result - " + result);
                    // The restart's exit status is not checked; only the status read after the
                    // pause decides the result.
                    process.WaitForExit();
                    // The session opened above stays open for the whole four-second pause, since
                    // all the work sits inside the using block.
                    System.Threading.Thread.Sleep(4000);
                    string command1 = "systemctl status " + ((CommonLibrary.Admin.Models.ShowMGeneralParameters)generalparameter).DefaultValue.Split("|")[1];
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ToLogFile, "Execute Command", HttpContext.Session.GetString("UserInfo"), "Going to execute this command - " + command1);
                    Process process1 = new Process()
                    {
                        StartInfo = new ProcessStartInfo
                        {
                            FileName = "systemctl",
                            ArgumentList = { "status", ((CommonLibrary.Admin.Models.ShowMGeneralParameters)generalparameter).DefaultValue.Split("|")[1] },
                            RedirectStandardOutput = true,
                            UseShellExecute = false,
                            CreateNoWindow = true
                        }
                    };
                    process1.Start();
                    string result1 = process1.StandardOutput.ReadToEnd();
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ToLogFile, "Execute Command", HttpContext.Session.GetString("UserInfo"), "Command result - " + result1);
                    // "success" here means only that the unit reports running four seconds after
                    // the restart command returned.
                    if (result1.Trim().ToLower().Contains("active (running)"))
                    {
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ToLogFile, "Execute Command", HttpContext.Session.GetString("UserInfo"), "Command result - " + result1);
                        response = "success";
                    }
                    else
                    {
                        response = "fail";
                    }
                    process1.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ToLogFile, "RestartService() Execute Command", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace);
                response = "fail";
            }
            return response;
        }

        /// <summary>
        /// Works like RestartIcdService but uses the first pipe-separated part of the same
        /// DefaultValue. Because index 0 always exists after Split, a value without "|" uses the
        /// whole string as the unit name instead of failing.
        /// </summary>
        public string RestartSftpService()
        {
            string response = "";
            try
            {
                using (NHibernate.ISession session = NHibernateHelper.OpenSession())
                {
                    var generalparameter = session.Query<CommonLibrary.Admin.Models.MGeneralParameters>()
                                            .Where(x => x.ID.Equals(56)).FirstOrDefault();

                    string command = "systemctl restart " + ((CommonLibrary.Admin.Models.ShowMGeneralParameters)generalparameter).DefaultValue.Split("|")[0];
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ToLogFile, "Execute Command", HttpContext.Session.GetString("UserInfo"), "Going to execute this command - " + command);
                    Process process = new Process()
                    {
                        StartInfo = new ProcessStartInfo
                        {
                            FileName = "systemctl",
                            ArgumentList = { "restart", ((CommonLibrary.Admin.Models.ShowMGeneralParameters)generalparameter).DefaultValue.Split("|")[0] },
                            RedirectStandardOutput = true,
                            UseShellExecute = false,
                            CreateNoWindow = true
                        }
                    };
                    process.Start();
                    string result = process.StandardOutput.ReadToEnd();
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ToLogFile, "Execute Command", HttpContext.Session.GetString("UserInfo"), "Command result - " + result);
                    process.WaitForExit();
                    // Same fixed four-second pause before the status check as the other restart
                    // actions.
                    System.Threading.Thread.Sleep(4000);
                    string command1 = "systemctl status " + ((CommonLibrary.Admin.Models.ShowMGeneralParameters)generalparameter).DefaultValue.Split("|")[0];
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ToLogFile, "Execute Command", HttpContext.Session.GetString("UserInfo"), "Going to execute this command - " + command1);
                    Process process1 = new Process()
                    {
                        StartInfo = new ProcessStartInfo
                        {
                            FileName = "systemctl",
                            ArgumentList = { "status", ((CommonLibrary.Admin.Models.ShowMGeneralParameters)generalparameter).DefaultValue.Split("|")[0] },
                            RedirectStandardOutput = true,
                            UseShellExecute = false,
                            CreateNoWindow = true
                        }
                    };
                    process1.Start();
                    string result1 = process1.StandardOutput.ReadToEnd();
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ToLogFile, "Execute Command", HttpContext.Session.GetString("UserInfo"), "Command result - " + result1);
                    // The status output decides the result; the restart output above is only
                    // logged.
                    if (result1.Trim().ToLower().Contains("active (running)"))
                    {
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ToLogFile, "Execute Command", HttpContext.Session.GetString("UserInfo"), "Command result - " + result1);
                        response = "success";
                    }
                    else
                    {
                        response = "fail";
                    }
                    process1.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ToLogFile, "RestartService() Execute Command", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace);
                response = "fail";
            }
            return response;
        }
        
        /// <summary>
        /// Returns the last sent and last received transaction details as a JSON-encoded string
        /// that holds a JSON array with one object.
        /// </summary>
        [HttpPost]
        public string GetLastUploadTrxnTime()
        {
            String searchRes = "";
            using (NHibernate.ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    string SelectSql = Resource.lastuploadRes.s;
                    // Each result row is cast to Array below, so lastuploadRes must select at
                    // least three columns; NHibernate returns object arrays per row only for
                    // multi-column results.
                    var Res = session.CreateSQLQuery(SelectSql).List();

                    // Refreshes OSITransactionListController.lstActiveMsi, which the test below
                    // reads, so this call must come first.
                    OSITransactionListController.GetMSI();

                    // MSIID 2 or 4 selects the lastuploadIRC query and any other value selects
                    // lastuploadICD; the two branches otherwise build the same six fields.
                    if (OSITransactionListController.lstActiveMsi.MSIID.Equals(2) || OSITransactionListController.lstActiveMsi.MSIID.Equals(4))
                    {                         
                        string GetSql = Resource.lastuploadIRC.s;
                        var Res1 = session.CreateSQLQuery(GetSql).List();
                        // Only the first row and first three columns of each query are used. An
                        // empty result makes Res[0] or Res1[0] throw, and the method returns "".
                        // Null column values format as empty text.
                        searchRes = "[{\"LastSendTxn\": \"" + String.Format("{0}", ((Array)Res[0]).GetValue(0)) + "\", "
                           + "\"LastSendDateTime\": \"" + String.Format("{0}", ((Array)Res[0]).GetValue(1)) + "\", " +
                                    "\"LastSendTrxnDateTime\":\"" + String.Format("{0}", ((Array)Res[0]).GetValue(2)) + "\", " +
                           "\"LastGetTxn\": \"" + String.Format("{0}", ((Array)Res1[0]).GetValue(0)) + "\", "
                           + "\"LastGetDateTime\":\"" + String.Format("{0}", ((Array)Res1[0]).GetValue(1)) + "\", " +
                                    "\"LastGetTrxnDateTime\":\"" + String.Format("{0}", ((Array)Res1[0]).GetValue(2)) + "\"}]";

                        // Serializing a string wraps the hand-built JSON in a quoted, escaped JSON
                        // string, so the client must parse the response twice to reach the object
                        // fields.
                        searchRes = JsonConvert.SerializeObject(searchRes);
                    }
                    else
                    {
                        string GetSql = Resource.lastuploadICD.s;
                        var Res1 = session.CreateSQLQuery(GetSql).List();
                        searchRes = "[{\"LastSendTxn\": \"" + String.Format("{0}", ((Array)Res[0]).GetValue(0)) + "\", "
                           + "\"LastSendDateTime\": \"" + String.Format("{0}", ((Array)Res[0]).GetValue(1)) + "\", " +
                                    "\"LastSendTrxnDateTime\":\"" + String.Format("{0}", ((Array)Res[0]).GetValue(2)) + "\", " +
                           "\"LastGetTxn\": \"" + String.Format("{0}", ((Array)Res1[0]).GetValue(0)) + "\", "
                           + "\"LastGetDateTime\":\"" + String.Format("{0}", ((Array)Res1[0]).GetValue(1)) + "\", " +
                                    "\"LastGetTrxnDateTime\":\"" + String.Format("{0}", ((Array)Res1[0]).GetValue(2)) + "\"}]";
                        searchRes = JsonConvert.SerializeObject(searchRes);
                    }

                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ToLogFile, "Get Last Upload Trxn Time fetch successfully.", HttpContext.Session.GetString("UserInfo"));
                }
                catch (Exception ex)
                {
                    // On any failure the response stays "".
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ToError, "GetLastUploadTrxnTime() Uploaded SI Transaction", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace);
                }
                finally
                {
                    // Runs after both success and failure, before the using disposes the session.
                    session.Close();
                }
            }
            return searchRes;
        }

        /// <summary>
        /// Serves both as model-bound input for GetGridList (the date range, TXN_NO, VehicleNumber,
        /// CardID and PaymentMeansID fields) and as the row type AliasToBean fills from
        /// GetTrxnList. Only properties whose names match returned column aliases receive values.
        /// </summary>
        public class ShowTrxnDetails
        {
            public virtual string PlazaName { get; set; }
            public virtual string TXN_NO { get; set; }
            public virtual string trip_id { get; set; }
            public virtual int LaneID { get; set; }
            public virtual string TrxnDateTime { get; set; }
            public virtual string MSIUploadDateTime { get; set; }
            public virtual string VehicleNumber { get; set; }
            public virtual string PaymentMeans { get; set; }
            public virtual string TCClass { get; set; }
            public virtual string AVCClass { get; set; }
            public virtual string TagClass { get; set; }
            public virtual string CardID { get; set; }
            public virtual string ShiftsType { get; set; }
            public virtual string LaneDirection { get; set; }
            public virtual int PlazaID { get; set; }
            public virtual long LaneTransactionNumber { get; set; }
            public virtual DateTime? TDateTime { get; set; }
            public virtual string TCUserID { get; set; }
            public virtual int TCSubClassID { get; set; }
            public virtual int PaymentMeansID { get; set; }
            public virtual int TagClassID { get; set; }
            public virtual int AVCSubClassID { get; set; }
            public virtual int ShiftID { get; set; }
            public virtual int LaneDirectionID { get; set; }
            /// <summary>
            /// Bound from the request and passed straight to the SQL date casts; they are not
            /// result columns.
            /// </summary>
            public virtual string StartDate { get; set; }
            public virtual string EndDate { get; set; }
            public ShowTrxnDetails() { }
        }

        /// <summary>
        /// Row type for GetTrxnSummary, filled by alias from the summary SQL, which must return
        /// PaymentMeans, NotUploaded, Uploaded and PaymentMeansID under these names; StartDate and
        /// EndDate carry the requested range in.
        /// </summary>
        public class SearchTrxnSummry
        {
            public virtual string PaymentMeans { get; set; }
            public virtual decimal NotUploaded { get; set; }
            public virtual decimal Uploaded { get; set; }
            public virtual int PaymentMeansID { get; set; }

            public virtual string StartDate { get; set; }
            public virtual string EndDate { get; set; }
            public SearchTrxnSummry() { }
        }
    }

}
