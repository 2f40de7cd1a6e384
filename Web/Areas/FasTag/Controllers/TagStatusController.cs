/*
 * Serves a tag status page and a set of POST actions that look up a tag's blacklist records,
 * change its status and reason code, and ask an external service for its live status, each
 * returning a JSON string rather than an action result. Database reads go through NHibernate
 * sessions running raw SQL whose column aliases are mapped onto view model properties, while
 * request data comes from a MySQL stored procedure through a separate ADO.NET helper. Every action
 * reads the LoginInfo object held in session state and logs success or failure through
 * CommonLibrary.WriteLog. The online lookup posts a comma-separated parameter string to a URL
 * stored in the MGeneralParameters row with ID 41 and turns the XML reply into rows with
 * SaveRespTagDetails. SignXmlFile is a standalone helper that adds an enveloped RSA-SHA256
 * signature to an XML string.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.FasTag;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace RalleLor.TMS.Web.Areas.FasTag.Controllers
{
    using CommonLibrary = RalleLor.TMS.CommonLibrary.CommonLibrary;
    using Helper = RalleLor.TMS.CommonLibrary.Helper;

    /// <summary>
    /// Actions return plain strings so the client script receives raw JSON; on failure most of them
    /// still return a JSON value instead of throwing, so callers have to inspect the content rather
    /// than the HTTP status.
    /// </summary>
    public class TagStatusController : Controller
    {
        #region GETS
        /// <summary>
        /// Renders the page through HelperController.OpenPage, which receives the session LoginInfo
        /// and the request path and produces the result returned here.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var op = new HelperController().OpenPage(this.View(), loginInfo, this.Request.Path.ToString());
            // Writes the LoginInfo object back under the same session key after OpenPage has had
            // it, so the stored copy reflects the object as OpenPage left it.
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            // Records an audit entry for each page open, tagged with the UserInfo session string.
            CommonLibrary.WriteLog(CommonLibrary.LogType.Audit, "Find Tag Status", HttpContext.Session.GetString("UserInfo"));
            return op;
        }
        #endregion GETS

        #region Find Tag Status

        /// <summary>
        /// Looks a tag up in three tables in turn and returns the first non-empty result as a JSON
        /// array of FindTagStatus with at most one element, because every query ends in LIMIT 1.
        /// When all three tables are empty the response is "[]".
        /// </summary>
        [HttpPost]
        public string FindBlackListTagStatus(FindTagStatus objData)
        {
            string objresult = string.Empty;
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    string sql = "";
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    // Column aliases must match FindTagStatus property names, since AliasToBean
                    // assigns each alias to the property of that name; renaming either side breaks
                    // the mapping at run time. Date columns come back already formatted as
                    // dd/MM/yyyy HH:mm:ss strings.
                    sql = Environment.NewLine + "SELECT UID, TrxSID as ProcessID, TagID, REGNUMBER as RegNo, FORMAT(TRANSACTIONTIME,'dd/MM/yyyy HH:mm:ss') as TransactionTime, " +
                            "Amount, FORMAT(EffectiveDate,'dd/MM/yyyy HH:mm:ss') as EffectiveDate, TAGSTATUS, TID, COMVEHICLE, VEHICLECLASS, " +
                            "RECORDTYPE as RecordType, FORMAT(ISSUERDATE,'dd/MM/yyyy HH:mm:ss') as IssuerDate, Status, ExpiryDate, " +
                            "STATEMENTREFNO as StatementRefNo, DEBITREFNO as DebitRefNo, BAL_AMTBEFORE as BalAmttBefore, BAL_AMTAFTER as BalAmttAfter, " +
                            "FORMAT(UpdatedTime,'dd/MM/yyyy HH:mm:ss') as UpdatedTime FROM ihmclblacklistfinaltagsdetail WHERE TagID = :TagID" +
       " ORDER BY EffectiveDate desc LIMIT 1; ";

                    // The tag id is bound as the :TagID parameter rather than concatenated into
                    // the SQL text.
                    IList<FindTagStatus> TagStatus = session.CreateSQLQuery(sql).SetParameter("TagID", objData.TagID).
                                SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean(typeof(FindTagStatus))).List<FindTagStatus>();
                    List<FindTagStatus> List = TagStatus.ToList();
                    // Serialized before the emptiness check, so when this query has rows this JSON
                    // is what the method returns.
                    objresult = Newtonsoft.Json.JsonConvert.SerializeObject(List);

                    // The history table is queried only when the final-tags query returned
                    // nothing.
                    if (TagStatus.Count == 0)
                    {
                        // Unlike the other two queries this one has no ORDER BY, so which row
                        // LIMIT 1 picks is left to the database.
                        sql = Environment.NewLine + "SELECT UID, TrxSID as ProcessID, TagID, REGNUMBER as RegNo, FORMAT(TRANSACTIONTIME,'dd/MM/yyyy HH:mm:ss') as TransactionTime, " +
                        "Amount, FORMAT(EffectiveDate,'dd/MM/yyyy HH:mm:ss') as EffectiveDate, TAGSTATUS, TID, COMVEHICLE, VEHICLECLASS, " +
                        "RECORDTYPE as RecordType, FORMAT(ISSUERDATE,'dd/MM/yyyy HH:mm:ss') as IssuerDate, Status, ExpiryDate, " +
                        "STATEMENTREFNO as StatementRefNo, DEBITREFNO as DebitRefNo, BAL_AMTBEFORE as BalAmttBefore, BAL_AMTAFTER as BalAmttAfter, " +
                        "FORMAT(UpdatedTime,'dd/MM/yyyy HH:mm:ss') as UpdatedTime FROM ihmclblacklisthisttagsdetail WHERE TagID = :TagID" +
       " LIMIT 1; ";

                        IList<FindTagStatus> TagStatus1 = session.CreateSQLQuery(sql).SetParameter("TagID", objData.TagID).
                                    SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean(typeof(FindTagStatus))).List<FindTagStatus>();
                        List<FindTagStatus> List2 = TagStatus1.ToList();
                        objresult = Newtonsoft.Json.JsonConvert.SerializeObject(List2);

                        // The add table is queried only when both earlier queries returned
                        // nothing.
                        if (TagStatus1.Count == 0)
                        {
                            // Takes the top row by EffectiveDate descending, like the first query.
                            sql = Environment.NewLine + "SELECT UID, TrxSID as ProcessID, TagID, REGNUMBER as RegNo, FORMAT(TRANSACTIONTIME,'dd/MM/yyyy HH:mm:ss') as TransactionTime, " +
                        "Amount, FORMAT(EffectiveDate,'dd/MM/yyyy HH:mm:ss') as EffectiveDate, TAGSTATUS, TID, COMVEHICLE, VEHICLECLASS, " +
                        "RECORDTYPE as RecordType, FORMAT(ISSUERDATE,'dd/MM/yyyy HH:mm:ss') as IssuerDate, Status, ExpiryDate, " +
                        "STATEMENTREFNO as StatementRefNo, DEBITREFNO as DebitRefNo, BAL_AMTBEFORE as BalAmttBefore, BAL_AMTAFTER as BalAmttAfter, " +
                        "FORMAT(UpdatedTime,'dd/MM/yyyy HH:mm:ss') as UpdatedTime FROM ihmclblacklistaddtagsdetail WHERE TagID = :TagID" +
       " ORDER BY EffectiveDate desc LIMIT 1; ";

                            IList<FindTagStatus> TagStatus2 = session.CreateSQLQuery(sql).SetParameter("TagID", objData.TagID).
                                        SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean(typeof(FindTagStatus))).List<FindTagStatus>();
                            List<FindTagStatus> List3 = TagStatus2.ToList();
                            objresult = Newtonsoft.Json.JsonConvert.SerializeObject(List3);
                        }
                    }

                    // Logged after whichever query produced the result, including when all three
                    // came back empty.
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Info, "BlackList Tag Status (Plaza Side) Details fetch successfully.", HttpContext.Session.GetString("UserInfo"));
                }
                catch (Exception ex)
                {
                    // Serializes whatever objresult holds at the moment of failure, so the client
                    // gets a JSON string literal: an empty value becomes "\"\"", and a failure
                    // after an earlier query has run yields that earlier JSON array wrapped as a
                    // quoted string.
                    objresult = Newtonsoft.Json.JsonConvert.SerializeObject(objresult);
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "BlackList Tag Status (Plaza Side) FindBlackListTagStatus()",
                   HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace + ex.InnerException);
                }
                finally
                {
                    // Closes the session on both the success and the failure path before the using
                    // block disposes it.
                    session.Close();
                }
            }

            return objresult;
        }

        /// <summary>
        /// Returns every row in the detail history table for the tag as a JSON array of
        /// LaneTransactions, with no row limit and no ordering.
        /// </summary>
        [HttpPost]
        public string ShowTransactionDtl(string TagID)
        {
            string objresult = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    // AliasToBean maps these aliases onto LaneTransactions, so each alias needs a
                    // property of the same name on that type.
                    var sql = Environment.NewLine + "SELECT UID, TrxSID as ProcessID, TagID, REGNUMBER as RegNo, FORMAT(TRANSACTIONTIME,'dd/MM/yyyy HH:mm:ss') as TransactionTime, " +
                            "Amount, FORMAT(EffectiveDate,'dd/MM/yyyy HH:mm:ss') as EffectiveDate, TAGSTATUS, TID, COMVEHICLE, VEHICLECLASS, " +
                            "RECORDTYPE as RecordType, FORMAT(ISSUERDATE,'dd/MM/yyyy HH:mm:ss') as IssuerDate, Status, ExpiryDate, " +
                            "STATEMENTREFNO as StatementRefNo, DEBITREFNO as DebitRefNo, BAL_AMTBEFORE as BalAmttBefore, BAL_AMTAFTER as BalAmttAfter, " +
                            "FORMAT(UpdatedTime,'dd/MM/yyyy HH:mm:ss') as UpdatedTime FROM ihmclblacklistdetailhisttag WHERE TagID = :TagID ";

                    IList<LaneTransactions> TagDtl = session.CreateSQLQuery(sql).SetParameter("TagID", TagID).
                                        SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean(typeof(LaneTransactions))).List<LaneTransactions>();
                    List<LaneTransactions> List = TagDtl.ToList();
                    objresult = Newtonsoft.Json.JsonConvert.SerializeObject(List);

                    CommonLibrary.WriteLog(CommonLibrary.LogType.Info, "Show Transaction Details fetch successfully.", HttpContext.Session.GetString("UserInfo"));
                }
                catch (Exception ex)
                {
                    // As in the other lookups, a failure returns the JSON-encoded current value,
                    // normally "\"\"".
                    objresult = Newtonsoft.Json.JsonConvert.SerializeObject(objresult);
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Show Transaction Details ShowTransactionDtl()",
                        HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace + ex.InnerException);
                }
                finally
                {
                    session.Close();
                }
            }

            return objresult;
        }

        /// <summary>
        /// Returns the tag's response history, newest EffectiveDate first, and only when that
        /// history is empty falls back to the final-tags table ordered by UpdatedTime descending.
        /// The result is a JSON array of TagAllDtl, "[]" when both tables have nothing.
        /// </summary>
        [HttpPost]
        public string ShowBlackListDtl(string TagID)
        {
            string objresult = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    List<Plaza> ListPlaza = session.Query<Plaza>().ToList();

                    string sql = "";
                    // Only four columns are selected, so AliasToBean fills only the properties
                    // named TagID, Status, excCode and UpdatedTime.
                    sql = Environment.NewLine + "SELECT TagID, Status, excCode, UpdatedTime FROM ihmclblacklistrespdetailshistory WHERE TagID = :TagID order by EffectiveDate desc ";
                    IList<TagAllDtl> ListTag = session.CreateSQLQuery(sql).SetParameter("TagID", TagID).SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean(typeof(TagAllDtl))).List<TagAllDtl>();
                    List<TagAllDtl> List = ListTag.ToList();

                    objresult = Newtonsoft.Json.JsonConvert.SerializeObject(List);

                    if (ListTag.Count == 0)
                    {
                        // Reached only when the history query returned no rows.
                        sql = Environment.NewLine + "SELECT TagID, Status, excCode, UpdatedTime FROM ihmclblacklistfinaltagdetails WHERE TagID = :TagID order by UpdatedTime desc ";
                        IList<TagAllDtl> ListTag2 = session.CreateSQLQuery(sql).SetParameter("TagID", TagID).SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean(typeof(TagAllDtl))).List<TagAllDtl>();
                        List<TagAllDtl> List2 = ListTag2.ToList();
                        objresult = Newtonsoft.Json.JsonConvert.SerializeObject(List2);
                    }

                    CommonLibrary.WriteLog(CommonLibrary.LogType.Info, "Show BlackList Details fetch successfully.", HttpContext.Session.GetString("UserInfo"));
                }
                catch (Exception ex)
                {
                    objresult = Newtonsoft.Json.JsonConvert.SerializeObject(objresult);
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Show BlackList Details ShowBlackListDtl()",
                        HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace + ex.InnerException);
                }
                finally
                {
                    session.Close();
                }
            }

            return objresult;
        }

        /// <summary>
        /// Sets the status and reason code of a tag in the final-tags table inside a transaction
        /// and stamps UpdatedTime with the database's now(). The reply is a one-element JSON array
        /// string with status "success" when at least one row changed, "alert" on an exception, and
        /// an empty string when no row matched the tag.
        /// </summary>
        [HttpPost]
        public string SaveTagStatusCode(string status, string code, string tagId)
        {
            string objResult = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                using (var transaction = session.BeginTransaction())
                {
                    try
                    {
                        string sql = "UPDATE ihmclblacklistfinaltagdetails SET Status = :status, excCode = :code, " +
                        " UpdatedTime = now() WHERE TagID = :tagId; ";

                        // ExecuteUpdate returns the number of rows changed; a TagID present on
                        // several rows updates all of them and still yields one success message.
                        var result = session.CreateSQLQuery(sql).SetParameter("status", status).SetParameter("code", code)
                            .SetParameter("tagId", tagId).ExecuteUpdate();
                        // With zero affected rows nothing is committed and objResult stays empty,
                        // so an unknown tag id produces an empty response.
                        if (result > 0)
                        {
                            CommonLibrary.WriteLog(CommonLibrary.LogType.Data, "SOLRIVIOBlackListFinalTagDetails table update successfully WHERE TagID = " + tagId + ", Status = " + status + " and Reason Code = " + code + ".",
                           HttpContext.Session.GetString("UserInfo"));

                            // Commit happens only inside this branch; if the update or the commit
                            // throws, the catch rolls the transaction back.
                            transaction.Commit();
                            // The message carries the applied values after a pipe: status "B" with
                            // code "05" gives "Updated successfully.|B,05".
                            objResult = "[{\"status\": \"success\", \"Message\":\"Updated successfully.|" + status + "," + code + "\"}]";
                        }

                        // Written on every path that does not throw, including the zero-row case.
                        CommonLibrary.WriteLog(CommonLibrary.LogType.Info, "Tag Status and Reason Code updated successfully.", HttpContext.Session.GetString("UserInfo"));
                    }
                    catch (Exception ex)
                    {
                        // Undoes the update and replies with the alert message; the failure is
                        // logged at Info level with the tag id and exception details.
                        transaction.Rollback();
                        objResult = "[{\"status\": \"alert\", \"Message\":\"Failed to update.\"}]";
                        CommonLibrary.WriteLog(CommonLibrary.LogType.Info, "Failed to update Tag Status and Reason Code of TagID = " + tagId + " SaveTagStatusCode()",
                            HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace);
                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }

            return objResult;
        }

        /// <summary>
        /// Asks an external service for a tag's live status and returns the vehicles it reports as
        /// a JSON array of FindOnlineTagStatus, with EXCCODE translated to a label. A reply other
        /// than 202, a missing configuration row or any exception yields the JSON string "\"\""
        /// instead.
        /// </summary>
        [HttpPost]
        [Obsolete]
        public string FindOnlineTagStatus(int ddlValue, string objData)
        {
            string objresult = "";
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Builds the plain-text body ProjectID,PlazaID,tag,8,ddlValue; for ProjectID
                    // 1, PlazaID 5, tag "ABC" and ddlValue 2 the body is "1,5,ABC,8,2". The fourth
                    // field is the same fixed "8" that GetBlacklistRequestData passes as
                    // FastagReq_FileID.
                    string _Parameter = string.Format("{0},{1},{2},{3},{4}", loginInfo.ProjectID, loginInfo.PlazaID, objData, "8", ddlValue);
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Info, "Parameter for API is =" + _Parameter, HttpContext.Session.GetString("UserInfo"));
                    // A new HttpClient is created and disposed for each request.
                    using (HttpClient httpClient = new())
                    {
                        StringContent content = new StringContent(_Parameter, Encoding.UTF8, "text/plain");
                        // The target URL is the DefaultValue of the MGeneralParameters row whose
                        // ID is 41; if that row is absent, indexing [0] throws and the catch
                        // returns "\"\"".
                        List<MGeneralParameters> GeneralParameters = session.Query<MGeneralParameters>().Where(x => x.ID == 41).ToList();

                        CommonLibrary.WriteLog(CommonLibrary.LogType.Info, "API Path is =" + GeneralParameters[0].DefaultValue, HttpContext.Session.GetString("UserInfo"));

                        // The request thread blocks on Wait and .Result until the reply and its
                        // body have been read.
                        var res = httpClient.PostAsync(GeneralParameters[0].DefaultValue, content);
                        res.Wait();
                        var Result = res.Result.Content.ReadAsStringAsync().Result;

                        var Response = res.Result;
                        int ReqCode = (int)Response.StatusCode;
                        // Only HTTP 202 counts as success; any other code, 200 included, goes to
                        // the else branch.
                        if (ReqCode == 202)
                        {
                            CommonLibrary.WriteLog(CommonLibrary.LogType.Info, "API response is =" + Result.ToString(),
                           HttpContext.Session.GetString("UserInfo"));

                            // Parses the XML body; a malformed or unsuccessful reply gives an
                            // empty or partial list, which simply produces fewer rows here.
                            List<ResTagDetails> ListDtl = SaveRespTagDetails(Result.ToString());
                            List<FindOnlineTagStatus> List = new List<FindOnlineTagStatus>();

                            for (int i = 0; i < ListDtl.Count; i++)
                            {
                                FindOnlineTagStatus objpick = new FindOnlineTagStatus();
                                objpick.TagID = ListDtl[i].v_tagId;
                                objpick.REGNUMBER = ListDtl[i].v_REGNUMBER;
                                objpick.TID = ListDtl[i].v_TID;
                                objpick.VEHICLECLASS = ListDtl[i].v_VEHICLECLASS;
                                objpick.TAGSTATUS = ListDtl[i].v_TAGSTATUS;
                                // Codes "00" to "06" map to the labels shown, for example "03"
                                // gives "Low Balance"; any other value, including the empty
                                // default, becomes "N/A".
                                objpick.EXCCODE = ListDtl[i].v_EXCCode == "00" ? "Valid"
                                    : ListDtl[i].v_EXCCode == "01" ? "Hotlist"
                                    : ListDtl[i].v_EXCCode == "02" ? "Exempted"
                                    : ListDtl[i].v_EXCCode == "03" ? "Low Balance"
                                    : ListDtl[i].v_EXCCode == "04" ? "Invalid Carriage"
                                    : ListDtl[i].v_EXCCode == "05" ? "Blacklist"
                                    : ListDtl[i].v_EXCCode == "06" ? "Closed/Replaced" : "N/A";

                                objpick.COMVEHICLE = ListDtl[i].v_COMVEHICLE;
                                List.Add(objpick);
                            }

                            objresult = Newtonsoft.Json.JsonConvert.SerializeObject(List);
                            CommonLibrary.WriteLog(CommonLibrary.LogType.Info, "Find Online Tag Status Details (" + objresult + ") fetch successfully.", HttpContext.Session.GetString("UserInfo"));
                        }
                        else
                        {
                            CommonLibrary.WriteLog(CommonLibrary.LogType.Info, "Failed to Get Tag Status from API of TagID=" + objData + " and Code=" + ReqCode.ToString() + " and result=" + Response + " FindOnlineTagStatus()", HttpContext.Session.GetString("UserInfo"));
                            // Nothing usable came back, so the empty string is JSON-encoded to
                            // "\"\"".
                            objresult = Newtonsoft.Json.JsonConvert.SerializeObject(objresult);
                        }
                    }
                    // Logged after both the 202 and the non-202 branch.
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Info, "Find Online Tag Status Details fetch successfully.", HttpContext.Session.GetString("UserInfo"));
                }
                catch (Exception ex)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Failed to Get Tag Status from API of TagID=" + objData
                        + " FindOnlineTagStatus()", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace + ex.InnerException);
                    objresult = Newtonsoft.Json.JsonConvert.SerializeObject(objresult);
                }
                finally
                {
                    session.Close();
                }
            }

            return objresult;
        }

        /// <summary>
        /// Returns all bank-side response history rows for the tag from a single table as a JSON
        /// array of TagAllDtl, without ordering or fallback.
        /// </summary>
        [HttpPost]
        public string ShowBlackList(string TagID)
        {
            string objresult = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    string sql = "";
                    string filter = "";
                    sql = " SELECT TagID, Status, excCode, UpdatedTime FROM fastagblacklistrespdetailshistory ";
                    filter = " WHERE TagID=:TagID";

                    // The SQL is the select and the WHERE filter joined here; the tag id stays a
                    // bound parameter.
                    IList<TagAllDtl> ListTag = session.CreateSQLQuery(sql + filter).SetParameter("TagID", TagID).SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean(typeof(TagAllDtl))).List<TagAllDtl>();
                    List<TagAllDtl> List = ListTag.ToList();

                    objresult = Newtonsoft.Json.JsonConvert.SerializeObject(List);
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Info, "BlackList Tag Status (Bank Side) Details fetch successfully.", HttpContext.Session.GetString("UserInfo"));
                }
                catch (Exception ex)
                {
                    objresult = Newtonsoft.Json.JsonConvert.SerializeObject(objresult);
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "BlackList Tag Status (Bank Side) ShowBlackList()",
                        HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace + ex.InnerException);
                }
                finally
                {
                    session.Close();
                }
            }

            return objresult;
        }

        #endregion Find Tag Status        

        #region Common Functions
        /// <summary>
        /// Builds request XML text from the first column of the first row that
        /// usp_FasTag_RequestBlacklist_Get returns for the session's project and plaza. ddlValue
        /// decides how TagID is used: 1 returns the stored text unchanged, 2 places TagID in
        /// vehicleRegNo, 3 places it in TID, and any other value returns an empty string.
        /// </summary>
        [HttpPost]
        public string GetBlacklistRequestData(int ddlValue, string TagID)
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // Stays an empty table when the procedure yields no result set, so the check below
            // covers both no table and no rows.
            DataTable dtbl = new DataTable();
            string RequestData = "";
            try
            {
                Dictionary<string, string> dbParams = new Dictionary<string, string>();
                dbParams.Add("ProjectID", loginInfo.ProjectID.ToString());
                dbParams.Add("PlazaID", loginInfo.PlazaID.ToString());
                // The fixed "8" matches the fourth field of the parameter string sent in
                // FindOnlineTagStatus.
                dbParams.Add("FastagReq_FileID", "8");
                // The tag value travels under the name CCHTRANSACTIONID; the MySQL provider binds
                // stored procedure parameters by these names, so they have to match the
                // procedure's own.
                dbParams.Add("CCHTRANSACTIONID", TagID.ToString());
                dbParams.Add("OperationType", "1");

                DataSet ds = GetDataTableByProcedure(dbParams, "usp_FasTag_RequestBlacklist_Get");
                if (ds != null && ds.Tables.Count > 0)
                {
                    dtbl = ds.Tables[0];
                }

                // With no row RequestData stays empty and only an Info entry is logged.
                if (dtbl == null || dtbl.Rows.Count == 0)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Info, "Data not found for FastagReq_FileID = 8 GetBlacklistRequestData()", HttpContext.Session.GetString("UserInfo"));
                }
                else
                {
                    if (ddlValue == 1)
                    {
                        RequestData = dtbl.Rows[0][0].ToString();
                    }
                    else if (ddlValue == 2)
                    {
                        // The value after the first tagId=" up to the next quote is found, that
                        // attribute is emptied, and TagID is inserted right after vehicleRegNo=",
                        // ahead of any existing value. For tagId="T1" vehicleRegNo="" and TagID
                        // "MH01" the result holds tagId="" vehicleRegNo="MH01". If the text has no
                        // tagId=", indexing [1] throws and, since RequestData was already
                        // assigned, the unmodified stored text is returned.
                        RequestData = dtbl.Rows[0][0].ToString();

                        string[] RegNo = RequestData.Split("tagId=\"");
                        string TagIDs = RegNo[1].Split('"')[0];

                        RequestData = RequestData.Replace("tagId=\"" + TagIDs + "\"", "tagId=\"\"").Replace("vehicleRegNo=\"", "vehicleRegNo=\"" + TagID);
                    }
                    else if (ddlValue == 3)
                    {
                        // Same steps as the registration case, but TagID goes after TID=". Replace
                        // is case-sensitive, so tagId=" does not match TID=" and only the
                        // attribute spelled exactly TID receives the value.
                        RequestData = dtbl.Rows[0][0].ToString();

                        string[] tid = RequestData.Split("tagId=\"");
                        string TagIDs = tid[1].Split('"')[0];

                        RequestData = RequestData.Replace("tagId=\"" + TagIDs + "\"", "tagId=\"\"").Replace("TID=\"", "TID=\"" + TagID);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged at Info level and the method returns whatever RequestData
                // held when the failure occurred.
                CommonLibrary.WriteLog(CommonLibrary.LogType.Info, "Failed to Get Blacklist Tag Request Data GetBlacklistRequestData()",
                    HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace + ex.InnerException);
            }

            return RequestData;
        }

        /// <summary>
        /// Runs a stored procedure and returns all its result sets in a DataSet. Only the MySql
        /// connection type executes anything; MsSql and any other type give an empty DataSet, as
        /// does a failure, which is logged rather than thrown.
        /// </summary>
        public static DataSet GetDataTableByProcedure(Dictionary<string, string> prams, string ProcedureName)
        {
            DataSet dSet = new DataSet();
            try
            {
                switch (Helper.Config.DbType)
                {
                    case Helper.DbConnectionType.MsSql:
                        break;

                    case Helper.DbConnectionType.MySql:
                        using (MySql.Data.MySqlClient.MySqlConnection Con = new MySql.Data.MySqlClient.MySqlConnection(Helper.Config.ConString))
                        {
                            using (MySql.Data.MySqlClient.MySqlCommand _cmd = new(ProcedureName, Con))
                            {
                                _cmd.CommandType = CommandType.StoredProcedure;

                                if (prams != null && prams.Count > 0)
                                {
                                    foreach (var param in prams)
                                    {
                                        // Every value is passed as a string, so the procedure
                                        // receives text even for numeric ids.
                                        _cmd.Parameters.AddWithValue(param.Key, param.Value);
                                    }
                                }

                                using (MySql.Data.MySqlClient.MySqlDataAdapter da = new(_cmd))
                                {
                                    // Fill opens the connection, reads each result set into its
                                    // own table and closes it again, so no explicit Open is
                                    // needed.
                                    da.Fill(dSet);
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // On failure the DataSet is returned as far as Fill got; callers see that only
                // through Tables.Count and row counts.
                CommonLibrary.WriteLog(CommonLibrary.LogType.Info, "Failed to Get Data Table By Procedure " + ProcedureName + " GetDataTableByProcedure()", ex.Message + ex.StackTrace + ex.InnerException);
            }

            return dSet;
        }

        // To sign the XML.
        public static string SignXmlFile(string textToSigning, out bool IsValid, string ApiCerficatePath)
        {
            // Adds an enveloped XML digital signature to textToSigning with the RSA key from the
            // certificate file at ApiCerficatePath and returns the signed document with IsValid
            // true. On any failure, such as malformed XML or an unreadable certificate, it returns
            // the exception text with IsValid false, so callers must check IsValid before using
            // the string.
            string Result1 = "";
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // Whitespace-only text is discarded on load, so the signature covers the compact
                // form, which is also the form returned.
                xmlDoc.PreserveWhitespace = false;
                xmlDoc.LoadXml(textToSigning);

                // Create a SignedXml object.
                SignedXml signedXml = new SignedXml(xmlDoc);

                // Empty Uri makes the reference cover the whole document.
                Reference reference = new Reference();

                // The enveloped transform leaves the Signature element out of the digest, which is
                // what allows it to be appended inside the document it signs.
                reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
                // SHA-256 digest of the referenced content.
                reference.DigestMethod = "http://www.w3.org/2001/04/xmlenc#sha256";
                reference.Uri = "";
                signedXml.AddReference(reference);

                // Create a new KeyInfo object.
                KeyInfo keyInfo = new KeyInfo();

                // Load the .pfx certificate.
                X509Certificate2 cert = new X509Certificate2(ApiCerficatePath, "<certificate-password>", X509KeyStorageFlags.Exportable);

                // Get the key from *.pfx file
                string key = cert.PrivateKey.ToXmlString(true);
                // The private key is exported as XML and imported into a fresh provider, which
                // needs the Exportable flag used when loading the certificate; the imported key
                // replaces the 2048-bit key the constructor set up.
                RSACryptoServiceProvider rsaKey = new RSACryptoServiceProvider(2048);
                // Keeps the imported key out of the machine key container, so nothing is stored
                // after the method ends.
                rsaKey.PersistKeyInCsp = false;
                rsaKey.FromXmlString(key);

                // Attach the certificate to a KeyInfoX509Data object.
                KeyInfoX509Data keyInfoData = new KeyInfoX509Data(cert);

                // Add the Subject of the certificate to the KeyInfoX509Data object.
                keyInfoData.AddSubjectName(cert.Subject);

                // Add the KeyInfoX509Data object to the KeyInfo object.
                keyInfo.AddClause(keyInfoData);

                // Attach the KeyInfo object to the SignedXml object.
                signedXml.KeyInfo = keyInfo;
                // RSA-SHA256 pairs with the SHA-256 digest set on the reference.
                signedXml.SignedInfo.SignatureMethod = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";
                signedXml.SigningKey = rsaKey;

                // The Compute SignatureMethod
                signedXml.ComputeSignature();

                // Get the XML representation of the signature and save
                // it to an XmlElement object.
                XmlElement xmlDigitalSignature = signedXml.GetXml();

                // Append the element to the XML document.
                xmlDoc.DocumentElement.AppendChild(xmlDoc.ImportNode(xmlDigitalSignature, true));

                // The XML declaration is dropped after signing; canonicalization leaves it out of
                // the digest, so removing it does not invalidate the signature.
                if (xmlDoc.FirstChild is XmlDeclaration)
                {
                    xmlDoc.RemoveChild(xmlDoc.FirstChild);
                }

                // As an out parameter IsValid is assigned on both paths, true only once signing
                // has succeeded.
                IsValid = true;
                Result1 = xmlDoc.OuterXml;
            }
            catch (Exception ex)
            {
                CommonLibrary.WriteLog(CommonLibrary.LogType.Info, "Failed to Sign in XML file SignXmlFile()",
                    ex.Message + ex.StackTrace + ex.InnerException);

                // Returning ex.ToString() means the result is not empty on failure, so an
                // emptiness check cannot stand in for IsValid.
                Result1 = ex.ToString();
                IsValid = false;
            }

            return Result1;
        }

        /// <summary>
        /// Parses the XML reply of the online status service into one ResTagDetails per
        /// VehicleDetails element. Head and Txn must be direct children of the root and Resp must
        /// lie somewhere under Txn, and vehicle rows are read only when respCode and the Vehicle
        /// errCode both convert to 0. Any missing element, non-numeric code or parse error ends
        /// with the list built so far, often empty, because exceptions are swallowed.
        /// </summary>
        public List<ResTagDetails> SaveRespTagDetails(string? Result)
        {
            // Header, transaction and response attributes are collected here to decide whether to
            // go on, but only the vehicle values reach the returned list.
            ResTagDetails objRespDetail = new ResTagDetails();
            List<ResTagDetails> ListObj = new List<ResTagDetails>();

            bool IsValidFlag = true;
            bool IsSuccess = false;
            string MissingTag = "";
            bool IsExecuted = false;
            try
            {
                // A null Result makes GetBytes throw, which the empty catch turns into an empty
                // list.
                MemoryStream Responsestream = new MemoryStream(Encoding.UTF8.GetBytes(Result));
                XElement RecordResponseDetails = XElement.Load(Responsestream);

                var RecordHeader = RecordResponseDetails.Element("Head");
                if (RecordHeader != null)
                {
                    // The explicit string casts yield null when an attribute is missing, rather
                    // than throwing.
                    objRespDetail.h_msgid = (string)RecordHeader.Attribute("msgId");
                    objRespDetail.h_orgId = (string)RecordHeader.Attribute("orgId");
                    objRespDetail.h_ts = (string)RecordHeader.Attribute("ts");
                }
                else
                {
                    IsValidFlag = false;
                    MissingTag = "Head";
                }

                if (IsValidFlag)
                {
                    var RecordTxn = RecordResponseDetails.Element("Txn");
                    if (RecordTxn != null)
                    {
                        objRespDetail.t_id = (string)RecordTxn.Attribute("id");
                        objRespDetail.t_ts = (string)RecordTxn.Attribute("ts");
                        objRespDetail.t_type = (string)RecordTxn.Attribute("type");
                    }
                    else
                    {
                        IsValidFlag = false;
                        MissingTag = "Txn";
                    }
                }

                if (IsValidFlag)
                {
                    // Resp is the first descendant of any Txn, so it may be nested deeper than a
                    // direct child.
                    var RecordResp = RecordResponseDetails.Elements("Txn").Descendants("Resp").FirstOrDefault();

                    if (RecordResp != null)
                    {
                        objRespDetail.r_respCode = (string)RecordResp.Attribute("respCode");
                        objRespDetail.r_result = (string)RecordResp.Attribute("result");

                        // Convert.ToInt32 returns 0 for a null string, so a Resp without respCode
                        // counts as executed; a non-numeric value throws and the method returns an
                        // empty list.
                        if ((Convert.ToInt32(objRespDetail.r_respCode)).Equals(0))
                        {
                            IsExecuted = true;
                        }
                    }
                    else
                    {
                        IsValidFlag = false;
                        MissingTag = "Resp";
                    }
                }

                if (IsValidFlag && IsExecuted)
                {
                    // Unlike Resp, Vehicle is searched only under Resp elements that are direct
                    // children of Txn.
                    var RecordVehicle = RecordResponseDetails.Elements("Txn").Elements("Resp").Descendants("Vehicle").FirstOrDefault();
                    if (RecordVehicle != null && IsValidFlag)
                    {
                        objRespDetail.v_errCode = (string)RecordVehicle.Attribute("errCode");
                    }
                    else
                    {
                        IsValidFlag = false;
                        MissingTag = "Vehicle";
                    }
                }

                if (IsValidFlag && IsExecuted)
                {
                    // errCode follows the same rule as respCode: missing means 0, non-numeric
                    // throws.
                    if ((Convert.ToInt32(objRespDetail.v_errCode)).Equals(0))
                    {
                        List<XElement> RecordVehicleDetails = RecordResponseDetails.Elements("Txn").Elements("Resp").Descendants("Vehicle").Descendants("VehicleDetails").ToList();

                        if (RecordVehicleDetails != null && IsValidFlag)
                        {
                            // One objpick serves every VehicleDetails block, so a Detail name
                            // absent from a later block keeps the value from the block before it.
                            ResTagDetails objpick = new ResTagDetails();
                            for (int j = 0; j < RecordVehicleDetails.Count; j++)
                            {
                                foreach (var VehicleDetails in RecordVehicleDetails[j].Elements("Detail"))
                                {
                                    // Names are compared after ToUpper, so "TagId", "tagid" and
                                    // "TAGID" all match; a Detail without a name or value
                                    // attribute throws and parsing stops with the entries added so
                                    // far.
                                    if (VehicleDetails.Attribute("name").Value.ToString().ToUpper().Equals("TAGID") && IsValidFlag)
                                    {
                                        objpick.v_tagId = VehicleDetails.Attribute("value").Value;
                                    }

                                    if (VehicleDetails.Attribute("name").Value.ToString().ToUpper().Equals("TID") && IsValidFlag)
                                    {
                                        objpick.v_TID = VehicleDetails.Attribute("value").Value;
                                    }

                                    if (VehicleDetails.Attribute("name").Value.ToString().ToUpper().Equals("VEHICLECLASS") && IsValidFlag)
                                    {
                                        objpick.v_VEHICLECLASS = VehicleDetails.Attribute("value").Value;
                                    }

                                    if (VehicleDetails.Attribute("name").Value.ToString().ToUpper().Equals("REGNUMBER") && IsValidFlag)
                                    {
                                        objpick.v_REGNUMBER = VehicleDetails.Attribute("value").Value;
                                    }

                                    if (VehicleDetails.Attribute("name").Value.ToString().ToUpper().Equals("COMVEHICLE") && IsValidFlag)
                                    {
                                        objpick.v_COMVEHICLE = VehicleDetails.Attribute("value").Value;
                                    }

                                    if (VehicleDetails.Attribute("name").Value.ToString().ToUpper().Equals("EXCCODE") && IsValidFlag)
                                    {
                                        objpick.v_EXCCode = VehicleDetails.Attribute("value").Value;
                                    }

                                    if (VehicleDetails.Attribute("name").Value.ToString().ToUpper().Equals("TAGSTATUS") && IsValidFlag)
                                    {
                                        objpick.v_TAGSTATUS = VehicleDetails.Attribute("value").Value;
                                    }
                                }

                                // Each entry is a fresh copy of objpick's fields at the end of its
                                // block, so later assignments to objpick leave entries already in
                                // the list unchanged.
                                ListObj.Add(new ResTagDetails
                                {
                                    v_tagId = objpick.v_tagId,
                                    v_REGNUMBER = objpick.v_REGNUMBER,
                                    v_TID = objpick.v_TID,
                                    v_VEHICLECLASS = objpick.v_VEHICLECLASS,
                                    v_TAGSTATUS = objpick.v_TAGSTATUS,
                                    v_EXCCode = objpick.v_EXCCode,
                                    v_COMVEHICLE = objpick.v_COMVEHICLE
                                });
                            }
                        }
                        else
                        {
                            IsValidFlag = false;
                            MissingTag = "VehicleDetails";
                        }                        
                    }
                }
            }
            catch (Exception)
            {
            }

            return ListObj;
        }

        /// <summary>
        /// Holds the parsed reply: h_ members come from Head, t_ from Txn, r_ from Resp, and v_
        /// from Vehicle and its Detail entries.
        /// </summary>
        public class ResTagDetails
        {
            public string? h_msgid { set; get; }
            public string? h_orgId { set; get; }
            public string? h_ts { set; get; }
            public string? t_id { set; get; }
            public string? t_ts { set; get; }
            public string? t_type { set; get; }
            public string? r_msgNum { set; get; }
            public string? r_respCode { set; get; }
            public string? r_result { set; get; }
            /// <summary>
            /// The v_ members are fields initialised to "", so a value the reply does not carry
            /// stays empty rather than null; FindOnlineTagStatus then maps an absent EXCCODE to
            /// "N/A".
            /// </summary>
            public string? v_errCode = "";
            public string? v_EXCCode = "";
            public string? v_TID = "";
            public string? v_tagId = "";
            public string? v_VEHICLECLASS = "";
            public string? v_REGNUMBER = "";
            public string? v_COMVEHICLE = "";
            public string? v_TAGSTATUS = "";
        }
        #endregion Common Functions
    }
}
