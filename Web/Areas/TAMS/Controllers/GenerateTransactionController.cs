/*
 * Serves the manual lane transaction page and its JSON endpoints for entering receipts from manual
 * receipt books. The lookup endpoints check whether a chosen day and shift may take manual entries
 * and whether a float (a manual shift token) exists. They also return a book's starting receipt
 * number, a shift's times and the current fare. SaveReceiptTransaction then writes one operation
 * shift header and one transaction row per receipt, advances each book's last receipt number and
 * marks shift tokens used, all in one NHibernate transaction. Every endpoint reads LoginInfo from
 * the HTTP session as JSON, opens its own NHibernate session and returns a JSON string, logging
 * exceptions rather than throwing them.
 */
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using NHibernate;
using NHibernate.Transform;

using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using ISession = NHibernate.ISession;

namespace RalleLor.TMS.Web.Areas.TAMS.Controllers
{
    using CommonLibrary = RalleLor.TMS.CommonLibrary.CommonLibrary;

    /// <summary>
    /// MVC controller whose post actions return raw JSON text instead of action results, so callers
    /// parse the string themselves.
    /// </summary>
    public class GenerateTransactionController : Controller
    {
        /// <summary>
        /// Lets HelperController.OpenPage decide, from the session login and the request path,
        /// whether the GenerateTransaction view or some other result is returned.
        /// </summary>
        public IActionResult Index()
        {

            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult ret = new HelperController().OpenPage(View("GenerateTransaction"), loginInfo, Request.Path.ToString());

            // Writes the same LoginInfo object back after OpenPage has been given it, so the
            // session holds that object's state for the following requests.
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return ret;

        }



