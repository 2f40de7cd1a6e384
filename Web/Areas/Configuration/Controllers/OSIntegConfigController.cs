/*
 * Serves the page and the JSON-string endpoints that maintain OSIntegConfig records through
 * NHibernate. Each write action reads LoginInfo from the session and checks the PageWrite right.
 * It then opens its own session and transaction, stamps audit fields from the login, commits, and
 * calls HomeController.DTSLTablesList for the IntgQRConfig table type with the login's plaza.
 * SaveUpdateIntegConfig is the JSON entry point: it deserializes one record and routes it to
 * Create or Edit. Delete keeps the row and only sets Active to 0, and every action reports its
 * outcome as a JSON status string.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using NHibernate;
using NHibernate.Linq;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.Configuration.Models;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Linq;

namespace RalleLor.TMS.Web.Areas.Configuration.Controllers
{
    public class OSIntegConfigController : Controller
    {
        /// <summary>
        /// Renders the view through HelperController.OpenPage, passing the request path. The
        /// session keeps LoginInfo as JSON, so the object read here is written back once OpenPage
        /// has used it.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var RtnValue = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return RtnValue;
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Create(OSIntegConfig newIntegConfig)
        {
            // This default is replaced on every path that finishes the try: by SaveMessage, by
            // DuplicateMessage, or by the alert in the catch.
            string returnValue = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            using (var mSession = NHibernateHelper.OpenSession())
            {
                try
                {

                    // A missing right returns before any query runs, and the finally block still
                    // closes the session.
                    if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
                        return "[{\"status\": \"noright\"}]";
                    // An incoming ID that matches no row is inserted. Any match yields
                    // DuplicateMessage, and nothing is written.
                    var integConfig = mSession.Query<OSIntegConfig>().Where(x => x.ID == newIntegConfig.ID).ToList();
                    if (integConfig.Count == 0)
                    {
                        LoginInfo LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        // IsApproved stores the login's approval flag as an int, so a flag of 1
                        // marks the record as approved as soon as it is saved.
                        int approvalRqrd = Convert.ToInt32(LoginInfo.IsApprovalRequired);

                        using (ITransaction transaction = mSession.BeginTransaction())
                        {
                            // The new ID is the highest existing ID plus one, read inside the
                            // transaction. On an empty table Max gives null, Convert.ToInt32(null)
                            // gives 0, and the ID becomes 1. With a highest ID of 41 the new ID is
                            // 42.
                            int? maxID = mSession.Query<OSIntegConfig>().Max(x => (int?)x.ID);
                            newIntegConfig.ID = maxID == 0 ? 1 : Convert.ToInt32(maxID) + 1;
                            newIntegConfig.IsApproved = approvalRqrd;
                            // The approver and approval time are filled only when the flag is 1,
                            // which matches the IsApproved value set just above.
                            if (LoginInfo.IsApprovalRequired == 1)
                            {
                                newIntegConfig.ApprovedBy = LoginInfo.UserID;
                                newIntegConfig.ApprovedDate = DateTime.Now;
                            }
                            newIntegConfig.AddedDate = DateTime.Now;
                            newIntegConfig.AddedBy = LoginInfo.UserID;
                            // ProjectID always comes from the login, whatever the posted object
                            // carried.
                            newIntegConfig.ProjectID = LoginInfo.ProjectID;
                            mSession.SaveOrUpdate(newIntegConfig);
                            transaction.Commit();
                            // Called only after the commit succeeds, with the IntgQRConfig table
                            // type, 0 and the login's plaza.
                            HomeController.DTSLTablesList((int)HomeController.TableslistType.IntgQRConfig, mSession, 0, LoginInfo.PlazaID);
                        }
                        returnValue = CommonMessage.SaveMessage;
                    }
                    else
                    {
                        returnValue = CommonMessage.DuplicateMessage;
                    }
                    // An INSERT log entry is written for both the saved and the duplicate outcome.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.INSERT,
                    "Other System Integrator QR Config", HttpContext.Session.GetString("UserInfo"), "");
                }
                catch (Exception ex)
                {
                    returnValue = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.FAILED,
                    "Other System Integrator QR Config", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    mSession.Close();
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Loads the stored row by id and copies each editable field from the posted object onto
        /// it. ID, ProjectID and the Added and Approved fields keep their stored values, and
        /// ModifyBy and ModifyDate are stamped.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, OSIntegConfig integConfigData, bool checkDupli)
        {
            string returnValue = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (var mSession = NHibernateHelper.OpenSession())
            {
                try
                {

                    LoginInfo logInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (!HelperController.HasRight(logInfo, HelperController.RightType.PageWrite))
                        return "[{\"status\": \"noright\"}]";
                    int UserID = Convert.ToInt32(logInfo.UserID);
                    // If no row has this id, Get returns null and the first assignment throws. The
                    // catch turns that into the Not Update alert.
                    OSIntegConfig toUpdate = mSession.Get<OSIntegConfig>(id);

                    toUpdate.SICode = integConfigData.SICode;
                    toUpdate.StringTotalLength = integConfigData.StringTotalLength;
                    toUpdate.QRCodeString = integConfigData.QRCodeString;
                    toUpdate.OSystemIntID = integConfigData.OSystemIntID;
                    toUpdate.SourcePLaza = integConfigData.SourcePLaza;
                    toUpdate.DestinationPlaza = integConfigData.DestinationPlaza;
                    toUpdate.Fare = integConfigData.Fare;
                    toUpdate.Direction = integConfigData.Direction;
                    toUpdate.Lane = integConfigData.Lane;
                    toUpdate.Class = integConfigData.Class;
                    toUpdate.Jtype = integConfigData.Jtype;
                    toUpdate.RJIN = integConfigData.RJIN;
                    toUpdate.VehicleNo = integConfigData.VehicleNo;
                    toUpdate.TOJ = integConfigData.TOJ;
                    toUpdate.YY = integConfigData.YY;
                    toUpdate.MMM = integConfigData.MMM;
                    toUpdate.DD = integConfigData.DD;
                    toUpdate.HH = integConfigData.HH;
                    toUpdate.MM = integConfigData.MM;
                    toUpdate.SS = integConfigData.SS;
                    toUpdate.MS = integConfigData.MS;
                    toUpdate.YY1 = integConfigData.YY1;
                    toUpdate.MMM1 = integConfigData.MMM1;
                    toUpdate.DD1 = integConfigData.DD1;
                    toUpdate.HH1 = integConfigData.HH1;
                    toUpdate.MM1 = integConfigData.MM1;
                    toUpdate.SS1 = integConfigData.SS1;
                    toUpdate.MS1 = integConfigData.MS1;
                    toUpdate.DefaultValue = integConfigData.DefaultValue;
                    toUpdate.CheckSum = integConfigData.CheckSum;
                    toUpdate.Active = integConfigData.Active;
                    // ModifyBy takes the session user converted to int, not a value from the
                    // posted data.
                    toUpdate.ModifyBy = UserID;
                    toUpdate.ModifyDate = DateTime.Now;

                    using (ITransaction transaction = mSession.BeginTransaction())
                    {
                        // The entity was loaded by this session, so its changed fields are written
                        // when the transaction commits.
                        mSession.Save(toUpdate);
                        transaction.Commit();
                        // This runs after the commit, like the call in Create, with the
                        // IntgQRConfig table type and the login's plaza.
                        HomeController.DTSLTablesList((int)HomeController.TableslistType.IntgQRConfig, mSession, 0, logInfo.PlazaID);
                        returnValue = CommonMessage.UpdateMessage;
                    }

                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.UPDATED,
                    "Other System Integrator QR Config", HttpContext.Session.GetString("UserInfo"), "");
                }
                catch (Exception ex)
                {
                    returnValue = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.UPDATEFAILED,
                    "Other System Integrator QR Config", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    mSession.Close();
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Deserializes jsonData into an OSIntegConfig and dispatches on operationType. Insert goes
        /// to Create, and Update goes to Edit using the ID from the JSON itself. Any other value
        /// returns an empty string. The right is checked here before parsing, and Create and Edit
        /// check it again. A JSON parse error lands in the catch and returns a warning that
        /// includes the exception message.
        /// </summary>
        [HttpPost]
        public string SaveUpdateIntegConfig(int operationType, string jsonData, bool checkDupli)
        {
            string returnValue = string.Empty;
            try
            {
                LoginInfo LogInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(LogInfo, HelperController.RightType.PageWrite))
                {
                    var integConfig = JsonConvert.DeserializeObject<OSIntegConfig>(jsonData);
                    switch (operationType)
                    {
                        case (int)CommonMessage.OperatonType.Insert:
                            returnValue = Create(integConfig);
                            break;
                        case (int)CommonMessage.OperatonType.Update:
                            returnValue = Edit(integConfig.ID, integConfig, checkDupli);
                            break;
                        default:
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
                returnValue = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.FAILED,
                    "Other System Integrator QR Config", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            return returnValue;
        }

        /// <summary>
        /// Returns every OSIntegConfig row as a JSON array, including rows whose Active is 0. On
        /// failure it logs the error and returns an empty string.
        /// </summary>
        [HttpPost]
        public string GetList()
        {
            string returnValue = "";
            using (var mSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    var integConfig = mSession.Query<OSIntegConfig>().ToList();
                    returnValue = JsonConvert.SerializeObject(integConfig);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.LISTFAILED,
                    "Other System Integrator QR Config", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    mSession.Close();
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Soft delete: the row is kept with Active set to 0 and the modify fields stamped. It is
        /// then committed and followed by the same DTSLTablesList call as the other writes.
        /// </summary>
        [HttpPost]
        public string Delete(int id)
        {
            using (var mSession = NHibernateHelper.OpenSession())
            {
                string result = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo LogInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(LogInfo, HelperController.RightType.PageWrite))
                    {

                        int userID = Convert.ToInt32(LogInfo.UserID);

                        // A missing id gives null here, so the next assignment throws and the No
                        // delete alert is returned.
                        OSIntegConfig toDelete = mSession.Get<OSIntegConfig>(id);

                        toDelete.Active = 0;
                        toDelete.ModifyBy = userID;
                        toDelete.ModifyDate = DateTime.Now;

                        using (ITransaction transaction = mSession.BeginTransaction())
                        {
                            mSession.Save(toDelete);
                            transaction.Commit();
                            HomeController.DTSLTablesList((int)HomeController.TableslistType.IntgQRConfig, mSession, 0, LogInfo.PlazaID);
                            result = CommonMessage.DeleteSatus;

                        }
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DELETED,
                        "Other System Integrator QR Config", HttpContext.Session.GetString("UserInfo"), "");
                    }
                    else
                    {
                        result = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    result = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DELETEFAILED,
                    "Other System Integrator QR Config", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    mSession.Close();
                }
                return result;

            }
        }
    }
}
