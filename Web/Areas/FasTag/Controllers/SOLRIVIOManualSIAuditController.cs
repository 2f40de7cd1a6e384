/*
 * Serves a screen for auditing FasTag transactions whose IsSI status is still pending. Index
 * renders the page, SearchTransaction builds a filtered SQL query over vw_ihmclmanualtxn and
 * returns the rows as JSON, and the two image methods turn a lane transaction number into front
 * and rear image URLs. A decision is stored either by hand through UpdateLanetxnprocesstime or
 * automatically: GetTransactionImageFront with AutoAudit set downloads the front image into the
 * user's session, then SOLRIVIOManualFastagAutoAuditpostdata posts it to an external plate-reading
 * API and compares the plate it returns with the vehicle number. Configuration lives in public
 * static fields shared by every request and user. SearchTransaction is the only method that fills
 * the folder names, hosts, path layout and image extensions the image methods read, so those
 * methods depend on a search having run earlier in the process.
 */
using Microsoft.AspNetCore.Mvc;
using NHibernate;
using NHibernate.Transform;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.FasTag;
using RalleLor.TMS.CommonLibrary.Helper;
using RalleLor.TMS.CommonLibrary.Validation;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using System.Text;
using System.Text.Json;

namespace RalleLor.TMS.Web.Areas.FasTag.Controllers
{
    using CommonLibrary = RalleLor.TMS.CommonLibrary.CommonLibrary;

    public class SOLRIVIOManualSIAuditController : Controller
    {
        /// <summary>
        /// These public static fields hold configuration rows for the whole process, not per user:
        /// each call to Index or SearchTransaction overwrites them, and every later request from
        /// any user reads the newest values.
        /// </summary>
        public static MGeneralParameters lstGenParam = new MGeneralParameters();
        public static MGeneralParameters lstGenParamPath = new MGeneralParameters();
        public static MGeneralParameters lstGenParamImageExtension = new MGeneralParameters();
        /// <summary>
        /// Filled by Index from a single parameter-row ID and handed to the view through
        /// ViewBag.generalParameters.
        /// </summary>
        public static List<MGeneralParameters> lstGenParamSOLRIVIOManual = new List<MGeneralParameters>();
        /// <summary>
        /// Folder-name rows read by the image methods by position. The front image uses element 0
        /// and the rear image uses element 1, so the list must hold at least two rows, and their
        /// database order decides which folder is which.
        /// </summary>
        public static List<TollXperTTableType> lstFolderName = new List<TollXperTTableType>();
        /// <summary>
        /// Plaza path rows kept from the latest search. The image methods look up the plaza through
        /// HelperController.PlazaPath instead of reading this list.
        /// </summary>
        public static List<GetPlazaPath> lstPlazaPr = new List<GetPlazaPath>();
        public static MGeneralParameters lstGenPublicParam = new MGeneralParameters();
        /// <summary>
        /// Base URL of the auto-audit API. Its Active flag drives ViewBag.autoAuditactive, and its
        /// DefaultValue is prefixed to both API endpoints in SOLRIVIOManualFastagAutoAuditpostdata.
        /// </summary>
        public static MGeneralParameters autoAuditapiURL = new MGeneralParameters();

        // Hold last stored data temporarily
        private static SOLRIVIOManualSIAuditdetails storedAuditDetails;
        /// <summary>
        /// One HttpClient shared by all requests, used for the init call and the plate-reading
        /// post.
        /// </summary>
        private static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// Builds the page result through HelperController.OpenPage before touching the database,
        /// so the returned view does not depend on the queries below. The parameter rows and
        /// ViewBag entries are loaded only when a LoginInfo exists in the session.
        /// </summary>
        public IActionResult Index()
        {
            var loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult res = new HelperController().OpenPage(this.View(), loginInfo, this.Request.Path.ToString());
            using (var session = NHibernateHelper.OpenSession())
            {
                if (loginInfo != null)
                {

                    // Replaces the shared static list for every user, so the latest Index call
                    // decides what any later view receives.
                    lstGenParamSOLRIVIOManual = session.Query<MGeneralParameters>().Where(x => x.ID == 83).ToList();

                    autoAuditapiURL = session.Query<MGeneralParameters>().Where(x => x.ID == 105).FirstOrDefault();
                    ViewBag.generalParameters = lstGenParamSOLRIVIOManual;
                    // Throws if no parameter row with this ID exists, because FirstOrDefault then
                    // returns null.
                    ViewBag.autoAuditactive = autoAuditapiURL.Active;
                    ViewData["Userame"] = loginInfo.LoginID;
                }
            }



            // Writes the LoginInfo read above back into the session unchanged, including when it
            // is null.
            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            CommonLibrary.WriteLog(CommonLibrary.LogType.Info, "Fastag Transaction", this.HttpContext.Session.GetString("UserInfo"), "");
            return res;
        }

