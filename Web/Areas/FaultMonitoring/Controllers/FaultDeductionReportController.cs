/*
 * Serves the fault deduction report pages, where most actions return JSON strings built from
 * stored procedures or native SQL run through NHibernate sessions, and two actions write deduction
 * data. Each data action opens its own session from NHibernateHelper and closes or disposes it
 * before returning. The two write actions first check the PageWrite right against the login info
 * stored in the HTTP session. The read actions return an empty string when their query throws, so
 * callers must treat "" as a failure. The write actions roll back their transaction in the catch
 * block and return an alert JSON message.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using MySqlX.XDevAPI.Relational;
using NHibernate;
using NHibernate.Criterion;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.FaultMonitoring;
using RalleLor.TMS.CommonLibrary.FaultMonitoring.Models;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using ISession = NHibernate.ISession;

namespace RalleLor.TMS.Web.Areas.FaultMonitoring.Controllers
{
    /// <summary>
    /// MVC controller whose actions return raw JSON strings rather than JSON results, so the client
    /// parses the text itself.
    /// </summary>
    public class FaultDeductionReportController : Controller
    {
        /// <summary>
        /// Renders the report page through HelperController.OpenPage, passing the session's login
        /// info and the request path, and exposes the plaza of the logged-in user to the view.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>(CommonLibrary.Admin.Models.CommonVariables.Admin.LoginInfo.ToString());
            IActionResult result = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            // Stores the login info back under the same session key after OpenPage has used it.
            HttpContext.Session.SetObjectAsJson(CommonLibrary.Admin.Models.CommonVariables.Admin.LoginInfo.ToString(), loginInfo);
            // Uses the null-conditional operator, so the view gets null rather than an exception
            // when no login info is in the session.
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return result;
        }
        /// <summary>
        /// Returns the summary grid as a serialized DataSet from the summary stored procedure,
        /// passing the client's spParam list through unchanged.
        /// </summary>
        public string GeneratedGrid(string reportName, List<HelperController.Parameter> spParam, bool useCustomSp = false)
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>(CommonLibrary.Admin.Models.CommonVariables.Admin.LoginInfo.ToString());
            DataSet ds1 = new DataSet();
            ds1 = null;
            string json = string.Empty;
            using (NHibernateHelper.OpenSession())
            {
                try
                {
                    // HelperController.ExecuteSp runs the named procedure with spParam; each
                    // result set becomes one table in the DataSet, and Json.NET serializes it as
                    // an object keyed by table name.
                    ds1 = HelperController.ExecuteSp("USP_FaultMonitoring_DeductionReport_Summary", spParam);
                    json = Newtonsoft.Json.JsonConvert.SerializeObject(ds1);
                }
                catch (System.Exception ex)
                {
                    var error = ex.Message + ex.StackTrace;

                }
                // json is still the empty string when ExecuteSp or serialization threw, because
                // the exception is caught without rethrowing.
                return json;
            }
        }
        [HttpPost]
        public string PendingFaultGetData(string reportName, List<HelperController.Parameter> spParam, bool useCustomSp = false)
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>(CommonLibrary.Admin.Models.CommonVariables.Admin.LoginInfo.ToString());
            DataSet ds1 = new DataSet();
            ds1 = null;
            string json = string.Empty;
            using (NHibernateHelper.OpenSession())
            {
                try
                {
                    ds1 = HelperController.ExecuteSp("USP_FaultMonitoring_DeductionReport", spParam);
                    json = Newtonsoft.Json.JsonConvert.SerializeObject(ds1);
                }
                catch (System.Exception ex)
                {
                    var error = ex.Message + ex.StackTrace;

                }
                return json;
            }
        }
        /// <summary>
        /// Row shape for the AVC audit query. AliasToBean fills these properties by matching the
        /// query's column aliases to the property names, so renaming either side breaks the
        /// mapping.
        /// </summary>
        public class ShowAVCDetails
        {
            public virtual string Description { get; set; }
            public virtual string OperationDay { get; set; }
            public virtual int LaneID { get; set; }
            public virtual decimal Accuracy_Excluding_Auto { get; set; }
            public virtual decimal Accuracy_ActualSub_Classwise { get; set; }
        }
        [HttpPost]
        public string GetAvcLaneData(string reportName, List<HelperController.Parameter> spParam, bool useCustomSp = false)
        {
            string json = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Find returns null when the client omits MonthValue or LaneId. The later
                    // .Value access then throws, and the catch block logs the error and returns
                    // "".
                    HelperController.Parameter monthvalue = spParam.Find(obj => obj.Param == "MonthValue");
                    HelperController.Parameter laneid = spParam.Find(obj => obj.Param == "LaneId");
                    string condition = "";
                    string hqlquery = CommonMethodQuery.FmQuery.GetFAuditReport;
                    // Only the month number is compared, so MonthValue 3 matches March rows of
                    // every year in the table. The clause is appended to the base query text,
                    // which must therefore end where a WHERE clause can follow.
                    condition = "where MONTH(OperationDay) =  :monthValue AND LaneID = :laneId ORDER BY OperationDay";
                    // Both values are bound as string parameters, so MySQL compares them with the
                    // numeric MONTH() result and LaneID through its own type conversion.
                    IQuery query = session.CreateSQLQuery(hqlquery + condition)
                                         .SetParameter("monthValue", Convert.ToString(monthvalue.Value), NHibernateUtil.String)
                                         .SetParameter("laneId", Convert.ToString(laneid.Value), NHibernateUtil.String)
                                         .SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean(typeof(ShowAVCDetails)));
                    System.Collections.Generic.IList<ShowAVCDetails> llstgetListItems = query.List<ShowAVCDetails>();
                    List<ShowAVCDetails> pagedList = llstgetListItems.ToList();
                    json = Newtonsoft.Json.JsonConvert.SerializeObject(pagedList);
                }
                catch (Exception ex)
                {
                    // Failures are logged with the current user's session info, and the method
                    // falls through to return the empty json.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exception, "Failed to get the Grid Data of Fault Incident Category", HttpContext.Session.GetString(CommonLibrary.Admin.Models.CommonVariables.Admin.UserInfo.ToString()), ex.ToString(), 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return json;
        }
        [HttpPost]
        public string SaveUpdateHardwareDownTime(RalleLor.TMS.CommonLibrary.FaultMonitoring.Models.FaultDeductionDetails objData, bool checkDupli, int isNotify = 0)
        {
            // Returns a noright status array instead of throwing, so the client must check for it.
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
                return "[{\"status\": \"noright\"}]";
            string resultContent = "";
            int notificationStatus = 0;
            using (ISession session = NHibernateHelper.OpenSession())
            using (ITransaction txn = session.BeginTransaction())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>(CommonLibrary.Admin.Models.CommonVariables.Admin.LoginInfo.ToString());
                    var GeneralParams = session.Query<MGeneralParameters>().Where(x => x.ID.Equals((int)GeneralParameters.ConfigDefaultState)).FirstOrDefault();
                    int chkUserID = Convert.ToInt32(loginInfo.UserID);
                    // The new ID is the current maximum plus one, computed in code. For example, a
                    // maximum of 7 gives 8, and an empty table (null maximum coalesced to 0) gives
                    // 1.
                    var row = session.Query<FaultDeductionDetails>().Max(x => (int?)x.ID) ?? 0;
                    row = row == 0 ? 1 : Convert.ToInt32(row) + 1;
                    FaultDeductionDetails Rtoe;
                    // The duplicate check compares only OperationMonth.Month. A record for the
                    // same incident in January of any year therefore blocks a new January record.
                    Rtoe = session.Query<FaultDeductionDetails>().Where(x => x.FIncidentID == objData.FIncidentID && x.OperationMonth.Month == objData.OperationMonth.Month).FirstOrDefault();
                    if (Rtoe == null)
                    {
                        objData.ID = Convert.ToInt32(row);
                        objData.FIncidentID = objData.FIncidentID;
                        objData.Description = objData.Description;
                        objData.OperationMonth = objData.OperationMonth;
                        objData.DeductionAmount = objData.DeductionAmount;
                        // Audit fields are set on the server from the logged-in user and the local
                        // clock, overriding whatever the client posted.
                        objData.AddedBy = chkUserID;
                        objData.AddedDate = DateTime.Now;
                        session.Save(objData);
                        resultContent = CommonMessage.SaveMessage;
                        notificationStatus = 1;
                        // The commit happens before the log call, so a logging failure after this
                        // point reaches the catch block, which then calls Rollback on a
                        // transaction that has already committed.
                        txn.Commit();
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Save, "Fault Penalty Configuration", HttpContext.Session.GetString(CommonLibrary.Admin.Models.CommonVariables.Admin.UserInfo.ToString()), "", 1);
                    }
                    else
                    {
                        // On a duplicate nothing is saved and the transaction is never committed.
                        // The reply uses the success status with an error message text, so the
                        // client has to read the message to tell this case apart.
                        resultContent = "[{\"status\": \"success\", \"Message\":\"Error occur while processing.\"}]";
                    }
                }
                catch (Exception ex)
                {
                    // Rolls back whatever the try block wrote and returns the alert status array.
                    txn.Rollback();
                    resultContent = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Fault Penalty Configuration", HttpContext.Session.GetString(CommonLibrary.Admin.Models.CommonVariables.Admin.UserInfo.ToString()), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return resultContent;
        }
        [HttpPost]
        public string SaveHardwaresoftware(string jsondata,int FIncidentID)
        {
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
                return "[{\"status\": \"noright\"}]";
            string resultContent = "";
            using (ISession session = NHibernateHelper.OpenSession())
            using (ITransaction transaction = session.BeginTransaction())
            {
                try
                {
                    List<lanehardwarealert> laneharwaredowntime = Newtonsoft.Json.JsonConvert.DeserializeObject<List<lanehardwarealert>>(jsondata.Replace("\"", ""));
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>(CommonLibrary.Admin.Models.CommonVariables.Admin.LoginInfo.ToString());
                    int chkUserID = Convert.ToInt32(loginInfo.UserID);
                    // Starts numbering from the current maximum FHSPID. row is incremented before
                    // each insert, so every inserted penalty row takes the next number.
                    var row = session.Query<faulthardware_software_penalty>().Max(x => (int?)x.FHSPID) ?? 0;
                    row = row == 0 ? 1 : Convert.ToInt32(row);
                    int i;
                    int downtimeType = 0;
                    int status = 0;
                    // Each posted item is handled independently. Items with no matching
                    // AutoFaultNumber are skipped without an error, and only the first match is
                    // used.
                    for (i = 0; i < laneharwaredowntime.Count; i++)
                    {
                        var ldata = session.Query<DeductionHardwareDownTime>().Where(x => x.AutoFaultNumber == laneharwaredowntime[i].AutoFaultNumber).ToList();
                        if (ldata.Count != 0)
                        {
                            row++;
                            // downtimeType and status are declared outside the loop. When an item
                            // matches no MTTFID/TypeID pair here, or carries a status string not
                            // listed in the switch, it keeps the previous item's value, or 0 for
                            // the first item.
                            if (ldata[0].MTTFID == 30 && ldata[0].TypeID == 1)
                            {
                                downtimeType = (int)HardwareSoftwarePenlty.FaulthardwareAlert;

                            }
                            if (ldata[0].MTTFID == 30 && ldata[0].TypeID == 2)
                            {
                                downtimeType = (int)HardwareSoftwarePenlty.FaultSoftwareAlert;
                            }
                            // Maps the client's status text to the getStatus enum value stored on
                            // the downtime row. The comparison is case-sensitive.
                            switch (laneharwaredowntime[i].status)
                            {
                                case "Pending": status = (int)getStatus.Pending; break;
                                case "Repaired": status = (int)getStatus.Repair; break;
                                case "Faulty": status = (int)getStatus.Faulty; break;
                                case "Rejected": status = (int)getStatus.Rejected; break;

                            }
                            // Positional insert with no column list, so the parameter order must
                            // match the table's column order exactly. The quoted blank fills the
                            // column between upTime and totalHours.
                            string query = "INSERT INTO faulthw_sw_penalty values(:id,:downtimeType,:autoFaultNumber,:laneId,:description,:addedDate,:downTime,:upTime,' ',:totalHours,:totalMins,:faultDeduction,:status,:remarks,:addedBy,:addedOn);";
                            var result = string.Format(query, "");
                            // The values inserted come from the downtime row as it is before this
                            // item's changes, including its old Status. The penalty row therefore
                            // records the state that existed before the update below.
                            int compiled = session.CreateSQLQuery(result)
                                .SetParameter("id", Convert.ToInt32(row))
                                .SetParameter("downtimeType", downtimeType)
                                .SetParameter("autoFaultNumber", ldata[0].AutoFaultNumber)
                                .SetParameter("laneId", ldata[0].LaneID)
                                .SetParameter("description", ldata[0].Description)
                                .SetParameter("addedDate", Convert.ToDateTime(ldata[0].AddedDate).ToString("yyyy-MM-dd HH:mm:ss"))
                                .SetParameter("downTime", Convert.ToDateTime(ldata[0].DownTime).ToString("yyyy-MM-dd HH:mm:ss"))
                                .SetParameter("upTime", Convert.ToDateTime(ldata[0].UpTime).ToString("yyyy-MM-dd HH:mm:ss"))
                                .SetParameter("totalHours", ldata[0].TotalDownTimeHours)
                                .SetParameter("totalMins", ldata[0].TotalDowntimeMins)
                                .SetParameter("faultDeduction", ldata[0].FaultDeduction)
                                .SetParameter("status", ldata[0].Status)
                                .SetParameter("remarks", ldata[0].Remarks)
                                .SetParameter("addedBy", chkUserID.ToString())
                                .SetParameter("addedOn", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"))
                                .ExecuteUpdate();
                            // Applies the posted values only after the insert, so the insert above
                            // still sees the old ones. Reversing the order would copy the new
                            // values into the penalty row.
                            ldata[0].UpTime = laneharwaredowntime[i].UpTime;
                            ldata[0].Remarks = laneharwaredowntime[i].Remarks;
                            ldata[0].TotalDownTimeHours= laneharwaredowntime[i].TotalHours;
                            ldata[0].TotalDowntimeMins = laneharwaredowntime[i].Totalminute;
                            // FaultDeduction is filled from the posted FaultDescription field.
                            ldata[0].FaultDeduction = laneharwaredowntime[i].FaultDescription;
                            ldata[0].Status = status;
                            session.SaveOrUpdate(ldata[0]);
                        }
                    }
                    // A single commit covers every item. An exception on any item rolls back all
                    // inserts and updates made so far in this call.
                    transaction.Commit();
                    resultContent = CommonMessage.SaveMessage;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    resultContent = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Update LanehardwareDownTime Error:", HttpContext.Session.GetString(CommonLibrary.Admin.Models.CommonVariables.Admin.UserInfo.ToString()), ex.Message + ex.InnerException, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return resultContent;
        }
        /// <summary>
        /// Row shape for the penalty info query, filled by AliasToBean from column aliases that
        /// must match these property names.
        /// </summary>
        public class PenaltyTypeDetails
        {
            public virtual string PenaltyType { get; set; }
            public virtual int FromValue { get; set; }
            public virtual int ToValue { get; set; }
            public virtual decimal DeductionPerIncident { get; set; }
            public virtual decimal PlazaMonthlyPayment { get; set; }
        }
        /// <summary>
        /// Returns the penalty type rows for one fault incident as a JSON array. It has no HttpPost
        /// attribute, so it also answers GET requests.
        /// </summary>
        public string InfoPenalty(string fincidentid)
        {
            string json = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    string condition = "";
                    string hqlquery = CommonMethodQuery.FmQuery.GetPenaltyInfo;
                    condition = " where fp.Type_ID = fe.type_ID  where fe.FIncidentID = :fincidentid;";
                    // The incident id is bound as a named parameter rather than concatenated into
                    // the SQL text.
                    IQuery query = session.CreateSQLQuery(hqlquery + condition)
                                         .SetParameter("fincidentid", fincidentid)
                                         .SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean(typeof(PenaltyTypeDetails)));
                    System.Collections.Generic.IList<PenaltyTypeDetails> llstgetListItems = query.List<PenaltyTypeDetails>();
                    List<PenaltyTypeDetails> pagedList = llstgetListItems.ToList();
                    json = Newtonsoft.Json.JsonConvert.SerializeObject(pagedList);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exception, "Failed to get the penalty Data of Fault Incident Category", HttpContext.Session.GetString(CommonLibrary.Admin.Models.CommonVariables.Admin.UserInfo.ToString()), ex.ToString(), 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return json;
        }
        [HttpPost]
        public string LanewiseHardwareDeatils(string autofault)
        {
            string json = "";
            using (ISession session = NHibernateHelper.OpenSession())
            using (ITransaction txn = session.BeginTransaction())
            {
                try
                {
                    string condition = "";
                    string hqlquery = CommonMethodQuery.FmQuery.GetFhardware;
                    // Filters the base query on the DeductionHardwareDownTime table's
                    // AutoFaultNumber, so that table must appear under this name in the base
                    // query's FROM clause.
                    condition = " where DeductionHardwareDownTime.AutoFaultNumber = :autofault;";
                    IQuery query = session.CreateSQLQuery(hqlquery + condition)
                                         .SetParameter("autofault", autofault)
                                         .SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean(typeof(faultlanehadwaredowntime)));
                    System.Collections.Generic.IList<faultlanehadwaredowntime> llstgetListItems = query.List<faultlanehadwaredowntime>();
                    List<faultlanehadwaredowntime> pagedList = llstgetListItems.ToList();
                    json = Newtonsoft.Json.JsonConvert.SerializeObject(pagedList);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Hardware and Software Details laneWise", HttpContext.Session.GetString(CommonLibrary.Admin.Models.CommonVariables.Admin.UserInfo.ToString()), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return json;
        }
        /// <summary>
        /// Row shape for the lane hardware downtime query. DownTime and UpTime are nullable so that
        /// rows with NULL times still map without an error.
        /// </summary>
        public class faultlanehadwaredowntime
        {
            public virtual string FaultDescription { get; set; }
            public virtual string FaultDate { get; set; }
            public virtual DateTime? DownTime { get; set; }
            public virtual DateTime? UpTime { get; set; }
            public virtual string Reason { get; set; }
            public virtual string Remarks { get; set; }
            public virtual int AutoFaultNumber { get; set; }
            public virtual string Status { get; set; }
        }
    }
}
