/*
 * Admin actions for the designation lookup table, all answering the browser with small JSON status
 * strings rather than views, except Index. Each action reads the signed-in user's LoginInfo from
 * the ASP.NET session and, for writes, checks the PageWrite right before touching data. Data work
 * goes through an NHibernate session opened per call, with writes in a transaction.
 * SaveUpdateUserDesig is a single entry point that deserializes posted JSON and hands off to
 * Create or Edit. Delete sets a record inactive and does not remove the row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using Newtonsoft.Json;
using Microsoft.AspNetCore.Http;
using NHibernate.Linq;
using RalleLor.TMS.Web.Controllers;
using SessionExtensions = RalleLor.TMS.Web.Controllers.SessionExtensions;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    public class UserDesignationController : Controller
    {
        public IActionResult Index()
        {
            // Reads the login object from the session, lets OpenPage decide what to render for
            // this path, then stores the object back, so the session holds it in whatever state
            // OpenPage leaves it.
            LoginInfo loginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
            IActionResult result = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            SessionExtensions.SetObjectAsJson(HttpContext.Session, "LoginInfo", loginInfo);
            return result;
        }
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Create(UserDesignation newUserDesig)
        {
            string returnData = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                    // Both false and any non-true result from HasRight count as no right, so
                    // nothing is written.
                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite) != true)
                    {
                        return "[{\"status\": \"noright\"}]";
                    }
                    // The duplicate test is an exact name match across every row, including
                    // inactive ones.
                    List<UserDesignation> list = session.Query<UserDesignation>().Where(x => x.DesignationName == newUserDesig.DesignationName).ToList();
                    if (list.Count == 0)
                    {
                        // IsApproved gets the numeric value of IsApprovalRequired, and the
                        // approver fields below are filled only when that value is 1.
                        int approvalStatus = Convert.ToInt32(loginInfo.IsApprovalRequired);
                        int userId = Convert.ToInt32(loginInfo.UserID);
                        using (var trans = session.BeginTransaction())
                        {
                            // The new ID is the current highest ID plus one, read inside the
                            // transaction. On an empty table Max yields null, which
                            // Convert.ToInt32 turns into 0, so the result is 1. A highest ID of 0
                            // also gives 1, and a highest ID of 5 gives 6.
                            int? n = session.Query<UserDesignation>().Max(x => (int?)x.ID);
                            n = n == 0 ? 1 : Convert.ToInt32(n) + 1;
                            newUserDesig.ID = n.Value;
                            newUserDesig.IsApproved = approvalStatus;
                            if (loginInfo.IsApprovalRequired == 1)
                            {
                                newUserDesig.ApprovedBy = loginInfo.UserID;
                                newUserDesig.ApprovedDate = DateTime.Now;
                            }
                            newUserDesig.AddedDate = DateTime.Now;
                            newUserDesig.AddedBy = userId;
                            // SaveOrUpdate with the ID already assigned writes the object, and
                            // Commit flushes it.
                            session.SaveOrUpdate(newUserDesig);
                            trans.Commit();
                        }
                        // The initial success text is replaced here or in the duplicate branch, so
                        // a normal run returns one of the CommonMessage strings.
                        returnData = CommonMessage.SaveMessage;
                    }
                    else
                    {
                        returnData = CommonMessage.DuplicateMessage;
                    }
                    // The Save log entry is written after either a save or a duplicate result, but
                    // not after a no-right return.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Save, Constants.MODULE_USER_DESIGNATION, HttpContext.Session.GetString(Constants.USER_INFO), "");
                }
                catch (Exception ex)
                {
                    // Any failure, including a missing LoginInfo, ends up as this generic alert,
                    // with the exception message going only to the log.
                    returnData = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, Constants.MODULE_USER_DESIGNATION, HttpContext.Session.GetString(Constants.USER_INFO), ex.Message);
                }
                finally
                {
                    // Close runs on every path, including the early no-right return. The using
                    // block then disposes the already-closed session.
                    session.Close();
                }
            }
            return returnData;
        }


        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, UserDesignation userDesigData, bool checkDupli)
        {
            string returnData = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite) != true)
                    {
                        return "[{\"status\": \"noright\"}]";
                    }
                    int userId = Convert.ToInt32(loginInfo.UserID);
                    // With checkDupli false, the name is not looked up at all. The posted name,
                    // short name and active flag are copied straight onto the stored record.
                    if (!checkDupli)
                    {
                        // Get returns null for an unknown id, so the next line throws and the
                        // catch below reports the update as failed.
                        UserDesignation userUpEntity = session.Get<UserDesignation>(id);
                        userUpEntity.DesignationName = userDesigData.DesignationName;
                        userUpEntity.ShortName = userDesigData.ShortName;
                        userUpEntity.Active = userDesigData.Active;
                        userUpEntity.ModifyBy = userId;
                        userUpEntity.ModifyDate = DateTime.Now;
                        using (var trans = session.BeginTransaction())
                        {
                            // The entity is already attached to this session, so its changed
                            // fields are flushed on Commit.
                            session.Save(userUpEntity);
                            trans.Commit();
                            returnData = CommonMessage.UpdateMessage;
                        }
                    }
                    else
                    {
                        // The match also finds the record being edited. With checkDupli true,
                        // keeping the same name therefore reports a duplicate, so the caller must
                        // pass false when the name is unchanged.
                        List<UserDesignation> list = session.Query<UserDesignation>().Where(x => x.DesignationName == userDesigData.DesignationName).ToList();
                        if (list.Count == 0)
                        {
                            UserDesignation userUpEntity = session.Get<UserDesignation>(id);
                            userUpEntity.DesignationName = userDesigData.DesignationName;
                            userUpEntity.ShortName = userDesigData.ShortName;
                            userUpEntity.Active = userDesigData.Active;
                            userUpEntity.ModifyBy = userId;
                            userUpEntity.ModifyDate = DateTime.Now;
                            using (var trans = session.BeginTransaction())
                            {
                                session.Save(userUpEntity);
                                trans.Commit();
                            }
                            returnData = CommonMessage.UpdateMessage;
                        }
                        else
                        {
                            returnData = CommonMessage.DuplicateMessage;
                        }
                    }
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Update, Constants.MODULE_USER_DESIGNATION, HttpContext.Session.GetString(Constants.USER_INFO), "");
                }
                catch (Exception ex)
                {
                    // This message replaces any earlier result when loading or saving throws.
                    returnData = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.UpdateError, Constants.MODULE_USER_DESIGNATION, HttpContext.Session.GetString(Constants.USER_INFO), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return returnData;
        }
        [HttpPost]
        public string SaveUpdateUserDesig(int operationType, string jsonData, bool checkDupli)
        {
            string returnData = string.Empty;
            try
            {
                LoginInfo loginData = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                // The write right is checked here and again inside Create and Edit, which read the
                // same session value.
                if (HelperController.HasRight(loginData, HelperController.RightType.PageWrite) == true)
                {
                    // The whole record comes from the posted JSON. For an edit, the target row is
                    // taken from its ID property, not from a separate parameter.
                    UserDesignation userDesigData = JsonConvert.DeserializeObject<UserDesignation>(jsonData);
                    // 1 means create and 2 means edit. Any other value leaves returnData empty, so
                    // the response body is an empty string.
                    switch (operationType)
                    {
                        case 1:
                            // These are plain method calls within the current request, so they
                            // share its HttpContext and session.
                            returnData = Create(userDesigData);
                            break;
                        case 2:
                            returnData = Edit(userDesigData.ID, userDesigData, checkDupli);
                            break;
                    }
                }
                else
                {
                    returnData = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                // A deserialization or other failure returns the exception text inside the warning
                // JSON, as well as logging it.
                returnData = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, Constants.MODULE_USER_DESIGNATION, HttpContext.Session.GetString(Constants.USER_INFO), ex.Message);
            }
            return returnData;
        }
        [HttpPost]
        public string GetList()
        {
            string strReturn = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Returns every row, active or not, serialized with Json.NET. No right check
                    // is made here.
                    var list = session.Query<UserDesignation>().ToList();
                    strReturn = JsonConvert.SerializeObject(list);
                }
                catch (Exception ex)
                {
                    // On failure, strReturn stays empty, so the client receives an empty string
                    // rather than JSON.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DataLoad, Constants.MODULE_USER_DESIGNATION, HttpContext.Session.GetString(Constants.USER_INFO), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return strReturn;
        }
        [HttpPost]
        public string Delete(int id)
        {
            using (var session = NHibernateHelper.OpenSession())
            {
                string dataJson = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo loginInfo = SessionExtensions.GetObjectFromJson<LoginInfo>(HttpContext.Session, "LoginInfo");
                    // Without the write right, nothing is loaded and the noright status is
                    // returned.
                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite) == true)
                    {
                        int userId = Convert.ToInt32(loginInfo.UserID);
                        // An unknown id gives null, so the next line throws and the catch returns
                        // the no-delete alert.
                        UserDesignation userDelEntity = session.Get<UserDesignation>(id);
                        // Deleting here only marks the row inactive and stamps who changed it and
                        // when. The row stays in the table and still appears in GetList.
                        userDelEntity.Active = 0;
                        userDelEntity.ModifyBy = userId;
                        userDelEntity.ModifyDate = DateTime.Now;
                        using (var trans = session.BeginTransaction())
                        {
                            session.Save(userDelEntity);
                            trans.Commit();
                            dataJson = CommonMessage.DeleteSatus;
                        }
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, Constants.MODULE_USER_DESIGNATION, HttpContext.Session.GetString(Constants.USER_INFO), "");
                    }
                    else
                    {
                        dataJson = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    dataJson = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DeleteError, Constants.MODULE_USER_DESIGNATION, HttpContext.Session.GetString(Constants.USER_INFO), ex.Message);
                }
                finally
                {
                    session.Close();
                }
                // The return sits inside the using block, after the finally has closed the
                // session, so the session is disposed after the value is chosen.
                return dataJson;
            }
        }
    }
}
