/*
 * Serves the configuration screen for module pages, which are the menu entries that group pages
 * under modules, through endpoints that answer with small JSON status strings. Every endpoint that
 * writes data reads the LoginInfo object from the HTTP session and checks the PageWrite right
 * before it touches the database. SaveUpdateModulesPage is the single entry point for saving: it
 * deserializes the posted page and routes it to Create or Edit by operation type. Each write opens
 * its own NHibernate session and transaction, then mirrors the page's Active flag into the
 * role-detail rows and cash-up process rows that reference the page.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.Configuration.Models;
using RalleLor.TMS.Web.Controllers;
using Newtonsoft.Json;
using NHibernate;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using ISession = NHibernate.ISession;

namespace RalleLor.TMS.Web.Areas.Configuration.Controllers
{
    public class ModulesPageController : Controller
    {

        #region Index Page
        /// <summary>
        /// Passes the session's LoginInfo, the view and the request path to the shared page opener.
        /// It then writes the same object back to the session so the session keeps its state after
        /// OpenPage has run.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult result = new HelperController().OpenPage((View()), loginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return result;
        }
        #endregion

        #region Save
        [HttpPost]
        public string Create(TMSModulesPage newModulePage, string jsonDataPlaza)
        {
            // The success message is the default. The duplicate and error branches overwrite it,
            // so it is returned only when neither of them runs.
            string result = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // This is checked again after SaveUpdateModulesPage has already checked it, so
                    // Create still refuses callers without the right when it is reached on its
                    // own.
                    if (!HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        return "[{\"status\": \"noright\"}]";
                    }
                    // The IsApproved value on the new row is copied straight from the user's
                    // IsApprovalRequired setting.
                    int status = Convert.ToInt32(loginInfo.IsApprovalRequired);
                    int userID = Convert.ToInt32(loginInfo.UserID);
                    int plazaId = Convert.ToInt32(loginInfo.PlazaID);
                    int projectId = loginInfo.ProjectID;
                    using (ITransaction trans = session.BeginTransaction())
                    {
                        // Uniqueness is the pair of PageName and ModuleID across all rows,
                        // whatever their plaza, project or Active value. So a page deactivated
                        // through Delete still blocks a new page with the same name in the same
                        // module.
                        List<TMSModulesPage> p = session.Query<TMSModulesPage>().Where(x => x.PageName == newModulePage.PageName && x.ModuleID == newModulePage.ModuleID).ToList();
                        if (p.Count == 0)
                        {
                            // Ids are assigned by hand as the current maximum plus one. Casting to
                            // int? makes Max return null on an empty table, and
                            // Convert.ToInt32(null) gives 0, so the first id is 1. With a maximum
                            // of 41 the new id is 42.
                            int? maxId = session.Query<TMSModulesPage>().Max(x => (int?)(x.ID));
                            maxId = (maxId == 0) ? 1 : (Convert.ToInt32(maxId) + 1);
                            newModulePage.ID = maxId.Value;
                            newModulePage.IsApproved = status;
                            // Approver and approval date are stamped only when IsApprovalRequired
                            // equals 1.
                            if (loginInfo.IsApprovalRequired == 1)
                            {
                                newModulePage.ApprovedBy = loginInfo.UserID;
                                newModulePage.ApprovedDate = System.DateTime.Now;
                            }
                            newModulePage.AddedDate = System.DateTime.Now;
                            newModulePage.AddedBy = userID;
                            newModulePage.PlazaID = plazaId;
                            // PlazaID gets the converted int while CPlazaID gets the raw LoginInfo
                            // value, so both hold the creating user's plaza.
                            newModulePage.CPlazaID = loginInfo.PlazaID;
                            newModulePage.ProjectID = projectId;
                            session.SaveOrUpdate(newModulePage);

                        }
                        else
                        {
                            result = CommonMessage.DuplicateMessage;
                        }                   
                        // The transaction is committed on the duplicate path as well, even though
                        // nothing was written there.
                        trans.Commit();
                    }
                    // The insert log entry is written for both the saved and the duplicate
                    // outcome.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Insert, "Modules Page", HttpContext.Session.GetString("UserInfo"));
                }
                catch (Exception ex)
                {
                    result = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exception, "Modules Page", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    // Runs on every exit from the try block, including the early noright return.
                    session.Close();
                }
            }
            return result;
        }
        #endregion

        #region Edit
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(TMSModulesPage modulePageData, string jsonDataPlaza, bool checkDupli)
        {
            string result = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (!HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        return "[{\"status\": \"noright\"}]";
                    }
                    int userID = Convert.ToInt32(loginInfo.UserID);
                    int plazaId = Convert.ToInt32(loginInfo.PlazaID);
                    int status = Convert.ToInt32(loginInfo.IsApprovalRequired);
                    int projectId = loginInfo.ProjectID;
                    using (ITransaction trans = session.BeginTransaction())
                    {
                        bool validData = false;
                        if (validData == false)
                        {
                            // A page is editable when it belongs to the user's plaza or has
                            // PlazaID 0. This lets rows with plaza 0 be edited from any plaza.
                            TMSModulesPage tMSModulesPages = session.Query<TMSModulesPage>().Where(x => (x.PlazaID == plazaId || x.PlazaID == 0) && x.ID == modulePageData.ID).FirstOrDefault();
                            if (tMSModulesPages != null)
                            {
                                tMSModulesPages.ModuleID = modulePageData.ModuleID;
                                tMSModulesPages.GroupID = modulePageData.GroupID;
                                tMSModulesPages.PageUrl = modulePageData.PageUrl;
                                tMSModulesPages.PageName = modulePageData.PageName;
                                tMSModulesPages.PageOrder = modulePageData.PageOrder;
                                tMSModulesPages.Active = modulePageData.Active;
                                tMSModulesPages.ModifyBy = userID;
                                tMSModulesPages.ModifyDate = System.DateTime.Now;
                                tMSModulesPages.ProjectID = projectId;
                                session.SaveOrUpdate(tMSModulesPages);
                            }
                            else
                            {
                                // Leaving here skips the commit and the update log, so no changes
                                // are kept.
                                return "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                            }
                            // On activation, every role-detail row whose FormID is any page in the
                            // same group as this page is set active. The group is read from the
                            // stored row of this page. On deactivation, only the rows for this
                            // page's own id are changed.
                            if (modulePageData.Active == 1)
                            {
                                int en = session.CreateSQLQuery(@" UPDATE muserroledetail md
SET Active = :active
WHERE md.`FormID` IN (
SELECT PageID FROM mmodulespages msg WHERE msg.`GroupID` =(
SELECT mp.`GroupID` FROM mmodulespages mp WHERE mp.`PageID` = :pageId)) ").SetParameter("active", modulePageData.Active).SetParameter("pageId", modulePageData.ID).ExecuteUpdate();
                            }
                            else
                            {
                                int en = session.CreateSQLQuery(" UPDATE muserroledetail SET Active = :active WHERE FormID = :formId ").SetParameter("active", modulePageData.Active).SetParameter("formId", modulePageData.ID).ExecuteUpdate();

                            }
                        }
                        else
                        {
                            result = CommonMessage.DuplicateMessage;
                        }
                        // Cash-up process rows linked through MPageID follow the page's Active
                        // value in the same transaction.
                        session.CreateSQLQuery("UPDATE mtamscashupprocess SET Active = :active WHERE MPageID = :pageId").SetParameter("active", modulePageData.Active).SetParameter("pageId", modulePageData.ID).ExecuteUpdate();
                        trans.Commit();
                    }
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Update, "Modules Page", HttpContext.Session.GetString("UserInfo"));
                }
                catch (Exception ex)
                {
                    // Any failure, including a failed commit, is reported with the same "Not
                    // Update" message that a missing record produces.
                    result = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.UpExp, "Modules Page", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }

            return result;
        }
        #endregion

        #region Save Update
        [HttpPost]
        public string SaveUpdateModulesPage(int operationType, string jsonData, string jsonDataPlaza, bool checkDupli)
        {

            // Stays empty when operationType matches neither Create nor Edit, so the caller then
            // receives an empty string.
            String result = String.Empty;
            try
            {
                LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                {
                    // A malformed jsonData throws here and is reported through the warning branch
                    // below, with the exception text inside the message.
                    TMSModulesPage newModulePage = JsonConvert.DeserializeObject<TMSModulesPage>(jsonData);

                    switch (operationType)
                    {
                        case (int)CommonLibrary.CommonLibrary.OperationType.Create:
                            // The jsonDataPlaza and checkDupli arguments are passed on unchanged.
                            result = Create(newModulePage, jsonDataPlaza);
                            break;
                        case (int)CommonLibrary.CommonLibrary.OperationType.Edit:
                            result = Edit(newModulePage, jsonDataPlaza, checkDupli);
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
                // The raw exception message is concatenated into the JSON text without escaping.
                result = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exception, "Modules Page", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            return result;
        }
        #endregion
        #region Get List
        [HttpPost]
        public string GetList()
        {

            // Returned as an empty string when the query fails, because the catch only logs.
            string jsonData = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {

                    // Only active pages are listed. The inner joins drop pages whose module or
                    // group row is missing. The left joins keep pages that have no cash screen
                    // type or cash-up process row, leaving those columns null. The column aliases
                    // such as ID, PageNoLimit and ProcessPages rename the raw columns for the
                    // ShowTMSModulesPage entity that the rows are mapped onto.
                    var data = session.CreateSQLQuery(@"SELECT amp.NoOfPages PageNoLimit,amp.ParentMenu,amp.ParentMenuOrder,amp.NoOfData DataRecordLimit,op.PageOver ProcessPageOver,op.NoOfPages ProcessPages,op.NoOfData ProcessRecords,scype.CashScreenTypeDesc,amp.CashScreenType,amp.ModuleID,amp.GroupID,amp.PageID ID,amp.PageName,amp.PageUrl,amp.PageOrder,amp.AddedBy,amp.AddedDate,amp.ModifyBy,amp.ModifyDate,amp.Active,amp.IsApproved,amp.ApprovedBy,amp.ApprovedDate,amp.CPlazaID,amp.PlazaID,amp.ProjectID,md.ModuleName,msg.GroupName  FROM mmodulespages amp INNER JOIN mmodule md ON md.ModuleID = amp.ModuleID INNER JOIN mmodulegroup msg ON msg.GroupID= amp.GroupID LEFT JOIN mtrcashscreentype scype ON scype.CashScreenType = amp.CashScreenType LEFT JOIN mtamscashupprocess op ON op.MPageID = amp.PageID WHERE amp.`Active`=1").AddEntity("st", typeof(ShowTMSModulesPage)).List();

                    jsonData = JsonConvert.SerializeObject(data);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Modules Page", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return jsonData;
        }
        #endregion
        #region Delete
        /// <summary>
        /// Delete is a soft delete. It sets Active to 0 on the page and on the rows that depend on
        /// it, and removes nothing.
        /// </summary>
        [HttpPost]
        public string Delete(int plazaId, int id)
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                string result = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        int userID = Convert.ToInt32(loginInfo.UserID);

                        // The lookup requires an exact plaza match, unlike Edit, which also
                        // accepts plaza 0. When no row matches, id1 is null, the next line throws,
                        // and the caller receives the "No delete." alert.
                        TMSModulesPage id1 = session.Query<TMSModulesPage>().Where(x => x.PlazaID == plazaId && x.ID == id).FirstOrDefault();

                        id1.Active = 0;
                        id1.ModifyBy = userID;
                        id1.ModifyDate = System.DateTime.Now;

                        // The page update and the role-detail update for that FormID are committed
                        // together. The success message is replaced by the shared delete status
                        // only after the commit succeeds.
                        using (ITransaction trans = session.BeginTransaction())
                        {
                            session.Save(id1);
                            int en = session.CreateSQLQuery(" UPDATE muserroledetail SET Active = :active WHERE FormID = :formId ").SetParameter("active", id1.Active).SetParameter("formId", id1.ID).ExecuteUpdate();
                            trans.Commit();
                            result = CommonMessage.DeleteSatus;
                        }
                        // This update runs after the commit, outside the transaction, so it is not
                        // rolled back together with the page change.
                        session.CreateSQLQuery("UPDATE mtamscashupprocess SET Active = :active WHERE MPageID = :pageId").SetParameter("active", id1.Active).SetParameter("pageId", id1.ID).ExecuteUpdate();
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "Modules Page", HttpContext.Session.GetString("UserInfo"));
                    }
                    else
                    {
                        result = "[{\"status\": \"noright\"}]";
                    }

                }
                catch (Exception ex)
                {
                    result = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.UpDel, "Modules Page", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
                // The result is returned from inside the using block, so the session is closed and
                // disposed before the caller receives the string.
                return result;
            }
        }
        #endregion

    }
}
