/*
 * Handles the admin screen for messages kept in the utmMessage table. It opens the page, creates
 * and edits rows, lists them by plaza and deactivates them. Every action reads the signed-in
 * user's LoginInfo from session state for rights, user, plaza and project. The ProjectTypeID picks
 * between a single-plaza mode (1) and a multi-plaza mode (2). Each database action opens its own
 * NHibernate session, writes inside one transaction, logs the outcome and returns a JSON status
 * string. SaveUpdateMessage is the combined entry point: it deserializes the posted message and
 * dispatches to Create or Edit.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Http;
using NHibernate;
using System;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.Web.Controllers;
using System.Collections;
using System.Linq;

using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Runtime.Versioning;
using System.Data.Common;
using ISession = NHibernate.ISession;


namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    public class UFDMessageController : Controller
    {
        #region Index
        /// <summary>
        /// Passes the page view, the session login and the request path to
        /// HelperController.OpenPage, then stores that same login object back in the session as it
        /// stands afterwards.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo loginData = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var retResult = (new HelperController().OpenPage(View(), loginData, Request.Path.ToString()));
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginData);
            return retResult;
        }
        #endregion

        #region MessageAdd
        /// <summary>
        /// Returns a JSON array text whose status is noright, success, duplicate or alert. The
        /// rights check runs before any database session is opened.
        /// </summary>
        [HttpPost]
        public string Create(UFDMessage newMessage, string jsonDataPlaza)
        {
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            // The default success result is replaced when a duplicate is found or an exception is
            // caught.
            string retResult = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";

            using (ISession context = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginData = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int isApprovalRequired = Convert.ToInt32(loginData.IsApprovalRequired);
                    int userID = Convert.ToInt32(loginData.UserID);
                    int plazaId = Convert.ToInt32(loginData.PlazaID);
                    int ProjectID = loginData.ProjectID;

                    using (ITransaction tran = context.BeginTransaction())
                    {
                        // In mode 2 the message is written once for each plaza listed in
                        // jsonDataPlaza. In mode 1 one row is written for the login plaza.
                        if (loginData.ProjectTypeID == 2)
                        {
                            // Every double quote is removed from the plaza text before it is
                            // parsed into HoPlaza items.
                            List<HoPlaza> objList = JsonConvert.DeserializeObject<List<HoPlaza>>(jsonDataPlaza.Replace("\"", ""));
                            // Starts one second before now and moves forward one second for each
                            // added row, so rows get distinct AddedDate values. For three new
                            // plazas the dates are now, now+1s and now+2s.
                            DateTime newTime = DateTime.Now.AddSeconds(-1);
                            foreach (var item in objList)
                            {
                                // A duplicate here is a row in the same target plaza with
                                // identical Messages text.
                                var alreadyExist = context.Query<UFDMessage>().Where
                                       (x => x.PlazaID == item.DPlazaID && x.Messages == newMessage.Messages
                                       ).ToList();
                                if (alreadyExist.Count == 0 || alreadyExist.Count == 0)
                                {
                                    UFDMessage value = new UFDMessage();
                                    // value refers to the posted newMessage object itself, so each
                                    // pass of the loop sets fields on that same object before
                                    // Merge.
                                    value = newMessage;
                                    // IDs are numbered per plaza: if plaza 5 holds IDs up to 7,
                                    // the new row gets 8, and a plaza with no rows starts at 1.
                                    var maxValueID = context.Query<UFDMessage>().Where(x => x.PlazaID.Equals(item.DPlazaID)).Max(x => (int?)x.ID);

                                    value.ID = (maxValueID == null) ? 1 : (Convert.ToInt32(maxValueID)) + 1;

                                    // IsApproved copies the login's IsApprovalRequired value; when
                                    // that is 1, the row is also stamped with the current user and
                                    // time as approver.
                                    value.IsApproved = isApprovalRequired;
                                    if (loginData.IsApprovalRequired == 1)
                                    {
                                        value.ApprovedBy = loginData.UserID;
                                        value.ApprovedDate = DateTime.Now;
                                    }
                                    newTime = newTime.AddSeconds(1);
                                    value.Active = item.Status;
                                    value.AddedDate = newTime;
                                    value.AddedBy = userID;
                                    // In this mode PlazaID is the target plaza, and CPlazaID keeps
                                    // the plaza of the user who created it.
                                    value.PlazaID = item.DPlazaID;
                                    value.CPlazaID = plazaId;
                                    value.ProjectID = ProjectID;

                                    // Merge only queues the row; nothing is written until
                                    // tran.Commit below, so all plazas are stored in one
                                    // transaction.
                                    context.Merge<UFDMessage>(value);
                                }
                                else
                                {
                                    // A duplicate in one plaza sets the result but does not stop
                                    // the loop. Other plazas are still saved and committed.
                                    retResult = CommonMessage.DuplicateMessage;
                                }
                            }
                        }
                        else if (loginData.ProjectTypeID == 1)
                        {
                            // In mode 1 the duplicate test compares Messages text across the whole
                            // table, whatever the plaza.
                            var alreadyExist = context.Query<UFDMessage>().Where(x => x.Messages == newMessage.Messages).ToList();
                            if (alreadyExist.Count == 0)
                            {
                                // IDs here are numbered across the whole table: the maximum ID
                                // plus one, or 1 when the table is empty.
                                int? maxValueID = context.Query<UFDMessage>().Max(x => (int?)x.ID);

                                maxValueID = (maxValueID == null) ? 1 : (Convert.ToInt32(maxValueID)) + 1;

                                newMessage.ID = maxValueID.Value;

                                newMessage.IsApproved = isApprovalRequired;

                                if (loginData.IsApprovalRequired == 1)
                                {
                                    newMessage.ApprovedBy = loginData.UserID;
                                    newMessage.ApprovedDate = DateTime.Now;
                                }

                                newMessage.AddedDate = DateTime.Now;
                                newMessage.AddedBy = userID;
                                newMessage.PlazaID = plazaId;
                                // CPlazaID is 0 in this mode, unlike mode 2, where it holds the
                                // creator's plaza.
                                newMessage.CPlazaID = 0;
                                newMessage.ProjectID = ProjectID;


                                context.SaveOrUpdate(newMessage);
                            }
                            else
                            {
                                retResult = CommonMessage.DuplicateMessage;
                            }

                        }
                        // Commit also runs when ProjectTypeID is neither 1 nor 2. In that case
                        // nothing is written, yet success is still returned and logged.
                        tran.Commit();
                    }

                    // The add log entry is written after the commit, whether or not a duplicate
                    // was reported.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Add, "UFD Message", HttpContext.Session.GetString("UserInfo"));

                }
                catch (Exception ex)
                {
                    // Any exception, including a missing session login, lands here. The
                    // transaction is disposed without Commit and a generic alert is returned.
                    retResult = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exception, "UFD Message", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    context.Close();
                }
            }

            return retResult;
        }
        #endregion

        #region UFDMessageEdit
        /// <summary>
        /// The anti-forgery check applies only when Edit is requested as an action. When
        /// SaveUpdateMessage calls it, it runs as a plain method.
        /// </summary>
        [HttpPost, ValidateAntiForgeryToken]
        public string Edit(UFDMessage messageData, string jsonDataPlaza, Boolean checkDupli)
        {
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            string retResult = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";

            using (ISession context = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginData = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int userID = Convert.ToInt32(loginData.UserID);
                    int plazaId = Convert.ToInt32(loginData.PlazaID);
                    int isApprovalRequired = Convert.ToInt32(loginData.IsApprovalRequired);
                    int ProjectID = loginData.ProjectID;


                    using (ITransaction tran = context.BeginTransaction())
                    {
                        bool isDuplicate = false;
                        // With checkDupli set, any row with the same Messages text counts,
                        // including the row being edited. Saving unchanged text with checkDupli
                        // true therefore reports a duplicate.
                        if (checkDupli)
                        {
                            var laneModeDataCheck = context.Query<UFDMessage>().Where
                            (x =>
                            x.Messages == messageData.Messages
                            ).ToList();



                            isDuplicate = laneModeDataCheck.Count > 0;
                        }

                        if (!isDuplicate)
                        {
                            // The row is found by the posted PlazaID, ProjectID and ID together.
                            // If none matches, nothing is updated, but the success result still
                            // stands.
                            UFDMessage ufdMessageLoad = context.Query<UFDMessage>().Where
                                (x => x.PlazaID == messageData.PlazaID && x.ProjectID == messageData.ProjectID && x.ID == messageData.ID).FirstOrDefault();

                            if (ufdMessageLoad != null)
                            {
                                // ProjectID is assigned twice in this block. The value kept is the
                                // login's ProjectID, set further down.
                                ufdMessageLoad.ProjectID = messageData.ProjectID;
                                ufdMessageLoad.TollLaneID = messageData.TollLaneID;
                                ufdMessageLoad.Messages = messageData.Messages;
                                ufdMessageLoad.FromDateTime = messageData.FromDateTime;
                                ufdMessageLoad.ToDateTime = messageData.ToDateTime;
                                ufdMessageLoad.Active = messageData.Active;

                                ufdMessageLoad.ModifyBy = userID;
                                ufdMessageLoad.ModifyDate = DateTime.Now;
                                ufdMessageLoad.ProjectID = ProjectID;

                                // ufdMessageLoad was loaded through this session, so commit writes
                                // its changed fields.
                                context.SaveOrUpdate(ufdMessageLoad);
                            }
                        }
                        else
                        {
                            retResult = CommonMessage.DuplicateMessage;
                        }

                        tran.Commit();
                    }

                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Update, "UFD Message", HttpContext.Session.GetString("UserInfo"));

                }
                catch (Exception ex)
                {
                    // Any failure in loading, updating or committing gives this alert, and the
                    // exception text goes only to the log.
                    retResult = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.UpdateException, "UFD Message", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    context.Close();
                }
            }

            return retResult;
        }
        #endregion
        /// <summary>
        /// operationType 1 calls Create and 2 calls Edit. Any other value returns an empty string.
        /// Rights are checked here and again inside the called method. Edit does not use
        /// jsonDataPlaza.
        /// </summary>
        [HttpPost]
        public string SaveUpdateMessage(int operationType, string jsonData, string jsonDataPlaza, Boolean checkDupli)
        {
            string retResult = String.Empty;
            try
            {
                LoginInfo loginData = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(loginData, HelperController.RightType.PageWrite))
                {
                    // If the message JSON cannot be parsed, the exception is caught below, and its
                    // text goes into the warning returned to the caller.
                    UFDMessage messageData = JsonConvert.DeserializeObject<UFDMessage>(jsonData);
                    switch (operationType)
                    {
                        case 1:
                            retResult = Create(messageData, jsonDataPlaza);
                            break;
                        case 2:
                            retResult = Edit(messageData, jsonDataPlaza, checkDupli);
                            break;
                    }
                }
                else
                {
                    retResult = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                retResult = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exception, "UFD Message", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            return retResult;
        }
        #region GetUFDMessageList
        /// <summary>
        /// Returns the plaza's messages as a JSON array, or an empty string on error or when
        /// ProjectTypeID is neither 1 nor 2. No rights check is made here.
        /// </summary>
        [HttpPost]
        public string GetList(int plazaID = 0)
        {
            string retResult = "";
            string SQL = string.Empty;

            using (ISession context = NHibernateHelper.OpenSession())
            {
                try
                {

                    LoginInfo loginData = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    // In mode 1 the plazaID argument is ignored and the login plaza is always
                    // listed.
                    if (loginData.ProjectTypeID == 1)
                    {
                        SQL = "SELECT VMessage_ID AS ID,PlazaId,VProject_Id AS ProjectID,VTollLane_ID AS TollLaneID,VMessage AS Messages,VFromDate AS FromDateTime,VToDate AS ToDateTime,nActive AS Active,CPlazaId,CProject_Id AS CProjectID,dInsert AS AddedDate,"
                       + " cInsertBy AS AddedBy,dApproved AS ApprovedDate,cApprovedBy AS ApprovedBy,nApprove AS IsApproved,dModify AS ModifyDate,cModifyBy AS ModifyBy FROM  utmMessage WHERE PlazaID=" + loginData.PlazaID.ToString();

                        // AddEntity maps the aliased columns onto ShowUFDMessage properties, so
                        // each alias must match a property name.
                        IList messageList = context.CreateSQLQuery(SQL).AddEntity("st", typeof(ShowUFDMessage)).List();
                        retResult = JsonConvert.SerializeObject(messageList);
                        // A date at midnight serializes with T00:00:00. That suffix is cut so only
                        // the date part is shown, while times other than midnight stay in full.
                        retResult = retResult.Replace("T00:00:00", "");
                    }
                    else if (loginData.ProjectTypeID == 2)
                    {
                        // In mode 2 a plazaID of 0 means no plaza was chosen, so the user's plaza
                        // from utmsplaza is used.
                        if (plazaID == 0)
                        {
                            SQL = "SELECT PlazaID FROM utmsplaza WHERE UserID=" + loginData.UserID.ToString();
                            IList result = context.CreateSQLQuery(SQL).List();

                            if (result.Count > 0)
                            {
                                // Only the first returned plaza is used. If the user has none,
                                // plazaID stays 0 and rows with PlazaID 0 are listed.
                                plazaID = Convert.ToInt32(result[0]);
                            }
                        }


                        SQL = "SELECT VMessage_ID AS ID,PlazaId,VProject_Id AS ProjectID,VTollLane_ID AS TollLaneID,VMessage AS Messages,VFromDate AS FromDateTime,VToDate AS ToDateTime,nActive AS Active,CPlazaId,CProject_Id AS CProjectID,dInsert AS AddedDate,"
                                         + " cInsertBy AS AddedBy,dApproved AS ApprovedDate,cApprovedBy AS ApprovedBy,nApprove AS IsApproved,dModify AS ModifyDate,cModifyBy AS ModifyBy FROM  utmMessage WHERE PlazaID=" + plazaID.ToString();

                        IList messageList = context.CreateSQLQuery(SQL).AddEntity("st", typeof(ShowUFDMessage)).List();
                        retResult = JsonConvert.SerializeObject(messageList);
                        retResult = retResult.Replace("T00:00:00", "");
                    }

                }
                catch (Exception ex)
                {
                    // Errors are only logged, and the caller receives the empty string.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.GetList, "UFD Message", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    context.Close();
                }
            }


            return retResult;
        }
        #endregion
        #region UFDMessageDelete
        /// <summary>
        /// Deactivates rather than removes a row: it sets Active to 0 and stamps the modifying user
        /// and time.
        /// </summary>
        [HttpPost]
        public string Delete(int plazaId, int id)
        {
            using (ISession context = NHibernateHelper.OpenSession())
            {
                string retResult = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";

                try
                {
                    LoginInfo loginData = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    if (HelperController.HasRight(loginData, HelperController.RightType.PageWrite))
                    {
                        int userID = Convert.ToInt32(loginData.UserID);

                        // The row is found by plaza and ID. If none exists, the next line throws,
                        // and the caught exception returns the No delete alert.
                        UFDMessage editValue = context.Query<UFDMessage>().Where(x => x.PlazaID == plazaId && x.ID == id).FirstOrDefault();
                        editValue.Active = 0;
                        editValue.ModifyBy = userID;
                        editValue.ModifyDate = DateTime.Now;

                        using (ITransaction tran = context.BeginTransaction())
                        {
                            // editValue is already attached to this session, so the commit writes
                            // the changed fields.
                            context.Save(editValue);

                            tran.Commit();

                            // After a successful commit, the default result is replaced by
                            // CommonMessage.DeleteSatus.
                            retResult = CommonMessage.DeleteSatus;
                        }

                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "UFD Message", HttpContext.Session.GetString("UserInfo"));
                    }
                    else
                    {
                        // Without write rights, no row is loaded or changed.
                        retResult = "[{\"status\": \"noright\"}]";
                    }

                }
                catch (Exception ex)
                {
                    retResult = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DeleteException, "UFD Message", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    context.Close();
                }

                return retResult;
            }
        }
        #endregion
    }
}
