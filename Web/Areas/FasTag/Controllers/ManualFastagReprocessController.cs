/*
 * Backs a manual FASTag reprocessing page: Index prepares the view, GetTransactionList returns one
 * day's lane transactions as JSON, TransProcess writes the rows the client edits back into the
 * database, and GetTagStatusDtl looks up a vehicle's tags through an external endpoint. Every
 * action reads the "LoginInfo" object from session state, and the plaza ID stored in it scopes the
 * transaction query. TransProcess expects rows shaped like those GetTransactionList produced,
 * including the string copy of the lane transaction number. It works inside one NHibernate
 * transaction so that all submitted rows are committed or rolled back together. GetTagStatusDtl
 * hands the raw XML reply to SaveRespTagDetails, which walks it stage by stage and returns one
 * ResTagDetails per vehicle detail block.
 */
#region general using declarations
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Net.Http;
using System.Text;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using NHibernate;
using NHibernate.Linq;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.FasTag;
using RalleLor.TMS.CommonLibrary.Configuration.Models;
using RalleLor.TMS.Web.Controllers;
using NHibernate.Linq.Functions;
using NHibernate.Criterion;
using NHibernate.Transform;
using NHibernate.Exceptions;
using ISession = NHibernate.ISession;
#endregion general using declarations

namespace RalleLor.TMS.Web.Areas.FasTag.Controllers
{
    /// <summary>
    /// Holds a base64 image with its name and the lane and transaction numbers it belongs to.
    /// </summary>
    public class SOLRIVIOManualSIAuditdetails
    {
        public string Base64Image { get; set; }
        public string ImageName { get; set; }
        public string LaneNumber { get; set; }
        public string TranNumber { get; set; }

    }
    /// <summary>
    /// Plain property bag whose members are read and written only by code outside this controller.
    /// </summary>
    public class SOLRIVIOManualSIAuditApiResponse
    {
        public string PlateNumber { get; set; }
        public int Accuracy { get; set; }
        public string Rect { get; set; }
        public int ClassId { get; set; }
        public string ClassName { get; set; }
        public object[] Person { get; set; }
        public string Remarks { get; set; }
        public string VehRect { get; set; }
        public int Sequence { get; set; }
        public int VehicleAccuracy { get; set; }

    }

    public class ManualFastagReprocessController : Controller
    {
        /// <summary>
        /// Defers the access decision to HelperController.OpenPage, which receives the view, the
        /// session login and the request path. The same result is returned whether or not a login
        /// is present.
        /// </summary>
        public IActionResult Index()
        {
            #region get loginsession value 

            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            // The result is built before the null check, so a missing login returns whatever
            // OpenPage produced for that case, and the ViewBag setup below is skipped.
            IActionResult actionResult = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());

            if (loginInfo == null)
            {
                return actionResult;
            }

            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);

            // HelperController.lstSubClass is static and shared across requests; GetClass fills it
            // so the serialization below has class data to send.
            if (HelperController.lstSubClass.Count == 0 || HelperController.lstSubClass != null)
            {
                HelperController.GetClass();
            }

            // The class list reaches the view as JSON text, so client script can parse it
            // directly.
            ViewBag.ClassList = JsonConvert.SerializeObject(HelperController.lstSubClass);


