/*
 * Serves the admin pages for lane hardware downtime records: an index view, create and edit with
 * an approval stamp and an up-time threshold, a listing by date range, delete, and two count
 * lookups. SaveUpdateHdDownTime is the common save entry point; it deserializes a JSON record and
 * dispatches to Create or Edit, which each open their own NHibernate session and transaction.
 * Every action reads the current user from the "LoginInfo" object stored as JSON in the HTTP
 * session. Results go back as hand-built JSON strings or CommonMessage constants, and outcomes and
 * errors are logged under "Lane Hardware DownTime".
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using RalleLor.TMS.CommonLibrary;
using NHibernate;
using NHibernate.Transform;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.Linq;
using ISession = NHibernate.ISession;

namespace RalleLor.TMS.Web.Areas.Admin.Controllers
{
    public class HardwareDownTimeController : Controller
    {
        /// <summary>
        /// Builds the page through HelperController.OpenPage, then passes the user's plaza and
        /// project to the view; with no login in session, the ?. leaves both ViewData entries null.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            var retun = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            // Writes the login object back to the session after OpenPage has been given it, so any
            // change OpenPage makes to it is kept for later requests.
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaID"] = loginInfo?.PlazaID;
            ViewData["ProjectID"] = loginInfo?.ProjectID;
            return retun;
        }

        /// <summary>
        /// Inserts a new record only when no row already has the incoming ID; the ID actually
        /// stored is generated here, so a client-supplied ID only drives the duplicate check.
        /// </summary>
        [HttpPost]
        public string Create(HardwareDownTime newHdDownTime)
        {
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            // The default text is overwritten on both the save and duplicate paths, so it only
            // survives if neither assignment runs.
            string messageRetun = "[{\"status\": \"success\", \"Message\":\"" + "Saved successfully." + "\"}]";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    List<HardwareDownTime> list = session.Query<HardwareDownTime>().Where(x => x.ID == newHdDownTime.ID).ToList();
                    if (list.Count == 0)
                    {
                        LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        // IsApprovalRequired is copied into IsApproved as a number, so the
                        // record's approval flag mirrors the user's setting.
                        int isApprovalRequiredBy = Convert.ToInt32(loginInfo.IsApprovalRequired);
                        int AddedBy = Convert.ToInt32(loginInfo.UserID);
                        // The key is the current time formatted "yMMddHHmmss" followed by the
                        // project and plaza IDs padded to two digits and the lane config ID padded
                        // to two digits. For example, project 3, plaza 12 and lane config 7 append
                        // "031207". "y" drops leading zeros from the year, so the timestamp part
                        // can be one digit shorter. Two records created in the same second for the
                        // same project, plaza and lane config get the same key.
                        long HdDownTimeId = Convert.ToInt64(DateTime.Now.ToString("yMMddHHmmss").ToString() + loginInfo.ProjectID.ToString("00") + loginInfo.PlazaID.ToString("00") + (newHdDownTime.LaneConfigID.ToString().Length == 1 ? "0" + newHdDownTime.LaneConfigID.ToString() : newHdDownTime.LaneConfigID.ToString()));
                        using (ITransaction transections = session.BeginTransaction())
                        {

                            newHdDownTime.ID = HdDownTimeId;
                            newHdDownTime.IsApproved = isApprovalRequiredBy;
                            // When approval is flagged as required, the creator is recorded as the
                            // approver at creation time.
                            if (loginInfo.IsApprovalRequired == 1)
                            {
                                newHdDownTime.ApprovedBy = loginInfo.UserID;
                                newHdDownTime.ApprovedDate = DateTime.Now;
                            }
                            // Status 1 is listed as "Down" by GetList, so any up time sent with it
                            // is dropped.
                            if (newHdDownTime.Status == 1)
                            {
                                newHdDownTime.UpTime = null;
                            }
                            // The fault number is the generated key as text; CheckIsIssue later
                            // looks up stock issues by this value.
                            newHdDownTime.FaultNumber = Convert.ToString(HdDownTimeId);
                            newHdDownTime.AddedDate = DateTime.Now;
                            newHdDownTime.AddedBy = AddedBy;
                            newHdDownTime.PlazaID = loginInfo.PlazaID;
                            newHdDownTime.ProjectID = loginInfo.ProjectID;
                            newHdDownTime.EntryProcessStatus = 1;
                            session.SaveOrUpdate(newHdDownTime);
                            transections.Commit();
                        }
                        messageRetun = CommonMessage.SaveMessage;
                    }
                    else
                    {
                        messageRetun = CommonMessage.DuplicateMessage;
                    }
                    // Logged after both a successful save and a duplicate, but not after an
                    // exception, which takes the error path below.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ADD, "Lane Hardware DownTime", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    messageRetun = "[{\"status\": \"alert\", \"Message\":\"" + "Error occur while processing." + "\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Lane Hardware DownTime", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return messageRetun;
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(long id, HardwareDownTime hdDownTimeData, bool checkDupli)
        {
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
            {
                return "[{\"status\": \"noright\"}]";
            }
            string messageRetun = "[{\"status\": \"success\", \"Message\":\"" + "Updated successfully." + "\"}]";
            using (ISession session = NHibernateHelper.OpenSession())
            {

                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    int modifyBy = Convert.ToInt32(loginInfo.UserID);
                    // The DefaultValue of general parameter 48 is read as the minute threshold. If
                    // that row is missing, myGeneral[0] throws and the catch returns "Not
                    // Update.".
                    List<MGeneralParameters> myGeneral = session.Query<MGeneralParameters>().Where(x => x.ID == 48).ToList();
                    int hdMinutes = Convert.ToInt32(myGeneral[0].DefaultValue);
                    // If either time is null, the lifted subtraction yields null and the span
                    // becomes TimeSpan.MaxValue. That is far above any threshold, so a record with
                    // no up time passes the check. For example, down at 10:00 and up at 10:20
                    // gives 20 minutes, which against a threshold of 30 falls through to the
                    // alert.
                    TimeSpan upTimeMinuts = (hdDownTimeData.UpTime - hdDownTimeData.DownTime) ?? TimeSpan.MaxValue;
                    // If no record has this id, the LIncidentID read throws, and the catch reports
                    // "Not Update.".
                    HardwareDownTime HdDownItem = session.Get<HardwareDownTime>(id);
                    if (HdDownItem.LIncidentID == 0)
                    {
                        // Get within the same session returns the already-loaded instance, so this
                        // is the same object as HdDownItem.
                        HardwareDownTime Hditem = session.Get<HardwareDownTime>(id);
                        Hditem.LaneID = hdDownTimeData.LaneID;
                        Hditem.MTTFID = hdDownTimeData.MTTFID;
                        Hditem.TypeID = hdDownTimeData.TypeID;
                        Hditem.LaneConfigID = hdDownTimeData.LaneConfigID;
                        Hditem.LaneConfigDtlID = hdDownTimeData.LaneConfigDtlID;
                        Hditem.Description = hdDownTimeData.Description;
                        Hditem.DownTime = hdDownTimeData.DownTime;
                        Hditem.DownReason = hdDownTimeData.DownReason;
                        // As in Create, status 1 always stores a null up time, whatever the client
                        // sent.
                        if (hdDownTimeData.Status == 1)
                        {
                            Hditem.UpTime = null;
                        }
                        else
                        {
                            Hditem.UpTime = hdDownTimeData.UpTime;
                        }
                        Hditem.UpReason = hdDownTimeData.UpReason;
                        Hditem.Status = hdDownTimeData.Status;
                        Hditem.SpareConsumption = hdDownTimeData.SpareConsumption;
                        Hditem.ModifyBy = modifyBy;
                        Hditem.ModifyDate = DateTime.Now;
                        using (ITransaction transections = session.BeginTransaction())
                        {
                            session.Save(Hditem);
                            transections.Commit();
                            messageRetun = CommonMessage.UpdateMessage;
                        }
                    }
                    else if (Convert.ToInt64(upTimeMinuts.TotalMinutes) > hdMinutes)
                    {
                        HardwareDownTime Hditem = session.Get<HardwareDownTime>(id);
                        Hditem.LaneID = hdDownTimeData.LaneID;
                        Hditem.MTTFID = hdDownTimeData.MTTFID;
                        Hditem.TypeID = hdDownTimeData.TypeID;
                        Hditem.LaneConfigID = hdDownTimeData.LaneConfigID;
                        Hditem.LaneConfigDtlID = hdDownTimeData.LaneConfigDtlID;
                        Hditem.Description = hdDownTimeData.Description;
                        Hditem.DownTime = hdDownTimeData.DownTime;
                        Hditem.DownReason = hdDownTimeData.DownReason;
                        if (hdDownTimeData.Status == 1)
                        {
                            Hditem.UpTime = null;
                        }
                        else
                        {
                            Hditem.UpTime = hdDownTimeData.UpTime;
                        }
                        Hditem.UpReason = hdDownTimeData.UpReason;
                        Hditem.Status = hdDownTimeData.Status;
                        Hditem.SpareConsumption = hdDownTimeData.SpareConsumption;
                        Hditem.ModifyBy = modifyBy;
                        Hditem.ModifyDate = DateTime.Now;
                        using (ITransaction transections = session.BeginTransaction())
                        {
                            session.Save(Hditem);
                            transections.Commit();
                            messageRetun = CommonMessage.UpdateMessage;
                        }
                    }
                    else
                    {
                        // The alert quotes the raw parameter text, not the parsed number.
                        messageRetun = "[{\"status\": \"alert\", \"Message\":\"You can not update Up Time before " + myGeneral[0].DefaultValue + " Minutes.\"}]";
                    }
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.MODIFY, "Lane Hardware DownTime", HttpContext.Session.GetString("UserInfo"), "", 1);
                }
                catch (Exception ex)
                {
                    messageRetun = "[{\"status\": \"alert\", \"Message\":\"" + "Not Update." + "\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ModifyError, "Lane Hardware DownTime", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return messageRetun;
        }
        [HttpPost]
        public string SaveUpdateHdDownTime(int operationType, string jsonData, bool checkDupli)
        {
            string text = string.Empty;
            try
            {
                LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                {
                    // A malformed jsonData throws here and is caught below, returning a "warning"
                    // with the exception message.
                    HardwareDownTime HardwareDownTimetData = Newtonsoft.Json.JsonConvert.DeserializeObject<HardwareDownTime>(jsonData);
                    switch (operationType)
                    {
                        case (int)CommonLibrary.CommonLibrary.OpType.Add:
                            text = Create(HardwareDownTimetData);
                            break;
                        case (int)CommonLibrary.CommonLibrary.OpType.Edit:
                            // Edit is given the ID taken from the posted JSON, so the record
                            // edited is whichever ID the client serialized.
                            text = Edit(HardwareDownTimetData.ID, HardwareDownTimetData, checkDupli);
                            break;
                    }
                }
                else
                {
                    text = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception ex)
            {
                text = "[{\"status\": \"warning\", \"Message\":\"" + "Error  " + ex.Message + "\"}]";
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Lane Hardware DownTime", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
            }
            return text;
        }
        [HttpPost]
        public string GetList(string FromDate, string Todate)
        {
            string retJson = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    // The UPTimeParameter value comes from general parameter 55 in the cached
                    // login object, not from the database. If that parameter is missing, the loop
                    // below throws on the first row, so no rows means no error.
                    var UPTimeParameter = loginInfo.GeneralParamList.Where(x => x.ID == 55).FirstOrDefault();
                    string sql = @"select * from
                    (SELECT a.ID,b.LaneName,a.FaultNumber,c.`Description` AS TypeName,d.`Description` AS MTTFName,(case when a.Status=2 then'Up' else 'Down' end)as Status,
                    (case when a.CashLessType=1 then 'Cashless' else 'Normal' end)as CashLessTypeName,a.CashLessType,a.LincidentSync,a.tmByOperatorStatus,a.DownTime,a.UpTime,a.ApprovedDate,a.DownReason,a.UpReason,a.LaneID,a.TypeID,a.MTTFID,a.Description,a.Status StatusId,a.PlazaID,a.ProjectID,a.ID,
                    a.SpareConsumption,a.LaneConfigID,a.LaneConfigDtlID,a.LIncidentID,e.PlazaName,(select cp.ConfigDescription from mlaneconfigprojects cp 
                    where cp.ConfigType = 12003003 and cp.ParentID =13003003 and cp.ConfigID = f.LaneTypeId)LaneName,
                    (SELECT cd.ConfigDescription from mlaneconfigprojects cd where cd.ConfigID = a.LaneTypeID AND cd.ConfigType = 12003003 AND cd.ParentID = 13003003)DownType
                    FROM plazahardwaredowntime a
                    INNER JOIN mlane b ON a.LaneID = b.id
                    INNER JOIN mlaneconfigprojects c ON a.TypeID = c.ConfigID 
                    INNER JOIN mlaneconfigprojects d ON a.MTTFID= d.ConfigID 
                    inner join mplaza e on e.PlazaID=a.PlazaID 
                    inner join mlaneconfig f on f.ID = a.LaneConfigID 
                    where cast(a.ModifyDate AS date) BETWEEN cast(:fromDate AS date) AND cast(:toDate AS date)) st order by st.DownTime desc";
                    // AliasToBean maps each result column alias onto the ShowHardwareDownTime
                    // property of the same name.
                    IQuery query = session.CreateSQLQuery(sql).SetParameter("fromDate", FromDate).SetParameter("toDate", Todate).SetResultTransformer(Transformers.AliasToBean<ShowHardwareDownTime>());
                    IList<ShowHardwareDownTime> list = query.List<ShowHardwareDownTime>();
                    foreach (ShowHardwareDownTime item in list)
                    {
                        // TblId carries the ID as text, alongside the numeric ID, for the client.
                        item.TblId = Convert.ToString(item.ID);
                        item.UPTimeParameter = Convert.ToInt32(UPTimeParameter.DefaultValue);
                    }
                    retJson = Newtonsoft.Json.JsonConvert.SerializeObject(list);
                    // Newtonsoft writes JSON nulls as lowercase null, which this replacement
                    // leaves alone. It removes every uppercase "NULL" substring from the text,
                    // including inside string values.
                    retJson = retJson.Replace("NULL", "");
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.SerachOrView, "Lane Hardware DownTime", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }

            }

            return retJson;
        }

        [HttpPost]
        public string Delete(long id)
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                string messageRetun = "[{\"status\": \"success\", \"Message\":\"" + "Record deleted. " + "\"}]";
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    if (HelperController.HasRight(loginInfo, HelperController.RightType.PageWrite))
                    {
                        int modifyBy = Convert.ToInt32(loginInfo.UserID);
                        HardwareDownTime HdDownItem = session.Get<HardwareDownTime>(id);
                        HdDownItem.ModifyBy = modifyBy;
                        HdDownItem.ModifyDate = DateTime.Now;
                        using (ITransaction transections = session.BeginTransaction())
                        {
                            session.Delete(HdDownItem);
                            transections.Commit();
                            messageRetun = CommonMessage.DeleteSatus;
                        }
                        // Logged only after a committed delete; the no-right path writes no log.
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DELETE, "Lane Hardware DownTime", HttpContext.Session.GetString("UserInfo"), "", 1);
                    }
                    else
                    {
                        messageRetun = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception ex)
                {
                    messageRetun = "[{\"status\": \"alert\", \"Message\":\"" + "No delete. " + "\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DeleteError, "Lane Hardware DownTime", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
                return messageRetun;
            }
        }
        /// <summary>
        /// Counts plazahardwareopening rows for the lane; a count above zero yields a "success"
        /// message and anything else an "alert". This method performs no rights check. A failed
        /// query logs and returns the same alert as a zero count, so callers cannot tell the two
        /// apart.
        /// </summary>
        public string CheckHardwareOpening(int laneId)
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                string messageRetun = string.Empty;
                int hardOpeningRecord = 0;
                try
                {
                    var resulthardOpeningRecord = session.CreateSQLQuery(" select count(*) from plazahardwareopening where LaneID=" + laneId).List();
                    // count(*) returns a single row, so the loop assigns its value once; an empty
                    // result would leave the count at 0.
                    foreach (var item in resulthardOpeningRecord)
                    {
                        hardOpeningRecord = Convert.ToInt32(item);
                    }
                    if (hardOpeningRecord > 0)
                    {
                        messageRetun = "[{\"status\": \"success\", \"Message\":\"" + "Plaza Hardware Opening available for this Lane" + " \"}]";
                    }
                    else
                    {
                        messageRetun = "[{\"status\": \"alert\", \"Message\":\"" + "Plaza Hardware Opening not available for this Lane" + " \"}]";
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.SerachOrView, "CheckHardwareOpening()", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                    messageRetun = "[{\"status\": \"alert\", \"Message\":\"" + "Plaza Hardware Opening not available for this Lane" + " \"}]";
                }
                return messageRetun;
            }
        }
        /// <summary>
        /// Reports whether any plazastockissueqty row references the fault number (the key
        /// generated in Create), as IsIssue "1" or "0". Errors are logged and reported as "0". The
        /// session is closed by the using block alone.
        /// </summary>
        public string CheckIsIssue(string FaultNo)
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                string messageRetun = string.Empty;
                int issueRecord = 0;
                try
                {
                    // The fault number is bound as a named parameter instead of being concatenated
                    // into the SQL.
                    var resultIssueRecord = session.CreateSQLQuery(" select count(*) from plazastockissueqty where FaultNumber=:faultNo").SetParameter("faultNo", FaultNo).List();
                    foreach (var item in resultIssueRecord)
                    {
                        issueRecord = Convert.ToInt32(item);
                    }

                    if (issueRecord > 0)
                    {
                        messageRetun = "[{\"IsIssue\": \"1\"}]";
                    }
                    else
                    {
                        messageRetun = "[{\"IsIssue\": \"0\"}]";
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.SerachOrView, "CheckIsIssue()", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                    messageRetun = "[{\"IsIssue\": \"0\"}]";
                }
                return messageRetun;
            }
        }
        
    }
}
