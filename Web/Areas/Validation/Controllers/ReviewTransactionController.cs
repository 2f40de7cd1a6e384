/*
 * Serves the review screen for audited lane transactions: it lists audited rows matching a filter,
 * shows the details of one row, reverts audits singly or in bulk, and builds image and video
 * locations for a transaction. GetReviewListByFilters turns the TransactionSearch filter into a
 * WHERE clause with bound parameters and returns the rows as JSON. The same call also reloads the
 * static general-parameter fields and the folder-name list, which are shared by every request in
 * the process. The image, video and profiler methods read those static fields, so they depend on a
 * grid fetch having run first; until then the folder list is empty and indexing it throws into
 * their catch blocks. RevertAll and Index share PageRefreshKeys, keyed by session id, so reloading
 * the page cancels a bulk revert in progress. Both revert paths also publish a per-shift summary
 * through the static Config.RevertAllData for the length of the run.
 */
#region USING DIRECTIVES
using System.Collections.Generic;
using System.Collections.Concurrent;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Data;
using System.Threading.Tasks;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Validation;
using RalleLor.TMS.CommonLibrary.FasTag;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using RalleLor.TMS.Web.Controllers;
using System.Drawing;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary.Helper;

#endregion

namespace RalleLor.TMS.Web.Areas.Validation.Controllers
{
    /// <summary>
    /// Most actions read LoginInfo from the session and place its PlazaID and ProjectID straight
    /// into the SQL to limit rows to the logged-in plaza and project. Index is the only action that
    /// checks for a missing login before using it; elsewhere a null login throws inside the try,
    /// and the catch turns that into the action's empty or fallback result.
    /// </summary>
    public class ReviewTransactionController : Controller
    {
        /// <summary>
        /// Static and shared by all users: each GetReviewListByFilters call replaces it with the
        /// MGeneralParameters row whose ID is 40, or null if there is none. The image, video and
        /// profiler methods put its DefaultValue into their http URLs as the host segment.
        /// </summary>
        public static MGeneralParameters lstGenParam = new MGeneralParameters();
        /// <summary>
        /// Row with ID 62, reloaded with each grid fetch. A DefaultValue of "1" selects the dated
        /// folder layout (folder/yyyy/MM/date/LaneNN/Shift(n)) when the image methods build URLs;
        /// any other value selects the Snap layout.
        /// </summary>
        public static MGeneralParameters lstGenParamPath = new MGeneralParameters();
        /// <summary>
        /// Row with ID 81, whose DefaultValue is a comma-separated list. Lane and SWB image URLs
        /// take entry 0 as the file suffix, and profiler URLs take entry 2, so the list needs at
        /// least three entries for profiler images.
        /// </summary>
        public static MGeneralParameters lstGenParamImageExtension = new MGeneralParameters();
        /// <summary>
        /// Row with ID 83. A DefaultValue of "1" makes both revert paths clear IsAuditorAccepted in
        /// lanetransactionsprocesstime, and makes RevertAll skip rows whose vw.IsSI is 1. The row
        /// is reloaded at the start of each revert, not only by the grid fetch.
        /// </summary>
        public static MGeneralParameters lstGenParamSOLRIVIOManual = new MGeneralParameters();
        /// <summary>
        /// Row with ID 99. When its DefaultValue is "1", the non-SWB grid query uses
        /// MYSqlQueryLive.AutoBindLaneTransactions instead of the inline select on the per-project
        /// view.
        /// </summary>
        public static MGeneralParameters lstGenParamAutoBindVehNo = new MGeneralParameters();
        public static MGeneralParameters lstGenParamUploaded = new MGeneralParameters();
        /// <summary>
        /// TollXperTTableType rows of the FolderName type, in query order. Their positions are used
        /// as folder names: entry 0 for lane and SWB images, entry 2 for videos and entry 3 for
        /// profiler images, so the list needs at least four rows.
        /// </summary>
        public static List<TollXperTTableType> lstFolderName = new List<TollXperTTableType>();
        public static List<GetPlazaPath> lstPlazaPr = new List<GetPlazaPath>();
        /// <summary>
        /// Per-session cancel flag for RevertAll, keyed by HttpContext.Session.Id. RevertAll sets
        /// it to 1 when it starts, Index sets it to 0 when the page is loaded again, and the revert
        /// loop checks it before each row and rolls back when it sees 0. RevertAll removes the key
        /// in its finally block, so the dictionary does not keep entries for finished runs.
        /// </summary>
        private static readonly ConcurrentDictionary<string, int> PageRefreshKeys = new ConcurrentDictionary<string, int>();
        /// <summary>
        /// Builds the page result through HelperController.OpenPage before touching the session,
        /// then prepares the view data. When a login exists, it marks every general parameter
        /// visible and looks up lane configuration 48. Writing LoginInfo back to the session keeps
        /// the Visible changes for later requests. A reload during a running RevertAll flips that
        /// session's refresh key to 0, which the revert loop treats as a cancel.
        /// </summary>
        public IActionResult Index()
        {
            // A process-wide flag shared by all users, so loading this page clears it even while
            // another session's revert is still running.
            Config.isRevertProcessStart = 0;
            LoginInfo LoginFrom = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult result = new HelperController().OpenPage(View(), LoginFrom, Request.Path.ToString());
            if (LoginFrom != null)
            {
                // Every parameter with Visible 0 is switched to 1 on the session copy; the later
                // SetObjectAsJson call saves that copy, so the change lasts for the rest of the
                // session.
                foreach (GeneralParam generalParam in LoginFrom.GeneralParamList.Where(x => x.Visible == 0))
                {
                    generalParam.Visible = 1;
                }
                ViewBag.generalParameters = LoginFrom.GeneralParamList;

                using (var session = NHibernateHelper.OpenSession())
                {
                    // "limit 1" returns either no row or a single Active value, because the filter
                    // already requires Active=1.
                    var getLaneExempDTL = session.CreateSQLQuery($"select Active from mlaneconfigurationdtl where LaneConfigDtlID=48 and Active=1 limit 1").List();
                    // The view receives 0 when lane configuration 48 has no active row, and
                    // otherwise the Active value of the row found.
                    ViewBag.mlaneconfigurationdtl = getLaneExempDTL.Count == 0 ? 0 : getLaneExempDTL[0];
                }
            }
            HttpContext.Session.SetObjectAsJson("LoginInfo", LoginFrom);
            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Information, "Review Transaction", HttpContext.Session.GetString("UserInfo"));
            // The key exists only while RevertAll runs for this session, so a reset here happens
            // only during a revert. Setting it to 0 makes the revert loop roll back at its next
            // row.
            if (PageRefreshKeys.TryGetValue(HttpContext.Session.Id, out int refreshKey) && refreshKey == 1)
            {
                PageRefreshKeys[HttpContext.Session.Id] = 0;
            }
            HttpContext.Session.SetObjectAsJson("LoginInfo", LoginFrom);
            // The null-conditional reads let the view render with null values when no login is in
            // the session.
            ViewData["PlazaiD"] = LoginFrom?.PlazaID;
            ViewData["ProjectName"] = LoginFrom?.ProjectName;
            ViewData["LoginUserId"] = LoginFrom?.LoginID;
            ViewData["UserID"] = LoginFrom?.UserID;
            return result;
        }

        /// <summary>
        /// Downloads the given image location into wwwroot/AuditImage and returns a site-relative
        /// path to it. The folder is emptied on every call, so it only ever holds the most recent
        /// download. Any failure in clearing, creating or downloading returns HTTP 500 with the
        /// error text.
        /// </summary>
        [HttpPost]
        public IActionResult DownloadImagereview([FromBody] string imagePath)
        {
            try
            {
                // Define a local directory to store the downloaded file
                string localDirectory = Path.Combine(Environment.CurrentDirectory, "wwwroot", "AuditImage");

                // Clear the directory if it exists, otherwise create it
                if (Directory.Exists(localDirectory))
                {
                    // Both files and subfolders are removed, so leftovers from earlier calls never
                    // pile up.
                    DirectoryInfo directory = new DirectoryInfo(localDirectory);

                    foreach (FileInfo file in directory.GetFiles())
                    {
                        file.Delete();
                    }

                    foreach (DirectoryInfo subdirectory in directory.GetDirectories())
                    {
                        subdirectory.Delete(true);
                    }
                }
                else
                {
                    Directory.CreateDirectory(localDirectory);
                }
                // Extract file name from image path
                string fileName = Path.GetFileName(imagePath);

                // Form the full local path where the image will be saved
                string localPath = Path.Combine(localDirectory, fileName);

                // WebClient.DownloadFile handles http, ftp and file locations and overwrites an
                // existing file of the same name.
                using (WebClient wc = new WebClient())
                {
                    wc.DownloadFile(imagePath, localPath);
                }

                // The returned path is relative to wwwroot, matching the folder the file was saved
                // in.
                string path = $"/AuditImage/" + fileName;

                return Ok(path);
            }
            catch (Exception ex)
            {
                // The inner exception's message is preferred when there is one, because it usually
                // carries the underlying network or IO cause.
                string errorMessage = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                return StatusCode(500, "Failed to download image: " + errorMessage);
            }
        }

        #region Get Review Transaction Details
        /// <summary>
        /// Returns the review grid as a JSON array of ShowLaneTransactions. When isSwb is 1, the
        /// SWB query runs with only the date, plaza, project and lane filters. Otherwise, if both
        /// useCustomSp and useTransactionReportSp are set, the stored procedure's first cell is
        /// returned as it stands. In the remaining case a full filter is built over either the
        /// auto-bind query or the per-project view. Any exception is logged, and the result becomes
        /// the JSON of an empty string.
        /// </summary>
        [HttpPost]
        public string GetReviewListByFilters(TransactionSearch jsonData, string isRealTime,
            string DateType, int isSwb, string orderBy, List<HelperController.Parameter> spParam, bool useCustomSp = false, bool useTransactionReportSp = false)
        {
            LoginInfo LoginFrom = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            string _LaneTransactionListing = "", _StateCondition = "";
            DataSet ds = new DataSet();

            using (var session = NHibernateHelper.OpenSession())
                try
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Going to Fetch Review Transaction Grid Data", HttpContext.Session.GetString("UserInfo"));
                    // These static fields are overwritten for the whole process on every grid
                    // fetch. The image methods later read them, so a grid load must run before
                    // those methods work.
                    lstGenParam = session.Query<MGeneralParameters>().Where(x => x.ID == 40).FirstOrDefault();
                    lstGenParamPath = session.Query<MGeneralParameters>().Where(x => x.ID == 62).FirstOrDefault();
                    lstFolderName = session.Query<TollXperTTableType>().Where(x => x.TypeID == (int)TollXperTTableTypeList.FolderName).ToList();
                    lstGenParamImageExtension = session.Query<MGeneralParameters>().Where(x => x.ID == 81).FirstOrDefault();
                    lstGenParamSOLRIVIOManual = session.Query<MGeneralParameters>().Where(x => x.ID == 83).FirstOrDefault();
                    lstGenParamAutoBindVehNo = session.Query<MGeneralParameters>().Where(x => x.ID == 99).FirstOrDefault();

                    // LivePlazaPath is a format string whose placeholder 0 receives the plaza id;
                    // the resulting rows are stored in lstPlazaPr.
                    string _LiveRevertData = string.Format(MYSqlQueryLive.LivePlazaPath, LoginFrom.PlazaID);
                    var _LivePath = session.CreateSQLQuery(_LiveRevertData).SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<GetPlazaPath>());
                    var _lstLivePath = _LivePath.List<GetPlazaPath>();
                    lstPlazaPr = _lstLivePath.ToList();

                    var slaneTransaction = jsonData;

