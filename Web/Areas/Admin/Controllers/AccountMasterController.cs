/*
 * Serves the admin account master page and the AJAX actions that add, update, list and deactivate
 * AccountMaster rows through NHibernate. Each write action reads LoginInfo from the session,
 * requires the PageWrite right through HelperController, opens its own session, commits inside a
 * transaction and writes an entry through CommonLibrary.WriteLog. Write actions catch their own
 * exceptions and report every outcome as a hand-built JSON string of the form [{"status": ...,
 * "Message": ...}] or as a CommonMessage value, so the client must read the status field.
 * SaveUpdateAccount is the JSON entry point that routes to Create or Edit, and GetList feeds the
 * page with every stored row.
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
    public class AccountMasterController : Controller
    {
        /// <summary>
        /// Hands the view, the session's LoginInfo and the request path to
        /// HelperController.OpenPage, which builds the result; the same LoginInfo object is written
        /// back to the session after OpenPage has had it.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo objLoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var _result = new HelperController().OpenPage(View(), objLoginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", objLoginInfo);
            return _result;
        }

        /// <summary>
        /// Adds the record only when no stored record has the same AccountOrder; a user without
        /// PageWrite gets "noright" before any session is opened.
        /// </summary>
        [HttpPost]
        public string Create(AccountMaster newAccountMaster)
        {
            string status = "[{\"status\": \"success\", \"Message\":\"" + "Saved successfully." + "\"}]";
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
                return "[{\"status\": \"noright\"}]";

            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // The match is done in the database on AccountOrder alone, so no other field
                    // is checked for uniqueness.
                    var accountMasterData = session.Query<AccountMaster>().Where(x => x.AccountOrder == newAccountMaster.AccountOrder).ToList();
                    if (accountMasterData.Count == 0)
                    {
                        LoginInfo objLoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        int isApprovalRequired = Convert.ToInt32(objLoginInfo.IsApprovalRequired);
                        int userId = Convert.ToInt32(objLoginInfo.UserID);
                        using (var transaction = session.BeginTransaction())
                        {                            
                            // The new ID is the largest stored ID plus one; the nullable cast
                            // makes Max return null on an empty table, which Convert.ToInt32 turns
                            // into 0, so the first record gets ID 1 and a table topped by 41 gives
                            // 42. Any ID sent by the client is overwritten here.
                            newAccountMaster.ID = Convert.ToInt32(session.Query<AccountMaster>().Max(x => (int?)x.ID)) + 1;
                            newAccountMaster.MTTTIDAT = 14;
                            // IsApproved copies the user's IsApprovalRequired flag, and only when
                            // that flag is 1 are the approver and approval time stamped with the
                            // current user and time.
                            newAccountMaster.IsApproved = isApprovalRequired;
                            if (objLoginInfo.IsApprovalRequired == 1)
                            {
                                newAccountMaster.ApprovedBy = objLoginInfo.UserID;
                                newAccountMaster.ApprovedDate = DateTime.Now;
                            }
                            newAccountMaster.AddedDate = DateTime.Now;
                            newAccountMaster.AddedBy = userId;

                            session.SaveOrUpdate(newAccountMaster);
                            transaction.Commit();
                        }

                        status = CommonMessage.SaveMessage;
                    }
                    else if (accountMasterData[0].AccountOrder == newAccountMaster.AccountOrder)
                    {
                        // Reached whenever the query found rows, since every row it returns
                        // carries the requested order; the status field is left empty, which the
                        // client can tell apart from "success".
                        status = "[{\"status\":\"" + "\", \"Message\":\"" + "Account order already exists" + "\"}]";
                    }


                    // An Add log entry is written after both the save and the duplicate outcome,
                    // with the session's UserInfo string as the user.
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Add, "Account Master", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    // Failures of the query, the save or the commit end here; the client gets a
                    // fixed message and the exception text goes only to the log.
                    status = "[{\"status\": \"alert\", \"Message\":\"" + "Error occur while processing." + "\"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Account Master", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    // Close runs on success and on failure, and the using block then disposes the
                    // session.
                    session.Close();
                }
            }
            return status;
        }

        /// <summary>
        /// Overwrites record id with values from accountMasterData; checkDupli decides whether
        /// AccountOrder is checked first. ValidateAntiForgeryToken is applied by MVC only when this
        /// action is reached as a request, not when SaveUpdateAccount calls it as a method.
        /// </summary>
        [HttpPost, ValidateAntiForgeryToken]
        public string Edit(int id, AccountMaster accountMasterData, bool checkDupli)
        {
            string status = "[{\"status\": \"success\", \"Message\":\"" + "Updated successfully." + "\"}]";
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
                return "[{\"status\": \"noright\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo objLoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int userId = Convert.ToInt32(objLoginInfo.UserID);
                    // With checkDupli false the copied values are saved without any order check.
                    if (checkDupli == false)
                    {
                        // session.Get returns null for an unknown id, so the property writes then
                        // throw and the catch returns "Not Update."
                        var accountmaster = session.Get<AccountMaster>(id);
                        // Only these five fields and the modify stamp change; the added and
                        // approval fields keep their stored values.
                        accountmaster.ActTypeID = accountMasterData.ActTypeID;
                        accountmaster.AccountName = accountMasterData.AccountName;
                        accountmaster.ShortName = accountMasterData.ShortName;
                        accountmaster.AccountOrder = accountMasterData.AccountOrder;
                        accountmaster.Active = accountMasterData.Active;

                        accountmaster.ModifyBy = userId;
                        accountmaster.ModifyDate = DateTime.Now;
                        using (var transaction = session.BeginTransaction())
                        {
                            // The entity is already tracked by this session, so its changed fields
                            // are written when the transaction commits.
                            session.Save(accountmaster);
                            transaction.Commit();
                            status = CommonMessage.UpdateMessage;
                        }
                    }
                    else
                    {
                        // Any stored record holding the requested order, whatever its ID, makes
                        // the method return the duplicate message without saving.
                        var accountMasterDataDuplicate = session.Query<AccountMaster>().Where(x => x.AccountOrder == accountMasterData.AccountOrder).ToList();
                        if (accountMasterDataDuplicate.Count == 0)
                        {
                            var accountmaster = session.Get<AccountMaster>(id);
                            accountmaster.ActTypeID = accountMasterData.ActTypeID;
                            accountmaster.AccountName = accountMasterData.AccountName;
                            accountmaster.ShortName = accountMasterData.ShortName;
                            accountmaster.AccountOrder = accountMasterData.AccountOrder;
                            accountmaster.Active = accountMasterData.Active;

                            accountmaster.ModifyBy = userId;
                            accountmaster.ModifyDate = DateTime.Now;
                            using (var transaction = session.BeginTransaction())
                            {
                                session.Save(accountmaster);
                                transaction.Commit();
                            }
                            status = CommonMessage.UpdateMessage;
                        }
                        else
                        {
                            status = "[{\"status\":\"" + "\", \"Message\":\"" + "Account order already exists" + "\"}]";
                        }
                    }
                    // Logged as Modify on both the updated and the duplicate outcome.
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Modify, "Account Master", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    status = "[{\"status\": \"alert\", \"Message\":\"" + "Not Update." + "\"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.NotModify, "Account Master", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }

            return status;
        }

        /// <summary>
        /// Entry point for the page's save action: jsonData is deserialized into one AccountMaster
        /// and operationType picks Create or Edit, with Edit given the ID carried in the JSON. Both
        /// targets repeat the rights check themselves.
        /// </summary>
        [HttpPost]
        public string SaveUpdateAccount(int operationType, string jsonData, bool checkDupli)
        {
            string status = string.Empty;
            try
            {
                LoginInfo objLoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(objLoginInfo, HelperController.RightType.PageWrite))
                {
                    var accountmaster = JsonConvert.DeserializeObject<AccountMaster>(jsonData);

                    // An operationType other than Add or Edit leaves status as the empty string.
                    switch (operationType)
                    {
                        case (int)CommonLibrary.openerationTypes.Add:
                            status = Create(accountmaster);
                            break;

                        case (int)CommonLibrary.openerationTypes.Edit:
                            status = Edit(accountmaster.ID, accountmaster, checkDupli);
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
                // Errors raised in this method, such as malformed jsonData, return their exception
                // message to the client under a "warning" status.
                status = "[{\"status\": \"warning\", \"Message\":\"" + "Error  " + Ex.Message + "\"}]";
                CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Account Master", HttpContext.Session.GetString("UserInfo"), Ex.Message, 1);
            }

            return status;
        }

        /// <summary>
        /// Returns every AccountMaster row as a JSON array, inactive rows included since Delete
        /// only clears Active; a query failure is logged and yields an empty string rather than
        /// "[]".
        /// </summary>
        [HttpPost]
        public string GetList()
        {
            string output = string.Empty;

            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var accountMaster = (from s in session.Query<AccountMaster>() select s).ToList();

                    output = JsonConvert.SerializeObject(accountMaster);
                }
                catch (Exception ex)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.GetDataException, "Account Master", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally { session.Close(); }
            }

            return output;
        }

        /// <summary>
        /// Deactivates rather than removes: the row stays, Active becomes 0 and the modify stamp is
        /// set, so GetList still returns it.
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
                        AccountMaster AccountMasterFetch = session.Get<AccountMaster>(id);
                        AccountMasterFetch.Active = 0;
                        AccountMasterFetch.ModifyBy = userId;
                        AccountMasterFetch.ModifyDate = DateTime.Now;
                        using (var transaction = session.BeginTransaction())
                        {
                            session.Save(AccountMasterFetch);
                            transaction.Commit();
                            status = CommonMessage.DeleteSatus;
                        }

                        CommonLibrary.WriteLog(CommonLibrary.LogType.Delete, "Account Master", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                    else
                    {
                        status = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    // An unknown id makes Get return null and the first property write throw,
                    // which lands here as "No delete."
                    status = "[{\"status\": \"alert\", \"Message\":\"" + "No delete. " + "\"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.NoDelete, "Account Master", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally { session.Close(); }
                return status;
            }
        }
    }
}
