/*
 * Serves admin pages for lane-direction records: an index view and JSON-string actions to create,
 * edit, list and soft-delete them. Each data action reads the LoginInfo object from the HTTP
 * session and opens its own NHibernate session, closing it in a finally block. Write actions check
 * the page-write right first and return a status array string instead of throwing.
 * SaveUpdateDirection is the combined entry point: it parses a LaneDirection from JSON and hands
 * it to Create or Edit. The login's ProjectTypeID picks the mode: type 1 works on the login's own
 * plaza, while type 2 copies a direction to several plazas and numbers IDs per plaza.
 */
using NHibernate.Linq;
using NHibernate;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using ISession = NHibernate.ISession;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    public class LaneDirectionController : Controller
    {
        // GET: LaneDirection
        public IActionResult Index()
        {
            LoginInfo oLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            // OpenPage receives the view, the login and the request path, and its result is
            // returned unchanged.
            IActionResult ret = new HelperController().OpenPage(View(), oLogin, Request.Path.ToString());

            // The login object is stored back into the session after OpenPage, so the session
            // holds whatever state the object has at that point.
            HttpContext.Session.SetObjectAsJson("LoginInfo", oLogin);
            return ret;
        }

        [HttpPost]
        public string Create(LaneDirection newDirection, string jsonDataPlaza)
        {
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            // Starts as the success message and is only replaced on a duplicate or an exception,
            // so a ProjectTypeID other than 1 or 2 writes nothing yet still reports success.
            string status = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";

            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo oLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    // The approval flag becomes the new row's IsApproved value; when it is 1, the
                    // adding user is also stamped as approver further down.
                    int APPROVED = Convert.ToInt32(oLogin.IsApprovalRequired);
                    int USERID = Convert.ToInt32(oLogin.UserID);
                    int PLAZAID = Convert.ToInt32(oLogin.PlazaID);
                    int PROJECTID = oLogin.ProjectID;

                    using (ITransaction tran = session.BeginTransaction())
                    {
                        if (oLogin.ProjectTypeID == 2)
                        {
                            // Every double quote is stripped before parsing, so the plaza list
                            // must still deserialize once all quotes are gone.
                            List<HoPlaza> lstPlazaData = JsonConvert.DeserializeObject<List<HoPlaza>>(jsonDataPlaza.Replace("\"", ""));
                            // Starts one second in the past and is advanced only when a row is
                            // actually added. For example, three new plazas get AddedDate now,
                            // now+1s and now+2s.
                            DateTime directionDateTime = DateTime.Now.AddSeconds(-1);

                            foreach (HoPlaza add in lstPlazaData)
                            {
                                // The duplicate check is per target plaza, so the same description
                                // can exist once in each plaza.
                                List<LaneDirection> dup = session.Query<LaneDirection>().Where(x => x.PlazaID == add.DPlazaID && x.Description == newDirection.Description).ToList();

                                if (dup.Count == 0)
                                {
                                    LaneDirection addData = new LaneDirection();

                                    addData = newDirection;

                                    // Takes the highest ID within this plaza only. If plaza 5
                                    // holds IDs 1 to 4, the new row gets 5; a plaza with no rows
                                    // yields null and starts at 1.
                                    int? id = session.Query<LaneDirection>().Where(x => x.PlazaID.Equals(add.DPlazaID)).Max(x => (int?)x.ID);
                                    addData.ID = id == null ? 1 : Convert.ToInt32(id) + 1;
                                    addData.IsApproved = APPROVED;

                                    if (oLogin.IsApprovalRequired == 1)
                                    {
                                        addData.ApprovedBy = oLogin.UserID;
                                        addData.ApprovedDate = DateTime.Now;
                                    }

                                    directionDateTime = directionDateTime.AddSeconds(1);
                                    addData.Active = add.Status;
                                    addData.AddedDate = directionDateTime;
                                    addData.AddedBy = USERID;
                                    addData.PlazaID = add.DPlazaID;
                                    // PlazaID is the target plaza from the list, while CPlazaID
                                    // records the plaza of the logged-in user who created the row.
                                    addData.CPlazaID = PLAZAID;
                                    addData.ProjectID = PROJECTID;

                                    // Merge writes the row's state to the session under its plaza
                                    // and ID key.
                                    session.Merge(addData);
                                }
                                else
                                {
                                    // The loop keeps going after a duplicate, so the other plazas
                                    // are still saved and committed; the caller sees the duplicate
                                    // message if any plaza clashed.
                                    status = CommonMessage.DuplicateMessage;
                                }
                            }
                        }
                        else if (oLogin.ProjectTypeID == 1)
                        {
                            // In this mode the duplicate check covers every stored direction,
                            // regardless of plaza.
                            List<LaneDirection> dup = session.Query<LaneDirection>().Where(x => x.Description == newDirection.Description).ToList();

                            if (dup.Count == 0)
                            {
                                // Uses the highest ID across all rows; an empty table gives 0 + 1
                                // = 1.
                                int directionId = (session.Query<LaneDirection>().Max(x => (int?)x.ID) ?? 0) + 1;
                                newDirection.ID = directionId;
                                newDirection.IsApproved = APPROVED;

                                if (oLogin.IsApprovalRequired == 1)
                                {
                                    newDirection.ApprovedBy = oLogin.UserID;
                                    newDirection.ApprovedDate = DateTime.Now;
                                }

                                newDirection.AddedDate = DateTime.Now;
                                newDirection.AddedBy = USERID;
                                newDirection.PlazaID = PLAZAID;
                                // CPlazaID is set to 0 in this mode, because the row belongs
                                // directly to the user's plaza.
                                newDirection.CPlazaID = 0;
                                newDirection.ProjectID = PROJECTID;

                                session.SaveOrUpdate(newDirection);
                            }
                            else
                            {
                                status = CommonMessage.DuplicateMessage;
                            }
                        }

                        // The commit runs on both branches even when a duplicate was found, so
                        // every row added before the clash is kept.
                        tran.Commit();
                    }

                    // The add log entry is written after every completed transaction, duplicates
                    // included.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Add, "Lane Direction", HttpContext.Session.GetString("UserInfo"), string.Empty, 1);
                }
                catch (Exception ex)
                {
                    // Any failure replaces the status with a generic alert; the exception text
                    // goes only to the log.
                    status = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Lane Direction", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }

            return status;
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(int id, LaneDirection directionData, string jsonDataPlaza, bool checkDupli)
        {
            // Edit repeats the write-right check, which also covers calls routed through
            // SaveUpdateDirection.
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            string status = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";

            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo oLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    int USERID = Convert.ToInt32(oLogin.UserID);
                    int PLAZAID = Convert.ToInt32(oLogin.PlazaID);

                    int APPROVED = Convert.ToInt32(oLogin.IsApprovalRequired);
                    int PROJECTID = oLogin.ProjectID;

                    using (ITransaction tran = session.BeginTransaction())
                    {
                        bool dup = false;
                        // When checkDupli is false, the description is not checked at all. When it
                        // is true, any stored row with the same Description, in any plaza, blocks
                        // the update.
                        if (checkDupli)
                        {
                            List<LaneDirection> checkDup = session.Query<LaneDirection>().Where(x => x.Description == directionData.Description).ToList();

                            dup = checkDup.Count == 0 ? false : true;
                        }
                        if (!dup)
                        {
                            // The record is located by the PlazaID and ProjectID sent in the
                            // posted data together with the id argument. If nothing matches, no
                            // change is made but the success status remains.
                            LaneDirection updateData = session.Query<LaneDirection>().Where(x => x.PlazaID == directionData.PlazaID && x.ProjectID == directionData.ProjectID && x.ID == id).FirstOrDefault();

                            if (updateData != null)
                            {
                                // Only description, direction type, LDirection, active flag,
                                // modifier fields and project are overwritten; the added and
                                // approval fields keep their stored values.
                                updateData.Description = directionData.Description;
                                updateData.DirectionType = directionData.DirectionType;
                                updateData.LDirection = directionData.LDirection;

                                updateData.Active = directionData.Active;

                                updateData.ModifyBy = USERID;
                                updateData.ModifyDate = DateTime.Now;
                                // ProjectID is reset to the logged-in user's project, not the
                                // value that was posted.
                                updateData.ProjectID = PROJECTID;

                                session.SaveOrUpdate(updateData);
                            }
                        }
                        else
                        {
                            status = CommonMessage.DuplicateMessage;
                        }

                        // Commit runs even when the duplicate branch made no change.
                        tran.Commit();
                    }

                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Edit, "Lane Direction", HttpContext.Session.GetString("UserInfo"), string.Empty, 1);
                }
                catch (Exception ex)
                {
                    status = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";

                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.EditError, "Lane Direction", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }

            return status;
        }

        [HttpPost]
        public string SaveUpdateDirection(int operationType, string jsonData, string jsonDataPlaza, bool checkDupli)
        {
            // Stays empty when operationType is neither 1 nor 2, so the caller then receives an
            // empty string.
            string ret = string.Empty;
            try
            {
                LoginInfo oLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                bool userHasPriority = HelperController.HasRight(oLogin, HelperController.RightType.PageWrite);

                if (userHasPriority)
                {
                    // The whole record, including its ID for edits, comes from the posted JSON.
                    LaneDirection lane_Direction = JsonConvert.DeserializeObject<LaneDirection>(jsonData);

                    switch (operationType)
                    {
                        case 1:
                            ret = Create(lane_Direction, jsonDataPlaza);
                            break;
                        case 2:
                            // The edited record's key is the ID carried inside the JSON, not a
                            // separate route value.
                            ret = Edit(lane_Direction.ID, lane_Direction, jsonDataPlaza, checkDupli);
                            break;
                    }
                }
                else
                {
                    ret = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                // Unlike Create and Edit, this handler puts the exception message into the
                // returned status.
                ret = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Lane Direction", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return ret;
        }

        [HttpPost]
        public string GetList(int plazaID = 0)
        {
            string returnValue = "";
            string SqlCommand = string.Empty;

            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo oLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // Type 1 always lists the login's own plaza and ignores the plazaID argument.
                    if (oLogin.ProjectTypeID == 1)
                    {
                        // The plaza ID is appended to the text of a stored query to form the SQL
                        // statement.
                        SqlCommand = QueryText.LaneDirectionByPlaza.Value + oLogin.PlazaID.ToString();

                        // AddEntity maps each result row, aliased "st", onto ShowLaneDirection
                        // objects, which are then serialized as a JSON array.
                        IList objLaneDirectionList = session.CreateSQLQuery(SqlCommand).AddEntity("st", typeof(ShowLaneDirection)).List();

                        returnValue = JsonConvert.SerializeObject(objLaneDirectionList);
                    }
                    else if (oLogin.ProjectTypeID == 2)
                    {
                        IList objLaneDirectionList;

                        // A plazaID of 0 means none was chosen, so the first plaza linked to the
                        // user is used as the default.
                        if (plazaID == 0)
                        {
                            SqlCommand = QueryText.FirstPlazaOfUser.Value + oLogin.UserID.ToString();

                            IList pList = session.CreateSQLQuery(SqlCommand).List();

                            if (pList.Count > 0)
                            {
                                // Takes the first column of the first row; if the query returns no
                                // rows, plazaID stays 0 and the list is queried for plaza 0.
                                plazaID = Convert.ToInt32(((object[])(pList[0]))[0]);
                            }
                        }
                        SqlCommand = QueryText.LaneDirectionByPlaza.Value + plazaID.ToString();
                        objLaneDirectionList = session.CreateSQLQuery(SqlCommand).AddEntity("st", typeof(ShowLaneDirection)).List();

                        returnValue = JsonConvert.SerializeObject(objLaneDirectionList);

                    }
                }
                catch (Exception ex)
                {
                    // Errors are only logged, so the caller receives an empty string instead of a
                    // status object.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.GetList, "Lane Direction", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            // Also empty when ProjectTypeID is neither 1 nor 2.
            return returnValue;

        }

        /// <summary>
        /// Deletion is soft: the row is kept and its Active flag is set to 0, along with the
        /// modifier fields.
        /// </summary>
        [HttpPost]
        public string Delete(int plazaId, int id)
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                string status = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";

                try
                {
                    LoginInfo login = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    bool userHasPriority = HelperController.HasRight(login, HelperController.RightType.PageWrite);

                    if (userHasPriority)
                    {
                        int userId = Convert.ToInt32(login.UserID);
                        // The row is looked up by plaza and ID before any transaction starts; only
                        // the save and commit run inside the transaction.
                        LaneDirection laneDirectionInfo = session.Query<LaneDirection>().Where(x => x.PlazaID == plazaId && x.ID == id).FirstOrDefault();

                        laneDirectionInfo.Active = 0;
                        laneDirectionInfo.ModifyBy = userId;
                        laneDirectionInfo.ModifyDate = DateTime.Now;

                        using (ITransaction tran = session.BeginTransaction())
                        {
                            session.Save(laneDirectionInfo);

                            tran.Commit();
                            // The default "Record deleted" text is replaced by the shared delete
                            // status only after the commit succeeds.
                            status = CommonMessage.DeleteSatus;
                        }

                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "Lane Direction", HttpContext.Session.GetString("UserInfo"), string.Empty, 1);
                    }
                    else
                    {
                        status = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, including in the lookup or the save, produces this alert and a
                    // delete-error log entry.
                    status = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                  
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DeleteError, "Lane Direction", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }

                // The status is returned from inside the using block, so the session is closed in
                // finally and then disposed.
                return status;
            }
        }
    }
}
