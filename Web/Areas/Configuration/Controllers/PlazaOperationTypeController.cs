/*
 * Serves the plaza operation type configuration page and its AJAX calls, creating, editing,
 * listing and soft-deleting PlazaOperationType rows through NHibernate. Each write path reads
 * LoginInfo from the HTTP session and checks the PageWrite right. It then opens its own NHibernate
 * session and commits in a transaction. After the commit it calls HomeController.DTSLTablesList
 * with that same session and the user's PlazaID. SaveUpdatePlazaOperation is the JSON entry point:
 * it deserializes one record and hands it to Create or Edit, which build their own status strings.
 * Results go back as JSON-shaped strings holding a status and a message, and failures are logged
 * through CommonLibrary.WriteLog instead of being thrown to the caller.
 */
#nullable disable
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using System;
using NHibernate.Linq;
using RalleLor.TMS.Web.Controllers;
using RalleLor.TMS.CommonLibrary.Configuration.Models;
using System.Linq;

namespace RalleLor.TMS.Web.Areas.Configuration.Controllers
{
    public class PlazaOperationTypeController : Controller
    {
        /// <summary>
        /// Renders the page through HelperController.OpenPage, passing the current LoginInfo and
        /// the request path. The same LoginInfo object is then stored back under the "LoginInfo"
        /// key, so the session holds the object as it stands after that call.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult iAction = new HelperController().OpenPage(View(), objLogin, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", objLogin);
            return iAction;
        }

        #region Create Plaza Operation Type

        /// <summary>
        /// Inserts a new operation type unless a row with the same Description already exists.
        /// Returns the noright, save, duplicate or alert message string, and never throws to the
        /// caller.
        /// </summary>
        [HttpPost]
        public string Create(PlazaOperationType newPlazaOperation)
        {
            string status = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            // The right is checked before any database work, so a user without PageWrite gets only
            // the noright status and no session is opened.
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
                return "[{\"status\": \"noright\"}]";

            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Only Description is compared for duplicates. ShortDescription and Active
                    // play no part, and inactive rows still count as matches.
                    var operationType = session.Query<PlazaOperationType>().Where(x => x.Description == newPlazaOperation.Description).ToList();
                    if (operationType.Count == 0)
                    {
                        LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        // IsApprovalRequired from the login is copied straight into IsApproved.
                        // The approver and approval time are filled in only when it equals 1.
                        int IsApproved = Convert.ToInt32(objLogin.IsApprovalRequired);
                        using (var transaction = session.BeginTransaction())
                        {
                            // IDs are assigned here, not by the database. The cast to int? makes
                            // Max return null on an empty table instead of throwing.
                            int? maxID = session.Query<PlazaOperationType>().Max(x => (int?)x.ID);
                            // Example: with rows up to ID 7, maxID is 7 and the new ID is 8. With
                            // no rows, maxID is null, the comparison with 0 is false, and
                            // Convert.ToInt32(null) gives 0, so the ID is 1.
                            newPlazaOperation.ID = maxID == 0 ? 1 : Convert.ToInt32(maxID) + 1;
                            newPlazaOperation.IsApproved = IsApproved;
                            if (objLogin.IsApprovalRequired == 1)
                            {
                                newPlazaOperation.ApprovedBy = objLogin.UserID;
                                newPlazaOperation.ApprovedDate = DateTime.Now;
                            }
                            newPlazaOperation.AddedDate = DateTime.Now;
                            newPlazaOperation.AddedBy = objLogin.UserID;
                            // SaveOrUpdate uses the ID assigned above, and the insert is written
                            // when the transaction commits.
                            session.SaveOrUpdate(newPlazaOperation);
                            transaction.Commit();
                            
                            // Runs only after a successful commit, reusing this NHibernate session
                            // and the login's PlazaID. The same call with the same arguments
                            // follows every write in this controller.
                            HomeController.DTSLTablesList(13, session, 0, objLogin.PlazaID);
                        }
                        status = CommonMessage.SaveMessage;
                    }
                    else
                    { 
                        status = CommonMessage.DuplicateMessage;
                    }
                    // Logged as an Add both when the row was saved and when it was rejected as a
                    // duplicate.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Add, "Plaza Operation Type", HttpContext.Session.GetString("UserInfo"), "");
                }
                catch (Exception ex)
                {
                    // Any exception lands here, including one from DTSLTablesList after the
                    // commit, so an insert that was already committed can still return this alert.
                    status = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Plaza Operation Type", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return status;
        }
        #endregion
        #region Update Plaza Operation Type