                    if (isSwb == 1)
                    {
                        var swbLtTransaction = MYSqlQueryLive.SwbLaneTransactions;
                        // Dates are bound as string parameters, and the conditions below cast them
                        // on the database side when a datetime or date comparison is needed.
                        var sqlParams = new Dictionary<string, string>
                        {
                            { "startDate", Convert.ToString(jsonData.StartDate) ?? "" },
                            { "endDate", Convert.ToString(jsonData.EndDate) ?? "" }
                        };
                        var listParams = new Dictionary<string, List<string>>();

                        string _AuditedCondition;
                        // There are four variants. With isRealTime "true", full datetimes are
                        // compared. Otherwise both sides are cut to dates, so any row on the end
                        // day matches whatever its time of day. DateType "AuditDate" filters on
                        // AuditDateTime; any other value filters on TDateTime.
                        if (DateType == "AuditDate")
                        {
                            if (isRealTime == "true")
                            {
                                _AuditedCondition = " cast(vw.AuditDateTime as datetime) BETWEEN cast(:startDate as datetime)  AND cast(:endDate as datetime)";
                            }
                            else
                            {
                                _AuditedCondition = " cast(vw.AuditDateTime as date) BETWEEN cast(:startDate as date)  AND cast(:endDate as date)";
                            }
                        }
                        else
                        {
                            if (isRealTime == "true")
                            {
                                _AuditedCondition = " cast(vw.TDateTime as datetime) BETWEEN cast(:startDate as datetime)  AND cast(:endDate as datetime)";
                            }
                            else
                            {
                                _AuditedCondition = " cast(vw.TDateTime as date) BETWEEN cast(:startDate as date)  AND cast(:endDate as date)";
                            }
                        }
                        // Only audited rows with an audit time are listed, and the plaza and
                        // project of the logged-in user are always applied.
                        _StateCondition = " Where  " + _AuditedCondition
                                          + " and vw.IsAudited=1  and vw.AuditDateTime is not null and vw.PlazaID=" + LoginFrom.PlazaID + " and vw.ProjectID=" + LoginFrom.ProjectID + " ";
                        // A LaneID of "0" means all lanes. Any other value is a comma list that
                        // ToParameterList splits, for example "'2','5'" into "2" and "5", bound as
                        // :laneIds.
                        if (jsonData.LaneID != "0")
                        {
                            _StateCondition += " And lst.SWBLeneID in(:laneIds)";
                            listParams["laneIds"] = ToParameterList(jsonData.LaneID);
                        }

                        // The sort column follows DateType (ADateTime for audit date, DateTime
                        // otherwise), and any orderBy other than "OrderAsc" sorts descending.
                        if (DateType == "AuditDate")
                        {
                            if (orderBy == "OrderAsc")
                            {
                                _LaneTransactionListing =
                                    string.Format(" order by vw.ADateTime ASC");
                            }
                            else
                            {
                                _LaneTransactionListing =
                                    string.Format(" order by vw.ADateTime DESC");
                            }
                        }
                        else
                        {
                            if (orderBy == "OrderAsc")
                            {
                                _LaneTransactionListing =
                                    string.Format(" order by vw.DateTime ASC");
                            }
                            else
                            {
                                _LaneTransactionListing =
                                    string.Format(" order by vw.DateTime DESC");
                            }
                        }


                        // The final SQL is the base select, then the WHERE text, then the ORDER
                        // BY. Every :name in the WHERE text must have a matching entry in
                        // sqlParams or listParams, which is why each clause and its parameter are
                        // added together.
                        var getTransaction = session.CreateSQLQuery(swbLtTransaction + _StateCondition + _LaneTransactionListing)
                            .SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<ShowLaneTransactions>());
                        ApplyParameters(getTransaction, sqlParams);
                        ApplyListParameters(getTransaction, listParams);
                        var Transactions = getTransaction.List<ShowLaneTransactions>();
                        var Trxnlist = Transactions.ToList();
                        // String copies of the numeric transaction numbers are filled so that the
                        // serialized rows carry them as text as well as numbers.
                        foreach (var dr in Trxnlist)
                        {
                            dr.LaneTransactionNO = Convert.ToString(dr.LaneTransactionNumber);
                            dr.ImgLaneTrxnNo = Convert.ToString(dr.ImgLaneTransactionNumber);
                            dr.AVCTrxnNo = Convert.ToString(dr.AVCTransactionNumber);
                        }


