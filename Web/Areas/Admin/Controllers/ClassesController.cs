/*
 * Admin controller for maintaining Classes records through NHibernate, with each action returning
 * a JSON status string instead of a view. Each write action reads LoginInfo from the session as
 * JSON, requires the PageWrite right, opens its own NHibernate session, commits one transaction
 * and then calls HomeController.DTSLTablesList with code 4 after the commit. SaveUpdateClasses
 * turns a JSON payload into a Classes object and routes it to Create or Edit. Changing a class's
 * Active flag to 0 or 1 also sets Active on its MClassesSub rows through raw SQL. Delete never
 * removes a row; it sets Active to 0.
 */
using System.Collections;
using NHibernate.Criterion;
using NHibernate;
using Microsoft.AspNetCore.Mvc;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using RalleLor.TMS.CommonLibrary;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Http;
using ISession = NHibernate.ISession;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    public class ClassesController : Controller
    {
        /// <summary>
        /// Builds the page through HelperController.OpenPage, passing the request path along with
        /// the session's LoginInfo.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo LoginObj = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var result = new HelperController().OpenPage(View(), LoginObj, Request.Path.ToString());

            // Stores the same LoginInfo object back under "LoginInfo" after OpenPage has used it,
            // so any change made to it during that call is kept for later requests.
            HttpContext.Session.SetObjectAsJson("LoginInfo", LoginObj);
            return result;
        }

        /// <summary>
        /// Inserts a new class unless one with the same ClassName already exists. Returns
        /// "noright", the save or duplicate message, or an alert status when any exception occurs.
        /// </summary>
        [HttpPost]
        public string Create(Classes newClasses)
        {
            LoginInfo rightsObj = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            if (!HelperController.HasRight(rightsObj, HelperController.RightType.PageWrite))
                return "[{\"status\": \"noright\"}]";
            string returnResult = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";

            using (ISession Session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Exact-name match over all rows, inactive ones included; any hit means
                    // nothing is saved and DuplicateMessage is returned.
                    List<Classes> sameNameClasses = Session.Query<Classes>().Where(x => x.ClassName == newClasses.ClassName).ToList();

                    if (sameNameClasses.Count == 0)
                    {
                        LoginInfo LoginObj = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        // IsApprovalRequired is copied into IsApproved as an integer, so the new
                        // row's approval flag mirrors the user's setting.
                        int AppReq = Convert.ToInt32(LoginObj.IsApprovalRequired);
                        int UserID = Convert.ToInt32(LoginObj.UserID);

                        using (ITransaction transaction = Session.BeginTransaction())
                        {
                            // IDs are assigned here as the current maximum plus one. For an empty
                            // table Max gives null, the comparison with 0 is false,
                            // Convert.ToInt32(null) gives 0, and the ID becomes 1. With a maximum
                            // of 7 the new ID is 8.
                            int? mID = Session.Query<Classes>().Max(x => (int?)x.ID);
                            mID = (mID == 0 ? 1 : Convert.ToInt32(mID)+1);                          
                            newClasses.ID = mID.Value;                          
                            newClasses.IsApproved = AppReq;
                            // When the user's IsApprovalRequired value is 1, the record is stamped
                            // as approved by that same user at the current time.
                            if (LoginObj.IsApprovalRequired == 1)
                            {
                                newClasses.ApprovedBy = LoginObj.UserID;
                                newClasses.ApprovedDate = DateTime.Now;
                            }

                            newClasses.AddedDate = DateTime.Now;
                            newClasses.AddedBy = UserID;

                            Session.SaveOrUpdate(newClasses);

                            transaction.Commit();

                            // Runs only after Commit, so it sees the newly saved row; an exception
                            // here still reaches the catch block and returns the alert, even
                            // though the row is already committed.
                            HomeController.DTSLTablesList(4, Session, 0, LoginObj.PlazaID, null);
                        }

                        returnResult = CommonMessage.SaveMessage;
                    }
                    else
                    {
                        returnResult = CommonMessage.DuplicateMessage;
                    }

                    // Logged for both the saved and the duplicate outcome, but not for a failure.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Save, "Classes", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    returnResult = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exception, "Classes", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    Session.Close();
                }
            }
            return returnResult;
        }

        /// <summary>
        /// Updates class id with the editable fields from classesData. With checkDupli false the
        /// name is not checked; with true the update happens only if no class at all has that
        /// ClassName.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, Classes classesData, bool checkDupli)
        {
            LoginInfo rightsObj = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            if (!HelperController.HasRight(rightsObj, HelperController.RightType.PageWrite))
                return "[{\"status\": \"noright\"}]";
            string returnResult = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";

            using (ISession Session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo LoginObj = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int UserID = Convert.ToInt32(LoginObj.UserID);
                    if (checkDupli == false)
                    {
                        // Sub-class rows follow the parent's new Active value. This SQL runs
                        // before the transaction begins, and Active values other than 0 or 1 leave
                        // the sub-class rows untouched.
                        if (classesData.Active == 0)
                        {
                            IList updatedSubClasses = Session.CreateSQLQuery(string.Format(" Update MClassesSub set Active=0 where ClassID={0} ", id)).List();
                        }
                        if (classesData.Active == 1)
                        {
                            IList updatedSubClasses = Session.CreateSQLQuery(string.Format(" Update MClassesSub set Active=1 where ClassID={0} ", id)).List();
                        }
                        // Session.Get returns null for an unknown id, so the next line throws and
                        // the caller receives "Not Update.", possibly after the sub-class update
                        // above has already run.
                        Classes classesUpdate = Session.Get<Classes>(id);
                        // Only these fields are copied; AddedBy, AddedDate and the approval fields
                        // keep their stored values.
                        classesUpdate.ClassName = classesData.ClassName;
                        classesUpdate.ShortName = classesData.ShortName;
                        classesUpdate.MaxWeight = classesData.MaxWeight;
                        classesUpdate.Active = classesData.Active;
                        classesUpdate.POSActive = classesData.POSActive;                      
                        classesUpdate.ClassOrder = classesData.ClassOrder;
                        classesUpdate.PCUFactor = classesData.PCUFactor;

                        classesUpdate.ModifyBy = UserID;
                        classesUpdate.ModifyDate = DateTime.Now;

                        using (ITransaction transaction = Session.BeginTransaction())
                        {
                            // classesUpdate is already attached to this session, so Commit flushes
                            // its changed fields as an update.
                            Session.Save(classesUpdate);
                            transaction.Commit();

                            HomeController.DTSLTablesList(4, Session, 0, LoginObj.PlazaID, null);

                            returnResult = CommonMessage.UpdateMessage;
                        }
                    }

                    #region Check Duplicate

                    else
                    {
                        // The query does not exclude id itself. Re-saving a record under its own
                        // current name with checkDupli true therefore returns DuplicateMessage.
                        List<Classes> sameNameClasses = Session.Query<Classes>().Where(x => x.ClassName == classesData.ClassName).ToList();

                        if (sameNameClasses.Count == 0)
                        {
                            if (classesData.Active == 0)
                            {
                                IList updatedSubClasses = Session.CreateSQLQuery(string.Format(" Update MClassesSub set Active=0 where ClassID={0} ", id)).List();
                            }
                            if (classesData.Active == 1)
                            {
                                IList updatedSubClasses = Session.CreateSQLQuery(string.Format(" Update MClassesSub set Active=1 where ClassID={0} ", id)).List();
                            }
                            Classes classesUpdate = Session.Get<Classes>(id);
                            classesUpdate.ClassName = classesData.ClassName;
                            classesUpdate.ShortName = classesData.ShortName;
                            classesUpdate.MaxWeight = classesData.MaxWeight;
                            classesUpdate.Active = classesData.Active;
                            classesUpdate.POSActive = classesData.POSActive;
                            classesUpdate.ClassOrder = classesData.ClassOrder;
                            classesUpdate.PCUFactor = classesData.PCUFactor;

                            classesUpdate.ModifyBy = UserID;
                            classesUpdate.ModifyDate = DateTime.Now;

                            using (ITransaction transaction = Session.BeginTransaction())
                            {
                                Session.Save(classesUpdate);
                                transaction.Commit();

                                HomeController.DTSLTablesList(4, Session, 0, LoginObj.PlazaID, null);
                            }

                            returnResult = CommonMessage.UpdateMessage;
                        }
                        else
                        {
                            returnResult = CommonMessage.DuplicateMessage;
                        }
                    }
                    #endregion

                    // Written for updated and duplicate results alike; exceptions write
                    // UpdateException instead.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.UpdateSave, "Classes", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    returnResult = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.UpdateException, "Classes", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    Session.Close();
                }
            }
            return returnResult;
        }

        /// <summary>
        /// Single entry point for the admin form. operationType picks Create or Update, and any
        /// other value returns an empty string. A JSON parse error comes back as a warning that
        /// includes the exception message.
        /// </summary>
        [HttpPost]
        public string SaveUpdateClasses(int operationType, string jsonData, bool checkDupli)
        {
            string returnResult = String.Empty;

            try
            {
                LoginInfo LoginObj = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                // Checked here and again inside Create and Edit, because those read the same
                // session key themselves.
                if (HelperController.HasRight(LoginObj, HelperController.RightType.PageWrite))
                {
                    Classes classesData = JsonConvert.DeserializeObject<Classes>(jsonData);
                    switch (operationType)
                    {
                        case (int)CommonLibrary.CommonLibrary.OperationType.Create:
                            returnResult = Create(classesData);
                            break;
                        case (int)CommonLibrary.CommonLibrary.OperationType.Update:
                            // The record id comes from the JSON body. Calling Edit as a plain
                            // method skips the MVC pipeline, so its attributes are not applied on
                            // this path.
                            returnResult = Edit(classesData.ID, classesData, checkDupli);
                            break;
                    }
                }
                else
                {
                    returnResult = "[{\"status\": \"noright\"}]";
                }

            }
            catch (System.Exception ex)
            {
                returnResult = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exception, "Classes", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return returnResult;
        }


        /// <summary>
        /// Serializes every Classes row, active or not, as a JSON array. On an exception the error
        /// is logged and an empty string is returned.
        /// </summary>
        [HttpPost]
        public string GetList()
        {
            string returnResult = "";
            using (ISession Session = NHibernateHelper.OpenSession())
            {
                try
                {

                   
                        List<Classes> classList = Session.Query<Classes>().ToList();

                        returnResult = JsonConvert.SerializeObject(classList);

                    
                   
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ListException, "Classes", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    Session.Close();
                }
            }
            return returnResult;
        }
        /// <remarks>Used for deleting the data sent in excahge of the 'post request id' parameter remotely</remarks>
        /// <returns>status of return response after executing the deletion</returns>
        [HttpPost]
        public string Delete(int id)
        {
            // Soft delete that sets Active to 0 and stamps ModifyBy and ModifyDate. An unknown id
            // makes Get return null, and the resulting exception returns "No delete.".
            using (ISession Session = NHibernateHelper.OpenSession())
            {
                string returnResult = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";

                try
                {
                    LoginInfo LoginObj = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(LoginObj, HelperController.RightType.PageWrite))
                    {
                        int UserID = Convert.ToInt32(LoginObj.UserID);
                        Classes classesUpdate = Session.Get<Classes>(id);
                        classesUpdate.Active = 0;
                        classesUpdate.ModifyBy = UserID;
                        classesUpdate.ModifyDate = DateTime.Now;

                        using (ITransaction transaction = Session.BeginTransaction())
                        {
                            // Active was set to 0 just above, so this branch runs on every delete
                            // and deactivates all MClassesSub rows for the class inside the
                            // transaction.
                            if (classesUpdate.Active == 0)
                            {
                                IList updatedSubClasses = Session.CreateSQLQuery(string.Format(" Update MClassesSub set Active=0 where ClassID={0} ", id)).List();
                            }
                            if (classesUpdate.Active == 1)
                            {
                                IList updatedSubClasses = Session.CreateSQLQuery(string.Format(" Update MClassesSub set Active=1 where ClassID={0} ", id)).List();
                            }
                            Session.Save(classesUpdate);
                            transaction.Commit();

                            HomeController.DTSLTablesList(4, Session, 0, LoginObj.PlazaID, null);

                            returnResult = CommonMessage.DeleteSatus;
                        }
                        // The Delete log entry is written only on the success path; rights
                        // failures are not logged.
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "Classes", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                    else
                    {
                        returnResult = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    returnResult = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DeleteException, "Classes", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    Session.Close();
                }
                // Returned from inside the using block, so the session is disposed after finally
                // has already closed it.
                return returnResult;
            }
        }
    }
}
