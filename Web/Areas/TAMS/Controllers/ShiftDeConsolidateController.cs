/*
 * Lets a user list and reverse the consolidation of one shift's cashup, with every reply sent back
 * as JSON text. Index opens the page through HelperController using the login info kept in
 * session. GetList returns the users of a given operation month and shift whose cashup is
 * declared, and reshapes their dates for display. UpdateShiftDeConsolidate takes a "month_shift"
 * key and stops if any user in that shift has not declared a cashup or if the shift's process
 * headers are not all in an accepted status. Otherwise it sets MTAMSCPID to 7 on those headers in
 * one transaction. Both data actions open their own NHibernate session and turn exceptions into an
 * alert JSON object instead of throwing.
 */
using Microsoft.AspNetCore.Mvc;
using NHibernate;
using NHibernate.Transform;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.TAMS.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RalleLor.TMS.Web.Controllers;
using RalleLor.TMS.CommonLibrary.Helper;
using Microsoft.AspNetCore.Http;
using ISession = NHibernate.ISession;

namespace RalleLor.TMS.Web.Areas.TAMS.Controllers
{
    public class ShiftDeConsolidateController : Controller
    {
        #region Public View
        public IActionResult Index()
        {
            var LogInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var page = new HelperController().OpenPage(View(), LogInfo, Request.Path.ToString());

            // The login info is written back under the same key after OpenPage has used it, so
            // later requests read whatever state the object holds at this point.
            HttpContext.Session.SetObjectAsJson("LoginInfo", LogInfo);
            return page;
        }
        #endregion Public View


