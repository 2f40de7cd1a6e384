/*
 * Admin MVC controller for country records stored through NHibernate, whose POST actions answer
 * with hand-built JSON status strings rather than views. Every action reads the signed-in user
 * from the "LoginInfo" session entry, and the write actions refuse with a "noright" status unless
 * HelperController grants PageWrite. Each action opens its own NHibernate session and closes it in
 * a finally block. NewRecord and the GET Edit both render the shared "Create" view, and
 * SaveUpdatecountry deserializes a JSON payload and hands it to Create or Edit. Delete does not
 * remove rows: it marks them inactive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using NHibernate.Linq;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using Newtonsoft.Json;
using RalleLor.TMS.Web.Controllers;
using static RalleLor.TMS.CommonLibrary.CommonLibrary;
using RalleLor.TMS.CommonLibrary;
using static RalleLor.TMS.CommonLibrary.Db;
namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    [Area("Admin")]
    public class CountryController : Controller
    {
        /// <summary>
        /// Reads the login from session, lets HelperController.OpenPage choose the result for this
        /// request path, then stores the login back so that any change OpenPage makes to the object
        /// persists for later requests.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo login = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult result = new HelperController().OpenPage(View(), login, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", login);
            return result;
            
        }

        /// <summary>
        /// Returns every MCountry row as a JSON array with no filter, so rows set inactive by
        /// Delete are included; on failure the error is logged and the client receives an empty
        /// string instead of JSON.
        /// </summary>
        [HttpPost]
        public string GetList()
        {
            string json = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    List<MCountry> CountryList = session.Query<MCountry>().ToList();
                    json = JsonConvert.SerializeObject(CountryList);
                }
                catch (Exception ex)
                {
                    WriteLog(LogType.GetRecord, "Country", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return json;
        }

        /// <summary>
        /// Prepares the form for a new country: the InnerHTML of the page controls for PageID 1
        /// goes to ViewBag.JsonData, and any status carried in TempData is shown as the message.
        /// </summary>
        [HttpGet]
        public ActionResult NewRecord()
        {
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    ViewBag.Message = TempData["status"] as string;
                    List<string> ControlList = session.Query<MPageControls>().Where(x => x.PageID == 1).Select(x => x.InnerHTML).ToList();
                    string json = JsonConvert.SerializeObject(ControlList);
                    ViewBag.JsonData = json;
                    ViewBag.Mode = "New";
                    return View("Create");
                }
                catch (Exception ex)
                {
                    // On an error the same Create view is rendered with the exception text as its
                    // message, so the page still opens.
                    ViewBag.Message = ex.Message;
                    return View("Create");
                }
                finally
                {
                    session.Close();
                }
            }
            
        }

        /// <summary>
        /// Inserts a country unless its name or ISD code is already used, and returns a one-element
        /// JSON array whose status is "success", "" for a duplicate, "alert" for an error, or
        /// "noright".
        /// </summary>
        [HttpPost]
        public string Create(MCountry newCountry)
        {
            var resultmsg = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            // The right is checked before a session is opened, so a caller without PageWrite never
            // touches the database.
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
                return "[{\"status\": \"noright\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // A single query returns any row that clashes on name or on ISD code; the
                    // branches below look only at the first row found to decide which message to
                    // give, and name is tested before ISD code.
                    List<MCountry> lstrecord = session.Query<MCountry>().Where(x => x.CountryName == newCountry.CountryName || x.ISDCode == newCountry.ISDCode).ToList();
                    if (lstrecord.Count == 0)
                    {
                        // The new ID is the current maximum plus one, for example 41 becomes 42.
                        // The cast to int? makes Max return null on an empty table instead of
                        // throwing, and that case starts numbering at 1.
                        int? CountryID = session.Query<MCountry>().Max(x => (int?)x.ID);

                        if (CountryID != null)
                            CountryID = (CountryID == null) ? null : CountryID + 1;
                        else
                            CountryID = 1;
                        var login = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        // IsApproved receives the numeric value of the login's IsApprovalRequired;
                        // when that value is 1 the record is also stamped with the current user as
                        // approver and the current time.
                        int ApproveStatus = Convert.ToInt32(login.IsApprovalRequired);
                        int UserId = Convert.ToInt32(login.UserID);
                        using (var transaction = session.BeginTransaction())
                        {
                            newCountry.ID = (int)CountryID;
                            newCountry.IsApproved = ApproveStatus;
                            if (login.IsApprovalRequired == 1)
                            {
                                newCountry.ApprovedBy = login.UserID;
                                newCountry.ApprovedDate = DateTime.Now;
                            }

                            // Every insert sets this field to the fixed value 15.
                            newCountry.MTTTIDCU = 15;
                            newCountry.AddedDate = DateTime.Now;
                            newCountry.AddedBy = UserId;
                            // The insert log entry is written only after Commit returns, so a
                            // failed commit is logged by the catch below instead.
                            session.Save(newCountry);
                            transaction.Commit();
                            WriteLog(LogType.Insert, "Country", HttpContext.Session.GetString("UserInfo"), "| country name: " + newCountry.CountryName + ", ISD code: " + newCountry.ISDCode + ", short name: " + newCountry.ShortName);
                        }
                    }
                    else if (lstrecord[0].CountryName.ToLower() == newCountry.CountryName.ToLower())
                    {
                        resultmsg = "[{\"status\":\"\", \"Message\":\"Country name already exists\"}]";
                        WriteLog(LogType.ExceptionLog, "Country", HttpContext.Session.GetString("UserInfo"), "| country name already exist. name :" + newCountry.CountryName);
                    }
                    else if (lstrecord[0].ISDCode == newCountry.ISDCode)
                    {
                        resultmsg = "[{\"status\":\"\", \"Message\":\"ISD code already exists\"}]";
                        WriteLog(LogType.ExceptionLog, "Country", HttpContext.Session.GetString("UserInfo"), "| isd code already exist. code :" + newCountry.ISDCode);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, including a missing login in session, turns into a generic
                    // "alert" status; the details go only to the log.
                    resultmsg = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    WriteLog(LogType.ExceptionLog, "Country", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return resultmsg;

        }


        /// <summary>
        /// Loads an existing country into the shared Create view in edit mode. The control list
        /// here is filtered on ModuleID rather than PageID.
        /// </summary>
        public ActionResult Edit(int id)
        {
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    List<string> ControlList = session.Query<MPageControls>().Where(x => x.ModuleID == 1).Select(x => x.InnerHTML).ToList();
                    string json = JsonConvert.SerializeObject(ControlList);
                    ViewBag.JsonData = json;
                    // NHibernate's Get returns null for an unknown id, so reading CountryName
                    // throws and the catch renders the default Edit view.
                    var record = session.Get<MCountry>(id);
                    // The current name is kept in TempData and is available only to the next
                    // request.
                    TempData["countryName"] = record.CountryName;
                    ViewBag.EditData = JsonConvert.SerializeObject(record);
                    ViewBag.Mode = "edit";
                    return View("Create");

                }
                catch (Exception)
                {
                    return View();
                }
                finally
                {
                    session.Close();
                }
            }
            
        }
        [HttpPost]
        public string Edit(int id, MCountry ecountry, bool checkDulpi)
        {
            string resultmsg = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
                return "[{\"status\": \"noright\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    resultmsg = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
                    var login = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int UserId = Convert.ToInt32(login.UserID);
                    if (!checkDulpi)
                    {
                        // If the id does not exist, this path throws on the first assignment and
                        // ends in the "Not Update." alert.
                        var storedCountry = session.Get<MCountry>(id);
                        storedCountry.CountryName = ecountry.CountryName;
                        storedCountry.ShortName = ecountry.ShortName;
                        storedCountry.ISDCode = ecountry.ISDCode;
                        storedCountry.CurrencyID = ecountry.CurrencyID;
                        storedCountry.CurrencyImage = ecountry.CurrencyImage;
                        storedCountry.Active = ecountry.Active;
                        storedCountry.ModifyBy = UserId;
                        storedCountry.ModifyDate = DateTime.Now;
                        using (var transaction = session.BeginTransaction())
                        {
                            // storedCountry was loaded by this session, so the field changes are
                            // written when the transaction commits.
                            session.Save(storedCountry);
                            transaction.Commit();
                            WriteLog(LogType.Edit, "Country", HttpContext.Session.GetString("UserInfo"), "| country name: " + storedCountry.CountryName + ", ISD code: " + storedCountry.ISDCode + ", short name: " + storedCountry.ShortName);
                        }
                        resultmsg = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
                    }
                    else
                    {

                        var storedCountry = session.Get<MCountry>(id);
                        if (storedCountry != null)
                        {
                            // The name is queried only when it actually changed, so a record
                            // keeping its own name does not clash with itself.
                            if (storedCountry.CountryName != ecountry.CountryName)
                            {
                                var sameName = session.Query<MCountry>().Where(x => x.CountryName == ecountry.CountryName).FirstOrDefault();
                                if (sameName != null)
                                {
                                    WriteLog(LogType.EditException, "Country", HttpContext.Session.GetString("UserInfo"), "Country name: " + ecountry.CountryName + " already exists");
                                    resultmsg = "[{\"status\":\"\", \"Message\":\"Country name already exists\"}]";
                                    return resultmsg;
                                }
                            }
                            // A clash on ISD code returns at once, before any field is copied, so
                            // the stored row stays unchanged.
                            if (storedCountry.ISDCode != ecountry.ISDCode)
                            {
                                var sameISDCode = session.Query<MCountry>().Where(x => x.ISDCode == ecountry.ISDCode).FirstOrDefault();
                                if (sameISDCode != null)
                                {
                                    resultmsg = "[{\"status\":\"\", \"Message\":\"ISD code already exists\"}]";
                                    WriteLog(LogType.EditException, "Country", HttpContext.Session.GetString("UserInfo"), "ISD code: " + ecountry.ISDCode + " already exists");
                                    return resultmsg;
                                }
                            }
                            else
                            if (storedCountry.ShortName != ecountry.ShortName)
                            {
                                var sameShortName = session.Query<MCountry>().Where(x => x.ShortName == ecountry.ShortName).FirstOrDefault();
                                if (sameShortName != null)
                                {
                                    resultmsg = "[{\"status\":\"\", \"Message\":\"Short name already exists\"}]";
                                    WriteLog(LogType.EditException, "Country", HttpContext.Session.GetString("UserInfo"), "Short code: " + ecountry.ShortName + " already exists");
                                    return resultmsg;
                                }
                            }
                            if (storedCountry != null)
                            {
                                storedCountry.CountryName = ecountry.CountryName;
                                storedCountry.ShortName = ecountry.ShortName;
                                storedCountry.ISDCode = ecountry.ISDCode;
                                storedCountry.CurrencyID = ecountry.CurrencyID;
                                storedCountry.CurrencyImage = ecountry.CurrencyImage;
                                storedCountry.Active = ecountry.Active;
                                storedCountry.ModifyBy = UserId;
                                storedCountry.ModifyDate = DateTime.Now;
                                using (var transaction = session.BeginTransaction())
                                {
                                    session.Save(storedCountry);
                                    transaction.Commit();
                                    WriteLog(LogType.Edit, "Country", HttpContext.Session.GetString("UserInfo"), "| country name: " + storedCountry.CountryName + ", ISD code: " + storedCountry.ISDCode + ", short name: " + storedCountry.ShortName);
                                }
                                resultmsg = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
                            }
                        }
                        else
                        {
                            // With duplicate checking on, an unknown id gives "Could not Update."
                            // rather than the exception path taken when checking is off.
                            resultmsg = "[{\"status\": \"alert\", \"Message\":\"Could not Update.\"}]";
                        }

                    }
                }
                catch (Exception ex)
                {
                    resultmsg = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    WriteLog(LogType.EditException, "Country", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return resultmsg;

        }

        [HttpPost]
        public string Delete(int id)
        {
            using (var session = NHibernateHelper.OpenSession())
            {
                string resultmsg = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo login = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    // Unlike Create and Edit, the right is checked inside the try after the
                    // session is open.
                    if (HelperController.HasRight(login, HelperController.RightType.PageWrite))
                    {
                        int UserId = Convert.ToInt32(login.UserID);
                        // An unknown id yields null from Get, so the next line throws and the
                        // caller receives "No delete.".
                        var record = session.Get<MCountry>(id);

                        record.Active = 0;
                        record.ModifyBy = UserId;
                        record.ModifyDate = DateTime.Now;
                        using (var transaction = session.BeginTransaction())
                        {
                            session.Save(record);
                            transaction.Commit();
                            // After a successful commit the reply is the shared
                            // CommonMessage.DeleteSatus text, not the message set at the start.
                            resultmsg = CommonMessage.DeleteSatus;
                        }
                        WriteLog(LogType.Delete, "Country", HttpContext.Session.GetString("UserInfo"), "");
                    }
                    else
                    {
                        resultmsg = "[{\"status\": \"noright\"}]";
                    }

                }
                catch (Exception ex)
                {
                    resultmsg = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    WriteLog(LogType.DeleteException, "Country", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
                return resultmsg;
            }
        }

        /// <summary>
        /// Answers POST api/country with the value returned by Db.SaveUpdate called with four empty
        /// strings, followed by the literal "value2".
        /// </summary>
        [Route("api/country")]
        [HttpPost]
        public IEnumerable<string> GetCountry()
        {
            var data = RalleLor.TMS.CommonLibrary.Db.SaveUpdate("", "", "", "");
            return new string[] { data, "value2" };
        }

        /// <summary>
        /// Returns the default view without loading any record.
        /// </summary>
        public ActionResult Details(int id)
        {
            return View();
        }

        [HttpPost]
        public string SaveUILayout(string moduleName, string jsonData, int operationType)
        {
            string resultMessage = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
                return "[{\"status\": \"noright\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // If "PageId" is not in session, .Value throws and the reply is the "No
                    // update" alert; the same reply follows when no row has that key.
                    int PageID = HttpContext.Session.GetInt32("PageId").Value;
                    var iRecord = session.Get<MPageControls>(PageID);
                    iRecord.InnerHTML = jsonData;
                    using (var transaction = session.BeginTransaction())
                    {
                        session.Save(iRecord);
                        transaction.Commit();
                    }
                    resultMessage = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
                }
                catch (Exception)
                {
                    resultMessage = "[{\"status\": \"alert\", \"Message\":\"No update\"}]";
                }
                finally
                {
                    session.Close();
                }
            }
            return resultMessage;
        }

        [HttpPost]
        public string SaveUpdatecountry(int operationType, string jsonData, bool checkDupli)
        {
            string respnsMsg = string.Empty;
            try
            {
                var login = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(login, HelperController.RightType.PageWrite))
                {
                    MCountry record = JsonConvert.DeserializeObject<MCountry>(jsonData);
                    // An operationType that is neither NEW nor EDIT matches no case, and the reply
                    // is an empty string.
                    switch (operationType)
                    {
                        case (int)ActionType.NEW:
                            respnsMsg = Create(record);
                            break;
                        case (int)ActionType.EDIT:
                            // For edits the target id comes from the ID inside the JSON payload.
                            respnsMsg = Edit(record.ID, record, checkDupli);
                            break;
                    }
                }
                else
                {
                    respnsMsg = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                // Errors such as malformed JSON give a "warning" status with the exception text
                // placed inside the message.
                respnsMsg = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                WriteLog(LogType.ExceptionLog, "Country", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            return respnsMsg;
        }
        [HttpPost]
        public string CheckDuplicate(MCountry newCountry)
        {
            string resultmsg = "[{\"status\": \"warning\", \"Message\":\"\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    List<string> lstrecord = session.Query<MCountry>().Where(x => x.CountryName == newCountry.CountryName).Select(x => x.CountryName).ToList();
                    if (lstrecord.Count != 0)
                    {
                        resultmsg = "[{\"status\": \"alert\", \"Message\":\"Duplicate name\"}]";
                    }
                }
                catch (Exception ex)
                {
                    resultmsg = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                }
                finally
                {
                    session.Close();
                }
            }
            return resultmsg;

        }
    }
}
