/*
 * Serves the fault schedule detail page, lists all schedule details as JSON, and saves them.
 * SaveUpdateData inserts one FaultSchudeuleDetail row per scheduled day when operationTypeId is 0;
 * otherwise it edits the single row whose ID matches. Either path runs in one transaction. Write
 * access is checked against the LoginInfo kept in the HTTP session, which also supplies the user
 * IDs stamped on rows, and the approval state of inserts comes from the ConfigDefaultState general
 * parameter.
 */
using FluentNHibernate.Mapping;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Transform;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.FaultMonitoring;
using RalleLor.TMS.Web.Controllers;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System;
using Microsoft.AspNetCore.Http;
using ISession = NHibernate.ISession;
using System.Linq;

namespace RalleLor.TMS.Web.Areas.FaultMonitoring.Controllers
{
    public class FaultScheduleDetailController : Controller
    {
        #region View
        /// <summary>
        /// OpenPage receives the session user and the request path, and the user object is written
        /// back to session afterwards.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo objUser = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            IActionResult i = new HelperController().OpenPage(View(), objUser, Request.Path.ToString());

            HttpContext.Session.SetObjectAsJson("LoginInfo", objUser);
            return i;
        }

        [HttpPost]
        public string GetList()
        {
            string data = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {

                    string sqlquery = RalleLor.TMS.CommonLibrary.FaultMonitoring.Query.GetAllSchedule;
                    // Rows are mapped onto FaultSchudeule by column alias; on any error only
                    // ex.Message is logged and an empty string is returned.
                    IQuery sql = session.CreateSQLQuery(sqlquery).SetResultTransformer(new AliasToBeanResultTransformer(typeof(RalleLor.TMS.CommonLibrary.FaultMonitoring.FaultSchudeule)));

                    IList<RalleLor.TMS.CommonLibrary.FaultMonitoring.FaultSchudeule> list = sql.List<RalleLor.TMS.CommonLibrary.FaultMonitoring.FaultSchudeule>();

                    var schedules = list.ToList();


                    data = JsonConvert.SerializeObject(schedules);
                }
                catch (Exception ex)
                {
                    RalleLor.TMS.CommonLibrary.CommonLibrary.WriteLog(RalleLor.TMS.CommonLibrary.CommonLibrary.LogType.Error, "Failed to get the Record of  Fault_Maintenance", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                }
                finally
                {
                    session.Close();
                }
            }

            return data;
        }

        /// <summary>
        /// Returns a status JSON string: noright without PageWrite, SaveMessage or UpdateMessage on
        /// success, the alert array on failure, and an empty string when an update finds no row.
        /// </summary>
        public string SaveUpdateData(FaultSchudeuleDetail objData, bool checkDupli, string ScheduleDay, int operationTypeId, int isNotify = 0)
        {
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
                return "[{\"status\": \"noright\"}]";


            string retValue = "";
            using (ISession sessOwner = NHibernateHelper.OpenSession())
            {
                StringBuilder sb = new StringBuilder();
                using (ITransaction transaction = sessOwner.BeginTransaction())
                {
                    try
                    {
                        LoginInfo objUser = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                        MGeneralParameters approvalParameter = sessOwner.Query<MGeneralParameters>().Where(x => x.ID.Equals((int)GeneralParameters.ConfigDefaultState)).FirstOrDefault();

                        int operatorid = Convert.ToInt32(objUser.UserID);
                        int MTTTID = objData.MTTTID;
                        int fmfncount = (sessOwner.Query<FaultSchudeuleDetail>().Where(x => x.MTTTID == objData.MTTTID).Count());
                        if (operationTypeId == 0)
                        {
                            // The element after the last comma is never read, so the list is
                            // expected to end with a comma: '5,10,15,' splits into four parts and
                            // inserts rows for days 5, 10 and 15, while '5' alone inserts nothing.
                            string[] actid = ScheduleDay.Split(',');
                            for (int i = 1; i <= actid.Length - 1; i++)
                            {
                                // Each inserted row takes the current maximum ID plus one, or 1
                                // for an empty table, and Merge copies the reused objData into a
                                // new persistent row with that ID.
                                int? activitymax = sessOwner.Query<FaultSchudeuleDetail>().Max(x => (int?)x.ID);
                                activitymax = activitymax == 0 ? 1 : Convert.ToInt32(activitymax) + 1;
                                objData.ID = (int)activitymax;
                                objData.Description = objData.Description;
                                objData.MTTTID = objData.MTTTID;
                                objData.ScheduleTypeID = objData.ScheduleTypeID;
                                objData.ScheduleDay = Convert.ToInt32(actid[i - 1]);
                                objData.AddedBy = operatorid;
                                objData.AddedDate = DateTime.Now;
                                // A ConfigDefaultState value of '1' leaves rows unapproved (0) and
                                // any other value marks them approved; only a value of 0 also
                                // stamps the approver and date. A missing parameter throws here
                                // and rolls back the insert.
                                objData.isApproved = Convert.ToInt32(approvalParameter.DefaultValue == "1" ? 0 : 1);
                                if (Convert.ToInt32(approvalParameter.DefaultValue) == 0)
                                {
                                    objData.ApprovedDate = System.DateTime.Now;
                                    objData.ApprovedBy = objUser.UserID;
                                }
                                sessOwner.Merge(objData);
                                retValue = CommonMessage.SaveMessage;
                            }
                        }
                        else
                        {
                            // The update path parses ScheduleDay as a single number and changes
                            // only description, MTTTID, schedule type, day and modify fields; an
                            // unknown ID changes nothing, yet the transaction still commits.
                            var fmGeneral = sessOwner.Query<FaultSchudeuleDetail>().Where(x => x.ID == objData.ID).FirstOrDefault();
                            if (fmGeneral != null)
                            {
                                fmGeneral.Description = objData.Description;
                                fmGeneral.MTTTID = objData.MTTTID;
                                fmGeneral.ScheduleTypeID = objData.ScheduleTypeID;
                                fmGeneral.ScheduleDay = Convert.ToInt32(ScheduleDay);
                                fmGeneral.ModifyDate = System.DateTime.Now;
                                fmGeneral.ModifyBy = operatorid;
                                sessOwner.Update(fmGeneral);
                                retValue = CommonMessage.UpdateMessage;
                            }
                        }

                        transaction.Commit();

                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Add, "Fault Schedule Detail", HttpContext.Session.GetString("UserInfo"), "", 1);
                        // After commit, one Add log entry is written for either path, and
                        // objData.ID is reset to 0.
                        objData.ID = 0;
                    }
                    catch (Exception ex)
                    {
                        // Rollback undoes every row merged so far in the insert loop; the error is
                        // logged with ex.Message only.
                        transaction.Rollback();
                        retValue = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                        CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Update, "Fault Schedule Detail", HttpContext.Session.GetString("UserInfo"), ex.Message, 1);
                    }
                    finally
                    {
                        sessOwner.Close();
                    }
                }
            }

            return retValue;
        }

    }

    #endregion
}
