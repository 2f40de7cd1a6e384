/*
 * Exposes MVC endpoints that compare and synchronize toll-lane transaction data between per-lane
 * MySQL databases and the server database, and holds the static copy routines those endpoints use.
 * SearchTransectionMatch returns per-lane counts for a date, shift and user, and
 * TransectionSearchSynchronize then either recounts shifts on the server, when the lane row is
 * flagged IsLaneDisaster, or points the shared lane connection string at that lane's database and
 * copies operation shifts and then transactions. The copy routines always read unsent lane rows
 * first, commit the server writes, and only then flag the lane rows as sent, before rewriting
 * LaneTransactionCount on the server shifts. The static fields TollZoneID and isDisaster are
 * shared by every request, and GetCurrentDateTime changes the calling thread's culture.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Linq;
using NHibernate.Transform;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.Configuration.Models;
using RalleLor.TMS.Web.Controllers;
using MySql.Data.MySqlClient;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using static RalleLor.TMS.CommonLibrary.CommonLibrary;
using ISession = NHibernate.ISession;

namespace RalleLor.TMS.Web.Areas.TAMS.Controllers
{
    /// <summary>
    /// Controller for the transaction-match page; the instance actions use NHibernateHelper
    /// sessions, while the static Synch methods take an objServerDB argument and open both of their
    /// sessions from it.
    /// </summary>
    public class TransectionMatchController : Controller
    {
        /// <summary>
        /// Index view to open on the desired page 
        /// </summary>
        /// <returns></returns>
        public IActionResult Index()
        {
            // The login state lives in session as JSON, so it is read, handed to
            // HelperController.OpenPage together with the view and request path, and written back
            // after that call, so the stored JSON reflects the object's state once OpenPage has
            // run.
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            HelperController objHelper = new HelperController();
            IActionResult action = objHelper.OpenPage(View(), loginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return action;
        }
        /// <summary>
        /// GetList method get list of company.
        /// </summary>
        /// <returns></returns>
        [HttpPost]

        public string GetList()
        {
            // Returns every Company row serialized as a JSON array; on any exception the error is
            // logged with the session's UserInfo string and the empty string is returned instead
            // of JSON.
            string jsonString = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // No filter or paging is applied, so the response grows with the whole Company
                    // table.
                    List<Company> lstCompany = session.Query<Company>().ToList();

                    jsonString = JsonConvert.SerializeObject(lstCompany);
                }
                catch (Exception ex)
                {
                    // The exception message is logged but not rethrown, so the caller only sees
                    // the empty jsonString.
                    WriteLog(LogType.Error, "Transection Match", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return jsonString;
        }
        /// <summary>
        /// Get list of user.
        /// </summary>
        /// <returns></returns> 
        [HttpPost]

        public string  GetUserList()
        {

            // Returns the JSON text of a newly created, empty ShowTransectionMatch list, which is
            // "[]"; the opened session is never queried.
            string jsonString = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    List<ShowTransectionMatch> shiftIdList = new List<ShowTransectionMatch>();
                    // Serializing an empty list cannot fail here, so the catch branch only matters
                    // if session handling throws.
                    jsonString = JsonConvert.SerializeObject(shiftIdList);
                }
                catch (Exception ex)
                {
                    WriteLog(LogType.Error, "Transection Match", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return jsonString;
        }


        /// <summary>
        /// Copies lane transactions of the given comma-separated operation shift numbers to the
        /// server, then flags them on the lane and rewrites each shift's LaneTransactionCount on
        /// the server. Returns false when either VerifySession call fails or any exception occurs,
        /// true otherwise, including when there was nothing to copy.
        /// </summary>
        public static bool SynchLaneTransactions(DB objServerDB, string operationNumber)
        {
            string transactionNumber = "";


            try
            {
                // A false result from VerifySession(true) stops the method before any session is
                // opened, so nothing is read or written.
                bool result = objServerDB.VerifySession(true);
                if (result.Equals(false))
                    return false;
                // Splitting "101,102" gives "101" and "102"; each piece is later passed to
                // Convert.ToInt64, so a non-numeric piece throws and the method returns false from
                // the catch.
                string[] OperationIdarray = operationNumber.Split(",");
                bool isSuccess = false;

                // This session, opened with true, is the one both read for unsent rows and later
                // updated to set IsTfd = 1.
                using (ISession session = objServerDB.OpenSession(true))
                {
                    List<LaneToServerDataSynchronization.Model.LaneTransactions> lst = new List<LaneToServerDataSynchronization.Model.LaneTransactions>();

                    foreach (string operationShiftNumber in OperationIdarray)
                    {
                        // Only rows with IsTfd equal to 0 are collected, so rows already flagged
                        // by an earlier run are skipped; results of all shifts are gathered into
                        // one list before any write.
                        List<LaneToServerDataSynchronization.Model.LaneTransactions> objList = session.Query<LaneToServerDataSynchronization.Model.LaneTransactions>().Where(x => x.OperationShiftNumber == Convert.ToInt64(operationShiftNumber) && x.IsTfd.Equals(0)).ToList();

                        lst.AddRange(objList);
                    }

                    // With no unsent rows the copy and flag steps are skipped, but the shift count
                    // update further down still runs.
                    if (lst != null && lst.Count > 0)
                    {

                        // The second check uses VerifySession(false) before the session used for
                        // server writes is opened; if it fails the method returns false with
                        // nothing written.
                        result = objServerDB.VerifySession(false);
                        if (result.Equals(false))
                            return false;

                        // All inserts and updates for this batch share one transaction on this
                        // session, so either the whole batch is committed or none of it is.
                        using (ISession sessionServerDB = objServerDB.OpenSession())
                        {
                            using (ITransaction transaction = sessionServerDB.BeginTransaction())
                            {
                                #region Server Transaction

                                foreach (LaneToServerDataSynchronization.Model.LaneTransactions entity in lst)
                                {
                                    transactionNumber = entity.LaneTransactionNumber.ToString();
                                    LaneToServerDataSynchronization.Model.ServerTransactions lanetransactions = null;
                                    // The server row is looked up by LaneTransactionNumber, which
                                    // acts as the matching key between the two databases; a match
                                    // sends the row to the update branch instead of inserting a
                                    // duplicate.
                                    lanetransactions = sessionServerDB.Query<LaneToServerDataSynchronization.Model.ServerTransactions>().Where(x => x.LaneTransactionNumber.Equals(entity.LaneTransactionNumber)).FirstOrDefault();

                                    // New server rows copy almost every lane field; audit,
                                    // approval and central-update fields are instead set to fixed
                                    // starting values of 0 or empty text.
                                    if (lanetransactions == null)
                                    {
                                        lanetransactions = new LaneToServerDataSynchronization.Model.ServerTransactions();
                                        lanetransactions.ProjectID = entity.ProjectID;
                                        lanetransactions.PlazaID = entity.PlazaID;
                                        lanetransactions.OperationShiftNumber = entity.OperationShiftNumber;
                                        lanetransactions.LaneTransactionNumber = entity.LaneTransactionNumber;
                                        // Rows with PaymentMeansID 10 get a number built as
                                        // TollZoneID, then LaneID padded to three digits (lane 7
                                        // becomes "007"), then TDateTime formatted as ddMMyyHHmmss
                                        // (12 digits); every other row gets "0". While TollZoneID
                                        // is empty the number is just the padded lane and
                                        // timestamp.
                                        lanetransactions.FastagTransactionNumber = entity.PaymentMeansID.Equals(10) ? TollZoneID + entity.LaneID.ToString().PadLeft(3, '0') + GetCurrentDateTime(entity.TDateTime).ToString("ddMMyyHHmmss") : "0";
                                        lanetransactions.HTransactionNumber = entity.HTransactionNumber;
                                        lanetransactions.AVCTransactionNumber = entity.AVCTransactionNumber;
                                        lanetransactions.TDateTime = GetCurrentDateTime(entity.TDateTime);
                                        lanetransactions.LaneOPMID = entity.LaneOPMID;
                                        lanetransactions.TCUserID = entity.TCUserID;
                                        lanetransactions.TCUserInfoID = entity.TCUserInfoID;
                                        lanetransactions.LaneID = entity.LaneID;
                                        lanetransactions.CardID = entity.CardID;
                                        lanetransactions.TIDNo = entity.TIDNo;
                                        lanetransactions.TagSignatur = entity.TagSignatur;
                                        // A null TagReadTime stays null; only a present value
                                        // passes through GetCurrentDateTime.
                                        lanetransactions.TagReadTime = entity.TagReadTime.HasValue ? GetCurrentDateTime((DateTime)entity.TagReadTime) : entity.TagReadTime;
                                        lanetransactions.TagClassID = entity.TagClassID;
                                        lanetransactions.AccountID = entity.AccountID;
                                        lanetransactions.PosTripID = entity.PosTripID;
                                        lanetransactions.TCClassID = entity.TCClassID;
                                        lanetransactions.TCSubClassID = entity.TCSubClassID;
                                        lanetransactions.ReceiptNumber = entity.ReceiptNumber;
                                        lanetransactions.PaymentMeansID = entity.PaymentMeansID;
                                        lanetransactions.VehicleNumber = entity.VehicleNumber;
                                        lanetransactions.FAmount = entity.FAmount;
                                        lanetransactions.FareID = entity.FareID;
                                        lanetransactions.PMethodID = entity.PMethodID;
                                        lanetransactions.MTTIDFD = entity.MTTIDFD;
                                        lanetransactions.DiscountTypeID = entity.DiscountTypeID;
                                        lanetransactions.DisAmount = entity.DisAmount;
                                        lanetransactions.DestinationPlazaID = entity.DestinationPlazaID;
                                        lanetransactions.CardReadType = entity.CardReadType;
                                        lanetransactions.PaymentStatus = entity.PaymentStatus;
                                        lanetransactions.AVCClassID = entity.AVCClassID;
                                        lanetransactions.IsACVOff = entity.IsACVOff;
                                        lanetransactions.AVCAxleCount = entity.AVCAxleCount;
                                        lanetransactions.IsSimulated = entity.IsSimulated;
                                        lanetransactions.ExemptionID = entity.ExemptionID;
                                        lanetransactions.ExemptDocNo = entity.ExemptDocNo;
                                        lanetransactions.ExemptionDesp = entity.ExemptionDesp;
                                        lanetransactions.IsViolation = entity.IsViolation;
                                        lanetransactions.IsReceiptPrinted = entity.IsReceiptPrinted;
                                        lanetransactions.IsTCCancel = entity.IsTCCancel;
                                        lanetransactions.IsTowVehicle = entity.IsTowVehicle;
                                        lanetransactions.IsOverloaded = entity.IsOverloaded;
                                        lanetransactions.WIMPenaltyType = entity.WIMPenaltyType;
                                        lanetransactions.WimConfigID = entity.WimConfigID;
                                        lanetransactions.WIMClassID = entity.WIMClassID;
                                        lanetransactions.WIMSubClassID = entity.WIMSubClassID;
                                        lanetransactions.WIMWeight = entity.WIMWeight;
                                        lanetransactions.WimAmount = entity.WimAmount;
                                        lanetransactions.WIMPMethodID = entity.WIMPMethodID;
                                        lanetransactions.WIMPaidAmt = entity.WIMPaidAmt;
                                        // The lane value of the WIM cancel flag is not copied; the
                                        // server row always starts with 0.
                                        lanetransactions.IsLaneWIMCancel = 0;
                                        lanetransactions.IsSWB = entity.IsSWB;

                                        lanetransactions.IsFastagPenalty = entity.IsFastagPenalty;
                                        lanetransactions.FastagPenaltyAmt = entity.FastagPenaltyAmt;
                                        lanetransactions.FastagPMethodID = entity.FastagPMethodID;
                                        lanetransactions.FastagpenaltyPaidAmt = entity.FastagpenaltyPaidAmt;
                                        lanetransactions.TotalPaidAmount = entity.TotalPaidAmount;

                                        lanetransactions.DataProcessMode = entity.DataProcessMode;
                                        lanetransactions.EntryPlazaID = entity.EntryPlazaID;
                                        lanetransactions.SPlazaMOP = entity.SPlazaMOP;
                                        lanetransactions.ExitPlazaID = entity.ExitPlazaID;
                                        lanetransactions.EntryPlazaCardID = entity.EntryPlazaCardID;
                                        lanetransactions.OnLineReceiptNumber = entity.OnLineReceiptNumber;
                                        lanetransactions.IsOnlinePayment = entity.IsOnlinePayment;
                                        lanetransactions.IsManualPayment = entity.IsManualPayment;
                                        // These audit fields have no lane counterpart here, so
                                        // they start blank or zero for later server-side
                                        // processing.
                                        lanetransactions.ManualBookNumber = "";
                                        lanetransactions.ManualReceiptNumber = "";
                                        lanetransactions.IsAudited = 0;
                                        lanetransactions.IsAuditCancel = 0;
                                        lanetransactions.IsFakeViolation = 0;
                                        lanetransactions.MMTTVTypeId = 0;
                                        lanetransactions.CorrectionID = 0;
                                        lanetransactions.AuditHistoryID = 0;
                                        lanetransactions.AuditClassID = 0;
                                        lanetransactions.AuditMode = "";
                                        lanetransactions.AuditorRemarks = "";
                                        lanetransactions.RecommendForBlacklist = 0;
                                        lanetransactions.IsHandheld = entity.IsHandheld;
                                        lanetransactions.IsTagTfd = 0;
                                        lanetransactions.TagStatus = entity.TagStatus;
                                        // TransactionSyncTime records when this copy ran, taken
                                        // from the server clock rather than from the lane row.
                                        lanetransactions.TransactionSyncTime = GetCurrentDateTime(DateTime.Now);
                                        lanetransactions.IsEDI = 0;
                                        lanetransactions.IsApproved = 0;
                                        lanetransactions.ApprovedBy = 0;
                                        lanetransactions.ATTRIBUTE_1 = entity.ATTRIBUTE_1;
                                        lanetransactions.ATTRIBUTE_2 = entity.ATTRIBUTE_2;
                                        lanetransactions.ATTRIBUTE_3 = entity.ATTRIBUTE_3;
                                        lanetransactions.ATTRIBUTE_4 = entity.ATTRIBUTE_4;
                                        lanetransactions.ATTRIBUTE_5 = entity.ATTRIBUTE_5;
                                        lanetransactions.CPlazaID = entity.CPlazaID;
                                        // IsCentralUpdate starts at 0 on each new server row, the
                                        // same value the update branch writes on existing rows.
                                        lanetransactions.IsCentralUpdate = 0;
                                        lanetransactions.RSSICount = entity.RSSICount;
                                        lanetransactions.TagReadCount = entity.TagReadCount;
                                        lanetransactions.IsTransactionComplete = entity.IsTransactionComplete;
                                        lanetransactions.TransactionCompleteTime = entity.TransactionCompleteTime;
                                        lanetransactions.AvcUpdateTime = entity.AvcUpdateTime;
                                        lanetransactions.LaneDirectionID = entity.LaneDirectionID;
                                        lanetransactions.ShiftID = entity.ShiftID;
                                        lanetransactions.AVCSubClassID = entity.AVCSubClassID;
                                        lanetransactions.SmartCardNo = entity.SmartCardNo;
                                        lanetransactions.ATTRIBUTE_6 = entity.ATTRIBUTE_6;
                                        lanetransactions.ATTRIBUTE_7 = entity.ATTRIBUTE_7;
                                        lanetransactions.ATTRIBUTE_8 = entity.ATTRIBUTE_8;
                                        lanetransactions.ATTRIBUTE_9 = entity.ATTRIBUTE_9;
                                        lanetransactions.ATTRIBUTE_10 = entity.ATTRIBUTE_10;
                                        lanetransactions.VehicleLengh = entity.VehicleLengh;
                                        lanetransactions.MaxHeight = entity.MaxHeight;
                                        lanetransactions.InterAxleDistance = entity.InterAxleDistance;
                                        lanetransactions.HeightAboveAxle1 = entity.HeightAboveAxle1;
                                        lanetransactions.PLActiveTime = entity.PLActiveTime;
                                        lanetransactions.IssuerBank = entity.IssuerBank;
                                        lanetransactions.ATTRIBUTE_11 = entity.ATTRIBUTE_11;
                                        lanetransactions.ATTRIBUTE_12 = entity.ATTRIBUTE_12;
                                        lanetransactions.ATTRIBUTE_13 = entity.ATTRIBUTE_13;
                                        lanetransactions.ATTRIBUTE_14 = entity.ATTRIBUTE_14;
                                        lanetransactions.ATTRIBUTE_15 = entity.ATTRIBUTE_15;

                                        // SaveOrUpdate on a fresh object schedules an insert that
                                        // is written when the transaction commits.
                                        sessionServerDB.SaveOrUpdate(lanetransactions);
                                    }
                                    else
                                    {
                                        // An existing server row only has IsCentralUpdate reset
                                        // and the cancel, simulation and AVC fields overwritten
                                        // from the lane row; all other server values, including
                                        // audit data, stay as they are. The values are
                                        // concatenated straight into the SQL text.
                                        int updateLaneTransaction = sessionServerDB.CreateSQLQuery("UPDATE LaneTransactions SET IsCentralUpdate=0, IsTCCancel = " + entity.IsTCCancel + ",IsSimulated = " + entity.IsSimulated + ",AVCTransactionNumber = " + entity.AVCTransactionNumber + ",AVCClassID = " + entity.AVCClassID + ",AVCAxleCount = " + entity.AVCAxleCount + " WHERE LaneTransactionNumber=" + entity.LaneTransactionNumber).ExecuteUpdate();
                                    }
                                }
                                #endregion

                                // The server batch is committed before any lane row is flagged; if
                                // flagging then fails, those rows keep IsTfd = 0 and the next run
                                // finds them again, taking the update branch because the server
                                // rows exist.
                                transaction.Commit();
                                isSuccess = true;

                                #region Lane Transection
                                // The lane flags are written in a separate transaction on the lane
                                // session, nested inside the server transaction's using block but
                                // after that transaction has already committed.
                                using (ITransaction transaction1 = session.BeginTransaction())
                                {
                                    foreach (LaneToServerDataSynchronization.Model.LaneTransactions entity in lst)
                                    {
                                        // Setting IsTfd = 1 removes the row from the IsTfd = 0
                                        // query above, so it is not collected again.
                                        int updateLaneTransaction = session.CreateSQLQuery("UPDATE LaneTransactions SET IsTfd = 1 WHERE LaneTransactionNumber=" + entity.LaneTransactionNumber).ExecuteUpdate();
                                    }

                                    transaction1.Commit();
                                    isSuccess = true;
                                }
                                #endregion
                            }
                        }
                    }
                }
                #region Synch operation shift
                // The count update opens a new session from objServerDB.OpenSession() and runs for
                // every shift in the input, even when no transactions were copied; these
                // statements run without an explicit transaction.
                using (ISession session = objServerDB.OpenSession())
                {
                    List<LaneToServerDataSynchronization.Model.LaneTransactions> lst = new List<LaneToServerDataSynchronization.Model.LaneTransactions>();
                    foreach (string operationShiftNumber in OperationIdarray)
                    {
                        // Counts the server lanetransactions rows of the shift excluding those
                        // with IsHandheld equal to 201; count[0] is the single value returned by
                        // that query.
                        IList count = session.CreateSQLQuery($"SELECT count(1) AS 'TransactionCount' FROM lanetransactions WHERE OperationShiftNumber = " + Convert.ToInt64(operationShiftNumber) + " AND IsHandheld!=201;").List();
                        // The stored LaneTransactionCount is replaced, not incremented, so
                        // re-running the method gives the same count.
                        string query = $"UPDATE laneoperationshift SET LaneTransactionCount = {count[0]} WHERE OperationShiftNumber = {Convert.ToInt64(operationShiftNumber)} ;";
                        int updateQuery = session.CreateSQLQuery(query).ExecuteUpdate();
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception, including a failed VerifySession path inside a session or a bad
                // shift number, is logged as a warning with only its message and turns into a
                // false result.
                WriteLog(LogType.Warning, "Lane Transection synchronize", "", ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Copies the lane's operation shift rows matching lane, shift, date and optionally user to
        /// the server and flags them on the lane with IsTfd = 1. Returns the matched
        /// OperationShiftNumber values joined by commas, the text "false" when a VerifySession
        /// check fails, or the empty string when no rows match or an exception occurs.
        /// </summary>
        public static string SynchOperationShift(DB objServerDB, int laneID, string shiftID, string userID, string operationDate)
        {
            string operationShiftNumber = string.Empty;
            try
            {
               
                // The lane side is checked with VerifySession(true) before its session is opened;
                // on failure the literal text "false" is returned.
                bool result = objServerDB.VerifySession(true);
                if (result.Equals(false))
                    return "false";
                using (ISession session = objServerDB.OpenSession(true))
                {
                    List<LaneToServerDataSynchronization.Model.LaneOperationShiftL> lst = new List<LaneToServerDataSynchronization.Model.LaneOperationShiftL>();
                    // A userID of "0" drops the user filter so shifts of every user on that lane,
                    // shift and date are taken.
                    if (userID == "0")
                    {

                        // OperationMonth is compared as text against operationDate, so the
                        // caller's date string must match the ToString form of that value exactly.
                        lst = session.Query<LaneToServerDataSynchronization.Model.LaneOperationShiftL>().Where(x => x.LaneID == laneID && x.ShiftID == Convert.ToInt32(shiftID) && x.OperationMonth.ToString() == operationDate).ToList();
                    }
                    else
                    {
                        lst = session.Query<LaneToServerDataSynchronization.Model.LaneOperationShiftL>().Where(x => x.LaneID == laneID && x.TCUserID == userID && x.ShiftID == Convert.ToInt32(shiftID) && x.OperationMonth.ToString() == operationDate).ToList();
                    }
                    foreach (LaneToServerDataSynchronization.Model.LaneOperationShiftL entity in lst)
                    {
                        // Each shift number is appended with a trailing comma unless it already
                        // appears in the accumulated text, e.g. 101 then 102 gives "101,102,"
                        // before trimming.
                        if (!operationShiftNumber.Contains(entity.OperationShiftNumber.ToString()))
                        {
                            operationShiftNumber = operationShiftNumber + entity.OperationShiftNumber.ToString() + ",";
                        }
                    }

                    // Removing the trailing comma leaves "101,102", the format
                    // SynchLaneTransactions and SynchSWBLaneTransactions split on.
                    operationShiftNumber = operationShiftNumber.TrimEnd((','));
                    // The shift list is built before the copy, so when the copy later throws the
                    // catch clears it and the caller sees no shifts at all.
                    if (lst != null && lst.Count > 0)
                    {
                        result = objServerDB.VerifySession(false);
                        if (result.Equals(false))
                            return "false";
                        using (ISession sessionServerDB = objServerDB.OpenSession())
                        {
                            using (ITransaction transaction = sessionServerDB.BeginTransaction())
                            {
                                foreach (LaneToServerDataSynchronization.Model.LaneOperationShiftL entity in lst)
                                {
                                    try
                                    {
                                        LaneToServerDataSynchronization.Model.ServerOperationShift laneoperationshiftLocal = null;
                                        // Server shifts are matched by OperationShiftNumber; an
                                        // existing one is updated, a missing one is created.
                                        laneoperationshiftLocal = sessionServerDB.Query<LaneToServerDataSynchronization.Model.ServerOperationShift>().Where(x => x.OperationShiftNumber.Equals(entity.OperationShiftNumber)).FirstOrDefault();
                                        if (laneoperationshiftLocal == null)
                                        {
                                            laneoperationshiftLocal = new LaneToServerDataSynchronization.Model.ServerOperationShift();
                                            laneoperationshiftLocal.ProjectID = entity.ProjectID;
                                            laneoperationshiftLocal.PlazaID = entity.PlazaID;
                                            laneoperationshiftLocal.OperationShiftNumber = entity.OperationShiftNumber;
                                            laneoperationshiftLocal.TCUserID = entity.TCUserID;
                                            laneoperationshiftLocal.TCUserInfoID = entity.TCUserInfoID;
                                            laneoperationshiftLocal.OperationTypeID = entity.OperationTypeID;
                                            laneoperationshiftLocal.LaneOptModeID = entity.LaneOptModeID;
                                            laneoperationshiftLocal.LaneOptTypeID = entity.LaneOptTypeID;
                                            laneoperationshiftLocal.ShiftID = entity.ShiftID;
                                            laneoperationshiftLocal.ShiftStartDateTime = entity.ShiftStartDateTime;
                                            laneoperationshiftLocal.ShiftEndDateTime = entity.ShiftEndDateTime;
                                            laneoperationshiftLocal.LaneID = entity.LaneID;
                                            laneoperationshiftLocal.OperationMonth = entity.OperationMonth;
                                            laneoperationshiftLocal.IsCashupDeclared = entity.IsCashupDeclared;
                                            laneoperationshiftLocal.CashupDateTime = entity.CashupDateTime;
                                            laneoperationshiftLocal.ShiftTokenNo = entity.ShiftTokenNo;
                                            laneoperationshiftLocal.OfflineShiftTokenNo = entity.OfflineShiftTokenNo;
                                            laneoperationshiftLocal.TokenVerifiedBy = entity.TokenVerifiedBy;
                                            laneoperationshiftLocal.ToenUserInfoID = entity.ToenUserInfoID;
                                            laneoperationshiftLocal.VerifiedDateTime = entity.VerifiedDateTime;
                                            laneoperationshiftLocal.IsManiualShiftToken = entity.IsManiualShiftToken;
                                            laneoperationshiftLocal.IsCentralUpdate = 0;
                                        }
                                        else
                                        {
                                            // For a shift already on the server only
                                            // ShiftEndDateTime is refreshed, so a shift sent while
                                            // open can later receive its end time; IsCentralUpdate
                                            // is reset to 0 as for new rows.
                                            laneoperationshiftLocal.ShiftEndDateTime = entity.ShiftEndDateTime;
                                            laneoperationshiftLocal.IsCentralUpdate = 0;
                                        }

                                        // SaveOrUpdate inserts the new object or updates the
                                        // loaded one, both written at commit.
                                        sessionServerDB.SaveOrUpdate(laneoperationshiftLocal);
                                    }
                                    catch (Exception)
                                    {
                                        // The exception is rethrown unchanged, so the outer catch
                                        // logs it and the server transaction is disposed without
                                        // committing.
                                        throw;
                                    }
                                }
                                // Server shift rows are committed before lane rows are flagged,
                                // the same order used for transactions, so a failure after this
                                // point leaves lane shifts unflagged but already present on the
                                // server.
                                transaction.Commit();
                                #region Lane Operation Shift
                                // Flags are set through the lane entities loaded earlier in the
                                // same lane session, so SaveOrUpdate writes the change to those
                                // rows.
                                using (ITransaction transaction1 = session.BeginTransaction())
                                {
                                    foreach (LaneToServerDataSynchronization.Model.LaneOperationShiftL entity1 in lst)
                                    {
                                        // IsTfd is set on every matched shift, although this
                                        // method's own query does not filter on IsTfd, so flagged
                                        // shifts are still selected and resent by later calls.
                                        entity1.IsTfd = 1;
                                        session.SaveOrUpdate(entity1);
                                    }
                                    transaction1.Commit();
                                }
                                #endregion

                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and the result is cleared, so callers treat a failure the same
                // as finding no shifts.
                WriteLog(LogType.Error, "sync operation shift", "", ex.Message);
                operationShiftNumber = string.Empty;
            }

            // Returns the comma list, the empty string, or "false" from the early exits above.
            return operationShiftNumber;
        }
        /// <summary>
        /// Method to format date time AS in shell sql setting
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static DateTime GetCurrentDateTime(DateTime dt)
        {
            // Builds an en-US culture whose short date is yyyy-MM-dd and whose short and long time
            // patterns are HH:mm:ss.
            CultureInfo ci = new CultureInfo("en-US", true);
            ci.DateTimeFormat.ShortTimePattern = "HH:mm:ss";
            ci.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
            ci.DateTimeFormat.LongTimePattern = "HH:mm:ss";
            // Both cultures are set on the current thread, so every later culture-dependent
            // formatting or parsing on that thread uses these patterns, not only this call.
            Thread.CurrentThread.CurrentCulture = ci;
            Thread.CurrentThread.CurrentUICulture = ci;
            // Convert.ToDateTime on a DateTime returns the same value, so the returned date and
            // time equal the input; the visible effect of the method is the thread culture change.
            return Convert.ToDateTime(dt);
        }

        /// <summary>
        /// Static and shared by all requests and controller instances; each
        /// TransectionSearchSynchronize call overwrites it with the lane's IsLaneDisaster value.
        /// </summary>
        public static int isDisaster = 0;
        /// <summary>
        /// Loads TollZoneID from the first MFastagBank row through a session opened with false;
        /// returns true only when a row was found, and false when none exists or an exception is
        /// logged.
        /// </summary>
        public static bool GetConfig(NHibernateHelperLane objServerDB)
        {
            bool checkInput = false;

            try
            {
                using (ISession session = objServerDB.OpenSession(false))
                {
                    // The raw SQL columns are mapped by alias onto MFastagBank properties, so the
                    // column names must match those property names.
                    var EntityQueryall = session.CreateSQLQuery("select PlazaID, TollZoneID from MFastagBank")
                               .SetResultTransformer(Transformers.AliasToBean<LaneToServerDataSynchronization.Model.MFastagBank>());
                    var configresult = EntityQueryall.List<LaneToServerDataSynchronization.Model.MFastagBank>().ToList().FirstOrDefault();
                    // When MFastagBank has no rows, TollZoneID keeps its previous value and the
                    // method returns false.
                    if (configresult != null)
                    {
                        TollZoneID = configresult.TollZoneID;
                        checkInput = true;
                    }
                }

            }

            catch (Exception ex)
            {
                WriteLog(LogType.Error, "Transection Match", "", ex.Message);
            }
            return checkInput;
        }

        /// <summary>
        /// Static and shared across requests; written only by GetConfig and read when building the
        /// transaction number for PaymentMeansID 10 in SynchLaneTransactions.
        /// </summary>
        public static string TollZoneID = "";
        /// <summary>
        /// TransectionSearchSynchronize method does the transection synch to server .
        /// </summary>
        /// <param name="laneIp"></param>
        /// <returns></returns> 
        [HttpPost]
        public string TransectionSearchSynchronize(int laneID, string shiftID, string userID, string operationDate,string laneIp, int operationTypeID=0)
        {
            // Synchronizes one lane's data for a shift, date and user. A lane with IsLaneDisaster
            // = 1 only has server shift counts recalculated and the flag cleared; any other lane
            // has its shifts, and then its transactions when operationTypeID is above 0, copied
            // from its own database. Returns a success JSON array, an alert JSON array when an
            // exception occurs, or the empty string otherwise.
            string jsonString = "";
            string sql = string.Empty;
            try
            {

                using (ISession session = NHibernateHelper.OpenSession())
                {
                    // The lane is found by TollLaneID and LaneIP; laneID is concatenated into the
                    // text while laneIp is bound as a parameter.
                    string query = String.Format(@" select IsLaneDisaster, LaneDatabaseName from mlaneconfiguration where TollLaneID ="+ laneID + "  and LaneIP = :laneIp;");
                    var EntityQueryall = session.CreateSQLQuery(query)
                   .SetParameter("laneIp", laneIp)
                   .SetResultTransformer(Transformers.AliasToBean<LaneConfig>());
                    IList<LaneConfig> configresult = EntityQueryall.List<LaneConfig>();
                    List<LaneConfig> config = configresult.ToList();
                    // With no matching configuration row config[0] throws, and the outer catch
                    // returns the alert message; with several rows only the first is used.
                    isDisaster = config[0].IsLaneDisaster;
                    // On a flagged lane no lane database is contacted; the counts come from the
                    // server tables read through this session.
                    if (isDisaster.Equals(1))
                    {
                        int result = 0;
                        
                        // Operation type 6 selects the SWB tables and the SWBOperationShiftNumber,
                        // SWBUserID and DateTime columns; every other type uses the lane
                        // transaction columns.
                        if(operationTypeID == 6)
                        {
                            // The query text starts with af.grj.s, then the shift ID as an
                            // integer, then the date and user filters bound as parameters, grouped
                            // by SWBOperationShiftNumber.
                            sql = String.Format(af.grj.s + Convert.ToInt32(shiftID) + " AND cast(DateTime as date) = :operationDate AND SWBUserID = :userID group by SWBOperationShiftNumber;");
                            var entityQueryall = session.CreateSQLQuery(sql)
                                .SetParameter("operationDate", operationDate)
                                .SetParameter("userID", userID)
                                .SetResultTransformer(Transformers.AliasToBean<LaneToServerDataSynchronization.Model.LaneSWBTransactions>());
                            IList<LaneToServerDataSynchronization.Model.LaneSWBTransactions> iresult = entityQueryall.List<LaneToServerDataSynchronization.Model.LaneSWBTransactions>();
                            List<LaneToServerDataSynchronization.Model.LaneSWBTransactions> result1 = iresult.ToList();
                            // Joins the returned shift numbers with commas, e.g. 101 and 102 give
                            // "101,102", for use in the IN list below.
                            string shiftIDs = "";
                            for (int i = 0; i < result1.Count; i++)
                            {
                                shiftIDs = shiftIDs + Convert.ToString(result1[i].SWBOperationShiftNumber) + ",";
                            }
                            shiftIDs = shiftIDs.TrimEnd((','));
                            // Only shifts whose LaneTransactionCount is still 0 are selected for
                            // recounting, so shifts with a count already stored keep it.
                            string shiftQuery = String.Format(" select OperationShiftNumber from laneoperationshift where  OperationShiftNumber in(" + shiftIDs+ ") and LaneTransactionCount=0;");
                            IList shiftcount = session.CreateSQLQuery(shiftQuery).List();
                            // Each zero-count shift is queried again with the same filters plus
                            // that shift number, so one grouped row is expected per shift.
                            for (int i = 0; i < shiftcount.Count; i++)
                            {
                                // The shift number from the previous query is inserted into the
                                // text in quotes rather than bound as a parameter.
                                sql = String.Format(af.grj.s + Convert.ToInt32(shiftID) + " AND cast(DateTime as date) = :operationDate AND SWBUserID = :userID"
                                    + " and SWBOperationShiftNumber = '"+ shiftcount[i] + "' group by SWBOperationShiftNumber;");
                                var shiftQueryall = session.CreateSQLQuery(sql)
                                    .SetParameter("operationDate", operationDate)
                                    .SetParameter("userID", userID)
                                    .SetResultTransformer(Transformers.AliasToBean<LaneToServerDataSynchronization.Model.LaneSWBTransactions>());
                                IList<LaneToServerDataSynchronization.Model.LaneSWBTransactions> shiftIResult = shiftQueryall.List<LaneToServerDataSynchronization.Model.LaneSWBTransactions>();
                                List<LaneToServerDataSynchronization.Model.LaneSWBTransactions> shiftResult = shiftIResult.ToList();

                                // The SWBTransactionNumber of the first grouped row is stored as
                                // the shift's count; if the query returns no row, shiftResult[0]
                                // throws and the alert message is returned.
                                shiftQuery = $"UPDATE laneoperationshift SET LaneTransactionCount = {shiftResult[0].SWBTransactionNumber} WHERE OperationShiftNumber = {shiftcount[i] } ;";
                                result = session.CreateSQLQuery(shiftQuery).ExecuteUpdate();
                            }
                        }
                        else
                        {
                            // Non-SWB path: af.gri.s followed by the shift ID, the tdatetime date
                            // filter and TCUserID, grouped by OperationShiftNumber.
                            sql = String.Format(af.gri.s + Convert.ToInt32(shiftID) + " AND cast(tdatetime as date) = :operationDate AND TCUserID = :userID group by OperationShiftNumber;");
                            var entityQueryall = session.CreateSQLQuery(sql)
                                .SetParameter("operationDate", operationDate)
                                .SetParameter("userID", userID)
                                .SetResultTransformer(Transformers.AliasToBean<LaneToServerDataSynchronization.Model.LaneTransactions>());
                            IList<LaneToServerDataSynchronization.Model.LaneTransactions> iresult = entityQueryall.List<LaneToServerDataSynchronization.Model.LaneTransactions>();
                            List<LaneToServerDataSynchronization.Model.LaneTransactions> result1 = iresult.ToList();
                            string shiftIDs = "";
                            for(int i=0; i<result1.Count;i++)
                            {
                                shiftIDs = shiftIDs + Convert.ToString(result1[i].OperationShiftNumber) + ",";
                            }
                            shiftIDs = shiftIDs.TrimEnd((','));
                            // Same zero-count selection as the SWB path, here keyed by the lane
                            // transaction shift numbers.
                            string shiftQuery = String.Format(" select OperationShiftNumber from laneoperationshift where  OperationShiftNumber in(" + shiftIDs + ") and LaneTransactionCount=0;");
                            IList shiftcount = session.CreateSQLQuery(shiftQuery).List();
                            for (int i = 0; i < shiftcount.Count; i++)
                            {
                                sql = String.Format(af.gri.s + Convert.ToInt32(shiftID) + " AND cast(tdatetime as date) = :operationDate AND TCUserID = :userID"
                                    + " and OperationShiftNumber = '"+ shiftcount[i] + "' group by OperationShiftNumber;");
                                var shiftQueryall = session.CreateSQLQuery(sql)
                                    .SetParameter("operationDate", operationDate)
                                    .SetParameter("userID", userID)
                                    .SetResultTransformer(Transformers.AliasToBean<LaneToServerDataSynchronization.Model.LaneTransactions>());
                                IList<LaneToServerDataSynchronization.Model.LaneTransactions> shiftIResult = shiftQueryall.List<LaneToServerDataSynchronization.Model.LaneTransactions>();
                                List<LaneToServerDataSynchronization.Model.LaneTransactions> shiftResult = shiftIResult.ToList();

                                // The LaneTransactionNumber of the first grouped row becomes the
                                // stored count for that shift.
                                shiftQuery = $"UPDATE laneoperationshift SET LaneTransactionCount = {shiftResult[0].LaneTransactionNumber} WHERE OperationShiftNumber = {shiftcount[i] } ;";
                                result = session.CreateSQLQuery(shiftQuery).ExecuteUpdate();
                            }
                            
                        }
                        // The disaster flag is cleared after the counts, for the same TollLaneID
                        // and LaneIP used to read it, so the next call for this lane takes the
                        // copy path.
                        String laneDisasterQuery = String.Format(@"UPDATE mlaneconfiguration SET IsLaneDisaster = 0 WHERE TollLaneID =" + laneID + "  and LaneIP = :laneIp");
                        int disasterResult = session.CreateSQLQuery(laneDisasterQuery).SetParameter("laneIp", laneIp).ExecuteUpdate();

                        bool containsString = false;
                       
                        // result holds only the row count of the last UPDATE in the loop, so
                        // success is reported only when that statement changed a row; otherwise
                        // the empty string is returned although IsLaneDisaster was still cleared.
                        if (result > 0)
                        {
                            containsString = true;
                        }
                        if (containsString)
                        {
                            jsonString = "[{\"status\": \"success\", \"Message\":\"\"}]";
                        }

                    }
                    else
                    {

                        // The connection string is built from the lane's IP, port 3306 and the
                        // LaneDatabaseName from its configuration row.
                        MySqlConnectionStringBuilder laneConBuilder = new MySqlConnectionStringBuilder();
                        laneConBuilder.Server = laneIp;
                        laneConBuilder.Port = 3306;
                        laneConBuilder.Database = config[0].LaneDatabaseName;
                        // The shared LocalConString is replaced for every request, with user and
                        // password left as {0} and {1} placeholders in the text.
                        LaneToServerDataSynchronization.Helper.ConfigHelper.Config.LocalConString = laneConBuilder.ConnectionString + "; Uid = {0}; Pwd ={1};";

                        // A new objServerDB is created for each call and passed to both copy
                        // steps.
                        DB objServerDB = new DB(true);

                        // Shifts are copied first because the returned comma list of shift numbers
                        // drives which transactions the next step copies.
                        string operationNumber = SynchOperationShift(objServerDB, laneID, shiftID, userID, operationDate);

                        // An empty result, from no matching shifts or a logged failure, skips the
                        // transaction copy and leaves jsonString empty.
                        if (operationNumber.Length > 0)
                        {
                            bool flag = false;
                            // With the default operationTypeID of 0 no transactions are copied and
                            // flag stays false, so the empty string is returned even though shifts
                            // were copied.
                            if (operationTypeID > 0)
                            {

                                if (operationTypeID == 6)
                                {

                                    flag = SynchSWBLaneTransactions(objServerDB, operationNumber);
                                }
                                else
                                {

                                    flag = SynchLaneTransactions(objServerDB, operationNumber);
                                }
                            }
                            // Success is reported only when the transaction copy returned true.
                            if (flag)
                            {
                                jsonString = "[{\"status\": \"success\", \"Message\":\"\"}]";
                            }

                        }

                    }


                }
            }
            catch (Exception)
            {
                // Any exception, including a missing configuration row or a failed recount,
                // produces this alert array instead of propagating.
                jsonString = "[{\"status\": \"alert\", \"Message\":\"Could not insert transection.\"}]";
            }
            return jsonString;
        }
        /// <summary>
        /// SearchTransectionMatch Method  verify the transection for taka and server DB by passing  transacntion date ,shift id and userID.
        /// </summary>
        /// <param name="transectionDate"></param>
        /// <param name="shiftID"></param>
        /// <param name="userID"></param>
        /// <returns></returns> 
        [HttpPost]

        public string SearchTransectionMatch(string transectionDate, int shiftID, string userID)
        {
            // Returns JSON rows comparing lane and server transaction counts for a date, shift and
            // user, each stamped with the request's own filter values; on failure returns
            // jsonString re-serialized as a JSON string.
            int result = 0;
            string jsonString = "";
            string sqlQueryOldMMT = string.Empty;
            try
            {
                // A null date means the first page load, so the search falls back to today's date
                // in yyyy-MM-dd, shift 1 and an empty userID.
                if (transectionDate == null)
                {
                    transectionDate = DateTime.Now.ToString("yyyy-MM-dd");
                    shiftID = 1;
                    userID = "";
                }

                using (ISession session = NHibernateHelper.OpenSession())
                {
                    // result is fixed at 2, so the block below depends only on userID not being
                    // null.
                    result = 2;

                    if (result == 2 && userID != null)
                    {
                        // A userID of "0" replaces the user filter with an always-true condition;
                        // any other value, including the empty default, filters on
                        // los.TCUserInfoID.
                        string userQuery = userID == "0" ? " AND 1=1 " : " AND los.TCUserInfoID = :userID ";
                        // The SQL is assembled from af.frg.s, af.gfa.s and af.gfb.s with the
                        // shift, date and user filters inserted twice; both date occurrences share
                        // the one transectionDate parameter.
                        sqlQueryOldMMT = af.frg.s + shiftID + " AND los.OperationMonth = :transectionDate " + userQuery
                        + af.gfa.s + shiftID + " AND los.OperationMonth = :transectionDate " + userQuery + af.gfb.s;
                        NHibernate.IQuery query = session.CreateSQLQuery(sqlQueryOldMMT)
                            .SetParameter("transectionDate", transectionDate)
                            .SetResultTransformer(Transformers.AliasToBean<ShowTransectionMatch>());
                        // The userID parameter is bound only when the query text contains it,
                        // since "0" leaves no :userID placeholder.
                        if (userID != "0")
                        {
                            query.SetParameter("userID", userID);
                        }

                        IList<ShowTransectionMatch> iResult = query.List<ShowTransectionMatch>();
                        List<ShowTransectionMatch> lstUsers = new List<ShowTransectionMatch>();

                        // Each row is copied into a new object whose UserID, ShiftID and
                        // OperationDate come from the request, so every returned row carries the
                        // filters used for the search.
                        foreach(ShowTransectionMatch stm in iResult)
                        {
                            lstUsers.Add(new ShowTransectionMatch()
                            {
                                ProjectID = stm.ProjectID,
                                PlazaID = stm.PlazaID,
                                SN = stm.SN,
                                LaneName = stm.LaneName,
                                LaneDatabase = stm.LaneDatabase,
                                LaneIp = stm.LaneIp,
                                Laneid = stm.Laneid,
                                TranxAtLane = stm.TranxAtLane,
                                TranxAtServer = stm.TranxAtServer,
                                UserID = userID,
                                ShiftID = shiftID,
                                OperationDate = transectionDate,
                                User = stm.User,
                                OperationTypeID = stm.OperationTypeID
                            });
                        }

                        // An empty result serializes as "[]"; the information log entry is written
                        // only after a successful query.
                        jsonString = JsonConvert.SerializeObject(lstUsers);
                        WriteLog(LogType.Information, "Transection Match", HttpContext.Session.GetString("UserInfo"));
                    }
                }


            }
            catch (Exception ex)
            {

                // The current text is encoded as a JSON string, so a failure before serialization
                // returns two quote characters, the encoding of the empty string.
                jsonString = JsonConvert.SerializeObject(jsonString);
                WriteLog(LogType.Error, "Transection Match", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            return jsonString;
        }

        /// <summary>
        /// SWB counterpart of SynchLaneTransactions: copies lane SWB rows of the given shifts whose
        /// IsCentralUpdate is 0 to the server, marks them with IsCentralUpdate = 1 on the lane,
        /// then rewrites each shift's LaneTransactionCount. Returns false on a failed VerifySession
        /// or any exception, true otherwise.
        /// </summary>
        public static bool SynchSWBLaneTransactions(DB objServerDB, string operationNumber)
        {
            string transactionNumber = "";


            try
            {
                // As in SynchLaneTransactions, VerifySession(true) guards the session that is read
                // and later flagged.
                bool result = objServerDB.VerifySession(true);
                if (result.Equals(false))
                    return false;
                // The shift list is split on commas; each piece must convert to Int64 or the
                // method ends in the catch with false.
                string[] OperationIdarray = operationNumber.Split(",");
                bool isSuccess = false;

                using (ISession session = objServerDB.OpenSession(true))
                {
                    List<LaneToServerDataSynchronization.Model.LaneSWBTransactions> lst = new List<LaneToServerDataSynchronization.Model.LaneSWBTransactions>();

                    foreach (string operationShiftNumber in OperationIdarray)
                    {
                        // The lane rows are matched on SWBOperationShiftNumber, not
                        // OperationShiftNumber, and IsCentralUpdate = 0 marks them as not yet
                        // sent.
                        List<LaneToServerDataSynchronization.Model.LaneSWBTransactions> objList = session.Query<LaneToServerDataSynchronization.Model.LaneSWBTransactions>().Where(x => x.SWBOperationShiftNumber == Convert.ToInt64(operationShiftNumber) && x.IsCentralUpdate.Equals(0)).ToList();

                        lst.AddRange(objList);
                    }

                    // Without unsent rows the copy and flag steps are skipped while the count
                    // update still runs.
                    if (lst != null && lst.Count > 0)
                    {

                        result = objServerDB.VerifySession(false);
                        if (result.Equals(false))
                            return false;

                        using (ISession sessionServerDB = objServerDB.OpenSession())
                        {
                            using (ITransaction transaction = sessionServerDB.BeginTransaction())
                            {
                                #region Server Transaction

                                foreach (LaneToServerDataSynchronization.Model.LaneSWBTransactions entity in lst)
                                {
                                    transactionNumber = entity.LaneTransactionNumber.ToString();
                                    LaneToServerDataSynchronization.Model.ServerSWBTransactions laneswbtransactions = null;
                                    // Server SWB rows are matched by LaneTransactionNumber, so a
                                    // row already present is updated instead of inserted again.
                                    laneswbtransactions = sessionServerDB.Query<LaneToServerDataSynchronization.Model.ServerSWBTransactions>().Where(x => x.LaneTransactionNumber.Equals(entity.LaneTransactionNumber)).FirstOrDefault();

                                    // A new server row copies each lane field listed below; only
                                    // TransactionSyncTime is generated here.
                                    if (laneswbtransactions == null)
                                    {
                                        laneswbtransactions = new LaneToServerDataSynchronization.Model.ServerSWBTransactions();
                                        laneswbtransactions.ProjectID = entity.ProjectID;
                                        laneswbtransactions.PlazaID = entity.PlazaID;
                                        laneswbtransactions.OperationShiftNumber = entity.OperationShiftNumber;
                                        laneswbtransactions.LaneTransactionNumber = entity.LaneTransactionNumber;
                                        laneswbtransactions.HTransactionNumber = entity.HTransactionNumber;
                                        // The copy time comes from the server clock and also sets
                                        // the thread culture through GetCurrentDateTime.
                                        laneswbtransactions.TransactionSyncTime = GetCurrentDateTime(DateTime.Now);
                                        laneswbtransactions.SWBTransactionNumber = entity.SWBTransactionNumber;
                                        laneswbtransactions.SWBHTransactionNumber = entity.SWBHTransactionNumber;
                                        laneswbtransactions.SWBOperationShiftNumber = entity.SWBOperationShiftNumber;
                                        laneswbtransactions.LaneDateTime = entity.LaneDateTime;
                                        laneswbtransactions.SWBLeneID = entity.SWBLeneID;
                                        laneswbtransactions.DateTime = entity.DateTime;
                                        laneswbtransactions.TCUserID = entity.TCUserID;
                                        laneswbtransactions.TCUserInfoID = entity.TCUserInfoID;
                                        laneswbtransactions.TCClassID = entity.TCClassID;
                                        laneswbtransactions.TCSubClassID = entity.TCSubClassID;
                                        laneswbtransactions.ReceiptNo = entity.ReceiptNo;
                                        laneswbtransactions.LaneID = entity.LaneID;
                                        laneswbtransactions.WIMClass = entity.WIMClass;
                                        laneswbtransactions.AVCClass = entity.AVCClass;
                                        laneswbtransactions.FareID = entity.FareID;
                                        laneswbtransactions.Amount = entity.Amount;
                                        laneswbtransactions.LaneWt = entity.LaneWt;
                                        laneswbtransactions.WIMAmount = entity.WIMAmount;
                                        laneswbtransactions.LaneWIMPaidStatus = entity.LaneWIMPaidStatus;
                                        laneswbtransactions.PlateNumber = entity.PlateNumber;
                                        laneswbtransactions.SWBClass = entity.SWBClass;
                                        laneswbtransactions.SWBSubClass = entity.SWBSubClass;
                                        laneswbtransactions.Penalty = entity.Penalty;
                                        laneswbtransactions.SWBPaidAmount = entity.SWBPaidAmount;
                                        laneswbtransactions.SWBRefundAmount = entity.SWBRefundAmount;
                                        laneswbtransactions.SSWIMWt = entity.SSWIMWt;
                                        laneswbtransactions.SWBUserID = entity.SWBUserID;
                                        laneswbtransactions.SWBUserInfoID = entity.SWBUserInfoID;
                                        laneswbtransactions.RunThrough = entity.RunThrough;
                                        laneswbtransactions.TXnMode = entity.TXnMode;
                                        laneswbtransactions.IsAudited = entity.IsAudited;
                                        laneswbtransactions.AuditorClassID = entity.AuditorClassID;
                                        laneswbtransactions.AuditorSubClassID = entity.AuditorSubClassID;
                                        laneswbtransactions.AuditorInfoID = entity.AuditorInfoID;
                                        laneswbtransactions.AuditorID = entity.AuditorID;
                                        laneswbtransactions.AuditAmt = entity.AuditAmt;
                                        laneswbtransactions.AuditorRefAmt = entity.AuditorRefAmt;
                                        laneswbtransactions.OnLinePaymentID = entity.OnLinePaymentID;
                                        laneswbtransactions.CPlazaID = entity.CPlazaID;
                                        // The lane value is copied, which is 0 for every row here
                                        // because only IsCentralUpdate = 0 rows were selected.
                                        laneswbtransactions.IsCentralUpdate = entity.IsCentralUpdate;
                                        laneswbtransactions.ShiftID = entity.ShiftID;
                                        laneswbtransactions.LaneDirectionID = entity.LaneDirectionID;
                                        laneswbtransactions.AllowableWeight = entity.AllowableWeight;

                                        sessionServerDB.SaveOrUpdate(laneswbtransactions);
                                    }
                                    else
                                    {
                                        // For an existing server row only IsCentralUpdate is reset
                                        // to 0; its other columns keep their server values.
                                        int updateLaneSWBTransaction = sessionServerDB.CreateSQLQuery("UPDATE laneswbtransaction SET IsCentralUpdate = 0 WHERE LaneTransactionNumber = " + entity.LaneTransactionNumber).ExecuteUpdate();
                                    }
                                }

                                #endregion

                                // The server batch commits before lane rows are marked, so a
                                // failure in the lane step leaves them unmarked and they are
                                // picked up again next run.
                                transaction.Commit();
                                isSuccess = true;

                                #region Lane SWB Transection
                                // The lane marks use a separate transaction on the lane session,
                                // started after the server commit.
                                using (ITransaction transaction1 = session.BeginTransaction())
                                {
                                    foreach (LaneToServerDataSynchronization.Model.LaneSWBTransactions entity in lst)
                                    {
                                        // Setting IsCentralUpdate = 1 on the lane row excludes it
                                        // from the IsCentralUpdate = 0 query on the next run.
                                        int updateLaneTransaction = session.CreateSQLQuery("UPDATE laneswbtransaction SET IsCentralUpdate = 1 WHERE LaneTransactionNumber = " + entity.LaneTransactionNumber).ExecuteUpdate();
                                    }

                                    transaction1.Commit();
                                    isSuccess = true;
                                }
                                #endregion
                            }
                        }
                    }
                }
                #region Synch operation shift
                // Recounts through a new session from objServerDB.OpenSession() for every shift in
                // the input, whether or not rows were copied, without an explicit transaction.
                using (ISession session = objServerDB.OpenSession())
                {
                    List<LaneToServerDataSynchronization.Model.LaneSWBTransactions> lst = new List<LaneToServerDataSynchronization.Model.LaneSWBTransactions>();
                    foreach (string operationShiftNumber in OperationIdarray)
                    {
                        // All server laneswbtransaction rows of the SWB shift are counted; unlike
                        // the lane transaction count, no IsHandheld filter is applied.
                        IList count = session.CreateSQLQuery($"SELECT count(1) AS 'TransactionCount' FROM laneswbtransaction WHERE SWBOperationShiftNumber = " + Convert.ToInt64(operationShiftNumber) + ";").List();
                        string query = $"UPDATE laneoperationshift SET LaneTransactionCount = {count[0]} WHERE OperationShiftNumber = {Convert.ToInt64(operationShiftNumber)} ;";
                        int updateQuery = session.CreateSQLQuery(query).ExecuteUpdate();
                    }
                }
                #endregion

            }
            catch (Exception ex)
            {
                // The exception message is logged as a warning and the caller receives false;
                // server writes already committed remain.
                WriteLog(LogType.Warning, "SWB Transection synchronize", "", ex.Message);
                return false;
            }

            return true;
        }
    }
}
