/*
 * Serves the re-cashup declaration screen, where a user declares a shift's cash again after an
 * earlier declaration. Every action reads LoginInfo from the HTTP session, opens its own
 * NHibernate session, and returns a string that is either JSON or a message. On an exception it
 * logs and returns whatever the result held, often an empty string. The save path depends on a
 * fixed order of calls. GetLoginWindow lists the people who may authorize, ValidateUserID checks
 * one of them and stores RecashupAuthID in the session, and SaveUpdateReCashupDetail consumes that
 * value. Inside one transaction it archives the old header and footers to history, rewrites the
 * footers, adjusts the plaza balance and marks the lane shift as declared.
 */
using Microsoft.AspNetCore.Mvc;
using NHibernate;
using NHibernate.Transform;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.Helper;
using NHibernate.Linq;
using NHibernate.Cfg;
using RalleLor.TMS.Web.Controllers;
using RalleLor.TMS.CommonLibrary.TAMS.Models;
using System.Dynamic;
using Microsoft.AspNetCore.Http;
using ISession = NHibernate.ISession;

namespace RalleLor.TMS.Web.Areas.TAMS.Controllers
{
    public class ReCashupDeclarationController : Controller
    {
        //
        // GET: /TMS/ReCashupDeclaration/
        public IActionResult Index()
        {
            // LoginInfo is handed to OpenPage and then written back under the same key, so the
            // session holds the object as it stands after OpenPage has run.
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            // OpenPage receives the view, the login details and the request path, and it decides
            // what result the page request actually returns.
            IActionResult pageMessage = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return pageMessage;
        }

