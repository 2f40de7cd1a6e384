/*
 * Serves the admin pages and JSON endpoints for lane configuration types and their detail rows,
 * reading and writing them through an NHibernate session opened per request. Each write action
 * first checks the PageWrite right on the LoginInfo kept in the HTTP session, then opens a
 * session, does its writes inside a transaction and closes the session in a finally block. New IDs
 * are not generated by the database but taken as the current table maximum plus one. Both deletes
 * are soft: they set Active to 0 and stamp the modifier. Results go back to the client as JSON
 * status strings, either inline literals or CommonMessage values, and every caught exception is
 * recorded through WriteLog.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using NHibernate.Criterion;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using Newtonsoft.Json;
using static RalleLor.TMS.Web.Controllers.HelperController;
using static RalleLor.TMS.CommonLibrary.CommonLibrary;
using NHibernate.Transform;
using NHibernate;
using RalleLor.TMS.Web.Controllers;
using ISession = NHibernate.ISession;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    /// <summary>
    /// Holds no fields; each action reads the current user again from the "LoginInfo" session key
    /// on every call.
    /// </summary>
    public class LaneConfigTypeController : Controller
    {

        /// <summary>
        /// Loads the session's LoginInfo, lets HelperController.OpenPage pick the result for this
        /// request path, then stores LoginInfo back under the same key so the session holds the
        /// object as it stands after that call.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult actionResult = new HelperController().OpenPage(base.View(), loginInfo, base.Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return actionResult;
        }

        /// <summary>
        /// Same flow as Index, for the detail page; only the request path passed to OpenPage
        /// differs.
        /// </summary>
        public IActionResult TypeDetail()
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult actionResult = new HelperController().OpenPage(base.View(), loginInfo, base.Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return actionResult;
        }

        /// <summary>
        /// Inserts a lane config type together with a LaneConfigTypem record built from the same
        /// input, in one transaction, unless a type with the same Description already exists.
        /// Returns the no-right status before any session is opened when the user lacks PageWrite.
        /// </summary>
        [HttpPost]
        public string Create(LaneConfigType newConfig)
        {
            if (!HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            string result = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";

            using (ISession nhsession = NHibernateHelper.OpenSession())
            {
                try
                {
                    // The duplicate test is an exact Description match across all rows, whatever
                    // their Active value, and it runs before the transaction is opened.
                    List<LaneConfigType> filter = (from x in nhsession.Query<LaneConfigType>()
                                                   where x.Description == newConfig.Description
                                                   select x).ToList();

                    if (filter.Count == 0)
                    {
                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        // IsApprovalRequired is copied as it stands into IsApproved for both
                        // records written below.
                        int approvalStatus = Convert.ToInt32(loginInfo.IsApprovalRequired);
                        int userID = Convert.ToInt32(loginInfo.UserID);

                        using (ITransaction transaction = nhsession.BeginTransaction())
                        {
                            int? maxId = (from v in nhsession.Query<LaneConfigType>()
                                         select (int?)v.ID).Max();

                            // Next ID is the table maximum plus one. On an empty table Max yields
                            // null, the comparison with 0 is false, Convert.ToInt32 of null gives
                            // 0, so the ID becomes 1; with a maximum of 41 it becomes 42.
                            maxId = maxId == 0 ? 1 : Convert.ToInt32(maxId) + 1;
                            newConfig.ID = maxId.Value;

                            newConfig.IsApproved = approvalStatus;

                            // When the flag is 1 the record is stamped as approved by the current
                            // user at the current time; otherwise ApprovedBy and ApprovedDate keep
                            // whatever the posted object carried.
                            if (loginInfo.IsApprovalRequired == 1)
                            {
                                newConfig.ApprovedBy = loginInfo.UserID;
                                newConfig.ApprovedDate = DateTime.Now;
                            }

                            // MTTHTID is set to this fixed value on every create, replacing
                            // whatever the client sent.
                            newConfig.MTTHTID = 18;

                            newConfig.AddedDate = DateTime.Now;
                            newConfig.AddedBy = userID;

                            // The LaneConfigTypem row gets its own ID from its own table maximum,
                            // computed the same way, so its ID need not equal the LaneConfigType
                            // ID.
                            LaneConfigTypem laneConfigTypem = new LaneConfigTypem();
                            int? ID = (from v in nhsession.Query<LaneConfigTypem>()
                                      select (int?)v.ID).Max();

                            ID = ID == 0 ? 1 : Convert.ToInt32(ID) + 1;
                            laneConfigTypem.ID = ID.Value;


                            // Only these fields are copied from the input; any other
                            // LaneConfigTypem fields keep their defaults.
                            laneConfigTypem.HTypeID = newConfig.HTypeID;
                            laneConfigTypem.Description = newConfig.Description;

                            laneConfigTypem.IsUPReq = newConfig.IsUPReq;
                            laneConfigTypem.HType = newConfig.HType;
                            laneConfigTypem.IsCritical = newConfig.IsCritical;
                            laneConfigTypem.IsPenalty = newConfig.IsPenalty;
                            laneConfigTypem.PermissibleDownTime = newConfig.PermissibleDownTime;
                            laneConfigTypem.DefaultStatus = newConfig.DefaultStatus;
                            laneConfigTypem.Active = newConfig.Active;

                            laneConfigTypem.IsApproved = approvalStatus;

                            if (loginInfo.IsApprovalRequired == 1)
                            {

                                laneConfigTypem.ApprovedBy = loginInfo.UserID;
                                laneConfigTypem.ApprovedDate = DateTime.Now;
                            }
                            laneConfigTypem.AddedDate = DateTime.Now;
                            laneConfigTypem.AddedBy = userID;

                            // Both objects are merged into the session and written when the
                            // transaction commits; an exception before Commit disposes the
                            // transaction uncommitted, so neither row is saved.
                            nhsession.Merge<LaneConfigTypem>(laneConfigTypem);
                            nhsession.Merge<LaneConfigType>(newConfig);

                            transaction.Commit();
                        }

                        // Overwrites the success literal set at the top, so on normal completion
                        // callers get CommonMessage.SaveMessage or DuplicateMessage.
                        result = CommonMessage.SaveMessage;
                    }
                    else
                    {
                        result = CommonMessage.DuplicateMessage;
                    }

                    // Logged as a Create entry for both the saved and the duplicate outcome.
                    WriteLog(LogType.Create, "LaneConfigType", HttpContext.Session.GetString("UserInfo"), "");
                }
                catch (Exception ex)
                {
                    // Any exception, including a failed commit, becomes the alert status, and the
                    // exception message is logged.
                    result = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    WriteLog(LogType.Create, "LaneConfigType", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    nhsession.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// Updates a lane config type by id while keeping its audit and approval fields from the
        /// stored row. With checkDupli false the posted object is written straight away; with it
        /// true the write only happens when no row has the same Description.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, LaneConfigType configData, bool checkDupli)
        {
            if (!HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            string result = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";

            using (ISession nhsession = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int userID = Convert.ToInt32(loginInfo.UserID);

                    // checkDupli false skips the Description check entirely.
                    if (checkDupli == false)
                    {
                        using (ITransaction transaction = nhsession.BeginTransaction())
                        {
                            // Loads the stored row only to copy its creation and approval fields;
                            // if no row has this id, Get returns null and the next line throws,
                            // which ends in the Not Update alert.
                            LaneConfigType config = nhsession.Get<LaneConfigType>(id);

                            configData.AddedBy = config.AddedBy;
                            configData.AddedDate = config.AddedDate;
                            configData.IsApproved = config.IsApproved;
                            configData.ApprovedDate = config.ApprovedDate;
                            configData.ApprovedBy = config.ApprovedBy;
                            configData.ModifyBy = userID;
                            configData.ModifyDate = DateTime.Now;
                            // Clear evicts the row loaded by Get; otherwise the session would
                            // already hold an instance with this id and attaching configData under
                            // the same id would fail as a non-unique object.
                            nhsession.Clear();
                            nhsession.SaveOrUpdate(configData);
                            transaction.Commit();

                            result = CommonMessage.UpdateMessage;
                        }
                    }
                    else
                    {
                        // This query has no ID filter, so it also matches the row being edited:
                        // resubmitting an unchanged Description yields DuplicateMessage in this
                        // branch.
                        List<LaneConfigType> filter = (from x in nhsession.Query<LaneConfigType>()
                                                       where x.Description == configData.Description
                                                       select x).ToList();

                        if (filter.Count == 0)
                        {
                            using (ITransaction transaction = nhsession.BeginTransaction())
                            {
                                // Same copy, clear and write sequence as the branch above, ending
                                // in Update instead of SaveOrUpdate.
                                LaneConfigType config = nhsession.Get<LaneConfigType>(id);

                                configData.AddedBy = config.AddedBy;
                                configData.AddedDate = config.AddedDate;
                                configData.IsApproved = config.IsApproved;
                                configData.ApprovedDate = config.ApprovedDate;
                                configData.ApprovedBy = config.ApprovedBy;
                                configData.ModifyBy = userID;
                                configData.ModifyDate = DateTime.Now;
                                nhsession.Clear();
                                nhsession.Update(configData);
                                transaction.Commit();
                            }
                            result = CommonMessage.UpdateMessage;
                        }
                        else
                        {
                            result = CommonMessage.DuplicateMessage;
                        }
                    }

                    // Logged as Update after both paths, the duplicate outcome included; the catch
                    // below logs as Modify.
                    WriteLog(LogType.Update, "LaneConfigType", HttpContext.Session.GetString("UserInfo"), "");
                }
                catch (Exception ex)
                {
                    result = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    WriteLog(LogType.Modify, "LaneConfigType", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    nhsession.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// Single entry point for the client form: deserializes jsonData into a LaneConfigType and
        /// dispatches on operationType, to Create for Operation.Create and to Edit with the
        /// object's own ID for Operation.Update. Any other operationType returns an empty string.
        /// The right is checked here and again inside Create and Edit.
        /// </summary>
        [HttpPost]
        public string SaveUpdateConfig(int operationType, string jsonData, bool checkDupli)
        {
            string result = string.Empty;
            try
            {
                LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HasRight(loginInfo, RightType.PageWrite))
                {
                    LaneConfigType newConfig = JsonConvert.DeserializeObject<LaneConfigType>(jsonData);

                    switch (operationType)
                    {
                        case (int)Operation.Create:
                            result = Create(newConfig);
                            break;
                        case (int)Operation.Update:
                            result = Edit(newConfig.ID, newConfig, checkDupli);
                            break;
                        default: break;
                    }
                }
                else
                {
                    result = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                // Catches failures from deserialization and anything Create or Edit let escape;
                // the exception message is placed in the returned JSON text.
                result = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                WriteLog(LogType.Error, "LaneConfigType", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Runs the SQL held in Queries.Configuration_Callout_PageLoad, maps its columns onto
        /// ShowLaneConfigTypeList by alias, fills display labels and returns the list as JSON. On
        /// error it logs and returns an empty string, not an empty array.
        /// </summary>
        [HttpPost]
        public string GetList()
        {
            string JSonData = "";
            using (ISession nhsession = NHibernateHelper.OpenSession())
            {
                try
                {
                    IQuery crQuery1 = nhsession.CreateSQLQuery(Queries.Configuration_Callout_PageLoad).SetResultTransformer(Transformers.AliasToBean<ShowLaneConfigTypeList>());

                    IList<ShowLaneConfigTypeList> resultList = crQuery1.List<ShowLaneConfigTypeList>();

                    // The copy holds the same objects as resultList, so the labels set in the loop
                    // are what gets serialized.
                    var Result = (from p in resultList select p).ToList();
                    foreach (var v in Result)
                    {
                        // Flags become labels and only a value of exactly 1 gives the positive
                        // label; for example IsUPReq 1 shows Require, while IsSLA 0 or 2 shows No.
                        v.Password = v.IsUPReq == 1 ? "Require" : "Not require";

                        v.Selection=v.IsMSelection == 1 ? "Multiple" : "Single";

                        v.Sla=v.IsSLA == 1 ? "Yes" : "No";

                        v.Critical=v.IsCritical == 1 ? "Yes" : "No";

                        v.Penalty=v.IsPenalty == 1 ? "Yes" : "No";
                    }

                    

                    JSonData = JsonConvert.SerializeObject(Result);
                }
                catch (Exception ex)
                {
                    WriteLog(LogType.Read, "LaneConfigType", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    nhsession.Close();
                }
            }

            return JSonData;
        }


        /// <summary>
        /// Soft-deletes a lane config type by setting Active to 0 and stamping ModifyBy and
        /// ModifyDate; the row stays in the table. An unknown id makes Get return null, and the
        /// resulting exception yields the No delete alert.
        /// </summary>
        [HttpPost]
        public string Delete(int id)
        {
            using (ISession nhsession = NHibernateHelper.OpenSession())
            {
                string result = string.Empty;
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    if (HasRight(loginInfo, RightType.PageWrite))
                    {
                        int userID = Convert.ToInt32(loginInfo.UserID);

                        LaneConfigType config = nhsession.Get<LaneConfigType>(id);
                        config.Active = 0;
                        config.ModifyBy = userID;
                        config.ModifyDate = DateTime.Now;

                        // The entity was loaded by this same session, which tracks it, so the
                        // changes made above are written when the transaction commits.
                        using (ITransaction transaction = nhsession.BeginTransaction())
                        {
                            nhsession.Save(config);
                            transaction.Commit();
                            result = CommonMessage.DeleteSatus;
                            WriteLog(LogType.Delete, "LaneConfigType", HttpContext.Session.GetString("UserInfo"), "");
                        }


                    }
                    else result = "[{\"status\": \"noright\"}]";
                }
                catch (Exception ex)
                {
                    result = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    WriteLog(LogType.Error, "LaneConfigType", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    nhsession.Close();
                }


                return result;
            }
        }

        #region TypeDetail

        /// <summary>
        /// Returns every row from Queries.Configuration_Callout_TypeDetail_PageLoad as JSON, mapped
        /// by alias onto ShowLaneConfigTypeDetailList; failures are logged and give an empty
        /// string.
        /// </summary>
        [HttpPost]
        public string GetConfigTypeDetail()
        {
            string JSonData = "";
            using (ISession nhsession = NHibernateHelper.OpenSession())
            {
                try
                {

                    IQuery crQuery1 = nhsession.CreateSQLQuery(Queries.Configuration_Callout_TypeDetail_PageLoad).SetResultTransformer(Transformers.AliasToBean<ShowLaneConfigTypeDetailList>());

                    IList<ShowLaneConfigTypeDetailList> resultList = crQuery1.List<ShowLaneConfigTypeDetailList>();

                    var Result = (from p in resultList select p).ToList();
                    foreach (var v in Result)
                    {
                        // Default shows the state of IsDefault1Enable and Default1 that of
                        // IsDefault2Enable; only 1 counts as Enabled.
                        v.Default = v.IsDefault1Enable == 1 ? "Enabled" : "Disabled";
                        v.Default1 = v.IsDefault2Enable == 1 ? "Enabled" : "Disabled";
                    }

                    JSonData = JsonConvert.SerializeObject(Result);
                }
                catch (Exception ex)
                {
                    WriteLog(LogType.Read, "LaneConfigType", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    nhsession.Close();
                }
            }

            return JSonData;
        }

        /// <summary>
        /// Inserts or updates one detail row depending on whether the posted ID is positive. A
        /// detail's uniqueness key is its Description within its LaneConfigID, so the same
        /// Description may appear under different parent types. Everything runs in one transaction
        /// committed at the end of the try, or rolled back on any exception with
        /// CommonMessage.Failed returned.
        /// </summary>
        [HttpPost]
        public string SaveConfigTypeDetail(string jsonData, bool checkDupli)
        {
            string result = string.Empty;
            LoginInfo rightInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            if (!HasRight(rightInfo, RightType.PageWrite))
                return "[{\"status\": \"noright\"}]";

            using (ISession nhsession = NHibernateHelper.OpenSession())
            {
                using (ITransaction transaction = nhsession.BeginTransaction())
                {
                    try
                    {
                        // Every double-quote character is removed from jsonData before parsing, so
                        // the parser sees the text with no quotes at all, including any that were
                        // part of a value.
                        LaneConfigTypeDetail configType = JsonConvert.DeserializeObject<LaneConfigTypeDetail>(jsonData.Replace("\"", ""));
                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                        // An ID of 0 or below, as sent for a new record, selects the insert path.
                        if (configType.ID <= 0)  // save
                        {
                            List<LaneConfigTypeDetail> filter = (from x in nhsession.Query<LaneConfigTypeDetail>()
                                                                 where x.Description == configType.Description && x.LaneConfigID == configType.LaneConfigID
                                                                 select x).ToList();


                            if (filter.Count == 0)
                            {
                                int? maxId = (from v in nhsession.Query<LaneConfigTypeDetail>()
                                             select (int?)v.ID).Max();

                                // Same maximum-plus-one scheme as Create: with no detail rows yet,
                                // the new ID is 1.
                                maxId = maxId == 0 ? 1 : Convert.ToInt32(maxId) + 1;
                                configType.ID = maxId.Value;

                                configType.AddedBy = loginInfo.UserID;
                                configType.AddedDate = DateTime.Now;
                                // IsApproved takes the IsApprovalRequired value, and the approver
                                // fields are set only when it is 1.
                                configType.IsApproved = loginInfo.IsApprovalRequired;
                                if (loginInfo.IsApprovalRequired == 1)
                                {
                                    configType.ApprovedBy = loginInfo.UserID;
                                    configType.ApprovedDate = DateTime.Now;
                                }
                                nhsession.Save(configType);
                                result = CommonMessage.SaveMessage;
                                WriteLog(LogType.Create, "LaneConfigType Detail", HttpContext.Session.GetString("UserInfo"), "");
                            }
                            else
                            {
                                result = CommonMessage.DuplicateMessage;
                                // The duplicate outcome is logged as an Error entry; the
                                // transaction still commits, with nothing pending.
                                WriteLog(LogType.Error, "LaneConfigType Detail", HttpContext.Session.GetString("UserInfo"), "Duplicate entry of " + configType.Description);
                            }

                        }
                        else // edit
                        {
                            // With checkDupli true the update is refused if any row under the same
                            // LaneConfigID has this Description, which includes the row itself
                            // when its Description is unchanged.
                            if (checkDupli == true)
                            {
                                var PLTTypeDetailsIfDupli = (from x in nhsession.Query<LaneConfigTypeDetail>()
                                                             where x.Description == configType.Description && x.LaneConfigID == configType.LaneConfigID
                                                             select x).FirstOrDefault();

                                if (PLTTypeDetailsIfDupli == null)
                                {
                                    // Get Details Data
                                    var PLTTypeDetails = (from x in nhsession.Query<LaneConfigTypeDetail>()
                                                          where x.LaneConfigID == configType.LaneConfigID && x.ID == configType.ID
                                                          select x).SingleOrDefault();

                                    // The stored row is looked up by both ID and LaneConfigID; if
                                    // the posted LaneConfigID differs from the stored one,
                                    // SingleOrDefault returns null and this line throws, ending in
                                    // Failed. Because of that filter, the LaneConfigID assignment
                                    // below never changes the value.
                                    PLTTypeDetails.ModifyBy = loginInfo.UserID;
                                    PLTTypeDetails.ModifyDate = DateTime.Now;

                                    PLTTypeDetails.LaneConfigID = configType.LaneConfigID;
                                    PLTTypeDetails.ConfigType = configType.ConfigType;
                                    PLTTypeDetails.Description = configType.Description;
                                    PLTTypeDetails.DefaultValue = configType.DefaultValue;
                                    PLTTypeDetails.DefaultValue1 = configType.DefaultValue1;
                                    PLTTypeDetails.Active = configType.Active;
                                    PLTTypeDetails.Default1PlaceHolder = configType.Default1PlaceHolder;
                                    PLTTypeDetails.Default2PlaceHolder = configType.Default2PlaceHolder;
                                    PLTTypeDetails.IsDefault1Enable = configType.IsDefault1Enable;
                                    PLTTypeDetails.IsDefault2Enable = configType.IsDefault2Enable;
                                    // Only the listed fields are copied onto the loaded row;
                                    // AddedBy, AddedDate and the approval fields stay as stored.
                                    nhsession.SaveOrUpdate(PLTTypeDetails);
                                    result = CommonMessage.UpdateMessage;

                                    WriteLog(LogType.Update, "LaneConfigType Detail", HttpContext.Session.GetString("UserInfo"), "");
                                }
                                else
                                {
                                    result = CommonMessage.DuplicateMessage;
                                    WriteLog(LogType.Modify, "LaneConfigType Detail", HttpContext.Session.GetString("UserInfo"), "Duplicate record of " + configType.Description);
                                }
                            }
                            else
                            {
                                // Get Details Data
                                var PLTTypeDetails = (from x in nhsession.Query<LaneConfigTypeDetail>()
                                                      where x.ID == configType.ID && x.LaneConfigID == configType.LaneConfigID
                                                      select x).SingleOrDefault();

                                // Same field copy as the checked branch but with no duplicate
                                // test, so a Description already used under this LaneConfigID can
                                // be saved here.
                                PLTTypeDetails.ModifyBy = loginInfo.UserID;
                                PLTTypeDetails.ModifyDate = DateTime.Now;

                                PLTTypeDetails.LaneConfigID = configType.LaneConfigID;
                                PLTTypeDetails.ConfigType = configType.ConfigType;
                                PLTTypeDetails.Description = configType.Description;
                                PLTTypeDetails.DefaultValue = configType.DefaultValue;
                                PLTTypeDetails.DefaultValue1 = configType.DefaultValue1;
                                PLTTypeDetails.Active = configType.Active;
                                PLTTypeDetails.Default1PlaceHolder = configType.Default1PlaceHolder;
                                PLTTypeDetails.Default2PlaceHolder = configType.Default2PlaceHolder;
                                PLTTypeDetails.IsDefault1Enable = configType.IsDefault1Enable;
                                PLTTypeDetails.IsDefault2Enable = configType.IsDefault2Enable;
                                nhsession.SaveOrUpdate(PLTTypeDetails);
                                result = CommonMessage.UpdateMessage;

                                WriteLog(LogType.Update, "LaneConfigType Detail", HttpContext.Session.GetString("UserInfo"), "");
                            }
                           
                        }

                        // Reached by every path that does not throw: insert, update or duplicate.
                        transaction.Commit();
                       
                    }
                    catch (Exception ex)
                    {
                        // Rolls back through the session's current transaction, which is the one
                        // opened above; the session is closed in finally before the using block
                        // disposes that transaction.
                        nhsession.Transaction.Rollback();
                        result = CommonMessage.Failed;
                        WriteLog(LogType.Modify, "LaneConfigType Detail", HttpContext.Session.GetString("UserInfo"), ex.Message);
                    }
                    finally
                    {
                        nhsession.Close();
                    }
                }
            }

            return result;
        }


        /// <summary>
        /// The explicit route gives the detail delete its own URL under TypeDetail. Soft-deletes
        /// one detail row by setting Active to 0 and stamping the modifier.
        /// </summary>
        [Route("/Admin/LaneConfigType/TypeDetail/Delete")]
        [HttpPost]
        public string DeleteTypeDetail(int id)
        {
            using (ISession nhsession = NHibernateHelper.OpenSession())
            {
                string result = string.Empty;
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    // This return leaves from inside the try, so the finally block still closes
                    // the session.
                    if (!HasRight(loginInfo, RightType.PageWrite))
                        return "[{\"status\": \"noright\"}]";

                    // An unknown id gives null from Get and the next line throws, which returns
                    // CommonMessage.Failed.
                    LaneConfigTypeDetail ConfigType = nhsession.Get<LaneConfigTypeDetail>(id);
                    ConfigType.Active = 0;
                    ConfigType.ModifyBy = loginInfo.UserID;
                    ConfigType.ModifyDate = DateTime.Now;

                    using (ITransaction transaction = nhsession.BeginTransaction())
                    {
                        nhsession.Save(ConfigType);
                        transaction.Commit();
                        result = CommonMessage.DeleteSatus;
                        WriteLog(LogType.Delete, "LaneConfigType Detail", HttpContext.Session.GetString("UserInfo"), "");
                    }
                }
                catch (Exception ex)
                {
                    result = CommonMessage.Failed;
                    WriteLog(LogType.Error, "LaneConfigType Detail", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    nhsession.Close();
                }
                return result;
            }
        }

        #endregion

    }
}
