/*
 * Backs the approver view of fault maintenance records. GetList returns one month's records as
 * JSON, and SaveUpdateData moves a single record through approval, activity verification and final
 * closure according to its stored Status and flags. The Status values it tests are written by
 * FaultMaintenanceController.SaveUpdateData, so both controllers act on the same rows in turn.
 * Each method opens its own NHibernate session and closes it in finally; SaveUpdateData requires
 * the PageWrite right and rolls back on any exception.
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
{
    public class FaultMaintenanceApproverController : Controller
    {
        /// <summary>
        /// Uses the same page-opening sequence as the other fault monitoring controllers, writing
        /// LoginInfo back to the session after OpenPage.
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
                    // The appended WHERE clause only works if this base SELECT aliases the
                    // maintenance table as fsm and ends where a WHERE clause can follow.
                    var list = spQuery.GetList;
                    whereCondition = "where year(fsm.AddedDate) = :year AND MONTH(fsm.AddedDate) = :month ";
                    // Year and Month arrive as strings, are bound as parameters and are compared
                    // with the SQL YEAR and MONTH of AddedDate, so only rows added in that
                    // calendar month are returned.
                    var result = session.CreateSQLQuery(list + whereCondition)
                        .SetParameter("year", Year)
                        .SetParameter("month", Month)
                        .SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<faultmaintenancedetails>());

                    IList<faultmaintenancedetails> data_list = result.List<faultmaintenancedetails>();

                    List<faultmaintenancedetails> tnx = data_list.ToList();
                    // On error data stays an empty string; otherwise it holds a JSON array, which
                    // is empty when no row matches.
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
        /// SaveUpdateData()
        /// Used to query according to given condition
        /// change the variable as fault is approved or not
        /// if any error display the variable
        /// </summary>
        /// <param name="objData"></param>
        /// <param name="checkDupli"></param>
        /// <param name="isNotify"></param>
        /// <returns></returns>
        public string SaveUpdateData(faultmaintenance objData, bool checkDupli, int isNotify = 0)
        {
            // Only ApproverRemark, ActivityVerifiedRemark, IsFinalClose, FinalCloseDate and
            // CloserRemark are read from objData, and every other value comes from the stored row
            // found by FSMID. When no row matches, data stays empty, but the transaction still
            // commits and the insert log is still written.
            string data = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        if (!HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                        {
                            // The finally block still closes the session, and the uncommitted
                            // transaction is disposed, so nothing is saved.
                            return "[{\"status\": \"noright\"}]";
                        }
                        int userId = Convert.ToInt32(loginInfo.UserID);
                        faultmaintenance ifexists = session.Query<faultmaintenance>().Where(x => x.FSMID == objData.FSMID).FirstOrDefault();
                        faultmaintenance objsaved = session.Query<faultmaintenance>().Where(x => x.FSMID == objData.FSMID).FirstOrDefault();
                        // Captured before any change, so the verification branch and the
                        // close-only branch below exclude each other within one call. A record
                        // verified in this call cannot also enter the third branch.
                        int activityVerified = objsaved != null ? objsaved.ActivityVerifiedBy : 0;
                        if (objsaved != null)
                        {
                            // Records with status 0, 1 or 2 are approved by this call, which
                            // overwrites any earlier approver, remark and date.
                            if (objsaved.Status==1 || objsaved.Status==2 || objsaved.Status ==0) {
                                objsaved.ApproverRemark = objData.ApproverRemark;
                                objsaved.ApprovedBy = userId;
                                objsaved.ApprovedDate = DateTime.Now;
                                objsaved.isApproved = 1; 

                            }
                            // For Status 3 with approval and no verifier yet, this records
                            // verification and also closes in the same call if the request asks
                            // for it. For example, Status 3, isApproved 1, ActivityVerifiedBy 0
                            // and IsFinalClose 1 set both the verifier and the closer fields.
                            if (objsaved.Status == 3 && objsaved.isApproved == 1 && activityVerified == 0)
                            {
                                objsaved.ActivityVerifiedRemark = objData.ActivityVerifiedRemark;
                                objsaved.ActivityVerifiedBy = userId;
                                objsaved.ActivityVerifiedDate = DateTime.Now;
                                if (objData.IsFinalClose == 1)
                                {
                                    objsaved.FinalCloseDate = objData.FinalCloseDate;
                                    objsaved.IsFinalClose = objData.IsFinalClose;
                                    objsaved.CloserRemark = objData.CloserRemark;
                                    objsaved.CloserBy = userId;
                                }
                            }
                            // If the record was already verified before this call, only closing is
                            // possible, and only when IsFinalClose is 1. A Status 3 record whose
                            // isApproved is not 1 matches no branch and is saved unchanged.
                            if (objsaved.Status == 3 && objsaved.isApproved == 1 && activityVerified != 0 && objData.IsFinalClose == 1)
                            {
                                objsaved.FinalCloseDate = objData.FinalCloseDate;
                                objsaved.IsFinalClose = objData.IsFinalClose;
                                objsaved.CloserRemark = objData.CloserRemark;
                                objsaved.CloserBy = userId; 
                            }

                            // Update runs for every found record, even when no branch changed it,
                            // so UpdateMessage is returned in every such case.
                            session.Update(objsaved);
                            data = CommonMessage.UpdateMessage;
                        }
                        transaction.Commit();
                        WriteLog(LogType.Insert, "Fault Maintenance Approver", HttpContext.Session.GetString("UserInfo"), "");
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        data = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                        WriteLog(LogType.InsertError, "Fault Maintenance Approver", HttpContext.Session.GetString("UserInfo"), ex.Message);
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