        /// <summary>
        /// This page display the recashup declaration list
        /// </summary>
        /// <param name="plazaID">The plaza, 0 -> plaza of the login user</param>
        /// <param name="parameterList">From date, to date, shift ID (0 -> all shifts) and date type (1 -> cashup date, 2 -> operation date) joined by '_'</param>
        /// <returns></returns>
        [HttpPost]
        public string GetList(int plazaID = 0, string parameterList = "0")
        {
            // Stays empty unless a branch below sets it, so any exception caught below makes the
            // client receive an empty response.
            string result = "";
            string sqlStatement = string.Empty;
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            string currentDate = DateTime.Now.Date.ToString("yyyy-MM-dd", new CultureInfo("en-US"));
            string shiftDateValue = string.Empty;
            // The session is closed in the finally block and then disposed by the using statement,
            // so it never outlives the request.
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Single-plaza projects ignore the plazaID argument and always filter by the
                    // login user's own plaza.
                    if (loginInfo.ProjectTypeID == (int)ProjectType.SinglePlaza)
                    {
                        plazaID = loginInfo.PlazaID;
                    }
                    else if (loginInfo.ProjectTypeID == (int)ProjectType.MultiPlaza && plazaID == 0)
                    {
                        // The user ID is appended to the text in af.pnb.s. The first column of the
                        // first returned row becomes the plaza; when no row comes back, plazaID
                        // stays 0.
                        sqlStatement = af.pnb.s + loginInfo.UserID;
                        IList listPlaza = session.CreateSQLQuery(sqlStatement).List();
                        if (listPlaza.Count > 0)
                        {
                            plazaID = Convert.ToInt32(((object[])listPlaza[0])[0]);
                        }
                    }

                    // Splitting by '_' gives [from, to, shift, dateType]. For example,
                    // "from_to_3_2" filters on shift 3 by operation date. Input with fewer than
                    // four parts throws on a later index and ends in the catch.
                    string[] parameters = parameterList.Split("_");
                    // The "0" check comes first, so the default argument returns the placeholder
                    // without ever indexing into parameters.
                    if (parameterList == "0" || parameters[0] == "" || parameters[1] == "")
                    {
                        // A single placeholder row gives the client a list with one empty entry
                        // instead of nothing at all.
                        List<ShowReCashupDeclaration> emptyList = new List<ShowReCashupDeclaration>();
                        emptyList.Add(new ShowReCashupDeclaration() { CashupDate = null, ProjectID = 0, PlazaID = 0 });
                        result = JsonConvert.SerializeObject(emptyList);
                        // Every '0' character in the JSON text is replaced, not only whole zero
                        // values. "ProjectID":0 becomes "ProjectID":null, and a decimal 0.0 first
                        // becomes null.null, which the next line collapses to null.
                        result = result.Replace("0", "null");
                        result = result.Replace("null.null", "null");
                        return result;
                    }

                    // The date type picks which column the date range is cast and compared on. Any
                    // value other than "1" or "2" leaves shiftDateValue empty, so the cast in the
                    // filter has no operand.
                    if (parameters[3] == "1")
                    {
                        shiftDateValue = "cph.TCUPDateTime as date";
                    }
                    else if (parameters[3] == "2")
                    {
                        shiftDateValue = "los.OperationMonth as date";
                    }

                    // Shift "0" means all shifts and uses the statement without a shift filter.
                    // Any other value uses af.grl.s and adds the :shiftID condition. Both restrict
                    // to the plaza, the login project and the login user, and sort newest cashup
                    // first.
                    if (parameters[2] == "0")
                    {
                        sqlStatement = af.grk.s + plazaID + " AND cph.ProjectID = " + loginInfo.ProjectID + " AND  sth.UserInfoID = "
                                            + loginInfo.UserID + "  AND ( cast(" + shiftDateValue + ") BETWEEN :fromDate AND   :toDate)   ORDER BY  cph.TCUPDateTime DESC ";
                    }
                    else
                    {
                        sqlStatement = af.grl.s + plazaID + " AND cph.ProjectID = " + loginInfo.ProjectID + " AND  sth.UserInfoID = "
                                            + loginInfo.UserID + "  AND ( cast(" + shiftDateValue + ") BETWEEN :fromDate AND   :toDate)   AND cph.ShiftID = :shiftID ORDER BY  cph.TCUPDateTime DESC ";
                    }

                    // The dates are bound as the raw strings from the request, so the database
                    // does the conversion when it compares them to the cast column.
                    IQuery query = session.CreateSQLQuery(sqlStatement)
                        .SetParameter("fromDate", parameters[0])
                        .SetParameter("toDate", parameters[1]);
                    // This must mirror the branch above, because only the second statement
                    // contains a :shiftID placeholder for the value to bind to.
                    if (parameters[2] != "0")
                    {
                        query.SetParameter("shiftID", parameters[2]);
                    }
                    // AliasToBean sets each property whose name matches a column alias, so the
                    // aliases in the SQL text must match ShowReCashupDeclaration's property names.
                    query.SetResultTransformer(Transformers.AliasToBean<ShowReCashupDeclaration>());

                    IList<ShowReCashupDeclaration> showRecashupDeclaration = query.List<ShowReCashupDeclaration>();
                    List<ShowReCashupDeclaration> showRecashupDeclarationList = showRecashupDeclaration.ToList<ShowReCashupDeclaration>();
                    if (showRecashupDeclarationList.Count > 0)
                    {
                        foreach (var item in showRecashupDeclarationList)
                        {
                            // Rows whose cpid is 1 to 5 or exactly 7 show the action button. All
                            // other cpid values hide it.
                            if (item.cpid <= 5 || item.cpid == 7)
                            {
                                item.ShowButton = true;
                            }
                            else
                            {
                                item.ShowButton = false;
                            }

                            // The numeric keys are copied into string properties, which are the
                            // ones the client reads.
                            item.ID = item.nID.ToString();
                            item.shid = item.nshid.ToString();
                            item.bransno = item.nbransno.ToString();
                            // Turning SDate into text and parsing back only the part before the
                            // first space drops the time of day, so a 14:20 value becomes the same
                            // date at midnight. This relies on the current culture writing the
                            // date and the time separated by a space.
                            item.SDate = Convert.ToDateTime((item.SDate.ToString()).Split(" ")[0]);
                            // The quoted slashes keep '/' literal, so the output is dd/MM/yyyy
                            // whatever date separator the server culture uses.
                            item.CashupDate = item.SDate.Value.ToString("dd'/'MM'/'yyyy");
                            item.OperationDate = item.SOperationDate.ToString("dd'/'MM'/'yyyy");
                        }
                        result = JsonConvert.SerializeObject(showRecashupDeclarationList);
                        // Removing "T00:00:00" turns each serialized midnight DateTime into a
                        // date-only string, and the round trip above makes SDate midnight.
                        result = result.Replace("T00:00:00", "");
                    }
                    else
                    {
                        // With no rows, an empty string is serialized, so the response is the
                        // two-character JSON text "" rather than an empty array.
                        result = JsonConvert.SerializeObject(result);
                    }
                }
                catch (Exception ex)
                {
                    // Only the exception message is logged, and the client receives the empty
                    // result.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DatabaseError, "Re Cashup Declaration List", HttpContext.Session.GetString("UserInfo"), ex.Message, 0);

                }
                finally
                {
                    session.Close();
                }
            }
            return result;

        }

        /// <summary>
        /// Lists shifts for the reprint screen. With no StartDate, it returns records from a
        /// look-back window set by a general parameter; otherwise it filters declared shifts by
        /// operation date between StartDate and EndDate.
        /// </summary>
        [HttpPost]
        public string GetListReprint(RePrintCashupDetail objData, int plazaID = 0)
        {
            string result = "";
            string sqlStatement = string.Empty;

            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // SingleOrDefault throws if two TransactionDays entries exist. A missing entry
                    // yields null, which fails on the next dereference and lands in the catch.
                    GeneralParam re_PrintLastVisiblePeriod = loginInfo.GeneralParamList.Where(x => x.ID == (int)GeneralParamterType.TransactionDays).SingleOrDefault();

                    DateTime current_Date = DateTime.Now;
                    // DefaultValue is a day count, so a value of "7" puts print_Last_Date seven
                    // days before the current moment.
                    DateTime print_Last_Date = current_Date.AddDays(-Convert.ToInt32(re_PrintLastVisiblePeriod.DefaultValue));
                    string clauseShiftDateTime = "";
                    string clauseDateTime = "";
                    // Unlike GetList, a multi-plaza user who passes 0 falls back to the login
                    // plaza rather than to a plaza looked up by user ID.
                    if (loginInfo.ProjectTypeID == (int)ProjectType.SinglePlaza)
                    {
                        plazaID = loginInfo.PlazaID;
                    }
                    else if (loginInfo.ProjectTypeID == (int)ProjectType.MultiPlaza)
                    {
                        plazaID = plazaID == 0 ? loginInfo.PlazaID : plazaID;
                    }
                    // The window cutoff is formatted yyyy-MM-dd and joined into the text with the
                    // login project and plaza, then followed by af.fsb.s. clauseDateTime stays
                    // empty in this branch.
                    if (objData.StartDate == null)
                    {
                        sqlStatement = af.gqt.s + print_Last_Date.ToString("yyyy-MM-dd") + "' AND los.ProjectID = "
                                                + loginInfo.ProjectID + " AND los.PlazaID = " + plazaID + af.fsb.s;
                    }
                    else
                    {
                        // In the ranged branch, the WHERE clause is built here and added to
                        // af.gqs.s. It casts both bound values and OperationMonth to dates, keeps
                        // only shifts flagged IsCashupDeclared = 1, and ends with af.gjq.s.
                        sqlStatement = af.gqs.s;

                        clauseShiftDateTime = " cast(los.OperationMonth as date) BETWEEN cast(:startDate as date)  AND cast(:endDate as date)";

                        clauseDateTime = "WHERE" + clauseShiftDateTime + " ";
                        clauseDateTime = clauseDateTime + " AND los.IsCashupDeclared= 1"
                                                            + " AND  los.ProjectID = " + loginInfo.ProjectID + " AND los.PlazaID = " + plazaID + af.gjq.s;
                    }
                    // In the first branch clauseDateTime is empty, so only sqlStatement is
                    // executed.
                    IQuery query = session.CreateSQLQuery(sqlStatement + clauseDateTime);
                    // startDate and endDate exist only in the ranged clause, so they are bound
                    // only when StartDate was supplied.
                    if (objData.StartDate != null)
                    {
                        query.SetParameter("startDate", objData.StartDate)
                             .SetParameter("endDate", objData.EndDate);
                    }
                    query.SetResultTransformer(Transformers.AliasToBean<RePrintCashupDetail>());
                    IList<RePrintCashupDetail> rePrintCashupDetail = query.List<RePrintCashupDetail>();
                    List<RePrintCashupDetail> rePrintCashupDetailList = rePrintCashupDetail.ToList<RePrintCashupDetail>();

                    foreach (var item in rePrintCashupDetailList)
                    {
                        // Both dates use quoted slashes, which gives dd/MM/yyyy whatever the
                        // server culture is.
                        item.CashupDate = item.SCashupDate.ToString("dd'/'MM'/'yyyy");
                        item.OperationDate = item.SOperationDate.ToString("dd'/'MM'/'yyyy");
                    }
                    if (rePrintCashupDetailList.Count > 0)
                    {
                        result = JsonConvert.SerializeObject(rePrintCashupDetailList);
                    }
                    else
                    {
                        // An empty list returns the fixed text in af.jyd.s instead of serialized
                        // JSON.
                        result = af.jyd.s;
                    }
                    result = result.Replace("T00:00:00", "");
                    // The success log is written only after the list has been built; failures log
                    // the full exception text instead.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Information, "Re Print Cashup List", HttpContext.Session.GetString("UserInfo"), "Get the records for re print cashup", 1);

                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DatabaseError, "Re Print Cashup List", HttpContext.Session.GetString("UserInfo"), ex.ToString(), 0);

                }
                finally
                {
                    session.Close();
                }
            }
            return result;

        }

        [HttpPost]
        public string SaveReCashupDetail(string id)
        {
            string result = "";
            string sqlStatement = string.Empty;
            string shiftDateValue = string.Empty;

            using (ISession session = NHibernateHelper.OpenSession())
            {
                LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                using (session.BeginTransaction())
                {
                }
            }
            return result;
        }

        [HttpPost]
        public string GetDenomination(int value)
        {
            string result = "";
            string sqlStatement = string.Empty;

            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    sqlStatement = string.Concat(af.pmp.s, value);
                    IQuery query = session.CreateSQLQuery(sqlStatement)
                       .SetResultTransformer(Transformers.AliasToBean<ShowCustomizeDinomination>());
                    IList<ShowCustomizeDinomination> showCustomizeDinomination = query.List<ShowCustomizeDinomination>();
                    List<ShowCustomizeDinomination> showCustomizeDinominationList = showCustomizeDinomination.ToList<ShowCustomizeDinomination>();

                    result = result.Replace("T00:00:00", "");
                }
                catch (Exception ex)
                {

                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DatabaseError, "Re Cashup Declaration List", HttpContext.Session.GetString("UserInfo"), ex.Message, 0);

                }
                finally
                {
                    session.Close();
                }
            }
            return result;

        }

        /// <summary>
        /// Only operationType 1 does any work; any other value commits nothing and returns an empty
        /// string. tableDataOne is one record joined by '_': index 2 is the plaza, 3 the header
        /// key, 4 the shift, 7 TSTHID, 8 BTransNo, 9 the shift token number and 11 a value for the
        /// SWB balance lookup. tableDataTwo is a JSON array of denomination rows.
        /// </summary>
        [HttpPost]
        public string SaveUpdateReCashupDetail(int operationType, string tableDataOne, string tableDataTwo, bool checkDupli)
        {
            string result = "";
            string sqlStatement = string.Empty;
            string shiftDateValue = string.Empty;
            // Holds the sum of the submitted denomination amounts. It becomes the header's
            // CPAmount and the amount added to the plaza balance, and its sign can be flipped in
            // the SWB case.
            decimal totalFooterCount = 0;
            // Collects timestamped trace lines, which are written to the log only when the commit
            // succeeds.
            StringBuilder builder = new StringBuilder();

            using (ISession session = NHibernateHelper.OpenSession())
            {
                LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                // One transaction covers the history copy, the footer replacement, the header
                // update, the balance change and the lane-shift flag, so any exception undoes all
                // of them together.
                using (var transaction = session.BeginTransaction())
                {
                    try
                    {
                        builder.AppendLine().AppendFormat("{0} | process :Recash up declaration. project type = {1}]", DateTime.Now.ToString("HH:mm:ss.fff"), loginInfo.ProjectTypeID);
                        // The denomination JSON is parsed before the operation type is checked, so
                        // malformed input throws, rolls back and returns CommonMessage.Failed.
                        List<ManualCashupProcessFooter> manualCashupProcessFooter = JsonConvert.DeserializeObject<List<ManualCashupProcessFooter>>(tableDataTwo);
                        if (operationType == 1)
                        {
                            // The authorization is single-use. It is removed from the session
                            // before it is checked, so each successful ValidateUserID allows
                            // exactly one attempt, even if that attempt then fails.
                            int? recashupAuthID = HttpContext.Session.GetInt32("RecashupAuthID");
                            HttpContext.Session.Remove("RecashupAuthID");
                            if (recashupAuthID == null)
                            {
                                // Returning here leaves the transaction uncommitted, so nothing is
                                // written.
                                result = "[{\"status\": \"alert\", \"Message\":\"Authorization required for re cashup.\"}]";
                                return result;
                            }
                            var recordID = tableDataOne.Split("_");

                            var shiftDate = Convert.ToDateTime(recordID[5]).ToString("yyyy-MM-dd", CultureInfo.CreateSpecificCulture("en-US"));


                            // This is the login user's shift token header for the shift, TSTHID
                            // and BTransNo taken from the record. When no row matches, the header
                            // and footer rewrite is skipped, and the lane-shift update further
                            // down dereferences it, so the call ends in the catch and rolls back.
                            ShiftTokenHeader shiftTokenHeader = session.Query<ShiftTokenHeader>().Where(x => x.UserId == loginInfo.LoginID && x.ShiftID == Convert.ToInt32(recordID[4]) && x.TSTHID == Convert.ToInt64(recordID[7]) && x.BTransNo == Convert.ToInt64(recordID[8])).FirstOrDefault();
                            // Starting one second in the past makes the first AddSeconds(1) in a
                            // loop land on the current time.
                            var currentDateTime = DateTime.Now.AddSeconds(-1);

                            var dataSerialNo = 0;
                            // Clearing the session drops everything it already tracks, so the
                            // header below is read from the database.
                            session.Clear();
                            // SingleOrDefault throws if more than one header has this key. When
                            // none has it, nothing is archived, and the header update further down
                            // dereferences null and rolls back.
                            var getExistHeaderDetail = session.Query<ManualCashupProcessHeader>()
                                                         .Where(x => x.TCUPHID == Convert.ToInt64(recordID[3])
                                                         ).SingleOrDefault();
                            if (getExistHeaderDetail != null)
                            {

                                // CashupCount counts declarations of this header. It is copied
                                // here, and the header is stored with one more than this value.
                                dataSerialNo = getExistHeaderDetail.CashupCount;
                                ReCashupDeclarationHistory reCashupDeclarationHistory = new ReCashupDeclarationHistory();
                                // The generated number keys the history header and links every
                                // history footer copied below to it.
                                long historyHeaderID = HelperController.GetAutoIncrementNumber(1);
                                reCashupDeclarationHistory.TCUPHHID = Convert.ToInt64(historyHeaderID);
                                reCashupDeclarationHistory.ProjectID = getExistHeaderDetail.ProjectID;
                                reCashupDeclarationHistory.PlazaID = getExistHeaderDetail.PlazaID;
                                reCashupDeclarationHistory.CPlazaID = getExistHeaderDetail.CPlazaID;
                                reCashupDeclarationHistory.TCUPHHDateTimeDateTime = getExistHeaderDetail.TCUPDateTime;
                                reCashupDeclarationHistory.TCUPHID = getExistHeaderDetail.TCUPHID;
                                reCashupDeclarationHistory.TSTHID = getExistHeaderDetail.TSTHID;
                                reCashupDeclarationHistory.BTransNo = getExistHeaderDetail.BTransNo;
                                reCashupDeclarationHistory.ShiftInchargeTokenNo = getExistHeaderDetail.ShiftInchargeTokenNo;
                                reCashupDeclarationHistory.ShiftTokenNo = getExistHeaderDetail.ShiftTokenNo;
                                reCashupDeclarationHistory.OperationShiftNumber = getExistHeaderDetail.OperationShiftNumber;
                                reCashupDeclarationHistory.LaneID = getExistHeaderDetail.LaneID;
                                reCashupDeclarationHistory.ShiftID = getExistHeaderDetail.ShiftID;
                                reCashupDeclarationHistory.TMSSourceID = getExistHeaderDetail.TMSSourceID;
                                reCashupDeclarationHistory.TAMSOperationTypeID = getExistHeaderDetail.TAMSOperationTypeID;
                                reCashupDeclarationHistory.ShortageCollectedFrom = getExistHeaderDetail.ShortageCollectedFrom;
                                reCashupDeclarationHistory.CPAmount = getExistHeaderDetail.CPAmount;
                                reCashupDeclarationHistory.MTAMSCPID = getExistHeaderDetail.MTAMSCPID;
                                reCashupDeclarationHistory.MTAMSCPDatetime = getExistHeaderDetail.MTAMSCPDatetime;
                                reCashupDeclarationHistory.AddedBy = getExistHeaderDetail.AddedBy;
                                reCashupDeclarationHistory.AddedDate = getExistHeaderDetail.AddedDate;
                                reCashupDeclarationHistory.ModifyBy = getExistHeaderDetail.ModifyBy;
                                reCashupDeclarationHistory.ModifyDate = getExistHeaderDetail.ModifyDate;
                                // The previous authorizer is copied only when the stored count is
                                // above 1, so a header with a count of 1 is archived with no
                                // RecashupAuthID.
                                if (dataSerialNo > 1)
                                {
                                    reCashupDeclarationHistory.RecashupAuthID = getExistHeaderDetail.RecashupAuthID;
                                }
                                // Save inserts the history row under the key assigned above.
                                session.Save(reCashupDeclarationHistory);
                                builder.AppendLine().AppendFormat("{0} [Recashup history saved seccess for user : {1}, plaza : {2}, amount : {3}]", DateTime.Now.ToString("HH:mm:ss.fff"), loginInfo.LoginID, getExistHeaderDetail.PlazaID, getExistHeaderDetail.CPAmount);

                                // These are the footer rows currently stored for this header. They
                                // are copied to history first, because the SQL DELETE below
                                // removes them from the database.
                                var getExistFooterDetail = session.Query<ManualCashupProcessFooter>()
                                                               .Where(x => x.ProjectID == getExistHeaderDetail.ProjectID
                                                                   && x.PlazaID == getExistHeaderDetail.PlazaID
                                                                   && x.TCUPHID == getExistHeaderDetail.TCUPHID
                                                                   ).ToList();
                                if (getExistFooterDetail.Count > 0)
                                {
                                    currentDateTime = DateTime.Now.AddSeconds(-1);
                                    // Each copied row gets its own AddedDate one second apart.
                                    // Three footers receive now, now+1s and now+2s.
                                    foreach (var item in getExistFooterDetail)
                                    {
                                        currentDateTime = currentDateTime.AddSeconds(1);
                                        ReCashupDeclarationHistoryFooter reCashupDeclarationHistoryFooter = new ReCashupDeclarationHistoryFooter();
                                        // The history footer keeps the original footer key and
                                        // points to the new history header through TCUPHHID.
                                        reCashupDeclarationHistoryFooter.TCUPFID = item.TCUPFID;
                                        reCashupDeclarationHistoryFooter.ProjectID = getExistHeaderDetail.ProjectID;
                                        reCashupDeclarationHistoryFooter.PlazaID = getExistHeaderDetail.PlazaID;
                                        reCashupDeclarationHistoryFooter.TCUPHHID = historyHeaderID;
                                        reCashupDeclarationHistoryFooter.AddedDate = currentDateTime;
                                        reCashupDeclarationHistoryFooter.DeniminationID = item.DeniminationID;
                                        reCashupDeclarationHistoryFooter.DenoShortDesc = item.DenoShortDesc;
                                        reCashupDeclarationHistoryFooter.CurrencyTypeID = item.CurrencyTypeID;
                                        reCashupDeclarationHistoryFooter.CurrencyType = item.CurrencyType;
                                        reCashupDeclarationHistoryFooter.Count = item.Count;
                                        reCashupDeclarationHistoryFooter.CDAmount = item.CDAmount;
                                        // Merge copies the values into a persistent instance,
                                        // inserting or updating depending on whether a row with
                                        // this key already exists.
                                        session.Merge(reCashupDeclarationHistoryFooter);
                                        builder.AppendLine().AppendFormat("{0} denomination: {1}, count: {2}, amount: {3} ",
                                                               DateTime.Now.ToString("HH:mm:ss.fff"), reCashupDeclarationHistoryFooter.DenoShortDesc,
                                                               reCashupDeclarationHistoryFooter.Count, reCashupDeclarationHistoryFooter.CDAmount);
                                    }
                                    builder.AppendLine().AppendFormat("{0} Recashup  denomination saved ", DateTime.Now.ToString("HH:mm:ss.fff"));
                                }
                                // The bulk delete runs as plain SQL, so the NHibernate session
                                // still holds the old footer objects afterwards.
                                session.CreateSQLQuery(string.Concat("DELETE FROM  TAMSCashupProcessF WHERE TCUPHID = ", getExistHeaderDetail.TCUPHID))
                                   .ExecuteUpdate();
                                getExistFooterDetail.ForEach(session.Evict); // the deleted rows leave the session, so the new ones of the same keys are inserted

                            }

                            ManualCashupProcessHeader manualCashupProcessHeader = new ManualCashupProcessHeader();

                            // The total is the plain sum of the submitted CDAmount values, so rows
                            // of 500 and 200 give 700.
                            foreach (var item in manualCashupProcessFooter)
                            {
                                totalFooterCount = totalFooterCount + item.CDAmount;
                            }

                            if (shiftTokenHeader != null)
                            {

                                // The lane operation rows for this shift token, login user, shift,
                                // project and record plaza decide whether the user worked an SWB
                                // lane.
                                sqlStatement = string.Concat("SELECT OperationShiftNumber, operationtypeid FROM LaneOperationShift WHERE ShiftTokenNo = :shiftTokenNo",
                                                                " AND TCUserID='", loginInfo.LoginID, "' AND ShiftID =", Convert.ToInt32(recordID[4]),
                                                                " AND ProjectID = ", loginInfo.ProjectID, " AND PlazaID = ", Convert.ToInt32(recordID[2]), " ");

                                IQuery queryLaneOperation = session.CreateSQLQuery(sqlStatement)
                                            .SetParameter("shiftTokenNo", recordID[9])
                                            .SetResultTransformer(Transformers.AliasToBean<ShowLaneOperationShift>());
                                IList<ShowLaneOperationShift> showLaneOperationShift = queryLaneOperation.List<ShowLaneOperationShift>();
                                // Any row of type SwbLane switches on the SWB balance check,
                                // however many rows match.
                                int swbLaneCount = showLaneOperationShift.Where(x => x.OperationTypeID == (int)OperaionType.SwbLane).Count();
                                if (swbLaneCount > 0)
                                {
                                    builder.AppendLine().AppendFormat("{0} | find user in swb lane ", DateTime.Now.ToString("HH:mm:ss.fff"));
                                    // The record value is placed directly in the SQL text rather
                                    // than bound, so backslashes and single quotes are doubled
                                    // first.
                                    sqlStatement = string.Concat(af.pia.s, recordID[11].Replace("\\", "\\\\").Replace("'", "''"),
                                                                        "' AND SWBUserID='", loginInfo.LoginID, "' AND ShiftID=", Convert.ToInt32(recordID[4]),
                                                                        " AND ProjectID = ", loginInfo.ProjectID, " AND PlazaID = ", Convert.ToInt32(recordID[2]), " ");
                                    IList swbBalance = session.CreateSQLQuery(sqlStatement).List();
                                    // The first value returned is unboxed as decimal, so the
                                    // column must come back as decimal, and an empty list throws
                                    // here. The sign rule applies only when that balance is zero
                                    // or below and the total is positive.
                                    if (swbBalance[0] != null && (decimal)(swbBalance[0]) <= 0 && totalFooterCount > 0)
                                    {
                                        // With the session flag "1", the total and every row
                                        // amount are negated, so a 700 total from rows of 500 and
                                        // 200 becomes -700 from -500 and -200.
                                        if (HttpContext.Session.GetString("IsNH_2_Configuration") == "1")
                                        {
                                            builder.AppendLine().AppendFormat("{0} | SWB user cashup in negative amount", DateTime.Now.ToString("HH:mm:ss.fff"));
                                            totalFooterCount = -totalFooterCount;
                                            foreach (var item in manualCashupProcessFooter)
                                            {
                                                item.CDAmount = -item.CDAmount;
                                            }
                                        }
                                        else
                                        {
                                            builder.AppendLine().AppendFormat("{0} | SWB user cashup in amount", DateTime.Now.ToString("HH:mm:ss.fff"));
                                            foreach (var item in manualCashupProcessFooter)
                                            {
                                                item.CDAmount = item.CDAmount;
                                            }
                                        }
                                    }
                                }

                                // The existing header is rewritten as a re-cashup. Its count goes
                                // from n to n+1, its amount becomes the new total (possibly
                                // negated) and it records who authorized this run.
                                getExistHeaderDetail.MTAMSCPID = (int)CPID.RECASHUP;
                                getExistHeaderDetail.CashupCount = dataSerialNo + 1;
                                getExistHeaderDetail.CPAmount = totalFooterCount;
                                getExistHeaderDetail.MTAMSCPDatetime = DateTime.Now;
                                getExistHeaderDetail.ModifyBy = loginInfo.UserID;
                                getExistHeaderDetail.ModifyDate = DateTime.Now;
                                getExistHeaderDetail.RecashupAuthID = recashupAuthID.Value;
                                // The header was loaded by this session, so its changes are
                                // written when the transaction commits.
                                session.SaveOrUpdate(getExistHeaderDetail);
                                builder.AppendLine().AppendFormat("{0} Recashup saved seccess for user : {1}, plaza : {2}, amount : {3}]", DateTime.Now.ToString("HH:mm:ss.fff"), loginInfo.LoginID, shiftTokenHeader.PlazaID, totalFooterCount);
                                currentDateTime = DateTime.Now.AddSeconds(-1);
                                foreach (var item in manualCashupProcessFooter)
                                {
                                    currentDateTime = currentDateTime.AddSeconds(1);
                                    // The footer key is the header key's digits followed by the
                                    // denomination ID's digits, so header 1024 and denomination 5
                                    // give 10245. A combined number past the long range throws and
                                    // rolls back.
                                    string getTcuSerialNoFooter = getExistHeaderDetail.TCUPHID.ToString() + item.DeniminationID.ToString();
                                    item.TCUPFID = Convert.ToInt64(getTcuSerialNoFooter);
                                    // Project and plaza come from the shift token header, not from
                                    // the login details.
                                    item.ProjectID = shiftTokenHeader.ProjectID;
                                    item.PlazaID = shiftTokenHeader.PlazaID;
                                    item.TCUPHID = getExistHeaderDetail.TCUPHID;
                                    item.AddedDate = currentDateTime;
                                    // Because the old rows were deleted and evicted, Merge inserts
                                    // a new row for each submitted denomination.
                                    session.Merge(item);
                                    builder.AppendLine().AppendFormat("{0} denomination : {1} X {2} = {3}]", DateTime.Now.ToString("HH:mm:ss.fff"), item.DenoShortDesc, item.Count, item.CDAmount);

                                }
                            }

                            //Balance current balance data entry process
                            var updateCashup = session.Query<CashupProcess>()
                                               .Where(x => x.Active == 1 && x.IsPlazaBalanceUpdate == 1
                                                 && x.ID == (int)CPID.RECASHUP).ToList();

                            // The plaza balance changes only when exactly one active cashup
                            // process with the RECASHUP ID has balance update switched on. With no
                            // such row, the balance is left as it is.
                            if (updateCashup.Count == 1)
                            {
                                // The balance header is looked up by the login project and plaza,
                                // not by the plaza in the record. If it is missing, the balance
                                // and its footers are left alone.
                                var tamsBalance = session.Query<CurrentBalanceHeader>()
                                                .Where(x => x.TAMSSourceID == (int)TMSSourceType.TAMS
                                                  && x.ProjectID == loginInfo.ProjectID
                                                  && x.PlazaID == loginInfo.PlazaID).FirstOrDefault();
                                if (tamsBalance != null)
                                {
                                    // With IsClearBalance 1, the balance is replaced rather than
                                    // added to. A balance of 1000 and a total of 700 end at 700
                                    // instead of 1700.
                                    if (updateCashup[0].IsClearBalance == 1)
                                    {
                                        tamsBalance.CurrentBalance = 0.0m;
                                    }
                                    tamsBalance.CurrentBalance = tamsBalance.CurrentBalance + totalFooterCount;
                                    tamsBalance.ModifyBy = loginInfo.UserID;
                                    tamsBalance.ModifyDate = DateTime.Now;
                                    session.Update(tamsBalance);
                                    builder.AppendLine().AppendFormat("{0} current balance {1} is update.", DateTime.Now.ToString("HH:mm:ss.fff"), totalFooterCount);

                                    foreach (var item in manualCashupProcessFooter)
                                    {
                                        // Each denomination matches an existing balance row only
                                        // when the header, denomination, currency type, currency,
                                        // description, project and plaza all agree.
                                        var currentBalanceFooter = session.Query<CurrentBalanceFooter>()
                                                                     .Where(x => x.TCBHID == tamsBalance.TCBHID
                                                                         && x.DeniminationID == item.DeniminationID
                                                                         && x.CurrencyTypeID == item.CurrencyTypeID
                                                                         && x.CurrencyType == item.CurrencyType
                                                                         && x.DenoShortDesc == item.DenoShortDesc
                                                                         && x.ProjectID == loginInfo.ProjectID
                                                                         && x.PlazaID == loginInfo.PlazaID
                                                                         ).FirstOrDefault();

                                        if (currentBalanceFooter != null)
                                        {
                                            // An existing row accumulates the count and amount, so
                                            // a negated SWB amount lowers it.
                                            currentBalanceFooter.Count = currentBalanceFooter.Count + item.Count;
                                            currentBalanceFooter.Amount = currentBalanceFooter.Amount + item.CDAmount;
                                            session.Update(currentBalanceFooter);
                                        }
                                        else
                                        {
                                            CurrentBalanceFooter tamsBalanceFooter = new CurrentBalanceFooter();
                                            // A new balance row uses the same digit-joining key
                                            // scheme: the balance header key followed by the
                                            // denomination ID.
                                            var getTcbfId = tamsBalance.TCBHID.ToString() + item.DeniminationID.ToString();
                                            // The timestamp continues from the footer loop, so
                                            // each new balance row stays one second after the last
                                            // footer.
                                            currentDateTime = currentDateTime.AddSeconds(1);
                                            tamsBalanceFooter.AddedDate = currentDateTime;
                                            tamsBalanceFooter.TCBFID = Convert.ToInt64(getTcbfId);
                                            tamsBalanceFooter.TCBHID = tamsBalance.TCBHID;
                                            tamsBalanceFooter.ProjectID = loginInfo.ProjectID;
                                            tamsBalanceFooter.PlazaID = loginInfo.PlazaID;
                                            tamsBalanceFooter.DeniminationID = item.DeniminationID;
                                            tamsBalanceFooter.DenoShortDesc = item.DenoShortDesc;
                                            tamsBalanceFooter.CurrencyType = item.CurrencyType;
                                            tamsBalanceFooter.CurrencyTypeID = item.CurrencyTypeID;
                                            tamsBalanceFooter.Count = item.Count;
                                            tamsBalanceFooter.Amount = item.CDAmount;
                                            session.Merge(tamsBalanceFooter);
                                        }


                                    }
                                }
                            }
                            else if (updateCashup.Count > 1)
                            {
                                // Returning before Commit leaves the transaction uncommitted, so
                                // the history, the footers and the balance changes are all
                                // discarded.
                                builder.AppendLine().AppendFormat("{0} | Could not process. Multiple cash process selected. ", DateTime.Now.ToString("HH:mm:ss.fff"));
                                result = "[{\"status\": \"alert\", \"Message\":\"Could not process. Multiple cash process selected.\"}]";
                                return result;
                            }


                            var dateTimeNow = DateTime.Now;
                            // The shift token header's date, as yyyy-MM-dd, identifies the lane
                            // operation month to flag.
                            var CashupDate = Convert.ToDateTime(shiftTokenHeader.Date).Date.ToString("yyyy-MM-dd");// shift Date used for operation date
                            // The lane shift for this shift, user and operation month is marked as
                            // declared, with the current time as the cashup time.
                            sqlStatement = "UPDATE LaneOperationShift SET IsCashupDeclared =1 , CashupDateTime ='" + dateTimeNow.ToString("yyyy-MM-dd HH:mm:ss")
                                + "' Where ShiftID = " + shiftTokenHeader.ShiftID + " AND TCUserID='" + shiftTokenHeader.UserId + "' AND OperationMonth='" + CashupDate + "'";
                            session.CreateSQLQuery(sqlStatement).ExecuteUpdate();



                            // Everything above becomes permanent only here. The success log and
                            // message follow, and they are skipped if the commit throws.
                            transaction.Commit();
                            CommonMessage.CustomMessage = "Re Cashup declared successfully";
                            result = CommonMessage.CustomMessage;
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Success, "Re Cashup Declaration Process", HttpContext.Session.GetString("UserInfo"), builder.ToString(), 1);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception undoes the whole transaction and returns
                        // CommonMessage.Failed, and the full exception text is logged.
                        transaction.Rollback();
                        result = CommonMessage.Failed;
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DatabaseError, "Re Cashup Declaration Process", HttpContext.Session.GetString("UserInfo"), ex.ToString(), 0);

                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }

            return result;
        }

        #region Authorization

        /// <summary>
        /// Returns the people who may authorize a re-cashup, chosen by general parameter 28. "0"
        /// lists users from the af.pmm.s query for the plaza and project, and "1" lists the token
        /// assigner of the user's matching shift token header. The IsVault and AuthorizeBy values
        /// set here are what the client sends back to ValidateUserID.
        /// </summary>
        [HttpPost]
        public string GetLoginWindow(DateTime shiftDate, int shiftID, long tsthid, long btransno, int plazaID = 0)
        {
            // While the revert process flag is set, the fixed af.jyg.s text is returned before any
            // session is opened.
            if (Config.isRevertProcessStart == 1)
            {
                return af.jyg.s;
            }

            string result = "";
            string sqlStatement = string.Empty;
            var headers = this.Request.Headers["shiftDate"];
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int tokenAssignerID = 0;
                    // Multi-plaza users keep the plazaID they passed, including 0.
                    if (loginInfo.ProjectTypeID == (int)ProjectType.SinglePlaza)
                    {
                        plazaID = loginInfo.PlazaID;
                    }
                    // SingleOrDefault throws if two parameters share ID 28. A missing one leads to
                    // the alert below.
                    GeneralParam recashuptypeOfUser = loginInfo.GeneralParamList.Where(x => x.ID == 28).SingleOrDefault();
                    if (recashuptypeOfUser != null)
                    {

                        if (recashuptypeOfUser.DefaultValue == "0")
                        {
                            // The plaza and the login project are appended to af.pmm.s.
                            sqlStatement = af.pmm.s + plazaID
                                          + " AND ui.ProjectID = " + loginInfo.ProjectID;

                            IQuery query = session.CreateSQLQuery(sqlStatement)
                                .SetResultTransformer(Transformers.AliasToBean<ShowVaultUser>());

                            IList<ShowVaultUser> showLoginDetailsList = query.List<ShowVaultUser>();
                            if (showLoginDetailsList.Count > 0)
                            {
                                foreach (var item in showLoginDetailsList)
                                {
                                    // AuthorizeBy 0 tells ValidateUserID to treat the returned id
                                    // as a role ID.
                                    item.IsVault = 1;
                                    item.AuthorizeBy = 0;
                                }
                                result = JsonConvert.SerializeObject(showLoginDetailsList);
                            }
                            else
                            {
                                // An empty list means no authorizer was found for the plaza and
                                // project.
                                result = "[{\"status\": \"alert\", \"Message\":\"Please check the authorize role id.\"}]";
                            }
                        }
                        else if (recashuptypeOfUser.DefaultValue == "1")
                        {
                            // This needs the login user's own shift token header for the given
                            // plaza, shift, TSTHID and BTransNo. If none matches, the result stays
                            // empty.
                            ShiftTokenHeader getIncharge = session.Query<ShiftTokenHeader>().Where(x => x.ProjectID == loginInfo.ProjectID && x.PlazaID == plazaID && x.ShiftID == shiftID && x.TSTHID == tsthid && x.BTransNo == btransno && x.UserId == loginInfo.LoginID).FirstOrDefault();
                            if (getIncharge != null)
                            {
                                tokenAssignerID = getIncharge.TokenAssignerID;
                                sqlStatement = af.pil.s + tokenAssignerID;

                                IQuery query = session.CreateSQLQuery(sqlStatement)
                                           .SetResultTransformer(Transformers.AliasToBean<ShowInchargeUser>());
                                IList<ShowInchargeUser> showLoginDetailsList = query.List<ShowInchargeUser>();
                                foreach (var item in showLoginDetailsList)
                                {
                                    item.IsVault = 1;
                                    // AuthorizeBy 1 tells ValidateUserID to treat the returned id
                                    // as a specific user record ID.
                                    item.AuthorizeBy = 1;
                                }
                                result = JsonConvert.SerializeObject(showLoginDetailsList);
                            }
                        }


                    }
                    else
                    {
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DatabaseError, "Re Cashup Declaration Check Validation", HttpContext.Session.GetString("UserInfo"), "No authorize person for re cashup", 1);
                        return "[{\"status\": \"alert\", \"Message\":\"No authorize person for re cashup.\"}]";
                    }

                }
                catch (Exception ex)
                {
                    // Errors are logged, and the client receives whatever result held at that
                    // moment.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DatabaseError, "Re Cashup Declaration Check Validation", HttpContext.Session.GetString("UserInfo"), ex.StackTrace + ex.Message, 1);

                }
                finally
                {
                    session.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Checks the chosen authorizer's credentials. On a match, it stores that user's record ID
        /// as RecashupAuthID, which the next SaveUpdateReCashupDetail call consumes. Any isVault
        /// other than 1 returns an empty string.
        /// </summary>
        [HttpPost]
        public string ValidateUserID(string userID, string userPass, int isVault, int id, int authorizeBy)
        {
            string result = "";
            string sqlStatement = string.Empty;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    CommonLibrary.CommonLibrary common = new CommonLibrary.CommonLibrary();
                    UserInfo userInfo = new UserInfo();
                    if (isVault == 1)
                    {
                        // authorizeBy 1 looks the user up by record ID; any other value takes id
                        // as a role ID. Both lookups are limited to the login project and plaza.
                        if (authorizeBy == 1)
                        {
                            userInfo = session.Query<UserInfo>()
                                    .Where(x => x.ProjectID == loginInfo.ProjectID
                                      && x.PlazaID == loginInfo.PlazaID
                                      && x.UserID == userID
                                      && x.ID == id).FirstOrDefault();
                        }
                        else
                        {
                            userInfo = session.Query<UserInfo>()
                                       .Where(x => x.ProjectID == loginInfo.ProjectID
                                         && x.PlazaID == loginInfo.PlazaID
                                         && x.UserID == userID
                                         && x.UserRoleID == id).FirstOrDefault();
                        }
                        if (userInfo != null)
                        {
                            string decriptPass = "";
                            // Without a SecurityKey, the single-argument Decrypt is used;
                            // otherwise the stored key is passed with the password.
                            if (userInfo.SecurityKey == null)
                            {
                                decriptPass = common.Decrypt(userInfo.Password);
                            }
                            else
                            {
                                decriptPass = common.Decrypt(userInfo.Password, userInfo.SecurityKey);
                            }
                            // The comparison is exact and case-sensitive.
                            if (decriptPass == userPass)
                            {
                                result = "{\"status\": \"success\", \"Message\":\"match \"}";
                                // Each successful check overwrites any earlier value, so only the
                                // latest authorizer is recorded on the re-cashup.
                                HttpContext.Session.SetInt32("RecashupAuthID", userInfo.ID);
                            }
                            else
                            {
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DatabaseError, "Re Cashup Declaration Check Validation", HttpContext.Session.GetString("UserInfo"), "Invalid password of autorized person for re cashup", 1);
                                result = "{\"status\": \"alert\", \"Message\":\"Invalid password\"}";
                            }
                        }
                        else
                        {
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DatabaseError, "Re Cashup Declaration Check Validation", HttpContext.Session.GetString("UserInfo"), "Invalid user id of autorized person for re cashup", 1);
                            result = "{\"status\": \"alert\", \"Message\":\"Invalid user id\"}";
                        }

                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DatabaseError, "Re Cashup Declaration Check Validation", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);

                }
                finally
                {
                    session.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the stored denomination rows for one cashup as JSON, and no rows give "[]". A
        /// non-numeric id throws in Convert.ToInt64, is logged, and yields an empty string.
        /// </summary>
        [HttpPost]
        public string ShowExistCashupDetail(string id)
        {
            string result = "";
            string sqlStatement = string.Empty;

            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    var currentDate = DateTime.Now.Date.ToString("yyyy-MM-dd");
                    // The id is converted to long before it is appended to af.piq.s, so only
                    // digits reach the SQL text.
                    sqlStatement = string.Concat(af.piq.s, Convert.ToInt64(id));
                    IQuery query = session.CreateSQLQuery(sqlStatement)
                        .SetResultTransformer(Transformers.AliasToBean<ShowExistCashupDenomination>());
                    IList<ShowExistCashupDenomination> showExistCashupDenomination = query.List<ShowExistCashupDenomination>();
                    List<ShowExistCashupDenomination> showExistCashupDenominationList = showExistCashupDenomination.ToList<ShowExistCashupDenomination>();
                    result = JsonConvert.SerializeObject(showExistCashupDenominationList);

                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DatabaseError, "Re Cashup Declaration List", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);

                }
                finally
                {
                    session.Close();
                }
            }
            return result;

        }
        #endregion

    }
}
