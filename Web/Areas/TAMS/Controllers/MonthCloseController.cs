/*
 * Serves a month-close page and two POST endpoints that answer with JSON strings. GetList turns a
 * yyyy-MM-dd date, or today, into month and year numbers, runs a raw SQL query built from them,
 * and fills in each row's display date and status before serializing. UpdateMonthCloser uses the
 * same month and year to load that month's shift rows. It stops if nothing is left to close or if
 * any row's MTAMSCPID is not 10, and otherwise sets MTAMSCPID to 11 on all the rows in one
 * transaction. It takes the user and plaza from the session's LoginInfo, and both endpoints log
 * with the session's UserInfo string.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using NHibernate;
using NHibernate.Transform;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using System.Text;
using RalleLor.TMS.Web.Controllers;
using static RalleLor.TMS.CommonLibrary.CommonLibrary;
using ISession = NHibernate.ISession;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalleLor.TMS.Web.Areas.TAMS.Controllers
{
    public class MonthCloseController : Controller
    {
        #region Action Result Methods
        public IActionResult Index()
        {
            // LoginInfo is read from session and, after OpenPage has received it, written back, so
            // the session holds its state as it stands after that call.
            var LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var result = new HelperController().OpenPage(View(), LoginInfo, this.Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", LoginInfo);
            return result;
        }
        #endregion

        #region Function 


        /// <summary>
        /// selectedShift is accepted but the query is built only from the date's month and year.
        /// </summary>
        [HttpPost]
        public string GetList(string selectedDate = "0", string selectedShift = "0")
        {
            string saJSONReply = string.Empty;
            string[] wDate;
            string wherecond = string.Empty;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Both "0" and null mean no date was chosen, so today's date is used. The
                    // string is split on "-", so it must be in yyyy-MM-dd order: part 0 is the
                    // year and part 1 is the month.
                    if ((selectedDate != "0") && (selectedDate != null))
                    {
                        wDate = selectedDate.Split("-");
                    }
                    else
                    {
                        wDate = Convert.ToDateTime(DateTime.Now).ToString("yyyy-MM-dd").Split("-");
                    }
                    // Convert.ToInt32 drops leading zeros, so a month part "03" goes into the SQL
                    // as 3. A part that is not numeric, or a string with no "-", throws and ends
                    // up in the catch block.
                    wherecond = al.p.x + Convert.ToInt32(wDate[1]) + "' AND year(los.OperationMonth)='" + Convert.ToInt32(wDate[0]) + "' AND  ifnull(los.IsCashupDeclared, 0)=1 GROUP BY cast(los.OperationMonth as date),status";
                    var list = session.CreateSQLQuery(wherecond)
                                    .SetResultTransformer(Transformers.AliasToBean<ShowMonthCloseUser>())
                                    .List<ShowMonthCloseUser>();
                    foreach (var mydata in list)
                    {
                        // Rows without an SDate take the chosen date, or today, so every row gets
                        // a dd/MM/yyyy OperationDate.
                        if (mydata.SDate != null)
                        {
                            mydata.OperationDate = mydata.SDate.Value.ToString("dd'/'MM'/'yyyy");
                        }
                        else
                        {
                            mydata.SDate = ((selectedDate != "0") && (selectedDate != null)) ? Convert.ToDateTime(selectedDate) : DateTime.Now.Date;
                            mydata.OperationDate = mydata.SDate.Value.ToString("dd'/'MM'/'yyyy");
                        }
                        // A null status is shown as "Cashup Pending".
                        mydata.Status = mydata.Status == null ? "Cashup Pending" : mydata.Status;
                    }
                    saJSONReply = JsonConvert.SerializeObject(list);
                    // Newtonsoft writes DateTime values with a time part, so this strips the
                    // midnight suffix and leaves date-only strings for values at 00:00:00.
                    saJSONReply = saJSONReply.Replace("T00:00:00", "");
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(LogType.Java_Script, "Day Consolidate", HttpContext.Session.GetString("UserInfo"), ex.Message, 0);
                    // On failure the reply is an alert object that carries the exception message,
                    // not a JSON array.
                    saJSONReply = "{\"status\": \"alert\", \"Message\":\" " + ex.Message + ". \"}";
                }
                finally
                {
                    session.Close();
                }
            }
            return saJSONReply;
        }



        [HttpPost]
        public string UpdateMonthCloser(string selectedDate)
        {
            var saJSONReply = string.Empty;
            string selquery = string.Empty;
            StringBuilder flow = new StringBuilder();
            var now = DateTime.Now.AddSeconds(-1);
            string[] wDate;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                using (var transaction = session.BeginTransaction())
                {
                    try
                    {
                        // The same rule as in GetList applies: "0" or null means today, and other
                        // values must be in yyyy-MM-dd order.
                        if ((selectedDate != "0") && (selectedDate != null))
                        {
                            wDate = selectedDate.Split("-");
                        }
                        else
                        {
                            wDate = Convert.ToDateTime(DateTime.Now).ToString("yyyy-MM-dd").Split("-");
                        }
                        var LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        flow.AppendLine().AppendFormat("{0} | Month closer process. project type = {1}, date = {2}", DateTime.Now.ToString("HH:mm:ss.fff"), LoginInfo.ProjectTypeID, selectedDate);
                        string wCPIDsToUpdate = string.Empty;
                        string shiftArr = string.Empty;
                        selquery = al.p.Ym + Convert.ToInt32(wDate[1]) + "' AND year(los.OperationMonth)='" + Convert.ToInt32(wDate[0]) + "'";
                        var monthShifts = session.CreateSQLQuery(selquery)
                                    .SetResultTransformer(Transformers.AliasToBean<ShowOperationShift>())
                                    .List<ShowOperationShift>();
                        int[] ids = { 11 };
                        // This counts rows whose MTAMSCPID is not 11. A count of zero means every
                        // row is already 11, and it is also zero when the month has no rows at
                        // all. Either way the reply is "already closed".
                        int filteredCount = monthShifts.ToList().Where(x => !ids.Contains(x.MTAMSCPID)).Count();
                        flow.AppendLine().AppendFormat("{0} | check month closed", DateTime.Now.ToString("HH:mm:ss.fff"));
                        // This return and the one below leave without calling Commit, and the
                        // finally block still closes the session.
                        if (filteredCount == 0)
                        {
                            flow.AppendLine().AppendFormat("{0} | month has been already closed", DateTime.Now.ToString("HH:mm:ss.fff"));
                            saJSONReply = "{\"status\": \"alert\", \"Message\":\"Month has been already closed.\"}";
                            CommonLibrary.CommonLibrary.WriteLog(LogType.Month_Close, "Month close", HttpContext.Session.GetString("UserInfo"), flow.ToString(), 1);
                            return saJSONReply;
                        }
                        int[] tempids = { 10 };
                        // This counts rows whose MTAMSCPID is not 10. Closing goes ahead only when
                        // every row is 10. For example, rows with 10, 10 and 9 give a count of 1
                        // and stop here.
                        filteredCount = monthShifts.ToList().Where(x => !tempids.Contains(x.MTAMSCPID)).Count();

                        flow.AppendLine().AppendFormat("{0} | check all day closed in month", DateTime.Now.ToString("HH:mm:ss.fff"));
                        if (filteredCount > 0)
                        {
                            flow.AppendLine().AppendFormat("{0} | day is not proper closed", DateTime.Now.ToString("HH:mm:ss.fff"));
                            saJSONReply = "{\"status\": \"alert\", \"Message\":\"Close all day before month Closure.\"}";
                            CommonLibrary.CommonLibrary.WriteLog(LogType.Month_Close, "month close", HttpContext.Session.GetString("UserInfo"), flow.ToString(), 1);
                            return saJSONReply;
                        }

                        foreach (var data in monthShifts)
                        {
                            // This builds the IN list. TCUPHIDs 5 and 7 give "5 ,7 ,", and TrimEnd
                            // removes only the trailing commas, which leaves "5 ,7 ". Because the
                            // checks above have passed, the list is never empty here.
                            wCPIDsToUpdate = wCPIDsToUpdate + data.TCUPHID.ToString() + " ,";
                        }
                        wCPIDsToUpdate = wCPIDsToUpdate.TrimEnd(',');
                        // The update is also limited to the logged-in user's PlazaID. It stamps
                        // both the close time and the modify time, taken from two separate
                        // DateTime.Now calls.
                        selquery = "UPDATE tamscashupprocessh SET MTAMSCPID = 11, MTAMSCPDatetime = '"
                             + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffff") + "' , ModifyBy = " + LoginInfo.UserID
                             + " , ModifyDate = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffff") + "' WHERE TCUPHID IN ("
                             + wCPIDsToUpdate + ")  AND PlazaID = " + LoginInfo.PlazaID + " ";
                        session.CreateSQLQuery(selquery)
                                     .ExecuteUpdate();
                        // The success reply and the log entry are written only after Commit
                        // returns. If Commit fails, control goes to the catch block.
                        transaction.Commit();
                        saJSONReply = "{\"status\": \"success\", \"Message\":\"Month closed successfully. \"}";
                        flow.AppendLine().AppendFormat("{0} | Month close successfully", DateTime.Now.ToString("HH:mm:ss.fff"));
                        CommonLibrary.CommonLibrary.WriteLog(LogType.Month_Closer, "Month Closer", HttpContext.Session.GetString("UserInfo"), flow.ToString(), 1);

                    }
                    catch (Exception ex)
                    {
                        // Any exception undoes the update and returns a generic retry message.
                        // Only the exception message is logged, not the flow trace.
                        transaction.Rollback();
                        saJSONReply = "{\"status\": \"alert\", \"Message\":\"Please try later. \"}";
                        CommonLibrary.CommonLibrary.WriteLog(LogType.General_Error, "month Closer", HttpContext.Session.GetString("UserInfo"), ex.Message, 0);
                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }
            return saJSONReply;
        }

        #endregion
    }
}
