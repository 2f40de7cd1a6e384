/*
 * Serves the admin account sub master page and the AJAX actions that add, update, list and
 * deactivate AccountSubMaster rows through NHibernate. Write actions take LoginInfo from the
 * session, require the PageWrite right through HelperController, open a session of their own,
 * commit inside a transaction and log through CommonLibrary.WriteLog under "Account Sub Master".
 * Outcomes are returned as JSON text built by string concatenation or taken from CommonMessage,
 * and exceptions inside the write actions' try blocks are turned into an "alert" status instead of
 * propagating. SaveUpdateSubAccount accepts the whole record as JSON and dispatches to Create or
 * Edit, while GetList returns the full table for display.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using Newtonsoft.Json;
using NHibernate.Criterion;
using NHibernate.Linq;
using NHibernate.Util;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    using CommonLibrary = RalleLor.TMS.CommonLibrary.CommonLibrary;
    public class AccountSubMasterController : Controller
    {
        /// <summary>
        /// Passes the view, the session's LoginInfo and the request path to
        /// HelperController.OpenPage and returns what it builds; the same LoginInfo object is
        /// stored back into the session afterwards.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo objLoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var _result = new HelperController().OpenPage(View(), objLoginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", objLoginInfo);
            return _result;
        }

        /// <summary>
        /// Inserts newAccountSubMaster unless some record already uses its AccountSubOrder; without
        /// PageWrite it returns "noright" before any session opens.
        /// </summary>
        [HttpPost]
        public string Create(AccountSubMaster newAccountSubMaster)
        {
            string status = "[{\"status\": \"success\", \"Message\":\"" + "Saved successfully." + "\"}]";
            // LoginInfo is read here for the rights check and read again inside the try for the
            // user and approval values.
            LoginInfo rightsInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            if (!HelperController.HasRight(rightsInfo, HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }

            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Uniqueness rests on AccountSubOrder alone, compared in the database query.
                    var accountSubMasterData = session.Query<AccountSubMaster>().Where(x => x.AccountSubOrder == newAccountSubMaster.AccountSubOrder).ToList();
                    if (accountSubMasterData.Count == 0)
                    {
                        LoginInfo objLoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        int isApprovalRequired = Convert.ToInt32(objLoginInfo.IsApprovalRequired);
                        int userId = Convert.ToInt32(objLoginInfo.UserID);
                        using (var transaction = session.BeginTransaction())
                        {
                            // ID is the highest stored ID plus one: Max over the nullable cast
                            // yields null on an empty table and Convert.ToInt32 turns that into 0,
                            // so the first row gets 1, and with IDs up to 7 stored the new row
                            // gets 8.
                            newAccountSubMaster.ID = Convert.ToInt32(session.Query<AccountSubMaster>().Max(x => (int?)x.ID)) + 1;
                            // ParenttActTypeID is set to the record's own new ID, so a freshly
                            // added row refers to itself; this depends on the ID having been
                            // assigned on the line before.
                            newAccountSubMaster.ParenttActTypeID = newAccountSubMaster.ID;
                            // IsApproved copies the user's IsApprovalRequired; the approver and
                            // approval time are filled in only when that value is 1.
                            newAccountSubMaster.IsApproved = isApprovalRequired;
                            if (objLoginInfo.IsApprovalRequired == 1)
                            {
                                newAccountSubMaster.ApprovedBy = objLoginInfo.UserID;
                                newAccountSubMaster.ApprovedDate = DateTime.Now;
                            }
                            newAccountSubMaster.AddedDate = DateTime.Now;
                            newAccountSubMaster.AddedBy = userId;

                            session.SaveOrUpdate(newAccountSubMaster);
                            transaction.Commit();
                        }

                        status = CommonMessage.SaveMessage;
                    }
                    else if (accountSubMasterData[0].AccountSubOrder == newAccountSubMaster.AccountSubOrder)
                    {
                        // Every row the query returned has the requested AccountSubOrder, so this
                        // branch runs whenever the list was not empty; the status field is empty
                        // rather than "success".
                        status = "[{\"status\":\"" + "\", \"Message\":\"" + "Account sub order already exists" + "\"}]";
                    }

                    // The Add entry is logged after a save and after a duplicate alike.
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Add, "Account Sub Master", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    // Query, save or commit failures land here; the client receives a fixed
                    // message and the exception text is only logged.
                    status = "[{\"status\": \"alert\", \"Message\":\"" + "Error occur while processing." + "\"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Account Sub Master", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return status;
        }

        /// <summary>
        /// Overwrites record id with the posted fields; checkDupli true adds an AccountSubOrder
        /// check before saving. ValidateAntiForgeryToken is enforced by MVC only on requests routed
        /// straight to this action, not on the call from SaveUpdateSubAccount.
        /// </summary>
        [HttpPost, ValidateAntiForgeryToken]
        public string Edit(int id, AccountSubMaster accountSubMasterData, bool checkDupli)
        {
            string status = "[{\"status\": \"success\", \"Message\":\"" + "Updated successfully." + "\"}]";
            LoginInfo rightsInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            if (!HelperController.HasRight(rightsInfo, HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo objLoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int userId = Convert.ToInt32(objLoginInfo.UserID);
                    // Without the duplicate check, the posted order is stored even if another
                    // record already has it.
                    if (checkDupli == false)
                    {
                        // Get yields null for an id that does not exist; the next assignment then
                        // throws and the catch returns "Not Update."
                        var accountsubmaster = session.Get<AccountSubMaster>(id);
                        // Six fields plus the modify stamp are copied; ParenttActTypeID, the added
                        // fields and the approval fields keep their stored values.
                        accountsubmaster.MAcTTypeID = accountSubMasterData.MAcTTypeID;
                        accountsubmaster.AccountSubName = accountSubMasterData.AccountSubName;
                        accountsubmaster.ShortName = accountSubMasterData.ShortName;
                        accountsubmaster.AccountSubOrder = accountSubMasterData.AccountSubOrder;
                        accountsubmaster.IsParentActType = accountSubMasterData.IsParentActType;
                        accountsubmaster.Active = accountSubMasterData.Active;

                        accountsubmaster.ModifyBy = userId;
                        accountsubmaster.ModifyDate = DateTime.Now;
                        using (var transaction = session.BeginTransaction())
                        {
                            // The entity is already tracked by this session, so its changed fields
                            // are flushed to the database on Commit.
                            session.Save(accountsubmaster);
                            transaction.Commit();
                            status = CommonMessage.UpdateMessage;
                        }
                    }
                    else
                    {
                        // Any stored record holding the requested AccountSubOrder, whatever its
                        // ID, makes the method return the duplicate message without saving.
                        var accountsubMasterDataDuplicate = session.Query<AccountSubMaster>().Where(x => x.AccountSubOrder == accountSubMasterData.AccountSubOrder).ToList();
                        if (accountsubMasterDataDuplicate.Count == 0)
                        {
                            var accountsubmaster = session.Get<AccountSubMaster>(id);
                            accountsubmaster.MAcTTypeID = accountSubMasterData.MAcTTypeID;
                            accountsubmaster.AccountSubName = accountSubMasterData.AccountSubName;
                            accountsubmaster.ShortName = accountSubMasterData.ShortName;
                            accountsubmaster.AccountSubOrder = accountSubMasterData.AccountSubOrder;
                            accountsubmaster.IsParentActType = accountSubMasterData.IsParentActType;
                            accountsubmaster.Active = accountSubMasterData.Active;

                            accountsubmaster.ModifyBy = userId;
                            accountsubmaster.ModifyDate = DateTime.Now;
                            using (var transaction = session.BeginTransaction())
                            {
                                session.Save(accountsubmaster);
                                transaction.Commit();
                            }
                            status = CommonMessage.UpdateMessage;
                        }
                        else
                        {
                            status = "[{\"status\":\"" + "\", \"Message\":\"" + "Account sub order already exists" + "\"}]";
                        }
                    }
                    // Modify is logged for both the update and the duplicate result.
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Modify, "Account Sub Master", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    // The client gets a fixed failure message; ex.Message is kept only in the
                    // NotModify log entry.
                    status = "[{\"status\": \"alert\", \"Message\":\"" + "Not Update." + "\"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.NotModify, "Account Sub Master", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }

            return status;
        }

        /// <summary>
        /// Receives the record as JSON from the page; operationType chooses Create or Edit, and
        /// Edit is given the ID carried in the JSON. The rights check here is repeated inside both
        /// targets.
        /// </summary>
        [HttpPost]
        public string SaveUpdateSubAccount(int operationType, string jsonData, bool checkDupli)
        {
            string status = string.Empty;
            try
            {
                LoginInfo objLoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(objLoginInfo, HelperController.RightType.PageWrite))
                {
                    var accountsubmaster = JsonConvert.DeserializeObject<AccountSubMaster>(jsonData);

                    // Unknown operation types fall to default and return the empty string.
                    switch (operationType)
                    {
                        case (int)CommonLibrary.openerationTypes.Add:
                            status = Create(accountsubmaster);
                            break;

                        case (int)CommonLibrary.openerationTypes.Edit:
                            status = Edit(accountsubmaster.ID, accountsubmaster, checkDupli);
                            break;

                        default:

                            break;
                    }
                }
                else
                {
                    status = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception Ex)
            {
                // Errors thrown in this method, such as from deserializing jsonData, go back with
                // their exception text under a "warning" status.
                status = "[{\"status\": \"warning\", \"Message\":\"" + "Error  " + Ex.Message + "\"}]";
                CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Account Sub Master", HttpContext.Session.GetString("UserInfo"), Ex.Message, 1);
            }

            return status;
        }

        /// <summary>
        /// Serializes the whole AccountSubMaster table, deactivated rows included; on a query error
        /// it logs and returns an empty string.
        /// </summary>
        [HttpPost]
        public string GetList()
        {
            string output = string.Empty;

            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var accountSubMaster = (from s in session.Query<AccountSubMaster>() select s).ToList();

                    output = JsonConvert.SerializeObject(accountSubMaster);
                }
                catch (Exception ex)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.GetDataException, "Account Sub Master", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally { session.Close(); }
            }

            return output;
        }

        /// <summary>
        /// Deactivates rather than deletes: Active goes to 0 and the modify stamp is set, while the
        /// row itself is kept.
        /// </summary>
        [HttpPost]
        public string Delete(int id)
        {
            using (var session = NHibernateHelper.OpenSession())
            {
                string status = "[{\"status\": \"success\", \"Message\":\"" + "Record deleted. " + "\"}]";
                try
                {
                    LoginInfo objLoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(objLoginInfo, HelperController.RightType.PageWrite))
                    {
                        int userId = Convert.ToInt32(objLoginInfo.UserID);
                        AccountSubMaster AccountSubMasterFetch = session.Get<AccountSubMaster>(id);
                        AccountSubMasterFetch.Active = 0;
                        AccountSubMasterFetch.ModifyBy = userId;
                        AccountSubMasterFetch.ModifyDate = DateTime.Now;
                        using (var transaction = session.BeginTransaction())
                        {

                            session.Save(AccountSubMasterFetch);
                            transaction.Commit();
                            status = CommonMessage.DeleteSatus;
                        }

                        CommonLibrary.WriteLog(CommonLibrary.LogType.Delete, "Account Sub Master", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                    else
                    {
                        status = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    // Reached, among other causes, when id matches no row, since Get then returns
                    // null and the first property write throws.
                    status = "[{\"status\": \"alert\", \"Message\":\"" + "No delete. " + "\"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.NoDelete, "Account Sub Master", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally { session.Close(); }
                return status;
            }
        }
    }
}
