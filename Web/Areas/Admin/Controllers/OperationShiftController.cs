/*
 * Manages operation shift records through an admin page and POST endpoints that return JSON status
 * strings. Create and Edit check page-write rights and reject a ShiftType that already exists.
 * They then stamp audit fields from the session login and commit through an NHibernate session
 * opened per call. After each committed create, edit or soft delete, HomeController.DTSLTablesList
 * is called with the same session and the login's PlazaID. SaveUpdateShift deserializes a JSON
 * payload and routes it to Create or Edit by operation code. GetList returns every shift and
 * checks neither login nor rights.
 */
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using NHibernate;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers;
public class OperationShiftController : Controller
{
    // GET: /<controller>/
    public IActionResult Index()
    {
        // OpenPage receives the login details, the view and the request path, and chooses what to
        // return. The login object is written back to the session before that result is handed
        // out.
        LoginInfo sessionExists = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
        HelperController helperController = new HelperController();

        var requestPath = this.Request.Path.ToString();
        IActionResult retResult = helperController.OpenPage(View(), sessionExists, requestPath);

        // finally set the session values to the context back
        HttpContext.Session.SetObjectAsJson("LoginInfo", sessionExists);
        return retResult;
    }

    /// <summary>
    /// Create carries an anti-forgery attribute, but SaveUpdateShift calls it as a plain method, so
    /// the attribute is not run on that path.
    /// </summary>
    [HttpPost]
    [ValidateAntiForgeryToken]
    public string Create(OperationShift newShift)
    {
        if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
        {
            return "[{\"status\": \"noright\"}]";
        }
        string messageBack = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";

        using (var session = NHibernateHelper.OpenSession())
        {
            try
            {
                // Duplicates are matched on ShiftType alone, across active and inactive records.
                // Start and end times play no part, so two shifts with the same type cannot both
                // exist even if their times differ.
                var shiftValue = session.Query<OperationShift>().Where(x => x.ShiftType == newShift.ShiftType).ToList();
                if (shiftValue.Count == 0)
                {
                    LoginInfo logDetails = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    int approvalRequired = Convert.ToInt32(logDetails.IsApprovalRequired);
                    int currentUserId = Convert.ToInt32(logDetails.UserID);

                    using (var transaction = session.BeginTransaction())
                    {
                        // The new ID is the highest stored ID plus one, read inside the
                        // transaction. Stored IDs 1 to 4 give 5. With no rows Max is null,
                        // Convert.ToInt32 turns it into 0, and the ID is 1.
                        int? maxId = session.Query<OperationShift>().Max(x => (int?)x.ID);
                        newShift.ID = maxId == 0 ? 1 : Convert.ToInt32(maxId) + 1;

                        // IsApproved copies the user's approval-required flag. The approver and
                        // approval time are set only when that flag equals 1.
                        newShift.IsApproved = approvalRequired;
                        if (logDetails.IsApprovalRequired == 1)
                        {
                            newShift.ApprovedBy = logDetails.UserID;
                            newShift.ApprovedDate = DateTime.Now;
                        }
                        newShift.AddedDate = DateTime.Now;
                        // Unlike OS integrators, no project ID is stamped on a shift.
                        newShift.AddedBy = currentUserId;

                        session.SaveOrUpdate(newShift);
                        // The DTSL call follows this commit on the same session. If it throws, the
                        // shift is already saved, but the catch replaces the reply with the error
                        // alert.
                        transaction.Commit();

                        // generating DTSL file
                        HomeController.DTSLTablesList(9, session, 0, logDetails.PlazaID, null);
                    }

                    // The saved message is set only after the DTSL call has returned without
                    // error.
                    messageBack = CommonMessage.SaveMessage;
                }
                else
                {
                    messageBack = CommonMessage.DuplicateMessage;
                }
                // The Add log entry is written for both the saved and the duplicate outcome.
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Add, "Operation Shift", HttpContext.Session.GetString("UserInfo"), "");
            }
            catch (Exception ex)
            {
                messageBack = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Operation Shift", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            finally
            {
                session.Close();
            }
        }
        return messageBack;
    }

