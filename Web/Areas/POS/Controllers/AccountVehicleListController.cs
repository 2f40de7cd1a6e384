/*
 * Serves an operator page for looking up accounts, viewing their vehicles and recent transactions,
 * changing an account's status, and starting or ending a POS operation shift. Each action reads
 * the LoginInfo object from the HTTP session and uses its PlazaID and ProjectID to complete raw
 * SQL text taken from AccountStatusQuery or POSOptColNoGenerateArgQuarry, running it in its own
 * NHibernate session. Read actions map rows onto DTOs with AliasToBean and return them as a JSON
 * string. Write actions run inside a transaction that is committed only when rows were affected,
 * and return a JSON array string holding a status and a message.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.POS;
using RalleLor.TMS.CommonLibrary.TAMS.Models;
using RalleLor.TMS.Web.Controllers;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Transform;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static RalleLor.TMS.CommonLibrary.AccountStatusQuery;
using static RalleLor.TMS.CommonLibrary.CommonLibrary;
using static RalleLor.TMS.CommonLibrary.POSOPShiftQuery;
using static RalleLor.TMS.Web.Controllers.HelperController;
using System.Runtime.CompilerServices;
using ISession = NHibernate.ISession;

namespace RalleLor.TMS.Web.Areas.POS.Controllers
{
    /// <summary>
    /// Holds no fields, so all state between requests lives in the session keys LoginInfo, UserInfo
    /// and POSOperationShiftNo.
    /// </summary>
    public class AccountVehicleListController : Controller
    {
        public IActionResult Index()
        {
            var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var Result = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());

            // The same LoginInfo object is stored back after OpenPage runs, so any change made to
            // it during that call persists in the session.
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return Result;
        }

        [HttpPost]
        public string GetList()
        {
            string jsonResult = "";
            // This read sits outside the try, but the first use of loginInfo is inside it, so a
            // missing session entry ends in the catch block and an empty string is returned.
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            try
            {
                using (ISession session = NHibernateHelper.OpenSession())
                {
                    // The plaza id is appended directly to the stored query text, followed by a
                    // space, which completes the account-list query for the operator's plaza.
                    string str = AccountStatusQuery._getLstAccount + loginInfo.PlazaID.ToString() + " ";
                    // AliasToBean fills each ShowAccStatusDtl by column alias, so the aliases in
                    // the stored query must match the DTO's property names.
                    IQuery query = session.CreateSQLQuery(str).SetResultTransformer(Transformers.AliasToBean<ShowAccStatusDtl>());
                    IList<ShowAccStatusDtl> list = query.List<ShowAccStatusDtl>();
                    List<ShowAccStatusDtl> ShowAccStatusDtl = list.ToList<ShowAccStatusDtl>();
                    // An empty result serializes as "[]", which the caller can tell apart from the
                    // empty string returned after an error.
                    jsonResult = JsonConvert.SerializeObject(ShowAccStatusDtl);
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, with the session's UserInfo string as the
                // user.
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Account Status", HttpContext.Session.GetString("UserInfo"), ex.Message, GlobalConfig.InsertEventLog);

            }

            return jsonResult;
        }

        [HttpPost]
        public string GetEditDetails(int PassId, int AccountId)
        {
            // The session is opened outside the try, so a failure to open it leaves the action
            // instead of being logged and turned into an empty string.
            using (ISession session = NHibernateHelper.OpenSession())
            {
                string jsonResult = string.Empty;
                EditAccStatusDtl Acc = new EditAccStatusDtl();
                LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                try
                {
                    // The account id is appended right after the stored text, then ProjectID and
                    // PlazaID filters on the PAVL alias, so the stored query must end ready for an
                    // account id value.
                    IQuery query = session.CreateSQLQuery(AccountStatusQuery._getVehicleListByAccId + AccountId.ToString()+
                        " And PAVL.ProjectID=" + loginInfo.ProjectID.ToString() + " And PAVL.PlazaID=" + loginInfo.PlazaID.ToString()+" "
                        ).SetResultTransformer(Transformers.AliasToBean<VehicleDtl>());
                    IList<VehicleDtl> list = query.List<VehicleDtl>();
                    Acc.VehicleDetail = list.ToList<VehicleDtl>();
                    // Transactions are ordered by AddedDate descending, so the newest rows come
                    // first.
                    IQuery query1 = session.CreateSQLQuery(AccountStatusQuery._getLsttrxn + AccountId.ToString()
                        + " And PT.ProjectID=" + loginInfo.ProjectID.ToString() + " And PT.PlazaID=" + loginInfo.PlazaID.ToString() + " order by AddedDate desc "
                        ).SetResultTransformer(Transformers.AliasToBean<TrxnDtl>());
                    IList<TrxnDtl> list1 = query1.List<TrxnDtl>();
                    // The whole list is fetched and then cut in memory to the first seven, which
                    // here are the seven newest; fewer rows are kept as they are.
                    Acc.TrxnDetail = ((IEnumerable<TrxnDtl>)list1).Take<TrxnDtl>(7).ToList<TrxnDtl>();
                    jsonResult = JsonConvert.SerializeObject(Acc);
                    // Json.NET writes a midnight DateTime with a "T00:00:00" time part; stripping
                    // it leaves only the date for those values, while other times keep their time
                    // part.
                    jsonResult = jsonResult.Replace("T00:00:00", "");
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Account Status", HttpContext.Session.GetString("UserInfo"), ex.Message, GlobalConfig.InsertEventLog);

                }

                return jsonResult;
            }
        }

        [HttpPost]
        public string GetSearchDetails(int ddlId, string ddlVal)
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                string jsonResult = string.Empty;
                GetSearchDtl Acc = new GetSearchDtl();
                LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                int Id = 0;
                try
                {
                    if (ddlId == 1)
                    {
                        // Looking up by ID only confirms that the account exists; no match leaves
                        // Id at 0.
                        var CardNoId = session.Query<UsersAccount>().Where(x => x.ID == Convert.ToInt32(ddlVal)).FirstOrDefault();
                        Id = CardNoId == null ? 0: CardNoId.ID;
                    }
                    else if (ddlId == 2)
                    {
                        var CardNoId = session.Query<UsersAccount>().Where(x => x.CardID == ddlVal).FirstOrDefault();
                        Id = CardNoId == null ? 0 : CardNoId.ID;
                    }
                    else if (ddlId == 3)
                    {
                        // If several vehicle rows share the plate, the AccountID of the first row
                        // returned is used.
                        var pno = session.Query<AccountVehicleList>().Where(x => x.VehiclePlateNumber == ddlVal).FirstOrDefault();
                        Id = pno == null ? 0 : pno.AccountID;
                    }
                    // When nothing matched, Id stays 0 and all three queries still run with 0 as
                    // the account id; this account query filters on PlazaID only, while the next
                    // two also filter on ProjectID.
                    IQuery query = session.CreateSQLQuery(AccountStatusQuery._getLstAccountById + Id.ToString()
                        + " AND PUA.PlazaID=" + loginInfo.PlazaID.ToString() + " "
                        ).SetResultTransformer(Transformers.AliasToBean<ShowAccStatusDtl>());
                    IList<ShowAccStatusDtl> list = query.List<ShowAccStatusDtl>();
                    var ShowAccStatusDtl = list.ToList<ShowAccStatusDtl>();
                    Acc.AccDetail = ShowAccStatusDtl;
                    IQuery query1 = session.CreateSQLQuery(AccountStatusQuery._getVehicleListByAccId + Id.ToString()+
                     " And PAVL.ProjectID=" + loginInfo.ProjectID.ToString() + " And PAVL.PlazaID=" + loginInfo.PlazaID.ToString() + " "
                        ).SetResultTransformer(Transformers.AliasToBean<VehicleDtl>());
                    IList<VehicleDtl> list1 = query1.List<VehicleDtl>();
                    Acc.VehicleDetail = list1.ToList<VehicleDtl>();
                    // No ORDER BY is appended here, unlike in GetEditDetails, so Take(7) keeps the
                    // first seven rows in the order the database returns them.
                    IQuery query2 = session.CreateSQLQuery(AccountStatusQuery._getLsttrxn + Id.ToString()
                        + " And PT.ProjectID=" + loginInfo.ProjectID.ToString() + " And PT.PlazaID=" + loginInfo.PlazaID.ToString() + " "
                        ).SetResultTransformer(Transformers.AliasToBean<TrxnDtl>());
                    IList<TrxnDtl> list2 = query2.List<TrxnDtl>();
                    Acc.TrxnDetail = ((IEnumerable<TrxnDtl>)list2).Take<TrxnDtl>(7).ToList<TrxnDtl>();
                    
                    jsonResult = JsonConvert.SerializeObject(Acc);

                    // Removes the midnight time part in the same way as in GetEditDetails.
                    jsonResult = jsonResult.Replace("T00:00:00", "");
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Account Status", HttpContext.Session.GetString("UserInfo"), ex.Message, GlobalConfig.InsertEventLog);

                }

                return jsonResult;
            }
        }

        [HttpPost]
        public string UpdateAccountStatus(string jsonData, string newCardNo, int type, string RefAmt)
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // Default text; it is replaced by CommonMessage.UpdateMessage only on commit, so if no
            // branch runs or no row changes, nothing is committed and this text is still returned.
            string Result = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            // Used as the modification time in the update queries; the close branch reassigns it
            // later in a different format after its updates are built.
            string formattedDateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            int i = 0;
            try
            {
                using (ISession session = NHibernateHelper.OpenSession())
                {
                    using (ITransaction transaction = session.BeginTransaction())
                    {
                        // Every double quote is removed before parsing, so any quote that is part
                        // of a value, for example in ReasonForClose, is lost.
                        UsersAccount newPass = JsonConvert.DeserializeObject<UsersAccount>(jsonData.Replace("\"", ""));
                        // If no account has this ID, lstAcc[0] below throws and the catch returns
                        // the error alert.
                        var lstAcc = session.Query<UsersAccount>().Where(x => x.ID == newPass.ID).ToList();

                        if (type == 1)
                        {
                            // The stored AccntBlackListID equal to the requested one means the
                            // account is already in the target state, so the method returns before
                            // any write and the transaction is disposed uncommitted.
                            if (lstAcc[0].AccntBlackListID == newPass.AccntBlackListID) { Result = "[{\"status\": \"alert\", \"Message\":\"This Account is already Active.\"}]"; return Result; }
                            // Placeholders are filled in order: {0} status id, {1} user id, {2}
                            // timestamp, {3} account id.
                            string sQuery = string.Format(AccountStatusQuery._updateAccountStatusActivate, newPass.AccntBlackListID, loginInfo.UserID, formattedDateTime, newPass.ID);
                            i = session.CreateSQLQuery(sQuery).ExecuteUpdate();
                        }
                        else if (type == 2)
                        {
                            if (lstAcc[0].AccntBlackListID == newPass.AccntBlackListID) { Result = "[{\"status\": \"alert\", \"Message\":\"This Account is already Closed.\"}]"; return Result; }
                            string sQuery = string.Format(AccountStatusQuery._updateAccountStatus, newPass.AccntBlackListID, loginInfo.UserID, formattedDateTime, newPass.ID);
                            // Marks postransparameter rows whose TransactionID equals the account
                            // id as refunded; GetIssueFee sums Amount over these same rows.
                            string sQuery1 = string.Format("Update postransparameter set IsRefund=1 where TransactionID={0} ", newPass.ID);
                            // The stored close query carries a :reason parameter, bound here to
                            // ReasonForClose.
                            i = session.CreateSQLQuery(sQuery).SetParameter("reason", newPass.ReasonForClose).ExecuteUpdate();
                            // Rows from both updates are added, so i is above zero if either one
                            // changed anything.
                            i += session.CreateSQLQuery(sQuery1).ExecuteUpdate();

                            #region Issue Fee

                            PassIssue PassIssue = new PassIssue();
                            // Only the first digit of ProjectID and of PlazaID is kept; for
                            // ProjectID 12 and PlazaID 305 these are "1" and "3".
                            String issueprojid = loginInfo.ProjectID.ToString().Substring(0, 1);
                            String issuepoid = loginInfo.PlazaID.ToString().Substring(0, 1);
                            string issuelaneNo = "00";
                            // A single "y" gives the year without century, so a year whose last
                            // two digits are 25 yields "25", and the stamp is 12 digits long.
                            formattedDateTime = DateTime.Now.ToString("yMMddHHmmss");
                            // Project digit, plaza digit, "00" and the 12-digit stamp make a
                            // 16-digit id, for example "13" + "00" + stamp.
                            string transactionID = issueprojid + issuepoid + issuelaneNo + formattedDateTime;

                            PassIssue.ProjectID = loginInfo.ProjectID;
                            PassIssue.PlazaID = loginInfo.PlazaID;
                            PassIssue.TransactionID = Convert.ToInt64(transactionID);
                            // The parts come in the reverse order of TransactionID: stamp, "00",
                            // project digit, plaza digit, which is also 16 digits.
                            PassIssue.OperationShiftNumber = Convert.ToInt64(DateTime.Now.ToString("yMMddHHmmss") + "00" + loginInfo.ProjectID.ToString().Substring(0, 1) + loginInfo.PlazaID.ToString().Substring(0, 1));
                            PassIssue.TransactionDate = DateTime.Now;
                            PassIssue.Accounttype = 5; //Account
                            PassIssue.AccountID = newPass.ID;
                            PassIssue.PMethodID = 1;       // Payment method cash
                            // A null RefAmt converts to 0; text that is not a number throws, and
                            // the catch returns the error alert with nothing committed.
                            PassIssue.PaidAmount = Convert.ToDecimal(RefAmt);
                            PassIssue.MTTTPOSTranTypeID = 26;
                            PassIssue.TransactionTypeid = 5;
                            PassIssue.Active = 1;
                            PassIssue.AddedDate = DateTime.Now;
                            PassIssue.AddedBy = loginInfo.UserID;
                            // Merge attaches the record to the session; it is written when the
                            // transaction commits, which happens only if the updates above changed
                            // rows.
                            session.Merge(PassIssue);
                            #endregion
                        }
                        else if (type == 3)
                        {
                            if (lstAcc[0].AccntBlackListID == newPass.AccntBlackListID) { Result = "[{\"status\": \"alert\", \"Message\":\"Card already Replaced for this Account.\"}]"; return Result; }
                            // Reads the status of the card in the plaza card list; a card that is
                            // absent passes this check but fails CardNumberCheck below.
                            var lstcardno = session.Query<PlazaCardList>().Where(x => x.CardNo == newCardNo).Select(x => x.CardNoStatus).ToList();
                            // A listed card whose status is 0 is rejected as not initialized.
                            if (lstcardno.Count != 0 && lstcardno[0]==0) { Result = "[{\"status\": \"alert\", \"Message\":\"Card number not Initialized.\"}]"; return Result; }
                            if (!CardNumberCheck(newCardNo)) { Result = "[{\"status\": \"alert\", \"Message\":\"Invalid Card number.\"}]"; return Result; }

                            // The first argument is fixed at 1, and newCardNo fills placeholder
                            // {4} after the account id.
                            string sQuery = string.Format(AccountStatusQuery._updateAccountCardNo, 1, loginInfo.UserID, formattedDateTime, newPass.ID, newCardNo);
                            i = session.CreateSQLQuery(sQuery).SetParameter("reason", newPass.ReasonForClose).ExecuteUpdate();
                        }
                        else if (type == 4)
                        {
                            if (lstAcc[0].AccntBlackListID == newPass.AccntBlackListID) { Result = "[{\"status\": \"alert\", \"Message\":\"This Account is already Suspended.\"}]"; return Result; }
                            string sQuery = string.Format(AccountStatusQuery._updateAccountStatusSuspend, newPass.AccntBlackListID, loginInfo.UserID, formattedDateTime, newPass.ID);
                            i = session.CreateSQLQuery(sQuery).SetParameter("reason", newPass.ReasonForClose).ExecuteUpdate();
                        }

                        // Commit, the success log and the follow-up call all depend on at least
                        // one row having changed.
                        if (i > 0)
                        {
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Success, "POS Account Status", HttpContext.Session.GetString("UserInfo"), "Account Status updated successfully in posusersaccount Table For AccountID " + newPass.ID, GlobalConfig.InsertEventLog);
                            transaction.Commit();
                            Result = CommonMessage.UpdateMessage;
                            // Runs after the commit, on the same session.
                            HomeController.DTSLTablesList(28, session, 0, loginInfo.PlazaID, null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception replaces the result with this alert; the transaction is disposed
                // without commit, which rolls it back.
                Result = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Failure, "POS Account Status", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException, GlobalConfig.InsertEventLog);
            }
            return Result;
        }

        [Route("POSOptColNoGenerate")]
        [HttpPost]
        public string InsertOperationNo(int isShiftEnd, string operationShiftNo)
        {
            string str = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        // The timestamp is wrapped in single quotes and carries milliseconds, so
                        // it can be placed straight into SQL text as a literal.
                        string formattedDate = "'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "'";
                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        int currentShiftId = 0;
                        if (loginInfo.ProjectTypeID == 1)
                        {
                            if (isShiftEnd == 0)
                            {
                                // Matches the shift containing the current time of day; the second
                                // clause covers shifts that cross midnight, so a 22:00–06:00 shift
                                // matches at 02:00 because 02:00 is before its end time.
                                string sQueryId = string.Format(POSOptColNoGenerateArgQuarry._getShiftId + formattedDate +
                                    ") and ShiftsEndTime > time(" + formattedDate + "))) OR(ShiftsStartTime > ShiftsEndTime and(ShiftsStartTime <= time(" + formattedDate + ") or ShiftsEndTime > time(" + formattedDate + "))); ");
                                IList lstId = session.CreateSQLQuery(sQueryId).List();
                                // If several shifts match, the last id read wins; none leaves
                                // currentShiftId at 0.
                                foreach (var item in lstId)
                                {
                                    currentShiftId = Convert.ToInt32(item);
                                }

                                //taking max offlineshiftid number
                                IQuery queryOffline = session.CreateSQLQuery(" SELECT max(OfflineShiftTokenNo) as OfflineShiftTokenNo FROM LaneOperationShift;").SetResultTransformer(Transformers.AliasToBean<ShowLaneOperationShift>());
                                IList<ShowLaneOperationShift> list2 = queryOffline.List<ShowLaneOperationShift>();
                                // The new offline token is one more than the largest one stored.
                                long Offline = list2[0].OfflineShiftTokenNo + 1;

                                // Made of the stamp, "0", the full PlazaID and "00"; with PlazaID
                                // 305 that is the 12-digit stamp followed by "030500".
                                long NewOperationNo = Convert.ToInt64(DateTime.Now.ToString("yMMddHHmmss") + "0" + loginInfo.PlazaID.ToString() + "00");
                                // Stored in the session before the insert runs, so it is set even
                                // if the insert later fails.
                                HttpContext.Session.SetString("POSOperationShiftNo", Convert.ToString(NewOperationNo));
                                // Values are positional: ProjectID, PlazaID, operation number,
                                // LoginID, UserID, 2, 0, 0, shift id, start time, today's date, 0,
                                // 0, offline token, 0, 0; they must line up with the column list
                                // in _insertPagination.
                                string sQuery = string.Format(POSOptColNoGenerateArgQuarry._insertPagination + loginInfo.ProjectID.ToString() + ", " + loginInfo.PlazaID.ToString() + ", '" + NewOperationNo.ToString() + "', '" + loginInfo.LoginID + "', '" + loginInfo.UserID.ToString() + "', " +
                                    "2,0,0, " + currentShiftId.ToString() + ", " + formattedDate + ", '" + DateTime.Now.ToString("yyyy-MM-dd") + "',0," +
                                    "0," + Offline.ToString() + ",0,0 )");
                                var result = session.CreateSQLQuery(sQuery).ExecuteUpdate();
                                if (result > 0)
                                {
                                    // The operation number follows an underscore at the end of the
                                    // message, so the client can split it off.
                                    str = "[{\"status\": \"success\", \"Message\":\"Dear " + loginInfo.LoginID + " your operation has started successfully." + "_" + NewOperationNo + "\"}]";
                                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Activity, "User " + loginInfo.FullName + " POS operation begin successfully (OperationShiftNumber=" + NewOperationNo + ").", HttpContext.Session.GetString("UserInfo"), "", GlobalConfig.InsertEventLog);
                                    transaction.Commit();
                                }
                            }
                            else if (isShiftEnd == 1 && !String.IsNullOrEmpty(operationShiftNo) && operationShiftNo != "0")
                            {
                                // The shift number is bound as a parameter here rather than added
                                // to the text.
                                IQuery query1 = session.CreateSQLQuery("SELECT ShiftEndDateTime FROM LaneOperationShift where OperationShiftNumber=:operationShiftNo;").SetParameter("operationShiftNo", operationShiftNo).SetResultTransformer(Transformers.AliasToBean<ShowLaneOperationShift>());
                                IList<ShowLaneOperationShift> list2 = query1.List<ShowLaneOperationShift>();
                                if (list2.Count > 0)
                                {
                                    // Only a shift that has not ended is closed; an unknown or
                                    // already closed shift leaves the result empty and commits
                                    // nothing.
                                    if (list2[0].ShiftEndDateTime==null)
                                    {
                                        string sQuery = string.Format(" update laneoperationshift set ShiftEndDateTime="+ formattedDate + " where OperationShiftNumber=:operationShiftNo ");
                                        int result = session.CreateSQLQuery(sQuery).SetParameter("operationShiftNo", operationShiftNo).ExecuteUpdate();
                                        if (result > 0)
                                        {
                                            str = "[{\"status\": \"success\", \"Message\":\"\"}]";
                                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Activity, "User " + loginInfo.FullName + " POS operation close successfully (OperationShiftNumber=" + operationShiftNo + ").", HttpContext.Session.GetString("UserInfo"), "", GlobalConfig.InsertEventLog);
                                            transaction.Commit();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Rolls back and returns the same begin-failure message for either branch.
                        transaction.Rollback();
                        str = "[{\"status\": \"alert\", \"Message\":\"Failed to begin POS operation.\"}]";
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Activity, "Failed to begin POS operation.", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace, GlobalConfig.InsertEventLog);
                    }
                }
            }
            return str;
        }

        /// <summary>
        /// Returns true only for a trimmed 12-character number that matches exactly one plaza card
        /// row; a null CardNo throws before the try, and the caller's catch handles it.
        /// </summary>
        private bool CardNumberCheck(string CardNo)
        {
            if (CardNo.Equals(""))
            {
                return false;
            }
            else
            {
                // Length is checked on the trimmed value, but the lookup below uses CardNo as
                // given.
                if (CardNo.Trim().Length != 12)
                {
                    return false;
                }
                else
                {
                    if (CardNo.Trim().Length == 12)
                    {
                        try
                        {
                            // Uses a separate session, outside the caller's transaction.
                            using (ISession session = NHibernateHelper.OpenSession())
                            {
                                var lstCardList = session.Query<PlazaCardList>().Where(x => x.CardNo == CardNo).ToList();

                                // Both an unknown card and a card listed more than once fail the
                                // check.
                                if (lstCardList.Count != 1)
                                {
                                    return false;
                                }
                                else
                                {
                                    return true;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A lookup error is logged and reported as an invalid card.
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Activity, "Failed to Validate Card No CardNumberCheck()", HttpContext.Session.GetString("UserInfo"), ex.Message, GlobalConfig.InsertEventLog);
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }

                }
            }

        }


        /// <summary>
        /// Sums Amount over postransparameter rows whose TransactionID equals the account id and
        /// returns it as text in a one-element JSON array.
        /// </summary>
        public string GetIssueFee(string accountId)
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                string jsonResult = string.Empty;
                int issueFee = 0;
                try
                {
                    // An aggregate without GROUP BY returns a single row; with no matching rows
                    // its value is NULL.
                    string sIsAccIssue = " Select sum(Amount) from postransparameter where TransactionID=:accountId";
                    IList lstIsAccIssue = session.CreateSQLQuery(sIsAccIssue).SetParameter("accountId", accountId).List();
                    foreach (var item in lstIsAccIssue)
                    {
                        // Convert.ToInt32 turns NULL into 0 and rounds a decimal sum half to even,
                        // so 12.5 gives 12 and 13.5 gives 14.
                        issueFee = Convert.ToInt32(item);
                    }
                    jsonResult = "[{\"IssueFee\": \""+issueFee+"\"}]";
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "CheckIsIssue()", HttpContext.Session.GetString("UserInfo"), ex.Message, GlobalConfig.InsertEventLog);
                    // On error the fee read so far, normally 0, is still returned in the same
                    // shape.
                    jsonResult = "[{\"IssueFee\": \"" + issueFee + "\"}]";
                }
                return jsonResult;
            }
        }
    }
}
