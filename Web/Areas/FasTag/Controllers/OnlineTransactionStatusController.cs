/*
 * Lets a logged-in plaza user list online tag transaction records and check a single transaction
 * against an external service. SearchTransaction queries either a live or an archive query from
 * QueryFile, limited to the session's plaza and project. FindOnlineTransactionResult posts a
 * comma-separated request to a URL held in general parameters. It parses the XML reply through
 * clsRespTagDetails into static fields and reads them back into a one-item JSON list; parse and
 * read run under one lock because those fields are shared by all requests. GetBlacklistRequestData
 * returns the first cell produced by a stored procedure.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Transform;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.FasTag;
using RalleLor.TMS.CommonLibrary.Validation;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Xml.Linq;
using ISession = NHibernate.ISession;

namespace RalleLor.TMS.Web.Areas.FasTag.Controllers
{
    public class OnlineTransactionStatusController : Controller
    {
        /// <summary>
        /// Serializes the parse into clsRespTagDetails' static fields together with the reads that
        /// follow, so one request cannot overwrite values another request is still copying out.
        /// </summary>
        private static readonly object TxnParseLock = new object();

        /// <summary>
        /// Parses a reply XML into a ResTagDetails first and copies the values into its static
        /// fields only after the whole walk has succeeded.
        /// </summary>
        public class clsRespTagDetails
        {
            /// <summary>
            /// Static, so shared by every request and holding the last successfully parsed values
            /// until the next successful parse overwrites them; read them under TxnParseLock.
            /// </summary>
            public static string TAGID = "";
            public static string REGNUMBER = "";
            public static string TID = "";
            public static string VEHICLECLASS = "";
            public static string TAGSTATUS = "";
            public static string EXCCODE = "";
            public static string COMVEHICLE = "";
            /// <summary>
            /// T_ fields come from a Status element and T1_ fields from a TxnList element nested
            /// inside a Status.
            /// </summary>
            public static string T_errCode = "";
            public static string T_laneId = "";
            public static string T_plazaId = "";
            public static string T_result = "";
            public static string T_settleDate = "";
            public static string T_txnDate = "";
            public static string T_txnID = "";
            public static string T1_errCode = "";
            public static string T1_txnReaderTime = "";
            public static string T1_txnReceivedTime = "";
            public static string T1_txnStatus = "";
            public static string T1_txnType = "";

            /// <summary>
            /// Walks Head, then Txn, then Resp, then Vehicle, then VehicleDetails; each level runs
            /// only if the earlier ones were found, and the vehicle levels run only when Resp's
            /// respCode is 0. Returns true only when the details were copied into the static
            /// fields; a missing level, a non-zero code or any exception yields false.
            /// </summary>
            public static bool SaveRespTagDetails(string Result)
            {
                ResTagDetails data = new ResTagDetails();
                bool flag = true;
                bool flagsend = false;
                string missingtag = "";
                bool result = false;
                try
                {
                    // Malformed XML throws here and the empty catch turns it into a false result.
                    MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(Result));
                    var mainElement = XElement.Load(stream);
                    var Head = mainElement.Element("Head");
                    if (Head != null)
                    {
                        // Head attributes are recorded but never affect the result; only the
                        // presence of the element is checked.
                        data.h_msgid = (string)Head.Attribute("msgId");
                        data.h_orgId = (string)Head.Attribute("orgId");
                        data.h_ts = (string)Head.Attribute("ts");

                    }
                    else { flag = false; missingtag = "Head"; }

                    if (flag)
                    {
                        var Txn = mainElement.Element("Txn");
                        if (Txn != null)
                        {
                            data.t_id = (string)Txn.Attribute("id");
                            data.t_ts = (string)Txn.Attribute("ts");
                            data.t_type = (string)Txn.Attribute("type");
                        }
                        else { flag = false; missingtag = "Txn"; }
                    }
                    if (flag)
                    {
                        // Takes the first Resp found anywhere below any Txn element, not only a
                        // direct child.
                        var Resp = mainElement.Elements("Txn").Descendants("Resp").FirstOrDefault();
                        if (Resp != null)
                        {
                            data.r_respCode = (string)Resp.Attribute("respCode");
                            data.r_result = (string)Resp.Attribute("result");
                            // Convert.ToInt32 turns a missing respCode (null) into 0, so an absent
                            // code counts as success; a non-numeric code throws and the method
                            // returns false.
                            if (Convert.ToInt32(data.r_respCode).Equals(0))
                            {
                                flagsend = true;
                            }
                        }
                        else { flag = false; missingtag = "Resp"; }
                    }
                    if (flag && flagsend)
                    {
                        var Vehicle = mainElement.Elements("Txn").Elements("Resp").Descendants("Vehicle").FirstOrDefault();
                        if (Vehicle != null && flag)
                        {
                            data.v_errCode = (string)Vehicle.Attribute("errCode");
                        }
                        else { flag = false; missingtag = "Vehicle"; }
                    }
                    if (flag && flagsend)
                    {
                        // The Vehicle errCode follows the same rule: missing means 0, non-numeric
                        // throws. A non-zero code leaves result false and the static fields
                        // untouched.
                        if (Convert.ToInt32(data.v_errCode).Equals(0))
                        {
                            // With no VehicleDetails or Detail elements the loop does nothing, and
                            // the empty-string defaults of ResTagDetails are then copied, still
                            // giving true.
                            IEnumerable<XElement> VehicleDetails = mainElement.Elements("Txn").Elements("Resp").Descendants("Vehicle").Descendants("VehicleDetails");
                            if (VehicleDetails != null && flag)
                            {
                                foreach (XElement VehicleDetailss in VehicleDetails.Elements("Detail"))
                                {
                                    // Names are compared in upper case, so "tagId" and "TAGID"
                                    // both match. A Detail lacking a name or value attribute
                                    // throws, and the method returns false. If a name repeats, its
                                    // last value is kept.
                                    if (VehicleDetailss.Attribute("name").Value.ToString().ToUpper().Equals("TAGID") && flag)
                                    {
                                        data.v_tagId = VehicleDetailss.Attribute("value").Value;
                                    }
                                    if (VehicleDetailss.Attribute("name").Value.ToString().ToUpper().Equals("TID") && flag)
                                    {
                                        data.v_TID = VehicleDetailss.Attribute("value").Value;
                                    }
                                    if (VehicleDetailss.Attribute("name").Value.ToString().ToUpper().Equals("VEHICLECLASS") && flag)
                                    {
                                        data.v_VEHICLECLASS  = VehicleDetailss.Attribute("value").Value;
                                    }
                                    if (VehicleDetailss.Attribute("name").Value.ToString().ToUpper().Equals("REGNUMBER") && flag)
                                    {
                                        data.v_REGNUMBER= VehicleDetailss.Attribute("value").Value;
                                    }

                                    if (VehicleDetailss.Attribute("name").Value.ToString().ToUpper().Equals("COMVEHICLE") && flag)
                                    {
                                        data.v_COMVEHICLE = VehicleDetailss.Attribute("value").Value;
                                    }
                                    if (VehicleDetailss.Attribute("name").Value.ToString().ToUpper().Equals("EXCCODE") && flag)
                                    {
                                        data.v_EXCCode = VehicleDetailss.Attribute("value").Value;
                                    }
                                    if (VehicleDetailss.Attribute("name").Value.ToString().ToUpper().Equals("TAGSTATUS") && flag)
                                    {
                                        data.v_TAGSTATUS = VehicleDetailss.Attribute("value").Value;
                                    }


                                }
                                // Reached only after the loop has finished, so the static fields
                                // change only when the whole document has been read.
                                result = SaveRespTagDetails(data, Result);

                            }
                            else { flag = false; missingtag = "VehicleDetails"; }
                        }
                    }
                }
                catch (Exception ex)
                {
                }
                return result;
            }


            /// <summary>
            /// Copies the trimmed vehicle values into the static fields; Result is not used. A null
            /// value throws partway through, leaving the fields assigned before it already updated,
            /// and the method returns false.
            /// </summary>
            public static bool SaveRespTagDetails(ResTagDetails exep, string Result)
            {
                try
                {
                    TAGID = exep.v_tagId.Trim();
                    REGNUMBER = exep.v_REGNUMBER.Trim();
                    TID = exep.v_TID.Trim();
                    VEHICLECLASS = exep.v_VEHICLECLASS.Trim();
                    TAGSTATUS = exep.v_TAGSTATUS.Trim();
                    EXCCODE = exep.v_EXCCode.Trim();
                    COMVEHICLE = exep.v_COMVEHICLE.Trim();
                    return true;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }

            /// <summary>
            /// Same Head, Txn and Resp walk as the vehicle parser, but the detail level is
            /// TxnStatusReqList with Status and nested TxnList elements;
            /// FindOnlineTransactionResult uses this parser.
            /// </summary>
            public static bool SaveRespTagDetails_TXn(string Result)
            {
                ResTagDetails data = new ResTagDetails();
                bool flag = true;
                bool flagsend = false;
                string missingtag = "";
                bool result = false;
                try
                {
                    MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(Result));
                    var mainElement = XElement.Load(stream);
                    var Head = mainElement.Element("Head");
                    if (Head != null)
                    {
                        data.h_msgid = (string)Head.Attribute("msgId");
                        data.h_orgId = (string)Head.Attribute("orgId");
                        data.h_ts = (string)Head.Attribute("ts");

                    }
                    else { flag = false; missingtag = "Head"; }

                    if (flag)
                    {
                        var Txn = mainElement.Element("Txn");
                        if (Txn != null)
                        {
                            data.t_id = (string)Txn.Attribute("id");
                            data.t_ts = (string)Txn.Attribute("ts");
                            data.t_type = (string)Txn.Attribute("type");
                        }
                        else { flag = false; missingtag = "Txn"; }
                    }
                    if (flag)
                    {
                        var Resp = mainElement.Elements("Txn").Descendants("Resp").FirstOrDefault();
                        if (Resp != null)
                        {
                            data.r_respCode = (string)Resp.Attribute("respCode");
                            data.r_result = (string)Resp.Attribute("result");
                            if (Convert.ToInt32(data.r_respCode).Equals(0))
                            {
                                flagsend = true;
                            }
                        }
                        else { flag = false; missingtag = "Resp"; }
                    }
                    if (flag && flagsend)
                    {
                        // The errCode tested next comes from the first TxnStatusReqList below
                        // Resp.
                        var Vehicle = mainElement.Elements("Txn").Elements("Resp").Descendants("TxnStatusReqList").FirstOrDefault();
                        if (Vehicle != null && flag)
                        {
                            data.v_errCode = (string)Vehicle.Attribute("errCode");
                        }
                        else { flag = false; missingtag = "Vehicle"; }
                    }
                    // Only flagsend is checked here. If TxnStatusReqList was missing, v_errCode is
                    // still empty, Convert.ToInt32 throws on the empty string, and the catch
                    // leaves result false.
                    if (flagsend)
                    {
                        if (Convert.ToInt32(data.v_errCode).Equals(0))
                        {
                            IEnumerable<XElement> VehicleDetails = mainElement.Elements("Txn").Elements("Resp").Descendants("TxnStatusReqList");
                            if (VehicleDetails != null && flag)
                            {
                                // Every attribute is required, and a missing one throws, giving
                                // false. With several Status elements each iteration overwrites
                                // the previous one, so the last wins: two Status elements with
                                // laneId 1 and 2 leave T_laneId as 2.
                                foreach (XElement VehicleDetailss in VehicleDetails.Elements("Status"))
                                {
                                    data.T_errCode = VehicleDetailss.Attribute("errCode").Value.ToString();
                                    data.T_laneId = VehicleDetailss.Attribute("laneId").Value;
                                    data.T_plazaId = VehicleDetailss.Attribute("plazaId").Value;
                                    data.T_result = VehicleDetailss.Attribute("result").Value;
                                    data.T_settleDate = VehicleDetailss.Attribute("settleDate").Value;
                                    data.T_txnDate = VehicleDetailss.Attribute("txnDate").Value;
                                    data.T_txnID = VehicleDetailss.Attribute("txnId").Value;
                                }

                                // TxnList elements are gathered from every Status below Resp, and
                                // again the last one found supplies the T1_ values.
                                var VehicleDetails1 = mainElement.Elements("Txn").Elements("Resp").Descendants("Status");
                                foreach (XElement VehicleDetailss in VehicleDetails1.Elements("TxnList"))
                                {
                                    data.T1_errCode = VehicleDetailss.Attribute("errCode").Value.ToString();
                                    data.T1_txnReaderTime = VehicleDetailss.Attribute("txnReaderTime").Value;
                                    data.T1_txnReceivedTime = VehicleDetailss.Attribute("txnReceivedTime").Value;
                                    data.T1_txnStatus = VehicleDetailss.Attribute("txnStatus").Value;
                                    data.T1_txnType = VehicleDetailss.Attribute("txnType").Value;


                                }
                                // If the loops found nothing, the empty defaults are copied and
                                // the result is still true.
                                result = SaveRespTagDetails_TXn(data, Result);
                            }
                            else { flag = false; missingtag = "VehicleDetails"; }
                        }
                    }
                }
                catch (Exception ex)
                {
                }
                return result;
            }


            /// <summary>
            /// Copies the trimmed transaction values into the static T_ and T1_ fields; Result is
            /// not used. A null value throws partway through, leaving earlier fields updated and
            /// returning false.
            /// </summary>
            public static bool SaveRespTagDetails_TXn(ResTagDetails exep, string Result)
            {
                try
                {
                    T_errCode = exep.T_errCode.Trim();
                    T_laneId = exep.T_laneId.Trim();
                    T_plazaId = exep.T_plazaId.Trim();
                    T_result = exep.T_result.Trim();
                    T_settleDate = exep.T_settleDate.Trim();
                    T_txnDate = exep.T_txnDate.Trim();
                    T_txnID = exep.T_txnID.Trim();
                    T1_errCode = exep.T1_errCode.Trim();
                    T1_txnReaderTime = exep.T1_txnReaderTime.Trim();
                    T1_txnReceivedTime = exep.T1_txnReceivedTime.Trim();
                    T1_txnStatus = exep.T1_txnStatus.Trim();
                    T1_txnType = exep.T1_txnType.Trim();
                    return true;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }


            /// <summary>
            /// Holds the values of one parse. Head, Txn and Resp values are properties that default
            /// to null. The vehicle and transaction values are fields that default to empty
            /// strings, so the copy methods can trim them even when the XML left them out.
            /// </summary>
            public class ResTagDetails
            {
                public string h_msgid { get; set; }

                public string h_orgId { get; set; }
                public string h_ts { get; set; }
                public string t_id { get; set; }
                public string t_ts { get; set; }
                public string t_type { get; set; }
                public string r_msgNum { get; set; }
                public string r_respCode { get; set; }
                public string r_result { get; set; }
                public string v_errCode = "";
                public string v_EXCCode = "";
                public string v_TID = "";
                public string v_tagId = "";
                public string v_VEHICLECLASS = "";
                public string v_REGNUMBER = "";
                public string v_COMVEHICLE = "";
                public string v_TAGSTATUS = "";

                public string T_errCode = "";
                public string T_laneId = "";
                public string T_plazaId = "";
                public string T_result = "";
                public string T_settleDate = "";
                public string T_txnDate = "";
                public string T_txnID = "";
                public string T1_errCode = "";
                public string T1_txnReaderTime = "";
                public string T1_txnReceivedTime = "";
                public string T1_txnStatus = "";
                public string T1_txnType = "";

            }


        }

        /// <summary>
        /// Renders the page through HelperController.OpenPage with the session's login info, then
        /// writes that login info back into the session.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo objlogInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult pageResult = (new HelperController()).OpenPage(View(), objlogInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", objlogInfo);
            return pageResult;
        }

        /// <summary>
        /// Returns the matching transaction rows as a JSON array, newest Txnts first, limited to
        /// the logged-in user's plaza and project. On any exception it returns the JSON text of an
        /// empty string, which is two quote characters.
        /// </summary>
        [HttpPost]
        public string SearchTransaction(FindOnlineTransactionStatus objData)
        {
            string result = string.Empty;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo objlogInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    string Query_GetTransaction = "";
                    // The query is chosen by StartDate alone: if it is today's date the live query
                    // is used, otherwise the archive query, whatever EndDate is. A StartDate that
                    // Convert.ToDateTime cannot parse fails into the catch.
                    if (Convert.ToDateTime(objData.StartDate).ToString("yyyy-MM-dd") == DateTime.Now.ToString("yyyy-MM-dd"))
                    {
                        Query_GetTransaction = QueryFile.strGetOnlineStatus;
                    }
                    else
                    {
                        Query_GetTransaction = QueryFile.strGetOnlineStatusArchive;
                    }
                    string wherecondition = "";
                    string startdate = objData.StartDate + " 00:00:00";
                    string enddate = objData.EndDate + " 23:59:59";
                    // FTU and FTR are aliases the base query must define. Plaza and project come
                    // from the session, not from the request.
                    wherecondition = " WHERE Txnts  BETWEEN :startdate AND :enddate AND FTU.PlazaID=:plazaid" +
                        " AND FTU.ProjectID=:projectid  ";

                    bool hasTagId = false;
                    // A TagID that is null or a single space adds no filter; an empty string still
                    // adds one.
                    if (objData.TagID != " " && objData.TagID != null)
                    {
                        wherecondition = wherecondition + " AND FTR.TagID = :tagid";
                        hasTagId = true;
                    }
                    string orderby = " ORDER BY Txnts DESC ";

                    ISQLQuery sqlQuery = session.CreateSQLQuery(Query_GetTransaction + wherecondition + orderby);
                    sqlQuery.SetParameter("startdate", startdate);
                    sqlQuery.SetParameter("enddate", enddate);
                    // With no login info in the session, objlogInfo is null, this line throws, and
                    // the catch returns the empty result.
                    sqlQuery.SetParameter("plazaid", objlogInfo.PlazaID.ToString());
                    sqlQuery.SetParameter("projectid", objlogInfo.ProjectID.ToString());
                    if (hasTagId)
                    {
                        sqlQuery.SetParameter("tagid", objData.TagID);
                    }
                    // Rows are mapped by alias onto FindOnlineTransactionStatus, the same type
                    // that carries the search inputs.
                    IQuery Query_FindToll = sqlQuery.
                        SetResultTransformer(Transformers.AliasToBean<FindOnlineTransactionStatus>());
                    IList<FindOnlineTransactionStatus> lstGetTransaction = Query_FindToll.List<FindOnlineTransactionStatus>();

                    List<FindOnlineTransactionStatus> lstTransaction = lstGetTransaction.ToList();
                    result = JsonConvert.SerializeObject(lstTransaction);
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Information, "Online Transaction Status Grid Data fetch successfully.", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    result = JsonConvert.SerializeObject(result);
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Online Transaction Status", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Marked Obsolete but still a POST action. Returns a one-element JSON list built from the
        /// parsed reply. It returns a JSON empty string when the status is not OK or parsing fails,
        /// and an alert JSON array if anything throws.
        /// </summary>
        [HttpPost]
        [Obsolete]
        public string FindOnlineTransactionResult(string TransactionNumber)
        {
            string strJosnString = "";
            LoginInfo objlogInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // The body is five comma-separated values as plain text; project 3, plaza 7
                    // and transaction "T1" give "3,7,T1,9,1". A comma inside TransactionNumber
                    // would add an extra field.
                    string apiParameters = String.Format("{0},{1},{2},{3},{4}", 
                        objlogInfo.ProjectID, 
                        objlogInfo.PlazaID, 
                        TransactionNumber, 
                        "9", "1");
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Information, "Parameter for API is =" + apiParameters, HttpContext.Session.GetString("UserInfo"), "", 1);
                    using (HttpClient client = new HttpClient())
                    {
                        StringContent strContent = new StringContent(apiParameters, System.Text.Encoding.UTF8, "text/plain");
                        // The service URL is the DefaultValue of the general parameter with ID 41;
                        // if no such row exists, lstTollStart[0] throws and the alert JSON is
                        // returned.
                        List<MGeneralParameters> lstTollStart = session.Query<MGeneralParameters>()
                            .Where(x => x.ID == 41)
                            .ToList();
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Information, "API Path is =" + lstTollStart[0].DefaultValue, HttpContext.Session.GetString("UserInfo"), "", 1);
                        // The stored value's "GetTagDetails" text is swapped for "ChkTxnDetails";
                        // a URL without that text is posted to unchanged.
                        var result = client.PostAsync(lstTollStart[0].DefaultValue.Replace("GetTagDetails", "ChkTxnDetails"), strContent);
                        // Blocks the request thread until the reply arrives; a network failure
                        // surfaces as an exception caught below.
                        result.Wait();
                        string resulttransaction = result.Result.Content.ReadAsStringAsync().Result;
                        var code = result.Result;
                        if (code.StatusCode.Equals(System.Net.HttpStatusCode.OK))
                        {
                            // One lock covers the parse, which writes the static fields, and the
                            // reads below, so the values copied out belong to this reply.
                            lock (TxnParseLock)
                            {
                                bool Success = clsRespTagDetails.SaveRespTagDetails_TXn(resulttransaction.ToString());
                                if (Success)
                                {
                                    List<FindOnlineTransactionResult> lstfind = new List<FindOnlineTransactionResult>();
                                    FindOnlineTransactionResult objfindtransaction = new FindOnlineTransactionResult();
                                    objfindtransaction.LaneId = clsRespTagDetails.T_laneId;
                                    objfindtransaction.TollZoneId = clsRespTagDetails.T_plazaId;
                                    objfindtransaction.Result = clsRespTagDetails.T_result;
                                    objfindtransaction.SettleDate = clsRespTagDetails.T_settleDate;
                                    objfindtransaction.TransactionDateTime = clsRespTagDetails.T_txnDate;
                                    // Type and status come from the TxnList values; the other
                                    // properties come from the Status values.
                                    objfindtransaction.TransactionType = clsRespTagDetails.T1_txnType;
                                    objfindtransaction.TransactionStatus = clsRespTagDetails.T1_txnStatus;
                                    lstfind.Add(objfindtransaction);
                                    strJosnString = JsonConvert.SerializeObject(lstfind);
                                }
                                else
                                {
                                    strJosnString = JsonConvert.SerializeObject(strJosnString);
                                }
                            }
                        }
                        else
                        {
                            // StatusCode.ToString("D") writes the numeric code, e.g. 404 rather
                            // than NotFound.
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Information, "Failed to Get Tag Status from API of TagID=" + TransactionNumber + " and Code=" + code.StatusCode.ToString("D") + " and result=" + code?.ToString() + " FindOnlineTagStatus()", HttpContext.Session.GetString("UserInfo"), "", 1);
                            strJosnString = JsonConvert.SerializeObject(strJosnString);
                        }
                    }
                    // Logged as a successful fetch on every path that did not throw, including
                    // those returning the empty string.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Information, "Online Transaction Result Details fetch successfully.", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    strJosnString = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Online Transaction Result FindOnlineTransactionResult()", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return strJosnString;
        }

        /// <summary>
        /// Runs usp_FasTag_RequestBlacklist_Get for the session's project and plaza and the given
        /// transaction, and returns the first column of the first row as text. With no rows, or on
        /// any exception, it returns an empty string.
        /// </summary>
        [HttpPost]
        public string GetBlacklistRequestData(string TransactionNumber)
        {
            LoginInfo objlogInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            DataTable dt = new DataTable();
            string jsonstatus = "";
            try
            {
                Dictionary<string, string> parameterList = new Dictionary<string, string>();
                parameterList.Add("ProjectID", objlogInfo.ProjectID.ToString());
                parameterList.Add("PlazaID", objlogInfo.PlazaID.ToString());
                // The fixed values 9 and 1 are the same two values sent in
                // FindOnlineTransactionResult's request body.
                parameterList.Add("FastagReq_FileID", "9");
                parameterList.Add("CCHTRANSACTIONID", TransactionNumber.ToString());
                parameterList.Add("OperationType", "1");
                DataSet lstListing = TagStatusController.GetDataTableByProcedure(parameterList, "usp_FasTag_RequestBlacklist_Get");
                if (lstListing != null && lstListing.Tables.Count > 0)
                {
                    dt = lstListing.Tables[0];

                }
                if (dt == null || dt.Rows.Count == 0)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Information, "Data not found for FastagReq_FileID = 9 GetBlacklistRequestData()", HttpContext.Session.GetString("UserInfo"), "", 1);

                }
                else
                {
                    // Only the first cell is returned, and later rows and columns are ignored; a
                    // DBNull cell becomes an empty string.
                    jsonstatus = dt.Rows[0][0].ToString();
                }

            }
            catch (Exception ex)
            {
                // Exceptions, including a null TransactionNumber or no login info in the session,
                // are logged at Information level and leave the empty string as the result.
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Information, "Failed to Get Blacklist Tag Request Data GetBlacklistRequestData()", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace + ex.InnerException, 1);

            }

            return jsonstatus;
        }
    }
}
