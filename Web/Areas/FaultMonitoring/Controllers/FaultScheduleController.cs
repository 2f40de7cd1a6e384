/*
 * Serves the fault-schedule page and three POST endpoints that return JSON strings to it. update
 * links lane incidents to a fault incident category, then inserts or refreshes FaultSchedule rows
 * inside one NHibernate transaction and answers with a status JSON array. getincidentdetails and
 * InfoPenalty only read data: each opens its own session, binds its named parameter through
 * BindPlaceholder, and returns an empty string when anything throws. The logged-in user is read
 * from the HTTP session as LoginInfo and supplies both the write-right check and the user IDs
 * stamped on saved rows.
 */
using FluentNHibernate.Mapping;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NHibernate;
using NHibernate.Transform;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.FaultMonitoring;
using RalleLor.TMS.CommonLibrary.FaultMonitoring.Models;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Security.Cryptography.Xml;
using static RalleLor.TMS.CommonLibrary.CommonLibrary;
using static System.Collections.Specialized.BitVector32;
using Microsoft.AspNetCore.Http;
using ISession = NHibernate.ISession;
using System.Linq;

namespace RalleLor.TMS.Web.Areas.FaultMonitoring.Controllers
{
    public class FaultScheduleController : Controller
    {
        #region View
        /// <summary>
        /// Loads the LoginInfo from session, lets HelperController.OpenPage decide the result for
        /// this path, and stores the same object back so the session copy matches its state after
        /// OpenPage.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo objUser = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

            IActionResult i = new HelperController().OpenPage(View(), objUser, Request.Path.ToString());



