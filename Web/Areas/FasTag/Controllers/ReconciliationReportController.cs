/*
 * Serves a reconciliation report page and a POST endpoint that returns reprocessed tag
 * transactions for the logged-in user's plaza as a JSON string. GetTransaction turns the requested
 * day range into start-of-day and end-of-day bounds and appends optional transaction, vehicle and
 * tag filters with matching named parameters. It maps the ReprocessFastagGrid rows onto
 * FastagReprocessedGet, the same type that carries the request's filters. Failures are logged and
 * reported to the caller as the literal string fail.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using NHibernate;
using NHibernate.Transform;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Linq;
namespace RalleLor.TMS.Web.Areas.FasTag.Controllers
{
    public class ReconciliationReportController : Controller
    {
        /// <summary>
        /// Opens the page through HelperController using the session login info, writes the login
        /// info back and logs an Info entry for the visit.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult actionResult = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Info, "Fastag Reconciliation Report", HttpContext.Session.GetString("UserInfo"));
            return actionResult;
        }

        /// <summary>
        /// Returns "fail" unless both the query and the serialization complete; an empty result set
        /// still yields "[]". The using has no braces and covers the whole try/catch/finally, so
        /// the session is disposed after the finally closes it.
        /// </summary>
        [HttpPost]
        public string GetTransaction(FastagReprocessedGet objData)
        {
            string txnsno = "fail";
            using (var session = NHibernateHelper.OpenSession())
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
                    string condition = "";
                    string query = CommandHelper.ReprocessFastagGrid;
                    // StartDate and EndDate are treated as day strings. Appending 00:00:00 and
                    // 23:59:59 makes the BETWEEN cover both whole days, and the combined strings
                    // are bound as text.
                    string batchedtime = objData.StartDate + " 00:00:00";
                    string EndDateD = objData.EndDate + " 23:59:59";
                    // PlazaID comes from the session login, not from the request, so results are
                    // limited to that plaza. If the session holds no LoginInfo, reading PlazaID
                    // throws and the method returns fail.
                    condition = "WHERE TransactionDateTime  between  :startDate AND :endDate AND ITRH.PlazaID=" + loginInfo.PlazaID.ToString() + " ";
                    // A Txnid or VehicleNo of "0" counts as empty and adds no filter. TagID is
                    // skipped only when it is null or empty.
                    if (objData.Txnid != "0" && !string.IsNullOrEmpty(objData.Txnid))
                    {
                        condition = condition + " AND FTU.Txnid = :txnid";
                    }
                    if (objData.VehicleNo != "0" && !string.IsNullOrEmpty(objData.VehicleNo))
                    {
                        condition = condition + " AND FTU.VDLPNumber = :vehicleNo";
                    }
                    if (objData.TagID != "" && !string.IsNullOrEmpty(objData.TagID))
                    {
                        condition = condition + " AND FTU.VehicleTagID = :tagId";
                    }
                    string SearchWhere;
                    SearchWhere = string.Format(" ORDER BY ReprocessTxnDateTime DESC ");

                    // Each SetParameter below is guarded by the same test as its clause above, so
                    // the bound names always match the placeholders in the text.
                    var sqlQuery = session.CreateSQLQuery(query + condition + SearchWhere);
                    sqlQuery.SetParameter("startDate", batchedtime);
                    sqlQuery.SetParameter("endDate", EndDateD);
                    if (objData.Txnid != "0" && !string.IsNullOrEmpty(objData.Txnid))
                    {
                        sqlQuery.SetParameter("txnid", objData.Txnid);
                    }
                    if (objData.VehicleNo != "0" && !string.IsNullOrEmpty(objData.VehicleNo))
                    {
                        sqlQuery.SetParameter("vehicleNo", objData.VehicleNo);
                    }
                    if (objData.TagID != "" && !string.IsNullOrEmpty(objData.TagID))
                    {
                        sqlQuery.SetParameter("tagId", objData.TagID);
                    }
                    // Columns are mapped by alias onto FastagReprocessedGet. Filter-only
                    // properties such as StartDate and EndDate stay null unless the query returns
                    // columns with those names.
                    var resultStatus = sqlQuery.SetResultTransformer(new AliasToBeanResultTransformer(typeof(FastagReprocessedGet)));
                    var getResult = resultStatus.List<FastagReprocessedGet>();
                    var intState = getResult.ToList();
                    txnsno = JsonConvert.SerializeObject(intState);
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Success, "Fastag Reconciliation Report Grid Data fetch successfully.", HttpContext.Session.GetString("UserInfo"));

                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Error, "Fastag Reconciliation Report", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace);
                }
                finally
                {
                    session.Close();
                }
            return txnsno;
        }

        /// <summary>
        /// Used both as the POST model that carries the filters and as the row type the transformer
        /// fills; all of its properties are virtual.
        /// </summary>
        public class FastagReprocessedGet
        {
            public virtual int ProjectID { get; set; }
            public virtual int PlazaID { get; set; }
            public virtual string FastagTransactionNumber { get; set; }
            public virtual string Txnid { get; set; }
            public virtual DateTime? TransactionDateTime { get; set; }
            public virtual string TxnDateTime { get; set; }
            public virtual string NewTrxnDateTime { get; set; }
            public virtual DateTime? ReprocessDateTime { get; set; }
            public virtual string ReprocessTxnDateTime { get; set; }
            public virtual string OldTagId { get; set; }
            public virtual string OldTId { get; set; }
            public virtual string NewTagId { get; set; }
            public virtual string NewTId { get; set; }
            public virtual string TMDTagVC { get; set; }
            public virtual string VDAVC { get; set; }
            public virtual string TagClass { get; set; }
            public virtual string AVCClass { get; set; }
            public virtual string LaneID { get; set; }
            public virtual string VehicleNo { get; set; }
            public virtual int PaymentMeansID { get; set; }
            public virtual string StartDate { get; set; }
            public virtual string EndDate { get; set; }
            public virtual string TagID { get; set; }
            public virtual string ReprocessType { get; set; }
        }
    }
}
