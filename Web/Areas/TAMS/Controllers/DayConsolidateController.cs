/*
 * Serves a page that lists the users whose shift cashup is declared for one day, and lets the user
 * consolidate or de-consolidate that day by moving its cashup process rows between status codes.
 * Each action opens its own NHibernate session, builds raw SQL by joining an escaped date string
 * into the query text, and returns a JSON string, so failures reach the client as a status/alert
 * object rather than as an HTTP error. Consolidate and de-consolidate run the same steps in the
 * same order: stop if the pending-cashup query finds any row, read the day's process rows, check
 * their current codes, then update them all in one transaction. The LoginInfo kept in the session
 * supplies the user and plaza IDs written by the update.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using NHibernate;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.Helper;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.Linq;
using ISession = NHibernate.ISession;
using RalleLor.TMS.CommonLibrary;

namespace RalleLor.TMS.Web.Areas.TAMS.Controllers
{
    public class DayConsolidateController : Controller
    {
        /// <summary>
        /// Reads LoginInfo from the session, passes it with the view and the request path to
        /// HelperController.OpenPage, and then writes the same object back under the same key, so
        /// the session holds it as it stands after OpenPage.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var retVal = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return retVal;

        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL literal, for example
        /// O'Brien becomes O''Brien. On MySQL, backslashes are also doubled first, so a\b becomes
        /// a\\b. Null comes back as null, and joining null into a query string adds nothing.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            if (value == null)
                return null;
            if (Config.DbType == DbConnectionType.MySql)
                value = value.Replace("\\", "\\\\");
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the day's cashup-declared rows as a JSON array. If the parameter is left out,
        /// selectedDate keeps its default "0". Only an explicit null switches to today's date.
        /// </summary>
        [HttpPost]
        public string GetList(string selectedDate = "0")
        {
            string JsonString = string.Empty;
            string RawQuery = string.Empty;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    if (selectedDate != null)
                    {
                        // The escaped date is followed by the closing quote and a filter that
                        // keeps only rows whose IsCashupDeclared is 1, with null counted as 0.
                        RawQuery =   af.pkh.s + EscapeSqlValue(selectedDate) + "' AND  ifnull(los.IsCashupDeclared, 0)=1 ";

                    }
                    else
                    {
                        // Today's date is written back into selectedDate so that, further down,
                        // rows without an SDate get today as their date.
                        DateTime Pdate = DateTime.Now;
                        string startDate = Convert.ToDateTime(Pdate).ToString("yyyy-MM-dd");
                        RawQuery =  af.pki.s + startDate + "' AND  ifnull(los.IsCashupDeclared, 0)=1 ";
                        selectedDate = startDate;
                    }
                    // AliasToBean fills ShowShiftConsolidateUsers by matching the column aliases
                    // of the result to property names.
                    var query = session.CreateSQLQuery(RawQuery).SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<ShowShiftConsolidateUsers>());
                    IList<ShowShiftConsolidateUsers> exceptionLogs = query.List<ShowShiftConsolidateUsers>();
                    foreach (ShowShiftConsolidateUsers row in exceptionLogs)
                    {
                        // Every row leaves this loop with a dd/MM/yyyy CashupDate. The literal
                        // slashes in the format string stop the culture's date separator from
                        // replacing them.
                        if (row.SDate != null)
                        {
                            row.CashupDate = row.SDate.Value.ToString("dd'/'MM'/'yyyy");
                        }
                        else
                        {
                            // A selectedDate that Convert.ToDateTime cannot parse, such as the
                            // default "0", throws here when a row has no SDate. The catch below
                            // then turns that into an alert JSON.
                            row.SDate = Convert.ToDateTime(selectedDate);
                            row.CashupDate = row.SDate.Value.ToString("dd'/'MM'/'yyyy");
                        }
                        // A null status is shown as "Cashup Pending".
                        row.Status = row.Status == null ? "Cashup Pending" : row.Status;
                    }
                    JsonString = Newtonsoft.Json.JsonConvert.SerializeObject(exceptionLogs);
                    // Drops the time part from midnight DateTime values in the JSON, so
                    // yyyy-MM-ddT00:00:00 becomes yyyy-MM-dd. A time other than midnight is left
                    // as it is.
                    JsonString = JsonString.Replace("T00:00:00", "");
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ExceptionLog, "Day Consolidate", HttpContext.Session.GetString("UserInfo"), ex.Message, 0);
                    // The exception message is placed unchanged inside the alert JSON text.
                    JsonString = "{\"status\": \"alert\", \"Message\":\" " + ex.Message + ". \"}";
                }
                finally
                {
                    session.Close();
                }
            }

            return JsonString;
        }

        [HttpPost]
        public string UpdateDayConsolidate(string selectedDate)
        {
            string JsonString = string.Empty;
            string RawQuery = string.Empty;
            Int32 Status = 0;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                using (var tx = session.BeginTransaction())
                {
                    try
                    {
                        string pendingDay = string.Empty;
                        // Selects shifts whose cashup is not yet declared and whose TCUserInfoID
                        // is above 2. For a DbType other than MySQL or SQL Server the filter stays
                        // empty, so any shift row for the date blocks consolidation.
                        if(Config.DbType == DbConnectionType.MySql)
                        {
                            pendingDay = " AND ifnull(IsCashupDeclared,0) = 0 AND TCUserInfoID > 2 ";

                        }
                        else if (Config.DbType == DbConnectionType.SqlServer)
                        {
                            pendingDay = " AND IsCashupDeclared = 0 AND TCUserInfoID > 2 ";

                        }
                        // The GROUP BY returns one row per shift, user and flag combination. Only
                        // whether any row comes back is used.
                        RawQuery = "SELECT   TCUserID, IsCashupDeclared FROM laneoperationshift WHERE operationMonth = '" + EscapeSqlValue(selectedDate) + "'  " + pendingDay +"  GROUP BY OperationMonth, ShiftID, TCUserID, IsCashupDeclared ";
                        var pendingQuery = session.CreateSQLQuery(RawQuery);
                        var result1 = pendingQuery.List();

                        // Returning here leaves the transaction uncommitted, so nothing has been
                        // changed.
                        if (result1.Count > 0)
                        {
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ErrorLog, "Day Consolidate", HttpContext.Session.GetString("UserInfo"), "Cashup is pending", 1);
                            JsonString = "{\"status\": \"alert\", \"Message\":\"Cashup is pending \"}";
                            return JsonString;
                        }

                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        string ids = string.Empty;
                        // Loads the day's cashup process rows. Each row carries its TCUPHID and
                        // its current MTAMSCPID code.
                        RawQuery = af.piw.s + EscapeSqlValue(selectedDate) + "'";
                        var query = session.CreateSQLQuery(RawQuery).SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<ShowOperationShift>());
                        IList<ShowOperationShift> exceptionLogs = query.List<ShowOperationShift>();

                        // Counts the rows whose code is neither 8 nor 10. If every row has one of
                        // those codes, or if there are no rows at all, the day is reported as
                        // already consolidated.
                        int[] ids_to_ignore = new int[] { 8, 10 };
                        var count = exceptionLogs.ToList().Where<ShowOperationShift>(x => !ids_to_ignore.Contains(x.MTAMSCPID)).Count<ShowOperationShift>();

                        if (count == 0)
                        {
                            JsonString = "{\"status\": \"alert\", \"Message\":\"Day has been already consolidated.\"}";
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.InformationLog, "day Consolidate", HttpContext.Session.GetString("UserInfo"), "Day has been already consolidated.", 1);
                            return JsonString;
                        }
                        // Every row must now have code 6 or 9. If any row has a different code,
                        // the method returns the text from af.kay.s and changes nothing.
                        int[] tempids = new int[] { 6, 9 };
                        count = exceptionLogs.ToList().Where<ShowOperationShift>(x => !tempids.Contains(x.MTAMSCPID)).Count<ShowOperationShift>();
                        if (count > 0)
                        {
                            JsonString = af.kay.s;
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.InformationLog, "day DeConsolidate", HttpContext.Session.GetString("UserInfo"), "Shift is not proper consolidate. Please consolidate/deconsolidate the shift/day.", 1);
                            return JsonString;
                        }
                        // Builds the IN list from the row IDs. For example, IDs 12 and 15 give "12
                        // ,15 ,", and TrimEnd(',') turns that into "12 ,15 ". SQL ignores the
                        // trailing space.
                        foreach (ShowOperationShift row in exceptionLogs)
                        {
                            Status = row.MTAMSCPID;
                            ids = ids + row.TCUPHID + " ,";

                        }
                        ids = ids.TrimEnd(',');

                        // Sets every listed row to code 8 and stamps the status time and modify
                        // time with the current time. The two DateTime.Now calls are separate, so
                        // the two stamps can differ slightly. The plaza condition limits the
                        // update to the logged-in user's plaza.
                        RawQuery = "UPDATE tamscashupprocessh SET MTAMSCPID = 8, MTAMSCPDatetime = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffff") + "' , ModifyBy = " + loginInfo.UserID + " , ModifyDate = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffff") + "' WHERE TCUPHID IN (" + ids + ")  AND PlazaID = " + loginInfo.PlazaID + " ";
                        var query1 = session.CreateSQLQuery(RawQuery);
                        query1.ExecuteUpdate();
                        // The commit happens only after the update succeeds. Any exception goes to
                        // the catch, which rolls the transaction back.
                        tx.Commit();
                        JsonString = "{\"status\": \"success\", \"Message\":\"Day has been consolidated  successfully. \"}";
                    }
                    catch (Exception ex)
                    {
                        // The client gets a generic retry message, while the exception message
                        // goes only to the error log.
                        JsonString = "{\"status\": \"alert\", \"Message\":\"Please try later. \"}";
                        tx.Rollback();
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ErrorLog, "day Consolidate", HttpContext.Session.GetString("UserInfo"), ex.Message, 0);

                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }

            return JsonString;
        }

        [HttpPost]
        public string UpdateDayDeConsolidate(string selectedDate)
        {
            string JsonString = string.Empty;
            string RawQuery = string.Empty;
            Int32 Status = 0;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                using (var tx = session.BeginTransaction())
                {
                    try
                    {
                        // The LoginInfo is read before any check here, so an exception from
                        // reading it is also handled by the rollback path.
                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        string pendingDay = string.Empty;
                        if (Config.DbType == DbConnectionType.MySql)
                        {
                            pendingDay = " AND ifnull(IsCashupDeclared,0) = 0 AND TCUserInfoID > 2 ";
                        }
                        else if (Config.DbType == DbConnectionType.SqlServer)
                        {
                            pendingDay = " AND IsCashupDeclared = 0 AND TCUserInfoID > 2 ";
                        }
                        RawQuery = "SELECT   TCUserID, IsCashupDeclared FROM laneoperationshift WHERE operationMonth = '" + EscapeSqlValue(selectedDate) + "'  " + pendingDay + "  GROUP BY OperationMonth, ShiftID, TCUserID, IsCashupDeclared ";
                        var pendingQuery = session.CreateSQLQuery(RawQuery);
                        var result1 = pendingQuery.List();

                        if (result1.Count > 0)
                        {
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ErrorLog, "Day de Consolidate", HttpContext.Session.GetString("UserInfo"), "Cashup is pending", 1);
                            JsonString = "{\"status\": \"alert\", \"Message\":\"Cashup is pending \"}";
                            return JsonString;
                        }

                        string ids = string.Empty;
                        RawQuery = af.piv.s + EscapeSqlValue(selectedDate) + "'";
                        var query = session.CreateSQLQuery(RawQuery).SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<ShowOperationShift>());
                        IList<ShowOperationShift> exceptionLogs = query.List<ShowOperationShift>();

                        // Counts the rows whose code is not 9. If every row already has code 9, or
                        // if there are no rows, the day is reported as already de-consolidated.
                        int[] ids_to_ignore = new int[] { 9 }; 
                        var count = exceptionLogs.ToList().Where<ShowOperationShift>(x => !ids_to_ignore.Contains(x.MTAMSCPID)).Count<ShowOperationShift>();

                        if (count == 0)
                        {
                            JsonString = "{\"status\": \"alert\", \"Message\":\"Day has been already DeConsolidated.\"}";
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.InformationLog, "day de-Consolidate", HttpContext.Session.GetString("UserInfo"), "Day has been already DeConsolidated.", 1);
                            return JsonString;
                        }
                        // Every row must have code 8, meaning consolidated, before it can go back
                        // to code 9. Any other code returns an alert asking the user to
                        // consolidate the day first.
                        int[] tempids = new int[] { 8 }; 
                        count = exceptionLogs.ToList().Where<ShowOperationShift>(x => !tempids.Contains(x.MTAMSCPID)).Count<ShowOperationShift>();
                        if (count > 0)
                        {
                            JsonString = "{\"status\": \"alert\", \"Message\":\"Please consolidate the day.\"}";
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.InformationLog, "day de-Consolidate", HttpContext.Session.GetString("UserInfo"), "Please consolidate the day.", 1);
                            return JsonString;
                        }
                        foreach (ShowOperationShift row in exceptionLogs)
                        {
                            Status = row.MTAMSCPID;
                            // Unlike in consolidation, no space is added here, so IDs 12 and 15
                            // give "12,15," and then "12,15".
                            ids = ids + row.TCUPHID + ",";
                        }
                        ids = ids.TrimEnd(',');
                        if(exceptionLogs.Count > 0)
                        {
                            // Sets every listed row for the plaza back to code 9, with the same
                            // time and user stamps as the consolidate update.
                            RawQuery = "UPDATE tamscashupprocessh SET MTAMSCPID = 9, MTAMSCPDatetime = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffff") + "' , ModifyBy = " + loginInfo.UserID + " , ModifyDate = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffff") + "' WHERE TCUPHID IN (" + ids + ")  AND PlazaID = " + loginInfo.PlazaID + " ";
                            var query1 = session.CreateSQLQuery(RawQuery);
                            query1.ExecuteUpdate();
                            tx.Commit();
                            JsonString = "{\"status\": \"success\", \"Message\":\"Day has been De-Consolidated successfully. \"}";

                        }
                    }
                    catch (Exception ex)
                    {
                        tx.Rollback();
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ExceptionLog, "Day De-Consolidate", HttpContext.Session.GetString("UserInfo"), ex.Message, 0);
                        JsonString = "{\"status\": \"alert\", \"Message\":\"Please try later. \"}";
                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }

            return JsonString;
        }
        /// <summary>
        /// Returns true only if every process row for the date has a code from 6 to 9 inclusive. An
        /// empty result also gives true. Any query failure is logged and gives false.
        /// </summary>
        public bool CheckValidations(string selectedDate)
        {
            bool returnstatus;
            Int32 invalid = 0;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    string RawQuery = af.pis.s + EscapeSqlValue(selectedDate) + "' ";
                    var query = session.CreateSQLQuery(RawQuery).SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<ShowDayCloserUsers>());
                    IList<ShowDayCloserUsers> exceptionLogs = query.List<ShowDayCloserUsers>();
                    foreach (ShowDayCloserUsers row in exceptionLogs)
                    {
                        // For example, codes 6, 8 and 9 are all accepted, while a row with code 5
                        // or 10 raises the invalid count and leads to a logged false.
                        if (row.MTAMSCPID < 6 || row.MTAMSCPID > 9)
                            invalid++;
                    }
                    if (invalid > 0)
                    {
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ExceptionLog, "Day Consolidate", HttpContext.Session.GetString("UserInfo"), "Shift is not proper consolidate.", 1);
                        returnstatus = false;
                    }
                    else
                    {
                        returnstatus = true;
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ExceptionLog, "Day Consolidate", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                    returnstatus = false;
                }
                finally
                {
                    session.Close();
                }

            }
            return returnstatus;
        }

    }
    /// <summary>
    /// An index and value pair.
    /// </summary>
    public class ShiftList
    {
        public int index { get; set; }
        public string value { get; set; }
    }
    /// <summary>
    /// Holds a status string in a public field. Newtonsoft.Json serializes public fields as well as
    /// properties.
    /// </summary>
    public class ResultStatus
    {
        public string status;
    }
    /// <summary>
    /// Pairs a user ID string with a numeric info ID.
    /// </summary>
    public class ShiftIncharge
    {
        public string UserID { get; set; }
        public Int32 InfoID { get; set; }
    }
    /// <summary>
    /// Unlike the nullable SDate used in GetList, SDate here is a non-nullable DateTime.
    /// </summary>
    public class ShowShiftTokenDetail
    {
        public string Date { get; set; }
        public string UserID { get; set; }
        public long FloatNo { get; set; }
        public decimal FloatAmount { get; set; }
        public String Shift { get; set; }
        public String AssignerID { get; set; }
        public DateTime SDate { get; set; }
    }

}