            IList<GeneralParam> generalParam = loginInfo.GeneralParamList;
            // Takes the third entry (index 2) of the login's general parameter list as the
            // reprocess hour. A list with fewer than three entries, or a non-numeric DefaultValue,
            // throws here, and Index has no catch.
            ViewBag.ReprocessHour = Convert.ToInt32(generalParam[2].DefaultValue);

            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Information, "Manual Fastag Reprocess", HttpContext.Session.GetString("UserInfo"));

            #endregion
            return actionResult;

        }

        /// <summary>
        /// Returns a JSON array of FastagManualReprocess rows, or the bare text "fail" when any
        /// exception occurs, so the caller has to handle both shapes.
        /// </summary>
        [HttpPost]
        public string GetTransactionList(FastagManualReprocess objData)
        {
            string result = "fail";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // get loginsession value

                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    string whereCondition = "";
                    // Columns are aliased to FastagManualReprocess property names because
                    // AliasToBean maps each result column by its alias. Constant columns such as
                    // '' and 0 fill properties for which the query has no source.
                    string query = @"select lt.LaneTransactionNumber,COALESCE(TripId,0) as TripId,TripNo as TransactionId,ftr.FeeTranAmt,le.LaneNumber,lo.ShiftNumber,lo.ShiftID,'' as Direction,'' as OperationMode,'' as TagType,
                                    lt.TDateTime as TransactionDate,lt.TDateTime as TransactionDateTime,TIDNo as TId,PosId as TagID,VehicleNumber as PlateNumber,lt.VehicleClassID,lt.VehicleClassDesc ,
                                    lt.TagClassID as TagClass ,'' as TagStatus,ATTRIBUTE_1,'' as PaymentStatus,'' as TransactionStatus,lt.TDateTime as TransactionTime,NPCIBankID as BankID,NPCIStatusCodes as Reason,
                                    '' as ReasonCategory,0 as IsProcess from LaneTransactions as lt 
                                    left join  fastagtraninfo ftr on ftr.LaneTransactionNumber=lt.LaneTransactionNumber Left Join LaneOperators lo on lt.LaneOpsAutoNo=lo.LaneOpsAutoNo
                                    Left join LaneInfo le on le.LaneID=lt.LaneID";
                    // Only StartDate is used, and it spans the whole calendar day: a StartDate of
                    // D becomes D 00:00:00 through D 23:59:59, both bound as parameters.
                    string fromDate = objData.StartDate + " 00:00:00";
                    string toDate = objData.StartDate + " 23:59:59";

                    // Limits rows to the logged-in plaza and to rows whose IsTagTfd flag is 0. The
                    // plaza ID is written into the SQL text rather than bound.
                    whereCondition = " WHERE TDateTime  BETWEEN :fromDate AND :toDate AND LT.PlazaID=" + loginInfo.PlazaID.ToString() + " AND LT.IsTagTfd=0 ";

                    // Status 0 selects rows whose TIDNo or PosId is missing in any of these forms:
                    // SQL NULL, empty text, a single space, or the literal words 'NA' or 'NULL'.
                    // Status 2 selects ATTRIBUTE_1 = 2. Any other status adds no filter and
                    // returns every row for that day and plaza.
                    if (objData.Status == 0)
                    {
                        whereCondition += @" AND (TIDNo = 'NA' 
                                        OR PosId = 'NA' 
                                        OR (TIDNo = 'NA' AND PosId = 'NA')
                                        OR (TIDNo = ' ' AND PosId = ' ')
                                        OR (TIDNo = 'NULL' AND PosId = 'NULL')
                                        OR (TIDNo = ' ' AND PosId = 'NULL')
                                        OR (TIDNo = 'NULL' AND PosId = ' ')
                                        OR (TIDNo = ' ')
                                        OR (PosId = ' ')
                                        OR (TIDNo = 'NULL')
                                        OR (PosId = 'NULL')
                                        OR (TIDNo IS NULL AND PosId IS NULL)
                                        OR (TIDNo Is NULL or TIDNo = '')
                                        OR (PosId Is NULL or PosId = ''))";
                    }
                    else if(objData.Status==2)
                    {
                        whereCondition += "  AND LT.ATTRIBUTE_1=2 ";
                    }

                    var transactions = session.CreateSQLQuery(query + whereCondition)
                        .SetParameter("fromDate", fromDate)
                        .SetParameter("toDate", toDate)
                        .SetResultTransformer(Transformers.AliasToBean<FastagManualReprocess>());

                    // List executes the query. Each row is built by setting the properties that
                    // match the column aliases.
                    IList<FastagManualReprocess> fastagManuals = transactions.List<FastagManualReprocess>();

                    List<FastagManualReprocess> fastagManualList = fastagManuals.ToList();

                    foreach (FastagManualReprocess fastagTrans in fastagManualList)
                    {

                        // LaneTransactionN is a string copy of the number. TransProcess converts
                        // it back with Convert.ToInt64, so the client must return it as numeric
                        // text.
                        fastagTrans.LaneTransactionN = Convert.ToString(fastagTrans.LaneTransactionNumber);
                        // Every row leaves with IsProcess = 0.
                        fastagTrans.IsProcess = 0;
                    }

                    result = JsonConvert.SerializeObject(fastagManualList);


                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Manual Fastag Reprocess Grid Data fetch successfully.", HttpContext.Session.GetString("UserInfo"));

                }
                catch (Exception ex)
                {
                    // The failure is logged with message, inner exception and stack trace, and
                    // result keeps its initial "fail".
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Manual Fastag Reprocess" , HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException?.ToString() + ex.StackTrace);
                }
                finally
                {
                    session.Close();
                }
            }
            return result;
        }


        /// <summary>
        /// transList is a JSON array of FastagManualReprocess. For each row the method maps
        /// TagClass to class codes, rewrites the LaneTransactions row and, when configured, moves
        /// the matching ihmcltransactions row into reconciliation history. The reply is a
        /// one-element JSON array whose status is "success" or "alert".
        /// </summary>
        [HttpPost]
        public string TransProcess(string transList)
        {
            string result = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                using (ITransaction trn = session.BeginTransaction())
                {
                    try
                    {
                        string dateTimenow = "'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "'";

                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                        DateTime Limits = DateTime.Now.AddSeconds(-1);

                        // Malformed JSON throws here, which ends in the catch branch with a
                        // rollback and the failure alert.
                        List<FastagManualReprocess> fastagTranReProcesseds = JsonConvert.DeserializeObject<List<FastagManualReprocess>>(transList);

                        foreach (FastagManualReprocess fe in fastagTranReProcesseds)
                        {
                            // TagClass is matched against QCLASSSubDesc. Only the first match is
                            // used later, so duplicate descriptions resolve to whichever row the
                            // database returns first.
                            string sql = " Select NPCIClass, QCLASSID, QCLASSSubID from mplazamappingclass where QCLASSSubDesc = :tagClass";

                            var plazaMappingClass = session.CreateSQLQuery(sql)
                            .SetParameter("tagClass", Convert.ToString(fe.TagClass) ?? "")
                            .SetResultTransformer(Transformers.AliasToBean<PlazaMappingClass>());

                            IList<PlazaMappingClass> mClasslList = plazaMappingClass.List<PlazaMappingClass>();

                            // A LaneTransactionN that is not numeric throws. The whole batch is
                            // then rolled back, including rows already updated in this call.
                            long laneTransactionNumber = Convert.ToInt64(fe.LaneTransactionN);

                            // The number is written into the SQL as a long, so the text holds only
                            // digits and a sign. Only the first returned row is used below.
                            string Query = string.Format(@"select FastTagTID AS TId,COALESCE(IssuerIfd,'') AS TagId,PlateNumber,COALESCE(TRANSACTIONIDSENT,'') AS FastagTransactionNumber from 
                                ihmcltransactions WHERE LaneTransactionNumber = {0}", laneTransactionNumber);
                            var fastTagREprocess = session.CreateSQLQuery(Query)
                            .SetResultTransformer(Transformers.AliasToBean<FastagReprocessed>());

                            IList<FastagReprocessed> fastagreproc = fastTagREprocess.List<FastagReprocessed>();

                            // An empty mapping returns the alert at once without Commit. The
                            // transaction is disposed uncommitted, so updates already made for
                            // earlier rows in this call are not kept.
                            if (mClasslList.Count!=0)
                            {
                                // Sets ReasonCategory to 5 and ATTRIBUTE_1 to 3. A row reprocessed
                                // from the Status 2 view no longer matches that filter on the next
                                // grid load. CardID, TIDNo and VehicleNumber come from the client
                                // and are bound as parameters; the class codes are inserted into
                                // the text from the mapping row.
                                string selectQuery = string.Format(@"Update  LaneTransactions SET ReasonCategory= 5,CardID = :cardId,TIDNo = :tidNo,VehicleNumber = :vehicleNumber,TagClassID = '{0}',NPCIClass = '{0}',QCLASSID = '{1}',
                                QCLASSSubID = '{2}', ATTRIBUTE_1 = 3 WHERE LaneTransactionNumber = {3}", mClasslList[0].NPCIClass, mClasslList[0].QCLASSID, mClasslList[0].QCLASSSubID, laneTransactionNumber);
                                int updatedRows = session.CreateSQLQuery(selectQuery)
                                    .SetParameter("cardId", Convert.ToString(fe.CardID) ?? "")
                                    .SetParameter("tidNo", Convert.ToString(fe.TIDNo) ?? "")
                                    .SetParameter("vehicleNumber", Convert.ToString(fe.VehicleNumber) ?? "")
                                    .ExecuteUpdate();

                                // When no LaneTransactions row matched, the count is 0 and the
                                // history step is skipped without an error.
                                if (updatedRows > 0)
                                {
                                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Information, "LaneTransactions table update successfully WHERE LaneTransactionNumber = " + fe.LaneTransactionN + " and CardID = " + fe.CardID + " and TIDNo = " + fe.TIDNo + " and VehicleNumber = " + fe.VehicleNumber + " and TagClassID = " + mClasslList[0].NPCIClass + " .", HttpContext.Session.GetString("UserInfo"));

                                    // History transfer runs only when the session flag
                                    // IsNH_2_Configuration is "1" and an ihmcltransactions row was
                                    // found for this lane transaction.
                                    if (HttpContext.Session.GetString("IsNH_2_Configuration") == "1" && fastagreproc.Count > 0)
                                    {
                                        // Three statements run in one batch, in an order that
                                        // matters. The insert-select copies the live row into
                                        // history, and it must run before the delete that removes
                                        // that row. The update then resets the reconciliation
                                        // fields on every history row with this lane transaction
                                        // number. Placeholders {1}, {5} and {6} all receive
                                        // laneTransactionNumber.
                                        string InsertQuery = string.Format(@"INSERT INTO ihmcltollreconciliationhistory (""TransactionIDSent"", ""TransactionIDReceived"", ""TransactionIDSentdatetime"",""TransactionIDReceiveddatetime"",""TagId"",""TId"",""PlateNumber"",""FareAmount"",""NetFare"",""TranStatus"",""Token"",""ReferenceNo"",""LaneTransactionNumber"",""TranArchiveFlag"",""RawDataToQueue"",""ShortClosedMonth"",""ReconciliationTranStatus"")  
SELECT ""TransactionIDSent"", ""TransactionIDReceived"", ""TransactionIDSentdatetime"",""TransactionIDReceiveddatetime"",""TagId"",""TId"",""PlateNumber"",""FareAmount"",""NetFare"",""TranStatus"",""Token"",""ReferenceNo"",""LaneTransactionNumber"",""TranArchiveFlag"",""RawDataToQueue"",""ShortClosedMonth"",""ReconciliationTranStatus"" FROM ihmcltransactions WHERE TransactionIDSent = :transactionIdSent AND LaneTransactionNumber = {1} AND TagId= :tagId AND TId = :tId AND PlateNumber = :plateNumber;
 UPDATE ihmcltollreconciliationhistory
SET TransactionIDReceived = 'NA', TransactionIDReceiveddatetime = Null,TranArchiveFlag = 0,RawDataToQueue ='NA',ShortClosedMonth = 0,ReconciliationTranStatus =0,TagId =:tagId,TId = :tId,PlateNumber = :plateNumber
WHERE LaneTransactionNumber = {5};
delete from ihmcltransactions where TransactionIDSent=:transactionIdSent and LaneTransactionNumber={6} and TagId= :tagId AND TId = :tId AND PlateNumber = :plateNumber                                      
", fastagreproc[0].FastagTransactionNumber, laneTransactionNumber, fastagreproc[0].TagId, fastagreproc[0].TId, fastagreproc[0].PlateNumber, laneTransactionNumber, laneTransactionNumber, dateTimenow, laneTransactionNumber);

                                        // The four bound values come from the first
                                        // ihmcltransactions row. The copy and the delete therefore
                                        // match the same row that was read earlier.
                                        int InsertQTransfer = session.CreateSQLQuery(InsertQuery)
                                            .SetParameter("transactionIdSent", Convert.ToString(fastagreproc[0].FastagTransactionNumber) ?? "")
                                            .SetParameter("tagId", Convert.ToString(fastagreproc[0].TagId) ?? "")
                                            .SetParameter("tId", Convert.ToString(fastagreproc[0].TId) ?? "")
                                            .SetParameter("plateNumber", Convert.ToString(fastagreproc[0].PlateNumber) ?? "")
                                            .ExecuteUpdate();

                                        // A positive affected count is only logged; a zero count
                                        // does not stop processing or roll anything back.
                                        if (InsertQTransfer > 0)
                                        {
                                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Warning, "INSERT INTO ihmcltollreconciliationhistory table successfully WHERE LaneTransactionNumber = " + fe.LaneTransactionN + ".", HttpContext.Session.GetString("UserInfo"));
                                        }

                                    }

                                }
                            }
                            else
                            {
                                return result = "[{\"status\": \"alert\", \"Message\":\"Select Valid Tag Class.\"}]";
                            }

                        }

                        // Commit runs once, after every row has been handled, so the batch is
                        // applied all together.
                        trn.Commit();

                        result = "[{\"status\": \"success\", \"Message\":\"Transaction Process successfully.\"}]";

                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Manual Fastag Transaction Processed successfully." , HttpContext.Session.GetString("UserInfo"));

                    }
                    catch (Exception ex)
                    {
                        // Rollback undoes every update made during this call, and the client
                        // receives the failure alert instead of the success message.
                        trn.Rollback();
                        result = "[{\"status\": \"alert\", \"Message\":\"Failed to Process Manual Fastag Transaction.\"}]";

                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Failed to Process the Manual Fastag Transaction TransAutoReprocess()" , HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException?.ToString() + ex.StackTrace);
                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns a JSON array of tag records whose exception code maps to "Valid". On a non-202
        /// reply or any exception it returns the JSON string "Fail", in quotes, so the caller can
        /// tell the two shapes apart.
        /// </summary>
        [HttpPost]
        public string GetTagStatusDtl(string VehicleNo)
        {
            string infoLogs = "Fail";
            // get loginsession value

            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    //pid;plazaid;vehicleno;vehicleclass;classificationtype
                    string parameter = string.Format("{0},{1},{2},{3},{4}", loginInfo.ProjectID, loginInfo.PlazaID, VehicleNo, "8", "2");

                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Parameter for API is =" + parameter, HttpContext.Session.GetString("UserInfo"));

                    using (HttpClient httpClient = new HttpClient())
                    {
                        var content = new StringContent(parameter, Encoding.UTF8, "text/plain");

                       // The endpoint URL is the DefaultValue of the general parameter row with ID
                       // 41. If that row is absent, indexing [0] throws and the catch branch
                       // returns "Fail".
                       IList<MGeneralParameters> lstOfApiUrl =session.Query<MGeneralParameters>().Where(x => x.ID == 41).ToList();

                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "API Path is =" + lstOfApiUrl[0].DefaultValue, HttpContext.Session.GetString("UserInfo"));

                       // The async post is blocked on with Wait and Result, so the request thread
                       // waits for the external reply.
                       var response = httpClient.PostAsync(lstOfApiUrl[0].DefaultValue, content);

                        response.Wait();
                        var result = response.Result.Content.ReadAsStringAsync().Result;

                        // Only HTTP 202 is treated as success; any other code, including 200,
                        // takes the else branch.
                        if ((int)response.Result.StatusCode == 202)
                        {
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "API response is =" + result.ToString(), HttpContext.Session.GetString("UserInfo"));

                            // The parser returns an empty list for missing elements, a non-zero
                            // response code or a parse error, and then the output is "[]".
                            List<ResTagDetails> _VahanDetailses = SaveRespTagDetails(result.ToString());

                            List<FindOnlineTagStatus> _FindOnlineTagStatus = new List<FindOnlineTagStatus>();

                            for (int i = 0; i < _VahanDetailses.Count; i++)
                            {
                                FindOnlineTagStatus _FindOnlineTagStatuses = new FindOnlineTagStatus();
                                _FindOnlineTagStatuses.TagID = _VahanDetailses[i].v_tagId;
                                _FindOnlineTagStatuses.REGNUMBER = _VahanDetailses[i].v_REGNUMBER;
                                _FindOnlineTagStatuses.TID = _VahanDetailses[i].v_TID;
                                _FindOnlineTagStatuses.VEHICLECLASS = _VahanDetailses[i].v_VEHICLECLASS;
                                _FindOnlineTagStatuses.TAGSTATUS = _VahanDetailses[i].v_TAGSTATUS; ;
                                // Maps the exception code: "00" to Valid, "01" to Blacklist, "02"
                                // to Exempted, "03" to Low Balance, and any other value, including
                                // the default "", to N/A.
                                _FindOnlineTagStatuses.EXCCODE = _VahanDetailses[i].v_EXCCode == "00" ? "Valid" : _VahanDetailses[i].v_EXCCode == "01" ? "Blacklist" : _VahanDetailses[i].v_EXCCode == "02" ? "Exempted" : _VahanDetailses[i].v_EXCCode == "03" ? "Low Balance" : "N/A";
                                _FindOnlineTagStatuses.COMVEHICLE = _VahanDetailses[i].v_COMVEHICLE;
                                _FindOnlineTagStatus.Add(_FindOnlineTagStatuses);
                            }

                            // Only Valid entries are returned. For example, three entries with
                            // codes 00, 01 and 00 yield an array of two.
                            infoLogs = JsonConvert.SerializeObject(_FindOnlineTagStatus.Where(x => x.EXCCODE == "Valid").ToList());

                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Manual Fastag Reprocess Tag Status Details fetch successfully." , HttpContext.Session.GetString("UserInfo"));
                        }
                        else
                        {
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Failed to Get Tag Status from API of VehicleNo=" + VehicleNo + " and Code=" + Convert.ToInt32(response.Result.StatusCode) + " and result=" + response.Result?.ToString() + " FindOnlineTagStatus()" , HttpContext.Session.GetString("UserInfo"));

                            // Serializing "Fail" produces a quoted JSON string, not an array.
                            infoLogs = JsonConvert.SerializeObject(infoLogs);
                        }
                    }

                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Debug, "Manual Fastag Reprocess Tag Status Details fetch successfully.", HttpContext.Session.GetString("UserInfo"));
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Failed to Get Tag Status from API of VehicleNo=" + VehicleNo + " GetTagStatusDtl()", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace + ex.InnerException?.ToString());

                    infoLogs = JsonConvert.SerializeObject(infoLogs);
                }
                finally
                {
                    session.Close();
                }
            }
            return infoLogs;
        }

        /// <summary>
        /// Expects a root holding Head and Txn, with Txn/Resp/Vehicle/VehicleDetails/Detail below
        /// them, where each Detail carries name and value attributes. Each stage runs only if the
        /// earlier ones found their element. Per-vehicle parsing needs respCode and errCode to both
        /// convert to 0. Exceptions are swallowed, and whatever list was built so far is returned.
        /// </summary>
        public List<ResTagDetails> SaveRespTagDetails(string Result)
        {
            ResTagDetails ResTagDetails = new ResTagDetails();
            List<ResTagDetails> _VahanDetailses = new List<ResTagDetails>();
            // errExist stays true while every required element has been found, and becomes false
            // at the first missing one. CondExist becomes true only when respCode converts to 0.
            // RespMsg records which element was missing.
            bool errExist = true;
            bool CondExist = false;
            string RespMsg = "";
            bool IsError = false;
            try
            {
                var stringReader = new MemoryStream(Encoding.UTF8.GetBytes(Result));

                // Malformed XML throws here and is swallowed, giving an empty list.
                XElement xmlTree = XElement.Load(stringReader);
                XElement HeadElement = xmlTree.Element("Head");
                if (HeadElement != null)
                {
                    ResTagDetails.h_msgid = (string)HeadElement.Attribute("msgId");
                    ResTagDetails.h_orgId = (string)HeadElement.Attribute("orgId");
                    ResTagDetails.h_ts = (string)HeadElement.Attribute("ts");
                }
                else
                {
                    errExist = false;
                    RespMsg = "Head";
                }
                if (errExist)
                {
                    XElement TxnElement = xmlTree.Element("Txn");
                    if (TxnElement != null)
                    {
                        ResTagDetails.t_id = (string)TxnElement.Attribute("id");
                        ResTagDetails.t_ts = (string)TxnElement.Attribute("ts");
                        ResTagDetails.t_type = (string)TxnElement.Attribute("type");
                    }
                    else
                    {
                        errExist = false;
                        RespMsg = "Txn";
                    }
                }
                if (errExist)
                {
                    // Takes the first Resp found anywhere under any Txn element.
                    XElement RespElement = (xmlTree.Elements("Txn").Descendants("Resp")).FirstOrDefault();
                    if (RespElement != null)
                    {
                        ResTagDetails.r_respCode = (string)RespElement.Attribute("respCode");
                        ResTagDetails.r_result = (string)RespElement.Attribute("result");

                        // Convert.ToInt32 returns 0 for a null string, so a missing respCode
                        // attribute counts as success. A non-numeric respCode throws and yields an
                        // empty list.
                        if (Convert.ToInt32(ResTagDetails.r_respCode).Equals(0))
                        {
                            CondExist = true;
                        }
                    }
                    else
                    {
                        errExist = false;
                        RespMsg = "Resp";
                    }
                }
                if (errExist & CondExist)
                {
                    // Only the first Vehicle under Txn/Resp is checked for errCode, but every
                    // VehicleDetails under any Vehicle is read below.
                    XElement VehicleElement = (xmlTree.Elements("Txn").Elements("Resp").Descendants("Vehicle")).FirstOrDefault();
                    if ((VehicleElement != null) & errExist)
                    {
                        ResTagDetails.v_errCode = (string)VehicleElement.Attribute("errCode");
                    }
                    else
                    {
                        errExist = false;
                        RespMsg = "Vehicle";
                    }
                }
                if (errExist & CondExist)
                {
                    // A missing errCode attribute sets v_errCode to null, which also converts to 0
                    // and lets parsing continue.
                    if (Convert.ToInt32(ResTagDetails.v_errCode).Equals(0))
                    {
                        List<XElement> lstVahanDetails = (xmlTree.Elements("Txn").Elements("Resp").Descendants("Vehicle").Descendants("VehicleDetails")).ToList();
                        if ((lstVahanDetails != null) & errExist)
                        {
                            // One accumulator is reused for every VehicleDetails and is never
                            // reset. A block lacking a Detail inherits the previous block's value
                            // for it. Each block is copied into a new object, so the list entries
                            // do not share state.
                            ResTagDetails _VahanDetails = new ResTagDetails();
                            for (int i = 0; i < lstVahanDetails.Count; i++)
                            {
                                foreach (XElement nd in lstVahanDetails[i].Elements("Detail"))
                                {
                                    // Names are compared after ToUpper, so the match is
                                    // case-insensitive. A Detail missing its name or value
                                    // attribute throws, and the catch returns only the entries
                                    // added before it.
                                    if ((nd.Attribute("name").Value.ToString().ToUpper().Equals("TAGID")) & errExist)
                                    {
                                        _VahanDetails.v_tagId = nd.Attribute("value").Value;
                                    }
                                    if ((nd.Attribute("name").Value.ToString().ToUpper().Equals("TID")) & errExist)
                                    {
                                        _VahanDetails.v_TID = nd.Attribute("value").Value;
                                    }
                                    if ((nd.Attribute("name").Value.ToString().ToUpper().Equals("VEHICLECLASS")) & errExist)
                                    {
                                        _VahanDetails.v_VEHICLECLASS = nd.Attribute("value").Value;
                                    }
                                    if ((nd.Attribute("name").Value.ToString().ToUpper().Equals("REGNUMBER")) & errExist)
                                    {
                                        _VahanDetails.v_REGNUMBER = nd.Attribute("value").Value;
                                    }
                                    if ((nd.Attribute("name").Value.ToString().ToUpper().Equals("COMVEHICLE")) & errExist)
                                    {
                                        _VahanDetails.v_COMVEHICLE = nd.Attribute("value").Value;
                                    }
                                    if ((nd.Attribute("name").Value.ToString().ToUpper().Equals("EXCCODE")) & errExist)
                                    {
                                        _VahanDetails.v_EXCCode = nd.Attribute("value").Value;
                                    }

                                    if ((nd.Attribute("name").Value.ToString().ToUpper().Equals("TAGSTATUS")) & errExist)
                                    {
                                        _VahanDetails.v_TAGSTATUS = nd.Attribute("value").Value;
                                    }

                                }
                                // Only the v_ fields are copied; header and response fields stay
                                // on the method-level ResTagDetails and are not returned.
                                _VahanDetailses.Add(new ResTagDetails
                                {
                                    v_tagId = _VahanDetails.v_tagId,
                                    v_REGNUMBER = _VahanDetails.v_REGNUMBER,
                                    v_TID = _VahanDetails.v_TID,
                                    v_VEHICLECLASS = _VahanDetails.v_VEHICLECLASS,
                                    v_TAGSTATUS = _VahanDetails.v_TAGSTATUS,
                                    v_EXCCode = _VahanDetails.v_EXCCode,
                                    v_COMVEHICLE = _VahanDetails.v_COMVEHICLE
                                });

                            }
                        }
                        else
                        {
                            errExist = false;
                            RespMsg = "VehicleDetails";
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
            return _VahanDetailses;
        }

        /// <summary>
        /// Serves both as the accumulator for header, transaction and response attributes and as
        /// the per-vehicle element type returned by SaveRespTagDetails.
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
            /// <summary>
            /// The v_ members are public fields initialised to "". Details absent from the XML
            /// therefore stay "" rather than null, and an absent EXCCODE maps to N/A in
            /// GetTagStatusDtl.
            /// </summary>
            public string v_errCode = "";
            public string v_EXCCode = "";
            public string v_TID = "";
            public string v_tagId = "";
            public string v_VEHICLECLASS = "";
            public string v_REGNUMBER = "";
            public string v_COMVEHICLE = "";
            public string v_TAGSTATUS = "";

        }

   }



}
