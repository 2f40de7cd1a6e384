/*
 * Stores, edits, lists and deletes lane hardware downtime fault records through NHibernate,
 * answering each posted call with a JSON string that carries a status and, usually, a message. The
 * posted JSON goes to SaveUpdateHdDownTime, which deserializes it and hands the record to Create
 * or Edit; the page reads its rows back through GetList. Every write action first reads the caller
 * from the HTTP session key "LoginInfo" and checks the PageWrite right. Edit can call
 * InsertHardware_history, which copies a stored row into the history table using a session and
 * transaction of its own. Every method except Index opens its own short-lived session, and none
 * keeps state between requests.
 */
using Microsoft.AspNetCore.Mvc;
using NHibernate;
using NHibernate.Linq;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.FaultMonitoring.Models;
using RalleLor.TMS.Web.Controllers;
using System.Collections;
using System;
using Microsoft.AspNetCore.Http;


namespace RalleLor.TMS.Web.Areas.FaultMonitoring.Controllers
{
    using CommonLibrary = RalleLor.TMS.CommonLibrary.CommonLibrary;
    using System.Linq;
    using System.Collections.Generic;
    public class FaultHardwareDownTimeController : Controller
    {


        public IActionResult Index()
        {
            // If the session holds no login, _LoginInfo is null; the null-conditional reads below
            // then leave both ViewData entries null and nothing throws.
            var _LoginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"); ;
            // OpenPage receives the login and the request path along with the view, and its result
            // is returned unchanged as the action result.
            var rturnMessage = new HelperController().OpenPage(View(), _LoginInfo, Request.Path.ToString());

            // The same login object is written back under the same key, after OpenPage has been
            // given it.
            HttpContext.Session.SetObjectAsJson("LoginInfo", _LoginInfo);
            ViewData["PlazaID"] = _LoginInfo?.PlazaID;
            ViewData["ProjectID"] = _LoginInfo?.ProjectID;
            return rturnMessage;
        }

