/*
 * Backs the maintenance staff's view of fault maintenance records. GetList returns one month's
 * records as JSON, and SaveUpdateData records the activity done on a record and sets its Status.
 * ApproveRecord and SaveRemark set approval fields on a record chosen by id. The Status written by
 * SaveUpdateData is what FaultMaintenanceApproverController.SaveUpdateData later tests to choose
 * between approval, verification and closure. Every method opens its own NHibernate session,
 * closes it in finally and answers with a JSON status string, and the write methods require the
 * PageWrite right.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using NHibernate;using NHibernate.Linq;using RalleLor.TMS.CommonLibrary;using RalleLor.TMS.CommonLibrary.Admin.Models;using RalleLor.TMS.CommonLibrary.FaultMonitoring;using RalleLor.TMS.CommonLibrary.FaultMonitoring.ViewModels;using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.WebSockets;
using static RalleLor.TMS.CommonLibrary.CommonLibrary;

namespace RalleLor.TMS.Web.Areas.FaultMonitoring.Controllers
{   /// <summary>
    /// Index()
    /// GetList() used get data in grid according to year and monhth
    /// ApproveRecord()
    /// SaveRemark()
    /// SaveUpdateData()
    /// </summary>
    public class FaultMaintenanceController : Controller
    {
        /// <summary>
        /// Reads LoginInfo, lets OpenPage build the result for this path, then writes the same
        /// object back to the session.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var dd = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return dd;
        }
        /// <summary>
        /// GetList() calls GetList to used create SQl query to filter data according Year and Month
        /// if any error write by define class
        /// </summary>
        /// <param name="Year"></param>
        /// <param name="Month"></param>
        /// <returns></returns>
        [HttpPost]
        public string GetList(string Year, string Month)
        {
            var data = "";
            string whereCondition = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Uses the GetsecondList base query rather than the approver's GetList, with
                    // the same appended WHERE on fsm.AddedDate. The base SQL must therefore alias
                    // the table as fsm and end where a WHERE clause can follow.
                    var list = spQuery.GetsecondList;
                    whereCondition = "where year(fsm.AddedDate) = :year AND MONTH(fsm.AddedDate) = :month ";
                    // Both values are bound as parameters, so only rows whose AddedDate falls in
                    // the given year and month are returned.
                    var result = session.CreateSQLQuery(list + whereCondition)
                        .SetParameter("year", Year)
                        .SetParameter("month", Month)
                        .SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<faultmaintenancedetails>());

                    IList<faultmaintenancedetails> data_list = result.List<faultmaintenancedetails>();

                    List<faultmaintenancedetails> tnx = data_list.ToList();
                    // An empty string is returned when the query throws, and a JSON array
                    // otherwise.
                    data = Newtonsoft.Json.JsonConvert.SerializeObject(tnx);
                }
                catch (Exception ex)
                {
                    WriteLog(LogType.Error, "Failed to get the Record of  Fault_Maintenance", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return data;
        }
/// <summary>
/// ApprovedRecord()
/// used to approve record by id with condition
/// if any error display the message of error type 
/// </summary>
/// <param name="id"></param>
/// <returns></returns>
        [HttpPost]
        public string ApproveRecord(int id)
        {
            // No Status check is made here, unlike in the approver's SaveUpdateData; any existing
            // record gets isApproved 1 with the current user and time. For an unknown id, Get
            // returns null, the property write throws, and the catch returns the failure alert.
            using (var session = NHibernateHelper.OpenSession())
            {
                string data = "[{\"status\": \"success\", \"Message\":\"Record Approved. \"}]";
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        faultmaintenance approvempt = session.Get<faultmaintenance>(id);
                        approvempt.isApproved = 1;
                        approvempt.ApprovedBy = loginInfo.UserID;
                        approvempt.ApprovedDate = DateTime.Now;
                        // The fields are changed before the transaction opens, and committing
                        // flushes them because the entity is tracked by this session.
                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            session.Save(approvempt);
                            transaction.Commit();
                            data = "[{\"status\": \"success\", \"Message\":\"Record Approved. \"}]";
                        }

                        WriteLog(LogType.Delete, "fault Maintenance Approver", HttpContext.Session.GetString("UserInfo"), "");

                    }
                    else
                    {
                        data = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    data = "[{\"status\": \"alert\", \"Message\":\"Failed to Approved Record. \"}]";
                    WriteLog(LogType.DeleteError, "fault Maintenance Approver", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
                return data;
            }
        }
        /// <summary>
        /// SaveRemark()
        /// used to save remark in approver from the page on the basis of the record id
        /// if any error display the error type message
        /// </summary>
        /// <param name="id"></param>
        /// <param name="remark"></param>
        /// <returns></returns>
        [HttpPost]
        public string SaveRemark(int id, string remark)
        {
            // Changes only ApproverRemark, while the approval flag, approver and date keep their
            // stored values, so a remark can be saved whether or not the record is approved. For
            // an unknown id, Get returns null and the catch returns the failure alert.
            using (var session = NHibernateHelper.OpenSession())
            {
                // This default text is replaced on every path below.
                string data = "[{\"status\": \"success\", \"Message\":\"Record . \"}]";
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        faultmaintenance approvempt = session.Get<faultmaintenance>(id);
                        approvempt.ApproverRemark = remark;
                        
                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            session.Save(approvempt);
                            transaction.Commit();
                            data = "[{\"status\": \"success\", \"Message\":\"Record Approved. \"}]";
                        }

                        WriteLog(LogType.Delete, "fault Maintenance Approver", HttpContext.Session.GetString("UserInfo"), "");

                    }
                    else
                    {
                        data = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    data = "[{\"status\": \"alert\", \"Message\":\"Failed to Approved Record. \"}]";
                    WriteLog(LogType.DeleteError, "fault Maintenance Approver", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
                return data;
            }
        }
        /// <summary>
        /// SaveUpdateData()
        /// Used to query according to given condition
        /// change the status variable 
        /// if any error display the variable
        /// </summary>
        /// <param name="objData"></param>
        /// <param name="checkDupli"></param>
        /// <param name="isNotify"></param>
        /// <returns></returns>
        public string SaveUpdateData(faultmaintenance objData, bool checkDupli, int isNotify = 0)
        {
            // Copies MTTSID, Status and ActivityRemark from the request and stamps the current
            // user and time as the one who did the activity, leaving approval and closure fields
            // untouched. When no record matches FSMID, data stays empty, but the commit and the
            // log still run.
            string data = "";
            int ReturnID = 0;
            using (var session = NHibernateHelper.OpenSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        if (!HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                        {
                            // The finally block closes the session, and the transaction is
                            // disposed without Commit, so nothing is written.
                            return "[{\"status\": \"noright\"}]";
                        }
                        int EmployeeID = Convert.ToInt32(loginInfo.UserID);
                        faultmaintenance ifexists = session.Query<faultmaintenance>().Where(x => x.FSMID ==objData.FSMID).FirstOrDefault();
                        faultmaintenance objsaved = session.Query<faultmaintenance>().Where(x => x.FSMID == objData.FSMID).FirstOrDefault();
                        if (objsaved != null)
                        {
                            objsaved.MTTSID = objData.MTTSID;
                            // Status is stored as sent. Values 0 to 2 lead the approver controller
                            // to approve the record, while 3 makes an approved record eligible for
                            // verification and closure there.
                            objsaved.Status = objData.Status;
                            objsaved.ActivityRemark = objData.ActivityRemark;
                            objsaved.ActivityDoneBy = EmployeeID;
                            objsaved.ActivityDoneDate = DateTime.Now;
                            session.Update(objsaved);
                            data = CommonMessage.UpdateMessage;
                            ReturnID = 1;
                        }
                        transaction.Commit();
                        WriteLog(LogType.Insert, "Fault Maintenance", HttpContext.Session.GetString("UserInfo"), "");
                    }
                    catch (Exception ex)
                    {
                        // Any exception, including a failed conversion of UserID, rolls the
                        // transaction back, so no partial activity update is saved.
                        transaction.Rollback();
                        data = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                        WriteLog(LogType.InsertError, "Fault Maintenance", HttpContext.Session.GetString("UserInfo"), ex.Message);
                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }
            return data;
        }
    }
}
