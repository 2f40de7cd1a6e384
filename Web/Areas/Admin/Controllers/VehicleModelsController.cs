/*
 * Serves the admin page for vehicle models. Index renders the view through the shared page opener.
 * The POST actions add, update, soft-delete and list rows, each through its own short-lived
 * NHibernate session. SaveUpdateVehicleModels is the single entry that takes posted JSON: it
 * deserializes the model and routes to Create or Edit by operation type. Each write action first
 * checks the PageWrite right held in the session's LoginInfo. Every action answers with a JSON
 * array string carrying a status, so the page reads outcomes from that text, and caught errors are
 * logged under "Vehicle Models".
 */
#region USING DIRECTIVES
using NHibernate;
using NHibernate.Criterion;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using RalleLor.TMS.Web.Controllers;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using Newtonsoft.Json;
using SessionExtensions = RalleLor.TMS.Web.Controllers.SessionExtensions;
#endregion USING DIRECTIVES
#region NAMESPACE
namespace RalleLor.TMS.Web.Areas.Admin.Controllers
#endregion NAMESPACE
{
   
    /// <summary>
    /// Holds no fields of its own. Each action reads the signed-in user's LoginInfo from the HTTP
    /// session and opens a separate NHibernate session, so actions share nothing but that HTTP
    /// session state.
    /// </summary>
    public class VehicleModelsController : Controller
    {
        // GET: Admin/VehicleModels
        #region ACTIONINDEX
        public IActionResult Index()
        {
            // LoginInfo is kept in the HTTP session as JSON, and this deserialized copy is handed
            // to OpenPage together with the request path.
            var aLstrLoginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
            
            var result = new HelperController().OpenPage(View(), aLstrLoginInfo, Request.Path.ToString());
            // Writes the object back under the same key after OpenPage has had it, so the session
            // holds the object as it stands after that call.
            SessionExtensions.SetObjectAsJson(HttpContext.Session, "LoginInfo", aLstrLoginInfo);
            return result;
        }
        #endregion ACTIONINDEX

        #region CREATE
        [HttpPost]
        public string Create(VehicleModels newVehicleModels)
        {
            // The right check runs here even when Create is reached from SaveUpdateVehicleModels,
            // so a direct post is refused the same way, with a bare noright status and no message.
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            // This is only the default reply, because every path below replaces it with a
            // CommonMessage text or an alert.
            string aLstrMessage = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Uniqueness is an exact name match across all rows, active or not, since the
                    // query has no Active filter.
                    var VehicleModels = session.Query<VehicleModels>().Where(x => x.VehicleModelsName == newVehicleModels.VehicleModelsName).ToList();
                    if (VehicleModels.Count == 0)
                    {
                        var aLstrLoginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                        // IsApprovalRequired is copied into IsApproved unchanged, so the stored
                        // flag mirrors the user's setting.
                        var aLintIsApprovalRequired = Convert.ToInt32(aLstrLoginInfo.IsApprovalRequired);
                        int aLintAddedBy = Convert.ToInt32(aLstrLoginInfo.UserID);
                        using (var transaction = session.BeginTransaction())
                        {

                            // The ID is assigned here rather than by the database: it is the
                            // highest existing ID plus one, read inside the transaction just
                            // before the insert.
                            int? max = session.Query<VehicleModels>().Max(x => (int?)x.ID);
                            // Example: an empty table gives null and a highest ID of 0 gives 0,
                            // and both become 1; a highest ID of 41 becomes 42.
                            max = (max == 0 || max == null) ? 1 : Convert.ToInt32(max) + 1;
                            newVehicleModels.ID = max.Value;
                            newVehicleModels.IsApproved = aLintIsApprovalRequired;
                            // Approver and approval time are stamped with the current user and
                            // local time only when the flag equals 1.
                            if (aLstrLoginInfo.IsApprovalRequired == 1)
                            {
                                newVehicleModels.ApprovedBy = aLstrLoginInfo.UserID;
                                newVehicleModels.ApprovedDate = System.DateTime.Now;
                            }
                            newVehicleModels.AddedDate = System.DateTime.Now;
                            newVehicleModels.AddedBy = aLintAddedBy;
                            // The ID is already set, and the row is written when the transaction
                            // commits.
                            session.SaveOrUpdate(newVehicleModels);
                            transaction.Commit();
                        }
                        aLstrMessage = CommonMessage.SaveMessage;
                    }
                    else
                    {
                        // A name match leaves the table untouched and reports the shared duplicate
                        // message.
                        aLstrMessage = CommonMessage.DuplicateMessage;
                    }

                    // This runs after both the insert and the duplicate outcome, so a Save log
                    // entry is written even when nothing was stored. The user text comes from the
                    // UserInfo session string.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Save, "Vehicle Models", Microsoft.AspNetCore.Http.SessionExtensions.GetString(HttpContext.Session, "UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    // Any failure ends here, including a missing LoginInfo or a failed commit. The
                    // exception text goes only to the log, not to the reply.
                    aLstrMessage = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exception, "Vehicle Models", Microsoft.AspNetCore.Http.SessionExtensions.GetString(HttpContext.Session, "UserInfo"), ex.Message, 1);
                }
                finally
                {
                    // The session is closed explicitly here, and the using block then disposes it
                    // as well.
                    session.Close();
                }
            }
            return aLstrMessage;
            
        }
        #endregion

        #region EDIT
        /// <param name="checkDupli">checkDupli is for check vehicleModels already exists or not.</param>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, VehicleModels vehicleModelsData, bool checkDupli)
        {
            // This is the same PageWrite check as Create, returning the bare noright status before
            // any session is opened.
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            string aLstrMessage = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var aLstrLoginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                    var aLintAddedBy = Convert.ToInt32(aLstrLoginInfo.UserID);
                    // With checkDupli false, the posted name is written without any uniqueness
                    // query.
                    if (!checkDupli)
                    {
                        // NHibernate's Get returns null for an unknown id, so the property writes
                        // then throw and the catch below returns the Not Update alert.
                        var VehicleModels = session.Get<VehicleModels>(id);
                        VehicleModels.MakeID = vehicleModelsData.MakeID;
                        VehicleModels.VehicleModelsName = vehicleModelsData.VehicleModelsName;
                        VehicleModels.Active = vehicleModelsData.Active;
                        // Only MakeID, name and Active come from the posted data. Creation and
                        // approval fields keep their stored values.
                        VehicleModels.ModifyBy = aLintAddedBy;
                        VehicleModels.ModifyDate = System.DateTime.Now;
                        using (var transaction = session.BeginTransaction())
                        {
                            // The object is already attached through Get, so Save followed by
                            // Commit flushes the changed columns.
                            session.Save(VehicleModels);
                            transaction.Commit();
                        }
                        aLstrMessage = CommonMessage.UpdateMessage;
                    }
                    else
                    {
                        // Any row carrying the posted name blocks the update, whatever its ID.
                        var duplicates = session.Query<VehicleModels>().Where(x => x.VehicleModelsName == vehicleModelsData.VehicleModelsName).ToList();
                        if (duplicates.Count == 0)
                        {
                            var VehicleModels = session.Get<VehicleModels>(id);
                            VehicleModels.MakeID = vehicleModelsData.MakeID;
                            VehicleModels.VehicleModelsName = vehicleModelsData.VehicleModelsName;
                            VehicleModels.Active = vehicleModelsData.Active;
                            VehicleModels.ModifyBy = aLintAddedBy;
                            VehicleModels.ModifyDate = System.DateTime.Now;
                            using (var transaction = session.BeginTransaction())
                            {
                                session.Save(VehicleModels);
                                transaction.Commit();
                            }
                            aLstrMessage = CommonMessage.UpdateMessage;
                        }
                        else
                        {
                            aLstrMessage = CommonMessage.DuplicateMessage;
                        }
                    }
                    // An Edit log entry is written for both the updated and the duplicate outcome.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Edit, "Vehicle Models", Microsoft.AspNetCore.Http.SessionExtensions.GetString(HttpContext.Session, "UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    // The exception detail is logged but left out of the reply.
                    aLstrMessage = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exception, "Vehicle Models", Microsoft.AspNetCore.Http.SessionExtensions.GetString(HttpContext.Session, "UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return aLstrMessage;

        }
        #endregion

        #region SAVE-UPDATE
        [HttpPost]
        public string SaveUpdateVehicleModels(int operationType, string jsonData, bool checkDupli)
        {
            // The reply stays empty when operationType is neither 1 nor 2, and that empty string
            // is what gets returned.
            string aLstrMessage = string.Empty;
            try
            {
                var aLstrLoginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                // The right is checked here before deserializing, and Create and Edit each check
                // it again on their own.
                if (HelperController.HasRight(aLstrLoginInfo, HelperController.RightType.PageWrite))
                {
                    // jsonData must be a serialized VehicleModels. For edits, its ID field picks
                    // the row to change.
                    VehicleModels aLstrVehicleModels = JsonConvert.DeserializeObject<VehicleModels>(jsonData);

                    switch (operationType)
                    {
                        // 1 means create, and any posted ID is overwritten because Create assigns
                        // its own.
                        case 1:
                            aLstrMessage = Create(aLstrVehicleModels);
                            break;
                        case 2:
                            // 2 means edit, using the ID carried inside the JSON rather than a
                            // separate parameter.
                            aLstrMessage = Edit(aLstrVehicleModels.ID, aLstrVehicleModels, checkDupli);
                            break;
                    }
                }
                else
                {
                    aLstrMessage = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                // Unlike the other actions, this reply includes the exception message, for example
                // from malformed jsonData.
                aLstrMessage = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exception, "Vehicle Models", Microsoft.AspNetCore.Http.SessionExtensions.GetString(HttpContext.Session, "UserInfo"), ex.Message, 1);
            }
            return aLstrMessage;
        }
        #endregion

        #region GETLIST
        /// <summary>
        /// JQ GRID TO GET ALL VehicleModelsS
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public string GetList()
        {
            string result = String.Empty;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Runs the raw SQL held in CommonConstants.cShowVehicleModels and maps the
                    // columns under alias st to ShowVehicleModels, which is the grid's row shape,
                    // instead of to the VehicleModels entity.
                    IList modelList = session.CreateSQLQuery(CommonConstants.cShowVehicleModels).AddEntity("st", typeof(ShowVehicleModels)).List();
                    // The whole list is serialized in one piece for the grid.
                    result = JsonConvert.SerializeObject(modelList);
                }
                catch (Exception ex)
                {
                    // On failure the result stays empty, so the grid receives an empty string
                    // rather than an empty array, and the log uses the Datalist type.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Datalist, "Vehicle Models", Microsoft.AspNetCore.Http.SessionExtensions.GetString(HttpContext.Session, "UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return result;
        }
        #endregion GETLIST 

        #region DELETE
        [HttpPost]
        public string Delete(int id)
        {
            using (var session = NHibernateHelper.OpenSession())
            {
                // The reply variable lives inside the using block and is returned from there once
                // finally has closed the session.
                string aLstrMessage = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    var aLstrLoginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                    if (HelperController.HasRight(aLstrLoginInfo, HelperController.RightType.PageWrite))
                    {
                        int aLintAddedBy = Convert.ToInt32(aLstrLoginInfo.UserID);
                        // This is a soft delete: the row stays, Active drops to 0 and the modifier
                        // is stamped. An unknown id gives null from Get and lands in the catch.
                        var VehicleModels = session.Get<VehicleModels>(id);
                        VehicleModels.Active = 0;
                        VehicleModels.ModifyBy = aLintAddedBy;
                        VehicleModels.ModifyDate = System.DateTime.Now;
                        using (var transaction = session.BeginTransaction())
                        {
                            session.Save(VehicleModels);
                            transaction.Commit();
                            // The reply is set only after Commit returns, so a failed commit
                            // leaves the catch's No delete reply instead.
                            aLstrMessage = CommonMessage.DeleteSatus;
                        }
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "Vehicle Models", Microsoft.AspNetCore.Http.SessionExtensions.GetString(HttpContext.Session, "UserInfo"), "", 1);
                    }
                    else
                    {
                        aLstrMessage = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    aLstrMessage = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    // The failure is logged under its own delete-exception type, separate from the
                    // Exception entries of the other actions.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ExceptiononDelete, "Vehicle Models", Microsoft.AspNetCore.Http.SessionExtensions.GetString(HttpContext.Session, "UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
                return aLstrMessage;
            }
        }
        #endregion DELETE
    }
}
