/*
 * Serves a review page for manual lane transactions, plus the POST endpoints behind it. Index
 * loads two general-parameter rows into the view. ManualTransaction builds a filtered query over
 * the vw_ihmclmanualtxn view for the session's plaza and project, and returns the rows as JSON.
 * The two image actions turn a lane transaction number into a front or rear image URL. Plaza,
 * project and user come from the LoginInfo object in the HTTP session. Configuration reaches the
 * image actions through static fields that ManualTransaction refills on every call.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using NHibernate;
using NHibernate.Util;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.FasTag;
using RalleLor.TMS.CommonLibrary.Helper;
using RalleLor.TMS.CommonLibrary.Validation;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ISession = NHibernate.ISession;

namespace RalleLor.TMS.Web.Areas.FasTag.Controllers
{
    using CommonLibrary = RalleLor.TMS.CommonLibrary.CommonLibrary;

    /// <summary>
    /// Index returns an action result; the other three actions return JSON text as plain strings.
    /// Each action opens its own NHibernate session.
    /// </summary>
    public class ReviewManualTransactionController : Controller
    {
        /// <summary>
        /// These fields are static, so every request and every user sees the values last loaded by
        /// any call. The image actions read lstFolderName, lstGenParamPath,
        /// lstGenParam, lstGenPublicParam and lstGenParamImageExtension, so ManualTransaction must
        /// run first. If it has not, lstFolderName[0] throws, the exception is caught, and the image
        /// action returns an empty string.
        /// </summary>
        public static MGeneralParameters lstGenParam = new MGeneralParameters();
        public static MGeneralParameters lstGenParamPath = new MGeneralParameters();
        public static MGeneralParameters lstGenParamImageExtension = new MGeneralParameters();
        /// <summary>
        /// Set by Index from the general-parameter row with ID 83 and passed to the view through
        /// ViewBag.
        /// </summary>
        public static List<MGeneralParameters> lstGenParamSOLRIVIOManual = new List<MGeneralParameters>();
        public static List<TollXperTTableType> lstFolderName = new List<TollXperTTableType>();
        /// <summary>
        /// Holds the GetPlazaPath rows for the plaza of whichever user last ran ManualTransaction.
        /// </summary>
        public static List<GetPlazaPath> lstPlazaPr = new List<GetPlazaPath>();
        public static MGeneralParameters lstGenPublicParam = new MGeneralParameters();
        /// <summary>
        /// Set by Index from the row with ID 105; only its Active flag reaches the view.
        /// </summary>
        public static MGeneralParameters autoAuditapiURL = new MGeneralParameters();

        /// <summary>
        /// Builds the page result through OpenPage first. Then, only when a LoginInfo is in the
        /// session, it reads rows 83 and 105 into ViewBag. If row 105 is absent, FirstOrDefault
        /// yields null and reading Active throws; nothing in this action catches it.
        /// </summary>
        public IActionResult Index()
        {

            LoginInfo LInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var resultOpenPage = new HelperController().OpenPage(View(), LInfo, Request.Path.ToString());

            using (ISession session = NHibernateHelper.OpenSession())
            {
                if(LInfo != null)
                {
                    lstGenParamSOLRIVIOManual = session.Query<MGeneralParameters>().Where(x => x.ID == 83).ToList();
                    autoAuditapiURL = session.Query<MGeneralParameters>().Where(x => x.ID == 105).FirstOrDefault();
                    ViewBag.generalParameters = lstGenParamSOLRIVIOManual;
                    ViewBag.autoAuditactive = autoAuditapiURL.Active;
                }


            }

            // Stores the LoginInfo read at the top back under the same session key, unchanged.
            HttpContext.Session.SetObjectAsJson("LoginInfo", LInfo);

            CommonLibrary.WriteLog(CommonLibrary.LogType.PageLoad, "Manual Transaction", HttpContext.Session.GetString("UserInfo"), "", 1);
            return resultOpenPage;
        }

        [HttpPost]
        public string ManualTransaction(TransactionFilter objData)
        {
            string resultJson = "";
            using (NHibernate.ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo LInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // Each row is fetched by ID with FirstOrDefault. A missing row leaves its
                    // static field null, and the image actions then fail inside their own catch.
                    lstGenParam = session.Query<MGeneralParameters>().Where(x => x.ID == 40).FirstOrDefault();
                    lstGenPublicParam = session.Query<MGeneralParameters>().Where(x => x.ID == 85).FirstOrDefault();
                    lstGenParamPath = session.Query<MGeneralParameters>().Where(x => x.ID == 62).FirstOrDefault();
                    lstFolderName = session.Query<TollXperTTableType>().Where(x => x.TypeID == (int)TollXperTTableTypeList.FolderName).ToList();
                    lstGenParamImageExtension = session.Query<MGeneralParameters>().Where(x => x.ID == 81).FirstOrDefault();
                    // LoginInfo must be present. A null session value throws here and lands in the
                    // catch, after the static fields above have already been replaced.
                    string path = string.Format(Queries.GetPlazaPath.SQlQuery,LInfo.PlazaID);
                    // The stored ping result later decides whether image URLs use the host from
                    // row 85 or the one from row 40.
                    Config.Pinstatus = HelperController.PingMethod(lstGenPublicParam.DefaultValue);
                    // AliasToBean fills GetPlazaPath by matching each column alias to a property
                    // name, so the SQL aliases must match those names.
                    IQuery queryPath = session.CreateSQLQuery(path).SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<GetPlazaPath>());
                    var resultPath = queryPath.List<GetPlazaPath>();
                    lstPlazaPr = resultPath.ToList();
                    // Both project types read the same view and accept the same optional filters.
                    // Type 1 also adds fixed conditions on ProcessMode, PaymentMeansID, IsSI and
                    // IsAuditorAccepted.
                    if (LInfo.ProjectTypeID == 2)
                    {
                        string strQuery = " SELECT * from vw_ihmclmanualtxn ";
                        // The two dates become whole-day bounds. With StartDate equal to EndDate,
                        // the range runs from 00:00:00 to 23:59:59 of that one day, inclusive. The
                        // values are bound as strings, so the database must accept their date
                        // format.
                        var startDateTime = objData.StartDate + " 00:00:00";
                        var endDateTime = objData.EndDate + " 23:59:59";
                        var parameters = new Dictionary<string, object> { { "startDate", startDateTime }, { "endDate", endDateTime } };
                        // PlazaID and ProjectID come from the session LoginInfo. Each filter below
                        // adds its condition and its named parameter together.
                        string strWhere = " WHERE Txnts  BETWEEN :startDate AND :endDate AND PlazaID = " + LInfo.PlazaID + " AND ProjectID = " + LInfo.ProjectID + "";

                        // "0" or empty means all lanes. Otherwise a list such as "1, 2" is bound
                        // as the IN list ["1","2"].
                        if (objData.LaneID != "0" && !string.IsNullOrEmpty(objData.LaneID))

                        {
                            strWhere += " AND LaneID in(:laneIds)";
                            parameters["laneIds"] = SplitValues(objData.LaneID);
                        }
                        if (objData.TCSubClassID != "0" && !string.IsNullOrEmpty(objData.TCSubClassID))
                        {
                            strWhere += " AND TCSubClassID in(:tcSubClassIds)";
                            parameters["tcSubClassIds"] = SplitValues(objData.TCSubClassID);
                        }
                        // The filter is skipped only when VehicleNo is null or a single space. An
                        // empty string still adds the condition with an empty value.
                        if (objData.VehicleNo != " " && objData.VehicleNo != null)
                        {
                            strWhere += " AND VehicleNo =:vehicleNo";
                            parameters["vehicleNo"] = objData.VehicleNo;
                        }
                        // Skipped when TagID is null, empty or a single space.
                        if (objData.TagID != " " && !string.IsNullOrEmpty(objData.TagID))
                        {
                            strWhere += " AND TagID =:tagId";
                            parameters["tagId"] = objData.TagID;
                        }
                        // Skipped only when null or empty, so a value of one space is still
                        // searched for.
                        if (objData.FastagTransactionNumber != "" && objData.FastagTransactionNumber != null)
                        {
                            strWhere += " AND FastagTransactionNumber =:fastagTransactionNumber";
                            parameters["fastagTransactionNumber"] = objData.FastagTransactionNumber;
                        }
                        if (objData.ShiftID != "0" && !string.IsNullOrEmpty(objData.ShiftID))
                        {
                            strWhere += " AND ShiftID in(:shiftIds)";
                            parameters["shiftIds"] = SplitValues(objData.ShiftID);
                        }
                        // Auditor IDs are split without trimming, unlike SplitValues, so "5, 6"
                        // binds "5" and " 6".
                        if (objData.SIAuditor != "0" && !string.IsNullOrEmpty(objData.SIAuditor))
                        {
                            strWhere += " and siaudituserid in(:siAuditors)";
                            parameters["siAuditors"] = objData.SIAuditor.Split(",");
                        }
                        // SIAuditStatus and ManualAudited each add their own IsSI condition, and
                        // the two are ANDed. SIAuditStatus 1 with ManualAudited 2 narrows the
                        // result to 'Rejected'. SIAuditStatus 2 with ManualAudited 1 asks for
                        // 'AutoAudited' and 'Accepted' at once, which returns no rows. Values
                        // other than 1 or 2 add nothing.
                        if (objData.SIAuditStatus == 1)
                        {
                            strWhere += " AND IsSI in ('Accepted', 'Rejected')";
                        }
                        else if (objData.SIAuditStatus == 2)
                        {
                            strWhere += " AND IsSI ='AutoAudited'";
                        }
                        if (objData.ManualAudited == 1)
                        {
                            strWhere += " AND IsSI = 'Accepted'";
                        }
                        else if (objData.ManualAudited == 2)
                        {
                            strWhere += " AND IsSI ='Rejected'";
                        }
                        // Any nonzero AnnualPass adds the same fixed ATTRIBUTE_13 condition.
                        if (objData.AnnualPass != 0)
                        {
                            strWhere += " And ATTRIBUTE_13 = 7";
                        }
                        string strOrderBy = string.Format(" order by Txnts desc");

                        // AliasToBean maps each view column onto the SearchTransactions property
                        // of the same name.
                        IQuery query = session.CreateSQLQuery(strQuery + strWhere + strOrderBy).SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<SearchTransactions>());
                        // Binding has to happen after the SQL text is complete, because every key
                        // in the dictionary must appear as a :name in that text.
                        SetParameters(query, parameters);
                        var result = query.List<SearchTransactions>();
                        var Saresult = result.ToList();
                        // Copies the two lane transaction numbers into their string properties
                        // before serializing, so the client receives them as text.
                        foreach (var data in Saresult)
                        {
                            data.LTransactionNumber = Convert.ToString(data.LaneTransactionNumber);
                            data.ImgLaneTrxnNo = Convert.ToString(data.ImgLaneTransactionNumber);
                        }
                        resultJson = Newtonsoft.Json.JsonConvert.SerializeObject(Saresult);
                    }
                    else if (LInfo.ProjectTypeID == 1)
                    {
                        // Follows the same steps as the type 2 branch; only the opening WHERE
                        // clause differs. A change to any filter there needs the same change here.
                        string strQuery = " SELECT * from vw_ihmclmanualtxn ";
                        var startDateTime = objData.StartDate + " 00:00:00";
                        var endDateTime = objData.EndDate + " 23:59:59";
                        var parameters = new Dictionary<string, object> { { "startDate", startDateTime }, { "endDate", endDateTime } };
                        // The fixed type 1 conditions come right after the date, plaza and project
                        // bounds, before any optional filter.
                        string strWhere = string.Format(" WHERE Txnts  BETWEEN :startDate AND :endDate AND PlazaID = " + LInfo.PlazaID + "  AND ProjectID = " + LInfo.ProjectID + " AND ProcessMode = 4 AND PaymentMeansID = 10 AND IsSI !='Pending' AND IsAuditorAccepted!='UnAudited'");

                        if (objData.LaneID != "0" && !string.IsNullOrEmpty(objData.LaneID))

                        {
                            strWhere += " AND LaneID in(:laneIds)";
                            parameters["laneIds"] = SplitValues(objData.LaneID);
                        }
                        if (objData.TCSubClassID != "0" && !string.IsNullOrEmpty(objData.TCSubClassID))
                        {
                            strWhere += " AND TCSubClassID in(:tcSubClassIds)";
                            parameters["tcSubClassIds"] = SplitValues(objData.TCSubClassID);
                        }
                        if (objData.VehicleNo != " " && objData.VehicleNo != null)
                        {
                            strWhere += " AND VehicleNo =:vehicleNo";
                            parameters["vehicleNo"] = objData.VehicleNo;
                        }
                        if (objData.TagID != " " && !string.IsNullOrEmpty(objData.TagID))
                        {
                            strWhere += " AND TagID =:tagId";
                            parameters["tagId"] = objData.TagID;
                        }
                        if (objData.FastagTransactionNumber != "" && objData.FastagTransactionNumber != null)
                        {
                            strWhere += " AND FastagTransactionNumber =:fastagTransactionNumber";
                            parameters["fastagTransactionNumber"] = objData.FastagTransactionNumber;
                        }
                        if (objData.ShiftID != "0" && !string.IsNullOrEmpty(objData.ShiftID))
                        {
                            strWhere += " AND ShiftID in(:shiftIds)";
                            parameters["shiftIds"] = SplitValues(objData.ShiftID);
                        }
                        if (objData.SIAuditor != "0" && !string.IsNullOrEmpty(objData.SIAuditor))
                        {
                            strWhere += " and siaudituserid in(:siAuditors)";
                            parameters["siAuditors"] = objData.SIAuditor.Split(",");
                        }
                        if (objData.SIAuditStatus == 1)
                        {
                            strWhere += " AND IsSI in ('Accepted', 'Rejected')";
                        }
                        else if (objData.SIAuditStatus == 2)
                        {
                            strWhere += " AND IsSI ='AutoAudited'";
                        }
                        if (objData.ManualAudited == 1)
                        {
                            strWhere += " AND IsSI = 'Accepted'";
                        }
                        else if (objData.ManualAudited == 2)
                        {
                            strWhere += " AND IsSI ='Rejected'";
                        }
                        if (objData.AnnualPass != 0)
                        {
                            strWhere += " And ATTRIBUTE_13 = 7";
                        }
                        string strOrderBy = string.Format(" order by Txnts desc");

                        IQuery query = session.CreateSQLQuery(strQuery + strWhere + strOrderBy).SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<SearchTransactions>());
                        SetParameters(query, parameters);
                        var result = query.List<SearchTransactions>();
                        var Saresult = result.ToList();
                        foreach (var data in Saresult)
                        {
                            data.LTransactionNumber = Convert.ToString(data.LaneTransactionNumber);
                            data.ImgLaneTrxnNo = Convert.ToString(data.ImgLaneTransactionNumber);
                        }
                        resultJson = Newtonsoft.Json.JsonConvert.SerializeObject(Saresult);
                    }
                    // Logged only when no exception occurred, including the case where neither
                    // project type matched.
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Info, "Manual Transaction Grid Data fetch successfully.", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Exception, "Manual Transaction", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace, 1);
                    // Serializing the empty string sends the JSON text "" so the client still
                    // receives valid JSON.
                    resultJson = Newtonsoft.Json.JsonConvert.SerializeObject(resultJson);
                }
                finally
                {
                    // Closes the session explicitly before the using block disposes it.
                    session.Close();
                }
            }
            return resultJson;
        }

        /// <summary>
        /// Splits on commas and trims each piece, so " 3 ,4" gives ["3","4"]. Empty pieces are
        /// kept: "3," gives ["3",""].
        /// </summary>
        private static string[] SplitValues(string value)
        {
            return value.Split(',').Select(x => x.Trim()).ToArray();
        }

        /// <summary>
        /// Binds each entry by name. A string[] is bound with SetParameterList, so the :name inside
        /// in(...) expands to one placeholder per element. Any other value is bound as a single
        /// parameter.
        /// </summary>
        private static void SetParameters(IQuery query, Dictionary<string, object> parameters)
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
        /// Builds the front-image URL for a lane transaction and returns it as a JSON string. It
        /// returns "" when LTNumber is "0" or any step throws. The folder comes from the first
        /// FolderName row. The file name is LTNumber plus the first entry of row 81's
        /// comma-separated DefaultValue.
        /// </summary>
        [HttpPost]
        public string GetSOLRIVIOManualImageFront(string LTNumber, string LaneId, string ShiftId, string ImgDateTime, int PlazaId)
        {

            string str = "";
            string ServerIPAddress = "";
            string ShortName = "";
            string PlazaShortName = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    if (LTNumber != "0")
                    {
                        // Pads a one-digit lane to two digits, for example "7" becomes "07".
                        if (LaneId.Length == 1)
                        {
                            LaneId = "0" + LaneId;
                        }
                        // Plaza server and short names are looked up for the plaza in the
                        // session's LoginInfo.
                        GetPlazaPath plazaPr = HelperController.PlazaPath(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo").PlazaID);
                        ServerIPAddress = plazaPr.ServerIPAddress;
                        ShortName = plazaPr.ProjectShortName;
                        PlazaShortName = plazaPr.PlazaShortName;
                        var strPath = lstFolderName[0].ShortDesc;
                        var startNo = string.Empty;
                        // Lane and shift are read out of LTNumber itself and replace the posted
                        // values. For an 18-character number such as AB0731224250000001, LaneId
                        // becomes "07" (index 2, length 2) and ShiftId becomes "3" (index 4).
                        if (LTNumber.Length == 18)
                        {

                            startNo = LTNumber.Substring(5, 2) + "-" + LTNumber.Substring(7, 2) + "-20" + LTNumber.Substring(9, 2);
                            ShiftId = LTNumber.Substring(4, 1);
                            LaneId = LTNumber.Substring(2, 2);


                        }
                        else
                        {
                            // Any other length reads one position later: lane at index 3 and shift
                            // at index 5. The substring at index 10 needs at least 12 characters;
                            // shorter input throws, and the action returns "".
                            var startdate = LTNumber.Substring(6, 2) + "-" + LTNumber.Substring(8, 2) + "-20" + LTNumber.Substring(10, 2);
                            ShiftId = LTNumber.Substring(5, 1);
                            LaneId = LTNumber.Substring(3, 2);
                        };
                        string date = "";
                        string trannum = LTNumber;
                        string imgpath = string.Empty;
                        // Row 62 set to "1" selects the dated-folder layout:
                        // host/project/plaza/folder/yyyy/MM/yyyy-MM-dd/LaneNN/Shift(n)/.
                        // ImgDateTime must parse as a date here too.
                        if (lstGenParamPath.DefaultValue == "1")
                        {
                            date = Convert.ToDateTime(ImgDateTime).ToString("yyyy-MM-dd");
                            // The host is row 85's value when the stored ping result is true, and
                            // row 40's value otherwise.
                            if (Config.Pinstatus)
                            {
                                imgpath = string.Format("http://{0}/{1}/{2}/{3}/{4}/{5}/{6}/Lane{7}/Shift({8})/", lstGenPublicParam.DefaultValue, ShortName.Trim(), PlazaShortName.Trim(), strPath, Convert.ToDateTime(date).ToString("yyyy"), Convert.ToDateTime(date).ToString("MM"), date.Trim(), LaneId.Trim(), ShiftId.Trim());
                            }
                            else
                            {
                                imgpath = string.Format("http://{0}/{1}/{2}/{3}/{4}/{5}/{6}/Lane{7}/Shift({8})/", lstGenParam.DefaultValue, ShortName.Trim(), PlazaShortName.Trim(), strPath, Convert.ToDateTime(date).ToString("yyyy"), Convert.ToDateTime(date).ToString("MM"), date.Trim(), LaneId.Trim(), ShiftId.Trim());
                            }
                        }
                        else
                        {
                            // The other layout puts ImgDateTime into the path as dd-MM-yyyy. It
                            // must parse as a date, or this line throws.
                            date = Convert.ToDateTime(ImgDateTime).ToString("dd-MM-yyyy");
                            if (Config.Pinstatus)
                            {
                                // In this layout the URL ends in
                                // Snap/dd-MM-yyyy/LaneNN/Shift(n)/Image/ under the chosen host.
                                imgpath = string.Format("http://{6}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Image/", ServerIPAddress.Trim(), ShortName.Trim(), PlazaShortName.Trim(), date.Trim(), LaneId.Trim(), ShiftId.Trim(), lstGenPublicParam.DefaultValue);

                            }
                            else
                            {
                                imgpath = string.Format("http://{6}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Image/", ServerIPAddress.Trim(), ShortName.Trim(), PlazaShortName.Trim(), date.Trim(), LaneId.Trim(), ShiftId.Trim(), lstGenParam.DefaultValue);

                            }
                        }

                        CommonLibrary.WriteLog(CommonLibrary.LogType.Info, "Transaction Front Image get from path " + imgpath + trannum + "", HttpContext.Session.GetString("UserInfo"), "", 1);
                        // The result joins the folder URL, then LTNumber, then the first extension
                        // in the list. Serializing wraps it as a JSON string.
                        str = Newtonsoft.Json.JsonConvert.SerializeObject(imgpath + trannum + lstGenParamImageExtension.DefaultValue.Split(",")[0]);

                    }
                }
                catch (Exception ex)
                {
                    // Failures are logged at Info level and leave str as "", so the client gets an
                    // empty result instead of an error.
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Info, "Failed to get Front Image of Lane Transactions No " + LTNumber + " GetTransactionImageFront()", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);
                }
                finally
                {
                    session.Close();
                }
                return str;
            }
        }

        /// <summary>
        /// Mirrors the front action with three differences. It uses the second FolderName row, the
        /// non-"1" layout ends in /Video/ instead of /Image/, and the file name is LTNumber plus
        /// "R" plus the second extension in row 81. With fewer than two folder rows or fewer than
        /// two extensions, indexing throws and "" is returned.
        /// </summary>
        [HttpPost]
        public string GetSOLRIVIOManualImageRear(string LTNumber, string LaneId, string ShiftId, string ImgDateTime, int PlazaId)
        {

            string str = "";
            string ServerIPAddress = "";
            string ShortName = "";
            string PlazaShortName = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    if (LTNumber != "0")
                    {
                        if (LaneId.Length == 1)
                        {
                            LaneId = "0" + LaneId;
                        }
                        GetPlazaPath plazaPr = HelperController.PlazaPath(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo").PlazaID);
                        ServerIPAddress = plazaPr.ServerIPAddress;
                        ShortName = plazaPr.ProjectShortName;
                        PlazaShortName = plazaPr.PlazaShortName;
                        var strPath = lstFolderName[1].ShortDesc;
                        var startNo = string.Empty;
                        // Uses the same position rules as the front action: lane and shift from
                        // fixed offsets, shifted by one for lengths other than 18.
                        if (LTNumber.Length == 18)
                        {
                            startNo = LTNumber.Substring(5, 2) + "-" + LTNumber.Substring(7, 2) + "-20" + LTNumber.Substring(9, 2);
                            ShiftId = LTNumber.Substring(4, 1);
                            LaneId = LTNumber.Substring(2, 2);

                        }
                        else
                        {
                            var startdate = LTNumber.Substring(6, 2) + "-" + LTNumber.Substring(8, 2) + "-20" + LTNumber.Substring(10, 2);
                            ShiftId = LTNumber.Substring(5, 1);
                            LaneId = LTNumber.Substring(3, 2);

                        };
                        string date = "";
                        string trannum = LTNumber;
                        string imgpath = string.Empty;
                        // Layout choice and host choice follow the same rules as in the front
                        // action; only the trailing folder differs.
                        if (lstGenParamPath.DefaultValue == "1")
                        {
                            date = Convert.ToDateTime(ImgDateTime).ToString("yyyy-MM-dd");

                            if (Config.Pinstatus)
                            {
                                imgpath = string.Format("http://{0}/{1}/{2}/{3}/{4}/{5}/{6}/Lane{7}/Shift({8})/", lstGenPublicParam.DefaultValue, ShortName.Trim(), PlazaShortName.Trim(), strPath, Convert.ToDateTime(date).ToString("yyyy"), Convert.ToDateTime(date).ToString("MM"), date.Trim(), LaneId.Trim(), ShiftId.Trim());
                            }
                            else
                            {
                                imgpath = string.Format("http://{0}/{1}/{2}/{3}/{4}/{5}/{6}/Lane{7}/Shift({8})/", lstGenParam.DefaultValue, ShortName.Trim(), PlazaShortName.Trim(), strPath, Convert.ToDateTime(date).ToString("yyyy"), Convert.ToDateTime(date).ToString("MM"), date.Trim(), LaneId.Trim(), ShiftId.Trim());
                            }
                        }
                        else
                        {
                            date = Convert.ToDateTime(ImgDateTime).ToString("dd-MM-yyyy");
                            if (Config.Pinstatus)
                            {
                                imgpath = string.Format("http://{6}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Video/", ServerIPAddress.Trim(), ShortName.Trim(), PlazaShortName.Trim(), date.Trim(), LaneId.Trim(), ShiftId.Trim(), lstGenPublicParam.DefaultValue);
                            }
                            else
                            {
                                imgpath = string.Format("http://{6}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Video/", ServerIPAddress.Trim(), ShortName.Trim(), PlazaShortName.Trim(), date.Trim(), LaneId.Trim(), ShiftId.Trim(), lstGenParam.DefaultValue);
                            }
                        }



                        CommonLibrary.WriteLog(CommonLibrary.LogType.Info, "Transaction Rear Image get from path " + imgpath + trannum + "R", HttpContext.Session.GetString("UserInfo"), "", 1);
                        // For example, with the extension list ".jpg,.png" and the number
                        // AB0731224250000001, the file part is AB0731224250000001R.png.
                        str = Newtonsoft.Json.JsonConvert.SerializeObject(imgpath + trannum + "R" + lstGenParamImageExtension.DefaultValue.Split(",")[1]);

                    }
                }
                catch (Exception ex)
                {
                    // As in the front action, any failure is logged at Info level and the action
                    // returns "".
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Info, "Failed to get Rear Image of Lane Transactions No " + LTNumber + " GetTransactionImageRear()", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace, 1);
                }
                finally
                {
                    session.Close();
                }
                return str;
            }
        }
    }
}
