/*
 * Serves the WIM audit screen. GetListByFilters builds a filtered SQL query over lane transactions
 * that are eligible for audit. As a side effect it loads plaza, folder-name and general-parameter
 * lookups into static fields, which are shared by every request in the process. The media
 * endpoints read those static fields to build HTTP, FTP or local paths, with a layout set by
 * Config.IsImageFromFtp and parameter 62, so the grid call normally runs first; only the two
 * rear-image methods reload the lookups themselves when lstPlazaPr is empty. Audit actions update
 * laneswbtransaction or LaneTransactions inside an NHibernate transaction and answer with a status
 * JSON array. CalculateWimOverWeight combines the cached sub-class and payment-means lists with
 * GetFare and GetPenalityConfig to price an overload.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Newtonsoft.Json;
using NHibernate.Transform;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.Configuration.Models;
using RalleLor.TMS.CommonLibrary.Validation;
using RalleLor.TMS.CommonLibrary.FasTag;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace RalleLor.TMS.Web.Areas.Validation.Controllers
{
    /// <summary>
    /// Many actions read LoginInfo from the session and use its members inside their try block, so
    /// a missing login is logged as an exception and the response is empty or a quoted empty
    /// string.
    /// </summary>
    public class WimAuditController : Controller
    {
        private string searchCondition;
        string curdate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        private string condition = "";
        /// <summary>
        /// Static, so one value is shared by all users and requests in the process.
        /// GetListByFilters sets it from parameter row 40, and so do the rear-image methods when
        /// lstPlazaPr is empty. Its DefaultValue is the host segment of most HTTP media URLs below.
        /// </summary>
        public static MGeneralParameters lstGenParam = new MGeneralParameters();
        /// <summary>
        /// Parameter row 62. A DefaultValue of "1" selects the dated layout
        /// host/project/plaza/folder/yyyy/MM/date/Lane/Shift; any other value selects the
        /// Snap-based layout.
        /// </summary>
        public static MGeneralParameters lstGenParamPath = new MGeneralParameters();
        /// <summary>
        /// Parameter row 81. Its DefaultValue is a comma-separated list of file extensions, indexed
        /// in this controller as [0] front and SWB images, [1] rear images, [2] profiler image and
        /// [3] exemption document image.
        /// </summary>
        public static MGeneralParameters lstGenParamImageExtension = new MGeneralParameters();
        /// <summary>
        /// Folder-name rows, picked by position: [0] front/SWB image, [1] rear image, [2] video,
        /// [3] profiler/IAVC, [4] exemption document. With fewer rows, the higher indexes throw
        /// inside those methods' try blocks and the call ends in its catch.
        /// </summary>
        public static List<TollXperTTableType> lstFolderName = new List<TollXperTTableType>();
        /// <summary>
        /// Plaza path rows for the session's plaza. The rear-image methods test its Count to decide
        /// whether the static lookups still need loading. The media methods themselves take server
        /// and short names from HelperController.PlazaPath.
        /// </summary>
        public static List<GetPlazaPath> lstPlazaPr = new List<GetPlazaPath>();

        #region Page Open Method
        /// <summary>
        /// Load the WimAuditController Page.
        /// </summary>
        /// <returns>Return to WimAuditController View Page</returns>
        public IActionResult Index()
        {
            // LoginInfo may be null when no login is stored; OpenPage receives it as is, and the
            // block below is then skipped.
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult actionResult = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());

            if (loginInfo != null)
            {
                // Makes every hidden general parameter visible before the list is handed to the
                // view. Because loginInfo is stored back in the session below, later requests see
                // the change.
                foreach (var item in loginInfo.GeneralParamList.Where(x => x.Visible == 0)) { item.Visible = 1; }
                ViewBag.generalParameters = loginInfo.GeneralParamList;

                using (var session = NHibernateHelper.OpenSession())
                {
                    var mlaneconfigurationdtl = session.CreateSQLQuery(string.Format("select Active from mlaneconfigurationdtl where LaneConfigDtlID=48 and Active=1 limit 1")).List();
                    // The query returns only Active rows, so the view gets 1 when lane
                    // configuration detail 48 is active and 0 otherwise.
                    ViewBag.mlaneconfigurationdtl = mlaneconfigurationdtl.Count == 0 ? 0 : mlaneconfigurationdtl[0];
                }
            }
            // Stores the updated LoginInfo back under the same key, so the Visible changes above
            // reach later requests that read it from the session.
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Info, "Wim Audit Transaction", HttpContext.Session.GetString("UserInfo"), "");
            return actionResult;
        }
        /// <summary>
        /// Remote Monitoring of Wim Audit  Transaction.
        /// </summary>
        /// <param name="jsonData"></param>
        /// <param name="isRealTime"></param>
        /// <param name="isSwb"></param>
        /// <param name="isPendingTxn"></param>
        /// <returns>Return the transactions as JSON string</returns>
        [HttpPost]
        public string GetListByFilters(TransactionSearchMultiSelection jsonData, string isRealTime, int isSwb, string orderBy, int isPendingTxn)
        {
            // The session login supplies PlazaID and ProjectID for the WHERE clause. It is first
            // used inside the try, so a missing login ends in the catch and gives a quoted empty
            // string.
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            string jsonString = ""; //JSONResult string
            string pathOrderby = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DataAccess, "Going to Fetch Wim  Audit Transaction Grid Data", HttpContext.Session.GetString("UserInfo"), "");
                    // Refreshes the static lookups that the media endpoints read later. Any
                    // request that reaches this point replaces them for all users.
                    lstGenParam = session.Query<MGeneralParameters>().Where(x => x.ID == 40).FirstOrDefault();
                    lstGenParamPath = session.Query<MGeneralParameters>().Where(x => x.ID == 62).FirstOrDefault();
                    lstFolderName = session.Query<TollXperTTableType>().Where(x => x.TypeID == (int)TollXperTTableTypeList.FolderName).ToList();
                    lstGenParamImageExtension = session.Query<MGeneralParameters>().Where(x => x.ID == 81).FirstOrDefault();
                    // GetPlazaDetailById is a format string that takes the plaza ID; its rows
                    // replace the static lstPlazaPr.
                    var qrydtlPlaza = string.Format(sqlQueryResource.GetPlazaDetailById, loginInfo.PlazaID);
                    var qryplazaDetail = session.CreateSQLQuery(qrydtlPlaza).SetResultTransformer(Transformers.AliasToBean<GetPlazaPath>());
                    IList<GetPlazaPath> plazazaDtl = qryplazaDetail.List<GetPlazaPath>();
                    lstPlazaPr = plazazaDtl.ToList();
                    var qry2 = session.CreateSQLQuery(string.Format(sqlQueryResource.GetFastagBankName)).List();
                    string whereconLaneID = "";
                    string whereData;
                    string Query = sqlQueryResource.GetLaneTransactionWimAuditDetail;
                    string TransactionDateTime = "";
                    // Real-time mode casts both the column and the bound values to datetime before
                    // comparing; otherwise TDateTime is compared with the parameters directly.
                    if (isRealTime == "true")
                    {
                        TransactionDateTime = " cast(TDateTime as datetime) BETWEEN cast(:startDate as datetime)  AND cast(:endDate as datetime)";
                    }
                    else
                    {
                        TransactionDateTime = " TDateTime BETWEEN :startDate AND :endDate";
                    }
                    // Pending mode drops the date range and keeps rows with IsHandheld = 201,
                    // using unprefixed columns and WhereConditionWIM; the normal path uses the vw
                    // alias and WhereConditionWIM2. Both exclude audit-cancelled rows and rows
                    // marked as fake violations. That is how the cancel and fake-violation actions
                    // below take a row out of this grid.
                    if (isPendingTxn == 1)
                    {
                        whereData = " Where IFNULL(IsAuditCancel,0)=0  And IsHandheld =201 and IFNULL(IsFakeViolation,0)!=1" +
                                    " and PlazaID=" + loginInfo.PlazaID.ToString() + " and ProjectID=" + loginInfo.ProjectID.ToString() + sqlQueryResource.WhereConditionWIM;
                    }
                    else
                    {
                        whereData = " Where " + TransactionDateTime + " and IFNULL(vw.IsAuditCancel,0)=0  and IFNULL(vw.IsFakeViolation,0)!=1 and vw.PlazaID=" + loginInfo.PlazaID.ToString() + " and vw.ProjectID=" + loginInfo.ProjectID.ToString() + sqlQueryResource.WhereConditionWIM2;
                    }
                    // A filter value of "0" means no filter. Other values are comma-separated
                    // lists that SplitFilterValues turns into bound parameter lists. TCUserID is
                    // also skipped when null or empty, and PaymentMeansID when null; LaneID,
                    // ShiftID and SubClassID are expected to be non-null.
                    bool filterLane = jsonData.LaneID != "0";
                    bool filterShift = jsonData.ShiftID != "0";
                    bool filterSubClass = jsonData.SubClassID != "0";
                    bool filterTCUser = !string.IsNullOrEmpty(jsonData.TCUserID) && jsonData.TCUserID != "0";
                    bool filterPaymentMeans = jsonData.PaymentMeansID != "0" && jsonData.PaymentMeansID != null;
                    bool filterPMethod = false;
                    if (filterLane) { whereData = whereData + " And vw.LaneID in(:laneIds)"; }
                    if (filterShift) { whereData = whereData + " And vw.ShiftID  IN (:shiftIds)"; }
                    // HTransactionNumber and IsOverloaded are compared as numbers, so they are
                    // appended as literals; zero means no filter.
                    if (jsonData.HTransactionNumber != 0) { whereData = whereData + " And vw.HTransactionNumber =" + jsonData.HTransactionNumber.ToString() + ""; }
                    if (filterSubClass) { whereData = whereData + " And vw.TCSubClassID in(:subClassIds)"; }
                    if (filterTCUser) { whereData = whereData + " And vw.TCUserID in(:tcUserIds)"; }
                    if (!string.IsNullOrEmpty(jsonData.VehicleNumber))
                    {
                        // One :vehicleNumber parameter covers all four plate columns. It is bound
                        // below wrapped in %, so any column that contains the text matches; for
                        // example "AB12" matches "XAB123".
                        whereData = whereData + " And (vw.VehicleNumber LIKE :vehicleNumber OR vw.SolrivioVehNo LIKE :vehicleNumber OR vw.AnprVehNo LIKE :vehicleNumber OR vw.AuditVehicleNo LIKE :vehicleNumber)";
                    }
                    if (filterPaymentMeans) { whereData = whereData + " And vw.PaymentMeansID in(:paymentMeansIds)"; }
                    if (jsonData.IsOverloaded != 0) { whereData = whereData + " And vw.IsOverloaded =" + jsonData.IsOverloaded.ToString() + ""; }
                    // Two quoted codes do not filter on PMethodID: "'15'" becomes TagStatus = 1
                    // and "'16'" becomes TagStatus = 3. Any other non-zero value becomes a
                    // PMethodID IN list, and filterPMethod is set so the list is bound later. The
                    // test compares the whole text, so "'15','16'" takes the list branch.
                    if (jsonData.PMethodID != "0")
                    {
                        if (jsonData.PMethodID == "'15'")
                        {
                            whereData = whereData + " And vw.TagStatus = 1";
                        }
                        else if (jsonData.PMethodID == "'16'")
                        {
                            whereData = whereData + " And vw.TagStatus = 3";
                        }
                        else
                        {
                            whereData = whereData + " And vw.PMethodID in(:pMethodIds)";
                            filterPMethod = true;

                        }
                    }

                    // Any orderBy other than "OrderAsc", including null, sorts newest first.
                    if (orderBy == "OrderAsc")
                    {
                        pathOrderby = string.Format(" order by vw.TDateTime ASC");
                    }
                    else
                    {
                        pathOrderby = string.Format(" order by vw.TDateTime DESC");
                    }
                    // The SQL resource, the built WHERE clause and the ORDER BY are joined.
                    // AliasToBean then maps each column alias onto the ShowLaneTransactions
                    // property of the same name.
                    var qry = session.CreateSQLQuery(Query + whereData + pathOrderby).SetResultTransformer(Transformers.AliasToBean<ShowLaneTransactions>());
                    // The pending WHERE clause has no :startDate/:endDate placeholders, so the
                    // dates are bound only on the normal path.
                    if (isPendingTxn != 1)
                    {
                        qry.SetParameter("startDate", jsonData.StartDate);
                        qry.SetParameter("endDate", jsonData.EndDate);
                    }
                    if (!string.IsNullOrEmpty(jsonData.VehicleNumber))
                    {
                        qry.SetParameter("vehicleNumber", "%" + jsonData.VehicleNumber + "%");
                    }
                    // Each list parameter is bound only when its condition was appended above; the
                    // flags computed earlier tie the two steps together.
                    if (filterLane) { qry.SetParameterList("laneIds", SplitFilterValues(jsonData.LaneID)); }
                    if (filterShift) { qry.SetParameterList("shiftIds", SplitFilterValues(jsonData.ShiftID)); }
                    if (filterSubClass) { qry.SetParameterList("subClassIds", SplitFilterValues(jsonData.SubClassID)); }
                    if (filterTCUser) { qry.SetParameterList("tcUserIds", SplitFilterValues(jsonData.TCUserID)); }
                    if (filterPaymentMeans) { qry.SetParameterList("paymentMeansIds", SplitFilterValues(jsonData.PaymentMeansID)); }
                    if (filterPMethod) { qry.SetParameterList("pMethodIds", SplitFilterValues(jsonData.PMethodID)); }
                    IList<ShowLaneTransactions> list = qry.List<ShowLaneTransactions>();
                    List<ShowLaneTransactions> NhResult = list.ToList();
                    // Copies each numeric transaction number into its string twin before
                    // serialization, so the client also receives them as text.
                    foreach (ShowLaneTransactions dr in NhResult)
                    {
                        dr.LaneTransactionNO = Convert.ToString(dr.LaneTransactionNumber);
                        dr.HTransactionNumberS = Convert.ToString(dr.HTransactionNumber);
                        dr.ImgLaneTrxnNo = Convert.ToString(dr.ImgLaneTransactionNumber);
                        dr.AVCTrxnNo = Convert.ToString(dr.AVCTransactionNumber);
                    }
                    jsonString = JsonConvert.SerializeObject(NhResult);
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DataAccess, "Wim Audit Transaction Grid Data fetch successfully (Total Fetch Transactions = " + NhResult.Count.ToString() + ").", HttpContext.Session.GetString("UserInfo"), "");
                }

                catch (Exception ex)
                {
                    // On any failure the response is the JSON string "" (two quote characters),
                    // not an empty array, and the error is logged with its stack trace.
                    jsonString = JsonConvert.SerializeObject("");
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Wim Audit Transactions", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace);
                }
                finally
                {
                    session.Close();
                }
                return jsonString;
            }

        }
        /// <summary>
        ///  Get Wim/SWB Audit LaneTransaction Details where LaneTransactionNumber.
        /// </summary>
        /// <param name="jsondata"></param>
        /// <returns>Return the transaction details as JSON string</returns>
        [HttpPost]
        public string GetVaidationTransactionByID(string jsondata)
        {
            string jsonString = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    string TxnNo = Newtonsoft.Json.JsonConvert.SerializeObject(jsondata);
                    // jsondata is handled as plain text, not parsed JSON. The "{'" and "}" are
                    // stripped and the rest is split on commas. The text after the "':'" separator
                    // in the first piece is the transaction number, and the second piece likewise
                    // gives Plaza. A missing comma or separator throws, and the response is a
                    // quoted empty string.
                    var TransactionNumber = jsondata.Replace("{'", "").Replace("}", "").Split(",")[0].Split("':'")[1];
                    var Plaza = jsondata.Replace("{'", "").Replace("}", "").Split(",")[1].Split("':'")[1];

                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DataAccess, "Going to Fetch Wim Audit Transaction Details where LaneTransactionNumber=" + TransactionNumber + ".", HttpContext.Session.GetString("UserInfo"), "");

                    string Query = sqlQueryResource.GetLaneTransactionWimAuditDetailByID;

                    string whereDetail;
                    // long.Parse rejects non-numeric text before it reaches the SQL. The plaza
                    // filter comes from the session login.
                    whereDetail = " where vw.LaneTransactionNumber=" + long.Parse(TransactionNumber) + " and vw.PlazaID=" + loginInfo.PlazaID.ToString() + " and IFNULL(vw.IsAuditCancel,0)=0 ";

                    // Loads every FastagBank name; only the first is attached to the result, and
                    // an empty table makes the indexer throw.
                    List<string> BankName = session.Query<FastagBank>().Select(c => c.BankName.ToString()).ToList();
                    var qry = session.CreateSQLQuery(Query + whereDetail).SetResultTransformer(Transformers.AliasToBean<ShowDataforValidate>());
                    IList<ShowDataforValidate> list = qry.List<ShowDataforValidate>();
                    // FirstOrDefault returns null when no matching, non-cancelled row exists. The
                    // property writes below then throw, and the catch returns a quoted empty
                    // string.
                    ShowDataforValidate NhResult = list.ToList().FirstOrDefault();
                    NhResult.SWBTransactionNo = Convert.ToString(NhResult.SWBTransactionNumber);
                    NhResult.AVCTrxnNo = Convert.ToString(NhResult.AVCTransactionNumber);
                    NhResult.FastagBankName = BankName[0];
                    jsonString = JsonConvert.SerializeObject(NhResult);



                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DataAccess, "WIm Audit Transaction Details Data fetch successfully where LaneTransactionNumber=" + TransactionNumber + ", HTransactionNumber=" + NhResult.HTransactionNumber.ToString() + ".", HttpContext.Session.GetString("UserInfo"), "");
                }
                catch (Exception ex)
                {

                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DataAccess, "Failed to get Wim Audit Transactions Data", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace);
                    // Serializes the still-empty jsonString, so the client gets the two-character
                    // JSON string "".
                    jsonString = JsonConvert.SerializeObject(jsonString);

                }
                finally
                {
                    session.Close();
                }
            }
            return jsonString;
        }
        #endregion
        #region Common Method
        [Route("Validation/WimAudit/GetVideo")]
        [HttpPost]
        public string GetVideo(string LTNumber, string LaneName, string shiftName, string VideoDate,int PlazaId)
        {
            string jsonString = "";
            string ftpServerIP = "";
            string plazaShortName = "";
            string projectShortName = "";
            string strfilePath = LTNumber;
            var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Pads single-digit lane names to match the folder naming; for example "3"
                    // becomes "Lane03".
                    if (LaneName.Length == 1)
                    {
                        LaneName = "0" + LaneName;
                    }
                    // The server IP and short names come from the PlazaId argument, not from the
                    // session plaza.
                    GetPlazaPath plazaPr = HelperController.PlazaPath(PlazaId);
                    ftpServerIP = plazaPr.ServerIPAddress;
                    projectShortName = plazaPr.ProjectShortName;
                    plazaShortName = plazaPr.PlazaShortName;
                    string strfilepath = string.Empty;
                    // Reads the static folder list filled by GetListByFilters. If that has not
                    // run, lstFolderName is empty, the indexer throws and the failure is logged.
                    string lTransactionPath = lstFolderName[2].ShortDesc;
                    if (CommonLibrary.Helper.Config.IsImageFromFtp == "1")
                    {
                        // Dated layout: host from parameter 40, then project/plaza/video
                        // folder/year/month/VideoDate/LaneNN/Shift(name)/LTNumber.mp4. VideoDate
                        // must parse with Convert.ToDateTime, and its original text is also used
                        // as a folder name.
                        if (lstGenParamPath.DefaultValue == "1")
                        {
                            strfilepath = string.Format("http://{0}/{1}/{2}/{3}/{4}/{5}/{6}/Lane{7}/Shift({8})/{9}.mp4",
                            lstGenParam.DefaultValue, projectShortName.Trim(), plazaShortName.Trim(), lTransactionPath, Convert.ToDateTime(VideoDate).ToString("yyyy"), Convert.ToDateTime(VideoDate).ToString("MM"),
                            VideoDate.Trim(), LaneName.Trim(), shiftName.Trim(), LTNumber);
                        }
                        else
                        {
                            strfilepath = string.Format("http://{7}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Video/{6}.mp4", ftpServerIP.Trim(), projectShortName.Trim(), plazaShortName.Trim()
                                , VideoDate.Trim(), LaneName.Trim(), shiftName.Trim(), LTNumber, lstGenParam.DefaultValue);
                        }
                    }
                    else if (CommonLibrary.Helper.Config.IsImageFromFtp == "2")
                    {
                        // Mode "2" builds the same Snap URL as the non-dated mode-1 branch. Any
                        // other mode leaves the path empty, so the client receives a quoted empty
                        // string.
                        strfilepath = string.Format("http://{7}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Video/{6}.mp4", ftpServerIP.Trim(), projectShortName.Trim(), plazaShortName.Trim()
        , VideoDate.Trim(), LaneName.Trim(), shiftName.Trim(), LTNumber, lstGenParam.DefaultValue);
                    }
                    
                    jsonString = JsonConvert.SerializeObject(strfilepath);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DataAccess, "Failed to get video of Transactions No " + LTNumber, HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace);
                    jsonString = JsonConvert.SerializeObject(jsonString);
                }
                finally
                {
                    session.Close();
                }
            }
            return jsonString;
        }

        /// <summary>
        /// Returns one of three things. Mode "1" gives a JSON array of base64 images; modes "2" and
        /// "3" give image paths; otherwise, when nothing is found or anything fails, it gives the
        /// base64 of the bundled no-image picture. Files are matched by LTNumber inside the shift's
        /// Video folder and fetched as LTNumber_1, LTNumber_2 and so on, all using the extension
        /// taken from the first match.
        /// </summary>
        [Route("Validation/WimAudit/GetImageAndVideo")]
        [HttpPost]
        public string GetImageAndVideo(string LTNumber, string LaneName, string shiftName, string imgDate, int PlazaId)
        {
            string jsonString = "";
            string ftpServerIP = "";
            string plazaShortName = "";
            string projectShortName = "";
            string strfilePath = LTNumber;
            var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    List<string> strpath = new List<string>();
                    if (LaneName.Length == 1)
                    {
                        LaneName = "0" + LaneName;
                    }
                    // General parameter 26 holds the credentials as "user,password". A missing row
                    // or a value without a comma throws, and the call ends with the no-image
                    // response.
                    string Username = loginInfo.GeneralParamList.FirstOrDefault(t => t.ID == 26).DefaultValue.Split(',')[0];
                    string Password = loginInfo.GeneralParamList.FirstOrDefault(t => t.ID == 26).DefaultValue.Split(',')[1];
                    GetPlazaPath plazaPr = HelperController.PlazaPath(PlazaId);
                    ftpServerIP = plazaPr.ServerIPAddress;
                    projectShortName = plazaPr.ProjectShortName;
                    plazaShortName = plazaPr.PlazaShortName;
                    string strTransactionNo = LTNumber;
                    string strFolderPath = string.Empty;
                    string strFileDate = string.Empty;
                    string[] strImageArr = null;
                    string strFileDate1 = imgDate;
                    List<string> UpdatedFilesList = new List<string>();

                    if (CommonLibrary.Helper.Config.IsImageFromFtp == "1")
                    {
                        // Mode "1" lists the FTP Video folder and keeps names that contain the
                        // transaction number and do not end in .mp4.
                        strFolderPath = string.Format("ftp://{0}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Video/", ftpServerIP.Trim(), projectShortName.Trim(), plazaShortName.Trim(), strFileDate1.Trim(), LaneName.Trim(), shiftName.Trim());
                        List<string> fileList = GetFtpDirectoryContents(strFolderPath, Username, Password);
                        UpdatedFilesList.AddRange(fileList.FindAll(x => x.Contains(strTransactionNo) && !x.EndsWith(".mp4")));
                    }
                    else if (CommonLibrary.Helper.Config.IsImageFromFtp == "2")
                    {
                        // Mode "2" reads a local directory with the same relative layout. It
                        // collects files with the seven listed image extensions whose names
                        // contain the transaction number.
                        strFolderPath = string.Format("/{0}/{1}/Snap/{2}/Lane{3}/Shift({4})/Video/", projectShortName.Trim(), plazaShortName.Trim(), strFileDate1.Trim(), LaneName.Trim(), shiftName.Trim());
                        var filters = new[] { "jpg", "jpeg", "png", "gif", "tiff", "bmp", "svg" };
                        strImageArr = GetFilesFrom(strFolderPath, filters, false);
                        UpdatedFilesList.AddRange((strImageArr.ToList()).FindAll(x => x.Contains(strTransactionNo)));

                    }
                    else if (CommonLibrary.Helper.Config.IsImageFromFtp == "3")
                    {
                        strFolderPath = string.Format("http://{6}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Video/", ftpServerIP.Trim(), projectShortName.Trim(), plazaShortName.Trim(), strFileDate1.Trim(), LaneName.Trim(), shiftName.Trim(), lstGenParam.DefaultValue);
                        List<string> fileList = GetFtpDirectoryContents(strFolderPath, Username, Password);
                        UpdatedFilesList.AddRange(fileList.FindAll(x => x.Contains(strTransactionNo)));
                    }

                    // Default extension. Only .png or .jpg taken from the first matched name can
                    // replace it.
                    strFileDate = ".png";

                    if (CommonLibrary.Helper.Config.IsImageFromFtp == "1")
                    {

                        if (UpdatedFilesList.Count > 0)
                        {
                            // The extension is the text after the first dot of the first matched
                            // name; for example "123_1.jpg" gives ".jpg". Other extensions, such
                            // as .jpeg, keep the ".png" default.
                            string ext = "." + UpdatedFilesList[0].Split(".")[1];
                            if (ext == ".png")
                            {
                                strFileDate = ext;
                            }
                            else if (ext == ".jpg")
                            {
                                strFileDate = ext;
                            }
                        }
                        else
                        {
                            // With no matches the response becomes the no-image picture as base64,
                            // and the download loop below is skipped.
                            string strb642 = ImageToBase64("wwwroot/Img/no-image.png");
                            jsonString = JsonConvert.SerializeObject(strb642);
                        }
                        strFolderPath = strFolderPath + strTransactionNo;
                        WebClient ftpClient = new WebClient();
                        string strfilePath1 = "";
                        if (UpdatedFilesList.Count > 0)
                        {
                            // Files are assumed to be numbered 1 to Count. With three .jpg matches
                            // it downloads <folder><LTNumber>_1.jpg, _2.jpg and _3.jpg, adds each
                            // as base64 and serializes the growing list on every pass. A missing
                            // number throws, and the whole call returns the no-image picture.
                            for (int i = 1; i <= UpdatedFilesList.Count; i++)
                            {
                                if ("." + UpdatedFilesList[0].Split(".")[1] == ".mp4")
                                {
                                    string strb642 = ImageToBase64("wwwroot/Img/no-image.png");
                                    jsonString = JsonConvert.SerializeObject(strb642);
                                }
                                else
                                {
                                    // GetImgByte downloads with the parameter-26 credentials.
                                    // ByteToImage decodes the bytes, so data that is not a valid
                                    // image throws here before it is added.
                                    byte[] ImageData = GetImgByte(strFolderPath + "_" + i + strFileDate, Username, Password);
                                    Bitmap image = ByteToImage(ImageData);
                                    strfilePath1 = Convert.ToBase64String(ImageData);
                                    strpath.Add(strfilePath1);
                                    jsonString = JsonConvert.SerializeObject(strpath);
                                }
                            }
                        }

                    }
                    else if (CommonLibrary.Helper.Config.IsImageFromFtp == "2")
                    {
                        if (UpdatedFilesList.Count > 0)
                        {
                            string ext1 = "." + UpdatedFilesList[0].Split(".")[1];
                            if (ext1 == ".png")
                            {
                                strFileDate = ext1;
                            }
                            else if (ext1 == ".jpg")
                            {
                                strFileDate = ext1;
                            }
                        }
                        // Mode "2" returns paths instead of image data: a list of numbered file
                        // paths when matches exist, or a single <folder><LTNumber>.png path when
                        // none do.
                        strFolderPath = strFolderPath + strTransactionNo;
                        WebClient ftpClient = new WebClient();
                        string strfilePath1 = "";
                        if (UpdatedFilesList.Count > 0)
                        {
                            for (int i = 1; i <= UpdatedFilesList.Count; i++)
                            {
                                strfilePath1 = strFolderPath + "_" + i + strFileDate;
                                strpath.Add(strfilePath1);
                            }
                            jsonString = JsonConvert.SerializeObject(strpath);
                        }
                        else
                        {
                            strfilePath1 = strFolderPath + strFileDate;
                            jsonString = JsonConvert.SerializeObject(strfilePath1);
                        }
                    }
                    else if (CommonLibrary.Helper.Config.IsImageFromFtp == "3")
                    {
                        if (UpdatedFilesList.Count > 0)
                        {
                            string ext = "." + UpdatedFilesList[0].Split(".")[1];
                            if (ext == ".png")
                            {
                                strFileDate = ext;
                            }
                            else if (ext == ".jpg")
                            {
                                strFileDate = ext;
                            }
                        }
                        // Mode "3" returns the numbered URLs. With no matches jsonString stays
                        // empty, and the method returns an empty, unquoted string.
                        strFolderPath = strFolderPath + strTransactionNo;
                        string strfilePath1 = "";
                        if (UpdatedFilesList.Count > 0)
                        {
                            for (int i = 1; i <= UpdatedFilesList.Count; i++)
                            {
                                string filename = strFolderPath + "_" + i + strFileDate;
                                strpath.Add(filename);
                            }
                            jsonString = JsonConvert.SerializeObject(strpath);
                        }
                    }
                    else
                    {
                        // Any other IsImageFromFtp value gets the no-image picture.
                        string strb641 = ImageToBase64("wwwroot/Img/no-image.png");
                        jsonString = JsonConvert.SerializeObject(strb641);
                    }
                }
                catch (Exception ex)
                {
                    // Every exception, including listing, download and decoding failures, is
                    // answered with the no-image picture instead of an error, and nothing is
                    // logged here.
                    string strb64 = ImageToBase64("wwwroot/Img/no-image.png");
                    jsonString = JsonConvert.SerializeObject(strb64);
                }
                finally
                {
                    session.Close();
                }
            }
            return jsonString;
        }

        [HttpPost]
        public string GetProfilerImage(string AVCTXNumber, string LaneName, string shiftName, string imgDate,int PlazaId)
        {
            List<string> strpath = new List<string>();
            string jsonString = "";
            string ftpServerIP = "";
            string plazaShortName = "";
            string projectShortName = "";
            string AVCTrxnNo = AVCTXNumber;
            var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // An AVC transaction number of "0" means there is no profiler capture; the
                    // response is then the quoted empty string.
                    if (AVCTXNumber != "0")
                    {
                        GetPlazaPath plazaPr = HelperController.PlazaPath(PlazaId);
                        ftpServerIP = plazaPr.ServerIPAddress;
                        plazaShortName = plazaPr.PlazaShortName;
                        projectShortName = plazaPr.ProjectShortName;
                        string strTransactionNo = AVCTrxnNo;
                        string strFolderPath = string.Empty;
                        List<string> UpdatedFilesList = new List<string>();

                        string pfPath = lstFolderName[3].ShortDesc;
                        if (CommonLibrary.Helper.Config.IsImageFromFtp == "1")
                        {
                            if (lstGenParamPath.DefaultValue == "1")
                            {
                                // Dated layout with the lane zero-padded inline; for example lane
                                // "7" and shift "B" give .../Lane07/Shift(B)/.
                                strFolderPath = string.Format("http://{0}/{1}/{2}/{3}/{4}/{5}/{6}/{7}/{8}/", lstGenParam.DefaultValue, projectShortName.Trim(), plazaShortName.Trim(), pfPath, Convert.ToDateTime(imgDate).ToString("yyyy"), Convert.ToDateTime(imgDate).ToString("MM"),
                                imgDate.Trim(), "Lane" + LaneName.Trim().PadLeft(2, '0'), "Shift(" + shiftName + ")");
                            }
                            else
                            {
                                // The non-dated layout needs the date parts reversed and joined:
                                // imgDate "a-b-c" becomes "cba", so a dd-MM-yyyy input gives
                                // yyyyMMdd.
                                var formateDate = imgDate.Split("-")[2] + imgDate.Split("-")[1] + imgDate.Split("-")[0];
                                strFolderPath = string.Format("http://{5}/{1}/{2}/Profiler/{3}/{4}/", ftpServerIP.Trim(), projectShortName.Trim(), plazaShortName.Trim()
                                    , formateDate.Trim(), LaneName.Trim(),lstGenParam.DefaultValue);
                            }
                        }
                        // Modes other than "1" leave strFolderPath empty, so only the file name is
                        // returned. When entry 17 of the session parameter list is "1", the file
                        // name is forced to _1.jpeg. Otherwise entry [2] of parameter 81's
                        // extension list is appended to the bare number.
                        if (loginInfo.GeneralParamList[17].DefaultValue == "1")
                        {
                            jsonString = JsonConvert.SerializeObject(strFolderPath + strTransactionNo + "_1.jpeg");
                        }
                        else
                        {
                            jsonString = JsonConvert.SerializeObject(strFolderPath + strTransactionNo + lstGenParamImageExtension.DefaultValue.Split(",")[2]);
                        }
                    }
                    else
                    {
                        jsonString = JsonConvert.SerializeObject(jsonString);
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DataAccess, "Failed to get image of Transactions No " + AVCTXNumber, HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace);
                    jsonString = JsonConvert.SerializeObject(jsonString);
                }
                finally
                {
                    session.Close();
                }
            }
            return jsonString;
        }


        [HttpPost]
        public string GetTransactionImage(string LTNumber, string LaneName, string shiftName, string imgDate,int PlazaId)
        {
            List<string> strpath = new List<string>();
            string jsonString = "";
            string ftpServerIP = "";
            string plazaShortName = "";
            string projectShortName = "";
            string strfilePath = LTNumber;
            var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {

                    // A transaction number of "0" returns an empty, unquoted string, because
                    // jsonString is never serialized in that case.
                    if (LTNumber != "0")
                    {
                        if (LaneName.Length == 1)
                        {
                            LaneName = "0" + LaneName;
                        }
                        GetPlazaPath plazaPr = HelperController.PlazaPath(PlazaId);
                        ftpServerIP = plazaPr.ServerIPAddress;
                        plazaShortName = plazaPr.PlazaShortName;
                        projectShortName = plazaPr.ProjectShortName;
                        string strTransactionNo = LTNumber;
                        string strFolderPath = string.Empty;
                        List<string> UpdatedFilesList = new List<string>();

                        string pfPath = lstFolderName[0].ShortDesc;
                        if (CommonLibrary.Helper.Config.IsImageFromFtp == "1")
                        {
                            if (lstGenParamPath.DefaultValue == "1")
                            {
                                strFolderPath = string.Format("http://{0}/{1}/{2}/{3}/{4}/{5}/{6}/Lane{7}/Shift({8})/", lstGenParam.DefaultValue, projectShortName.Trim(), plazaShortName.Trim(), pfPath, Convert.ToDateTime(imgDate).ToString("yyyy"), Convert.ToDateTime(imgDate).ToString("MM"),
                                imgDate.Trim(), LaneName.Trim(), shiftName.Trim());
                            }
                            else
                            {
                                strFolderPath = string.Format("http://{6}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Image/", ftpServerIP.Trim(), projectShortName.Trim(), plazaShortName.Trim()
                                , imgDate.Trim(), LaneName.Trim(), shiftName.Trim(),lstGenParam.DefaultValue);
                            }
                        }
                        else if (CommonLibrary.Helper.Config.IsImageFromFtp == "2")
                        {
                            // Mode "2" builds a local path that, unlike the other local layouts in
                            // this controller, has a "lane" segment between project and plaza.
                            strFolderPath = string.Format("/{0}/lane/{1}/Snap/{2}/Lane{3}/Shift({4})/Image/", projectShortName.Trim(), plazaShortName.Trim(), imgDate.Trim(), LaneName.Trim(), shiftName.Trim());
                        }
                        // Front image path: folder, then number, then entry [0] of parameter 81's
                        // extension list. Errors are logged and return an empty string.
                        jsonString = JsonConvert.SerializeObject(strFolderPath + strTransactionNo + lstGenParamImageExtension.DefaultValue.Split(",")[0]);
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DataAccess, "Failed to get image of Transactions No " + LTNumber, HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace);

                }
                finally
                {
                    session.Close();
                }
            }
            return jsonString;
        }


        [HttpPost]
        public string GetSWBTrxnImage(string LTNumber,int PlazaId)
        {
            List<string> strpath = new List<string>();
            string jsonString = "";
            string ftpServerIP = "";
            string plazaShortName = "";
            string projectShortName = "";
            string strfilePath = LTNumber;
            var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    if (LTNumber != "0")
                    {
                        GetPlazaPath plazaPr = HelperController.PlazaPath(PlazaId);
                        ftpServerIP = plazaPr.ServerIPAddress;
                        projectShortName = plazaPr.ProjectShortName;
                        plazaShortName = plazaPr.PlazaShortName;
                        // The folder date and folder names are cut from fixed positions of the
                        // transaction number. Characters 5–6, 7–8 and 9–10 give day, month and
                        // two-digit year, rebuilt as 20yy-MM-dd. Characters 2–3 fill the Lane
                        // folder and character 4 the Shift folder. A number shorter than 11
                        // characters throws and gives an empty response.
                        var curdate = "20" + LTNumber.Substring(9, 2) + "-" + LTNumber.Substring(7, 2) + "-" + LTNumber.Substring(5, 2);
                        string projectid = LTNumber.Substring(2, 2);
                        string laneid = LTNumber.Substring(4, 1);
                        string strTransactionNo = LTNumber;
                        string strFolderPath = string.Empty;
                        string[] strImageArr = null;
                        List<string> UpdatedFilesList = new List<string>();

                        string pfPath = lstFolderName[0].ShortDesc;
                        if (CommonLibrary.Helper.Config.IsImageFromFtp == "1")
                        {
                            if (lstGenParamPath.DefaultValue == "1")
                            {
                                strFolderPath = string.Format("http://{0}/{1}/{2}/{3}/{4}/{5}/{6}/Lane{7}/Shift({8})/", lstGenParam.DefaultValue, projectShortName.Trim(), plazaShortName.Trim(), pfPath, Convert.ToDateTime(curdate).ToString("yyyy"), Convert.ToDateTime(curdate).ToString("MM"),
                                curdate.Trim(), projectid.Trim(), laneid.Trim());
                            }
                            else
                            {
                                strFolderPath = string.Format("http://{6}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Image/", ftpServerIP.Trim(), projectShortName.Trim(), plazaShortName.Trim()
                                , curdate.Trim(), projectid.Trim(), laneid.Trim(),lstGenParam.DefaultValue);
                            }
                        }
                        else if (CommonLibrary.Helper.Config.IsImageFromFtp == "2")
                        {
                            strFolderPath = string.Format("/{0}/{1}/Snap/{2}/Lane{3}/Shift({4})/Image/", projectShortName, plazaShortName, curdate, projectid, laneid);
                            var filters = new[] { "jpg", "jpeg", "png", "gif", "tiff", "bmp", "svg" };
                            strImageArr = GetFilesFrom(strFolderPath, filters, false);
                            UpdatedFilesList.AddRange((strImageArr.ToList()).FindAll(x => x.Contains(strTransactionNo)));
                        }
                        // The SWB front image uses the same extension entry [0] as
                        // GetTransactionImage.
                        jsonString = JsonConvert.SerializeObject(strFolderPath + strTransactionNo + lstGenParamImageExtension.DefaultValue.Split(",")[0]);
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DataAccess, "Failed to get SWB image of Transactions No " + LTNumber, HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace);

                }
                finally
                {
                    session.Close();
                }
            }
            return jsonString;
        }

        [HttpPost]
        public string GetSWBTrxnRearImage(string LTNumber, int PlazaId)
        {
            List<string> strpath = new List<string>();
            string jsonString = "";
            string ftpServerIP = "";
            string plazaShortName = "";
            string projectShortName = "";
            string strfilePath = LTNumber;
            var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    if (LTNumber != "0")
                    {
                        // An empty lstPlazaPr means GetListByFilters has not filled the static
                        // lookups in this process, so they are loaded here from the session plaza.
                        // Parameter 62 is read again on every call.
                        if (lstPlazaPr.Count == 0)
                        {

                            var qrydtlPlaza = string.Format(sqlQueryResource.GetPlazaDetailById, loginInfo.PlazaID);
                            var qryplazaDetail = session.CreateSQLQuery(qrydtlPlaza).SetResultTransformer(Transformers.AliasToBean<GetPlazaPath>());
                            IList<GetPlazaPath> plazazaDtl = qryplazaDetail.List<GetPlazaPath>();
                            lstPlazaPr = plazazaDtl.ToList();
                            lstGenParam = session.Query<MGeneralParameters>().Where(x => x.ID == 40).FirstOrDefault();
                            lstFolderName = session.Query<TollXperTTableType>().Where(x => x.TypeID == (int)TollXperTTableTypeList.FolderName).ToList();
                            lstGenParamImageExtension = session.Query<MGeneralParameters>().Where(x => x.ID == 81).FirstOrDefault();

                        }
                        lstGenParamPath = session.Query<MGeneralParameters>().Where(x => x.ID == 62).FirstOrDefault();
                        GetPlazaPath plazaPr = HelperController.PlazaPath(PlazaId);
                        ftpServerIP = plazaPr.ServerIPAddress;
                        projectShortName = plazaPr.ProjectShortName;
                        plazaShortName = plazaPr.PlazaShortName;
                        string strDateformate = "";
                        string strTransactionProjectID = "";
                        string strTransactionLaneId = "";
                        // An 18-character number carries day, month and year at positions 5–6, 7–8
                        // and 9–10, the Lane folder at 2–3 and the Shift at 4. Any other length is
                        // read one position further right: 6–7, 8–9 and 10–11, then 3–4 and 5.
                        if (LTNumber.Length == 18)
                        {
                            strDateformate = "20" + LTNumber.Substring(9, 2) + "-" + LTNumber.Substring(7, 2) + "-" + LTNumber.Substring(5, 2);
                            strTransactionLaneId = LTNumber.Substring(4, 1);
                            strTransactionProjectID = LTNumber.Substring(2, 2);
                        }
                        else
                        {
                            strDateformate = "20" + LTNumber.Substring(10, 2) + "-" + LTNumber.Substring(8, 2) + "-" + LTNumber.Substring(6, 2);
                            strTransactionLaneId = LTNumber.Substring(5, 1);
                            strTransactionProjectID = LTNumber.Substring(3, 2);
                        }
                        string strFolderPath = string.Empty;
                        string[] strImageArr = null;
                        List<string> UpdatedFilesList = new List<string>();
                        string strTransactionNo = LTNumber;
                        // Rear images use folder entry [1].
                        string lTransactionPath = lstFolderName[1].ShortDesc;
                        if (CommonLibrary.Helper.Config.IsImageFromFtp == "1")
                        {
                            if (lstGenParamPath.DefaultValue == "1")
                            {
                                strFolderPath = string.Format("http://{0}/{1}/{2}/{3}/{4}/{5}/{6}/Lane{7}/Shift({8})/", lstGenParam.DefaultValue, projectShortName.Trim(), plazaShortName.Trim(), lTransactionPath, Convert.ToDateTime(strDateformate).ToString("yyyy"), Convert.ToDateTime(strDateformate).ToString("MM"),
                                strDateformate.Trim(), strTransactionProjectID.Trim(), strTransactionLaneId.Trim());
                            }
                            else
                            {
                                strFolderPath = string.Format("http://{6}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Image/", ftpServerIP.Trim(), projectShortName.Trim(), plazaShortName.Trim()
                                , strDateformate.Trim(), strTransactionProjectID.Trim(), strTransactionLaneId.Trim(),lstGenParam.DefaultValue);
                            }

                        }
                        else if (CommonLibrary.Helper.Config.IsImageFromFtp == "2")
                        {
                            strFolderPath = string.Format("/{0}/{1}/Snap/{2}/Lane{3}/Shift({4})/Image/", projectShortName, plazaShortName, strDateformate, strTransactionProjectID, strTransactionLaneId);
                            var filters = new[] { "jpg", "jpeg", "png", "gif", "tiff", "bmp", "svg" };
                            strImageArr = GetFilesFrom(strFolderPath, filters, false);
                            UpdatedFilesList.AddRange((strImageArr.ToList()).FindAll(x => x.Contains(strTransactionNo)));
                        }
                        // The rear file name is the number plus "R" plus extension entry [1]; if
                        // that entry were ".jpg", the result would be <folder><LTNumber>R.jpg.
                        jsonString = JsonConvert.SerializeObject(strFolderPath + strTransactionNo + "R" + lstGenParamImageExtension.DefaultValue.Split(",")[1]);
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DataAccess, "Failed to get SWB image of Transactions No " + LTNumber, HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace);

                }
                finally
                {
                    session.Close();
                }
            }
            return jsonString;
        }

        [HttpPost]
        public string GetExemptionDCImage(string LTNumber,int PlazaId)
        {
            string jsonString = "";
            string ftpServerIP = "";
            string plazaShortName = "";
            string projectShortName = "";
            string strfilePath = LTNumber;
            var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            try
            {
                if (LTNumber != "0")
                {
                    // Unlike the other media methods, this one ignores IsImageFromFtp and always
                    // builds an HTTP URL.
                    using (var session = NHibernateHelper.OpenSession())
                    {
                        GetPlazaPath plazaPr = HelperController.PlazaPath(PlazaId);
                        ftpServerIP = plazaPr.ServerIPAddress;
                        projectShortName = plazaPr.ProjectShortName;
                        plazaShortName = plazaPr.PlazaShortName;
                        string strDateformate1 = "";
                        // These default positions are replaced below by the length check, which
                        // uses the same 18-character rule as GetSWBTrxnRearImage.
                        string strTransactionProjectID = LTNumber.Substring(2, 2);
                        string strTransactionLaneId = LTNumber.Substring(4, 1);
                        string strTransactionNo = LTNumber;
                        string strFolderPath = string.Empty;
                        string lTransactionPath = lstFolderName[4].ShortDesc;
                        if (LTNumber.Length == 18)
                        {
                            strDateformate1 = "20" + LTNumber.Substring(9, 2) + "-" + LTNumber.Substring(7, 2) + "-" + LTNumber.Substring(5, 2);
                            strTransactionLaneId = LTNumber.Substring(4, 1);
                            strTransactionProjectID = LTNumber.Substring(2, 2);
                        }
                        else
                        {
                            strDateformate1 = "20" + LTNumber.Substring(10, 2) + "-" + LTNumber.Substring(8, 2) + "-" + LTNumber.Substring(6, 2);
                            strTransactionLaneId = LTNumber.Substring(5, 1);
                            strTransactionProjectID = LTNumber.Substring(3, 2);
                        }
                        if (lstGenParamPath.DefaultValue == "1")
                        {
                            strFolderPath = string.Format("http://{0}/{1}/{2}/{3}/{4}/{5}/{6}/Lane{7}/Shift({8})/", lstGenParam.DefaultValue, projectShortName.Trim(), plazaShortName.Trim(), lTransactionPath, Convert.ToDateTime(strDateformate1).ToString("yyyy"), Convert.ToDateTime(strDateformate1).ToString("MM"),
                            strDateformate1.Trim(), strTransactionProjectID.Trim(), strTransactionLaneId.Trim());
                        }
                        else
                        {
                            strFolderPath = string.Format("http://{6}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Image/", ftpServerIP.Trim(), projectShortName.Trim(), plazaShortName.Trim()
                            , strDateformate1.Trim(), strTransactionProjectID.Trim(), strTransactionLaneId.Trim(),lstGenParam.DefaultValue);
                        }
                        // Exemption document capture file: number, then "DC", then extension entry
                        // [3]. Errors are logged, and the response stays an empty, unquoted
                        // string.
                        jsonString = JsonConvert.SerializeObject(strFolderPath + strTransactionNo + "DC" + lstGenParamImageExtension.DefaultValue.Split(",")[3]);
                    }
                }
            }
            catch (Exception ex)
            {
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DataAccess, "Failed to get Exemption Document Capture Camera Image of Transactions No " + LTNumber, HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace);

            }
            return jsonString;
        }

        [HttpPost]
        public string GetIAvcPrImage(string AVCTXNumber, string LaneName, string shiftName, string imgDate,int PlazaId)
        {
            List<string> strpath = new List<string>();
            string jsonString = "";
            string ftpServerIP = "";
            string plazaShortName = "";
            string projectShortName = "";
            string AVCTrxnNo = AVCTXNumber;
            var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    if (AVCTXNumber != "0")
                    {
                        GetPlazaPath plazaPr = HelperController.PlazaPath(PlazaId);
                        ftpServerIP = plazaPr.ServerIPAddress;
                        plazaShortName = plazaPr.PlazaShortName;
                        projectShortName = plazaPr.ProjectShortName;
                        // Reversed date for the non-dated layout, built as in GetProfilerImage. An
                        // imgDate with fewer than three '-' parts throws here, whatever the mode.
                        var formateDate = imgDate.Split("-")[2] + imgDate.Split("-")[1] + imgDate.Split("-")[0];
                        string strTransactionNo = AVCTrxnNo;
                        string strFolderPath = string.Empty;
                        List<string> UpdatedFilesList = new List<string>();

                        string pfPath = lstFolderName[3].ShortDesc;
                        if (CommonLibrary.Helper.Config.IsImageFromFtp == "1")
                        {
                            if (lstGenParamPath.DefaultValue == "1")
                            {
                                // This dated layout has no Shift folder and uses the lane name
                                // without padding.
                                strFolderPath = string.Format("http://{0}/{1}/{2}/{3}/{4}/{5}/{6}/{7}/", lstGenParam.DefaultValue, projectShortName.Trim(), plazaShortName.Trim(), pfPath, Convert.ToDateTime(imgDate).ToString("yyyy"), Convert.ToDateTime(imgDate).ToString("MM"),
                                imgDate.Trim(),LaneName.Trim());
                            }
                            else
                            {
                                strFolderPath = string.Format("http://{5}/{1}/{2}/Profiler/{3}/{4}/", ftpServerIP.Trim(), projectShortName.Trim(), plazaShortName.Trim()
                                    , formateDate.Trim(), LaneName.Trim(),lstGenParam.DefaultValue);
                            }
                        }
                        // The IAVC capture is a fixed _2.bmp file in the profiler folder; outside
                        // mode "1" only the file name is returned.
                        jsonString = JsonConvert.SerializeObject(strFolderPath + strTransactionNo + "_2.bmp");
                    }
                    else
                    {
                        jsonString = JsonConvert.SerializeObject(jsonString);
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DataAccess, "Failed to Get Profiler Image From IAVC Camera of Transactions No " + AVCTXNumber, HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace);
                    jsonString = JsonConvert.SerializeObject(jsonString);
                }
                finally
                {
                    session.Close();
                }
            }
            return jsonString;
        }

        [HttpPost]
        public string GetTransactionImageRear(string LTNumber, string LaneId, string ShiftId, string ImgDateTime,int PlazaId)
        {
            List<string> strpath = new List<string>();
            string jsonString = "";
            string ftpServerIP = "";
            string plazaShortName = "";
            string projectShortName = "";
            string strfilePath = LTNumber;
            var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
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
                        // Same lazy load of the static lookups as in GetSWBTrxnRearImage.
                        if (lstPlazaPr.Count == 0)
                        {

                            var qrydtlPlaza = string.Format(sqlQueryResource.GetPlazaDetailById, loginInfo.PlazaID);
                            var qryplazaDetail = session.CreateSQLQuery(qrydtlPlaza).SetResultTransformer(Transformers.AliasToBean<GetPlazaPath>());
                            IList<GetPlazaPath> plazazaDtl = qryplazaDetail.List<GetPlazaPath>();
                            lstPlazaPr = plazazaDtl.ToList();
                            lstGenParam = session.Query<MGeneralParameters>().Where(x => x.ID == 40).FirstOrDefault();
                            lstFolderName = session.Query<TollXperTTableType>().Where(x => x.TypeID == (int)TollXperTTableTypeList.FolderName).ToList();
                            lstGenParamImageExtension = session.Query<MGeneralParameters>().Where(x => x.ID == 81).FirstOrDefault();

                        }
                        lstGenParamPath = session.Query<MGeneralParameters>().Where(x => x.ID == 62).FirstOrDefault();
                        GetPlazaPath plazaPr = HelperController.PlazaPath(PlazaId);
                        ftpServerIP = plazaPr.ServerIPAddress;
                        projectShortName = plazaPr.ProjectShortName;
                        plazaShortName = plazaPr.PlazaShortName;
                        string lTransactionPath = lstFolderName[1].ShortDesc;
                        // The LaneId and ShiftId arguments are replaced by values cut from the
                        // transaction number, using the same 18-character rule as the other
                        // rear-image method.
                        if (LTNumber.Length == 18)
                        {
                            var tnoDate = LTNumber.Substring(5, 2) + "-" + LTNumber.Substring(7, 2) + "-20" + LTNumber.Substring(9, 2);
                            ShiftId = LTNumber.Substring(4, 1);
                            LaneId = LTNumber.Substring(2, 2);
                        }
                        else
                        {
                            var tnoDate = LTNumber.Substring(6, 2) + "-" + LTNumber.Substring(8, 2) + "-20" + LTNumber.Substring(10, 2);
                            ShiftId = LTNumber.Substring(5, 1);
                            LaneId = LTNumber.Substring(3, 2);
                        }
                        string imgdate = "";
                        string strTransactionNo = LTNumber.ToString();
                        string strFolderPath = string.Empty;
                        // ImgDateTime sets the folder date: yyyy-MM-dd for the dated layout,
                        // dd-MM-yyyy for the Snap layout. For rear images the Snap layout uses the
                        // Video folder, not Image.
                        if (lstGenParamPath.DefaultValue == "1")
                        {
                            imgdate = Convert.ToDateTime(ImgDateTime).ToString("yyyy-MM-dd");
                            strFolderPath = string.Format("http://{0}/{1}/{2}/{3}/{4}/{5}/{6}/Lane{7}/Shift({8})/", lstGenParam.DefaultValue, projectShortName.Trim(), plazaShortName.Trim(), lTransactionPath, Convert.ToDateTime(imgdate).ToString("yyyy"), Convert.ToDateTime(imgdate).ToString("MM"),
                            imgdate.Trim(), LaneId.Trim(), ShiftId.Trim());
                        }
                        else
                        {
                            imgdate = Convert.ToDateTime(ImgDateTime).ToString("dd-MM-yyyy");
                            strFolderPath = string.Format("http://{6}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Video/", ftpServerIP.Trim(), projectShortName.Trim(), plazaShortName.Trim(), imgdate.Trim(), LaneId.Trim(), ShiftId.Trim(),lstGenParam.DefaultValue);
                        }
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DataAccess, "Transaction Rear Image get from path " + strFolderPath + strTransactionNo + "R", HttpContext.Session.GetString("UserInfo"), "");
                        // Same naming as GetSWBTrxnRearImage: number, "R", extension entry [1].
                        // The full path is logged just above, which helps trace missing files.
                        jsonString = JsonConvert.SerializeObject(strFolderPath + strTransactionNo + "R" + lstGenParamImageExtension.DefaultValue.Split(",")[1]);

                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DataAccess, "Failed to get Rear Image of Lane Transactions No " + LTNumber + " GetTransactionImageRear()", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace);

                    jsonString = JsonConvert.SerializeObject(jsonString);
                }
                finally
                {
                    session.Close();
                }
            }
            return jsonString;
        }

        [HttpPost]
        public string GetPOSTypeData(string CardID)
        {
            string jsonString = "";

            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {

                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    string Query = sqlQueryResource.GetPosDetails;
                    string whereCon;
                    // long.Parse turns a non-numeric CardID into a logged exception and an empty
                    // response. Matching rows are returned as a JSON array, which is empty when no
                    // card matches.
                    whereCon = " where CardID=" + long.Parse(CardID) + "";

                    var qry = session.CreateSQLQuery(Query + whereCon).SetResultTransformer(Transformers.AliasToBean<PosDetais>());
                    IList<PosDetais> list = qry.List<PosDetais>();
                    var NhResult = list.ToList();


                    jsonString = JsonConvert.SerializeObject(NhResult);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DataAccess, "Failed to Get Monthly Wim Audit Transactions", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace);
                }
                finally
                {
                    session.Close();
                }
            }
            return jsonString;
        }

        [HttpPost]
        public string GetFareDetail(ShowDataforValidate objFareAmountDetail, int DrictYesFlag, int laneId)
        {
            string jsonString = "";
            LoginInfo loginInfo;
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // Payment means 4 is priced as payment means 1 when DrictYesFlag is 1; the
                    // posted object is changed in place.
                    if (objFareAmountDetail.PaymentMeansID == 4 && DrictYesFlag == 1)
                    {
                        objFareAmountDetail.PaymentMeansID = 1;
                    }
                    string Query = "select Amount from MPlazaFareDetail";

                    string whereconfig;
                    // The plaza comes from the posted object, while the project comes from the
                    // session. Only Amount is selected, so each ShowDataforValidate row carries
                    // only that value.
                    whereconfig = "  where SubClassID=" + objFareAmountDetail.SubClassID + " and FareID=" + objFareAmountDetail.FareID + " and PaymentMeansID=" + objFareAmountDetail.PaymentMeansID +
                                " and ProjectID=" + loginInfo.ProjectID + " and PlazaID=" + objFareAmountDetail.PlazaID + " ";

                    var qry = session.CreateSQLQuery(Query + whereconfig).SetResultTransformer(Transformers.AliasToBean<ShowDataforValidate>());
                    IList<ShowDataforValidate> list = qry.List<ShowDataforValidate>();
                    // When the session flag is "1", lane configuration 124 for this project, plaza
                    // and lane decides whether the first fare row gets IsShowWimPenalty = 1. Both
                    // DefaultValue1 and DefaultValue2 must be "1", and at least one fare row must
                    // exist. If there is no configuration row, the [0] access throws and the
                    // response is empty.
                    if (HttpContext.Session.GetString("IsNH_2_Configuration") == "1")
                    {
                        var configurationLane = session.Query<SaveConfigDetails>().Where(x => x.ProjectID == loginInfo.ProjectID && x.PlazaID == loginInfo.PlazaID && x.TollLaneID == laneId && x.ID == 124).ToList();
                        if (configurationLane[0].DefaultValue1 == "1" && configurationLane[0].DefaultValue2 == "1" && list.Count != 0)
                        {
                            list[0].IsShowWimPenalty = 1;
                        }
                    }
                    List<ShowDataforValidate> NhResult = list.ToList();
                    jsonString = JsonConvert.SerializeObject(NhResult);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DataAccess, "Failed to get Fare Details of Transaction", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace);
                }
                finally
                {
                    session.Close();
                }
            }
            return jsonString;
        }

        #endregion
        #region Save the Transaction As Normal(Audited) Transaction
        /// <summary>
        /// Return to the Validate Page.
        /// </summary>
        /// <returns>Return to WimAuditController View Page</returns>
        public IActionResult PageValidate()
        {
            return View();
        }
        /// <summary>
        /// Audit the Wim transaction.
        /// </summary>
        /// <returns>Return the status as JSON string</returns>
        [HttpPost]
        public string SaveValidateTransaction(ShowDataforValidate jsondata)
        {
            string jsonString = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    string dateTime = "'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "'";

                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DataAccess, "Going to Audit the Transaction(Wim Audit) where LaneTransactionNumber = " + jsondata.LaneTransactionNumber + " and HTransactionNumber = " + jsondata.HTransactionNumber + ".", HttpContext.Session.GetString("UserInfo"), "");

                    // The read and the write happen inside one NHibernate transaction; the branch
                    // that writes nothing never commits.
                    using (var transaction = session.BeginTransaction())
                    {
                        // IsAudited on the SWB row decides the path. If no row exists for the
                        // HTransactionNumber, [0] throws and the catch reports failure.
                        var QuerryGet = session.CreateSQLQuery(string.Format("select IsAudited from laneswbtransaction where  HTransactionNumber=" + jsondata.HTransactionNumber + ";")).List();
                        int IsAudited = Convert.ToInt32(QuerryGet[0]);

                        // Looks up the class of the sub-class the auditor chose, so it can be
                        // stored alongside it.
                        var QuerrySub = session.CreateSQLQuery(string.Format("select ClassID from mclassessub where  SubClassID=" + jsondata.SWBSubClass + ";")).List();
                        int ClassID = Convert.ToInt32(QuerrySub[0]);

                        // First audit: stores the auditor's class, sub-class, paid and refund
                        // amounts, user and time, and sets both IsAudited and Isswbaudited. For
                        // example, SWBSubClass 12 mapped to ClassID 4 stores AuditorClassID=4 and
                        // AuditorSubClassID=12.
                        if (IsAudited == 0)
                        {
                            string QryUpdateP = "Update laneswbtransaction set IsAudited=1,Isswbaudited = 1,AuditorClassID=" + ClassID + ",AuditorSubClassID=" + jsondata.SWBSubClass +
                                              ",AuditAmt=" + jsondata.WIMPaidAmount + ",AuditorRefAmt=" + jsondata.WIMRefundAmount + ",AuditorInfoID=" + loginInfo.UserID + ",AuditorID='" + loginInfo.LoginID + "',AuditDateTime='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "'" +
                                               " where HTransactionNumber = " + jsondata.HTransactionNumber + ";";

                            var query = session.CreateSQLQuery(QryUpdateP);
                            var QueryResult = query.ExecuteUpdate();
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DataAccess, "Update  laneswbtransaction table successfully Where LaneTransactionNumber=" + jsondata.LaneTransactionNumber + " and HTransactionNumber = " + jsondata.HTransactionNumber + ".", HttpContext.Session.GetString("UserInfo"), "");

                            jsonString = "[{\"status\": \"success\", \"Message\":\"Audit Successfully.\"}]";
                            transaction.Commit();
                        }
                        else if (IsAudited == 1)
                        {
                            // Already audited: only the SWB audit flag is set, and the earlier
                            // audit values stay as they are.
                            string QryUpdateP = "Update laneswbtransaction set Isswbaudited = 1 where HTransactionNumber = " + jsondata.HTransactionNumber + ";";
                            var query = session.CreateSQLQuery(QryUpdateP);
                            var QueryResult = query.ExecuteUpdate();
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DataAccess, "Update  laneswbtransaction table successfully Where LaneTransactionNumber=" + jsondata.LaneTransactionNumber + " and HTransactionNumber = " + jsondata.HTransactionNumber + ".", HttpContext.Session.GetString("UserInfo"), "");
                            jsonString = "[{\"status\": \"success\", \"Message\":\"Audit Successfully.\"}]";
                            transaction.Commit();
                        }
                        else
                        {
                            // Any other IsAudited value is reported as already audited, and
                            // nothing is written.
                            jsonString = "[{\"status\": \"alert\", \"Message\":\"Transaction Already Audited.\"}]";

                        }
                    }
                }
                catch (Exception ex)
                {
                    jsonString = "[{\"status\": \"alert\", \"Message\":\"Failed to Wim Audit Transaction.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DataAccess, "Failed to Audit the Transaction.", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace);
                }
                finally
                {
                    session.Close();
                }
            }
            return jsonString;
        }

        [HttpPost]
        public string CancelledTransactionByAuditor(string HTransactionNumber, string AuditorRemark)
        {
            string jsonString = "";

            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    string dateTime = "'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "'";
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // Marks the lane transaction audit-cancelled. Because GetListByFilters filters
                    // on IsAuditCancel, the row also leaves that grid. The remark is bound as a
                    // parameter; the other values are joined into the SQL text.
                    string Query = "update LaneTransactions set IsAuditCancel=1,AuditMode='M',IsAudited=1,AuditDateTime=" + dateTime + ",CorrectionID=3,MMTTVTypeId=8,AuditHistoryID=" + loginInfo.LoginTokenNumber + ",AuditorRemarks=:auditorRemark, AuditUserID='"+ loginInfo.Username + "', AuditUserInfoID="+loginInfo.UserID+" ";
                    // The HTransactionNumber argument is matched against the LaneTransactionNumber
                    // column. Non-numeric text makes long.Parse throw, which is logged and leaves
                    // the response empty.
                    string where;
                    where = " where LaneTransactionNumber=" + long.Parse(HTransactionNumber) + "";
                    using (var transaction = session.BeginTransaction())
                    {
                        var query = session.CreateSQLQuery(Query + where);
                        query.SetParameter("auditorRemark", AuditorRemark ?? "");
                        var result = query.ExecuteUpdate();
                        // Zero updated rows, meaning no transaction has that number, roll back and
                        // report an alert.
                        if (result > 0)
                        {
                            jsonString = "[{\"status\": \"success\", \"Message\":\"Cancelled this Transaction.\"}]";
                            transaction.Commit();
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DataAccess, "Transaction Cancelled By Auditor successfully Where LaneTransactionNumber=" + HTransactionNumber + " and AuditorRemarks=" + AuditorRemark + " .", HttpContext.Session.GetString("UserInfo"), "");

                        }
                        else
                        {
                            jsonString = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                            transaction.Rollback();
                        }
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DataAccess, "Failed to Cancel the Transaction Where LaneTransactionNumber=" + HTransactionNumber + " and AuditorRemarks=" + AuditorRemark + " .", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace);

                }
                finally
                {
                    session.Close();
                }
            }
            return jsonString;
        }

        [HttpPost]
        public string ShowAxleWeight(LaneTransactionWIMAxleWt objLaneTransactionWIMAxleWt)
        {
            string jsonString = string.Empty;
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {

                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    string Query = sqlQueryResource.GetLaneTransactionWimAuditAxleWtDetail;

                    string whereconfig;
                    // Selects axle weights for one HTransactionNumber, limited to the session
                    // project and plaza. The result is a JSON array, empty when nothing matches.
                    whereconfig = "  where LT.HTransactionNumber=" + objLaneTransactionWIMAxleWt.HTransactionNumber + " " +
                                " and LT.ProjectID=" + loginInfo.ProjectID + " and LT.PlazaID=" + loginInfo.PlazaID + " ";

                    var qry = session.CreateSQLQuery(Query + whereconfig).SetResultTransformer(Transformers.AliasToBean<LaneTransactionWIMAxleWt>());
                    IList<LaneTransactionWIMAxleWt> list = qry.List<LaneTransactionWIMAxleWt>();
                    List<LaneTransactionWIMAxleWt> NhResult = list.ToList();
                    jsonString = JsonConvert.SerializeObject(NhResult);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DataAccess, "Failed to Get AxleWt Transactions", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace);
                }
                finally
                {
                    session.Close();
                }
            }
            return jsonString;
        }


        [HttpPost]
        public string ISFakeViolation(string HTransactionNumber, string AuditorRemark)
        {
            string jsonString = "";

            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    string dateTime = "'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "'";
                    // Sets IsFakeViolation, so GetListByFilters stops listing the row. It also
                    // marks the row audited with the session user and the auditor's remark.
                    string Query = "update LaneTransactions set IsFakeViolation=1,IsAudited=1,AuditDateTime=" + dateTime + " , CorrectionID=5, MMTTVTypeId=6, AuditMode='M', AuditHistoryID=" + loginInfo.LoginTokenNumber + ", AuditUserID='" + loginInfo.Username + "', AuditUserInfoID=" + loginInfo.UserID + ", AuditorRemarks=:auditorRemark";
                    // Matched by LaneTransactionNumber, as in the audit-cancel action; the success
                    // message repeats the number.
                    string where;
                    where = " where LaneTransactionNumber=" + long.Parse(HTransactionNumber) + "";
                    using (var transaction = session.BeginTransaction())
                    {
                        var query = session.CreateSQLQuery(Query + where);
                        query.SetParameter("auditorRemark", AuditorRemark ?? "");
                        var result = query.ExecuteUpdate();
                        if (result > 0)
                        {
                            string message = string.Format("Mark Unwanted trasaction:- {0} successfully.", HTransactionNumber);
                            jsonString = "[{\"status\": \"success\", \"Message\":\"" + message + "\"}]";
                            transaction.Commit();
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DataAccess, "Transaction Fake Violation mark successfully Where LaneTransactionNumber=" + HTransactionNumber + " and AuditorRemarks=" + AuditorRemark + ".", HttpContext.Session.GetString("UserInfo"), "");
                        }
                        else
                        {
                            jsonString = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                            transaction.Rollback();
                        }
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DataAccess, "Failed to mark Fake Violation the Transaction Where LaneTransactionNumber=" + HTransactionNumber + " .", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace);
                }
                finally
                {
                    session.Close();
                }
            }
            return jsonString;
        }

        [HttpPost]
        public string WIMCancelledTransactionByAuditor(string HTransactionNumber, string AuditorRemark)
        {
            string jsonString = "";

            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    string dateTime = "'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "'";
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // Sets IsLaneWIMCancel rather than IsAuditCancel. It matches on the
                    // HTransactionNumber column, while the other two cancel actions match
                    // LaneTransactionNumber.
                    string Query = "update LaneTransactions set IsLaneWIMCancel=1,AuditMode='M',IsAudited=1,AuditDateTime=" + dateTime + ",CorrectionID=2,MMTTVTypeId=8,AuditHistoryID=" + loginInfo.LoginTokenNumber + ",AuditorRemarks=:auditorRemark , AuditUserID='"+ loginInfo.Username + "', AuditUserInfoID="+loginInfo.UserID + "";
                    string where;
                    where = " where HTransactionNumber=" + long.Parse(HTransactionNumber) + "";
                    using (var transaction = session.BeginTransaction())
                    {
                        var query = session.CreateSQLQuery(Query + where);
                        query.SetParameter("auditorRemark", AuditorRemark ?? "");
                        var result = query.ExecuteUpdate();
                        if (result > 0)
                        {
                            jsonString = "[{\"status\": \"success\", \"Message\":\"Cancelled this Transaction.\"}]";
                            transaction.Commit();
                        }
                        else
                        {
                            jsonString = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                            transaction.Rollback();
                        }
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DataAccess, "Failed to Get WimCancel the Transaction.", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace);
                }
                finally
                {
                    session.Close();
                }
            }
            return jsonString;
        }

        /// <summary>
        /// Returns the extra amount owed for an overweight vehicle. It returns 0 when the sub-class
        /// is not overload-enabled, when the weight is within MaxWeight, or when anything fails.
        /// Penalty type 72 charges the fare difference to the sub-class's NextOverloadClassID.
        /// Other types charge the base fare times a multiplier. Type 73 takes that multiplier from
        /// GetPenalityConfig by percentage over; otherwise it comes from the payment means.
        /// </summary>
        public int CalculateWimOverWeight(int NextSubClassID, int NextClassID, int WimWeight, int TransPaymentMeansID, int wimPenaltyType, int fareId)
        {
            int TxnOriginalFare = 0;
            try
            {
                // Class 0 means the caller supplied none, so the class is looked up in the cached
                // sub-class list. An unknown sub-class ID throws, is logged, and the method
                // returns 0.
                if (NextClassID == 0)
                {
                    // Loads the shared sub-class cache on first use.
                    if (HelperController.lstSubClass == null || HelperController.lstSubClass.Count == 0)
                    {
                        HelperController.GetClass();
                    }
                    SubClass objSubClass = HelperController.lstSubClass.Where(x => x.ID.Equals(NextSubClassID)).FirstOrDefault();
                    NextClassID = objSubClass.ClassID;
                }

                #region "Calculate Wim over weight Amount"

                int MOPID = 0;
                int WOVMValue = 0;

                int FinalClassID = NextClassID;
                int FinalSubClassID = NextSubClassID;
                float MaxWeight = 0;
                if (HelperController.lstSubClass == null || HelperController.lstSubClass.Count == 0)
                {
                    HelperController.GetClass();
                }
                SubClass objSubClassETC = HelperController.lstSubClass.Where(x => x.ID.Equals(NextSubClassID)).FirstOrDefault();
                if (objSubClassETC != null)
                {
                    MaxWeight = objSubClassETC.MaxWeight;
                }

                if (objSubClassETC != null)
                {
                    // Sub-classes not flagged as overloadable never get a WIM charge.
                    if (objSubClassETC.IsOverloaded.Equals(0))
                    {
                        return TxnOriginalFare;
                    }
                    MaxWeight = objSubClassETC.MaxWeight;

                    // Type 72 uses the overload sub-class and its class when one is configured.
                    // Otherwise the final IDs stay equal to the vehicle's, and the difference
                    // computed below is 0.
                    if (wimPenaltyType.Equals(72))
                    {
                        SubClass objSubClassOverloadClass = HelperController.lstSubClass.Where(x => x.ID.Equals(objSubClassETC.NextOverloadClassID)).FirstOrDefault();
                        if (objSubClassOverloadClass != null)
                        {
                            FinalClassID = objSubClassOverloadClass.ClassID;
                            FinalSubClassID = objSubClassOverloadClass.ID;
                        }
                    }
                    if (wimPenaltyType.Equals(73) && WimWeight > MaxWeight)
                    {
                        // Worked example: MaxWeight 10000 and WimWeight 12500 give val 2500 and
                        // result 25. With penalty rows at 10, 20 and 40 percent, GetPenalityConfig
                        // picks the 20 row, and its MultiplyValue becomes the multiplier.
                        var val = WimWeight - MaxWeight;
                        float result = (val / MaxWeight) * 100;
                        MWIMPenalityConfig objMWIMPenalityConfig = null;
                        objMWIMPenalityConfig = GetPenalityConfig(result);
                        if (objMWIMPenalityConfig != null)
                        {
                            WOVMValue = objMWIMPenalityConfig.MultiplyValue;
                        }
                    }
                }

                // When the sub-class is unknown, MaxWeight stays 0, so any positive weight passes
                // this check.
                if (WimWeight <= MaxWeight)
                {
                    return TxnOriginalFare;
                }

                if (HelperController.lstPayment == null || HelperController.lstPayment.Count == 0)
                {
                    HelperController.GetPaymentMean();
                }

                PaymentMeans objPaymentMeans = HelperController.lstPayment.Where(x => x.ID.Equals(TransPaymentMeansID)).FirstOrDefault();
                if (objPaymentMeans != null)
                {
                    // A WimMOP of 0 falls back to payment means 1 for the fare lookup. The payment
                    // means' WOVMValue is used only when no penalty-config multiplier was found.
                    // An unknown payment means leaves MOPID at 0 and the multiplier unchanged.
                    MOPID = objPaymentMeans.WimMOP.Equals(0) ? 1 : objPaymentMeans.WimMOP;

                    WOVMValue = WOVMValue.Equals(0) ? objPaymentMeans.WOVMValue : WOVMValue;
                }

                if (wimPenaltyType.Equals(72))
                {
                    // Type 72: overload-class fare minus vehicle fare; for example 300 - 200 =
                    // 100.
                    var WimFare = GetFare(FinalClassID, FinalSubClassID, MOPID, fareId);
                    var vehicleFare = GetFare(NextClassID, NextSubClassID, MOPID, fareId);
                    TxnOriginalFare = WimFare - vehicleFare;
                }
                else
                {
                    var WimFare = GetFare(FinalClassID, FinalSubClassID, MOPID, fareId);
                    // Other types: for example, fare 100 with multiplier 2 gives 200; a multiplier
                    // left at 0 gives 0.
                    TxnOriginalFare = WimFare * WOVMValue;
                }
                #endregion

            }
            catch (Exception ex)
            {
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DataAccess, "Failed to Calculate Wim/SWB OverWeight Amount Details CalculateWimOverWeight()", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace + ex.InnerException);
            }
            return TxnOriginalFare;
        }

        /// <summary>
        /// Returns the first Amount in MPlazaFareDetail for the given sub-class, fare ID and
        /// payment means at the session's project and plaza. It returns 0 when no row exists or the
        /// lookup fails.
        /// </summary>
        [HttpPost]
        public int GetFare(int NextClassID, int NextSubClassID, int WimMopID, int fareId)
        {

            int Fare = 0;
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    string Query = "select Amount from MPlazaFareDetail";

                    string whereconfig;
                    whereconfig = "  where SubClassID=" + NextSubClassID + " and FareID=" + fareId + " and PaymentMeansID=" + WimMopID + "" +
                                " and ProjectID=" + loginInfo.ProjectID + " and PlazaID=" + loginInfo.PlazaID + " ";

                    var QueryResult = session.CreateSQLQuery(Query + whereconfig).List();
                    // No matching row makes [0] throw. The catch logs it and Fare stays 0, so
                    // CalculateWimOverWeight treats a missing fare as zero.
                    Fare = Convert.ToInt32(QueryResult[0]);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DataAccess, "Failed to get Fare Details of Transaction GetFare()", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace + ex.InnerException);
                }
                finally
                {
                    session.Close();
                }
            }
            return Fare;
        }
        /// <summary>
        /// Loads every penalty row and picks, in memory, the one with the largest MinPerValue not
        /// above MinPer. For example, rows 10, 20 and 40 with MinPer 25 give the 20 row. A MinPer
        /// below every MinPerValue returns null. Only MinPerValue is compared.
        /// </summary>
        public MWIMPenalityConfig GetPenalityConfig(float MinPer)
        {
            MWIMPenalityConfig objMWIMPenalityConfig = null;
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var res = session.Query<MWIMPenalityConfig>().ToList();
                    objMWIMPenalityConfig = res.OrderByDescending(x => x.MinPerValue).Where(x => x.MinPerValue <= MinPer).FirstOrDefault();
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DataAccess, "Failed to get Penality Config Details GetPenalityConfig()", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace + ex.InnerException);
                }
                finally
                {
                    session.Close();
                }
            }
            return objMWIMPenalityConfig;
        }


        [HttpPost]
        public string GetDefaultValue()
        {
            string jsonString = "";

            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Returns lane configuration row 48 as JSON, or "null" when it is absent.
                    // Index reads the active flag for the same ID from mlaneconfigurationdtl.
                    var lstLaneConfig = session.Query<SaveConfigDetails>().Where(x => x.ID == 48).FirstOrDefault();
                    jsonString = JsonConvert.SerializeObject(lstLaneConfig);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "LaneTransactions", HttpContext.Session.GetString("UserInfo"), ex.Message);

                }
                finally
                {
                    session.Close();
                }
            }
            return jsonString;
        }


        public HomeController homeController { get; set; }
        [HttpPost]
        public string GetList()
        {
            string jsonString = "";

            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    condition = searchCondition == null ? "1:1" : searchCondition;
                    // The list query is a format string filled with the session plaza ID. Errors
                    // are logged and give an empty response.
                    var qry = string.Format(sqlQueryResource.GetLaneTransactionList, loginInfo.PlazaID);
                    var setres = session.CreateSQLQuery(qry).SetResultTransformer(Transformers.AliasToBean<ShowLaneTransactions>());
                    System.Collections.Generic.IList<ShowLaneTransactions> list = setres.List<ShowLaneTransactions>();
                    System.Collections.Generic.List<ShowLaneTransactions> NhResult = list.ToList();

                    jsonString = JsonConvert.SerializeObject(NhResult);


                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "LaneTransactions", HttpContext.Session.GetString("UserInfo"), ex.Message);

                }
                finally
                {
                    session.Close();
                }
            }
            return jsonString;
        }

        [HttpPost]
        public string GetGeneralParameter()
        {
            string jsonString = "";

            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    condition = searchCondition == null ? "1:1" : searchCondition;
                    // Returns every row of the general-parameter list query, mapped onto
                    // GetGeneralParameters; errors give an empty response.
                    var qry = sqlQueryResource.GetGeneralParameterList;
                    var setres = session.CreateSQLQuery(qry).SetResultTransformer(Transformers.AliasToBean<GetGeneralParameters>());
                    System.Collections.Generic.IList<GetGeneralParameters> list = setres.List<GetGeneralParameters>();
                    System.Collections.Generic.List<GetGeneralParameters> NhResult = list.ToList();

                    jsonString = JsonConvert.SerializeObject(NhResult);


                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "LaneTransactions", HttpContext.Session.GetString("UserInfo"), ex.Message);

                }
                finally
                {
                    session.Close();
                }
            }
            return jsonString;
        }


        /// <summary>
        /// Method to ByteArray from Ftp(Contains User Name and PASS)
        /// </summary>
        /// <param name="ftpFilePath"></param>
        /// <param name="ftpuser"></param>
        /// <param name="ftppass"></param>
        /// <returns></returns>
        public byte[] GetImgByte(string ftpFilePath, string ftpuser, string ftppass)
        {
            // Downloads the whole file in one call with the given credentials. Exceptions are not
            // caught here, so GetImageAndVideo's catch turns them into the no-image response.
            WebClient ftpClient = new WebClient();
            ftpClient.Credentials = new NetworkCredential(ftpuser, ftppass);
            return ftpClient.DownloadData(ftpFilePath);
        }

        /// <summary>
        /// Method to Convert ByteArray into Image
        /// </summary>
        /// <param name="blob"></param>
        /// <returns></returns>
        public static Bitmap ByteToImage(byte[] blob)
        {
            using (MemoryStream mStream = new MemoryStream())
            {
                byte[] data = blob;
                mStream.Write(data, 0, Convert.ToInt32(data.Length));
                mStream.Position = 0;
                Bitmap bm;
                // A Bitmap built from a stream needs that stream for its whole lifetime, so the
                // image is copied into a new Bitmap that survives after the stream is disposed.
                using (var src = new Bitmap(mStream, false))
                {
                    bm = new Bitmap(src);
                }
                mStream.Dispose();
                return bm;
            }
        }

        /// <summary>
        /// Returns the extension, such as ".jpg", of the last file in Directory whose name contains
        /// FileName. No match or any I/O error returns an empty string.
        /// </summary>
        private string GetImageExtensionByName(string Directory, string FileName)
        {
            string Ext = string.Empty;
            try
            {
                DirectoryInfo di = new DirectoryInfo(Directory);

                System.IO.FileInfo[] Files = di.GetFiles();
                foreach (System.IO.FileInfo f in Files.Where(x => x.Name.Contains(FileName)))
                {
                    Ext = f.Extension;
                }
            }
            catch { }

            return Ext;
        }
        
        public static List<string> GetFtpDirectoryContents(string FilePath, string UName, string UPass)
        {
            List<string> files = new List<string>();
            try
            {
                var request1 = (FtpWebRequest)WebRequest.Create(FilePath);
                request1.Credentials = new NetworkCredential(UName, UPass);
                request1.Method = WebRequestMethods.Ftp.ListDirectory;
                // One-second limit, enforced by GetResponseWithTimeout while it waits on the
                // asynchronous response.
                request1.Timeout = 1000;

                var response = (FtpWebResponse)GetResponseWithTimeout(request1);
                StreamReader streamReader = new StreamReader(response.GetResponseStream());
                string fileName = streamReader.ReadLine();
                // Reading stops at the first empty line or at the end of the stream.
                while (!string.IsNullOrEmpty(fileName))
                {
                    files.Add(fileName);
                    fileName = streamReader.ReadLine();
                }
                streamReader.Close();


            }
            catch (Exception ex)
            {
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DataAccess, "Failed to Get Ftp Directory Contents", ex.Message + ex.StackTrace + ex.InnerException);
            }
            return files;
        }
        public static WebResponse GetResponseWithTimeout(WebRequest request)
        {
            // Starts the request asynchronously and waits up to request.Timeout milliseconds. A
            // faulted request surfaces as an AggregateException from WaitAll, and one that does
            // not finish in time as a TimeoutException.
            var task = request.GetResponseAsync();

            // Wait for the task to complete for the given time, then continue.
            if (Task.WaitAll(new Task[] { task }, request.Timeout))
            {
                // The task completed before the timeout, return the result.
                return task.Result;
            }

            throw new TimeoutException($"Web request to {request.RequestUri} timed out after {request.Timeout:N0} ms");
        }
        /// <summary>
        /// Penalty band row queried by GetPenalityConfig. Its properties are virtual so NHibernate
        /// can proxy the entity; only MinPerValue and MultiplyValue are read in this controller.
        /// </summary>
        public class MWIMPenalityConfig
        {
            public virtual int WimConfigID { get; set; }
            public virtual int MinPerValue { get; set; }
            public virtual int MaxPerValue { get; set; }
            public virtual int MultiplyValue { get; set; }
            public virtual int Active { get; set; }
        }
        /// <summary>
        /// Loads an image file, re-encodes it in its own format and returns it as base64, or null
        /// when loading fails. Relative paths such as wwwroot/Img/no-image.png resolve against the
        /// process working directory.
        /// </summary>
        public string ImageToBase64(string _imagePath)
        {
            string base64String = null;
            try
            {
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DataAccess, "Going in convert " + _imagePath + " image into base64 string", HttpContext.Session.GetString("UserInfo"));
                using (System.Drawing.Image image = System.Drawing.Image.FromFile(_imagePath))
                {
                    using (MemoryStream m = new MemoryStream())
                    {
                        // RawFormat keeps the original encoding, so a PNG file comes back as PNG
                        // bytes.
                        image.Save(m, image.RawFormat);
                        byte[] imageBytes = m.ToArray();
                        base64String = Convert.ToBase64String(imageBytes);
                        return base64String;
                    }
                }
            }
            catch (Exception ex)
            {
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DataAccess, "Failed to convert " + _imagePath + " image into base64 string", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace + ex.InnerException);
                return base64String;
            }
        }
        /// <summary>
        /// Turns a filter string into bind values: it splits on commas, trims spaces and single
        /// quotes and drops empty entries. For example, "'3', '5',," gives ["3", "5"].
        /// </summary>
        private static List<string> SplitFilterValues(string values)
        {
            return values.Split(',').Select(v => v.Trim().Trim('\'')).Where(v => v.Length > 0).ToList();
        }
        /// <summary>
        /// Collects matching files from searchFolder, running one search per extension, and returns
        /// paths prefixed with searchFolder. Any error, such as a missing folder, is swallowed, and
        /// the files found so far are returned.
        /// </summary>
        public static string[] GetFilesFrom(String searchFolder, string[] filters, bool isRecursive)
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
            catch (Exception ex)
            {
            }
            return filesFound.ToArray();
        }
        #endregion
    }

}
