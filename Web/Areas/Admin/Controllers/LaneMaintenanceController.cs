/*
 * Serves the admin pages for lane maintenance records and the JSON endpoints their scripts call.
 * Each data action opens its own NHibernate session, checks the LoginInfo stored in the HTTP
 * session for page-write rights, changes a LaneMaintenance entity inside a transaction, writes a
 * log entry and returns a hand-built JSON status string. SaveUpdateLaneMan deserializes posted
 * JSON and passes it to CreateLane or EditLane. Approval and remarks are saved through
 * ApproveRecord and SaveRemark. The two list actions run the same joined SQL query over an
 * added-date range.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Linq;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    using CommonLibrary = RalleLor.TMS.CommonLibrary.CommonLibrary;
    using ISession = NHibernate.ISession;

    public class LaneMaintenanceController : Controller
    {
        /// <summary>
        /// Static, so it is shared by every controller instance in this process and serializes the
        /// max-plus-one id allocation in CreateLane across concurrent requests.
        /// </summary>
        private static readonly object newIdLock = new object();

        public IActionResult Index()
        {
            // Null when no login is stored; the null-conditional below keeps that case from
            // throwing when the view parameters are read.
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
           
            IActionResult actionResult = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            // Set after View() was created, yet still reaches the page, because the ViewResult
            // holds the same ViewData dictionary that ViewBag writes into.
            ViewBag.generalParameters = loginInfo?.GeneralParamList;

            // Writes the login object back to the session key it was read from.
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return actionResult;
        }


        public IActionResult LaneMaintenanceApprover()
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
          
            // Unlike Index, sets no general parameters in ViewBag.
            IActionResult actionResult = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());

            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return actionResult;
        }





        [HttpPost]
        public string GetList(string FromDate, string Todate)
        {
            // Stays empty when the query throws, so the caller receives an empty body rather than
            // a JSON array.
            string result = "";

            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Both the column and the parameters are cast to date, so the range is
                    // inclusive by whole day: a record added at any time on the To day is
                    // returned. Newest additions come first.
                    string sqlQuery = "SELECT LM.LMID, LM.LLID, DA.DivisionName, DA.AreaName, PL.Plazaname,PR.Projectname, LN.LaneNo LaneName, LM.FromDateTime, LM.Description, LM.ToDateTime, LM.Status,LM.ApproverRemark FROM LaneMaintenance LM INNER JOIN Project PR ON LM.ProjectId = PR.ProjectID INNER JOIN Plaza PL ON LM.PlazaId = PL.PlazaID INNER JOIN Lane LN ON LM.LaneId = LN.LaneID INNER JOIN DivisionArea DA ON LM.DivisionAreaId = DA.DivisionAreaID where cast(LM.AddedDate AS date)  BETWEEN cast(:FromDate AS date) AND cast(:Todate AS date) order by LM.AddedDate desc";



                    // AliasToBean fills ShowLaneMaintenance properties by matching column aliases,
                    // which is why LaneNo is aliased as LaneName.
                    IQuery query = session.CreateSQLQuery(sqlQuery)
                        .SetString("FromDate", FromDate)
                        .SetString("Todate", Todate)
                        .SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<ShowLaneMaintenance>());

                    IList<ShowLaneMaintenance> list = query.List<ShowLaneMaintenance>();

                    result = JsonConvert.SerializeObject(list);
                    // Removes every occurrence of the uppercase text NULL from the serialized
                    // JSON, wherever it appears.
                    result = result.Replace("NULL", "");
                }
                catch (Exception ex)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Lane Maintenance", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return result;
        }



        /// <summary>
        /// Has no verb attribute, so it answers both GET and POST. It runs the same query as
        /// GetList and differs only in the log source name.
        /// </summary>
        public string GetApproverList(string FromDate, string Todate)
        {
            string result = "";

            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    string sqlQuery = "SELECT LM.LMID, LM.LLID, DA.DivisionName, DA.AreaName, PL.Plazaname,PR.Projectname, LN.LaneNo LaneName, LM.FromDateTime, LM.Description, LM.ToDateTime, LM.Status,LM.ApproverRemark FROM LaneMaintenance LM INNER JOIN Project PR ON LM.ProjectId = PR.ProjectID INNER JOIN Plaza PL ON LM.PlazaId = PL.PlazaID INNER JOIN Lane LN ON LM.LaneId = LN.LaneID INNER JOIN DivisionArea DA ON LM.DivisionAreaId = DA.DivisionAreaID where cast(LM.AddedDate AS date)  BETWEEN cast(:FromDate AS date) AND cast(:Todate AS date) order by LM.AddedDate desc";


                    IQuery query = session.CreateSQLQuery(sqlQuery)
                        .SetString("FromDate", FromDate)
                        .SetString("Todate", Todate)
                        .SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<ShowLaneMaintenance>());

                    IList<ShowLaneMaintenance> list = query.List<ShowLaneMaintenance>();

                    result = JsonConvert.SerializeObject(list);
                    result = result.Replace("NULL", "");
                }
                catch (Exception ex)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Lane Maintenance Approver", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return result;
        }


        [HttpPost]
        public string ApproveRecord(long id)
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                // Returned unchanged only on success; the branches below replace it for missing
                // rights or failures.
                string message = "[{\"status\": \"success\", \"Message\":\"Record Approved. \"}]";
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        // Get returns null for an unknown id, so setting the flag then throws, and
                        // the catch returns the alert response.
                        LaneMaintenance laneMaintenance = session.Get<LaneMaintenance>(id);
                        laneMaintenance.IsApprover = 1;
                        laneMaintenance.ApprovedDate = DateTime.Now;

                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            session.Save(laneMaintenance);
                            transaction.Commit();

                            message = "[{\"status\": \"success\", \"Message\":\"Record Approved. \"}]";
                        }

                        // Logged only after the commit has succeeded, since a failed commit jumps
                        // to the catch.
                        CommonLibrary.WriteLog(CommonLibrary.LogType.Approve, "Lane Maintenance Approver", HttpContext.Session.GetString("UserInfo"));
                    }
                    else
                    {
                        message = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    message = "[{\"status\": \"alert\", \"Message\":\"Failed to Approved Record. \"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.ApproveFail, "Lane Maintenance Approver", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
                return message;
            }
        }




        [HttpPost]
        public string CreateLane(LaneMaintenance newLaneMaintenance)
        {
            // Replaced by the shared save or duplicate message, or by the alert text, so this
            // literal is never returned as written.
            string message = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";

            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (!HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        // Returning from inside the using still runs the finally and disposes the
                        // session.
                        return "[{\"status\": \"noright\"}]";
                    }

                    // Duplicate check by primary key. A new record posted with LMID 0 matches only
                    // an existing row whose id is 0.
                    var laneMaintenanceList = session.Query<LaneMaintenance>().Where(x => x.LMID == newLaneMaintenance.LMID).ToList();

                    if (laneMaintenanceList.Count == 0)
                    {
                        int userId = Convert.ToInt32(loginInfo.UserID);

                        // The lock covers reading the maximum id and committing the insert, so two
                        // requests in this process cannot read the same maximum.
                        lock (newIdLock)
                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            // The cast to nullable makes Max return null on an empty table instead
                            // of throwing.
                            long? newID = session.Query<LaneMaintenance>().Max(x => (long?)x.LMID);
                            // An empty table or a maximum of 0 gives 1; a maximum of 41 gives 42.
                            newID = (newID == 0 || newID == null) ? 1 : Convert.ToInt64(newID) + 1;

                            newLaneMaintenance.LMID = newID.Value;

                            newLaneMaintenance.AddedDate = DateTime.Now;
                            newLaneMaintenance.AddedBy = userId;
                            // Plaza and project come from the logged-in user, so any values posted
                            // for them are overwritten.
                            newLaneMaintenance.PlazaID = loginInfo.PlazaID;
                            newLaneMaintenance.ProjectID = loginInfo.ProjectID;

                            session.SaveOrUpdate(newLaneMaintenance);
                            transaction.Commit();
                        }
                        message = CommonMessage.SaveMessage;
                    }
                    else
                    {
                        message = CommonMessage.DuplicateMessage;
                    }

                    // Written whether the record was saved or rejected as a duplicate.
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Add, "Lane Maintenance", HttpContext.Session.GetString("UserInfo"));
                }
                catch (Exception ex)
                {
                    message = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.AddFail, "Lane Maintenance", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return message;
        }


        [ValidateAntiForgeryToken]
        [HttpPost]
        public string EditLane(Int64 LMID, LaneMaintenance laneMaintenanceData, bool checkDupli)
        {
            string message = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";

            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (!HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        return "[{\"status\": \"noright\"}]";
                    }
                    int userId = Convert.ToInt32(loginInfo.UserID);
                    // A missing id gives null, and the assignments below then throw into the
                    // catch, which returns the failure message.
                    var laneLogUpdateData = session.Get<LaneMaintenance>(LMID);
                    // Only these fields are copied from the posted data; dates, approval fields,
                    // plaza and project on the stored row keep their values.
                    laneLogUpdateData.LaneID = laneMaintenanceData.LaneID;
                    laneLogUpdateData.Description = laneMaintenanceData.Description;
                    laneLogUpdateData.DownTime = laneMaintenanceData.DownTime;
                    laneLogUpdateData.DownReason = laneMaintenanceData.DownReason;
                    laneLogUpdateData.UpTime = laneMaintenanceData.UpTime;
                    laneLogUpdateData.UpReason = laneMaintenanceData.UpReason;
                    laneLogUpdateData.Status = laneMaintenanceData.Status;

                    laneLogUpdateData.ModifyBy = userId;
                    laneLogUpdateData.ModifyDate = DateTime.Now;
                    using (ITransaction transaction = session.BeginTransaction())
                    {
                        // The entity was loaded by this session, so the commit flushes the changed
                        // fields as an update.
                        session.Save(laneLogUpdateData);
                        transaction.Commit();
                        message = CommonMessage.UpdateMessage;

                    }

                    CommonLibrary.WriteLog(CommonLibrary.LogType.Update, "Lane Maintenance", HttpContext.Session.GetString("UserInfo"));
                }
                catch (Exception ex)
                {
                    message = "[{\"status\": \"alert\", \"Message\":\"Failed to Update.\"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.UpdateFail, "Lane Maintenance", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return message;
        }

        [HttpPost]
        public string SaveUpdateLaneMan(int operationType, string jsonData, bool checkDupli)
        {
            // Stays empty for an operation type that is neither Create nor Update, so the client
            // then gets an empty string.
            string message = string.Empty;

            try
            {
                LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                // Checked here and again inside CreateLane and EditLane, so a caller without
                // rights never reaches deserialization.
                if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                {
                    // A null result from malformed or empty JSON makes the update branch throw on
                    // reading LMID, which lands in the catch.
                    LaneMaintenance newLaneMaintenance = JsonConvert.DeserializeObject<LaneMaintenance>(jsonData);

                    switch (operationType)
                    {
                        case (int)CommonLibrary.OperationType.Create:
                            message = CreateLane(newLaneMaintenance);
                            break;
                        case (int)CommonLibrary.OperationType.Update:
                            message = EditLane(newLaneMaintenance.LMID, newLaneMaintenance, checkDupli);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    message = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this response includes the exception text itself.
                message = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                // Logged as an add failure even when the failing operation was an update.
                CommonLibrary.WriteLog(CommonLibrary.LogType.AddFail, "Lane Maintenance", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            return message;
        }


        [HttpPost]
        public string SaveRemark(long id, string remark)
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                string message = "[{\"status\": \"success\", \"Message\":\"Approver Remark Saved successfully. \"}]";
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // Runs before the rights check, so a missing session login throws here and the
                    // caller gets the alert response instead of noright.
                    int userId = Convert.ToInt32(loginInfo.UserID);

                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        LaneMaintenance laneMaintenance = session.Get<LaneMaintenance>(id);

                        // Only the remark and the modify fields change; the approval flag and
                        // approval date are left as they were.
                        laneMaintenance.ApproverRemark = remark;

                        laneMaintenance.ModifyBy = userId;
                        laneMaintenance.ModifyDate = DateTime.Now;

                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            session.Save(laneMaintenance);
                            transaction.Commit();
                            message = "[{\"status\": \"success\", \"Message\":\"Approver Remark Saved successfully. \"}]";
                        }
                        // Uses the same Approve log type as ApproveRecord, so saved remarks and
                        // approvals are logged the same way.
                        CommonLibrary.WriteLog(CommonLibrary.LogType.Approve, "Lane Maintenance Approver", HttpContext.Session.GetString("UserInfo"));
                    }
                    else
                    {
                        message = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    // Also returned when the id does not exist, because Get then returns null and
                    // setting the remark throws.
                    message = "[{\"status\": \"alert\", \"Message\":\"Failed to Save Approver Remark. \"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.ApproveFail, "Lane Maintenance Approver", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
                return message;

            }
        }
    }
}