                        // The variable that held the ORDER BY text is reused for the JSON result
                        // that the method returns.
                        _LaneTransactionListing = JsonConvert.SerializeObject(Trxnlist);

                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Review Transaction Grid Data fetch successfully (Total Fetch Transactions = " + Trxnlist.Count + ").", HttpContext.Session.GetString("UserInfo"));
                    }
                    else
                    {
                        // Only the first cell of the first table is returned. A null DataSet or
                        // one with no tables leaves the result empty, and an empty first table
                        // throws into the catch.
                        if (useCustomSp && useTransactionReportSp)
                        {
                            ds = HelperController.ExecuteSp("USP_validatetransactiondetails_custom", spParam);
                            if (ds != null && ds.Tables.Count > 0)
                            {
                                _LaneTransactionListing = ds.Tables[0].Rows[0][0].ToString();
                            }
                        }
                        else
                        {
                            string LTSql;
                            // The inline query reads from the view named "Vi_" plus the project id
                            // plus "_LaneTransactions"; for ProjectID 5 that is
                            // Vi_5_LaneTransactions.
                            if (lstGenParamAutoBindVehNo.DefaultValue == "1")
                            {
                                LTSql = MYSqlQueryLive.AutoBindLaneTransactions;
                            }
                            else
                            {
                                // The IFNULL pairs show the audited value when one exists and the
                                // captured value otherwise, for class, sub-class, payment means,
                                // vehicle number, user category and status. TrxnType 1 is shown as
                                // "Entry" and any other value as "Exit". AliasToBean maps each
                                // column alias to a ShowLaneTransactions property of the same
                                // name, so renaming an alias breaks that mapping. MS holds MySQL's
                                // whole-day DATEDIFF between BackOfficeReceiveDateTime and
                                // EntryDateTime.
                                LTSql = @"SELECT 
                                    IsShiftOpen, LaneTransactionNumber, IFNULL(AuditSubClassID,SubClassID) AuditSubClassID, HTransactionNumber, IfNull(AuditSubClassID,SubClassID) SubClassID, 
                                    LaneID, LaneMode, PaymentReferanceNumber, DateTime, ExitBarrierOpenTime, ExitBarrierCloseTime, ExitBarrierStatus, ShiftID, ShiftName, ManualTicket, 
                                    ExitLoopStatusOpen, ExitLoopStatusClose, PaymentMode, IFNULL(AuditPaymentMeansID,PaymentMeansID) PaymentMeansID, TransactionAmount, ReceivedAmount, 
                                    CAST(CAST(DATEDIFF(BackOfficeReceiveDateTime, EntryDateTime) AS CHAR) AS INTEGER) MS, TTxnDate, TTxnMS, TTxnTime, 
                                    BackOfficeProcessDateTime, TDateTime, TCUserID, IFNULL(AuditVehicleNo,VehicleNumber) VehicleNumber, TVehicleNumber, ReceiptNumber, LaneName, ClosingBlackListStatus, 
                                    GeneratedBlackListStatus, PriceSchemeID, OpeningTag, ClosingTag, ComputerClock, ServerClock, HeadOnCCTVUpload, TollPlazaGeoCode, ProjectID, 
                                    PlazaID, CardIDPrimary, CardIDSecondary, Simulation, ShiftDateTimeOpen, ShiftDateTimeClose, TagDeviceSNo, TagIssuerID, TagErrorTransaction, 
                                    ATTRIBUTE_1, ATTRIBUTE_2, ATTRIBUTE_3, ATTRIBUTE_4, ATTRIBUTE_5, ATTRIBUTE_6, ATTRIBUTE_7, ATTRIBUTE_8, ATTRIBUTE_9, ATTRIBUTE_10, ATTRIBUTE_11, 
                                    ATTRIBUTE_12, ATTRIBUTE_13, ATTRIBUTE_14, ATTRIBUTE_15, ATTRIBUTE_16, ATTRIBUTE_17, ATTRIBUTE_18, ATTRIBUTE_19, ATTRIBUTE_20, IsTagSwapped, 
                                    OriginalFinalStateBalance, TagCost, TagBalance, MinBalError, TxCounter, IsMSTCReplaced, IsTagValid, TagResult, WhitelistCardStatus, IsEMetering, 
                                    MeteringType, custcode, metid, openingreading, closingreading, meteringstatus, prepaidcard, faultcode, TotalTrx, PaymentType, CardHexaDesc, RFCardStatusReqID, 
                                    ClosingTagStatusMinBalError, ClosingTagStatusModeAccountNoMisMatch, IsWhiteListVehicle, StaffCode, AuditDateTime, ValidateStatus, 
                                    IFNULL(AuditUserCategoryID,UserCategoryID) UserCategoryID, PlateViolation, VehicleType, IsFakeViolation, ChassisDetectorViolation, OtherAuditViolation, IsAudited, Narration, AuditorID, 
                                    OldReceiptNumber, LaneDirectionMode, VideoID, DataBaseUpdateSynStatus, DataBaseUpdateDateTime, ExitBarrierStatusDateTime, 
                                    OpeningCash, ClosingCash, ReceivedType, EntryDateTime, entryStationCode, entryLaneId, entryLaneType, entryAgency, entryCheckinDateTime, 
                                    entryOperator, ExitLaneId, ExitLaneType, BackOfficeReceiveDateTime, Exitdatetime, DriverMargine, Rfidstatus, VrnconfidenceLevel, 
                                    ClassConfidenceLevel, SourceAuditSyncDateTime, RevenueMonth, ServerReceivedDatetime, SyncDatetime, TmsupdationDatetime, TmsSynstatus, VRDriftStatus, 
                                    VRDriftValue, IsHandheld, IsPaperTicketReceived,TxnReplaceType, IsGateTransaction, FtagDeviceId, FtagId, FtagTxnAmount, TCLaneId,
                                    CrUser as 'Cruser', CrOn as 'Cron',TAGAVCID, IFNULL(AuditStatus , Status) AuditStatus,IF(TrxnType = 1, 'Entry', 'Exit') TrxnType, TDateTime as RevertDate, PaymentMeans, PaymentType as 'PaymentMethod', LaneDirectionID, FastagTransactionNumber, 
                                    CardID, CardType, AuditDateTime as 'Received TC Date Time', TTxnDateTime from " + "Vi_" + LoginFrom.ProjectID + "_LaneTransactions lt";
                            }

                            var sqlParams = new Dictionary<string, string>
                            {
                                { "startDate", Convert.ToString(jsonData.StartDate) ?? "" },
                                { "endDate", Convert.ToString(jsonData.EndDate) ?? "" }
                            };
                            var listParams = new Dictionary<string, List<string>>();

                            string _AuditedCondition;
                            // In this branch the date-only variant binds the strings without a
                            // cast, so AuditDateTime or TDateTime is compared directly against the
                            // given text. The SWB branch instead casts both sides to dates.
                            if (DateType == "AuditDate")
                            {
                                if (isRealTime == "true")
                                {
                                    _AuditedCondition = " AuditDateTime BETWEEN cast(:startDate as datetime)  AND cast(:endDate as datetime)";
                                }
                                else
                                {
                                    _AuditedCondition = " AuditDateTime BETWEEN :startDate AND :endDate";
                                }
                            }
                            else
                            {
                                if (isRealTime == "true")
                                {
                                    _AuditedCondition = " TDateTime BETWEEN cast(:startDate as datetime)  AND cast(:endDate as datetime)";
                                }
                                else
                                {
                                    _AuditedCondition = " TDateTime BETWEEN :startDate  AND :endDate";
                                }
                            }

                            // The unqualified column names here refer to the view or to the
                            // auto-bind query, whichever LTSql holds, so both must expose these
                            // columns.
                            _StateCondition = " Where  " + _AuditedCondition
                                              + " and IsAudited=1  and AuditDateTime is not null and PlazaID=" + LoginFrom.PlazaID + " and ProjectID=" + LoginFrom.ProjectID + " ";
                            if (jsonData.LaneID != "0")
                            {
                                _StateCondition += " And LaneID IN (:laneIds)";
                                listParams["laneIds"] = ToParameterList(jsonData.LaneID);
                            }

                            // ShiftID is also skipped when it is null or empty, not only when it
                            // is "0".
                            if (jsonData.ShiftID != "0" && !string.IsNullOrEmpty(jsonData.ShiftID))
                            {
                                _StateCondition += " And ShiftID IN (:shiftIds)";
                                listParams["shiftIds"] = ToParameterList(jsonData.ShiftID);
                            }

                            // Numeric filters are appended as literal numbers; a value of 0 means
                            // the filter is not applied.
                            if (jsonData.HTransactionNumber != 0)
                            {
                                _StateCondition += " And HTransactionNumber =" + jsonData.HTransactionNumber;
                            }

                            if (jsonData.SubClassID != "0")
                            {
                                _StateCondition += " And AuditSubClassID  in (:subClassIds)";
                                listParams["subClassIds"] = ToParameterList(jsonData.SubClassID);
                            }

                            if (jsonData.AVCSubClassID != "0")
                            {
                                // The value "'99'", quotes included, selects rows with no AVC
                                // sub-class: null or 0 through IfNull. Any other value is split
                                // into a bound list.
                                if (jsonData.AVCSubClassID == "'99'")
                                {
                                    _StateCondition += " And IfNull(AVCSubClassID,0) = 0";
                                }
                                else
                                {
                                    _StateCondition += " And AVCSubClassID in(:avcSubClassIds)";
                                    listParams["avcSubClassIds"] = ToParameterList(jsonData.AVCSubClassID);
                                }
                            }

                            if (!string.IsNullOrEmpty(jsonData.TCUserID) && jsonData.TCUserID != "0")
                            {
                                _StateCondition += " And TCUserID in (:tcUserIds)";
                                listParams["tcUserIds"] = ToParameterList(jsonData.TCUserID);
                            }

                            // A single :vehicleNumber parameter is used four times and wrapped in
                            // percent signs. For example, "AB12" becomes "%AB12%" and matches
                            // anywhere in the captured, SOLRIVIO, ANPR or audited plate.
                            if (!string.IsNullOrEmpty(jsonData.VehicleNumber))
                            {
                                _StateCondition += " And (VehicleNumber LIKE :vehicleNumber OR SolrivioVehNo LIKE :vehicleNumber OR AnprVehNo LIKE :vehicleNumber OR AuditVehicleNo LIKE :vehicleNumber)";
                                sqlParams["vehicleNumber"] = "%" + jsonData.VehicleNumber + "%";
                            }

                            if (jsonData.Simulation != 0)
                            {
                                _StateCondition += " And Simulation =" + jsonData.Simulation;
                            }

                            // PaymentMeansID arrives with its quotes. "'0'" and null mean no
                            // filter, and "'14'" is handled further down by a clause of its own.
                            if (jsonData.PaymentMeansID != "'0'" && jsonData.PaymentMeansID != null && jsonData.PaymentMeansID != "'14'")
                            {
                                _StateCondition += " And IFNull(AuditPaymentMeansID,PaymentMeansID) in (:paymentMeansIds)";
                                listParams["paymentMeansIds"] = ToParameterList(jsonData.PaymentMeansID);
                            }

                            // Any Discrepancy value other than "0", "-Select-" or null keeps rows
                            // whose audited sub-class differs from the AVC sub-class. Under SQL's
                            // <> rule, rows where either value is null are also left out.
                            if (jsonData.Discrepancy != "0" && jsonData.Discrepancy != "-Select-" && jsonData.Discrepancy != null)
                            {
                                _StateCondition += " AND  AuditSubClassID <> AVCSubClassID ";
                            }

                            // For payment means 14, the quoted value is inserted into the IN list
                            // directly, and rows marked as fake violations are excluded.
                            if (jsonData.PaymentMeansID == "'14'")
                            {
                                _StateCondition += " And IFNULL(IsFakeViolation,0)=0 And PaymentMeansID in(" + jsonData.PaymentMeansID + ")";
                            }

                            if (jsonData.IsFakeViolation != 0)
                            {
                                _StateCondition += " And IsAudited=1 and AuditDateTime is not null And IsFakeViolation =" + jsonData.IsFakeViolation;
                            }

                            if (jsonData.IsOverloaded != 0)
                            {
                                _StateCondition += " And IsOverloaded =" + jsonData.IsOverloaded;
                            }

                            // Inside the parentheses AND binds tighter than OR. Rows match when
                            // IsLaneWIMCancel equals the filter value, or when they are overloaded
                            // with a WIM paid amount of 0.
                            if (jsonData.IslanewimCancel != 0)
                            {
                                _StateCondition += " And (IsLaneWIMCancel =" + jsonData.IslanewimCancel + " or IsOverloaded=1 and WIMPaidAmt=0)";
                            }

                            if (jsonData.Isauditcancel != 0)
                            {
                                _StateCondition += " And IsAuditCancel =" + jsonData.Isauditcancel;
                            }

                            if (jsonData.IsFastag != 0)
                            {
                                _StateCondition += " And PaymentMeansID in(10)";
                            }

                            // The values '15' and '16' are not payment methods here: they select
                            // TagStatus 1 and 3. Every other value filters PMethodID through a
                            // bound list.
                            if (jsonData.PMethodID != "0")
                            {
                                if (jsonData.PMethodID == "'15'")
                                {
                                    _StateCondition += " And TagStatus = 1";
                                }
                                else if (jsonData.PMethodID == "'16'")
                                {
                                    _StateCondition += " And TagStatus = 3";
                                }
                                else
                                {
                                    _StateCondition += " And PMethodID in(:pMethodIds)";
                                    listParams["pMethodIds"] = ToParameterList(jsonData.PMethodID);
                                }
                            }

                            if (jsonData.LaneDirectionID != "0")
                            {
                                _StateCondition += " And LaneDirectionID in(:laneDirectionIds)";
                                listParams["laneDirectionIds"] = ToParameterList(jsonData.LaneDirectionID);
                            }


                            if (!string.IsNullOrEmpty(jsonData.FastagTransactionNumber))
                            {
                                _StateCondition += " And FastagTransactionNumber = :fastagTransactionNumber";
                                sqlParams["fastagTransactionNumber"] = jsonData.FastagTransactionNumber;
                            }

                            if (!string.IsNullOrEmpty(jsonData.CardID))
                            {
                                _StateCondition += " And CardID = :cardId";
                                sqlParams["cardId"] = jsonData.CardID;
                            }

                            if (jsonData.IsManualFastag != 0)
                            {
                                _StateCondition += " And PaymentMeansID = 10 AND ATTRIBUTE_1 in (1,2)";
                            }

                            if (jsonData.AVCTransactionNumber != 0)
                            {
                                _StateCondition += " And AVCTransactionNumber =" + jsonData.AVCTransactionNumber;
                            }

                            // "A" matches only AuditMode A. "M" also matches an empty AuditMode.
                            // Any other value, apart from "0", adds no condition.
                            if (jsonData.AuditMode != "0")
                            {
                                if (jsonData.AuditMode == "A")
                                {
                                    _StateCondition += " And AuditMode = '" + jsonData.AuditMode + "'";
                                }
                                else if (jsonData.AuditMode == "M")
                                {
                                    _StateCondition += " And (AuditMode = '" + jsonData.AuditMode + "' or AuditMode ='') ";
                                }
                            }

                            if (jsonData.ReceiptNumber != 0)
                            {
                                _StateCondition += " And ReceiptNumber =" + jsonData.ReceiptNumber;
                            }

                            if (jsonData.ExemptionID != 0)
                            {
                                _StateCondition += " And ExemptionID =" + jsonData.ExemptionID;
                            }

                            // A value of 7 means no handheld filter. The value 4 selects
                            // IsHandheld 4 without payment means 10, and 5 selects IsHandheld 4
                            // with payment means 10. Any other value is matched exactly; for
                            // example, 2 gives "AND IsHandheld =2".
                            if (jsonData.IsHandHelded != 7)
                            {
                                if (jsonData.IsHandHelded == 4)
                                {
                                    _StateCondition += " AND IsHandheld =" + 4 + " AND PaymentMeansID!=" + 10;
                                }
                                else if (jsonData.IsHandHelded == 5)
                                {
                                    _StateCondition += " AND IsHandheld =" + 4 + " AND PaymentMeansID=" + 10;
                                }
                                else
                                {
                                    _StateCondition += " AND IsHandheld =" + jsonData.IsHandHelded;
                                }
                            }

                            if (jsonData.CTxnNo != 0)
                            {
                                _StateCondition += " And LaneTransactionNumber =" + jsonData.CTxnNo;
                            }

                            // Both plates have '-', '/', space, '.', '(' and ')' removed before
                            // they are compared. For example, "AB-12 CD" and "AB12CD" count as
                            // equal and are left out, and only rows whose plates still differ
                            // after this cleanup are kept.
                            if (jsonData.PlateNoDiscrepancy != 0)
                            {
                                _StateCondition += @" AND  
                                              REPLACE(
                                                REPLACE(
                                                    REPLACE(
                                                        REPLACE(
                                                            REPLACE(
                                                                REPLACE(AuditVehicleNo, '-', ''), 
                                                                '/', ''
                                                            ), 
                                                            ' ', ''
                                                        ), 
                                                        '.', ''
                                                    ), 
                                                    '(','')
                                                     ,')','')
                                                ) <>
                                              REPLACE(
                                                REPLACE(
                                                    REPLACE(
                                                        REPLACE(
                                                            REPLACE(
                                                                REPLACE(VehicleNumber, '-', ''), 
                                                                '/', ''
                                                            ), 
                                                            ' ', ''
                                                        ), 
                                                        '.', ''
                                                    ), 
                                                    '(','')
                                                     ,')','')
                                                ) 
                                         ";
                            }

                            if (jsonData.AnnualPass != 0)
                            {
                                _StateCondition += " And ATTRIBUTE_13 = 7";
                            }


                            // The sort rule is the same as in the SWB branch, but the columns are
                            // unqualified because this query has no vw alias.
                            if (DateType == "AuditDate")
                            {
                                if (orderBy == "OrderAsc")
                                {
                                    _LaneTransactionListing =
                                        string.Format(" order by ADateTime ASC");
                                }
                                else
                                {
                                    _LaneTransactionListing =
                                        string.Format(" order by ADateTime DESC");
                                }
                            }
                            else
                            {
                                if (orderBy == "OrderAsc")
                                {
                                    _LaneTransactionListing =
                                        string.Format(" order by DateTime ASC");
                                }
                                else
                                {
                                    _LaneTransactionListing =
                                        string.Format(" order by DateTime DESC");
                                }
                            }


                            var getTransaction = session.CreateSQLQuery(LTSql + _StateCondition + _LaneTransactionListing)
                                .SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<ShowLaneTransactions>());
                            ApplyParameters(getTransaction, sqlParams);
                            ApplyListParameters(getTransaction, listParams);
                            var Transactions = getTransaction.List<ShowLaneTransactions>();
                            var Trxnlist = Transactions.ToList();
                            foreach (var dr in Trxnlist)
                            {
                                dr.LaneTransactionNO = Convert.ToString(dr.LaneTransactionNumber);
                                // "A" is shown as "Auto", and "M", empty, null and any other code
                                // are all shown as "Manual".
                                dr.AuditMode = dr.AuditMode == "A" ? "Auto" : dr.AuditMode == "M" ? "Manual" : "Manual";
                                dr.ImgLaneTrxnNo = Convert.ToString(dr.ImgLaneTransactionNumber);
                                dr.AVCTrxnNo = Convert.ToString(dr.AVCTransactionNumber);
                            }


                            _LaneTransactionListing = JsonConvert.SerializeObject(Trxnlist);

                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Review Transaction Grid Data fetch successfully (Total Fetch Transactions = " + Trxnlist.Count + ").", HttpContext.Session.GetString("UserInfo"));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // On failure the caller receives the JSON of an empty string, two quote
                    // characters, rather than an array.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Fault, "Failed to Get Grid Data of Review Transactions", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace);
                    _LaneTransactionListing = JsonConvert.SerializeObject("");
                }
                finally
                {
                    // The session is closed explicitly here and is then disposed by the
                    // surrounding using block.
                    session.Close();
                }
            return _LaneTransactionListing;
        }
        #endregion
        public HomeController homeController
        {
            get;
            set;
        }
        #region Get Review Transaction Details
        /// <summary>
        /// Returns one ShowDataforValidate row as JSON. jsondata is read positionally, with no JSON
        /// parser: for each of its first three comma-separated pieces, the text after "':'" is
        /// taken. The first value is bound as the HTransactionNumber and the third as the
        /// LaneTransactionNumber. The query is also limited to the login's plaza. Any failure,
        /// including too few pieces, returns the JSON of an empty string.
        /// </summary>
        [HttpPost]
        public string GetReviewVaidateTransaction(string jsondata)
        {
            string _validateTransaction = "";
            using (var session = NHibernateHelper.OpenSession())
                try
                {
                    LoginInfo LoginFrom = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    string _transactionNumber = jsondata.Replace("{'", "").Replace("}", "").Split(',')[0].Split("':'")[1];
                    string _HT = jsondata.Replace("{'", "").Replace("}", "").Split(',')[1].Split("':'")[1];
                    string _LT = jsondata.Replace("{'", "").Replace("}", "").Split(',')[2].Split("':'")[1];

                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Going to Fetch Review Transaction Details where HTransactionNumber=" + _transactionNumber + ".", HttpContext.Session.GetString("UserInfo"));
                    string _StateConditions = "";
                    string _LiveValidate = MYSqlQueryLive.ValidateTransactionDetails;
                    // Both transaction numbers are bound as parameters, while the plaza id comes
                    // from the session and is inserted as a literal.
                    _StateConditions = " where vw.HTransactionNumber=:hTransactionNumber and vw.PlazaID=" + LoginFrom.PlazaID + "  and vw.LaneTransactionNumber=:laneTransactionNumber  ";
                    // All bank names are loaded, and only the first one is copied into the result.
                    var fastagBank = session.Query<FastagBank>().Select(c => c.BankName.ToString()).ToList();
                    var LivevalidateTransaction = session.CreateSQLQuery(_LiveValidate + _StateConditions)
                        .SetParameter("hTransactionNumber", _transactionNumber)
                        .SetParameter("laneTransactionNumber", _LT)
                        .SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<ShowDataforValidate>());
                    var result = LivevalidateTransaction.List<ShowDataforValidate>();
                    // When nothing matches, trxn is null and the next assignment throws; the catch
                    // then returns the JSON of an empty string. The same thing happens when no
                    // bank rows exist.
                    ShowDataforValidate trxn = result.FirstOrDefault();
                    trxn.SWBTransactionNo = Convert.ToString(trxn.SWBTransactionNumber);
                    trxn.AVCTrxnNo = Convert.ToString(trxn.AVCTransactionNumber);
                    trxn.FastagBankName = fastagBank[0];
                    _validateTransaction = JsonConvert.SerializeObject(trxn);

                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Review Audit Transaction Details Data fetch successfully where HTransactionNumber=" + _transactionNumber + ".", HttpContext.Session.GetString("UserInfo"));
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Failed to get Transaction Details of Review Transactions Data", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace);
                    _validateTransaction = JsonConvert.SerializeObject(_validateTransaction);
                }
                finally
                {
                    session.Close();
                }
            return _validateTransaction;
        }
        #endregion

        #region Revert Transaction Details
        /// <summary>
        /// Reverts the audit of one transaction inside one NHibernate transaction. revertTrxn
        /// selects the steps. Mode 0 resets both the default and the live record and inserts a live
        /// validate record. Mode 2 skips the live reset. Mode 3 performs only the live reset. In
        /// every mode the LaneTransactionAudit row is deleted first when it exists. Success or
        /// alert JSON is returned after the commit. On an exception Commit is skipped and an empty
        /// string is returned.
        /// </summary>
        [HttpPost]
        public string RevertValidateTransaction(ShowLaneTransactions jsondata, string jstring, int revertTrxn)
        {
            // jstring is serialized again, which turns it into a quoted, escaped JSON string
            // literal. That literal is stored as the detail of the live validate record.
            var escapedJson = JsonConvert.SerializeObject(jstring);
            ShowDataforValidate objInput = JsonConvert.DeserializeObject<ShowDataforValidate>(jstring);
            // The local server time is formatted to milliseconds and already wrapped in single
            // quotes, so it can be inserted into the SQL text as a literal.
            string ProcessDateTime = "'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "'";
            LoginInfo LoginFrom = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            string _validateTransaction = "";
            using (var session = NHibernateHelper.OpenSession())
                try
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Going to Revert the Transaction.", HttpContext.Session.GetString("UserInfo"));
                    lstGenParamSOLRIVIOManual = session.Query<MGeneralParameters>().Where(x => x.ID == 83).FirstOrDefault();

                    string _RevertdefaultLt = string.Format(MYSqlQueryLive.RevertDefaultLaneTransaction);
                    // The default and live conditions contain the same text but are attached to
                    // different statements. The values are inserted as literals, taken from the
                    // posted row and from the session.
                    string _StateConditionsdefaultLt = string.Format(" where HTransactionNumber={0} and LaneTransactionNumber={1}  and ProjectID={2} and PlazaID={3}", jsondata.HTransactionNumber, jsondata.LaneTransactionNumber, LoginFrom.ProjectID, LoginFrom.PlazaID);
                    string _RevertLivelt = string.Format(MYSqlQueryLive.RevertLiveLaneTransaction);
                    string _StateConditionsLivelt = string.Format(" where HTransactionNumber={0} and LaneTransactionNumber={1}  and ProjectID={2} and PlazaID={3}", jsondata.HTransactionNumber, jsondata.LaneTransactionNumber, LoginFrom.ProjectID, LoginFrom.PlazaID);
                    string _RevertDefaultLaneAudit = string.Format("delete from LaneTransactionAudit where HTransactionNumber={0} and LaneTransactionNumber={1} ", jsondata.HTransactionNumber, jsondata.LaneTransactionNumber);
                    string _InsertorupdateInDefaultLaneTransAduit = string.Format(MYSqlQueryLive.CheckLaneTransactionAudit, jsondata.HTransactionNumber, jsondata.LaneTransactionNumber);
                    // The placeholders are filled in this order: project, plaza, lane transaction
                    // number, escaped detail, user, process time and plaza again. The detail is
                    // also bound as the :Detail parameter when the statement runs.
                    string _InsertLiveValidateTransaction = string.Format(MYSqlQueryLive.InsertLiveValidateTransaction, LoginFrom.ProjectID, LoginFrom.PlazaID, jsondata.LaneTransactionNumber, escapedJson, LoginFrom.UserID, ProcessDateTime, LoginFrom.PlazaID);

                    using (var transaction = session.BeginTransaction())
                    {
                        var CheckAuditExist = session.CreateSQLQuery(_InsertorupdateInDefaultLaneTransAduit)
                    .SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<LaneTransactionAudit>());
                        var auditList = CheckAuditExist.List<LaneTransactionAudit>();
                        var d = auditList.FirstOrDefault();
                        int _IsRevert = 0;
                        // An audit row exists only when the lookup returns a row with a positive
                        // HTransactionNumber. Only then is the delete of LaneTransactionAudit
                        // added in front of the other steps.
                        if (d != null && Convert.ToInt64(d.HTransactionNumber) > 0)
                        {
                            // The order of steps is: delete the audit row, reset the default lane
                            // transaction, insert the live validate record, then reset the live
                            // lane transaction. All of them commit together or not at all.
                            if (revertTrxn == 0)
                            {
                                var _LneRevert = session.CreateSQLQuery(_RevertDefaultLaneAudit)
                            .ExecuteUpdate();
                                var _AuditProfileBdRevert = session.CreateSQLQuery(_RevertdefaultLt + _StateConditionsdefaultLt)
                            .ExecuteUpdate();
                                var _LiveRevert = session.CreateSQLQuery(_InsertLiveValidateTransaction).SetParameter("Detail", escapedJson)
                            .ExecuteUpdate();
                                var _LiveRevert1 = session.CreateSQLQuery(_RevertLivelt + _StateConditionsLivelt)
                           .ExecuteUpdate();

                                _IsRevert = 1;
                            }
                            else if (revertTrxn == 2)
                            {
                                var _LneRevert = session.CreateSQLQuery(_RevertDefaultLaneAudit)
                            .ExecuteUpdate();
                                var _AuditProfileBdRevert = session.CreateSQLQuery(_RevertdefaultLt + _StateConditionsdefaultLt)
                            .ExecuteUpdate();
                                var _LiveRevert = session.CreateSQLQuery(_InsertLiveValidateTransaction).SetParameter("Detail", escapedJson)
                            .ExecuteUpdate();
                                _IsRevert = 1;


                            }
                            else if (revertTrxn == 3)
                            {
                                var _LiveRevert1 = session.CreateSQLQuery(_RevertLivelt + _StateConditionsLivelt)
                           .ExecuteUpdate();
                                _IsRevert = 1;


                            }
                        }
                        else if (revertTrxn == 0)
                        {
                            var _AuditProfileBdRevert = session.CreateSQLQuery(_RevertdefaultLt + _StateConditionsdefaultLt)
                            .ExecuteUpdate();
                            var _LiveRevert = session.CreateSQLQuery(_InsertLiveValidateTransaction).SetParameter("Detail", escapedJson)
                             .ExecuteUpdate();
                            var _LiveRevert1 = session.CreateSQLQuery(_RevertLivelt + _StateConditionsLivelt)
                         .ExecuteUpdate();
                            _IsRevert = 1;
                        }
                        else if (revertTrxn == 2)
                        {

                            var _AuditProfileBdRevert = session.CreateSQLQuery(_RevertdefaultLt + _StateConditionsdefaultLt)
                            .ExecuteUpdate();
                            var _LiveRevert = session.CreateSQLQuery(_InsertLiveValidateTransaction).SetParameter("Detail", escapedJson)
                           .ExecuteUpdate();
                            _IsRevert = 1;

                        }
                        else if (revertTrxn == 3)
                        {
                            var _LiveRevert1 = session.CreateSQLQuery(_RevertLivelt + _StateConditionsLivelt)
                         .ExecuteUpdate();
                            _IsRevert = 1;

                        }

                        // The SOLRIVIO reset runs for every revertTrxn value, including values
                        // that perform no revert at all.
                        if (lstGenParamSOLRIVIOManual.DefaultValue == "1")
                        {
                            string _RevertInSolrivio = string.Format("UPDATE lanetransactionsprocesstime   SET IsAuditorAccepted = null WHERE HTransactionNumber =" + jsondata.HTransactionNumber + "");
                            var _LiveRevert1 = session.CreateSQLQuery(_RevertInSolrivio).ExecuteUpdate();

                        }


                        // revertTrxn values other than 0, 2 and 3 leave _IsRevert at 0 and produce
                        // the alert message. The transaction is still committed, so a SOLRIVIO
                        // reset done above is kept.
                        if (_IsRevert == 1)
                        {
                            _validateTransaction = "[{\"status\": \"success\", \"Message\":\"" + "Revert Transaction Successfully." + "\"}]";
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Revert Transaction Successfully Where LaneTransactionNumber=" + jsondata.LaneTransactionNumber + ".", HttpContext.Session.GetString("UserInfo"));
                        }
                        else
                        {
                            _validateTransaction = "[{\"status\": \"alert\", \"Message\":\"" + "Error occur while processing." + "\"}]";
                        }
                        transaction.Commit();
                    }

                }
                catch (Exception ex)
                {
                    // The log names both transaction numbers. The method then returns the empty
                    // string it started with.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Failed to Revert Transactions Where HTransactionNumber=" + jsondata.HTransactionNumber + " and LaneTransactionNumber=" + jsondata.LaneTransactionNumber + ".", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace);
                }
                finally
                {
                    session.Close();
                }
            return _validateTransaction;
        }
        #endregion
        /// <summary>
        /// Reverts every audited transaction that matches the filter, as a single database
        /// transaction. It first runs a summary grouped by shift and TC user and publishes it as
        /// Config.RevertAllData. It then selects the matching rows and reverts each of them,
        /// checking the session's refresh key before each row so that a page reload rolls
        /// everything back. The finally block clears the static flags and the key whatever the
        /// outcome.
        /// </summary>
        [HttpPost]
        public string RevertAll(TransactionSearch jsonData, string isRealTime, string DateType, int PlazaID)
        {
            string _validateTransaction = "";
            string ProcessDateTime = "'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "'";

            LoginInfo LoginFrom = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (var session = NHibernateHelper.OpenSession())
                try
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Going to Revert All the Transactions.", HttpContext.Session.GetString("UserInfo"));
                    lstGenParamSOLRIVIOManual = session.Query<MGeneralParameters>().Where(x => x.ID == 83).FirstOrDefault();
                    lstGenParamUploaded = session.Query<MGeneralParameters>().Where(x => x.ID == 84).FirstOrDefault();
                    // Both flags are set before any query runs. Index clears the refresh key when
                    // the page reloads, and the loop below watches for that.
                    Config.isRevertProcessStart = 1;
                    PageRefreshKeys[HttpContext.Session.Id] = 1;
                    string _RevertAsQuery = string.Format(MYSqlQueryLive.RevertAllSummary);
                    string _SelectRevertdefaultLt = string.Format(MYSqlQueryLive.SelectRevertAllTransactions);

                    string _StateConditions = "";
                    string _StateConditionforreverttrans = "";

                    // The summary query binds only the dates, so it uses dateParams. The select
                    // query also needs the optional vehicle, FASTag number and card parameters, so
                    // it uses the copy in sqlParams.
                    var dateParams = new Dictionary<string, string>
                    {
                        { "startDate", Convert.ToString(jsonData.StartDate) ?? "" },
                        { "endDate", Convert.ToString(jsonData.EndDate) ?? "" }
                    };
                    var sqlParams = new Dictionary<string, string>(dateParams);
                    var listParams = new Dictionary<string, List<string>>();

                    // The summary condition is the same for both isRealTime values, with no casts.
                    // The select condition casts to datetime or to date in the same way as the
                    // grid.
                    if (DateType == "AuditDate")
                    {
                        if (isRealTime == "true")
                        {
                            _StateConditions = " And cast(lt.AuditDateTime as datetime) BETWEEN cast(:startDate as datetime)  AND cast(:endDate as datetime)";
                            _StateConditionforreverttrans = " And lt.AuditDateTime BETWEEN :startDate   AND :endDate ";

                        }
                        else
                        {
                            _StateConditions = " And cast(lt.AuditDateTime as date) BETWEEN cast(:startDate as date)  AND cast(:endDate as date)";
                            _StateConditionforreverttrans = " And lt.AuditDateTime BETWEEN :startDate   AND :endDate ";
                        }
                    }
                    else
                    {
                        if (isRealTime == "true")
                        {
                            // The transaction-date filter of the select query refers to the alias
                            // vw, and later clauses refer to vw and MT.
                            // SelectRevertAllTransactions must therefore define those aliases as
                            // well as lt.
                            _StateConditions = " And cast(vw.TDateTime as datetime) BETWEEN cast(:startDate as datetime)  AND cast(:endDate as datetime)";
                            _StateConditionforreverttrans = " And lt.TDateTime  BETWEEN :startDate   AND :endDate";
                        }
                        else
                        {
                            _StateConditions = " And cast(vw.TDateTime as date) BETWEEN cast(:startDate as date)  AND cast(:endDate as date)";
                            _StateConditionforreverttrans = " And lt.TDateTime  BETWEEN :startDate   AND :endDate";
                        }
                    }


                    _StateConditions = " " + _StateConditions
                                      + " and lt.PlazaID=" + LoginFrom.PlazaID + " and lt.ProjectID=" + LoginFrom.ProjectID + " ";

                    // The GROUP BY is attached to the summary condition, so the summary yields one
                    // row per shift and TC user pair. No further filters can follow it.
                    _StateConditionforreverttrans = " " + _StateConditionforreverttrans
                                                            + "and lt.PlazaID=" + LoginFrom.PlazaID + " and lt.ProjectID=" + LoginFrom.ProjectID + " "
                                                            + " group by lt.ShiftID,lt.TCUserID ";

                    if (jsonData.LaneID != "0")
                    {
                        _StateConditions += " And lt.LaneID IN (:laneIds)";
                        listParams["laneIds"] = ToParameterList(jsonData.LaneID);
                    }

                    if (jsonData.ShiftID != "0")
                    {
                        _StateConditions += " And lt.ShiftID IN (:shiftIds)";
                        listParams["shiftIds"] = ToParameterList(jsonData.ShiftID);
                    }

                    if (jsonData.HTransactionNumber != 0)
                    {
                        _StateConditions += " And lt.HTransactionNumber =" + jsonData.HTransactionNumber;
                    }

                    if (jsonData.SubClassID != "0")
                    {
                        _StateConditions += " And lt.AuditSubClassID  in (:subClassIds)";
                        listParams["subClassIds"] = ToParameterList(jsonData.SubClassID);
                    }

                    if (!string.IsNullOrEmpty(jsonData.TCUserID) && jsonData.TCUserID != "0")
                    {
                        _StateConditions += " And lt.TCUserID in (:tcUserIds)";
                        listParams["tcUserIds"] = ToParameterList(jsonData.TCUserID);
                    }

                    if (!string.IsNullOrEmpty(jsonData.VehicleNumber))
                    {
                        // The vehicle filter here is an exact match on lt.VehicleNumber, unlike
                        // the grid's partial match across four plate columns.
                        _StateConditions += " And lt.VehicleNumber = :vehicleNumber";
                        sqlParams["vehicleNumber"] = jsonData.VehicleNumber;
                    }

                    if (jsonData.Simulation != 0)
                    {
                        _StateConditions += " And lt.Simulation =" + jsonData.Simulation;
                    }

                    if (jsonData.PaymentMeansID != "'0'" && jsonData.PaymentMeansID != null && jsonData.PaymentMeansID != "'14'")
                    {
                        _StateConditions += " And lt.PaymentMeansID in (:paymentMeansIds)";
                        listParams["paymentMeansIds"] = ToParameterList(jsonData.PaymentMeansID);
                    }

                    if (jsonData.Discrepancy != "0" && jsonData.Discrepancy != "-Select-" && jsonData.Discrepancy != null)
                    {
                        // The discrepancy test compares TcClassID with AVCClassID. The grid
                        // compares sub-class columns instead, so the two can select different
                        // rows.
                        _StateConditions += " AND  lt.TcClassID <> lt.AVCClassID ";
                    }

                    if (jsonData.PaymentMeansID == "'14'")
                    {
                        _StateConditions += " And IFNULL(IsFakeViolation,0)=0 And lt.PaymentMeansID in(" + jsonData.PaymentMeansID + ")";
                    }

                    if (jsonData.IsFakeViolation != 0)
                    {
                        _StateConditions += " and lt.IsAudited=1 and lt.AuditDateTime is not null And lt.IsFakeViolation =" + jsonData.IsFakeViolation;
                    }

                    if (jsonData.IsOverloaded != 0)
                    {
                        _StateConditions += " And lt.IsOverloaded =" + jsonData.IsOverloaded;
                    }

                    if (jsonData.IslanewimCancel != 0)
                    {
                        _StateConditions += " And lt.IsLaneWIMCancel =" + jsonData.IslanewimCancel;
                    }

                    if (jsonData.Isauditcancel != 0)
                    {
                        _StateConditions += " And lt.IsAuditCancel =" + jsonData.Isauditcancel;
                    }

                    if (jsonData.IsFastag != 0)
                    {
                        _StateConditions += " And lt.PaymentMeansID in(10)";
                    }

                    if (jsonData.PMethodID != "0")
                    {
                        if (jsonData.PMethodID == "'15'")
                        {
                            _StateConditions += " And lt.TagStatus = 1";
                        }
                        else if (jsonData.PMethodID == "'16'")
                        {
                            _StateConditions += " And lt.TagStatus = 3";
                        }
                        else
                        {
                            _StateConditions += " And lt.PMethodID in(:pMethodIds)";
                            listParams["pMethodIds"] = ToParameterList(jsonData.PMethodID);
                        }
                    }

                    if (jsonData.LaneDirectionID != "0")
                    {
                        _StateConditions += " And lt.LaneDirectionID in(:laneDirectionIds)";
                        listParams["laneDirectionIds"] = ToParameterList(jsonData.LaneDirectionID);
                    }


                    if (!string.IsNullOrEmpty(jsonData.FastagTransactionNumber))
                    {
                        _StateConditions += " And lt.FastagTransactionNumber = :fastagTransactionNumber";
                        sqlParams["fastagTransactionNumber"] = jsonData.FastagTransactionNumber;
                    }

                    if (!string.IsNullOrEmpty(jsonData.CardID))
                    {
                        _StateConditions += " And lt.CardID = :cardId";
                        sqlParams["cardId"] = jsonData.CardID;
                    }


                    // When the SOLRIVIO parameter is "1", rows with vw.IsSI equal to 1 are not
                    // reverted; a null IsSI counts as 0.
                    if (lstGenParamSOLRIVIOManual.DefaultValue == "1")
                    {

                        _StateConditions += " And ifnull(vw.IsSI,0)!= 1";
                    }

                    // For project type 2, only rows whose barrier type is null are reverted. The
                    // MT value is used first and lt's value otherwise.
                    if (LoginFrom.ProjectTypeID == 2)
                    {
                        _StateConditions += @" And  IFNULL(MT.BarrierType,lt.BarrierType ) is null";
                    }

                    if (jsonData.AnnualPass != 0)
                    {
                        _StateConditions += " And LT.ATTRIBUTE_13 = 7";
                    }

                    int _revert = 0;
                    string _lns = "";

                    using (var transaction = session.BeginTransaction())
                    {
                        var revertSummaryQuery = session.CreateSQLQuery(_RevertAsQuery + _StateConditionforreverttrans);
                        ApplyParameters(revertSummaryQuery, dateParams);
                        var _LiveRevert = revertSummaryQuery.List();
                        // The flag is cleared once the summary has been read, even though the
                        // per-row revert is still to come.
                        Config.isRevertProcessStart = 0;
                        List<RevertAllData> revertAllDatas = new List<RevertAllData>();
                        // Each summary row is read by position: the text at index 0 is uppercased,
                        // index 1 becomes an int, and index 2 keeps only the text before its first
                        // space, parsed with the current culture. A value holding a date and a
                        // time therefore keeps only the date.
                        for (int i = 0; i < _LiveRevert.Count; i++)
                        {
                            object[] ss = (object[])_LiveRevert[i];
                            string s = ss[0].ToString();
                            string p = s.ToUpper();

                            int q = Convert.ToInt32(ss[1]);

                            string d = ss[2].ToString();
                            string[] dd = d.Split(' ');
                            string datePart = dd[0];
                            DateTime dt = Convert.ToDateTime(datePart);

                            revertAllDatas.Add(new RevertAllData(dt, p, q));
                        }

                        // This static array is visible to the whole process until the finally
                        // block sets it back to null.
                        Config.RevertAllData = revertAllDatas.ToArray();

                        var selectRevertQuery = session.CreateSQLQuery(_SelectRevertdefaultLt + _StateConditions);
                        ApplyParameters(selectRevertQuery, sqlParams);
                        ApplyListParameters(selectRevertQuery, listParams);
                        // Each row is an object array read by position: index 0 is the
                        // HTransactionNumber used for the SOLRIVIO reset, and index 1 is the lane
                        // transaction number. Changing the column order of
                        // SelectRevertAllTransactions shifts these positions.
                        var _selectallRevert = selectRevertQuery.List();

                        if (_selectallRevert.Count > 0)
                        {
                            for (int i = 0; i < _selectallRevert.Count; i++)
                            {
                                // The list of numbers starts with a comma; for rows 101 and 102 it
                                // reads ",101,102". It appears both in the log and in the returned
                                // text.
                                _lns = _lns + "," + ((System.Object[])_selectallRevert[i])[1]?.ToString();
                                var _lanenumber = ((System.Object[])_selectallRevert[i])[1];

                                int _LaneID = Convert.ToInt32(((System.Object[])_selectallRevert[i])[7]);
                                // The audit lookup matches on the lane transaction number alone,
                                // not on the HTransactionNumber pair used by the single revert.
                                var lt = session.CreateSQLQuery(string.Format("select HTransactionNumber from LaneTransactionAudit where  LaneTransactionNumber={0} ", Convert.ToInt64(_lanenumber)))
                        .SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<LaneTransactionAudit>());

                                var auditList = lt.List<LaneTransactionAudit>();
                                var d = auditList.FirstOrDefault();

                                string _RevertdefaultLt = string.Format(MYSqlQueryLive.RevertDefaultLaneTransactionByLaneNumber);
                                string _StateConditionsdefaultLt = string.Format(" where  LaneTransactionNumber={0} and ProjectID={1} and PlazaID={2}", _lanenumber, LoginFrom.ProjectID, LoginFrom.PlazaID);
                                string _RevertLivelt = string.Format(MYSqlQueryLive.RevertLiveLaneTransaction);
                                string _StateConditionsLivelt = string.Format(" where LaneTransactionNumber={0}  and ProjectID={1} and PlazaID={2}", _lanenumber, LoginFrom.ProjectID, LoginFrom.PlazaID);
                                string _RevertDefaultLaneAudit = string.Format("delete from LaneTransactionAudit where   LaneTransactionNumber={0} ", _lanenumber);
                                // Bulk reverts store an empty detail, both in the formatted text
                                // and in the :Detail parameter.
                                string _InsertLiveValidateTransaction = string.Format(MYSqlQueryLive.InsertLiveValidateTransaction, LoginFrom.ProjectID, LoginFrom.PlazaID, _lanenumber, "", LoginFrom.UserID, ProcessDateTime, LoginFrom.PlazaID);


                                // A reload sets this session's key to 0. Every change made so far
                                // in this run is then rolled back and a bare empty string is
                                // returned, bypassing JSON serialization; the finally block still
                                // runs.
                                if (PageRefreshKeys.TryGetValue(HttpContext.Session.Id, out int refreshKey) && refreshKey == 0)
                                {
                                    transaction.Rollback();
                                    return "";
                                }
                                // As in the single revert, the audit row is deleted only when one
                                // exists. The default reset, the live insert and the live reset
                                // run for every row.
                                if (d != null && Convert.ToInt64(d.HTransactionNumber) > 0)
                                {
                                    var _LneRevert = session.CreateSQLQuery(_RevertDefaultLaneAudit)
                                .ExecuteUpdate();
                                    var _AuditProfileBdRevert = session.CreateSQLQuery(_RevertdefaultLt + _StateConditionsdefaultLt)
                                .ExecuteUpdate();
                                    var _LiveRevert1 = session.CreateSQLQuery(_InsertLiveValidateTransaction).SetParameter("Detail", "")
                               .ExecuteUpdate();
                                    var _LiveRevert2 = session.CreateSQLQuery(_RevertLivelt + _StateConditionsLivelt)
                                .ExecuteUpdate();


                                    _revert = 1;
                                }
                                else
                                {
                                    var _AuditProfileBdRevert = session.CreateSQLQuery(_RevertdefaultLt + _StateConditionsdefaultLt)
                                .ExecuteUpdate();
                                    var _LiveRevert1 = session.CreateSQLQuery(_InsertLiveValidateTransaction).SetParameter("Detail", "")
                               .ExecuteUpdate();
                                    var _LiveRevert2 = session.CreateSQLQuery(_RevertLivelt + _StateConditionsLivelt)
                                .ExecuteUpdate();

                                    _revert = 1;
                                }

                                // The SOLRIVIO reset uses the HTransactionNumber at index 0 of the
                                // same row.
                                if (lstGenParamSOLRIVIOManual.DefaultValue == "1")
                                {

                                    var _trnsNumber = ((System.Object[])_selectallRevert[i])[0];
                                    string _RevertInSolrivio = string.Format("UPDATE lanetransactionsprocesstime   SET IsAuditorAccepted = null WHERE HTransactionNumber =" + _trnsNumber + " ");
                                    var _LiveRevert3 = session.CreateSQLQuery(_RevertInSolrivio).ExecuteUpdate();

                                }

                            }
                            // The count after "~" is the number of selected rows; three rows give
                            // "Revert Transaction Successfully~3.".
                            if (_revert == 1)
                            {
                                _validateTransaction = "[{\"status\": \"success\", \"Message\":\"" + "Revert Transaction Successfully~" + _selectallRevert.Count + ".\"}]";
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Revert All Transaction Successfully Where LaneTransactionNumber in(" + _lns + ").", HttpContext.Session.GetString("UserInfo"));
                            }
                            else
                            {
                                _validateTransaction = "[{\"status\": \"alert\", \"Message\":\"" + "Error occur while processing." + "\"}]";
                            }
                            // Everything commits once, after the last row, so a failure part-way
                            // through keeps none of the changes.
                            transaction.Commit();

                        }
                        else
                        {
                            _validateTransaction = "[{\"status\": \"alert\", \"Message\":\"" + "0 Transaction for Revert." + "\"}]";
                        }
                    }


                    // The message and the number list are joined with "-" and serialized as a
                    // single JSON string. The caller therefore receives the message JSON embedded
                    // inside a string.
                    return JsonConvert.SerializeObject(_validateTransaction + "-" + _lns);
                }
                catch (Exception ex)
                {
                    // After an exception the method falls through to the final return and
                    // serializes whatever message had been set, usually the empty string.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Failed to Revert All Transactions", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace);
                }
                finally
                {
                    // The static summary, the revert flag and this session's refresh key are all
                    // reset here, so no later request sees leftovers from this run.
                    session.Close();
                    Config.RevertAllData = null;
                    Config.isRevertProcessStart = 0;
                    PageRefreshKeys.TryRemove(HttpContext.Session.Id, out _);
                }
            return JsonConvert.SerializeObject(_validateTransaction);
        }

        /// <summary>
        /// Computes the same shift and TC user summary as RevertAll to fill Config.RevertAllData,
        /// then leaves the actual revert to the USP_Review_RevertAll stored procedure with the
        /// caller's parameters. The first cell of the procedure's result must be an integer count.
        /// A positive count gives a success message that includes the count and a TotalRevert
        /// field; zero gives an alert. Exceptions are caught, and the finally block clears the
        /// static summary and the flag.
        /// </summary>
        public string RevertAllByProcedure(string reportName, List<HelperController.Parameter> spParam, TransactionSearch jsonData, string isRealTime, string DateType, int PlazaID)
        {
            LoginInfo LoginFrom = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            DataSet ds = new DataSet();
            ds = null;
            string filename = string.Empty;
            string ret = string.Empty;

            int totalRevert = 0;
            try
            {
                using (var session = NHibernateHelper.OpenSession())
                {
                    Config.isRevertProcessStart = 1;
                    string _RevertdefaultLt1 = string.Format(MYSqlQueryLive.RevertAllSummary);
                    string _StateConditionsdefaultLt1 = "";
                    var dateParams = new Dictionary<string, string>
                    {
                        { "startDate", Convert.ToString(jsonData.StartDate) ?? "" },
                        { "endDate", Convert.ToString(jsonData.EndDate) ?? "" }
                    };
                    // All four DateType and isRealTime combinations produce the same uncast
                    // BETWEEN condition.
                    if (DateType == "AuditDate")
                    {
                        if (isRealTime == "true")
                        {
                            _StateConditionsdefaultLt1 = " And lt.AuditDateTime BETWEEN :startDate   AND :endDate ";
                        }
                        else
                        {
                            _StateConditionsdefaultLt1 = " And lt.AuditDateTime BETWEEN :startDate   AND :endDate ";
                        }
                    }
                    else
                    {
                        if (isRealTime == "true")
                        {
                            _StateConditionsdefaultLt1 = " And lt.TDateTime  BETWEEN :startDate   AND :endDate";

                        }
                        else
                        {
                            _StateConditionsdefaultLt1 = " And lt.TDateTime  BETWEEN :startDate   AND :endDate";

                        }
                    }

                    _StateConditionsdefaultLt1 = " " + _StateConditionsdefaultLt1
                                                            + "and lt.PlazaID=" + LoginFrom.PlazaID + " and lt.ProjectID=" + LoginFrom.ProjectID + " "
                                                           + " group by lt.ShiftID,lt.TCUserID ";


                    var revertSummaryQuery = session.CreateSQLQuery(_RevertdefaultLt1 + _StateConditionsdefaultLt1);
                    ApplyParameters(revertSummaryQuery, dateParams);
                    var _UpdateDataforrevertAll = revertSummaryQuery.List();
                    // The flag is cleared right after the summary query, before the stored
                    // procedure runs.
                    Config.isRevertProcessStart = 0;
                    List<RevertAllData> revertAllDatas = new List<RevertAllData>();
                    for (int i = 0; i < _UpdateDataforrevertAll.Count; i++)
                    {
                        object[] ss = (object[])_UpdateDataforrevertAll[i];
                        string s = ss[0].ToString();
                        string p = s.ToUpper();

                        int q = Convert.ToInt32(ss[1]);

                        string d = ss[2].ToString();
                        string[] dd = d.Split(' ');
                        string datePart = dd[0];
                        DateTime dt = Convert.ToDateTime(datePart);

                        revertAllDatas.Add(new RevertAllData(dt, p, q));
                    }

                    Config.RevertAllData = revertAllDatas.ToArray();

                }

                // The procedure runs after the NHibernate session has been disposed, so it is not
                // part of any transaction opened here.
                ds = HelperController.ExecuteSp("USP_Review_RevertAll", spParam);
                // If this cell is not an integer, the conversion throws and the method returns the
                // raw cell text. A null DataSet makes it return an empty string.
                ret = ds.Tables[0].Rows[0][0].ToString();
                totalRevert = Convert.ToInt32(ret);

                if (totalRevert > 0)
                {
                    ret = "[{\"status\": \"success\", \"Message\":\"" + "Revert Transaction Successfully~" + ret + ".\", \"TotalRevert\":\"" + totalRevert.ToString() + ".\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Revert All Transaction Successfully Where LaneTransactionNumber in(" + ret + ").", HttpContext.Session.GetString("UserInfo"));
                }
                else
                {
                    ret = "[{\"status\": \"alert\", \"Message\":\"" + "0 Transaction for Revert." + "\"}]";
                }
            }
            catch (Exception ex)
            {
                string ss = ex.Message + ex.StackTrace;
            }
            finally
            {
                Config.RevertAllData = null;
                Config.isRevertProcessStart = 0;
            }


            return ret;
        }

        #region GetReviewTransactionImage
        /// <summary>
        /// Returns, as JSON, the location of a lane transaction's image, or an empty string when
        /// LTNumber is "0". When IsImageFromFtp is "1", an http URL is built in either the dated or
        /// the Snap layout. When it is "2", a local folder path is built. Any other mode leaves the
        /// prefix empty, so only the number and suffix are returned. The number and the first
        /// configured extension are appended; for example, with the list ".jpg,x" the suffix is
        /// ".jpg".
        /// </summary>
        [HttpPost]
        public string GetReviewTransactionImage(string LTNumber, string LaneName, string shiftName, string imgDate, int PlazaId)
        {
            List<string> imagelist = new List<string>();
            string _reviewTransactionImage = "";
            string _ServerIPAddress = "";
            string _ProjectShortName = "";
            string _PlazaShortName = "";
            string _LaneDirectionMode = "";


            LoginInfo LoginFrom = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (var session = NHibernateHelper.OpenSession())
                try
                {
                    if (LTNumber != "0")
                    {
                        // A single-character lane is padded, so lane "3" appears in the path as
                        // "Lane03".
                        if (LaneName.Length == 1)
                        {
                            LaneName = "0" + LaneName;
                        }

                        GetPlazaPath plazaPr = HelperController.PlazaPath(PlazaId);
                        _ServerIPAddress = plazaPr.ServerIPAddress;
                        _ProjectShortName = plazaPr.ProjectShortName;
                        _PlazaShortName = plazaPr.PlazaShortName;
                        string _ImageAVCpath = string.Empty;
                        string _transactionDate = imgDate;
                        string _strTransactionNo = LTNumber;
                        string[] ee = null;
                        int i = 0;
                        List<string> liststring = new List<string>();
                        // This needs the folder list loaded by a grid fetch; before that the list
                        // is empty and this index throws into the catch, which returns an empty
                        // string.
                        string _fnm = lstFolderName[0].ShortDesc;

                        if (Config.IsImageFromFtp == "1")
                        {
                            if (lstGenParamPath.DefaultValue == "1")
                            {
                                // The dated layout takes year and month from imgDate parsed as a
                                // date, and inserts imgDate itself as the day folder.
                                _ImageAVCpath =
                                    $"http://{lstGenParam.DefaultValue}/{_ProjectShortName.Trim()}/{_PlazaShortName.Trim()}/{_fnm}/" +
                                     $"{Convert.ToDateTime(_transactionDate).ToString("yyyy")}/" +
                                      $"{Convert.ToDateTime(_transactionDate).ToString("MM")}/" +
                                      $"{_transactionDate.Trim()}/" +
                                      $"Lane{LaneName.Trim()}/Shift({ shiftName.Trim() })/";
                            }
                            else
                            {
                                _ImageAVCpath = string.Format("http://{6}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Image/",
                               _ServerIPAddress.Trim(), _ProjectShortName.Trim(), _PlazaShortName.Trim(),
                               _transactionDate.Trim(), LaneName.Trim(), shiftName.Trim(), lstGenParam.DefaultValue);
                            }
                        }
                        else if (Config.IsImageFromFtp == "2")
                        {
                            _ImageAVCpath = string.Format("/{0}/{1}/Snap/{2}/Lane{3}/Shift({4})/Image/",
                                                            _ProjectShortName, _PlazaShortName, _transactionDate, LaneName, shiftName);
                            string _TempPath = _ImageAVCpath;
                            string[] fileExtensions = new[] { "jpg", "jpeg", "png", "gif", "tiff", "bmp", "svg" };
                            // The local listing only searches the top folder, for the listed
                            // extensions.
                            ee = GetFilesFrom(_TempPath, fileExtensions, false);
                            liststring.AddRange(ee.ToList().FindAll(x => x.Contains(_strTransactionNo)));
                        }
                        _reviewTransactionImage = JsonConvert.SerializeObject(_ImageAVCpath + _strTransactionNo + lstGenParamImageExtension.DefaultValue.Split(',')[0]);
                    }
                }

                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Failed to get Transactions Image of Transactions No " + LTNumber, HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace);
                }
                finally
                {
                    session.Close();
                }
            return _reviewTransactionImage;
        }
        #endregion

        #region  Get Axle Image Data
        /// <summary>
        /// Collects the snap images stored with a transaction's video folder. With mode "1" they
        /// are listed over FTP and returned as a JSON list of base64 images. With mode "2" they are
        /// listed in a local folder and returned as paths. With mode "3" they are listed through
        /// the same helper used for FTP and returned as http URLs. A missing image or an error
        /// yields the base64 of the no-image placeholder.
        /// </summary>
        [Route("Validation/ReviewTransaction/GetReviewImageAndVideo")]
        [HttpPost]
        public string GetImageAndVideo(string LTNumber, string LaneName, string shiftName, string imgDate, int PlazaId)
        {
            string _viewTransactionImage = "";
            string _ServerIPAddress = string.Empty;
            string _ProjectShortName = string.Empty;
            string _PlazaShortName = string.Empty;
            LoginInfo LoginFrom = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (var session = NHibernateHelper.OpenSession())
                try
                {
                    List<string> liststring = new List<string>();
                    if (LaneName.Length == 1)
                    {
                        LaneName = "0" + LaneName;
                    }
                    // General parameter 26 is split on commas; its first two parts are used as the
                    // FTP user name and password. With fewer than two parts, or when the parameter
                    // is missing, the code throws into the catch and the placeholder is returned.
                    string[] retunstr = LoginFrom.GeneralParamList.Where(t => t.ID == 26).FirstOrDefault().DefaultValue.Split(',');
                    string[] sa = LoginFrom.GeneralParamList.Where(t => t.ID == 26).FirstOrDefault().DefaultValue.Split(',');
                    string str1 = retunstr[0];
                    string str2 = retunstr[1];

                    GetPlazaPath plazaPr = HelperController.PlazaPath(PlazaId);
                    _ServerIPAddress = plazaPr.ServerIPAddress;
                    _ProjectShortName = plazaPr.ProjectShortName;
                    _PlazaShortName = plazaPr.PlazaShortName;
                    string _strTransactionNo = LTNumber;
                    string _VideoID = "";
                    string _server = string.Empty;
                    string[] ee = null;
                    string _transactionDate = imgDate;
                    List<string> imagelist = new List<string>();


                    if (Config.IsImageFromFtp == "1")
                    {

                        _VideoID = string.Format("ftp://{0}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Video/", _ServerIPAddress.Trim(),
               _ProjectShortName.Trim(), _PlazaShortName.Trim(),  _transactionDate.Trim(), LaneName.Trim(), shiftName.Trim());

                        string _TempPath = _VideoID;

                        List<string> imagePath = GetFtpDirectoryContents(_VideoID, str1, str2);
                        // Only names containing the transaction number are kept, and .mp4 files
                        // are excluded, so the count below covers images only.
                        imagelist.AddRange(imagePath.ToList().FindAll(x => x.Contains(_strTransactionNo) && !x.EndsWith(".mp4")));
                    }
                    else if (Config.IsImageFromFtp == "2")
                    {
                        _VideoID = string.Format("/{0}/{1}/Snap/{2}/Lane{3}/Shift({4})/Video/",
                                           _ProjectShortName.Trim(), _PlazaShortName.Trim(), _transactionDate.Trim(), LaneName.Trim(), shiftName.Trim());

                        string _TempPath = _VideoID;
                        string[] fileExtensions = new[] { "jpg", "jpeg", "png", "gif", "tiff", "bmp", "svg" };
                        ee = GetFilesFrom(_TempPath, fileExtensions, false);
                        imagelist.AddRange(ee.ToList().FindAll(x => x.Contains(_strTransactionNo)));
                    }
                    else if (Config.IsImageFromFtp == "3")
                    {
                        _VideoID = string.Format("http://{6}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Video/", _ServerIPAddress.Trim(),
                                                     _ProjectShortName.Trim(), _PlazaShortName.Trim(), _transactionDate.Trim(), LaneName.Trim(), shiftName.Trim(), lstGenParam.DefaultValue);
                        string _TempPath = _VideoID;
                        List<string> imagePath = GetFtpDirectoryContents(_VideoID, str1, str2);
                        imagelist.AddRange(imagePath.ToList().FindAll(x => x.Contains(_strTransactionNo)));
                    }

                    string imageExtension = ".png";
                    if (Config.IsImageFromFtp == "1")
                    {
                        if (imagelist.Count > 0)
                        {
                            // The extension is the text after the first dot of the first listed
                            // name; "123_1.png" gives ".png". Anything other than .png or .jpg
                            // keeps the ".png" default.
                            string firstFileExtension = "." + imagelist[0].Split(".")[1];
                            if (firstFileExtension == ".png")
                            {
                                imageExtension = firstFileExtension;
                            }
                            else if (firstFileExtension == ".jpg")
                            {
                                imageExtension = firstFileExtension;
                            }
                        }
                        else
                        {
                            var imageSourceBase64 = ImageToBase64("wwwroot/Img/no-image.png");
                            _viewTransactionImage = JsonConvert.SerializeObject(imageSourceBase64);
                        }
                        _VideoID = _VideoID + _strTransactionNo;

                        var webClient = new WebClient();
                        string base64 = "";
                        if (imagelist.Count > 0)
                        {
                            // Files are fetched by number rather than by their listed names: with
                            // three matches, the requests are "<number>_1", "_2" and "_3" plus the
                            // extension. Files must therefore be numbered from 1 without gaps.
                            for (int z = 1; z <= imagelist.Count; z++)
                            {
                                if ("." + imagelist[z - 1].Split(".")[1] == ".mp4")
                                {
                                    var imageSourceBase64 = ImageToBase64("wwwroot/Img/no-image.png");
                                    _viewTransactionImage = JsonConvert.SerializeObject(imageSourceBase64);
                                }
                                else
                                {
                                    var _resultImg = GetImgByte(_VideoID + "_" + z + imageExtension, str1, str2);
                                    // Decoding the bytes into a Bitmap makes a download that is
                                    // not an image throw, which sends the whole method to its
                                    // catch and returns the placeholder.
                                    Bitmap img = ByteToImage(_resultImg);
                                    base64 = Convert.ToBase64String(_resultImg);
                                    liststring.Add(base64);
                                    // The list is serialized again after each file, so the final
                                    // value holds all of the images.
                                    _viewTransactionImage = JsonConvert.SerializeObject(liststring);

                                }
                            }
                        }

                    }
                    else if (Config.IsImageFromFtp == "2")
                    {

                        if (imagelist.Count > 0)
                        {
                            string firstFileExtension = "." + imagelist[0].Split(".")[1];
                            if (firstFileExtension == ".png")
                            {
                                imageExtension = firstFileExtension;
                            }
                            else if (firstFileExtension == ".jpg")
                            {
                                imageExtension = firstFileExtension;
                            }
                        }

                        _VideoID = _VideoID + _strTransactionNo;

                        var webClient = new WebClient();
                        string base64 = "";
                        if (imagelist.Count > 0)
                        {
                            for (int z = 1; z <= imagelist.Count; z++)
                            {
                                base64 = _VideoID + "_" + z + imageExtension;
                                liststring.Add(base64);
                            }

                            _viewTransactionImage = JsonConvert.SerializeObject(liststring);
                        }
                        else
                        {
                            // With no local matches, the single path "<number>" plus the default
                            // extension is returned in place of a list.
                            base64 = _VideoID + imageExtension;
                            _viewTransactionImage = JsonConvert.SerializeObject(base64);
                        }
                    }
                    // For mode "3", an empty listing leaves the result as an empty string; no
                    // placeholder is returned here.
                    if (Config.IsImageFromFtp == "3")
                    {
                        if (imagelist.Count > 0)
                        {
                            string firstFileExtension = "." + imagelist[0].Split(".")[1];
                            if (firstFileExtension == ".png")
                            {
                                imageExtension = firstFileExtension;
                            }
                            else if (firstFileExtension == ".jpg")
                            {
                                imageExtension = firstFileExtension;
                            }
                        }
                        _VideoID = _VideoID + _strTransactionNo;

                        string base64 = "";
                        if (imagelist.Count > 0)
                        {
                            for (int z = 1; z <= imagelist.Count; z++)
                            {
                                string imgpath = _VideoID + "_" + z + imageExtension;
                                liststring.Add(imgpath);


                            }
                            _viewTransactionImage = JsonConvert.SerializeObject(liststring);
                        }
                    }
                }

                catch (Exception ex)
                {
                    // Any failure returns the placeholder image read from
                    // wwwroot/Img/no-image.png.
                    var imageSourceBase64 = ImageToBase64("wwwroot/Img/no-image.png");
                    _viewTransactionImage = JsonConvert.SerializeObject(imageSourceBase64);
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Failed to get Axle image/video of Transactions No " + LTNumber, HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace);
                }
                finally
                {
                    session.Close();
                }
            return _viewTransactionImage;
        }

        /// <summary>
        /// Returns, as JSON, the http URL of a transaction's mp4 file. Mode "1" builds it in the
        /// dated or the Snap layout, as the image methods do. Mode "2" uses the server IP as host
        /// and puts the general-parameter value in the first path segment. Any other mode returns
        /// the JSON of an empty string, and so does an exception, such as a missing third folder
        /// entry.
        /// </summary>
        [Route("Validation/ReviewTransaction/GetVideoFile")]
        [HttpPost]
        public string GetVideoFile(string LTNumber, string LaneName, string shiftName, string VideoDate, int PlazaId)
        {
            string _viewTransactionVideo = "";
            string _ServerIPAddress = string.Empty;
            string _ProjectShortName = string.Empty;
            string _PlazaShortName = string.Empty;

            LoginInfo LoginFrom = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (var session = NHibernateHelper.OpenSession())
                try
                {
                    List<string> liststring = new List<string>();
                    if (LaneName.Length == 1)
                    {
                        LaneName = "0" + LaneName;
                    }

                    GetPlazaPath plazaPr = HelperController.PlazaPath(PlazaId);
                    _ServerIPAddress = plazaPr.ServerIPAddress;
                    _ProjectShortName = plazaPr.ProjectShortName;
                    _PlazaShortName = plazaPr.PlazaShortName;
                    string _strTransactionNo = LTNumber;
                    string _VideoID = string.Empty;
                    // The third folder entry is the video folder, so the folder list needs at
                    // least three rows.
                    string _fldr = lstFolderName[2].ShortDesc;

                    if (Config.IsImageFromFtp == "1")
                    {
                        if (lstGenParamPath.DefaultValue == "1")
                        {
                            _VideoID =
                                $"http://{lstGenParam.DefaultValue}/{_ProjectShortName.Trim()}/{_PlazaShortName.Trim()}/{_fldr}/" +
                                 $"{Convert.ToDateTime(VideoDate).ToString("yyyy")}/" +
                                  $"{Convert.ToDateTime(VideoDate).ToString("MM")}/" +
                                  $"{VideoDate.Trim()}/" +
                                  $"Lane{LaneName.Trim()}/Shift({ shiftName.Trim() })/" + LTNumber + ".mp4";
                        }
                        else
                        {
                            _VideoID = string.Format("http://{7}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Video/{6}.mp4", _ServerIPAddress.Trim(),
                                      _ProjectShortName.Trim(), _PlazaShortName.Trim(), VideoDate.Trim(), LaneName.Trim(), shiftName.Trim(), LTNumber, lstGenParam.DefaultValue);
                        }
                    }
                    else  if (Config.IsImageFromFtp == "2")
                    {
                        _VideoID = string.Format("http://{0}/{7}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Video/{6}.mp4", _ServerIPAddress.Trim(),
                                      _ProjectShortName.Trim(), _PlazaShortName.Trim(), VideoDate.Trim(), LaneName.Trim(), shiftName.Trim(), LTNumber, lstGenParam.DefaultValue);
                    }

                    _viewTransactionVideo = JsonConvert.SerializeObject(_VideoID);

                }

                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Failed to get video of Transactions No " + LTNumber, HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace);
                }
                finally
                {
                    session.Close();
                }
            return _viewTransactionVideo;
        }
        #endregion

        #region  Get Profiler Image Data
        /// <summary>
        /// Returns, as JSON, the URL of a profiler image for an AVC transaction number, or an empty
        /// string when the number is "0". Only mode "1" builds a URL; any other mode leaves the
        /// prefix empty. When the general parameter at list position 17 is "1", the suffix is
        /// "_1.jpeg"; otherwise it is the third entry of the extension list.
        /// </summary>
        [HttpPost]
        public string GetProfilerImage(string AVCTXNumber, string LaneName, string shiftName, string imgDate, int PlazaId)
        {
            List<string> imagelist = new List<string>();
            string _viewTransactionImage = "";
            string _ServerIPAddress = "";
            string _ProjectShortName = "";
            string _PlazaShortName = "";
            string _LaneDirectionMode = "";


            LoginInfo LoginFrom = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (var session = NHibernateHelper.OpenSession())
                try
                {
                    if (AVCTXNumber != "0")
                    {
                        GetPlazaPath plazaPr = HelperController.PlazaPath(PlazaId);
                        _ServerIPAddress = plazaPr.ServerIPAddress;
                        _ProjectShortName = plazaPr.ProjectShortName;
                        _PlazaShortName = plazaPr.PlazaShortName;
                        // The three dash-separated parts of imgDate are joined in reverse order,
                        // so "aa-bb-cccc" becomes "ccccbbaa". This text is used only by the
                        // Profiler layout below; an imgDate with fewer than three parts throws
                        // into the catch.
                        string _transactionDate = imgDate.Split("-")[2] + imgDate.Split("-")[1] +
                                                  imgDate.Split("-")[0];
                        string _strTransactionNo = AVCTXNumber;
                        List<string> liststring = new List<string> { };
                        string _ImageAVCpath = string.Empty;
                        string _fdr = lstFolderName[3].ShortDesc;

                        if (Config.IsImageFromFtp == "1")
                        {
                            if (lstGenParamPath.DefaultValue == "1")
                            {
                                _ImageAVCpath =
                                    $"http://{lstGenParam.DefaultValue}/{_ProjectShortName.Trim()}/{_PlazaShortName.Trim()}/{_fdr}/" +
                                     $"{Convert.ToDateTime(imgDate).ToString("yyyy")}/" +
                                      $"{Convert.ToDateTime(imgDate).ToString("MM")}/" +
                                      $"{imgDate.Trim()}/" +
                                      $"{"Lane"+LaneName.Trim().PadLeft(2,'0')}/{"Shift(" + shiftName + ")"}/";
                            }
                            else
                            {
                                _ImageAVCpath = string.Format("http://{5}/{1}/{2}/Profiler/{3}/{4}/",
                           _ServerIPAddress.Trim(), _ProjectShortName.Trim(), _PlazaShortName.Trim(),
                           _transactionDate.Trim(), LaneName.Trim(), lstGenParam.DefaultValue);
                            }
                        }

                        // This reads the general parameter by its position in the session list,
                        // not by its ID, so the order of that list matters.
                        if (LoginFrom.GeneralParamList[17].DefaultValue == "1")
                        {
                            _viewTransactionImage = JsonConvert.SerializeObject(_ImageAVCpath + _strTransactionNo + "_1.jpeg");
                        }
                        else
                        {
                            _viewTransactionImage = JsonConvert.SerializeObject(_ImageAVCpath + _strTransactionNo + lstGenParamImageExtension.DefaultValue.Split(',')[2]);
                        }
                    }
                }

                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Failed to get Profiler Image of Transactions No " + AVCTXNumber, HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace);
                    // When the catch runs, the result has not been assigned yet, so the caller
                    // receives the JSON of an empty string.
                    _viewTransactionImage = JsonConvert.SerializeObject(_viewTransactionImage);
                }
                finally
                {
                    session.Close();
                }
            return _viewTransactionImage;
        }
        #endregion
        #region GetReviewSWBTrxnImage
        /// <summary>
        /// Builds the image location for an SWB transaction the same way GetReviewTransactionImage
        /// does. The difference is that lane, shift and date are taken from fixed positions in the
        /// transaction number instead of being passed in. Numbers shorter than eleven characters
        /// throw into the catch, and the method returns an empty string.
        /// </summary>
        [HttpPost]
        public string GetReviewSWBTrxnImage(string LTNumber, int PlazaId)
        {
            List<string> imagelist = new List<string>();
            string _reviewTransactionImage = "";
            string _ServerIPAddress = "";
            string _ProjectShortName = "";
            string _PlazaShortName = "";
            string _LaneDirectionMode = "";


            LoginInfo LoginFrom = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (var session = NHibernateHelper.OpenSession())
                try
                {
                    if (LTNumber != "0")
                    {
                        GetPlazaPath plazaPr = HelperController.PlazaPath(PlazaId);
                        _ServerIPAddress = plazaPr.ServerIPAddress;
                        _ProjectShortName = plazaPr.ProjectShortName;
                        _PlazaShortName = plazaPr.PlazaShortName;
                        // Characters 2-3 give the lane, 4 the shift, 5-6 the day, 7-8 the month
                        // and 9-10 the two-digit year, with "20" in front. For "0012345678901"
                        // that gives lane "12", shift "3" and date text "2089-67-45", which shows
                        // the positions only.
                        string _transactionDate = "20" + LTNumber.Substring(9, 2) + "-" + LTNumber.Substring(7, 2) + "-" + LTNumber.Substring(5, 2);
                        string _lanepad = LTNumber.Substring(2, 2);
                        string _shiftnumbr = LTNumber.Substring(4, 1);
                        string _strTransactionNo = LTNumber;
                        string[] fle = null;
                        List<string> liststring = new List<string> { };
                        string _ImageAVCpath = string.Empty;
                        string _fdr = lstFolderName[0].ShortDesc;

                        if (Config.IsImageFromFtp == "1")
                        {
                            if (lstGenParamPath.DefaultValue == "1")
                            {
                                _ImageAVCpath =
                                    $"http://{lstGenParam.DefaultValue}/{_ProjectShortName.Trim()}/{_PlazaShortName.Trim()}/{_fdr}/" +
                                     $"{Convert.ToDateTime(_transactionDate).ToString("yyyy")}/" +
                                      $"{Convert.ToDateTime(_transactionDate).ToString("MM")}/" +
                                      $"{_transactionDate.Trim()}/" +
                                      $"Lane{_lanepad.Trim()}/Shift({_shiftnumbr.Trim()})/";
                            }
                            else
                            {
                                _ImageAVCpath = string.Format("http://{6}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Image/",
                          _ServerIPAddress.Trim(), _ProjectShortName.Trim(), _PlazaShortName.Trim(),
                          _transactionDate.Trim(), _lanepad.Trim(), _shiftnumbr.Trim(), lstGenParam.DefaultValue);
                            }
                        }
                        else if (Config.IsImageFromFtp == "2")
                        {
                            _ImageAVCpath = string.Format("/{0}/{1}/Snap/{2}/Lane{3}/Shift({4})/Image/",
                               _ProjectShortName, _PlazaShortName, _transactionDate, _lanepad, _shiftnumbr);

                            string _TempPath = _ImageAVCpath;
                            string[] fileExtensions = new[] { "jpg", "jpeg", "png", "gif", "tiff", "bmp", "svg" };
                            fle = GetFilesFrom(_TempPath, fileExtensions, false);
                            liststring.AddRange(fle.ToList().FindAll(x => x.Contains(_strTransactionNo)));
                        }
                        _reviewTransactionImage = JsonConvert.SerializeObject(_ImageAVCpath + _strTransactionNo + lstGenParamImageExtension.DefaultValue.Split(',')[0]);
                    }
                }

                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Failed to get SWB image of Transactions No " + LTNumber, HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace);
                }
                finally
                {
                    session.Close();
                }
            return _reviewTransactionImage;
        }
        #endregion 

        /// <summary>
        /// Runs the GeneralParameters query and returns every row as a JSON list of
        /// GetGeneralParameters. On failure the error is logged and an empty string is returned.
        /// </summary>
        [Route("Validation/ReviewTransaction/GetGeneralParameter")]
        [HttpPost]
        public string GetGeneralParameter()
        {
            string _adjustLaneEntryData = "";

            using (var session = NHibernateHelper.OpenSession())
                try
                {
                    LoginInfo LoginFrom = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    var lstLoanTransaction = session.CreateSQLQuery(MYSqlQueryLive.GeneralParameters).SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<GetGeneralParameters>());
                    var _lstLaneLoanEntrys = lstLoanTransaction.List<GetGeneralParameters>();
                    var TollTripParty = _lstLaneLoanEntrys.ToList();
                    _adjustLaneEntryData = JsonConvert.SerializeObject(TollTripParty);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Fault, "LaneTransactions", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }

            return _adjustLaneEntryData;
        }


        /// <summary>
        /// Downloads a file into memory with the given credentials; GetImageAndVideo passes the
        /// numbered FTP image locations.
        /// </summary>
        public byte[] GetImgByte(string ftpFilePath, string ftpuser, string ftppass)
        {
            WebClient request = new WebClient();
            request.Credentials = new NetworkCredential(ftpuser, ftppass);
            return request.DownloadData(ftpFilePath);
        }
        /// <summary>
        /// Decodes image bytes and returns an independent copy of the Bitmap. GDI+ needs the source
        /// stream for the whole life of a Bitmap created from it, so copying lets the stream be
        /// disposed here.
        /// </summary>
        public static Bitmap ByteToImage(byte[] blob)
        {
            MemoryStream mStream = new MemoryStream();
            byte[] pData = blob;
            mStream.Write(pData, 0, Convert.ToInt32(pData.Length));
            mStream.Position = 0;
            Bitmap bm;
            using (Bitmap src = new Bitmap(mStream, false))
            {
                bm = new Bitmap(src);
            }
            mStream.Dispose();
            return bm;
        }

        /// <summary>
        /// Lists the names in an FTP folder (NLST) with a one-second limit on the request. Reading
        /// stops at the first empty line or at the end of the stream. Any exception, whether a
        /// timeout, a failed login or a failed request, is swallowed and the names read so far are
        /// returned, usually none.
        /// </summary>
        public static List<string> GetFtpDirectoryContents(string FilePath, string UName, string UPass)
        {
            List<string> files = new List<string>();
            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(FilePath);
                request.Credentials = new NetworkCredential(UName, UPass);

                request.Method = WebRequestMethods.Ftp.ListDirectory;
                request.Timeout = 1000;

                FtpWebResponse response = (FtpWebResponse)GetResponseWithTimeout(request);
                StreamReader sr = new StreamReader(response.GetResponseStream());
                string line = sr.ReadLine();
                while (!string.IsNullOrEmpty(line))
                {
                    files.Add(line);
                    line = sr.ReadLine();
                }
                sr.Close();
            }
            catch (Exception)
            {

            }
            return files;
        }

        /// <summary>
        /// Waits for the asynchronous response for at most request.Timeout milliseconds, because
        /// the Timeout property only limits the synchronous GetResponse call. When the wait runs
        /// out, a TimeoutException is thrown, and the pending request is not cancelled. A failed
        /// request surfaces from WaitAll as an AggregateException.
        /// </summary>
        public static WebResponse GetResponseWithTimeout(WebRequest request)
        {
            var task = request.GetResponseAsync();
            if (Task.WaitAll(new Task[] { task }, request.Timeout))
            {
                return task.Result;
            }
            throw new TimeoutException($"Web request to {request.RequestUri} timed out after {request.Timeout:N0} ms");
        }

        /// <summary>
        /// Reads an image file, relative to the current directory, and returns its bytes as base64.
        /// It saves with the image's RawFormat, so the original encoding is kept. A missing file
        /// throws to the caller.
        /// </summary>
        public static string ImageToBase64(string _imagePath)
        {
            string base64String = null;
            using (System.Drawing.Image image = System.Drawing.Image.FromFile(_imagePath))
            {
                using (MemoryStream m = new MemoryStream())
                {
                    image.Save(m, image.RawFormat);
                    byte[] imageBytes = m.ToArray();
                    base64String = Convert.ToBase64String(imageBytes);
                    return base64String;
                }
            }
        }
        #region GetFilesFrom
        /// <summary>
        /// Runs one directory search per extension and collects the results. On Windows a
        /// three-letter pattern such as "*.jpg" also matches longer extensions like ".jpeg", so the
        /// same file can appear twice. A missing folder or any other error is swallowed and returns
        /// what was found so far.
        /// </summary>
        public static string[] GetFilesFrom(string searchFolder, string[] filters, bool isRecursive)
        {
            List<String> filesFound = new List<String>();
            try
            {
                var searchOption = isRecursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
                foreach (var filter in filters)
                {
                    filesFound.AddRange(Directory.GetFiles(searchFolder, String.Format("*.{0}", filter), searchOption));
                }
            }
            catch (Exception)
            {
            }

            return filesFound.ToArray();
        }
        #endregion 

        /// <summary>
        /// Runs the custom export procedure only when useCustomSp is true, and returns the first
        /// cell of its first table. Otherwise, when no table comes back, or after an exception, the
        /// result is an empty string.
        /// </summary>
        public string SearchReviewTransaction(string reportName, List<HelperController.Parameter> spParam, bool useCustomSp = false)
        {

            LoginInfo LoginFrom = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            string ret = string.Empty;
            DataSet ds = new DataSet();
            ds = null;
            string filename = string.Empty;
            string st = string.Empty;
            try
            {
                if (useCustomSp)
                {
                    ds = HelperController.ExecuteSp("USP_validatetransactiondetailsExel_custom", spParam);
                    if (ds != null && ds.Tables.Count > 0)
                    {
                        ret = ds.Tables[0].Rows[0][0].ToString();
                    }

                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Transaction Review Report", LoginFrom.LoginID, "Converted data into json format");
                }
            }
            catch (Exception ex)
            {
                string ss = ex.Message + ex.StackTrace;
            }

            return ret;
        }

        /// <summary>
        /// Binds each entry as a string-typed named parameter. The query text and the dictionary
        /// must name the same parameters, because NHibernate rejects a parameter that is bound but
        /// missing from the text and one that appears in the text but is never bound.
        /// </summary>
        private static void ApplyParameters(NHibernate.IQuery query, Dictionary<string, string> parameters)
        {
            foreach (var parameter in parameters)
            {
                query.SetParameter(parameter.Key, parameter.Value, NHibernate.NHibernateUtil.String);
            }
        }

        /// <summary>
        /// Binds each list as a string-typed parameter list, which NHibernate expands into a
        /// comma-separated set of parameters inside the IN clause.
        /// </summary>
        private static void ApplyListParameters(NHibernate.IQuery query, Dictionary<string, List<string>> parameters)
        {
            foreach (var parameter in parameters)
            {
                query.SetParameterList(parameter.Key, parameter.Value, NHibernate.NHibernateUtil.String);
            }
        }

        /// <summary>
        /// Splits on commas and removes spaces, then single quotes, then spaces again from each
        /// item. For example, "'1', '2'" becomes "1" and "2", and an empty input gives one empty
        /// item.
        /// </summary>
        private static List<string> ToParameterList(string values)
        {
            return values.Split(',').Select(v => v.Trim().Trim('\'').Trim()).ToList();
        }
    }
}
