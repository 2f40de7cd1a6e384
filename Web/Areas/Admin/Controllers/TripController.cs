/*
 * Handles the admin pages for trip records: listing them, creating them, editing them and
 * soft-deleting them, all through NHibernate sessions. Each write action first checks the
 * PageWrite right on the LoginInfo object kept in the HTTP session. Each write action returns a
 * status string the client parses as a JSON array. SaveUpdateTrip is one entry point that
 * deserializes posted JSON and sends it to Create or Edit. Create and Edit reject a TotalTrips
 * value that already exists. Create always checks for this, while Edit checks only when asked.
 * Saving a trip with Active set to 1 first clears Active on every row of MTrips, so at most one
 * trip stays active after each such save.
 */
using System.Linq;
using System.Linq.Expressions;
using Microsoft.AspNetCore;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Http;
using System.IO;
using System.Net.Http;
using System;
using System.Net.Http.Headers;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary;
using System.Collections.Generic;
using Newtonsoft.Json;
using RalleLor.TMS.Web.Controllers;
using NHibernate;
using NHibernate.Transform;
using ISession = NHibernate.ISession;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    /// <summary>
    /// Each action opens and closes its own NHibernate session, so no data is shared between
    /// requests except the LoginInfo and UserInfo entries in the HTTP session.
    /// </summary>
    public class TripController : Controller
    {
        public IActionResult Index()
        {
            // The login object is read from the session, passed to OpenPage with the request path,
            // then written back so the session keeps the state OpenPage left it in.
            LoginInfo objlogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult returnValue = new HelperController().OpenPage(View(), objlogininfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", objlogininfo);
            return returnValue;
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Create(Trip newTrip)
        {
            // Without the PageWrite right the method returns at once, before any session is opened
            // or any data is changed.
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return @"[{""status"": ""noright""}]";
            }
            // This default is replaced on both the save path and the duplicate path, so it only
            // reaches the caller if neither branch assigns result.
            string result = @"[{""status"": ""success"", ""Message"":""Saved successfully.""}]";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    List<Trip> lstFilteredData = new List<Trip>();
                    // The duplicate check compares TotalTrips against every stored trip, including
                    // inactive ones, so a value used by a soft-deleted trip also counts as a
                    // duplicate.
                    lstFilteredData = session.Query<Trip>()
                                   .Where(x => x.TotalTrips == newTrip.TotalTrips).ToList();

                    if (lstFilteredData.Count == 0)
                    {
                        // Every row in MTrips is set inactive before the new trip is saved, which
                        // leaves the new trip as the only active one. This update runs before the
                        // transaction below is opened.
                        if (newTrip.Active == 1)
                        {
                            System.Collections.IList TripGrp = session.CreateSQLQuery(
                                                String.Format(" Update MTrips set Active=0 ")
                                                ).List();
                        }

                        LoginInfo objlogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        // IsApprovalRequired is copied as-is into IsApproved. When it equals 1,
                        // the current user is also recorded as approver with the current time.
                        int HasApprove = Convert.ToInt32(objlogininfo.IsApprovalRequired);
                        int sessionUserID = Convert.ToInt32(objlogininfo.UserID);

                        using (var transaction = session.BeginTransaction())
                        {
                            // IDs are assigned here as the current maximum plus one, not by the
                            // database. For example, a maximum of 7 gives an ID of 8. On an empty
                            // table Max returns null; Convert.ToInt32 of that null gives 0, so the
                            // new ID is 1.
                            int? maxID = session.Query<Trip>().Max(x => (int?)x.ID);
                            newTrip.ID = maxID == 0 ? 1 : Convert.ToInt32(maxID) + 1;
                            newTrip.IsApproved = HasApprove;
                            if (objlogininfo.IsApprovalRequired == 1)
                            {
                                newTrip.ApprovedBy = objlogininfo.UserID;
                                newTrip.ApprovedDate = DateTime.Now;
                            }
                            newTrip.AddedDate = DateTime.Now;
                            newTrip.AddedBy = sessionUserID;

                            session.SaveOrUpdate(newTrip);
                            transaction.Commit();
                        }

                        result = CommonMessage.SaveMessage;
                    }
                    else
                    {
                        result = CommonMessage.DuplicateMessage;
                    }
                    // The New log entry is written on both the save path and the duplicate path,
                    // but not when an exception occurs.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.New, "Trip", HttpContext.Session.GetString("UserInfo"), "");
                }
                catch (Exception ex)
                {
                    // Any failure, including a missing LoginInfo or a failed commit, is reported
                    // to the client with one generic alert, and the exception text goes only to
                    // the log.
                    result = @"[{""status"": ""alert"", ""Message"":""Error occur while processing.""}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Trip", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return result;

        }


        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, Trip tripData, bool checkDupli)
        {
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return @"[{""status"": ""noright""}]";
            }
            string result = @"[{""status"": ""success"", ""Message"":""Updated successfully.""}]";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo objlogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int sessionUserID = Convert.ToInt32(objlogininfo.UserID);
                    // When checkDupli is false the TotalTrips check is skipped and the posted
                    // values are written directly.
                    if (!checkDupli)
                    {
                        if (tripData.Active == 1)
                        {
                            // As in Create, all trips are deactivated first whenever the edited
                            // trip is to be active, so the edited row ends up as the only active
                            // one.
                            System.Collections.IList TripGrp = session.CreateSQLQuery(
                                                String.Format(" Update MTrips set Active=0 ")
                                                ).List();
                        }
                        // Get returns the stored entity, and only TotalTrips, Active and the
                        // modify fields are copied onto it from the posted data. If no trip has
                        // this id, the next line throws and the catch returns the Not Update
                        // alert.
                        Trip objTrip = session.Get<Trip>(id);
                        objTrip.TotalTrips = tripData.TotalTrips;
                        objTrip.Active = tripData.Active;
                        objTrip.ModifyBy = Convert.ToInt32(sessionUserID);
                        objTrip.ModifyDate = DateTime.Now;
                        using (var transaction = session.BeginTransaction())
                        {
                            session.Save(objTrip);
                            transaction.Commit();
                            result = CommonMessage.UpdateMessage;
                        }
                    }
                    else
                    {
                        List<Trip> lstFilteredData = new List<Trip>();
                        // The query does not exclude the trip being edited. If the posted
                        // TotalTrips is unchanged, the row matches itself and the result is
                        // DuplicateMessage, so nothing is saved.
                        lstFilteredData = session.Query<Trip>()
                                   .Where(x => x.TotalTrips == tripData.TotalTrips).ToList();

                        if (lstFilteredData.Count == 0)
                        {
                            if (tripData.Active == 1)
                            {
                                System.Collections.IList TripGrp = session.CreateSQLQuery(
                                                    String.Format(" Update MTrips set Active=0 ")
                                                    ).List();
                            }
                            Trip objTrip = session.Get<Trip>(id);
                            objTrip.TotalTrips = tripData.TotalTrips; objTrip.Active = tripData.Active;
                            objTrip.ModifyBy = Convert.ToInt32(sessionUserID);
                            objTrip.ModifyDate = DateTime.Now;

                            using (var transaction = session.BeginTransaction())
                            {
                                session.Save(objTrip);
                                transaction.Commit();
                            }
                            result = CommonMessage.UpdateMessage;
                        }
                        else
                        {
                            result = CommonMessage.DuplicateMessage;
                        }
                    }

                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Update, "Trip", HttpContext.Session.GetString("UserInfo"), "");
                }
                catch (Exception ex)
                {
                    result = @"[{""status"": ""alert"", ""Message"":""Not Update.""}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.UpdateError, "Trip", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Routes a JSON-encoded trip to Create when operationType is 1, or to Edit when it is 2.
        /// Any other value returns an empty string.
        /// </summary>
        [HttpPost]
        public string SaveUpdateTrip(int operationType, string jsonData, bool checkDupli)
        {
            string result = string.Empty;
            try
            {
                LoginInfo objlogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                // The right is checked here and again inside Create and Edit. If it is missing
                // here, neither of them is called.
                if (HelperController.HasRight(objlogininfo, HelperController.RightType.PageWrite))
                {
                    // A deserialization failure is caught below, and the exception message is
                    // embedded in the returned warning string.
                    Trip datatoSave = JsonConvert.DeserializeObject<Trip>(jsonData);
                    switch (operationType)
                    {
                        case 1:
                            result = Create(datatoSave);
                            break;
                        case 2:
                            // For edits the target row comes from the ID inside the posted JSON,
                            // since this action has no separate id parameter.
                            result = Edit(datatoSave.ID, datatoSave, checkDupli);
                            break;
                    }
                }
                else
                {
                    result = @"[{""status"": ""noright""}]";
                }
            }
            catch (Exception ex)
            {
                result = @"[{""status"": ""warning"", ""Message"":""Error  " + ex.Message + @"""}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Trip", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            return result;
        }


        /// <summary>
        /// Returns every trip, active or not, serialized as a JSON array. This action has no right
        /// check.
        /// </summary>
        [HttpPost]
        public string GetList()
        {
            string jsonData = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    List<Trip> lstTrip = session.Query<Trip>().ToList();
                    jsonData = JsonConvert.SerializeObject(lstTrip);
                }
                catch (Exception ex)
                {
                    // On a query failure the error is only logged and the caller receives the
                    // empty string set above, not a status object.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Query, "Trip", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return jsonData;
        }

        /// <summary>
        /// Deleting is a soft delete: the row stays in the table with Active set to 0 and the
        /// modify fields updated.
        /// </summary>
        [HttpPost]
        public string Delete(int id)
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                string result = @"[{""status"": ""success"", ""Message"":""Record deleted. ""}]";
                try
                {
                    LoginInfo objlogininfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    if (HelperController.HasRight(objlogininfo, HelperController.RightType.PageWrite))
                    {
                        int sessionUserID = Convert.ToInt32(objlogininfo.UserID);
                        // If no trip has this id, setting Active throws, and the catch returns the
                        // No delete alert.
                        Trip objTrip = session.Get<Trip>(id);
                        objTrip.Active = 0;
                        objTrip.ModifyBy = Convert.ToInt32(sessionUserID);
                        objTrip.ModifyDate = DateTime.Now;
                        using (var transaction = session.BeginTransaction())
                        {
                            session.Save(objTrip);
                            transaction.Commit();
                            result = CommonMessage.DeleteSatus;
                        }
                        // The Delete log entry is written only after a successful commit. A
                        // missing right returns noright with no log entry.
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "Trip", HttpContext.Session.GetString("UserInfo"), "");
                    }
                    else
                        result = @"[{""status"": ""noright""}]";
                }


                catch (Exception ex)
                {
                    result = @"[{""status"": ""alert"", ""Message"":""No delete. ""}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DeleteError, "Trip", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
                // The result is returned inside the using block, after the finally block has
                // closed the session.
                return result;
            }
        }

    }
}
