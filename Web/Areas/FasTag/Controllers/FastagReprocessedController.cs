/*
 * Backs a page for reprocessing toll tag transactions. Index renders the page. GetTransaction
 * searches either reconciliation rows or lane transaction rows and returns them as JSON, each
 * tagged with an Isprocess code. The user's selected rows come back as JSON to TransAutoReprocess
 * or LaneTransReprocess. Each of those renumbers or rewrites the lane transaction, updates the
 * linked tables and writes history rows inside one database transaction, so a batch either commits
 * whole or rolls back whole. The other actions build an image URL, ask an external tag-status API
 * whose XML reply SaveRespTagDetails parses, and read blacklist request data from a stored
 * procedure, all driven by the login object kept in session as JSON.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Xml.Linq;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using NHibernate;
using NHibernate.Linq;
using NHibernate.SqlCommand;
using NHibernate.Transform;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.Configuration.Models;
using RalleLor.TMS.CommonLibrary.FasTag;
using RalleLor.TMS.CommonLibrary.Helper;
using RalleLor.TMS.CommonLibrary.Validation;
using RalleLor.TMS.Web.Controllers;
using ISession = NHibernate.ISession;

namespace RalleLor.TMS.Web.Areas.FasTag.Controllers
{
    /// <summary>
    /// Each action reads the LoginInfo object that is stored in session as JSON under the key
    /// "LoginInfo". Actions that touch the database open their own NHibernate session and close it
    /// in a finally block. No session or transaction is shared between actions, and none is shared
    /// with the helper methods either: GetFastagTransactionNumber opens a separate session even
    /// when TransAutoReprocess calls it in the middle of its own transaction.
    /// </summary>
    public class FastagReprocessedController : Controller
    {
        #region Handling Request
        /// <summary>
        /// Renders the reprocess page through HelperController.OpenPage. OpenPage receives the
        /// login object even when it is null, and its result is what gets returned on both paths.
        /// Only a logged-in user gets the extra view data and the audit log entry.
        /// </summary>
        public IActionResult Index()
        {
            // GetObjectFromJson returns null when no login is stored in session. The null check
            // just below depends on that, and it returns before the parameter list is touched.
            var li = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var returnView = new HelperController().OpenPage(View(), li, Request.Path.ToString());
            if (li == null)
            {
                return returnView;
            }
            
            // Writes the same login object back into session unchanged before the page data is
            // read.
            this.HttpContext.Session.SetObjectAsJson("LoginInfo", li);
            // ReprocessHour comes from the entry at index 2 of the login's general parameter list.
            // The list must therefore hold at least three entries, and that entry's DefaultValue
            // must be an integer string, otherwise Convert.ToInt32 or the indexer throws out of
            // Index.
            IList<GeneralParam> ilstGenral = li.GeneralParamList;
            ViewBag.ReprocessHour = Convert.ToInt32(ilstGenral[2].DefaultValue);
            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Audit, "Fastag Reprocessed", this.HttpContext.Session.GetString("UserInfo"));
            return returnView;
        }

        /// <summary>
        /// Returns a JSON array on success, but the plain text "fail" if anything throws before
        /// serialization, so callers must handle a non-JSON reply. A value of 0 for isSearch
        /// searches reconciliation rows filtered by tag, processed state and reason code. Any other
        /// value searches lane transactions for the chosen day at the login plaza. Within that
        /// search, 1 and 2 add the exemption filter and the violation filter respectively.
        /// </summary>
        [HttpPost]
        public string GetTransaction(FastagReprocessed objData, int isRealTime, int isSearch)
        {
            string JsonResult = "fail";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Going to search Fastag Transaction for Reprocessing .", this.HttpContext.Session.GetString("UserInfo"));
                    LoginInfo objLogin = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    IList<GeneralParam> objList = objLogin.GeneralParamList;
                    // Turns the first general parameter, read as a count of days, into hours. For
                    // example, a DefaultValue of "7" gives 7 × 24 = 168 hours. That value becomes
                    // the upper bound of the real-time age window below.
                    int reprocessHour = Convert.ToInt32(objList[0].DefaultValue) * 24;
                    string fixStr = "";
                    if (isSearch == 0)
                    {
                        String QueryTransList = FasTagSql.GetMALDataForReprocess;
                        String TransationDateTimeStr = "";
                        var queryParams = new Dictionary<string, string>();
                        string[] reasonCodes = null;
                        // A non-zero isRealTime selects rows aged strictly between 72 and
                        // reprocessHour hours, measured back from StartDate, which is bound as the
                        // :startDate parameter. With reprocessHour 168, a transaction 100 hours
                        // older than StartDate passes, while one exactly 72 or 168 hours older
                        // does not. This branch adds no plaza filter.
                        if (isRealTime != 0)
                        {
                            TransationDateTimeStr = " (TIMESTAMPDIFF(HOUR, TransactionDateTime, :startDate) > 72) and (TIMESTAMPDIFF(HOUR, TransactionDateTime, :startDate) < " + reprocessHour.ToString() + ") ";
                            queryParams["startDate"] = objData.StartDate;
                        }
                        else
                        {
                            // Without real time, the whole calendar day of StartDate is searched,
                            // from 00:00:00 to 23:59:59, which assumes StartDate holds only a
                            // date. The search is limited to the plaza of the logged-in user.
                            string StartDateTime = objData.StartDate + " 00:00:00";
                            string EndDateTime = objData.StartDate + " 23:59:59";
                            TransationDateTimeStr = " TransactionDateTime BETWEEN :startDateTime AND :endDateTime     AND ITR.PlazaID=" + objLogin.PlazaID.ToString() + " ";
                            queryParams["startDateTime"] = StartDateTime;
                            queryParams["endDateTime"] = EndDateTime;
                        }
                        // The where clause starts here, so the base query in
                        // GetMALDataForReprocess must end before any WHERE and must use the alias
                        // ITR. Every clause added after this one begins with AND.
                        fixStr = "WHERE" + TransationDateTimeStr + " ";
                        // A TagId of "0", or no TagId at all, means any tag is accepted. Any other
                        // value is bound as :tagId.
                        if (objData.TagId != "0" && objData.TagId != null)
                        {
                            fixStr = fixStr + " AND ITR.TagId = :tagId ";
                            queryParams["tagId"] = objData.TagId;
                        }
                        // An IsProcessed of 0 selects rows where IsProcessed is null. Any other
                        // number is compared as a quoted text value, so 1 becomes '1'.
                        if (objData.IsProcessed != 0)
                            fixStr = fixStr + " AND ITR.IsProcessed = '" + objData.IsProcessed.ToString() + "' ";
                        else
                            fixStr = fixStr + " AND ITR.IsProcessed is null ";

                        // A ReasonCode of "0" means all codes, and in that case no ORDER BY is
                        // appended, so the order of the results is whatever the database returns.
                        // Any other value is split on commas, and each part is trimmed of spaces
                        // and single quotes. For example, "'MALTAG', 'DECLINED'" becomes
                        // ["MALTAG","DECLINED"]. A null ReasonCode is not "0", so it becomes the
                        // single empty code [""].
                        if (objData.ReasonCode != "0")
                        {
                            fixStr = fixStr + " AND ITR.ReasonCode IN( :reasonCodes ) order by ITR.TagId,ITR.ReasonCode DESC ";
                            reasonCodes = (objData.ReasonCode ?? "").Split(',').Select(code => code.Trim().Trim('\'').Trim()).ToArray();
                        }
                        // The named placeholders appended to fixStr must match the keys collected
                        // in queryParams. SetParameterList expands :reasonCodes into one bound
                        // value per code.
                        ISQLQuery sqlQuery = session.CreateSQLQuery(QueryTransList + fixStr);
                        foreach (var param in queryParams)
                            sqlQuery.SetParameter(param.Key, param.Value);
                        if (reasonCodes != null)
                            sqlQuery.SetParameterList("reasonCodes", reasonCodes);
                        // AliasToBean fills FastagReprocessed by matching column aliases to
                        // property names. Every alias in the base query must therefore have a
                        // matching property, or the transform throws and the action returns
                        // "fail".
                        IQuery qy = sqlQuery.SetResultTransformer(Transformers.AliasToBean<FastagReprocessed>());
                        IList<FastagReprocessed> lstFastEdtData = qy.List<FastagReprocessed>();
                        List<FastagReprocessed> ldtFastEdtData = lstFastEdtData.ToList();
                        // Later checks override earlier ones, so the order of these checks
                        // matters. Every row starts at 0, and any code other than MALTAG moves to
                        // 3. DECLINED and BLKLISTTAG go back to 0, and the three INVALD codes
                        // become 6. Traced through: MALTAG gives 0, DECLINED gives 0, INVALDDATE
                        // gives 6, and any other code gives 3.
                        foreach (var row in ldtFastEdtData)
                        {
                            // Copies the numeric lane number into the string LaneTransactionN.
                            // TransAutoReprocess later reads that string from the posted JSON and
                            // parses it with long.Parse.
                            row.LaneTransactionN = Convert.ToString(row.LaneTransactionNumber);
                            row.Isprocess = 0;
                            if (row.ReasonCode != "MALTAG")
                            {
                                row.Isprocess = 3;
                            }
                            if (row.ReasonCode == "DECLINED" || row.ReasonCode == "BLKLISTTAG")
                            {
                                row.Isprocess = 0;
                            }
                            if (row.ReasonCode == "INVALDTAG" || row.ReasonCode == "INVALDFRMT" || row.ReasonCode == "INVALDDATE")
                            {
                                row.Isprocess = 6;
                            }
                        }
                        JsonResult = JsonConvert.SerializeObject(ldtFastEdtData);
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Search transaction from ihmcltollreconciliation table(MALTAG). filter ....." +
                            " Reproces Date=" + objData.StartDate + " and Greater to 72 hours = " + isRealTime.ToString() +
                             " and Reprocessed=" + objData.IsProcessed.ToString() + "  and Tag Id =" + (objData.TagId == null ? " no tag id " : objData.TagId) +
                             "  and MALTAG (Accepted/Rejected)=" + objData.ReasonCode + " or status=" + objData.ReasonCode,
                            this.HttpContext.Session.GetString("UserInfo"));
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Fastag Reprocessed Grid Data fetch successfully. Total rows returned = " + ldtFastEdtData.Count, this.HttpContext.Session.GetString("UserInfo"));
                    }
                    else
                    {
                        // Lane transaction search for one whole day of StartDate at the login
                        // plaza. Only rows with IsReprocessed still null are returned, so rows
                        // already handled by LaneTransReprocess drop out of later searches. When
                        // isSearch is neither 1 nor 2, no extra filter is added.
                        string QueryTransList = FasTagSql.GetExemViolList;
                        string StartDateTime = objData.StartDate + " 00:00:00";
                        string EndDateTime = objData.StartDate + " 23:59:59";
                        fixStr = "WHERE LT.TDateTime BETWEEN  :startDateTime AND :endDateTime  AND LT.IsReprocessed is null AND LT.PlazaID=" + objLogin.PlazaID.ToString() + " ";

                        if (isSearch == 1) //Exemption
                        {
                            // The exemption search keeps payment means 6 and excludes TC classes 7
                            // and 8.
                            fixStr += " AND LT.PaymentMeansID = 6 and TCClassID not in(7,8) ";
                        }
                        else if (isSearch == 2)  //Violation
                        {
                            // The violation filter is a fragment taken from GetExempVolltrans. It
                            // is appended directly after the plaza clause, so it must start with
                            // its own AND.
                            fixStr += FasTagSql.GetExempVolltrans;
                        }
                        // string.Format is given no arguments here, so it returns the ORDER BY
                        // text unchanged. The newest transactions come first.
                        string fixStrBottomE2 = string.Format(" order by LT.TDateTime desc", Array.Empty<object>());
                        IQuery qy = session.CreateSQLQuery(QueryTransList + fixStr + fixStrBottomE2)
                            .SetParameter("startDateTime", StartDateTime)
                            .SetParameter("endDateTime", EndDateTime)
                            .SetResultTransformer(Transformers.AliasToBean<LaneTransactionReprocessed>());
                        IList<LaneTransactionReprocessed> lstFastEdtData = qy.List<LaneTransactionReprocessed>();
                        List<LaneTransactionReprocessed> ldtFastEdtData = lstFastEdtData.ToList();
                        // Both number fields carry the lane number as text. Isprocess is 4 for
                        // payment means 14 and 5 for every other payment means.
                        foreach (var row in ldtFastEdtData)
                        {
                            row.LaneTransactionN = Convert.ToString(row.LaneTransactionNumber);
                            row.FastagTransactionNumber = row.LaneTransactionN;
                            if (row.PaymentMeansID == 14)
                            {
                                row.Isprocess = 4;
                            }
                            else
                            {
                                row.Isprocess = 5;
                            }
                        }
                        JsonResult = JsonConvert.SerializeObject(ldtFastEdtData);
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Search transaction from lanetransactions table(Exemption/Violation). filter ....." +
                            " Reproces Date= " + objData.StartDate + " and Greater to 72 hours = " + isRealTime.ToString() + " and Search=" + (isSearch == 2 ? "Violation" : "Exemption"),
                            this.HttpContext.Session.GetString("UserInfo"));
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Fastag Reprocessed Grid Data fetch successfully. Total rows returned = " + ldtFastEdtData.Count, this.HttpContext.Session.GetString("UserInfo"));
                    }
                }
                catch (Exception ex)
                {
                    // The exception is only logged. JsonResult keeps "fail" unless serialization
                    // had already finished before the throw.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error,
                    "Fastag Reprocessed", this.HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace);
                }
                finally { session.Close(); }
            }
            return JsonResult;
        }

        /// <summary>
        /// Takes a JSON array of FastagReprocessed rows and reprocesses every row inside a single
        /// transaction. INVALDTAG rows are shifted 10 minutes later and written through the
        /// delete-with-reprocess statements. All other rows are shifted one second earlier and
        /// written through the modify-time statement. The reply is a one-element JSON array whose
        /// status is "success" or "alert".
        /// </summary>
        [HttpPost]
        public string TransAutoReprocess(string malTransList)
        {
            string RtnRes = "";
            using (ISession session = NHibernateHelper.OpenSession())
            using (var transaction = session.BeginTransaction())
            {
                try
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "TransAutoReprocess(); selected   Data for Reprocess the Transactions (Under 72 Hours) List = " + malTransList, this.HttpContext.Session.GetString("UserInfo"));
                    string ReprocessedLTNumber = "";
                    // Quoted timestamp for direct use in the history SQL templates. It is taken
                    // once, so every row in the batch records the same reprocess time.
                    string DateTimeNow = "'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "'";
                    var liApp = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // This value is only a starting placeholder. Each row overwrites DateTimeOld
                    // from its own TransactionDateTime before using it.
                    DateTime DateTimeOld = DateTime.Now.AddSeconds(-1);
                    // If the posted text is JSON null, the result is null, the foreach throws, and
                    // the batch rolls back. An empty array commits nothing but still reports
                    // success.
                    var resultMalTrans = JsonConvert.DeserializeObject<List<FastagReprocessed>>(malTransList);
                    foreach (var row in resultMalTrans)
                    {
                        // Normalizes leading zeros, for example "00123" becomes "123" and a LaneID
                        // of "05" becomes "5". A non-numeric value throws here, which rolls back
                        // every row of the batch, including rows already handled.
                        row.LaneTransactionN = long.Parse(row.LaneTransactionN).ToString();
                        row.LaneID = int.Parse(row.LaneID).ToString();
                        // INVALDTAG rows get a time 10 minutes after the original. This differs
                        // from the one-second-earlier shift used in the else branch.
                        if (row.ReasonCode == "INVALDTAG")
                        {
                            DateTimeOld = Convert.ToDateTime(row.TransactionDateTime.ToString());
                            DateTimeOld = DateTimeOld.AddMinutes(10);
                            var TransactionDateTimeOld = DateTimeOld.ToString("yyyy-MM-dd HH:mm:ss.fff");

                            // Looks up the stored tag transaction for the old number. The result
                            // is used only when the history row is written, to choose its second
                            // number.
                            string fixStrSql = string.Format(FasTagSql.GetFastagTransSql, row.LaneTransactionN);
                            IQuery qy = session.CreateSQLQuery(fixStrSql).SetResultTransformer(Transformers.AliasToBean<FastagReprocessed>());
                            IList<FastagReprocessed> lstFastEdtData = qy.List<FastagReprocessed>();

                            // The new number is the old one with its last digit stepped up by one:
                            // digits 0 to 8 rise by one, and 9 wraps to 0 with no carry. For
                            // example, "12345" becomes "12346" and "12349" becomes "12340". Any
                            // tests whether that single character is one of "012345678".
                            string lastChr = row.LaneTransactionN.Substring(row.LaneTransactionN.Length - 1);
                            string charStrc = "012345678";
                            if (lastChr.Any(charStrc.Contains))
                            {
                                int n = Convert.ToInt32(lastChr);
                                n = n + 1;
                                ReprocessedLTNumber = row.LaneTransactionN.Remove(row.LaneTransactionN.Length - 1, 1) + n.ToString();
                            }
                            else
                            {
                                ReprocessedLTNumber = row.LaneTransactionN.Remove(row.LaneTransactionN.Length - 1, 1) + (0).ToString();

                            }

                            // Builds the transaction number from payment means 10, the row's lane
                            // and the current clock. It does not use the transaction's own time.
                            // This call runs on a separate session outside this transaction.
                            string FTransactionNo = GetFastagTransactionNumber(10, row.LaneID, DateTime.Now);

                            // The positional arguments must match the placeholders in
                            // DeleteLanetransaction_WithRP: new number, shifted time, lane, tag,
                            // TID, shifted time again, old number, generated tag transaction
                            // number and plate. The text values are passed through SqlText; the
                            // times are inserted as formatted.
                            string updateLaneTransSql = string.Format(
                                     FasTagSql.DeleteLanetransaction_WithRP, HelperController.SqlText(ReprocessedLTNumber),
                                     TransactionDateTimeOld, HelperController.SqlText(row.LaneID), HelperController.SqlText(row.TagId), HelperController.SqlText(row.VehicleTID), TransactionDateTimeOld, HelperController.SqlText(row.LaneTransactionN), HelperController.SqlText(FTransactionNo), HelperController.SqlText(row.PlateNumber));
                            int ltUpdate = session.CreateSQLQuery(updateLaneTransSql).ExecuteUpdate();

                            // Gets the same positional layout as the lane transaction statement,
                            // but without the last two values, and the values are passed raw
                            // rather than through SqlText. Its affected-row count is kept but is
                            // not checked.
                            string updateLaneSwb = string.Format(
                                FasTagSql.DeleteLaneSwb_WithRP, ReprocessedLTNumber,
                                TransactionDateTimeOld, row.LaneID, row.TagId, row.VehicleTID, TransactionDateTimeOld, row.LaneTransactionN);
                            int swbUpdate = session.CreateSQLQuery(updateLaneSwb).ExecuteUpdate();


                            // The follow-up updates and the history insert run only when the lane
                            // transaction statement changed at least one row. Otherwise the row is
                            // silently skipped and the rest of the batch continues, so it can
                            // still commit.
                            if (ltUpdate > 0)
                            {
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Info,
                                    "LaneTransactions table update successfully WHERE LaneTransactionNumber = " + ReprocessedLTNumber + " .",
                                    this.HttpContext.Session.GetString("UserInfo"));
                                //fasttagtransactionupload table update by using isreprocessed = 1 
                                string fixStr = " UPDATE fasttagtransactionupload set IsReprocessed=1 WHERE HTransactionNumber=:oldNumber ";
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug,
                                    "Update query for fasttagtransactionupload table with old LaneTransactionNumber=" + row.LaneTransactionN + " .",
                                    this.HttpContext.Session.GetString("UserInfo"));

                                // Marks the uploaded record, matched by its HTransactionNumber
                                // equal to the old lane number, as reprocessed. When no row
                                // matches, the only effect is that no success log is written.
                                int ft = session.CreateSQLQuery(fixStr).SetParameter("oldNumber", row.LaneTransactionN).ExecuteUpdate();
                                if (ft > 0)
                                {
                                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Info,
                                    "Fasttagtransactionupload table update successfully WHERE HTransactionNumber = "
                                    + row.LaneTransactionN + " for IsReprocessed=1.", this.HttpContext.Session.GetString("UserInfo"));
                                }

                                //laneswbtransaction table update by using new ReprocessedLTNumber
                                string fixStr4 = " UPDATE laneswbtransaction set LaneTransactionNumber=:newNumber WHERE LaneTransactionNumber=:oldNumber ";
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug,
                                    "Update query for laneswbtransaction set ReprocessedLTNumber=" + ReprocessedLTNumber + " where  LaneTransactionNumber=" + row.LaneTransactionN,
                                    this.HttpContext.Session.GetString("UserInfo"));

                                // Moves the lane SWB rows from the old number to the new one. This
                                // runs after the DeleteLaneSwb_WithRP statement above has already
                                // executed.
                                int swbt = session.CreateSQLQuery(fixStr4).SetParameter("newNumber", ReprocessedLTNumber).SetParameter("oldNumber", row.LaneTransactionN).ExecuteUpdate();
                                if (swbt > 0)
                                {
                                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Info,
                                    "Laneswbtransaction table update successfully WHERE LaneTransactionNumber = "
                                            + row.LaneTransactionN + " New LaneTransactionNumber=" + ReprocessedLTNumber + ".", this.HttpContext.Session.GetString("UserInfo"));
                                }

                                //ihmcltollreconciliation table update
                                string fixStr2 = string.Format(
                                    FasTagSql.UpdateIhmcltollreconciliation, ReprocessedLTNumber, row.LaneTransactionN);
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug,
                                    "Update query for ihmcltollreconciliation table for REprocessed LaneTransactionNumber=" + row.LaneTransactionN,
                                    this.HttpContext.Session.GetString("UserInfo"));

                                // UpdateIhmcltollreconciliation takes the new number as {0} and
                                // the old number as {1}.
                                int ihmcltollreconciliationUpdateRowsCount = session.CreateSQLQuery(fixStr2).ExecuteUpdate();
                                if (ihmcltollreconciliationUpdateRowsCount > 0)
                                {
                                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Info,
                                    "Ihmcltollreconciliation table update successfully WHERE FastagTransactionNumber = 0"
                                    + row.LaneTransactionN + " and ReprocessedTransNo = " + ReprocessedLTNumber + ".", this.HttpContext.Session.GetString("UserInfo"));
                                }
                                // When the earlier lookup found a stored transaction, its
                                // LaneTransactionNumber becomes the second history value.
                                // Otherwise the old lane number fills both the second and the
                                // third slots. Either way, one history insert is attempted per
                                // successfully updated row.
                                if (lstFastEdtData.Count != 0)
                                {
                                    // insert to historytable
                                    string reprocessHistorySql = string.Format(
                                        FasTagSql.InsertintoReprocessdHistorySql, ReprocessedLTNumber, lstFastEdtData[0].LaneTransactionNumber, row.LaneTransactionN, DateTimeNow);
                                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug,
                                        "Insert query for ihmcltollreconcilationhistory for Reprocessed history LaneTransactionNumber=" + lstFastEdtData[0].LaneTransactionNumber.ToString(),
                                        this.HttpContext.Session.GetString("UserInfo"));

                                    int history = session.CreateSQLQuery(reprocessHistorySql).ExecuteUpdate();
                                    if (history > 0)
                                    {
                                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Trace,
                                            "INSERT INTO ihmcltollreconciliationhistory table successfully WHERE LaneTransactionNumber = "
                                            + row.LaneTransactionN + ".", this.HttpContext.Session.GetString("UserInfo"));
                                    }
                                }
                                else
                                {
                                    string updateHistory = string.Format(FasTagSql.InsertintoReprocessdHistorySql, ReprocessedLTNumber, row.LaneTransactionN, row.LaneTransactionN, DateTimeNow);
                                    int history = session.CreateSQLQuery(updateHistory).ExecuteUpdate();
                                    if (history > 0)
                                    {
                                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Trace,
                                        "INSERT INTO ihmcltollreconciliationhistory table successfully WHERE LaneTransactionNumber = " + row.LaneTransactionN + ".", this.HttpContext.Session.GetString("UserInfo"));
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Every reason code other than INVALDTAG is shifted one second earlier
                            // and goes through the modify-time update instead of the
                            // delete-with-reprocess statement.
                            DateTimeOld = Convert.ToDateTime(row.TransactionDateTime.ToString());
                            DateTimeOld = DateTimeOld.AddSeconds(-1);
                            var TransactionDateTimeOld = DateTimeOld.ToString("yyyy-MM-dd HH:mm:ss.fff");

                            string fixStrSql = string.Format(FasTagSql.GetFastagTransSql, row.LaneTransactionN);
                            IQuery qy = session.CreateSQLQuery(fixStrSql).SetResultTransformer(Transformers.AliasToBean<FastagReprocessed>());
                            IList<FastagReprocessed> lstFastEdtData = qy.List<FastagReprocessed>();


                            // Same last-digit step as in the INVALDTAG branch. For example, "7008"
                            // becomes "7009" and "7009" becomes "7000".
                            string lastChr = row.LaneTransactionN.Substring(row.LaneTransactionN.Length - 1);
                            string charStrc = "012345678";
                            if (lastChr.Any(charStrc.Contains))
                            {
                                int n = Convert.ToInt32(lastChr);
                                n = n + 1;
                                ReprocessedLTNumber = row.LaneTransactionN.Remove(row.LaneTransactionN.Length - 1, 1) + n.ToString();
                            }
                            else
                            {
                                ReprocessedLTNumber = row.LaneTransactionN.Remove(row.LaneTransactionN.Length - 1, 1) + (0).ToString();
                            }

                            // Here the new number, the lane and the old number are inserted raw,
                            // and only the tag and the TID go through SqlText. The debug log
                            // formats the matching "L" template with identical arguments, so the
                            // logged text follows the executed statement.
                            string updateModi = string.Format(
                               FasTagSql.UpdateLanetransactionofModifyTime, ReprocessedLTNumber, TransactionDateTimeOld, row.LaneID, HelperController.SqlText(row.TagId), HelperController.SqlText(row.VehicleTID), TransactionDateTimeOld, row.LaneTransactionN);
                            int modiUpdate = session.CreateSQLQuery(updateModi).ExecuteUpdate();
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug,
                           string.Format(FasTagSql.UpdateLanetransactionofModifyTimeL, ReprocessedLTNumber, TransactionDateTimeOld, row.LaneID, row.TagId, row.VehicleTID, TransactionDateTimeOld, row.LaneTransactionN), this.HttpContext.Session.GetString("UserInfo"));

                            // The statement is formatted first and its log variant is written
                            // before it runs, so the log entry appears even if execution then
                            // throws.
                            string updateLaneSwb = string.Format(
                                     FasTagSql.DeleteLaneSwb_WithRP, ReprocessedLTNumber, TransactionDateTimeOld, row.LaneID, row.TagId, row.VehicleTID, TransactionDateTimeOld, row.LaneTransactionN);
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug,
                           string.Format(FasTagSql.DeleteLaneSwb_WithRPL, ReprocessedLTNumber, TransactionDateTimeOld, row.LaneID, row.TagId, row.VehicleTID, TransactionDateTimeOld, row.LaneTransactionN), this.HttpContext.Session.GetString("UserInfo"));
                            int swbUpdate = session.CreateSQLQuery(updateLaneSwb).ExecuteUpdate();

                            // As in the INVALDTAG branch, the follow-up updates and the history
                            // insert depend only on the lane transaction update having changed at
                            // least one row.
                            if (modiUpdate > 0)
                            {
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Info,
                                "LaneTransactions table update successfully WHERE LaneTransactionNumber = "
                                + ReprocessedLTNumber + " .", this.HttpContext.Session.GetString("UserInfo"));
                                //fasttagtransactionupload table update by using isreprocessed = 1 
                                string fixStr = " UPDATE fasttagtransactionupload set IsReprocessed=1 WHERE HTransactionNumber=:oldNumber ";
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug,
                                    "Update query for fasttagtransactionupload table with old LaneTransactionNumber=" + row.LaneTransactionN + " .",
                                    this.HttpContext.Session.GetString("UserInfo"));
                                int ft = session.CreateSQLQuery(fixStr).SetParameter("oldNumber", row.LaneTransactionN).ExecuteUpdate();
                                if (ft > 0)
                                {
                                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Info,
                                    "Fasttagtransactionupload table update successfully WHERE HTransactionNumber = "
                                    + row.LaneTransactionN + " for IsReprocessed=1.", this.HttpContext.Session.GetString("UserInfo"));
                                }

                                //laneswbtransaction table update by using new ReprocessedLTNumber
                                string fixStr4 = " UPDATE laneswbtransaction set LaneTransactionNumber=:newNumber WHERE LaneTransactionNumber=:oldNumber ";
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug,
                                    "Update query for laneswbtransaction set ReprocessedLTNumber=" + ReprocessedLTNumber + " where  LaneTransactionNumber=" + row.LaneTransactionN,
                                    this.HttpContext.Session.GetString("UserInfo"));
                                int swbt = session.CreateSQLQuery(fixStr4).SetParameter("newNumber", ReprocessedLTNumber).SetParameter("oldNumber", row.LaneTransactionN).ExecuteUpdate();
                                if (swbt > 0)
                                {
                                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Info,
                                    "Laneswbtransaction table update successfully WHERE Old LaneTransactionNumber = "
                                    + row.LaneTransactionN + " New LaneTransactionNumber=" + ReprocessedLTNumber + ".", this.HttpContext.Session.GetString("UserInfo"));
                                }

                                //ihmcltollreconciliation table update
                                string fixStr2 = string.Format(
                                    FasTagSql.UpdateIhmcltollreconciliation, ReprocessedLTNumber, row.LaneTransactionN);

                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug,
                                    "Update query for ihmcltollreconciliation table for REprocessed LaneTransactionNumber=" + row.LaneTransactionN,
                                    this.HttpContext.Session.GetString("UserInfo"));
                                int ihmcltollreconciliationUpdateRowsCount = session.CreateSQLQuery(fixStr2).ExecuteUpdate();
                                if (ihmcltollreconciliationUpdateRowsCount > 0)
                                {
                                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Info,
                                    "Ihmcltollreconciliation table update successfully WHERE FastagTransactionNumber = 0"
                                    + row.LaneTransactionN + " and ReprocessedTransNo = " + ReprocessedLTNumber + ".", this.HttpContext.Session.GetString("UserInfo"));
                                }

                                // Chooses between the stored transaction's number and the old lane
                                // number for the second history value, exactly as in the INVALDTAG
                                // branch.
                                if (lstFastEdtData.Count != 0)
                                {
                                    // insert to historytable
                                    string reprocessHistorySql = string.Format(
                                        FasTagSql.InsertintoReprocessdHistorySql, ReprocessedLTNumber, lstFastEdtData[0].LaneTransactionNumber, row.LaneTransactionN, DateTimeNow);
                                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug,
                                        "Insert query for ihmcltollreconcilationhistory for Reprocessed history LaneTransactionNumber=" + lstFastEdtData[0].LaneTransactionNumber.ToString(),
                                        this.HttpContext.Session.GetString("UserInfo"));
                                    int history = session.CreateSQLQuery(reprocessHistorySql).ExecuteUpdate();
                                    if (history > 0)
                                    {
                                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Trace,
                                            "INSERT INTO ihmcltollreconciliationhistory table successfully WHERE LaneTransactionNumber = "
                                            + row.LaneTransactionN + ".", this.HttpContext.Session.GetString("UserInfo"));
                                    }
                                }
                                else
                                {
                                    string updateHistory = string.Format(FasTagSql.InsertintoReprocessdHistorySql, ReprocessedLTNumber, row.LaneTransactionN, row.LaneTransactionN, DateTimeNow);
                                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug,
                                        "Insert query for ihmcltollreconcilationhistory for Reprocessed history LaneTransactionNumber=" + row.LaneTransactionN,
                                        this.HttpContext.Session.GetString("UserInfo"));
                                    int history = session.CreateSQLQuery(updateHistory).ExecuteUpdate();
                                    if (history > 0)
                                    {
                                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Trace,
                                        "INSERT INTO ihmcltollreconciliationhistory table successfully WHERE LaneTransactionNumber = " + row.LaneTransactionN + ".", this.HttpContext.Session.GetString("UserInfo"));
                                    }
                                }
                            }
                        }
                    }
                    // Commits once, after every row has been handled. Any exception earlier in the
                    // loop jumps to the rollback instead, so none of the batch's statements are
                    // kept.
                    transaction.Commit();
                    RtnRes = "[{\"status\": \"success\", \"Message\":\"Transaction Reprocess successfully.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug,
                        "Fastag Transaction Reprocessed successfully.",
                        this.HttpContext.Session.GetString("UserInfo"));
                }
                catch (Exception ex)
                {
                    // Rolls back the whole batch and replies with an "alert" status. The exception
                    // details go only to the log.
                    transaction.Rollback();
                    RtnRes = "[{\"status\": \"alert\", \"Message\":\"Failed to Reprocess Transaction.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug,
                    "Failed to Reprocess the Transaction TransAutoReprocess()",
                    this.HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace);
                }
                finally { session.Close(); }
            }
            return RtnRes;
        }


        /// <summary>
        /// Builds the tag transaction number used by TransAutoReprocess. It reads every FastagBank
        /// row and uses the TollZoneID of the first one. After that come the lane, padded to three
        /// digits, and the time as ddMMyyHHmmss. For example, TollZoneID "Z" with lane "5" gives
        /// "Z005" followed by 12 time digits. Any payment means other than 10, an empty bank table,
        /// or any other exception gives "0".
        /// </summary>
        public string GetFastagTransactionNumber(int paymentMeansId, string laneId, DateTime tDatetime)
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo objLogin = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    List<FastagBank> lstBank = session.Query<FastagBank>().ToList();
                    string fullfastagTransaction = string.Empty;
                    if (paymentMeansId.Equals(10))
                    {
                        fullfastagTransaction = lstBank[0].TollZoneID + laneId.ToString().PadLeft(3, '0') + tDatetime.ToString("ddMMyyHHmmss");
                    }
                    else
                    {
                        fullfastagTransaction = "0";
                    }
                    return fullfastagTransaction;
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug,
                        "Failed to Generate the Fastag Transaction Number GetFastagTransactionNumber()",
                        this.HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace);
                    return "0";
                }
                finally { session.Close(); }
            }
        }

        /// <summary>
        /// Packs a number from the first character of PlazaID, a two-digit lane, the shift, a
        /// literal 0, and the minutes and seconds of the time. For example, plaza 37, lane 4, shift
        /// 2 at minute 15 second 09 gives "3"+"04"+"2"+"0"+"1509", which is 304201509. Lanes of
        /// three digits or more keep only their first two digits, so 123 becomes "12". Any
        /// exception, such as a null login, returns 0.
        /// </summary>
        public long GetHeadOfficeNumber(int laneId, int shiftId, DateTime tDatetime)
        {
            var objLogin = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            try
            {
                //first part Plaza ID
                string pID = objLogin.PlazaID.ToString().Substring(0, 1);

                string LaneString = laneId.ToString();
                if (laneId.ToString().Length.Equals(1))
                    LaneString = "0" + laneId.ToString();

                LaneString = LaneString.Substring(0, 2);

                string FirstPart = pID + LaneString + shiftId.ToString() + "0" + tDatetime.ToString("mmss");
                return Convert.ToInt64(FirstPart);
            }
            catch (Exception ex)
            {
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug,
                    "Failed to Generate the HTransaction Number GetHeadOfficeNumber()",
                    this.HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace);
                return 0;
            }
        }

        /// <summary>
        /// Returns the image location as a JSON-encoded string, or an empty string when any lookup
        /// or parse step throws. The layout of the path depends on Config.IsImageFromFtp. With "1"
        /// the result is an http URL, and general parameter 62 chooses between two folder layouts.
        /// With "2" the result is a relative path. With any other value there is no prefix, so only
        /// the number and the file suffix remain.
        /// </summary>
        [HttpPost]
        public string GetTransImage(string LTNumber, string LaneName, string shiftName, string imgDate, int PlazaId)
        {
            string fixurl = "";
            string serverIP = "";
            string plazaShort = "";
            string projectShort = "";
            string ltnum = LTNumber;
            string imagepath = "";
            string pathExtension = "";
            string[] getDataFromDataBase;
            string DateTime = imgDate;
            List<string> listPlazePath = new List<string>();
            LoginInfo objLogin = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Reads the plaza's server, project and plaza short names. The code uses only
                    // the first returned row, and an empty result throws into the catch.
                    fixurl = string.Format(FasTagSql.GetPlazaPathC, PlazaId);
                    IQuery qy = session.CreateSQLQuery(fixurl).SetResultTransformer(Transformers.AliasToBean<GetPlazaPath>());
                    IList<GetPlazaPath> ilistPlazaData = qy.List<GetPlazaPath>();
                    // Pads a one-character lane name to two characters, so "3" becomes "03".
                    // Longer lane names are left as they are.
                    if (LaneName.Length == 1)
                    {
                        LaneName = "0" + LaneName;
                    }
                    var result = session.Query<MGeneralParameters>().Where(x => x.ID == 26).FirstOrDefault();
                    // General parameter 26 is split on commas, and at least two parts are
                    // required. With fewer parts, the index below throws and the method returns an
                    // empty string.
                    getDataFromDataBase = result.DefaultValue.Split(',');
                    // These lookups use fixed parameter IDs 40, 62 and 81 and the folder-name type
                    // list. A null result from any of them throws on first use and ends in the
                    // catch.
                    GeneralParam res = objLogin.GeneralParamList.Where(t => t.ID == 40).FirstOrDefault();
                    MGeneralParameters genralParam = session.Query<MGeneralParameters>().Where(x => x.ID == 62).FirstOrDefault();
                    List<TollXperTTableType> ldtType = session.Query<TollXperTTableType>().Where(x => x.TypeID == (int)TollXperTTableTypeList.FolderName).ToList();
                    MGeneralParameters addFileFormat = session.Query<MGeneralParameters>().Where(x => x.ID == 81).FirstOrDefault();
                    string left = getDataFromDataBase[0];
                    string port = getDataFromDataBase[1];
                    serverIP = ilistPlazaData[0].ServerIPAddress;
                    projectShort = ilistPlazaData[0].ProjectShortName;
                    plazaShort = ilistPlazaData[0].PlazaShortName;
                    if (Config.IsImageFromFtp == "1")
                    {
                        if (genralParam.DefaultValue == "1")
                        {
                            // The host comes from parameter 40. It is followed by the project, the
                            // plaza, the first folder type's ShortDesc, the year and month parsed
                            // from imgDate, the raw imgDate, the lane and the shift. imgDate must
                            // therefore be parseable by Convert.ToDateTime as well as usable as a
                            // folder name.
                            pathExtension = string.Format("http://{0}/{1}/{2}/{3}/{4}/{5}/{6}/Lane{7}/Shift({8})/", res.DefaultValue, projectShort.Trim(), plazaShort.Trim(), ldtType[0].ShortDesc, Convert.ToDateTime(DateTime).ToString("yyyy"), Convert.ToDateTime(DateTime).ToString("MM"), DateTime.Trim(), LaneName.Trim(), shiftName.Trim());
                        }
                        else
                        {
                            // The host in this URL is placeholder {6}, which is the parameter 40
                            // value, and the raw imgDate serves as the date folder.
                            pathExtension = string.Format("http://{6}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Image/", serverIP.Trim(), projectShort.Trim(), plazaShort.Trim(), DateTime.Trim(), LaneName.Trim(), shiftName.Trim(), res.DefaultValue);
                        }
                    }
                    else if (Config.IsImageFromFtp == "2")
                    {
                        pathExtension = string.Format("/{0}/lane/{1}/Snap/{2}/Lane{3}/Shift({4})/Image/", projectShort.Trim(), plazaShort.Trim(), DateTime.Trim(), LaneName.Trim(), shiftName.Trim());
                    }
                    // Appends the lane transaction number and the first comma-separated entry of
                    // parameter 81 as the file suffix. For example, a path ending ".../Image/"
                    // with number "123" and suffix S gives ".../Image/123S". SerializeObject then
                    // wraps that text in quotes and escapes it.
                    imagepath = JsonConvert.SerializeObject(pathExtension + ltnum + addFileFormat.DefaultValue.Split(",")[0]);
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Transaction Image path " + imagepath, this.HttpContext.Session.GetString("UserInfo"));
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug,
                    "Failed to get image of Transactions No " + LTNumber,
                    this.HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace);
                }
                finally { session.Close(); }
            }

            return imagepath;
        }

        /// <summary>
        /// Reprocesses the selected exemption or violation lane transactions, all in one
        /// transaction. Unlike TransAutoReprocess, the lane transaction number is kept as it is:
        /// reProcessLTNumber is the original number. Each row is shifted one second earlier, its
        /// class is mapped through mplazamappingclass, and it is written with a template chosen by
        /// isViolation. When the write changes at least one row, the row's audit record is set to
        /// payment means 10 and a history row is inserted.
        /// </summary>
        [HttpPost]
        public string LaneTransReprocess(string transList,int isViolation)
        {
            string RtnRes = "";
            using (ISession session = NHibernateHelper.OpenSession())
            using (var transaction = session.BeginTransaction())
            {
                try
                {
                    
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug,
                        "MobileTransReprocess(); selected   Data for Reprocess the mobile Transactions transList=" + transList+ " Violation="+isViolation,
                        this.HttpContext.Session.GetString("UserInfo"));
                    string DateTimeNow = "'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "'";
                    LoginInfo objLogin = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    string reProcessLTNumber = "";

                    var resultMalTrans = JsonConvert.DeserializeObject<List<FastagReprocessed>>(transList);
                    foreach (var rowData in resultMalTrans)
                    {
                        // Leading zeros are removed, as in TransAutoReprocess. A non-numeric
                        // number or LaneID throws here and rolls back the entire batch.
                        rowData.LaneTransactionN = long.Parse(rowData.LaneTransactionN).ToString();
                        rowData.LaneID = int.Parse(rowData.LaneID).ToString();
                        var TransactionDateTimeOld = Convert.ToDateTime(rowData.TransactionDateTime.ToString());
                        TransactionDateTimeOld = TransactionDateTimeOld.AddSeconds(-1);
                        string TransactionDateTimeOldString = TransactionDateTimeOld.ToString("yyyy-MM-dd HH:mm:ss.fff");
                        string updateLaneTransSql = "";
                        string lastChr = rowData.LaneTransactionN.Substring(rowData.LaneTransactionN.Length - 1);
                        reProcessLTNumber = rowData.LaneTransactionN;

                        // isViolation 1 selects the violation path. Every other value is treated
                        // as an exemption.
                        if (isViolation == 1)  //Violation
                        {
                            string tagClass = "";
                            // A class containing "MAV" is cut down to its first two
                            // space-separated words, so "MAV 3 Axle" becomes "MAV 3". Such a class
                            // with fewer than two words throws and rolls back the batch. The
                            // result is matched with LIKE '%…%', and the first match wins.
                            if (rowData.TagClass.Contains("MAV"))
                            {
                                tagClass = rowData.TagClass.Split(" ")[0] + " " + rowData.TagClass.Split(" ")[1];
                            }
                            else
                            {
                                tagClass = rowData.TagClass;
                            }
                            string strsql = " Select NPCIClass, QCLASSID, QCLASSSubID from mplazamappingclass where QCLASSSubDesc like :tagClass";
                            IQuery qy = session.CreateSQLQuery(strsql)
                                .SetParameter("tagClass", "%" + tagClass + "%")
                                .SetResultTransformer(Transformers.AliasToBean<PlazaMappingClass>());
                            IList<PlazaMappingClass> classes = qy.List<PlazaMappingClass>();
                            // classes[0] throws when no mapping row matched, which rolls back the
                            // batch. The three class values come from that first match and fill
                            // the template after the old number, in the order tag class, TC class
                            // and TC subclass, with the plate last.
                            updateLaneTransSql = string.Format(
                                FasTagSql.InsertLanetransactionofldt,
                                HelperController.SqlText(reProcessLTNumber), TransactionDateTimeOldString, HelperController.SqlText(rowData.LaneID), HelperController.SqlText(rowData.TagId), HelperController.SqlText(rowData.VehicleTID), TransactionDateTimeOldString, HelperController.SqlText(rowData.LaneTransactionN), classes[0].NPCIClass, classes[0].QCLASSID, classes[0].QCLASSSubID, HelperController.SqlText(rowData.PlateNumber));
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug,
                           "Update query for LaneTransactions new entry with new LaneTransactionNumber = " + rowData.LaneTransactionN
                           + "Lane ID: " + rowData.LaneID + "Tag ID: " + rowData.TagId + "TIDNo: " + rowData.VehicleTID + "TDateTime: " + TransactionDateTimeOldString + "Lane Transaction Number: "
                           + rowData.LaneTransactionN + "TagClassID: " + classes[0].NPCIClass + "TCClassID: " + classes[0].QCLASSID + "TCSubClassID: " + classes[0].QCLASSSubID + "VehicleNumber: " +rowData.PlateNumber+"Violation=1", this.HttpContext.Session.GetString("UserInfo"));
                        }
                        else  //Exemption
                        {
                            // The exemption path looks up the tag class by the row's TCClassID,
                            // passed as text, and takes the first match.
                            string strsql = " Select NPCIClass from mplazamappingclass where QCLASSID = :classId";
                            IQuery qy = session.CreateSQLQuery(strsql)
                                .SetParameter("classId", Convert.ToString(rowData.TCClassID))
                                .SetResultTransformer(Transformers.AliasToBean<PlazaMappingClass>());
                            IList<PlazaMappingClass> classes = qy.List<PlazaMappingClass>();
                            updateLaneTransSql = string.Format(
                                FasTagSql.UpdateMobileLanetransaction,
                                reProcessLTNumber, TransactionDateTimeOldString, rowData.LaneID, HelperController.SqlText(rowData.TagId), HelperController.SqlText(rowData.VehicleTID), TransactionDateTimeOldString, rowData.LaneTransactionN, classes[0].NPCIClass);
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug,
                            "Update query for LaneTransactions new entry with new LaneTransactionNumber = " + rowData.LaneTransactionN + "TagClassID=" + classes[0].NPCIClass + "TIDNo=" + rowData.VehicleTID + " tagid=" + rowData.TagId + "PMethodID=2, IsTagTfd=0, TagStatus=0.", this.HttpContext.Session.GetString("UserInfo"));
                        }
                        // Runs whichever statement the branch built. The audit update and the
                        // history insert depend on at least one row changing here.
                        int ltUpdate = session.CreateSQLQuery(updateLaneTransSql).ExecuteUpdate();

                        if (ltUpdate > 0)
                        {
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Info,
                            "LaneTransactions table update successfully WHERE LaneTransactionNumber = "
                            + reProcessLTNumber + ".", this.HttpContext.Session.GetString("UserInfo"));
                            // The audit record is matched by the normalized lane number and set to
                            // payment means 10.
                            string updatelrreport = " UPDATE lanetransactionaudit set PaymentMeansID=10 WHERE LaneTransactionNumber=:laneTransactionNumber ";
                            int lrreport = session.CreateSQLQuery(updatelrreport).SetParameter("laneTransactionNumber", rowData.LaneTransactionN).ExecuteUpdate();
                            if (lrreport > 0)
                            {
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Info,
                                "Lanetransactionaudit table update successfully WHERE LaneTransactionNumber = "
                                + rowData.LaneTransactionN + ".", this.HttpContext.Session.GetString("UserInfo"));
                            }

                            string insertHistory = "";
                            // The two history templates receive the same 23 leading arguments:
                            // project, plaza, lane number, lane, shifted time, the tag twice, the
                            // text null five times, 1, the kept number, the original number, "I"
                            // and the batch timestamp. The violation template also takes
                            // AVCClassID as {23}.
                            if (isViolation == 1)  //Violation
                            {
                                insertHistory = string.Format(
                                    FasTagSql.InsertIntoIhmcHistPlate,
                                    objLogin.ProjectID, objLogin.PlazaID, 0, rowData.LaneTransactionN, 0, 0, rowData.LaneID, TransactionDateTimeOldString, HelperController.SqlText(rowData.TagId), HelperController.SqlText(rowData.TagId), 0, 0, 0, "null", "null", "null", "null", "null", 1, reProcessLTNumber, rowData.LaneTransactionN, "I", DateTimeNow, rowData.AVCClassID);
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug,
                                "Update query for LaneTransactions new entry with new LaneTransactionNumber = " + rowData.LaneTransactionN
                                + "Lane ID: " + rowData.LaneID + "Tag ID and TId: " + rowData.TagId + "TIDNo: " + rowData.VehicleTID + "TDateTime: " + TransactionDateTimeOldString + "Lane Transaction Number: "
                                + rowData.LaneTransactionN + "VehicleNumber: " + rowData.PlateNumber + "For Violation", this.HttpContext.Session.GetString("UserInfo"));
                            }
                            else //Exemption
                            {
                                insertHistory = string.Format(
                                    FasTagSql.InsertIntoIhmcHist,
                                    objLogin.ProjectID, objLogin.PlazaID, 0, rowData.LaneTransactionN, 0, 0, rowData.LaneID, TransactionDateTimeOldString, HelperController.SqlText(rowData.TagId), HelperController.SqlText(rowData.TagId), 0, 0, 0, "null", "null", "null", "null", "null", 1, reProcessLTNumber, rowData.LaneTransactionN, "I", DateTimeNow);
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug,
                                "Insert query for ihmcltollreconciliationhistory for Reprocessed history LaneTransactionNumber=" + rowData.LaneTransactionN + "and tag id=" + rowData.TagId + "ReprocessDateTime" + DateTimeNow
                                + "For Exemption.", this.HttpContext.Session.GetString("UserInfo"));
                            }
                            int insert = session.CreateSQLQuery(insertHistory).ExecuteUpdate();
                            if (insert > 0)
                            {
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Trace,
                                "INSERT INTO ihmcltollreconciliationhistory table successfully WHERE LaneTransactionNumber = "
                                + rowData.LaneTransactionN + ".", this.HttpContext.Session.GetString("UserInfo"));
                            }
                        }
                    }
                    // A single commit covers every row. A row whose lane transaction write changed
                    // nothing is skipped and does not stop the commit.
                    transaction.Commit();
                    RtnRes = "[{\"status\": \"success\", \"Message\":\"Transaction Reprocess successfully.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug,
                        "Fastag Transaction Reprocessed successfully.",
                        this.HttpContext.Session.GetString("UserInfo"));

                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    RtnRes = "[{\"status\": \"alert\", \"Message\":\"Failed to Reprocess Transaction.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug,
                    "Failed to Reprocess the Transaction LaneTransReprocess()",
                    this.HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace);
                }
                finally { session.Close(); }
            }
            return RtnRes;
        }

        /// <summary>
        /// Posts the comma-separated text "ProjectID,PlazaID,VehNo,8,2" to the URL held in general
        /// parameter 41 and waits for the reply synchronously. Only HTTP 202 counts as success, in
        /// which case the XML reply is parsed into a JSON array of tag status rows. Any other
        /// status, or an exception, returns the JSON string "Fail", including its quotes.
        /// </summary>
        [HttpPost]
        public string GetTagStatusDtl(string VehNo)
        {
            var FindOnlineTagStatusData = "Fail";
            LoginInfo objLogin = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    string param = string.Format("{0},{1},{2},{3},{4}", objLogin.ProjectID, objLogin.PlazaID, VehNo, "8", "2");
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Parameter for API is =" + param, this.HttpContext.Session.GetString("UserInfo"));

                    using (var http = new HttpClient())
                    {
                        var httpContent = new StringContent(param, Encoding.UTF8, "text/plain");
                        List<MGeneralParameters> lstGetGeneral = session.Query<MGeneralParameters>().Where(x => x.ID == 41).ToList();
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "API Path is =" + lstGetGeneral[0].DefaultValue, this.HttpContext.Session.GetString("UserInfo"));

                        // Blocks on the asynchronous post with Wait and Result. An HTTP failure
                        // surfaces as an AggregateException, which falls into the catch.
                        var response = http.PostAsync(lstGetGeneral[0].DefaultValue, httpContent);

                        response.Wait();
                        var res = response.Result.Content.ReadAsStringAsync().Result;
                        var result = response.Result;
                        int statusCode = (int)result.StatusCode;
                        if (statusCode == 202)
                        {
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "API response is =" + res.ToString(), this.HttpContext.Session.GetString("UserInfo"));
                            // SaveRespTagDetails never throws and may return an empty list, so a
                            // 202 reply that cannot be parsed still yields "[]".
                            List<ResTagDetails> filterTags = SaveRespTagDetails(res.ToString());
                            List<FindOnlineTagStatus> filLstt = new List<FindOnlineTagStatus>();
                            for (int temp = 0; temp < filterTags.Count; temp++)
                            {
                                FindOnlineTagStatus objFileds = new FindOnlineTagStatus();
                                objFileds.TagID = filterTags[temp].v_tagId;
                                objFileds.REGNUMBER = filterTags[temp].v_REGNUMBER;
                                objFileds.TID = filterTags[temp].v_TID;
                                objFileds.VEHICLECLASS = filterTags[temp].v_VEHICLECLASS;
                                objFileds.TAGSTATUS = filterTags[temp].v_TAGSTATUS;
                                // Maps the exception code to a label: "00" Valid, "01" Hotlist,
                                // "02" Exempted, "03" Low Balance, "04" Invalid Carriage, "05"
                                // Blacklist and "06" Closed/Replaced. Any other code, including
                                // "", becomes "N/A".
                                objFileds.EXCCODE = filterTags[temp].v_EXCCode == "00" ? "Valid" : filterTags[temp].v_EXCCode == "01" ? "Hotlist" : filterTags[temp].v_EXCCode == "02" ? "Exempted" : filterTags[temp].v_EXCCode == "03" ? "Low Balance" : filterTags[temp].v_EXCCode == "04" ? "Invalid Carriage" : filterTags[temp].v_EXCCode == "05" ? "Blacklist" : filterTags[temp].v_EXCCode == "06" ? "Closed/Replaced" : "N/A";
                                objFileds.COMVEHICLE = filterTags[temp].v_COMVEHICLE;
                                filLstt.Add(objFileds);
                            }
                            FindOnlineTagStatusData = JsonConvert.SerializeObject(filLstt);
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug,
                         "Find Online Tag Status Details fetch successfully.", this.HttpContext.Session.GetString("UserInfo"));
                        }
                        else
                        {
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug,
                         "Failed to Get Tag Status from API of PlateNumber=" + VehNo + " and Code=" + statusCode + " and result=" + result + " FindOnlineTagStatus()",
                         this.HttpContext.Session.GetString("UserInfo"));
                            FindOnlineTagStatusData = JsonConvert.SerializeObject(FindOnlineTagStatusData);
                        }
                    }
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug,
                     "Find Online Tag Status Details fetch successfully.", this.HttpContext.Session.GetString("UserInfo"));
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error,
                     "Failed to Get Tag Status from API of PlateNumber=" + VehNo + " GetTagStatusDtl()",
                     this.HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace + ex.InnerException);
                    FindOnlineTagStatusData = JsonConvert.SerializeObject(FindOnlineTagStatusData);
                }
                finally { session.Close(); }
            }
            return FindOnlineTagStatusData;
        }

        /// <summary>
        /// Calls the blacklist-request stored procedure with the login's project and plaza, file ID
        /// 8, operation type 1 and the TagID as CCHTRANSACTIONID. It returns the first column of
        /// the first row. No rows, or any exception such as a null TagID, returns "".
        /// </summary>
        [HttpPost]
        public string GetBlacklistRequestData(string TagID)
        {
            LoginInfo objLogin = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            DataTable dt = new DataTable();
            string Result = "";
            try
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("ProjectID", objLogin.ProjectID.ToString());
                dic.Add("PlazaID", objLogin.PlazaID.ToString());
                dic.Add("FastagReq_FileID", "8");
                dic.Add("CCHTRANSACTIONID", TagID.ToString());
                dic.Add("OperationType", "1");

                DataSet ds = TagStatusController.GetDataTableByProcedure(dic, "usp_FasTag_RequestBlacklist_Get");
                // A null DataSet or one without tables leaves dt as the empty table created above,
                // so it falls into the "not found" log rather than throwing.
                if (ds != null && ds.Tables.Count > 0)
                {
                    dt = ds.Tables[0];
                }
                if (dt == null || dt.Rows.Count == 0)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug,
                        "Data not found for FastagReq_FileID = 8 GetBlacklistRequestData()",
                        this.HttpContext.Session.GetString("UserInfo"));
                }
                else
                {
                    Result = dt.Rows[0][0].ToString();
                }
            }
            catch (Exception ex)
            {
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug,
                    "Failed to Get Blacklist Tag Request Data GetBlacklistRequestData()",
                      this.HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace + ex.InnerException);
            }
            return Result;
        }

        /// <summary>
        /// Parses the XML reply of the tag-status API into one ResTagDetails per VehicleDetails
        /// block. Each stage runs only if the previous one passed. The root must have a Head child
        /// and a Txn child, and Resp is taken from anywhere under Txn. Resp's respCode must convert
        /// to 0. Next, Vehicle is found under Txn/Resp and its errCode must convert to 0. Every
        /// exception is swallowed, so invalid XML yields an empty list and a failure partway
        /// through yields the entries collected so far.
        /// </summary>
        public List<ResTagDetails> SaveRespTagDetails(string Result)
        {
            ResTagDetails responseTagDetails = new ResTagDetails();
            var tagDetails = new List<ResTagDetails>();

            bool IsSuccess = true;
            bool IsRespCodeSuccess = false;
            string FailedNode = "";
            bool isAggOk = false;
            try
            {
                MemoryStream memoryStreamRes = new MemoryStream(Encoding.UTF8.GetBytes(Result));
                XElement responseXml = XElement.Load(memoryStreamRes);

                XElement head = responseXml.Element("Head");
                if (head != null)
                {
                    responseTagDetails.h_msgid = (string)head.Attribute("msgId");
                    responseTagDetails.h_orgId = (string)head.Attribute("orgId");
                    responseTagDetails.h_ts = (string)head.Attribute("ts");
                }
                else
                {
                    IsSuccess = false;
                    FailedNode = "Head";
                }

                if (IsSuccess)
                {
                    XElement txn = responseXml.Element("Txn");
                    if (txn != null)
                    {
                        responseTagDetails.t_id = (string)txn.Attribute("id");
                        responseTagDetails.t_ts = (string)txn.Attribute("ts");
                        responseTagDetails.t_type = (string)txn.Attribute("type");
                    }
                    else
                    {
                        IsSuccess = false;
                        FailedNode = "Txn";
                    }
                }

                if (IsSuccess)
                {
                    XElement resp = responseXml.Elements("Txn").Descendants("Resp").FirstOrDefault();
                    if (resp != null)
                    {
                        responseTagDetails.r_respCode = (string)resp.Attribute("respCode");
                        responseTagDetails.r_result = (string)resp.Attribute("result");
                        // An absent respCode attribute gives null, which Convert.ToInt32 turns
                        // into 0, so it passes this test too. A non-numeric code throws and ends
                        // parsing with an empty list.
                        if (Convert.ToInt32(responseTagDetails.r_respCode) == 0)
                        {
                            IsRespCodeSuccess = true;
                        }

                    }
                    else
                    {
                        IsSuccess = false;
                        FailedNode = "Resp";
                    }
                }

                if (IsSuccess && IsRespCodeSuccess)
                {
                    XElement Vehicle = responseXml.Elements("Txn").Elements("Resp").Descendants("Vehicle").FirstOrDefault();
                    if (Vehicle != null && IsSuccess)
                    {
                        responseTagDetails.v_errCode = (string)Vehicle.Attribute("errCode");
                    }
                    else
                    {
                        IsSuccess = false;
                        FailedNode = "Vehicle";
                    }
                }

                if (IsSuccess && IsRespCodeSuccess)
                {
                    // errCode follows the same conversion rule: null counts as 0, and non-numeric
                    // text throws into the silent catch.
                    if (Convert.ToInt32(responseTagDetails.v_errCode) == 0)
                    {
                        List<XElement> VehicleAccounts = responseXml.Elements("Txn").Elements("Resp").Descendants("Vehicle").Descendants("VehicleDetails").ToList();
                        if (VehicleAccounts != null && IsSuccess)
                        {
                            // One scratch object is reused for every VehicleDetails block, and its
                            // fields are never reset between blocks. A Detail that is absent in a
                            // later block therefore keeps the value from the previous block,
                            // starting from "". Each block is copied into a new object, so the
                            // entries already in the list are not changed afterwards.
                            ResTagDetails responseAccount = new ResTagDetails();
                            for (int acccount = 0; acccount < VehicleAccounts.Count; acccount++)
                            {
                                foreach (XElement detail in VehicleAccounts[acccount].Elements("Detail"))
                                {
                                    // Detail names are compared in upper case, so "tagId" and
                                    // "TAGID" both match. A Detail without a name or value
                                    // attribute throws, which ends parsing.
                                    if (detail.Attribute("name").Value.ToString().ToUpper().Equals("TAGID") && IsSuccess)
                                    {
                                        responseAccount.v_tagId = detail.Attribute("value").Value;
                                    }
                                    if (detail.Attribute("name").Value.ToString().ToUpper().Equals("TID") && IsSuccess)
                                    {
                                        responseAccount.v_TID = detail.Attribute("value").Value;
                                    }
                                    if (detail.Attribute("name").Value.ToString().ToUpper().Equals("VEHICLECLASS") && IsSuccess)
                                    {
                                        responseAccount.v_VEHICLECLASS = detail.Attribute("value").Value;
                                    }
                                    if (detail.Attribute("name").Value.ToString().ToUpper().Equals("REGNUMBER") && IsSuccess)
                                    {
                                        responseAccount.v_REGNUMBER = detail.Attribute("value").Value;
                                    }
                                    if (detail.Attribute("name").Value.ToString().ToUpper().Equals("COMVEHICLE") && IsSuccess)
                                    {
                                        responseAccount.v_COMVEHICLE = detail.Attribute("value").Value;
                                    }
                                    if (detail.Attribute("name").Value.ToString().ToUpper().Equals("EXCCODE") && IsSuccess)
                                    {
                                        responseAccount.v_EXCCode = detail.Attribute("value").Value;
                                    }
                                    if (detail.Attribute("name").Value.ToString().ToUpper().Equals("TAGSTATUS") && IsSuccess)
                                    {
                                        responseAccount.v_TAGSTATUS = detail.Attribute("value").Value;
                                    }
                                }
                                tagDetails.Add(new ResTagDetails { v_tagId = responseAccount.v_tagId, v_REGNUMBER = responseAccount.v_REGNUMBER, v_TID = responseAccount.v_TID, v_VEHICLECLASS = responseAccount.v_VEHICLECLASS, v_TAGSTATUS = responseAccount.v_TAGSTATUS, v_EXCCode = responseAccount.v_EXCCode, v_COMVEHICLE = responseAccount.v_COMVEHICLE });
                            }
                        }
                        else
                        {
                            IsSuccess = false;
                            FailedNode = "VehicleDetails";
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return tagDetails;
        }

        /// <summary>
        /// Holds one parsed reply. The h_ values come from Head, t_ from Txn, r_ from Resp, and v_
        /// from Vehicle and its Detail entries. The v_ members are public fields that start as "",
        /// while the other members are properties that start as null.
        /// </summary>
        public class ResTagDetails
        {
            public string h_msgid { get; set; }
            public string h_orgId { get; set; }
            public string h_ts { get; set; }

            //txn element
            public string t_id { get; set; }
            public string t_ts { get; set; }
            public string t_type { get; set; }

            //Resp 
            public string r_msgNum { get; set; }
            public string r_respCode { get; set; }
            public string r_result { get; set; }

            /// <summary>
            /// Set only on the scratch object in SaveRespTagDetails. The copies added to the
            /// returned list leave it at "".
            /// </summary>
            public string v_errCode = "";
            public string v_EXCCode= "";
            public string v_TID= "";
            public string v_tagId = "";
            public string v_VEHICLECLASS = "";
            public string v_REGNUMBER = "";
            public string v_COMVEHICLE = "";
            public string v_TAGSTATUS = "";
        }
        #endregion

    }
}