    // Edit in the database.
    [HttpPost]
    [ValidateAntiForgeryToken]
    public string Edit(int id, OperationShift shiftData, bool checkDupli)
    {
        // Rights are checked before a session opens. A caller without page-write right gets
        // noright and nothing is touched.
        if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
        {
            return "[{\"status\": \"noright\"}]";
        }
        string messageBack = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
        using (var session = NHibernateHelper.OpenSession())
        {
            try
            {
                LoginInfo logDetails = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                int currentUserId = Convert.ToInt32(logDetails.UserID);
                OperationShift shiftList;
                // With checkDupli false no ShiftType check is made. Only type, start and end time,
                // description and Active are copied, plus the modifier stamp. Approval and
                // creation fields keep their stored values.
                if (!checkDupli)
                {
                    // Get returns null for an unknown id, so the next line throws and the reply
                    // becomes Not Update.
                    shiftList = session.Get<OperationShift>(id);
                    shiftList.ShiftType = shiftData.ShiftType;
                    shiftList.ShiftStartTime = shiftData.ShiftStartTime;
                    shiftList.ShiftEndTime = shiftData.ShiftEndTime;
                    shiftList.ShiftDescription = shiftData.ShiftDescription;
                    shiftList.Active = shiftData.Active;
                    shiftList.ModifyBy = currentUserId;
                    shiftList.ModifyDate = DateTime.Now;
                    using (var transaction = session.BeginTransaction())
                    {
                        session.Save(shiftList);
                        // The commit writes the changes to the tracked entity. The DTSL call comes
                        // afterwards, so a failure there leaves the update stored while the reply
                        // says Not Update.
                        transaction.Commit();

                        // generating DTSL file
                        HomeController.DTSLTablesList(9, session, 0, logDetails.PlazaID, null);

                        messageBack = CommonMessage.UpdateMessage;
                    }
                }
                else
                {
                    // The edited record itself is not excluded from this query. Keeping its own
                    // ShiftType with checkDupli true therefore gives the duplicate message, and
                    // only checkDupli false saves such an edit.
                    List<OperationShift> getMatching = session.Query<OperationShift>().Where(x => x.ShiftType == shiftData.ShiftType).ToList();
                    if (getMatching.Count == 0)
                    {
                        shiftList = session.Get<OperationShift>(id);
                        shiftList.ShiftType = shiftData.ShiftType;
                        shiftList.ShiftStartTime = shiftData.ShiftStartTime;
                        shiftList.ShiftEndTime = shiftData.ShiftEndTime;
                        shiftList.ShiftDescription = shiftData.ShiftDescription;
                        shiftList.Active = shiftData.Active;
                        shiftList.ModifyBy = currentUserId;
                        shiftList.ModifyDate = DateTime.Now;
                        using (var transaction = session.BeginTransaction())
                        {
                            session.Save(shiftList);
                            transaction.Commit();

                            // generating DTSL file
                            HomeController.DTSLTablesList(9, session, 0, logDetails.PlazaID, null);
                        }

                        messageBack = CommonMessage.UpdateMessage;
                    }
                    else
                    {
                        messageBack = CommonMessage.DuplicateMessage;
                    }
                }

                // The Edit log entry covers both the updated and the duplicate outcome.
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Edit, "Operation Shift", HttpContext.Session.GetString("UserInfo"), "");
            }
            catch (Exception ex)
            {
                messageBack = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.AlterError, "Operation Shift", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            finally
            {
                session.Close();
            }
        }

        return messageBack;
    }

    [HttpPost]
    public string SaveUpdateShift(int operationType, string jsonData, bool checkDupli)
    {
        // The value stays empty when operationType is neither 1 nor 2, and that empty string is
        // returned.
        string returnValue = string.Empty;
        try
        {
            LoginInfo sessionExists = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // This rights check repeats the one inside Create and Edit.
            if (HelperController.HasRight(sessionExists, HelperController.RightType.PageWrite))
            {
                OperationShift ShiftData = JsonConvert.DeserializeObject<OperationShift>(jsonData);
                switch (operationType)
                {
                    case 1:
                        returnValue = Create(ShiftData);
                        break;

                    case 2:
                        // The shift to edit is identified by the ID field of the deserialized
                        // payload.
                        returnValue = Edit(ShiftData.ID, ShiftData, checkDupli);
                        break;
                }
            }
            else
            {
                returnValue = "[{\"status\": \"noright\"}]";
            }
        }
        catch (Exception ex)
        {
            // The exception message is concatenated into the reply text as well as logged, for
            // example when the JSON cannot be parsed.
            returnValue = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Operation Shift", HttpContext.Session.GetString("UserInfo"), ex.Message);
        }
        return returnValue;
    }

    [HttpPost]
    public string GetList()
    {
        // Neither a login nor a right is checked, so any caller receives every shift, inactive
        // ones included. A failure leaves the reply as an empty string.
        string result = "";
        using (var session = NHibernateHelper.OpenSession())
        {
            try
            {
                List<OperationShift> shiftData = session.Query<OperationShift>().ToList();
                result = JsonConvert.SerializeObject(shiftData);
            }
            catch (Exception ex)
            {
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.GetError, "Operation Shift", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            finally
            {
                session.Close();
            }
        }
        return result;
    }

    [HttpPost]
    public string Delete(int id)
    {
        using (var session = NHibernateHelper.OpenSession())
        {
            string messageBack = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";

            try
            {
                LoginInfo logDetails = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                // The rights check sits inside the try, so a failure while reading the login or
                // checking rights returns the No delete alert.
                if (HelperController.HasRight(logDetails, HelperController.RightType.PageWrite))
                {
                    int currentUserId = Convert.ToInt32(logDetails.UserID);
                    // Deletion only sets Active to 0 and stamps the modifier. The row still
                    // appears in GetList and still blocks its ShiftType in Create.
                    var shiftInfo = session.Get<OperationShift>(id);
                    shiftInfo.Active = 0;
                    shiftInfo.ModifyBy = currentUserId;
                    shiftInfo.ModifyDate = DateTime.Now;
                    using (var transaction = session.BeginTransaction())
                    {
                        session.Save(shiftInfo);

                        // After this commit the DTSL call runs. If that call throws, the
                        // deactivation is already stored, but the reply becomes No delete.
                        transaction.Commit();

                        // generating DTSL file
                        HomeController.DTSLTablesList(9, session, 0, logDetails.PlazaID, null);

                        messageBack = CommonMessage.DeleteSatus;
                    }

                    // The Delete log entry is written only after a completed deletion. A missing
                    // right returns noright without logging.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "Operation Shift", HttpContext.Session.GetString("UserInfo"), "");
                }
                else
                {
                    messageBack = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                messageBack = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DeleteError, "Operation Shift", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            finally
            {
                session.Close();
            }

            return messageBack;
        }
    }
}
