/*
 * Serves the fault incident category master page. Index opens the view through the shared page
 * helper, and Getlist returns every category row as a JSON string. SaveUpdateData inserts or edits
 * one category, Delete deactivates one, and GetIncidentDetailPopup lists lane incident short
 * descriptions for a category id. Each data method opens its own NHibernate session, closes it in
 * a finally block, and on failure writes a log entry and returns a JSON status string or an empty
 * string instead of throwing. Write operations read LoginInfo from the HTTP session and require
 * the PageWrite right before touching data.
 */
using FluentNHibernate.Utils;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using NHibernate;
using NHibernate.Linq;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.FaultMonitoring;
using RalleLor.TMS.CommonLibrary.FaultMonitoring.Models;
using RalleLor.TMS.CommonLibrary.FaultMonitoring.ViewModels;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static RalleLor.TMS.CommonLibrary.CommonLibrary;

namespace RalleLor.TMS.Web.Areas.FaultMonitoring.Controllers
{
    public class FaultIncidentCategoryController : Controller
    {
        
        /// <summary>
        /// Reads LoginInfo from the session and passes it with the request path to OpenPage, which
        /// decides what to return. It then stores the same object back under the same key, so any
        /// change made to it during that call is kept for later requests.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var dd = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());  
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);   
            return dd;
        }

       

        [HttpPost]
        public string Getlist()
        {
            // Stays empty if the query throws, so on error the caller gets an empty string rather
            // than JSON.
            var data = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // No filter is applied, so categories marked inactive by Delete (Active = 0)
                    // are returned as well.
                    var list = session.Query<FaultIncidentCategory>().ToList();
                    data = Newtonsoft.Json.JsonConvert.SerializeObject(list);
                }
                catch (Exception ex)
                {
                    WriteLog(LogType.Error, "Failed to get the Grid Data of Fault Incident Category", HttpContext.Session.GetString("UserInfo"), ex.ToString());
                }
                finally
                {
                    session.Close();
                }
            }
            return data;
        }

        /// <summary>
        /// Inserts when no stored row has objData.ID and otherwise copies the editable fields onto
        /// the stored row, all inside one transaction. Returns CommonMessage.SaveMessage or
        /// UpdateMessage on success, a noright status without write permission, or an alert JSON
        /// string after rolling back on any exception.
        /// </summary>
        public string SaveUpdateData(FaultIncidentCategory objData, bool checkDupli, int isNotify = 0)
        {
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
                            // Returning here still runs the finally block that closes the session,
                            // and the transaction is disposed without Commit, so nothing is
                            // written.
                            return "[{\"status\": \"noright\"}]";
                        }
                        // Configuration row whose DefaultValue decides whether a newly inserted
                        // category starts out approved.
                        MGeneralParameters ApprovalRights = session.Query<MGeneralParameters>().Where(x => x.ID.Equals((int)GeneralParameters.ConfigDefaultState)).FirstOrDefault();
                        int UserID = Convert.ToInt32(loginInfo.UserID);
                        // Casting to int? makes Max yield null on an empty table instead of
                        // throwing.
                        int? MaxID = session.Query<FaultIncidentCategory>().Max(x => (int?)x.ID);
                        // The next id is the current maximum plus one; for example, a max of 7
                        // gives 8. On an empty table the null converts to 0, giving 1, and a
                        // stored max of exactly 0 also gives 1.
                        MaxID = MaxID == 0 ? 1 : Convert.ToInt32(MaxID) + 1;
                        FaultIncidentCategory ifexists = session.Query<FaultIncidentCategory>().Where(x => x.ID == objData.ID).FirstOrDefault();
                        if (ifexists == null)
                        {
                            
                            // New rows ignore the id sent by the client and take the computed
                            // MaxID.
                            objData.ID = (int)MaxID;
                            objData.Description = objData.Description;
                            objData.ShortDescription = objData.ShortDescription;
                            objData.Active = objData.Active;
                            // Inserts stamp AddedBy and AddedDate, while the update branch below
                            // stamps ModifyBy and ModifyDate instead.
                            objData.AddedBy = UserID;
                            objData.AddedDate = DateTime.Now;
                            objData.PermissibleDownTime = objData.PermissibleDownTime;
                            objData.IsFaultCalculation = objData.IsFaultCalculation;
                            objData.IsCritical = objData.IsCritical;
                            objData.IsSLA = objData.IsSLA;
                            objData.IsScheduleActivity = objData.IsScheduleActivity;
                            objData.IsAutoCalculate = objData.IsAutoCalculate;
                            objData.Amount = objData.Amount;

                            // A DefaultValue of "1" means new rows need approval, so isApproved is
                            // 0; any other value stores 1.
                            objData.isApproved = Convert.ToInt32( ApprovalRights.DefaultValue == "1" ? 0 : 1);
                            // Only when DefaultValue converts to 0 are the approver and approval
                            // time filled in at creation. A non-numeric value makes
                            // Convert.ToInt32 throw, which reaches the catch and rolls back.
                            if (Convert.ToInt32(ApprovalRights.DefaultValue) == 0)
                            {
                                objData.ApprovedDate = DateTime.Now;
                                objData.ApprovedBy = loginInfo.UserID;
                            }

                            session.Save(objData);
                            data = CommonMessage.SaveMessage;
                            ReturnID = 1;
                        }
                        else
                        {
                            FaultIncidentCategory objSaved = session.Query<FaultIncidentCategory>().Where(x => x.ID == objData.ID).FirstOrDefault();
                            if (objSaved != null)
                            {
                                // Only these fields change on update; ID, AddedBy, AddedDate and
                                // the approval fields keep their stored values.
                                objSaved.Description = objData.Description;
                                objSaved.ShortDescription = objData.ShortDescription;
                                objSaved.Active = objData.Active;
                                objSaved.PermissibleDownTime = objData.PermissibleDownTime;
                                objSaved.IsFaultCalculation = objData.IsFaultCalculation;
                                objSaved.IsCritical = objData.IsCritical;
                                objSaved.IsSLA = objData.IsSLA;
                                objSaved.IsScheduleActivity = objData.IsScheduleActivity;
                                objSaved.IsAutoCalculate = objData.IsAutoCalculate;
                                objSaved.Amount = objData.Amount;
                                objSaved.ModifyDate = DateTime.Now;
                                objSaved.ModifyBy = UserID;

                                session.Update(objSaved);
                                data = CommonMessage.UpdateMessage;
                                ReturnID = 1;
                            }
                         
                        }
                        transaction.Commit();
                        WriteLog(LogType.Insert, "Fault Incident Category", HttpContext.Session.GetString("UserInfo"), "");
                    }
                    catch (Exception ex)
                    {
                        // Rolling back undoes the pending insert or update, so a failed save
                        // leaves the table as it was.
                        transaction.Rollback();
                        data = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                        WriteLog(LogType.InsertError, "Fault Incident Category", HttpContext.Session.GetString("UserInfo"), ex.Message);
                    }
                    finally
                    {
                        session.Close();
                    }
                }
            }
            return data;
        }

        [HttpPost]
        public string Delete(int id)
        {
            using (var session = NHibernateHelper.OpenSession())
            {
                // This default is replaced on every path below, by the delete status, the noright
                // status or the alert.
                string data = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        int UserID = Convert.ToInt32(loginInfo.UserID);
                        FaultIncidentCategory person = session.Get<FaultIncidentCategory>(id);
                        person.Active = 0;
                        person.ModifyBy = UserID;
                        person.ModifyDate = DateTime.Now;
                        using (ITransaction transaction = session.BeginTransaction())
                        {
                         
                            // The entity is already tracked by this session, so committing flushes
                            // the Active and Modify changes made above.
                            session.Save(person);
                            transaction.Commit();
                            // Runs only after a successful commit, passing the
                            // AddEditDeleteMasters table code, the open session and the user's
                            // PlazaID.
                            HomeController.DTSLTablesList((int)HomeController.DTSLTables.AddEditDeleteMasters, session, 0, loginInfo.PlazaID, null);
                            data = CommonMessage.DeleteSatus;
                        }

                        WriteLog(LogType.Delete, "Fault Incident Category", HttpContext.Session.GetString("UserInfo"), "");

                    }
                    else
                    {
                        data = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    data = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    WriteLog(LogType.DeleteError, "Fault Incident Category", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
                return data;
            }
        }

        /// <summary>
        /// Result shape for GetIncidentDetailPopup. AliasToBean fills ShortDescription by matching
        /// the selected column name, so renaming either side breaks the mapping.
        /// </summary>
        public class ShowIncidentDetail
        {
            public virtual string ShortDescription { set; get; }
            
        }

        [HttpPost]
        public string GetIncidentDetailPopup(int incidentId)
        {
            var data = string.Empty;
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // The category id is bound as a named parameter rather than concatenated into
                    // the SQL text.
                    string sql = " select ShortDescription from mlaneincidents where FIncidentID=:incidentId; ";

                    var query = session.CreateSQLQuery(sql)
                            .SetParameter("incidentId", incidentId)
                            .SetResultTransformer(
                                NHibernate.Transform.Transformers.AliasToBean<ShowIncidentDetail>()
                            );

                    IList<ShowIncidentDetail> objData = query.List<ShowIncidentDetail>();

                    List<ShowIncidentDetail> lstdata = objData.ToList();
                    // Produces one JSON array element per matching incident, or an empty array
                    // when none match; if the query throws, data remains an empty string.
                    data = Newtonsoft.Json.JsonConvert.SerializeObject(lstdata);
                }
                catch (Exception ex)
                {
                    WriteLog(LogType.Error, "Failed to get the Incident Details GetIncidentDetailPopup()", HttpContext.Session.GetString("UserInfo"), ex.ToString());
                }
                finally
                {
                    session.Close();
                }
            }
            return data;
        }
    }
    
}
