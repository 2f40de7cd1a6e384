/*
 * Serves the admin depot page and its AJAX calls, which read, add, change and soft-delete depot
 * rows through NHibernate sessions. Every handler loads the LoginInfo object from session state,
 * and the write handlers first require the PageWrite right. LoginInfo.ProjectTypeID picks the
 * mode: type 1 works on the login's own plaza, while type 2 can fan a new depot out to several
 * plazas sent as a JSON list. SaveUpdateDepotList is the single entry point that turns posted JSON
 * into a DepotList and routes it to Create or Edit. Results go back as JSON strings with a status
 * field rather than as view models, and failures are logged through CommonLibrary.WriteLog.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using NHibernate;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using System;
using System.Linq;
using System.Collections.Generic;
using RalleLor.TMS.Web.Controllers;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    public class DepotListController : Controller
    {
        // GET: DepotList
        public IActionResult Index()
        {
            // The session holds the LoginInfo object as JSON, so it is deserialized here and
            // serialized back after HelperController.OpenPage has used it with the current request
            // path.
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult action = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return action;
        }

        [HttpPost]
        public string Create(DepotList newDepotList, string jsonDataPlaza)
        {
            // Starts as success and is replaced only by the duplicate or error text, so the caller
            // always gets a JSON array with a status.
            string message = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // The right is checked again here because SaveUpdateDepotList also calls this
                    // method directly, outside the normal action route.
                    if (!HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        return "[{\"status\": \"noright\"}]";
                    }
                    int isApprovalRequire = loginInfo.IsApprovalRequired;
                    int LoginID = loginInfo.UserID;
                    int loginViewPlazaID = loginInfo.PlazaID;
                    int loginViewProjectID = loginInfo.ProjectID;
                    using (var transaction = session.BeginTransaction())
                    {
                        // Type 2 inserts one row per plaza in the posted list; type 1 inserts a
                        // single row for the login's plaza. Any other type saves nothing but still
                        // reports success.
                        if (loginInfo.ProjectTypeID == 2)
                        {
                            // Every double-quote character is removed from the posted plaza list
                            // before it is deserialized into HoPlaza items.
                            List<HoPlaza> listplaza = JsonConvert.DeserializeObject<List<HoPlaza>>(jsonDataPlaza.Replace("\"", ""));
                            // Starts one second before now because each inserted plaza adds a
                            // second first: three new plazas get now, now+1s and now+2s, which
                            // keeps their AddedDate values distinct and ordered.
                            DateTime CurrentDate = DateTime.Now.AddSeconds(-1);
                            foreach (HoPlaza add in listplaza)
                            {
                                // Duplicates are judged per target plaza by name plus city, so the
                                // same depot can be added to plaza A and skipped for plaza B
                                // within one call.
                                var dup = session.Query<DepotList>().Where(x => x.PlazaID == add.DPlazaID && x.DepotName == newDepotList.DepotName && x.CityID == newDepotList.CityID).ToList();
                                if (dup.Count == 0)
                                {
                                    DepotList newDepotListPlaza = new DepotList();
                                    // The new instance is dropped at once, and every iteration
                                    // rewrites the fields of the posted object itself. Merge then
                                    // copies that state onto a persistent instance, so each plaza
                                    // still gets its own row.
                                    newDepotListPlaza = newDepotList;
                                    // IDs are numbered inside each plaza: if plaza 7 already holds
                                    // IDs up to 12, the new row gets 13, and a plaza with no rows
                                    // starts at 1.
                                    int? maxPlazaID = session.Query<DepotList>().Where(x => x.PlazaID.Equals(add.DPlazaID)).Max(x => (int?)x.ID);
                                    newDepotListPlaza.ID = maxPlazaID == null ? 1 : Convert.ToInt32(maxPlazaID) + 1;
                                    // IsApproved copies the login's IsApprovalRequired flag. When
                                    // that flag is 1, the row is also stamped as approved by the
                                    // current user.
                                    newDepotListPlaza.IsApproved = isApprovalRequire;
                                    if (loginInfo.IsApprovalRequired == 1)
                                    {
                                        newDepotListPlaza.ApprovedBy = loginInfo.UserID;
                                        newDepotListPlaza.ApprovedDate = DateTime.Now;
                                    }
                                    CurrentDate = CurrentDate.AddSeconds(1);
                                    newDepotListPlaza.Active = add.Status;
                                    newDepotListPlaza.AddedDate = CurrentDate;
                                    newDepotListPlaza.AddedBy = LoginID;
                                    newDepotListPlaza.PlazaID = add.DPlazaID;
                                    // CPlazaID keeps the login's own plaza, while PlazaID holds
                                    // the target plaza taken from the list.
                                    newDepotListPlaza.CPlazaID = loginViewPlazaID;
                                    newDepotListPlaza.ProjectID = loginViewProjectID;
                                    session.Merge(newDepotListPlaza);
                                }
                                else
                                {
                                    // A duplicate only changes the reply. The loop goes on with
                                    // the remaining plazas, and the rows it inserts are still
                                    // committed.
                                    message = CommonMessage.DuplicateMessage;
                                }
                            }
                        }
                        else if (loginInfo.ProjectTypeID == 1)
                        {
                            // In type 1 mode the name-plus-city check runs over the whole table,
                            // not per plaza.
                            var dup = session.Query<DepotList>().Where(x => x.DepotName == newDepotList.DepotName && x.CityID == newDepotList.CityID).ToList();
                            if (dup.Count == 0)
                            {
                                // The ID comes from the global maximum. With an empty table Max
                                // gives null, Convert.ToInt32(null) gives 0 and the new ID is 1;
                                // with a maximum of 41 it is 42.
                                int? maxID = session.Query<DepotList>().Max(x => (int?)x.ID);
                                maxID = maxID == 0 ? 1 : Convert.ToInt32(maxID) + 1;
                                newDepotList.ID = maxID.Value;
                                newDepotList.IsApproved = isApprovalRequire;
                                if (loginInfo.IsApprovalRequired == 1)
                                {
                                    newDepotList.ApprovedBy = loginInfo.UserID;
                                    newDepotList.ApprovedDate = DateTime.Now;
                                }
                                newDepotList.AddedDate = DateTime.Now;
                                newDepotList.AddedBy = LoginID;
                                newDepotList.PlazaID = loginViewPlazaID;
                                // Type 1 rows store 0 in CPlazaID, which sets them apart from rows
                                // fanned out in type 2 mode.
                                newDepotList.CPlazaID = 0;
                                newDepotList.ProjectID = loginViewProjectID;
                                session.SaveOrUpdate(newDepotList);
                            }
                            else
                            {
                                message = CommonMessage.DuplicateMessage;
                            }
                        }
                        // The commit also runs when a duplicate was found, in which case the
                        // transaction holds no new rows.
                        transaction.Commit();
                    }
                    // An Add entry is logged for every call that reaches this point, including
                    // calls that only hit a duplicate.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Add, "Depot", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    // Any failure, including a missing or malformed plaza list, ends up here. The
                    // alert reply hides the exception text, which goes to the error log.
                    message = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Depot", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return message;
        }
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, DepotList depotListData, string jsonDataPlaza, bool checkDupli)
        {
            string message = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {

                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (!HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        return "[{\"status\": \"noright\"}]";
                    }
                    int isApprovalRequire = loginInfo.IsApprovalRequired;
                    int LoginID = loginInfo.UserID;
                    int loginViewPlazaID = loginInfo.PlazaID;
                    int loginViewProjectID = loginInfo.ProjectID;
                    using (var transaction = session.BeginTransaction())
                    {
                        bool dup = false;
                        // The caller decides whether to check names. The check is by depot name
                        // alone across all rows, so a name found anywhere blocks the update.
                        if (checkDupli)
                        {
                            var duplicate = session.Query<DepotList>().Where(x => x.DepotName == depotListData.DepotName).ToList();
                            dup = duplicate.Count == 0 ? false : true;
                        }
                        if (!dup)
                        {

                            // The row is found by the plaza and project in the posted data plus
                            // the given ID. If nothing matches, nothing is changed and the reply
                            // is still success.
                            var dataUpdate = session.Query<DepotList>().Where(x => x.PlazaID == depotListData.PlazaID && x.ProjectID == depotListData.ProjectID && x.ID == id).FirstOrDefault();
                            if (dataUpdate != null)
                            {
                                dataUpdate.CityID = depotListData.CityID;
                                dataUpdate.DepotName = depotListData.DepotName;
                                dataUpdate.Active = depotListData.Active;
                                dataUpdate.ModifyBy = LoginID;
                                dataUpdate.ModifyDate = DateTime.Now;
                                // The project is overwritten with the login's project, not with
                                // the posted value.
                                dataUpdate.ProjectID = loginViewProjectID;
                                session.SaveOrUpdate(dataUpdate);
                            }
                        }
                        else
                        {
                            message = CommonMessage.DuplicateMessage;
                        }
                        transaction.Commit();
                    }
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Update, "Depot", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    // Errors produce a fixed alert message, and the exception text goes only to
                    // the UpdateError log.
                    message = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.UpdateError, "Depot", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return message;
        }

        [HttpPost]
        public string SaveUpdateDepotList(int operationType, string jsonData, string jsonDataPlaza, bool checkDupli)
        {
            string message = string.Empty;
            try
            {
                // The right is checked before deserializing, so a caller without PageWrite gets
                // the noright status and its JSON is never parsed.
                LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                {
                    DepotList depotList = JsonConvert.DeserializeObject<DepotList>(jsonData);
                    // 1 creates and 2 edits, using the ID inside the posted JSON. Any other value
                    // leaves the message empty, so an empty string is returned.
                    switch (operationType)
                    {
                        case 1:
                            message = Create(depotList, jsonDataPlaza);
                            break;
                        case 2:
                            // Create and Edit are invoked here as plain methods, so the attribute
                            // filters on those actions do not run on this route.
                            message = Edit(depotList.ID, depotList, jsonDataPlaza, checkDupli);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    message = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                // Unlike Create and Edit, this reply includes the raw exception message.
                message = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Depot", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return message;
        }

        [HttpPost]
        public string GetList(int plazaID = 0)
        {
            string jsonList = "";
            string query = string.Empty;
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // Type 1 always lists the login's own plaza and ignores the plazaID argument.
                    if (loginInfo.ProjectTypeID == 1)
                    {
                        var list = session.CreateSQLQuery(SqlQueries.DepotListByPlaza.Text + loginInfo.PlazaID.ToString()).AddEntity("st", typeof(ShowDepotList)).List();
                        jsonList = JsonConvert.SerializeObject(list);
                    }
                    else if (loginInfo.ProjectTypeID == 2)
                    {
                        // When no plaza is given, the user's default plaza is read from the first
                        // column of the first row. If there is no such row, plazaID stays 0 and
                        // that value is queried.
                        if (plazaID == 0)
                        {
                            query = SqlQueries.DefaultPlazaByUser.Text + loginInfo.UserID.ToString();
                            var list = session.CreateSQLQuery(query).List();
                            if (list.Count > 0)
                            {
                                plazaID = Convert.ToInt32(((object[])list[0])[0]);
                            }

                        }
                        // The numeric plaza ID is appended to the query text, and the rows are
                        // mapped to ShowDepotList under the alias st before being serialized.
                        var listHo = session.CreateSQLQuery(SqlQueries.DepotListByPlaza.Text + plazaID.ToString()).AddEntity("st", typeof(ShowDepotList)).List();
                        jsonList = JsonConvert.SerializeObject(listHo);
                    }
                }
                catch (Exception ex)
                {
                    // On failure the error is only logged, and the empty string from the start is
                    // returned in place of a JSON list.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ListError, "Depot", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return jsonList;
        }

        [HttpPost]
        public string Delete(int plazaId, int id)
        {
            using (var session = NHibernateHelper.OpenSession())
            {
                // Starts with the shared delete status, so a successful delete and this default
                // give the same reply.
                var message = CommonMessage.DeleteSatus;
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        // Despite its name, this holds the user ID and is stored as ModifyBy.
                        var loginViewPlazaID = Convert.ToInt32(loginInfo.UserID);
                        // If no row matches plaza and ID, the next line throws and the catch
                        // returns the no-delete alert.
                        var dataCheck = session.Query<DepotList>().Where(x => x.PlazaID == plazaId && x.ID == id).FirstOrDefault();
                        // The row is kept and only marked inactive, so GetList may still return it
                        // depending on its query.
                        dataCheck.Active = 0;//Deleted
                        dataCheck.ModifyBy = loginViewPlazaID;
                        dataCheck.ModifyDate = DateTime.Now;
                        using (var transection = session.BeginTransaction())
                        {
                            session.Save(dataCheck);
                            transection.Commit();
                            message = CommonMessage.DeleteSatus; ;
                        }
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "Depot", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                    else
                    {
                        message = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    message = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DeleteError, "Depot", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
                return message;
            }
        }

    }
}
