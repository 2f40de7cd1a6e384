/*
 * Admin endpoints for yearly holiday records, returning JSON text that reports a status and a
 * message. SaveUpdateHoliday is the single write entry point: it checks the PageWrite right,
 * deserializes the posted JSON, and sends operation 1 to Create or 2 to Edit; both are NonAction
 * and cannot be routed to directly. GetList returns every holiday row, and Delete marks one row
 * inactive instead of removing it. Each data method opens its own NHibernate session and reads the
 * LoginInfo object stored in the HTTP session under the "LoginInfo" key. It records the outcome
 * through WriteLog under the "Yearly Holiday" label.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using NHibernate.Linq;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Linq;


namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    public class HolidayController : Controller
    {
        
        public IActionResult Index()
        {
                     // Reads the logged-in user from session state, lets HelperController.OpenPage
                     // decide which result to return for this path, then stores the same object
                     // back under the same key after that call.
                     LoginInfo li = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult result = new HelperController().OpenPage(View(), li, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", li);
            return result;
        }

        [NonAction]
        public string Create(RalleLor.TMS.CommonLibrary.Admin.Models.Holiday newHoliday)         
        {
            // This success literal is only what remains if nothing below overwrites it; both the
            // saved and the duplicate branches replace it with a CommonMessage value.
            string returnText = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {

                    // A holiday counts as a duplicate only by exact name match across all rows,
                    // active or not; the date plays no part, so the same date under a new name is
                    // accepted.
                    var result = session.Query<RalleLor.TMS.CommonLibrary.Admin.Models.Holiday>().Where(x => x.HolidayName == newHoliday.HolidayName).ToList();
                    if (result.Count == 0)
                    {
                        LoginInfo li = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        // Converts the user's approval flag to an int, which is stored directly as
                        // the new row's IsApproved value.
                        int ApprovalRequired = Convert.ToInt32(li.IsApprovalRequired);
                        int userId = Convert.ToInt32(li.UserID);

                        using (var transaction = session.BeginTransaction())
                        {

                            // The new ID comes from the highest existing ID, read inside the same
                            // transaction as the insert; the cast to int? makes Max return null
                            // instead of throwing on an empty table.
                            int? maxId = session.Query<RalleLor.TMS.CommonLibrary.Admin.Models.Holiday>().Max(x => (int?)x.ID);

                            // A null or zero maximum gives ID 1; otherwise it is the maximum plus
                            // one, so a top ID of 7 gives 8.
                            maxId = (maxId == null || maxId == 0) ? 1 : (Convert.ToInt32(maxId) + 1);

                            newHoliday.ID = maxId.Value;

                            //Master fields
                            newHoliday.IsApproved = ApprovalRequired;
                            // Approver and approval time are filled in only when the approval flag
                            // is exactly 1; any other value leaves them unset.
                            if (li.IsApprovalRequired == 1)
                            {
                                newHoliday.ApprovedBy = li.UserID;
                                newHoliday.ApprovedDate = DateTime.Now;
                            }
                            newHoliday.AddedDate = DateTime.Now;
                            newHoliday.AddedBy = userId;

                          // Commit follows directly after the save, so the row is written together
                          // with the ID computed above.
                          session.SaveOrUpdate(newHoliday);
                            transaction.Commit();
                        }
                        returnText = CommonMessage.SaveMessage;
                    }
                    else
                    {
                        returnText = CommonMessage.DuplicateMessage;
                    }

                    // The Save log entry is written on both the saved and the duplicate paths,
                    // since it follows the if/else.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Save, "Yearly Holiday", HttpContext.Session.GetString("UserInfo"), "", 1);

                }
                catch (Exception ex)
                {
                    // Any failure in the lookup, ID calculation or commit ends up here; the
                    // exception text goes to the log, not to the caller.
                    returnText = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.SaveEx, "Yearly Holiday", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);

                }
                finally
                {
                    session.Close();
                }
            }
            return returnText;
        }

        [NonAction]
        public string Edit(int id, RalleLor.TMS.CommonLibrary.Admin.Models.Holiday holidayData, bool checkDupli)
        {
            string returnText = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {

                try
                {
                    LoginInfo li = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int userId = Convert.ToInt32(li.UserID);

                    // When checkDupli is false the name check is skipped entirely, and the method
                    // logs and returns from inside this branch.
                    if (checkDupli == false)
                    {
                        // Session.Get returns null for an unknown id, so the property writes below
                        // would throw and the catch would return the "Not Update." message.
                        var data = session.Get<RalleLor.TMS.CommonLibrary.Admin.Models.Holiday>(id);

                        // Only name, date and Active are copied from the posted object; all other
                        // fields of the stored row keep their values.
                        data.HolidayName = holidayData.HolidayName;
                        data.HolidayDate = holidayData.HolidayDate;
                        data.Active = holidayData.Active;
                        data.ModifyBy = userId;
                        data.ModifyDate = DateTime.Now;

                        using (var transaction = session.BeginTransaction())
                        {
                            session.Save(data);
                            transaction.Commit();
                            returnText = CommonMessage.UpdateMessage;
                        }
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Edit, "Yearly Holiday", HttpContext.Session.GetString("UserInfo"), "", 1);
                        return returnText;
                    }

                    // This check counts every row with the new name, including the row being
                    // edited, so keeping an unchanged name while checkDupli is true gives the
                    // duplicate message.
                    var result = session.Query<RalleLor.TMS.CommonLibrary.Admin.Models.Holiday>().Where(x => x.HolidayName == holidayData.HolidayName).ToList();
                    if (result.Count == 0)
                    {
                        var data = session.Get<RalleLor.TMS.CommonLibrary.Admin.Models.Holiday>(id);

                        data.HolidayName = holidayData.HolidayName;
                        data.HolidayDate = holidayData.HolidayDate;
                        data.Active = holidayData.Active;
                        data.ModifyBy = userId;
                        data.ModifyDate = DateTime.Now;

                        using (var transaction = session.BeginTransaction())
                        {
                            session.Save(data);
                            transaction.Commit();
                        }
                        returnText = CommonMessage.UpdateMessage;
                    }
                    else
                    {
                        returnText = CommonMessage.DuplicateMessage;
                    }

                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Edit, "Yearly Holiday", HttpContext.Session.GetString("UserInfo"), "", 1);


                }
                catch (Exception ex)
                {
                    returnText = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.EditEx, "Yearly Holiday", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);

                }
                finally
                {
                    session.Close();

                }
                return returnText;
            }
        }

        [HttpPost]

        public string SaveUpdateHoliday(int operationType, string jsonData, bool checkDupli)
        {
            string returnText = string.Empty;
            try
            {
                LoginInfo li = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                // Both create and edit require the PageWrite right; without it, neither the JSON
                // nor the operation type is looked at.
                bool Right = HelperController.HasRight(li, HelperController.RightType.PageWrite);
                if (Right == true)
                {
                    // Deserialization happens inside the try, so malformed jsonData produces the
                    // warning response below instead of an unhandled error.
                    RalleLor.TMS.CommonLibrary.Admin.Models.Holiday holidayData = JsonConvert.DeserializeObject<RalleLor.TMS.CommonLibrary.Admin.Models.Holiday>(jsonData);

                    // Only 1 (create) and 2 (edit) are handled; any other operationType returns
                    // the empty string set at the top.
                    switch (operationType)
                    {
                        case 1:
                            returnText = Create(holidayData);
                            break;
                        case 2:
                            // For edits, the target row's id comes from the ID field inside the
                            // posted JSON.
                            returnText = Edit(holidayData.ID, holidayData, checkDupli);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    returnText = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                // Here the exception message is placed inside the returned JSON text unescaped,
                // unlike the Create and Edit handlers, which return fixed messages.
                returnText = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.SaveEx, "Yearly Holiday", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return returnText;
        }

        [HttpPost]

        public string GetList()
        {
            string returnJson = "";
            using (var session = NHibernateHelper.OpenSession())
            {

                try
                {
                    // All holidays are returned, including those Delete has made inactive, with no
                    // filter or ordering.
                    var leavetype = session.Query<RalleLor.TMS.CommonLibrary.Admin.Models.Holiday>().ToList();
                    returnJson = JsonConvert.SerializeObject(leavetype);
                    // Removes every occurrence of a midnight time suffix, so a date serialized as
                    // yyyy-MM-ddT00:00:00 becomes yyyy-MM-dd; the replace runs on the whole JSON
                    // string, not only on date fields.
                    returnJson = returnJson.Replace("T00:00:00", "");
                }
                catch (Exception ex)
                {
                    // On failure the error is only logged, and the caller receives an empty string
                    // rather than a status object.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.GetListEx, "Yearly Holiday", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return returnJson;
        }

        [HttpPost]
        public string Delete(int id)
        {
            using (var session = NHibernateHelper.OpenSession())
            {
                string returnText = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo li = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    bool Right = HelperController.HasRight(li, HelperController.RightType.PageWrite);
                    if (Right == true)
                    {
                        int userId = Convert.ToInt32(li.UserID);

                        var data = session.Get<RalleLor.TMS.CommonLibrary.Admin.Models.Holiday>(id);

                        // Deleting is a soft delete: the row stays in the table with Active set to
                        // 0, and it still counts in Create's name check and maximum-ID lookup.
                        data.Active = 0;
                        data.ModifyBy = userId;
                        data.ModifyDate = DateTime.Now;

                        using (var transaction = session.BeginTransaction())
                        {
                            session.Save(data);
                            transaction.Commit();
                            returnText = CommonMessage.DeleteSatus;
                        }

                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "Yearly Holiday", HttpContext.Session.GetString("UserInfo"), "", 1);

                    }
                    else
                    {
                        returnText = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    // A missing id also ends here, because Session.Get returns null and setting
                    // Active on it throws.
                    returnText = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DeleteEx, "Yearly Holiday", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);

                }
                finally
                {
                    session.Close();
                }

                return returnText;

            }
        }
    }
}
