/*
 * Admin endpoints for SMS-notification settings that are tied to users and plazas; each returns a
 * JSON status string or a JSON list. Every action reads the LoginInfo object from the session and
 * uses its project type, plaza, project and user IDs. Writes go through SaveUpdateUserSms, which
 * checks the page-write right and sends the posted JSON to Create or Edit. Each data action opens
 * its own NHibernate session and closes it in a finally block. GetList runs raw SQL and returns
 * the rows as JSON, and Delete only marks a row inactive.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Http;
using System;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using NHibernate.Linq;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Areas.Admin.Controllers;
using RalleLor.TMS.Web.Controllers;
namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    public class UserSmsController : Controller
    {
        public IActionResult Index()
        {
            // The session key "LoginInfo" is shared with every other action here; a missing entry
            // gives null, which HelperController then receives.
            LoginInfo loginfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult result = new HelperController().OpenPage(View(), loginfo, Request.Path.ToString());
            // The object is stored back under the same key, so any change OpenPage makes to it is
            // kept for later requests.
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginfo);
            return result;
        }
        [HttpPost]
        public string Create(UserSms newUserSms, string jsonDataPlaza)
        {
            string result = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (!HelperController.HasRight(loginfo, HelperController.RightType.PageWrite))
                    {
                        return "[{\"status\": \"noright\"}]";
                    }
                    // IsApproved is copied straight from the approval flag, so the approval state
                    // of the new row follows the login's setting.
                    int IsApproved = Convert.ToInt32(loginfo.IsApprovalRequired);
                    int UserID = Convert.ToInt32(loginfo.UserID);
                    int CPID = Convert.ToInt32(loginfo.PlazaID);
                    int ProjectID = loginfo.ProjectID;
                    using (var transaction = session.BeginTransaction())
                    {
                        if (loginfo.ProjectTypeID == 2)
                        {
                            // Every double-quote character is removed from the plaza JSON before
                            // it is deserialized into the list of target plazas.
                            List<HoPlaza> LiPlaza = Newtonsoft.Json.JsonConvert.DeserializeObject<List<HoPlaza>>(jsonDataPlaza.Replace("\"", ""));
                            // The time starts one second in the past and moves forward one second
                            // before each insert. With three plazas the rows get Now, Now+1s and
                            // Now+2s, so each AddedDate in the batch is different.
                            DateTime dt = DateTime.Now.AddSeconds(-1);
                            foreach (HoPlaza add in LiPlaza)
                            {
                                // A row counts as a duplicate only when the same user already has
                                // a row for this particular plaza.
                                List<UserSms> lobj = session.Query<UserSms>().Where(x => x.PlazaID == add.DPlazaID && x.UserInfoID == newUserSms.UserInfoID).ToList();
                                if (lobj.Count == 0)
                                {
                                    UserSms _newUserSms = new UserSms();
                                    // _newUserSms now refers to the posted object itself, so each
                                    // plaza's values overwrite that single instance before Merge
                                    // copies its state into the session.
                                    _newUserSms = newUserSms;
                                    // IDs are numbered per plaza: the next ID is one more than the
                                    // highest ID in that plaza, or 1 when the plaza has none. If
                                    // plaza 5 already holds IDs up to 12, the new row gets 13.
                                    _newUserSms.ID = (session.Query<UserSms>().Where(x => x.PlazaID.Equals(add.DPlazaID)).Max(x => (int?)x.ID) == null) ? 1 : Convert.ToInt32(session.Query<UserSms>().Where(x => x.PlazaID.Equals(add.DPlazaID)).Max(x => (int?)x.ID)) + 1;
                                    _newUserSms.IsApproved = IsApproved;
                                    // When approval is required, the user who creates the row is
                                    // recorded as its approver at once.
                                    if (loginfo.IsApprovalRequired == 1)
                                    {
                                        _newUserSms.ApprovedBy = loginfo.UserID;
                                        _newUserSms.ApprovedDate = DateTime.Now;
                                    }
                                    dt = dt.AddSeconds(1);
                                    _newUserSms.Active = add.Status;
                                    _newUserSms.AddedDate = dt;
                                    _newUserSms.AddedBy = UserID;
                                    _newUserSms.PlazaID = add.DPlazaID;
                                    _newUserSms.CPlazaID = CPID;
                                    _newUserSms.ProjectID = ProjectID;
                                    // MTTTID is always set to 7 for rows created here.
                                    _newUserSms.MTTTID = 7;
                                    session.Merge(_newUserSms);
                                }
                                else
                                {
                                    // The loop goes on after a duplicate, so the other plazas are
                                    // still inserted and committed. The result reports a duplicate
                                    // if any one plaza had one.
                                    result = CommonMessage.DuplicateMessage;
                                }
                            }
                        }
                        else if (loginfo.ProjectTypeID == 1)
                        {
                            // For this project type the duplicate check looks at the user in every
                            // plaza, not just the session plaza.
                            List<UserSms> lobj = session.Query<UserSms>().Where(x => x.UserInfoID == newUserSms.UserInfoID).ToList();
                            if (lobj.Count == 0)
                            {
                                newUserSms.ID = (session.Query<UserSms>().Max(x => (int?)x.ID) == 0) ? 1 : Convert.ToInt32(session.Query<UserSms>().Max(x => (int?)x.ID)) + 1;
                                newUserSms.IsApproved = IsApproved;
                                if (loginfo.IsApprovalRequired == 1)
                                {
                                    newUserSms.ApprovedBy = loginfo.UserID;
                                    newUserSms.ApprovedDate = DateTime.Now;
                                }
                                newUserSms.AddedDate = DateTime.Now;
                                newUserSms.AddedBy = UserID;
                                // For this project type the row belongs to the login's plaza, and
                                // CPlazaID is set to 0.
                                newUserSms.PlazaID = CPID;
                                newUserSms.CPlazaID = 0;
                                newUserSms.ProjectID = ProjectID;
                                newUserSms.MTTTID = 7;
                                session.SaveOrUpdate(newUserSms);
                            }
                            else
                            {
                                result = CommonMessage.DuplicateMessage;
                            }
                        };
                        // The commit runs whether or not a duplicate was found. For a project type
                        // other than 1 or 2 nothing is saved, but the success message is still
                        // returned.
                        transaction.Commit();
                    }
                    // The log entry is written only when no exception occurred before this point.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.New, "User Sms", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    // Any exception, including a failed commit, replaces the result with a generic
                    // alert, and the exception message goes only to the log.
                    result = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "User Sms", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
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
        public string Edit(UserSms userSmsData, string jsonDataPlaza, bool checkDupli)
        {
            string result = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (!HelperController.HasRight(loginfo, HelperController.RightType.PageWrite))
                    {
                        return "[{\"status\": \"noright\"}]";
                    }
                    int UserID = Convert.ToInt32(loginfo.UserID); ;
                    int CPID = Convert.ToInt32(loginfo.PlazaID);
                    int IsApproved = Convert.ToInt32(loginfo.IsApprovalRequired);
                    int ProjectID = loginfo.ProjectID;
                    using (var transaction = session.BeginTransaction())
                    {
                        bool isDuplicate = false;
                        // When checkDupli is true, any row for the same user blocks the update,
                        // including the row being edited. The caller therefore passes false when
                        // the user is unchanged.
                        if (checkDupli)
                        {
                            List<UserSms> obj = session.Query<UserSms>().Where(x => x.UserInfoID == userSmsData.UserInfoID).ToList();
                            isDuplicate = obj.Count > 0 ? true : false;
                        }

                        if (isDuplicate == false)
                        {
                            // The row is found by the posted PlazaID, ProjectID and ID together.
                            // If none matches, nothing changes and the success message is still
                            // returned.
                            UserSms userSms = session.Query<UserSms>().Where(x => x.PlazaID == userSmsData.PlazaID && x.ProjectID == userSmsData.ProjectID && x.ID == userSmsData.ID).FirstOrDefault();
                            if (userSms != null)
                            {
                                userSms.UserInfoID = userSmsData.UserInfoID;
                                userSms.UserRoleID = userSmsData.UserRoleID;
                                userSms.MTTTypeId = userSmsData.MTTTypeId;
                                userSms.IsShiftWise = userSmsData.IsShiftWise;
                                userSms.ShiftID = userSmsData.ShiftID;
                                userSms.FromDateTime = userSmsData.FromDateTime;
                                userSms.ToDateTime = userSmsData.ToDateTime;
                                userSms.IsAlways = userSmsData.IsAlways;
                                userSms.SMSSendTime = userSmsData.SMSSendTime;
                                userSms.Active = userSmsData.Active;
                                userSms.ModifyBy = UserID;
                                userSms.ModifyDate = DateTime.Now;
                                // ProjectID is taken from the login, not from the posted data.
                                userSms.ProjectID = ProjectID;
                                session.SaveOrUpdate(userSms);
                            }
                        }
                        else
                        {
                            result = CommonMessage.DuplicateMessage;
                        }

                        transaction.Commit();
                    }
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Edit, "User Sms", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    // The alert replaces the success text that was set at the start of the method,
                    // even when the failure happens after the update was committed.
                    result = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ErrorOnEdit, "User Sms", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return result;
        }
        [HttpPost]
        public string SaveUpdateUserSms(int operationType, string jsonData, string jsonDataPlaza, bool checkDupli)
        {
            string result = string.Empty;
            try
            {
                LoginInfo loginfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                // The right is checked here and again inside Create and Edit, because those
                // methods can also be called directly.
                if (HelperController.HasRight(loginfo, HelperController.RightType.PageWrite))
                {
                    UserSms obj = JsonConvert.DeserializeObject<UserSms>(jsonData);
                    // An operationType that is neither Save nor Update matches no case and leaves
                    // the result as an empty string.
                    switch (operationType)
                    {
                        case (int)Enumerations.OperationType.Save:
                            result = Create(obj, jsonDataPlaza);
                            break;

                        case (int)Enumerations.OperationType.Update:
                            result = Edit(obj, jsonDataPlaza, checkDupli);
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
                // The exception message is placed inside the returned JSON text here, unlike
                // Create and Edit, which return a fixed message.
                result = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "User Sms", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return result;
        }
        [HttpPost]
        public string GetList(int plazaID = 0)
        {
            string result = "";
            string query = string.Empty;
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {

                    LoginInfo loginfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // The project type decides which plaza is queried: type 1 uses the login's
                    // plaza, and type 2 uses the plazaID argument. For any other type, or on an
                    // exception, the method returns an empty string.
                    if (loginfo.ProjectTypeID == 1)
                    {
                        // The SQL text ends with the plaza ID appended, and each row is mapped to
                        // a ShowUserSms entity under the alias st.
                        var all = session.CreateSQLQuery("select st.UserInfoID,st.UserRoleID,st.MTTTypeId,st.IsShiftWise,st.ShiftID,st.FromDateTime,st.ToDateTime,st.IsAlways,st.SMSSendTime,st.Active,st.AddedBy,st.AddedDate,st.ModifyBy,st.ModifyDate,st.ApprovedBy,st.ApprovedDate,st.IsApproved,st.ID,st.PlazaID,st.CPlazaID,st.MTTTID,st.ProjectID" + loginfo.PlazaID.ToString()).AddEntity("st", typeof(ShowUserSms)).List<ShowUserSms>();
                        result = Newtonsoft.Json.JsonConvert.SerializeObject(all);

                        // Removing the midnight time suffix makes midnight dates read as plain
                        // dates. For example, a value ending in T00:00:00 keeps only its date, and
                        // other times stay as they are.
                        result = result.Replace("T00:00:00", "");
                    }
                    else if (loginfo.ProjectTypeID == 2)
                    {
                        // With no plaza given, the first DPlazaID returned for the user's ID is
                        // used. If that query returns no rows, plazaID stays 0.
                        if (plazaID == 0)
                        {
                            query = "SELECT DPlazaID from " + loginfo.UserID.ToString();
                            var li = session.CreateSQLQuery(query).List();
                            if (li.Count > 0)
                                plazaID = Convert.ToInt32(li[0]);
                        }
                        var all = session.CreateSQLQuery("select st.UserInfoID,st.UserRoleID,st.MTTTypeId,st.IsShiftWise,st.ShiftID,st.FromDateTime,st.ToDateTime,st.IsAlways,st.SMSSendTime,st.Active,st.AddedBy,st.AddedDate,st.ModifyBy,st.ModifyDate,st.ApprovedBy,st.ApprovedDate,st.IsApproved,st.ID,st.PlazaID,st.CPlazaID,st.MTTTID,st.ProjectID" + plazaID.ToString()).AddEntity("st", typeof(ShowUserSms)).List<ShowUserSms>();
                        result = Newtonsoft.Json.JsonConvert.SerializeObject(all);

                        result = result.Replace("T00:00:00", "");
                    }

                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ErrorForView, "User Sms", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return result;
        }
        [HttpPost]
        public string Delete(int plazaId, int id)
        {
            using (var session = NHibernateHelper.OpenSession())
            {
                string result = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo loginfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(loginfo, HelperController.RightType.PageWrite))
                    {
                        int UserID = Convert.ToInt32(loginfo.UserID);
                        // Delete is a soft delete: the matching row is kept and marked inactive.
                        // The lookup uses both the plaza ID and the ID, because IDs are numbered
                        // per plaza.
                        UserSms userSms = session.Query<UserSms>().Where(x => x.PlazaID == plazaId && x.ID == id).FirstOrDefault();
                        userSms.Active = 0;
                        userSms.ModifyBy = UserID;
                        userSms.ModifyDate = DateTime.Now;

                        using (var transaction = session.BeginTransaction())
                        {
                            // Save runs inside the transaction so that the changes to Active and
                            // ModifyBy/ModifyDate are committed together.
                            session.Save(userSms);
                            transaction.Commit();
                            // The shared delete message replaces the default text only after the
                            // commit succeeds.
                            result = CommonMessage.DeleteSatus;
                        }
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "User Sms", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                    else
                    {
                        result = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    // An exception at any step, including the lookup, gives this alert and a log
                    // entry of the ErrorOnDelete type.
                    result = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ErrorOnDelete, "User Sms", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
                return result;
            }
        }

    }
}
