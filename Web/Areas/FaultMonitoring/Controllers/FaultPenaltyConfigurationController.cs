    /*
     * An MVC controller for fault penalty configuration records. It opens the page, returns the
     * grid rows as JSON, saves new rows or updates existing ones, and deactivates rows instead of
     * deleting them. Each action opens its own NHibernate session and reads the caller's LoginInfo
     * from session state. Write actions check the PageWrite right before changing anything and
     * answer with JSON status strings or CommonMessage constants. New rows get the next ID after
     * the table's current maximum, and their approval state depends on a general parameter.
     */
    using RalleLor.TMS.CommonLibrary;
    using RalleLor.TMS.CommonLibrary.Admin.Models;
    using RalleLor.TMS.CommonLibrary.FaultMonitoring.Models;
    using NHibernate.Transform;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using RalleLor.TMS.Web.Controllers;
    using NHibernate;
    using Newtonsoft.Json;
    using NHibernate.SqlCommand;
    using System.Linq.Expressions;
    using System.Text;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Http.Extensions;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;
    using System.Data;
    using ISession = NHibernate.ISession;

    namespace RalleLor.TMS.Web.Areas.FaultMonitoring.Controllers
    {
        public class FaultPenaltyConfigurationController : Controller
        {
            #region Get Data
            public IActionResult Index()
            {
                // The login object is read from session state, passed to OpenPage with the request
                // path, and then written back under the same key before the page result is
                // returned.
                LoginInfo li = HttpContext.Session.GetObjectFromJson<LoginInfo>(Globals.login);
                IActionResult response = new HelperController().OpenPage(View(), li, Request.Path.ToString());
                HttpContext.Session.SetObjectAsJson(Globals.login, li);
                return response;
            }

            /// <summary>
            /// Returns the grid rows as a JSON array. If the query or serialization throws, the
            /// error is logged and an empty string is returned instead of JSON.
            /// </summary>
            [HttpPost]
            public string Getlist()
            {
                string personJson = string.Empty;

                string GridSQL = string.Empty;
                using (ISession session = NHibernateHelper.OpenSession())
                {
                    try
                    {
                        GridSQL = CommonLibrary.Queries.FPT.FaultPenaltyConfigurationQueries.GetFaultPenaltyConfigurationList;  

                        // AliasToBean fills FaultPenaltyConfigurationdetails by matching each SQL
                        // column alias to a property name, so the aliases in the query text must
                        // match those property names.
                        var persons = session.CreateSQLQuery(GridSQL)
                                               .SetResultTransformer(Transformers.AliasToBean<FaultPenaltyConfigurationdetails>());

                        var personData = persons.List<FaultPenaltyConfigurationdetails>();

                        personJson = JsonConvert.SerializeObject(personData);
                    }
                    catch (Exception ex)
                    {
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Failed to get the Grid Data of Fault Penalty Configuration", HttpContext.Session.GetString(Globals.UserInfo), ex.ToString(),1);
                    }
                    finally { session.Close(); }
                }

                return personJson;
            }
            #endregion

            #region Save & Update
            /// <summary>
            /// Inserts when no stored row has objData.ID, otherwise overwrites the editable fields
            /// of the stored row, all inside one transaction. It returns a CommonMessage text on
            /// success, a noright status without writing, or an alert status after rollback.
            /// </summary>
            public string SaveUpdateData(FaultPenaltyConfiguration objData, bool checkDupli, int isNotify = 0)
            {
                int isInserted = 0;
                string strLog = "";
                using (ISession session = NHibernateHelper.OpenSession())
                {
                    using (ITransaction transaction = session.BeginTransaction())
                    {
                        try
                        {
                            #region Set Values
                            LoginInfo li = HttpContext.Session.GetObjectFromJson<LoginInfo>(Globals.login);
                            // This early return leaves the using block without Commit, so nothing
                            // is written.
                            if (!HelperController.HasRight(li, HelperController.RightType.PageWrite))
                                return "[{\"status\": \"noright\"}]";
                            // The ConfigDefaultState parameter decides the approval state of new
                            // rows. If the row is missing, gm is null, and the insert path throws
                            // at the approval step, which the catch turns into a rollback and the
                            // alert status.
                            MGeneralParameters gm = session.Query<MGeneralParameters>().Where(x => x.ID.Equals((int)GeneralParameters.ConfigDefaultState)).FirstOrDefault();
                            int userID = Convert.ToInt32(li.UserID);
           
                       
                            #endregion                    
                            #region Save
                            // The new ID is worked out on both paths but used only for inserts. A
                            // maximum of 7 gives 8, and an empty table (null) or a maximum of 0
                            // gives 1.
                            int? maxID = session.Query<FaultPenaltyConfiguration>().Max(x => (int?)x.ID);
                            maxID = maxID == 0 || maxID == null ? 1 : Convert.ToInt32(maxID) + 1;

                            var isRecordFound = session.Query<FaultPenaltyConfiguration>().Where(x => x.ID == objData.ID).FirstOrDefault();

                            if (isRecordFound == null)   // To Check whether Record Found or not
                            {
                                #region Save                              
                                    // The ID, ProjectID and PlazaID come from the server side: the
                                    // computed maximum and the caller's login. Any values posted
                                    // for them are replaced.
                                    objData.ID = maxID.Value;
                                    objData.ProjectID = li.ProjectID;
                                    objData.PlazaID = li.PlazaID;
                                    objData.FIncidentID = objData.FIncidentID;
                                    objData.PenaltyDescription = objData.PenaltyDescription;
                                    objData.FromValue = objData.FromValue;
                                    objData.ToValue = objData.ToValue;
                                    objData.NoOfPendingFault = objData.NoOfPendingFault;
                                    objData.NoOfLane = objData.NoOfLane;
                                    objData.DeductionPerIncident = objData.DeductionPerIncident;
                                    objData.PlazaMonthlyPayment = objData.PlazaMonthlyPayment;
                                    objData.Active = objData.Active;
                                    objData.AddedBy = userID;
                                    objData.AddedDate = DateTime.Now;
                                    // A DefaultValue of "1" stores isApproved 0. Any other text
                                    // stores 1.
                                    objData.isApproved = Convert.ToInt32(gm.DefaultValue == "1" ? 0 : 1);
                                    objData.PenaltyTypeID = objData.PenaltyTypeID;
                                    objData.MTTTPenaltyTypeID = objData.MTTTPenaltyTypeID;
                                    objData.PenaltyPercentage = objData.PenaltyPercentage;
                                // Approval date and user are filled only when DefaultValue parses
                                // to 0. With "2", the row gets isApproved 1 but no ApprovedDate.
                                // Text that is not numeric makes Convert.ToInt32 throw, which
                                // rolls the insert back.
                                if (Convert.ToInt32(gm.DefaultValue) == 0)
                                {
                                    objData.ApprovedDate = DateTime.Now;
                                    objData.ApprovedBy = li.UserID;
                                }
                                    session.Save(objData);
                                strLog = CommonMessage.SaveMessage;
                                    isInserted = 1;
                                #endregion
                            }
                            else  // Update
                            {
                                #region Update
                                // Only the fields below are copied. ProjectID, PlazaID, AddedBy,
                                // AddedDate and the approval fields keep their stored values, and
                                // the modify stamp is set to the current user and time.
                                FaultPenaltyConfiguration GetDetailsID = session.Query<FaultPenaltyConfiguration>().Where(x => x.ID == objData.ID).FirstOrDefault();
                                if (GetDetailsID != null)
                                {
                                                            GetDetailsID.FIncidentID = objData.FIncidentID;
                                                            GetDetailsID.PenaltyDescription = objData.PenaltyDescription;
                                                            GetDetailsID.FromValue = objData.FromValue;
                                                            GetDetailsID.ToValue = objData.ToValue;
                                                            GetDetailsID.NoOfPendingFault = objData.NoOfPendingFault;
                                                            GetDetailsID.NoOfLane = objData.NoOfLane;
                                                            GetDetailsID.DeductionPerIncident = objData.DeductionPerIncident;
                                                            GetDetailsID.PlazaMonthlyPayment = objData.PlazaMonthlyPayment;
                                                            GetDetailsID.Active = objData.Active;
                                                            GetDetailsID.PenaltyTypeID = objData.PenaltyTypeID;
                                                            GetDetailsID.MTTTPenaltyTypeID = objData.MTTTPenaltyTypeID;
                                                            GetDetailsID.PenaltyPercentage = objData.PenaltyPercentage;
                                                            GetDetailsID.ModifyDate = DateTime.Now;
                                                            GetDetailsID.ModifyBy = userID;

                                    session.Update(GetDetailsID);
                                    strLog = CommonMessage.UpdateMessage;
                                    isInserted = 1;                                
                                }
                                #endregion
                            }


                            // Both inserts and updates are logged with LogType.Insert after the
                            // commit succeeds.
                            transaction.Commit();
                                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Insert, "Fault Penalty Configuration", HttpContext.Session.GetString(Globals.UserInfo), "",1);

                            #endregion
                        }
                        catch (Exception ex)
                        {
                            // Any exception from the lookup, insert or update lands here. The
                            // transaction is undone, and the caller gets a generic alert status
                            // instead of the exception text, which goes only to the log.
                            transaction.Rollback();
                            strLog = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.InsertError, "Fault Penalty Configuration", HttpContext.Session.GetString(Globals.UserInfo), ex.Message,1);
                        }
                        finally
                        {
                            // The session is closed here, and the enclosing using then disposes it
                            // as well.
                            session.Close();
                        }
                    }
                } return strLog;

            }

            #endregion

            #region Delete
            /// <summary>
            /// A soft delete: it sets Active to 0 and stamps the modifier rather than removing the
            /// row. It returns DeleteSatus on success, noright without the PageWrite right, or the
            /// "No delete" alert on any exception.
            /// </summary>
            [HttpPost]
            public  string Delete(int id)
            {
                using (ISession session = NHibernateHelper.OpenSession())
                {
                    string retVal = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
                    try
                    {
                        LoginInfo li = HttpContext.Session.GetObjectFromJson<LoginInfo>(Globals.login);
                        if (HelperController.HasRight(li, HelperController.RightType.PageWrite))
                        {
                            int usertypeID = Convert.ToInt32(li.UserID);
                            // Get returns null when no row has this id, so the next line throws
                            // and the catch returns the "No delete" alert.
                            FaultPenaltyConfiguration FaultPenaltyConfiguration = session.Get<FaultPenaltyConfiguration>(id);
                            FaultPenaltyConfiguration.Active = 0;
                            FaultPenaltyConfiguration.ModifyBy = usertypeID;
                            FaultPenaltyConfiguration.ModifyDate = DateTime.Now;
                            // The transaction is opened only after the entity has been changed in
                            // memory. The changes are flushed when Commit runs.
                            using (ITransaction transaction = session.BeginTransaction())
                            {
                                session.Save(FaultPenaltyConfiguration);
                                transaction.Commit();
                                // This call runs after the commit, so if it throws, the catch
                                // returns the "No delete" alert while the deactivation stays
                                // stored.
                                Web.Controllers.HomeController.DTSLTablesList((int)Web.Controllers.HomeController.DTSLTables.AddEditDeleteMasters, session, 0, li.PlazaID, null);
                                retVal = CommonMessage.DeleteSatus;
                            }                                                    
                            // The delete is logged only when no exception occurred, after the
                            // transaction block has finished.
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "Fault Penalty Configuration", HttpContext.Session.GetString(Globals.UserInfo), "",1);

                        }
                        else
                        {
                            retVal = "[{\"status\": \"noright\"}]";
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception message goes to the log, and the caller receives only the
                        // fixed alert text.
                        retVal = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DeleteError, "Fault Penalty Configuration", HttpContext.Session.GetString(Globals.UserInfo), ex.Message ,1);
                    }
                    finally
                    {
                        session.Close();
                    }
                    return retVal;
                }
            }
            #endregion         
        }
    }
