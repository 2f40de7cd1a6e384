/*
 * Serves a FASTag transaction review page. Index renders the page with two settings from the
 * general-parameter table. SearchTransaction builds a filtered SQL query for the caller's project
 * and plaza and returns the rows as JSON text. The two image methods turn a lane transaction
 * number into an HTTP image URL. UpdateLanetxnprocesstime writes a flag and remark to one row, and
 * SearchFastagTransactionCSV returns the text of a stored procedure. Every action reads LoginInfo
 * from the session key "LoginInfo". The FTP, download, bitmap and base64 helpers keep no state.
 */
using System.Net;
using System.Threading.Tasks;
using System.Text;
using Microsoft.AspNetCore.Mvc;
using NHibernate;
using NHibernate.Transform;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.FasTag;
using RalleLor.TMS.CommonLibrary.Validation;
using RalleLor.TMS.Web.Controllers;
using System.Data;
using System.Linq;

using System.IO;
using System;
using System.Collections.Generic;
using System.Drawing;

using Newtonsoft.Json;
using Microsoft.AspNetCore.Http;
using static RalleLor.TMS.Web.Controllers.SessionJson;

namespace RalleLor.TMS.Web.Areas.FasTag.Controllers
{
    public class ETCTransactionController : Controller
    {
        /// <summary>
        /// These static fields are shared by every request and controller instance.
        /// SearchTransaction overwrites them on each call, so concurrent requests see whichever
        /// values were written last.
        /// </summary>
        public static MGeneralParameters lstGenParam = new MGeneralParameters();
        public static MGeneralParameters lstGenParamPath = new MGeneralParameters();
        public static MGeneralParameters lstGenParamImageExtension = new MGeneralParameters();
        public static List<MGeneralParameters> lstGenParamSOLRIVIOManual = new List<MGeneralParameters>();
        public static List<TollXperTTableType> lstFolderName = new List<TollXperTTableType>();
        public static List<GetPlazaPath> lstPlazaPr = new List<GetPlazaPath>();
        /// <summary>
        /// OpenPage runs before the settings lookups. If it returns the View() passed to it,
        /// ViewBag values set later still reach the view, because that result uses this
        /// controller's ViewData dictionary.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo objloginInfo = GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
            IActionResult ret = new HelperController().OpenPage(View(), objloginInfo, Request.Path.ToString());
            using (NHibernate.ISession nhSession = NHibernateHelper.OpenSession())
            {
                // With no LoginInfo in the session, the two lookups are skipped and PlazaiD below
                // becomes null through the ?. operator.
                if (objloginInfo != null)
                {
                    // This local shadows the static field of the same name, so only ViewBag
                    // receives this list.
                    var lstGenParamSOLRIVIOManual = nhSession.Query<MGeneralParameters>().Where(x => x.ID == 83).ToList();
                    ViewBag.generalParameters = lstGenParamSOLRIVIOManual;
                    // Reading [0] needs parameter 89 to exist. An empty result throws here, and
                    // this method does not catch it.
                    var IsTxntsDateOrRVRDateData = nhSession.CreateSQLQuery(string.Format(@"select DefaultValue from mgeneralparameters where GeneralParameterID=89;")).List();
                    ViewBag.mgeneralparameters = IsTxntsDateOrRVRDateData[0];
                }
            }
            SetObjectAsJson(HttpContext.Session, "LoginInfo", objloginInfo);
            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Fastag_Transaction, "Fastag Transaction", HttpContext.Session.GetString("UserInfo"), "", 1);
            SetObjectAsJson(HttpContext.Session, "LoginInfo", objloginInfo);

            ViewData["PlazaiD"] = objloginInfo?.PlazaID;

