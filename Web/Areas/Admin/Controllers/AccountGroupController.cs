/*
 * Handles the admin pages for account groups: it opens the page, and it creates, edits, lists and
 * soft-deletes account-group rows through NHibernate sessions. Each action reads the LoginInfo
 * object from the HTTP session, and its ProjectTypeID picks the branch. Type 2 works across
 * several plazas; type 1 works on the single plaza of the login. SaveUpdateAccount deserializes
 * the posted JSON and then routes to Create or Edit, which check write rights again on their own.
 * Results go back as JSON text strings with a status field, and every action logs success or
 * failure through CommonLibrary.WriteLog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using NHibernate;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    using ISession = NHibernate.ISession;
    [Area("Admin")]
    public class AccountGroupController : Controller
    {
        /// <summary>
        /// Renders the view through HelperController.OpenPage, passing the current request path
        /// along with the login data from the session.
        /// </summary>
        public IActionResult Index()
        {            
            var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var result = new HelperController().OpenPage(View(), loginInfo, this.Request.Path.ToString());
            // The session holds a serialized copy and not the live object, so writing it back
            // keeps whatever state the object has after OpenPage returns.
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return result;
        }

        /// <summary>
        /// Inserts the posted group, choosing the plaza IDs and audit fields from the login. It
        /// returns a success, duplicate, noright or alert JSON string. Any exception rolls into the
        /// alert message, and the session is closed in every case.
        /// </summary>
        [HttpPost]
        public string Create(AccountGroup newAccount, string jsonDataPlaza)
        {
            string getMessage = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (!HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        return "[{\"status\": \"noright\"}]";
                    }
                    // Copies login values to locals once, so each branch below stamps the same
                    // user, plaza and project on every row.
                    int isApprovalReq = Convert.ToInt32(loginInfo.IsApprovalRequired);
                    int uID = Convert.ToInt32(loginInfo.UserID);
                    int plazaID = Convert.ToInt32(loginInfo.PlazaID);
                    int projectId = loginInfo.ProjectID;
                    using (ITransaction transaction = session.BeginTransaction())
                    {
                        // Project type 2 inserts one row per plaza listed in jsonDataPlaza. Plazas
                        // that already hold the name are skipped, while the rest are still saved
                        // and committed.
                        if (loginInfo.ProjectTypeID == 2)
                        {
                            // Every double quote is removed from the plaza JSON text before it is
                            // deserialized.
                            List<HoPlaza> getPlazaList = JsonConvert.DeserializeObject<List<HoPlaza>>(jsonDataPlaza.Replace("\"", ""));
                            // Starts one second back because each insert adds a second first. For
                            // three new plazas, the rows get now, now+1s and now+2s, so their
                            // AddedDate values differ in order.
                            DateTime addedDate = DateTime.Now.AddSeconds(-1);
                            foreach (HoPlaza item in getPlazaList)
                            {
                                // The name clash is checked per target plaza, so the same name may
                                // exist under different plazas.
                                var addedata = session.Query<AccountGroup>().Where(x => x.PlazaID == item.DPlazaID && x.AccountGroupName == newAccount.AccountGroupName).ToList();
                                if (addedata.Count == 0)
                                {
                                    AccountGroup entryData = new AccountGroup();
                                    entryData = newAccount;
                                    // IDs are numbered within each plaza. If the highest ID in
                                    // that plaza is 7, the new row gets 8; if the plaza has no
                                    // rows, the nullable Max yields null and the ID is 1.
                                    var newid = session.Query<AccountGroup>().Where(x => x.PlazaID.Equals(item.DPlazaID)).Max(x => (int?)x.ID);
                                    entryData.ID = (newid == null) ? 1 : Convert.ToInt32(newid) + 1;
                                    entryData.IsApproved = isApprovalReq;
                                    if (loginInfo.IsApprovalRequired == 1)
                                    {
                                        entryData.ApprovedBy = loginInfo.UserID;
                                        entryData.ApprovedDate = DateTime.Now;
                                    }
                                    addedDate = addedDate.AddSeconds(1);
                                    // Active comes from the plaza entry's Status, not from the
                                    // posted group.
                                    entryData.Active = item.Status;
                                    entryData.AddedDate = addedDate;
                                    entryData.AddedBy = uID;
                                    entryData.PlazaID = item.DPlazaID;
                                    // CPlazaID records the creating plaza from the login, while
                                    // PlazaID is the target plaza.
                                    entryData.CPlazaID = plazaID;
                                    entryData.ProjectID = projectId;
                                    // Merge is used here rather than SaveOrUpdate, with the ID set
                                    // by hand above.
                                    session.Merge(entryData);
                                }
                                else
                                {
                                    // Only the returned message changes: the transaction still
                                    // commits the inserts for the other plazas.
                                    getMessage = CommonMessage.DuplicateMessage;
                                }
                            }
                        }
                        else if (loginInfo.ProjectTypeID == 1)
                        {
                            // For project type 1 the name must be unique across the whole table,
                            // with no plaza filter.
                            var checkRecExist = session.Query<AccountGroup>().Where(x => x.AccountGroupName == newAccount.AccountGroupName).ToList();
                            if (checkRecExist.Count == 0)
                            {
                                var newid = session.Query<AccountGroup>().Max(x => (int?)x.ID);
                                // The ID is numbered across the whole table: a missing or zero
                                // maximum gives 1, and a maximum of 12 gives 13.
                                newAccount.ID = (newid == null || newid == 0) ? 1 : Convert.ToInt32(newid) + 1;
                                newAccount.IsApproved = isApprovalReq;
                                if (loginInfo.IsApprovalRequired == 1)
                                {
                                    newAccount.ApprovedBy = loginInfo.UserID;
                                    newAccount.ApprovedDate = DateTime.Now;
                                }
                                newAccount.AddedDate = DateTime.Now;
                                newAccount.AddedBy = uID;
                                newAccount.PlazaID = plazaID;
                                // CPlazaID is 0 for single-plaza projects, and the row belongs to
                                // the login plaza.
                                newAccount.CPlazaID = 0;
                                newAccount.ProjectID = projectId;
                                session.SaveOrUpdate(newAccount);
                            }
                            else
                            {
                                getMessage = CommonMessage.DuplicateMessage;
                            }
                        }
                        // For any ProjectTypeID other than 1 or 2, nothing is written, but the
                        // transaction still commits and the success message is returned.
                        transaction.Commit();
                    }
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.SaveData, "Account Group", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception exSql)
                {
                    getMessage = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.SaveDataError, "Account Group", HttpContext.Session.GetString("UserInfo"), exSql.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return getMessage;
        }


        /// <summary>
        /// Updates an existing group, found by its plaza, project and ID, with the name, short name
        /// and active flag from the post. ModifyBy and ModifyDate are stamped from the login.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, AccountGroup accountData, string jsonDataPlaza, bool checkDupli)
        {
            string getMessage = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (!HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        return "[{\"status\": \"noright\"}]";
                    }
                    int uID = Convert.ToInt32(loginInfo.UserID);
                    int plazaID = Convert.ToInt32(loginInfo.PlazaID);
                    int isApprovalReq = Convert.ToInt32(loginInfo.IsApprovalRequired);
                    int projectId = loginInfo.ProjectID;
                    using (NHibernate.ITransaction transaction = session.BeginTransaction())
                    {
                        bool isExist = false;
                        // When checkDupli is true, any row with the same name in any plaza blocks
                        // the update. When it is false, no name check is made at all.
                        if (checkDupli)
                        {
                            var checAcc = session.Query<AccountGroup>().Where(x => x.AccountGroupName == accountData.AccountGroupName ).ToList();
                            if(checAcc.Count > 0)
                            {
                                isExist = true;
                            }    
                        }
                        if (isExist == false)
                        {
                            // The lookup uses PlazaID, ProjectID and ID from the posted object;
                            // the separate id parameter is not read.
                            var editAccount = session.Query<AccountGroup>().Where(x => x.PlazaID == accountData.PlazaID && x.ProjectID == accountData.ProjectID && x.ID == accountData.ID).FirstOrDefault();
                            // If no row matches, nothing changes and the success message is still
                            // returned.
                            if (editAccount != null)
                            {
                                editAccount.AccountGroupName = accountData.AccountGroupName;
                                editAccount.ShortName = accountData.ShortName;
                                editAccount.Active = accountData.Active;
                                editAccount.ModifyBy = uID;
                                editAccount.ModifyDate = DateTime.Now;
                                // ProjectID is overwritten with the login project, not the value
                                // used to find the row.
                                editAccount.ProjectID = projectId;
                                session.SaveOrUpdate(editAccount);
                            }
                        }
                        else
                        {
                            getMessage = CommonMessage.DuplicateMessage;
                        }
                        transaction.Commit();
                    }
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.EditData, "Account Group", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception exSql)
                {
                    getMessage = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.EditDataError, "Account Group", HttpContext.Session.GetString("UserInfo"), exSql.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return getMessage;
        }

        /// <summary>
        /// Entry point for the page's save button: operationType 1 creates and 2 edits. Any other
        /// value returns an empty string.
        /// </summary>
        [HttpPost]
        public string SaveUpdateAccount(int operationType, string jsonData, string jsonDataPlaza, bool checkDupli)
        {
            string getMessage = string.Empty;
            try
            {
                LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                // This rights check runs before deserialization; Create and Edit repeat it on
                // their own.
                if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                {
                    // A malformed jsonData throws here and ends in the warning branch, which puts
                    // the exception message into the response.
                    AccountGroup newAccount = JsonConvert.DeserializeObject<AccountGroup>(jsonData);
                    switch (operationType)
                    {
                        case 1:
                            getMessage = Create(newAccount, jsonDataPlaza);
                            break;
                        case 2:
                            getMessage = Edit(newAccount.ID, newAccount, jsonDataPlaza, checkDupli);
                            break;
                    }
                }
                else
                {
                    getMessage = "[{\"status\": \"noright\"}]";
                }
            }

            catch (Exception exSql)
            {
                getMessage = "[{\"status\": \"warning\", \"Message\":\"Error  " + exSql.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.SaveDataError, "Account Group", HttpContext.Session.GetString("UserInfo"), exSql.Message, 1);
            }
            return getMessage;
        }

        /// <summary>
        /// Returns the groups as a JSON array of ShowAccountGroup entities. It returns an empty
        /// string when an error occurs or when ProjectTypeID is neither 1 nor 2.
        /// </summary>
        [HttpPost]
        public string GetList(int plazaID = 0)
        {
            string getJsonData = "";
            string getQuery = string.Empty;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (loginInfo.ProjectTypeID == 1)
                    {
                        // For project type 1 the plazaID argument is ignored and the login plaza
                        // is used instead.
                        IList getData = session.CreateSQLQuery(SqlQuery.AccountGroupById + loginInfo.PlazaID).AddEntity("st", typeof(ShowAccountGroup)).List();
                        getJsonData = JsonConvert.SerializeObject(getData);
                    }
                    else if (loginInfo.ProjectTypeID == 2)
                    {
                        // A plazaID of 0 means none was chosen, so the first column of the first
                        // row from the user's plaza query is used. If that query returns no rows,
                        // plazaID stays 0 and the list is read for plaza 0.
                        if (plazaID == 0)
                        {
                            getQuery = SqlQuery.PlazaNameById + loginInfo.UserID;
                            IList plazaData = session.CreateSQLQuery(getQuery).List();
                            if (plazaData.Count > 0)
                            {
                                plazaID = Convert.ToInt32(((object[])plazaData[0])[0]);
                            }
                        }
                        // The numeric plaza ID is appended directly to the SQL text held in
                        // SqlQuery.AccountGroupById.
                        IList getData = session.CreateSQLQuery(SqlQuery.AccountGroupById + plazaID).AddEntity("st", typeof(ShowAccountGroup)).List();
                        getJsonData = JsonConvert.SerializeObject(getData);
                    }
                }
                catch (Exception exSql)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.FatchDataError, "Account Group", HttpContext.Session.GetString("UserInfo"), exSql.Message, 1);

                }
                finally
                {
                    session.Close();
                }
            }
            return getJsonData;
        }

        /// <summary>
        /// Soft delete: the row is kept and Active is set to 0, with the modifier and time stamped.
        /// </summary>
        [HttpPost]
        public string Delete(int plazaId, int id)
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                // The message is declared inside the using block so that the return inside it can
                // see it.
                string getMessage = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        int uID = Convert.ToInt32(loginInfo.UserID);
                        // If no row matches plazaId and id, the next line throws, and the catch
                        // returns the no-delete alert.
                        var deleteAccount = session.Query<AccountGroup>().Where(x => x.PlazaID == plazaId && x.ID == id).FirstOrDefault();
                        deleteAccount.Active = 0;
                        deleteAccount.ModifyBy = uID;
                        deleteAccount.ModifyDate = DateTime.Now;
                        using (NHibernate.ITransaction transaction = session.BeginTransaction())
                        {
                            // Save is called on an entity that is already loaded, and the change
                            // is written when the transaction commits.
                            session.Save(deleteAccount);
                            transaction.Commit();
                            // On success, the default text is replaced by
                            // CommonMessage.DeleteSatus.
                            getMessage = CommonMessage.DeleteSatus;
                        }
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DeleteData, "Account Group", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                    else
                    {
                        getMessage = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception exSql)
                {
                    getMessage = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DeleteDataError, "Account Group", HttpContext.Session.GetString("UserInfo"), exSql.Message, 1);
                }
                finally
                {
                    session.Close();
                }
                return getMessage;
            }
        }
    }
}
