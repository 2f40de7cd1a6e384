/*
 * Serves an admin page for exempted vehicles and the AJAX endpoints behind it, which list, add,
 * edit and deactivate ExemptedVehicleList rows through NHibernate sessions. The logged-in user is
 * read from the session's "LoginInfo" JSON, and its ProjectTypeID decides the path: a console user
 * can add one vehicle to several plazas at once, while a toll user adds it to their own plaza.
 * SaveUpdateExemptedVehicleList deserializes the posted record and dispatches to Create or Edit.
 * Every write endpoint checks the PageWrite right and returns a status string shaped as a
 * one-element JSON array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using NHibernate;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using System.IO;
using Microsoft.AspNetCore.Http;
using static RalleLor.TMS.CommonLibrary.CommonLibrary;
using static RalleLor.TMS.CommonLibrary.SqlQueries;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    /// <summary>
    /// Each action opens its own NHibernate session and closes it in finally, so no session or
    /// entity state is shared between calls.
    /// </summary>
    public class ExemptedVehicleListController : Controller
    {
        public IActionResult Index()
        {
            var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // OpenPage receives the request path with the view. The login object is then written
            // back to the session so that anything OpenPage set on it is kept for later requests.
            var view = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return view;
        }

        /// <summary>
        /// Returns a JSON status string rather than an action result, so the client reads "status"
        /// and "Message" from the first array element.
        /// </summary>
        [HttpPost]
        public string Create(ExemptedVehicleList newExemptedVehicleList, string jsonDataPlaza)
        {
            // Success is the default. The later branches only overwrite it with a duplicate notice
            // or an error, so a run that inserts nothing can still report success.
            string message = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (!HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                        return "[{\"status\": \"noright\"}]";
                    // The login's IsApprovalRequired flag becomes the new row's IsApproved value.
                    int isApproved = Convert.ToInt32(loginInfo.IsApprovalRequired);
                    int userID = Convert.ToInt32(loginInfo.UserID);
                    int plazaID = Convert.ToInt32(loginInfo.PlazaID);
                    int projectID = Convert.ToInt32(loginInfo.ProjectID);

                    using (var dbContextTransaction = session.BeginTransaction())
                    {
                        // Project type 2 fans one vehicle out to many plazas, and type 1 saves a
                        // single row. Any other type writes nothing, commits an empty transaction
                        // and keeps the success message.
                        if (loginInfo.ProjectTypeID == 2) //HO
                        {
                            // All double-quote characters are removed from the plaza JSON before
                            // it is deserialized into the plaza list.
                            List<HoPlaza> obj = JsonConvert.DeserializeObject<List<HoPlaza>>(jsonDataPlaza.Replace("\"", ""));
                            // Starts one second before now because each insert adds a second
                            // first. Three new plazas at time T get AddedDate T, T+1s and T+2s, so
                            // rows from one request have distinct timestamps.
                            DateTime d = DateTime.Now.AddSeconds(-1);
                            foreach (HoPlaza add in obj)
                            {
                                // A duplicate is a row with the same vehicle number at the same
                                // target plaza. Such a plaza is skipped and the loop goes on to
                                // insert the others.
                                List<ExemptedVehicleList> plazalist = session.Query<ExemptedVehicleList>().Where(x => x.PlazaID == add.DPlazaID && x.VehicleNumber == newExemptedVehicleList.VehicleNumber).ToList();
                                if (plazalist.Count == 0)
                                {
                                    ExemptedVehicleList st = new ExemptedVehicleList();
                                    st = newExemptedVehicleList;
                                    int? id = null;
                                    // IDs are numbered per plaza. If plaza 5 holds IDs 1 to 7, the
                                    // new row gets 8. A plaza with no rows yields a null max and
                                    // starts at 1.
                                    id = session.Query<ExemptedVehicleList>().Where(x => x.PlazaID.Equals(add.DPlazaID)).Max(x => (int?)x.ID);
                                    st.ID = id == null ? 1 : Convert.ToInt32(id) + 1;
                                    st.IsApproved = isApproved;
                                    // When approval is required, the creating user and the current
                                    // time are stamped as approver and approval date.
                                    if (loginInfo.IsApprovalRequired == 1)
                                    {
                                        st.ApprovedBy = loginInfo.UserID;
                                        st.ApprovedDate = DateTime.Now;
                                    }
                                    d = d.AddSeconds(1);
                                    st.Active = add.Status;
                                    st.AddedDate = d;
                                    st.AddedBy = userID;
                                    st.PlazaID = add.DPlazaID;
                                    // CPlazaID keeps the plaza of the user who made the entry,
                                    // while PlazaID is the target plaza from the list.
                                    st.CPlazaID = plazaID;
                                    st.ProjectID = projectID;
                                    // Merge is followed by a DTSLTablesList call tagged
                                    // ExemptedVehicleListModify for the login plaza, and this call
                                    // is repeated after each insert.
                                    session.Merge(st);
                                    //Delete from linklist
                                    HomeController.DTSLTablesList(DTSLUpdate.ExemptedVehicleListModify, session, 0, loginInfo.PlazaID, null);
                                }
                                else
                                {
                                    if (plazalist[0].VehicleNumber == newExemptedVehicleList.VehicleNumber)
                                    {
                                        // The message is replaced, but the loop does not stop, so
                                        // later plazas can still be inserted in the same
                                        // transaction.
                                        message = "[{\"status\":\"\", \"Message\":\"Duplicate vehicle number.\"}]";

                                    }

                                }

                            }
                        }
                        else
                                if (loginInfo.ProjectTypeID == 1)
                        {
                            // For the single-plaza path, a duplicate is the same vehicle number
                            // anywhere in the table, not only at this plaza.
                            List<ExemptedVehicleList> regno = session.Query<ExemptedVehicleList>().Where(x => x.VehicleNumber == newExemptedVehicleList.VehicleNumber).ToList();
                            if (regno.Count == 0)
                            {
                                int? id = null;
                                // Unlike the multi-plaza path, the next ID is the maximum across
                                // all plazas plus one, so an empty table gives ID 1.
                                id = session.Query<ExemptedVehicleList>().Max(x => (int?)x.ID);
                                id = id == null ? 1 : Convert.ToInt32(id) + 1;
                                newExemptedVehicleList.ID = id.Value;
                                newExemptedVehicleList.IsApproved = isApproved;
                                if (loginInfo.IsApprovalRequired == 1)
                                {
                                    newExemptedVehicleList.ApprovedBy = loginInfo.UserID;
                                    newExemptedVehicleList.ApprovedDate = DateTime.Now;
                                }
                                newExemptedVehicleList.AddedDate = DateTime.Now;
                                newExemptedVehicleList.AddedBy = userID;
                                newExemptedVehicleList.PlazaID = plazaID;
                                // CPlazaID is 0 for rows created on this path, and PlazaID is the
                                // user's own plaza.
                                newExemptedVehicleList.CPlazaID = 0;
                                newExemptedVehicleList.ProjectID = projectID;
                                session.SaveOrUpdate(newExemptedVehicleList);


                                //Delete from linklist
                                HomeController.DTSLTablesList(DTSLUpdate.ExemptedVehicleListModify, session, 0, loginInfo.PlazaID, null);
                            }
                            else
                            {
                                if (regno[0].VehicleNumber == newExemptedVehicleList.VehicleNumber)
                                {
                                    message = "[{\"status\":\"\", \"Message\":\"Duplicate vehicle number.\"}]";
                                }
                            }
                        }
                        // The commit runs whether rows were inserted or only duplicates were
                        // found.
                        dbContextTransaction.Commit();
                    }
                    WriteLog(LogType.Create, PageName.ExemptedVehicleList, HttpContext.Session.GetString("UserInfo"), "");
                }
                catch (Exception e)
                {
                    // An exception skips the commit, so the transaction is disposed uncommitted
                    // and the generic alert replaces any earlier message.
                    message = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    WriteLog(LogType.CreateError, PageName.ExemptedVehicleList, HttpContext.Session.GetString("UserInfo"), e.Message);

                }
                finally
                {
                    session.Close();
                }
            }
            return message;
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, ExemptedVehicleList exemptedVehicleListData, string jsonDataPlaza, bool checkDupli)
        {
            // Success is reported even when no matching row is found, because only the duplicate
            // check and exceptions change this message.
            string message = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (!HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                        return "[{\"status\": \"noright\"}]";
                    int userID = Convert.ToInt32(loginInfo.UserID);
                    int plazaID = Convert.ToInt32(loginInfo.PlazaID);
                    int isapproved = Convert.ToInt32(loginInfo.IsApprovalRequired);
                    int projectID = loginInfo.ProjectID;

                    using (var dbContextTransaction = session.BeginTransaction())
                    {
                        bool isDuplicate = false;
                        // With checkDupli set, any row with the posted vehicle number blocks the
                        // update, including the row being edited. The client should therefore set
                        // it only when the number has changed.
                        if (checkDupli)
                        {
                            List<ExemptedVehicleList> regno = session.Query<ExemptedVehicleList>().Where(x => x.VehicleNumber == exemptedVehicleListData.VehicleNumber).ToList();
                            isDuplicate = regno.Count != 0;
                        }
                        if (!isDuplicate)
                        {
                            // The row is located by PlazaID and ProjectID from the posted data
                            // plus the id argument. A mismatch in either field means nothing is
                            // updated.
                            ExemptedVehicleList st = session.Query<ExemptedVehicleList>().Where(x => x.PlazaID == exemptedVehicleListData.PlazaID && x.ProjectID == exemptedVehicleListData.ProjectID && x.ID == id).FirstOrDefault();
                          
                            if (st != null)
                            {
                                st.IsAlways = exemptedVehicleListData.IsAlways;
                                st.VehicleDescription = exemptedVehicleListData.VehicleDescription;
                                st.ClassID = exemptedVehicleListData.ClassID;
                                st.ExemptionID = exemptedVehicleListData.ExemptionID;
                                st.VehicleNumber = exemptedVehicleListData.VehicleNumber;
                                st.FromDate = exemptedVehicleListData.FromDate;               
                                st.ToDate = exemptedVehicleListData.ToDate;
                                st.Active = exemptedVehicleListData.Active;
                                st.ModifyBy = userID;
                                st.ModifyDate = DateTime.Now;
                                // ProjectID is taken from the login and not from the posted data,
                                // so an edit can move the row to the user's project.
                                st.ProjectID = projectID;
                                session.SaveOrUpdate(st);
                                //Delete from linklist
                                HomeController.DTSLTablesList(DTSLUpdate.ExemptedVehicleListModify, session, 0, loginInfo.PlazaID, null);
                            }
                        }
                        else
                        {
                            message = "[{\"status\":\"\", \"Message\":\"Duplicate vehicle number.\"}]";
                        }
                        dbContextTransaction.Commit();
                    }
                    WriteLog(LogType.Update, PageName.ExemptedVehicleList, HttpContext.Session.GetString("UserInfo"), "");
                }
                catch (Exception e)
                {
                    message = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    WriteLog(LogType.UpdateError, PageName.ExemptedVehicleList, HttpContext.Session.GetString("UserInfo"), e.Message);

                }
                finally
                {
                    session.Close();
                }
            }
            return message;
        }


        /// <summary>
        /// operationType 1 creates and 2 edits. Any other value leaves the output as an empty
        /// string.
        /// </summary>
        [HttpPost]
        public string SaveUpdateExemptedVehicleList(int operationType, string jsonData, string jsonDataPlaza, bool checkDupli)
        {
            string output = string.Empty;
            try
            {
                var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                {
                    // The whole record comes from jsonData. For an edit, its ID field picks the
                    // row to update.
                    ExemptedVehicleList exemptedVehicleListData = JsonConvert.DeserializeObject<ExemptedVehicleList>(jsonData);
                    switch (operationType)
                    {
                        case 1:
                            output = Create(exemptedVehicleListData, jsonDataPlaza);
                            break;
                        case 2:
                            output = Edit(exemptedVehicleListData.ID, exemptedVehicleListData, jsonDataPlaza, checkDupli);
                            break;
                    }
                }
                else
                    output = "[{\"status\": \"noright\"}]";
            }
            catch (Exception e)
            {
                // Unlike the inner handlers, this message embeds the exception text. It is only
                // reached by failures outside Create and Edit, such as bad JSON, because those two
                // catch their own errors.
                output = "[{\"status\": \"warning\", \"Message\":\"Error  " + e.Message + "\"}]";
                WriteLog(LogType.CreateError, PageName.ExemptedVehicleList, HttpContext.Session.GetString("UserInfo"), e.Message);
            }
            return output;
        }

        /// <summary>
        /// Returns the serialized rows for a single plaza, or an empty string if the project type
        /// is neither toll nor console, or if an error occurs.
        /// </summary>
        [HttpPost]
        public string GetList(int plazaID = 0)
        {
            string returnValue = "";
            string query = string.Empty;

            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (loginInfo.ProjectTypeID == (int)ApplicationType.TOLL)
                    {
                        // The plaza ID is appended to the GetList SQL text, and the rows are
                        // mapped to ShowExemptedVehicleList under the alias "st".
                        var list = session.CreateSQLQuery(SqlQueries.GetList + loginInfo.PlazaID.ToString())
                            .AddEntity("st", typeof(ShowExemptedVehicleList)).List();
                        returnValue = JsonConvert.SerializeObject(list);
                        // Dates at midnight serialize with a "T00:00:00" time part. Removing it
                        // leaves only the date portion in the JSON.
                        returnValue = returnValue.Replace("T00:00:00", "");
                    }
                    else if (loginInfo.ProjectTypeID == (int)ApplicationType.HOConsole)
                    {
                        // With no plaza given, a console user sees the plaza returned first by the
                        // GetUserPlaza query.
                        if (plazaID == 0)
                        {
                            query = SqlQueries.GetUserPlaza + loginInfo.UserID.ToString();
                            var tp = session.CreateSQLQuery(query).List();
                            if (tp.Count > 0)
                            {
                                // Each raw row is an object array, and its first column holds the
                                // plaza ID. If the query returns no rows, plazaID stays 0 and that
                                // value is sent to GetList.
                                plazaID = Convert.ToInt32(((object[])tp[0])[0]);
                            }
                        }

                        var list = session.CreateSQLQuery(SqlQueries.GetList + plazaID.ToString())
                            .AddEntity("st", typeof(ShowExemptedVehicleList)).List();

                        returnValue = JsonConvert.SerializeObject(list);
                        returnValue = returnValue.Replace("T00:00:00", "");
                    }
                }
                catch (Exception e)
                {
                    WriteLog(LogType.FetchError, PageName.ExemptedVehicleList, HttpContext.Session.GetString("UserInfo"), e.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return returnValue.ToString();
        }

        /// <summary>
        /// Deactivates the row instead of removing it. Active is set to 0 and the modifier fields
        /// are stamped.
        /// </summary>
        [HttpPost]
        public string Delete(int plazaId, int id)
        {
            using (var session = NHibernateHelper.OpenSession())
            {
                string output = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        int userID = Convert.ToInt32(loginInfo.UserID);
                        // The row is identified by the plaza and ID pair, matching the per-plaza
                        // numbering that Create uses for console entries.
                        ExemptedVehicleList st = session.Query<ExemptedVehicleList>().Where(x => x.PlazaID == plazaId && x.ID == id).FirstOrDefault();
                        st.Active = 0;
                        st.ModifyBy = userID;

                        st.ModifyDate = DateTime.Now;
                        using (var dbContextTransaction = session.BeginTransaction())
                        {
                            // Save is called on the entity loaded by this same session, and the
                            // change is committed before the DTSLTablesList call that follows.
                            session.Save(st);
                            dbContextTransaction.Commit();
                            //Delete from linklist
                            HomeController.DTSLTablesList(DTSLUpdate.ExemptedVehicleListModify, session, 0, loginInfo.PlazaID, null);
                            // The success text is replaced by the shared CommonMessage.DeleteSatus
                            // value once the commit has succeeded.
                            output = CommonMessage.DeleteSatus;
                        }
                        WriteLog(LogType.Delete, PageName.ExemptedVehicleList, HttpContext.Session.GetString("UserInfo"), "");
                    }
                    else
                        output = "[{\"status\": \"noright\"}]";
                }
                catch (Exception e)
                {
                    // This text is returned if the lookup, the save or the commit throws.
                    output = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    WriteLog(LogType.DeleteError, PageName.ExemptedVehicleList, HttpContext.Session.GetString("UserInfo"), e.Message);
                }
                finally
                {
                    session.Close();
                }
                return output;
            }
        }
    }
}
