/*
 * Serves the admin district pages and their AJAX calls. It returns the district list as JSON and
 * creates, edits and soft-deletes districts through NHibernate, answering each call with a small
 * JSON status string. Every write action reads the LoginInfo object from the HTTP session and
 * checks the PageWrite right before touching data. SaveUpdateDistrict deserializes the posted
 * district and dispatches to Create or Edit, each of which opens its own NHibernate session.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    public class DistrictController : Controller
    {
        public IActionResult Index()
        {
            // The session copy of LoginInfo is passed to OpenPage with the request path and then
            // stored back under the same key, so any change OpenPage makes to that object reaches
            // the session.
            LoginInfo localUser = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var result = new HelperController().OpenPage(View(), localUser, this.Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", localUser);

            return result;
        }

        [HttpPost]
        public string GetList()
        {
            // Stays an empty string when the query throws, so the caller then gets an empty body
            // instead of a JSON array.
            string val = "";
            using NHibernate.ISession session = NHibernateHelper.OpenSession();
            try
            {
                // Runs the raw SQL held in Common.Season.District and maps rows under the alias
                // "dt" onto ShowDiscrict, and that list is what gets serialized.
                IList districts = session.CreateSQLQuery(Common.Season.District).AddEntity("dt", typeof(ShowDiscrict)).List();
                val = Newtonsoft.Json.JsonConvert.SerializeObject(districts);
            }
            catch (System.Exception ex)
            {CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "District", this.HttpContext.Session.GetString("UserInfo"), ex.Message, 1);

            }
            finally
            {
                // The session is closed here and disposed again by the using declaration when the
                // method exits.
                session.Close();
            }

            return val;
        }

        [HttpPost]
        public string SaveUpdateDistrict(int operationType, string jsonData, bool checkDupli)
        {
            // Returned unchanged as an empty string when operationType matches neither Create nor
            // Edit.
            string actionString = string.Empty;
            try
            {
                var localUser = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(localUser, HelperController.RightType.PageWrite))
                {
                    // Deserialization runs only after the rights check, so malformed jsonData ends
                    // in the catch below with a warning status.
                    District district = Newtonsoft.Json.JsonConvert.DeserializeObject<District>(jsonData);
                    switch (operationType)
                    {
                        case (int)CommonLibrary.CommonMessage.operationType.Create:
                            // Create and Edit are called directly, so each opens its own session
                            // and repeats the rights check. Edit's anti-forgery attribute is
                            // applied by the MVC pipeline, not by this call.
                            actionString = Create(district);
                            break;
                        case (int)CommonLibrary.CommonMessage.operationType.Edit:
                            // The record to update is identified by the ID inside the posted JSON,
                            // not by a separate parameter.
                            actionString = Edit(district.ID, district, checkDupli);
                            break;
                    }
                }
                else
                    actionString = "[{\"status\": \"noright\"}]";

            }
            catch (System.Exception ex)
            {

                // The warning response carries the exception message text, and the same message is
                // logged.
                actionString = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ErrorInCreating, "District", this.HttpContext.Session.GetString("UserInfo"), ex.Message, 1);

            }

            return actionString;



        }
        [HttpPost]
        public string Delete(int id)
        {
            using NHibernate.ISession session = NHibernateHelper.OpenSession();
            string result = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
            try
            {
                var localUser = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(localUser, HelperController.RightType.PageWrite))
                {
                    // ModifyBy needs an int, whereas Create assigns localUser.UserID to AddedBy
                    // directly.
                    int userId = Convert.ToInt32(localUser.UserID);
                    // Deletion is soft: the row stays and only Active becomes 0. NHibernate's Get
                    // returns null for an unknown id, which then throws here and yields the "No
                    // delete" alert.
                    var district = session.Get<District>(id);
                    district.Active = 0;
                    district.ModifyBy = userId;
                    district.ModifyDate = DateTime.Now;
                    // The entity is already loaded and modified in this session, and Commit
                    // flushes those changes.
                    using var transaction = session.BeginTransaction();
                    session.Save(district);
                    transaction.Commit();
                    result = CommonLibrary.CommonMessage.DeleteSatus;
                    // The delete is logged only after the commit succeeds.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "District", this.HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                else
                {
                    result = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                result = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ErrorInDeleting, "District", this.HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            finally
            {
                session.Close();
            }

            return result;
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, District districtData, bool checkDulpi)
        {
            string result = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using NHibernate.ISession session = NHibernateHelper.OpenSession();
            try
            {
                var localUser = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                // This early return still passes through the finally block, so the session is
                // closed.
                if (!HelperController.HasRight(localUser, HelperController.RightType.PageWrite))
                {
                    return "[{\"status\": \"noright\"}]";
                }
                int userId = Convert.ToInt32(localUser.UserID);

                // When checkDulpi is false the update is applied with no check for another
                // district with the same name in the same state.
                if (!checkDulpi)
                {
                    var district = session.Get<District>(id);
                    district.StateID = districtData.StateID;
                    district.DistrictName = districtData.DistrictName;
                    district.ShortName = districtData.ShortName;
                    district.Active = districtData.Active;
                    district.ModifyBy = userId;
                    district.ModifyDate = DateTime.Now;
                    using var transaction = session.BeginTransaction();
                    session.Save(district);
                    transaction.Commit();
                    result = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
                }
                else
                {
                    // The clash test matches the exact name and StateID across all rows, including
                    // inactive ones and the record being edited. For example, re-saving district 5
                    // "North" in state 2 with only ShortName changed and checkDulpi true finds row
                    // 5 itself, so the edit is rejected as a duplicate.
                    var dupliRecord = session.Query<District>().Where(x => x.DistrictName== districtData.DistrictName && x.StateID == districtData.StateID).ToList();
                    if (dupliRecord.Count == 0)
                    {
                        var district = session.Get<District>(id);
                        district.StateID = districtData.StateID;
                        district.DistrictName = districtData.DistrictName;
                        district.ShortName = districtData.ShortName;
                        district.Active = districtData.Active;
                        district.ModifyBy = userId;
                        district.ModifyDate = DateTime.Now;
                        using var transaction = session.BeginTransaction();
                        session.Save(district);
                        transaction.Commit();
                        result = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
                    }
                    else
                    {
                        result = "[{\"status\": \"alert\", \"Message\":\"District name already exist.\"}]";
                    }
                }

                // Logged as an update after either branch, including when the duplicate alert was
                // returned and nothing was saved.
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Update, "District", this.HttpContext.Session.GetString("UserInfo"), "", 1);

            }
            catch (Exception ex)
            {
                // Any exception, including a null district from Get, is reported as "Not Update."
                result = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ErrorInUpdating, "District", this.HttpContext.Session.GetString("UserInfo"), ex.Message, 1);

            }
            finally
            {
                session.Close();
            }

            return result;


        }

        [HttpPost]
        public string Create(District newDistrict)
        {
            
                string result = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
                using NHibernate.ISession session = NHibernateHelper.OpenSession();
                try
                {
                    var localUser = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (!HelperController.HasRight(localUser, HelperController.RightType.PageWrite))
                    {
                        return "[{\"status\": \"noright\"}]";
                    }
                    // Same duplicate rule as Edit: an existing row with this name and StateID
                    // blocks the insert even if that row is inactive.
                    var dupliRecord = session.Query<District>().Where(x => x.DistrictName == newDistrict.DistrictName && x.StateID == newDistrict.StateID).ToList();
                    if (dupliRecord.Count == 0)
                    {
                        // The new ID is the current maximum plus one, and an empty table gives
                        // null, then 0, then 1. For example, a maximum of 41 gives 42. The maximum
                        // is read before the transaction starts.
                        int? maxId = (session.Query<District>().Max(x => (int?)x.ID) ?? 0) + 1;

                        using var transaction = session.BeginTransaction();
                        newDistrict.ID = maxId.Value;
                        // IsApproved copies the user's IsApprovalRequired flag, and only when that
                        // flag is 1 are the approver and approval time stamped with the current
                        // user.
                        newDistrict.IsApproved = localUser.IsApprovalRequired;
                        if (localUser.IsApprovalRequired == 1)
                        {
                            newDistrict.ApprovedBy = localUser.UserID;
                            newDistrict.ApprovedDate = DateTime.Now;
                        }

                        newDistrict.AddedDate = DateTime.Now;
                        newDistrict.AddedBy = localUser.UserID;
                        // SaveOrUpdate receives an entity whose ID was assigned above rather than
                        // generated by the database.
                        session.SaveOrUpdate(newDistrict);
                        transaction.Commit();
                        result = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
                    }
                    else
                    {
                        result = "[{\"status\": \"alert\", \"Message\":\"District name already exist\"}]";
                    }

                    // The create log entry is also written when the duplicate alert was returned
                    // and no row was inserted.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Create, "District", this.HttpContext.Session.GetString("UserInfo"), "", 1);

                }
                catch (Exception ex)
                {
                    // The exception detail goes only to the log. The caller sees a generic alert.
                    result = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ErrorInCreating, "District", this.HttpContext.Session.GetString("UserInfo"), ex.Message, 1);


                }
                finally
                {
                    session.Close();
                }
         

            return result;


        }
    }
}
