/*
 * Serves the configuration page for lane penalty settings and handles create, edit, list and
 * soft-delete requests for LanePenaltyConfig rows, answering each with a JSON-shaped status
 * string. Create and edit posts arrive at SaveUpdateLanePenalty, which checks the page-write
 * right, deserializes the JSON and calls Create or Edit. Both are NonAction, so that dispatcher is
 * their only route. Each data method opens and closes its own NHibernate session and takes the
 * user from the LoginInfo held in the HTTP session. Writes commit in their own transaction with no
 * follow-up call. Failures are logged under "Lane HD Down Penalty Config" and returned as an alert
 * message.
 */
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.Configuration.Models;
using RalleLor.TMS.Web.Controllers;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;

namespace RalleLor.TMS.Web.Areas.Configuration.Controllers;

using CommonLibrary = RalleLor.TMS.CommonLibrary.CommonLibrary;
using System;
using System.Linq;
using Microsoft.AspNetCore.Http;

public class LanePenaltyConfigController : Controller
{
    public IActionResult Index()
    {
            // The session login is handed to HelperController.OpenPage with the request path and
            // then stored back; whatever OpenPage returns is passed on as the action result.
            LoginInfo? theLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            dynamic dv = new HelperController().OpenPage(View(), theLogin, Request.Path);
            HttpContext.Session.SetObjectAsJson("LoginInfo", theLogin);
            return dv;
    }

