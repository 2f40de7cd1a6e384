using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.Helper;
using RalleLor.TMS.CommonLibrary.TAMS.Models;
using RalleLor.TMS.CommonLibrary.Validation;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text;
using NHibernate;
using NHibernate.Transform;
using System.Net.NetworkInformation;
using static RalleLor.TMS.CommonLibrary.CommonLibrary;
using ISession = NHibernate.ISession;


namespace RalleLor.TMS.Web.Areas.TAMS.Controllers
{
    public partial class ManualCashupController : Controller
    {
        /// <summary>
        /// Parses the id into plaza, login id, shift, date and collector segments, runs the revert,
        /// audit and lane checks, and then either performs the automatic cash-up or defers to
        /// CheckCashupValidation, depending on the running mode parameter. Only the auto path
        /// commits inside this method. An alert returned before that commit leaves this method's
        /// database work uncommitted, because the transaction is closed without Commit. Most
        /// replies are JSON strings with status and Message keys. The revert guard is the
        /// exception: it returns a DLang value whose shape this code does not build.
        /// </summary>
        [HttpPost]
        public string SaveCashupDetail(string id)
        {
            // While any revert is running, every cash-up request is refused, whichever user or
            // shift it is for.
            if (Config.isRevertProcessStart == 1)
            {
                // Returned as it stands, before id is parsed and before the session or the
                // database is touched. A request refused here therefore needs no cleanup and
                // writes no log entry.
                return DLang.syE;
            }
            // Segments used: 1 plaza (for ProjectTypeID 2 and SiftCloseUser), 2 login id, 3 shift,
            // 4 transaction date, 7 collector UserInfo id. StringSplitOptions.None keeps empty
            // segments, so positions never shift. Indexes up to 4 and the parses below run outside
            // the try, so a short or malformed id throws out of the action instead of returning
            // alert JSON.
            string[] record = id.Split('_', StringSplitOptions.None);
            // Only its upper-cased copy is used afterwards. The token and shift work further down
            // takes the user from LoginInfo, not from this segment, so changing what segment 2
            // holds affects only the revert match and the alert text.
            string userId = record[2];
            // Entries are compared against the upper-cased id with ordinal ==, so only entries
            // stored in upper case match.
            string userIdUpper = userId.ToUpper();
            // This parse serves only the revert check and the shift label. The database steps read
            // segment 3 again from recordValue and parse it afresh each time they need it, so this
            // variable is not what the queries use.
            int shiftId = Convert.ToInt32(record[3]);
            string transDateRaw = record[4];
            // Parsed with the server's current culture, so the same id text can give a different
            // DateTime, or a FormatException, on a server with other regional settings. The later
            // getSelectedDate parse of segment 4 uses the same culture, so both readings agree on
            // any one server.
            DateTime transDate = Convert.ToDateTime(transDateRaw);
            // Starts empty, so the loop below simply does nothing when Config.RevertAllData is
            // null and the request goes on to the cash-up.
            BindingList<RevertAllData> existingRevertAllData = new BindingList<RevertAllData>();
            if (Config.RevertAllData != null)
            {
                // The loop below walks this BindingList, built from Config.RevertAllData, rather
                // than the config list itself. Only the TCuserID, ShiftId and TDateTime of each
                // entry are read.
                existingRevertAllData = new BindingList<RevertAllData>(Config.RevertAllData);
                // The first entry matching user, shift and exact timestamp ends the request with
                // an alert. With no match at all, control falls through to the cash-up steps with
                // nothing written.
                foreach (var item in existingRevertAllData)
                {
                    // Both the shift number and the upper-cased login id must match. An entry for
                    // the same user on another shift, or for another user on this shift, does not
                    // block the request.
                    if (item.TCuserID == userIdUpper && item.ShiftId == shiftId)
                    {
                        // Exact DateTime equality, time included. A date-only segment parses to
                        // midnight and matches only entries stamped at midnight.
                        if (item.TDateTime == transDate)
                        {
                            // Starts empty and is always replaced by the switch, so the message
                            // never shows an empty label.
                            string shiftName = "";
                            // The shift letter is for the message only; the match above already
                            // used the number.
                            switch (shiftId)
                            {
                                // Example: a shiftId of 2 selects B, so the alert reads
                                // ShiftID:(B) after the upper-cased user id.
                                case 1:
                                    shiftName = "A";
                                    break;
                                case 2:
                                    shiftName = "B";
                                    break;
                                case 3:
                                    shiftName = "C";
                                    break;
                                // A shift number outside 1 to 3 still blocks the request here;
                                // only its label in the message becomes Unknown Shift.
                                default:
                                    shiftName = "Unknown Shift";
                                    break;
                            }
                            // Hand-built JSON; the user id shown is the upper-cased one.
                            return $"{{\"status\": \"alert\", \"Message\":\"Transaction Revert Process is going on for UserID: {userIdUpper} and ShiftID:({shiftName}). Please wait for completion.\"}}";
                        }
                    }
                }
            }
            // Set by the auto success path, the manual mode path or the catch. Every other exit
            // returns its own string directly, so no path reaches the final return with this still
            // empty.
            string returnString = "";
            // Reused: it first holds the audit check text and, when the lane sync check runs, is
            // overwritten with the lane query text.
            string query = string.Empty;
            // Filled only in manual mode, with the string CheckCashupValidation returns.
            string msg = string.Empty;
            // Stays 0 unless a token header for this request is found or the incharge token is
            // created. Its final value is written as ShiftTokenNo into the pending return headers,
            // so a 0 here leaves those rows at token number 0 while still marking them accepted.
            long verifiedTokenNo = 0;
            int assign = 0;
            // Log buffer shared by every step. It is never cleared, so each WriteLog call that
            // passes sb.ToString() repeats every line written so far; the last entry on success or
            // failure holds the full trail.
            StringBuilder sb = new StringBuilder();
            // Read from the session. If it is missing, the first use at 95 throws and the catch
            // returns the retry message.
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // One session and one transaction cover every read and write below.
            using (ISession session = NHibernateHelper.OpenSession())
            {
                // Commit happens only at the end of the auto mode path, and the catch rolls back.
                // Any other exit, including the early alert returns and the manual mode path,
                // leaves this method without calling either.
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        // Each trail line starts with a 24-hour time with milliseconds, which
                        // keeps the order of steps readable when several happen in the same
                        // second.
                        sb.AppendLine().AppendFormat("{0}  process statrt for cashup.", DateTime.Now.ToString("HH:mm:ss.fff"));
                        // This first write records only the start line, because sb holds nothing
                        // else yet.
                        RalleLor.TMS.CommonLibrary.CommonLibrary.WriteLog(LogType.TC_CashupOnFloatPlaza, "Cashup auto process", HttpContext.Session.GetString("UserInfo"), sb.ToString(), 1);
                        // Same segments as record, split again with a string separator. Every
                        // database filter below reads from recordValue, not from record.
                        string[] recordValue = id.Split("_", StringSplitOptions.None);
                        // Parameters 8, 37 and 106 drive systemRunningMode,
                        // operationMonthPriorCheck and laneSyncVerification. FirstOrDefault leaves
                        // each null when absent, and each is dereferenced later without a null
                        // check.
                        var systemRunningMode = loginInfo.GeneralParamList.Where(x => x.ID == (int)GeneralParamterType.IsSystemNormal).FirstOrDefault();
                        var operationMonthPriorCheck = loginInfo.GeneralParamList.Where(x => x.ID == 37).FirstOrDefault();
                        var laneSyncVerification = loginInfo.GeneralParamList.Where(x => x.ID == 106).FirstOrDefault();
                        // en-US keeps the date text used in every SQL literal below independent of
                        // server culture. Parsing recordValue[4] still uses the current culture.
                        string getSelectedDate = Convert.ToDateTime(recordValue[4]).ToString(FORMAT, new CultureInfo("en-US"));
                        // Starts one second back so that AddSeconds(1) before a save stamps the
                        // current time.
                        DateTime dtNow = DateTime.Now.AddSeconds(-1);
                        int currentPlazaID = 0;
                        // ProjectTypeID 1 takes the plaza from the login and 2 takes it from
                        // segment 1 of id. Any other value leaves the plaza as 0, so every plaza
                        // filter below compares against 0.
                        if (loginInfo.ProjectTypeID == (int)ProjectType.SinglePlaza)
                        {
                            currentPlazaID = loginInfo.PlazaID;
                        }
                        else if (loginInfo.ProjectTypeID == (int)ProjectType.MultiPlaza)
                        {
                            // A non-numeric plaza segment throws here, inside the try, so it ends
                            // in the catch as the generic retry alert rather than escaping the
                            // action.
                            currentPlazaID = Convert.ToInt32(recordValue[1]);
                        }
                        // Logs segment 2, the login id, although the audit and lane checks that
                        // follow filter on the collector id in segment 7.
                        sb.AppendLine().AppendFormat("{0}  check audit for user: {1}", DateTime.Now.ToString("HH:mm:ss.fff"), recordValue[2]);
                        // Project, collector and shift values pass through Convert.ToInt32 before
                        // they are appended, so a non-numeric segment throws here instead of
                        // reaching the SQL text. AliasToBean fills ShowSWBUser by matching column
                        // aliases to property names, so a column whose alias matches no property
                        // is not carried into the result.
                        IQuery getUserShift = session.CreateSQLQuery(DLang.SELECT_lo_LaneOperationShiftID__ls_ShiftID__ls_ShiftStartTime__ls_ShiftEndTime__ls_OperationShiftNumber__TCUserID__ls_TCUserInfoID__ls_OperationMonth__lts_OperationType__CreatedBy_from_LaneOperationShift_lo_LEFT_JOIN_tamsshifttypesh_lts_ON_lo_OperationShiftNumber_lts_OperationShiftNumber_and_lts_Active_1_WHERE_lo_ProjectID___ + Convert.ToInt32(loginInfo.ProjectID)
                                                                    + " AND locc.PlazaID = " + Convert.ToInt32(currentPlazaID)
                                                                    + " AND locc.OperationMonth = '" + getSelectedDate + "' AND locc.TCUserInfoID = " + Convert.ToInt32(recordValue[7]) + " AND locc.ShiftID = " + Convert.ToInt32(recordValue[3])
                                 ).SetResultTransformer(Transformers.AliasToBean<ShowSWBUser>());
                        // Only the first row's OperationType is read below; any further rows for
                        // the same collector, shift and date are ignored.
                        var userShiftList = getUserShift.List<ShowSWBUser>();

                        // Types 1, 2 and 3 use one audit query and type 6 another. Any other type
                        // leaves query empty when it reaches 128. With no shift row, the index
                        // throws and the request ends in the catch.
                        if (userShiftList[0].OperationType == 3 || userShiftList[0].OperationType == 1)
                        {
                            // ifnull turns a missing IsAudited value into 0, so a transaction with
                            // no audit summary counts as unaudited and blocks cash-up just like
                            // one explicitly marked 0.
                            query = DLang.SELECT_locc_Acctransdetailid___FROM_lanetransdetail_locc_INNER_JOIN_laneoperationshift_lo_ON_lo_OperationShiftID__locc_Laneoperationshiftid__LEFT_JOIN_accounttransauditdetails_lad_ON_locc_Transetailid__lad_Transetailid__LEFT_JOIN_accounttransauditsummary_lts_ON_locc_acctransdetailid__lts_TransSummaryID__WHERE_locc_ProjectID___ + Convert.ToInt32(loginInfo.ProjectID) + " AND locc.PlazaID = " + Convert.ToInt32(currentPlazaID) + " AND locc.OperationMonth = '" + getSelectedDate + "' AND locc.TCUserInfoID = " + Convert.ToInt32(recordValue[7]) + " AND locc.ShiftID = " + Convert.ToInt32(recordValue[3]) + " AND ifnull(lts.IsAudited, 0)= 0";
                        }
                        else if (userShiftList[0].OperationType == 6)
                        {
                            // Operation type 6 starts from a different DLang query; the filters
                            // appended after it are the same as for the other types.
                            query = DLang.SELECT_locc_coldTollTransid___FROM_lanecoldtolltransdetails_locc_INNER_JOIN_laneoperationshift_lo_ON_lo_OperationShiftID__locc_Laneoperationshiftid__LEFT_JOIN_accounttransauditdetails_lad_ON_locc_Transetailid__lad_Transetailid__LEFT_JOIN_accounttransauditsummary_lts_ON_locc_coldTollTransid__lts_TransSummaryID__WHERE_locc_ProjectID___ + Convert.ToInt32(loginInfo.ProjectID) + " AND locc.PlazaID = " + Convert.ToInt32(currentPlazaID) + " AND locc.OperationMonth = '" + getSelectedDate + "' AND locc.TCUserInfoID = " + Convert.ToInt32(recordValue[7]) + " AND locc.ShiftID = " + Convert.ToInt32(recordValue[3]) + " AND ifnull(lts.IsAudited,0)= 0";
                        }
                        else if (userShiftList[0].OperationType == 2)
                        {
                            // Builds exactly the same text as the branch for types 1 and 3, so
                            // types 1, 2 and 3 are checked alike.
                            query = DLang.SELECT_locc_Acctransdetailid___FROM_lanetransdetail_locc_INNER_JOIN_laneoperationshift_lo_ON_lo_OperationShiftID__locc_Laneoperationshiftid__LEFT_JOIN_accounttransauditdetails_lad_ON_locc_Transetailid__lad_Transetailid__LEFT_JOIN_accounttransauditsummary_lts_ON_locc_acctransdetailid__lts_TransSummaryID__WHERE_locc_ProjectID___ + Convert.ToInt32(loginInfo.ProjectID) + " AND locc.PlazaID = " + Convert.ToInt32(currentPlazaID) + " AND locc.OperationMonth = '" + getSelectedDate + "' AND locc.TCUserInfoID = " + Convert.ToInt32(recordValue[7]) + " AND locc.ShiftID = " + Convert.ToInt32(recordValue[3]) + " AND ifnull(lts.IsAudited, 0)= 0";
                        }
                        // Only the number of rows matters; the ids selected are never read.
                        object lstCheckResult = session.CreateSQLQuery(query).List();
                        // Any row returned is an unaudited transaction for this collector, shift
                        // and date. It blocks cash-up before anything is written.
                        if (((IList)lstCheckResult).Count > 0)
                        {
                            // Logs plaza, shift and formatted date of the blocked request, then
                            // the whole buffer is written out before the alert.
                            sb.AppendLine().AppendFormat("{0} Transaction(s) audit is pending. Detail - plaza id : {1}, shift : {2}, transaction date : {3} ", DateTime.Now.ToString("HH:mm:ss.fff"), currentPlazaID, Convert.ToInt32(recordValue[3]), getSelectedDate);
                            RalleLor.TMS.CommonLibrary.CommonLibrary.WriteLog(LogType.TC_CashupOnFloatPlaza, "Cashup auto process", HttpContext.Session.GetString("UserInfo"), sb.ToString(), 1);
                            // Nothing has been written yet, so returning here leaves no changes
                            // behind.
                            return "{\"status\": \"alert\", \"Message\":\"Transaction(s) audit is pending. \"}";
                        }
                        // The lane sync check runs only for operation types other than 1, and only
                        // when parameter 37 exists and its value is "1".
                        if (userShiftList[0].OperationType != 1 && operationMonthPriorCheck != null)
                        {
                            assign = 2;
                            if (operationMonthPriorCheck.DefaultValue == "1" && assign != 0)
                            {
                                if (assign == 2)
                                {
                                    // Logged before the lane query runs, so the trail shows this
                                    // step even when no lane comes back.
                                    sb.AppendLine().AppendFormat("{0} |Check lane to server data synchronization", DateTime.Now.ToString("HH:mm:ss.fff"));
                                    // Both branches build the same text, so operation type 6 sees
                                    // the same lane list as every other type that reaches this
                                    // check.
                                    if (userShiftList[0].OperationType == 6)
                                    {
                                        query = DLang.select_DISTINCT_los_LaneID__los_LaneCode__los_MachineIP__los_PlazaID__lap_LaneIP__lo_OperationMonth__lo_TCUserID__lap_LaneMachineStoragePath__lap_LaneSWBStoragePath__lap_LaneDatabaseName__ + Convert.ToInt32(recordValue[7]) + " AND los.OperationMonth='" + getSelectedDate +
                                        "' AND los.ShiftID = " + Convert.ToInt32(recordValue[3]) + " AND los.PlazaID = " + currentPlazaID + DLang.__and_los_LaneID_not_in__select_los_LaneID_FROM_laneversion_los_WHERE_los_ProjectID_____;
                                    }
                                    else
                                    {
                                        query = DLang.select_DISTINCT_los_LaneID__los_LaneCode__los_MachineIP__los_PlazaID__lap_LaneIP__lo_OperationMonth__lo_TCUserID__lap_LaneMachineStoragePath__lap_LaneSWBStoragePath__lap_LaneDatabaseName__ + Convert.ToInt32(recordValue[7]) + " AND los.OperationMonth='" + getSelectedDate +
                                        "' AND los.ShiftID = " + Convert.ToInt32(recordValue[3]) + " AND los.PlazaID = " + currentPlazaID + DLang.__and_los_LaneID_not_in__select_los_LaneID_FROM_laneversion_los_WHERE_los_ProjectID_____;
                                    }
                                    // Filters by collector segment 7, date, shift and plaza, then
                                    // appends a further DLang clause. Each row becomes a
                                    // ShowLaneOperationShift whose properties are filled by alias
                                    // name.
                                    IQuery getLaneList = session.CreateSQLQuery(query).SetResultTransformer(Transformers.AliasToBean<ShowLaneOperationShift>());
                                    IList<ShowLaneOperationShift> lstLaneList = getLaneList.List<ShowLaneOperationShift>();
                                    // Lanes are checked in list order, and an empty list means no
                                    // lane blocks the cash-up.
                                    for (int i = 0; i < lstLaneList.Count; i++)
                                    {
                                        // A lane counts as unsynced when its LaneTransactionCount
                                        // differs from OperationShiftNumber. With parameter 106 at
                                        // "1", the code tries to synchronize the lane first and
                                        // blocks only if that fails; any other value blocks at
                                        // once. A missing parameter 106 throws here, but only once
                                        // a mismatch is found.
                                        if (lstLaneList[i].LaneTransactionCount != lstLaneList[i].OperationShiftNumber)
                                        {
                                            if (laneSyncVerification.DefaultValue == "1")
                                            {
                                                // Formatted with the server's current culture,
                                                // unlike getSelectedDate, which forces en-US.
                                                DateTime dt = Convert.ToDateTime(lstLaneList[i].OperationMonth);
                                                string getCurrentTransectionDate = dt.ToString(FORMAT);
                                                // A new TransectionMatchController is constructed
                                                // directly with new for each mismatched lane and
                                                // used only for this one call.
                                                TransectionMatchController tr = new TransectionMatchController();
                                                // Passes the lane's own id, shift, user, formatted
                                                // date, IP and operation type from the query row,
                                                // not the request segments, so the sync targets
                                                // exactly the lane found out of step.
                                                string getResult = tr.TransectionSearchSynchronize(lstLaneList[i].LaneID, Convert.ToString(lstLaneList[i].ShiftID), lstLaneList[i].TCUserID, getCurrentTransectionDate,
                                                     lstLaneList[i].laneIp, lstLaneList[i].OperationTypeID);
                                                // Success is an exact string match on the helper's
                                                // JSON, so any difference in spacing or casing
                                                // blocks cash-up.
                                                if (getResult != "[{\"status\": \"success\", \"Message\":\"\"}]")
                                                {
                                                    // Blocks on the first lane that cannot be brought in
                                                    // sync; lanes after it are not checked.
                                                    return "{\"status\": \"alert\", \"Message\":\"Lane to server transaction(s) is pending. \"}";
                                                }
                                            }
                                            else
                                            {
                                                // Logs and writes the buffer before returning. No
                                                // database change has been made at this point, so
                                                // refusing here leaves nothing behind.
                                                sb.AppendLine().AppendFormat("{0} Lane to server data synchronization is pending", DateTime.Now.ToString("HH:mm:ss.fff"));
                                                RalleLor.TMS.CommonLibrary.CommonLibrary.WriteLog(LogType.TC_CashupOnFloatPlaza, "Cashup  process", HttpContext.Session.GetString("UserInfo"), sb.ToString(), 1);
                                                return "{\"status\": \"alert\", \"Message\":\"Lane to server transaction(s) is pending. \"}";
                                            }

                                        }
                                    }
                                }
                            }
                        }

                        // "0" selects auto mode. A missing parameter 8 throws here and is caught
                        // as a generic failure. A null value goes to the alert at 776, "1" hands
                        // off to CheckCashupValidation, and any other value alerts at 793.
                        if (systemRunningMode.DefaultValue == "0")
                        {
                            long currentTokenNo = 0;
                            string updateQuery = string.Empty;
                            // The DefaultValue of parameter 23 is read as a user id. It drives
                            // both the acceptor name below and, through systemUser, the user who
                            // verifies tokens.
                            var assignerParameter = loginInfo.GeneralParamList.Where(x => x.ID == 23).FirstOrDefault();
                            // This name is stamped as ShiftTokenAcceptedBy on every auto-created
                            // return header; it is null when no user has the configured ID. A
                            // missing parameter 23 throws here and rolls back.
                            string autoCashupAssignerName = session.Query<UserInfo>().Where(x => x.ID == Convert.ToInt32(assignerParameter.DefaultValue)).Select(x => x.UserID).FirstOrDefault();
                            // This trail line prints the raw date segment, not the formatted
                            // getSelectedDate the queries use.
                            sb.AppendLine().AppendFormat("{0} -System running in auto mode. plaza id : {1}, shift : {2}, transaction date : {3}]", DateTime.Now.ToString("HH:mm:ss.fff"), currentPlazaID, Convert.ToInt32(recordValue[3]), recordValue[4]);
                            // SingleOrDefault throws if GeneralParamList holds ID 23 more than
                            // once, whereas the same lookup at 188 takes the first match.
                            var systemUser = loginInfo.GeneralParamList.Where(x => x.ID == 23).SingleOrDefault();
                            // With a null value, no token work happens at all, yet execution still
                            // reaches 764, stores token 0 in the session and commits with success.
                            if (systemUser.DefaultValue != null)
                            {
                                // oUser must be a user of the current plaza. It acts as the token
                                // verifier and, in the chain path, as the vault user. A configured
                                // user from another plaza ends in the alert at 760.
                                UserInfo oUser = session.Query<UserInfo>().Where(a => a.ID == Convert.ToInt32(systemUser.DefaultValue) && a.PlazaID == currentPlazaID).FirstOrDefault();
                                // oUser.ID and oUser.UserID are written into each
                                // LaneOperationShift link below as ToenUserInfoID and
                                // TokenVerifiedBy, and in the chain path oUser becomes the vault
                                // user on both cash headers.
                                if (oUser != null)
                                {
                                    // Filters by loginInfo.UserID, the logged-in user, not by the
                                    // collector id in segment 7 that the audit and lane checks
                                    // used. All the token work below likewise keys on the
                                    // logged-in user and the login id.
                                    IQuery IsCheckTokenUser = session.CreateSQLQuery(DLang.SELECT_DISTINCT_B_ShiftTokenNo__ifnull_B_OfflinoShiftTokenNo__B_OfflinoShiftTokenNo___FROM_LaneOperationShift_LEFT_JOIN_LaneRecord_L_ON_LaneOperationShift_LaneID_L_LaneID_AND_LaneOperationShift_ShiftID_L_ShiftID_AND_LaneOperationShift_PlazaID_L_PlazaID__lo__LEFT_JOIN_TAMSShiftTokenH_B_ON_lo_ShiftTokenNo_B_ShiftTokenNo___FROM_LaneOperationShift_LEFT_JOIN_LaneRecord_L_ON_LaneOperationShift_LaneID_L_LaneID_AND_LaneOperationShift_ShiftID_L_ShiftID_AND_LaneOperationShift_PlazaID_L_PlazaID__lo__LEFT_JOIN_TAMSShiftTokenH_B_ON_lo_ShiftTokenNo_B_ShiftTokenNo_WHERE_OperationMonth_LIKE__ + getSelectedDate + "' AND ShiftID = " + Convert.ToInt32(recordValue[3]) + " AND TCUserInfoID = " + loginInfo.UserID + " AND ProjectID = " + loginInfo.ProjectID + " AND PlazaID = " + currentPlazaID).SetResultTransformer(Transformers.AliasToBean<showTokenDetail>());
                                    IList<showTokenDetail> getTokenStatus = IsCheckTokenUser.List<showTokenDetail>();
                                    // Token handling runs only when the first row reports
                                    // ProjectID 0. Any other value skips straight to the commit at
                                    // 764 and reports success with token number 0. An empty result
                                    // throws at the index and ends in the catch.
                                    if (getTokenStatus[0].ProjectID == 0)
                                    {
                                        // Only shift rows whose IsCashupDeclared is unset or 0 are
                                        // returned, so a shift already cashed up does not supply a
                                        // token number. Only the first row's ShiftTokenNo is used
                                        // below.
                                        IQuery IsUserTokenDetail = session.CreateSQLQuery(" SELECT ShiftTokenNo FROM laneoperationshift  WHERE  operationMonth = '" + getSelectedDate + "' AND ShiftID = " + Convert.ToInt32(recordValue[3]) + " AND TCUserInfoID = " + loginInfo.UserID + " AND ProjectID = " + loginInfo.ProjectID + " AND PlazaID = " + currentPlazaID + " AND ifnull(IsCashupDeclared, 0) = 0").SetResultTransformer(Transformers.AliasToBean<FindUserToken>());
                                        IList<FindUserToken> getTokenList = IsUserTokenDetail.List<FindUserToken>();
                                        if (getTokenList.Count > 0)
                                        {
                                            // There are three outcomes for the user's open shift.
                                            // A token number above zero means a float token was
                                            // already issued; it is verified and returned. Zero or
                                            // less, with tokens already issued for this plaza,
                                            // shift and date, means a new token is cut from the
                                            // assigner's token. With no tokens at all for that
                                            // plaza, shift and date, the code builds the whole
                                            // chain: plaza cash, vault cash, incharge token and
                                            // collector token. With no open shift row, nothing is
                                            // written and the method still commits and reports
                                            // success.
                                            if (getTokenList[0].ShiftTokenNo > 0)
                                            {
                                                // From here on currentTokenNo keys every lookup in
                                                // this branch and is the value stored in the session
                                                // at the end.
                                                currentTokenNo = getTokenList[0].ShiftTokenNo;
                                                sb.AppendLine().AppendFormat("{0} -Float number find for this user ", DateTime.Now.ToString("HH:mm:ss.fff"));
                                                //shift close for this user
                                                SiftCloseUser(loginInfo.ProjectID, Convert.ToInt32(recordValue[1]), Convert.ToInt32(recordValue[7]), Convert.ToInt32(recordValue[3]), Convert.ToDateTime(getSelectedDate), session);
                                                sb.AppendLine().AppendFormat("{0} -process complete for shift close. ", DateTime.Now.ToString("HH:mm:ss.fff"));

                                                // check for verify the current token
                                                IQuery query_IsCheckTokenExistIsCheckTokenExist = session.CreateSQLQuery("SELECT * FROM TAMSShiftTokenH WHERE ShiftTokenNo = " + currentTokenNo + " AND TSTDateTime = '" + getSelectedDate +
                                                      "' AND UserInfoID = '" + loginInfo.UserID + "' AND ShiftID = '" + Convert.ToInt32(recordValue[3]) + "' AND PlazaID = " + currentPlazaID).SetResultTransformer(Transformers.AliasToBean<ShiftTokenHeader>());
                                                IList<ShiftTokenHeader> lstsstoken1 = query_IsCheckTokenExistIsCheckTokenExist.List<ShiftTokenHeader>();
                                                List<ShiftTokenHeader> sstoken1 = lstsstoken1.ToList();
                                                sb.AppendLine().AppendFormat("{0} [ process - token verify ]", DateTime.Now.ToString("HH:mm:ss.fff"));
                                                // When no header matches, LaneOperationShift is left
                                                // unlinked and verifiedTokenNo stays 0, but the
                                                // return handling below still runs.
                                                if (sstoken1.Count > 0)
                                                {
                                                    verifiedTokenNo = sstoken1[0].ShiftTokenNo;
                                                    // Only shift rows not yet cashed up are linked, so
                                                    // declared shifts keep their token. String ids are
                                                    // passed as bound parameters.
                                                    IQuery query_OfflineShiftToken = session.CreateSQLQuery("update  LaneOperationShift set ShiftTokenNo = '" + currentTokenNo + "',ToenUserInfoID = " + oUser.ID + ", TokenVerifiedBy = :verifiedBy, VerifiedDateTime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE ifnull(IsCashupDeclared, 0) = 0 AND TCUserID = :loginId  AND ShiftID = " + Convert.ToInt32(recordValue[3]) + " AND OperationMonth = '" + getSelectedDate + "' AND PlazaID = " + currentPlazaID + " AND ProjectID = " + loginInfo.ProjectID)
                                                        .SetParameter("verifiedBy", oUser.UserID)
                                                        .SetParameter("loginId", loginInfo.LoginID);
                                                    // ExecuteUpdate sends the statement at once within
                                                    // the open transaction, so the offline query that
                                                    // follows already sees the shift rows linked to
                                                    // currentTokenNo.
                                                    query_OfflineShiftToken.ExecuteUpdate();
                                                    // Restricted to the current token, the logged-in
                                                    // user, a positive token number, the date, shift,
                                                    // plaza and project, newest shift first.
                                                    IQuery offlineExistIsCheckTokenExist = session.CreateSQLQuery(DLang.select_DISTINCT_TCUserID__os_ShiftTokenNo__OperationMonth__os_ShiftID__os_PlazaID__lts_OfflineShiftNo_as_OfflineShiftTokenNo__ls_LaneID__TCUserInfoID__IsManiualShiftToken__ls_LaneCode__ls_LaneName__OperationShiftNumber__ifnull_cash_os_ShiftCloseAmount__0__as_ShiftCloseAmount__ifnull_coinCash_os_ShiftCloseAmount__0__as_ShiftCloseAmountCoin__ifnull_cash_os_OpenAmount__0__as_OpenAmount__ifnull_coinCash_os_OpenAmount__0__as_OpenAmountCoin__os_TengkalAmount__ls_FloatAmount__ifnull_SessionRecovery__0__as_SessionRecovery__ifnull_liaFlag__0_as_liaFlag__ifnull_RevalidationAmount__0__as_RevalidationAmount__ifnull_LiaValidAmount__0_as_LiaValidAmount__ifnull_iscashupdeclared__0_as_iscashupdeclared__ifnull_RetracementAmount__0_as_RetracementAmount__shiftstartdatetime__shiftenddatetime__OperationTypeID_FROM__select_os__ + currentTokenNo + " AND os.TCUserInfoID = " + loginInfo.UserID + " AND os.ShiftTokenNo > 0 AND os.OperationMonth = '" + getSelectedDate + "' AND os.ShiftID = " + Convert.ToInt32(recordValue[3]) + " AND os.PlazaID = " + currentPlazaID + " AND os.ProjectID = " + loginInfo.ProjectID + " order by os.ShiftStartDateTime DESC ").SetResultTransformer(Transformers.AliasToBean<ShowLaneOperationShift>());
                                                    IList<ShowLaneOperationShift> cashupOffline = offlineExistIsCheckTokenExist.List<ShowLaneOperationShift>();
                                                    // Copies the offline shift number and manual flag of
                                                    // the newest shift, by ShiftStartDateTime, onto the
                                                    // token header. An empty result throws at the index
                                                    // and rolls back.
                                                    session.CreateSQLQuery("UPDATE TAMSShiftTokenH SET OfflineShiftNo = '" + cashupOffline[0].OfflineShiftTokenNo + "', IsManual = " + cashupOffline[0].IsManiualShiftToken + " WHERE ShiftTokenNo = " + currentTokenNo + " AND ShiftID = " + cashupOffline[0].ShiftID + " AND UserInfoID =" + cashupOffline[0].TCUserInfoID + "  AND cast(TSTDateTime as date) = '" + getSelectedDate + "' AND PlazaID = " + currentPlazaID + " AND ProjectID = " + loginInfo.ProjectID).ExecuteUpdate();
                                                    // DLang.kbk is the format string here, filled with
                                                    // time, login id, shift, raw date segment and plaza.
                                                    sb.AppendLine().AppendFormat(DLang.kbk, DateTime.Now.ToString("HH:mm:ss.fff"), loginInfo.LoginID, cashupOffline[0].ShiftID, recordValue[4], currentPlazaID);
                                                }
                                                //check return exist
                                                ShiftTokenHeader findExistTokenReturn = session.Query<ShiftTokenHeader>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(currentPlazaID) && x.UserInfoID == loginInfo.UserID && x.ShiftTokenNo == currentTokenNo).FirstOrDefault();
                                                // Without any header for this token no return is
                                                // written, and control goes straight to the pending
                                                // return update below.
                                                if (findExistTokenReturn != null)
                                                {
                                                    // Adds the unreturned flag and the incharge token
                                                    // number taken from the header just found. A token
                                                    // already returned yields null here, which is what
                                                    // stops a repeat request from adding a second
                                                    // return.
                                                    ShiftTokenHeader tokenToReturn = session.Query<ShiftTokenHeader>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(currentPlazaID) && x.UserInfoID == loginInfo.UserID && x.IsShiftTokenReturn == 0 && x.ShiftTokenNo == currentTokenNo && x.ShiftInchargeTokenNo == findExistTokenReturn.ShiftInchargeTokenNo).FirstOrDefault();
                                                    if (tokenToReturn != null)
                                                    {
                                                        sb.AppendLine().AppendFormat("{0} [ process - token return ]", DateTime.Now.ToString("HH:mm:ss.fff"));
                                                        // Shift rows for this token, user, date, project and
                                                        // plaza, newest first; the first row supplies lane,
                                                        // operation shift number and offline shift number
                                                        // for the return.
                                                        IQuery isCheckExistTokenReturn = session.CreateSQLQuery(DLang.select_DISTINCT_os__ + currentTokenNo + " AND    os.TCUserInfoID = " + loginInfo.UserID + " AND os.OperationMonth = '" + getSelectedDate + "' AND os.ProjectID = " + loginInfo.ProjectID + " AND os.PlazaID = " + currentPlazaID + " ORDER BY os.ShiftStartDateTime DESC ").SetResultTransformer(Transformers.AliasToBean<ShowLaneOperationShift>());
                                                        IList<ShowLaneOperationShift> cashupOfflineForAvailability = isCheckExistTokenReturn.List<ShowLaneOperationShift>();
                                                        List<ShowLaneOperationShift> lstTokenExist = cashupOfflineForAvailability.ToList();
                                                        // No matching shift row means no return header is
                                                        // written and the token is not flagged as returned.
                                                        if (lstTokenExist.Count > 0)
                                                        {
                                                            // Back one second so that the header's AddedDate at
                                                            // 261 is the current time; the footer at 283 is
                                                            // stamped one second after it.
                                                            dtNow = DateTime.Now;
                                                            dtNow = dtNow.AddSeconds(-1);
                                                            //insert float for verify
                                                            SaveTokenReturnHeader oSTRH = new SaveTokenReturnHeader();
                                                            // Return header ids here come from
                                                            // HelperController.GetAutoIncrementNumber.
                                                            long? nTSTRHID = HelperController.GetAutoIncrementNumber(1);
                                                            // GetAutoIncrementNumber(1) is read once per return
                                                            // header; the same number is reused below as the
                                                            // prefix of the footer id.
                                                            oSTRH.TSTRHID = Convert.ToInt64(nTSTRHID);
                                                            // The en-US date text is parsed back with the
                                                            // current culture, so this round trip gives the
                                                            // intended date only while the two cultures read the
                                                            // format alike.
                                                            oSTRH.Date = Convert.ToDateTime(getSelectedDate);
                                                            oSTRH.ProjectID = loginInfo.ProjectID;
                                                            oSTRH.PlazaID = currentPlazaID;
                                                            oSTRH.CPlazaID = loginInfo.PlazaID;
                                                            oSTRH.ShiftTokenNo = findExistTokenReturn.ShiftTokenNo;
                                                            oSTRH.ShiftInchargeTokenNo = findExistTokenReturn.ShiftInchargeTokenNo;
                                                            // Every return header this method writes carries
                                                            // operation type 3 and return source C, in all three
                                                            // places one is created.
                                                            oSTRH.TAMSOperationTypeID = 3;
                                                            oSTRH.ShiftTokenRetFrom = "C";
                                                            // This replaces the CPlazaID set at 254; the stored
                                                            // value is the token header's plaza.
                                                            oSTRH.CPlazaID = findExistTokenReturn.PlazaID;
                                                            oSTRH.AddedBy = loginInfo.UserID;
                                                            oSTRH.AddedDate = dtNow.AddSeconds(1);
                                                            // OperationShiftNumber and OfflineShiftNo come from
                                                            // the newest shift row for this token.
                                                            oSTRH.OperationShiftNumber = lstTokenExist[0].OperationShiftNumber;
                                                            oSTRH.OfflineShiftNo = lstTokenExist[0].OfflineShiftTokenNo;
                                                            // Auto mode accepts its own return immediately, in
                                                            // the name of the parameter 23 user.
                                                            oSTRH.IsTokenAccept = 1;
                                                            oSTRH.ShiftTokenAcceptedBy = autoCashupAssignerName;
                                                            // Acceptance time is the current clock, separate
                                                            // from AddedDate, which is derived from dtNow.
                                                            oSTRH.ShiftTokenAcceptedDate = DateTime.Now;
                                                            oSTRH.UserInfoID = loginInfo.UserID;
                                                            oSTRH.ShiftID = Convert.ToInt32(recordValue[3]);
                                                            // Reads the same list as lstTokenExist, so the lane
                                                            // is the newest shift's lane.
                                                            oSTRH.LaneID = cashupOfflineForAvailability[0].LaneID;
                                                            oSTRH.TAMSSourceID = findExistTokenReturn.TAMSSourceID;
                                                            oSTRH.ShiftID = Convert.ToInt32(recordValue[3]);
                                                            // Save queues the insert in the session; the row
                                                            // reaches the database at the next flush or at
                                                            // Commit, and is discarded if the request ends in an
                                                            // alert or the catch.
                                                            session.Save(oSTRH);
                                                            // DLang.kbj is the format string, filled with time,
                                                            // token number and plaza.
                                                            sb.AppendLine().AppendFormat(DLang.kbj, DateTime.Now.ToString("HH:mm:ss.fff"), oSTRH.ShiftTokenNo, currentPlazaID);

                                                            // Reset to the current time, so the footer stamped
                                                            // below lands one second after it.
                                                            dtNow = DateTime.Now;
                                                            // With no default, approved and active denomination,
                                                            // the return header is still saved, just without a
                                                            // footer.
                                                            Denimination obj = session.Query<Denimination>().Where(x => x.IsDefault == 1 && x.IsApproved == 1 && x.Active == 1).FirstOrDefault();
                                                            if (obj != null)
                                                            {
                                                                SaveTokenReturnFooter SSTF = new SaveTokenReturnFooter();
                                                                dtNow = dtNow.AddSeconds(1);
                                                                SSTF.TSTRHID = oSTRH.TSTRHID;
                                                                // The footer id joins digits rather than adding
                                                                // them: header 121 with denomination ID 4 gives
                                                                // 1214.
                                                                SSTF.TSTRFID = Convert.ToInt64(nTSTRHID.ToString() + obj.ID.ToString());
                                                                SSTF.AddedDate = dtNow;
                                                                SSTF.ProjectID = loginInfo.ProjectID;
                                                                SSTF.PlazaID = currentPlazaID;
                                                                SSTF.DeniminationID = obj.ID;
                                                                SSTF.DenoShortDesc = obj.ShortName;
                                                                SSTF.CurrencyTypeID = obj.CurrencyTypeID;
                                                                SSTF.CurrencyType = obj.CurrencyType;
                                                                // The return is recorded with a single zero-count
                                                                // footer in the default denomination; no cash
                                                                // amounts are entered.
                                                                SSTF.Count = 0;
                                                                SSTF.LaneRetDenoValue = 0.000M;
                                                                session.Save(SSTF);
                                                                // Logs token number, plaza and the footer's
                                                                // denomination, count and value through the
                                                                // DLang.kbi format string.
                                                                sb.AppendLine().AppendFormat(DLang.kbi, DateTime.Now.ToString("HH:mm:ss.fff"), oSTRH.ShiftTokenNo, currentPlazaID, SSTF.DenoShortDesc, SSTF.Count, SSTF.LaneRetDenoValue);
                                                            }
                                                            //update token return
                                                            tokenToReturn.IsShiftTokenReturn = 1;
                                                            tokenToReturn.ModifyBy = loginInfo.UserID;
                                                            tokenToReturn.ModifyDate = DateTime.Now;
                                                            // Marks the token as used as well as returned, and
                                                            // records the newest shift's offline number and lane
                                                            // on the token header itself.
                                                            tokenToReturn.IsShiftTokenUsed = 1;
                                                            tokenToReturn.OfflineShiftNo = lstTokenExist[0].OfflineShiftTokenNo;
                                                            tokenToReturn.LaneID = lstTokenExist[0].LaneID;
                                                            tokenToReturn.ShiftTokenRetFrom = "C";
                                                            // Setting IsShiftTokenReturn to 1 takes this header
                                                            // out of the filter at 235, so a repeat request does
                                                            // not add a second return.
                                                            session.Update(tokenToReturn);
                                                        }
                                                    }
                                                }
                                                // Picks up return headers for this user, shift and
                                                // day that were stored with token number 0. It
                                                // stamps them with the current token, the login as
                                                // acceptor and accepted status. The LIKE prefix
                                                // matches any stored time whose text starts with the
                                                // selected date.
                                                updateQuery = "UPDATE tamsshifttokenreturnh SET ShiftTokenNo = " + currentTokenNo + ",ShiftTokenAcceptedBy = :acceptedBy, ShiftTokenAcceptedDate = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', IsTokenAccept = 1, CPlazaID = " + loginInfo.PlazaID + ", ModifyBy = " + loginInfo.UserID + ", ModifyDate = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'  WHERE ShiftTokenNo = 0  AND  TSTRDatetime like '" + getSelectedDate + "%' AND ShiftID = " + Convert.ToInt32(recordValue[3]) + " AND UserInfoID = " + loginInfo.UserID;
                                                // This copy filters by token number 0, date prefix,
                                                // shift and user only, with no plaza or project
                                                // condition. It writes the login's own plaza as
                                                // CPlazaID and the login id as acceptor through a
                                                // bound parameter.
                                                session.CreateSQLQuery(updateQuery).SetParameter("acceptedBy", loginInfo.LoginID).ExecuteUpdate();
                                                sb.Append("\n save/update float return header .  Float already exist.");
                                                sb.AppendLine().AppendFormat("{0} process - Shift token accepted.] ", DateTime.Now.ToString("HH:mm:ss.fff"));
                                            }
                                            else
                                            {
                                                // Any user's token on this plaza, shift and date
                                                // counts here. The first one's TokenAssignerID picks
                                                // whose token the new one is cut from.
                                                List<ShiftTokenHeader> findAvailableShiftToken = session.Query<ShiftTokenHeader>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(currentPlazaID) && x.ShiftID == Convert.ToInt32(recordValue[3]) && x.Date == Convert.ToDateTime(getSelectedDate)).ToList();
                                                if (findAvailableShiftToken.Count > 0)
                                                {
                                                    // Looks up the assigner's own header on the same
                                                    // plaza, shift and date, keyed by the
                                                    // TokenAssignerID of the first header found; that
                                                    // header supplies the batch and incharge numbers for
                                                    // the new token.
                                                    ShiftTokenHeader assignerToken = session.Query<ShiftTokenHeader>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(currentPlazaID) && x.ShiftID == Convert.ToInt32(recordValue[3]) && x.Date == Convert.ToDateTime(getSelectedDate) && x.UserInfoID == findAvailableShiftToken[0].TokenAssignerID).FirstOrDefault();
                                                    // If the assigner has no token that day, no new
                                                    // token is issued. The shift is still closed at 371,
                                                    // and the later lookups find nothing.
                                                    if (assignerToken != null)
                                                    {
                                                        // Plaza-wide maximum across every date and shift,
                                                        // read before the new header is saved so the new
                                                        // number is one above anything already stored.
                                                        long? maxShiftTokenNo = session.Query<ShiftTokenHeader>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(currentPlazaID)).Max(x => (long?)x.ShiftTokenNo);
                                                        ShiftTokenHeader newToken = new ShiftTokenHeader();
                                                        // TSTHID comes from the counter and is independent
                                                        // of the token number; the same value prefixes the
                                                        // footer id below.
                                                        long nTSTHID = HelperController.GetAutoIncrementNumber(1);
                                                        // With no tokens for the plaza, Max yields null,
                                                        // Convert.ToInt64 turns it into 0, and the first
                                                        // number issued is 1. Example: a highest token of 57
                                                        // gives 58. TSTHID at 322 comes from a separate
                                                        // source.
                                                        maxShiftTokenNo = maxShiftTokenNo == 0 ? 1 : Convert.ToInt64(maxShiftTokenNo) + 1;
                                                        newToken.TSTHID = Convert.ToInt64(nTSTHID);
                                                        newToken.ProjectID = loginInfo.ProjectID;
                                                        newToken.PlazaID = currentPlazaID;
                                                        newToken.CPlazaID = loginInfo.PlazaID;
                                                        newToken.Date = Convert.ToDateTime(getSelectedDate);
                                                        newToken.Date = Convert.ToDateTime(getSelectedDate);
                                                        // Source 3 and operation type 1 are also the values
                                                        // used for both tokens created in the chain path.
                                                        newToken.TAMSSourceID = 3;
                                                        newToken.TAMSOperationTypeID = 1;
                                                        // The new token inherits the assigner's BTransNo and
                                                        // ShiftInchargeTokenNo, so it is tied to the same
                                                        // cash batch and incharge token. Only ShiftTokenNo
                                                        // and ownership are new.
                                                        newToken.BTransNo = assignerToken.BTransNo;
                                                        newToken.IsManual = 0;
                                                        // Owned by the logged-in user and assigned by the
                                                        // assigner, so the new token sits under the
                                                        // assigner's incharge token.
                                                        newToken.UserInfoID = loginInfo.UserID;
                                                        newToken.UserId = loginInfo.LoginID;
                                                        newToken.TokenAssignerID = assignerToken.UserInfoID;
                                                        newToken.ShiftInchargeTokenNo = assignerToken.ShiftInchargeTokenNo;
                                                        newToken.ShiftTokenNo = maxShiftTokenNo.Value;
                                                        newToken.ShiftID = Convert.ToInt32(recordValue[3]);
                                                        newToken.AddedBy = loginInfo.UserID;
                                                        newToken.AddedDate = DateTime.Now;
                                                        // Issued with a zero amount, in line with the
                                                        // zero-count footer written for it.
                                                        newToken.TokenAmount = 0;
                                                        // currentTokenNo must be updated before the lookup
                                                        // at 373 and the session write at 764, because both
                                                        // key on it.
                                                        currentTokenNo = Convert.ToInt64(maxShiftTokenNo);
                                                        session.Save(newToken);
                                                        sb.AppendLine().AppendFormat("{0} -TC added success with new token number] ", DateTime.Now.ToString("HH:mm:ss.fff"));
                                                        // FirstOrDefault here, so with several default,
                                                        // approved and active denominations the first one
                                                        // returned is used rather than failing.
                                                        Denimination denomination = session.Query<Denimination>().Where(x => x.IsDefault == 1 && x.IsApproved == 1 && x.Active == 1).FirstOrDefault();
                                                        if (denomination != null)
                                                        {
                                                            ShiftTokenFooter tokenFooter = new ShiftTokenFooter();
                                                            // Digits are joined, not added: TSTHID 9876 with
                                                            // denomination ID 3 gives footer id 98763.
                                                            string footerId = nTSTHID.ToString() + denomination.ID.ToString();
                                                            // dtNow was set one second before the request began
                                                            // its database work and has not moved on this path,
                                                            // so this footer is stamped at about the request's
                                                            // start, not at the time of the save.
                                                            dtNow = dtNow.AddSeconds(1);
                                                            tokenFooter.TSTHID = newToken.TSTHID;
                                                            tokenFooter.TSTFID = Convert.ToInt64(footerId);
                                                            tokenFooter.AddedDate = dtNow;
                                                            tokenFooter.ProjectID = loginInfo.ProjectID;
                                                            tokenFooter.PlazaID = currentPlazaID;
                                                            tokenFooter.DeniminationID = denomination.ID;
                                                            tokenFooter.DenoShortDesc = denomination.ShortName;
                                                            tokenFooter.CurrencyTypeID = denomination.CurrencyTypeID;
                                                            tokenFooter.CurrencyType = denomination.CurrencyType;
                                                            tokenFooter.Count = 0;
                                                            tokenFooter.DenomAmt = 0;
                                                            session.Save(tokenFooter);
                                                        }
                                                        else
                                                        {
                                                            sb.AppendLine().AppendFormat("{0} -Cound not found default denomination ] ", DateTime.Now.ToString("HH:mm:ss.fff"));
                                                            // Returning here abandons newToken, saved at 344,
                                                            // along with every other write, because Commit is
                                                            // never reached. The return paths at 276 and the
                                                            // chain path at 598 instead carry on without a
                                                            // footer.
                                                            return "{\"status\": \"alert\", \"Message\":\"Could not found default denomination. \"}";
                                                        }
                                                    }
                                                    // Runs whether or not a new token was issued, with
                                                    // the plaza from segment 1 as in the other branches.
                                                    SiftCloseUser(loginInfo.ProjectID, Convert.ToInt32(recordValue[1]), Convert.ToInt32(recordValue[7]), Convert.ToInt32(recordValue[3]), Convert.ToDateTime(getSelectedDate), session);
                                                    sb.AppendLine().AppendFormat("{0} -process complete for shift close. When token not exist for this user ]", DateTime.Now.ToString("HH:mm:ss.fff"));
                                                    // This finds newToken only once its pending insert
                                                    // has reached the database. If no header matches,
                                                    // verifiedTokenNo stays 0 and LaneOperationShift is
                                                    // not linked.
                                                    IQuery newTokenQuery = session.CreateSQLQuery("SELECT * from TAMSShiftTokenH WHERE ShiftTokenNo = " + currentTokenNo + " AND  TSTDateTime = '" + getSelectedDate + "' AND UserInfoID = '" + loginInfo.UserID + "' AND ShiftID = '" + Convert.ToInt32(recordValue[3]) + "' AND ProjectID = " + loginInfo.ProjectID + " AND PlazaID = " + currentPlazaID).SetResultTransformer(Transformers.AliasToBean<ShiftTokenHeader>());
                                                    IList<ShiftTokenHeader> lstNewToken = newTokenQuery.List<ShiftTokenHeader>();
                                                    List<ShiftTokenHeader> newTokenList = lstNewToken.ToList();
                                                    if (newTokenList.Count > 0)
                                                    {
                                                        verifiedTokenNo = newTokenList[0].ShiftTokenNo;
                                                        // Links every undeclared shift row of the login for
                                                        // this shift, date, project and plaza to the new
                                                        // token, with oUser as verifier; the verifier and
                                                        // login id go in as bound parameters.
                                                        session.CreateSQLQuery("update  LaneOperationShift set ShiftTokenNo = '" + newTokenList[0].ShiftTokenNo + "',ToenUserInfoID = " + oUser.ID + ", TokenVerifiedBy = :verifiedBy, VerifiedDateTime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE ifnull(IsCashupDeclared, 0) =0 AND TCUserID = :loginId  AND ShiftID = " + Convert.ToInt32(recordValue[3]) + " AND OperationMonth = '" + getSelectedDate + "' AND ProjectID = " + loginInfo.ProjectID + " AND PlazaID = " + currentPlazaID)
                                                            .SetParameter("verifiedBy", oUser.UserID)
                                                            .SetParameter("loginId", loginInfo.LoginID)
                                                            .ExecuteUpdate();
                                                        // Filters by user, positive token number and date
                                                        // only, newest shift first, with no shift, plaza or
                                                        // project condition appended. An empty result throws
                                                        // at the index below and the catch rolls everything
                                                        // back.
                                                        IQuery offlineShiftQuery = session.CreateSQLQuery(DLang.select_DISTINCT_TCUserID__os_ShiftTokenNo___o_OperationMonth__os_ShiftID_os_PlazaID__lts_OfflineShiftNo_as_OfflineShiftTokenNo__ls_LaneID__TCUserInfoID__IsManiualShiftToken__ls_LaneCode__ls_LaneName__OperationShiftNumber__ifnull_cash_os_ShiftCloseAmount__0__as_ShiftCloseAmount__ifnull_coinCash_os_ShiftCloseAmount__0__as_ShiftCloseAmountCoin__ifnull_cash_os_OpenAmount__0__as_OpenAmount__ifnull_coinCash_os_OpenAmount__0__as_OpenAmountCoin__os_TengkalAmount__ls_FloatAmount__ifnull_SessionRecovery__0__as_SessionRecovery__ifnull_liaFlag__0_as_liaFlag__ifnull_RevalidationAmount__0__as_RevalidationAmount__ifnull_LiaValidAmount__0_as_LiaValidAmount__ifnull_iscashupdeclared__0_as_iscashupdeclared__ifnull_RetracementAmount__0_as_RetracementAmount__shiftstartdatetime__shiftenddatetime__OperationTypeID_FROM__select_re__ + loginInfo.UserID + "' AND os.ShiftTokenNo > 0 AND os.OperationMonth = '" + getSelectedDate + "' order by os.ShiftStartDateTime DESC ").SetResultTransformer(Transformers.AliasToBean<ShowLaneOperationShift>());
                                                        IList<ShowLaneOperationShift> offlineShift = offlineShiftQuery.List<ShowLaneOperationShift>();
                                                        // Matches TSTDateTime against the bare date text and
                                                        // filters by shift and user, with no plaza or
                                                        // project condition; the offline number and manual
                                                        // flag come from the newest shift row.
                                                        updateQuery = "UPDATE TAMSShiftTokenH SET OfflineShiftNo = '" + offlineShift[0].OfflineShiftTokenNo + "', IsManual = " + offlineShift[0].IsManiualShiftToken + " WHERE ShiftID = " + offlineShift[0].ShiftID + " AND UserInfoID =" + offlineShift[0].TCUserInfoID + "  AND TSTDateTime = '" + getSelectedDate + "'";
                                                        session.CreateSQLQuery(updateQuery).ExecuteUpdate();
                                                        sb.Append("\n Float verified . When float not exist.");
                                                    }
                                                    // SingleOrDefault throws if two unreturned headers
                                                    // match; the catch then rolls everything back.
                                                    ShiftTokenHeader findExistTokenReturn = session.Query<ShiftTokenHeader>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(currentPlazaID) && x.UserInfoID == loginInfo.UserID && x.IsShiftTokenReturn == 0 && x.Date == Convert.ToDateTime(getSelectedDate) && x.ShiftID == Convert.ToInt32(recordValue[3]) && x.ShiftTokenNo == currentTokenNo).SingleOrDefault();
                                                    if (findExistTokenReturn != null)
                                                    {
                                                        // Looks up the same unreturned header again by
                                                        // number and incharge token, without the date and
                                                        // shift filters; SingleOrDefault throws when more
                                                        // than one matches.
                                                        ShiftTokenHeader tokenToReturn = session.Query<ShiftTokenHeader>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(currentPlazaID) && x.UserInfoID == loginInfo.UserID && x.IsShiftTokenReturn == 0 && x.ShiftTokenNo == findExistTokenReturn.ShiftTokenNo && x.ShiftInchargeTokenNo == findExistTokenReturn.ShiftInchargeTokenNo).SingleOrDefault();
                                                        if (tokenToReturn != null)
                                                        {
                                                            // DLang.grb is followed by user, token number and
                                                            // date filters, newest shift first; the first row
                                                            // supplies lane and shift numbers.
                                                            IQuery isCheckExistTokenReturn = session.CreateSQLQuery(DLang.grb + loginInfo.UserID + " AND os.ShiftTokenNo = " + findExistTokenReturn.ShiftTokenNo + " AND os.OperationMonth = '" + getSelectedDate + "' order by os.ShiftStartDateTime DESC ").SetResultTransformer(Transformers.AliasToBean<ShowLaneOperationShift>());
                                                            IList<ShowLaneOperationShift> cashupOfflineForAvailability = isCheckExistTokenReturn.List<ShowLaneOperationShift>();
                                                            List<ShowLaneOperationShift> lstTokenExist = cashupOfflineForAvailability.ToList();
                                                            if (lstTokenExist.Count > 0)
                                                            {
                                                                dtNow = DateTime.Now;
                                                                dtNow = dtNow.AddSeconds(-1);
                                                                //insert float for verify
                                                                SaveTokenReturnHeader oSTRH = new SaveTokenReturnHeader();
                                                                // Here the return header id comes from
                                                                // HelperController.GetAutoIncrementNumber, as at
                                                                // 248.
                                                                long nTSTRHID = HelperController.GetAutoIncrementNumber(1);
                                                                oSTRH.TSTRHID = Convert.ToInt64(nTSTRHID);
                                                                oSTRH.Date = Convert.ToDateTime(getSelectedDate);
                                                                oSTRH.ProjectID = loginInfo.ProjectID;
                                                                oSTRH.PlazaID = currentPlazaID;
                                                                oSTRH.CPlazaID = loginInfo.PlazaID;
                                                                oSTRH.ShiftTokenNo = findExistTokenReturn.ShiftTokenNo;
                                                                oSTRH.ShiftInchargeTokenNo = findExistTokenReturn.ShiftInchargeTokenNo;
                                                                oSTRH.TAMSOperationTypeID = 3;
                                                                oSTRH.ShiftTokenRetFrom = "C";
                                                                oSTRH.CPlazaID = findExistTokenReturn.PlazaID;
                                                                oSTRH.AddedBy = loginInfo.UserID;
                                                                // AddedDate lands on the current time, because dtNow
                                                                // was moved one second back just above.
                                                                oSTRH.AddedDate = dtNow.AddSeconds(1);
                                                                oSTRH.OperationShiftNumber = lstTokenExist[0].OperationShiftNumber;
                                                                oSTRH.OfflineShiftNo = lstTokenExist[0].OfflineShiftTokenNo;
                                                                oSTRH.IsTokenAccept = 1;
                                                                // The acceptor is the UserID of the parameter 23
                                                                // user, which is null when no user carries that
                                                                // configured id.
                                                                oSTRH.ShiftTokenAcceptedBy = autoCashupAssignerName;
                                                                oSTRH.ShiftTokenAcceptedDate = DateTime.Now;
                                                                oSTRH.UserInfoID = loginInfo.UserID;
                                                                oSTRH.LaneID = lstTokenExist[0].LaneID;
                                                                oSTRH.ShiftID = Convert.ToInt32(recordValue[3]);
                                                                oSTRH.TAMSSourceID = findExistTokenReturn.TAMSSourceID;
                                                                session.Save(oSTRH);
                                                                sb.Append("\n TC float return. When float not exist.");
                                                                dtNow = DateTime.Now;
                                                                // With no default denomination the footer is
                                                                // skipped, but the return header already saved stays
                                                                // in the transaction.
                                                                Denimination obj = session.Query<Denimination>().Where(x => x.IsDefault == 1 && x.IsApproved == 1 && x.Active == 1).FirstOrDefault();
                                                                if (obj != null)
                                                                {
                                                                    SaveTokenReturnFooter SSTF = new SaveTokenReturnFooter();
                                                                    dtNow = dtNow.AddSeconds(1);
                                                                    SSTF.TSTRHID = oSTRH.TSTRHID;
                                                                    // Digits are joined: return header 730 with
                                                                    // denomination ID 12 gives footer id 73012.
                                                                    SSTF.TSTRFID = Convert.ToInt64(nTSTRHID.ToString() + obj.ID.ToString());
                                                                    SSTF.AddedDate = dtNow;
                                                                    SSTF.ProjectID = loginInfo.ProjectID;
                                                                    SSTF.PlazaID = currentPlazaID;
                                                                    SSTF.DeniminationID = obj.ID;
                                                                    SSTF.DenoShortDesc = obj.ShortName;
                                                                    SSTF.CurrencyTypeID = obj.CurrencyTypeID;
                                                                    SSTF.CurrencyType = obj.CurrencyType;
                                                                    SSTF.Count = 0;
                                                                    SSTF.LaneRetDenoValue = 0.000M;
                                                                    session.Save(SSTF);
                                                                }
                                                                //update token return
                                                                tokenToReturn.IsShiftTokenReturn = 1;
                                                                tokenToReturn.ModifyBy = loginInfo.UserID;
                                                                tokenToReturn.ModifyDate = DateTime.Now;
                                                                tokenToReturn.IsShiftTokenUsed = 1;
                                                                tokenToReturn.OfflineShiftNo = lstTokenExist[0].OfflineShiftTokenNo;
                                                                tokenToReturn.LaneID = lstTokenExist[0].LaneID;
                                                                tokenToReturn.ShiftTokenRetFrom = "C";
                                                                session.Update(tokenToReturn);
                                                            }
                                                        }
                                                    }
                                                    // verifiedTokenNo is 0 when no header was found at
                                                    // 376; the matched rows then keep token number 0 but
                                                    // are still marked accepted.
                                                    session.CreateSQLQuery("UPDATE tamsshifttokenreturnh SET ShiftTokenNo = " + verifiedTokenNo + ",ShiftTokenAcceptedBy = :acceptedBy, ShiftTokenAcceptedDate = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', IsTokenAccept = 1, CPlazaID = " + loginInfo.PlazaID + ", ModifyBy = " + loginInfo.UserID + ", ModifyDate = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE ShiftTokenNo = 0 AND  TSTRDatetime like '" + getSelectedDate + "%' AND ShiftID = " + Convert.ToInt32(recordValue[3]) + " AND UserInfoID = " + loginInfo.UserID + " AND PlazaID = " + currentPlazaID + " AND ProjectID = " + loginInfo.ProjectID)
                                                        .SetParameter("acceptedBy", loginInfo.LoginID)
                                                        .ExecuteUpdate();
                                                    sb.Append("\n save/update token return header . When token not exist.");
                                                }
                                                else
                                                {
                                                    // A plaza-level cash header is created only when
                                                    // none with TAMSSourceID 1 exists for the project
                                                    // and plaza. It carries no shift and a zero total.
                                                    CashProcessHeader existingPlazaCash = session.Query<CashProcessHeader>().Where(x => x.ProjectID == loginInfo.ProjectID && x.PlazaID == currentPlazaID && x.TAMSSourceID == 1).FirstOrDefault();
                                                    // At most one plaza cash header with source 1 is
                                                    // created per project and plaza; this check has no
                                                    // date or shift condition, so an existing one from
                                                    // any day is reused.
                                                    if (existingPlazaCash == null)
                                                    {
                                                        CashProcessHeader plazaCash = new CashProcessHeader();
                                                        // The counter value becomes the batch number and,
                                                        // with the denomination id appended, the footer id.
                                                        long nBTransNo = HelperController.GetAutoIncrementNumber(1);
                                                        plazaCash.ProjectID = loginInfo.ProjectID;
                                                        plazaCash.PlazaID = currentPlazaID;
                                                        plazaCash.BTransNo = Convert.ToInt64(nBTransNo);
                                                        plazaCash.TAMSSourceID = 1;
                                                        plazaCash.IsManual = 1;
                                                        plazaCash.BankID = 0;
                                                        plazaCash.IsShiftTokenAssigned = 0;
                                                        // Created with a zero total, no shift and no bank,
                                                        // with oUser recorded as the vault user.
                                                        plazaCash.TotalAmount = 0;
                                                        plazaCash.CPlazaID = loginInfo.UserID;
                                                        plazaCash.AddedBy = loginInfo.UserID;
                                                        plazaCash.AddedDate = DateTime.Now;
                                                        plazaCash.BTransDate = Convert.ToDateTime(getSelectedDate);
                                                        plazaCash.VaultUserInfoID = oUser.ID;
                                                        plazaCash.VaultUserID = oUser.UserID;
                                                        session.Save(plazaCash);
                                                        sb.AppendLine().AppendFormat("{0} -update record in cash on plaza . When system running in auto process ]", DateTime.Now.ToString("HH:mm:ss.fff"));
                                                        // A footer is added only when none already carries
                                                        // the batch number just issued.
                                                        CashProcessFooter existingPlazaCashFooter = session.Query<CashProcessFooter>().Where(x => x.ProjectID == loginInfo.ProjectID && x.PlazaID == currentPlazaID && x.BTransNo == plazaCash.BTransNo).FirstOrDefault();
                                                        if (existingPlazaCashFooter == null)
                                                        {
                                                            // Moved one second back and then forward before use,
                                                            // so the footer is stamped with the current time.
                                                            dtNow = DateTime.Now.AddSeconds(-1);
                                                            Denimination plazaDenomination = session.Query<Denimination>().Where(x => x.IsDefault == 1 && x.IsApproved == 1 && x.Active == 1).FirstOrDefault();
                                                            if (plazaDenomination != null)
                                                            {
                                                                CashProcessFooter plazaCashFooter = new CashProcessFooter();
                                                                // Example: batch number 300 with denomination ID 2
                                                                // gives footer id 3002.
                                                                string footerId = nBTransNo.ToString() + plazaDenomination.ID.ToString();
                                                                dtNow = dtNow.AddSeconds(1);
                                                                plazaCashFooter.BTransNo = plazaCash.BTransNo;
                                                                plazaCashFooter.BTransFID = Convert.ToInt64(footerId);
                                                                plazaCashFooter.AddedDate = dtNow;
                                                                plazaCashFooter.ProjectID = loginInfo.ProjectID;
                                                                plazaCashFooter.PlazaID = currentPlazaID;
                                                                plazaCashFooter.DeniminationID = plazaDenomination.ID;
                                                                plazaCashFooter.DenoShortDesc = plazaDenomination.ShortName;
                                                                plazaCashFooter.CurrencyTypeID = plazaDenomination.CurrencyTypeID;
                                                                plazaCashFooter.CurrencyType = plazaDenomination.CurrencyType;
                                                                plazaCashFooter.Count = 0;
                                                                plazaCashFooter.Amount = 0;
                                                                session.Save(plazaCashFooter);
                                                                sb.Append("\n update record in cash on plaza footer . When system in 0 process");
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // An existing plaza header is only noted in the
                                                        // trail; it is not changed.
                                                        sb.AppendLine().AppendFormat("{0} -record exist in cash on plaza . When system running in auto process ]", DateTime.Now.ToString("HH:mm:ss.fff"));
                                                    }
                                                    // One vault cash header per project, plaza, shift
                                                    // and date; an existing one is reused and only
                                                    // logged.
                                                    CashProcessHeader existingVaultUser = session.Query<CashProcessHeader>().Where(x => x.ProjectID == loginInfo.ProjectID && x.PlazaID == currentPlazaID && x.TAMSSourceID == 3 && x.ShiftID == Convert.ToInt32(recordValue[3]) && x.BTransDate == Convert.ToDateTime(getSelectedDate)).FirstOrDefault();
                                                    if (existingVaultUser == null)
                                                    {
                                                        CashProcessHeader newVaultUser = new CashProcessHeader();
                                                        // A separate counter read from the plaza header's,
                                                        // so the plaza and vault batches get different
                                                        // numbers.
                                                        long nVaultBTransNo = HelperController.GetAutoIncrementNumber(1);
                                                        newVaultUser.ProjectID = loginInfo.ProjectID;
                                                        newVaultUser.PlazaID = currentPlazaID;
                                                        newVaultUser.BTransNo = Convert.ToInt64(nVaultBTransNo);
                                                        newVaultUser.TAMSSourceID = 3;
                                                        newVaultUser.IsManual = 1;
                                                        newVaultUser.BankID = 0;
                                                        // ShiftID and BTransDate are the fields the vault
                                                        // lookups match on, tying this header to the
                                                        // request's shift and date.
                                                        newVaultUser.ShiftID = Convert.ToInt32(recordValue[3]);
                                                        newVaultUser.BTransDate = Convert.ToDateTime(getSelectedDate);
                                                        // oUser becomes the vault user; the incharge token
                                                        // later copies these two fields as its owner and
                                                        // assigner.
                                                        newVaultUser.VaultUserID = oUser.UserID;
                                                        newVaultUser.VaultUserInfoID = oUser.ID;
                                                        newVaultUser.IsShiftTokenAssigned = 0;
                                                        newVaultUser.TotalAmount = 0;
                                                        newVaultUser.CPlazaID = loginInfo.UserID;
                                                        newVaultUser.AddedBy = loginInfo.UserID;
                                                        newVaultUser.AddedDate = DateTime.Now;
                                                        session.Save(newVaultUser);
                                                        sb.AppendLine().AppendFormat("{0} -save record for vault process . When system running in auto process ]", DateTime.Now.ToString("HH:mm:ss.fff"));
                                                        CashProcessFooter existingVaultFooter = session.Query<CashProcessFooter>().Where(x => x.ProjectID == loginInfo.ProjectID && x.PlazaID == currentPlazaID && x.BTransNo == newVaultUser.BTransNo).FirstOrDefault();
                                                        if (existingVaultFooter == null)
                                                        {
                                                            dtNow = DateTime.Now.AddSeconds(-1);
                                                            Denimination vaultDenomination = session.Query<Denimination>().Where(x => x.IsDefault == 1 && x.IsApproved == 1 && x.Active == 1).FirstOrDefault();
                                                            if (vaultDenomination != null)
                                                            {
                                                                CashProcessFooter vaultFooter = new CashProcessFooter();
                                                                // Example: vault batch 301 with denomination ID 2
                                                                // gives footer id 3012.
                                                                string footerId = nVaultBTransNo.ToString() + vaultDenomination.ID.ToString();
                                                                dtNow = dtNow.AddSeconds(1);
                                                                vaultFooter.BTransNo = newVaultUser.BTransNo;
                                                                vaultFooter.BTransFID = Convert.ToInt64(footerId);
                                                                vaultFooter.AddedDate = dtNow;
                                                                vaultFooter.ProjectID = loginInfo.ProjectID;
                                                                vaultFooter.PlazaID = currentPlazaID;
                                                                vaultFooter.DeniminationID = vaultDenomination.ID;
                                                                vaultFooter.DenoShortDesc = vaultDenomination.ShortName;
                                                                vaultFooter.CurrencyTypeID = vaultDenomination.CurrencyTypeID;
                                                                vaultFooter.CurrencyType = vaultDenomination.CurrencyType;
                                                                vaultFooter.Count = 0;
                                                                vaultFooter.Amount = 0;
                                                                session.Save(vaultFooter);
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        sb.AppendLine().AppendFormat("{0} [ already exist vault user . When system running in auto process ]", DateTime.Now.ToString("HH:mm:ss.fff"));
                                                    }
                                                    // Both headers are filled below. The incharge one is
                                                    // saved first and passes its batch, owner and
                                                    // numbers on to the collector token.
                                                    ShiftTokenHeader tcToken = new ShiftTokenHeader();
                                                    ShiftTokenHeader inchargeToken = new ShiftTokenHeader();
                                                    // Incharge token numbers are kept per project and
                                                    // plaza, separately from ShiftTokenNo.
                                                    int? maxInchargeTokenNo = session.Query<ShiftTokenHeader>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(currentPlazaID)).Max(x => (int?)x.ShiftInchargeTokenNo);
                                                    // Read before either new header is saved. With no
                                                    // headers yet for the plaza, Max returns null, null
                                                    // plus one stays null, and Convert.ToInt64 turns it
                                                    // into 0, so the incharge token is numbered 0; the
                                                    // collector token below then gets 1, and the later
                                                    // adjustment of maxShiftTokenNo gives 1 as well. The
                                                    // incharge maximum follows the same path through
                                                    // Convert.ToInt32.
                                                    long? maxShiftTokenNo = session.Query<ShiftTokenHeader>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(currentPlazaID)).Max(x => (long?)x.ShiftTokenNo);
                                                    // SingleOrDefault throws when more than one cash
                                                    // header matches project, plaza, shift and date, and
                                                    // a null result fails at 583; both end in the catch
                                                    // and roll everything back. The header saved at 537
                                                    // is found here only once its pending insert has
                                                    // reached the database, which NHibernate's default
                                                    // auto flush mode provides before a LINQ query over
                                                    // the same entity.
                                                    CashProcessHeader vaultCash = session.Query<CashProcessHeader>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(currentPlazaID) && x.ShiftID == Convert.ToInt32(recordValue[3]) && x.BTransDate == Convert.ToDateTime(getSelectedDate)).SingleOrDefault();
                                                    // Identifiers for both new headers come from one
                                                    // counter read. Example: a counter value of 500
                                                    // gives the incharge token TSTHID 501 and the
                                                    // collector token TSTHID 503.
                                                    long nTSTHID = HelperController.GetAutoIncrementNumber(1) + 1;
                                                    // Token numbers are kept per project and plaza, not
                                                    // per shift. Example: a highest existing token of 41
                                                    // gives the incharge token 42, and the collector
                                                    // token below takes 43. A highest value of 0
                                                    // restarts at 1.
                                                    maxShiftTokenNo = maxShiftTokenNo == 0 ? 1 : Convert.ToInt64(maxShiftTokenNo + 1);
                                                    // Example: a highest incharge token of 9 gives 10.
                                                    maxInchargeTokenNo = maxInchargeTokenNo == 0 ? 1 : Convert.ToInt32(maxInchargeTokenNo + 1);
                                                    // TSTHID is the counter read plus one; the collector
                                                    // token takes the counter plus three.
                                                    inchargeToken.TSTHID = Convert.ToInt64(nTSTHID);
                                                    inchargeToken.ProjectID = loginInfo.ProjectID;
                                                    inchargeToken.PlazaID = currentPlazaID;
                                                    inchargeToken.CPlazaID = loginInfo.PlazaID;
                                                    inchargeToken.Date = Convert.ToDateTime(getSelectedDate);
                                                    inchargeToken.TAMSSourceID = 3;
                                                    inchargeToken.TAMSOperationTypeID = 1;
                                                    // Links the incharge token to the vault cash batch;
                                                    // the collector token copies this BTransNo at 626.
                                                    inchargeToken.BTransNo = vaultCash.BTransNo;
                                                    inchargeToken.IsManual = 0;
                                                    // The incharge token belongs to the vault user
                                                    // recorded on the vault cash header and is assigned
                                                    // by that same user. The collector token at 630 is
                                                    // then assigned by this user, giving the chain vault
                                                    // user, incharge token, collector token.
                                                    inchargeToken.UserInfoID = vaultCash.VaultUserInfoID;
                                                    inchargeToken.UserId = vaultCash.VaultUserID;
                                                    inchargeToken.TokenAssignerID = vaultCash.VaultUserInfoID;
                                                    // The incharge number comes from its own maximum;
                                                    // the collector token copies it, so both share one
                                                    // incharge number.
                                                    inchargeToken.ShiftInchargeTokenNo = maxInchargeTokenNo.Value;
                                                    inchargeToken.ShiftTokenNo = maxShiftTokenNo.Value;
                                                    inchargeToken.ShiftID = Convert.ToInt32(recordValue[3]);
                                                    inchargeToken.AddedBy = loginInfo.UserID;
                                                    inchargeToken.AddedDate = DateTime.Now;
                                                    inchargeToken.TokenAmount = 0;
                                                    session.Save(inchargeToken);
                                                    // The incharge token's number stands as the verified
                                                    // token until a collector header is found further
                                                    // down.
                                                    verifiedTokenNo = inchargeToken.ShiftTokenNo;
                                                    sb.AppendLine().AppendFormat("{0} assign token to shift incharge . When system running in auto process ]", DateTime.Now.ToString("HH:mm:ss.fff"));
                                                    // Both token footers below step dtNow forward one
                                                    // second each, so the incharge footer is stamped
                                                    // with the current time and the collector footer one
                                                    // second later.
                                                    dtNow = DateTime.Now.AddSeconds(-1);
                                                    // SingleOrDefault throws when more than one default,
                                                    // approved and active denomination exists, while the
                                                    // other lookups take the first. A null result lets
                                                    // both tokens be saved without footers.
                                                    Denimination defaultDenomination = session.Query<Denimination>().Where(x => x.IsDefault == 1 && x.IsApproved == 1 && x.Active == 1).SingleOrDefault();
                                                    if (defaultDenomination != null)
                                                    {
                                                        ShiftTokenFooter inchargeFooter = new ShiftTokenFooter();
                                                        // Same joining rule: with nTSTHID 501 and
                                                        // denomination ID 7, the footer id is 5017.
                                                        string footerId = nTSTHID.ToString() + defaultDenomination.ID.ToString();
                                                        dtNow = dtNow.AddSeconds(1);
                                                        inchargeFooter.TSTHID = inchargeToken.TSTHID;
                                                        inchargeFooter.TSTFID = Convert.ToInt64(footerId);
                                                        inchargeFooter.AddedDate = dtNow;
                                                        inchargeFooter.ProjectID = loginInfo.ProjectID;
                                                        inchargeFooter.PlazaID = currentPlazaID;
                                                        inchargeFooter.DeniminationID = defaultDenomination.ID;
                                                        inchargeFooter.DenoShortDesc = defaultDenomination.ShortName;
                                                        inchargeFooter.CurrencyTypeID = defaultDenomination.CurrencyTypeID;
                                                        inchargeFooter.CurrencyType = defaultDenomination.CurrencyType;
                                                        inchargeFooter.Count = 0;
                                                        inchargeFooter.DenomAmt = 0;
                                                        session.Save(inchargeFooter);
                                                    }
                                                    // Unless it is 0, maxShiftTokenNo now holds the
                                                    // collector token's number, the incharge number plus
                                                    // one. From here on it is the key used to find that
                                                    // token at 660 and 674, not the plaza maximum.
                                                    maxShiftTokenNo = maxShiftTokenNo == 0 ? 1 : Convert.ToInt64(inchargeToken.ShiftTokenNo) + 1;
                                                    tcToken.TSTHID = Convert.ToInt64(nTSTHID + 2);
                                                    tcToken.ProjectID = loginInfo.ProjectID;
                                                    tcToken.PlazaID = currentPlazaID;
                                                    tcToken.CPlazaID = loginInfo.PlazaID;
                                                    tcToken.Date = Convert.ToDateTime(getSelectedDate);
                                                    tcToken.Date = Convert.ToDateTime(getSelectedDate);
                                                    tcToken.TAMSSourceID = 3;
                                                    tcToken.TAMSOperationTypeID = 1;
                                                    // Shares the vault batch number through the incharge
                                                    // token.
                                                    tcToken.BTransNo = inchargeToken.BTransNo;
                                                    tcToken.IsManual = 0;
                                                    tcToken.UserInfoID = loginInfo.UserID;
                                                    tcToken.UserId = loginInfo.LoginID;
                                                    // Assigned by the incharge token's owner, the vault
                                                    // user, completing the chain from vault user to
                                                    // collector.
                                                    tcToken.TokenAssignerID = inchargeToken.UserInfoID;
                                                    tcToken.ShiftInchargeTokenNo = inchargeToken.ShiftInchargeTokenNo;
                                                    // The collector token number is the incharge number
                                                    // plus one. Example: incharge 42, collector 43.
                                                    tcToken.ShiftTokenNo = Convert.ToInt64(inchargeToken.ShiftTokenNo) + 1;
                                                    tcToken.ShiftID = Convert.ToInt32(recordValue[3]);
                                                    tcToken.AddedBy = loginInfo.UserID;
                                                    tcToken.AddedDate = DateTime.Now;
                                                    tcToken.TokenAmount = 0;
                                                    // currentTokenNo must match the collector token for
                                                    // the session write at 764.
                                                    currentTokenNo = Convert.ToInt64(inchargeToken.ShiftTokenNo) + 1;
                                                    session.Save(tcToken);
                                                    sb.AppendLine().AppendFormat("{0} assign token for TC . When system running in auto process ]", DateTime.Now.ToString("HH:mm:ss.fff"));
                                                    if (defaultDenomination != null)
                                                    {
                                                        ShiftTokenFooter tcFooter = new ShiftTokenFooter();
                                                        // Built from the collector TSTHID, the counter plus
                                                        // three: counter 500 with denomination ID 7 gives
                                                        // 503 and then footer id 5037.
                                                        string footerId = tcToken.TSTHID.ToString() + defaultDenomination.ID.ToString();
                                                        dtNow = dtNow.AddSeconds(1);
                                                        tcFooter.TSTHID = tcToken.TSTHID;
                                                        tcFooter.TSTFID = Convert.ToInt64(footerId);
                                                        tcFooter.AddedDate = dtNow;
                                                        tcFooter.ProjectID = loginInfo.ProjectID;
                                                        tcFooter.PlazaID = currentPlazaID;
                                                        tcFooter.DeniminationID = defaultDenomination.ID;
                                                        tcFooter.DenoShortDesc = defaultDenomination.ShortName;
                                                        tcFooter.CurrencyTypeID = defaultDenomination.CurrencyTypeID;
                                                        tcFooter.CurrencyType = defaultDenomination.CurrencyType;
                                                        tcFooter.Count = 0;
                                                        tcFooter.DenomAmt = 0;
                                                        session.Save(tcFooter);
                                                    }
                                                    // Closes the shift after both tokens are queued; the
                                                    // plaza again comes from segment 1.
                                                    SiftCloseUser(loginInfo.ProjectID, Convert.ToInt32(recordValue[1]), Convert.ToInt32(recordValue[7]), Convert.ToInt32(recordValue[3]), Convert.ToDateTime(getSelectedDate), session);
                                                    sb.AppendLine().AppendFormat("{0} [ Shift closed for TC . ]", DateTime.Now.ToString("HH:mm:ss.fff"));
                                                    // Finds the collector token by the number set at
                                                    // 617; the LIKE prefix accepts any time on the
                                                    // selected date.
                                                    IQuery tcTokenQuery = session.CreateSQLQuery("SELECT * from TAMSShiftTokenH where ShiftTokenNo = " + maxShiftTokenNo + " AND TSTDateTime LIKE '" + getSelectedDate + "%' AND UserInfoID = " + loginInfo.UserID + " AND ShiftID = " + Convert.ToInt32(recordValue[3]) + " AND ProjectID = " + loginInfo.ProjectID + " AND PlazaID = " + currentPlazaID).SetResultTransformer(Transformers.AliasToBean<ShiftTokenHeader>());
                                                    IList<ShiftTokenHeader> lstTcToken = tcTokenQuery.List<ShiftTokenHeader>();
                                                    List<ShiftTokenHeader> tcTokenList = lstTcToken.ToList();
                                                    // If the collector header is not found, no shift
                                                    // rows are linked and the offline update is skipped,
                                                    // but the return lookups still run.
                                                    if (tcTokenList.Count > 0)
                                                    {
                                                        // Links the login's undeclared shift rows for this
                                                        // shift, date, project and plaza to the collector
                                                        // token, verified by oUser.
                                                        session.CreateSQLQuery("update  LaneOperationShift set ShiftTokenNo = '" + tcTokenList[0].ShiftTokenNo + "',ToenUserInfoID = " + oUser.ID + ", TokenVerifiedBy = :verifiedBy, VerifiedDateTime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE ifnull(IsCashupDeclared, 0) = 0 AND TCUserID = :loginId  AND ShiftID = " + Convert.ToInt32(recordValue[3]) + " AND OperationMonth = '" + getSelectedDate + "' AND ProjectID = " + loginInfo.ProjectID + " AND PlazaID = " + currentPlazaID)
                                                            .SetParameter("verifiedBy", oUser.UserID)
                                                            .SetParameter("loginId", loginInfo.LoginID)
                                                            .ExecuteUpdate();
                                                        // Filters by user, positive token number, date,
                                                        // project and plaza, newest first; an empty result
                                                        // throws at the index below and rolls everything
                                                        // back.
                                                        IQuery tcOfflineShiftQuery = session.CreateSQLQuery(DLang.select_DISTINCT_TCUserID__os_ShiftTokenNo___o_OperationMonth__os_ShiftID_os_PlazaID__lts_OfflineShiftNo_as_OfflineShiftTokenNo__ls_LaneID__TCUserInfoID__IsManiualShiftToken__ls_LaneCode__ls_LaneName__OperationShiftNumber__ifnull_cash_os_ShiftCloseAmount__0__as_ShiftCloseAmount__ifnull_coinCash_os_ShiftCloseAmount__0__as_ShiftCloseAmountCoin__ifnull_cash_os_OpenAmount__0__as_OpenAmount__ifnull_coinCash_os_OpenAmount__0__as_OpenAmountCoin__os_TengkalAmount__ls_FloatAmount__ifnull_SessionRecovery__0__as_SessionRecovery__ifnull_liaFlag__0_as_liaFlag__ifnull_RevalidationAmount__0__as_RevalidationAmount__ifnull_LiaValidAmount__0_as_LiaValidAmount__ifnull_iscashupdeclared__0_as_iscashupdeclared__ifnull_RetracementAmount__0_as_RetracementAmount__shiftstartdatetime__shiftenddatetime__OperationTypeID_FROM__select_re__ + loginInfo.UserID + "' AND os.ShiftTokenNo > 0 AND os.OperationMonth = '" + getSelectedDate + "' AND os.ProjectID = " + loginInfo.ProjectID + " AND os.PlazaID = " + currentPlazaID + "  order by os.ShiftStartDateTime DESC ").SetResultTransformer(Transformers.AliasToBean<ShowLaneOperationShift>());
                                                        IList<ShowLaneOperationShift> tcOfflineShift = tcOfflineShiftQuery.List<ShowLaneOperationShift>();
                                                        // The date is rendered with a midnight time, so only
                                                        // headers stamped exactly at midnight of the
                                                        // selected date are updated.
                                                        session.CreateSQLQuery("UPDATE TAMSShiftTokenH SET OfflineShiftNo = '" + tcOfflineShift[0].OfflineShiftTokenNo + "', IsManual = " + tcOfflineShift[0].IsManiualShiftToken + " WHERE ShiftID = " + tcOfflineShift[0].ShiftID + " AND UserInfoID =" + tcOfflineShift[0].TCUserInfoID + "  AND TSTDateTime = '" + Convert.ToDateTime(getSelectedDate).ToString("yyyy-MM-dd HH:mm:ss") + "' AND ProjectID = " + loginInfo.ProjectID + " AND PlazaID = " + currentPlazaID).ExecuteUpdate();
                                                        sb.Append("\n update record in cash on plaza . When system in 0 process");
                                                    }
                                                    // DLang.phl is followed by the collector number and
                                                    // filters for an unreturned header of this user,
                                                    // project, plaza, shift and date.
                                                    IQuery existTokenReturnQuery = session.CreateSQLQuery(DLang.phl + maxShiftTokenNo + " AND sth.ProjectID = " + loginInfo.ProjectID + " AND sth.PlazaID =" + currentPlazaID + " AND sth.UserInfoID = " + loginInfo.UserID + " AND sth.IsShiftTokenReturn =0 AND   sth.TSTDateTime LIKE '" + getSelectedDate + "%' AND sth.ShiftID = " + Convert.ToInt32(recordValue[3])).SetResultTransformer(Transformers.AliasToBean<ShiftTokenHeader>());
                                                    IList<ShiftTokenHeader> findExistTokenReturn = existTokenReturnQuery.List<ShiftTokenHeader>();
                                                    if (findExistTokenReturn.Count > 0)
                                                    {
                                                        // verifiedTokenNo is overwritten with the header
                                                        // actually found, replacing the incharge number set
                                                        // at 595.
                                                        verifiedTokenNo = findExistTokenReturn[0].ShiftTokenNo;
                                                        // SingleOrDefault again throws when two unreturned
                                                        // headers share number and incharge token.
                                                        ShiftTokenHeader tokenToReturn = session.Query<ShiftTokenHeader>().Where(x => x.ProjectID.Equals(loginInfo.ProjectID) && x.PlazaID.Equals(currentPlazaID) && x.UserInfoID == loginInfo.UserID && x.IsShiftTokenReturn == 0 && x.ShiftTokenNo == findExistTokenReturn[0].ShiftTokenNo && x.ShiftInchargeTokenNo == findExistTokenReturn[0].ShiftInchargeTokenNo).SingleOrDefault();
                                                        if (tokenToReturn != null)
                                                        {
                                                            // DLang.pgy is followed by user, date, project and
                                                            // plaza filters; the newest shift supplies lane,
                                                            // operation shift number and offline number.
                                                            IQuery returnShiftQuery = session.CreateSQLQuery(DLang.pgy + loginInfo.UserID + "'  AND os.OperationMonth = '" + getSelectedDate + "' AND os.ProjectID = " + loginInfo.ProjectID + " AND os.PlazaID = " + currentPlazaID + " order by os.ShiftStartDateTime DESC ").SetResultTransformer(Transformers.AliasToBean<ShowLaneOperationShift>());
                                                            IList<ShowLaneOperationShift> returnShiftList = returnShiftQuery.List<ShowLaneOperationShift>();
                                                            if (returnShiftList.Count > 0)
                                                            {
                                                                dtNow = DateTime.Now.AddSeconds(-1);
                                                                SaveTokenReturnHeader oSTRH = new SaveTokenReturnHeader();
                                                                long nTSTRHID = HelperController.GetAutoIncrementNumber(1);
                                                                oSTRH.TSTRHID = Convert.ToInt64(nTSTRHID);
                                                                oSTRH.Date = Convert.ToDateTime(getSelectedDate);
                                                                oSTRH.ProjectID = loginInfo.ProjectID;
                                                                oSTRH.PlazaID = currentPlazaID;
                                                                oSTRH.CPlazaID = loginInfo.PlazaID;
                                                                oSTRH.ShiftTokenNo = findExistTokenReturn[0].ShiftTokenNo;
                                                                oSTRH.ShiftInchargeTokenNo = findExistTokenReturn[0].ShiftInchargeTokenNo;
                                                                oSTRH.TAMSOperationTypeID = 3;
                                                                oSTRH.ShiftTokenRetFrom = "C";
                                                                oSTRH.CPlazaID = findExistTokenReturn[0].PlazaID;
                                                                oSTRH.AddedBy = loginInfo.UserID;
                                                                oSTRH.AddedDate = dtNow.AddSeconds(1);
                                                                oSTRH.OperationShiftNumber = returnShiftList[0].OperationShiftNumber;
                                                                oSTRH.OfflineShiftNo = returnShiftList[0].OfflineShiftTokenNo;
                                                                oSTRH.IsTokenAccept = 1;
                                                                oSTRH.ShiftTokenAcceptedBy = autoCashupAssignerName;
                                                                oSTRH.ShiftTokenAcceptedDate = DateTime.Now;
                                                                oSTRH.UserInfoID = loginInfo.UserID;
                                                                oSTRH.LaneID = returnShiftList[0].LaneID;
                                                                oSTRH.ShiftID = Convert.ToInt32(recordValue[3]);
                                                                oSTRH.TAMSSourceID = findExistTokenReturn[0].TAMSSourceID;
                                                                session.Save(oSTRH);
                                                                sb.AppendLine().AppendFormat("{0} token  return for user ]", DateTime.Now.ToString("HH:mm:ss.fff"));
                                                                dtNow = DateTime.Now;
                                                                Denimination returnDenomination = session.Query<Denimination>().Where(x => x.IsDefault == 1 && x.IsApproved == 1 && x.Active == 1).FirstOrDefault();
                                                                if (returnDenomination != null)
                                                                {
                                                                    SaveTokenReturnFooter SSTF = new SaveTokenReturnFooter();
                                                                    dtNow = dtNow.AddSeconds(1);
                                                                    // Same joining rule as the other footers: return
                                                                    // header 812 with denomination ID 5 gives 8125.
                                                                    string footerId = nTSTRHID.ToString() + returnDenomination.ID.ToString();
                                                                    SSTF.TSTRHID = oSTRH.TSTRHID;
                                                                    SSTF.TSTRFID = Convert.ToInt64(footerId);
                                                                    SSTF.AddedDate = dtNow;
                                                                    SSTF.ProjectID = loginInfo.ProjectID;
                                                                    SSTF.PlazaID = currentPlazaID;
                                                                    SSTF.DeniminationID = returnDenomination.ID;
                                                                    SSTF.DenoShortDesc = returnDenomination.ShortName;
                                                                    SSTF.CurrencyTypeID = returnDenomination.CurrencyTypeID;
                                                                    SSTF.CurrencyType = returnDenomination.CurrencyType;
                                                                    SSTF.Count = 0;
                                                                    SSTF.LaneRetDenoValue = 0.000M;
                                                                    session.Save(SSTF);
                                                                    sb.Append("\n save float return footer . When system in 0 process");
                                                                }
                                                                //update token return
                                                                tokenToReturn.IsShiftTokenReturn = 1;
                                                                tokenToReturn.ModifyBy = loginInfo.UserID;
                                                                tokenToReturn.ModifyDate = DateTime.Now;
                                                                tokenToReturn.IsShiftTokenUsed = 1;
                                                                tokenToReturn.OfflineShiftNo = returnShiftList[0].OfflineShiftTokenNo;
                                                                tokenToReturn.LaneID = returnShiftList[0].LaneID;
                                                                tokenToReturn.ShiftTokenRetFrom = "C";
                                                                session.Update(tokenToReturn);
                                                                // verifiedTokenNo was just set at 678 from an
                                                                // existing header, so this alert fires only for a
                                                                // stored token number of 0, and it then discards all
                                                                // writes.
                                                                if (verifiedTokenNo == 0)
                                                                {
                                                                    return "{\"status\": \"alert\", \"Message\":\"Float number does not exist \"}";
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // This copy of the pending return update also
                                                    // filters by project and plaza. It writes
                                                    // verifiedTokenNo, which is the collector number
                                                    // when its header was found and otherwise the
                                                    // incharge number.
                                                    updateQuery = "UPDATE tamsshifttokenreturnh SET ShiftTokenNo = " + verifiedTokenNo + ",ShiftTokenAcceptedBy = :acceptedBy, ShiftTokenAcceptedDate = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', IsTokenAccept = 1, CPlazaID = " + loginInfo.PlazaID + ", ModifyBy = " + loginInfo.UserID + ", ModifyDate = '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' WHERE ShiftTokenNo = 0  AND  TSTRDatetime like '" + getSelectedDate + "%' AND ShiftID = " + Convert.ToInt32(recordValue[3]) + " AND UserInfoID = " + loginInfo.UserID + " AND ProjectID = " + loginInfo.ProjectID + " AND PlazaID = " + currentPlazaID;
                                                    session.CreateSQLQuery(updateQuery).SetParameter("acceptedBy", loginInfo.LoginID).ExecuteUpdate();
                                                    sb.AppendLine().AppendFormat("{0} update token return header. ", DateTime.Now.ToString("HH:mm:ss.fff"));
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // oUser was not found on the current plaza. Nothing has been
                                    // written at this point, so the alert leaves the database
                                    // unchanged.
                                    RalleLor.TMS.CommonLibrary.CommonLibrary.WriteLog(LogType.Error, "Cashup auto process", HttpContext.Session.GetString("UserInfo"), "Vault user not found in general parameter list", 1);
                                    return "{\"status\": \"alert\", \"Message\":\"Please assign user for system auto process. \"}";
                                }
                            }

                            // LoginInfo lives in the session as serialized JSON, so changing the
                            // object alone does not persist it and SetObjectAsJson must follow.
                            // Both run before Commit, so a commit that throws still leaves the new
                            // token number in the session while the database changes roll back.
                            loginInfo.TamsShiftTokenNo = currentTokenNo;
                            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
                            // This is the only Commit in the method. Every early alert return
                            // inside the try, including those at 368 and 744 that follow
                            // session.Save calls, leaves the transaction uncommitted. The manual
                            // branch at 780 never commits here either.
                            transaction.Commit();
                            // This success reply is also sent when the token branches wrote
                            // nothing, as when no open shift row or no assigner token was found.
                            returnString = "{\"status\": \"success\", \"Message\":\"done\"}";
                            sb.Append("\n -------- >> End  process----------->> ");
                            RalleLor.TMS.CommonLibrary.CommonLibrary.WriteLog(LogType.TC_CashupOnFloatPlaza, "Cashup auto process", HttpContext.Session.GetString("UserInfo"), sb.ToString(), 1);
                        }
                        else
                        {
                            // Reached for any DefaultValue other than "0", including null.
                            if (systemRunningMode.DefaultValue == null)
                            {
                                RalleLor.TMS.CommonLibrary.CommonLibrary.WriteLog(LogType.TC_CashupOnFloatPlaza, "Cashup auto process", HttpContext.Session.GetString("UserInfo"), "Could not found the system running mode", 1);
                                return "{\"status\": \"alert\", \"Message\":\"Could not found system running mode\"}";
                            }
                            else if (systemRunningMode.DefaultValue == "1")
                            {
                                // CheckCashupValidation receives the raw id and the shared
                                // session. On this path this method itself neither commits nor
                                // rolls back, so any change made through the session depends on
                                // what that method does with the transaction.
                                msg = CheckCashupValidation(id, session);
                                // "31" is the only value treated as success; any other string from
                                // CheckCashupValidation becomes the alert message as it stands.
                                if (msg == "31")
                                {
                                    // The success message here is ok with a trailing space, unlike
                                    // done on the auto path.
                                    returnString = "{\"status\": \"success\", \"Message\":\"ok \"}";
                                }
                                else
                                {
                                    // msg is placed between quotes as it stands, with a space
                                    // added after it.
                                    returnString = "{\"status\": \"alert\", \"Message\":\"" + msg + " \"}";
                                }
                            }
                            else
                            {
                                RalleLor.TMS.CommonLibrary.CommonLibrary.WriteLog(LogType.TC_CashupOnFloatPlaza, "Cashup auto process", HttpContext.Session.GetString("UserInfo"), "System running mode is invalid", 1);
                                return "{\"status\": \"alert\", \"Message\":\"Please check system running mode\"}";
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Every exception ends here, including index and null failures from
                        // missing rows or parameters. All writes roll back, and the caller sees
                        // only a generic retry message, while the log keeps the trace and the
                        // detail.
                        transaction.Rollback();
                        // The log receives the step trail from sb followed by the full exception
                        // text, so the point of failure can be read from the last trail line.
                        RalleLor.TMS.CommonLibrary.CommonLibrary.WriteLog(LogType.Error, "Cashup auto process", HttpContext.Session.GetString("UserInfo"), sb.ToString() + ex.ToString(), 1);
                        returnString = "{\"status\": \"alert\", \"Message\":\"Please try later. \"}";
                    }
                    finally
                    { 
                        // Runs on every exit from the try, including the early alert returns.
                        session.Close();
                    }
                }

            }
            // Reached after the auto success, the manual mode path or the catch, and returns
            // whatever string they set.
            return returnString;
        }

    }
}
