/*
 * Manages OS integrator records through an admin page and a set of POST endpoints that return JSON
 * strings. Create and Edit read the login details from the session and check page-write rights.
 * They reject a description that already exists, stamp audit fields from the login and commit
 * through an NHibernate session opened for that one call. SaveUpdateOsIntegrator deserializes a
 * JSON payload and sends it to Create or Edit according to an operation code. Delete only marks a
 * record inactive. Replies are JSON arrays holding one status object, taken either from string
 * literals or from CommonMessage, and outcomes are written to the shared log under "OS
 * Integrator".
 */
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using NHibernate;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers;
public class OSIntegratorController : Controller
{
    // GET: /<controller>/
    public IActionResult Index()
    {
        // The login details go to OpenPage together with the view and the request path, and
        // OpenPage chooses the result. The same object is stored back in the session before that
        // result is returned.
        LoginInfo sessionExists = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
        HelperController helperController = new HelperController();

        var requestPath = this.Request.Path.ToString();
        IActionResult retResult = helperController.OpenPage(View(), sessionExists, requestPath);

        // finally set the session values to the context back
        HttpContext.Session.SetObjectAsJson("LoginInfo", sessionExists);
        return retResult;

    }

    [HttpPost]
    public string Create(OSIntegrator newOsIntegrator)
    {
        // Rights are checked before any NHibernate session is opened, so a caller without
        // page-write right gets the noright status and nothing is read or written.
        if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
        {
            return "[{\"status\": \"noright\"}]";
        }
        // This default never reaches the caller: each path past the rights check replaces it with
        // the saved, duplicate or alert message.
        string messageBack = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";

        using (var session = NHibernateHelper.OpenSession())
        {
            try
            {
                // Duplicates are matched on Description across the whole table, regardless of
                // project or Active flag. A record soft-deleted by Delete therefore still blocks
                // reuse of its description.
                var osIntegrator = session.Query<OSIntegrator>().Where(x => x.Description == newOsIntegrator.Description).ToList();
                if (osIntegrator.Count == 0)
                {
                    LoginInfo logDetails = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int approvalRequired = Convert.ToInt32(logDetails.IsApprovalRequired);
                    int currentUserId = Convert.ToInt32(logDetails.UserID);

                    using (var transaction = session.BeginTransaction())
                    {
                        // The next ID is the current maximum plus one, read inside the
                        // transaction. With a maximum of 7 the new ID is 8. On an empty table Max
                        // returns null, Convert.ToInt32(null) gives 0, and the ID becomes 1. A
                        // stored maximum of 0 also gives 1.
                        int? maxId = session.Query<OSIntegrator>().Max(x => (int?)x.ID);
                        newOsIntegrator.ID = maxId == 0 ? 1 : Convert.ToInt32(maxId) + 1;

                        // IsApproved takes the numeric approval-required flag of the logged-in
                        // user. ApprovedBy and ApprovedDate are filled with that user and the
                        // current time only when the flag is exactly 1.
                        newOsIntegrator.IsApproved = approvalRequired;
                        if (logDetails.IsApprovalRequired == 1)
                        {
                            newOsIntegrator.ApprovedBy = logDetails.UserID;
                            newOsIntegrator.ApprovedDate = DateTime.Now;
                        }
                        newOsIntegrator.AddedDate = DateTime.Now;
                        newOsIntegrator.AddedBy = currentUserId;
                        // ProjectID comes from the login rather than from the posted data, so the
                        // new record is tied to the creator's project.
                        newOsIntegrator.ProjectID = logDetails.ProjectID;

                        session.SaveOrUpdate(newOsIntegrator);
                        transaction.Commit();
                    }

                    messageBack = CommonMessage.SaveMessage;
                }
                else
                {
                    messageBack = CommonMessage.DuplicateMessage;
                }
                // This Add log entry is written for both the saved and the duplicate outcome,
                // because it follows the if/else.
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Add, "OS Integrator", HttpContext.Session.GetString("UserInfo"), "");
            }
            catch (Exception ex)
            {
                // The exception text goes only to the log, and the caller sees a fixed alert.
                messageBack = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "OS Integrator", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            finally
            {
                session.Close();
            }
        }
        return messageBack;
    }