        /// <summary>
        /// Updates Description, ShortDescription and Active of the row with the given id and stamps
        /// the modifier and time. checkDupli decides whether a matching Description blocks the
        /// update.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, PlazaOperationType plazaOperationData, bool checkDupli)
        {
            string status = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
                return "[{\"status\": \"noright\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int UserID = Convert.ToInt32(objLogin.UserID);
                    // With checkDupli false the update goes ahead without any Description check.
                    if (!checkDupli)
                    {
                        // session.Get returns null for an unknown id, so the next assignment
                        // throws and the catch returns the "Not Update." alert.
                        PlazaOperationType PlazaOperationData = session.Get<PlazaOperationType>(id);
                        PlazaOperationData.Description = plazaOperationData.Description;
                        PlazaOperationData.ShortDescription = plazaOperationData.ShortDescription;
                        PlazaOperationData.Active = plazaOperationData.Active;
                        PlazaOperationData.ModifyBy = UserID;
                        PlazaOperationData.ModifyDate = DateTime.Now;

                        using (var transaction = session.BeginTransaction())
                        {
                            // The entity is already tracked by this session, so committing the
                            // transaction flushes the changed fields.
                            session.Save(PlazaOperationData);
                            transaction.Commit();

                            HomeController.DTSLTablesList(13, session, 0, objLogin.PlazaID);

                            status = CommonMessage.UpdateMessage;
                        }
                    }
                    else
                    {
                        // The query does not filter by ID, so any row with this Description, the
                        // edited row included, yields the duplicate message and leaves the record
                        // unchanged.
                        var operationTypeList = session.Query<PlazaOperationType>().Where(x => x.Description == plazaOperationData.Description).ToList();
                        if (operationTypeList.Count == 0)
                        {
                            PlazaOperationType operationType = session.Get<PlazaOperationType>(id);
                            operationType.Description = plazaOperationData.Description;
                            operationType.ShortDescription = plazaOperationData.ShortDescription;
                            operationType.Active = plazaOperationData.Active;
                            operationType.ModifyBy = UserID;
                            operationType.ModifyDate = DateTime.Now;

                            using (var transaction = session.BeginTransaction())
                            {
                                session.Save(operationType);
                                transaction.Commit();

                                HomeController.DTSLTablesList(13, session, 0, objLogin.PlazaID);
                            }

                            status = CommonMessage.UpdateMessage;
                        }
                        else
                        {
                            status = CommonMessage.DuplicateMessage;
                        }
                    }

                    // Logged as an Edit whichever branch ran, including the duplicate case.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Edit, "Plaza Operation Type", HttpContext.Session.GetString("UserInfo"), "");
                }
                catch (Exception ex)
                {
                    status = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.EditError, "Plaza Operation Type", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return status;
        }
        #endregion

        /// <summary>
        /// JSON entry point for the page. It deserializes jsonData into one PlazaOperationType and
        /// routes it by operationType to Create or Edit, which each check the right again. An
        /// operationType matching neither case returns an empty string.
        /// </summary>
        [HttpPost]
        public string SaveUpdatePlazaOperation(int operationType,string jsonData,bool checkDupli)
        {
            string iStatus = string.Empty;
            try
            {
                LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                bool hasRight = HelperController.HasRight(objLogin, HelperController.RightType.PageWrite);

                if (hasRight)
                {
                    // For Edit, the ID property inside jsonData selects the row to update, so the
                    // JSON must carry it.
                    PlazaOperationType plazaOperation = JsonConvert.DeserializeObject<PlazaOperationType>(jsonData);
                    switch (operationType)
                    {
                        //Create Plaza Operation Type
                        case (int)CommonLibrary.CommonLibrary.OperationType.Create:
                            iStatus = Create(plazaOperation);
                            break;
                        //Edit Plaza Operation Type
                        case (int)CommonLibrary.CommonLibrary.OperationType.Edit:
                            // Edit is called here as a plain method, so its
                            // ValidateAntiForgeryToken attribute, an action filter, does not run
                            // on this path.
                            iStatus = Edit(plazaOperation.ID,plazaOperation, checkDupli);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    iStatus = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                // Exceptions from deserialization, such as null or malformed jsonData, land here,
                // and the exception text becomes part of the returned message.
                iStatus = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Plaza Operation Type", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }

            return iStatus;
        }
        #region Get Plaza Operation Type

        /// <summary>
        /// Returns every PlazaOperationType row, active or not, serialized as a JSON array. An
        /// empty table gives "[]", and an error gives an empty string after logging.
        /// </summary>
        [HttpPost]
        public string GetList()
        {
            string iStatus = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var result = session.Query<PlazaOperationType>().ToList();
                    iStatus = JsonConvert.SerializeObject(result);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Transaction, "Plaza Operation Type", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return iStatus;
        }
        #endregion
        #region Delete Plaza Operation Type

        /// <summary>
        /// Soft delete: the row is kept, Active is set to 0 and the modifier and time are stamped.
        /// Unlike Create and Edit, the right check sits inside the try.
        /// </summary>
        [HttpPost]
        public string Delete(int id)
        {
            using (var session = NHibernateHelper.OpenSession())
            {
                string status = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    bool hasRight = HelperController.HasRight(objLogin, HelperController.RightType.PageWrite);
                    if (hasRight)
                    {
                        int UserID = Convert.ToInt32(objLogin.UserID);
                        // An unknown id gives null here, and the resulting exception becomes the
                        // "No delete." alert.
                        PlazaOperationType plazaOperationData = session.Get<PlazaOperationType>(id);
                        plazaOperationData.Active = 0;
                        plazaOperationData.ModifyBy = UserID;
                        plazaOperationData.ModifyDate = DateTime.Now;
                        using (var transaction = session.BeginTransaction())
                        {
                            session.Save(plazaOperationData);
                            transaction.Commit();

                            HomeController.DTSLTablesList(13, session, 0, objLogin.PlazaID);

                            status = CommonMessage.DeleteSatus;
                        }
                        // Written only after the transaction block finished without an exception,
                        // so failed deletes are logged as DeleteError instead.
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "Plaza Operation Type", HttpContext.Session.GetString("UserInfo"), "");
                    }
                    else
                    {
                        status = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    status = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DeleteError, "Plaza Operation Type", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
                return status;
            }
        }
        #endregion
    }
}
