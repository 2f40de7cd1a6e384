/*
 * Serves an admin page that keeps vehicle-number registrations per plaza, with create, edit, list
 * and soft-delete calls that return small JSON status strings instead of views. Create and Edit
 * open their own NHibernate session, read the signed-in user's LoginInfo from the HTTP session,
 * and check the vehicle number's length against a configured minimum. They then write inside one
 * transaction and call HomeController.DTSLTablesList for the DistrictRegistered table.
 * SaveUpdateDistrictRegistered takes raw JSON, deserializes it and dispatches to Create or Edit by
 * operation type. Behaviour branches on LoginInfo.ProjectTypeID: type 1 works on a single plaza,
 * while type 2 fans a record out to several plazas given in a second JSON payload.
 */
#region Namespaces 

using Microsoft.AspNetCore.Mvc;
using NHibernate;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.Configuration.Models;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Http;
using ISession = NHibernate.ISession;

#endregion

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    /// <summary>
    /// Has no fields; all state comes from the HTTP session (the "LoginInfo" and "UserInfo" keys)
    /// and from a fresh NHibernate session opened in each method.
    /// </summary>
    public class DistrictRegisteredController : Controller
    {

        #region Actions  
        /// <summary>
        /// Renders the page through HelperController.OpenPage, which receives the login info and
        /// the request path.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult page = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString()); 
            // Writes the same LoginInfo object back after OpenPage has used it, so any change made
            // to it there is kept in the HTTP session.
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return page;

        }
        #endregion


        #region Methods 
        /// <summary>
        /// Saves a new registration; the result is always a one-element JSON array holding a status
        /// and, apart from the no-right case, a Message.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Create(DistrictRegistered newDistrictRegistered, string jsonDataPlaza)
        {
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
                return "[{\"status\": \"noright\"}]";
            string message = ""; 
            // Starts as the success message and is overwritten by the later branches for
            // duplicates, too-short numbers or errors, so any path that is not overwritten reports
            // success.
            message = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";

            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // The approval flag is copied as is into IsApproved below: flag 1 marks the
                    // new record approved by the current user at once, while flag 0 stores 0 with
                    // no approver.
                    int isApprovalRequired = Convert.ToInt32(loginInfo.IsApprovalRequired);
                    int userID = Convert.ToInt32(loginInfo.UserID);
                    int plazaId = Convert.ToInt32(loginInfo.PlazaID);
                    int projectID = loginInfo.ProjectID;

                    // Used only when the configuration row below is missing, giving a minimum of
                    // 10 characters.
                    int minDigit = 10;
                    // Reads the configured minimum vehicle-number length from the configuration
                    // row with ID 80 and TollLaneID 1; its DefaultValue2 holds the number as text.
                    IList<SaveConfigDetails> srcScnt = session.Query<SaveConfigDetails>().Where(x => x.ID == 80 && x.TollLaneID == 1).ToList();
                    string vehicle_num_digit = "";

                    if (srcScnt.Count == 0)
                    {
                        vehicle_num_digit = minDigit.ToString();
                    }
                    // An empty DefaultValue2 becomes "0", which lets any length through; a
                    // non-numeric value makes Convert.ToInt32 below throw, which ends in the
                    // catch's error message.
                    if (srcScnt.Count != 0)
                    {
                        if (srcScnt[0].DefaultValue2 == "")
                        {
                            vehicle_num_digit = "0";
                        }
                        else { vehicle_num_digit = srcScnt[0].DefaultValue2; }
                    }
                    // The check is on the minimum length: with a configured "8", an 8-character
                    // number passes and a 7-character one is refused with "Vehicle number upto 8
                    // digits.". A null VehicleNumber throws here and is reported by the catch.
                    if (newDistrictRegistered.VehicleNumber.Length >= Convert.ToInt32(vehicle_num_digit))
                    {
                                    // Every insert for this request, across all plazas, commits
                                    // together at the end of this block; an exception before
                                    // Commit leaves nothing written.
                                    using (ITransaction transaction = session.BeginTransaction())
                                    {
                                        // Project type 2 registers the vehicle at each plaza in
                                        // the list. Project type 1 registers it once for the
                                        // user's own plaza. Any other type commits an empty
                                        // transaction and still returns success.
                                        if (loginInfo.ProjectTypeID == 2)
                                        {
                                            // jsonDataPlaza is a JSON array of HoPlaza entries, of
                                            // which DPlazaID and Status are used; every double
                                            // quote is removed before it is parsed.
                                            List<HoPlaza> plazaListToSaveOrUpdate = JsonConvert.DeserializeObject<List<HoPlaza>>(jsonDataPlaza.Replace("\"", ""));
                                            // Starts one second in the past because it is moved
                                            // forward before each use, so three inserted plazas
                                            // get AddedDate values of now, now+1s and now+2s, one
                                            // second apart.
                                            DateTime dt2 = DateTime.Now.AddSeconds(-1);
                                            foreach (HoPlaza item in plazaListToSaveOrUpdate)
                                            {
                                                // Duplicates are checked per plaza, so some plazas
                                                // can get a new row while others report a duplicate;
                                                // the inserts still commit, but the returned message
                                                // is the duplicate one.
                                                IList<DistrictRegistered> srcDistrict = session.Query<DistrictRegistered>().Where(x => x.PlazaID == item.DPlazaID && x.VehicleNumber == newDistrictRegistered.VehicleNumber).ToList();

                                                if (srcDistrict.Count == 0)
                                                {
                                                    DistrictRegistered districtData = new DistrictRegistered();
                                                    // districtData ends up as the incoming object
                                                    // itself, so each pass overwrites the ID, PlazaID,
                                                    // Active and dates on that same instance before
                                                    // merging it.
                                                    districtData = newDistrictRegistered;
                                                    // IDs are numbered within each plaza: if the highest
                                                    // ID for the plaza is 41 the new row gets 42, and a
                                                    // plaza with no rows gets 1.
                                                    int? maxId = session.Query<DistrictRegistered>().Where(x => x.PlazaID.Equals(item.DPlazaID)).Max(x => (int?)x.ID);
                                                    districtData.ID = maxId == null ? 1 : Convert.ToInt32(maxId) + 1;
                                                    districtData.IsApproved = isApprovalRequired;
                                                    if (loginInfo.IsApprovalRequired == 1)
                                                    {
                                                        districtData.ApprovedBy = loginInfo.UserID;
                                                        districtData.ApprovedDate = DateTime.Now;
                                                    }
                                                    dt2 = dt2.AddSeconds(1);
                                                    districtData.Active = item.Status;
                                                    districtData.AddedDate = dt2;
                                                    districtData.AddedBy = userID;
                                                    districtData.PlazaID = item.DPlazaID;
                                                    districtData.CPlazaID = plazaId;
                                                    districtData.ProjectID = projectID;
                                                    // Merge copies the object's current state into the
                                                    // session, which lets the same instance be written
                                                    // again for the next plaza with different keys.
                                                    session.Merge(districtData);

                                                    HomeController.DTSLTablesList((int)DTSLTablesList.DistrictRegistered, session, 0, loginInfo.PlazaID);
                                                }
                                                else if (srcDistrict[0].VehicleNumber == newDistrictRegistered.VehicleNumber)
                                                {
                                                    // Sets only the message; the loop carries on with
                                                    // the remaining plazas.
                                                    message = "[{\"status\":\"\", \"Message\":\"Duplicate vehicle number.\"}]";  
                                                }
                                            }
                                        }
                                        else if (loginInfo.ProjectTypeID == 1)
                                        {
                                            // For project type 1, a duplicate is any row with this
                                            // vehicle number, whatever its plaza.
                                            IList<DistrictRegistered> srcDistrict = session.Query<DistrictRegistered>().Where(x => x.VehicleNumber == newDistrictRegistered.VehicleNumber).ToList();
                                            if (srcDistrict.Count == 0)
                                            {
                                                // The ID is taken from the maximum over the whole
                                                // table, not per plaza.
                                                int? maxId = session.Query<DistrictRegistered>().Max(x => (int?)x.ID);
                                                // On an empty table maxId is null,
                                                // Convert.ToInt32(null) gives 0, and so the ID is 1;
                                                // a maximum of 0 also gives 1, and a maximum of 7
                                                // gives 8.
                                                newDistrictRegistered.ID = maxId == 0 ? 1 : Convert.ToInt32(maxId) + 1;
                                                newDistrictRegistered.IsApproved = isApprovalRequired;
                                                if (loginInfo.IsApprovalRequired == 1)
                                                {
                                                    newDistrictRegistered.ApprovedBy = loginInfo.UserID;
                                                    newDistrictRegistered.ApprovedDate = DateTime.Now;
                                                }
                                                newDistrictRegistered.AddedDate = DateTime.Now;
                                                newDistrictRegistered.AddedBy = userID;
                                                newDistrictRegistered.PlazaID = plazaId;
                                                // Project type 1 rows store the user's plaza as
                                                // PlazaID and 0 as CPlazaID; type 2 rows above store
                                                // the target plaza and the user's plaza instead.
                                                newDistrictRegistered.CPlazaID = 0;
                                                newDistrictRegistered.ProjectID = projectID;
                                                session.SaveOrUpdate(newDistrictRegistered);

                                                HomeController.DTSLTablesList((int)DTSLTablesList.DistrictRegistered, session, 0, loginInfo.PlazaID);
                                            }
                                            else if (srcDistrict[0].VehicleNumber == newDistrictRegistered.VehicleNumber)
                                            {
                                                message = "[{\"status\":\"\", \"Message\":\"Duplicate vehicle number.\"}]";
                                            }
                                        }
                                        // Runs on the duplicate path too, so for project type 2
                                        // any rows inserted for other plazas are kept.
                                        transaction.Commit();
                                    }
                    }
                    else
                    {
                        message = "[{\"status\":\"\", \"Message\":\"Vehicle number upto " + vehicle_num_digit + " digits.\"}]";
                    }
                    // Logged whenever no exception occurred, including the duplicate and too-short
                    // outcomes.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.C, "District Registered", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    // The exception text goes only to the log; the client gets a generic alert.
                    message = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.D, "District Registered", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);

                }
                finally { session.Close(); }
            }
            return message;
        }

        /// <summary>
        /// Updates an existing registration identified by id together with the PlazaID and
        /// ProjectID carried in the submitted data.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, DistrictRegistered districtRegisteredData, string jsonDataPlaza, bool checkDupli)
        {
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
                return "[{\"status\": \"noright\"}]";
            string message = ""; 
            message = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int userID = Convert.ToInt32(loginInfo.UserID);
                    int plazaId = Convert.ToInt32(loginInfo.PlazaID);
                    int isApprovalRequired = Convert.ToInt32(loginInfo.IsApprovalRequired);
                    int projectID = loginInfo.ProjectID;
                    int minDigit = 10;
                    IList<SaveConfigDetails> srcScnt = session.Query<SaveConfigDetails>().Where(x => x.ID == 80 && x.TollLaneID == 1).ToList();
                    string vehicle_num_digit = "";

                    if (srcScnt.Count == 0)
                    {
                        vehicle_num_digit = minDigit.ToString();
                    }
                    if (srcScnt.Count != 0)
                    {
                        if (srcScnt[0].DefaultValue2 == "")
                        {
                            vehicle_num_digit = "0";
                        }
                        else { vehicle_num_digit = srcScnt[0].DefaultValue2; }
                    }
                    
                    // Applies the same minimum-length rule as Create, read from the same
                    // configuration row.
                    if (districtRegisteredData.VehicleNumber.Length >= Convert.ToInt32(vehicle_num_digit))
                    {
                                    using (ITransaction transaction = session.BeginTransaction())
                                    {
                                        bool isDuplicate = false;
                                        // The caller decides whether to check duplicates; when
                                        // checkDupli is true, any existing row with this vehicle
                                        // number, in any plaza and including the record being
                                        // edited, blocks the update.
                                        if (checkDupli)
                                        {
                                            IList<DistrictRegistered> srcDistrict = session.Query<DistrictRegistered>().Where(x => x.VehicleNumber == districtRegisteredData.VehicleNumber).ToList();
                                            isDuplicate = srcDistrict.Count != 0;
                                        }
                                        if (!isDuplicate)
                                        {
                                            // If no row matches plaza, project and id, nothing is
                                            // changed, but the success message is still returned.
                                            DistrictRegistered districtRegisteredOb = session.Query<DistrictRegistered>().Where(x => x.PlazaID == (districtRegisteredData.PlazaID) && x.ProjectID == districtRegisteredData.ProjectID && x.ID == id).FirstOrDefault();
                                            if (districtRegisteredOb != null)
                                            {
                                                // Only these fields are copied over; PlazaID,
                                                // CPlazaID, the Added* fields and the approval
                                                // fields keep their stored values.
                                                districtRegisteredOb.ClassID = districtRegisteredData.ClassID;
                                                districtRegisteredOb.VehicleDescription = districtRegisteredData.VehicleDescription;
                                                districtRegisteredOb.VehicleNumber = districtRegisteredData.VehicleNumber;
                                                districtRegisteredOb.Active = districtRegisteredData.Active;
                                                districtRegisteredOb.FromDate = districtRegisteredData.FromDate;
                                                districtRegisteredOb.ToDate = districtRegisteredData.ToDate;
                                                districtRegisteredOb.IsDistrictReg = districtRegisteredData.IsDistrictReg;
                                                districtRegisteredOb.ModifyBy = userID;
                                                districtRegisteredOb.ModifyDate = DateTime.Now;
                                                // ProjectID is reset to the signed-in user's project
                                                // rather than taken from the submitted data.
                                                districtRegisteredOb.ProjectID = projectID;
                                                session.SaveOrUpdate(districtRegisteredOb);
                                                HomeController.DTSLTablesList((int)DTSLTablesList.DistrictRegistered, session, 0, loginInfo.PlazaID);

                                            }
                                        }
                                        else
                                        {
                                            message = "[{\"status\":\"\", \"Message\":\"Duplicate vehicle number.\"}]";
                                        }
                                        // Commits even when the duplicate branch was taken, in
                                        // which case there is nothing to write.
                                        transaction.Commit();
                                    }
                    }
                    else
                    {
                        message = "[{\"status\":\"\", \"Message\":\"Vehicle number upto " + vehicle_num_digit + " digits.\"}]";
                    }
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.E, "District Registered", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    // The exception text goes only to the log.
                    message = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.F, "District Registered", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally { session.Close(); }
            }

            return message;
        }

        //Saving district data
        [HttpPost]
        public string SaveUpdateDistrictRegistered(int operationType,string jsonData,string jsonDataPlaza,bool checkDupli)
        {
            // Stays empty when operationType matches neither Save nor Edit, so such calls return
            // an empty string.
            string message = string.Empty;
            try
            {
                LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                {

                    // jsonData must deserialize into a DistrictRegistered; for Edit its own ID
                    // field is the record key.
                    DistrictRegistered districtRegistered = JsonConvert.DeserializeObject<DistrictRegistered>(jsonData);
                    switch (operationType)
                    {
                        case (int)Operation.Save:
                            // Create and Edit are called as plain methods here, and each repeats
                            // the write-right check before doing its work.
                            message = Create(districtRegistered, jsonDataPlaza);
                            break;
                        case (int)Operation.Edit:
                            message = Edit(districtRegistered.ID, districtRegistered, jsonDataPlaza, checkDupli);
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
                // Unlike Create and Edit, this reply includes the exception message itself.
                message = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.D, "District Registered", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return message;
        }
        //Loading the district data
        [HttpPost]
        public string GetList(int plazaID = 0)
        {
            // Returned as an empty string when the project type is neither 1 nor 2 or when an
            // error occurs.
            string data = "";
            string ownerPlazaScript = string.Empty;
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (loginInfo.ProjectTypeID == 1)
                    {
                        // Builds the SQL by appending the plaza ID to a stored script text and
                        // maps the rows to ShowDistrictRegistered under the alias "st".
                        var result1 = session.CreateSQLQuery(Script.districtRegisteredListOfPlaza + loginInfo.PlazaID.ToString()).AddEntity("st", typeof(ShowDistrictRegistered)).List();
                        data = JsonConvert.SerializeObject(result1);
                        // Removes the midnight time part that JSON serialization adds to date-only
                        // values, so they reach the client as plain dates; values with another
                        // time of day keep it.
                        data = data.Replace("T00:00:00", "");
                    }
                    else if (loginInfo.ProjectTypeID == 2)
                    {
                        // A plazaID of 0 means none was chosen, so the first plaza returned by the
                        // user's plaza-list script is used.
                        if (plazaID == 0)
                        {
                            ownerPlazaScript = Script.getPlazaListOfUser + loginInfo.UserID.ToString();
                            System.Collections.IList resultplaza = session.CreateSQLQuery(ownerPlazaScript).List();
                            if (resultplaza.Count > 0)
                            {
                                // Each raw row comes back as an object array, and its first column
                                // is taken as the plaza ID; if the list is empty, plazaID stays 0.
                                plazaID = Convert.ToInt32(((object[])resultplaza[0])[0]);
                            }
                        }

                        var result = session.CreateSQLQuery(Script.districtRegisteredListOfPlaza + plazaID.ToString()).AddEntity("st", typeof(ShowDistrictRegistered)).List();
                        data = JsonConvert.SerializeObject(result);
                        data = data.Replace("T00:00:00", "");
                    }

                }

                catch (Exception ex)
                {
                    // Errors are only logged; the caller receives whatever data held before the
                    // failure, usually "".
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.K, "District Registered", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally { session.Close(); }
            }
            return data;

        }

        //Deletion of district data
        [HttpPost]
        public string Delete(int plazaId, int id)
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                // Replaced by CommonMessage.DeleteSatus after a successful commit.
                string message = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        int userID = Convert.ToInt32(loginInfo.UserID);
                        // If no row matches the plaza and id, districtData is null, the next line
                        // throws, and the catch returns "No delete.".
                        DistrictRegistered districtData = session.Query<DistrictRegistered>().Where(x => x.PlazaID == plazaId && x.ID == id).FirstOrDefault();
                        // Setting Active to 0 is the whole delete; GetList's script decides
                        // whether inactive rows are still shown.
                        districtData.Active = 0;
                        districtData.ModifyBy = userID;
                        districtData.ModifyDate = DateTime.Now;
                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            session.Save(districtData);
                            transaction.Commit();
                            // Called after Commit here, whereas Create and Edit call it before
                            // committing.
                            HomeController.DTSLTablesList((int)DTSLTablesList.DistrictRegistered, session, 0, loginInfo.PlazaID);
                            message = CommonMessage.DeleteSatus;
                        }
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.G, "District Registered", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                    else
                    {
                        message = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, including a missing record, ends here with the exception text
                    // logged.
                    message = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.H, "District Registered", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally { session.Close(); }
                return message;
            }

        }
        #endregion



    }

}
