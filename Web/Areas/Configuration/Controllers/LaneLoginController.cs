/*
 * Manages lane login records, keyed by the pair LaneOptTypeID and ID, through NHibernate sessions,
 * and answers every write with a JSON status string. SaveUpdateLaneLogin deserializes the posted
 * record and passes it to Create or Edit, which can also be posted to directly. Create, Edit and
 * Delete each read LoginInfo from the session and check the PageWrite right. After each commit
 * they call HomeController.DTSLTablesList with the same session and the user's PlazaID. Delete
 * only deactivates a record, and GetList returns every row as JSON.
 */
#region Reference
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.Configuration.Models;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
#endregion Reference
namespace RalleLor.TMS.Web.Areas.Configuration.Controllers
{
    public class LaneLoginController : Controller
    {
        #region Index
        /// <summary>
        /// return index view
        /// </summary>
        /// <returns></returns>
        public IActionResult Index()
        {
            // LoginInfo lives in the ASP.NET session as JSON. A missing entry yields whatever
            // GetObjectFromJson gives for an absent key, and OpenPage receives that value.
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult result = (new HelperController()).OpenPage(View(), loginInfo, Request.Path.ToString());
            // The object passed to OpenPage is written back to the session, so any change OpenPage
            // made to it is kept for later requests.
            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return result;
        }
        #endregion Index
        #region SaveUpdateLaneLogin
        /// <summary>
        /// action for add, edit
        /// </summary>
        /// <param name="operationType">1: add, 2: update</param>
        /// <param name="jsonData">object data</param>
        /// <returns>Result: String</returns>
        [HttpPost]
        public string SaveUpdateLaneLogin(int operationType, string jsonData, bool checkDupli)
        {
            // Stays empty when operationType matches neither Create nor Edit, so the caller gets
            // an empty string in that case.
            var result = string.Empty;
            try
            {
                LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                // The right is checked here and again inside Create and Edit, because those two
                // are also public actions that can be posted to directly.
                if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                {
                    // For an edit, the key comes from the deserialized object (ID and
                    // LaneOptTypeID), not from a separate id parameter.
                    LaneLogin objNewRecord = JsonConvert.DeserializeObject<LaneLogin>(jsonData);
                    switch (operationType)
                    {
                        case (int)CommonLibrary.CommonLibrary.OperationType.Create:
                            result = Create(objNewRecord);
                            break;
                        case (int)CommonLibrary.CommonLibrary.OperationType.Edit:
                            // This is a plain method call, not a routed request, so attribute
                            // filters on Edit such as ValidateAntiForgeryToken do not run on this
                            // path.
                            result = Edit(objNewRecord.ID, objNewRecord, checkDupli);
                            break;
                        default:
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
                // Exceptions here come mostly from deserialization or the switch itself, because
                // Create and Edit catch their own errors and return alert strings.
                result = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.AddFailed, "Lane Login Mode", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return result;
        }
        #endregion SaveUpdateLaneLogin
        #region Create
        /// <summary>
        /// Add data
        /// </summary>
        /// <param name="newLaneLogin">Object of details which we want to add or update</param>
        /// <returns>Saved ,Update, Not save message</returns>
        [HttpPost]
        public string Create(LaneLogin newLaneLogin)
        {
            // This default message is overwritten on every path that returns normally, by either
            // CommonMessage.SaveMessage or CommonMessage.DuplicateMessage.
            string result = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            using (var session = RalleLor.TMS.CommonLibrary.Admin.Models.NHibernateHelper.OpenSession())
            {
                try
                {
                    // A duplicate means the same LaneOptTypeID with the same Description. The same
                    // Description under a different LaneOptTypeID is allowed.
                    List<LaneLogin> chk = session.Query<LaneLogin>().Where(x => x.LaneOptTypeID == newLaneLogin.LaneOptTypeID && x.Description == newLaneLogin.Description).ToList();
                    if (chk.Count == 0)
                    {
                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        // IsApproved copies the user's IsApprovalRequired flag, so a flag of 1
                        // stores the record as already approved.
                        int IsApprovedValue = Convert.ToInt32(loginInfo.IsApprovalRequired);
                        using (var transaction = session.BeginTransaction())
                        {
                            // IDs are numbered separately for each LaneOptTypeID as the current
                            // maximum plus one. For example, existing IDs 1, 2 and 5 under type 3
                            // give 6, and a type with no rows starts at 1. The nullable cast lets
                            // Max return null on an empty set instead of throwing.
                            int autoID = session.Query<LaneLogin>().Where(x => x.LaneOptTypeID.Equals(newLaneLogin.LaneOptTypeID)).Max(x => (int?)x.ID) == null ? 1 : Convert.ToInt32(session.Query<LaneLogin>().Where(x => x.LaneOptTypeID.Equals(newLaneLogin.LaneOptTypeID)).Max(x => (int?)x.ID)) + 1;
                            newLaneLogin.ID = autoID;
                            newLaneLogin.IsApproved = IsApprovedValue;
                            // Only in the approval-required case is the creating user stamped as
                            // approver. Otherwise ApprovedBy and ApprovedDate keep their
                            // deserialized values.
                            if (loginInfo.IsApprovalRequired == 1)
                            {
                                newLaneLogin.ApprovedBy = loginInfo.UserID;
                                newLaneLogin.ApprovedDate = DateTime.Now;
                            }
                            newLaneLogin.AddedDate = DateTime.Now;
                            newLaneLogin.AddedBy = loginInfo.UserID;
                            session.SaveOrUpdate(newLaneLogin);
                            transaction.Commit();
                            // This runs after the commit, so it sees the new row. An exception
                            // here still lands in the catch below, and the reply becomes an alert
                            // even though the row is already saved.
                            HomeController.DTSLTablesList((int)HomeController.DTSLTablesName.LaneLogins, session, 0, loginInfo.PlazaID);
                        }
                        result = CommonMessage.SaveMessage;
                    }
                    else
                    {
                        result = CommonMessage.DuplicateMessage;
                    }
                    // The Add log entry is written for both the saved and the duplicate outcome.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Add, "Lane Login Mode", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    result = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.AddFailed, "Lane Login Mode", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally { session.Close(); }
            }
            return result;
        }
        #endregion Create
        #region Edit
        /// <summary>
        /// Update data
        /// </summary>
        /// <param name="id"> Primary Key</param>
        /// <param name="laneLoginData"> Object of details which we want to add or update</param>
        /// <returns>Saved ,Update, Not save message</returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, LaneLogin laneLoginData, bool checkDupli)
        {
            // This default message is overwritten on every path that returns normally, by either
            // UpdateMessage or DuplicateMessage.
            string result = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            using (var session = CommonLibrary.Admin.Models.NHibernateHelper.OpenSession())
            {
                try
                {
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // The user ID is converted to int once here and then stamped as ModifyBy on
                    // whichever branch runs.
                    int userID = Convert.ToInt32(loginInfo.UserID);
                    // With checkDupli false, the record is updated without any uniqueness check on
                    // Description.
                    if (!checkDupli)
                    {
                        // If no row matches the key pair, FirstOrDefault returns null. The next
                        // line then throws, and the catch replies "Not Update."
                        var existRecord = session.Query<LaneLogin>().Where(x => x.LaneOptTypeID == laneLoginData.LaneOptTypeID && x.ID == laneLoginData.ID).FirstOrDefault();
                        // Only these fields and the modify stamps are copied. Added and approval
                        // fields on the stored row stay as they were.
                        existRecord.LaneOptTypeID = laneLoginData.LaneOptTypeID;
                        existRecord.LaneOperationType = laneLoginData.LaneOperationType;
                        existRecord.Description = laneLoginData.Description;
                        existRecord.ShortDescription = laneLoginData.ShortDescription;
                        existRecord.Active = laneLoginData.Active;
                        existRecord.ModifyBy = userID;
                        existRecord.ModifyDate = DateTime.Now;
                        using (var transaction = session.BeginTransaction())
                        {
                            session.Save(existRecord);
                            transaction.Commit();
                            HomeController.DTSLTablesList((int)HomeController.DTSLTablesName.LaneLogins, session, 0, loginInfo.PlazaID);
                            result = CommonMessage.UpdateMessage;
                        }
                    }
                    else
                    {
                        // This check compares Description across all rows of every LaneOptTypeID,
                        // and it also matches the edited record itself. So, with checkDupli true,
                        // keeping the current description returns DuplicateMessage.
                        List<LaneLogin> chk = session.Query<LaneLogin>().Where(x => x.Description == laneLoginData.Description).ToList();
                        if (chk.Count == 0)
                        {
                            // Same lookup and field copy as the unchecked branch. It is reached
                            // only when no row at all holds the new Description.
                            var existRecord = session.Query<LaneLogin>().Where(x => x.LaneOptTypeID == laneLoginData.LaneOptTypeID && x.ID == laneLoginData.ID).FirstOrDefault();
                            existRecord.LaneOptTypeID = laneLoginData.LaneOptTypeID;
                            existRecord.LaneOperationType = laneLoginData.LaneOperationType;
                            existRecord.Description = laneLoginData.Description;
                            existRecord.ShortDescription = laneLoginData.ShortDescription;
                            existRecord.Active = laneLoginData.Active;
                            existRecord.ModifyBy = userID;
                            existRecord.ModifyDate = DateTime.Now;
                            using (var transaction = session.BeginTransaction())
                            {
                                session.Save(existRecord);
                                transaction.Commit();
                                HomeController.DTSLTablesList((int)HomeController.DTSLTablesName.LaneLogins, session, 0, loginInfo.PlazaID);
                            }
                            result = CommonMessage.UpdateMessage;
                        }
                        else
                        {
                            result = CommonMessage.DuplicateMessage;
                        }
                    }
                    // The Modify log entry is written for both the updated and the duplicate
                    // outcome.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Modify, "Lane Login Mode", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    result = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ModifyFailed, "Lane Login Mode", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally { session.Close(); }
            }
            return result;
        }
        #endregion Edit
        #region GetList
        /// <summary>
        /// get list
        /// </summary>
        /// <returns>List</returns>
        [HttpPost]
        public string GetList()
        {
            // Stays empty if the query or serialization fails, so the caller gets an empty string
            // rather than an error message.
            string JsonArray = "";
            using (var session = CommonLibrary.Admin.Models.NHibernateHelper.OpenSession())
            {
                try
                {
                    // Raw SQL loads every row, including ones Delete has deactivated (Active = 0).
                    // There is no right check here, and no filtering by plaza or type.
                    var ListData = session.CreateSQLQuery(@"SELECT * FROM LaneLogins;").AddEntity(" ", typeof(LaneLogin)).List();
                    JsonArray = JsonConvert.SerializeObject(ListData);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.GetFailed, "Lane Login Mode", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally { session.Close(); }
            }
            return JsonArray;
        }
        #endregion GetList
        #region Delete
        /// <summary>
        /// Delete data
        /// </summary>
        /// <param name="id">Code</param>
        /// <param name="LaneOptTypeID">LaneOptTypeID</param>
        /// <returns>Delete Successfully, Not Delete message</returns>
        [HttpPost]
        public string Delete(int id, int LaneOptTypeID)
        {
            using (var session = RalleLor.TMS.CommonLibrary.Admin.Models.NHibernateHelper.OpenSession())
            {
                // The result is declared inside the using block, and the return below also sits
                // inside it. The finally clause still closes the session before the method
                // returns.
                string result = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        int userID = Convert.ToInt32(loginInfo.UserID);
                        // Lookup by the composite key. A missing row gives null, which throws on
                        // the next line and produces the "No delete." alert.
                        var LaneLoginData = session.Query<LaneLogin>().Where(x => x.ID.Equals(id) && x.LaneOptTypeID.Equals(LaneOptTypeID)).FirstOrDefault();
                        // This is a soft delete: the row stays in the table and is only marked
                        // inactive with the modify stamps.
                        LaneLoginData.Active = 0; //De-Active
                        LaneLoginData.ModifyBy = userID;
                        LaneLoginData.ModifyDate = DateTime.Now;
                        using (var transaction = session.BeginTransaction())
                        {
                            session.Save(LaneLoginData);
                            transaction.Commit();
                            // As in Create and Edit, the refresh runs after the commit using the
                            // same session and the user's PlazaID.
                            HomeController.DTSLTablesList((int)HomeController.DTSLTablesName.LaneLogins, session, 0, loginInfo.PlazaID);
                            result = CommonMessage.DeleteSatus;
                        }
                        // The Delete log entry is written only when the user has the right and no
                        // exception occurred.
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "Lane Login Mode", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                    else
                    {
                        result = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    result = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DeleteFailed, "Lane Login Mode", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally { session.Close(); }
                return result;
            }
        }
        #endregion Delete
    }
}
