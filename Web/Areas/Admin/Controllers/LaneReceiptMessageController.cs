/*
 * Serves the admin page for lane receipt messages. Index opens the view, and the POST actions
 * return JSON strings that list, fetch, add, edit and soft-delete message rows through an
 * NHibernate session opened per request. Most actions read the LoginInfo object kept as JSON in
 * the HTTP session. Its ProjectTypeID decides whether rows are scoped to the login's own plaza
 * (type 1) or to a plaza passed in or looked up for the user (type 2). Writes check the PageWrite
 * right, run in a transaction, call HomeController.DTSLTablesList with 17 after each change and
 * log the outcome through CommonLibrary.WriteLog; failures come back as a status JSON string or an
 * empty result, not an HTTP error.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.Configuration.Models;
using RalleLor.TMS.Web.Controllers;
using Newtonsoft.Json;
using System.Collections.Generic;
using System;
using System.Linq;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    /// <summary>
    /// Every action returns its result as a string the page parses, so errors are signalled by the
    /// status field inside the JSON, not by the response code.
    /// </summary>
    public class LaneReceiptMessageController : Controller
    {
        /// <summary>
        /// Hands the view to HelperController.OpenPage together with the login and the request
        /// path, and returns whatever result OpenPage chooses.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult result = new HelperController().OpenPage(View(), loginInfo, this.Request.Path.ToString());
            // The session holds LoginInfo only as JSON, so the object is written back after
            // OpenPage to keep any change made to it during the call.
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return result;
        }


        /// <summary>
        /// Returns the plaza's message rows as a JSON array of LaneReceiptMessage entities ordered
        /// by MessageID, or an empty string when the query fails or the project type is neither 1
        /// nor 2.
        /// </summary>
        [HttpPost]
        public string GetList(int plazaID =0)
        {
            // Stays empty unless one of the two project-type branches succeeds, so a caller sees
            // "" both on error and for any other project type.
            string jsonList = "";
            string query = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"); 
                    // Type 1 ignores the plazaID argument and always reads the plaza stored in the
                    // login.
                    if (loginInfo.ProjectTypeID == 1)
                    {
                        // The query prefix is completed by appending the plaza id and an order
                        // clause. AddEntity maps each row onto LaneReceiptMessage, so the JSON
                        // carries named properties rather than raw column arrays.
                        var result = session.CreateSQLQuery(sql.GetLaneReceiptMessage + loginInfo.PlazaID.ToString() + " order by MessageID ").AddEntity("st", typeof(LaneReceiptMessage)).List();
                        jsonList = JsonConvert.SerializeObject(result);
                    }
                    else if (loginInfo.ProjectTypeID == 2)
                    {
                        // A plazaID of 0, which is also the default when the page sends none,
                        // means no plaza was chosen, so a default plaza is looked up from the user
                        // id.
                        if(plazaID == 0)
                        {
                            query =sql.GetDefaultPlaza+ loginInfo.UserID.ToString();
                            var list = session.CreateSQLQuery(query).List();
                            if (list.Count > 0)
                            {
                                // Only the first column of the first row is used. If the lookup
                                // returns no rows, plazaID stays 0 and the following query runs
                                // with 0.
                                plazaID = Convert.ToInt32(((object[])list[0])[0]);
                            }
                        }
                        var result = session.CreateSQLQuery(sql.GetLaneReceiptMessage + plazaID.ToString() + " order by MessageID ").AddEntity("st", typeof(LaneReceiptMessage)).List();
                        jsonList = JsonConvert.SerializeObject(result);
                    }
                }
                catch (Exception ex)
                {
                    // Failures are logged with the session's UserInfo string, and the method falls
                    // through to return the empty jsonList.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.View, "Lane Receipt Message", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return jsonList;
        }
        /// <summary>
        /// Soft-deletes one message by clearing its Active flag instead of removing the row, and
        /// returns a status JSON string: the DeleteSatus text on success, "noright" without the
        /// PageWrite right, or an alert when anything throws.
        /// </summary>
        [HttpPost]
        public string Delete(int plazaId, int id)
        {
            using (var session = NHibernateHelper.OpenSession())
            {
                // This default success text is replaced by CommonMessage.DeleteSatus once the
                // commit succeeds, so it only survives if neither branch overwrites it.
                string message = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        Int32 userId = Convert.ToInt32(loginInfo.UserID);
                        // The row is found by plaza and MessageID alone. If no row matches,
                        // FirstOrDefault yields null, the next line throws, and the catch returns
                        // the "No delete" alert.
                        var item = session.Query<LaneReceiptMessage>().Where(x => x.PlazaID == plazaId && x.MessageID == id).FirstOrDefault();
                        item.Active = 0;
                        item.ModifyBy = userId;
                        item.ModifyDate = DateTime.Now;
                        using (var transaction = session.BeginTransaction())
                        {

                            session.Save(item);
                            transaction.Commit();
                            // Runs after the commit, with the login's plaza rather than the
                            // plazaId argument.
                            HomeController.DTSLTablesList(17, session, 0, loginInfo.PlazaID);
                            message = CommonMessage.DeleteSatus;
                        }
                        // The success log is written only after the transaction block has
                        // finished, so a failed commit goes to the DeleteFailed log instead.
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "Lane Receipt Message", HttpContext.Session.GetString("UserInfo"), "",1);
                    }
                    else
                    {
                        message = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    message = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DeleteFailed, "Lane Receipt Message", HttpContext.Session.GetString("UserInfo"), ex.Message,1);
                }
                finally
                {
                    session.Close();
                }
                return message;
            }
        }
        /// <summary>
        /// Runs a fixed query and returns its rows as JSON. With a plain SQL query and no
        /// AddEntity, each row serializes as its column values, an array if the query selects
        /// several columns.
        /// </summary>
        [Route("GetMessage")]
        [HttpPost]
        public string GetMessage()
        {
            string sbStatus = string.Empty;            
            using (var session = NHibernateHelper.OpenSession())
            {
                // The transaction wraps only a read; it exists so the catch has something to roll
                // back.
                using (var transaction = session.BeginTransaction())
                {
                    try
                    {
                        var result = session.CreateSQLQuery(sql.GetMessageList).List();
                        sbStatus = JsonConvert.SerializeObject(result);
                        // Returning inside try still runs the finally, so the session is closed
                        // before the serialized list reaches the caller.
                        return sbStatus;
                    }
                    catch (Exception)
                    {
                        // On any failure the exception is dropped and the method returns the empty
                        // sbStatus.
                        transaction.Rollback();
                    }
                    finally
                    {
                        session.Close();
                    }
                    return sbStatus;
                }
            }
        }
        /// <summary>
        /// Returns the login's own plaza as JSON when it is active and approved, otherwise an empty
        /// array.
        /// </summary>
        [Route("GetPlazaList")]
        [HttpPost]
        public string GetPlazaList()
        {
            string jsonList = string.Empty;
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"); ;
            using (var session = NHibernateHelper.OpenSession())
            {
                using (var transaction = session.BeginTransaction())
                {
                    try
                    {
                        // Each row becomes an array in the selected column order [Description,
                        // PlazaID, TotalLanes, TotalUPLanes, TotalDownLanes], so the page reads
                        // values by position.
                        var result = session.CreateSQLQuery("Select Description, PlazaID, TotalLanes, TotalUPLanes, TotalDownLanes from MPlazas where PlazaID = " + loginInfo.PlazaID + " and Active=1 and isApproved=1").List();
                        jsonList = JsonConvert.SerializeObject(result);
                        return jsonList;
                    }
                    catch (Exception)
                    {
                        transaction.Rollback();
                    }
                    finally
                    {
                        session.Close();
                    }
                    return jsonList;
                }
            }
        }

        /// <summary>
        /// Writes the posted up-direction and down-direction messages onto every lane of one or
        /// more plazas. Each lane receives one row per message from the list that matches its
        /// direction, and all rows share one transaction, so any failure rolls back every row.
        /// </summary>
        [HttpPost]
        public string SaveLaneMessage(List<NewLaneReceiptMessage> laneMessageUpDiretion,
                                      List<NewLaneReceiptMessage> laneMessageDownDiretion,
                                      bool checkDupli, string jsonDataPlaza)
        {
            // The right is checked before the session is opened, so a caller without PageWrite
            // gets "noright" and nothing is touched.
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            // Stays as the save text unless the catch replaces it. A project type other than 1 or
            // 2 therefore commits nothing and still reports success.
            string message = CommonMessage.SaveMessage;
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            Int32 userId = Convert.ToInt32(loginInfo.UserID);
            Int32 plazaId = Convert.ToInt32(loginInfo.PlazaID);
            using (var session = NHibernateHelper.OpenSession())
            {
                using (var transaction = session.BeginTransaction())
                {
                    try
                    {
                        if (loginInfo.ProjectTypeID == 2)
                        {
                            // All double quotes are stripped from the posted plaza list before it
                            // is deserialized into HoPlaza items. Each item supplies the target
                            // plaza (DPlazaID) and the Active value (Status) given to its rows.
                            var jsonList = JsonConvert.DeserializeObject<List<HoPlaza>>((jsonDataPlaza.Replace("\"", "")));
                            foreach (HoPlaza rule in jsonList)
                            {
                                // Every configured lane of the target plaza is loaded; the lane's
                                // direction then selects which message list it receives.
                                var result = session.Query<LaneConfig>().Where(x => x.PlazaID == rule.DPlazaID).ToList();
                                foreach (LaneConfig lane in result)
                                {
                                    // Only direction 1 takes the up list; a lane with any other
                                    // direction value takes the down list.
                                    if (lane.LaneDirectionID == 1)
                                    {
                                        foreach (NewLaneReceiptMessage laneData in laneMessageUpDiretion)
                                        {
                                            // The new MessageID is the current maximum plus one,
                                            // read again before every message. For example, with a
                                            // highest id of 41 the message gets 42, and on an
                                            // empty table Max yields null, so numbering starts at
                                            // 1.
                                            int? messageID = session.Query<NewLaneReceiptMessage>().Max(x => (int?)x.MessageID);
                                            messageID = messageID.HasValue ? messageID + 1 : 1;
                                            laneData.MessageID = (int)messageID;
                                            laneData.LaneID = lane.ID;
                                            laneData.AddedBy = loginInfo.UserID;
                                            laneData.AddedDate = DateTime.Now;
                                            // IsApproved copies the login's IsApprovalRequired
                                            // value, and approver fields are filled only when that
                                            // value is 1.
                                            laneData.IsApproved = loginInfo.IsApprovalRequired;
                                            if (loginInfo.IsApprovalRequired == 1)
                                            {
                                                laneData.ApprovedBy =loginInfo.UserID;
                                                laneData.ApprovedDate=DateTime.Now;
                                            }
                                            laneData.MTTTID = 11;
                                            // In type 2 the row belongs to the target plaza,
                                            // CPlazaID records the login's plaza, and Active comes
                                            // from the posted plaza rule.
                                            laneData.PlazaID = rule.DPlazaID;
                                            laneData.CPlazaID = plazaId;
                                            laneData.Active = rule.Status;
                                            laneData.Direction = lane.LaneDirectionID;
                                            // Merge copies the object's current state onto a
                                            // persistent instance and leaves the posted object
                                            // detached. The same laneData object can therefore be
                                            // reused for the next lane with a new MessageID and
                                            // LaneID.
                                            session.Merge(laneData);
                                            HomeController.DTSLTablesList(17, session, 0, loginInfo.PlazaID);
                                        }
                                    }
                                    else
                                    {
                                        // Mirrors the up-direction loop with the down list. The
                                        // lane's own direction value is still stored on each row.
                                        foreach (NewLaneReceiptMessage laneData in laneMessageDownDiretion)
                                        {
                                            int? messageID = session.Query<NewLaneReceiptMessage>().Max(x => (int?)x.MessageID);
                                            messageID = messageID.HasValue ? messageID + 1 : 1;
                                            laneData.MessageID = (int)messageID;
                                            laneData.LaneID = lane.ID;
                                            laneData.AddedBy = loginInfo.UserID; laneData.AddedDate = DateTime.Now;
                                            laneData.IsApproved = loginInfo.IsApprovalRequired;
                                            if (loginInfo.IsApprovalRequired == 1)
                                            {
                                                laneData.ApprovedBy =loginInfo.UserID;
                                                laneData.ApprovedDate = DateTime.Now;
                                            }
                                            laneData.MTTTID = 11;
                                            laneData.PlazaID = rule.DPlazaID;
                                            laneData.CPlazaID = plazaId;
                                            laneData.Active = rule.Status;
                                            laneData.Direction = lane.LaneDirectionID;
                                            session.Merge(laneData);
                                            HomeController.DTSLTablesList(17, session, 0, loginInfo.PlazaID);
                                        }
                                    }
                                }
                            }
                        }
                        else if (loginInfo.ProjectTypeID == 1)
                        {
                            // Type 1 writes only to lanes of the login's plaza and takes no plaza
                            // list from the caller.
                            var result = session.Query<LaneConfig>().Where(x => x.PlazaID == loginInfo.PlazaID).ToList();
                            foreach (LaneConfig lane in result)
                            {
                                if (lane.LaneDirectionID == 1)
                                {
                                    foreach (NewLaneReceiptMessage laneData in laneMessageUpDiretion)
                                    {
                                        int? messageID = session.Query<NewLaneReceiptMessage>().Max(x => (int?)x.MessageID);
                                        messageID = messageID.HasValue ? messageID + 1 : 1;
                                        laneData.MessageID = (int)messageID;
                                        laneData.LaneID = lane.ID;
                                        laneData.AddedBy = loginInfo.UserID; laneData.AddedDate = DateTime.Now;
                                        laneData.IsApproved = loginInfo.IsApprovalRequired;
                                        if (loginInfo.IsApprovalRequired == 1)
                                        {
                                            laneData.ApprovedBy = loginInfo.UserID;
                                            laneData.ApprovedDate = DateTime.Now;
                                        }
                                        // In type 1 the row is tied to the login's plaza, CPlazaID
                                        // is 0 and every row is created active.
                                        laneData.PlazaID = plazaId;
                                        laneData.MTTTID = 11;
                                        laneData.CPlazaID = 0;
                                        laneData.Active = 1;
                                        laneData.Direction = lane.LaneDirectionID;
                                        // Two up lanes and three up messages give six merges, each
                                        // with its own MessageID read just before it.
                                        session.Merge(laneData);
                                        HomeController.DTSLTablesList(17, session, 0, loginInfo.PlazaID);
                                    }
                                }
                                else
                                {
                                    foreach (NewLaneReceiptMessage laneData in laneMessageDownDiretion)
                                    {
                                        int? messageID = session.Query<NewLaneReceiptMessage>().Max(x => (int?)x.MessageID);
                                        messageID = messageID.HasValue ? messageID + 1 : 1;
                                        laneData.MessageID = (int)messageID;
                                        laneData.LaneID = lane.ID;
                                        laneData.AddedBy = loginInfo.UserID; laneData.AddedDate = DateTime.Now;
                                        laneData.IsApproved = loginInfo.IsApprovalRequired;
                                        if (loginInfo.IsApprovalRequired == 1)
                                        {
                                            laneData.ApprovedBy = loginInfo.UserID;
                                            laneData.ApprovedDate = DateTime.Now;
                                        }
                                        laneData.PlazaID = plazaId;
                                        laneData.MTTTID = 11;
                                        laneData.CPlazaID = 0;
                                        laneData.Active = 1;
                                        laneData.Direction = lane.LaneDirectionID;
                                        session.Merge(laneData);
                                        HomeController.DTSLTablesList(17, session, 0, loginInfo.PlazaID);
                                    }
                                }
                            }
                        }
                        // Commit is reached only if every merge and every DTSLTablesList call
                        // succeeded; the Add log follows it.
                        transaction.Commit();

                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Add, "Lane Receipt Message", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                    catch (Exception ex)
                    {
                        // Rolling back discards every row merged in this call, not just the one
                        // that failed, before the alert text is returned.
                        transaction.Rollback();
                        message = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.AddFailed, "Lane Receipt Message", HttpContext.Session.GetString("UserInfo"), ex.Message,1);
                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }
            return message;
        }
        /// <summary>
        /// Updates the text of one message identified by plaza, lane and MessageID, and reactivates
        /// it. The result is UpdateMessage on success, "noright" without the PageWrite right, or a
        /// "Not Update" alert on any exception.
        /// </summary>
        [HttpPost]
        public string Edit(LaneReceiptMessage laneData, bool checkDupli)
        {
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            string message = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    Int32 userId = Convert.ToInt32(loginInfo.UserID);
                    Int32 plazaId = Convert.ToInt32(loginInfo.PlazaID);
                    using (var transaction = session.BeginTransaction())
                    {
                        bool isdupli = false;
                        if (!isdupli)
                        {
                            // All three key fields come from the posted laneData. If none match,
                            // FirstOrDefault yields null, the next line throws, and the catch
                            // returns the "Not Update" alert.
                            var result = session.Query<LaneReceiptMessage>().Where(x => x.PlazaID == laneData.PlazaID && x.LaneID == laneData.LaneID && x.MessageID == laneData.MessageID).FirstOrDefault(); ;
                            result.LaneMessage = laneData.LaneMessage;
                            // Setting Active to 1 means editing a soft-deleted message brings it
                            // back into use.
                            result.Active = 1;
                            result.ModifyBy = userId;
                            result.ModifyDate = DateTime.Now;
                            session.SaveOrUpdate(result);
                            HomeController.DTSLTablesList(17, session, 0, loginInfo.PlazaID);
                            message = CommonMessage.UpdateMessage;
                        }
                        else
                        {
                            message = CommonMessage.DuplicateMessage;
                        }
                        // The commit covers both the update and the DTSLTablesList call made in
                        // the same session.
                        transaction.Commit();
                    }
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Update, "Lane Receipt Message", HttpContext.Session.GetString("UserInfo"),"",1);
                }
                catch (Exception ex)
                {
                    message = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.UpdateFailed, "Lane Receipt Message", HttpContext.Session.GetString("UserInfo"), ex.Message,1);
                }
                finally
                {
                    session.Close();
                }
            }
            return message;
        }

        /// <summary>
        /// Returns one message as JSON for the edit form, matched on MessageID, LaneID and PlazaID.
        /// </summary>
        [HttpPost]
        public string GetEditDetails(int id, int PlazaID, int LaneID)
        {
            using (var session = NHibernateHelper.OpenSession())
            {
                string jsonData = string.Empty;
                try
                {
                    // Clears the session's first-level cache so the entity is read from the
                    // database rather than from an instance already held by the session.
                    session.Clear();
                    var result = new LaneReceiptMessage();
                    // SingleOrDefault throws when more than one row matches. The empty catch then
                    // leaves jsonData as an empty string.
                    result = session.Query<LaneReceiptMessage>().Where(x => x.MessageID == id && x.LaneID.Equals(LaneID) && x.PlazaID.Equals(PlazaID)).SingleOrDefault();
                    // When no row matches, result is null and Json.NET serializes it as the text
                    // "null", not an empty string.
                    jsonData = JsonConvert.SerializeObject(result);
                }
                catch (Exception)
                {
                }
                finally
                {
                    session.Close();
                }
                // The caller receives either the entity's JSON, "null", or an empty string on
                // failure, and must handle all three.
                return jsonData;
            }
        }
    }
}
