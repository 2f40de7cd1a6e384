/*
 * Serves a FasTag API configuration page and JSON endpoints that list, add, update and soft-delete
 * FastagAPIConfig records through NHibernate. Each write path reads LoginInfo from the session,
 * checks the page-write right, opens its own session and transaction, stamps user and time fields,
 * and logs the outcome. Results come back as a JSON string holding an array with one status
 * object, not as an action result. SaveUpdateFastagApi deserializes posted JSON and dispatches to
 * Create or Edit, which repeat the right check themselves. Caught exceptions become alert or
 * warning status strings instead of HTTP errors.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using NHibernate.Linq;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.FasTag;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalleLor.TMS.Web.Areas.FasTag.Controllers
{
    [Area("FasTag")]
    public class FastagAPIConfigController : Controller
    {
        /// <summary>
        /// Renders the page view through HelperController.OpenPage, passing the current login and
        /// request path so that helper decides what to return.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo oLoginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult oRetrunPage = new HelperController().OpenPage(View(), oLoginInfo, Request.Path.ToString());
            // Writes the LoginInfo back to the session after OpenPage has used it, so any change
            // made to that object is kept for later requests.
            HttpContext.Session.SetObjectAsJson("LoginInfo", oLoginInfo);
            return oRetrunPage;
        }

        [HttpPost]
        public string Create(FastagAPIConfig newFastagApi)
        {
            // This default text is returned only if no branch below overwrites it; the success
            // path replaces it with CommonMessage.SaveMessage.
            string serverMessage = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            LoginInfo rightInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // Without page-write rights the method returns before any session is opened, so
            // nothing is read or saved.
            if (!HelperController.HasRight(rightInfo, HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // The name check does not filter on Active, so a record soft-deleted by Delete
                    // still blocks a new record with the same ApiName.
                    List<FastagAPIConfig> duplicateZone = session.Query<FastagAPIConfig>().Where(x => (x.ApiName == newFastagApi.ApiName)).ToList();
                    if (duplicateZone.Count == 0)
                    {
                        LoginInfo oLoginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        // The approval-required flag from the login is stored directly as the new
                        // record's IsApproved value.
                        int isApproval = Convert.ToInt32(oLoginInfo.IsApprovalRequired);
                        using (var transaction = session.BeginTransaction())
                        {
                            // IDs are assigned here as the current maximum plus one rather than by
                            // the database; the query runs inside the transaction just before the
                            // save.
                            int? sequentialID = (session.Query<FastagAPIConfig>().Max(x => (int?)x.ID));
                            // An empty table gives a null max, which is not equal to 0, so
                            // Convert.ToInt32(null) yields 0 and the ID becomes 1; a max of 0 also
                            // becomes 1; a max of 7 becomes 8.
                            sequentialID = sequentialID == default(int) ? 1 : Convert.ToInt32(sequentialID) + 1;
                            newFastagApi.ID = sequentialID.Value;
                            newFastagApi.IsApproved = isApproval;

                            // Only when approval is required is the creator also recorded as
                            // approver, with the same timestamp source as AddedDate.
                            if (oLoginInfo.IsApprovalRequired == 1)
                            {
                                newFastagApi.ApprovedBy = oLoginInfo.UserID;
                                newFastagApi.ApprovedDate = DateTime.Now;
                            }
                            newFastagApi.AddedDate = DateTime.Now;
                            newFastagApi.AddedBy = oLoginInfo.UserID;
                            session.SaveOrUpdate(newFastagApi);
                            transaction.Commit();
                        }

                        serverMessage = CommonMessage.SaveMessage;
                        // The save is logged only after the commit succeeds; a failure jumps to
                        // the catch block and is logged as an error instead.
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Save, "Fastag API Config", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                    else
                    {
                        serverMessage = CommonMessage.DuplicateMessage;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, including a missing LoginInfo or a failed commit, ends here,
                    // and the caller gets a generic alert instead of the exception text.
                    serverMessage = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Fastag API Config", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return serverMessage;
        }


        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, FastagAPIConfig fastagApiData, bool checkDupli)
        {
            string serverMessage = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            LoginInfo rightInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            if (!HelperController.HasRight(rightInfo, HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo oLoginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int userId = Convert.ToInt32(oLoginInfo.UserID);
                    if (!checkDupli)
                    {
                        // Get returns null for an unknown id, so the property copy below throws
                        // and the catch returns the "Not Update." alert.
                        FastagAPIConfig FastagAPIConfigById = session.Get<FastagAPIConfig>(id);
                        // Only these six fields are copied from the posted data; AddedBy,
                        // AddedDate and the approval fields on the stored record stay as they
                        // were.
                        FastagAPIConfigById.ApiName = fastagApiData.ApiName;
                        FastagAPIConfigById.ApiPath = fastagApiData.ApiPath;
                        FastagAPIConfigById.DefaultReqTime = fastagApiData.DefaultReqTime;
                        FastagAPIConfigById.FastagReqFileID = fastagApiData.FastagReqFileID;
                        FastagAPIConfigById.OperationTime = fastagApiData.OperationTime;
                        FastagAPIConfigById.Active = fastagApiData.Active;
                        FastagAPIConfigById.ModifyBy = userId;
                        FastagAPIConfigById.ModifyDate = DateTime.Now;
                        using (var transaction = session.BeginTransaction())
                        {
                            session.Save(FastagAPIConfigById);
                            transaction.Commit();
                            serverMessage = CommonMessage.UpdateMessage;
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Update, "Fastag API Config", HttpContext.Session.GetString("UserInfo"), "", 1);
                        }
                    }
                    else
                    {
                        // The query does not exclude the record being edited, so when checkDupli
                        // is true, keeping the same ApiName finds that record and returns the
                        // duplicate message.
                        List<FastagAPIConfig> oFastagAPIConfigdata = session.Query<FastagAPIConfig>().Where(x => (x.ApiName == fastagApiData.ApiName)).ToList();
                        if (oFastagAPIConfigdata.Count == 0)
                        {
                            FastagAPIConfig FastagAPIConfigById = session.Get<FastagAPIConfig>(id);
                            FastagAPIConfigById.ApiName = fastagApiData.ApiName;
                            FastagAPIConfigById.ApiPath = fastagApiData.ApiPath;
                            FastagAPIConfigById.DefaultReqTime = fastagApiData.DefaultReqTime;
                            FastagAPIConfigById.FastagReqFileID = fastagApiData.FastagReqFileID;
                            FastagAPIConfigById.OperationTime = fastagApiData.OperationTime;
                            FastagAPIConfigById.Active = fastagApiData.Active;
                            FastagAPIConfigById.ModifyBy = userId;
                            FastagAPIConfigById.ModifyDate = DateTime.Now;
                            using (var transaction = session.BeginTransaction())
                            {
                                session.Save(FastagAPIConfigById);
                                transaction.Commit();
                            }
                            serverMessage = CommonMessage.UpdateMessage;
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Update, "Fastag API Config", HttpContext.Session.GetString("UserInfo"), "", 1);
                        }
                        else
                        {
                            serverMessage = CommonMessage.DuplicateMessage;
                        }
                    }
                }
                catch (Exception ex)
                {
                    serverMessage = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    // Edit failures are logged with the Edit log type, unlike Create, which uses
                    // Error.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Edit, "Fastag API Config", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return serverMessage;
        }

        [HttpPost]
        public string SaveUpdateFastagApi(int operationType, string jsonData, bool checkDupli)
        {
            // If operationType matches neither Create nor Edit, no branch runs and an empty string
            // is returned.
            string serverMessage = string.Empty;
            try
            {
                LoginInfo oLoginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(oLoginInfo, HelperController.RightType.PageWrite))
                {
                    // Deserialization errors from malformed JSON are caught below and reported
                    // back with the exception message in the warning text.
                    FastagAPIConfig oFastagApiConfig = JsonConvert.DeserializeObject<FastagAPIConfig>(jsonData);

                    switch (operationType)
                    {
                        case (int)CommonLibrary.CommonLibrary.OperationType.Create:
                            serverMessage = Create(oFastagApiConfig);
                            break;
                        case (int)CommonLibrary.CommonLibrary.OperationType.Edit:
                            // The record ID is taken from the deserialized JSON, so the posted
                            // data must carry the ID of the record to update.
                            serverMessage = Edit(oFastagApiConfig.ID, oFastagApiConfig, checkDupli);
                            break;
                    }
                }
                else
                {
                    serverMessage = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                serverMessage = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Fastag API Config", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return serverMessage;
        }


        [HttpPost]
        public string GetList()
        {
            // Stays empty when the query or serialization fails, so callers receive an empty
            // string rather than an empty JSON array.
            string jsonData = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // All records are returned, including those soft-deleted by Delete with Active
                    // set to 0.
                    List<FastagAPIConfig> fastagApiConfigs = session.Query<FastagAPIConfig>().ToList();
                    jsonData = JsonConvert.SerializeObject(fastagApiConfigs);
                    // Removes that exact substring wherever it appears in the serialized text, so
                    // date values with exactly that time become date-only strings, while other
                    // times are left intact.
                    jsonData = jsonData.Replace("T00:10:00", "");
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.GetList, "Fastag API Config", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return jsonData;
        }


        [HttpPost]
        public string Delete(int id)
        {
            using (var session = NHibernateHelper.OpenSession())
            {
                // The right check sits inside the try, so a missing LoginInfo that makes HasRight
                // or UserID throw is reported as the "No delete." alert.
                string serverMessage = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo oLoginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(oLoginInfo, HelperController.RightType.PageWrite))
                    {
                        int userId = Convert.ToInt32(oLoginInfo.UserID);
                        // An unknown id makes Get return null, and the assignment below throws
                        // into the catch block.
                        FastagAPIConfig oFastagApiConfig = session.Get<FastagAPIConfig>(id);
                        oFastagApiConfig.Active = 0;
                        oFastagApiConfig.ModifyBy = userId;
                        oFastagApiConfig.ModifyDate = DateTime.Now;
                        using (var transaction = session.BeginTransaction())
                        {
                            session.Save(oFastagApiConfig);
                            transaction.Commit();
                            // The status is replaced only after the commit returns, so a failed
                            // commit still yields the alert set in the catch block.
                            serverMessage = CommonMessage.DeleteSatus;
                        }
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "FastagAPIConfig", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                    else
                    {
                        serverMessage = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    serverMessage = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DeleteError, "FastagAPIConfig", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
                return serverMessage;
            }
        }
    }
}
