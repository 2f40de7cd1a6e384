/*
 * Backs the plaza source configuration page by creating, editing, listing and soft-deleting
 * PlazaSource rows through NHibernate, answering with JSON-shaped status strings. Each write reads
 * LoginInfo from the HTTP session and requires the PageWrite right. It then makes its change
 * inside its own NHibernate session and transaction, and no follow-up call runs after the commit.
 * SaveUpdatePlazaSource is the JSON entry point: it deserializes one PlazaSource and dispatches it
 * to Create or Edit by operationType. Errors are caught, logged through CommonLibrary.WriteLog
 * under "Plaza Source" and turned into alert or warning strings.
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
    public class PlazaSourceController : Controller
    {
        /// <summary>
        /// Renders the page through HelperController.OpenPage with the session's LoginInfo and the
        /// request path. It then writes that object back to the session under the same key.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult iAction = new HelperController().OpenPage(View(), objLogin, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", objLogin);
            return iAction;
        }

        #region Create Plaza Source

        /// <summary>
        /// Adds a PlazaSource when no row shares its Description, filling in ID, approval and audit
        /// fields. Returns the save, duplicate, noright or alert string.
        /// </summary>
        [HttpPost]
        public string Create(PlazaSource newPlazaSource)
        {
            // Checked before the default status is built or a session opened, so a caller without
            // PageWrite touches no data.
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
                return "[{\"status\": \"noright\"}]";
            string status = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // The duplicate test looks at Description alone and includes inactive rows.
                    var plazaSourceList = session.Query<PlazaSource>().Where(x => x.Description == newPlazaSource.Description).ToList();
                    if (plazaSourceList.Count == 0)
                    {
                        LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        // The login's IsApprovalRequired becomes IsApproved as is. ApprovedBy and
                        // ApprovedDate are set only when it is 1 and otherwise stay as they came
                        // in the posted object.
                        int IsApproved = Convert.ToInt32(objLogin.IsApprovalRequired);
                        using (var transaction = session.BeginTransaction())
                        {
                            // Casting to int? lets Max return null on an empty table instead of
                            // throwing. The next ID is computed inside the transaction from the
                            // highest existing one.
                            int? maxID = session.Query<PlazaSource>().Max(x => (int?)x.ID);
                            // Example: highest ID 12 gives 13. An empty table gives null, which
                            // fails the comparison with 0, and Convert.ToInt32(null) is 0, so the
                            // result is 1.
                            newPlazaSource.ID = maxID == 0 ? 1 : Convert.ToInt32(maxID) + 1;
                            newPlazaSource.IsApproved = IsApproved;
                            if (objLogin.IsApprovalRequired == 1)
                            {
                                newPlazaSource.ApprovedBy = objLogin.UserID;
                                newPlazaSource.ApprovedDate = DateTime.Now;
                            }
                            newPlazaSource.AddedDate = DateTime.Now;
                            newPlazaSource.AddedBy = objLogin.UserID;
                            // The row is inserted with the ID chosen above, and it is written on
                            // commit.
                            session.SaveOrUpdate(newPlazaSource);
                            transaction.Commit();
                        }
                        status = CommonMessage.SaveMessage;
                    }
                    else
                    { 
                        status = CommonMessage.DuplicateMessage;
                    }
                    // Logged as an Add even when the duplicate branch was taken.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Add, "Plaza Source", HttpContext.Session.GetString("UserInfo"), "");
                }
                catch (Exception ex)
                {
                    // Any database or session failure ends here with a generic alert, and the
                    // exception message is logged.
                    status = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Plaza Source", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return status;
        }
        #endregion
        #region Update Plaza Source

        /// <summary>
        /// Copies Description, ShortDescription and Active onto the stored row with the given id
        /// and stamps ModifyBy and ModifyDate. checkDupli chooses whether a matching Description
        /// stops the update.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, PlazaSource plazaSourceData, bool checkDupli)
        {
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
                return "[{\"status\": \"noright\"}]";
            string status = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int UserID = Convert.ToInt32(objLogin.UserID);
                    // checkDupli false skips the Description lookup and updates directly.
                    if (!checkDupli)
                    {
                        // Get returns null for an id with no row, so the assignment below throws
                        // and the catch returns "Not Update.".
                        PlazaSource PlazaSourceData = session.Get<PlazaSource>(id);
                        PlazaSourceData.Description = plazaSourceData.Description;
                        PlazaSourceData.ShortDescription = plazaSourceData.ShortDescription;
                        PlazaSourceData.Active = plazaSourceData.Active;
                        PlazaSourceData.ModifyBy = UserID;
                        PlazaSourceData.ModifyDate = DateTime.Now;

                        using (var transaction = session.BeginTransaction())
                        {
                            // The loaded entity is tracked by the session, so the commit writes
                            // the changed fields.
                            session.Save(PlazaSourceData);
                            transaction.Commit();
                            status = CommonMessage.UpdateMessage;
                        }
                    }
                    else
                    {
                        // No ID filter is applied, so a row with the same Description, including
                        // the one being edited, makes this a duplicate and nothing is saved.
                        var plazaSourceList = session.Query<PlazaSource>().Where(x => x.Description == plazaSourceData.Description).ToList();
                        if (plazaSourceList.Count == 0)
                        {
                            PlazaSource plazaSource = session.Get<PlazaSource>(id);
                            plazaSource.Description = plazaSourceData.Description;
                            plazaSource.ShortDescription = plazaSourceData.ShortDescription;
                            plazaSource.Active = plazaSourceData.Active;
                            plazaSource.ModifyBy = UserID;
                            plazaSource.ModifyDate = DateTime.Now;

                            using (var transaction = session.BeginTransaction())
                            {
                                session.Save(plazaSource);
                                transaction.Commit();
                            }

                            status = CommonMessage.UpdateMessage;
                        }
                        else
                        {
                            status = CommonMessage.DuplicateMessage;
                        }
                    }

                    // Logged as an Edit for every branch that did not throw.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Edit, "Plaza Source", HttpContext.Session.GetString("UserInfo"), "");
                }
                catch (Exception ex)
                {
                    status = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.EditError, "Plaza Source", HttpContext.Session.GetString("UserInfo"), ex.Message);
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
        /// Receives one PlazaSource as JSON and sends it to Create or Edit according to
        /// operationType. Both of those check the PageWrite right again. Any other operationType
        /// value yields an empty string.
        /// </summary>
        [HttpPost]
        public string SaveUpdatePlazaSource(int operationType,string jsonData,bool checkDupli)
        {
            string iStatus = string.Empty;
            try
            {
                LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                bool hasRight = HelperController.HasRight(objLogin, HelperController.RightType.PageWrite);

                if (hasRight)
                {
                    // The ID for an edit comes from the JSON body itself. A null or malformed
                    // jsonData throws and is handled by the catch below.
                    PlazaSource forwareAgent = JsonConvert.DeserializeObject<PlazaSource>(jsonData);
                    switch (operationType)
                    {
                        //Create Plaza Source
                        case (int)CommonLibrary.CommonLibrary.OperationType.Create:
                            iStatus = Create(forwareAgent);
                            break;
                        //Edit Plaza Source
                        case (int)CommonLibrary.CommonLibrary.OperationType.Edit:
                            // Called as a plain method, so the ValidateAntiForgeryToken filter on
                            // Edit is not applied through this route.
                            iStatus = Edit(forwareAgent.ID, forwareAgent, checkDupli);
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
                // The exception text is placed in the returned warning as well as written to the
                // log.
                iStatus = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Plaza Source", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }

            return iStatus;
        }
        #region Get Plaza Source

        /// <summary>
        /// Serializes all PlazaSource rows, including inactive ones, as a JSON array. An empty
        /// table gives "[]", and a failure gives an empty string after logging.
        /// </summary>
        [HttpPost]
        public string GetList()
        {
            string iStatus = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var result = session.Query<PlazaSource>().ToList();
                    iStatus = JsonConvert.SerializeObject(result);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Transaction, "Plaza Source", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return iStatus;
        }
        #endregion
        #region Delete Plaza Source

        /// <summary>
        /// Soft-deletes by setting Active to 0 and stamping the modifier, keeping the row. The
        /// PageWrite check runs inside the try and the session is opened even without the right.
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
                        // An id with no row yields null, and the following assignment throws into
                        // the "No delete." branch.
                        PlazaSource forwareAgentData = session.Get<PlazaSource>(id);
                        forwareAgentData.Active = 0;
                        forwareAgentData.ModifyBy = UserID;
                        forwareAgentData.ModifyDate = DateTime.Now;
                        using (var transaction = session.BeginTransaction())
                        {
                            session.Save(forwareAgentData);
                            transaction.Commit();
                            status = CommonMessage.DeleteSatus;
                        }
                        // Reached only after a successful commit, so failed deletes are logged as
                        // DeleteError instead.
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "Plaza Source", HttpContext.Session.GetString("UserInfo"), "");
                    }
                    else
                    {
                        status = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    status = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DeleteError, "Plaza Source", HttpContext.Session.GetString("UserInfo"), ex.Message);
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
