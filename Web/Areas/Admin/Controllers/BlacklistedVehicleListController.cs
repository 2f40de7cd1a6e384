/*
 * Serves the admin page for blacklisted vehicles and the endpoints behind it, which return JSON
 * strings carrying a status and a message instead of views. Each write path reads LoginInfo from
 * session, checks the PageWrite right, and opens an NHibernate session and transaction. After it
 * changes a row, it calls HomeController.DTSLTablesList with that same session. ProjectTypeID
 * picks the storage model: type 1 keeps one list per login plaza, while type 2 writes a copy of
 * the record to each plaza in a posted JSON array. SaveUpdateBlacklistedVehicleList deserializes
 * the posted record and forwards it to Create or Edit.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.Linq;
using static RalleLor.TMS.CommonLibrary.CommonLibrary;
using static RalleLor.TMS.Web.Controllers.HelperController;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    public class BlacklistedVehicleListController : Controller
    {
        public IActionResult Index()
        {
            // Loads the login state and hands it to OpenPage, then writes the same object back to
            // session, so whatever it holds after OpenPage is what gets stored.
            LoginInfo sessionkeys = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult result = new HelperController().OpenPage(View(), sessionkeys, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", sessionkeys);
            return result;
        }

        /// <summary>
        /// Inserts a new blacklist entry. It returns a success, duplicate, noright or alert JSON
        /// string. A ProjectTypeID other than 1 or 2 writes nothing but still commits, logs
        /// SaveSuccess and reports success.
        /// </summary>
        [HttpPost]
        public string Create(BlacklistedVehicleList newBlacklisted, string jsonDataPlaza)
        {
            var resulttype = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo sessionkeys = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (!HasRight(sessionkeys, RightType.PageWrite)) return "[{\"status\": \"noright\"}]";
                    // IsApprovalRequired is copied as is into IsApproved, so when approval is
                    // required the new row is marked approved, and the approver and date below are
                    // filled from the current user.
                    int isApprove = Convert.ToInt32(sessionkeys.IsApprovalRequired);
                    int UserID = Convert.ToInt32(sessionkeys.UserID);
                    int LoginPlazaID = Convert.ToInt32(sessionkeys.PlazaID);
                    int ProjectID = sessionkeys.ProjectID;
                    using (var transaction = session.BeginTransaction())
                    {
                        if (sessionkeys.ProjectTypeID == 2)
                        {
                            // All double quotes are stripped from the posted text before it is
                            // parsed into the plaza list.
                            List<HoPlaza> PlazaList = JsonConvert.DeserializeObject<List<HoPlaza>>(jsonDataPlaza.Replace("\"", ""));
                            // Starts one second in the past because each insert adds a second
                            // before use: the first plaza inserted gets now, the second now plus
                            // one second, and so on, which gives each row its own AddedDate.
                            var AddDate = DateTime.Now.AddSeconds(-1);
                            foreach (var item in PlazaList)
                            {
                                // Duplicate detection for type 2 is per plaza: the same vehicle
                                // number may exist in other plazas.
                                var duplicates = session.Query<BlacklistedVehicleList>().Where(x => x.PlazaID == item.DPlazaID && x.VehicleNumber == newBlacklisted.VehicleNumber).ToList();
                                if (duplicates.Count == 0)
                                {
                                    BlacklistedVehicleList showBlacklistedVehicleList = new BlacklistedVehicleList();
                                    // This points at the posted object itself rather than a copy,
                                    // so every loop iteration changes and merges that one instance
                                    // with the next plaza's values.
                                    showBlacklistedVehicleList = newBlacklisted;
                                    // IDs are numbered per plaza. If plaza 5 already holds IDs up
                                    // to 7, the new row gets 8; a plaza with no rows yields null
                                    // and starts at 1.
                                    var maxID = session.Query<BlacklistedVehicleList>().Where(x => x.PlazaID.Equals(item.DPlazaID)).Max(x => (int?)x.ID);
                                    showBlacklistedVehicleList.ID = maxID == null ? 1 : Convert.ToInt32(maxID) + 1;
                                    showBlacklistedVehicleList.IsApproved = isApprove;
                                    if (sessionkeys.IsApprovalRequired == 1)
                                    {
                                        showBlacklistedVehicleList.ApprovedBy = sessionkeys.UserID;
                                        showBlacklistedVehicleList.ApprovedDate = DateTime.Now;
                                    }
                                    AddDate = AddDate.AddSeconds(1);
                                    showBlacklistedVehicleList.Active = item.Status;
                                    showBlacklistedVehicleList.AddedDate = AddDate;
                                    showBlacklistedVehicleList.AddedBy = UserID;
                                    showBlacklistedVehicleList.PlazaID = item.DPlazaID;
                                    showBlacklistedVehicleList.CPlazaID = LoginPlazaID;
                                    showBlacklistedVehicleList.ProjectID = ProjectID;
                                    // Merge copies the object's state into the session's
                                    // persistent instance, so the same posted object can be reused
                                    // for the next plaza in this transaction.
                                    session.Merge(showBlacklistedVehicleList);
                                    // Runs inside the open transaction and before Commit, once per
                                    // inserted plaza.
                                    HomeController.DTSLTablesList(19, session, 0, sessionkeys.PlazaID);
                                }
                                else
                                {
                                    // A duplicate in one plaza only sets the message; the loop
                                    // goes on, and rows inserted for other plazas are still
                                    // committed. If any plaza had a duplicate, the caller sees the
                                    // duplicate message even though other rows were saved.
                                    if (duplicates[0].VehicleNumber == newBlacklisted.VehicleNumber)
                                    {
                                        resulttype = "[{\"status\":\"\", \"Message\":\"Duplicate vehicle number.\"}]";
                                    }
                                }
                            }
                        }
                        else if (sessionkeys.ProjectTypeID == 1)
                        {
                            // For type 1, the duplicate check spans the whole table, not just the
                            // login plaza.
                            List<BlacklistedVehicleList> duplicates = session.Query<BlacklistedVehicleList>().Where(x => x.VehicleNumber == newBlacklisted.VehicleNumber).ToList();
                            if (duplicates.Count == 0)
                            {
                                // The ID here is the table-wide maximum plus one. An empty table
                                // or a maximum of 0 both give 1.
                                var maxID = session.Query<BlacklistedVehicleList>().Max(x => (int?)x.ID);
                                maxID = maxID == null || maxID == 0 ? 1 : Convert.ToInt32(maxID) + 1;
                                newBlacklisted.ID = maxID.Value;
                                newBlacklisted.IsApproved = isApprove;
                                if (sessionkeys.IsApprovalRequired == 1)
                                {
                                    newBlacklisted.ApprovedBy = sessionkeys.UserID;
                                    newBlacklisted.ApprovedDate = DateTime.Now;
                                }
                                newBlacklisted.AddedDate = DateTime.Now;
                                newBlacklisted.AddedBy = UserID;
                                newBlacklisted.PlazaID = LoginPlazaID;
                                // CPlazaID is 0 for type 1 rows, while type 2 rows store the
                                // creating login plaza there.
                                newBlacklisted.CPlazaID = 0;
                                newBlacklisted.ProjectID = ProjectID;
                                session.SaveOrUpdate(newBlacklisted);
                                HomeController.DTSLTablesList(19, session, 0, sessionkeys.PlazaID);
                            }
                            else
                            {
                                if (duplicates[0].VehicleNumber == newBlacklisted.VehicleNumber)
                                {
                                    resulttype = "[{\"status\":\"\", \"Message\":\"Duplicate vehicle number.\"}]";
                                }
                            }
                        }
                        // One commit covers every insert and the DTSLTablesList calls above, so an
                        // exception before this point discards them all.
                        transaction.Commit();
                    }
                    // Logs SaveSuccess even when the result is the duplicate message and nothing
                    // was inserted.
                    CommonLibrary.CommonLibrary.WriteLog(LogType.SaveSuccess, "Blacklisted Vehicle List", HttpContext.Session.GetString("UserInfo"));
                }
                catch (Exception ex)
                {
                    // Any exception, including a missing session login or bad plaza JSON, becomes
                    // a generic alert and is logged with its message.
                    resulttype = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(LogType.SaveFailure, "Blacklisted Vehicle List", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return resulttype;
        }
        /// <summary>
        /// Updates one entry found by the posted PlazaID, ProjectID and ID. When checkDupli is
        /// true, it refuses to save if the vehicle number exists anywhere in the table.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(BlacklistedVehicleList blacklistedData, string jsonDataPlaza, bool checkDupli)
        {
            var resulttype = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo sessionkeys = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // The right is checked again here, so calls routed through
                    // SaveUpdateBlacklistedVehicleList pass this check twice.
                    if (!HasRight(sessionkeys, RightType.PageWrite)) return "[{\"status\": \"noright\"}]";
                    int UserID = Convert.ToInt32(sessionkeys.UserID);
                    int LoginPlazaID = Convert.ToInt32(sessionkeys.PlazaID);
                    int isApprove = Convert.ToInt32(sessionkeys.IsApprovalRequired);
                    int ProjectID = sessionkeys.ProjectID;
                    using (var transaction = session.BeginTransaction())
                    {

                        bool check = false;
                        if (checkDupli)
                        {
                            // This lookup does not exclude the row being edited, so it counts that
                            // row too if its vehicle number is unchanged.
                            List<BlacklistedVehicleList> blackList = session.Query<BlacklistedVehicleList>().Where(x => x.VehicleNumber == blacklistedData.VehicleNumber).ToList();
                            check = blackList.Count != 0;
                        }

                        if (!check)
                        {
                            // If no row matches, nothing is written but the success message is
                            // still returned.
                            var blacklistedVehicle = session.Query<BlacklistedVehicleList>().Where(x => x.PlazaID == blacklistedData.PlazaID && x.ProjectID == blacklistedData.ProjectID && x.ID == blacklistedData.ID).FirstOrDefault();
                            if (blacklistedVehicle != null)
                            {
                                blacklistedVehicle.ClassID = blacklistedData.ClassID;
                                blacklistedVehicle.BlacKlistId = blacklistedData.BlacKlistId;
                                blacklistedVehicle.VehicleDescription = blacklistedData.VehicleDescription;
                                blacklistedVehicle.VehicleNumber = blacklistedData.VehicleNumber;
                                blacklistedVehicle.TagID = blacklistedData.TagID;
                                blacklistedVehicle.Active = blacklistedData.Active;
                                blacklistedVehicle.ModifyBy = UserID;
                                blacklistedVehicle.ModifyDate = DateTime.Now;
                                // ProjectID is taken from the session, not from the posted data,
                                // even though the posted ProjectID was used to find the row.
                                blacklistedVehicle.ProjectID = ProjectID;
                                session.SaveOrUpdate(blacklistedVehicle);
                                HomeController.DTSLTablesList(19, session, 0, sessionkeys.PlazaID);
                            }
                        }
                        else
                        {
                            resulttype = "[{\"status\":\"\", \"Message\":\"Duplicate vehicle number.\"}]";
                        }
                        transaction.Commit();
                    }
                    CommonLibrary.CommonLibrary.WriteLog(LogType.UpdateSuccess, "Blacklisted Vehicle List", HttpContext.Session.GetString("UserInfo"));
                }
                catch (Exception ex)
                {
                    resulttype = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(LogType.UpdateFailure, "Blacklisted Vehicle List", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return resulttype;
        }

        /// <summary>
        /// Dispatcher: operationType 1 creates and 2 edits. Any other value leaves resulttype
        /// empty, so an empty string is returned.
        /// </summary>
        [HttpPost]
        public string SaveUpdateBlacklistedVehicleList(int operationType, string jsonData, string jsonDataPlaza, bool checkDupli)
        {
            string resulttype = string.Empty;
            try
            {
                LoginInfo sessionkeys = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HasRight(sessionkeys, RightType.PageWrite))
                {
                    // Deserialization failures are caught below and returned as a warning that
                    // includes the exception message.
                    var blacklistData = JsonConvert.DeserializeObject<BlacklistedVehicleList>(jsonData);
                    switch (operationType)
                    {
                        case 1:
                            resulttype = Create(blacklistData, jsonDataPlaza);
                            break;
                        case 2:
                            // Edit is called as a plain method here, so the anti-forgery attribute
                            // on it does not run for this path.
                            resulttype = Edit(blacklistData, jsonDataPlaza, checkDupli);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    resulttype = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                resulttype = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(LogType.SaveFailure, "Blacklisted Vehicle List", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            return resulttype;
        }

        /// <summary>
        /// Returns the blacklist rows for one plaza as a JSON array mapped to
        /// ShowBlacklistedVehicleList. It returns an empty string on error or when ProjectTypeID is
        /// neither 1 nor 2.
        /// </summary>
        [HttpPost]
        public string GetList(int plazaID = 0)
        {
            var jsonData = "";
            string sql = string.Empty;
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo sessionkeys = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (sessionkeys.ProjectTypeID == 1)
                    {
                        // Type 1 ignores the plazaID argument and always uses the login plaza.
                        sql = @"SELECT * FROM blackedlistedvehicle WHERE PlazaID = " + sessionkeys.PlazaID.ToString();

                        var blacklistedVehicles = session.CreateSQLQuery(sql).AddEntity("st", typeof(ShowBlacklistedVehicleList)).List();
                        jsonData = JsonConvert.SerializeObject(blacklistedVehicles);
                    }
                    else if (sessionkeys.ProjectTypeID == 2)
                    {
                        // With no plaza chosen, type 2 falls back to the first plaza the user has
                        // active rights to. If there are none, plazaID stays 0.
                        if (plazaID == 0)
                        {
                            sql = @"SELECT PlazaID FROM userrightsplaza WHERE status = 1 AND UserID = " + sessionkeys.UserID.ToString();

                            var pst = session.CreateSQLQuery(sql).List();
                            if (pst.Count > 0)
                            {
                                plazaID = Convert.ToInt32(pst[0]);
                            }
                        }

                        sql = @"SELECT * FROM blackedlistedvehicle WHERE PlazaID = " + plazaID.ToString();

                        var blacklistedVehicles = session.CreateSQLQuery(sql).AddEntity("st", typeof(ShowBlacklistedVehicleList)).List();
                        jsonData = JsonConvert.SerializeObject(blacklistedVehicles);
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(LogType.ReadFailure, "Blacklisted Vehicle List", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return jsonData;
        }

        /// <summary>
        /// Soft delete: the row stays and is marked inactive (Active = 0) with modifier and date.
        /// </summary>
        [HttpPost]
        public string Delete(int plazaId, int id)
        {
            using (var session = NHibernateHelper.OpenSession())
            {
                var resultsta = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo sessionkeys = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HasRight(sessionkeys, RightType.PageWrite))
                    {
                        int UserID = Convert.ToInt32(sessionkeys.UserID);
                        // FirstOrDefault gives null when no row matches, and the property set on
                        // the next line then throws into the catch, producing the "No delete"
                        // alert.
                        var blacklistedVehicle = session.Query<BlacklistedVehicleList>().Where(x => x.PlazaID == plazaId && x.ID == id).FirstOrDefault();
                        blacklistedVehicle.Active = 0;
                        blacklistedVehicle.ModifyBy = UserID;
                        blacklistedVehicle.ModifyDate = DateTime.Now;
                        using (var transaction = session.BeginTransaction())
                        {
                            // The object was loaded by this session, so the changes to it are
                            // flushed when the transaction commits.
                            session.Save(blacklistedVehicle);
                            transaction.Commit();
                            // Unlike Create and Edit, this runs after Commit, outside the
                            // transaction's unit of work.
                            HomeController.DTSLTablesList(19, session, 0, sessionkeys.PlazaID);
                            // The success text shown to the user comes from
                            // CommonMessage.DeleteSatus and replaces the default message above.
                            resultsta = CommonMessage.DeleteSatus;
                        }
                        CommonLibrary.CommonLibrary.WriteLog(LogType.DeleteSuccess, "Blacklisted Vehicle List", HttpContext.Session.GetString("UserInfo"));

                    }
                    else
                    {
                        resultsta = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    resultsta = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(LogType.DeleteFailure, "Blacklisted Vehicle List", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
                return resultsta;
            }
        }
    }
}
