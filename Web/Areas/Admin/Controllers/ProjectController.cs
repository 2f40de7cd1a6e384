/*
 * Serves the admin project page and its JSON endpoints for creating, editing, listing and
 * soft-deleting Project records through NHibernate. Each endpoint reads the LoginInfo object from
 * session state, and the write endpoints return a JSON status string rather than a view.
 * SaveUpdateProject turns posted JSON into a Project and routes it to Create or Edit by operation
 * code. Each data method opens its own NHibernate session and closes it in a finally block. After
 * each successful write, HomeController.DTSLTablesList runs with the login's PlazaID. A small
 * JoinState data class sits alongside the controller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using RalleLor.TMS.Web.Controllers;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using NHibernate.Linq;
using System.IO;
using RalleLor.TMS.CommonLibrary;
using Newtonsoft.Json;
using Microsoft.AspNetCore.Http;
using RalleLor.TMS.CommonLibrary.Admin.Reports;
using RalleLor.TMS.Web.Areas.Admin;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    /// <summary>
    /// Admin-area controller whose write actions answer with hand-built or CommonMessage JSON
    /// strings that the client reads by their status field.
    /// </summary>
    public class ProjectController : Controller
    {
        #region ------------------- Default Form Event-------------------

        /// <summary>
        /// Builds the page response first through HelperController.OpenPage, then writes the same
        /// LoginInfo object back to session, so anything OpenPage changes on it is kept for later
        /// requests.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo loginInfo = Web.Controllers.SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
            IActionResult actionResult = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            Web.Controllers.SessionExtensions.SetObjectAsJson(HttpContext.Session, "LoginInfo", loginInfo);
            // With no login in session, the view gets no general parameter but the OpenPage result
            // is still returned.
            if (loginInfo != null)
            {
                // SingleOrDefault yields null when no general parameter has ID 30 and throws if
                // more than one does.
                ViewBag.generalParameters = loginInfo.GeneralParamList.Where(x => x.ID == 30).SingleOrDefault();
            }
            
            return actionResult;
        }
        #endregion------------------- Default Form Event-------------------

        #region ------New---------------------

        /// <summary>
        /// Needs the PageWrite right; a caller without it gets a noright status and nothing is read
        /// or written.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Create(Project newProject)
        {
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            // This default is always replaced below by the save, duplicate or error message.
            string strMessage = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                  

                    // A project name may exist only once, so any existing row with the same
                    // ProjectName turns the request into a duplicate message and no insert.
                    List<Project> duplicateList = session.Query<Project>().Where(x => x.ProjectName == newProject.ProjectName).ToList();
                    if (duplicateList.Count == 0)
                    {
                        LoginInfo loginInfo = Web.Controllers.SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                        // IsApproved copies the login's IsApprovalRequired value as an integer,
                        // and approver fields are filled only when that value is 1.
                        int IsVerify = Convert.ToInt32(loginInfo.IsApprovalRequired);
                        int userID = Convert.ToInt32(loginInfo.UserID);
                        using (var transaction = session.BeginTransaction())
                        {
                            // The new ID is the current maximum plus one. On an empty table Max
                            // gives null, Convert.ToInt32(null) gives 0, and the result is 1; a
                            // maximum of 7 gives 8.
                            int? maxID = session.Query<Project>().Max(x => (int?)x.ID);
                            newProject.ID = (maxID == 0 ? 1 : Convert.ToInt32(maxID) + 1);
                            newProject.IsApproved = IsVerify;
                            if (loginInfo.IsApprovalRequired == 1)
                            {
                                newProject.ApprovedBy = loginInfo.UserID;
                                newProject.ApprovedDate = DateTime.Now;
                            }
                            newProject.AddedDate = DateTime.Now;
                            newProject.AddedBy = userID;
                            // Every new project is stored with MTTTID 5, whatever the client sent.
                            newProject.MTTTID = 5;
                            session.SaveOrUpdate(newProject);
                            transaction.Commit();
                            // Runs only after the commit succeeds; if it throws, the insert stays
                            // committed but the reply becomes the error alert.
                            HomeController.DTSLTablesList(1, session, 0, loginInfo.PlazaID);
                         
                        }
                        strMessage = CommonMessage.SaveMessage;
                    }
                    else
                    {
                        strMessage = CommonMessage.DuplicateMessage;
                    }

                    // Logged for both a save and a duplicate rejection, because this line follows
                    // the if/else.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Save, "Project", HttpContext.Session.GetString("UserInfo"), "");
                }
                catch (Exception ex)
                {
                    // Any failure in the lookup, ID query, save or refresh ends here, and only the
                    // exception text goes to the log.
                    strMessage = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.SaveException, "Project", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return strMessage;
        }

        #endregion------------New------------

        #region -------------------Edit-------------------

        /// <summary>
        /// Updates a project by raw SQL keyed on MTTTID. With checkDupli false the name check is
        /// skipped and a stored procedure runs after the update. With checkDupli true the name must
        /// be unique among other MTTTID values.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int MTTTID, Project projectData, bool checkDupli)
        {
            // The same PageWrite gate as Create, with the same noright reply.
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            DataSet ds = new DataSet();
            ds = null;
            string strMessage = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = Web.Controllers.SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                    int userID = Convert.ToInt32(loginInfo.UserID);
                    // Path with no duplicate check: runs the first stored SQL text, then the
                    // project ID procedure.
                    if (checkDupli == false)
                    {
                        string _Query = SQLQueries.Admin_ProjectController_Edit_Query1;
                        using (var transaction = session.BeginTransaction())
                        {
                            // Each column value comes from the posted Project, while ModifyBy and
                            // ModifyDate come from the session user and the server clock, so
                            // client audit values are ignored.
                            session.CreateSQLQuery(_Query)
                                .SetParameter("ID", projectData.ID)
                                .SetParameter("ClientID", projectData.ClientID)
                                .SetParameter("ProjectCode", projectData.ProjectCode)
                                .SetParameter("ProjectName", projectData.ProjectName)
                                .SetParameter("ShortName", projectData.ShortName)
                                .SetParameter("ProjectTypeID", projectData.ProjectTypeID)
                                .SetParameter("CloseTollType", projectData.CloseTollType)
                                .SetParameter("PaymentCollection", projectData.PaymentCollection)
                                .SetParameter("FromKm", projectData.FromKm)
                                .SetParameter("ToKm", projectData.ToKm)
                                .SetParameter("FromLocation", projectData.FromLocation)
                                .SetParameter("ToLocation", projectData.ToLocation)
                                .SetParameter("Address", projectData.Address)
                                .SetParameter("NoofPlazas", projectData.NoofPlazas)
                                .SetParameter("Remarks", projectData.Remarks)
                                .SetParameter("CompanyID", projectData.CompanyID)
                                .SetParameter("IsOSRequired", projectData.IsOSRequired)
                                .SetParameter("Active", projectData.Active)
                                .SetParameter("ModifyBy", userID)
                                .SetParameter("ModifyDate", DateTime.Now)
                                .SetParameter("MTTTID", MTTTID).ExecuteUpdate();
                            // The update is committed before the stored procedure below runs, so a
                            // failure in the procedure leaves the update in place and returns the
                            // Not Update alert.
                            transaction.Commit();
                        }

                    // Builds the single int parameter ProjectID from projectData.ID for
                    // HelperController.ExecuteSp.
                    HelperController.Parameter obj = new HelperController.Parameter();
                        List<HelperController.Parameter> parm = new List<HelperController.Parameter>();
                        
                        obj.Param = "ProjectID";
                        obj.DbType = "int";
                        obj.Value = projectData.ID.ToString();
                        parm.Add(obj);

                        ds = HelperController.ExecuteSp("USP_UpdateProjectID", parm);

                   
                    HomeController.DTSLTablesList(1, session, 0, loginInfo.PlazaID);
                    strMessage = CommonMessage.UpdateMessage;

                    }
                    else
                    {
                        // Rows sharing this MTTTID are excluded, so keeping a project's own name
                        // is not a duplicate; a name held by a different MTTTID is.
                        List<Project> duplicateList = session.Query<Project>().Where(x => x.ProjectName == projectData.ProjectName && x.MTTTID != MTTTID).ToList();
                        if (duplicateList.Count == 0)
                        {
                            // Binds the same parameters as the other path, but with the second
                            // stored SQL text and no stored procedure call afterward.
                            string _Query = SQLQueries.Admin_ProjectController_Edit_Query2;
                            using (var transaction = session.BeginTransaction())
                            {
                                session.CreateSQLQuery(_Query)
                                    .SetParameter("ID", projectData.ID)
                                    .SetParameter("ClientID", projectData.ClientID)
                                    .SetParameter("ProjectCode", projectData.ProjectCode)
                                    .SetParameter("ProjectName", projectData.ProjectName)
                                    .SetParameter("ShortName", projectData.ShortName)
                                    .SetParameter("ProjectTypeID", projectData.ProjectTypeID)
                                    .SetParameter("CloseTollType", projectData.CloseTollType)
                                    .SetParameter("PaymentCollection", projectData.PaymentCollection)
                                    .SetParameter("FromKm", projectData.FromKm)
                                    .SetParameter("ToKm", projectData.ToKm)
                                    .SetParameter("FromLocation", projectData.FromLocation)
                                    .SetParameter("ToLocation", projectData.ToLocation)
                                    .SetParameter("Address", projectData.Address)
                                    .SetParameter("NoofPlazas", projectData.NoofPlazas)
                                    .SetParameter("Remarks", projectData.Remarks)
                                     .SetParameter("CompanyID", projectData.CompanyID)
                                    .SetParameter("IsOSRequired", projectData.IsOSRequired)
                                      .SetParameter("Active", projectData.Active)
                                    .SetParameter("ModifyBy", userID)
                                    .SetParameter("ModifyDate", DateTime.Now)
                                    .SetParameter("MTTTID", MTTTID).ExecuteUpdate();
                                transaction.Commit();
                            }
                            HomeController.DTSLTablesList(1, session, 0, loginInfo.PlazaID);
                            strMessage = CommonMessage.UpdateMessage;
                        }
                        else
                        {
                            // No update and no table refresh take place when the name is taken.
                            strMessage = CommonMessage.DuplicateMessage;
                        }
                    }
                    // Written after every path that does not throw, including the duplicate
                    // rejection.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Update, "Project", HttpContext.Session.GetString("UserInfo"), "");
                }
                catch (Exception ex)
                {
                    strMessage = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.UpdateException, "Project", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return strMessage;
        }

        #endregion ---------Update----------------

        #region -------------------IUD-------------------
        /// <summary>
        /// Single entry point for client saves: operationType 1 creates and 2 edits, taking MTTTID
        /// from the posted JSON. Any other code returns an empty string.
        /// </summary>
        [HttpPost]
        public string SaveUpdateProject(int operationType, string jsonData, bool checkDupli)
        {
            string strMessage = string.Empty;
            try
            {

                LoginInfo loginInfo = Web.Controllers.SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                // The right is checked here and again inside Create and Edit, so a user without it
                // is refused before the JSON is parsed.
                if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite) == true)
                {
                    // Deserialization errors, including a null jsonData, land in the catch below
                    // and return a warning status.
                    Project projectData = JsonConvert.DeserializeObject<Project>(jsonData);
                    switch (operationType)
                    {
                        case 1:
                            strMessage = Create(projectData);
                            break;
                        case 2:
                            strMessage = Edit(projectData.MTTTID, projectData, checkDupli);
                            break;
                    }
                }
                else
                {
                    strMessage = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                // The exception text is placed in the warning message and written to the log.
                strMessage = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.SaveException, "Project", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            return strMessage;
        }

        #endregion-------------------IUD-------------------

        #region -------GetList---------

        /// <summary>
        /// Returns every Project row as a JSON array, with no filter on Active, so soft-deleted
        /// projects are included.
        /// </summary>
        [HttpPost]
        public string GetList()
        {
            String jsondata = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    List<Project> projectList = session.Query<Project>().ToList();
                    jsondata = JsonConvert.SerializeObject(projectList);

                }
                catch (Exception ex)
                {
                    // On failure the error is only logged and the caller receives an empty string
                    // instead of JSON.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.GetListException, "Project", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return jsondata;

        }
        #endregion----Get Data-------

        #region --------------Delete--------------

        /// <summary>
        /// Soft delete: the row is kept, Active is set to 0, and the modify audit fields are
        /// stamped.
        /// </summary>
        [HttpPost]
        public string Delete(int id)
        {
            using (var session = NHibernateHelper.OpenSession())
            {
                string strMessage = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo loginInfo = Web.Controllers.SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite) == true)
                    {
                        int userID = Convert.ToInt32(loginInfo.UserID);
                        // Session.Get returns null for an unknown id, so the next line throws and
                        // the caller gets the No delete alert.
                        var project = session.Get<Project>(id);
                        project.Active = 0;
                        project.ModifyBy = userID;
                        project.ModifyDate = DateTime.Now;
                        using (var transaction = session.BeginTransaction())
                        {
                            session.Save(project);
                            transaction.Commit();
                            // Refresh runs inside the transaction block but after Commit, matching
                            // the order used in Create and Edit.
                            HomeController.DTSLTablesList(1, session, 0, loginInfo.PlazaID);
                            strMessage = CommonMessage.DeleteSatus;
                        }
                        // Logged only on success; refused and failed deletes log differently or
                        // not at all.
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "Project", HttpContext.Session.GetString("UserInfo"), "");
                    }
                    else
                    {
                        // A user without PageWrite gets noright and the entity is never loaded.
                        strMessage = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    strMessage = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DeleteException, "Project", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }

                // The return sits inside the using block, so the session is closed in finally and
                // then disposed before the string reaches the caller.
                return strMessage;
            }
        }
        #endregion--------------Delete--------------

    }

    #region --------------Join between states and country-------------------


    /// <summary>
    /// Plain data holder for a state record: its ID, description, short description and the ID of
    /// the country it belongs to.
    /// </summary>
    public class JoinState
    {
        #region --------------Define Columns-----------
        /// <summary>
        /// Numeric key of the state.
        /// </summary>
        public int StateID { get; set; }
        public string Description { get; set; }
        public string ShortDescription { get; set; }
        /// <summary>
        /// Key linking the state to its country record.
        /// </summary>
        public int CountryID { get; set; }
        #endregion

    }
    #endregion
}
