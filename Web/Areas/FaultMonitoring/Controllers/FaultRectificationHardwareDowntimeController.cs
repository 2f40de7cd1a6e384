/*
 * Serves the hardware downtime page and its POST endpoints, each of which returns a hand-built or
 * serialized JSON string instead of an action result. Writes go through SaveUpdateHdDownTime,
 * which checks the PageWrite right, deserializes the posted JSON and calls Create or Edit as plain
 * methods; those repeat the right check and each opens its own NHibernate session. Every data
 * method reads the LoginInfo object from the ASP.NET session, so it must already be stored there.
 * GetList builds the grid rows with raw SQL, while CheckHardwareOpening and CheckIsIssue answer
 * count queries for the page.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc;
using NHibernate.Transform;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.FaultMonitoring.Models;

using Newtonsoft.Json;
using NHibernate;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.Web.Controllers;
using Microsoft.AspNetCore.Http;
using System.Data;
using ISession = NHibernate.ISession;

namespace RalleLor.TMS.Web.Areas.FaultMonitoring.Controllers
{
    public class FaultRectificationHardwareDowntimeController : Controller
    {
        public IActionResult Index()
        {
            // Reads the login object, lets HelperController.OpenPage pick the result for the
            // current path, then writes the object back so the session holds it as it stood after
            // that call.
            LoginInfo LogDetail = HttpContext.Session.GetObjectFromJson<LoginInfo>(SessionKeyContainer.LoginInfo);
            IActionResult returnView = new HelperController().OpenPage(View(), LogDetail, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson(SessionKeyContainer.LoginInfo, LogDetail);
            // The null-conditional access leaves PlazaID and ProjectID null in ViewData when no
            // login object is stored, instead of throwing.
            ViewData["PlazaID"] = LogDetail?.PlazaID;
            ViewData["ProjectID"] = LogDetail?.ProjectID;
            return returnView;
        }

        //Create New Hardware Downtime
        [HttpPost]
        public string Create(FaultHardwareDownTime newHdDownTime)
        {
            // Default success text; the normal paths replace it with CommonMessage.SaveMessage or
            // DuplicateMessage, and the alert text replaces it if anything throws.
            string jStr = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>(SessionKeyContainer.LoginInfo), HelperController.RightType.PageWrite))
                return "[{\"status\": \"noright\"}]";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Duplicate guard: if any stored row already carries the posted ID, nothing is
                    // saved and the duplicate message is returned, though the create log entry is
                    // still written.
                    List<FaultHardwareDownTime> CheckMttf = session.Query<FaultHardwareDownTime>().Where(x => x.ID == newHdDownTime.ID).ToList();
                    if (CheckMttf.Count == 0)
                    {
						LoginInfo Linfo = HttpContext.Session.GetObjectFromJson<LoginInfo>(SessionKeyContainer.LoginInfo);
						int IsApprovalRequired = Convert.ToInt32(Linfo.IsApprovalRequired);
						int UserID = Convert.ToInt32(Linfo.UserID);
						// The key is built as text and then parsed: the "yMMddHHmmss" timestamp
						// (the y specifier gives the year without century and without a leading
						// zero), then ProjectID and PlazaID each padded to two digits, then
						// LaneConfigID padded to two digits when it has one. For ProjectID 3,
						// PlazaID 12 and LaneConfigID 7 the timestamp is followed by "031207".
						// With a two-digit year that makes 18 digits, within the range of Int64.
						Int64 ID = Convert.ToInt64(DateTime.Now.ToString("yMMddHHmmss").ToString() + Linfo.ProjectID.ToString("00") + Linfo.PlazaID.ToString("00") + (newHdDownTime.LaneConfigID.ToString().Length == 1 ? "0" + newHdDownTime.LaneConfigID.ToString() : newHdDownTime.LaneConfigID.ToString()));

						using (ITransaction transaction = session.BeginTransaction())
                        {
                            // The generated number becomes both the primary key and, below,
                            // FaultNumber, which is the value GetList and CheckIsIssue match
                            // against the stock issue table.
                            newHdDownTime.ID = ID;
                            // IsApproved takes the login's IsApprovalRequired value as it is; when
                            // that value is 1 the record is also stamped as approved by the
                            // current user at the current time.
                            newHdDownTime.IsApproved = IsApprovalRequired;

                            if (Linfo.IsApprovalRequired == 1)
                            {
                                newHdDownTime.ApprovedBy = Linfo.UserID;
                                newHdDownTime.ApprovedDate = DateTime.Now;
                            }

                            // A record saved with Status 1 never keeps an up time, whatever was
                            // posted; GetList reports Diff 0 for such rows.
                            if (newHdDownTime.Status == 1)
                            {
                                newHdDownTime.UpTime = null;
                            }

							newHdDownTime.FaultNumber = Convert.ToString(ID);
							newHdDownTime.AddedDate = DateTime.Now;
							newHdDownTime.AddedBy = UserID;
							newHdDownTime.PlazaID = Linfo.PlazaID;
							newHdDownTime.ProjectID = Linfo.ProjectID;
							newHdDownTime.EntryProcessStatus = 1;
							// The commit writes the row; an exception from either call is caught
							// below, so the caller only sees the generic alert text.
							session.SaveOrUpdate(newHdDownTime);
                            transaction.Commit();
                        }
                        jStr = CommonMessage.SaveMessage;
                    }
                    else
                    {
                        jStr = CommonMessage.DuplicateMessage;
                    }
                    // Logged after both the save branch and the duplicate branch, with an empty
                    // message.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Create, "Lane Hardware DownTime", HttpContext.Session.GetString(SessionKeyContainer.UserInfo), "", 1);
                }
                catch (Exception e)
                {
                    jStr = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.CreateError, "Lane Hardware DownTime", HttpContext.Session.GetString(SessionKeyContainer.UserInfo), e.Message, 1);
                }
                finally
                {
                    // Closes the session explicitly; the enclosing using block also disposes it.
                    session.Close();
                }
            }
            return jStr;
        }
        //Update Hardware Downtime
        [HttpPost]
        [ValidateAntiForgeryToken]
        public string Edit(Int64 id,FaultHardwareDownTime hdDownTimeData, bool checkDupli)
        {
            string jStr = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>(SessionKeyContainer.LoginInfo), HelperController.RightType.PageWrite))
                return "[{\"status\": \"noright\"}]";

            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo Linfo = HttpContext.Session.GetObjectFromJson<LoginInfo>(SessionKeyContainer.LoginInfo);
                    int UserID = Convert.ToInt32(Linfo.UserID);

                    // General parameter 48 is read as a number of minutes; a missing row makes the
                    // [0] index throw and a non-numeric DefaultValue makes Convert throw, and both
                    // end in the "Not Update." alert.
                    List<MGeneralParameters> GeneralParameter = session.Query<MGeneralParameters>().Where(x => x.ID == 48).ToList();
                    int UPTimeParameter = Convert.ToInt32(GeneralParameter[0].DefaultValue);

                    // Subtraction binds tighter than ??, so a missing UpTime or DownTime yields a
                    // zero span rather than null.
                    var timeDifference = hdDownTimeData.UpTime - hdDownTimeData.DownTime ?? TimeSpan.Zero;

                    // Get returns null for an unknown id, so the LIncidentID read throws and the
                    // request ends in the "Not Update." alert. The branch is chosen from the
                    // stored record's LIncidentID, not the posted one.
                    var hdDownTime = session.Get<FaultHardwareDownTime>(id);
                    // Records with no linked incident (LIncidentID 0) are updated without any time
                    // check.
                    if (hdDownTime.LIncidentID == 0)
                    {
                        // Within one session NHibernate's Get hands back the instance already
                        // loaded above, so this edits the same object.
                        var tblFaultLaneTCfault = session.Get<FaultHardwareDownTime>(id);
                        tblFaultLaneTCfault.LaneID = hdDownTimeData.LaneID;
                        tblFaultLaneTCfault.MTTFID = hdDownTimeData.MTTFID;
                       
                        tblFaultLaneTCfault.TypeID = hdDownTimeData.TypeID;
                        tblFaultLaneTCfault.LaneConfigID = hdDownTimeData.LaneConfigID;
                        tblFaultLaneTCfault.LaneConfigDtlID = hdDownTimeData.LaneConfigDtlID;
                        tblFaultLaneTCfault.Description = hdDownTimeData.Description;
                        tblFaultLaneTCfault.DownTime = hdDownTimeData.DownTime;
                        tblFaultLaneTCfault.DownReason = hdDownTimeData.DownReason;
                        // Status 1 clears the up time, matching the rule in Create.
                        if (hdDownTimeData.Status == 1)
                        {
                            tblFaultLaneTCfault.UpTime = null;
                        }
                        else
                        {
                            tblFaultLaneTCfault.UpTime = hdDownTimeData.UpTime;
                        }
                        tblFaultLaneTCfault.UpReason = hdDownTimeData.UpReason;
                        tblFaultLaneTCfault.Status = hdDownTimeData.Status;
                       
                        tblFaultLaneTCfault.SpareConsumption = hdDownTimeData.SpareConsumption;
                        tblFaultLaneTCfault.ModifyBy = UserID;
                        tblFaultLaneTCfault.ModifyDate = DateTime.Now;
                        tblFaultLaneTCfault.IsMaintenance = hdDownTimeData.IsMaintenance;
                        // The posted LIncidentID overwrites the stored one, so the next edit of
                        // this record may take the other branch.
                        tblFaultLaneTCfault.LIncidentID = hdDownTimeData.LIncidentID;

                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            // The object is already attached to the session; committing the
                            // transaction flushes the changed fields to its row.
                            session.Save(tblFaultLaneTCfault);
                            transaction.Commit();
                            jStr = CommonMessage.UpdateMessage;
                        }
                    }
                    else if (Convert.ToInt64(timeDifference.TotalMinutes) > UPTimeParameter)
                    {
                        // Same field copy as the branch for records without an incident; a change
                        // to one copy must be made to the other.
                        var tblFaultLaneTCfault = session.Get<FaultHardwareDownTime>(id);
                        tblFaultLaneTCfault.LaneID = hdDownTimeData.LaneID;
                        tblFaultLaneTCfault.MTTFID = hdDownTimeData.MTTFID;
                        
                        tblFaultLaneTCfault.TypeID = hdDownTimeData.TypeID;
                        tblFaultLaneTCfault.LaneConfigID = hdDownTimeData.LaneConfigID;
                        tblFaultLaneTCfault.LaneConfigDtlID = hdDownTimeData.LaneConfigDtlID;
                        tblFaultLaneTCfault.Description = hdDownTimeData.Description;
                        tblFaultLaneTCfault.DownTime = hdDownTimeData.DownTime;
                        tblFaultLaneTCfault.DownReason = hdDownTimeData.DownReason;
                        if (hdDownTimeData.Status == 1)
                        {
                            tblFaultLaneTCfault.UpTime = null;
                        }
                        else
                        {
                            tblFaultLaneTCfault.UpTime = hdDownTimeData.UpTime;
                        }
						
                        tblFaultLaneTCfault.UpReason = hdDownTimeData.UpReason;
                        tblFaultLaneTCfault.Status = hdDownTimeData.Status;
                        
                        tblFaultLaneTCfault.SpareConsumption = hdDownTimeData.SpareConsumption;
                        tblFaultLaneTCfault.ModifyBy = UserID;
                        tblFaultLaneTCfault.ModifyDate = DateTime.Now;
                        tblFaultLaneTCfault.IsMaintenance = hdDownTimeData.IsMaintenance;
                        tblFaultLaneTCfault.LIncidentID = hdDownTimeData.LIncidentID;

                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            session.Save(tblFaultLaneTCfault);
                            transaction.Commit();
                            jStr = CommonMessage.UpdateMessage;
                        }
                    }
                    else
                    {
                        // The alert quotes the raw parameter text as the number of minutes.
                        jStr = "[{\"status\": \"alert\", \"Message\":\"You can not update Up Time before " + GeneralParameter[0].DefaultValue + " Minutes.\"}]";
                    }
                    // Written for all three branches, including the rejected one.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Edit, "Lane Hardware DownTime", HttpContext.Session.GetString(SessionKeyContainer.UserInfo), "", 1);

                }
                catch (Exception e)
                {
                    jStr = "[{\"status\": \"alert\", \"Message\":\"Not Update.\"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.EditError, "Lane Hardware DownTime", HttpContext.Session.GetString(SessionKeyContainer.UserInfo), e.Message, 1);
                }
                finally
                {
                    session.Close();
                }

            }
            return jStr;
        }

        //Common Method For Create & Update
        [HttpPost]
        public string SaveUpdateHdDownTime(int operationType, string jsonData, bool checkDupli)
        {

            // Stays empty when operationType matches neither Create nor Edit, so the caller then
            // gets an empty string.
            string jStr = string.Empty;

            try
            {
                LoginInfo l = HttpContext.Session.GetObjectFromJson<LoginInfo>(SessionKeyContainer.LoginInfo);
                if (HelperController.HasRight(l, HelperController.RightType.PageWrite))
                {
                    // Deserialization errors land in the catch below and come back as a warning
                    // that carries the exception message.
                    FaultHardwareDownTime hdDownTime = JsonConvert.DeserializeObject<FaultHardwareDownTime>(jsonData);
                    switch (operationType)
                    {
                        case (int)CommonLibrary.CommonLibrary.OperationType.Create:
                            jStr = Create(hdDownTime);
                            break;
                        case (int)CommonLibrary.CommonLibrary.OperationType.Edit:
                            // The ID from the posted JSON is the key that Edit loads; checkDupli
                            // is passed through unchanged.
                            jStr = Edit(hdDownTime.ID, hdDownTime, checkDupli);
                            break;
					}
                }
                else
                {
                    jStr = "[{\"status\": \"noright\"}]";
                }
            }
            catch (Exception e)
            {
                jStr = "[{\"status\": \"warning\", \"Message\":\"Error  " + e.Message + "\"}]";
                // Logged with the CreateError type whichever operation was requested.
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.CreateError, "Lane Hardware DownTime", HttpContext.Session.GetString(SessionKeyContainer.UserInfo), e.Message, 1);
            }
            return jStr;
        }
        //Get Hardware Downtime Data to show in grid
        [HttpPost]
        public string GetList(string FromDate, String Todate)
        {

            // Returned empty if the query or the serialization throws; the error is only logged.
            string jStr = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo l = HttpContext.Session.GetObjectFromJson<LoginInfo>(SessionKeyContainer.LoginInfo);
                    // General parameter 55 supplies the text put in front of every lane name in
                    // the SQL, and the loop below also parses it as each row's UPTimeParameter. If
                    // no such row exists, param is null and binding the parameter throws into the
                    // catch.
                    MGeneralParameters param = session.Query<MGeneralParameters>().Where(x => x.ID == 55).FirstOrDefault();
                    // Column aliases must match property names of FaultShowHardwareDownTime,
                    // because AliasToBean sets the property of the same name for each selected
                    // alias. Diff is 0 for Status 1 and TIMEDIFF(UpTime, DownTime) otherwise;
                    // IssueStatus is "open" when ChargableIssueNo is 0. The lane join condition
                    // matches only the login's lane when its LaneID is above 0, and otherwise
                    // lanes of its plaza.
                    var sqls = " st.LID,concat(:lanePrefix, lane.LaneName) as LaneName,mtttl.TypeName as MTTTName,MTTT.MTTTID as TypeID,ms.ID as MTTFID,ms.Name as MTTFSubName,ms.Name as MTTFName,lh.LaneHardware,\r\nlh.LaneHardwareID as MTTFID,(cfg.LaneConfigName+ ' ' + ld.SubName) as ConfigDetail," +
                            "	st.DownTime,st.UpTime,st.Status,st.LIncidentID,CASE WHEN st.Status=1 THEN 0 ELSE TIMEDIFF(st.UpTime, st.DownTime) END as Diff,st.IsMaintenance,st.Description,st.DownReason,st.UpReason," +
                            "	IFNULL(st.SpareConsumption,0) as SpareConsumption,st.IsMaintenanceReqInDownReq as IsMaintenance,st.FaultNumber,st.FaultNumber as FaultNo, case when pstc.ChargableIssueNo =0 then 'open' else 'Close' end as IssueStatus,pst.FaultNumber as FaultNumber from faultlanehwdowntime st " +
                            "   left Join plazastockissueqty as pst On st.ID = pst.FaultNumber" +
                            "	left join mlane lane on st.LaneID = lane.ID and (case when :laneId >0 then lane.ID=:laneId else lane.PlazaID=:plazaId end) ";
					// With a positive ProjectID the project is joined through the lane; otherwise
					// an inner join on the :projectId parameter is appended, and that parameter is
					// bound further down only in this case, so the bound names match the SQL text.
					if (l.ProjectID > 0)
					{
						sqls += " left Join madminunitmasterdata as lists1 on lists1.ID = lane.ProjectID";
					}
					else
					{
						sqls += " inner Join madminunitmasterdata as lists1 on lists1.ID = :projectId";
					}
					// Down times are compared as dates only, so BETWEEN includes whole days at
					// both ends; rows are ordered by type and then by newest down time first.
					sqls += " left Join madminunitmasterdata as lists2 on lists2.ID = lane.PlazaID" +
							"	left join msecohlanetype as lh on lh.LaneHardwareID = st.MTTFID" +
							"	left join Msecoh CFG on CFG.LaneConfigID = st.LaneconfigID" +
							"	left join Msecoh LD on LD.LaneConfigDtlID = st.LaneConfigDtlID" +
							"	left join mlanehwtype MTTF on MTTF.MTTTID = st.MTTFID" +
							"	left JOIN mlanehwtypemaster mtttl ON mtttl.ID = MTTF.MTTTID" +
							"	left join mlanehwtypemaster ms on ms.ID = MTTF.MTTFID" +
		                    "	left join plazastockissueqty pstc on pstc.FaultNumber=st.FaultNumber " +
							" where cast(st.DownTime as date) between cast(:fromDate AS date) AND cast(:toDate AS date) and MTTT.MTTTID in (1,3,6) order by MTTT.MTTTID ,st.DownTime desc";


					IQuery sqlQuery = session.CreateSQLQuery(sqls).SetResultTransformer(Transformers.AliasToBean<FaultShowHardwareDownTime>());
                    sqlQuery.SetParameter("lanePrefix", Convert.ToString(param.DefaultValue));
                    sqlQuery.SetParameter("laneId", l.LaneID);
                    sqlQuery.SetParameter("plazaId", l.PlazaID);
                    if (l.ProjectID <= 0)
                    {
                        sqlQuery.SetParameter("projectId", l.ProjectID);
                    }
                    // FromDate and Todate are bound as strings and cast to dates by the database.
                    sqlQuery.SetParameter("fromDate", FromDate);
                    sqlQuery.SetParameter("toDate", Todate);
                    IList<FaultShowHardwareDownTime> FaultShowHardwareDownTimeResult = sqlQuery.List<FaultShowHardwareDownTime>();
                    // TblId exposes the ID as text for the grid, and each row carries the same
                    // parameter value.
                    foreach (var item in FaultShowHardwareDownTimeResult)
                    {
                        item.TblId = Convert.ToString(item.ID);
                        item.UPTimeParameter = Convert.ToInt32(param.DefaultValue);
                    }
                    jStr = JsonConvert.SerializeObject(FaultShowHardwareDownTimeResult);
                    // Removes every occurrence of the upper-case text NULL anywhere in the
                    // serialized JSON.
                    jStr = jStr.Replace("NULL", "");
                }
                catch (Exception err)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Lane Hardware DownTime", HttpContext.Session.GetString(SessionKeyContainer.UserInfo), err.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }

            return jStr;
        }
        //Delete Method
        [HttpPost]
        public string Delete(long id)
        {
            using (ISession session = NHibernateHelper.OpenSession())
            {
                // Default success text; replaced by CommonMessage.DeleteSatus after the commit.
                string jStr = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";

                try
                {
                    LoginInfo l = HttpContext.Session.GetObjectFromJson<LoginInfo>(SessionKeyContainer.LoginInfo);
                    if (HelperController.HasRight(l, HelperController.RightType.PageWrite))
                    {
                        int UserID = Convert.ToInt32(l.UserID);

                        // Get returns null for an unknown id, so the next line throws and the
                        // caller receives the "No delete." alert.
                        var hdDownTime = session.Get<FaultHardwareDownTime>(id);
                        // The modifier fields are set on the loaded object just before it is
                        // deleted in the same session.
                        hdDownTime.ModifyBy = UserID;
                        hdDownTime.ModifyDate = DateTime.Now;

                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            session.Delete(hdDownTime);
                            transaction.Commit();
                            jStr = CommonMessage.DeleteSatus;
                        }
                        // Logged only on the path where the delete was committed.
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Delete, "Lane Hardware DownTime", HttpContext.Session.GetString(SessionKeyContainer.UserInfo), "", 1);

                    }
                    else
                    {
                        jStr = "[{\"status\": \"noright\"}]";
                    }
                }
                catch (Exception e)
                {

                    jStr = "[{\"status\": \"alert\", \"Message\":\"No delete. \"}]";
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.DeleteError, "Lane Hardware DownTime", HttpContext.Session.GetString(SessionKeyContainer.UserInfo), e.Message, 1);
                }
                finally
                {
                    session.Close();
                }
                return jStr;
            }
        }

		/// <summary>
		/// Reports whether plazahardwareopening has any row for the lane; an error is logged and
		/// answered with the same alert as a zero count, so a failure reads the same as a lane
		/// without rows.
		/// </summary>
		public string CheckHardwareOpening(int laneId)
		{

            using (ISession session = NHibernateHelper.OpenSession())
            {
                string jStr = string.Empty;
				int CountExist = 0;
				try
				{
					// The count query returns one row; the loop keeps its value, and CountExist
					// stays 0 if nothing comes back.
					var HardwareOpeningCount = (" select count(*) from plazahardwareopening where LaneID=:laneId");
					IList results = session.CreateSQLQuery(HardwareOpeningCount).SetParameter("laneId", laneId).List();
					foreach (var result in results)
					{
						CountExist = Convert.ToInt32(result);
					}

					if (CountExist > 0)
					{
						jStr = "[{\"status\": \"success\", \"Message\":\"Plaza Hardware Opening available for this Lane \"}]";
					}
					else
					{
						jStr = "[{\"status\": \"alert\", \"Message\":\"Plaza Hardware Opening not available for this Lane \"}]";
					}
				}
				catch (Exception err)
				{
					CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "CheckHardwareOpening()", HttpContext.Session.GetString(SessionKeyContainer.UserInfo), err.Message, 1);
					jStr = "[{\"status\": \"alert\", \"Message\":\"Plaza Hardware Opening not available for this Lane \"}]";
				}
				return jStr;
			}
		}


		/// <summary>
		/// Returns IsIssue "1" when plazastockissueqty holds any row with this fault number and "0"
		/// otherwise; errors are logged and also answered with "0". Fault numbers come from Create,
		/// which stores the generated ID as text.
		/// </summary>
		public string CheckIsIssue(string FaultNo)
		{

			using (ISession session = NHibernateHelper.OpenSession())
			{
				string jStr = string.Empty;
				int CountExist = 0;
				try
				{
					// The fault number is passed as a bound parameter, not joined into the SQL
					// text, and the count is read the same way as in CheckHardwareOpening.
					var IsIssueCount = (" select count(*) from plazastockissueqty where FaultNumber=:faultNo");
					IList results = session.CreateSQLQuery(IsIssueCount).SetParameter("faultNo", FaultNo).List();
					foreach (var result in results)
					{
						CountExist = Convert.ToInt32(result);
					}

					if (CountExist > 0)
					{
						jStr = "[{\"IsIssue\": \"1\"}]";
					}
					else
					{
						jStr = "[{\"IsIssue\": \"0\"}]";
					}
				}
				catch (Exception err)
				{
					CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "CheckIsIssue()", HttpContext.Session.GetString(SessionKeyContainer.UserInfo), err.Message, 1);
					jStr = "[{\"IsIssue\": \"0\"}]";
				}
				return jStr;
			}
		}

	}
}