        #region Get Shift DeConsolidate List
        /// <summary>
        /// To get the list of users of a shift who declared their cashup
        /// </summary>
        /// <param name="selectedDate"></param>
        /// <param name="selectedShift"></param>
        /// <returns></returns>
        [HttpPost]
        public string GetList(string selectedDate = "0", string selectedShift = "0")
        {
            string response = string.Empty;
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var LogInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    // "0" is the default for a missing argument; if either value is "0" the reply
                    // is an empty JSON array "[]" and no query runs.
                    if (selectedDate != "0" && selectedShift != "0")
                    {
                        // Null arguments get past the "0" test, so they are caught here and also
                        // answered with "[]".
                        if (selectedDate == null || selectedShift == null)
                        {
                            List<ShowShiftConsolidateUsers> lstShowCompany = new List<ShowShiftConsolidateUsers>();

                            response = JsonConvert.SerializeObject(lstShowCompany);
                        }
                        else
                        {
                            // The shift is converted to int first, so a non-numeric shift throws a
                            // FormatException, which the catch turns into an alert. Only the month
                            // is a bound parameter. ifnull makes a NULL IsCashupDeclared count as
                            // 0, so only rows explicitly flagged 1 come back, ordered by user.
                            // AliasToBean fills ShowShiftConsolidateUsers properties from the
                            // column aliases.
                            var query = session.CreateSQLQuery(queries.getShiftDeConsolidateList + LogInfo.UserID + "  AND  los.ShiftID =  " + Convert.ToInt32(selectedShift) + " AND los.OperationMonth = :operationMonth   AND ifnull(los.IsCashupDeclared, 0)=1  Order BY los.TCUserID ")
                                                                 .SetParameter("operationMonth", selectedDate)
                                                                 .SetResultTransformer(Transformers.AliasToBean<ShowShiftConsolidateUsers>());

                            IList<ShowShiftConsolidateUsers> lstShowCompany = query.List<ShowShiftConsolidateUsers>();
                            foreach (ShowShiftConsolidateUsers s1 in lstShowCompany)
                            {

                                // The date is printed with the current culture and only the text
                                // before the first space is kept and parsed again. This drops the
                                // time part and leaves the value at midnight.
                                if ((s1.SDate.HasValue))
                                {
                                    string[] arrs = s1.SDate.ToString().Split(" ");
                                    string s = arrs[0];
                                    s1.SDate = Convert.ToDateTime(s);
                                }
                                else
                                {
                                    // A missing SDate falls back to the requested month string,
                                    // parsed with the current culture.
                                    s1.SDate = Convert.ToDateTime(selectedDate);
                                }
                                // The quoted slashes keep "/" as the separator whatever the
                                // culture's date separator is.
                                s1.CashupDate = s1.SDate.Value.ToString("dd'/'MM'/'yyyy");
                                s1.STCUPHID = s1.TCUPHID.ToString();
                                // A user without a status is shown as "Cashup Pending".
                                s1.Status = s1.Status == null ? "Cashup Pending" : s1.Status;
                            }
                            response = JsonConvert.SerializeObject(lstShowCompany);
                            // SDate now always holds midnight, so its serialized form ends in
                            // "T00:00:00". Removing that text leaves only the date part in the
                            // JSON.
                            response = response.Replace("T00:00:00", "");
                        }
                    }
                    else
                    {
                        List<ShowShiftConsolidateUsers> lstShowCompany = new List<ShowShiftConsolidateUsers>();

                        response = JsonConvert.SerializeObject(lstShowCompany);

                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ExceptionError, "Shift DeConsolidate", HttpContext.Session.GetString("UserInfo"), ex.Message, 0);
                    // The exception text is placed inside a hand-built JSON string for the client.
                    response = "{\"status\": \"alert\", \"Message\":\" " + ex.Message + ". \"}";
                }
                finally
                {
                    session.Close();
                }
            }
            return response;

        }

        #endregion Get Shift DeConsolidate showlist
        /// <summary>
        /// for update Shift DeConsolidate
        /// </summary>
        /// <param name="recordID"></param>
        /// <returns></returns>
        [HttpPost]
        public string UpdateShiftDeConsolidate(string recordID)
        {
            string response = string.Empty;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                using (var transaction = session.BeginTransaction())
                {
                    try
                    {
                        LoginInfo LogInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                        // recordID is split on "_" into the operation month (index 0) and the
                        // shift (index 1). A key without "_" throws when index 1 is read, and the
                        // catch rolls back and returns an alert. A null key leaves arrs null and
                        // is handled by the final else branch.
                        string[] arrs = recordID != null ? recordID.Split("_") : null;
                        string StatusQuery = string.Empty;
                        string StatusCondition = string.Empty;

                        // The filter differs by database. On MySQL, ifnull lets a NULL flag count
                        // as "not declared". On SQL Server, only an explicit 0 matches. Both
                        // ignore rows with TCUserInfoID of 2 or less. Any other DbType leaves the
                        // filter empty, so every user row in the shift is counted as pending.
                        if (Config.DbType == DbConnectionType.MySql)
                        {
                            StatusCondition = " AND ifnull(IsCashupDeclared,0) = 0 AND TCUserInfoID > 2 ";
                        }
                        else if (Config.DbType == DbConnectionType.SqlServer)
                        {
                            StatusCondition = " AND IsCashupDeclared = 0 AND TCUserInfoID > 2 ";
                        }

                        StringBuilder errorMsg = new StringBuilder();
                        if (recordID != null)
                        {
                            //Check any user pending for Cashup
                            StatusQuery = "SELECT   TCUserID, IsCashupDeclared FROM laneoperationshift WHERE operationMonth = :operationMonth AND shiftid = :shiftId  " + StatusCondition + "  GROUP BY OperationMonth, ShiftID, TCUserID, IsCashupDeclared ";

                            // Grouping returns one row per user and flag value, so the count below
                            // is the number of users still pending.
                            var query5 = session.CreateSQLQuery(StatusQuery)
                                         .SetParameter("operationMonth", arrs[0])
                                         .SetParameter("shiftId", arrs[1])
                                         .List();
                            if (query5.Count > 0)
                            {
                                errorMsg.AppendLine().AppendFormat("{0} -cashup is pending of {1} user in  shift {2} and date {3}", DateTime.Now.ToString("HH:mm:ss.fff"), query5.Count, arrs[1], arrs[0]);
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Warning, "Shift Consolidate", HttpContext.Session.GetString("UserInfo"), errorMsg.ToString(), 1);
                                response = "{\"status\": \"alert\", \"Message\":\"Cashup is pending for this shift \"}";
                                // Nothing has been written yet, so returning here leaves the
                                // uncommitted transaction to be discarded when the using block
                                // disposes it.
                                return response;
                            }



                            // Loads every cashup process header of the shift. The login user ID is
                            // appended straight to the predefined query text before the WHERE
                            // clause.
                            var processHeaderQuery = session.CreateSQLQuery(queries.getManualCashupProcessHList + LogInfo.UserID.ToString() + "  WHERE  los.ShiftID = :shiftId  AND los.OperationMonth = :operationMonth ")
                                         .SetParameter("shiftId", arrs[1])
                                         .SetParameter("operationMonth", arrs[0])
                                         .SetResultTransformer(Transformers.AliasToBean<ManualCashupProcessHeader>());

                            IList<ManualCashupProcessHeader> processHeader = processHeaderQuery.List<ManualCashupProcessHeader>();

                            // The reply is "already de-consolidated" when no header differs from
                            // 7, which includes the case where the shift has no headers at all.
                            int isCountStatus = (processHeader.ToList()).Where(x => x.MTAMSCPID != 7).Count();

                            if (isCountStatus == 0)
                            {

                                response = "{\"status\": \"alert\", \"Message\":\"Shift already de-consolidated.\"}";

                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Shift DeConsolidate", HttpContext.Session.GetString("UserInfo"), "This shift is not de-consolidated.", 1);
                                return response;
                            }
                            else
                            {
                                // Every header must be in ReConsolidationPending or
                                // PartialRecovered. For example, one header at 7 and one at
                                // ReConsolidationPending pass the first check (one is not 7) but
                                // fail here (the one at 7 is outside the list).
                                int[] ids = { (int)ManualCashupProcessStatus.ReConsolidationPending, (int)ManualCashupProcessStatus.PartialRecovered };

                                isCountStatus = (processHeader.ToList()).Where(x => !ids.Contains(x.MTAMSCPID)).Count();
                                if (isCountStatus > 0)
                                {
                                    response = queries.recordNotSelectedFromGrid;

                                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Shift DeConsolidate", HttpContext.Session.GetString("UserInfo"), "This shift is not de-consolidated.", 1);
                                    return response;

                                }
                            }


                            string TCUpId = string.Empty;

                            if (processHeader.Count > 0)
                            {
                                foreach (ManualCashupProcessHeader row in processHeader)
                                {
                                    // This builds an IN list such as "12 ,15 ," and the Remove
                                    // below cuts the trailing comma, leaving "12 ,15 ".
                                    TCUpId = TCUpId + row.TCUPHID.ToString() + " ,";

                                }
                                TCUpId = TCUpId.Remove((TCUpId.Length - 1));
                            }

                            if (TCUpId.Length > 0)
                            {

                                #region DB Update

                                var delLaneOperationShift = new CommonLibrary.CommonLibrary();

                                // The update also sets the status time and modifier fields to the
                                // current time and user. It only touches headers that belong to
                                // the login user's PlazaID.
                                StatusQuery = "UPDATE tamscashupprocessh SET MTAMSCPID = 7, MTAMSCPDatetime = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffff") + "' , ModifyBy = " + LogInfo.UserID.ToString() + " , ModifyDate = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ffff") + "' WHERE TCUPHID IN (" + TCUpId + ")  AND PlazaID = " + LogInfo.PlazaID + " ";


                                var query4 = session.CreateSQLQuery(StatusQuery).ExecuteUpdate();
                                // The commit comes after the single UPDATE, so all listed headers
                                // change together or not at all.
                                transaction.Commit();

                                response = "{\"status\": \"success\", \"Message\":\"Shift Deconsolidated successfully \"}";
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Update, "Shift Consolidate", HttpContext.Session.GetString("UserInfo"), "", 1);

                                #endregion DB Update
                            }
                            else
                            {
                                response = "{\"status\": \"alert\", \"Message\":\"Please consolidate this shift before de-consolidate. \"}";

                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Warning, "Shift De-Consolidate", HttpContext.Session.GetString("UserInfo"), "Please select record", 0);
                            }

                        }
                        else
                        {
                            // A null key writes nothing; the rollback just closes the open
                            // transaction before the alert is returned.
                            transaction.Rollback();

                            response = "{\"status\": \"alert\", \"Message\":\"Please select record \"}";
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Warning, "Shift De-Consolidate", HttpContext.Session.GetString("UserInfo"), "Please select record", 0);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure before the commit undoes the update. The exception text is
                        // returned inside the alert message.
                        transaction.Rollback();
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Warning, "Shift De-Consolidate", HttpContext.Session.GetString("UserInfo"), ex.Message, 0);
                        response = "{\"status\": \"alert\", \"Message\":\" " + ex.Message + ". \"}";
                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }
            return response;
        }


    }
}