        /// <summary>
        /// Returns the filtered rows as a JSON array string. It also refreshes the static
        /// configuration that GetTransactionImageFront, GetTransactionImageRear and the auto-audit
        /// post rely on, so a search must run before the image URLs can be built.
        /// </summary>
        [HttpPost]
        public string SearchTransaction(TransactionFilter objData)
        {

            string resultData = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {


                    var loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // Each lookup takes a fixed parameter ID and may yield null. A missing row
                    // only fails later, where its DefaultValue or Active is read, and that failure
                    // lands in the catch below or in the calling image method.
                    lstGenParam = session.Query<MGeneralParameters>().Where(x => x.ID == 40).FirstOrDefault();
                    lstGenPublicParam = session.Query<MGeneralParameters>().Where(x => x.ID == 85).FirstOrDefault();
                    lstGenParamPath = session.Query<MGeneralParameters>().Where(x => x.ID == 62).FirstOrDefault();
                    lstFolderName = session.Query<TollXperTTableType>().Where(x => x.TypeID == (int)TollXperTTableTypeList.FolderName).ToList();
                    lstGenParamImageExtension = session.Query<MGeneralParameters>().Where(x => x.ID == 81).FirstOrDefault();
                    autoAuditapiURL = session.Query<MGeneralParameters>().Where(x => x.ID == 105).FirstOrDefault();
                    // Config.Pinstatus records the result of pinging the public host value. The
                    // image methods read it to choose between the public host (lstGenPublicParam)
                    // and the other host (lstGenParam), so the choice is fixed at search time
                    // rather than when the image is requested.
                    Config.Pinstatus = HelperController.PingMethod(lstGenPublicParam.DefaultValue);

                    // GetPlazaPath.SqlPath is a format string; the plaza ID from the login is
                    // placed into it before it runs as raw SQL.
                    var SelectPlazaPathQry = string.Format(GetPlazaPath.SqlPath, loginInfo.PlazaID);

                    var pathdata = session.CreateSQLQuery(SelectPlazaPathQry).SetResultTransformer(Transformers.AliasToBean<GetPlazaPath>());
                    IList<GetPlazaPath> lstPlazaPath1 = pathdata.List<GetPlazaPath>();
                    lstPlazaPr = lstPlazaPath1.ToList();


                    // The two branches build the same filters. They differ only in where the plaza
                    // ID comes from (the request here, the login in the other branch) and in sort
                    // direction (newest first here). Any other ProjectTypeID leaves resultData
                    // empty.
                    if (loginInfo.ProjectTypeID == 2)
                    {
                        string selectQueryString = " SELECT * from vw_ihmclmanualtxn ";
                        var parameters = new Dictionary<string, object>();

                        // Modify date-time range to include full day
                        string StartDate = objData.StartDate + " 00:00:00";
                        string EndDate = objData.EndDate + " 23:59:59";
                        parameters["StartDate"] = StartDate;
                        parameters["EndDate"] = EndDate;
                        // Fixed base conditions that every search carries. Each optional filter
                        // below is appended with AND, so it can only narrow this set. Plaza and
                        // project IDs are inlined as numbers, while dates and text values go
                        // through named parameters.
                        string whereCond = " WHERE Txnts  BETWEEN :StartDate AND :EndDate and PlazaID=" + objData.PlazaID.ToString() + " and ProjectID=" + loginInfo.ProjectID.ToString() +
                            " AND ProcessMode = 4 AND PaymentMeansID = 10 AND IsSI='Pending' AND ifnull(IsAuditCancel,'') = 0";

                        // A value of "0" means all lanes. Otherwise a comma list such as "1, 2"
                        // becomes the array ["1","2"], which SetQueryParameters binds as a
                        // parameter list for IN(:LaneID).
                        if (objData.LaneID != "0" && !string.IsNullOrEmpty(objData.LaneID))
                        {
                            whereCond = whereCond + " AND LaneID in(:LaneID)";
                            parameters["LaneID"] = SplitList(objData.LaneID, ",");
                        }
                        if (objData.TCSubClassID != "0" && !string.IsNullOrEmpty(objData.TCSubClassID))
                        {
                            whereCond = whereCond + " AND TCSubClassID in(:TCSubClassID)";
                            parameters["TCSubClassID"] = SplitList(objData.TCSubClassID, ",");
                        }

                        // ProcessMode 7 adds no condition. Value 4 adds PaymentMeansID=1 and value
                        // 5 adds PaymentMeansID=10, both alongside ProcessMode=4. Any other value
                        // is inlined as ProcessMode=n.
                        if (objData.ProcessMode != 7)
                        {
                            if (objData.ProcessMode == 4)
                            {
                                whereCond = whereCond + " AND ProcessMode =4 AND PaymentMeansID=1";
                            }
                            else if (objData.ProcessMode == 5)
                            {
                                whereCond = whereCond + " AND ProcessMode =4 AND PaymentMeansID=10";
                            }
                            else
                            {
                                whereCond = whereCond + " AND ProcessMode =" + objData.ProcessMode.ToString();
                            }
                        }
                        // Skips the filter for null or a single space, but an empty string still
                        // adds VehicleNo = ''. TagID below also skips empty strings.
                        if (objData.VehicleNo != " " && objData.VehicleNo != null)
                        {
                            whereCond = whereCond + " AND VehicleNo =:VehicleNo";
                            parameters["VehicleNo"] = objData.VehicleNo;
                        }
                        if (objData.TagID != " " && !string.IsNullOrEmpty(objData.TagID))
                        {
                            whereCond = whereCond + " AND TagID =:TagID";
                            parameters["TagID"] = objData.TagID;
                        }
                        if (objData.FastagTransactionNumber != "" && objData.FastagTransactionNumber != null)
                        {
                            whereCond = whereCond + " AND FastagTransactionNumber =:FastagTransactionNumber";
                            parameters["FastagTransactionNumber"] = objData.FastagTransactionNumber;
                        }
                        if (objData.ShiftID != "0" && !string.IsNullOrEmpty(objData.ShiftID))
                        {
                            whereCond = whereCond + " AND ShiftID in(:ShiftID)";
                            parameters["ShiftID"] = SplitList(objData.ShiftID, ",");
                        }
                        // Zero means no violation filter. Any other integer is inlined directly
                        // into the SQL.
                        if (objData.IsViolation != 0)
                        {
                            whereCond = whereCond + " AND IsViolation =" + objData.IsViolation.ToString();
                        }
                        // CCHStatus arrives quoted and joined by "','". For example, "'A','B'"
                        // splits into "'A" and "B'", and SplitList trims the quotes to give
                        // ["A","B"].
                        if (objData.CCHStatus != "" && !string.IsNullOrEmpty(objData.CCHStatus) && objData.CCHStatus != "0")
                        {
                            whereCond = whereCond + " AND CCHStatus IN(:CCHStatus)";
                            parameters["CCHStatus"] = SplitList(objData.CCHStatus, "','");
                        }
                        // AuditorStatus and SIAuditStatus each map 1, 2 and 3 to Accepted,
                        // Rejected and UnAudited/Pending. Any other value adds no condition.
                        if (objData.AuditorStatus == 1)
                        {
                            whereCond = whereCond + " AND IsAuditorAccepted ='Accepted'";
                        }
                        else if (objData.AuditorStatus == 2)
                        {
                            whereCond = whereCond + " AND IsAuditorAccepted ='Rejected'";
                        }
                        else if (objData.AuditorStatus == 3)
                        {
                            whereCond = whereCond + " AND IsAuditorAccepted ='UnAudited'";
                        }

                        if (objData.SIAuditStatus == 1)
                        {
                            whereCond = whereCond + " AND IsSI ='Accepted'";
                        }
                        else if (objData.SIAuditStatus == 2)
                        {
                            whereCond = whereCond + " AND IsSI ='Rejected'";
                        }
                        else if (objData.SIAuditStatus == 3)
                        {
                            whereCond = whereCond + " AND IsSI ='Pending'";
                        }

                        // Any non-zero AnnualPass adds the ATTRIBUTE_13 condition; the value
                        // itself is not used.
                        if (objData.AnnualPass != 0)
                        {
                            whereCond = whereCond + " And ATTRIBUTE_13 = 7";
                        }
                        // Newest transactions first for this project type.
                        var orderString = string.Format(" order by Txnts desc");
                        var sqlQuery = session.CreateSQLQuery(selectQueryString + whereCond + orderString);
                        // The parameters must be bound after the full SQL text is built, because
                        // every :name placeholder added above needs a matching entry in the
                        // dictionary.
                        SetQueryParameters(sqlQuery, parameters);
                        var query = sqlQuery.SetResultTransformer(Transformers.AliasToBean<SearchTransactions>());
                        IList<SearchTransactions> ObjSearchData = query.List<SearchTransactions>();
                        List<SearchTransactions> lstData = ObjSearchData.ToList();

                        // Gives the grid string copies of both transaction numbers, made with
                        // Convert.ToString, alongside the original fields before serialization.
                        foreach (SearchTransactions row in lstData)
                        {
                            row.LTransactionNumber = Convert.ToString(row.LaneTransactionNumber);
                            row.ImgLaneTrxnNo = Convert.ToString(row.ImgLaneTransactionNumber);
                        }
                        resultData = Newtonsoft.Json.JsonConvert.SerializeObject(lstData);
                    }
                    else if (loginInfo.ProjectTypeID == 1)
                    {
                        // Same query as the branch above, but the plaza comes from the login
                        // rather than the request.
                        string selectQueryString = " SELECT * from vw_ihmclmanualtxn ";
                        var parameters = new Dictionary<string, object>();

                        // Modify date-time range to include full day
                        string StartDate = objData.StartDate + " 00:00:00";
                        string EndDate = objData.EndDate + " 23:59:59";
                        parameters["StartDate"] = StartDate;
                        parameters["EndDate"] = EndDate;
                        string whereCond = " WHERE Txnts  BETWEEN :StartDate AND :EndDate and PlazaID=" + loginInfo.PlazaID.ToString() + " and ProjectID=" + loginInfo.ProjectID.ToString() +
                            " AND ProcessMode = 4 AND PaymentMeansID = 10 AND IsSI='Pending' AND ifnull(IsAuditCancel,'') = 0";

                        if (objData.LaneID != "0" && !string.IsNullOrEmpty(objData.LaneID))
                        {
                            whereCond = whereCond + " AND LaneID in(:LaneID)";
                            parameters["LaneID"] = SplitList(objData.LaneID, ",");
                        }
                        if (objData.TCSubClassID != "0" && !string.IsNullOrEmpty(objData.TCSubClassID))
                        {
                            whereCond = whereCond + " AND TCSubClassID in(:TCSubClassID)";
                            parameters["TCSubClassID"] = SplitList(objData.TCSubClassID, ",");
                        }
                        if (objData.ProcessMode != 7)
                        {
                            if (objData.ProcessMode == 4)
                            {
                                whereCond = whereCond + " AND ProcessMode =4 AND PaymentMeansID=1";
                            }
                            else if (objData.ProcessMode == 5)
                            {
                                whereCond = whereCond + " AND ProcessMode =4 AND PaymentMeansID=10";
                            }
                            else
                            {
                                whereCond = whereCond + " AND ProcessMode =" + objData.ProcessMode.ToString();
                            }
                        }
                        if (objData.VehicleNo != " " && objData.VehicleNo != null)
                        {
                            whereCond = whereCond + " AND VehicleNo =:VehicleNo";
                            parameters["VehicleNo"] = objData.VehicleNo;
                        }
                        if (objData.TagID != " " && !string.IsNullOrEmpty(objData.TagID))
                        {
                            whereCond = whereCond + " AND TagID =:TagID";
                            parameters["TagID"] = objData.TagID;
                        }
                        if (objData.FastagTransactionNumber != "" && objData.FastagTransactionNumber != null)
                        {
                            whereCond = whereCond + " AND FastagTransactionNumber =:FastagTransactionNumber";
                            parameters["FastagTransactionNumber"] = objData.FastagTransactionNumber;
                        }
                        if (objData.ShiftID != "0" && !string.IsNullOrEmpty(objData.ShiftID))
                        {
                            whereCond = whereCond + " AND ShiftID in(:ShiftID)";
                            parameters["ShiftID"] = SplitList(objData.ShiftID, ",");
                        }
                        if (objData.IsViolation != 0)
                        {
                            whereCond = whereCond + " AND IsViolation =" + objData.IsViolation.ToString();
                        }
                        if (objData.CCHStatus != "" && !string.IsNullOrEmpty(objData.CCHStatus) && objData.CCHStatus != "0")
                        {
                            whereCond = whereCond + " AND CCHStatus IN(:CCHStatus)";
                            parameters["CCHStatus"] = SplitList(objData.CCHStatus, "','");
                        }
                        if (objData.AuditorStatus == 1)
                        {
                            whereCond = whereCond + " AND IsAuditorAccepted ='Accepted'";
                        }
                        else if (objData.AuditorStatus == 2)
                        {
                            whereCond = whereCond + " AND IsAuditorAccepted ='Rejected'";
                        }
                        else if (objData.AuditorStatus == 3)
                        {
                            whereCond = whereCond + " AND IsAuditorAccepted ='UnAudited'";
                        }

                        if (objData.SIAuditStatus == 1)
                        {
                            whereCond = whereCond + " AND IsSI ='Accepted'";
                        }
                        else if (objData.SIAuditStatus == 2)
                        {
                            whereCond = whereCond + " AND IsSI ='Rejected'";
                        }
                        else if (objData.SIAuditStatus == 3)
                        {
                            whereCond = whereCond + " AND IsSI ='Pending'";
                        }

                        if (objData.AnnualPass != 0)
                        {
                            whereCond = whereCond + " And ATTRIBUTE_13 = 7";
                        }
                        // Oldest transactions first for this project type, the reverse of the
                        // other branch.
                        var orderString = string.Format(" order by Txnts asc");
                        var sqlQuery = session.CreateSQLQuery(selectQueryString + whereCond + orderString);
                        SetQueryParameters(sqlQuery, parameters);
                        var query = sqlQuery.SetResultTransformer(Transformers.AliasToBean<SearchTransactions>());
                        IList<SearchTransactions> ObjSearchData = query.List<SearchTransactions>();
                        List<SearchTransactions> lstData = ObjSearchData.ToList();
                        foreach (SearchTransactions row in lstData)
                        {
                            row.LTransactionNumber = Convert.ToString(row.LaneTransactionNumber);
                            row.ImgLaneTrxnNo = Convert.ToString(row.ImgLaneTransactionNumber);
                        }

                        resultData = Newtonsoft.Json.JsonConvert.SerializeObject(lstData);
                    }
                    // Logged after either branch, including when neither branch matched and an
                    // empty string is returned.
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Debug, "Fastag Transaction Grid Data fetch successfully.", this.HttpContext.Session.GetString("UserInfo"), "");
                }
                catch (Exception ex)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Warning, "Fastag Transaction", this.HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException?.ToString() + ex.StackTrace);
                    // Serializing the still-empty resultData makes the client receive the JSON
                    // text "" instead of an array.
                    resultData = Newtonsoft.Json.JsonConvert.SerializeObject(resultData);
                }
                finally
                {
                    // Closes the session explicitly before the using block disposes it.
                    session.Close();
                }

            }
            return resultData;

        }

        /// <summary>
        /// Splits on the whole separator string, then trims surrounding whitespace and single
        /// quotes from each piece. An empty piece stays in the array as an empty string.
        /// </summary>
        private static string[] SplitList(string value, string separator)
        {
            return value.Split(separator).Select(x => x.Trim().Trim('\'')).ToArray();
        }

        /// <summary>
        /// Binds string arrays with SetParameterList so an IN(:name) placeholder expands to one
        /// value per element. Every other value is bound as a single parameter.
        /// </summary>
        private static void SetQueryParameters(IQuery query, Dictionary<string, object> parameters)
        {
            foreach (var parameter in parameters)
            {
                if (parameter.Value is string[] values)
                {
                    query.SetParameterList(parameter.Key, values);
                }
                else
                {
                    query.SetParameter(parameter.Key, parameter.Value);
                }
            }
        }

        /// <summary>
        /// Returns a JSON-encoded image URL, or an empty string when LTNumber is "0" or any step
        /// throws. It reads static configuration loaded by SearchTransaction. With AutoAudit set,
        /// it also downloads the image and stores it in the session for
        /// SOLRIVIOManualFastagAutoAuditpostdata.
        /// </summary>
        [HttpPost]
        public string GetTransactionImageFront(string LTNumber, string LaneId, string ShiftId, string ImgDateTime, int PlazaId, bool AutoAudit = false)
        {
            List<string> result = new List<string>();
            string JSONList = "";
            string serverIpAddress = "";
            string ShortNamePlaza = "";
            string ShortNameProject = "";
            string ImgPath = "";
            var loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // A transaction number of "0" skips everything and returns an empty string.
                    if (LTNumber != "0")
                    {
                        // Pads a one-digit lane, so "7" becomes "07". The parsing below replaces
                        // LaneId anyway.
                        if (LaneId.Length == 1)
                        {
                            LaneId = "0" + LaneId;
                        }
                        GetPlazaPath plazaPr = HelperController.PlazaPath(loginInfo.PlazaID);
                        serverIpAddress = plazaPr.ServerIPAddress;
                        ShortNameProject = plazaPr.ProjectShortName;
                        ShortNamePlaza = plazaPr.PlazaShortName;

                        // Throws while lstFolderName is still empty, that is, before any
                        // SearchTransaction call in this process. The catch then makes the method
                        // return an empty string.
                        var folderName = lstFolderName[0].ShortDesc;
                        string imgResult = string.Empty;
                        // Lane and shift come from fixed positions in the transaction number and
                        // override the parameters passed in. In an 18-character number, characters
                        // 2–3 are the lane and character 4 is the shift; other lengths use
                        // characters 3–4 and 5. For example, an 18-character number with "07" at
                        // position 2 and "2" at position 4 gives LaneId "07" and ShiftId "2".
                        // Numbers shorter than 12 characters make Substring throw.
                        if (LTNumber.Length == 18)
                        {
                            string DateYear = LTNumber.Substring((5), 2) + "-" + LTNumber.Substring((7), 2)
                                 + "-20" + LTNumber.Substring((9), 2);
                            ShiftId = LTNumber.Substring((4), 1);
                            LaneId = LTNumber.Substring((2), 2);

                        }
                        else
                        {
                            string DateYear = LTNumber.Substring((6), 2) + "-" + LTNumber.Substring((8), 2)
                                 + "-20" + LTNumber.Substring((10), 2);
                            ShiftId = LTNumber.Substring((5), 1);
                            LaneId = LTNumber.Substring((3), 2);
                        }
                        string ImgDate = "";

                        string ImageNumber = LTNumber;
                        if (lstGenParamPath.DefaultValue == "1")
                        {
                            ImgDate = Convert.ToDateTime(ImgDateTime).ToString("yyyy-MM-dd");
                            // The ping result stored during the search picks the host: the public
                            // parameter value when true, the other parameter value when false.
                            if (Config.Pinstatus)
                            {
                                imgResult = string.Format("http://{0}/{1}/{2}/{3}/{4}/{5}/{6}/Lane{7}/Shift({8})/", lstGenPublicParam.DefaultValue, ShortNameProject.Trim(), ShortNamePlaza.Trim(), folderName, Convert.ToDateTime(ImgDate).ToString("yyyy"), Convert.ToDateTime(ImgDate).ToString("MM"), ImgDate.Trim(), LaneId.Trim(), ShiftId.Trim());
                            }
                            else
                            {
                                imgResult = string.Format("http://{0}/{1}/{2}/{3}/{4}/{5}/{6}/Lane{7}/Shift({8})/", lstGenParam.DefaultValue, ShortNameProject.Trim(), ShortNamePlaza.Trim(), folderName, Convert.ToDateTime(ImgDate).ToString("yyyy"), Convert.ToDateTime(ImgDate).ToString("MM"), ImgDate.Trim(), LaneId.Trim(), ShiftId.Trim());
                            }
                        }
                        else
                        {
                            ImgDate = Convert.ToDateTime(ImgDateTime).ToString("dd-MM-yyyy");
                            if (Config.Pinstatus)
                            {
                                // The host comes from placeholder {6}, the parameter value.
                                // serverIpAddress is passed as {0}, but the format string never
                                // uses it.
                                imgResult = string.Format("http://{6}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Image/", serverIpAddress.Trim(), ShortNameProject.Trim(), ShortNamePlaza.Trim(), ImgDate.Trim(), LaneId.Trim(), ShiftId.Trim(),lstGenPublicParam.DefaultValue);
                            }
                            else
                            {
                                imgResult = string.Format("http://{6}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Image/", serverIpAddress.Trim(), ShortNameProject.Trim(), ShortNamePlaza.Trim(), ImgDate.Trim(), LaneId.Trim(), ShiftId.Trim(), lstGenParam.DefaultValue);
                            }
                        }
                        // Auto-audit calls skip this debug log. The rear-image method always logs.
                        if (!AutoAudit)
                        {
                            CommonLibrary.WriteLog(CommonLibrary.LogType.Debug, "Transaction Front Image get from path " + imgResult + ImageNumber, this.HttpContext.Session.GetString("UserInfo"), "");
                        }


                        // The file name is the transaction number plus the first entry of the
                        // comma-separated extension parameter. The rear image uses the second
                        // entry.
                        JSONList = Newtonsoft.Json.JsonConvert.SerializeObject(imgResult + ImageNumber + lstGenParamImageExtension.DefaultValue.Split(",")[0]);

                        if (AutoAudit)
                        {
                            // Do not save to DB yet, just store into memory
                            SOLRIVIOManualSIAuditdetails objEntry = new SOLRIVIOManualSIAuditdetails();
                            // This local variable shadows the static field of the same name, so
                            // only the session entry written below carries the data to the
                            // auto-audit post.
                            var storedAuditDetails = new SOLRIVIOManualSIAuditdetails();
                            // Downloads the same URL that is returned to the client and keeps it
                            // as Base64. DownloadImageReview returns an empty string on failure,
                            // and the auto-audit post reports that case as Imagenotfound.
                            storedAuditDetails.Base64Image = DownloadImageReview(imgResult + ImageNumber + lstGenParamImageExtension.DefaultValue.Split(",")[0]);
                            storedAuditDetails.ImageName = Convert.ToString(ImageNumber + lstGenParamImageExtension.DefaultValue.Split(",")[0]);
                            storedAuditDetails.LaneNumber = LaneId;
                            storedAuditDetails.TranNumber = LTNumber;
                            // Each auto-audit front-image request overwrites this per-user session
                            // entry, so the auto-audit post always works on the most recently
                            // fetched transaction.
                            this.HttpContext.Session.SetObjectAsJson("StoredAuditDetails", storedAuditDetails);
                        }

                    }

                }
                catch (Exception ex)
                {
                    // Failures are logged at Debug level, and the method returns whatever JSONList
                    // held, normally an empty string.
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Debug, "Failed to get Front Image of Lane Transactions No " + LTNumber + " GetTransactionImageFront()", this.HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace);
                }
                finally
                {
                    session.Close();
                }

            }
            return JSONList;
        }

        /// <summary>
        /// Builds the rear image URL the same way as the front method. It uses folder-name element
        /// 1, the Video folder in the Snap layout, an "R" after the transaction number and the
        /// second configured extension. It has no auto-audit path.
        /// </summary>
        [HttpPost]
        public string GetTransactionImageRear(string LTNumber, string LaneId, string ShiftId, string ImgDateTime, int PlazaId)
        {
            List<string> result = new List<string>();
            string JSONList = "";
            string serverIpAddress = "";
            string ShortNamePlaza = "";
            string ShortNameProject = "";
            string ImgPath = "";
            var loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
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

                        GetPlazaPath plazaPr = HelperController.PlazaPath(loginInfo.PlazaID);
                        serverIpAddress = plazaPr.ServerIPAddress;
                        ShortNameProject = plazaPr.ProjectShortName;
                        ShortNamePlaza = plazaPr.PlazaShortName;

                        // Requires a second folder-name row; with fewer rows this throws and the
                        // method returns an empty string.
                        var folderName = lstFolderName[1].ShortDesc;

                        // Same positional parsing as the front image: lane and shift are taken
                        // from the transaction number, not from the parameters.
                        if (LTNumber.Length == 18)
                        {
                            string DateYear = LTNumber.Substring((5), 2) + "-" + LTNumber.Substring((7), 2)
                                 + "-20" + LTNumber.Substring((9), 2);
                            ShiftId = LTNumber.Substring((4), 1);
                            LaneId = LTNumber.Substring((2), 2);
                        }
                        else
                        {
                            string DateYear = LTNumber.Substring((6), 2) + "-" + LTNumber.Substring((8), 2)
                                 + "-20" + LTNumber.Substring((10), 2);
                            ShiftId = LTNumber.Substring((5), 1);
                            LaneId = LTNumber.Substring((3), 2);
                        }

                        string ImgDate = "";

                        string ImageNumber = LTNumber;
                        string imgResult = string.Empty;
                        if (lstGenParamPath.DefaultValue == "1")
                        {
                            ImgDate = Convert.ToDateTime(ImgDateTime).ToString("yyyy-MM-dd");
                            if (Config.Pinstatus)
                            {
                                imgResult = string.Format("http://{0}/{1}/{2}/{3}/{4}/{5}/{6}/Lane{7}/Shift({8})/", lstGenPublicParam.DefaultValue, ShortNameProject.Trim(), ShortNamePlaza.Trim(), folderName, Convert.ToDateTime(ImgDate).ToString("yyyy"), Convert.ToDateTime(ImgDate).ToString("MM"), ImgDate.Trim(), LaneId.Trim(), ShiftId.Trim());
                            }
                            else
                            {
                                imgResult = string.Format("http://{0}/{1}/{2}/{3}/{4}/{5}/{6}/Lane{7}/Shift({8})/", lstGenParam.DefaultValue, ShortNameProject.Trim(), ShortNamePlaza.Trim(), folderName, Convert.ToDateTime(ImgDate).ToString("yyyy"), Convert.ToDateTime(ImgDate).ToString("MM"), ImgDate.Trim(), LaneId.Trim(), ShiftId.Trim());
                            }
                        }
                        else
                        {
                            ImgDate = Convert.ToDateTime(ImgDateTime).ToString("dd-MM-yyyy");
                            if (Config.Pinstatus)
                            {
                                // In the Snap layout the rear image lives under Video rather than
                                // Image, and the host again comes from placeholder {6}.
                                imgResult = string.Format("http://{6}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Video/", serverIpAddress.Trim(), ShortNameProject.Trim(), ShortNamePlaza.Trim(), ImgDate.Trim(), LaneId.Trim(), ShiftId.Trim(), lstGenPublicParam.DefaultValue);
                            }
                            else
                            {
                                imgResult = string.Format("http://{6}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Video/", serverIpAddress.Trim(), ShortNameProject.Trim(), ShortNamePlaza.Trim(), ImgDate.Trim(), LaneId.Trim(), ShiftId.Trim(), lstGenParam.DefaultValue);
                            }
                        }
                        CommonLibrary.WriteLog(CommonLibrary.LogType.Debug, "Transaction Rear Image get from path " + imgResult + ImageNumber + "R", this.HttpContext.Session.GetString("UserInfo"), "");
                        // Indexing [1] throws when the extension parameter holds no comma. The
                        // catch then leaves JSONList empty.
                        JSONList = Newtonsoft.Json.JsonConvert.SerializeObject(imgResult + ImageNumber + "R" + lstGenParamImageExtension.DefaultValue.Split(",")[1]);
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Debug, "Failed to get Rear Image of Lane Transactions No " + LTNumber + " GetTransactionImageRear()", this.HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace);
                }
                finally
                {
                    session.Close();
                }

            }
            return JSONList;
        }

        /// <summary>
        /// Lists names in an FTP directory, one per line, stopping at the first empty line. Any
        /// failure, including the one-second timeout, is swallowed and yields whatever names were
        /// read so far, possibly none.
        /// </summary>
        public static List<string> GetFtpDirectoryContents(string FilePath, string UserName, string UserPassword)
        {
            List<string> directories = new List<string>();
            try
            {
                System.Net.FtpWebRequest request = (System.Net.FtpWebRequest)System.Net.FtpWebRequest.Create(FilePath);
                request.Credentials = new System.Net.NetworkCredential(UserName, UserPassword);
                request.Method = System.Net.WebRequestMethods.Ftp.ListDirectory;
                // Timeout is not applied by the async call used here; GetResponseWithTimeout reads
                // it as the number of milliseconds to wait.
                request.Timeout = 1000;
                var response = (System.Net.FtpWebResponse)GetResponseWithTimeout(request);
                StreamReader streamReader = new StreamReader(response.GetResponseStream());
                string line = streamReader.ReadLine();
                while (!string.IsNullOrEmpty(line))
                {
                    directories.Add(line);
                    line = streamReader.ReadLine();
                }

                streamReader.Close();
            }
            catch (Exception)
            {
            }
            return directories;
        }

        /// <summary>
        /// Starts the asynchronous request and blocks for at most request.Timeout milliseconds. If
        /// the response arrives in time it is returned; otherwise a TimeoutException naming the URI
        /// and the wait is thrown, and the pending task is left running.
        /// </summary>
        public static System.Net.WebResponse GetResponseWithTimeout(System.Net.WebRequest request)
        {
            var task = request.GetResponseAsync();

            if (Task.WaitAll(new Task[] { task }, request.Timeout))
                return task.Result;

            throw new TimeoutException($"Web request to {request.RequestUri} timed out after {request.Timeout:N0} ms");
        }

        /// <summary>
        /// Downloads the whole file at the given FTP or HTTP path with the supplied credentials and
        /// returns its bytes. Errors propagate to the caller.
        /// </summary>
        public byte[] GetImgByte(string ftpFilePath, string ftpuser, string ftppass)
        {
            System.Net.WebClient ftpclient = new System.Net.WebClient();
            ftpclient.Credentials = new System.Net.NetworkCredential(ftpuser, ftppass);

            return ftpclient.DownloadData(ftpFilePath);
        }
        /// <summary>
        /// GDI+ requires a Bitmap loaded from a stream to keep that stream open. Copying it into a
        /// new Bitmap detaches the result, so the memory stream can be disposed before returning.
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
        /// Returns the extension, including the dot, of the last file in the directory whose name
        /// contains FileName. It returns an empty string when nothing matches or the directory
        /// cannot be read.
        /// </summary>
        private string GetImageExtensionByName(string Directory, string FileName)
        {
            String filepathResult = string.Empty;
            try
            {
                DirectoryInfo info = new DirectoryInfo(Directory);

                FileInfo[] files = info.GetFiles();
                foreach (FileInfo file in files.Where(x => x.Name.Contains(FileName)))
                {
                    filepathResult = file.Extension;
                }
            }
            catch { }
            return filepathResult;
        }

        /// <summary>
        /// Same download as GetImgByte: fetches the file at the path with the given credentials and
        /// returns its bytes.
        /// </summary>
        public byte[] GetImgByte2(string ftpFilePath, string ftpuser, string ftppass)
        {
            System.Net.WebClient ftpclient = new System.Net.WebClient();
            ftpclient.Credentials = new System.Net.NetworkCredential(ftpuser, ftppass);

            return ftpclient.DownloadData(ftpFilePath);
        }

        /// <summary>
        /// Loads the image from disk and re-saves it in its own raw format before encoding, so the
        /// Base64 text reflects the re-encoded bytes rather than the file bytes.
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
        /// <summary>
        /// Records a manual SI decision for one transaction, matched by HTransactionNumber. The
        /// remark, user and time are bound as parameters, and the IsSI integer is inlined into the
        /// SQL. It returns a JSON array string with a status and message.
        /// </summary>
        public string UpdateLanetxnprocesstime(string SIRemark, int IsSI, string HTransactionNumber)
        {
            string data = "";
            try
            {
                var loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                var logedInUser = loginInfo.LoginID;

                using (var session = NHibernateHelper.OpenSession())
                {
                    var query = "UPDATE lanetransactionsprocesstime " +
                         "  SET IsSI =" + IsSI + ",SIRemark=:SIRemark,SIAuditUserID=:SIAuditUserID,SIAuditDateTime=:SIAuditDateTime WHERE HTransactionNumber =:HTransactionNumber";
                    var updateQuery = session.CreateSQLQuery(query);
                    updateQuery.SetParameter<string>("SIRemark", SIRemark ?? "");
                    updateQuery.SetParameter<string>("SIAuditUserID", logedInUser ?? "");
                    // The audit time is bound as text in yyyy-MM-dd HH:mm:ss.fff form, server
                    // local time, rather than as a DateTime.
                    updateQuery.SetParameter<string>("SIAuditDateTime", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                    updateQuery.SetParameter<string>("HTransactionNumber", HTransactionNumber);
                    int count = updateQuery.ExecuteUpdate();

                }
                // Success is reported whenever no exception is thrown, whether or not a row
                // matched; the update count is not checked.
                data = "[{\"status\": \"success\", \"Message\":\" Save successfully.\"}]";
                CommonLibrary.WriteLog(CommonLibrary.LogType.Warning, "Save successfully.", this.HttpContext.Session.GetString("UserInfo"), "");
            }
            catch (Exception ex)
            {
                data = "[{\"status\": \"alert\", \"Message\":\"Failed to Save.\"}]";
                CommonLibrary.WriteLog(CommonLibrary.LogType.Warning, "Failed to Save.", this.HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            return data;
        }

        /// <summary>
        /// Downloads one image into wwwroot/autoAuditImage under the current directory and returns
        /// its bytes as Base64. Any failure returns an empty string.
        /// </summary>
        public string DownloadImageReview(string imagePath)
        {
            string Photos = string.Empty;
            try
            {
                // Each call empties this shared folder, deleting all files and subfolders, before
                // downloading, so only the latest downloaded image remains in it. The folder is
                // created on first use.
                var destinationPath = Path.Combine(Environment.CurrentDirectory, "wwwroot", "autoAuditImage");

                // Delete all images and subdirectories inside the destination folder
                if (Directory.Exists(destinationPath))
                {
                    DirectoryInfo destinationDirectory = new DirectoryInfo(destinationPath);

                    foreach (FileInfo file in destinationDirectory.GetFiles())
                    {
                        file.Delete();
                    }

                    foreach (DirectoryInfo subDirectory in destinationDirectory.GetDirectories())
                    {
                        subDirectory.Delete(true);
                    }
                }
                else
                {
                    Directory.CreateDirectory(destinationPath);
                }

                // The local file name is the last segment of the URL, for example the transaction
                // number plus its extension.
                string fileName = Path.GetFileName(imagePath);
                string destinationFilePath = Path.Combine(destinationPath, fileName);
                using (var webClient = new System.Net.WebClient())
                {
                    webClient.DownloadFile(new Uri(imagePath), destinationFilePath);
                }

                // The Base64 text is read back from the saved file, not from the download stream.
                Photos = ConvertImageToBase64(destinationFilePath);
            }
            catch (Exception)
            {
            }
            return Photos;
        }

        /// <summary>
        /// Encodes the raw file bytes unchanged; a missing file throws to the caller.
        /// </summary>
        private string ConvertImageToBase64(string filePath)
        {
            byte[] fileBytes = System.IO.File.ReadAllBytes(filePath);
            return Convert.ToBase64String(fileBytes);
        }

        /// <summary>
        /// Runs the automatic check for the transaction stored in the session by
        /// GetTransactionImageFront. The status strings returned are "APIStatusFailed",
        /// "Imagenotfound", "1-" plus the matched plate, "2-" plus the last unmatched plate, or
        /// "API Error: " plus the HTTP status code.
        /// </summary>
        [HttpPost]
        public async Task<IActionResult> SOLRIVIOManualFastagAutoAuditpostdata(string VehicleNo)
        {
            string errMessage = "APIStatusFailed";

            try
            {
                // Returns null when no front image was fetched with AutoAudit in this session.
                // Reading it below then throws, and the catch returns APIStatusFailed.
                var storedAuditDetails = this.HttpContext.Session.GetObjectFromJson<SOLRIVIOManualSIAuditdetails>("StoredAuditDetails");
                bool isapistatuschecked = false;
                string responseContent = string.Empty;
                // Both endpoints are appended to the configured base URL, so that value must end
                // with a slash. An exception from this GET, such as an unreachable host, also ends
                // in APIStatusFailed.
                var apiUrlInt = autoAuditapiURL.DefaultValue + "api/init?key=YOUR_API_KEY&w=0";
                var response = await client.GetAsync(apiUrlInt);
                if (!response.IsSuccessStatusCode & isapistatuschecked == true)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Failed to Make Connection to API for Auto Audit.", this.HttpContext.Session.GetString("UserInfo"), "");
                    return Json(new { status = errMessage });
                }

                // Check that the image is available
                if (string.IsNullOrEmpty(storedAuditDetails.Base64Image))
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Failed to Get Image of this LaneTransactionNumber=" + storedAuditDetails.TranNumber, this.HttpContext.Session.GetString("UserInfo"), "");

                    return Json(new { status = "Imagenotfound" });
                }

                // Sends the stored image, name and transaction number with lane "01" in every
                // request; the stored lane only appears in the log line below.
                var objEntry = new SOLRIVIOManualSIAuditdetails()
                {
                    Base64Image = storedAuditDetails.Base64Image,
                    ImageName = storedAuditDetails.ImageName,
                    LaneNumber = "01",
                    TranNumber = storedAuditDetails.TranNumber
                };
                CommonLibrary.WriteLog(CommonLibrary.LogType.Debug, "Request to API With Deatails  LaneTransactionNumber=" + storedAuditDetails.TranNumber + ",LaneNo=" + storedAuditDetails.LaneNumber, this.HttpContext.Session.GetString("UserInfo"), "");
                // Uses System.Text.Json here, while the rest of the controller serializes with
                // Newtonsoft.Json.
                var json = JsonSerializer.Serialize(objEntry);
                var content = new StringContent(json, Encoding.UTF8, "application/json");
                var apiUrlExt = autoAuditapiURL.DefaultValue + "api/alpr";
                var apiresponse = await client.PostAsync(apiUrlExt, content);

                if (apiresponse.IsSuccessStatusCode)
                {
                    string responseStr = await apiresponse.Content.ReadAsStringAsync();

                    if (responseStr == "")
                    {
                        CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "OCR API response is null. where VehicleNo: " + VehicleNo, this.HttpContext.Session.GetString("UserInfo"), "");
                        return Json(new { status = "APIStatusFailed" });
                    }
                    // The API response must be a JSON array of results. An empty array skips the
                    // loop and returns "2-" with no plate.
                    var results = JsonSerializer.Deserialize<SOLRIVIOManualSIAuditApiResponse[]>(responseStr);

                    string vehicleNumberApi = "";

                    // Walks the results in order and stops at the first plate equal to VehicleNo.
                    // Every non-matching result before it has already written its plate to the
                    // database, so with several non-matches the last one written wins.
                    foreach (var item in results)
                    {
                        CommonLibrary.WriteLog(CommonLibrary.LogType.Debug, "Received response from OCR API. Returned vehicle number: " + item.PlateNumber + ", and actual vehicle number is: " + VehicleNo, this.HttpContext.Session.GetString("UserInfo"), "");
                        // Exact ordinal comparison: a difference in case or spacing counts as no
                        // match.
                        if (VehicleNo == item.PlateNumber)
                        {
                            var loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                            var logedInUser = loginInfo.LoginID;
                            string PlateNumber = item.PlateNumber;

                            using (var session = NHibernateHelper.OpenSession())
                            {
                                // On a match, sets IsSI to 2 with an auto-audit remark and records
                                // the plate. This update is keyed by LaneTransactionNumber, while
                                // the manual update is keyed by HTransactionNumber.
                                var query = "UPDATE lanetransactionsprocesstime SET IsSI =2, SIRemark=' Auto Audited', SIAuditUserID=:SIAuditUserID, SIAuditDateTime=:SIAuditDateTime,OCRAnprNumber = :PlateNumber WHERE LaneTransactionNumber = :TranNumber";
                                var updateQuery = session.CreateSQLQuery(query);
                                updateQuery.SetParameter<string>("SIAuditUserID", logedInUser ?? "");
                                updateQuery.SetParameter<string>("SIAuditDateTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                                updateQuery.SetParameter<string>("PlateNumber", PlateNumber ?? "");
                                updateQuery.SetParameter<string>("TranNumber", storedAuditDetails.TranNumber);
                                int count = updateQuery.ExecuteUpdate();
                                CommonLibrary.WriteLog(CommonLibrary.LogType.Debug, "UPDATE lanetransactionsprocesstime SET IsSI =2, SIRemark=' Auto " + "' etc WHERE LaneTransactionNumber=" + storedAuditDetails.TranNumber, this.HttpContext.Session.GetString("UserInfo"), "");

                            }

                            // The "1-" prefix tells the client the plate matched; the plate
                            // follows the dash.
                            return Json(new { status = "1-" + item.PlateNumber }); // Matched
                        }
                        else
                        {
                            using (var session = NHibernateHelper.OpenSession())
                            {
                                // For a non-matching plate, only the OCR plate is stored through
                                // the shared query text, and the SI status is left as it was.
                                var query = SqlReference.UpdateOcrAnprNumberQuery;
                                var updateQuery = session.CreateSQLQuery(query);
                                updateQuery.SetParameter("PlateNumber", item.PlateNumber);
                                updateQuery.SetParameter("TranNumber", storedAuditDetails.TranNumber);

                                int count = updateQuery.ExecuteUpdate();
                                CommonLibrary.WriteLog(CommonLibrary.LogType.Debug, "Not Matched  PlateNumber But Updated lanetransactionsprocesstime for TranNumber=" + storedAuditDetails.TranNumber + " with PlateNumber=" + item.PlateNumber, this.HttpContext.Session.GetString("UserInfo"), "");


                            }
                            vehicleNumberApi = item.PlateNumber;
                        }
                    }

                    // Reached only when no result matched; the "2-" prefix carries the last plate
                    // the API returned.
                    return Json(new { status = "2-" + vehicleNumberApi });
                }
                else
                {
                    // A non-success status from the plate-reading post is returned to the client
                    // as text containing the status code.
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Error, $"API Error: {apiresponse.StatusCode}", this.HttpContext.Session.GetString("UserInfo"), "");
                    return Json(new { status = $"API Error: {apiresponse.StatusCode}" });
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a missing session entry or unparsable JSON, is logged
                // with its message only and reported as APIStatusFailed.
                CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Auto Audit Failed: " + ex.Message, this.HttpContext.Session.GetString("UserInfo"), "");
                return Json(new { status = "APIStatusFailed" });
            }
        }


    }
}
