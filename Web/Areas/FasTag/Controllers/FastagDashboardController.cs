/*
 * Serves a FasTag dashboard page and a set of POST endpoints that return dashboard data as JSON
 * strings, and checks or starts background services on the host. Most data endpoints follow the
 * same steps. They open an NHibernate session, run raw SQL built from a Constants prefix plus
 * today's date in yyyy-MM-dd, map rows onto a private row class by column alias, and serialize the
 * list; failures are logged and return a fallback string instead of throwing. The service
 * endpoints read general parameter 56 and split its DefaultValue on '|'. On Linux they run
 * systemctl through /bin/bash; on other platforms they call WindowServices.RestartService with
 * mode 1 for status and 2 for restart. GetServerServices fills the static lstServicesList, which
 * AllServiceStatusChk and ServiceRestart look services up in, so it has to run before either of
 * them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using NHibernate.Transform;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace RalleLor.TMS.Web.Areas.FasTag.Controllers
{
    /// <summary>
    /// Most actions return plain strings rather than IActionResult, so callers receive raw JSON or
    /// the words "success", "fail", "true" or "false".
    /// </summary>
    public class FastagDashboardController : Controller
    {
        /// <summary>
        /// Static, so one list is shared by every controller instance and every request.
        /// GetServerServices replaces it wholesale, and lookups by ServiceID read whichever list
        /// was assigned last.
        /// </summary>
        public static List<ServerServiceDetails> lstServicesList = new List<ServerServiceDetails>();
        /// <summary>
        /// Reads the session's LoginInfo and lets HelperController.OpenPage decide the result for
        /// the current request path, with the dashboard view as the candidate. It then writes
        /// LoginInfo back and logs the page visit.
        /// </summary>
        public IActionResult Index()
        {
            var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var resp = new HelperController().OpenPage(View(), loginInfo, this.Request.Path.ToString());
            // Stored back after OpenPage so the session holds the object as it stands once the
            // helper has used it.
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Web, "Fastag Dashboard", HttpContext.Session.GetString("UserInfo"), "", 1);
            return resp;
        }
        /// <summary>
        /// Runs the stored procedure usp_Fastag_FastagDashboard with the caller's parameters and
        /// returns the whole DataSet as indented JSON. Json.NET writes a DataSet as an object keyed
        /// by table name, with each table as an array of row objects. Returns an empty string when
        /// anything throws.
        /// </summary>
        [HttpPost]
        public string GetFastagDashboard(string reportName = null, List<HelperController.Parameter> spParam = null)
        {
            string json = String.Empty;
            // A missing parameter list becomes an empty one, so the procedure is called with no
            // parameters rather than handed null.
            if (spParam == null)
            {
                spParam = new List<HelperController.Parameter>();
            }
            // The NHibernate session is opened here although the data comes from
            // HelperController.ExecuteSp; the finally block closes it before the using block
            // disposes it.
            using (var tnmsSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    string sql = string.Empty;
                    DataSet dsFastagDashboard = new DataSet();
                    dsFastagDashboard = HelperController.ExecuteSp("usp_Fastag_FastagDashboard", spParam);

                    json = JsonConvert.SerializeObject(dsFastagDashboard, Formatting.Indented);
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "FasTag Dashboard Data get successfully", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    // The exception message, stack trace and inner exception are joined into one
                    // log detail. json stays empty, so the caller gets an empty body.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Failed to get FasTag Dashboard Data GetFastagDashboard()", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace + ex.InnerException, 1);
                }
                finally
                {
                    tnmsSession.Close();
                }
            }
            return json;
        }

        //Fastag FastagService AddOn
        public string CheckServiceStatus()
        {
            // Reports whether the service named in the second '|' field of parameter 56 is
            // running, as "success" or "fail". On Linux it reads systemctl status output;
            // elsewhere it defers to WindowServices.RestartService in mode 1. Any exception,
            // including a missing parameter row or a DefaultValue with fewer than two fields,
            // yields "fail".
            string str_Output = "";
            // Without braces the using statement covers only the try/catch that follows, so the
            // session is disposed when that statement ends, before the return.
            using (var tnmsSession = NHibernateHelper.OpenSession())

                try
                {
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // FirstOrDefault returns null if no row has ID 56; the dereference below then
                    // throws, and the catch turns that into "fail".
                    MGeneralParameters sParam56 = (tnmsSession.Query<MGeneralParameters>().Where(x => x.ID == 56).FirstOrDefault()); //Service Name and Service file Path
                    if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
                    {
                        // Index 1 of the split picks the service name; for a DefaultValue of
                        // "svcA|svcB|/data/out/" this builds "sudo systemctl status svcB.service".
                        string Command = "sudo systemctl status " + sParam56.DefaultValue.Split('|')[1] + ".service";

                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Execute Command", HttpContext.Session.GetString("UserInfo"), "Going to execute this command - " + Command, 1);

                        // The command is passed to bash with -c inside double quotes. Only
                        // standard output is redirected, so error text from systemctl or sudo does
                        // not reach result.
                        var process = new System.Diagnostics.Process()
                        {
                            StartInfo = new System.Diagnostics.ProcessStartInfo
                            {
                                FileName = "/bin/bash",
                                Arguments = $"-c \"{Command}\"",
                                RedirectStandardOutput = true,
                                UseShellExecute = false,
                                CreateNoWindow = true
                            }
                        };
                        process.Start();
                        // ReadToEnd blocks until the process closes its standard output, which
                        // makes the call synchronous with the command.
                        string result = process.StandardOutput.ReadToEnd();

                        // The match is on the trimmed, lowercased text, so any output containing
                        // the phrase active (running) counts as up. Anything else, including empty
                        // output, counts as down.
                        if (result.Trim().ToLower().Contains("active (running)"))
                            str_Output = "success";
                        else
                            str_Output = "fail";
                    }
                    else
                    {
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Execute Command in Windows Environment", HttpContext.Session.GetString("UserInfo"), "Going to check 2.5 Service Status", 1);
                        // Mode 1 is the mode every status check in this controller passes; the
                        // bool it returns maps straight to "success" or "fail".
                        var result = WindowServices.RestartService(sParam56.DefaultValue.Split('|')[1], 1);
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Execute Command in Windows Environment", HttpContext.Session.GetString("UserInfo"), "Command result - " + result.ToString(), 1);
                        str_Output = result == true ? "success" : "fail";
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Execute Command CheckServiceStatus(2.5)", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace, 1);
                    str_Output = "fail";
                }
            return str_Output;
        }
        /// <summary>
        /// Starts the service from the second '|' field of parameter 56 and reports "success" only
        /// if a follow-up status check finds it running. On non-Linux platforms the result of
        /// WindowServices.RestartService in mode 2 decides instead.
        /// </summary>
        public string RestartService()
        {
            string str_Output = "";
            using (var tnmsSession = NHibernateHelper.OpenSession())

                try
                {
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    MGeneralParameters sParam56 = (tnmsSession.Query<MGeneralParameters>().Where(x => x.ID == 56).FirstOrDefault()); //Service Name and Service file Path
                    if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
                    {
                        // Uses systemctl start, not restart, so a service that is already running
                        // stays as it is and the check below still passes.
                        string Command = "sudo systemctl start " + sParam56.DefaultValue.Split('|')[1] + ".service";

                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Execute Command", HttpContext.Session.GetString("UserInfo"), "Going to execute this command - " + Command, 1);

                        var process = new System.Diagnostics.Process()
                        {
                            StartInfo = new System.Diagnostics.ProcessStartInfo
                            {
                                FileName = "/bin/bash",
                                Arguments = $"-c \"{Command}\"",
                                RedirectStandardOutput = true,
                                UseShellExecute = false,
                                CreateNoWindow = true
                            }
                        };
                        process.Start();
                        // The start command's output is only logged; it does not decide the
                        // outcome.
                        string result = process.StandardOutput.ReadToEnd();
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Execute Command", HttpContext.Session.GetString("UserInfo"), "Command result - " + result, 1);

                        // CheckServiceStatus opens its own session, reads parameter 56 again and
                        // runs systemctl status. Because ReadToEnd above waited for the start
                        // command's output to close, the check runs after the start command has
                        // finished.
                        if (CheckServiceStatus() == "success")
                        {
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Execute Command", HttpContext.Session.GetString("UserInfo"), "Command result - " + result, 1);
                            str_Output = "success";
                        }
                        else
                            str_Output = "fail";
                    }
                    else
                    {
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Execute Command in Windows Environment", HttpContext.Session.GetString("UserInfo"), "Going to Restart 2.5 Service", 1);
                        // Mode 2 is used by both restart actions; the returned bool alone decides
                        // the reply.
                        var result = WindowServices.RestartService(sParam56.DefaultValue.Split('|')[1], 2);
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Execute Command in Windows Environment", HttpContext.Session.GetString("UserInfo"), "Command result - " + result.ToString(), 1);
                        str_Output = result == true ? "success" : "fail";
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Execute Command RestartService(2.5)", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace, 1);
                    str_Output = "fail";
                }
            return str_Output;
        }

        /// <summary>
        /// Same check as CheckServiceStatus, but for the service in the first '|' field of
        /// parameter 56; for "svcA|svcB|/data/out/" the Linux command becomes "sudo systemctl
        /// status svcA.service".
        /// </summary>
        public string CheckSftpServiceStatus()
        {
            string str_Output = "";
            using (var tnmsSession = NHibernateHelper.OpenSession())

                try
                {
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    MGeneralParameters sParam56 = (tnmsSession.Query<MGeneralParameters>().Where(x => x.ID == 56).FirstOrDefault());  //Service Name and Service file Path
                    if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
                    {
                        string Command = "sudo systemctl status " + sParam56.DefaultValue.Split('|')[0] + ".service";

                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Execute Command", HttpContext.Session.GetString("UserInfo"), "Going to execute this command - " + Command, 1);

                        var process = new System.Diagnostics.Process()
                        {
                            StartInfo = new System.Diagnostics.ProcessStartInfo
                            {
                                FileName = "/bin/bash",
                                Arguments = $"-c \"{Command}\"",
                                RedirectStandardOutput = true,
                                UseShellExecute = false,
                                CreateNoWindow = true
                            }
                        };
                        process.Start();
                        string result = process.StandardOutput.ReadToEnd();

                        if (result.Trim().ToLower().Contains("active (running)"))
                            str_Output = "success";
                        else
                            str_Output = "fail";
                    }
                    else
                    {
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Execute Command in Windows Environment", HttpContext.Session.GetString("UserInfo"), "Going to check 2.4 Service Status", 1);
                        // Index 0 here, index 1 in CheckServiceStatus; swapping them would make
                        // each action report on the other service.
                        var result = WindowServices.RestartService(sParam56.DefaultValue.Split('|')[0], 1);
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Execute Command in Windows Environment", HttpContext.Session.GetString("UserInfo"), "Command result - " + result.ToString(), 1);
                        str_Output = result == true ? "success" : "fail";
                    }

                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Execute Command CheckSftpServiceStatus(2.4)", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace, 1);
                    str_Output = "fail";
                }
            return str_Output;
        }
        /// <summary>
        /// Start counterpart of CheckSftpServiceStatus. It works on the first '|' field of
        /// parameter 56 and, on Linux, confirms the result with CheckSftpServiceStatus.
        /// </summary>
        public string RestartSftpService()
        {
            string str_Output = "";
            using (var tnmsSession = NHibernateHelper.OpenSession())
                try
                {
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    MGeneralParameters sParam56 = (tnmsSession.Query<MGeneralParameters>().Where(x => x.ID == 56).FirstOrDefault()); //Service Name and Service file Path
                    if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
                    {
                        string Command = "sudo systemctl start " + sParam56.DefaultValue.Split('|')[0] + ".service";

                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Execute Command", HttpContext.Session.GetString("UserInfo"), "Going to execute this command - " + Command, 1);

                        var process = new System.Diagnostics.Process()
                        {
                            StartInfo = new System.Diagnostics.ProcessStartInfo
                            {
                                FileName = "/bin/bash",
                                Arguments = $"-c \"{Command}\"",
                                RedirectStandardOutput = true,
                                UseShellExecute = false,
                                CreateNoWindow = true
                            }
                        };
                        process.Start();
                        string result = process.StandardOutput.ReadToEnd();
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Execute Command", HttpContext.Session.GetString("UserInfo"), "Command result - " + result, 1);

                        // The outcome comes from this second status check, which repeats the
                        // parameter lookup in a new session.
                        if (CheckSftpServiceStatus() == "success")
                        {
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Execute Command", HttpContext.Session.GetString("UserInfo"), "Command result - " + result, 1);
                            str_Output = "success";
                        }
                        else
                            str_Output = "fail";
                    }
                    else
                    {
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Execute Command in Windows Environment", HttpContext.Session.GetString("UserInfo"), "Going to Restart 2.4 Service", 1);
                        var result = WindowServices.RestartService(sParam56.DefaultValue.Split('|')[0], 2);
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Execute Command in Windows Environment", HttpContext.Session.GetString("UserInfo"), "Command result - " + result.ToString(), 1);
                        str_Output = result == true ? "success" : "fail";
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Execute Command RestartSftpService(2.4)", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace, 1);
                    str_Output = "fail";
                }
            return str_Output;
        }

        /// <summary>
        /// Pings google.com with a 1000 ms timeout and returns "true" only for IPStatus.Success.
        /// Timeouts, unreachable hosts and exceptions such as a failed name lookup all give
        /// "false".
        /// </summary>
        [HttpPost]
        public string CheckInternetConnection()
        {
            try
            {
                using (var client = new System.Net.NetworkInformation.Ping())
                {
                    var reply = client.Send("google.com", 1000);
                    if (reply.Status == IPStatus.Success)
                    {
                        return "true";
                    }
                    else
                    {
                        return "false";
                    }
                }
            }
            catch (Exception ex)
            {
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Failed to get Internet Connection Status CheckInternetConnection()", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace + ex.InnerException, 1);
                return "false";
            }
        }
        /// <summary>
        /// Reads the newest response file from today's folder and returns its message id, send
        /// timestamp, result and server time as JSON. The folder path is the third '|' field of
        /// parameter 56 with today's date in dd-MM-yyyy appended directly, so that field needs its
        /// own trailing separator. On failure the reply holds whatever fields were filled before
        /// it, which is all nulls if the file could not be read.
        /// </summary>
        public string GetBankTime()
        {
            string json = string.Empty;
            BankResp bankresp = new BankResp();
            using (var tnmsSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    MGeneralParameters sParam56 = (tnmsSession.Query<MGeneralParameters>().Where(x => x.ID == 56).FirstOrDefault());
                    // This date format differs from the yyyy-MM-dd used by the SQL queries. A
                    // missing folder makes GetFiles throw, and the catch returns the unfilled
                    // BankResp.
                    DirectoryInfo d = new DirectoryInfo(sParam56.DefaultValue.Split('|')[2] + DateTime.Now.ToString("dd-MM-yyyy"));
                    // The newest file is picked by creation time. An empty folder leaves
                    // latestFile null, and the log call below then throws, which also ends in the
                    // catch.
                    var latestFile = d.GetFiles().OrderByDescending(x => x.CreationTime).FirstOrDefault();

                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Get Bank Time", HttpContext.Session.GetString("UserInfo"), "Get Bank Server Time from Response XML - " + latestFile.Name, 1);
                    // Only the first line of the file is parsed, so the file is expected to hold
                    // the whole XML document on that line.
                    var txtcontent = System.IO.File.ReadAllLines(latestFile.FullName)[0];
                    var stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(txtcontent.ToString()));

                    // root is the document element; Head and Resp are looked up as its direct
                    // children.
                    var root = XElement.Load(stream);

                    // Extract Head information
                    XElement headElement = root.Element("Head");
                    // Each block is optional. A missing element or attribute leaves the matching
                    // property null, since the explicit string cast of a null XAttribute yields
                    // null.
                    if (headElement != null)
                    {
                        // Access attributes of the <Head> element
                        bankresp.ReqMsgId = (string)headElement.Attribute("msgId");
                        bankresp.ReqSendTime = (string)headElement.Attribute("ts");
                    }

                    // Extract Resp information
                    XElement resElement = root.Element("Resp");
                    if (resElement != null)
                    {
                        // Access attributes of the <Resp> element
                        bankresp.RespResult = (string)resElement.Attribute("result");
                    }

                    // Extract Time information from within Resp
                    XElement timeElement = root.Elements("Resp").Descendants("Time").FirstOrDefault();
                    // Time is searched at any depth under Resp elements, and the first match wins
                    // if several exist.
                    if (timeElement != null)
                    {
                        // Access attributes of the <Time> element
                        bankresp.RespTime = (string)timeElement.Attribute("serverTime");
                    }

                    // Serialized without indentation, unlike the dashboard DataSet.
                    json = JsonConvert.SerializeObject(bankresp);
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Get Bank Time", HttpContext.Session.GetString("UserInfo"), "Get Bank Server Time from Response XML MessageID- " + bankresp.ReqMsgId, 1);
                }
                catch (Exception ex)
                {
                    // bankresp may already hold values read before the failure, so a partial
                    // result can be returned, for example msgId and ts set while RespTime stays
                    // null.
                    json = JsonConvert.SerializeObject(bankresp);
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Failed to get Bank Server Time GetBankTime()", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace + ex.InnerException, 1);
                }
                finally
                {
                    tnmsSession.Close();
                }
            }
            return json;
        }
        /// <summary>
        /// Lists today's rows of the given file type, newest AddedDateTime first, as JSON
        /// BltDetails objects whose MergeTime is never null.
        /// </summary>
        [HttpPost]
        public string GetBltFile(string fileType)
        {
            string json = string.Empty;
            using (var tnmsSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // fileType goes between the Constants.gsf prefix and a closing quote with each
                    // single quote doubled, so "O'B" becomes "O''B"; a null fileType adds nothing
                    // to the string. The date filter compares the row date with today's
                    // server-local date.
                    string sql = Constants.gsf + fileType?.Replace("'", "''") + @"' and cast(AddedDateTime as date)='" + DateTime.Now.ToString("yyyy-MM-dd") + @"' order by AddedDateTime desc; ";

                    // AliasToBean fills properties whose names match the result column aliases, so
                    // the query's columns must line up with BltDetails property names and
                    // compatible types.
                    NHibernate.IQuery query = tnmsSession.CreateSQLQuery(sql).SetResultTransformer(Transformers.AliasToBean<BltDetails>());
                    IList<BltDetails> m = query.List<BltDetails>();
                    var _List = m.ToList();

                    // Select mutates the mapped objects in place. A blank or null MergeTime
                    // becomes "", so the client sees an empty string instead of null.
                    var _ListNew = _List.Select(c =>
                    {
                        c.MergeTime = String.IsNullOrWhiteSpace(c.MergeTime) ? "" : c.MergeTime;
                        return c;
                    }).ToList();

                    json = JsonConvert.SerializeObject(_ListNew);
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, fileType + " Files details fetch successfully.", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    // The fallback serializes the current string value of json as a JSON string
                    // literal, so the client receives a quoted string rather than an array.
                    // Failures are logged as Validation with only the message.
                    json = JsonConvert.SerializeObject(json);
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Validation, "GetBltFile()", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    tnmsSession.Close();
                }
            }
            return json;
        }
        /// <summary>
        /// Returns today's rows from the Constants.gsc query as ReqPayDetails JSON, newest
        /// TransactionDateTime first. It takes no input, so only the server date shapes the query.
        /// </summary>
        [HttpPost]
        public string GetReqPay()
        {
            string json = string.Empty;
            using (var tnmsSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // Today's date in yyyy-MM-dd is followed by a closing quote and the sort
                    // clause, so the prefix has to leave an open quote for the date.
                    string sql = Constants.gsc + DateTime.Now.ToString("yyyy-MM-dd") + @"' order by TransactionDateTime desc; ";

                    NHibernate.IQuery query = tnmsSession.CreateSQLQuery(sql).SetResultTransformer(Transformers.AliasToBean<ReqPayDetails>());
                    IList<ReqPayDetails> m = query.List<ReqPayDetails>();
                    var _List = m.ToList();

                    json = JsonConvert.SerializeObject(_List);
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Request Pay details fetch successfully.", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    json = JsonConvert.SerializeObject(json);
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Validation, "GetReqPay()", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    tnmsSession.Close();
                }
            }
            return json;
        }
        /// <summary>
        /// Same pattern for the Constants.guj query, mapped onto QueryExpDetails and sorted by
        /// FRD.RequestTime, so the prefix has to give that table the alias FRD.
        /// </summary>
        [HttpPost]
        public string GetQueryException()
        {
            string json = string.Empty;
            using (var tnmsSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    string sql = Constants.guj + DateTime.Now.ToString("yyyy-MM-dd") + @"' order by FRD.RequestTime desc; ";

                    NHibernate.IQuery query = tnmsSession.CreateSQLQuery(sql).SetResultTransformer(Transformers.AliasToBean<QueryExpDetails>());
                    IList<QueryExpDetails> m = query.List<QueryExpDetails>();
                    var _List = m.ToList();

                    json = JsonConvert.SerializeObject(_List);
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Query Exception details fetch successfully.", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    json = JsonConvert.SerializeObject(json);
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Validation, "GetQueryException()", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    tnmsSession.Close();
                }
            }
            return json;
        }
        /// <summary>
        /// Loads the service list from the Constants.guk query and caches it in lstServicesList. It
        /// then sets each item's ServiceStatus to 1 if running and 0 if not, and returns the list
        /// as JSON.
        /// </summary>
        [HttpPost]
        public string GetServerServices()
        {
            string json = string.Empty;
            using (var tnmsSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    string sql = Constants.guk;

                    NHibernate.IQuery query = tnmsSession.CreateSQLQuery(sql).SetResultTransformer(Transformers.AliasToBean<ServerServiceDetails>());
                    IList<ServerServiceDetails> m = query.List<ServerServiceDetails>();
                    var _List = m.ToList();

                    // The cache is assigned before the loop because AllServiceStatusChk looks
                    // commands up in lstServicesList. It holds the same objects, so the statuses
                    // set below are visible in the cache too.
                    lstServicesList = _List;

                    foreach (ServerServiceDetails item in _List)
                    {

                        if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
                        {
                            // On Linux the check goes through the cache by ServiceID, so with
                            // duplicate IDs every duplicate is checked with the first matching
                            // row's ServiceStatusCommand.
                            var resp = AllServiceStatusChk(item.ServiceID);

                            item.ServiceStatus = resp == true ? 1 : 0;
                        }
                        else
                        {
                            // Elsewhere the item's own ServiceStatusCommand is passed to
                            // WindowServices.RestartService in mode 1 rather than run through a
                            // shell.
                            var resp = WindowServices.RestartService(item.ServiceStatusCommand, 1);
                            item.ServiceStatus = resp == true ? 1 : 0;
                        }
                    }

                    json = JsonConvert.SerializeObject(_List);
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Server Services details fetch successfully.", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    // A failure in any single item's check abandons the whole list and returns the
                    // fallback string.
                    json = JsonConvert.SerializeObject(json);
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Validation, "GetServerServices()", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    tnmsSession.Close();
                }
            }
            return json;
        }


        /// <summary>
        /// Runs the cached ServiceStatusCommand for serivceId through bash and returns true when
        /// its output contains active (running). It requires GetServerServices to have filled
        /// lstServicesList. An unknown ID leaves the lookup empty, and indexing it throws
        /// ArgumentOutOfRangeException, which this method does not catch.
        /// </summary>
        public bool AllServiceStatusChk(int serivceId)
        {
            bool str_Output = false;
            var lstOfServices = lstServicesList.Where(x => x.ServiceID == serivceId).Select(x => x.ServiceStatusCommand).ToList();

            // With duplicate IDs only the first matching command is used.
            string Command = lstOfServices[0];

            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Execute Command", HttpContext.Session.GetString("UserInfo"), "Going to execute this command - " + Command, 1);

            var process = new System.Diagnostics.Process()
            {
                StartInfo = new System.Diagnostics.ProcessStartInfo
                {
                    FileName = "/bin/bash",
                    Arguments = $"-c \"{Command}\"",
                    RedirectStandardOutput = true,
                    UseShellExecute = false,
                    CreateNoWindow = true
                }
            };
            process.Start();
            string result = process.StandardOutput.ReadToEnd();

            // The command is expected to print systemctl-style status text; a command that prints
            // nothing or uses other wording counts as not running.
            if (result.Trim().ToLower().Contains("active (running)"))
                str_Output = true;
            else
                str_Output = false;

            return str_Output;
        }
        /// <summary>
        /// Starts the service with the cached ServiceStartCommand and reports the outcome as a
        /// bool. Like AllServiceStatusChk, it depends on lstServicesList and throws for an ID not
        /// in it.
        /// </summary>
        public bool ServiceRestart(int serivceId)
        {
            bool str_Output = false;
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                var lstOfServices = lstServicesList.Where(x => x.ServiceID == serivceId).Select(x => x.ServiceStartCommand).ToList();

                string Command = lstOfServices[0];

                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Execute Command", HttpContext.Session.GetString("UserInfo"), "Going to execute this command - " + Command, 1);

                var process = new System.Diagnostics.Process()
                {
                    StartInfo = new System.Diagnostics.ProcessStartInfo
                    {
                        FileName = "/bin/bash",
                        Arguments = $"-c \"{Command}\"",
                        RedirectStandardOutput = true,
                        UseShellExecute = false,
                        CreateNoWindow = true
                    }
                };
                process.Start();
                // Output is read only to wait for the command to finish; its text is not used.
                string result = process.StandardOutput.ReadToEnd();

                // The Linux result comes from a fresh status check using ServiceStatusCommand, not
                // from the start command.
                str_Output = AllServiceStatusChk(serivceId);
            }
            else
            {
                var lstOfServices = lstServicesList.Where(x => x.ServiceID == serivceId).Select(x => x.ServiceStartCommand).ToList();

                // Elsewhere the start command string is handed to WindowServices.RestartService in
                // mode 2, and its bool is returned as is.
                var result = WindowServices.RestartService(lstOfServices[0], 2);
                str_Output = result;
            }
            return str_Output;
        }

        /// <summary>
        /// Lists today's TrcDetails rows of the given file type from the Constants.gse query,
        /// newest FileDateTime first. It uses the same quote doubling as GetBltFile but filters on
        /// FileDateTime instead of AddedDateTime.
        /// </summary>
        [HttpPost]
        public string GetTrcFile(string fileType)
        {
            string json = string.Empty;
            using (var tnmsSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    string sql = Constants.gse + fileType?.Replace("'", "''") + @"' and cast(FileDateTime as date)='" + DateTime.Now.ToString("yyyy-MM-dd") + @"' order by FileDateTime desc; ";

                    NHibernate.IQuery query = tnmsSession.CreateSQLQuery(sql).SetResultTransformer(Transformers.AliasToBean<TrcDetails>());
                    IList<TrcDetails> m = query.List<TrcDetails>();
                    var _List = m.ToList();

                    json = JsonConvert.SerializeObject(_List);
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, fileType + " Files details fetch successfully.", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    json = JsonConvert.SerializeObject(json);
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Validation, "GetTrcFile()", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    tnmsSession.Close();
                }
            }
            return json;
        }
        /// <summary>
        /// Returns today's rows from the Constants.gsn query, newest FVR.TransactionDateTime first,
        /// as IcdViolationDetails JSON.
        /// </summary>
        [HttpPost]
        public string GetICDViolation()
        {
            string json = string.Empty;
            using (var tnmsSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    string sql = Constants.gsn + DateTime.Now.ToString("yyyy-MM-dd") + @"' order by FVR.TransactionDateTime desc; ";

                    NHibernate.IQuery query = tnmsSession.CreateSQLQuery(sql).SetResultTransformer(Transformers.AliasToBean<IcdViolationDetails>());
                    IList<IcdViolationDetails> m = query.List<IcdViolationDetails>();
                    var ListTemp = m.ToList();

                    // A blank or null MapperClass or AVCClass becomes "", so both class fields
                    // reach the client as strings; the decimal amounts are left untouched.
                    var _List = ListTemp.Select(c =>
                    {
                        c.MapperClass = String.IsNullOrWhiteSpace(c.MapperClass) ? "" : c.MapperClass;
                        c.AVCClass = String.IsNullOrWhiteSpace(c.AVCClass) ? "" : c.AVCClass;
                        return c;
                    }).ToList();

                    json = JsonConvert.SerializeObject(_List);
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "ICD2.5 Violation details fetch successfully.", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    json = JsonConvert.SerializeObject(json);
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Validation, "GetICDViolation()", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    tnmsSession.Close();
                }
            }
            return json;
        }

        /// <summary>
        /// Shape of the JSON sent by GetBankTime, filled from the msgId and ts attributes of Head,
        /// the result attribute of Resp and the serverTime attribute of the Time element.
        /// </summary>
        private class BankResp
        {
            public string ReqMsgId { get; set; }
            public string ReqSendTime { get; set; }
            public string RespTime { get; set; }
            public string RespResult { get; set; }
        }
        /// <summary>
        /// Row shape for GetBltFile. Property names must equal the query's column aliases for
        /// AliasToBean to fill them, and timestamps arrive as strings in whatever text format the
        /// query produces.
        /// </summary>
        private class BltDetails
        {
            public string FileName { get; set; }
            public string FileDateTime { get; set; }
            public string AddedDateTime { get; set; }
            public string MergeTime { get; set; }
            public long RecordCount { get; set; }
        }
        /// <summary>
        /// Row shape for GetReqPay; TollFare is a long, while the date and time columns are carried
        /// as strings.
        /// </summary>
        private class ReqPayDetails
        {
            public string FastagTransactionNumber { get; set; }
            public string TransactionDateTime { get; set; }
            public string TagID { get; set; }
            public string Result { get; set; }
            public long TollFare { get; set; }
            public string VRN { get; set; }
            public string RequestTime { get; set; }
            public string ResponseTime { get; set; }
        }
        /// <summary>
        /// Row shape for GetQueryException, pairing a request number and time with a response id
        /// and its start and end times.
        /// </summary>
        private class QueryExpDetails
        {
            public long RequestNo { get; set; }
            public string RequestTime { get; set; }
            public long ResponseID { get; set; }
            public string ResponseTime { get; set; }
            public string ResponseEndTime { get; set; }
        }

        /// <summary>
        /// Public because it is the element type of the public static lstServicesList, and C# does
        /// not let a public field use a less accessible type. ServiceStatus is overwritten by
        /// GetServerServices with 1 or 0 after the query runs.
        /// </summary>
        public class ServerServiceDetails
        {
            public int ServiceID { get; set; }
            public string ServiceName { get; set; }
            public string ServiceStatusCommand { get; set; }
            public string ServiceStartCommand { get; set; }
            public int ServiceStatus { get; set; }
        }


        /// <summary>
        /// Row shape for GetTrcFile, with counts and amounts held as long values.
        /// </summary>
        private class TrcDetails
        {
            public string FileName { get; set; }
            public string FileDateTime { get; set; }
            public long TransactionCount { get; set; }
            public long AcceptedCount { get; set; }
            public long AcceptedAmount { get; set; }
            public long DiscountedAmount { get; set; }
        }
        /// <summary>
        /// Row shape for GetICDViolation; the two amounts are decimals, unlike the long fare in
        /// ReqPayDetails.
        /// </summary>
        private class IcdViolationDetails
        {
            public string FastagTransactionNumber { get; set; }
            public string TransactionDateTime { get; set; }
            public string TagID { get; set; }
            public string VRN { get; set; }
            public string MapperClass { get; set; }
            public string AVCClass { get; set; }
            public string RequestTime { get; set; }
            public string ResponseTime { get; set; }
            public decimal ViolationAmount { get; set; }
            public decimal ProcessedAmount { get; set; }
            public string ProcessedDate { get; set; }
        }
    }
}