    // Edit in the database.
    [HttpPost]
    [ValidateAntiForgeryToken]
    public string Edit(int id, OSIntegrator osIntegratorData, bool checkDupli)
    {
        // The anti-forgery attribute takes effect only when Edit is reached as an action.
        // SaveUpdateOsIntegrator calls it as a plain method, and in that case the attribute is not
        // run.
        if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
        {
            return "[{\"status\": \"noright\"}]";
        }
        string messageBack = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
        using (var session = NHibernateHelper.OpenSession())
        {
            try
            {
                LoginInfo logDetails = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                int currentUserId = Convert.ToInt32(logDetails.UserID);
                OSIntegrator osIntegratorList;
                // With checkDupli false the record is updated without any description check. Only
                // Description, SICode, Address and Active are copied from the posted data, plus
                // the modifier stamp. ProjectID, approval and creation fields keep their stored
                // values.
                if (!checkDupli)
                {
                    // Get returns null for an unknown id, so the next assignment throws and the
                    // call ends in the Not Update alert.
                    osIntegratorList = session.Get<OSIntegrator>(id);
                    osIntegratorList.Description = osIntegratorData.Description;
                    osIntegratorList.SICode = osIntegratorData.SICode;
                    osIntegratorList.Address = osIntegratorData.Address;
                    osIntegratorList.Active = osIntegratorData.Active;
                    osIntegratorList.ModifyBy = currentUserId;
                    osIntegratorList.ModifyDate = DateTime.Now;
                    using (var transaction = session.BeginTransaction())
                    {
                        // The loaded entity is already tracked by the session, so committing the
                        // transaction writes the copied values.
                        session.Save(osIntegratorList);
                        transaction.Commit();

                        messageBack = CommonMessage.UpdateMessage;
                    }
                }
                else
                {
                    // This query does not exclude the record being edited. Any match, including
                    // the edited record whose description is unchanged, gives the duplicate
                    // message, so only checkDupli false saves an edit that keeps the same
                    // description.
                    List<OSIntegrator> getMatching = session.Query<OSIntegrator>().Where(x => x.Description == osIntegratorData.Description).ToList();
                    if (getMatching.Count == 0)
                    {
                        osIntegratorList = session.Get<OSIntegrator>(id);
                        osIntegratorList.Description = osIntegratorData.Description;
                        osIntegratorList.SICode = osIntegratorData.SICode;
                        osIntegratorList.Address = osIntegratorData.Address;
                        osIntegratorList.Active = osIntegratorData.Active;
                        osIntegratorList.ModifyBy = currentUserId;
                        osIntegratorList.ModifyDate = DateTime.Now;
                        using (var transaction = session.BeginTransaction())
                        {
                            session.Save(osIntegratorList);
                            transaction.Commit();
                        }

                        messageBack = CommonMessage.UpdateMessage;
                    }
                    else
                    {
                        messageBack = CommonMessage.DuplicateMessage;
                    }
                }

                // The Edit log entry is written for both the updated and the duplicate result.
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Edit, "OS Integrator", HttpContext.Session.GetString("UserInfo"), "");
            }
            catch (Exception ex)
            {
                messageBack = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.AlterError, "OS Integrator", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            finally
            {
                session.Close();
            }
        }

        return messageBack;
    }

    [HttpPost]
    public string SaveUpdateOsIntegrator(int operationType, string jsonData, bool checkDupli)
    {
        // The value stays empty for an operationType other than 1 or 2, so such a call returns an
        // empty string.
        string returnValue = string.Empty;
        try
        {
            LoginInfo sessionExists = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // Rights are checked here and again inside Create and Edit.
            if (HelperController.HasRight(sessionExists, HelperController.RightType.PageWrite))
            {
                OSIntegrator OSIntegratorData = JsonConvert.DeserializeObject<OSIntegrator>(jsonData);
                switch (operationType)
                {
                    case 1:
                        returnValue = Create(OSIntegratorData);
                        break;

                    case 2:
                        // The record to edit is identified by the ID inside the JSON payload,
                        // since there is no separate id parameter.
                        returnValue = Edit(OSIntegratorData.ID, OSIntegratorData, checkDupli);
                        break;
                }
            }
            else
            {
                returnValue = "[{\"status\": \"noright\"}]";
            }
        }
        catch (Exception ex)
        {
            // Unlike the inner methods, this reply embeds the exception message in the returned
            // JSON, for example when jsonData cannot be deserialized.
            returnValue = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "OS Integrator", HttpContext.Session.GetString("UserInfo"), ex.Message);
        }
        return returnValue;
    }

    [HttpPost]
    public string GetList()
    {
        string result = "";
        // Only the presence of login details is checked here, not a right. Without a login the
        // reply is an empty string.
        if (HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo") == null)
        {
            return result;
        }
        using (var session = NHibernateHelper.OpenSession())
        {
            try
            {
                // The query returns every record, including those set inactive by Delete.
                List<OSIntegrator> osIntegratorData = session.Query<OSIntegrator>().ToList();
                result = JsonConvert.SerializeObject(osIntegratorData);
            }
            catch (Exception ex)
            {
                // On failure the result stays empty, so the caller cannot tell an error apart from
                // a missing login.
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.GetError, "OS Integrator", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            finally
            {
                session.Close();
            }
        }
        return result;
    }

    [HttpPost]
    public string Delete(int id)
    {
        using (var session = NHibernateHelper.OpenSession())
        {
            string messageBack = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";

            try
            {
                // The rights check is inside the try, so an exception while reading the login or
                // checking rights ends in the No delete alert.
                LoginInfo logDetails = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(logDetails, HelperController.RightType.PageWrite))
                {
                    int currentUserId = Convert.ToInt32(logDetails.UserID);
                    // Deletion is soft: the row stays, Active becomes 0 and the modifier is
                    // stamped. GetList still returns the row, and Create still treats its
                    // description as taken.
                    var osInfo = session.Get<OSIntegrator>(id);
                    osInfo.Active = 0;
                    osInfo.ModifyBy = currentUserId;
                    osInfo.ModifyDate = DateTime.Now;
                    using (var transaction = session.BeginTransaction())
                    {
                        session.Save(osInfo);

                        transaction.Commit();

                        messageBack = CommonMessage.DeleteSatus;
                    }

                    // Only a completed deletion is logged as Delete. A caller without the right
                    // gets noright and no log entry.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "OS Integrator", HttpContext.Session.GetString("UserInfo"), "");
                }
                else
                {
                    messageBack = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                messageBack = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DeleteError, "OS Integrator", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            finally
            {
                session.Close();
            }

            return messageBack;
        }
    }
}