        [HttpPost]
        public string GetIsManual(string OperationDay, int UserID, int ShiftID)
        {
            string jsonList = "";
            string jsonData = "";
            string lstrRecordType = "";
            using (ISession nHsession = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // The IsSystemNormal general parameter selects the mode: "1" requires a manual
                    // float for the user, and any other value runs the token-assigner check in the
                    // else branch.
                    string checkTransaction = (from x in loginInfo.GeneralParamList
                                               where x.ID == (int)GeneralParamterType.IsSystemNormal
                                               select x.DefaultValue).FirstOrDefault();
                    DateTime date1 = DateTime.Now;
                    // OperationDay is parsed with the en-US culture, so "MM/dd/yyyy" and
                    // "yyyy-MM-dd" both parse. The float queries below compare it as text against
                    // a yyyy-MM-dd date, so they only match when it is sent in that form.
                    DateTime date2 = Convert.ToDateTime(OperationDay, new CultureInfo("en-US"));

                    // The shift start check runs only when the chosen day is today; past days skip
                    // it. Short date strings are compared so the time of day is ignored.
                    if (date1.ToShortDateString() == date2.ToShortDateString())
                    {
                        string time = DateTime.Now.ToString("HH:mm:ss");
                        // Keeps the shift row only if the shift has already started by the current
                        // 24-hour time. For example, at 07:30:00 a shift starting at 08:00:00
                        // returns no row and the caller gets "Shift require".
                        string sql = "SELECT ShiftID,ShiftsType FROM moperationshift WHERE cast(ShiftsStartTime as time) <= (cast('" + time + "'as time)) AND ShiftID=" + ShiftID + " AND Active=1 AND isApproved=1  ";
                        IList rs1 = nHsession.CreateSQLQuery(sql).List();
                        if (rs1.Count == 0)
                        {
                            jsonList = "[{\"status\": \"alert\", \"Message\":\"Shift require\"}]";
                            CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Lane manual transaction", HttpContext.Session.GetString("UserInfo"), "Transaction not allow in shift: " + ShiftID + ", date: " + OperationDay + ", user: " + UserID, 1);
                            return jsonList;
                        }
                    }


                    if (checkTransaction == "1")
                    {
                        // Finds manual shift tokens for this user, shift and day that are neither
                        // cashed up nor cancelled. Only such open tokens count as a usable float.
                        string sql = "SELECT IsManual, ShiftTokenNo FROM tamsshifttokenh WHERE Date_Format(TSTDateTime,'%Y-%m-%d')=:operationDay AND UserInfoID=" + UserID + " AND ShiftID=" + ShiftID + " AND IsManual=1 AND IsCashupDeclared=0 AND IsShiftTokenCancel=0 ";
                        IList rs = nHsession.CreateSQLQuery(sql).SetParameter("operationDay", OperationDay).List();
                        if (rs.Count > 0)
                        {
                            // The query has no result transformer, so each row is an object array
                            // and the JSON is an array of [IsManual, ShiftTokenNo] pairs.
                            jsonList = JsonConvert.SerializeObject(rs);
                        }
                        else
                        {
                            jsonList = "[{\"status\": \"alert\", \"Message\":\"Float require\"}]";
                        }

                    }
                    else
                    {
                        // Takes the token assigner recorded on any shift token of that day and
                        // shift. When several exist, only the first row returned is used.
                        string SInCharge = "select TokenAssignerID from tamsshifttokenh  where Date_Format(TSTDateTime,'%Y-%m-%d')=:operationDay and ShiftID=" + ShiftID + "";
                        IQuery qryMMessageType = nHsession.CreateSQLQuery(SInCharge).SetParameter("operationDay", OperationDay).SetResultTransformer(Transformers.AliasToBean<SIncharge>());
                        IList<SIncharge> listSInCharge = qryMMessageType.List<SIncharge>();
                        if (listSInCharge.Count > 0)
                        {
                            lstrRecordType = listSInCharge[0].TokenAssignerID.ToString();
                        }
                        else
                        {
                            // With no shift token for the day, the assigner falls back to the
                            // default value of the general parameter with ID 24 minus one, that is
                            // ID 23, as a string that is concatenated straight into the next
                            // query.
                            lstrRecordType = (from x in loginInfo.GeneralParamList
                                              where x.ID == 23
                                              select x.DefaultValue).FirstOrDefault();
                        }
                        // The shared SQL fragment from TAMSMasters must end where a shift ID can
                        // be appended. The extra clauses restrict it to the operation day and the
                        // chosen token assigner.
                        string sql1 = TAMSMasters.LaneTransactionMaster.GetAuthoUserSQL + ShiftID + " AND cast(los.OperationMonth as date) = :operationDay AND tst.TokenAssignerID = " + lstrRecordType + " ";
                        IQuery qryMMessageType1 = nHsession.CreateSQLQuery(sql1).SetParameter("operationDay", OperationDay).SetResultTransformer(Transformers.AliasToBean<AuthoUserResult>());
                        IList<AuthoUserResult> listAuthoUser = qryMMessageType1.List<AuthoUserResult>();
                        if (listAuthoUser.Count > 0)
                        {
                            // Counts authorised users whose personnel type equals IncomeCollector
                            // or is numerically above Specialist. A single such user is enough to
                            // demand a manual float for the shift.
                            int totMinFloat = listAuthoUser.Where(x => x.MTAMSCPID == (int)cControlledPersonnel.IncomeCollector || x.MTAMSCPID > (int)cControlledPersonnel.Specialist).Count();
                            if (totMinFloat > 0)
                            {
                                jsonData = "[{\"status\": \"alert\", \"Message\":\"Manual float required for shift: " + ShiftID + " \"}]";
                                // Returns through jsonData directly, so the later return of
                                // jsonList is skipped for this case.
                                return jsonData;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Only the exception message is logged here, not the stack trace.
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Exception, "GetIsManual", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    // The session is closed explicitly before the using block disposes it, so it
                    // is released on both the success and the exception path.
                    nHsession.Close();
                }
            }
            return jsonList;
        }


        [HttpPost]
        public string GetReceiptNoFrom(int BookID)
        {
            string json = "";
            using (ISession nHsession = NHibernateHelper.OpenSession())
            {
                try
                {
                    string sql = TAMSMasters.LaneTransactionMaster.GetReceiptNoFromSQL + BookID + " ";
                    IList rs = nHsession.CreateSQLQuery(sql).List();
                    json = JsonConvert.SerializeObject(rs);
                }
                catch (Exception ex)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Exception, "GetReceiptNoFrom", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    nHsession.Close();
                }

            }
            return json;
        }

        [HttpPost]
        public string GetShiftTime(int ShiftID)
        {
            string json = "";
            using (ISession nHsession = NHibernateHelper.OpenSession())
            {
                using (ITransaction transaction = nHsession.BeginTransaction())
                {
                    try
                    {
                        string sql = TAMSMasters.ShiftTokenMaster.getShiftTimeSQL + ShiftID + " ";
                        IList rs = nHsession.CreateSQLQuery(sql).List();
                        json = JsonConvert.SerializeObject(rs);
                    }
                    catch (Exception ex)
                    {
                        // Unlike the sibling endpoints, this one logs ex.ToString(), which
                        // includes the stack trace.
                        CommonLibrary.WriteLog(CommonLibrary.LogType.Exception, "GetShiftTime", HttpContext.Session.GetString("UserInfo"), ex.ToString(), 1);
                    }
                    finally
                    {
                        nHsession.Close();
                    }
                }


            }
            return json;
        }

        [HttpPost]
        public string GetFareAmount(int PaymentModeID, int ClassID, int SubClassID, string OperationDay)
        {
            // LoginInfo is read outside the try block, but its fields are only dereferenced inside
            // it, so a missing login fails inside the try and is logged.
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            string json = "";
            using (ISession nHsession = NHibernateHelper.OpenSession())
            {
                try
                {
                    // The fragment must end with an opening quote, since only the closing quote is
                    // appended after the escaped day; a null day becomes an empty string. ORDER BY
                    // MPF.DOA DESC LIMIT 1 keeps the newest matching fare definition.
                    string sql = TAMSMasters.LaneTransactionMaster.GetPaymentModeWiseFareAmountSQL + MySqlHelper.EscapeString(OperationDay ?? "") + "' AND MPFD.ProjectID=" + loginInfo.ProjectID + " AND MPFD.PlazaID=" + loginInfo.PlazaID + " AND MPFD.PaymentMeansID=" + PaymentModeID + " AND MPFD.CLassID=" + ClassID + " AND MPFD.SUBClassID=" + SubClassID + " ORDER BY MPF.DOA DESC LIMIT 1;";
                    IList rs = nHsession.CreateSQLQuery(sql).List();
                    json = JsonConvert.SerializeObject(rs);
                }
                catch (Exception ex)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Exception, "GetFareAmount", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }

                finally
                {
                    nHsession.Close();
                }
            }
            return json;
        }

