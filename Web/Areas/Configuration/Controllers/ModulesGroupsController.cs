/*
 * Serves the module-groups configuration screen: it opens the page, creates and edits group
 * records, lists active groups as JSON and soft-deletes a group. SaveUpdateModuleGroups
 * deserializes the posted JSON and dispatches by operation type to Create or Edit. Each data
 * method opens its own NHibernate session, catches its own exceptions and returns a JSON status
 * string instead of throwing. The signed-in user's LoginInfo in session state supplies the user,
 * plaza, project and approval values stamped onto records. Edit and Delete also copy the group's
 * Active flag onto every muserroledetail row with that GroupID.
 */
using RalleLor.TMS.CommonLibrary;

using Microsoft.AspNetCore.Http;

using System;
using System.Collections;
using System.Linq;

using System.Data;

using Microsoft.AspNetCore.Mvc;

using NHibernate;
using NHibernate.Transform;
using ISession = NHibernate.ISession;

using Newtonsoft.Json;

using RalleLor.TMS.Web.Controllers;

using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.Configuration.Models;


namespace RalleLor.TMS.Web.Areas.Configuration.Controllers
{
    public class ModulesGroupsController : Controller
    {
    
        #region Index

        public IActionResult Index()
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult actionResult =  new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            // loginInfo is written back to session after OpenPage runs, so the session holds the
            // object as it stands after that call.
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return actionResult;
        }
        #endregion Index

        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Create(TMSModulesGroups newModuleGroups,  string jsonDataPlaza)
        {
            // The write right is checked before any session is opened, so a caller without it
            // touches no data.
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
                return "[{\"status\": \"noright\"}]";
            // Starts as the success message and is replaced only on the duplicate or exception
            // path.
            string strMasg = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            using (ISession nSession = NHibernateHelper.OpenSession())
            {

                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                 
                    int approval = Convert.ToInt32(loginInfo.IsApprovalRequired);
                    int userID = Convert.ToInt32(loginInfo.UserID);
                    int plazaId = Convert.ToInt32(loginInfo.PlazaID);
                
                    int projId = loginInfo.ProjectID;
                    using (ITransaction nTrans = nSession.BeginTransaction())
                    {

                        // A clash is the same ModuleID and GroupName, with no plaza or project
                        // filter, so a name used under a module anywhere blocks the insert.
                        var moduleGroupList = nSession.Query<TMSModulesGroups>().Where(x => x.ModuleID == newModuleGroups.ModuleID && x.GroupName == newModuleGroups.GroupName).ToList();

                        if (moduleGroupList.Count == 0)
                        {
                            // The new ID is the highest existing ID plus one, and 1 on an empty
                            // table. For example, a maximum of 41 gives 42. The nullable cast
                            // makes Max return null on no rows instead of throwing.
                            int? MaxID = nSession.Query<TMSModulesGroups>().Max(x => (int?)x.ID);
                            newModuleGroups.ID = (MaxID.HasValue) ? Convert.ToInt32(MaxID) + 1 : 1;
                            newModuleGroups.IsApproved = approval;
                            // When approval is required (value 1), the creating user is also
                            // stamped as approver at creation time.
                            if (loginInfo.IsApprovalRequired == 1)
                            {
                                newModuleGroups.ApprovedBy = loginInfo.UserID;
                                newModuleGroups.ApprovedDate = DateTime.Now;
                            }
                            newModuleGroups.AddedDate = DateTime.Now;
                            newModuleGroups.AddedBy = userID;
                            newModuleGroups.PlazaID = plazaId;
                            // CPlazaID is always stored as 0 by this method.
                            newModuleGroups.CPlazaID = 0;  
                            newModuleGroups.ProjectID= projId;
                            nSession.SaveOrUpdate(newModuleGroups);
                        }
                        else
                        {
                            strMasg = CommonMessage.DuplicateMessage;

                        }
                        // Commit runs on both branches; on the duplicate branch nothing was saved,
                        // so it commits no change.
                        nTrans.Commit();                       
                        
                    }
                    // Logged after the transaction block finishes without an exception, which
                    // includes the duplicate case.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Create, "Modules Groups", HttpContext.Session.GetString("UserInfo"), "");
                }

                catch (Exception ex)
                {
                    // Any exception in the try becomes an alert status with its message logged, so
                    // the caller never receives the exception itself.
                    strMasg = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Modules Groups", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    // Close runs on every path before the using block disposes the session.
                    nSession.Close();
                }

            }
            return strMasg;
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(TMSModulesGroups moduleGroupsData, string jsonDataPlaza, bool checkDupli)
        {
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
                return "[{\"status\": \"noright\"}]";
            string strMsg = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (ISession nSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int userID = Convert.ToInt32(loginInfo.UserID);
                    int plazaId = Convert.ToInt32(loginInfo.PlazaID);
                    int approval = Convert.ToInt32(loginInfo.IsApprovalRequired);
                    int projId = loginInfo.ProjectID;
                    using (ITransaction nTrans = nSession.BeginTransaction())
                    {
                        bool duplicate = false;

                        // The name clash is tested only when the client sends checkDupli true. The
                        // query does not exclude the record being edited, so a match on that
                        // record's own ModuleID and GroupName also counts.
                        if (checkDupli)
                        {
                            var moduleGroupList = nSession.Query<TMSModulesGroups>().Where(x => x.ModuleID == moduleGroupsData.ModuleID && x.GroupName == moduleGroupsData.GroupName).ToList();
                            duplicate = (moduleGroupList.Count != 0);
                        }
                        if (!duplicate)
                        {
                            // The row is found by the session user's plaza, the posted ModuleID
                            // and the posted ID. PlazaID, the added fields and the approval fields
                            // are not copied and keep their stored values.
                            TMSModulesGroups lstModuleGroups = nSession.Query<TMSModulesGroups>().Where(x => x.PlazaID == plazaId && x.ModuleID == moduleGroupsData.ModuleID && x.ID == moduleGroupsData.ID).FirstOrDefault();
                            if (lstModuleGroups != null)
                            {
                                lstModuleGroups.ModuleID = moduleGroupsData.ModuleID;
                                lstModuleGroups.GroupName = moduleGroupsData.GroupName;
                                lstModuleGroups.ShortName = moduleGroupsData.ShortName;
                                lstModuleGroups.GroupOrder = moduleGroupsData.GroupOrder;
                                lstModuleGroups.GroupImage = moduleGroupsData.GroupImage;
                                lstModuleGroups.Active = moduleGroupsData.Active;
                                lstModuleGroups.ModifyBy = userID;
                                lstModuleGroups.ModifyDate = DateTime.Now;
                                lstModuleGroups.ProjectID=projId;  
                                nSession.SaveOrUpdate(lstModuleGroups);
                            }
                            // Both branches run the same update with the group's Active value, so
                            // all role-detail rows of the group follow it. For example, Active 0
                            // sets every muserroledetail row with this GroupID to 0.
                            if (lstModuleGroups.Active == 1)
                            {
                                // The native SQL runs in the same session and transaction as the
                                // entity change, and uses bound parameters for both values.
                                int row = nSession.CreateSQLQuery(@" UPDATE muserroledetail SET Active = :active WHERE GroupID = :groupId ")
                                                 .SetParameter("active", lstModuleGroups.Active)
                                                 .SetParameter("groupId", lstModuleGroups.ID).ExecuteUpdate();
                            }
                            else
                            {
                                int row = nSession.CreateSQLQuery(@" UPDATE muserroledetail SET Active = :active WHERE GroupID = :groupId ")
                                               .SetParameter("active", lstModuleGroups.Active)
                                               .SetParameter("groupId", lstModuleGroups.ID).ExecuteUpdate();
                            }
                           

                        }
                        else
                        {
                            strMsg = CommonMessage.DuplicateMessage;

                        }
                        // This one commit covers the entity update and the role-detail update
                        // together.
                        nTrans.Commit();
                    }
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Update, "Modules Groups", HttpContext.Session.GetString("UserInfo"), "");
                }
                catch (Exception ex)
                {
                    // Unlike the success path, no Update log is written here, only the UpdateError
                    // entry.
                    strMsg = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.UpdateError, "Modules Groups", HttpContext.Session.GetString("UserInfo"), ex.Message);

                }
                finally
                {
                    nSession.Close();
                }
            }
            return strMsg;
        }



        [HttpPost]
        public string SaveUpdateModuleGroups(int operationType, string jsonData,  string jsonDataPlaza, bool checkDupli)
        {
            // Stays empty for an unrecognised operation type, so the client then receives an empty
            // string.
            string strMessage = string.Empty;
            try
            {
                LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                {
                    // The whole record comes from jsonData. For the Create and Edit cases it must
                    // deserialize to TMSModulesGroups before either method is called.
                    TMSModulesGroups nModuleGroups = JsonConvert.DeserializeObject<TMSModulesGroups>(jsonData);
                 
                    switch (operationType)
                    {
                        case (int)CommonLibrary.CommonLibrary.OperationType.Create:
                            // Create and Edit are called as ordinary methods here, so their
                            // HttpPost and antiforgery attributes take effect only when those
                            // actions are requested directly. Their own right checks still run.
                            strMessage = Create(nModuleGroups,  jsonDataPlaza);
                            break;
                        case (int)CommonLibrary.CommonLibrary.OperationType.Edit:
                            strMessage = Edit(nModuleGroups,  jsonDataPlaza, checkDupli);
                            break;

                        default:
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
                // Unlike Create and Edit, this path puts the exception message into the returned
                // status.
                strMessage = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Modules Groups", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            return strMessage;
        }

        #region List

        [HttpPost]
        public string GetList()
        {
            string strList = "";
            using (ISession nSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    // The query returns active groups of the project held in
                    // CommonLibrary.ProjectID, not the session user's project, and leaves out
                    // ModuleID 17. Rows are ordered by module and then GroupOrder, and AddEntity
                    // maps each row to ShowTMSModulesGroups.
                    IList lstModuleGroups = nSession.CreateSQLQuery(@"select 
                                            st.* 
                                            from tmsmodulesgroups st 
                                            where  st.Active='1' and st.ModuleID != 17 and st.ProjectID=" + CommonLibrary.CommonLibrary.ProjectID + " order by st.ModuleID, st.GroupOrder ").AddEntity("st", typeof(ShowTMSModulesGroups)).List();
                    // The result is a JSON array of the mapped entities.
                    strList = JsonConvert.SerializeObject(lstModuleGroups);
                    
                }
                catch (Exception ex)
                {
                    // On failure the error is logged and an empty string is returned instead of a
                    // JSON array.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ListError, "Modules Groups", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    nSession.Close();
                }
            }
            return strList;
        }
        #endregion List

        #region Delete

        /// <summary>
        /// Deleting is soft: the group is kept with Active set to 0 and the modifier stamped. Its
        /// role-detail rows are deactivated in the same transaction.
        /// </summary>
        [HttpPost]
        public string Delete(int plazaId, int id)
        {
            using (ISession nSession = NHibernateHelper.OpenSession())
            {
                string strMessage = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        int userID = Convert.ToInt32(loginInfo.UserID);

                        // Lookup uses the plazaId passed by the client together with the record
                        // ID.
                        TMSModulesGroups lstModuleGroups = nSession.Query<TMSModulesGroups>().Where(x => x.PlazaID == plazaId && x.ID == id).FirstOrDefault();
                        lstModuleGroups.Active = 0;
                        lstModuleGroups.ModifyBy = userID;
                        lstModuleGroups.ModifyDate = DateTime.Now;


                        using (ITransaction nTrans = nSession.BeginTransaction())
                        {
                           
                            nSession.Save(lstModuleGroups);

                            // Sets Active to 0 on every muserroledetail row of this group,
                            // matching the group itself.
                            int row = nSession.CreateSQLQuery(@" UPDATE muserroledetail SET Active = :active WHERE GroupID = :groupId ")
                                            .SetParameter("active", lstModuleGroups.Active)
                                            .SetParameter("groupId", lstModuleGroups.ID).ExecuteUpdate();
                           
                            nTrans.Commit();
                            // The success text is taken from CommonMessage.DeleteSatus after
                            // commit. Every path replaces the initial message assigned at the
                            // start of Delete.
                            strMessage = CommonMessage.DeleteSatus;
                        }
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "Modules Groups", HttpContext.Session.GetString("UserInfo"), "");
                    }
                    else
                    {
                        strMessage = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, including one from the lookup or the commit, yields this
                    // alert. The error is logged under DeleteError.
                    strMessage = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DeleteError, "Modules Groups", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    nSession.Close();
                }
                return strMessage;
            }
        }

        #endregion Delete
    }
}
