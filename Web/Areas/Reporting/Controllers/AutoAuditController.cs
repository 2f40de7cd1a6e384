/*
 * Serves a reporting page listing transactions that were audited automatically at the login's
 * plaza and project. Index opens the view through HelperController and passes the plaza ID to it.
 * GetAutoAuditList runs a raw SQL query over an audit-date range, relabels each row and returns
 * the rows as JSON text. The query's column aliases must match the ShowAutoAuditTransactions
 * property names, since AliasToBean maps them by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.Web.Controllers;
using NHibernate;
using RalleLor.TMS.CommonLibrary;
using NHibernate.Transform;
using Microsoft.AspNetCore.Http;
using RalleLor.TMS.CommonLibrary.Validation;
using System.Runtime.Serialization.Formatters.Binary;
using RalleLor.TMS.CommonLibrary.Admin.Models;

using NHibernate.Linq;
using Newtonsoft.Json;
using NHibernate.Criterion;
using System.Web;
using System.Text;
using System.IO;

namespace RalleLor.TMS.Web.Areas.Reporting.Controllers
{
    public class AutoAuditController : Controller
    {
        #region Model
        /// <summary>
        /// Row shape for the list query; properties with no matching alias keep their defaults, and
        /// LaneTransactionNO and AuditMode are overwritten after the query.
        /// </summary>
        public class ShowAutoAuditTransactions
        {
            public virtual int ProjectID { get; set; }
            public virtual int PlazaID { get; set; }
            public virtual long LaneTransactionNumber { get; set; }
            public virtual string LaneTransactionNO { get; set; }
            public virtual long HTransactionNumber { get; set; }
            public virtual string FastagTransactionNumber { get; set; }
            public virtual string CardID { get; set; }
            public virtual string VehicleNumber { get; set; }
            public virtual string Lane { get; set; }
            public virtual DateTime? TDateTime { get; set; }
            public virtual string DateTime { get; set; }
            public virtual string ADateTime { get; set; }
            public virtual int LaneID { get; set; }
            public virtual int ShiftID { get; set; }
            public virtual string ShiftsType { get; set; }
            public virtual string ClassName { get; set; }
            public virtual string AVCClassName { get; set; }
            public virtual string AuditClass { get; set; }            
            public virtual string TagClass { get; set; }
            public virtual string PaymentMeans { get; set; }
            public virtual String TCUserID { get; set; }
            public virtual String AuditUser { get; set; }
            public virtual int TcClassID { get; set; }
            public virtual int AVCClassID { get; set; }
            public virtual decimal TotalPaidAmount { get; set; }
            public virtual long OperationShiftNumber { get; set; }
            public int PaymentMeansID { get; set; }
            public int IsAudited { get; set; }
            public string AuditMode { get; set; }
            public int IsFakeViolation { get; set; }
            public int PMethodID { get;  set; }
            public virtual DateTime? AuditDateTime { get; set; }
            public virtual int LaneDirectionID { get; set; }
        }
        #endregion
        public IActionResult Index()
        {
            // loginfo may be null, which the null-conditional read below tolerates.
            LoginInfo loginfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult result = new HelperController().OpenPage(View(), loginfo, Request.Path.ToString());

            HttpContext.Session.SetObjectAsJson("LoginInfo", loginfo);

            ViewData["PlazaID"] = loginfo?.PlazaID;
            return result;
        }
        [HttpPost]
        public string GetAutoAuditList(TransactionSearch jsonData)
        {
            // A null login makes the PlazaID read in the where clause throw inside the try, so
            // Result is left empty.
            LoginInfo objLogin = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // Stays an empty string, not JSON, when the query or serialization throws.
            string Result = "";
            using NHibernate.ISession session = NHibernateHelper.OpenSession();
            {
                try
                {
                    string query2;
                    string actualQuery = SQLQueries.ShowAutoAuditTransactions;
                    string whereclause = "";
                    string dateSearch = "";
                    // Both sides are cast to date, so the range covers whole days inclusively: a
                    // StartDate and EndDate on the same day match every audit time on that day,
                    // whatever the hour.
                    dateSearch = " cast(AuditDateTime as date) BETWEEN cast(:startDate as date)  AND cast(:endDate as date)";
                       // 'A' selects auto-mode audits; the plaza and project IDs come from the
                       // login and are concatenated into the SQL, while the dates are bound as
                       // parameters.
                       whereclause = " Where  "+ dateSearch + " and AuditMode='A' and IsAudited=1 and AuditDateTime is not null and PlazaID=" + objLogin.PlazaID.ToString() + " and ProjectID=" + objLogin.ProjectID.ToString() + " ";
                       // Newest audit first; the where clause ends with a space, which keeps this
                       // ORDER BY separate from the last condition.
                       string order = "order by ADateTime desc";
                       query2 = actualQuery + whereclause + order ;
                    var auditQuery = session.CreateSQLQuery(query2)
                        .SetParameter("startDate", jsonData.StartDate)
                        .SetParameter("endDate", jsonData.EndDate)
                        .SetResultTransformer(Transformers.AliasToBean<ShowAutoAuditTransactions>());
                    IList<ShowAutoAuditTransactions> auditRows = auditQuery.List<ShowAutoAuditTransactions>();

                    List<ShowAutoAuditTransactions> list = auditRows.ToList().Skip(0).ToList();
                    // LaneTransactionNO is a text copy of the long number, so JSON clients read it
                    // without double rounding, and the stored mode code is replaced with a display
                    // label.
                    foreach (var rec in list)
                    {
                        rec.LaneTransactionNO = Convert.ToString(rec.LaneTransactionNumber);
                        rec.AuditMode = "Auto Audit";

                    }
                    Result = Newtonsoft.Json.JsonConvert.SerializeObject(list);

                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Failed to Get Grid Data of Review Transactions", HttpContext.Session.GetString("UserInfo"), (ex.Message + ex.InnerException + ex.StackTrace));
                }
                finally
                {
                    session.Close();
                }
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Info, "Review Transaction Grid Data fetch successfully.", HttpContext.Session.GetString("UserInfo"), "");

                return Result;
            }
        }
    }
}