            return ret;
        }
        /// <summary>
        /// Chooses the query by the session's ProjectTypeID. Type 2 reads vw_FasTagTransactions.
        /// Type 1 either runs a stored procedure or builds a query on
        /// FastagTransaction.TransactionData. Any other type returns an empty string.
        /// </summary>
        [HttpPost]
        public string SearchTransaction(TransactionFilter objData, List<HelperController.Parameter> spParam, bool useCustomSp = false, bool useTransactionReportSp = false)
        {
            // Stays empty unless a branch finishes, so the caller gets "" for an unknown project
            // type.
            string _activityData = "";
            DataSet result = new DataSet();
            using (NHibernate.ISession nhSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo objloginInfo = GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                    // These assignments refresh the shared static fields before the search runs. A
                    // missing LoginInfo throws at the PlazaID read below, and the catch handles
                    // it.
                    lstGenParam = nhSession.Query<MGeneralParameters>().Where(x => x.ID == 40).FirstOrDefault();
                    lstGenParamPath = nhSession.Query<MGeneralParameters>().Where(x => x.ID == 62).FirstOrDefault();
                    lstFolderName = nhSession.Query<TollXperTTableType>().Where(x => x.TypeID == (int)TollXperTTableTypeList.FolderName).ToList();
                    lstGenParamImageExtension = nhSession.Query<MGeneralParameters>().Where(x => x.ID == 81).FirstOrDefault();
                    var qry = string.Format(FastagTransaction.getPlazaPath, objloginInfo.PlazaID);
                    var result1 = nhSession.CreateSQLQuery(qry).SetResultTransformer(Transformers.AliasToBean<GetPlazaPath>()).List<GetPlazaPath>();
                    lstPlazaPr = result1.ToList();

                    if (objloginInfo.ProjectTypeID == 2)
                    {
                        var qry1 = " SELECT * from vw_FasTagTransactions ";

                        string str3;
                        var queryParams = new Dictionary<string, string>();
                        var queryListParams = new Dictionary<string, System.Collections.IEnumerable>();
                        // The date strings are extended so the range covers whole days. A
                        // StartDate and EndDate that are the same day run from 00:00:00 to
                        // 23:59:59 of that day.
                        string _fromDate = objData.StartDate + " 00:00:00";
                        string _toDate = objData.EndDate + " 23:59:59";
                        // In this branch the ProjectID comes from the session and is written into
                        // the text, while plazaId is bound later from the request's
                        // objData.PlazaID.
                        string whereClause = $" WHERE Txnts  BETWEEN :fromDate AND :toDate and PlazaID=:plazaId" + " and " + $"ProjectID={objloginInfo.ProjectID}" + " ";
                        queryParams.Add("fromDate", _fromDate);
                        queryParams.Add("toDate", _toDate);

                        // An empty value or "0" means no lane filter. Otherwise the comma list
                        // goes through ToNumberList, so "1, 3" binds as [1, 3]. Text that is not a
                        // number throws FormatException, which the catch logs.
                        if (objData.LaneID != "0" && !string.IsNullOrEmpty(objData.LaneID))
                        {
                            str3 = " AND LaneID in(:laneIds)";
                            queryListParams.Add("laneIds", ToNumberList(objData.LaneID));
                            whereClause += str3;
                        }
                        if (objData.TCSubClassID != "0" && !string.IsNullOrEmpty(objData.TCSubClassID))
                        {
                            str3 = " AND TCSubClassID in(:tcSubClassIds)";
                            queryListParams.Add("tcSubClassIds", ToNumberList(objData.TCSubClassID));
                            whereClause += str3;
                        }
                        // A ProcessMode of 7 adds no condition. For 4 and 5 the filter is
                        // ProcessMode 4 in both cases, and PaymentMeansID tells them apart. A
                        // value of 5, for example, appends " AND ProcessMode =4 AND
                        // PaymentMeansID=10". Any other value is compared directly.
                        if (objData.ProcessMode != 7)
                        {
                            if (objData.ProcessMode == 4)
                            {
                                str3 = " AND ProcessMode =" + 4 + " AND PaymentMeansID=" + 1;
                                whereClause += str3;
                            }
                            else if (objData.ProcessMode == 5)
                            {
                                str3 = " AND ProcessMode =" + 4 + " AND PaymentMeansID=" + 10;
                                whereClause += str3;
                            }
                            else
                            {
                                str3 = " AND ProcessMode =" + objData.ProcessMode;
                                whereClause += str3;
                            }
                        }
                        // The filter is skipped only for null or a single space. An empty string
                        // still adds a VehicleNo = '' condition.
                        if (objData.VehicleNo != " " && objData.VehicleNo != null)
                        {
                            str3 = " AND VehicleNo =:vehicleNo";
                            queryParams.Add("vehicleNo", objData.VehicleNo);
                            whereClause += str3;
                        }
                        // Unlike VehicleNo, TagID is also skipped when it is empty.
                        if (objData.TagID != " " && !string.IsNullOrEmpty(objData.TagID))
                        {
                            str3 = " AND TagID =:tagId";
                            queryParams.Add("tagId", objData.TagID);
                            whereClause += str3;
                        }
                        if (objData.FastagTransactionNumber != "" && objData.FastagTransactionNumber != null)
                        {
                            str3 = " AND FastagTransactionNumber =:fastagTransactionNumber";
                            queryParams.Add("fastagTransactionNumber", objData.FastagTransactionNumber);
                            whereClause += str3;
                        }
                        if (objData.ShiftID != "0" && !string.IsNullOrEmpty(objData.ShiftID))
                        {
                            str3 = " AND ShiftID in(:shiftIds)";
                            queryListParams.Add("shiftIds", ToNumberList(objData.ShiftID));
                            whereClause += str3;
                        }

                        // Zero means no violation filter. Any other integer is written into the
                        // SQL as it is.
                        if (objData.IsViolation != 0)
                        {
                            str3 = " AND IsViolation =" + objData.IsViolation;
                            whereClause += str3;
                        }

                        // Status codes stay as trimmed strings rather than numbers, so "A, B"
                        // binds as ["A", "B"].
                        if (objData.CCHStatus != "" && !string.IsNullOrEmpty(objData.CCHStatus) && objData.CCHStatus != "0")
                        {
                            str3 = " AND CCHStatus IN(:cchStatus)";
                            queryListParams.Add("cchStatus", objData.CCHStatus.Split(',').Select(x => x.Trim()).ToArray());
                            whereClause += str3;
                        }

                        // Only whether AnnualPass is zero matters. Any nonzero value adds the same
                        // fixed condition.
                        if (objData.AnnualPass != 0)
                        {
                            whereClause += " And ATTRIBUTE_13 = 7";
                        }
                        var str4 = $" order by Txnts desc";

                        // AliasToBean maps each result column by its alias onto a
                        // SearchTransactions property of the same name.
                        var quey = nhSession.CreateSQLQuery(qry1 + whereClause + str4).SetResultTransformer(Transformers.AliasToBean<SearchTransactions>());
                        // The dictionaries hold every named parameter except plazaId, which is
                        // bound on its own because its value comes from objData rather than the
                        // filters.
                        SetQueryParameters(quey, queryParams, queryListParams);
                        quey.SetParameter("plazaId", objData.PlazaID);
                        var result2 = quey.List<SearchTransactions>();
                        var searchTxns = result2.ToList();
                        // Copies the numeric lane and image transaction numbers into string
                        // properties with Convert.ToString before serialization.
                        foreach (SearchTransactions item in searchTxns)
                        {
                            item.LTransactionNumber = Convert.ToString(item.LaneTransactionNumber);
                            item.ImgLaneTrxnNo = Convert.ToString(item.ImgLaneTransactionNumber);
                        }
                        _activityData = JsonConvert.SerializeObject(searchTxns);
                    }
                    else if (objloginInfo.ProjectTypeID == 1)
                    {
                        // Both flags must be true. The single & evaluates both operands but gives
                        // the same result as &&. useCustomSp alone falls through to the built
                        // query.
                        if (useCustomSp & useTransactionReportSp)
                        {
                            result = HelperController.ExecuteSp("usp_Fastagtransactions_Custom", spParam);
                            if (result != null && result.Tables.Count > 0)
                            {
                                // The procedure returns its whole result in the first cell of the
                                // first table. A table with no rows throws here, and the catch
                                // handles it.
                                _activityData = result.Tables[0].Rows[0][0].ToString();
                            }
                        }
                        else
                        {
                            string str3, str7, str33 = "";
                            var queryParams = new Dictionary<string, string>();
                            var queryListParams = new Dictionary<string, System.Collections.IEnumerable>();
                            str7 = FastagTransaction.TransactionData;
                            string _fromDate = objData.StartDate + " 00:00:00";
                            string _toDate = objData.EndDate + " 23:59:59";

                            // IsTxntsDate of 1 filters on ftu.Txnts, and any other value filters
                            // on ftu.RVRts. The ORDER BY below uses the same column, so the sort
                            // follows the filtered date.
                            if (objData.IsTxntsDate == 1)
                            {
                                // Plaza and project come from the session and are written into the
                                // SQL text. That is why this branch binds no plazaId parameter.
                                str33 = " WHERE ftu.Txnts  BETWEEN  :fromDate AND :toDate and ftu.PlazaID=" + objloginInfo.PlazaID + " and " + "ftu.ProjectID=" + objloginInfo.ProjectID + " ";
                            }
                            else
                            {
                                str33 = " WHERE ftu.RVRts  BETWEEN  :fromDate AND :toDate and ftu.PlazaID=" + objloginInfo.PlazaID + " and " + "ftu.ProjectID=" + objloginInfo.ProjectID + " ";
                            }
                            queryParams.Add("fromDate", _fromDate);
                            queryParams.Add("toDate", _toDate);

                            if (objData.LaneID != "0" && !string.IsNullOrEmpty(objData.LaneID))
                            {
                                str3 = " AND ftu.LaneID in(:laneIds)";
                                queryListParams.Add("laneIds", ToNumberList(objData.LaneID));
                                str33 += str3;
                            }
                            if (objData.TCSubClassID != "0" && !string.IsNullOrEmpty(objData.TCSubClassID))
                            {
                                str3 = " AND LT.TCSubClassID in(:tcSubClassIds)";
                                queryListParams.Add("tcSubClassIds", ToNumberList(objData.TCSubClassID));
                                str33 += str3;
                            }
                            if (objData.ProcessMode != 7)
                            {
                                if (objData.ProcessMode == 4)
                                {
                                    // In this branch the process mode maps to lt.IsHandheld, with
                                    // the same 4/5 split on PaymentMeansID as the view branch.
                                    str3 = " AND lt.IsHandheld =" + 4 + " AND lt.PaymentMeansID=" + 1;
                                    str33 += str3;
                                }
                                else if (objData.ProcessMode == 5)
                                {
                                    str3 = " AND lt.IsHandheld =" + 4 + " AND lt.PaymentMeansID=" + 10;
                                    str33 += str3;
                                }
                                else
                                {
                                    str3 = " AND lt.IsHandheld =" + objData.ProcessMode;
                                    str33 += str3;
                                }
                            }
                            if (objData.VehicleNo != " " && objData.VehicleNo != null)
                            {
                                // Here the vehicle number is matched against ftu.TMDTagVRN, the
                                // tag against ftu.VehicleTagID and the transaction number against
                                // ftu.Txnid.
                                str3 = " AND ftu.TMDTagVRN =:vehicleNo";
                                queryParams.Add("vehicleNo", objData.VehicleNo);
                                str33 += str3;
                            }
                            if (objData.TagID != " " && !string.IsNullOrEmpty(objData.TagID))
                            {
                                str3 = " AND ftu.VehicleTagID =:tagId";
                                queryParams.Add("tagId", objData.TagID);
                                str33 += str3;
                            }
                            if (objData.FastagTransactionNumber != "" && objData.FastagTransactionNumber != null)
                            {
                                str3 = " AND ftu.Txnid =:fastagTransactionNumber";
                                queryParams.Add("fastagTransactionNumber", objData.FastagTransactionNumber);
                                str33 += str3;
                            }
                            if (objData.ShiftID != "0" && !string.IsNullOrEmpty(objData.ShiftID))
                            {
                                str3 = " AND lt.ShiftID in(:shiftIds)";
                                queryListParams.Add("shiftIds", ToNumberList(objData.ShiftID));
                                str33 += str3;
                            }

                            if (objData.IsViolation != 0)
                            {
                                str3 = " AND lt.IsViolation =" + objData.IsViolation;
                                str33 += str3;
                            }

                            if (objData.CCHStatus != "" && !string.IsNullOrEmpty(objData.CCHStatus) && objData.CCHStatus != "0")
                            {
                                // Status codes are matched against trd.ReasonCode, an alias that
                                // must be defined in the TransactionData SQL.
                                str3 = " AND trd.ReasonCode IN(:cchStatus)";
                                queryListParams.Add("cchStatus", objData.CCHStatus.Split(',').Select(x => x.Trim()).ToArray());
                                str33 += str3;
                            }

                            if (objData.AnnualPass != 0)
                            {
                                // ATTRIBUTE_13 has no table alias, so it must resolve to a single
                                // column in the joined tables of TransactionData.
                                str33 += " And ATTRIBUTE_13 = 7";
                            }

                            var str4 = "";
                            if (objData.IsTxntsDate == 1)
                            {
                                str4 = $" order by ftu.Txnts  desc";
                            }
                            else
                            {
                                str4 = $" order by ftu.RVRts desc";
                            }

                            var quey = nhSession.CreateSQLQuery(str7 + str33 + str4).SetResultTransformer(Transformers.AliasToBean<SearchTransactions>());
                            SetQueryParameters(quey, queryParams, queryListParams);
                            var result2 = quey.List<SearchTransactions>();
                            var searchTxns = result2.ToList();
                            foreach (SearchTransactions item in searchTxns)
                            {
                                item.LTransactionNumber = Convert.ToString(item.LaneTransactionNumber);
                                item.ImgLaneTrxnNo = Convert.ToString(item.ImgLaneTransactionNumber);
                            }
                            _activityData = JsonConvert.SerializeObject(searchTxns);
                        }
                    }
                    // Logged only when no exception occurred, including when no branch ran.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Transaction_Review_Report, "Fastag Transaction Grid Data fetch successfully.", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exception, "Fastag Transaction", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace, 1);
                    // On failure the current value, normally empty, is serialized again, so the
                    // caller receives the JSON text "" (two quote characters) rather than an empty
                    // string.
                    _activityData = JsonConvert.SerializeObject(_activityData);
                }
                finally
                {

                    // Closing here is followed by the using block's Dispose, so the session is
                    // released on both success and failure.
                    nhSession.Close();
                }
            }
            return _activityData;
        }

        /// <summary>
        /// Splits on commas, trims, and parses each part as a long. For example, "2, 5,7" gives [2,
        /// 5, 7]. An empty part, as in "2,,5", throws FormatException.
        /// </summary>
        private static long[] ToNumberList(string values)
        {
            return values.Split(',').Select(x => long.Parse(x.Trim())).ToArray();
        }

        /// <summary>
        /// Scalar values are bound as strings, including the date bounds, so the database converts
        /// them. Each list is bound with SetParameterList, which expands its matching IN(:name)
        /// into one placeholder per element.
        /// </summary>
        private static void SetQueryParameters(IQuery query, Dictionary<string, string> parameters, Dictionary<string, System.Collections.IEnumerable> listParameters)
        {
            foreach (var parameter in parameters)
            {
                query.SetParameter(parameter.Key, parameter.Value);
            }
            foreach (var parameter in listParameters)
            {
                query.SetParameterList(parameter.Key, parameter.Value);
            }
        }

        /// <summary>
        /// Returns a JSON-encoded URL for the front image. It returns "" when LTNumber is "0" or
        /// any step fails. The plaza is taken from the session rather than PlazaId.
        /// </summary>
        [HttpPost]
        public string GetTransactionImageFront(string LTNumber, string LaneId, string ShiftId, string ImgDateTime, int PlazaId)
        {
            List<string> lstFilePathFront = new();
            string fL = "";
            string FtpServerIPFront = "";
            string PlazaShortNameFront = "";
            string ProjectShortNameFront = "";
            LoginInfo objloginInfo = GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");

            using (NHibernate.ISession nhSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    // A value of "0" skips all lookups and returns the empty fL.
                    if (LTNumber != "0")
                    {
                        if (LaneId.Length == 1) { LaneId = "0" + LaneId; }
                        var lstGenParam = nhSession.Query<MGeneralParameters>().Where(x => x.ID == 40).FirstOrDefault();
                        var lstGenParamPath = nhSession.Query<MGeneralParameters>().Where(x => x.ID == 62).FirstOrDefault();
                        var lstFolderName = nhSession.Query<TollXperTTableType>().Where(x => x.TypeID == (int)TollXperTTableTypeList.FolderName).ToList();
                        var lstGenParamImageExtension = nhSession.Query<MGeneralParameters>().Where(x => x.ID == 81).FirstOrDefault();
                        GetPlazaPath plazaPr = HelperController.PlazaPath(objloginInfo.PlazaID);
                        FtpServerIPFront = plazaPr.ServerIPAddress;
                        ProjectShortNameFront = plazaPr.ProjectShortName;
                        PlazaShortNameFront = plazaPr.PlazaShortName;
                        // The front image uses the first folder-name row and the rear uses the
                        // second. The query has no ORDER BY, so which row comes first depends on
                        // the database's row order.
                        string FrontFolderName = lstFolderName[0].ShortDesc;
                        string TotalFiePath = string.Empty;
                        string str1, str2;

                        // An 18-character number holds the lane at characters 2–3 and the shift at
                        // character 4. Any other length moves each position one to the right. A
                        // number shorter than 12 characters throws ArgumentOutOfRangeException,
                        // and the catch leaves fL empty.
                        if (LTNumber.Length == 18)
                        {
                            str2 = LTNumber.Substring(5, 2) + "-" + LTNumber.Substring(7, 2) + "-20" + LTNumber.Substring(9, 2);
                            ShiftId = LTNumber.Substring(4, 1);
                            LaneId = LTNumber.Substring(2, 2);

                        }
                        else
                        {
                            str2 = LTNumber.Substring(6, 2) + "-" + LTNumber.Substring(8, 2) + "-20" + LTNumber.Substring(10, 2);
                            ShiftId = LTNumber.Substring(5, 1);
                            LaneId = LTNumber.Substring(3, 2);
                        }
                        var s = "";
                        var s2 = LTNumber;
                        // Parameter 62 with DefaultValue "1" selects a layout of
                        // folder/yyyy/MM/yyyy-MM-dd/LaneNN/Shift(N)/. Any other value selects
                        // Snap/dd-MM-yyyy/LaneNN/Shift(N)/Image/. The host in both comes from
                        // parameter 40.
                        if (lstGenParamPath.DefaultValue == "1")
                        {
                            // ImgDateTime is parsed with the current culture. The formatted
                            // yyyy-MM-dd string is parsed again to produce the year and month
                            // folders.
                            s = Convert.ToDateTime(ImgDateTime).ToString("yyyy-MM-dd");
                            str1 = $"http://{lstGenParam.DefaultValue}/{ProjectShortNameFront.Trim()}/{PlazaShortNameFront.Trim()}/{FrontFolderName}/{Convert.ToDateTime(s).ToString("yyyy")}/{Convert.ToDateTime(s).ToString("MM")}/{s.Trim()}/Lane{LaneId.Trim()}/Shift({ShiftId.Trim()})/";
                        }
                        else
                        {
                            s = Convert.ToDateTime(ImgDateTime).ToString("dd-MM-yyyy");
                            str1 = $"http://{lstGenParam.DefaultValue}/{ProjectShortNameFront.Trim()}/{PlazaShortNameFront.Trim()}/Snap/{s.Trim()}/Lane{LaneId.Trim()}/Shift({ShiftId.Trim()})/Image/";
                        }
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Transaction_Review_Report, "Transaction Front Image get from path " +str1+ s2, HttpContext.Session.GetString("UserInfo"), "", 1);
                        // The file name is the full LTNumber followed by the first entry of
                        // parameter 81's comma list. A value of ".jpg,.png" would give LTNumber +
                        // ".jpg". Serialization wraps the URL in JSON quotes.
                        fL = JsonConvert.SerializeObject(str1+ s2+(lstGenParamImageExtension.DefaultValue.Split(",")[0]));
                        // Returning from inside try still runs the finally block that closes the
                        // session.
                        return fL;
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged under the report log type, and the method returns
                    // the empty fL.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Transaction_Review_Report, "Failed to get Front Image of Lane Transactions No " + LTNumber + " GetTransactionImageFront()", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);
                }
                finally
                {
                    nhSession.Close();
                }
            }
            return fL;
        }

        /// <summary>
        /// Does the same as GetTransactionImageFront, with four differences. It uses the second
        /// folder-name row. It ends the non-"1" layout in Video/ instead of Image/. It adds "R" to
        /// the file name. It takes the second extension from parameter 81.
        /// </summary>
        [HttpPost]
        public string GetTransactionImageRear(string LTNumber, string LaneId, string ShiftId, string ImgDateTime, int PlazaId)
        {
            List<string> lstFilePathRear = new();
            string fLRear = "";
            string FtpServerIPrear = "";
            string PlazaShortNameRear = "";
            string ProjectShortNameRear = "";
            LoginInfo objloginInfo = GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
            using (NHibernate.ISession nhSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    if (LTNumber != "0")
                    {
                        if (LaneId.Length == 1) { LaneId = "0" + LaneId; }
                        var lstGenParam = nhSession.Query<MGeneralParameters>().Where(x => x.ID == 40).FirstOrDefault();
                        var lstGenParamPath = nhSession.Query<MGeneralParameters>().Where(x => x.ID == 62).FirstOrDefault();
                        var lstFolderName = nhSession.Query<TollXperTTableType>().Where(x => x.TypeID == (int)TollXperTTableTypeList.FolderName).ToList();
                        var lstGenParamImageExtension = nhSession.Query<MGeneralParameters>().Where(x => x.ID == 81).FirstOrDefault();
                        GetPlazaPath plazaPr = HelperController.PlazaPath(objloginInfo.PlazaID);
                        FtpServerIPrear = plazaPr.ServerIPAddress;
                        ProjectShortNameRear = plazaPr.ProjectShortName;
                        PlazaShortNameRear = plazaPr.PlazaShortName;
                        string RearFolderName = lstFolderName[1].ShortDesc;
                        string str2, str3;
                        if (LTNumber.Length == 18)
                        {
                            str3 = LTNumber.Substring(5, 2) + "-" + LTNumber.Substring(7, 2) + "-20" + LTNumber.Substring(9, 2);
                            ShiftId = LTNumber.Substring(4, 1);
                            LaneId = LTNumber.Substring(2, 2);
                        }
                        else
                        {
                            str3 = LTNumber.Substring(6, 2) + "-" + LTNumber.Substring(8, 2) + "-20" + LTNumber.Substring(10, 2);
                            ShiftId = LTNumber.Substring(5, 1);
                            LaneId = LTNumber.Substring(3, 2);
                        }
                        str2 = "";
                        var s3 = LTNumber;
                        var s2 = "";
                        if (lstGenParamPath.DefaultValue == "1")
                        {
                            str2 = Convert.ToDateTime(ImgDateTime).ToString("yyyy-MM-dd");
                            s2 = $"http://{lstGenParam.DefaultValue}/{ProjectShortNameRear.Trim()}/{PlazaShortNameRear.Trim()}/{RearFolderName}/{Convert.ToDateTime(str2).ToString("yyyy")}/{Convert.ToDateTime(str2).ToString("MM")}/{str2.Trim()}/Lane{LaneId.Trim()}/Shift({ShiftId.Trim()})/";
                        }
                        else
                        {
                            str2 = Convert.ToDateTime(ImgDateTime).ToString("dd-MM-yyyy");
                            s2 = $"http://{lstGenParam.DefaultValue}/{ProjectShortNameRear.Trim()}/{PlazaShortNameRear.Trim()}/Snap/{str2.Trim()}/Lane{LaneId.Trim()}/Shift({ShiftId.Trim()})/Video/";
                        }
                        
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Transaction_Review_Report, "Transaction Rear Image get from path " + s2 + s3 + "R", HttpContext.Session.GetString("UserInfo"), "", 1);
                        // The name is LTNumber + "R" + the second entry of parameter 81. If that
                        // parameter has no comma, [1] throws, and the method returns "".
                        fLRear = JsonConvert.SerializeObject(s2 + s3+"R" + (lstGenParamImageExtension.DefaultValue.Split(",")[1]));
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Transaction_Review_Report, "Failed to get Rear Image of Lane Transactions No " + LTNumber + " GetTransactionImageRear()", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);
                }
                finally
                {
                    nhSession.Close();
                }
            }
            return fLRear;
        }

        /// <summary>
        /// Lists the names in an FTP directory with a 1000 ms limit. Every exception is swallowed,
        /// so a failure returns whatever lines were read before it, possibly none.
        /// </summary>
        public static List<string> GetFtpDirectoryContents(string FilePath, string UserName, string UserPassword)
        {
            List<string> ConentList = new List<string>();
            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(FilePath);
                request.Credentials = new NetworkCredential(UserName, UserPassword);
                request.Method = WebRequestMethods.Ftp.ListDirectory;
                // Timeout applies only to synchronous calls. GetResponseWithTimeout enforces it
                // around the asynchronous call below.
                request.Timeout = 1000;
                FtpWebResponse response = (FtpWebResponse)GetResponseWithTimeout(request);
                StreamReader reader = new StreamReader(response.GetResponseStream());
                string line = reader.ReadLine();
                // Reading stops at the end of the stream or at the first empty line, whichever
                // comes first.
                while (!string.IsNullOrEmpty(line))
                {
                    ConentList.Add(line);
                    line = reader.ReadLine();
                }
                reader.Close();
            }
            catch (Exception)
            {
            }
            return ConentList;
        }

        /// <summary>
        /// Wraps the request's Begin/End pair in a Task and waits up to request.Timeout
        /// milliseconds. When time runs out it throws TimeoutException, with the milliseconds
        /// formatted by N0, so 1000 shows as "1,000" in cultures that use a comma separator. If the
        /// request fails, WaitAll throws an AggregateException.
        /// </summary>
        public static WebResponse GetResponseWithTimeout(WebRequest request)
        {
            var t = Task.Factory.FromAsync<WebResponse>(request.BeginGetResponse, request.EndGetResponse, null);
            if (Task.WaitAll(new Task[] { t }, request.Timeout))
            {
                return t.Result;
            }
            else
            {
                throw new System.TimeoutException($"Web request to {request.RequestUri} timed out after {request.Timeout:N0} ms");
            }

        }

        /// <summary>
        /// Downloads the whole resource into memory with the given credentials. Errors from
        /// DownloadData propagate to the caller.
        /// </summary>
        public byte[] GetImgByte(string ftpFilePath, string ftpuser, string ftppass)
        {
            WebClient request = new WebClient();
            request.Credentials = new NetworkCredential(ftpuser, ftppass);
            return request.DownloadData(ftpFilePath);
        }
        /// <summary>
        /// Decodes image bytes into a Bitmap that does not depend on the stream. GDI+ needs the
        /// source stream to stay open for as long as a Bitmap built from it is used, so the copy
        /// made with new Bitmap(src) lets the stream be disposed. Bytes that are not an image make
        /// the Bitmap constructor throw.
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
        /// Returns the extension, including its dot, of a file whose name contains FileName. The
        /// match is a substring test, so "12" also matches "123.jpg", and when several files match,
        /// the last one listed wins. A missing directory returns an empty string.
        /// </summary>
        private string GetImageExtensionByName(string Directory, string FileName)
        {
            string Extension = string.Empty;
            try
            {

                var fileList = new DirectoryInfo(Directory).GetFiles();
                foreach (var file in fileList.Where(x => x.Name.Contains(FileName)))
                {
                    Extension = file.Extension;
                }
            }
            catch
            {

            }
            return Extension;
        }

        /// <summary>
        /// Same download as GetImgByte.
        /// </summary>
        public byte[] GetImgByte2(string ftpFilePath, string ftpuser, string ftppass)
        {
            WebClient request = new WebClient();
            request.Credentials = new NetworkCredential(ftpuser, ftppass);
            return request.DownloadData(ftpFilePath);
        }

        /// <summary>
        /// Loads the image from disk, saves it again in its own RawFormat, and returns the bytes as
        /// base64. The value is returned inside both using blocks, so the image and stream are
        /// disposed after it is produced.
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
                    base64String = System.Convert.ToBase64String(imageBytes);
                    return base64String;
                }
            }
        }


        #region SaveInCaseOfSOLRIVIOByManuallyClose
        /// <summary>
        /// Sets IsSI and SIRemark on the lanetransactionsprocesstime row whose HTransactionNumber
        /// matches, and returns a one-element JSON array with the status. A null remark is stored
        /// as "".
        /// </summary>
        public string UpdateLanetxnprocesstime(string SIRemark, int IsSI, string HTransactionNumber)
        {
            string str = "";
            try
            {
                using (NHibernate.ISession nhSession = NHibernateHelper.OpenSession())
                {
                    var qry = string.Format(@"UPDATE lanetransactionsprocesstime " +
               "  SET IsSI =" + IsSI + ",SIRemark=:siRemark WHERE HTransactionNumber =:hTransactionNumber");
                    // HTransactionNumber is parsed as a decimal, so text that is not a number
                    // throws FormatException and produces the alert response. The updated-row
                    // count is not checked, so a number that matches no row still reports success.
                    int query = nhSession.CreateSQLQuery(qry)
                        .SetParameter("siRemark", SIRemark ?? "")
                        .SetParameter("hTransactionNumber", decimal.Parse(HTransactionNumber))
                        .ExecuteUpdate();
                }
                str = "[{\"status\": \"success\", \"Message\":\" Save successfully.\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exception, "Save successfully.", HttpContext.Session.GetString("UserInfo"), "", 1);
            }
            catch (Exception ex)
            {
                str = "[{\"status\": \"alert\", \"Message\":\"Failed to Save.\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exception, "Failed to Save.", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return str;
        }

        #endregion

        /// <summary>
        /// Only useCustomSp = true does any work. It calls usp_Fastagtransactions_CustomExcel and
        /// returns the first cell of its first table. Otherwise, or after any exception, the result
        /// is whatever was set before, normally an empty string.
        /// </summary>
        public string SearchFastagTransactionCSV(string reportName, List<HelperController.Parameter> spParam, bool useCustomSp = false)
        {
            LoginInfo userInfo = GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
            var result = string.Empty;
            DataSet ds = new DataSet();

            ds = null;
            string connectionString = string.Empty;
            string query = string.Empty;

            try
            {
                if (useCustomSp)
                {
                    ds = HelperController.ExecuteSp("usp_Fastagtransactions_CustomExcel", spParam);
                    if (ds != null && ds.Tables.Count > 0)
                    {
                        result = ds.Tables[0].Rows[0][0].ToString();
                    }
                    // userInfo.LoginID is read here, so a missing session LoginInfo throws. The
                    // catch below swallows it, and the result stays as it was.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Transaction_Review_Report, "Transaction Review Report", userInfo.LoginID, "Converted data into json format", 1);
                }
            }
            catch (Exception ex)
            {
                var _errkmsg = ex.Message + ex.StackTrace;
            }
            return result;
        }
    }
}