        // save values for shift token and lane transaction table
        [HttpPost]
        public string SaveReceiptTransaction(string jsondatas)
        {
            // Deserialization happens before the try block, so a null or malformed payload throws
            // out of the action without a log entry or a JSON reply.
            List<ShowGeneralTransaction> GlaneTransaction = JsonConvert.DeserializeObject<List<ShowGeneralTransaction>>(jsondatas);
            string jsonList = "";
            List<string> Wim = new List<string>();
            StringBuilder logMessage = new StringBuilder();
            // Sum of ReceiptCount across all payload elements, stored on the operation shift
            // header.
            int LaneTransactinCount = 0;
            using (ISession nHsession = NHibernateHelper.OpenSession())
            {
                using (ITransaction transaction = nHsession.BeginTransaction())
                {
                    try
                    {
                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        // Without page-write rights the method returns before anything is saved.
                        // The transaction is disposed uncommitted and the finally block still
                        // closes the session.
                        if (!HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                        {
                            logMessage.AppendLine().AppendFormat("{0} | You have no rigths  to save manual lane transaction.", DateTime.Now.ToString("HH:mm:ss.fff")); ;
                            CommonLibrary.WriteLog(CommonLibrary.LogType.Information, "Generate manual trasnsaction", HttpContext.Session.GetString("UserInfo"), logMessage.ToString(), 1);
                            jsonList = "[{\"status\": \"alert\", \"Message\":\"You have no rights. \"}]";
                            return jsonList;
                        }
                        // OperationDay is parsed with the current culture here, unlike
                        // GetIsManual, and then reformatted as yyyy-MM-dd. An empty payload list
                        // throws at the [0] index inside the try block, so it rolls back and
                        // returns the failure message.
                        DateTime date = Convert.ToDateTime(GlaneTransaction[0].OperationDay);
                        string strDate = date.ToString("yyyy-MM-dd", new CultureInfo("en-US"));
                        string startTime = GlaneTransaction[0].StartTime.ToString();
                        // Joins the date with the TimeSpan text, for example "yyyy-MM-dd" plus "
                        // 08:00:00", before parsing it back to a DateTime. Both the start and the
                        // end are placed on the same date.
                        DateTime shiftStartTime = HelperController.GetFormalDateTime(Convert.ToDateTime(strDate + " " + startTime));
                        DateTime shiftEndTime = HelperController.GetFormalDateTime(Convert.ToDateTime(strDate + " " + GlaneTransaction[0].EndTime.ToString()));
                        logMessage.AppendLine().AppendFormat("{0} | save manual transaction, project type : {1} ", DateTime.Now.ToString("HH:mm:ss.fff"), loginInfo.ProjectTypeID);

                        // Starting numbers for lane transactions, H transactions and the operation
                        // shift come from HelperController. The first two are post-incremented
                        // once per receipt in the loop below.
                        long LaneTransactionNo = HelperController.GenerateLaneTransaction(0, loginInfo.PlazaID, 0, 0, Convert.ToString(shiftStartTime), 1);
                        string operationshift = Convert.ToString(HelperController.GenerateOperationShift(Convert.ToString(shiftStartTime), loginInfo.PlazaID, GlaneTransaction[0].LaneID, 2));
                        logMessage.AppendLine().AppendFormat("{0} | operation shift number generate : {1} ", DateTime.Now.ToString("HH:mm:ss.fff"), operationshift);

                        long HtransactionNo = HelperController.GenerateHTransaction(1, 1, 1);
                        long prifix = Convert.ToInt64(GlaneTransaction[0].ReceiptNoFrom);

                        // The next offline shift token number is one above the plaza's current
                        // maximum, with no rows counting as 0. For example, a maximum of 41 gives
                        // 42 and an empty table gives 1.
                        long offlinetokenno = nHsession.Query<LaneToServerDataSynchronization.Model.ServerOperationShift>().Where(x => x.PlazaID == loginInfo.PlazaID).Max(x => (long?)x.OfflineShiftTokenNo) ?? 0;
                        offlinetokenno = (offlinetokenno == 0) ? 1 : offlinetokenno + 1;

                        // Only the first value of each list is used later: the first fare code
                        // becomes FareID for every receipt, and the first direction row of the
                        // first element's lane becomes LaneDirectionID. An empty list makes that
                        // indexing throw, which rolls back the whole save.
                        IList ispcodelist = nHsession.CreateSQLQuery(TAMSMasters.GenrateTransactionForShiftToken.GetFareIspCode).List();
                        IList directionid = nHsession.CreateSQLQuery("SELECT mlc.LaneDirectionID FROM mlaneconfiguration mlc WHERE mlc.TollLaneID= " + GlaneTransaction[0].LaneID + "").List();

                        LaneTransactinCount = 0;
                        // For example, two elements with ReceiptCount 25 and 10 give a
                        // LaneTransactionCount of 35.
                        for (int a = 0; a < GlaneTransaction.Count; a++)
                        {
                            LaneTransactinCount = LaneTransactinCount + GlaneTransaction[a].ReceiptCount;
                        }

                        LaneToServerDataSynchronization.Model.ServerOperationShift SOperationShift = null;
                        // A header already carrying the generated operation shift number stops the
                        // save with an alert. Nothing has been written at that point and the
                        // transaction is not committed.
                        SOperationShift = nHsession.Query<LaneToServerDataSynchronization.Model.ServerOperationShift>().Where(x => x.OperationShiftNumber.Equals(Convert.ToInt64(operationshift))).FirstOrDefault();
                        if (SOperationShift == null)
                        {
                            SOperationShift = new LaneToServerDataSynchronization.Model.ServerOperationShift();

                            SOperationShift.ProjectID = loginInfo.ProjectID;
                            SOperationShift.PlazaID = loginInfo.PlazaID;
                            SOperationShift.OperationShiftNumber = Convert.ToInt64(operationshift);
                            SOperationShift.TCUserID = GlaneTransaction[0].UserID.ToString();
                            SOperationShift.TCUserInfoID = Convert.ToInt32(GlaneTransaction[0].UserInfoID);
                            SOperationShift.OperationTypeID = (int)OperationType.Manual;
                            SOperationShift.LaneOptModeID = (int)LaneOptMode.Manual;
                            SOperationShift.LaneOptTypeID = (int)LaneOptType.Manual;
                            SOperationShift.ShiftID = Convert.ToInt32(GlaneTransaction[0].ShiftID);
                            SOperationShift.ShiftStartDateTime = shiftStartTime;
                            SOperationShift.ShiftEndDateTime = shiftEndTime;
                            SOperationShift.LaneID = Convert.ToInt32(GlaneTransaction[0].LaneID);
                            SOperationShift.OperationMonth = shiftStartTime;
                            SOperationShift.IsCashupDeclared = (int)IsCashupDeclared.EnableCashUp;
                            // A ShiftTokenNo of 0 means no float token was used, so the new
                            // offline number is recorded. Otherwise the real token number is
                            // stored and the offline number is 0.
                            if (Convert.ToInt64(GlaneTransaction[0].ShiftTokenNo) == 0)
                            {
                                SOperationShift.OfflineShiftTokenNo = offlinetokenno;
                            }
                            else
                            {
                                SOperationShift.OfflineShiftTokenNo = 0;
                            }
                            SOperationShift.IsCentralUpdate = (int)CentralUpdate.NewRecord;
                            SOperationShift.IsManiualShiftToken = 1;
                            SOperationShift.ShiftTokenNo = Convert.ToInt64(GlaneTransaction[0].ShiftTokenNo);
                            SOperationShift.LaneTransactionCount = LaneTransactinCount;
                            // The header is saved in the same session as the receipts, so the
                            // later commit or rollback covers it too.
                            nHsession.Save(SOperationShift);
                            logMessage.AppendLine().AppendFormat(TAMSMasters.GenrateTransactionForShiftToken.ServerOperationSftMsg, DateTime.Now.ToString("HH:mm:ss.fff"), operationshift, GlaneTransaction[0].ShiftID, shiftStartTime, GlaneTransaction[0].UserID, GlaneTransaction[0].LaneID, LaneTransactinCount);
                        }
                        else
                        {

                            logMessage.AppendLine().AppendFormat("{0} | already exist operation no {1} . could not saved. ", DateTime.Now.ToString("HH:mm:ss.fff"), operationshift);
                            CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Generate manual transaction", HttpContext.Session.GetString("UserInfo"), logMessage.ToString(), 1);
                            return jsonList = "[{\"status\": \"alert\", \"Message\":\"Could not generate manual transaction. Please try later. \"}]";
                        }

                        logMessage.AppendLine().AppendFormat("{0} | save lane transaction.", DateTime.Now.ToString("HH:mm:ss.fff"));

                        // Each element yields ReceiptCount transaction rows; a count of 0 or less
                        // yields none, but the book and token updates for that element still run.
                        for (int i = 0; i < GlaneTransaction.Count; i++)
                        {
                            int rcptCount = GlaneTransaction[i].ReceiptCount;
                            long receiptnumber = Convert.ToInt64(GlaneTransaction[i].ReceiptNoFrom);
                            for (int j = 0; j < rcptCount; j++)
                            {
                                // The variable is set to null just before the check, so the block
                                // runs for every receipt.
                                LaneToServerDataSynchronization.Model.ServerTransactions LServerTransactions = null;
                                if (LServerTransactions == null)
                                {
                                    // Each receipt is timestamped one second after the previous
                                    // one, starting one second after shift start. The time is not
                                    // reset between elements, so with counts 3 and 2 and a
                                    // 08:00:00 start the receipts get 08:00:01 through 08:00:05.
                                    shiftStartTime = shiftStartTime.AddMilliseconds(1000);
                                    LServerTransactions = new LaneToServerDataSynchronization.Model.ServerTransactions();
                                    LServerTransactions.ProjectID = loginInfo.ProjectID;
                                    LServerTransactions.PlazaID = loginInfo.PlazaID;
                                    LServerTransactions.OperationShiftNumber = Convert.ToInt64(operationshift);
                                    // Post-increment gives the first receipt the generated number
                                    // itself, and each following receipt the next number.
                                    LServerTransactions.LaneTransactionNumber = Convert.ToInt64(LaneTransactionNo++);
                                    LServerTransactions.HTransactionNumber = Convert.ToInt64(HtransactionNo++);
                                    LServerTransactions.AVCTransactionNumber = 0;
                                    LServerTransactions.TDateTime = shiftStartTime;
                                    LServerTransactions.LaneOPMID = 0;
                                    LServerTransactions.TCUserID = GlaneTransaction[i].UserID.ToString();
                                    LServerTransactions.TCUserInfoID = Convert.ToInt32(GlaneTransaction[i].UserInfoID);
                                    LServerTransactions.LaneID = Convert.ToInt32(GlaneTransaction[i].LaneID);
                                    LServerTransactions.TCClassID = Convert.ToInt32(GlaneTransaction[i].ClassID);
                                    LServerTransactions.TCSubClassID = Convert.ToInt32(GlaneTransaction[i].SubClassID);
                                    // The lane receipt number stays 0. The book's numbering goes
                                    // into ManualBookNumber and ManualReceiptNumber instead.
                                    LServerTransactions.ReceiptNumber = 0;
                                    LServerTransactions.PaymentMeansID = Convert.ToInt32(GlaneTransaction[i].PaymentMode);
                                    LServerTransactions.FAmount = Convert.ToDecimal(GlaneTransaction[i].FareAmount);
                                    LServerTransactions.FareID = Convert.ToInt32(ispcodelist[0]);
                                    LServerTransactions.PMethodID = 1;
                                    LServerTransactions.DestinationPlazaID = 0;
                                    // A manual receipt has no vehicle classifier reading, so the
                                    // AVC class and subclass are copied from the collector's class
                                    // and subclass.
                                    LServerTransactions.AVCClassID = Convert.ToInt32(GlaneTransaction[i].ClassID);
                                    LServerTransactions.AVCSubClassID = Convert.ToInt32(GlaneTransaction[i].SubClassID);
                                    LServerTransactions.IsViolation = (int)LaneTransViolType.TransNonViolation;
                                    LServerTransactions.IsTCCancel = (int)IsTCCancel.NonCancel;
                                    // The whole-unit FareAmount from the payload is both the fare
                                    // and the amount paid for each single receipt; FareTotal is
                                    // not used here.
                                    LServerTransactions.TotalPaidAmount = Convert.ToDecimal(GlaneTransaction[i].FareAmount);
                                    LServerTransactions.IsOnlinePayment = (int)IsOnlinePayment.NonOnline;
                                    LServerTransactions.IsManualPayment = (int)IsManualPayment.Manual;
                                    LServerTransactions.ManualBookNumber = Convert.ToString(GlaneTransaction[i].BookNo);
                                    // Receipt numbers run from ReceiptNoFrom upward. For example,
                                    // starting at 101 with 3 receipts gives "101", "102" and "103"
                                    // and leaves receiptnumber at 104.
                                    LServerTransactions.ManualReceiptNumber = Convert.ToString(receiptnumber++);
                                    LServerTransactions.IsAudited = 0;
                                    LServerTransactions.IsAuditCancel = 0;
                                    LServerTransactions.IsFakeViolation = (int)cIsFakeVoilation.NonFake;
                                    LServerTransactions.MMTTVTypeId = 0;
                                    LServerTransactions.CorrectionID = 0;
                                    LServerTransactions.AuditHistoryID = 0;
                                    LServerTransactions.AuditClassID = 0;
                                    LServerTransactions.AuditMode = "";
                                    LServerTransactions.AuditorRemarks = "";
                                    LServerTransactions.RecommendForBlacklist = (int)cRecommendForBlacklist.UnDecided;
                                    LServerTransactions.IsTagTfd = (int)IsTagTfd.NormalTransaction;
                                    LServerTransactions.IsEDI = (int)LaneTransEdi.NoEDI;
                                    LServerTransactions.CPlazaID = 0;
                                    LServerTransactions.IsCentralUpdate = (int)CentralUpdate.NewRecord;
                                    LServerTransactions.ShiftID = Convert.ToInt32(GlaneTransaction[i].ShiftID);
                                    LServerTransactions.LaneDirectionID = Convert.ToInt32(directionid[0]);
                                    LServerTransactions.IsTransactionComplete = (int)TransactionComplete.Complete;
                                    LServerTransactions.TransactionCompleteTime = shiftStartTime;
                                    nHsession.Save(LServerTransactions);
                                }
                            }
                            logMessage.AppendLine().AppendFormat(TAMSMasters.GenrateTransactionForShiftToken.ServerTranMsg, DateTime.Now.ToString("HH:mm:ss.fff"), GlaneTransaction[i].BookNo, GlaneTransaction[i].ReceiptNoFrom, GlaneTransaction[i].ReceiptCount, GlaneTransaction[i].ClassID);
                            long bookNo = Convert.ToInt64(GlaneTransaction[i].BookNo);
                            long classID = Convert.ToInt64(GlaneTransaction[i].ClassID);
                            string Date = GlaneTransaction[i].OperationDay;
                            long userinfoid = Convert.ToInt64(GlaneTransaction[i].UserInfoID);
                            long shiftid = Convert.ToInt64(GlaneTransaction[i].ShiftID);
                            long shiftno = Convert.ToInt64(GlaneTransaction[i].ShiftTokenNo);
                            // Sets the book's LastReceiptNo to the last number written, 103 in the
                            // example above, for the row matching both book number and class. The
                            // update is stamped with the session user and an invariant-culture
                            // timestamp.
                            string sql = "UPDATE mlanemanualreceipt SET LastReceiptNo=" + (receiptnumber - 1) + ", ModifyBy=" + Convert.ToInt32(loginInfo.UserID) + ", ModifyDate='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "' WHERE ManualBookNumber=" + bookNo + " and ClassId=" + classID + " ";
                            string.Format(sql);
                            // The affected-row counts are not checked, so a book or token row that
                            // matches nothing does not stop the save.
                            int result1 = nHsession.CreateSQLQuery(sql).ExecuteUpdate();
                            // Marks the element's shift token as used. The day is bound as a
                            // parameter and compared against the yyyy-MM-dd form of TSTDateTime.
                            string sql1 = "UPDATE  tamsshifttokenh SET IsShiftTokenUsed=1, ModifyBy=" + Convert.ToInt32(loginInfo.UserID) + ", ModifyDate='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "' WHERE Date_Format(TSTDateTime,'%Y-%m-%d')=:operationDay AND UserInfoID=" + userinfoid + " AND ShiftID=" + shiftid + " AND ShiftTokenNo=" + shiftno + " ";
                            string.Format(sql1);
                            int result2 = nHsession.CreateSQLQuery(sql1).SetParameter("operationDay", Date).ExecuteUpdate();
                        }

                        // Committing after all elements makes the header, every receipt row and
                        // every update succeed or fail together. Any exception before this point
                        // goes to the rollback below.
                        transaction.Commit();
                        jsonList = "[{\"status\": \"success\", \"Message\":\"Manual transaction(s) saved successfully. \"}]";
                        CommonLibrary.WriteLog(CommonLibrary.LogType.Success, "Generate manual trasnsaction", HttpContext.Session.GetString("UserInfo"), logMessage.ToString(), 1);
                    }

                    catch (Exception ex)
                    {
                        // On any failure everything saved in this session is rolled back, the
                        // shared failure message is returned, and the full exception text is
                        // logged.
                        transaction.Rollback();
                        jsonList = CommonMessage.Failed;
                        CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Generate manual transaction", HttpContext.Session.GetString("UserInfo"), ex.ToString(), 1);
                    }
                    finally
                    {

                        nHsession.Close();
                    }
                }

            }
            return jsonList;
        }

        [HttpPost]
        public string GetFloatType(string selectedDate)
        {
            string json = "";
            try
            {
                LoginInfo LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                string checkTransaction = (from x in LoginInfo.GeneralParamList
                                           where x.ID == (int)GeneralParamterType.IsSystemNormal
                                           select x.DefaultValue).FirstOrDefault();
                // The general parameter with ID 5 holds the number of days back allowed. If it is
                // absent, Convert.ToInt32 turns null into 0.
                string backDays = (from x in LoginInfo.GeneralParamList
                                   where x.ID == 5
                                   select x.DefaultValue).FirstOrDefault();

                // The cutoff keeps the current time of day while the selected date parses to
                // midnight. For example, at 14:00 with a value of 3, the date three days back
                // falls before the cutoff and is refused, while two days back passes. With a value
                // of 0, even today is refused.
                DateTime checkDate = DateTime.Now.AddDays(-(Convert.ToInt32(backDays)));
                DateTime operationDate = Convert.ToDateTime(selectedDate);

                if (operationDate < checkDate)
                {
                    json = "[{\"status\": \"show\", \"Message\":\"Transaction allow " + backDays + " day(s) before current date.\"}]";

                }
                else if (checkTransaction == "1")
                {
                    json = "[{\"status\": \"success\", \"Message\":\"float\"}]";
                }
                else if (checkTransaction == "0")
                {
                    json = "[{\"status\": \"success\", \"Message\":\"nofloat\"}]";
                }

            }
            catch (Exception ex)
            {
                json = "[{\"status\": \"alert\", \"Message\":\"error\"}]";
                CommonLibrary.WriteLog(CommonLibrary.LogType.Exception, "GetFareAmount", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return json;
        }



    }





    /// <summary>
    /// Payload row for SaveReceiptTransaction, deserialized by Json.NET from the page's JSON. Only
    /// the first row's header fields are used for the operation shift.
    /// </summary>
    public class ShowGeneralTransaction
    {
        public string OperationDay { get; set; }
        /// <summary>
        /// Kept as a string and copied as-is into TCUserID on the header and on each transaction.
        /// </summary>
        public string UserID { get; set; }
        public int LaneID { get; set; }

        public int ShiftID { get; set; }

        /// <summary>
        /// Deserialized as a TimeSpan, so the JSON must carry a time text such as "08:00:00". It is
        /// then appended to the operation date when the shift start is built.
        /// </summary>
        public TimeSpan StartTime { get; set; }

        public TimeSpan EndTime { get; set; }

        public int PaymentMode { get; set; }
        public int ClassID { get; set; }
        public int BookNo { get; set; }

        /// <summary>
        /// First receipt number of the run; each later receipt is one higher, and the book's
        /// LastReceiptNo ends at this value plus ReceiptCount minus one.
        /// </summary>
        public int ReceiptNoFrom { get; set; }

        public int ReceiptNoTo { get; set; }

        /// <summary>
        /// Number of transaction rows written for this element, and this element's share of the
        /// header's LaneTransactionCount.
        /// </summary>
        public int ReceiptCount { get; set; }

        /// <summary>
        /// Whole-unit fare applied to every receipt in the run and converted to decimal when saved.
        /// </summary>
        public int FareAmount { get; set; }

        public int FareTotal { get; set; }

        public int UserInfoID { get; set; }

        public int SubClassID { get; set; }

        /// <summary>
        /// A value of 0 means no float token, which makes the header take a new offline shift token
        /// number instead.
        /// </summary>
        public long ShiftTokenNo { get; set; }

    }
}
