/*
 * Serves the configuration page for incident and Fastag rejection types, plus the POST endpoints
 * that list, add, update and deactivate those records through NHibernate. Each write action reads
 * LoginInfo from the HTTP session and checks the PageWrite right. It then opens its own NHibernate
 * session, changes one IncidentAndFastagType inside a transaction and returns a JSON string with a
 * status field for the page script. SaveUpdateIncident deserializes posted JSON and sends it to
 * Create or Edit by operation type. Write failures are caught, logged through
 * CommonLibrary.WriteLog and returned as an "alert" or "warning" status, while GetList returns an
 * empty string on failure.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using NHibernate.Criterion;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.Configuration.Models;
using RalleLor.TMS.Web.Controllers;
using RalleLor.TMS.Web.Models;
using NHibernate;
using ISession = NHibernate.ISession;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace RalleLor.TMS.Web.Areas.Configuration.Controllers
{
    using CommonLibrary = RalleLor.TMS.CommonLibrary.CommonLibrary;
    /// <summary>
    /// Holds no fields, so the only state the actions share is the LoginInfo entry in the HTTP
    /// session.
    /// </summary>
    public class IncidentAndFastagTypeController : Controller
    {
        public IActionResult Index()
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var Access = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            // The login object is stored back under the same key after OpenPage has received it,
            // so the session entry matches the object the page check used.
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return Access;
        }

        //////////****** Here Save is defined, using NHibernate.ISession Session.Save *******///////////////

        [HttpPost]
        public string Create(IncidentAndFastagType newIncident)
        {
            var message = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            // Rights are checked before any database work. Without PageWrite the caller gets a
            // bare "noright" status and nothing is logged.
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
                return "[{\"status\": \"noright\"}]";
            // check duplication
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Any existing row whose Description equals the new one blocks the insert,
                    // whether it is active or not, because the query has no Active filter.
                    List<IncidentAndFastagType> dupliCheck = session.Query<IncidentAndFastagType>().Where(x => x.Description == newIncident.Description).ToList();
                    if (dupliCheck.Count == 0)
                    {
                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        // The login's approval setting is stored on the new row as IsApproved.
                        int isApprovalRequired = Convert.ToInt32(loginInfo.IsApprovalRequired);
                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            // create new
                            int? ID = session.Query<IncidentAndFastagType>().Max(x => (int?)x.ID);
                            // Example: if Max returns 7, the new ID is 8. On an empty table Max
                            // gives null, Convert.ToInt32(null) gives 0, and the ID becomes 1. Any
                            // ID the client sent is overwritten next.
                            ID = (ID == 0 ? 1 : System.Convert.ToInt32(ID) + 1);
                            newIncident.ID = ID.Value;
                            newIncident.IsApproved = isApprovalRequired;
                            // When the flag is 1, the creating user and the current time are also
                            // recorded as approver.
                            if (loginInfo.IsApprovalRequired == 1)
                            {
                                newIncident.ApprovedBy = loginInfo.UserID;
                                newIncident.ApprovedDate = DateTime.Now;
                            }
                            // Audit fields come from the session login, not from the posted
                            // object.
                            newIncident.AddedDate = DateTime.Now;
                            newIncident.AddedBy = loginInfo.UserID;
                            session.SaveOrUpdate(newIncident);

                            // Nothing reaches the database until this commit. An exception before
                            // it disposes the transaction uncommitted and leaves the table
                            // unchanged.
                            transaction.Commit();
                        }
                        message = CommonMessage.SaveMessage;
                    }
                    else
                        message = CommonMessage.DuplicateMessage;
                    // This Save log entry is written for the duplicate outcome as well as for a
                    // new row.
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Save, "Lane Incident And Fastag Rej Type", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception e)
                {
                    // The exception text goes only to the log. The client sees a fixed message.
                    message = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.ErrorOnSave, "Lane Incident And Fastag Rej Type", HttpContext.Session.GetString("UserInfo"), e.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }

            return message;
        }

        //////////****** Here Save is defined, using NHibernate.ISession Session.Save *******///////////////

        //////////****** Here Update is defined, using NHibernate.ISession Session.Save *******///////////////

        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, IncidentAndFastagType incidentData, Boolean checkDupli)
        {
            var message = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
                return "[{\"status\": \"noright\"}]";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int userid = Convert.ToInt32(loginInfo.UserID);
                    // With checkDupli false, Description is not checked against other rows at all.
                    if (!checkDupli)
                    {
                        // Get returns null for an unknown id, so the next line throws and the
                        // catch returns "Not Update.".
                        IncidentAndFastagType existingIncident = session.Get<IncidentAndFastagType>(id);
                        // Only these four fields and the modify audit fields change. ID, AddedBy
                        // and the approval fields keep their stored values.
                        existingIncident.Description = incidentData.Description;
                        existingIncident.ShortDescription = incidentData.ShortDescription;
                        existingIncident.IsFastagRevenue = incidentData.IsFastagRevenue;
                        existingIncident.Active = incidentData.Active;
                        existingIncident.ModifyBy = userid;
                        existingIncident.ModifyDate = DateTime.Now;
                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            // The loaded object is already tracked by this session, so the commit
                            // writes the changed fields.
                            session.Save(existingIncident);
                            transaction.Commit();
                            message = CommonMessage.UpdateMessage;
                        }
                    }
                    else
                    {
                        // Any row with this description blocks the update, including the row being
                        // edited, so resubmitting an unchanged description with checkDupli true
                        // returns the duplicate message.
                        List<IncidentAndFastagType> dupliCheck = session.Query<IncidentAndFastagType>().Where(x => x.Description == incidentData.Description).ToList();
                        if (dupliCheck.Count == 0)
                        {
                            IncidentAndFastagType existingIncident = session.Get<IncidentAndFastagType>(id);
                            existingIncident.Description = incidentData.Description;
                            existingIncident.ShortDescription = incidentData.ShortDescription;
                            existingIncident.IsFastagRevenue = incidentData.IsFastagRevenue;
                            existingIncident.Active = incidentData.Active;
                            existingIncident.ModifyBy = userid;
                            existingIncident.ModifyDate = DateTime.Now;
                            using (ITransaction transaction = session.BeginTransaction())
                            {
                                session.Save(existingIncident);
                                transaction.Commit();
                            }
                            message = CommonMessage.UpdateMessage;
                        }
                        else
                            message = CommonMessage.DuplicateMessage;
                    }
                    ///Save Log
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Update, "Lane Incident And Fastag Rej Type", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception e)
                {
                    message = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.ErrorOnUpdate, "Lane Incident And Fastag Rej Type", HttpContext.Session.GetString("UserInfo"), e.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return message;
        }
        /// <summary>
        /// Single entry point for the page's save action. operationType selects Create or Edit, and
        /// for updates the record ID comes from the deserialized JSON, not from a separate
        /// parameter.
        /// </summary>
        [HttpPost]
        public string SaveUpdateIncident(int operationType, string jsonData, Boolean checkDupli)
        {
            string result = String.Empty;
            try
            {
                LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                // PageWrite is checked here and again inside Create and Edit, so a missing right
                // returns "noright" before jsonData is parsed.
                if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                {
                    IncidentAndFastagType newIncident = Newtonsoft.Json.JsonConvert.DeserializeObject<IncidentAndFastagType>(jsonData);
                    // An operationType that matches neither case leaves result as an empty string.
                    switch (operationType)
                    {
                        case (int)CommonMessage.OperationType.Save:
                            result = Create(newIncident);
                            break;
                        case (int)CommonMessage.OperationType.Update:
                            result = Edit(newIncident.ID, newIncident, checkDupli);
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
                // Create and Edit catch their own errors, so this mainly handles failures such as
                // jsonData that DeserializeObject cannot parse. Unlike the inner actions, this
                // message returns the exception text to the client.
                result = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.WriteLog(CommonLibrary.LogType.ErrorOnSave, "Lane Incident And Fastag Rej Type", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }

            return result;
        }
        //////////****** Here Update is defined, using NHibernate.ISession Session.Save *******///////////////


        [HttpPost]
        public string GetList()
        {
            string result = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Every row is returned, inactive ones included, serialized with Newtonsoft's
                    // default settings.
                    var query = session.Query<IncidentAndFastagType>().ToList();
                    result = Newtonsoft.Json.JsonConvert.SerializeObject(query);
                }
                catch (Exception e)
                {
                    // On failure the error is logged under the CRUD type and the client receives
                    // an empty string instead of JSON.
                    CommonLibrary.WriteLog(CommonLibrary.LogType.CRUD, "Lane Incident And Fastag Rej Type", HttpContext.Session.GetString("UserInfo"), e.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return result;
        }


        //////////****** Here Delete is defined, using NHibernate.ISession Session.Save *******///////////////
        [HttpPost]
        public string Delete(int id)
        {
            // Deletion is soft. The row stays, and only Active is set to 0 along with the modify
            // audit fields.
            using (ISession session = NHibernateHelper.OpenSession())
                try
                {
                    var message = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        int userid = Convert.ToInt32(loginInfo.UserID);
                        // An unknown id makes Get return null, the next line throws, and the catch
                        // returns "No delete.".
                        IncidentAndFastagType ObjIncident = session.Get<IncidentAndFastagType>(id);
                        ObjIncident.Active = 0;
                        ObjIncident.ModifyBy = userid;
                        ObjIncident.ModifyDate = DateTime.Now;
                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            session.Save(ObjIncident);
                            transaction.Commit();
                            message = CommonMessage.DeleteSatus;

                        }

                        // The Delete log entry is written only after the commit succeeds. A
                        // missing right skips both the change and the log.
                        CommonLibrary.WriteLog(CommonLibrary.LogType.Delete, "Lane Incident And Fastag Rej Type", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                    else
                        message = "[{\"status\": \"noright\"}]";
                    // The finally block still closes the session after this return.
                    return message;
                }
                catch (Exception e)
                {
                    var message = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.ErrorOnDelete, "Lane Incident And Fastag Rej Type", HttpContext.Session.GetString("UserInfo"), e.Message, 1);
                    return message;
                }
                finally
                {
                    session.Close();
                }
        }
        //////////****** Here Delete is defined, using NHibernate.ISession Session.Save *******///////////////
    }
}
