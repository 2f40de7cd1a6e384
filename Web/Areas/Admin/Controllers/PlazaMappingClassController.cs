/*
 * Manages plaza mapping class records through NHibernate and returns each outcome to the browser
 * as a JSON status string rather than a view. The write actions read LoginInfo from the HTTP
 * session, check the PageWrite right, open their own NHibernate session and commit a transaction.
 * After each commit they call HomeController.DTSLTablesList with table code 12 and the user's
 * PlazaID. SaveUpdatePlazaMapping is the routed entry point: it deserializes a JSON payload and
 * passes it to Create when operationType is 1 or to Edit when it is 2. Delete does not remove
 * rows; it sets Active to 0, and GetList returns every row serialized.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Http;
using System;
using System.Data;
using System.Linq;
using NHibernate.Linq;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary;
using Newtonsoft.Json;
using RalleLor.TMS.Web.Controllers;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    /// <summary>
    /// Actions return raw strings, so the client receives the JSON text itself and parses the
    /// "status" field to tell success, duplicate, alert and noright apart.
    /// </summary>
    public class PlazaMappingClassController : Controller
    {
        public IActionResult Index()
        {
            // LoginInfo is stored in the session as JSON, so each call yields a fresh copy.
            var infoData = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var retResult = new HelperController().OpenPage(View(), infoData, Request.Path.ToString());
            // The copy is written back after OpenPage, so any change OpenPage made to it is kept
            // for later requests.
            HttpContext.Session.SetObjectAsJson("LoginInfo", infoData);
            return retResult;
        }

        /// <summary>
        /// Create
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Create(PlazaMappingCls newPlazaMapping)
        {
            // The right is checked before a database session is opened, so a user without
            // PageWrite causes no query.
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }

            string chkres = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Uniqueness is by MCID alone and has no Active filter, so a soft-deleted row
                    // with the same MCID still blocks the insert.
                    var duplicatenewPlazaMapping = session
                                                .Query<PlazaMappingCls>()
                                                .Where(x => x.MCID == newPlazaMapping.MCID).ToList();

                    if (duplicatenewPlazaMapping.Count == 0)
                    {
                        LoginInfo infoData = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        // The approval flag is copied unchanged into IsApproved; when it equals 1,
                        // the approver fields below are also filled with the current user and
                        // time.
                        int isApprovalRequired = Convert.ToInt32(infoData.IsApprovalRequired);

                        using (var trans = session.BeginTransaction())
                        {
                            // Casting to int? makes Max return null on an empty table instead of
                            // throwing. For example, existing IDs 3 and 7 give 8, while no rows,
                            // or a maximum of 0, give 1.
                            int? maxid = session.Query<PlazaMappingCls>().Max(x => (int?)x.ID);
                            newPlazaMapping.ID = (maxid == 0 || maxid == null) ? 1 : Convert.ToInt32(maxid) + 1;
                            newPlazaMapping.IsApproved = isApprovalRequired;
                            if (infoData.IsApprovalRequired == 1)
                            {
                                newPlazaMapping.ApprovedBy = infoData.UserID;
                                newPlazaMapping.ApprovedDate = DateTime.Now;
                            }

                            newPlazaMapping.AddedDate = DateTime.Now;
                            newPlazaMapping.AddedBy = infoData.UserID;
                            // The ID is assigned here, not by the database, so SaveOrUpdate acts
                            // on an entity whose key is already set.
                            session.SaveOrUpdate(newPlazaMapping);
                            // The commit comes before DTSLTablesList. If that call throws, the
                            // record stays saved, but the catch replaces the result with the alert
                            // message.
                            trans.Commit();

                            //================ Send Data To DTSL For Create Table Script ======================
                            HomeController.DTSLTablesList(12, session, 0, infoData.PlazaID);
                            //================ Send Data To DTSL For Create Table Script ======================

                        }
                        chkres = CommonMessage.SaveMessage;
                    }
                    else
                    {
                        chkres = CommonMessage.DuplicateMessage;
                    }

                    // This log entry is written for both the saved and the duplicate outcome,
                    // since it runs after either branch.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.AddData, "Plaza Mapping Class", HttpContext.Session.GetString("UserInfo"), "");

                }
                catch (Exception ex)
                {
                    // Any failure in the query, the commit or the DTSL call ends here, and only
                    // the message goes to the log.
                    chkres = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DataCreationFailed, "Plaza Mapping Class", HttpContext.Session.GetString("UserInfo"), ex.Message);

                }
                finally
                {
                    // Close runs before the using block disposes the session, whether the work
                    // succeeded or not.
                    session.Close();
                }
            }
            return chkres;
        }




        /// <summary>
        /// Edit
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, PlazaMappingCls plazaMappingData, bool checkDupli)
        {
            // This check repeats the one in SaveUpdatePlazaMapping, so Edit stays guarded when it
            // is posted to directly.
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            string chkres = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo infoData = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // The user ID is converted once and reused as ModifyBy in both branches.
                    int employeeId = Convert.ToInt32(infoData.UserID);

                    // When checkDupli is false, no MCID check runs, so the submitted MCID is
                    // written even if another row already holds it.
                    if (checkDupli == false)
                    {
                        // Get returns null for an unknown id. The next assignment then throws, and
                        // the catch returns "Not Update."
                        PlazaMappingCls plazaMapping = session.Get<PlazaMappingCls>(id);
                        plazaMapping.MCID = plazaMappingData.MCID;
                        plazaMapping.MappingClass = plazaMappingData.MappingClass;
                        plazaMapping.QCLASSID = plazaMappingData.QCLASSID;
                        plazaMapping.ClassName = plazaMappingData.ClassName;
                        plazaMapping.QCLASSSubID = plazaMappingData.QCLASSSubID;
                        plazaMapping.SubClassName = plazaMappingData.SubClassName;
                        plazaMapping.NpciClass = plazaMappingData.NpciClass;
                        plazaMapping.IsFastagMap = plazaMappingData.IsFastagMap;
                        plazaMapping.IsEDIMap = plazaMappingData.IsEDIMap;
                        plazaMapping.PcuFactor = plazaMappingData.PcuFactor;
                        plazaMapping.Active = plazaMappingData.Active;
                        plazaMapping.ModifyBy = employeeId;
                        plazaMapping.ModifyDate = DateTime.Now;

                        using (var trans = session.BeginTransaction())
                        {
                            // The entity was loaded in this same session, so its changed fields
                            // are written when the transaction commits.
                            session.Save(plazaMapping);
                            trans.Commit();

                            //================ Send Data To DTSL For Create Table Script ======================
                            HomeController.DTSLTablesList(12, session, 0, infoData.PlazaID);
                            //================ Send Data To DTSL For Create Table Script ======================

                            chkres = CommonMessage.UpdateMessage;
                        }
                    }
                    else
                    {
                        // The query does not exclude the row being edited. If that row already
                        // holds the submitted MCID, the result is DuplicateMessage even though no
                        // other row shares it.
                        var duplicatePlazaMapping = session
                                                .Query<PlazaMappingCls>()
                                                .Where(x => x.MCID == plazaMappingData.MCID).ToList();

                        if (duplicatePlazaMapping.Count == 0)
                        {
                            // This field copy is the same as in the unchecked branch, so any field
                            // added or removed must be changed in both places.
                            PlazaMappingCls plazaMapping = session.Get<PlazaMappingCls>(id);
                            plazaMapping.MCID = plazaMappingData.MCID;
                            plazaMapping.MappingClass = plazaMappingData.MappingClass;
                            plazaMapping.QCLASSID = plazaMappingData.QCLASSID;
                            plazaMapping.ClassName = plazaMappingData.ClassName;
                            plazaMapping.QCLASSSubID = plazaMappingData.QCLASSSubID;
                            plazaMapping.SubClassName = plazaMappingData.SubClassName;
                            plazaMapping.NpciClass = plazaMappingData.NpciClass;
                            plazaMapping.IsFastagMap = plazaMappingData.IsFastagMap;
                            plazaMapping.IsEDIMap = plazaMappingData.IsEDIMap;
                            plazaMapping.PcuFactor = plazaMappingData.PcuFactor;
                            plazaMapping.Active = plazaMappingData.Active;
                            plazaMapping.ModifyBy = employeeId;
                            plazaMapping.ModifyDate = DateTime.Now;

                            using (var trans = session.BeginTransaction())
                            {
                                session.Save(plazaMapping);
                                trans.Commit();

                                //================ Send Data To DTSL For Create Table Script ======================
                                HomeController.DTSLTablesList(12, session, 0, infoData.PlazaID);
                                //================ Send Data To DTSL For Create Table Script ======================

                                chkres = CommonMessage.UpdateMessage;
                            }
                        }
                        else
                        {
                            chkres = CommonMessage.DuplicateMessage;
                        }
                    }

                    // The log is written for the updated and the duplicate outcomes alike;
                    // exceptions skip it and log in the catch instead.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.UpdateData, "Plaza Mapping Class", HttpContext.Session.GetString("UserInfo"), "");
                }
                catch (Exception ex)
                {
                    // The alert also covers a failed DTSLTablesList call that happens after the
                    // commit has already stored the changes.
                    chkres = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DataUpdationFailed, "Plaza Mapping Class", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return chkres;
        }

        /// <summary>
        /// Call Save/Update data method accordingly
        /// </summary>
        [HttpPost]
        [Route("Configuration/PlazaMappingClass/SaveUpdatePlazaMapping")]
        public string SaveUpdatePlazaMapping(int operationType, string jsonData, bool checkDupli)
        {
            // Any operationType other than 1 or 2 matches no case and leaves this empty string as
            // the response.
            string res = string.Empty;
            try
            {
                /* if operationType is 1 then save new record other wise update existing record  */
                LoginInfo infoData = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                // Create and Edit are called here as ordinary methods, so their action attributes
                // are not applied on this path; only their own in-method right checks run again.
                if (HelperController.HasRight(infoData, HelperController.RightType.PageWrite))
                {
                    // The whole record comes from the jsonData string, not from form binding, so
                    // property names in the payload must match PlazaMappingCls.
                    PlazaMappingCls plazamapNewData = JsonConvert.DeserializeObject<PlazaMappingCls>(jsonData);
                    switch (operationType)
                    {
                        case 1:
                            {
                                res = Create(plazamapNewData);
                                break;
                            }
                        case 2:
                            {
                                // For updates, the target row is chosen by the ID inside the
                                // payload itself.
                                res = Edit(plazamapNewData.ID, plazamapNewData, checkDupli);
                                break;
                            }
                    }
                }
                else
                {
                    res = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                // Create and Edit catch their own errors, so this catch mostly sees failures from
                // reading the session or deserializing the payload.
                res = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DataCreationFailed, "Plaza Mapping Class", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            return res;
        }

        /// <summary>
        /// GetList
        /// </summary>
        [HttpPost]
        public string GetList()
        {
            // If the query fails, the empty string is returned instead of a JSON array, and the
            // client must handle that case.
            string json = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // No Active filter is applied, so soft-deleted rows with Active 0 are included
                    // in the list.
                    var result = session.Query<PlazaMappingCls>().ToList();

                    json = JsonConvert.SerializeObject(result);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DataRetrievingFailed, "Plaza Mapping Class", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return json;
        }

        /// <summary>
        /// Delete
        /// </summary>
        [HttpPost]
        public string Delete(int id)
        {
            using (var session = NHibernateHelper.OpenSession())
            {
                // The default message is replaced on every path: by DeleteSatus, by noright or by
                // the alert.
                string chkres = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo infoData = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    // Here the right check runs inside the try, unlike in Create and Edit where it
                    // runs before the session is opened.
                    if (HelperController.HasRight(infoData, HelperController.RightType.PageWrite))
                    {
                        int employeeId = Convert.ToInt32(infoData.UserID);
                        // An unknown id makes Get return null, so the next line throws and the
                        // response is "No delete."
                        PlazaMappingCls onlyActive = session.Get<PlazaMappingCls>(id);
                        // The row is kept with Active set to 0. Its MCID therefore still counts in
                        // the duplicate checks of Create and Edit.
                        onlyActive.Active = 0;
                        onlyActive.ModifyBy = employeeId;
                        onlyActive.ModifyDate = DateTime.Now;
                        using (var trans = session.BeginTransaction())
                        {
                            session.Save(onlyActive);
                            trans.Commit();

                            //================ Send Data To DTSL For Create Table Script ======================
                            HomeController.DTSLTablesList(12, session, 0, infoData.PlazaID);
                            //================ Send Data To DTSL For Create Table Script ======================

                            chkres = CommonMessage.DeleteSatus;
                        }

                        // This log entry is written only when the user had the right and the
                        // update went through.
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DeleteData, "Plaza Mapping Class", HttpContext.Session.GetString("UserInfo"), "");
                    }
                    else
                    {
                        chkres = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    chkres = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DataDeletionFailed, "Plaza Mapping Class", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
                // The return is inside the using block, so the finally and the dispose both run
                // before the string reaches the caller.
                return chkres;
            }
        }


    }
}
