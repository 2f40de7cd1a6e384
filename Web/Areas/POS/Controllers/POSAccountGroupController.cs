/*
 * Serves the POS account group page: it renders the view and answers AJAX posts with small JSON
 * status strings or a JSON list. Each write action first checks the PageWrite right of the
 * LoginInfo kept as JSON in the HTTP session, then opens its own NHibernate session and commits
 * one transaction per change. SaveUpdateAccountGroup is a single entry point that deserializes a
 * JSON payload and hands it to Create or Edit as plain method calls. Records are never removed:
 * Delete only clears the Active flag, and GetList returns every row, active or not.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using NHibernate;
using NHibernate.Linq;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.POS;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Data;
using System.IO;
using System.Linq;

namespace RalleLor.TMS.Web.Areas.POS.Controllers
{
    using ISession = NHibernate.ISession;
    /// <summary>
    /// Controller for POSAccountGroup records; every action writes an audit entry through
    /// CommonLibrary.WriteLog under the "POS Account Group" module name.
    /// </summary>
    public class POSAccountGroupController : Controller
    {
        /// <summary>
        /// Page access is decided by HelperController.OpenPage from the logged-in user and the
        /// request path.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo currentSession = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult res = new HelperController().OpenPage(View(), currentSession, this.Request.Path.ToString());
            // The LoginInfo is stored back after OpenPage, so any change OpenPage made to the
            // object is kept in the session for later requests.
            this.HttpContext.Session.SetObjectAsJson("LoginInfo", currentSession);
            return res;
        }

        /// <summary>
        /// Inserts a new group unless another row already has exactly the same Description,
        /// returning one of the CommonMessage strings or an inline JSON status.
        /// </summary>
        [HttpPost]
        public String Create(POSAccountGroup newAccountGroup)
        {
            // The default text is always replaced on the success or duplicate path; it only shows
            // if neither branch runs.
            String status = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            // The right check runs before any database work, so a user without PageWrite gets
            // "noright" and nothing is logged.
            if (!HelperController.HasRight(this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
                return "[{\"status\": \"noright\"}]";
            try
            {
                using (ISession session = NHibernateHelper.OpenSession())
                {
                    // The duplicate test compares Description across all rows of the table, with
                    // no filter on project or plaza.
                    var DupliCatecheck = session.Query<POSAccountGroup>().Where(x => x.Description == newAccountGroup.Description).ToList();
                    if (DupliCatecheck.Count == 0)
                    {
                        LoginInfo currentSession = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        // The approval flag of the session is copied as-is into IsApproved on the
                        // new record.
                        int IsApproved = Convert.ToInt32(currentSession.IsApprovalRequired);
                        using (ITransaction trans = session.BeginTransaction())
                        {
                            // Casting to int? lets Max return null on an empty table instead of
                            // throwing.
                            var maxId = session.Query<POSAccountGroup>().Max(x => (int?)x.ID);

                            // The new ID is the current maximum plus one: a maximum of 7 gives 8,
                            // 0 gives 1, and a null maximum also gives 1 because
                            // Convert.ToInt32(null) is 0.
                            newAccountGroup.ID = (maxId == 0 ? 1 : Convert.ToInt32(maxId) + 1);
                            newAccountGroup.IsApproved = IsApproved;
                            // Approver and approval time are stamped only when the session flag is
                            // exactly 1; otherwise they keep whatever the posted object carried.
                            if (currentSession.IsApprovalRequired == 1)
                            {
                                newAccountGroup.ApprovedBy = currentSession.UserID;
                                newAccountGroup.ApprovedDate = DateTime.Now;
                            }
                            newAccountGroup.AddedDate = DateTime.Now;
                            newAccountGroup.AddedBy = currentSession.UserID;

                            // Project and plaza come from the login session, not from the posted
                            // data, so a record always belongs to the user's current scope.
                            newAccountGroup.ProjectID = currentSession.ProjectID;
                            newAccountGroup.PlazaID = currentSession.PlazaID;

                            session.SaveOrUpdate(newAccountGroup);
                            trans.Commit();
                        }
                        // Set after the using block, so it is reached only when Commit did not
                        // throw.
                        status = CommonMessage.SaveMessage;
                    }
                    else
                    {
                        status = CommonMessage.DuplicateMessage;
                    }
                }
                // An Add entry is logged for both the saved and the duplicate outcome, since both
                // leave the try block normally.
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Add, "POS Account Group", HttpContext.Session.GetString("UserInfo"));
            }
            catch (Exception ex)
            {
                // Any failure, including an exception from the session or commit, ends here with a
                // fixed alert message; the exception text goes only to the log.
                status = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Add, "POS Account Group", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            return status;
        }

        /// <summary>
        /// Updates Description, ShortDesc and Active of the record with the given id and stamps
        /// ModifyBy and ModifyDate; other fields of the stored row are left as they are.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public String Edit(Int32 id, POSAccountGroup accountGroupData, bool checkDupli)
        {
            String result = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            if (!HelperController.HasRight(this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
                return "[{\"status\": \"noright\"}]";
            try
            {
                using (ISession session = NHibernateHelper.OpenSession())
                {
                    LoginInfo currentSession = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    var LastModifiedBy = Convert.ToInt32(currentSession.UserID);
                    // With checkDupli false the update is applied without any Description check.
                    if (checkDupli == false)
                    {
                        // The stored row is loaded and changed in place, so fields not copied
                        // below keep their database values.
                        var objaccountGroup = session.Get<POSAccountGroup>(id);
                        objaccountGroup.Description = accountGroupData.Description;
                        objaccountGroup.ShortDesc = accountGroupData.ShortDesc;
                        objaccountGroup.Active = accountGroupData.Active;

                        objaccountGroup.ModifyBy = LastModifiedBy;
                        objaccountGroup.ModifyDate = DateTime.Now;
                        using (ITransaction trans = session.BeginTransaction())
                        {
                            session.Save(objaccountGroup);
                            trans.Commit();
                            result = CommonMessage.UpdateMessage;
                        }
                    }
                    else
                    {
                        // With checkDupli true the update is refused when any row already holds
                        // the posted Description.
                        var DupliCatecheck = session.Query<POSAccountGroup>().Where(x => x.Description == accountGroupData.Description).ToList();
                        if (DupliCatecheck.Count == 0)
                        {
                            var objaccountGroup = session.Get<POSAccountGroup>(id);
                            objaccountGroup.Description = accountGroupData.Description;
                            objaccountGroup.ShortDesc = accountGroupData.ShortDesc;
                            objaccountGroup.Active = accountGroupData.Active;

                            objaccountGroup.ModifyBy = LastModifiedBy;
                            objaccountGroup.ModifyDate = DateTime.Now;
                            using (ITransaction trans = session.BeginTransaction())
                            {
                                session.Save(objaccountGroup);
                                trans.Commit();
                            }
                            result = CommonMessage.UpdateMessage;
                        }
                        else
                        {
                            result = CommonMessage.DuplicateMessage;
                        }
                    }
                }
                // Modify is logged for the updated and the duplicate outcome alike.
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Modify, "POS Account Group", HttpContext.Session.GetString("UserInfo"));
            }
            catch (Exception ex)
            {
                result = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Modify_UnSuccessful, "POS Account Group", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Single JSON entry point: operationType selects Create or Edit, and jsonData is one
        /// serialized POSAccountGroup.
        /// </summary>
        [HttpPost]
        public String SaveUpdateAccountGroup(int operationType, string jsonData, bool checkDupli)
        {
            String result = String.Empty;
            try
            {
                LoginInfo currentSession = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                // The right is checked here and again inside Create or Edit.
                if (HelperController.HasRight(currentSession, HelperController.RightType.PageWrite))
                {
                    var data = Newtonsoft.Json.JsonConvert.DeserializeObject<POSAccountGroup>(jsonData);
                    // An operationType matching neither case leaves result as an empty string.
                    switch (operationType)
                    {
                        case (int)CommonLibrary.CommonLibrary.OperationType.Create:
                            // Called as an ordinary method, so Create runs without its own MVC
                            // filters.
                            result = Create(data);
                            break;

                        case (int)CommonLibrary.CommonLibrary.OperationType.Edit:
                            // Edit takes its id from the ID property inside the JSON, not from a
                            // separate parameter.
                            result = Edit(data.ID, data, checkDupli);
                            break;
                    }
                }
                else
                {
                    result = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                // Unlike Create and Edit, this catch puts the exception message into the response
                // text.
                result = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Add_Unsuccessful, "POS Account Group", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Returns every POSAccountGroup row serialized by Newtonsoft.Json, with no filtering on
        /// Active, project or plaza.
        /// </summary>
        [HttpPost]
        public String GetList()
        {
            String list = "";
            try
            {
                using (ISession session = NHibernateHelper.OpenSession())
                {
                    var Items = session.Query<POSAccountGroup>().ToList();
                    list = Newtonsoft.Json.JsonConvert.SerializeObject(Items);
                }
            }
            catch (Exception ex)
            {
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.View_Unsuccessful, "POS Account Group", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            // On failure the error is logged and an empty string is returned rather than a JSON
            // array.
            return list;
        }

        /// <summary>
        /// Soft-deletes a group by setting Active to 0 and recording who changed it and when.
        /// </summary>
        [HttpPost]
        public String Delete(Int32 id)
        {
            // The NHibernate session is opened outside the try, so an exception from OpenSession
            // is not caught here.
            using (ISession session = NHibernateHelper.OpenSession())
            {
                String status = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo currentSession = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(currentSession, HelperController.RightType.PageWrite))
                    {
                        var LastModifiedBy = Convert.ToInt32(currentSession.UserID);
                        var objaccountGroup = session.Get<POSAccountGroup>(id);

                        // The row stays in the table; only the flag changes, so GetList still
                        // returns it.
                        objaccountGroup.Active = 0;
                        objaccountGroup.ModifyBy = LastModifiedBy;
                        objaccountGroup.ModifyDate = DateTime.Now;
                        using (ITransaction trans = session.BeginTransaction())
                        {
                            session.Save(objaccountGroup);
                            trans.Commit();
                            status = CommonMessage.DeleteSatus;
                        }
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "POS Account Group", HttpContext.Session.GetString("UserInfo"));
                    }
                    else
                    {
                        status = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    // Any failure during load, save or commit gives a fixed alert and a
                    // Deleted_Unsuccessful log entry.
                    status = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Deleted_Unsuccessful, "POS Account Group", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                return status;
            }
        }
    }
}
