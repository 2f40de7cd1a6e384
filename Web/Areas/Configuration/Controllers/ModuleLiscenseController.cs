/*
 * Serves a configuration page for module license ranges, plus POST actions that list, create,
 * update and soft-delete those records through NHibernate. Every action reads the LoginInfo object
 * from session state, and the actions that change data first check the page-write right. The data
 * actions return a JSON array string carrying a status and a message, not an action result.
 * SaveUpdateModuleLicense deserializes one posted record and hands it to Create or Edit. Project
 * type 2 works across several plazas named in a posted plaza list, while project type 1 works on
 * the login plaza alone.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Http;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.IO;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using Newtonsoft.Json;
using System.Collections;
using NHibernate;
using ISession = NHibernate.ISession;
using RalleLor.TMS.CommonLibrary.Configuration.Models;
namespace RalleLor.TMS.Web.Areas.Configuration.Controllers
{
    /// <summary>
    /// Belongs to the Configuration area, so its routes and views resolve under that area.
    /// </summary>
    [Area("Configuration")]
    public class ModuleLiscenseController : Controller
    {
        public IActionResult Index()
        {
            LoginInfo oLoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // OpenPage receives the view, the login info and the request path, and decides which
            // result the page request gets.
            IActionResult ret = new HelperController().OpenPage(View(), oLoginInfo, Request.Path.ToString());
            // Writing the login info back keeps session state in step with the object after
            // OpenPage has used it.
            HttpContext.Session.SetObjectAsJson("LoginInfo", oLoginInfo);
            return ret;
        }

        [HttpPost]
        public string Create(ModuleLiscense newModules, string jsonDataPlaza)
        {
            // This default survives when no branch overwrites it: a type 2 save in which every
            // plaza is new returns this text, and so does a project type other than 1 or 2, where
            // nothing is written.
            string strResult = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo oLoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (!HelperController.HasRight(oLoginInfo, HelperController.RightType.PageWrite))
                    {
                        // Returning here skips the transaction, but the finally block still closes
                        // the session.
                        return "[{\"status\": \"noright\"}]";
                    }
                    int IsApproval = Convert.ToInt32(oLoginInfo.IsApprovalRequired);
                    int UserID = Convert.ToInt32(oLoginInfo.UserID);
                    int loginPlazaId = Convert.ToInt32(oLoginInfo.PlazaID);
                    int projectId = oLoginInfo.ProjectID;
                    using (ITransaction transaction = session.BeginTransaction())
                    {
                        if (oLoginInfo.ProjectTypeID == 2)
                        {
                            // Every double quote is stripped from the posted plaza list before it
                            // is parsed into HoPlaza items.
                            List<HoPlaza> getDataPlaza = JsonConvert.DeserializeObject<List<HoPlaza>>(jsonDataPlaza.Replace("\"", ""));
                            // The timestamp starts one second before now and gains a second per
                            // inserted row, so the first row gets now and the second gets now plus
                            // one second. Rows saved in one request thus carry distinct AddedDate
                            // values in insert order.
                            var add = Convert.ToDateTime(DateTime.Now.AddSeconds(-1));
                            foreach (var item in getDataPlaza)
                            {
                                // The duplicate test is per plaza, so the same FromLicenseNo at a
                                // different plaza does not block this insert.
                                var checkExist = session.Query<ModuleLiscense>().Where(x => x.PlazaID == item.DPlazaID && x.FromLicenseNo == newModules.FromLicenseNo).ToList();
                                if (checkExist.Count == 0)
                                {
                                    ModuleLiscense ml = new ModuleLiscense();
                                    // Every iteration edits and merges the same posted object,
                                    // with its plaza-specific fields set anew on each pass. Merge
                                    // copies that state onto a persistent instance, so the reuse
                                    // does not tie earlier rows to later changes.
                                    ml = newModules;
                                    // IDs are numbered within each plaza: a plaza holding IDs 1 to
                                    // 7 gets 8, and a plaza with no rows gets 1.
                                    int? maxId = session.Query<ModuleLiscense>().Where(x => x.PlazaID.Equals(item.DPlazaID)).Max(x => (int?)x.ID);
                                    ml.ID = !maxId.HasValue ? 1 : Convert.ToInt32(maxId) + 1;
                                    add = add.AddSeconds(1);
                                    ml.Active = item.Status;
                                    ml.AddedDate = add;
                                    ml.AddedBy = UserID;
                                    ml.PlazaID = item.DPlazaID;
                                    ml.CPlazaID = loginPlazaId;
                                    ml.ProjectID = projectId;
                                    session.Merge(ml);
                                }
                                else
                                {
                                    // The loop carries on with the remaining plazas, and this
                                    // message stays as the result even if later plazas are saved.
                                    strResult = CommonMessage.DuplicateMessage;
                                }
                            }
                        }
                        else if (oLoginInfo.ProjectTypeID == 1)
                        {
                            // For single-plaza projects the duplicate test covers every row,
                            // whatever its plaza.
                            var checkExist = session.Query<ModuleLiscense>().Where(x => x.FromLicenseNo == newModules.FromLicenseNo).ToList();
                            if (checkExist.Count == 0)
                            {
                                // Here the ID is global: a table maximum of 41 gives 42. On an
                                // empty table Max yields null, Convert.ToInt32 turns that into 0,
                                // and the ID becomes 1.
                                int? id = session.Query<ModuleLiscense>().Max(x => (int?)x.ID);
                                id = id == 0 ? 1 : Convert.ToInt32(id) + 1;
                                newModules.ID = id.Value;
                                newModules.AddedDate = DateTime.Now;
                                newModules.AddedBy = UserID;
                                newModules.PlazaID = loginPlazaId;
                                // CPlazaID is 0 for single-plaza projects, while the multi-plaza
                                // branch stores the login plaza there.
                                newModules.CPlazaID = 0;
                                newModules.ProjectID = projectId;
                                session.SaveOrUpdate(newModules);
                                strResult = CommonMessage.SaveMessage;
                            }
                            else
                            {
                                strResult = "[{\"status\": \"alert\", \"Message\":\"The module license already exist.\"}]";
                            }
                        }
                        // One commit covers every plaza. If an exception is thrown first, the
                        // transaction is disposed uncommitted and rolled back, so no row from the
                        // request is kept.
                        transaction.Commit();
                    }
                    // A save is logged even when the outcome was a duplicate or nothing was
                    // written.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Save, "Module License", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    // Any failure, including missing login info or malformed plaza JSON, becomes
                    // this generic alert; the exception text goes only to the log.
                    strResult = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Module License", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally { session.Close(); }
            }
            return strResult;
        }


        [HttpPost]
        [ValidateAntiForgeryToken]

        public string Edit(int id, ModuleLiscense modulesData, string jsonDataPlaza, bool checkDupli)
        {
            // If the target record is not found, nothing changes, yet this success text is still
            // returned.
            string strResult = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo oLoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (!HelperController.HasRight(oLoginInfo, HelperController.RightType.PageWrite))
                    {
                        return "[{\"status\": \"noright\"}]";
                    }
                    int UserID = Convert.ToInt32(oLoginInfo.UserID);
                    int loginPlazaId = Convert.ToInt32(oLoginInfo.PlazaID);
                    int IsApproval = Convert.ToInt32(oLoginInfo.IsApprovalRequired);
                    int projectId = oLoginInfo.ProjectID;

                    using (ITransaction transaction = session.BeginTransaction())
                    {
                        Boolean checkDuplicate = false;
                        // The duplicate test runs only when the caller asks for it. When it runs,
                        // any row anywhere with the same FromLicenseNo blocks the update.
                        if (checkDupli == true)
                        {
                            var checkExist = session.Query<ModuleLiscense>().Where(x => x.FromLicenseNo == modulesData.FromLicenseNo).ToList();
                            if (checkExist.Count > 0)
                            {
                                checkDuplicate = true;
                            }
                        }
                        if (checkDuplicate == false)
                        {
                            // The record is found by plaza, project and ID from the posted data,
                            // because IDs repeat across plazas in multi-plaza projects.
                            ModuleLiscense modLic = session.Query<ModuleLiscense>().Where(x => x.PlazaID == modulesData.PlazaID && x.ProjectID == modulesData.ProjectID && x.ID == modulesData.ID).FirstOrDefault();
                            if (modLic != null)
                            {
                                modLic.FromLicenseNo = modulesData.FromLicenseNo;
                                modLic.ToLicenseNo = modulesData.ToLicenseNo;
                                modLic.TotalLicense = modulesData.TotalLicense;
                                modLic.Active = modulesData.Active;
                                modLic.ModifyBy = UserID;
                                modLic.ModifyDate = DateTime.Now;
                                // ProjectID is replaced with the login project, not taken from the
                                // posted data.
                                modLic.ProjectID = projectId;
                                session.SaveOrUpdate(modLic);
                                strResult = CommonMessage.UpdateMessage;
                            }
                        }
                        else
                        {
                            strResult = "[{\"status\": \"alert\", \"Message\":\"The module license already exist.\"}]";
                        }
                        // The commit runs even when no record was found or the update was blocked,
                        // so the transaction always closes cleanly.
                        transaction.Commit();
                    }
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Update, "Module License", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    // Exception details go only to the log; the caller sees a fixed message.
                    strResult = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ErrorEdit, "Module License", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally { session.Close(); }
            }
            return strResult;
        }

        [HttpPost]
        public string SaveUpdateModuleLicense(int operationType, string jsonData, string jsonDataPlaza, bool checkDupli)
        {
            // An operationType other than 1 or 2 leaves this empty string as the response.
            string strResult = string.Empty;
            try
            {
                LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                // The right is checked here, and Create and Edit check it again before writing.
                if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                {
                    // jsonData holds a single license record; jsonDataPlaza is passed through
                    // unparsed.
                    ModuleLiscense getJsonData = JsonConvert.DeserializeObject<ModuleLiscense>(jsonData);
                    switch (operationType)
                    {
                        case 1:
                            strResult = Create(getJsonData, jsonDataPlaza);
                            break;
                        case 2:
                            // The ID comes from the deserialized record, which Edit also uses to
                            // locate the row.
                            strResult = Edit(getJsonData.ID, getJsonData, jsonDataPlaza, checkDupli);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    strResult = "[{\"status\": \"noright\"}]";
                }
            }
            catch (System.Exception ex)
            {
                // Create and Edit catch their own errors, so this mostly sees session or
                // deserialization failures. Unlike those methods, it places the exception message
                // in the response.
                strResult = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Module License", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return strResult;
        }

        [HttpPost]

        public string GetList(int plazaID = 0)
        {
            // An empty string is returned for project types other than 1 and 2, and after any
            // error.
            string strResult = "";
            string strQuery = string.Empty;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo oLoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    if (oLoginInfo.ProjectTypeID == 1)
                    {
                        IList details = null;
                        // The plaza ID is appended to the query text, and the rows are mapped to
                        // ShowModuleLiscense under the alias "st".
                        details = session.CreateSQLQuery(Queries.getUploadedPlaza + oLoginInfo.PlazaID.ToString())
                            .AddEntity("st", typeof(ShowModuleLiscense))
                            .List();
                        strResult = JsonConvert.SerializeObject(details);
                    }
                    else if (oLoginInfo.ProjectTypeID == 2)
                    {
                        // With no plaza given, the first column of the first row returned for the
                        // user's HO plazas becomes the plaza. If no row comes back, plazaID stays
                        // 0 and the list query runs with 0.
                        if (plazaID == 0)
                        {
                            strQuery = Queries.getHOPlazas + oLoginInfo.UserID.ToString();
                            IList result1 = session.CreateSQLQuery(strQuery)
                                        .List();
                            if (result1.Count > 0)
                            {
                                plazaID = Convert.ToInt32(((object[])result1[0])[0]);
                            }
                        }
                        IList details = session.CreateSQLQuery(Queries.getUploadedPlaza + plazaID.ToString())
                            .AddEntity("st", typeof(ShowModuleLiscense))
                            .List();
                        strResult = JsonConvert.SerializeObject(details);
                    }
                }
                catch (System.Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ErrorRead, "Module License", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally { session.Close(); }
            }
            return strResult;
        }


        [HttpPost]
        public string Delete(int plazaId, int id)
        {
            // The delete is soft: Active is set to 0 and the row stays in the table.
            using (ISession session = NHibernateHelper.OpenSession())
            {
                string result = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo oLoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(oLoginInfo, HelperController.RightType.PageWrite))
                    {
                        var UserId = Convert.ToInt32(oLoginInfo.UserID);
                        // If no row matches the plaza and ID, the property writes below throw, and
                        // the catch returns the "No delete" alert.
                        ModuleLiscense modLic = session.Query<ModuleLiscense>().Where(x => x.PlazaID == plazaId && x.ID == id).FirstOrDefault();
                        modLic.Active = 0;
                        modLic.ModifyBy = UserId;
                        modLic.ModifyDate = DateTime.Now;
                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            // The entity was loaded in this same session, so its changes are
                            // flushed at commit.
                            session.Save(modLic);
                            transaction.Commit();
                            result = CommonMessage.DeleteSatus;
                        }
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "Module License", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                    else
                    {
                        result = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (System.Exception ex)
                {
                    result = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ErrorDelete, "Module License", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally { session.Close(); }
                // The return sits inside the using block; the finally block closes the session
                // before the result reaches the caller.
                return result;
            }
        }
    }
}
