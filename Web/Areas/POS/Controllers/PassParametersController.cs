/*
 * Serves a POS page for maintaining pass parameters and answers its AJAX posts with JSON status
 * strings. SaveUpdatePass deserializes a posted record and sends it to Create or Edit according to
 * the operation code. Each write action reads LoginInfo from the HTTP session, checks page-write
 * rights, and opens its own NHibernate session and transaction. Delete only marks a row inactive,
 * and GetList reads the ShowPass table with raw SQL. Each action's outcome is written through
 * CommonLibrary.WriteLog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using RalleLor.TMS.CommonLibrary.POS;
using RalleLor.TMS.Web.Controllers;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using NHibernate;
using RalleLor.TMS.CommonLibrary;


namespace RalleLor.TMS.Web.Areas.POS.Controllers;
using ISession = NHibernate.ISession;

public class PassParametersController : Controller
    {
        public IActionResult Index()
        {
            // LoginInfo is read from session, handed to HelperController.OpenPage with this page's
            // path, then stored back, so any change OpenPage makes to the object persists for
            // later requests.
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<RalleLor.TMS.CommonLibrary.Admin.Models.LoginInfo>("LoginInfo");
            HelperController helper = new HelperController();
            IActionResult result = helper.OpenPage(View(), loginInfo, this.Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return result;
        }

        [HttpPost]
        public string Create(PassParameters newPass)
        {
            // Default reply, replaced by CommonMessage.SaveMessage or DuplicateMessage on the
            // paths below.
            string returnStatus = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<RalleLor.TMS.CommonLibrary.Admin.Models.LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            try
            {
                using (ISession session = NHibernateHelper.OpenSession())
                {
                    // A duplicate is any existing row with exactly the same Description, whether
                    // active or not; only when none is found is the record inserted.
                    List<PassParameters> lst = session.Query<PassParameters>().Where(x => x.Description == newPass.Description).ToList();
                    if (lst.Count == 0)
                    {
                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<RalleLor.TMS.CommonLibrary.Admin.Models.LoginInfo>("LoginInfo");
                        // IsApproved copies the user's IsApprovalRequired value, and the approver
                        // fields below are filled only when that value is 1.
                        int IsApproved = Convert.ToInt32(loginInfo.IsApprovalRequired);
                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            // The new ID is the current highest ID plus one: with IDs up to 7 the
                            // record gets 8, and on an empty table Max yields null, which becomes
                            // 0, so the first ID is 1.
                            newPass.ID = (session.Query<PassParameters>().Max(x => (int?)x.ID) ?? 0) + 1;
                            newPass.IsApproved = IsApproved;
                            if (loginInfo.IsApprovalRequired == 1)
                            {
                                newPass.ApprovedBy = loginInfo.UserID;
                                newPass.ApprovedDate = DateTime.Now;
                            }
                            newPass.AddedDate = DateTime.Now;
                            newPass.AddedBy = loginInfo.UserID;
                            newPass.MTTPASID = 4;
                            session.SaveOrUpdate(newPass);
                            transaction.Commit();
                        }
                        // The status is set only after Commit succeeds; if Commit throws, the
                        // catch below replaces it with the alert reply.
                        returnStatus = CommonMessage.SaveMessage;

                    }
                    else
                    {
                        returnStatus = CommonMessage.DuplicateMessage;
                    }
                }

                // Logged after the session closes, so a duplicate rejection is logged as an Add
                // with no error text, the same as a save.
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Add, "POS Pass Parameters", HttpContext.Session.GetString("UserInfo"), "", 1);
            }
            catch (Exception ex)
            {
                returnStatus = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Add, "POS Pass Parameters", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return returnStatus;

        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, PassParameters passData, bool checkDupli)
        {
            // Default reply, replaced on the update and duplicate paths below.
            string returnStatus = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<RalleLor.TMS.CommonLibrary.Admin.Models.LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            try
            {
                using (ISession session = NHibernateHelper.OpenSession())
                {
                    // ModifyBy holds the session user's ID and is stamped on the row along with
                    // the current time.
                    LoginInfo loggedinInfo = HttpContext.Session.GetObjectFromJson<RalleLor.TMS.CommonLibrary.Admin.Models.LoginInfo>("LoginInfo");
                    int ModifyBy = Convert.ToInt32(loggedinInfo.UserID);
                    // With checkDupli false the row is updated without any Description check.
                    if (!checkDupli)
                    {
                        // NHibernate's Get returns null for an unknown id, so the assignment below
                        // then throws and the catch returns "Not Update."
                        PassParameters pass = session.Get<PassParameters>(id);
                        pass.PassTypeID = passData.PassTypeID;
                        pass.Description = passData.Description;
                        pass.ShortDescription = passData.ShortDescription;
                        pass.FeeAmount = passData.FeeAmount;
                        pass.Active = passData.Active;
                        pass.ModifyBy = ModifyBy;
                        pass.ModifyDate = DateTime.Now;

                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            session.Save(pass);
                            transaction.Commit();
                            returnStatus = CommonMessage.UpdateMessage;
                        }
                    }
                    else
                    {
                        // The check matches every row, including the one being edited, so
                        // resubmitting an unchanged Description with checkDupli true returns the
                        // duplicate message and changes nothing.
                        List<PassParameters> lst = session.Query<PassParameters>().Where(x => x.Description == passData.Description).ToList();
                        if (lst.Count == 0)
                        {
                            // Only PassTypeID, Description, ShortDescription, FeeAmount and Active
                            // are copied from the posted data; other stored fields stay as loaded.
                            PassParameters pass = session.Get<PassParameters>(id);
                            pass.PassTypeID = passData.PassTypeID;
                            pass.Description = passData.Description;
                            pass.ShortDescription = passData.ShortDescription;
                            pass.FeeAmount = passData.FeeAmount;
                            pass.Active = passData.Active;
                            pass.ModifyBy = ModifyBy;
                            pass.ModifyDate = DateTime.Now;

                            using (ITransaction transaction = session.BeginTransaction())
                            {
                                session.Save(pass);
                                transaction.Commit();
                            }
                            returnStatus = CommonMessage.UpdateMessage;

                        }
                        else
                        {
                            returnStatus = CommonMessage.DuplicateMessage;
                        }
                    }
                }

                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Update, "POS Pass Parameters", HttpContext.Session.GetString("UserInfo"), "", 1);
            }
            catch (Exception ex)
            {
                returnStatus = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Update_Error, "POS Pass Parameters", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return returnStatus;

        }

        /// <summary>
        /// operationType picks the action, jsonData is one serialized PassParameters, and
        /// checkDupli is passed through to Edit only.
        /// </summary>
        [HttpPost]
        public string SaveUpdatePass(int operationType, String jsonData, bool checkDupli)
        {
            string returnStatus = string.Empty;

            try
            {
                LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<RalleLor.TMS.CommonLibrary.Admin.Models.LoginInfo>("LoginInfo");
                // The right is checked here, and Create and Edit check it again themselves when
                // called.
                bool hasRightToAccess = HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite);
                if (hasRightToAccess)
                {
                    // For Edit the target row comes from the ID inside jsonData, not from a
                    // separate argument.
                    PassParameters pass = JsonConvert.DeserializeObject<PassParameters>(jsonData);
                    // An operationType that is neither Create nor Edit matches no case, and the
                    // empty string from above is returned.
                    switch (operationType)
                    {
                        case (int)CommonLibrary.CommonLibrary.OperationType.Create: // Add
                            returnStatus = Create(pass);
                            break;
                        
                        case (int)CommonLibrary.CommonLibrary.OperationType.Edit: // Edit
                            returnStatus = Edit(pass.ID, pass, checkDupli);
                            break;
                    }
                }
                else
                {
                    returnStatus = "[{\"status\": \"noright\"}]";
                }

            }
            catch (Exception ex)
            {
                // Create and Edit catch their own errors, so this path mainly covers reading the
                // session and deserializing jsonData; the exception message is placed in the reply
                // as-is.
                returnStatus = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "POS Pass Parameters", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return returnStatus;
        }

        [HttpPost]
        public string GetList()
        {
            // If the query fails, this empty string is returned instead of a JSON array.
            var passList = "";
            try
            {
                using (ISession session = NHibernateHelper.OpenSession())
                {
                    // The SQL result is mapped to the ShowPass entity under the alias st, and the
                    // list is serialized as a JSON array of those objects.
                    var passParametersQuery = session.CreateSQLQuery("SELECT st.ID,st.PassType,st.CategoryName,st.Description,st.FeeAmount,Active from ShowPass st;")
                        .AddEntity("st", typeof(ShowPass)).List();
                    passList = JsonConvert.SerializeObject(passParametersQuery);
                }
            }
            catch (Exception ex)
            {
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exception, "POS Pass Parameters", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return passList;
        }

        [HttpPost]
        public string Delete(int id)
        {
            // The session is opened before the rights check, so it is open even when the user
            // lacks the right.
            using (ISession session = NHibernateHelper.OpenSession())
            {
                // Default reply, replaced by CommonMessage.DeleteSatus after a successful commit.
                string returnStatus = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<RalleLor.TMS.CommonLibrary.Admin.Models.LoginInfo>("LoginInfo");
                    bool hasRightToAccess = HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite);
                    if (hasRightToAccess)
                    {
                        int ModifyBy = Convert.ToInt32(loginInfo.UserID);
                        // Deletion is soft: the row stays and is marked inactive with Active set
                        // to 0 and stamped with the user and time; an unknown id makes Get return
                        // null, and the catch below then replies "No delete."
                        PassParameters pass = session.Get<PassParameters>(id);
                        pass.Active = 0;
                        pass.ModifyBy = ModifyBy;
                        pass.ModifyDate = DateTime.Now;

                        using (ITransaction transaction = session.BeginTransaction())
                        {

                            session.Save(pass);
                            transaction.Commit();
                            returnStatus = CommonMessage.DeleteSatus;

                        }

                        // The log entry is written only after a successful commit, because a
                        // failure jumps to the catch instead.
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "POS Pass Parameters", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                    else
                    {
                        returnStatus = "[{\"status\": \"noright\"}]";
                    }

                }
                catch (Exception ex)
                {
                    returnStatus = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete_Error, "POS Pass Parameters", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                return returnStatus;
            }
        }
    }
