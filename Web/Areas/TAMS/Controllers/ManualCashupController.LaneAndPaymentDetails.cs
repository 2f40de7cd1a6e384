/*
 * Backs a manual cash-up screen. Each method takes an underscore-separated record ID and reads its
 * parts by position: index 1 is used as plaza ID, 2 as user ID, 3 as shift ID, 4 as the operation
 * date and 5 as a shift token number. CheckCashupValidation runs a series of checks on a session
 * the caller passes in, and returns either the code "31" or HTML messages. GetLaneDetail and
 * GetOnlinePaymentDetails open and dispose of their own NHibernate sessions and return JSON text.
 * All three read LoginInfo from the HTTP session, and the validation method may write an updated
 * token number back to it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Transform;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.Helper;
using RalleLor.TMS.CommonLibrary.TAMS.Models;
using RalleLor.TMS.Web.Controllers;
using static RalleLor.TMS.CommonLibrary.CommonLibrary;

namespace RalleLor.TMS.Web.Areas.TAMS.Controllers
{
    public partial class ManualCashupController : Controller
    {
        #region Check Cashup Validation
        /// <summary>
        /// Check all number of check before cash up
        /// </summary>
        /// <param name="recordID"></param>
        /// <returns></returns>
        public string CheckCashupValidation(string recordID, NHibernate.ISession session=null)
        {
            // The split and the date parse happen before the try block. A record ID with too few
            // parts or an unparsable date throws to the caller instead of producing "Please try
            // again.".
            var recordValue = recordID.Split("_");
            //1 for validation completed and 0 if any pending
            int checkValue = 1;
            // The date is parsed with the current culture, then re-rendered in FORMAT with en-US
            // rules, so the SQL literal below has a fixed layout.
            var getSelectedDate = Convert.ToDateTime(recordValue[4]).ToString(FORMAT, new System.Globalization.CultureInfo("en-US"));
            string ValidationString = "";

            StringBuilder returnMessage = new StringBuilder();
            try
            {
                LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                // If the general-parameter list has no entry for this ID, generalParam is null.
                // The next line then throws, and the catch returns "Please try again.".
                GeneralParam generalParam = loginInfo.GeneralParamList.Where(x => x.ID == (int)eGeneralParam.MANUAL_CASHUP_VALIDATE_DAY).SingleOrDefault();
                // The configured value is a number of days subtracted from now; for example, a
                // DefaultValue of "3" gives a moment three days earlier.
                DateTime backDate = DateTime.Now.AddDays(-(Convert.ToInt32(generalParam.DefaultValue)));
                // With no session passed, none of the checks run: checkValue stays 1 and the
                // method returns "31".
                if (session != null)
                {
                    // Selects this login's shift rows for the plaza and date that are not yet
                    // cash-up declared. The shift ID is bound as a parameter, and the other values
                    // are spliced into the text after the constant prefix.
                    var shiftDetail = session.CreateSQLQuery(SQLQueryConstantsTAMS.GetShiftDetailForManualCashUp + loginInfo.LoginID + "' AND los.OperationMonth = '" + getSelectedDate + "' AND los.ShiftID = :shiftId AND los.PlazaID = " + loginInfo.PlazaID + " AND ifnull(los.IsCashupDeclared, 0) = 0").SetParameter("shiftId", recordValue[3]).SetResultTransformer(Transformers.AliasToBean<ShowLaneOperationShift>()).List<ShowLaneOperationShift>();
                    // Rows with no end time are ordered first, so an open row is picked whenever
                    // one exists. The not-closed check below fires when any row of the shift has
                    // no end time.
                    var latestOrderedRecord = shiftDetail.OrderByDescending(x => !x.ShiftEndDateTime.HasValue).ThenByDescending(x => x.ShiftEndDateTime).FirstOrDefault();
                    var validatedOrderdRecord = shiftDetail.Where(x => Convert.ToDateTime(x.OperationMonth) >= backDate).FirstOrDefault();

                    // The token number of the first row is copied into LoginInfo only when it is
                    // positive.
                    if (shiftDetail.Count > 0)
                    {
                        //FloatID will be given only after approve the float
                        if (shiftDetail[0].ShiftTokenNo > 0)
                        {
                            loginInfo.TamsShiftTokenNo = shiftDetail[0].ShiftTokenNo;
                            // LoginInfo was deserialized from JSON, so it must be serialized back
                            // into the session for the new token number to persist across
                            // requests.
                            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
                        }
                    }
                    else
                    {
                        // An empty result ends the checks at once, returning this message and not
                        // "31".
                        returnMessage.Append(@"<p><i class='fa fa-hand-o-right' aria-hidden='true'></i> Shift not found.</p>");
                        return returnMessage.ToString();
                    }
                    //Check float is verified or not
                    var verifyFloat = shiftDetail.Where(a => a.ShiftTokenNo == 0 && a.OfflineShiftTokenNo != 0).ToList();
                    // A row with an offline token number but no online token number means the
                    // float was not yet verified. This check returns immediately, so none of the
                    // later messages are added.
                    if (verifyFloat.Count != 0)
                    {
                        returnMessage.Append(@"<p><i class='fa fa-hand-o-right' aria-hidden='true'></i> Float verification is pending.</p>");
                        checkValue = 0;
                        return returnMessage.ToString();
                    }

                    //Check the shift End is done or not
                    if (!latestOrderedRecord.ShiftEndDateTime.HasValue)
                    {
                        // Unlike the checks above, this does not return. Later checks keep
                        // appending, so several messages can be returned together.
                        returnMessage.Append(@"<p><i class='fa fa-hand-o-right' aria-hidden='true'></i> Shift not closed properly.</p>");
                        checkValue = 0;
                    }

                    //Check the last float is returned or not
                    var returnFloat = session.Query<ShiftTokenHeader>().Where(x => x.ProjectID == Convert.ToInt32(loginInfo.ProjectID) && x.PlazaID == Convert.ToInt32(loginInfo.PlazaID) && x.UserId == recordValue[2]
                                                     && x.ShiftID == Int32.Parse(recordValue[3]) && x.Date == Convert.ToDateTime(getSelectedDate) && x.IsCashupDeclared != 1).FirstOrDefault();
                    // returnFloat is the undeclared token header for this project, plaza, user,
                    // shift and date; if there is none, both float-return checks are skipped.
                    if (returnFloat != null)
                    {
                        // This flag combination means the float was issued but neither returned
                        // nor cancelled.
                        if (returnFloat.IsShiftTokenReturn == 0 && returnFloat.IsShiftTokenCancel == 0 && returnFloat.IsShiftTokenUsed == 1) //Return = 0 Cancel = 0 Issue = 1
                        {
                            returnMessage.Append(@"<p><i class='fa fa-hand-o-right' aria-hidden='true'></i> Float return is pending.</p>");
                            checkValue = 0;
                        }
                    }

                    //Check weather the float acceptance is done or not
                    string filterCondition = string.Empty;
                    if (Config.DbType == DbConnectionType.MySql)
                        filterCondition = " AND ifnull(strh.IsTokenAccept, 0) =0  AND ifnull( strh.ShiftTokenAcceptedDate,0) = 0 ";
                    else if (Config.DbType == DbConnectionType.SqlServer)
                        filterCondition = " AND  strh.ShiftTokenAcceptedDate IS NULL AND strh.IsTokenAccept =0 ";

                    // The shift ID is parsed to Int32 and the token number from part 5 to Int64
                    // before being spliced in. A non-numeric part throws, and the catch returns
                    // "Please try again.". The user ID is bound as a parameter.
                    var getTokenBleedOffPending = @"" + SQLQueryConstantsTAMS.GetTokenBleedOffPending + Convert.ToInt32(recordValue[3]) + "  AND ui.UserID = :userId"
                        + " AND strh.ShiftTokenNo = " + Convert.ToInt64(recordValue[5]).ToString() + " ";
                    IList<SaveTokenReturnHeader> GetTokenBleedOffPendingRecords = session.CreateSQLQuery(getTokenBleedOffPending).SetParameter("userId", Convert.ToString(recordValue[2]))
               .SetResultTransformer(Transformers.AliasToBean<SaveTokenReturnHeader>()).List<SaveTokenReturnHeader>();
                    if (GetTokenBleedOffPendingRecords.Count > 0)
                    {
                        // This list holds the token-issue rows already flagged as accepted. It is
                        // used to confirm that the float itself was accepted.
                        var returnfloatAccepted = GetTokenBleedOffPendingRecords.Where(x => x.IsTokenAccept == 1 && x.TAMSOperationTypeID == (int)ProjectType.Token_Issue).ToList();
                        // This list holds the bleed-off rows that have no accepted date yet. Each
                        // one still needs to be accepted.
                        var bleedOffAccepted = GetTokenBleedOffPendingRecords.Where(x => x.ShiftTokenAcceptedDate == null && x.TAMSOperationTypeID == (int)ProjectType.Token_Bleedoff).ToList();

                        // Rows exist for this shift and token, but no issue row has been accepted.
                        if (returnfloatAccepted.Count <= 0)
                        {
                            returnMessage.Append(@"<p><i class='fa fa-hand-o-right' aria-hidden='true'></i> Float accept is pending.</p>");
                            checkValue = 0;
                        }

                        if (bleedOffAccepted.Count > 0)
                        {
                            returnMessage.Append(@"<p><i class='fa fa-hand-o-right' aria-hidden='true'></i> Bleedoff accept is pending.</p>");
                            checkValue = 0;
                        }
                    }
                    else
                    {
                        // With no rows returned, a float marked as returned, not cancelled and
                        // used, with a positive token number, is sent back for manual checking.
                        if (returnFloat != null)
                        {
                            if (returnFloat.ShiftTokenNo > 0 && returnFloat.IsShiftTokenReturn == 1 && returnFloat.IsShiftTokenCancel == 0 && returnFloat.IsShiftTokenUsed == 1)
                            {
                                returnMessage.Append(@"<p><i class='fa fa-hand-o-right' aria-hidden='true'></i> Please check float return detail.</p>");
                                checkValue = 0;
                            }
                        }

                    }
                }
                // "31" is returned only when no check set checkValue to 0. Otherwise the messages
                // gathered in order are joined into one HTML string.
                if (checkValue == 1)
                {
                    ValidationString = "31";
                }
                else
                {
                    ValidationString = returnMessage.ToString();
                }
            }
            catch (Exception e)
            {
                // Any exception inside the try is logged with the session's user info, and the
                // caller receives a plain retry message.
                WriteLog(LogType.Error, "Check Cashup Validation", HttpContext.Session.GetString("UserInfo"), e.ToString());
                ValidationString = "Please try again.";
            }

            return ValidationString;
        }
        #endregion

        #region Get Lane Detail
        /// <summary>
        /// This method is used to get lane detail
        /// </summary>
        /// <param name="recordID"></param>
        /// <returns></returns>
        [HttpPost]
        public string GetLaneDetail(string recordID)
        {
            String message = "";
            string query = string.Empty;
            // Parts 1, 3 and 4 are used here. A malformed record ID throws before the session
            // opens.
            var recordValue = recordID.Split("_");
            var getSelectedDate = Convert.ToDateTime(recordValue[4]).ToString(FORMAT, new System.Globalization.CultureInfo("en-US"));
            // The session is local to this call. The finally block closes it, and the using
            // statement disposes of it.
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // The constant ends inside an open quoted literal, which the login ID
                    // completes with the closing quote. Rows are ordered by shift start so the
                    // list reads chronologically.
                    query = @"" + SQLQueryConstantsTAMS.GetLaneNameListForManualCashup + loginInfo.LoginID +
                    "' AND los.OperationMonth = '" + getSelectedDate + "' AND los.ShiftID = :shiftId" +
                    "  AND los.PlazaID = " + Convert.ToInt32(recordValue[1]) + " ORDER BY los.ShiftStartDateTime ASC";
                    IList<ViewLaneDetails> viewLaneDetails = session.CreateSQLQuery(query).SetParameter("shiftId", recordValue[3])
                    .SetResultTransformer(Transformers.AliasToBean<ViewLaneDetails>()).List<ViewLaneDetails>();
                    var viewLaneDetailsList = viewLaneDetails.ToList();
                    // An empty result is reported as a one-element JSON array with status "alert",
                    // not an empty array.
                    if (viewLaneDetailsList.Count == 0)
                    {
                        return "[{\"status\": \"alert\", \"Message\":\"No record found\"}]";
                    }
                    #region 133791 . TMS-cash up screen - Lane > Login: Time Format override
                    foreach (var item in viewLaneDetailsList)
                    {
                        // Each missing start or end time becomes 00:00:00. Otherwise the second
                        // space-separated token of the value's string form is parsed as a time;
                        // for example, a string ending in " 14:05:30" yields 14:05:30.
                        item.LoggedIn = item.Start == null ? Convert.ToDateTime("00:00:00").TimeOfDay : Convert.ToDateTime(item.Start.ToString().Split(" ")[1]).TimeOfDay;
                        item.LoggedOut = item.End == null ? Convert.ToDateTime("00:00:00").TimeOfDay : Convert.ToDateTime(item.End.ToString().Split(" ")[1]).TimeOfDay;
                    }
                    #endregion
                    message = JsonConvert.SerializeObject(viewLaneDetailsList);
                    // Dates at midnight serialize with a "T00:00:00" suffix. Removing it leaves
                    // date-only strings in the JSON.
                    message = message.Replace("T00:00:00", "");
                }
                catch (Exception e)
                {
                    // On failure the caller gets CommonMessage.Failed rather than JSON.
                    message = CommonMessage.Failed;
                    WriteLog(LogType.Error, "Lane Login Detail List", HttpContext.Session.GetString("UserInfo"), e.ToString());
                }
                finally
                {
                    session.Close();
                }
            }
            return message;
        }
        #endregion



        #region Get Online Payment Detail
        /// <summary>
        /// This method is used to get online payment detail
        /// </summary>
        /// <param name="recordID"></param>
        /// <returns></returns>
        [HttpPost]
        public string GetOnlinePaymentDetails(string recordID)
        {
            String message = "";
            string query = string.Empty;
            var recordValue = recordID.Split("_");
            var getSelectedDate = Convert.ToDateTime(recordValue[4]).ToString(FORMAT, new System.Globalization.CultureInfo("en-US"));
            try
            {
                using (var session = NHibernateHelper.OpenSession())
                {
                    // Reads the operation type of one shift row for the user, using the raw date
                    // text from part 4 rather than the reformatted date. The limit clause returns
                    // at most one row.
                    var ManualSingleRecords = @"select OperationTypeID from laneoperationshift where TCUserID=:userId  and OperationMonth = :operationMonth limit 1; ";
                    IList<ShowLaneOperationShift> GetManualSingleRecords = new List<ShowLaneOperationShift>();
                    var GetManualSingleRecordsQuery = session.CreateSQLQuery(ManualSingleRecords).SetParameter("userId", recordValue[2]).SetParameter("operationMonth", recordValue[4])
               .SetResultTransformer(Transformers.AliasToBean<ShowLaneOperationShift>());
                    GetManualSingleRecords = GetManualSingleRecordsQuery.List<ShowLaneOperationShift>();
                    // If no row matches, indexing [0] throws. The catch then logs the error, and
                    // an empty string is returned.
                    var opertationtypeId = GetManualSingleRecords[0].OperationTypeID;
                    // For types other than ManualSingle, payments are filtered by project type,
                    // date, the logged-in user and the shift ID from part 3.
                    if (opertationtypeId != (int)ProjectType.ManualSingle)
                    {
                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        int projecttypeid = session.Query<Project>().Where(a => a.ID == loginInfo.ProjectID).Select(a => a.ProjectTypeID).SingleOrDefault();
                        query = @" "+ SQLQueryConstantsTAMS.GetOnlinePaymentForManualCashUp + projecttypeid+ @" AND los.OperationMonth = '" + getSelectedDate + "' AND los.TCUserInfoID = '"
                            + loginInfo.UserID.ToString() + "' AND los.ShiftID = :shiftId";
                        IQuery queryToAdd = session.CreateSQLQuery(query).SetParameter("shiftId", recordValue[3])
                   .SetResultTransformer(Transformers.AliasToBean<ShowLaneOnlinePayment>());
                        IList<ShowLaneOnlinePayment> laneOnlinePayment = queryToAdd.List<ShowLaneOnlinePayment>();

                        var viewLaneDetailsList = laneOnlinePayment.ToList();

                        message = JsonConvert.SerializeObject(viewLaneDetailsList);
                        message = message.Replace("T00:00:00", "");
                    }
                    else
                    {
                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        int projecttypeid = session.Query<Project>().Where(a => a.ID == loginInfo.ProjectID).Select(a => a.ProjectTypeID).SingleOrDefault();
                        // For ManualSingle, payments are selected by date, online flag, undeclared
                        // cash-up and the logged-in user, with no shift filter.
                        query = @" " + SQLQueryConstantsTAMS.GetOnlinePaymentForManualCashUp2 + getSelectedDate + @"'AND mpm.IsOnLine=1 AND ifnull(los.IsCashupDeclared, 0)=0 AND los.TCUserInfoID = " + loginInfo.UserID.ToString() + "     ";
                        IQuery queryToAdd = session.CreateSQLQuery(query)
                   .SetResultTransformer(Transformers.AliasToBean<ShowLaneOnlinePayment>());
                        IList<ShowLaneOnlinePayment> laneOnlinePayment = queryToAdd.List<ShowLaneOnlinePayment>();

                        var viewLaneDetailsList = laneOnlinePayment.ToList();

                        // Unlike the other branch, this JSON keeps any "T00:00:00" suffixes.
                        message = JsonConvert.SerializeObject(viewLaneDetailsList);
                    }
                    
                }
            }
            catch (Exception e)
            {
                // The log entry combines the inner exception, the text after ":line" in the stack
                // trace, and the exception message.
                WriteLog(LogType.Error, "Online Payment Detail List", HttpContext.Session.GetString("UserInfo"), e.InnerException?.ToString() + System.Environment.NewLine + " Line Number : " + e.StackTrace.Split(":line")[1].ToString() + e.Message);
            }

            // After an exception, message is still empty, so the caller receives an empty string.
            return message;
        }
        #endregion

    }
}
