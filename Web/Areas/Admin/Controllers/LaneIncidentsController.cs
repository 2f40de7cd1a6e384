/*
 * Handles the admin page for lane incidents: it lists, adds, edits and soft-deletes incident rows
 * through NHibernate sessions and answers each request with a JSON status string. Every write path
 * first checks the PageWrite right on the LoginInfo object stored in the HTTP session, then either
 * applies its change inside a transaction or returns a duplicate message. After each commit it
 * calls HomeController.DTSLTablesList with 16 and the user's PlazaID. SaveUpdateIncidents is the
 * JSON entry point that deserializes one incident and hands it to Create or Edit. Each method
 * opens its own session and closes it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using Newtonsoft.Json;

using NHibernate;
using NHibernate.Transform;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    using CommonLibrary = RalleLor.TMS.CommonLibrary.CommonLibrary;
    public class LaneIncidentsController : Controller
    {
        /// <summary>
        /// Loads the session's LoginInfo, lets HelperController.OpenPage choose the result for the
        /// current request path, and then writes the same object back to the session, so any change
        /// OpenPage makes to it is kept.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult _OpenPage = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return _OpenPage;
        }

        //Add Incident
        [HttpPost]
        public string Create(LaneIncidents newIncident)
        {
            // The right check runs before any database work, so a user without PageWrite gets only
            // the noright status and nothing is queried.
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            string returnResult = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // The duplicate test is an exact Description match against every stored row;
                    // there is no Active filter, so inactive rows also block a new incident with
                    // the same description.
                    List<LaneIncidents> LaneDescription = session.Query<LaneIncidents>().Where(x => x.Description == newIncident.Description).ToList();
                    if (LaneDescription.Count == 0)
                    {
                        LoginInfo LoginInfoResult = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        // IsApprovalRequired is copied into IsApproved as an integer, and the
                        // approver fields below are filled only when that value is exactly 1.
                        int isApproved = Convert.ToInt32(LoginInfoResult.IsApprovalRequired);
                        int addedBy = Convert.ToInt32(LoginInfoResult.UserID);
                        using (var transaction = session.BeginTransaction())
                        {
                            // The new key is computed in code from the current maximum ID rather
                            // than being produced by the database.
                            int? id = session.Query<LaneIncidents>().Max(x => (int?)x.ID);
                            // On an empty table Max returns null, Convert.ToInt32(null) gives 0
                            // and the result is 1; a stored maximum of 0 also yields 1, and a
                            // maximum of 7 yields 8.
                            id = id == 0 ? 1 : (Convert.ToInt32(id) + 1);
                            newIncident.ID = id.Value;
                            newIncident.IsApproved = isApproved;
                            if (LoginInfoResult.IsApprovalRequired == 1)
                            {
                                newIncident.ApprovedBy = LoginInfoResult.UserID;
                                newIncident.ApprovedDate = DateTime.Now;
                            }
                            newIncident.AddedDate = DateTime.Now;
                            newIncident.AddedBy = addedBy;
                            session.SaveOrUpdate(newIncident);
                            transaction.Commit();
                            // Runs only after Commit has returned, so a failed commit skips this
                            // call and falls through to the alert message.
                            HomeController.DTSLTablesList(16, session, 0, LoginInfoResult.PlazaID);
                        }
                        returnResult = CommonMessage.SaveMessage;
                    }
                    else
                    {
                        returnResult = CommonMessage.DuplicateMessage;
                    }
                    // Logs a Create entry whenever no exception occurred, whether the row was
                    // saved or rejected as a duplicate.
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Create, "Lane Incidents", HttpContext.Session.GetString("UserInfo"));
                }
                catch (Exception ex)
                {
                    returnResult = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.CreateException, "Lane Incidents", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return returnResult;
        }

        //Edit Incident
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, LaneIncidents incidentData, bool checkDupli)
        {
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            string returnResult = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo LoginInfoResult = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int modifyBy = Convert.ToInt32(LoginInfoResult.UserID);
                    if (!checkDupli)
                    {
                        // Get returns null for an unknown id, and the first property assignment
                        // then throws, so the caller receives the "Not Update." alert instead of a
                        // success message.
                        LaneIncidents LaneResult = session.Get<LaneIncidents>(id);
                        LaneResult.Description = incidentData.Description;
                        LaneResult.ShortDescription = incidentData.ShortDescription;
                        LaneResult.IsScreenDisplay = incidentData.IsScreenDisplay;
                        LaneResult.MIAFRTypedID = incidentData.MIAFRTypedID;
                        LaneResult.IsFastagRevenue = incidentData.IsFastagRevenue;
                        LaneResult.ReconReasonCode = incidentData.ReconReasonCode;
                        LaneResult.MTTTID = incidentData.MTTTID;
                        LaneResult.IncidnetTypeID = incidentData.IncidnetTypeID;
                        LaneResult.IncidentColour = incidentData.IncidentColour;
                        LaneResult.Active = incidentData.Active;
                        LaneResult.ModifyBy = modifyBy;
                        // ModifyBy and ModifyDate are set on every update, while AddedBy,
                        // AddedDate and the approval fields keep their stored values.
                        LaneResult.ModifyDate = DateTime.Now;
                        using (var transaction = session.BeginTransaction())
                        {
                            // The loaded object is already attached to this session, so the
                            // property changes above are written to the database when the
                            // transaction commits.
                            session.Save(LaneResult);
                            transaction.Commit();
                            HomeController.DTSLTablesList(16, session, 0, LoginInfoResult.PlazaID);
                            returnResult = CommonMessage.UpdateMessage;
                        }
                    }
                    else
                    {
                        // The query does not exclude the record being edited, so any row with this
                        // description, whichever id it has, produces the duplicate message.
                        List<LaneIncidents> resultLaneIncidents = session.Query<LaneIncidents>().Where(x => x.Description == incidentData.Description).ToList();
                        if (resultLaneIncidents.Count == 0)
                        {
                            LaneIncidents LaneResult = session.Get<LaneIncidents>(id);
                            LaneResult.Description = incidentData.Description;
                            LaneResult.ShortDescription = incidentData.ShortDescription;
                            LaneResult.IsScreenDisplay = incidentData.IsScreenDisplay;
                            LaneResult.MIAFRTypedID = incidentData.MIAFRTypedID;
                            LaneResult.IsFastagRevenue = incidentData.IsFastagRevenue;
                            LaneResult.ReconReasonCode = incidentData.ReconReasonCode;
                            LaneResult.MTTTID = incidentData.MTTTID;
                            LaneResult.IncidnetTypeID = incidentData.IncidnetTypeID;
                            LaneResult.IncidentColour = incidentData.IncidentColour;
                            LaneResult.Active = incidentData.Active;
                            LaneResult.ModifyBy = modifyBy;
                            LaneResult.ModifyDate = DateTime.Now;
                            using (var transaction = session.BeginTransaction())
                            {
                                session.Save(LaneResult);
                                transaction.Commit();
                                HomeController.DTSLTablesList(16, session, 0, LoginInfoResult.PlazaID);
                            }
                            returnResult = CommonMessage.UpdateMessage;
                        }
                        else
                        {
                            returnResult = CommonMessage.DuplicateMessage;
                        }
                    }
                    // Logs an Update entry after either the update or the duplicate rejection, but
                    // not after an exception.
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Update, "Lane Incidents", HttpContext.Session.GetString("UserInfo"));
                }
                catch (Exception ex)
                {
                    returnResult = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.UpdateException, "Lane Incidents", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return returnResult;
        }

        //SaveUpdateIncidents
        [HttpPost]
        public string SaveUpdateIncidents(int operationType, string jsonData, bool checkDupli)
        {
            string resultData = string.Empty;
            try
            {
                LoginInfo LoginInfoResult = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                // This check happens before deserialization; Create and Edit repeat their own
                // check when they are called below.
                if (HelperController.HasRight(LoginInfoResult, HelperController.RightType.PageWrite))
                {
                    // A malformed jsonData throws here and is reported by the catch below as a
                    // warning that contains the exception message.
                    LaneIncidents incidentData = JsonConvert.DeserializeObject<LaneIncidents>(jsonData);
                    switch (operationType)
                    {
                        case (int)CommonString.Action.Create:
                            {
                                // Create and Edit are called as plain methods, so each opens its
                                // own session; MVC filters on them, such as the antiforgery check
                                // on Edit, apply only when they are reached as routed actions.
                                resultData = Create(incidentData);
                                break;
                            }
                        case (int)CommonString.Action.Update:
                            {
                                // The target record id comes from the ID inside the JSON body, not
                                // from a separate parameter.
                                resultData = Edit(incidentData.ID, incidentData, checkDupli);
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }//END PAGE WRITE
                else
                {
                    resultData = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                // Unlike Create and Edit, this message includes the raw exception text, and the
                // failure is logged as a CreateException whatever the operationType was.
                resultData = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.WriteLog(CommonLibrary.LogType.CreateException, "Lane Incidents", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            return resultData;
        }

        //to List All Incients
        [HttpPost]
        public string GetList()
        {
            string jsonData = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // The SQL text comes from Admin.SP.Admin.LaneIncident, and AliasToBean maps
                    // each result column to the ShowLaneIncidents property with the same name as
                    // the column alias.
                    string query = Admin.SP.Admin.LaneIncident();
                    IQuery q = session.CreateSQLQuery(query).SetResultTransformer(Transformers.AliasToBean<ShowLaneIncidents>());
                    IList<ShowLaneIncidents> LaneIcidents = q.List<ShowLaneIncidents>();
                    List<ShowLaneIncidents> resultLaneIncidents = LaneIcidents.ToList();
                    // An empty result serializes to "[]"; if the query throws, jsonData stays ""
                    // and the method returns that empty string instead of a JSON array.
                    jsonData = JsonConvert.SerializeObject(resultLaneIncidents);
                }
                catch (Exception ex)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.List, "Lane Incidents", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return jsonData;
        }

        //to delete incident
        [HttpPost]
        public string Delete(int id)
        {
            using (var session = NHibernateHelper.OpenSession())
            {
                string returnResult = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo LoginInfoResult = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(LoginInfoResult, HelperController.RightType.PageWrite))
                    {
                        int modifyBy = Convert.ToInt32(LoginInfoResult.UserID);
                        // An id with no row gives null here, and the next line throws, which
                        // produces the "No delete." alert and a DeleteException log entry.
                        LaneIncidents LaneResult = session.Get<LaneIncidents>(id);
                        LaneResult.Active = (int)CommonString.ActiveStatus.Inactive;
                        LaneResult.ModifyBy = modifyBy;
                        LaneResult.ModifyDate = DateTime.Now;
                        using (var transaction = session.BeginTransaction())
                        {
                            session.Save(LaneResult);
                            transaction.Commit();
                            HomeController.DTSLTablesList(16, session, 0, LoginInfoResult.PlazaID);
                            returnResult = CommonMessage.DeleteSatus;
                        }
                        // The Delete log entry is written only after a successful commit; the
                        // noright branch does not write one.
                        CommonLibrary.WriteLog(CommonLibrary.LogType.Delete, "Lane Incidents", HttpContext.Session.GetString("UserInfo"));
                    }
                    else
                    {
                        returnResult = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    returnResult = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.DeleteException, "Lane Incidents", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
                return returnResult;
            }
        }

    }
}
