/*
 * Serves the admin pages for vehicle colors. Index opens the view through
 * HelperController.OpenPage. The POST actions read the LoginInfo object kept in HTTP session
 * state, check the PageWrite right, and work on VehicleColors rows through a short-lived
 * NHibernate session. SaveUpdateVehicleColors is the JSON entry point: it deserializes a record
 * and routes it to Create or Edit by operationType. Each POST action answers with a JSON string,
 * mostly a one-element array with a status and message, and logs through CommonLibrary.WriteLog.
 * Delete only marks a row inactive, and GetList returns every row.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using NHibernate;
using NHibernate.Linq;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using System;
using System.IO;
using System.Linq;
using System.Web;
using Newtonsoft.Json;
using Microsoft.Extensions.Configuration;
using ISession = NHibernate.ISession;



namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    using CommonLibrary = RalleLor.TMS.CommonLibrary.CommonLibrary;

    /// <summary>
    /// Holds no fields; each action opens its own NHibernate session and reads the login from HTTP
    /// session state, so nothing is carried between requests except that session state.
    /// </summary>
    public class VehicleColorsController : Controller
    {
        /// <summary>
        /// This method is the default Index page controller
        /// </summary>

        public IActionResult Index()
        {
            // The login is read under the key LoginInfo and written back under the same key after
            // OpenPage has been given it, so the session keeps the object OpenPage worked with.
            LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var returnVal = new HelperController().OpenPage(View(), objLogin, this.Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", objLogin);
            return returnVal;
        }

        /// <summary>
        /// This method is for Insert process
        /// </summary>
        [HttpPost]
        public string Create(VehicleColors newVehicleColors)
        {
            string returnValue = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            // The finally block below closes this session on every exit, the early noright return
            // included, and the using block then disposes it.
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // The right is checked here as well as in SaveUpdateVehicleColors because this
                    // action can also be posted to directly, not only called from that method.
                    if (!HelperController.HasRight(objLogin, HelperController.RightType.PageWrite))
                    {
                        return "[{\"status\": \"noright\"}]";
                    }
                    // Uniqueness is checked by loading every row whose VehicleColorName equals the
                    // new name as the database compares it; any match, active or inactive, skips
                    // the insert and returns the duplicate message.
                    var dupli = session.Query<VehicleColors>().Where(x => x.VehicleColorName == newVehicleColors.VehicleColorName).ToList();
                    if (dupli.Count == 0)
                    {
                        /* Input new data */
                        int isApprovalRequire = Convert.ToInt32(objLogin.IsApprovalRequired);
                        int loginID = Convert.ToInt32(objLogin.UserID);

                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            // The new ID is the current maximum plus one, read inside the
                            // transaction. On an empty table Max yields null, which is not 0, so
                            // Convert.ToInt32(null) gives 0 and the ID becomes 1; a maximum of 0
                            // also gives 1, and a maximum of 7 gives 8.
                            int? maxID = session.Query<VehicleColors>().Max(x => (int?)x.ID);
                            maxID = maxID == 0 ? 1 : Convert.ToInt32(maxID) + 1;
                            newVehicleColors.ID = (int)maxID;

                            // IsApproved copies the login's IsApprovalRequired value, and when
                            // that value is 1 the approver and approval time are stamped with the
                            // current user and the current clock.
                            newVehicleColors.IsApproved = isApprovalRequire;
                            if (objLogin.IsApprovalRequired == 1)
                            {
                                newVehicleColors.ApprovedBy = objLogin.UserID;
                                newVehicleColors.ApprovedDate = DateTime.Now;
                            }


                            // AddedDate and AddedBy record when and by whom the row was created;
                            // SaveOrUpdate then hands the entity to NHibernate and Commit writes
                            // it.
                            newVehicleColors.AddedDate = DateTime.Now;
                            newVehicleColors.AddedBy = loginID;
                            session.SaveOrUpdate(newVehicleColors);
                            transaction.Commit();
                        }
                        returnValue = CommonMessage.SaveMessage;
                    }
                    else
                    {
                        returnValue = CommonMessage.DuplicateMessage;
                    }
                    // This Insert log entry sits after the if/else, so it is written for both the
                    // saved and the duplicate outcome.
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Insert, "Vehicle Colors", HttpContext.Session.GetString("UserInfo"), "",1);
                }
                catch (Exception ex)
                {
                    // Any exception, from the duplicate query, the ID step or the commit, becomes
                    // this generic alert reply plus an InsertError log entry with the exception
                    // message; the caller never receives the exception itself.
                    returnValue = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.InsertError, "Vehicle Colors", HttpContext.Session.GetString("UserInfo"), ex.Message,1);
                }
                finally
                {
                    session.Close();
                }
            }
            return returnValue;
        }

        /// <summary>
        /// This method is for update process
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, VehicleColors vehicleColorsData, bool checkDupli)
        {
            string returnValue = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    /* Input updated data */
                    LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (!HelperController.HasRight(objLogin, HelperController.RightType.PageWrite))
                    {
                        return "[{\"status\": \"noright\"}]";
                    }
                    int loginID = Convert.ToInt32(objLogin.UserID);
                    // Both branches apply the same changes (name, Active, ModifyBy, ModifyDate) to
                    // the row loaded by id; checkDupli only decides whether the new name is
                    // checked against existing rows first.
                    if (checkDupli == false)
                    {
                        // Get returns null when no row has this id; the next assignment then
                        // throws, which lands in the catch and yields the Not Update alert with an
                        // UpdateError log entry.
                        VehicleColors objData = session.Get<VehicleColors>(id);
                        objData.VehicleColorName = vehicleColorsData.VehicleColorName;
                        objData.Active = vehicleColorsData.Active;
                        objData.ModifyBy = loginID;
                        objData.ModifyDate = DateTime.Now;
                        // Only the fields assigned above change; other stored values of the loaded
                        // entity, such as AddedBy or IsApproved, stay as they were.
                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            session.Save(objData);
                            transaction.Commit();
                            returnValue = CommonMessage.UpdateMessage;
                        }
                    }
                    else
                    {
                        // The query does not exclude the row with this id, so a name equal to this
                        // row's current name, or to any other row's name, returns the duplicate
                        // message and nothing is saved.
                        var dupli = session.Query<VehicleColors>().Where(x => x.VehicleColorName == vehicleColorsData.VehicleColorName).ToList();
                        if (dupli.Count == 0)
                        {
                            VehicleColors objData = session.Get<VehicleColors>(id);
                            objData.VehicleColorName = vehicleColorsData.VehicleColorName;
                            objData.Active = vehicleColorsData.Active;
                            objData.ModifyBy = loginID;
                            objData.ModifyDate = DateTime.Now;
                            using (ITransaction transaction = session.BeginTransaction())
                            {
                                session.Save(objData);
                                transaction.Commit();
                            }
                            returnValue = CommonMessage.UpdateMessage;
                        }
                        else
                        {
                            returnValue = CommonMessage.DuplicateMessage;
                        }
                    }
                    // As in Create, the Update log entry is written for both the updated and the
                    // duplicate outcome.
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Update, "Vehicle Colors", HttpContext.Session.GetString("UserInfo"), "",1);
                }
                catch (Exception ex)
                {
                    returnValue = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.UpdateError, "Vehicle Colors", HttpContext.Session.GetString("UserInfo"), ex.Message,1);
                }
                finally
                {
                    session.Close();
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Receives a record as a JSON string. operationType 1 inserts it through Create and 2
        /// updates it through Edit; any other value falls through the switch and the reply is an
        /// empty string.
        /// </summary>
        [HttpPost]
        public string SaveUpdateVehicleColors(int operationType, string jsonData, bool checkDupli)
        {
            string jsonResult = string.Empty;
            try
            {
                LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(objLogin, HelperController.RightType.PageWrite))
                {
                    // A malformed jsonData makes DeserializeObject throw, and the catch turns that
                    // into a warning reply that carries the exception text.
                    VehicleColors objVehicleColors = JsonConvert.DeserializeObject<VehicleColors>(jsonData);

                    switch (operationType)
                    {
                        case 1:
                            jsonResult = Create(objVehicleColors);
                            break;
                        case 2:
                            // Edit is called as a plain method here, so the ID comes from the
                            // deserialized object rather than from a separate request value.
                            jsonResult = Edit(objVehicleColors.ID, objVehicleColors, checkDupli);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    jsonResult = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                jsonResult = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.WriteLog(CommonLibrary.LogType.InsertError, "Vehicle Colors", HttpContext.Session.GetString("UserInfo"), ex.Message,1);
            }
            return jsonResult;
        }

        /// <summary>
        /// This method is for get all data
        /// </summary>
        [HttpPost]
        public string GetList()
        {
            // Stays empty when the query fails, so a failed read returns an empty string rather
            // than a JSON array.
            string returnValues = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {

                    // Loads every row, inactive ones included, because Delete only clears Active
                    // and never removes a row.
                    var list = (from VehicleColors in session.Query<VehicleColors>()
                                select VehicleColors).ToList();
                    returnValues = JsonConvert.SerializeObject(list);
                }
                catch (Exception ex)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.GetList, "Vehicle Colors", HttpContext.Session.GetString("UserInfo"), ex.Message,1);
                }
                finally
                {
                    session.Close();
                }
            }
            return returnValues;
        }

        /// <summary>
        /// This method is for Delete Data
        /// </summary>
        [HttpPost]
        public string Delete(int id)
        {
            // Deletion is logical: the row stays in the table with Active set to 0 and ModifyBy
            // and ModifyDate stamped with the current user and time.
            using (ISession session = NHibernateHelper.OpenSession())
            {
                string returnValue = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(objLogin, HelperController.RightType.PageWrite))
                    {

                        int loginID = Convert.ToInt32(objLogin.UserID);
                        // An unknown id makes Get return null, so the assignment below throws and
                        // the reply becomes the No delete alert with a DeleteError log entry.
                        VehicleColors objData = session.Get<VehicleColors>(id);
                        objData.Active = 0;
                        objData.ModifyBy = loginID;
                        objData.ModifyDate = DateTime.Now;
                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            session.Save(objData);
                            transaction.Commit();
                            returnValue = CommonMessage.DeleteSatus;
                        }

                        // The Delete log entry is written only after the commit succeeds, whereas
                        // Create and Edit also log the duplicate outcome.
                        CommonLibrary.WriteLog(CommonLibrary.LogType.Delete, "Vehicle Colors", HttpContext.Session.GetString("UserInfo"),"",1);
                    }
                    else
                    {
                        returnValue = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    returnValue = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";

                    CommonLibrary.WriteLog(CommonLibrary.LogType.DeleteError, "Vehicle Colors", HttpContext.Session.GetString("UserInfo"), ex.Message,1);
                }
                finally
                {
                    session.Close();
                }
                // The return sits inside the using block and runs after finally has closed the
                // session.
                return returnValue;
            }
        }
    }
}
