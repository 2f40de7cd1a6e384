/*
 * Serves the violation-transaction review pages and their AJAX endpoints for the FasTag and NETC
 * project types. The search actions build native SQL from a base query plus appended conditions.
 * They bind dates and free-text filters as named parameters and return matching rows as JSON. The
 * auditor actions flag a reconciliation row and insert a lane-transaction record inside one
 * NHibernate transaction. The searches also load general parameters, folder names and plaza paths
 * into static fields. The image actions later read those fields to compose image URLs, so a search
 * must run in the process before an image URL can be built.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.FasTag;
using RalleLor.TMS.CommonLibrary.Helper;
using RalleLor.TMS.CommonLibrary.Validation;
using RalleLor.TMS.Web.Controllers;
using MySql.Data.MySqlClient;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Transform;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalleLor.TMS.Web.Areas.FasTag.Controllers
{
    using CommonLibrary = RalleLor.TMS.CommonLibrary.CommonLibrary;

    /// <summary>
    /// Every action reads the LoginInfo object stored in the session as JSON under the key
    /// LoginInfo. The two page actions return action results; all other actions return JSON text.
    /// </summary>
    public class ViolationTransactionController : Controller
    {

        #region [ Variables ]
        /// <summary>
        /// Static, so one copy is shared by every request and user of the process. Both searches
        /// overwrite it on each call, and every image action uses its DefaultValue as the host part
        /// of the URL. FirstOrDefault can leave it null when the parameter row is missing.
        /// </summary>
        public static MGeneralParameters lstGenParam = new MGeneralParameters();
        /// <summary>
        /// A DefaultValue of exactly "1" selects the dated folder layout (year, month and full-date
        /// segments) in the image actions. Any other value, including null, selects the Snap or
        /// Profiler layout.
        /// </summary>
        public static MGeneralParameters lstGenParamPath = new MGeneralParameters();
        /// <summary>
        /// Holds a comma-separated extension list. The front, rear and profiler actions take
        /// entries 0, 1 and 2, so with fewer than three entries the later actions throw and return
        /// an empty JSON string.
        /// </summary>
        public static MGeneralParameters lstGenParamImageExtension = new MGeneralParameters();
        /// <summary>
        /// Only SearchViolationReview loads this. Its DefaultValue is spliced as raw text between
        /// two SQL fragments to form the review SELECT statement.
        /// </summary>
        public static MGeneralParameters lstGenParamBankResponse = new MGeneralParameters();
        /// <summary>
        /// The query that fills this list applies no ordering of its own. The image actions index
        /// it by position (0 front, 1 rear, 3 profiler), so it needs at least four entries. While
        /// it is still the initial empty list, every image request throws and returns an empty JSON
        /// string.
        /// </summary>
        public static List<TollXperTTableType> lstFolderName = new List<TollXperTTableType>();
        /// <summary>
        /// Assigned by both searches with the path rows for the session's plaza.
        /// </summary>
        public static List<GetPlazaPath> lstPlazaPr = new List<GetPlazaPath>();
        #endregion [ Variables ]

        #region Violation Transaction Processing
        /// <summary>
        /// Opens the violation-processing page. OpenPage receives the view and the session login,
        /// which may still be null here because the null check comes afterward. The login object is
        /// written back to the session before the general parameters are exposed to the view.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo objLoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var result = (new HelperController()).OpenPage(View(), objLoginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", objLoginInfo);
            if (objLoginInfo != null)
            {
                #region[GeneralParameter]
                // Only set for a logged-in user; with no session login the view gets no
                // generalParameters entry and reads null.
                ViewBag.generalParameters = objLoginInfo.GeneralParamList;
                #endregion [Common code for passing Paramater]
            }

            // Records the page visit in the log, tagged with the session's UserInfo string.
            CommonLibrary.WriteLog(CommonLibrary.LogType.ERROR, "Violation Transaction", HttpContext.Session.GetString("UserInfo"), "", (int)CommonLibrary.LogType.ERROR);
            return result;
        }
        #endregion Violation Transaction Processing

        #region Review Violation Transaction
        /// <summary>
        /// Opens the review page under the ReviewViolationTransaction view name. Unlike Index, it
        /// fills generalParameters before OpenPage and uses a null-conditional read, so a missing
        /// login yields a null entry rather than a skipped one.
        /// </summary>
        public IActionResult ReviewViolation()
        {
            LoginInfo objLoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            #region[GeneralParameter]
            ViewBag.generalParameters = objLoginInfo?.GeneralParamList;
            #endregion [Common code for passing Paramater]
            var result = (new HelperController()).OpenPage(View("ReviewViolationTransaction"), objLoginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", objLoginInfo);
            CommonLibrary.WriteLog(CommonLibrary.LogType.ERROR, "Review Violation Transaction", HttpContext.Session.GetString("UserInfo"), "", (int)CommonLibrary.LogType.ERROR);
            return result;
        }
        /// <summary>
        /// Returns violation rows for a date range as a JSON array. With isRealTime "true", cast
        /// datetime values are compared against the submitted bounds as given; any other value
        /// compares the raw column against whole-day bounds. Only the FasTag and NETC project types
        /// produce rows. For any other type the result stays an empty string, yet success is still
        /// logged.
        /// </summary>
        [HttpPost]
        public string SearchViolationTransaction(ViolationTransaction objData , string isRealTime)
        {
            string data = "";
            using (var nSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    // The login is read without a null check, so a request with no session login
                    // throws on PlazaID below and ends in the catch. The loads that follow replace
                    // the static fields for every user, which is why a later image request sees
                    // this search's parameters.
                    LoginInfo objLoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    //Get Param for Image BasePath Access
                    lstGenParam = nSession.Query<MGeneralParameters>().Where(x => x.ID == 40).FirstOrDefault();
                    //Get Param for Normal or Hive folder Folder Structure
                    lstGenParamPath = nSession.Query<MGeneralParameters>().Where(x => x.ID == 62).FirstOrDefault();
                    //Get folder name in alphabetic order
                    lstFolderName = nSession.Query<TollXperTTableType>().Where(x => x.TypeID == (int)TollXperTTableTypeList.FolderName).ToList();
                    //Get Extension of images
                    lstGenParamImageExtension = nSession.Query<MGeneralParameters>().Where(x => x.ID == 81).FirstOrDefault();
                    //Fetch Path and plaza Name of logged in plaza from database                         
                    var strslectPlnm = string.Format(SQLConstants.GetPlazaPath.s, objLoginInfo.PlazaID);
                    // The formatted GetPlazaPath text is mapped by column alias onto GetPlazaPath
                    // objects, so the SQL aliases must match that class's property names.
                    var selectPlnm = nSession.CreateSQLQuery(strslectPlnm).SetResultTransformer(Transformers.AliasToBean<GetPlazaPath>());
                    var pldt = selectPlnm.List<GetPlazaPath>();
                    lstPlazaPr = pldt.ToList<GetPlazaPath>();
                    //Review Violation FasTag
                    if (objLoginInfo.ProjectTypeID == (int)ProjectTypeNumber.FasTag)
                    {
                        // The appended conditions start with AND, so they extend conditions
                        // already present in the base FasTag query.
                        string strSelect = SQLConstants.GetStaticFasTagInformation.s;
                        var whereCondition = "";
                        var parameters = new Dictionary<string, object>();
                        // Adds startDate and endDate values. The date condition chosen below must
                        // use those same placeholder names, because SetQueryParameters binds every
                        // key in the dictionary.
                        AddDateParameters(parameters, isRealTime, objData.StartDate, objData.EndDate);
                        if (isRealTime == "true")
                        {
                            // Casting both the column and the bound strings to datetime lets the
                            // caller pass full date-time values; in this mode the bounds are not
                            // padded.
                            whereCondition = @" AND cast(FTR.TransactionDateTime as datetime) BETWEEN cast(:startDate as datetime) AND cast(:endDate as datetime) ";
                        }
                        else
                        {
                            // Here the bounds arrive as "start 00:00:00" and "end 23:59:59", so a
                            // range whose start and end are the same date covers that whole day.
                            whereCondition = @" AND FTR.TransactionDateTime  BETWEEN :startDate  AND :endDate";
                        }

                        // In this branch the plaza filter uses the plaza submitted with the
                        // search, while the NETC branch uses the session plaza. Both IDs are
                        // numbers written directly into the text.
                        whereCondition = whereCondition + " AND FTR.PlazaID=" + objData.PlazaID.ToString() + " AND FTR.ProjectID=" + objLoginInfo.ProjectID.ToString() + " ";
                       
                        // Only null and a single space count as no filter. An empty string still
                        // adds the condition and matches rows whose VRN is empty.
                        if (objData.VRN != " " && objData.VRN != null)
                        {
                            whereCondition = whereCondition + " AND FTR.VRN =:vrn";
                            parameters["vrn"] = objData.VRN;
                        }
                        // Uses the same absence rule as VRN; the tag value is bound as :tagId
                        // instead of being written into the SQL.
                        if (objData.TagID != " " && objData.TagID != null)
                        {
                            whereCondition = whereCondition + " AND FTR.TagID =:tagId";
                            parameters["tagId"] = objData.TagID;
                        }
						
						// Any nonzero AnnualPass adds a fixed attribute filter on the LT alias,
						// with the value 7 written directly into the text.
						if (objData.AnnualPass != 0)
                        {
                            whereCondition += " And LT.ATTRIBUTE_13 = 7";
                        }

                        // Rows are mapped by alias onto ViolationTransaction. Parameters are bound
                        // only after the full text is assembled, because every placeholder must
                        // already be in the query when it is bound.
                        var strSelectFastTag = nSession.CreateSQLQuery(strSelect + whereCondition).SetResultTransformer(Transformers.AliasToBean<ViolationTransaction>());
                        SetQueryParameters(strSelectFastTag, parameters);
                        var dtStatus = strSelectFastTag.List<ViolationTransaction>();
                        List<ViolationTransaction> lst = dtStatus.ToList<ViolationTransaction>();
                        // Copies the three numeric transaction numbers into string properties on
                        // each row. The JSON therefore carries both forms, and the string forms
                        // serialize as quoted text.
                        foreach (var element in lst)
                        {
                            element.LaneTransactionNo = Convert.ToString(element.LaneTransactionNumber);
                            element.ImgLaneTrxnNo = Convert.ToString(element.ImgLaneTransactionNumber);
                            element.AVCTrxnNo = Convert.ToString(element.AVCTransactionNumber);
                        }
                        data = JsonConvert.SerializeObject(lst);
                    }
                    else if (objLoginInfo.ProjectTypeID == (int)ProjectTypeNumber.NETC)
                    {
                        // Mirrors the FasTag branch with the NETC base query. The only difference
                        // is that the plaza filter comes from the session login, so
                        // objData.PlazaID plays no part in NETC searches.
                        string strSelect = SQLConstants.GetStaticNETCInformation.s;
                        var whereCondition = "";
                        var parameters = new Dictionary<string, object>();
                        AddDateParameters(parameters, isRealTime, objData.StartDate, objData.EndDate);
                        if (isRealTime == "true")
                        {
                            whereCondition = @" AND cast(FTR.TransactionDateTime as datetime) BETWEEN cast(:startDate as datetime) AND cast(:endDate as datetime) ";
                        }
                        else
                        {
                            whereCondition = @" AND FTR.TransactionDateTime  BETWEEN :startDate  AND :endDate";
                        }

                        whereCondition = whereCondition + " AND FTR.PlazaID=" + objLoginInfo.PlazaID.ToString() + " AND FTR.ProjectID=" + objLoginInfo.ProjectID.ToString() + " ";
                  
                        if (objData.VRN != " " && objData.VRN != null)
                        {
                            whereCondition = whereCondition + " AND FTR.VRN =:vrn";
                            parameters["vrn"] = objData.VRN;
                        }
                        if (objData.TagID != " " && objData.TagID != null)
                        {
                            whereCondition = whereCondition + " AND FTR.TagID =:tagId";
                            parameters["tagId"] = objData.TagID;
                        }

						if (objData.AnnualPass != 0)
                        {
                            whereCondition += " And LT.ATTRIBUTE_13 = 7";
                        }
                        var strSelectFastTag = nSession.CreateSQLQuery(strSelect + whereCondition).SetResultTransformer(Transformers.AliasToBean<ViolationTransaction>());
                        SetQueryParameters(strSelectFastTag, parameters);
                        var dtStatus = strSelectFastTag.List<ViolationTransaction>();
                        List<ViolationTransaction> lst = dtStatus.ToList<ViolationTransaction>();
                        foreach (var element in lst)
                        {
                            element.LaneTransactionNo = Convert.ToString(element.LaneTransactionNumber);
                            element.ImgLaneTrxnNo = Convert.ToString(element.ImgLaneTransactionNumber);
                            element.AVCTrxnNo = Convert.ToString(element.AVCTransactionNumber);
                        }
                        data = JsonConvert.SerializeObject(lst);
                    }
                  

                    // Written after either branch or neither, so reaching this line means only
                    // that no exception occurred, not that rows were found.
                    CommonLibrary.WriteLog(CommonLibrary.LogType.SUCCESS, "Violation Transaction Grid Data fetch successfully.", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    // Message, inner exception and stack trace are concatenated into one detail
                    // string for the log.
                    CommonLibrary.WriteLog(CommonLibrary.LogType.FAILURE, "Violation Transaction", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace, 1);
                    // Serializes whatever data holds. A failure before a branch assigns it leaves
                    // the empty string, so the client receives the JSON text "" instead of an
                    // array.
                    data = JsonConvert.SerializeObject(data);
                }
                finally
                {
                    nSession.Close();
                }
            }
            return data;
        }
        #endregion Review Violation Transaction

        #region Reject Transaction By Auditor

        /// <summary>
        /// Auditor rejection: clears the violation flag and marks the reconciliation row audited,
        /// then inserts a lane-transaction record built from the posted row. When both succeed, it
        /// also updates the matching AVC measurements. Returns a one-element JSON array holding a
        /// status of success or alert and a message.
        /// </summary>
        [HttpPost]
        public string RejectTransactionByAuditor(ViolationTransaction jsonData)
        {
            string data = "";
            using (var nSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    // The login is read without a null check. A missing session login throws when
                    // its ProjectID is formatted below and yields the failure message.
                    LoginInfo objLoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // Current server time, already wrapped in single quotes, used for the default
                    // date position of the insert.
                    string strDefaultDate = "'"+DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")+ "'";
                    // TransactionDateTime goes through ToString and back through
                    // Convert.ToDateTime, so it must parse under the current culture. The result
                    // is reformatted as year-month-day with milliseconds and, unlike
                    // strDefaultDate, carries no quotes.
                    string strLaneDateTime = Convert.ToDateTime(jsonData.TransactionDateTime.ToString()).ToString("yyyy-MM-dd HH:mm:ss.fff");
                    string strWhereCondition ;

                    string strFastTag; 
                    strFastTag = string.Format(@" UPDATE FastagTollReconciliation set IsViolation=0, IsFastagAudit=1 ");
                    // The FastagTransactionNumber in the UPDATE is bound as a parameter, while the
                    // INSERT and AVC statements below receive their values through string
                    // formatting.
                    strWhereCondition = @" WHERE FastagTransactionNumber=:fastagTransactionNumber";
                    // HTransactionNumber, FastagTransactionNumber, TagID, VRN and RespCode pass
                    // through SqlText; every other value is formatted in as it is. Image file
                    // names derive from LaneTransactionNumber, each paired with the lane
                    // date-time. For 1234 they are 1234.jpg, 1234R.jpg, 1234F.jpg and 1234R.jpg
                    // again.
                    var strInsert = string.Format(SQLConstants.RejectTransactionByAuditorLaneTransactions.s,
                          objLoginInfo.ProjectID, objLoginInfo.PlazaID, jsonData.OperationShiftNumber, jsonData.LaneTransactionNumber, SqlText(jsonData.HTransactionNumber), SqlText(jsonData.FastagTransactionNumber), jsonData.AVCTransactionNumber, jsonData.LaneID, jsonData.TollZoneId, SqlText(jsonData.TagID), SqlText(jsonData.VRN), strLaneDateTime,  strDefaultDate, 
                          strLaneDateTime,  jsonData.TMDTagVC, jsonData.AVCClassID, jsonData.NoOfAxle, jsonData.InterAxleDistance, jsonData.DoubleWheelDetected, jsonData.VehicleHeight, jsonData.VehicleLengh, jsonData.LaneTransactionNumber.ToString() + ".jpg", strLaneDateTime, jsonData.LaneTransactionNumber.ToString() + "R.jpg", strLaneDateTime, jsonData.LaneTransactionNumber.ToString() + "F.jpg",strLaneDateTime,
                          jsonData.LaneTransactionNumber.ToString() + "R.jpg",   strLaneDateTime, jsonData.TollZoneId, jsonData.LaneID, 0, 0, 0, 0, " ", SqlText(jsonData.RespCode), objLoginInfo.Username, objLoginInfo.UserID);

                    // Built here but executed only after both the UPDATE and the INSERT report
                    // affected rows.
                    var strUpdateAVC = string.Format(SQLConstants.UpdateLaneavctransactions.s, 
                        jsonData.NoOfAxle, jsonData.InterAxleDistance, jsonData.VehicleHeight, jsonData.VehicleLengh,  jsonData.AVCTransactionNumber);
                    // All three statements share this transaction. An exception before Commit
                    // leaves it uncommitted, and disposing an uncommitted NHibernate transaction
                    // rolls it back.
                    using (ITransaction objtrn = nSession.BeginTransaction())
                    {
                        int isupdatedViolationStaus = nSession.CreateSQLQuery(strFastTag + strWhereCondition).SetParameter("fastagTransactionNumber", jsonData.FastagTransactionNumber).ExecuteUpdate();
                        int intIsInserted = nSession.CreateSQLQuery(strInsert).ExecuteUpdate();
                        // Both counts must be positive for success. The AVC update's own count
                        // only decides whether a second log entry is written; it never changes the
                        // returned status.
                        if (isupdatedViolationStaus > 0 && intIsInserted > 0)
                        {
                            CommonLibrary.WriteLog(CommonLibrary.LogType.SUCCESS, "Transaction Rejected successfully by Auditor where LaneTransactionNumber = " + jsonData.LaneTransactionNumber.ToString() + " and FastagTransactionNumber = " + jsonData.FastagTransactionNumber + ".", HttpContext.Session.GetString("UserInfo"), "", 1);
                           
                           
                            // Runs inside the same transaction, after the success entry for the
                            // reconciliation change has been logged.
                            int isupdatedAVC = nSession.CreateSQLQuery(strUpdateAVC).ExecuteUpdate();
                            if (isupdatedAVC > 0)
                                CommonLibrary.WriteLog(CommonLibrary.LogType.SUCCESS, "laneavctransactions table updated successfully where AVCTransactionNumber = " + jsonData.AVCTransactionNumber.ToString() + " .", HttpContext.Session.GetString("UserInfo"), "", 1);
                            data = "[{\"status\": \"success\", \"Message\":\"Transaction Rejected successfully.\"}]";
                        }
                        else
                        {
                            data = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                        }
                        objtrn.Commit();
                    }
                }
                catch (Exception EX)
                {
                    // Any exception, including a failed date conversion or a missing session
                    // login, returns this alert payload. The exception text goes only to the log.
                    data = "[{\"status\": \"alert\", \"Message\":\"Failed to Reject Transaction.\"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.SUCCESS, "Failed to Reject Transaction By Auditor", HttpContext.Session.GetString("UserInfo"), EX.Message + EX.InnerException + EX.StackTrace, 1);
                }
                finally
                {
                    nSession.Close();
                }
            }
            return data;
        }

        #endregion Reject Transaction By Auditor

        #region Accept Transaction By Auditor

        /// <summary>
        /// Auditor acceptance follows the same steps as rejection, but it only sets IsFastagAudit
        /// and leaves IsViolation as stored. It formats the INSERT from the accept template.
        /// </summary>
        [HttpPost]
        public string AcceptTransactionByAuditor(ViolationTransaction jsonData)
        {
            string data = "";
            using (var nSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo objLoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    string strDefaultDate = "'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "'";
                    string strLaneDateTime = Convert.ToDateTime(jsonData.TransactionDateTime.ToString()).ToString("yyyy-MM-dd HH:mm:ss.fff");
                    string strWhereCondition;

                   string  strFastTag = string.Format(@"UPDATE FastagTollReconciliation set IsFastagAudit=1 ");
                   strWhereCondition = @" WHERE FastagTransactionNumber=:fastagTransactionNumber";
                     var strInsert = string.Format(SQLConstants.AcceptTransactionByAuditorLaneTransactions.s,
                          objLoginInfo.ProjectID, objLoginInfo.PlazaID, jsonData.OperationShiftNumber, jsonData.LaneTransactionNumber, SqlText(jsonData.HTransactionNumber), SqlText(jsonData.FastagTransactionNumber), jsonData.AVCTransactionNumber, jsonData.LaneID, jsonData.TollZoneId, SqlText(jsonData.TagID), SqlText(jsonData.VRN), strLaneDateTime, strDefaultDate,
                          strLaneDateTime, jsonData.TMDTagVC, jsonData.AVCClassID, jsonData.NoOfAxle, jsonData.InterAxleDistance, jsonData.DoubleWheelDetected, jsonData.VehicleHeight, jsonData.VehicleLengh, jsonData.LaneTransactionNumber.ToString() + ".jpg", strLaneDateTime, jsonData.LaneTransactionNumber.ToString() + "R.jpg", strLaneDateTime, jsonData.LaneTransactionNumber.ToString() + "F.jpg", strLaneDateTime,
                          jsonData.LaneTransactionNumber.ToString() + "R.jpg", strLaneDateTime, jsonData.TollZoneId, jsonData.LaneID, 0, 0, 0, 0, " ", SqlText(jsonData.RespCode), objLoginInfo.Username, objLoginInfo.UserID);

                    var strUpdateAVC = string.Format(SQLConstants.UpdateLaneavctransactions.s,
                        jsonData.NoOfAxle, jsonData.InterAxleDistance, jsonData.VehicleHeight, jsonData.VehicleLengh, jsonData.AVCTransactionNumber);
                    using (ITransaction objtrn = nSession.BeginTransaction())
                    {
                        // When the UPDATE reports no rows, for example for a
                        // FastagTransactionNumber with no reconciliation row, the alert payload is
                        // returned.
                        int isupdatedViolationStaus = nSession.CreateSQLQuery(strFastTag + strWhereCondition).SetParameter("fastagTransactionNumber", jsonData.FastagTransactionNumber).ExecuteUpdate();
                        int intIsInserted = nSession.CreateSQLQuery(strInsert).ExecuteUpdate();
                        if (isupdatedViolationStaus > 0 && intIsInserted > 0)
                        {
                            CommonLibrary.WriteLog(CommonLibrary.LogType.SUCCESS, "Transaction Accepted successfully by Auditor where LaneTransactionNumber = " + jsonData.LaneTransactionNumber.ToString() + " and FastagTransactionNumber = " + jsonData.FastagTransactionNumber + ".", HttpContext.Session.GetString("UserInfo"), "", 1);
                           
                                        
                            int isupdatedAVC = nSession.CreateSQLQuery(strUpdateAVC).ExecuteUpdate();
                            if (isupdatedAVC > 0)
                                CommonLibrary.WriteLog(CommonLibrary.LogType.SUCCESS, "laneavctransactions table updated successfully where AVCTransactionNumber = " + jsonData.AVCTransactionNumber.ToString() + " .", HttpContext.Session.GetString("UserInfo"), "", 1);
                            data = "[{\"status\": \"success\", \"Message\":\"Transaction Accepted successfully.\"}]";
                        }
                        else
                        {
                            data = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                        }
                        objtrn.Commit();
                    }
                }
                catch (Exception EX)
                {
                    // Exceptions produce the accept-specific failure message, while the exception
                    // details go to the log.
                    data = "[{\"status\": \"alert\", \"Message\":\"Failed to Accept Transaction.\"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.SUCCESS, "Failed to Accept Transaction By Auditor", HttpContext.Session.GetString("UserInfo"), EX.Message + EX.InnerException + EX.StackTrace, 1);
                }
                finally
                {
                    nSession.Close();
                }
            }
            return data;
        }

        #endregion Accept Transaction By Auditor
        /// <summary>
        /// Review search over audited transactions. A DateType of "AuditDate" filters by audit
        /// time; any other value, including null, filters by transaction time. ddlStatus picks
        /// which condition set runs, and a value that matches no case leaves the result empty.
        /// </summary>
        [HttpPost]
        public string SearchViolationReview(ReviewViolationTransaction objData, int ddlStatus, string isRealTime , string DateType)
        {
            string data = "";
            using (var nSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Performs the same static reloads as SearchViolationTransaction, plus the
                    // bank-response parameter. If that parameter row is missing, reading its
                    // DefaultValue to build the SELECT throws and ends in the catch.
                    LoginInfo objLoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    //Get Param for Image BasePath Access
                    lstGenParam = nSession.Query<MGeneralParameters>().Where(x => x.ID == 40).FirstOrDefault();
                    //Get Param for Normal or Hive folder Folder Structure
                    lstGenParamPath = nSession.Query<MGeneralParameters>().Where(x => x.ID == 62).FirstOrDefault();
                    //Get folder name in alphabetic order
                    lstFolderName = nSession.Query<TollXperTTableType>().Where(x => x.TypeID == (int)TollXperTTableTypeList.FolderName).ToList();
                    //Get Extension of images
                    lstGenParamImageExtension = nSession.Query<MGeneralParameters>().Where(x => x.ID == 81).FirstOrDefault();
                    //Get Param for Bank Response
                    lstGenParamBankResponse = nSession.Query<MGeneralParameters>().Where(x => x.ID == 82).FirstOrDefault();
                    //Fetch Path and plaza Name of logged in plaza from database                         
                    var strslectPlnm = string.Format(SQLConstants.GetPlazaPath.s, objLoginInfo.PlazaID);
                    var selectPlnm = nSession.CreateSQLQuery(strslectPlnm).SetResultTransformer(Transformers.AliasToBean<GetPlazaPath>());
                    var pldt = selectPlnm.List<GetPlazaPath>();
                    lstPlazaPr = pldt.ToList<GetPlazaPath>();
                    //Review Violation FasTag
                    if (objLoginInfo.ProjectTypeID == (int)ProjectTypeNumber.FasTag)
                    {
                        // GetMSI runs before lstActiveMsi is read, so the check below sees the
                        // state GetMSI leaves. The lane-based query is used only when the active
                        // MSI is FasTag and marked active; otherwise the FTA-based review query
                        // further down runs.
                        OSITransactionListController.GetMSI();
                        if (OSITransactionListController.lstActiveMsi.MSIID.Equals((int)MSIList.FasTag) && OSITransactionListController.lstActiveMsi.Active.Equals((int)ActiveNumber.MSIActive))
                        {
                            // The bank-response DefaultValue is inserted as raw SQL text between
                            // the two fragments, so it has to read as valid SQL in that position.
                            string strSelect = SQLConstants.GetVoilationFasTag.s + lstGenParamBankResponse.DefaultValue + SQLConstants.GetVoilationFasTag1.s ;
                            var whereCondition = "";
                            var whereConditionStatus = "";
                            var whereConditionVPendingRes = "";
                            var parameters = new Dictionary<string, object>();
                            AddDateParameters(parameters, isRealTime, objData.StartDate, objData.EndDate);
                            // Unlike the plain search, these conditions open the WHERE clause
                            // themselves; every later filter is appended with AND.
                            if (DateType == "AuditDate") { 
                            if (isRealTime == "true")
                            {
                                whereCondition = @" WHERE cast(LT.AuditDateTime as datetime) BETWEEN cast(:startDate as datetime) AND cast(:endDate as datetime) ";
                            }
                            else
                            {
                                whereCondition = @" WHERE LT.AuditDateTime  BETWEEN :startDate  AND :endDate";
                            } }else
                            {
                                if (isRealTime == "true")
                                {
                                    whereCondition = @" WHERE cast(LT.TDateTime as datetime) BETWEEN cast(:startDate as datetime) AND cast(:endDate as datetime) ";
                                }
                                else
                                {
                                    whereCondition = @" WHERE LT.TDateTime  BETWEEN :startDate  AND :endDate";
                                }
                            }

                            // Only the exact values ACCEPTED and DECLINED add a preview filter,
                            // and both produce the same condition carrying the value itself.
                            // Anything else, including null, applies no preview-state filter.
                            if (objData.ImagePreview == "ACCEPTED")
                                whereConditionStatus = whereConditionStatus + " And FVR.ImagePreview = '" + objData.ImagePreview + "'";
                            else if (objData.ImagePreview == "DECLINED")
                                whereConditionStatus = whereConditionStatus + " And FVR.ImagePreview = '" + objData.ImagePreview + "'";

                            // PendingResponse 1 adds an IS NULL check on the same column, so
                            // combining it with ACCEPTED or DECLINED matches no rows.
                            if (objData.PendingResponse == 1)
                                whereConditionVPendingRes = whereConditionVPendingRes + " And FVR.ImagePreview is null";

                            // The plaza comes from the submitted search here, and the project
                            // always comes from the session login.
                            whereCondition = whereCondition + whereConditionStatus + whereConditionVPendingRes  + " AND LT.PlazaID=" + objData.PlazaID + " AND LT.ProjectID=" + objLoginInfo.ProjectID + " ";

                            // Keeps only rows whose AVCClassID is positive and greater than
                            // TCClassID.
                            whereCondition = whereCondition + " AND LT.TCClassID<LT.AVCClassID and LT.AVCClassID>0";
                            // Only the FasTagWithCase status returns rows on this lane-based path;
                            // Violation and NoViolation leave data as the empty string.
                            if (ddlStatus == (int)ViolationTransactionCases.FasTagWithCase)
                            {
                                // The card filter is bound as :cardId and uses the same absence
                                // rule as the other text filters: null or a single space means no
                                // filter.
                                if (objData.CARDID != " " && objData.CARDID != null)
                                {
                                    whereCondition = whereCondition + " AND LT.CardID =:cardId";
                                    parameters["cardId"] = objData.CARDID;
                                }
								if (objData.AnnualPass != 0)
                                {
                                    whereCondition += " And LT.ATTRIBUTE_13 = 7";
                                }
                                var strSelectFastTag = nSession.CreateSQLQuery(strSelect + whereCondition).SetResultTransformer(Transformers.AliasToBean<ReviewViolationTransaction>());
                                SetQueryParameters(strSelectFastTag, parameters);
                                var dtStatus = strSelectFastTag.List<ReviewViolationTransaction>();
                                List<ReviewViolationTransaction> lst = dtStatus.ToList<ReviewViolationTransaction>();
                                foreach (var element in lst)
                                {
                                    element.LaneTransactionNo = Convert.ToString(element.LaneTransactionNumber);
                                    element.ImgLaneTrxnNo = Convert.ToString(element.ImgLaneTransactionNumber);
                                    element.AVCTrxnNo = Convert.ToString(element.AVCTransactionNumber);
                                }
                                data = JsonConvert.SerializeObject(lst);
                            }
                        }

                        else
                        {

                            // FTA-based review query. The date, preview and pending conditions are
                            // built once and then combined into variants that differ only by an
                            // IsViolation filter.
                            string strSelectFastTagDetail = SQLConstants.GetVoilationReviewFastTag.s + lstGenParamBankResponse.DefaultValue + SQLConstants.GetVoilationReviewFastTag1.s;
                            //Fasttag with case
                            string whereCondition = "";
                            string whereConditionStatus = "";
                            string whereConditionVPendingRes = "";
                            var parameters = new Dictionary<string, object>();
                            AddDateParameters(parameters, isRealTime, objData.StartDate, objData.EndDate);
                            if (DateType == "AuditDate")
                            {
                                if (isRealTime == "true")
                                {
                                    whereCondition = @" WHERE cast(FTA.AuditDATETIME as datetime) BETWEEN cast(:startDate as datetime) AND cast(:endDate as datetime) ";
                                }
                                else
                                {
                                    whereCondition = @" WHERE FTA.AuditDATETIME  BETWEEN :startDate  AND :endDate";
                                }
                            }
                            else
                            {
                                if (isRealTime == "true")
                                {
                                    whereCondition = @" WHERE cast(FTA.DATETIME as datetime) BETWEEN cast(:startDate as datetime) AND cast(:endDate as datetime) ";
                                }
                                else
                                {
                                    whereCondition = @" WHERE FTA.DATETIME  BETWEEN :startDate  AND :endDate";
                                }
                            }
                            if (objData.ImagePreview == "ACCEPTED")
                                whereConditionStatus = whereConditionStatus + " And FVR.ImagePreview = '" + objData.ImagePreview + "'";
                            else if (objData.ImagePreview == "DECLINED")
                                whereConditionStatus = whereConditionStatus + " And FVR.ImagePreview = '" + objData.ImagePreview + "'";

                            if (objData.PendingResponse == 1)
                                whereConditionVPendingRes = whereConditionVPendingRes + " And FVR.ImagePreview is null";

                            // There are three variants: all rows, IsViolation=1 and IsViolation=0.
                            // Each takes the plaza from the search and the project from the
                            // session.
                            var whereConditionAll = whereCondition + whereConditionStatus + whereConditionVPendingRes + " AND FTA.PlazaID=" + objData.PlazaID + " AND FTA.ProjectID=" + objLoginInfo.ProjectID + " ";
                            var whereConditionVoilated = whereCondition + whereConditionStatus + whereConditionVPendingRes + " AND FTA.IsViolation=1 AND FTA.PlazaID=" + objData.PlazaID + " AND FTA.ProjectID=" + objLoginInfo.ProjectID + " ";
                            var whereConditionNOVoilated = whereCondition + whereConditionStatus + whereConditionVPendingRes + " AND FTA.IsViolation=0 AND FTA.PlazaID=" + objData.PlazaID + " AND FTA.ProjectID=" + objLoginInfo.ProjectID + " ";
                            // Each status check picks its own variant, and the card and
                            // annual-pass filters are appended to that variant only.
                            if (ddlStatus == (int)ViolationTransactionCases.FasTagWithCase)
                            {
                                if (objData.CARDID != " " && objData.CARDID != null)
                                {
                                    whereConditionAll = whereConditionAll + " AND FTA.CARDID =:cardId";
                                    parameters["cardId"] = objData.CARDID;
                                }
								if (objData.AnnualPass != 0)
                                {
                                    whereConditionAll += " And LT.ATTRIBUTE_13 = 7";
                                }

                                var strSelectFastTag = nSession.CreateSQLQuery(strSelectFastTagDetail + whereConditionAll).SetResultTransformer(Transformers.AliasToBean<ReviewViolationTransaction>());
                                SetQueryParameters(strSelectFastTag, parameters);
                                var dtStatus = strSelectFastTag.List<ReviewViolationTransaction>();
                                List<ReviewViolationTransaction> lst = dtStatus.ToList<ReviewViolationTransaction>();
                                foreach (var element in lst)
                                {
                                    element.LaneTransactionNo = Convert.ToString(element.LaneTransactionNumber);
                                    element.ImgLaneTrxnNo = Convert.ToString(element.ImgLaneTransactionNumber);
                                    element.AVCTrxnNo = Convert.ToString(element.AVCTransactionNumber);
                                }
                                data = JsonConvert.SerializeObject(lst);
                            }
                            if (ddlStatus == (int)ViolationTransactionCases.Violation)
                            {
                                if (objData.CARDID != " " && objData.CARDID != null)
                                {
                                    whereConditionVoilated = whereConditionVoilated + " AND FTA.CARDID =:cardId";
                                    parameters["cardId"] = objData.CARDID;
                                }
								if (objData.AnnualPass != 0)
                                {
                                    whereConditionVoilated += " And LT.ATTRIBUTE_13 = 7";
                                }
                                var strSelectFastTag = nSession.CreateSQLQuery(strSelectFastTagDetail + whereConditionVoilated).SetResultTransformer(Transformers.AliasToBean<ReviewViolationTransaction>());
                                SetQueryParameters(strSelectFastTag, parameters);
                                var dtStatus = strSelectFastTag.List<ReviewViolationTransaction>();
                                List<ReviewViolationTransaction> lst = dtStatus.ToList<ReviewViolationTransaction>();
                                foreach (var element in lst)
                                {
                                    element.LaneTransactionNo = Convert.ToString(element.LaneTransactionNumber);
                                    element.ImgLaneTrxnNo = Convert.ToString(element.ImgLaneTransactionNumber);
                                    element.AVCTrxnNo = Convert.ToString(element.AVCTransactionNumber);
                                }
                                data = JsonConvert.SerializeObject(lst);
                            }
                            // NoViolation uses the IsViolation=0 variant, with the same card and
                            // annual-pass rules as the other statuses.
                            if (ddlStatus == (int)ViolationTransactionCases.NoViolation)
                            {

                                if (objData.CARDID != " " && objData.CARDID != null)
                                {
                                    whereConditionNOVoilated = whereConditionNOVoilated + " AND FTA.CARDID =:cardId";
                                    parameters["cardId"] = objData.CARDID;
                                }
								if (objData.AnnualPass != 0)
                                {
                                    whereConditionNOVoilated += " And LT.ATTRIBUTE_13 = 7";
                                }
                                var strSelectFastTag = nSession.CreateSQLQuery(strSelectFastTagDetail + whereConditionNOVoilated).SetResultTransformer(Transformers.AliasToBean<ReviewViolationTransaction>());
                                SetQueryParameters(strSelectFastTag, parameters);
                                var dtStatus = strSelectFastTag.List<ReviewViolationTransaction>();
                                List<ReviewViolationTransaction> lst = dtStatus.ToList<ReviewViolationTransaction>();
                                foreach (var element in lst)
                                {
                                    element.LaneTransactionNo = Convert.ToString(element.LaneTransactionNumber);
                                    element.ImgLaneTrxnNo = Convert.ToString(element.ImgLaneTransactionNumber);
                                    element.AVCTrxnNo = Convert.ToString(element.AVCTransactionNumber);
                                }
                                data = JsonConvert.SerializeObject(lst);
                            }
                        }
                    }
                    //Review Violation NETC                  
                    else if (objLoginInfo.ProjectTypeID == (int)ProjectTypeNumber.NETC)
                    {
                        // NETC review builds its conditions the same way as the FTA-based FasTag
                        // path. It takes the plaza from the session login and appends
                        // SQLConstants.StrAll after the conditions in each query.
                        string strSelectNetcDetail = SQLConstants.GetVoilationReviewNETC.s + lstGenParamBankResponse.DefaultValue + SQLConstants.GetVoilationReviewNETC1.s;
                        string whereCondition = "";
                        string whereConditionStatus = "";
                        string whereConditionVPendingRes = "";
                        var parameters = new Dictionary<string, object>();
                        AddDateParameters(parameters, isRealTime, objData.StartDate, objData.EndDate);
                        if (DateType == "AuditDate")
                        {
                            if (isRealTime == "true")
                            {
                                whereCondition = @" WHERE cast(FTA.AuditDATETIME as datetime) BETWEEN cast(:startDate as datetime) AND cast(:endDate as datetime) ";
                            }
                            else
                            {
                                whereCondition = @" WHERE FTA.AuditDATETIME  BETWEEN :startDate  AND :endDate";
                            }
                        }
                        else
                        {
                            if (isRealTime == "true")
                            {
                                whereCondition = @" WHERE cast(FTA.DATETIME as datetime) BETWEEN cast(:startDate as datetime) AND cast(:endDate as datetime) ";
                            }
                            else
                            {
                                whereCondition = @" WHERE FTA.DATETIME  BETWEEN :startDate  AND :endDate";
                            }
                        }
                        if (objData.ImagePreview == "ACCEPTED")
                            whereConditionStatus = whereConditionStatus + " And FVR.ImagePreview = '" + objData.ImagePreview + "'";
                        else if (objData.ImagePreview == "DECLINED")
                            whereConditionStatus = whereConditionStatus + " And FVR.ImagePreview = '" + objData.ImagePreview + "'";

                        if (objData.PendingResponse == 1)
                            whereConditionVPendingRes = whereConditionVPendingRes + " And FVR.ImagePreview is null";

                        var whereConditionAll = whereCondition + whereConditionStatus + whereConditionVPendingRes + " AND FTA.PlazaID=" + objLoginInfo.PlazaID + " AND FTA.ProjectID=" + objLoginInfo.ProjectID + " ";
                        var whereConditionVoilated = whereCondition + whereConditionStatus + whereConditionVPendingRes + " AND FTA.IsViolation=1 AND FTA.PlazaID=" + objLoginInfo.PlazaID + " AND FTA.ProjectID=" + objLoginInfo.ProjectID + " ";
                        var whereConditionNOVoilated = whereCondition + whereConditionStatus + whereConditionVPendingRes + " AND FTA.IsViolation=0 AND FTA.PlazaID=" + objLoginInfo.PlazaID + " AND FTA.ProjectID=" + objLoginInfo.ProjectID + " ";
                       
                        // Fetched once and appended last to whichever variant runs, so the
                        // conditions sit between the SELECT text and this trailing text.
                        string strAll = SQLConstants.StrAll.s;
                        if(ddlStatus==(int)ViolationTransactionCases.FasTagWithCase)
                        {
                            if (objData.CARDID != " " && objData.CARDID != null)
                            {
                                whereConditionAll = whereConditionAll + " AND FTA.CARDID =:cardId";
                                parameters["cardId"] = objData.CARDID;
                            }
							// The annual-pass text carries a trailing space here, which keeps it
							// apart from the StrAll text that follows directly.
							if (objData.AnnualPass != 0)
                                {
                                    whereConditionAll += " And LT.ATTRIBUTE_13 = 7 ";
                                }
                            var strSelectFastTag = nSession.CreateSQLQuery(strSelectNetcDetail + whereConditionAll+ strAll).SetResultTransformer(Transformers.AliasToBean<ReviewViolationTransaction>());
                            SetQueryParameters(strSelectFastTag, parameters);
                            var dtStatus = strSelectFastTag.List<ReviewViolationTransaction>();
                            List<ReviewViolationTransaction> lst = dtStatus.ToList<ReviewViolationTransaction>();
                            foreach (var element in lst)
                            {
                                element.LaneTransactionNo = Convert.ToString(element.LaneTransactionNumber);
                                element.ImgLaneTrxnNo = Convert.ToString(element.ImgLaneTransactionNumber);
                                element.AVCTrxnNo = Convert.ToString(element.AVCTransactionNumber);
                            }
                            data = JsonConvert.SerializeObject(lst);
                        }
                        if (ddlStatus == (int)ViolationTransactionCases.Violation)
                        {
                            if (objData.CARDID != " " && objData.CARDID != null)
                            {
                                whereConditionVoilated = whereConditionVoilated + " AND FTA.CARDID =:cardId";
                                parameters["cardId"] = objData.CARDID;
                            }
							if (objData.AnnualPass != 0)
                                {
                                    whereConditionVoilated += " And LT.ATTRIBUTE_13 = 7 ";
                                }
                            var strSelectFastTag = nSession.CreateSQLQuery(strSelectNetcDetail + whereConditionVoilated + strAll).SetResultTransformer(Transformers.AliasToBean<ReviewViolationTransaction>());
                            SetQueryParameters(strSelectFastTag, parameters);
                            var dtStatus = strSelectFastTag.List<ReviewViolationTransaction>();
                            List<ReviewViolationTransaction> lst = dtStatus.ToList<ReviewViolationTransaction>();
                            foreach (var element in lst)
                            {
                                element.LaneTransactionNo = Convert.ToString(element.LaneTransactionNumber);
                                element.ImgLaneTrxnNo = Convert.ToString(element.ImgLaneTransactionNumber);
                                element.AVCTrxnNo = Convert.ToString(element.AVCTransactionNumber);
                            }
                            data = JsonConvert.SerializeObject(lst);
                        }
                        if (ddlStatus == (int)ViolationTransactionCases.NoViolation)
                        {
                            if (objData.CARDID != " " && objData.CARDID != null)
                            {
                                whereConditionNOVoilated = whereConditionNOVoilated + " AND FTA.CARDID =:cardId";
                                parameters["cardId"] = objData.CARDID;
                            }
							if (objData.AnnualPass != 0)
                                {
                                    whereConditionNOVoilated += " And LT.ATTRIBUTE_13 = 7 ";
                                }
                            var strSelectFastTag = nSession.CreateSQLQuery(strSelectNetcDetail + whereConditionNOVoilated + strAll).SetResultTransformer(Transformers.AliasToBean<ReviewViolationTransaction>());
                            SetQueryParameters(strSelectFastTag, parameters);
                            var dtStatus = strSelectFastTag.List<ReviewViolationTransaction>();
                            List<ReviewViolationTransaction> lst = dtStatus.ToList<ReviewViolationTransaction>();
                            foreach (var element in lst)
                            {
                                element.LaneTransactionNo = Convert.ToString(element.LaneTransactionNumber);
                                element.ImgLaneTrxnNo = Convert.ToString(element.ImgLaneTransactionNumber);
                                element.AVCTrxnNo = Convert.ToString(element.AVCTransactionNumber);
                            }
                            data = JsonConvert.SerializeObject(lst);
                        }
                    }                    
                    CommonLibrary.WriteLog(CommonLibrary.LogType.SUCCESS, "Review Violation Transaction Grid Data fetch successfully.", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.FAILURE, "Review Violation Transaction", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace, 1);
                    data = JsonConvert.SerializeObject(data);
                }
                finally
                {
                    nSession.Close();                   
                }
            }
            return data;
        }

        /// <summary>
        /// Builds the URL of a transaction's front image from its lane transaction number and the
        /// shared static parameters. LaneId and ShiftId are overwritten from LTNumber, and
        /// ImgDateTime is used only by the Snap layout. The plaza comes from the session login
        /// rather than PlazaId. An LTNumber of "0" returns the JSON empty string without any
        /// lookup.
        /// </summary>
        [HttpPost]
        public string GetTransactionImageFront(string LTNumber, string LaneId, string ShiftId, string ImgDateTime, int PlazaId)
        {

            string data = "";
            string server = "";
            string plzName = "";
            LoginInfo objLoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    if (LTNumber != "0")
                    {
                        if (LaneId.Length == 1)
                        {
                            LaneId = "0" + LaneId;
                        }
                        // The login is read outside the try, but a null login fails only here,
                        // inside it, and returns the empty result.
                        GetPlazaPath plazaPr = HelperController.PlazaPath(objLoginInfo.PlazaID);
                        plzName = plazaPr.PlazaShortName;
                        server = plazaPr.ServerIPAddress;
                        var strProject = plazaPr.ProjectShortName;

                        var lstFastagBank = session.Query<FastagBank>().ToList();
                        string trxnDate = "";
                        var trxnToken = LTNumber;
                        // LTNumber is fixed-width. At length 18, characters 2–3 give the lane, 4
                        // the shift, 5–6 the day, 7–8 the month and 9–10 a two-digit year; any
                        // other length shifts every field one place right. For example, lane
                        // characters 07, shift 2 and date characters DD, MM, YY yield Lane07,
                        // Shift(2) and 20YY-MM-DD. A shorter number throws and returns the empty
                        // result.
                        if (LTNumber.Length == 18)
                        {
                            trxnDate = "20" + LTNumber.Substring(9, 2) + "-" + LTNumber.Substring(7, 2) + "-" + LTNumber.Substring(5, 2);
                            ShiftId = LTNumber.Substring(4, 1);
                            LaneId = LTNumber.Substring(2, 2);
                        }
                        else
                        {
                            trxnDate = "20" + LTNumber.Substring(10, 2) + "-" + LTNumber.Substring(8, 2) + "-" + LTNumber.Substring(6, 2);
                            ShiftId = LTNumber.Substring(5, 1);
                            LaneId = LTNumber.Substring(3, 2);
                        }

                        // Position 0 of the shared folder list names the front-image folder in the
                        // dated layout.
                        string fdrName = lstFolderName[0].ShortDesc;
                        string basePath = string.Empty;

                        // The dated layout parses trxnDate for its year and month segments, giving
                        // host/project/plaza/folder/yyyy/MM/yyyy-MM-dd/Lane07/Shift(2)/. The Snap
                        // layout instead formats ImgDateTime as dd-MM-yyyy and ends in /Image/.
                        // Both layouts use the static base-path parameter as the host.
                        if (lstGenParamPath.DefaultValue == "1")
                        {
                            basePath = string.Format("http://{0}/{1}/{2}/{3}/{4}/{5}/{6}/Lane{7}/Shift({8})/", lstGenParam.DefaultValue, strProject.Trim(), plzName.Trim(), fdrName, Convert.ToDateTime(trxnDate).ToString("yyyy"), Convert.ToDateTime(trxnDate).ToString("MM"), trxnDate.Trim(), LaneId.Trim(), ShiftId.Trim());
                        }
                        else
                        {
                            basePath = string.Format("http://{6}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Image/", server.Trim(), strProject.Trim(), plzName.Trim(), Convert.ToDateTime(ImgDateTime).ToString("dd-MM-yyyy"), LaneId.Trim(), ShiftId.Trim(), lstGenParam.DefaultValue);
                        }
                      

                        CommonLibrary.WriteLog(CommonLibrary.LogType.SUCCESS, "Transaction Front Image get from path " + basePath + trxnToken + "F" + lstGenParamImageExtension.DefaultValue.Split(",")[0], HttpContext.Session.GetString("UserInfo"), "", 1);
                        // Returns the URL as a JSON string literal built from the base path, the
                        // lane transaction number and the first configured extension.
                        data = JsonConvert.SerializeObject(basePath + trxnToken + lstGenParamImageExtension.DefaultValue.Split(",")[0]);
                    }
                    else
                    {
                        data = JsonConvert.SerializeObject(data);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, such as a short LTNumber, missing static data or an unparsable
                    // ImgDateTime, returns the serialized empty string.
                    CommonLibrary.WriteLog(CommonLibrary.LogType.SUCCESS, "Failed to get Front Image of Lane Transactions No " + LTNumber + " GetTransactionImageFront()", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace, 1);
                    data = JsonConvert.SerializeObject(data);
                }
                finally
                {
                    session.Close();

                }
            }
            return data;
        }
        /// <summary>
        /// Rear-image counterpart of GetTransactionImageFront. It uses folder position 1, an R
        /// before the second extension, and a Snap path ending in /Video/ instead of /Image/.
        /// </summary>
        [HttpPost]
        public string GetTransactionImageRear(string LTNumber, string LaneId, string ShiftId, string ImgDateTime, int PlazaId)
        {

            string data = "";
            string server = "";
            string plzName = "";
            LoginInfo objLoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    if (LTNumber != "0")
                    {
                        if (LaneId.Length == 1)
                        {
                            LaneId = "0" + LaneId;
                        }
                        GetPlazaPath plazaPr = HelperController.PlazaPath(objLoginInfo.PlazaID);
                        server = plazaPr.ServerIPAddress;
                        var strProject = plazaPr.ProjectShortName;
                        plzName = plazaPr.PlazaShortName;

                        var lstFastagBank = session.Query<FastagBank>().ToList();
                        var trxnToken = LTNumber;
                        
                        string trxnDate = "";

                        if (LTNumber.Length == 18)
                        {
                            trxnDate = "20" + LTNumber.Substring(9, 2) + "-" + LTNumber.Substring(7, 2) + "-" + LTNumber.Substring(5, 2);
                            ShiftId = LTNumber.Substring(4, 1);
                            LaneId = LTNumber.Substring(2, 2);
                        }
                        else
                        {
                            trxnDate = "20" + LTNumber.Substring(10, 2) + "-" + LTNumber.Substring(8, 2) + "-" + LTNumber.Substring(6, 2);
                            ShiftId = LTNumber.Substring(5, 1);
                            LaneId = LTNumber.Substring(3, 2);
                        }

                        string fdrName = lstFolderName[1].ShortDesc;
                        string basePath = string.Empty;

                        if (lstGenParamPath.DefaultValue == "1")
                        {
                            // Year and month come from substrings of the 20YY-MM-DD text rather
                            // than from a parse, so no culture-dependent conversion is involved in
                            // this layout.
                            basePath = string.Format("http://{0}/{1}/{2}/{3}/{4}/{5}/{6}/Lane{7}/Shift({8})/", lstGenParam.DefaultValue, strProject.Trim(), plzName.Trim(), fdrName, trxnDate.Trim().Substring(0, 4), trxnDate.Trim().Substring(5, 2), trxnDate.Trim(), LaneId.Trim(), ShiftId.Trim());
                        }
                        else
                        {
                            basePath = string.Format("http://{6}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Video/", server.Trim(), strProject.Trim(), plzName.Trim(), Convert.ToDateTime(ImgDateTime).ToString("dd-MM-yyyy"), LaneId.Trim(), ShiftId.Trim(), lstGenParam.DefaultValue);
                        }
                       
                        CommonLibrary.WriteLog(CommonLibrary.LogType.SUCCESS, "Transaction Rear Image get from path " + basePath + trxnToken + "R" + lstGenParamImageExtension.DefaultValue.Split(",")[1], HttpContext.Session.GetString("UserInfo"), "", 1);
                        // The returned file name is the lane transaction number, then R, then the
                        // second configured extension.
                        data = JsonConvert.SerializeObject(basePath + trxnToken + "R" + lstGenParamImageExtension.DefaultValue.Split(",")[1]);
                    }
                    else
                    {
                        data = JsonConvert.SerializeObject(data);
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.SUCCESS, "Failed to get Rear Image of Lane Transactions No " + LTNumber + " GetTransactionImageRear()", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace, 1);
                    data = JsonConvert.SerializeObject(data);
                }
                finally
                {
                    session.Close();

                }
            }
            return data;
        }
        /// <summary>
        /// Builds the profiler image URL for an AVC transaction. An AVCTXNumber of "0" returns the
        /// JSON empty string. The shift is re-derived from LTNumber, the lane comes from LaneName,
        /// and, unlike the camera images, nothing is logged on success.
        /// </summary>
        [HttpPost]
        public string GetProfilerImage(string AVCTXNumber, string LaneName, string shiftName, string imgDate, int PlazaId, string LTNumber)
        {

            string data = "";

            var server = "";
            string plzName = "";
            LoginInfo objLoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    if (AVCTXNumber != "0")
                    {
                        GetPlazaPath plazaPr = HelperController.PlazaPath(objLoginInfo.PlazaID);
                        server = plazaPr.ServerIPAddress;
                        plzName = plazaPr.PlazaShortName;
                        var strProject = plazaPr.ProjectShortName;


                        // Reverses the three dash-separated parts of imgDate, so a value a-b-c
                        // becomes cba. An imgDate without two dashes throws and returns the empty
                        // result.
                        string imgDateName = imgDate.Split("-")[2] + imgDate.Split("-")[1] + imgDate.Split("-")[0];
                        string profilertoken = AVCTXNumber;

                        string basePathProfiler = string.Empty;

                        string fldrName = lstFolderName[3].ShortDesc;
                        // Follows the same fixed-width rule as the camera images: the shift is
                        // character 4 of an 18-character LTNumber and character 5 otherwise.
                        if (LTNumber.Length == 18)
                        {
                            shiftName = LTNumber.Substring(4, 1);
                        }
                        else
                        {
                            shiftName = LTNumber.Substring(5, 1);
                        }

                        // A base path is built only when Config.IsImageFromFtp is "1". Otherwise
                        // it stays empty, and the result is just the AVC number followed by the
                        // third extension.
                        if (Config.IsImageFromFtp == "1")
                        {
                            if (lstGenParamPath.DefaultValue == "1")
                            {
                                // Dated layout: folder position 3, year and month parsed from
                                // imgDate, the trimmed imgDate as the day folder, and the lane
                                // left-padded to two digits, so lane 3 becomes Lane03.
                                basePathProfiler = string.Format("http://{0}/{1}/{2}/{3}/{4}/{5}/{6}/{7}/{8}/", lstGenParam.DefaultValue, strProject.Trim(), plzName.Trim(), fldrName, Convert.ToDateTime(imgDate).ToString("yyyy"), Convert.ToDateTime(imgDate).ToString("MM"), imgDate.Trim(), "Lane" + LaneName.Trim().PadLeft(2, '0'), "Shift(" + shiftName + ")");
                            }
                            else
                            {
                                // Profiler layout: the reversed date from imgDateName and the lane
                                // name exactly as given, with no padding.
                                basePathProfiler = string.Format("http://{5}/{1}/{2}/Profiler/{3}/{4}/", server.Trim(), strProject.Trim(), plzName.Trim(), imgDateName.Trim(), LaneName.Trim(), lstGenParam.DefaultValue);
                            }
                        }
                        data = JsonConvert.SerializeObject(basePathProfiler + profilertoken + lstGenParamImageExtension.DefaultValue.Split(",")[2]);
                    }
                    else
                    {
                        data = JsonConvert.SerializeObject(data);
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.SUCCESS, "Failed to get image of Transactions No " + AVCTXNumber, HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace, 1);
                    data = JsonConvert.SerializeObject(data);
                }
                finally
                {
                    session.Close();
                }
            }
            return data;
        }
        /// <summary>
        /// Runs the UpdateIstransffed statement for the given FasTag number, limited to rows whose
        /// preview state equals Violationstatus or is still unset. It returns the success payload
        /// whenever no exception occurs, whatever the affected-row count.
        /// </summary>
        public string UpdateIstransffed(string fastagnumber, string Violationstatus)
        {
            string retVal = "";
            try
            {

                using (var objSession = NHibernateHelper.OpenSession())
                {

                    // TrimEnd strips any trailing single quotes from the stored statement. The
                    // :fastagNumber placeholder and the preview condition are then appended, so
                    // both values are bound rather than written into the SQL.
                    string planQuery = string.Format(SQLConstants.UpdateIstransffed.s.TrimEnd('\'') + ":fastagNumber  and (ftv.ImagePreview =:violationStatus or ftv.ImagePreview is null)");
                
                    // Null arguments are bound as empty strings.
                    int results = objSession.CreateSQLQuery(planQuery).SetParameter("fastagNumber", fastagnumber ?? "").SetParameter("violationStatus", Violationstatus ?? "").ExecuteUpdate();

                }
                    retVal = "[{\"status\": \"success\", \"Message\":\"Transaction Reupload successfully.\"}]";
                CommonLibrary.WriteLog(CommonLibrary.LogType.FAILURE, "Transection  Update.", HttpContext.Session.GetString("UserInfo"), "", (int)CommonLibrary.LogType.ERROR);
            }
            catch (Exception ex)
            {
                // Only the exception message is logged here, without the inner exception or stack
                // trace.
                retVal = "[{\"status\": \"alert\", \"Message\":\"Failed to Reupload Transaction.\"}]";
                CommonLibrary.WriteLog(CommonLibrary.LogType.FAILURE, "Failed to Reupload Transaction.", HttpContext.Session.GetString("UserInfo"), ex.Message, (int)CommonLibrary.LogType.ERROR);
            }
            return retVal;
        }

        /// <summary>
        /// Fills the startDate and endDate parameters used by every date condition. With isRealTime
        /// "true" the values are passed on as text unchanged. Otherwise they are padded to
        /// whole-day bounds, so D1 and D2 become "D1 00:00:00" and "D2 23:59:59". Both values are
        /// always strings, and a null date becomes an empty string before padding.
        /// </summary>
        private static void AddDateParameters(Dictionary<string, object> parameters, string isRealTime, object startDate, object endDate)
        {
            if (isRealTime == "true")
            {
                parameters["startDate"] = Convert.ToString(startDate);
                parameters["endDate"] = Convert.ToString(endDate);
            }
            else
            {
                parameters["startDate"] = Convert.ToString(startDate) + " 00:00:00";
                parameters["endDate"] = Convert.ToString(endDate) + " 23:59:59";
            }
        }

        /// <summary>
        /// Converts any value to text and escapes it with MySqlHelper.EscapeString for placement
        /// inside a MySQL string literal. The result carries no quotes of its own, and a null value
        /// becomes an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return MySqlHelper.EscapeString(Convert.ToString(value) ?? "");
        }

        /// <summary>
        /// Binds each dictionary entry to the query by name. Callers add a key together with its
        /// :name placeholder, so every key has a matching placeholder in the SQL text.
        /// </summary>
        private static void SetQueryParameters(IQuery query, Dictionary<string, object> parameters)
        {
            foreach (var parameter in parameters)
            {
                query.SetParameter(parameter.Key, parameter.Value);
            }
        }
    }
}