        [HttpPost]
        public string Create(FaultHardwareDownTime newHdDownTime)
        {
            string resultSet = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
                return "[{\"status\": \"noright\"}]";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Only a posted ID that matches no stored row is inserted. Any match returns
                    // DuplicateMessage and leaves the stored row unchanged.
                    var varHdDotTime = session.Query<FaultHardwareDownTime>().Where(x => x.ID == newHdDownTime.ID).ToList();
                    if (varHdDotTime.Count == 0)
                    {


                        var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        int isApprovalRequired = Convert.ToInt32(loginInfo.IsApprovalRequired);
                        int userID = Convert.ToInt32(loginInfo.UserID);
                        // The key is built as the current time in "yMMddHHmmss" form, then
                        // ProjectID and PlazaID each padded to two digits, then LaneConfigID
                        // padded to two digits when it has one digit. For example, 24 March 2025
                        // at 14:07:09 with project 3, plaza 12 and lane configuration 7 gives
                        // 250324140709 + 03 + 12 + 07 = 250324140709031207. The "y" format drops a
                        // leading zero from a one-digit year. The value is unique only per second
                        // for each project, plaza and lane configuration. A string too large for a
                        // long throws here and ends in the alert branch.
                        long HdDwnwTimeId = Convert.ToInt64(DateTime.Now.ToString("yMMddHHmmss").ToString() + loginInfo.ProjectID.ToString("00") + loginInfo.PlazaID.ToString("00") + ((newHdDownTime.LaneConfigID.ToString().Length == 1) ? "0" + newHdDownTime.LaneConfigID.ToString() : newHdDownTime.LaneConfigID.ToString()));
                        using (var transaction = session.BeginTransaction())
                        {
                            newHdDownTime.ID = HdDwnwTimeId;
                            // The login's IsApprovalRequired value is stored as IsApproved. When
                            // that value is 1, the creating user is also recorded as the approver,
                            // with the current time.
                            newHdDownTime.IsApproved = isApprovalRequired;
                            if (loginInfo.IsApprovalRequired == 1)
                            {
                                newHdDownTime.ApprovedBy = loginInfo.UserID;
                                newHdDownTime.ApprovedDate = DateTime.Now;
                            }
                            // A record saved with Status 1 never keeps an up time, whatever the
                            // client sent. Edit applies the same rule.
                            if (newHdDownTime.Status == 1)
                            {
                                newHdDownTime.UpTime = null;
                            }
                            // FaultNumber is the same digits as ID, held as text; CheckIsIssue
                            // looks records up by this value.
                            newHdDownTime.FaultNumber = Convert.ToString(HdDwnwTimeId);
                            newHdDownTime.AddedDate = DateTime.Now;
                            newHdDownTime.AddedBy = userID;
                            newHdDownTime.PlazaID = loginInfo.PlazaID;
                            newHdDownTime.ProjectID = loginInfo.ProjectID;
                            newHdDownTime.EntryProcessStatus = 1;
                            // The ID was assigned by hand above, so SaveOrUpdate receives an
                            // entity whose key is already set.
                            session.SaveOrUpdate(newHdDownTime);
                            transaction.Commit();
                        }
                        resultSet = CommonMessage.SaveMessage;
                    }
                    else
                    {
                        resultSet = CommonMessage.DuplicateMessage;
                    }

                    // The route log is written for both a save and a duplicate, but not when an
                    // exception is caught.
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Route, "Lane Hardware DownTime", HttpContext.Session.GetString("UserInfo"));
                }
                catch (Exception ex)
                {
                    // The exception text only goes to the log. The client sees the generic alert,
                    // whether the cause was a missing login, an overflowing key or a database
                    // error.
                    resultSet = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.RouteError, "Lane Hardware DownTime", HttpContext.Session.GetString("UserInfo"), ex.Message);
                }
                finally
                {
                    session.Close();
                }
            }
            return resultSet;
        }
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(long id, FaultHardwareDownTime hdDownTimeData, bool checkDupli)
        {
            string rturnMessage = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
                return "[{\"status\": \"noright\"}]";

            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int userID = Convert.ToInt32(loginInfo.UserID);

                    // Parameter wise Min shoud be select for Pen Time
                    List<MGeneralParameters> lstData = session.Query<MGeneralParameters>().
                      Where(x => x.ID == 48).
                      ToList();
                    // If the parameter row is absent, indexing lstData[0] throws, and the edit
                    // ends with "Not Update.".
                    int Minutes = Convert.ToInt32(lstData[0].DefaultValue);

                    // Duration runs from DownTime to UpTime, or to now while UpTime is empty. A
                    // down time of 10:00 with no up time, checked at 10:45, gives 45 minutes.
                    TimeSpan faultTakingTime = (TimeSpan)((hdDownTimeData.UpTime ?? DateTime.Now) - hdDownTimeData.DownTime);
                    // NHibernate's Get returns null for an unknown id. The property read on the
                    // next line then throws, and the catch returns "Not Update.".
                    FaultHardwareDownTime hardwareSqlData = session.Get<FaultHardwareDownTime>(id);
                    // Branches on the LIncidentID already stored, not the posted one. The posted
                    // value is copied in below, so it decides which branch the next edit takes.
                    if (hardwareSqlData.LIncidentID == 0)
                    {
                        // Get on the same session returns the instance loaded just above from
                        // NHibernate's first-level cache, so data and hardwareSqlData are one
                        // object.
                        FaultHardwareDownTime data = session.Get<FaultHardwareDownTime>(id);
                        data.LaneID = hdDownTimeData.LaneID;
                        data.MTTFID = hdDownTimeData.MTTFID;
                        data.TypeID = hdDownTimeData.TypeID;
                        data.LaneConfigID = hdDownTimeData.LaneConfigID;
                        data.LaneConfigDtlID = hdDownTimeData.LaneConfigDtlID;
                        data.Description = hdDownTimeData.Description;
                        data.DownTime = hdDownTimeData.DownTime;
                        data.DownReason = hdDownTimeData.DownReason;
                        if (hdDownTimeData.Status == 1)
                        {
                            data.UpTime = null;
                        }
                        else
                        {
                            data.UpTime = hdDownTimeData.UpTime;
                        }
                        data.UpReason = hdDownTimeData.UpReason;
                        data.Status = hdDownTimeData.Status;
                        data.SpareConsumption = hdDownTimeData.SpareConsumption;
                        data.ModifyBy = userID;
                        data.ModifyDate = DateTime.Now;
                        data.IsMaintenance = hdDownTimeData.IsMaintenance;
                        data.LIncidentID = hdDownTimeData.LIncidentID;
                        // An ApproverStatus of 0 or less leaves the stored approver status, remark
                        // and date as they are.
                        if (hdDownTimeData.ApproverStatus > 0)
                        {
                            data.ApproverStatus = hdDownTimeData.ApproverStatus;
                            data.ApproverRemark = hdDownTimeData.ApproverRemark;
                            data.ApproverDate = DateTime.Now;
                        }
                        using (var transaction = session.BeginTransaction())
                        {
                            // The entity is already persistent in this session, so the changed
                            // fields are written when the commit flushes the session.
                            session.Save(data);
                            transaction.Commit();
                            rturnMessage = CommonMessage.UpdateMessage;
                        }
                    }
                    else
                    {
                        // Convert.ToInt64 on a double rounds to nearest, with halves going to
                        // even. With Minutes = 30, a duration of 30.5 minutes becomes 30 and is
                        // refused, while 30.6 becomes 31 and passes. Exactly the configured number
                        // of minutes is refused.
                        if (Convert.ToInt64(faultTakingTime.TotalMinutes) > Minutes)
                        {
                            FaultHardwareDownTime data = session.Get<FaultHardwareDownTime>(id);
                            // Looks up the role of the user who created the fault, using the
                            // AddedBy value stored on the row.
                            string sql = string.Format("Select UserRoleID from muserinfo where UserInfoID = " + data.AddedBy.ToString() + ";");
                            // AliasToBean fills UserInfo by matching the column alias UserRoleID
                            // to the property of the same name; other properties keep their
                            // defaults.
                            IQuery query = session.CreateSQLQuery(sql).SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<UserInfo>());
                            IList<UserInfo> lstusrinfo = query.List<UserInfo>();

                            // When the posted IsAuto is 1, the right side is the caller's own
                            // role, so the check passes and lstusrinfo[0] is never read. Otherwise
                            // the caller's RoleID must equal the creator's role, and an empty
                            // lookup result throws into the catch.
                            if (Convert.ToInt32(loginInfo.RoleID) == ((hdDownTimeData.IsAuto == 1) ? Convert.ToInt32(loginInfo.RoleID) : Convert.ToInt32(lstusrinfo[0].UserRoleID)))
                            {
                                data.LaneID = hdDownTimeData.LaneID;
                                data.MTTFID = hdDownTimeData.MTTFID;
                                data.TypeID = hdDownTimeData.TypeID;
                                data.LaneConfigID = hdDownTimeData.LaneConfigID;
                                data.LaneConfigDtlID = hdDownTimeData.LaneConfigDtlID;
                                data.Description = hdDownTimeData.Description;
                                data.DownTime = hdDownTimeData.DownTime;
                                data.DownReason = hdDownTimeData.DownReason;
                                if (hdDownTimeData.Status == 1)
                                {
                                    data.UpTime = null;
                                }
                                else
                                {
                                    data.UpTime = hdDownTimeData.UpTime;
                                }
                                data.UpReason = hdDownTimeData.UpReason;
                                data.Status = hdDownTimeData.Status;
                                data.SpareConsumption = hdDownTimeData.SpareConsumption;
                                data.ModifyBy = userID;
                                data.ModifyDate = DateTime.Now;
                                data.IsMaintenance = hdDownTimeData.IsMaintenance;
                                data.LIncidentID = hdDownTimeData.LIncidentID;
                                if (hdDownTimeData.ApproverStatus > 0)
                                {
                                    data.ApproverStatus = hdDownTimeData.ApproverStatus;
                                    data.ApproverRemark = hdDownTimeData.ApproverRemark;
                                    data.ApproverDate = DateTime.Now;
                                }
                                // SubEquipID is updated only on this path; the LIncidentID == 0
                                // path above leaves it unchanged.
                                data.SubEquipID = hdDownTimeData.SubEquipID;
                                using (var transaction = session.BeginTransaction())
                                {
                                    // The status tested here is the stored value, or the posted
                                    // one if it was applied just above. The history copy runs in
                                    // another session before this session flushes, so the history
                                    // row holds the stored values from before this edit.
                                    if (data.ApproverStatus == 2)
                                    {
                                        int histrpyID = InsertHardware_history(data.ID);
                                        if (histrpyID > 0)
                                        {
                                            data.Status = data.Status;
                                        }
                                    }
                                    session.Save(data);
                                    transaction.Commit();
                                    rturnMessage = CommonMessage.UpdateMessage;
                                }

                            }
                            else
                            {
                                // Returned when the role check fails; nothing is saved.
                                rturnMessage = "[{\"status\": \"alert\", \"Message\":\"Fault Creator and Fault Closure User Role Should be Same.\"}]";

                            }


                        }
                        else
                        {
                            // The message quotes the parameter's raw DefaultValue, so the wording
                            // matches whatever is configured.
                            rturnMessage = "[{\"status\": \"alert\", \"Message\":\"You can not update Up Time before " + lstData[0].DefaultValue + " Minutes.\"}]";

                        }
                    }
                    // Logged on every path that does not throw, including the two refusal alerts.
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Update, "Lane Hardware DownTime", HttpContext.Session.GetString("UserInfo"));

                }
                catch (Exception ex)
                {
                    rturnMessage = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";


                    CommonLibrary.WriteLog(CommonLibrary.LogType.UpdateError, "Lane Hardware DownTime", HttpContext.Session.GetString("UserInfo"), ex.Message);

                }
                finally
                {
                    session.Close();
                }
            }
            return rturnMessage;
        }

        [HttpPost]

        public string SaveUpdateHdDownTime(int operationType, string jsonData, bool checkDupli)
        {
            string allHdDownTime = string.Empty;
            try
            {
                var _loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(_loginInfo, HelperController.RightType.PageWrite))
                {
                    // The whole record arrives as one JSON string, not as form fields, so model
                    // binding plays no part in filling it.
                    FaultHardwareDownTime hdDowntimeData = JsonConvert.DeserializeObject<FaultHardwareDownTime>(jsonData);
                    switch (operationType)
                    {
                        case (int)CommonLibrary.OperationType.Create:
                            allHdDownTime = Create(hdDowntimeData);
                            break;
                        case (int)CommonLibrary.OperationType.Edit:
                            allHdDownTime = Edit(hdDowntimeData.ID, hdDowntimeData, checkDupli);
                            break;
                    }
                }
                else
                {
                    allHdDownTime = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {

                allHdDownTime = "[{\"status\": \"warning\", \"Message\":\"Error  " + ex.Message + "\"}]";
                CommonLibrary.WriteLog(CommonLibrary.LogType.RouteError, "Lane Hardware DownTime", HttpContext.Session.GetString("UserInfo"), ex.Message);

            }
            return allHdDownTime;
        }
        
        /// <summary>
        /// Returns the rows as a JSON array, or an empty string if anything throws. Each row also
        /// carries the value of the configured parameter as UPTimeParameter.
        /// </summary>
        [HttpPost]
        public string GetList(string FromDate, string Todate)
        {
            string listJson = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    // Parameter wise Min shoud be select for Pen Time
                    var lstData = (from x in session.Query<MGeneralParameters>() where x.ID == 55 select x).FirstOrDefault();

                    // Inner joins on user, lane and fault type drop any downtime row without a
                    // matching master record. The join to err_plazamst attaches data only for the
                    // listed problem description IDs; other rows keep those columns null. Only
                    // rows with a PerformedReason are returned. Both bounds and AddedDate are cast
                    // to dates, so the range is inclusive whole days: FromDate = Todate = a single
                    // date returns that day's entries at any time.
                    string v_sqlcmd = "select ((IF(HC.Description is null,'',HC.Description))) as Category," +
                           " IF(SE.Description is null,'',SE.Description) as SubEquip,HL.LaneHardwareID,IF(TC.Description is null,'',TC.Description) as LightType,IF(HC.Description is null," +
                           "'',HC.Description) as FaultCategory,MTTT.MTTTDescription as CircuitDownTime,if(SU.FirstName is null,'',SU.FirstName)AddedBy, st.LaneName," +
                           "HL.DownTime,HL.DownReason,HL.UpTime,HL.IsSettled,if(HL.Description is null,'',(HL.Description)) Description,if(HL.UpReason is null,'',HL.UpReason) UpReason,AddedDate,HL.LaneConfigID," +
                           "LaneConfigDtlID,HL.LaneID,HL.TypeID,SpareConsumption, if(FaultNumber is null,'',FaultNumber)FaultNumber,if(PerformedReason is null,'',PerformedReason) PerformedReason," +
                           "RectifiedReason,PCCValidation,HL.MTTFID,HL.MTTTID,HL.IsAuto,HL.IsIssue, ER.LongRemarkID,IsMaintenance,LIncidentID,SP.Description as ProblemDescription,SC.Description as SubCategory,SR.Description as PerformedActionTaken,SRR.Description as ReasonDescription,HL.HAccessoriesID,HL.Status,ApproverStatus,ApproverRemark,ApproverDate,SubEquipID from lanehardwaredowntime HL" +
                           " left join mplazaccesscategory HC ON HL.LaneHardwareID=HC.AccessCategoryID" +
                           " left join mplazaccesscategory SE ON  HL.AccessCategoryID=SE.AccessCategoryID" +
                           " inner JOIN muserinfo SU ON SU.UserInfoID=HL.AddedBy " +
                           " inner join mlanemst st on HL.LaneID=st.LaneMstID" +
                           " inner JOIN mfaultypetaggingconf TC ON HL.TypeID=TC.FaultTypeID" +
                           " left JOIN mmttt MTTT ON HL.MTTTID=MTTT.MTTTID" +
                           " left JOIN err_plazamst ER ON HL.LIncidentID=ER.LIncidentID and ER.ProblemDescriptionID in (48,978412181607190657,978412181607190650)"+
                           " left join mplazaaccesscategory SP on (SP.AccessCategoryID=ER.ProblemDescriptionID)" +
                           " left join mplazaaccesscategory SC on (SC.AccessCategoryID=ER.ReasonMasterID)" +
                           " left join mplazaaccesscategory SR on (SR.AccessCategoryID=ER.ActionTaken)" +
                           " left join mplazaaccesscategory SRR on (SRR.AccessCategoryID=ER.ClosureRemarkID)" +
                           " where PerformedReason is not null and cast(AddedDate AS date) BETWEEN cast(:FromDate AS date) AND cast(:Todate AS date)" +
                           "  order by MTTT.MTTTID,st.DownTime desc";
                    // AliasToBean maps each column alias onto a FaultShowHardwareDownTime property
                    // of the same name, so renaming an alias in the SQL needs a matching property.
                    IQuery query = session.CreateSQLQuery(v_sqlcmd).SetParameter("FromDate", FromDate).SetParameter("Todate", Todate).SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<FaultShowHardwareDownTime>());
                    IList<FaultShowHardwareDownTime> lstHdDownTime = query.List<FaultShowHardwareDownTime>();
                    foreach (FaultShowHardwareDownTime aHardwareDownTime in lstHdDownTime)
                    {
                        aHardwareDownTime.TblId = Convert.ToString(aHardwareDownTime.ID);
                        aHardwareDownTime.UPTimeParameter = Convert.ToInt32(lstData.DefaultValue);
                    }
                    listJson = JsonConvert.SerializeObject(lstHdDownTime);                    
                    // Removes every uppercase "NULL" from the serialized text, including any
                    // inside a description or reason. JSON null literals are lowercase and stay.
                    listJson = listJson.Replace("NULL", "");
                }
                catch (Exception ex)
                {

                    CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Lane Hardware DownTime", HttpContext.Session.GetString("UserInfo"), ex.Message);

                }
                finally
                {
                    session.Close();
                }
            }
            return listJson;
        }
        [HttpPost]
        public string Delete(long id)
        {
            using (var session = NHibernateHelper.OpenSession())
            {
                string resultSet = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";

                try
                {
                    var _loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(_loginInfo, HelperController.RightType.PageWrite))
                    {
                        int userID = Convert.ToInt32(_loginInfo.UserID);
                        FaultHardwareDownTime da = session.Get<FaultHardwareDownTime>(id);
                        da.ModifyBy = userID;
                        da.ModifyDate = DateTime.Now;

                        using (var transaction = session.BeginTransaction())
                        {
                            session.Delete(da);
                            transaction.Commit();
                            // The status message is set only after the commit succeeds; a failed
                            // commit goes to the catch.
                            resultSet = CommonMessage.DeleteSatus;
                        }
                        CommonLibrary.WriteLog(CommonLibrary.LogType.Delete, "Lane Hardware DownTime", HttpContext.Session.GetString("UserInfo"));
                    }
                    else
                    {
                        resultSet = "[{\"status\": \"noright\"}]";
                    }

                }
                catch (Exception ex)
                {
                    resultSet = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";


                    CommonLibrary.WriteLog(CommonLibrary.LogType.DeleteError, "Lane Hardware DownTime", HttpContext.Session.GetString("UserInfo"), ex.Message);

                }
                finally
                {
                    session.Close();
                }
                return resultSet;
            }

        }
        /// <summary>
        /// Counts plazahardwareopening rows for the lane; any count above zero gives success. An
        /// error gives the same alert as a zero count, so the caller cannot tell the two apart.
        /// </summary>
        public string CheckHardwareOpening(int laneId)
        {
            using (var session = NHibernateHelper.OpenSession())
            {
                string resultSet = string.Empty;
                int countRecord = 0;
                try
                {
                    IList Data = session.CreateSQLQuery(" select count(*) from plazahardwareopening where LaneID=" + laneId.ToString() + "").List();

                    // count(*) yields a single row, so the loop keeps that one value.
                    foreach (Object Record in Data)
                    {
                        countRecord = Convert.ToInt32(Record);
                    }
                    if (countRecord > 0)
                    {
                        resultSet = "[{\"status\": \"success\", \"Message\":\"Plaza Hardware Opening available for this Lane \"}]";
                    }
                    else
                    {
                        resultSet = "[{\"status\": \"alert\", \"Message\":\"Plaza Hardware Opening not available for this Lane \"}]";
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "CheckHardwareOpening()", HttpContext.Session.GetString("UserInfo"), ex.Message);
                    resultSet = "[{\"status\": \"alert\", \"Message\":\"Plaza Hardware Opening not available for this Lane \"}]";
                }
                return resultSet;
            }
        }
        /// <summary>
        /// Checks whether any stock issue row carries this fault number, the same text Create
        /// stores in FaultNumber. The answer is "1" or "0", and errors also answer "0".
        /// </summary>
        public string CheckIsIssue(string FaultNo)
        {
            using (var session = NHibernateHelper.OpenSession())
            {
                string resultSet = string.Empty;
                int countRecord = 0;
                try
                {
                    IList Data = session.CreateSQLQuery(" select count(*) from plazastockissueqty where FaultNumber=:FaultNo").SetParameter("FaultNo", FaultNo).List();

                    foreach (Object Record in Data)
                    {
                        countRecord = Convert.ToInt32(Record);
                    }
                    if (countRecord > 0)
                    {
                        resultSet = "[{\"IsIssue\": \"1\"}]";
                    }
                    else
                    {
                        resultSet = "[{\"IsIssue\": \"0\"}]";
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "CheckIsIssue()", HttpContext.Session.GetString("UserInfo"), ex.Message);
                    resultSet = "[{\"IsIssue\": \"0\"}]";
                }
                return resultSet;
            }
        }

        /// <summary>
        /// With an attribute route, the action is served at the path "GetSubEquipmentItem" instead
        /// of through conventional area routing.
        /// </summary>
        [Route("GetSubEquipmentItem")]
        [HttpPost]
        public string GetSubEquipmentItem(int SubEquipID)
        {
            string listJson = "";
            using (var session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Selects the ID and description of each accessory for the given sub-equipment
                    // ID.
                    var sqlcmd = string.Format("Select ACCESSID, Description from mplazaaccessories where SubEquipID='" + SubEquipID.ToString() + "';");
                    IList _resultSet = session.CreateSQLQuery(sqlcmd).List();
                    // An untyped List of a two-column query gives one object array per row, so the
                    // JSON is an array of [ACCESSID, Description] pairs rather than named fields.
                    listJson = JsonConvert.SerializeObject(_resultSet);                    
                    // Removes every occurrence of "T00:00:00" from the serialized text.
                    listJson = listJson.Replace("T00:00:00", "");
                }
                catch (Exception ex)
                {
                   
                    
                    // Logs the full exception, including the stack trace, and leaves listJson
                    // empty, so the client receives an empty string.
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Get combo item", HttpContext.Session.GetString("UserInfo"), ex.ToString());

                }
                finally
                {
                    session.Close();
                }
            }
            return listJson;
        }
        [HttpPost]
        public int InsertHardware_history(long id)
        {
            int combineDownTimeId = 0;
            try
            {
                using (var session = NHibernateHelper.OpenSession())
                {
                    using (var transaction = session.BeginTransaction())
                    {
                        // Casting to long? lets Max return null on an empty table instead of
                        // throwing.
                        long? maxPKID = session.Query<FaultHardwareDownTimeHistory>().Max(x => (long?)x.ID);
                        // The next key is the current maximum plus one, or 1 when the table is
                        // empty or its maximum is 0. A maximum of 41 gives 42.
                        maxPKID = ((maxPKID == 0 || maxPKID == null) ? 1 : (Convert.ToInt64(maxPKID) + 1));
                        // The history time is written as a literal in yyyy-MM-dd HH:mm:ss form,
                        // taken from the web server's clock.
                        string sql = "Insert into lanehardwaredowntimehistory Select " + maxPKID.ToString() + " as LaneHDwnHistoryID, LHD.*, '" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' as HistoryTime from lanehardwaredowntime LHD where LaneHDwnID = " + id.ToString() + ";";
                        // ExecuteUpdate returns the affected row count, so combineDownTimeId holds
                        // that count, not a key.
                        combineDownTimeId = session.CreateSQLQuery(sql).ExecuteUpdate();
                        if (combineDownTimeId > 0)
                        {
                            CommonLibrary.WriteLog(CommonLibrary.LogType.Route, "Insert successfully in lanehardwaredowntimehistory table.", HttpContext.Session.GetString("UserInfo"));
                        }
                        transaction.Commit();
                    }

                }
            }
            catch (Exception ex)
            {


                // If an exception occurs before the commit, disposing the transaction rolls back
                // the insert and the method returns 0.
                CommonLibrary.WriteLog(CommonLibrary.LogType.RouteError, "Failed to insert in lanehardwaredowntimehistory table.", HttpContext.Session.GetString("UserInfo"), ex.Message);
            }
            return combineDownTimeId;
        }
    }
}
