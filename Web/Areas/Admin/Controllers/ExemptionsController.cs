/*
 * Admin endpoints for the exemption list: a page view, plus string-returning POST actions that
 * add, edit, list and soft-delete exemption records through NHibernate. Each write action reads
 * LoginInfo from the HTTP session, checks the PageWrite right, then commits in its own
 * transaction. After each commit it calls HomeController.DTSLTablesList for the Exemptions type
 * and writes a log entry. Results go back as JSON-array strings whose status is success, noright,
 * alert, warning or empty, and the front end reads these rather than HTTP codes.
 * SaveUpdateExemptions is a single entry point that deserializes JSON and sends it to Create or
 * Edit.
 */
using Newtonsoft.Json;
using NHibernate.Linq;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using NHibernate;
using System;
using System.Linq;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    using CommonLibrary = RalleLor.TMS.CommonLibrary.CommonLibrary;
    using ISession = NHibernate.ISession;
    /// <summary>
    /// Each action opens and closes its own NHibernate session, so nothing persists between
    /// requests except what is stored in the HTTP session.
    /// </summary>
    public class ExemptionsController : Controller
    {
        public IActionResult Index()
        {
            // LoginInfo is read from the session, passed to OpenPage, and then written back, so
            // the session keeps the object as it stands after that call.
            LoginInfo objLoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var ReturnVal = new HelperController().OpenPage(View(), objLoginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", objLoginInfo);
            return ReturnVal;
        }

        /// <summary>
        /// Returns a JSON status string; a duplicate ExemptionOrder returns an empty status with a
        /// message instead of saving.
        /// </summary>
        [HttpPost]
        public string Create(Exemptions newExemptions)
        {
            // Default success text; it is replaced by CommonMessage.SaveMessage after a save, or
            // by the duplicate or error text.
            string jsonStatus = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo objLoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (!HelperController.HasRight(objLoginInfo, HelperController.RightType.PageWrite))
                    {
                        return "[{\"status\": \"noright\"}]";
                    }

                    // ExemptionOrder must be unique across all rows, including inactive ones,
                    // because the query applies no Active filter.
                    var result = session.Query<Exemptions>().Where(x => x.ExemptionOrder == newExemptions.ExemptionOrder).ToList();
                    if (result.Count == 0)
                    {
                        // IsApproved is copied straight from the user's IsApprovalRequired value,
                        // converted to int.
                        int isApproved = Convert.ToInt32(objLoginInfo.IsApprovalRequired);
                        int userID = Convert.ToInt32(objLoginInfo.UserID);

                        using (var transaction = session.BeginTransaction())
                        {
                            // IDs are assigned by hand as the current maximum plus one. With an
                            // empty table Max gives null and Convert.ToInt32(null) gives 0, so the
                            // first ID is 1; with a max of 7 the new ID is 8.
                            int? maxID = session.Query<Exemptions>().Max(x => (int?)x.ID);
                            newExemptions.ID = maxID == 0 ? 1 : Convert.ToInt32(maxID) + 1;
                            newExemptions.IsApproved = isApproved;
                            // Only when IsApprovalRequired equals 1 are the approver and approval
                            // time stamped, using the current user.
                            if (objLoginInfo.IsApprovalRequired == 1)
                            {
                                newExemptions.ApprovedBy = objLoginInfo.UserID;
                                newExemptions.ApprovedDate = DateTime.Now;
                            }
                            newExemptions.AddedDate = DateTime.Now;
                            newExemptions.AddedBy = userID;
                            session.SaveOrUpdate(newExemptions);
                            transaction.Commit();
                            // Runs after Commit, on the same open session, with type Exemptions, 0
                            // and the user's plaza ID.
                            HomeController.DTSLTablesList((int)HomeController.DTSLType.Exemptions, session, 0, objLoginInfo.PlazaID);

                        }
                        jsonStatus = CommonMessage.SaveMessage;
                    }
                    else
                    {
                        jsonStatus = "[{\"status\":\"\", \"Message\":\"Exemption order already exists\"}]";
                    }

                    // Logged as an Add both after a save and after a duplicate rejection, since it
                    // sits outside the if/else.
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Add, "Exemptions", HttpContext.Session.GetString("UserInfo"), "", 1);//Log
                }
                catch (Exception ex)
                {
                    // Any exception, including a null LoginInfo, ends here and returns a generic
                    // alert, with the exception message written only to the log.
                    jsonStatus = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.ErrorView, "Exemptions", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);//Log
                }
                finally
                {
                    session.Close();
                }

            }
            return jsonStatus;
        }

        /// <summary>
        /// When checkDupli is false the update is applied without looking at ExemptionOrder; when
        /// true, any existing row with the submitted order blocks it, including the row being
        /// edited.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, Exemptions exemptionsData, bool checkDupli)
        {
            string jsonStatus = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo objLoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (!HelperController.HasRight(objLoginInfo, HelperController.RightType.PageWrite))
                    {
                        return "[{\"status\": \"noright\"}]";
                    }
                    int userID = Convert.ToInt32(objLoginInfo.UserID);
                    // Both branches copy the same editable fields onto the loaded entity. The
                    // Added fields and approval fields are left untouched and only ModifyBy and
                    // ModifyDate are stamped.
                    if (checkDupli == false)
                    {
                        // Get returns null for an unknown id, so the next line throws and the
                        // catch returns the "Not Update." alert.
                        var itemToUpdate = session.Get<Exemptions>(id);

                        itemToUpdate.ExemptionName = exemptionsData.ExemptionName;
                        itemToUpdate.ShortName = exemptionsData.ShortName;
                        itemToUpdate.AllowedMultiple = exemptionsData.AllowedMultiple;
                        itemToUpdate.ExemptionOrder = exemptionsData.ExemptionOrder;
                        itemToUpdate.Active = exemptionsData.Active;
                        itemToUpdate.ModifyBy = userID;
                        itemToUpdate.ModifyDate = DateTime.Now;
                        itemToUpdate.IsCRIMSRequest = exemptionsData.IsCRIMSRequest;
                        itemToUpdate.ISDCCaptured = exemptionsData.ISDCCaptured;

                        using (var transaction = session.BeginTransaction())
                        {

                            session.Save(itemToUpdate);
                            transaction.Commit();
                            HomeController.DTSLTablesList((int)HomeController.DTSLType.Exemptions, session, 0, objLoginInfo.PlazaID);
                            jsonStatus = CommonMessage.UpdateMessage;

                        }

                    }
                    else
                    {
                        // Same uniqueness rule as Create, compared against the stored
                        // ExemptionOrder values.
                        var result = session.Query<Exemptions>().Where(x => x.ExemptionOrder == exemptionsData.ExemptionOrder).ToList();
                        if (result.Count == 0)
                        {

                            var itemToUpdate = session.Get<Exemptions>(id);

                            itemToUpdate.ExemptionName = exemptionsData.ExemptionName;
                            itemToUpdate.ShortName = exemptionsData.ShortName;
                            itemToUpdate.AllowedMultiple = exemptionsData.AllowedMultiple;
                            itemToUpdate.ExemptionOrder = exemptionsData.ExemptionOrder;
                            itemToUpdate.Active = exemptionsData.Active;
                            itemToUpdate.ModifyBy = userID;
                            itemToUpdate.ModifyDate = DateTime.Now;
                            itemToUpdate.IsCRIMSRequest = exemptionsData.IsCRIMSRequest;
                            itemToUpdate.ISDCCaptured = exemptionsData.ISDCCaptured;



                            using (var transaction = session.BeginTransaction())
                            {

                                session.Save(itemToUpdate);
                                transaction.Commit();
                                HomeController.DTSLTablesList((int)HomeController.DTSLType.Exemptions, session, 0, objLoginInfo.PlazaID);
                            }
                            jsonStatus = CommonMessage.UpdateMessage;
                        }
                        else
                        {
                            // Same empty-status message Create uses, so the client can treat both
                            // duplicate cases alike.
                            jsonStatus = "[{\"status\":\"\", \"Message\":\"Exemption order already exists\"}]";
                        }

                    }
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Edit, "Exemptions", HttpContext.Session.GetString("UserInfo"), "", 1);//Log
                }
                catch (Exception ex)
                {
                    // Whether it failed on load, on a null record or on commit, the client sees
                    // the same text, and only the log holds the exception message.
                    jsonStatus = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.ErrorEdit, "Exemptions", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);//Log
                }
                finally
                {
                    session.Close();
                }

            }
            return jsonStatus;
        }

        /// <summary>
        /// operationType selects Create or Edit by the CommonLibrary.OperationType values; any
        /// other value returns the empty string.
        /// </summary>
        [HttpPost]
        public string SaveUpdateExemptions(int operationType, string jsonData, bool checkDupli)
        {
            string rtnStatus = string.Empty;
            try
            {
                LoginInfo objLoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                // Rights are checked here before deserializing, and Create and Edit check them
                // again themselves.
                if (HelperController.HasRight(objLoginInfo, HelperController.RightType.PageWrite))
                {
                    // Malformed jsonData throws here, and the catch below returns a warning that
                    // includes the exception message.
                    Exemptions objMaster = JsonConvert.DeserializeObject<Exemptions>(jsonData);
                    switch (operationType)
                    {

                        case (int)CommonLibrary.OperationType.Save:
                            rtnStatus = Create(objMaster);
                            break;
                        case (int)CommonLibrary.OperationType.Edit:
                            // The record id comes from the ID inside the JSON payload, not from a
                            // separate parameter.
                            rtnStatus = Edit(objMaster.ID, objMaster, checkDupli);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    rtnStatus = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                // This catch only sees errors from deserialization or the rights check, since
                // Create and Edit catch their own exceptions.
                rtnStatus = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.WriteLog(CommonLibrary.LogType.ErrorView, "Exemptions", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);//Log
            }

            return rtnStatus;
        }

        /// <summary>
        /// Returns every exemption, active or not, as a JSON array sorted by ExemptionOrder,
        /// without any rights check.
        /// </summary>
        [HttpPost]
        public string GetList()
        {
            string rtnStatus = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // ToList loads the whole table before ordering, so the sort runs in memory
                    // rather than in the database query.
                    var result = from evt in session.Query<Exemptions>().ToList()
                                 orderby evt.ExemptionOrder
                                 select evt;
                    rtnStatus = JsonConvert.SerializeObject(result);
                }
                catch (Exception ex)
                {
                    // On failure the error is logged and the empty string is returned instead of a
                    // status object.
                    CommonLibrary.WriteLog(CommonLibrary.LogType.ErrorSelect, "Exemptions", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);//Log
                }
                finally
                {
                    session.Close();
                }

            }
            return rtnStatus;

        }

        /// <summary>
        /// Delete is soft: the row stays in the table with Active set to 0.
        /// </summary>
        [HttpPost]
        public string Delete(int id)
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                string jsonStatus = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";

                try
                {
                    LoginInfo objLoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    if (HelperController.HasRight(objLoginInfo, HelperController.RightType.PageWrite))
                    {
                        int userID = Convert.ToInt32(objLoginInfo.UserID);
                        // A missing id gives null here, which throws on the next line and returns
                        // the "No delete." alert.
                        var itemToDelete = session.Get<Exemptions>(id);

                        // Only Active and the Modify fields change, so the row still counts in
                        // Create's and Edit's ExemptionOrder duplicate check.
                        itemToDelete.Active = 0;
                        itemToDelete.ModifyBy = userID;
                        itemToDelete.ModifyDate = DateTime.Now;

                        using (var transaction = session.BeginTransaction())
                        {


                            session.Save(itemToDelete);
                            transaction.Commit();
                            // Refreshed after the commit, the same way as after a create or edit.
                            HomeController.DTSLTablesList((int)HomeController.DTSLType.Exemptions, session, 0, objLoginInfo.PlazaID);
                            jsonStatus = CommonMessage.DeleteSatus;
                        }

                        // Logged only on the rights-granted path; a noright result writes no log
                        // entry.
                        CommonLibrary.WriteLog(CommonLibrary.LogType.Delete, "Exemptions", HttpContext.Session.GetString("UserInfo"), "", 1);//Log
                    }
                    else
                    {
                        jsonStatus = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    jsonStatus = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.ErrorDelete, "Exemptions", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);//Log
                }
                finally
                {
                    session.Close();
                }
                return jsonStatus;
            }
        }
    }
}