    [HttpPost]
    [NonAction]
    public string Create(LanePenaltyConfig newLanePenalty)
    {
        // Never returned as written: the save, duplicate and error paths below each assign their
        // own message.
        string message = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
        using (var nHsession = NHibernateHelper.OpenSession())
        {
            try
            {
                // Uniqueness is checked only by exact Description, across active and inactive
                // rows; penalty type and ranges play no part.
                var processingType = nHsession.Query<LanePenaltyConfig>()
                    .Where(x => x.Description == newLanePenalty.Description).ToList();
                if (processingType.Count == 0)
                {
                     LoginInfo theLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                     // This flag is copied into IsApproved, and the approver fields are filled
                     // only when it equals 1.
                     int isApprovalRequired = Convert.ToInt32(theLogin.IsApprovalRequired);
                    using (var transaction = nHsession.BeginTransaction())
                    {
                        // Max over an empty table yields null, and Convert.ToInt32(null) is 0, so
                        // the first row gets ID 1. Otherwise the ID is the current maximum plus
                        // one, for example 12 becomes 13.
                        int? maxId = nHsession.Query<LanePenaltyConfig>().Max(x => (int?)x.ID);
                        int id = maxId == 0 ? 1 : Convert.ToInt32(maxId) + 1;
                        newLanePenalty.ID = id;
                        newLanePenalty.IsApproved = isApprovalRequired;
                        if(theLogin.IsApprovalRequired==1)
                        {
                            newLanePenalty.ApprovedBy=theLogin.UserID;
                            newLanePenalty.ApprovedDate=DateTime.Now;
                        }
                        newLanePenalty.AddedDate=DateTime.Now;
                        newLanePenalty.AddedBy=theLogin.UserID;
                        // The ID set above travels with the entity into SaveOrUpdate.
                        nHsession.SaveOrUpdate(newLanePenalty);
                        transaction.Commit();
                    }
                    // This assignment runs after commit, so it replaces the default success text
                    // only once the insert is stored.
                    message = CommonMessage.SaveMessage;

                }
                else
                {
                    message = CommonMessage.DuplicateMessage;
                }
                // The Add entry is logged whether the row was saved or rejected as a duplicate.
                CommonLibrary.WriteLog(CommonLibrary.LogType.Add, "Lane HD Down Penalty Config", HttpContext.Session.GetString("UserInfo"));
            }
            catch (Exception ex)
            {
                // Only the log keeps the exception text; the caller sees a fixed alert.
                message = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                CommonLibrary.WriteLog(CommonLibrary.LogType.FatalError, "Lane HD Down Penalty Config", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            finally
            {
                nHsession.Close();
            }
        }

        return message;
    }

    [HttpPost]
    [ValidateAntiForgeryToken]
    [NonAction]
    public string Edit(int id, LanePenaltyConfig lanePenaltyData, bool checkDupli)
    {
        string message = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";

        using (var nHsession = NHibernateHelper.OpenSession())
        {
            try
            {
                LoginInfo? theLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                int UserID=Convert.ToInt32(theLogin.UserID);
                // When checkDupli is false, all posted fields are applied with no uniqueness
                // check.
                if (!checkDupli)
                {
                    // Get gives null for an ID that does not exist, and the first assignment then
                    // throws into the "Not Update." branch.
                    var lanePenalty = nHsession.Get<LanePenaltyConfig>(id);
                    // Description, penalty type, both range bounds, percentage and Active are
                    // copied as sent, and the modifier and time are stamped.
                    lanePenalty.Description = lanePenaltyData.Description;
                    lanePenalty.PenaltyType = lanePenaltyData.PenaltyType;
                    lanePenalty.FromRange = lanePenaltyData.FromRange;
                    lanePenalty.ToRange = lanePenaltyData.ToRange;
                    lanePenalty.PenaltyPercentage =  lanePenaltyData.PenaltyPercentage;
                    lanePenalty.Active = lanePenaltyData.Active;
                    lanePenalty.ModifyBy=UserID;
                    lanePenalty.ModifyDate=DateTime.Now;
                    using (var transaction = nHsession.BeginTransaction())
                    {
                        // The entity is loaded in this session, so the commit writes the changed
                        // fields.
                        nHsession.Save(lanePenalty);
                        transaction.Commit();
                        message = CommonMessage.UpdateMessage;
                    }
                }
                else
                {
                    // The row being edited is included in this search, so keeping its own
                    // description while checkDupli is true is reported as a duplicate.
                    var processingType = nHsession.Query<LanePenaltyConfig>()
                        .Where(x => x.Description == lanePenaltyData.Description).ToList();
                    if (processingType.Count == 0)
                    {
                        var lanePenalty = nHsession.Get<LanePenaltyConfig>(id);
                        lanePenalty.Description = lanePenaltyData.Description;
                        lanePenalty.PenaltyType = lanePenaltyData.PenaltyType;
                        lanePenalty.FromRange = lanePenaltyData.FromRange;
                        lanePenalty.ToRange = lanePenaltyData.ToRange;
                        lanePenalty.PenaltyPercentage =  lanePenaltyData.PenaltyPercentage;
                        lanePenalty.Active = lanePenaltyData.Active;
                        lanePenalty.ModifyBy=UserID;
                        lanePenalty.ModifyDate=DateTime.Now;
                        using (var transaction = nHsession.BeginTransaction())
                        {
                            nHsession.Save(lanePenalty);
                            transaction.Commit();
                        }
                        message = CommonMessage.UpdateMessage;
                    }
                    else
                    {
                        message = CommonMessage.DuplicateMessage;
                    }
                }
               
                // Logged as an Update after the updated and duplicate outcomes alike.
                CommonLibrary.WriteLog(CommonLibrary.LogType.Update, "Lane HD Down Penalty Config", HttpContext.Session.GetString("UserInfo"));
            }
            catch (Exception ex)
            {
                message = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                CommonLibrary.WriteLog(CommonLibrary.LogType.UpdateError, "Lane HD Down Penalty Config", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            finally
            {
                // Runs in every outcome; disposal by the using block follows.
                nHsession.Close();
            }
        }

        return message;
    }

    [HttpPost]
    public string SaveUpdateLanePenalty(int operationType, string jsonData, bool checkDupli)
    {
        string message = string.Empty;
        try
        {
            LoginInfo? theLogInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // A user without the page-write right gets a "noright" status and the JSON is never
            // parsed.
            if (HelperController.HasRight(theLogInfo, HelperController.RightType.PageWrite))
            {
                LanePenaltyConfig newLanePenalty = JsonConvert.DeserializeObject<LanePenaltyConfig>(jsonData);
                // Unmatched operation types fall through the switch and return an empty string.
                switch (operationType)
                {
                    case (int)Enums.OperationType.Create:
                        message = Create(newLanePenalty);
                        break;
                    case (int)Enums.OperationType.Edit:
                        // The edited row is identified by the ID inside the posted JSON.
                        message = Edit(newLanePenalty.ID, newLanePenalty, checkDupli);
                        break;
                }
            }
            else
                message = "[{\"status\": \"noright\"}]";
        }
        catch (Exception exception)
        {
            // Errors thrown before Create or Edit catch them, such as a malformed JSON payload,
            // end here, with the exception text placed in the message.
            message = "[{\"status\": \"warning\", \"Message\":\"Error  " +
                      exception.Message + "\"}]";
            CommonLibrary.WriteLog(CommonLibrary.LogType.FatalError, "Lane HD Down Penalty Config", HttpContext.Session.GetString("UserInfo"), exception.Message);
        }
        return message;
    }

    [HttpPost]
    public string GetList()
    {
        string returnData = "";

        using (var nHsession = NHibernateHelper.OpenSession())
        {
            try
            {
                // No filter on Active is applied, so rows cleared by Delete are listed too.
                var dataRow = nHsession.Query<LanePenaltyConfig>().ToList();
                returnData = JsonConvert.SerializeObject(dataRow);
            }
            catch (Exception ex)
            {
                // A failed read is logged and returns the empty string.
                CommonLibrary.WriteLog(CommonLibrary.LogType.DateTimeError, "Lane HD Down Penalty Config", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            finally
            {
                nHsession.Close();
            }
        }

        return returnData;
    }

    [HttpPost]
    public string Delete(int id)
    {
        using (var nHsession = NHibernateHelper.OpenSession())
        {
            // The success text is kept only if the transaction commits; the "noright" and error
            // paths replace it.
            string returnMessage = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
            try
            {
                LoginInfo? theLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(theLogin, HelperController.RightType.PageWrite))
                {
                    int UserID=Convert.ToInt32(theLogin.UserID);
                    // Null for an unknown ID, which makes the next line throw and returns "No
                    // delete."
                    var dataRow = nHsession.Get<LanePenaltyConfig>(id);
                    // Delete is soft: the row stays stored with Active set to 0 and the modifier
                    // and time recorded.
                    dataRow.Active = 0;
                    dataRow.ModifyBy=UserID;
                    dataRow.ModifyDate=DateTime.Now;
                    using (var transaction = nHsession.BeginTransaction())
                    {
                        nHsession.Save(dataRow);
                        transaction.Commit();
                        // Set inside the transaction block after commit, so a failing commit
                        // leaves the catch to set the error text instead.
                        returnMessage = CommonMessage.DeleteSatus;
                    }
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Delete, "Lane HD Down Penalty Config", HttpContext.Session.GetString("UserInfo"));
                }
                else
                    returnMessage = "[{\"status\": \"noright\"}]";
            }
            catch (Exception ex)
            {
                returnMessage = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                CommonLibrary.WriteLog(CommonLibrary.LogType.DeleteError, "Lane HD Down Penalty Config", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            finally
            {
                nHsession.Close();
            }

            return returnMessage;
        }
    }
}