            HttpContext.Session.SetObjectAsJson("LoginInfo", objUser);
            return i;
        }
        #region Incident_report
        [HttpPost]
        public string update(string FIncidentID, string LIncidentID, int LIncidentcount, string JsonData)
        {
            // The right check runs before any parsing or database work, so a user without
            // PageWrite gets the noright array and nothing is changed.
            if (!HelperController.HasRight(HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo"), HelperController.RightType.PageWrite))
                return "[{\"status\": \"noright\"}]";
            int i;
            dynamic resarry = JsonConvert.DeserializeObject(LIncidentID);
            String returnvalue = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
            string sqlquery = string.Empty;
            List<FaultSchedule> categorylist = JsonConvert.DeserializeObject<List<FaultSchedule>>(JsonData.Replace("\"", ""));
            using (ISession session = NHibernateHelper.OpenSession())
            {

                LoginInfo objUser = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                int isApproved = Convert.ToInt32(objUser.IsApprovalRequired);
                int operatorId = Convert.ToInt32(objUser.UserID);
                using (ITransaction transaction = session.BeginTransaction())
                {
                    try
                    {
                        // Each of the first LIncidentcount IDs from the LIncidentID array is
                        // pointed at FIncidentID; a count larger than the array throws here,
                        // landing in the catch that rolls back the whole call.
                        for (int ii = 0; ii < LIncidentcount; ii++)
                        {
                            sqlquery = "UPDATE mlaneincidents SET FIncidentID = :fIncidentId WHERE LIncidentID = :lIncidentId";
                            session.CreateSQLQuery(sqlquery)
                                .SetParameter("fIncidentId", FIncidentID)
                                .SetParameter("lIncidentId", (object)resarry[ii].Value)
                                .ExecuteUpdate();
                        }


                        // General parameter 72 must exist: its DefaultValue is copied into
                        // TotalDLPPeriod of every newly inserted schedule, and a missing row
                        // throws and rolls back the incident updates above too.
                        List<MGeneralParameters> gp5List = (session.Query<MGeneralParameters>().Where(x => x.ID == 72).ToList());
                        string df = gp5List[0].DefaultValue;
                        for (i = 0; i < categorylist.Count; i++)
                        {
                            // An existing schedule is matched on the LIncidentID and MTTTID pair;
                            // when found, only Active, AlertDay and the modify fields are taken
                            // from the posted item.
                            List<FaultSchedule> Schedulelist = (session.Query<FaultSchedule>().Where(x => x.LIncidentID == categorylist[i].LIncidentID && x.MTTTID == categorylist[i].MTTTID).ToList());
                            if (Schedulelist.Count != 0)
                            {
                                Schedulelist[0].Active = categorylist[i].Active;
                                Schedulelist[0].AlertDay = categorylist[i].AlertDay;
                                Schedulelist[0].ModifyBy = objUser.UserID;
                                Schedulelist[0].ModifyDate = System.DateTime.Now;
                                session.SaveOrUpdate(Schedulelist[0]);
                            }
                            else
                            {

                                // A new faultId is the current maximum plus one; with an empty
                                // table the max is null, Convert.ToInt32 turns it into 0, so the
                                // first row gets 1, and a max of 41 gives 42.
                                int? faultId = session.Query<FaultSchedule>().Max(x => (int?)x.faultId);
                                faultId = faultId == 0 ? 1 : Convert.ToInt32(faultId) + 1;
                                categorylist[i].faultId = (int)faultId;
                                // isApproved copies the user's IsApprovalRequired flag, and the
                                // approver fields are stamped only when that flag is 1.
                                categorylist[i].isApproved = isApproved;
                                if (objUser.IsApprovalRequired == 1)
                                {
                                    categorylist[i].ApprovedBy = objUser.UserID;
                                    categorylist[i].ApprovedDate = System.DateTime.Now;
                                }

                                categorylist[i].AddedDate = System.DateTime.Now;
                                categorylist[i].ScheduleDateTime = System.DateTime.Now;
                                categorylist[i].AddedBy = operatorId;
                                categorylist[i].TotalDLPPeriod = df;
                                session.SaveOrUpdate(categorylist[i]);

                            }
                        }
                        // Commit happens once, after all incident links and schedule rows, so a
                        // failure anywhere leaves none of them applied.
                        transaction.Commit();
                        returnvalue = CommonMessage.SaveMessage;
                    }
                    catch (Exception ex)
                    {
                        // A failure returns the alert array instead of SaveMessage, and the full
                        // exception text is logged.
                        returnvalue = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                        transaction.Rollback();
                        RalleLor.TMS.CommonLibrary.CommonLibrary.WriteLog(RalleLor.TMS.CommonLibrary.CommonLibrary.LogType.Error, "Failed to Post the incident Detail savefaultdata() ", HttpContext.Session.GetString("UserInfo"), ex.ToString(), 1);
                    }
                }
            }

            return returnvalue;

        }

        [HttpPost]
        public string getincidentdetails(string incident)
        {
            string data = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    System.Data.DataTable table = new System.Data.DataTable();
                    // The query is formatted with ':incident' and then unquoted by
                    // BindPlaceholder, so the incident value is bound as a parameter rather than
                    // written into the SQL text.
                    IList value = session.CreateSQLQuery(BindPlaceholder(string.Format(RalleLor.TMS.CommonLibrary.FaultMonitoring.Query.GetincidentData2, ":incident"), "incident")).SetParameter("incident", incident).List();
                    IList faultname = session.CreateSQLQuery(RalleLor.TMS.CommonLibrary.FaultMonitoring.Query.FaultName2).List();
                    IList categoryheader = session.CreateSQLQuery("select FIncidentID, description, IsScheduleactivity from faultincidentcategory where FIncidentID = :incident ;").SetParameter("incident", incident).List();

                    // The reply is four JSON segments joined by '~' in fixed order: incident rows,
                    // the DefaultValue of general parameter 68, fault names, then the category
                    // header; a failing query or a missing parameter 68 returns an empty string.
                    List<MGeneralParameters> gp51List = (session.Query<MGeneralParameters>().Where(x => x.ID == 68).ToList());
                    string df1 = gp51List[0].DefaultValue;
                    data = JsonConvert.SerializeObject(value);
                    data = data + "~" + JsonConvert.SerializeObject(df1);
                    data = data + "~" + JsonConvert.SerializeObject(faultname);
                    data = data + "~" + JsonConvert.SerializeObject(categoryheader);

                }
                catch (Exception ex)
                {
                    RalleLor.TMS.CommonLibrary.CommonLibrary.WriteLog(RalleLor.TMS.CommonLibrary.CommonLibrary.LogType.Error, "Failed to get the incident Detail getincidentdetails()", HttpContext.Session.GetString("UserInfo"), ex.ToString(), 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return data;

        }

        [HttpPost]

        public string InfoPenalty(string fincidentid)
        {
            string data = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {

                    // The placeholder is appended followed by a quote and a semicolon;
                    // BindPlaceholder strips the quotes only when the FaultSchedule text ends in a
                    // single quote, turning ':fincidentid' into a bound parameter.
                    string sqlquery = BindPlaceholder(RalleLor.TMS.CommonLibrary.FaultMonitoring.Query.FaultSchedule + ":fincidentid';", "fincidentid");

                    // AliasToBeanResultTransformer fills ScheduleTypeDetails by matching column
                    // aliases to property names, so the query's aliases must match those
                    // properties.
                    IQuery sql = session.CreateSQLQuery(sqlquery).SetParameter("fincidentid", fincidentid).SetResultTransformer(new AliasToBeanResultTransformer(typeof(ScheduleTypeDetails)));

                    IList<ScheduleTypeDetails> list = sql.List<ScheduleTypeDetails>();
                    data = JsonConvert.SerializeObject(list);

                }
                catch (Exception ex)
                {
                    RalleLor.TMS.CommonLibrary.CommonLibrary.WriteLog(RalleLor.TMS.CommonLibrary.CommonLibrary.LogType.Error, "Failed to get the penalty Data of Fault Incident Category", HttpContext.Session.GetString("UserInfo"), ex.ToString(), 1);
                }
                finally
                {
                    session.Close();
                }
            }
            return data;

        }


        /// <summary>
        /// Removes single quotes that directly surround ':name', e.g. "where id = ':incident'"
        /// becomes "where id = :incident"; placeholders that are unquoted or quoted any other way
        /// are left unchanged.
        /// </summary>
        private static string BindPlaceholder(string sql, string name)
        {
            string placeholder = ":" + name;
            return sql.Replace("'" + placeholder + "'", placeholder);
        }

        /// <summary>
        /// Row shape for InfoPenalty results; its properties are set by column alias through
        /// AliasToBeanResultTransformer and then serialized to JSON.
        /// </summary>
        public class ScheduleTypeDetails
        {
            public virtual string ShortDescription { get; set; }
            public virtual string UserID { get; set; }
            public virtual DateTime AlertGeneratedDate { get; set; }
            public virtual DateTime ScheduleDate { get; set; }
            public virtual DateTime Addeddate { get; set; }
        }

        #endregion
        #endregion
    }
}
