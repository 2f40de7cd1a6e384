/*
 * Serves a review screen for audited lane and static-weighbridge (SWB) transactions. Index renders
 * the page. GetReviewGridList turns a search object into native SQL filters and returns matching
 * audited rows as JSON. GetReviewSITrxnData returns one transaction with its class list and linked
 * in/out record. RevertAuditTrxn runs a chosen set of update statements inside one database
 * transaction. The image and video actions build URLs or local paths from the plaza row and
 * general parameters, in the mode chosen by Config.IsImageFromFtp. The two static parameter fields
 * are written by GetReviewGridList and read by RevertAuditTrxn across all requests. Each action
 * catches and logs its errors and then returns an empty string.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using NHibernate.Criterion;
using NHibernate.Transform;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary.Helper;
using RalleLor.TMS.CommonLibrary.Validation;
using RalleLor.TMS.Web.Controllers;
using NHibernate;
using ISession = NHibernate.ISession;

namespace RalleLor.TMS.Web.Areas.Validation.Controllers
{
    /// <summary>
    /// MVC controller whose actions return JSON strings rather than action results, except Index.
    /// Every data action opens its own NHibernate session, closes it in a finally block and returns
    /// an empty string when anything throws. The catch blocks log the failure but never signal it
    /// to the client in another way.
    /// </summary>
    public class SIReviewController : Controller
    {
        /// <summary>
        /// Static, so one value is shared by every request and user. GetReviewGridList overwrites
        /// it with general parameter 83 on each call, and RevertAuditTrxn reads its DefaultValue.
        /// Until the grid has been loaded at least once in the process, it is only a
        /// default-constructed object. It becomes null if parameter 83 does not exist.
        /// </summary>
        public static MGeneralParameters lstGenParamSOLRIVIOManual = new MGeneralParameters();
        /// <summary>
        /// Static and shared in the same way. It holds general parameter 99, refreshed by
        /// GetReviewGridList. A DefaultValue of "1" switches the non-SWB grid to the merge-event
        /// variant of the base query.
        /// </summary>
        public static MGeneralParameters lstGenParamAutoBindVehNo = new MGeneralParameters();

        /// <summary>
        /// Builds the view through HelperController.OpenPage before checking the session, so the
        /// same page result is returned whether or not a login is present. Only a logged-in user
        /// gets the ViewBag values.
        /// </summary>
        public IActionResult Index()
        {
            var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult ViewR = new HelperController().OpenPage(View(), loginInfo, this.Request.Path.ToString());
            if (loginInfo != null)
            {
                ViewBag.generalParameters = loginInfo.GeneralParamList;
                using (ISession session = NHibernateHelper.OpenSession())
                {
                    // Reads the Active flag of lane configuration detail row 48, limited to an
                    // active row. The view receives 0 when no active row exists and the stored
                    // value otherwise, so the page always gets a value it can test.
                    var ownershipAllow = session.CreateSQLQuery(string.Format(@"select Active from mlaneconfigurationdtl where LaneConfigDtlID=48 and Active=1 limit 1"));
                    IList OwnershipResult = ownershipAllow.List();
                    ViewBag.mlaneconfigurationdtl = OwnershipResult.Count == 0 ? (object)0 : OwnershipResult[0];
                }
            }
            // Stores the session login object back under the same "LoginInfo" key it was read
            // from, after the ViewBag is filled.
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            return ViewR;
        }

        /// <summary>
        /// Returns a JSON array of ShowLaneTransactions, or an empty string on any failure. isSwb
        /// equal to 1 selects the weighbridge query, which honours only dates, plaza, project and
        /// lanes. DateType "AuditDate" filters and sorts on audit time; any other value uses
        /// transaction time. isRealTime is compared as the text "true".
        /// </summary>
        [HttpPost]
        public string GetReviewGridList(TransactionSearch jsonData, string isRealTime,string DateType,int isSwb)
        {
            var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            string JsonResponse = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Both static parameters are reloaded here on every grid call, which is what
                    // RevertAuditTrxn later depends on. If parameter 99 is missing, FirstOrDefault
                    // yields null. The non-SWB branch then throws when it reads DefaultValue, and
                    // the caller gets an empty string.
                    lstGenParamSOLRIVIOManual = session.Query<MGeneralParameters>().Where(x => x.ID == 83).FirstOrDefault();
                    lstGenParamAutoBindVehNo = session.Query<MGeneralParameters>().Where(x => x.ID == 99).FirstOrDefault();
                    // Called before any query. GetReviewSITrxnData later reads
                    // OSITransactionListController.lstActiveMsi, which this controller never
                    // assigns itself.
                    OSITransactionListController.GetMSI();

                    var obj = jsonData;
                    if (isSwb == 1)//for SWB Data
                    {
                        // The weighbridge base query is written against the alias vw and the lane
                        // alias lst. Because the WHERE and ORDER BY text is appended directly, the
                        // base query must end where a WHERE clause can follow.
                        string queryForBeNegative = SQLExpression.QuerySWBTransactionDetails.GetQuery();
                        string whereClause = "";
                        string filterDateClause = "";

                        // Four date predicates come from two switches. With isRealTime "true",
                        // both sides are cast to datetime, so only the exact time window matches.
                        // Otherwise both sides are cast to date, so a start and end on the same
                        // calendar day match every row of that whole day, and both ends are
                        // inclusive through BETWEEN.
                        if (DateType == "AuditDate")
                        {
                            if (isRealTime == "true")
                            {
                                filterDateClause = " cast(vw.AuditDateTime as datetime) BETWEEN cast(:startDate as datetime)  AND cast(:endDate as datetime)";
                            }
                            else
                            {
                                filterDateClause = " cast(vw.AuditDateTime as date) BETWEEN cast(:startDate as date)  AND cast(:endDate as date)";
                            }
                        }
                        else
                        {
                            if (isRealTime == "true")
                            {
                                filterDateClause = " cast(vw.TDateTime as datetime) BETWEEN cast(:startDate as datetime)  AND cast(:endDate as datetime)";
                            }
                            else
                            {
                                filterDateClause = " cast(vw.TDateTime as date) BETWEEN cast(:startDate as date)  AND cast(:endDate as date)";
                            }
                        }

                        // Always limits rows to audited transactions: a null IsAudited counts as
                        // 0, and AuditDateTime must be present. It also limits rows to the bound
                        // plaza and to the session's ProjectID, which is written into the text. A
                        // missing session login makes this line throw, and the caller receives an
                        // empty string.
                        whereClause = @" Where  " + filterDateClause + " and IFNULL(vw.IsAudited,0)=1  and vw.AuditDateTime is not null and vw.PlazaID=:plazaID and vw.ProjectID=" + loginInfo.ProjectID + " ";
                        // A LaneID of "0" means all lanes. Any other value is a comma list that
                        // SplitFilterValues turns into a bound IN list. This condition must match
                        // the one used when binding, so that every :name in the SQL receives a
                        // value.
                        if (jsonData.LaneID != "0")
                        {
                            whereClause = whereClause + " And lst.SWBLeneID in(:laneIDs)";
                        }
                        var orderby = "";

                        // Results are sorted newest first, on ADateTime for audit-date searches
                        // and on DateTime otherwise. These are columns the base query must expose
                        // alongside the ones used in the filter.
                        if (DateType == "AuditDate")
                        {
                            orderby = string.Format(@" order by vw.ADateTime desc");
                        }
                        else
                        {
                            orderby = string.Format(@" order by vw.DateTime desc");
                        }

                        // AliasToBeanResultTransformer fills ShowLaneTransactions by matching each
                        // column alias to a property name. Every selected alias therefore needs a
                        // settable property with a compatible type, or listing the results fails.
                        IQuery QueryT = session.CreateSQLQuery(queryForBeNegative + whereClause + orderby).SetResultTransformer(new AliasToBeanResultTransformer(typeof(ShowLaneTransactions)));
                        QueryT.SetParameter("startDate", jsonData.StartDate);
                        QueryT.SetParameter("endDate", jsonData.EndDate);
                        QueryT.SetParameter("plazaID", jsonData.PlazaID);
                        if (jsonData.LaneID != "0")
                        {
                            QueryT.SetParameterList("laneIDs", SplitFilterValues(jsonData.LaneID));
                        }
                        IList<ShowLaneTransactions> Tran = QueryT.List<ShowLaneTransactions>();
                        List<ShowLaneTransactions> LaneTransactionList = Tran.ToList();
                        // Copies the numeric transaction numbers into their string-typed
                        // counterparts before serialization, so the JSON carries both forms for
                        // each row.
                        foreach (var Li in LaneTransactionList)
                        {
                            Li.LaneTransactionNO = Convert.ToString(Li.LaneTransactionNumber);
                            Li.AVCTrxnNo = Convert.ToString(Li.AVCTransactionNumber);
                        }
                        JsonResponse = JsonConvert.SerializeObject(LaneTransactionList);
                    }
                    else
                    {
                        // Non-SWB path: the base query is chosen by general parameter 99, and its
                        // columns are referenced without an alias.
                        String queryForBeNegative;

                        if(lstGenParamAutoBindVehNo.DefaultValue == "1")
                            queryForBeNegative = SQLExpression.QueryForBENegativeData.GetQueryForMergeEvent();
                        else
                            queryForBeNegative = SQLExpression.QueryForBENegativeData.GetQuery();

                        string whereClause = "";
                        string filterDateClause = "";

                        if (DateType == "AuditDate")
                        {
                            if (isRealTime == "true")
                            {
                                filterDateClause = " cast(AuditDateTime as datetime) BETWEEN cast(:startDate as datetime)  AND cast(:endDate as datetime)";
                            }
                            else
                            {
                                filterDateClause = " cast(AuditDateTime as date) BETWEEN cast(:startDate as date)  AND cast(:endDate as date)";
                            }
                        }
                        else
                        {
                            if (isRealTime == "true")
                            {
                                filterDateClause = " cast(TDateTime as datetime) BETWEEN cast(:startDate as datetime)  AND cast(:endDate as datetime)";
                            }
                            else
                            {
                                filterDateClause = " cast(TDateTime as date) BETWEEN cast(:startDate as date)  AND cast(:endDate as date)";
                            }
                        }

                        // Same audited, plaza and project restriction as the weighbridge branch,
                        // but on unaliased columns. Each optional filter below is appended with
                        // AND, so all chosen filters must hold together.
                        whereClause = @" Where  " + filterDateClause + " and IFNULL(IsAudited,0)=1  and AuditDateTime is not null and PlazaID=:plazaID and ProjectID=" + loginInfo.ProjectID + " ";
                        if (jsonData.LaneID != "0")
                        {
                            whereClause = whereClause + " And LaneID IN (:laneIDs)";
                        }
                        if (jsonData.ShiftID != "0")
                        {
                            whereClause = whereClause + " And ShiftID IN (:shiftIDs)";
                        }
                        // A zero HTransactionNumber means no filter. Otherwise the number is
                        // written into the SQL as an exact match; because it is a number, the text
                        // needs no quoting.
                        if (jsonData.HTransactionNumber != 0)
                        {
                            whereClause = whereClause + " And HTransactionNumber =" + jsonData.HTransactionNumber.ToString();
                        }
                        if (jsonData.SubClassID != "0")
                        {
                            whereClause = whereClause + " And AuditSubClassID  in (:subClassIDs)";
                        }
                        // AVCSubClassID uses the quoted sentinel "'99'" to select rows with no AVC
                        // subclass, where a null counts as 0. Any other value except "0" becomes a
                        // bound list. The binding step repeats both exclusions so that
                        // :avcSubClassIDs is bound only when it appears in the SQL.
                        if (jsonData.AVCSubClassID != "0")
                        {
                            if (jsonData.AVCSubClassID == "'99'")
                            {
                                whereClause += " And IfNull(AVCSubClassID,0) = 0";
                            }
                            else
                                whereClause = whereClause + " And AVCSubClassID in(:avcSubClassIDs)";
                        }
                        // TCUserID is skipped when it is null, empty or "0". Unlike LaneID, a null
                        // here does not reach SplitFilterValues.
                        if (!string.IsNullOrEmpty(jsonData.TCUserID) && jsonData.TCUserID != "0")
                        {
                            whereClause = whereClause + " And TCUserID in (:tcUserIDs)";
                        }
                        if (!string.IsNullOrEmpty(jsonData.VehicleNumber))
                        {
                            whereClause = whereClause + " And VehicleNumber =:vehicleNumber";
                        }
                        if (jsonData.Simulation != 0)
                        {
                            whereClause = whereClause + " And Simulation =" + jsonData.Simulation.ToString();
                        }
                        // For PaymentMeansID, the "all" value is the quoted "'0'", not "0" as in
                        // the other list filters, and null is also skipped. "'14'" is excluded
                        // here because it takes the separate fake-violation path below instead of
                        // the bound list.
                        if (jsonData.PaymentMeansID != "'0'" && jsonData.PaymentMeansID != null && jsonData.PaymentMeansID != "'14'")
                        {
                            whereClause = whereClause + " And PaymentMeansID in (:paymentMeansIDs)";
                        }
                        // Any Discrepancy value other than "0", "-Select-" or null keeps only rows
                        // whose audited subclass differs from the AVC subclass. The selected text
                        // itself is never used.
                        if (jsonData.Discrepancy != "0" && jsonData.Discrepancy != "-Select-" && jsonData.Discrepancy != null)
                        {
                            whereClause = whereClause + " AND  AuditSubClassID <> AVCSubClassID ";
                        }
                        // The "'14'" payment selection is written into the SQL as it stands,
                        // quotes included, and also requires IsFakeViolation=1.
                        if (jsonData.PaymentMeansID == "'14'")
                        {
                            whereClause = whereClause + " And IsFakeViolation=1 and PaymentMeansID in (" + jsonData.PaymentMeansID + ")";
                        }

                        // A nonzero IsFakeViolation repeats the audited conditions, which are
                        // already in the base WHERE, and adds an equality on the given value.
                        if (jsonData.IsFakeViolation != 0)
                        {
                            whereClause = whereClause + " and IsAudited=1 and AuditDateTime is not null And IsFakeViolation =" + jsonData.IsFakeViolation.ToString() + "";
                        }
                        if (jsonData.IsOverloaded != 0)
                        {
                            whereClause = whereClause + " And IsOverloaded =" + jsonData.IsOverloaded.ToString() + "";
                        }
                        if (jsonData.IslanewimCancel != 0)
                        {
                            whereClause = whereClause + " And IsLaneWIMCancel =" + jsonData.IslanewimCancel.ToString() + "";
                        }
                        if (jsonData.Isauditcancel != 0)
                        {
                            whereClause = whereClause + " And IsAuditCancel =" + jsonData.Isauditcancel.ToString() + "";
                        }
                        // IsFastag adds PaymentMeansID 10 with AND. If a payment-means list is
                        // also chosen, a row must satisfy both, so only code 10 can survive when
                        // it is in that list; otherwise nothing matches.
                        if (jsonData.IsFastag != 0)
                        {
                            whereClause += " And PaymentMeansID in(10)";
                        }

                        // PMethodID has two quoted sentinels that map to TagStatus instead of
                        // PMethodID: "'15'" becomes TagStatus 1 and "'16'" becomes TagStatus 3.
                        // Any other value except "0" becomes the bound :pMethodIDs list. The
                        // binding step excludes the same three values.
                        if (jsonData.PMethodID != "0")
                        {
                            if (jsonData.PMethodID == "'15'")
                            {
                                whereClause += " And TagStatus = 1";
                            }
                            else if (jsonData.PMethodID == "'16'")
                            {
                                whereClause += " And TagStatus = 3";
                            }
                            else
                            {
                                whereClause = whereClause + " And PMethodID in(:pMethodIDs)";
                            }
                        }
                        if (jsonData.LaneDirectionID != "0")
                        {
                            whereClause = whereClause + " And LaneDirectionID in(:laneDirectionIDs)";
                        }
                        if (!string.IsNullOrEmpty(jsonData.FastagTransactionNumber))
                        {
                            whereClause = whereClause + " And FastagTransactionNumber =:fastagTransactionNumber";
                        }
                        if (!string.IsNullOrEmpty(jsonData.CardID))
                        {
                            whereClause = whereClause + " And CardID =:cardID";
                        }
                        // Manual selection requires payment code 10 and ATTRIBUTE_1 equal to 1 or
                        // 2. It combines with AND with any IsFastag or payment filters above.
                        if (jsonData.IsManualFastag != 0)
                        {
                            whereClause += " And PaymentMeansID = 10 AND ATTRIBUTE_1 in (1,2)";
                        }
                        // 7 is the "no filter" value here, so 0 adds "IsHandheld =0". 4 and 5 both
                        // filter IsHandheld 4 and split on payment code 10. For example, 5 appends
                        // " AND IsHandheld =4 AND PaymentMeansID=10", while 4 uses "!=" instead.
                        // Any other value is matched directly.
                        if (jsonData.IsHandHelded != 7)
                        {
                            if (jsonData.IsHandHelded == 4)
                            {
                                whereClause = whereClause + " AND IsHandheld =" + 4.ToString() + " AND PaymentMeansID!=" + 10.ToString();
                            }
                            else if (jsonData.IsHandHelded == 5)
                            {
                                whereClause = whereClause + " AND IsHandheld =" + 4.ToString() + " AND PaymentMeansID=" + 10.ToString();
                            }
                            else
                            {
                                whereClause = whereClause + " AND IsHandheld =" + jsonData.IsHandHelded.ToString();
                            }
                        }
                        // CTxnNo filters LaneTransactionNumber, not a column named after it. Zero
                        // disables it.
                        if (jsonData.CTxnNo != 0)
                        {
                            whereClause = whereClause + " And LaneTransactionNumber =" + jsonData.CTxnNo.ToString();
                        }
                        // Compares the processed plate, falling back to the raw plate, with the
                        // audited plate, also falling back to the raw plate. With no audited
                        // plate, a row matches only when a processed plate exists and differs from
                        // the raw one. With no processed plate, it matches when the audited plate
                        // differs from the raw one.
                        if (jsonData.PlateNoDiscrepancy != 0)
                        {
                            whereClause = whereClause + " And IFNULL(LicensePlateNumberProcess,LicensePlateNumber) <>IFNULL(AuditLicensePlateNumber,LicensePlateNumber)";
                        }
                        // AnnualPass only switches the filter on; the row must have ATTRIBUTE_13
                        // equal to 7, whatever nonzero value is sent.
                        if(jsonData.AnnualPass != 0)
                        {
                            whereClause = whereClause + " And ATTRIBUTE_13 = 7";
                        }
                        var orderby = "";

                        if (DateType == "AuditDate")
                        {
                            orderby = string.Format(@" order by ADateTime desc");
                        }
                        else
                        {
                            orderby = string.Format(@" order by DateTime desc");
                        }

                        // Parameters are bound with the same conditions that added them to the
                        // WHERE text. NHibernate needs a value for every named parameter that
                        // appears in the SQL, so the two sets of conditions must stay in step.
                        IQuery QueryT = session.CreateSQLQuery(queryForBeNegative + whereClause + orderby).SetResultTransformer(new AliasToBeanResultTransformer(typeof(ShowLaneTransactions)));
                        QueryT.SetParameter("startDate", jsonData.StartDate);
                        QueryT.SetParameter("endDate", jsonData.EndDate);
                        QueryT.SetParameter("plazaID", jsonData.PlazaID);
                        if (jsonData.LaneID != "0")
                        {
                            QueryT.SetParameterList("laneIDs", SplitFilterValues(jsonData.LaneID));
                        }
                        if (jsonData.ShiftID != "0")
                        {
                            QueryT.SetParameterList("shiftIDs", SplitFilterValues(jsonData.ShiftID));
                        }
                        if (jsonData.SubClassID != "0")
                        {
                            QueryT.SetParameterList("subClassIDs", SplitFilterValues(jsonData.SubClassID));
                        }
                        if (jsonData.AVCSubClassID != "0" && jsonData.AVCSubClassID != "'99'")
                        {
                            QueryT.SetParameterList("avcSubClassIDs", SplitFilterValues(jsonData.AVCSubClassID));
                        }
                        if (!string.IsNullOrEmpty(jsonData.TCUserID) && jsonData.TCUserID != "0")
                        {
                            QueryT.SetParameterList("tcUserIDs", SplitFilterValues(jsonData.TCUserID));
                        }
                        if (jsonData.PaymentMeansID != "'0'" && jsonData.PaymentMeansID != null && jsonData.PaymentMeansID != "'14'")
                        {
                            QueryT.SetParameterList("paymentMeansIDs", SplitFilterValues(jsonData.PaymentMeansID));
                        }
                        if (jsonData.PMethodID != "0" && jsonData.PMethodID != "'15'" && jsonData.PMethodID != "'16'")
                        {
                            QueryT.SetParameterList("pMethodIDs", SplitFilterValues(jsonData.PMethodID));
                        }
                        if (jsonData.LaneDirectionID != "0")
                        {
                            QueryT.SetParameterList("laneDirectionIDs", SplitFilterValues(jsonData.LaneDirectionID));
                        }
                        if (!string.IsNullOrEmpty(jsonData.VehicleNumber))
                        {
                            QueryT.SetParameter("vehicleNumber", jsonData.VehicleNumber);
                        }
                        if (!string.IsNullOrEmpty(jsonData.FastagTransactionNumber))
                        {
                            QueryT.SetParameter("fastagTransactionNumber", jsonData.FastagTransactionNumber);
                        }
                        if (!string.IsNullOrEmpty(jsonData.CardID))
                        {
                            QueryT.SetParameter("cardID", jsonData.CardID);
                        }
                        IList<ShowLaneTransactions> Tran = QueryT.List<ShowLaneTransactions>();
                        List<ShowLaneTransactions> LaneTransactionList = Tran.ToList();
                        foreach (var Li in LaneTransactionList)
                        {
                            Li.LaneTransactionNO = Convert.ToString(Li.LaneTransactionNumber);
                            Li.AVCTrxnNo = Convert.ToString(Li.AVCTransactionNumber);
                        }
                        JsonResponse = JsonConvert.SerializeObject(LaneTransactionList);
                    }

                    // Logged only after serialization succeeds. An empty result set still logs
                    // success and returns "[]".
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Success, "Review Transaction Grid Data fetch successfully.", HttpContext.Session.GetString("UserInfo"));
                }
                catch (Exception ex)
                {
                    // On failure JsonResponse stays "", so the client receives an empty body
                    // instead of JSON and has to treat that as an error.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Exception, "Failed to Get Grid Data of Review Transactions", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace);
                }
                finally
                {
                    // Close runs before the using block disposes the session, so the connection is
                    // released even when an exception was logged.
                    session.Close();
                }
            }

            return JsonResponse;
        }

        /// <summary>
        /// jsondata is a single-quoted pseudo-JSON string, not parsed as JSON. After "{'" and "}"
        /// are removed, the first comma segment supplies the transaction number and the second the
        /// plaza ID, each taken as the text after its first "':'" separator. Keys are ignored, so
        /// field order decides the meaning, and a value that contains a comma shifts the segments.
        /// </summary>
        [HttpPost]
        public string GetReviewSITrxnData(string jsondata)
        {
            string JsonResponse = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    var json = JsonConvert.SerializeObject(jsondata);
                    var HTNumber = jsondata.Replace("{'", "").Replace("}", "").Split(",")[0].Split("':'")[1];
                    var PID = jsondata.Replace("{'", "").Replace("}", "").Split(",")[1].Split("':'")[1];
                    string whereQuery = "";
                    string query = SQLExpression.SIReviewSQL.GetQueryForSI();
                    whereQuery = " where vw.HTransactionNumber=:hTNumber and vw.PlazaID=:plazaID  ";
                    string getclasses = SQLExpression.QueryForSIAudit.GetAllClasses();
                    // Loads every FastagBank name. Only the first one is put on the result,
                    // whatever the transaction is, and an empty bank table makes that indexing
                    // throw.
                    var FastagNameList = session.Query<FastagBank>().Select(c => c.BankName.ToString()).ToList();
                    // Uses SIAuditController's ShowDataforSIAudit as the row type, so the SQL
                    // aliases must match that class's properties.
                    IQuery QueryT = session.CreateSQLQuery(query + whereQuery).SetResultTransformer(new AliasToBeanResultTransformer(typeof(Areas.Validation.Controllers.SIAuditController.ShowDataforSIAudit)));
                    QueryT.SetParameter("hTNumber", HTNumber);
                    QueryT.SetParameter("plazaID", PID);
                    // FirstOrDefault yields null when no transaction matches. Only the class-list
                    // assignment is guarded. The following lines read ShowData directly, so a
                    // missing transaction ends in the catch block and an empty response.
                    Areas.Validation.Controllers.SIAuditController.ShowDataforSIAudit ShowData = QueryT.List<Areas.Validation.Controllers.SIAuditController.ShowDataforSIAudit>().FirstOrDefault();

                    // The class list is queried on every call and attached to the transaction, so
                    // the client gets the choices together with the row.
                    IQuery Query = session.CreateSQLQuery(getclasses).SetResultTransformer(new AliasToBeanResultTransformer(typeof(ClassDetails)));
                    IList<ClassDetails> CL = Query.List<ClassDetails>();
                    if (ShowData != null)
                    {
                        ShowData.ClassList = CL;
                    }
                    ShowData.SWBTransactionNo = Convert.ToString(ShowData.SWBTransactionNumber);
                    ShowData.FastagBankName = FastagNameList[0];
                    ShowData.AVCTrxnNo = Convert.ToString(ShowData.AVCTransactionNumber);

                    // MSI IDs 2, 4 and 5 select the outlet-transaction query, and any other ID
                    // selects the in-detail query. Both search on ATTRIBUTE_1 and fill the same
                    // InOutVehicleDetails property. lstActiveMsi must already be set, or reading
                    // MSIID throws.
                    if (OSITransactionListController.lstActiveMsi.MSIID.Equals(2) || OSITransactionListController.lstActiveMsi.MSIID.Equals(4) || OSITransactionListController.lstActiveMsi.MSIID.Equals(5))
                    {
                        // ":attribute1" is appended as the value of the base query's final
                        // condition, so that query must end in a comparison. string.Format gets no
                        // arguments, so any brace in the query text throws a FormatException.
                        var queryOutdata = string.Format(SQLExpression.QueryForOutletTrxnDetails.GetQuery() +
                                             ":attribute1 ");

                        IQuery QueryOut = session.CreateSQLQuery(queryOutdata).SetResultTransformer(new AliasToBeanResultTransformer(typeof(Areas.Validation.Controllers.SIAuditController.GetOtherPlazaTrxnDtl)));
                        // Convert.ToString turns a null ATTRIBUTE_1 into an empty string, so the
                        // parameter is always bound as text.
                        QueryOut.SetParameter("attribute1", Convert.ToString(ShowData.ATTRIBUTE_1) ?? string.Empty);
                        Areas.Validation.Controllers.SIAuditController.GetOtherPlazaTrxnDtl InVeh = QueryOut.List<Areas.Validation.Controllers.SIAuditController.GetOtherPlazaTrxnDtl>().FirstOrDefault();
                        // When no linked record is found, InOutVehicleDetails keeps its default
                        // value, and the JSON still returns the main transaction.
                        if (InVeh != null)
                        {
                            ShowData.InOutVehicleDetails = InVeh;
                        }
                    }
                    else
                    {

                        var queryInData = string.Format(SQLExpression.QueryForInDetailRefCode.QueryForInDetails() +
                                         ":attribute1 ");

                        IQuery QueryIn = session.CreateSQLQuery(queryInData).SetResultTransformer(new AliasToBeanResultTransformer(typeof(Areas.Validation.Controllers.SIAuditController.GetOtherPlazaTrxnDtl)));
                        QueryIn.SetParameter("attribute1", Convert.ToString(ShowData.ATTRIBUTE_1) ?? string.Empty);
                        Areas.Validation.Controllers.SIAuditController.GetOtherPlazaTrxnDtl InVeh = QueryIn.List<Areas.Validation.Controllers.SIAuditController.GetOtherPlazaTrxnDtl>().FirstOrDefault();
                        if (InVeh != null)
                        {
                            ShowData.InOutVehicleDetails = InVeh;
                        }
                    }
                    // The serialized object includes the attached class list, the first bank name,
                    // string copies of the SWB and AVC numbers, and any linked record.
                    JsonResponse = JsonConvert.SerializeObject(ShowData);
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Success, "Review Audit Transaction Details Data fetch successfully where HTransactionNumber=" + HTNumber + ".", HttpContext.Session.GetString("UserInfo"));

                }
                catch (Exception ex)
                {
                    // Errors are logged together with the exception message, inner exception and
                    // stack trace, and the response stays an empty string.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Success, "Failed to get Transaction Details of Review Transactions Data", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace);
                }
                finally
                {
                    session.Close();
                }
            }
            return JsonResponse;



        }

        /// <summary>
        /// Reverts audit results for one lane transaction. jsondata carries the keys, jstring the
        /// full detail text, and revertTrxn the mode. Mode 0 runs every step, 2 skips the audit
        /// subclass update, and 3 runs only that update. Any other value updates nothing in those
        /// steps and returns an alert. The result is a one-element JSON array with a status and a
        /// message, or "" on error.
        /// </summary>
        [HttpPost]
        public string RevertAuditTrxn(ShowLaneTransactions jsondata, string jstring,int revertTrxn)
        {
            // Serializing a string produces a quoted, escaped JSON string literal. For example,
            // {"a":1} becomes "{\"a\":1}" with the outer quotes. This literal is both written into
            // the getdata template and bound as :Detail.
            var json = JsonConvert.SerializeObject(jstring);
            // Deserialization runs before the try block. Malformed jstring therefore throws out of
            // the action instead of being logged and turned into an empty response.
            ShowDataforValidate trndtl = JsonConvert.DeserializeObject<ShowDataforValidate>(jstring);
            // Server local time with milliseconds, already wrapped in single quotes, so the
            // template can place it directly as an SQL string literal.
            var lastUpdateDateTime = "'" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "'";
            var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            string JResponse = "";
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Both key clauses write the numbers and the session ProjectID directly into
                    // the text. They are identical, so lane-process and audit updates always
                    // target the same transaction row.
                    string whereClause = @" where HTransactionNumber=" + jsondata.HTransactionNumber + " and LaneTransactionNumber=" + jsondata.LaneTransactionNumber + "  and ProjectID=" + loginInfo.ProjectID + " and PlazaID=" + jsondata.PlazaID + "";

                    string SubClassUpdateLP = SQLExpression.UpdateQuery.UpdateQueryForHTransactionLaneProcessTime();
                    string whereClauseLaneProcess = @" where HTransactionNumber=" + jsondata.HTransactionNumber + " and LaneTransactionNumber="+jsondata.LaneTransactionNumber+"  and ProjectID=" + loginInfo.ProjectID + " and PlazaID=" + jsondata.PlazaID + "";

                    // Each template uses positional placeholders. For the first two, {0}, {1} and
                    // {2} are the HTransactionNumber, the LaneTransactionNumber and the PlazaID,
                    // in that order.
                    string updQueryFastagLane = string.Format(SQLExpression.UpdateQuery.UpdateFastagLane(), jsondata.HTransactionNumber, jsondata.LaneTransactionNumber, jsondata.PlazaID);
                    string updQuery = string.Format(SQLExpression.UpdateQuery.UpdateQueryForTransactionStart(), jsondata.HTransactionNumber, jsondata.LaneTransactionNumber, jsondata.PlazaID);
                    // The argument order matters: {0} project, {1} the transaction's plaza, {2}
                    // lane transaction number, {3} the JSON literal, {4} user, {5} quoted
                    // timestamp, {6} the session user's plaza.
                    string getdata = string.Format(SQLExpression.UpdateQuery.UpdateIntoLaneTransaction(), loginInfo.ProjectID, jsondata.PlazaID, jsondata.LaneTransactionNumber, json, loginInfo.UserID, lastUpdateDateTime, loginInfo.PlazaID);

                    // All statements share one NHibernate transaction. Commit is reached only when
                    // no statement throws; leaving the using block without Commit rolls the work
                    // back.
                    using (ITransaction transaction = session.BeginTransaction())
                    {
                        // The first template runs as a query, not as an update. Only its first row
                        // is examined, and a row with a positive HTransactionNumber selects the
                        // first branch.
                        IQuery Query = session.CreateSQLQuery(updQueryFastagLane).SetResultTransformer(new AliasToBeanResultTransformer(typeof(LaneTransactionAudit)));
                        LaneTransactionAudit LTA = Query.List<LaneTransactionAudit>().FirstOrDefault();
                        int flag = 0;
                        // The two branches differ only in this: when that row exists, modes 0 and
                        // 2 also run updQuery before the lane-process steps. Mode 3 behaves the
                        // same either way.
                        if (LTA != null && Convert.ToInt64(LTA.HTransactionNumber) > 0)
                        {
                            if (revertTrxn == 0)
                            {
                                int Result = session.CreateSQLQuery(updQuery).ExecuteUpdate();
                                int ResultLaneProcess = session.CreateSQLQuery(SubClassUpdateLP + whereClauseLaneProcess).ExecuteUpdate();
                                // getdata already embeds json through {3}, and it also binds
                                // :Detail. The template is expected to contain that named
                                // parameter, or SetParameter throws.
                                int ResultLaneProcessNullData = session.CreateSQLQuery(getdata).SetParameter("Detail", json).ExecuteUpdate();
                                int ReplateSubClass = session.CreateSQLQuery(SQLExpression.UpdateQuery.UpdateAuditSubClassInAudit() + whereClause).ExecuteUpdate();
                                flag = 1;
                            }
                            else if (revertTrxn == 2)
                            {
                                int Result = session.CreateSQLQuery(updQuery).ExecuteUpdate();
                                int ResultLaneProcess = session.CreateSQLQuery(SubClassUpdateLP + whereClauseLaneProcess).ExecuteUpdate();
                                int ResultLaneProcessNullData = session.CreateSQLQuery(getdata).SetParameter("Detail", json).ExecuteUpdate();
                                flag=1;
                            }
                            else if (revertTrxn == 3)
                            {
                                int ReplateSubClass = session.CreateSQLQuery(SQLExpression.UpdateQuery.UpdateAuditSubClassInAudit() + whereClause).ExecuteUpdate();
                                flag = 1;
                            }
                        }
                        else
                        {
                            if (revertTrxn == 0)
                            {
                                int ResultLaneProcess = session.CreateSQLQuery(SubClassUpdateLP + whereClauseLaneProcess).ExecuteUpdate();
                                int ResultLaneProcessNullData = session.CreateSQLQuery(getdata).SetParameter("Detail", json).ExecuteUpdate();
                                int ReplateSubClass = session.CreateSQLQuery(SQLExpression.UpdateQuery.UpdateAuditSubClassInAudit() + whereClause).ExecuteUpdate();
                                flag = 1;
                            }
                            else if (revertTrxn == 2)
                            {
                                int ResultLaneProcess = session.CreateSQLQuery(SubClassUpdateLP + whereClauseLaneProcess).ExecuteUpdate();
                                int ResultLaneProcessNullData = session.CreateSQLQuery(getdata).SetParameter("Detail", json).ExecuteUpdate();
                                flag = 1;
                            }
                            else if (revertTrxn == 3)
                            {
                                int ReplateSubClass = session.CreateSQLQuery(SQLExpression.UpdateQuery.UpdateAuditSubClassInAudit() + whereClause).ExecuteUpdate();
                                flag = 1;
                            }
                        }
                        // Reads the static parameter 83 last loaded by GetReviewGridList,
                        // whichever user's request loaded it. When its value is "1",
                        // IsAuditorAccepted is reset to null for every process-time row with this
                        // HTransactionNumber, with no lane, plaza or project condition. This
                        // happens even when the mode matched nothing.
                        if(lstGenParamSOLRIVIOManual.DefaultValue == "1")
                        {
                            var queryForUpdateLPTime = string.Format(@"UPDATE lanetransactionsprocesstime 
                                  SET IsAuditorAccepted = null WHERE HTransactionNumber =" + jsondata.HTransactionNumber.ToString());
                            int UpdateInLPTime = session.CreateSQLQuery(queryForUpdateLPTime).ExecuteUpdate();
                        }
                        // flag is set only by modes 0, 2 and 3. Any other mode returns the alert
                        // message, yet still commits whatever the parameter-83 step changed.
                        if (flag == 1)
                        {
                            JResponse = "[{\"status\": \"success\", \"Message\":\"Revert Transaction Successfully.\"}]";
                            CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Success, "Revert Transaction Successfully Where LaneTransactionNumber=" + jsondata.LaneTransactionNumber.ToString() + ".", HttpContext.Session.GetString("UserInfo"));
                        }
                        else
                        {
                            JResponse = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
                        }
                        transaction.Commit();

                    }

                }
                catch (Exception ex)
                {
                    // On failure nothing is committed, and the empty JResponse gives the client no
                    // status object.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Success, "Failed to Revert Transactions Where HTransactionNumber=" + jsondata.HTransactionNumber.ToString() + " and LaneTransactionNumber=" +jsondata.LaneTransactionNumber.ToString() + ".", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace);
                }
                finally
                {
                    session.Close();
                }
            }
            return JResponse;
        }

        /// <summary>
        /// Returns a JSON-serialized path or URL for one transaction's image, not the image itself.
        /// LTNumber "0" skips everything and returns "". Mode "1" builds an HTTP URL, mode "2" a
        /// rooted local path, and any other mode leaves the prefix empty. The returned value is
        /// prefix, then transaction number, then the first entry of general parameter 81.
        /// </summary>
        [HttpPost]
        public string GetReviewTransactionImage(string LTNumber, string LaneName, string shiftName, string imgDate, int PlazaId)
        {
            List<string> lstimgFilePath = new List<string>();

            string img = "";
            string svrIpAdd = "";
            string psName = "";
            string projName = "";
            string lName = "";

            var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // One query shape recurs through the image actions: PlazaIP, PlazaPath and
                    // PlazaShortName are aliased to GetPlazaPath's properties. The plaza ID is a
                    // numeric argument placed in the text. When no plaza row exists, PlazaPath[0]
                    // throws and the action returns "".
                    var getPlazaPath = string.Format(@"select PlazaIP as ServerIPAddress,PlazaPath as ProjectShortName,PlazaShortName from mplaza where PlazaID =" + PlazaId);
                    if (LTNumber != "0")
                    {
                        IQuery Query = session.CreateSQLQuery(getPlazaPath).SetResultTransformer(new AliasToBeanResultTransformer(typeof(GetPlazaPath)));
                        IList<GetPlazaPath> PlazaPath = Query.List<GetPlazaPath>();

                        // Single-character lane names are padded with one zero, so "3" becomes
                        // "03". This gives folder names such as Lane03.
                        if (LaneName.Length == 1)
                            LaneName = "0" + LaneName;

                        // Session general parameter 26 is split on commas into a user name and a
                        // password. A missing parameter, or a value without a comma, throws here
                        // even though this mode builds only a URL.
                        var drive = loginInfo.GeneralParamList.Where(t => t.ID == 26).FirstOrDefault().DefaultValue.Split(',');
                        var FtpURLDef = session.Query<MGeneralParameters>().Where(x => x.ID == 40).FirstOrDefault();
                        var LocalFilePathDef = session.Query<MGeneralParameters>().Where(x => x.ID == 81).FirstOrDefault();
                        string UserName = drive[0];
                        string Password = drive[1];
                        svrIpAdd = PlazaPath[0].ServerIPAddress;
                        projName = PlazaPath[0].ProjectShortName;
                        psName = PlazaPath[0].PlazaShortName;

                        string date = imgDate;
                        string strTransactionNo = LTNumber;
                        string FTPFilePath = string.Empty;

                        string[] files = null;
                        int Found = 0;
                        List<string> ftpFileList = new List<string>();

                        if (CommonLibrary.Helper.Config.IsImageFromFtp == "1")
                        {
                            FTPFilePath = string.Format(@"http://{6}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Image/", svrIpAdd.Trim(), projName.Trim(), psName.Trim(), date.Trim(), LaneName.Trim(), shiftName.Trim(), FtpURLDef.DefaultValue);
                        }
                        else if (CommonLibrary.Helper.Config.IsImageFromFtp == "2")
                        {
                            FTPFilePath = string.Format(@"/{0}/{1}/Snap/{2}/Lane{3}/Shift({4})/Image/", projName, psName, date, LaneName, shiftName);
                            string FolderPath = FTPFilePath;
                            string[] filterPattern = new string[] { "jpg", "jpeg", "png", "gif", "tiff", "bmp", "svg" };
                            // Scans the rooted folder for common image extensions and keeps the
                            // names that contain the transaction number. The returned value below
                            // is still built from the folder path.
                            files = GetFilesFrom(FolderPath, filterPattern, false);
                            ftpFileList.AddRange(files.ToList().FindAll(x => x.Contains(strTransactionNo)));
                        }

                        // The first comma entry of general parameter 81 is the file-name suffix
                        // for this kind of image. Other image actions take entries 1 and 2, so the
                        // parameter must hold at least three entries.
                        img = JsonConvert.SerializeObject(FTPFilePath + strTransactionNo + LocalFilePathDef.DefaultValue.Split(",")[0]);

                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Success, "Failed to get Transactions Image of Transactions No " + LTNumber, HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace);
                }
                finally
                {
                    session.Close();
                }
            }

            return img;
        }

        /// <summary>
        /// Locates the axle image set for a transaction in the Video folder. Mode "1" lists an FTP
        /// folder and returns Base64 images. Mode "2" scans a local folder and returns paths. Mode
        /// "3" lists an HTTP location and returns URLs. Files are assumed to be named number_1,
        /// number_2 and so on, with one shared extension.
        /// </summary>
        [HttpPost]
        public string GetReviewImageAndVideo(string LTNumber, string LaneName, string shiftName, string imgDate, int PlazaId)
        {
            string img = "";
            string svrIpAdd = "";
            string psName = "";
            string projName = "";
            string lName = "";
            var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var getPlazaPath = string.Format(@"select PlazaIP as ServerIPAddress,PlazaPath as ProjectShortName,PlazaShortName from mplaza where PlazaID =" + PlazaId);
                    List<string> lstimgFilePath = new List<string>();
                    IQuery Query = session.CreateSQLQuery(getPlazaPath).SetResultTransformer(new AliasToBeanResultTransformer(typeof(GetPlazaPath)));
                    IList<GetPlazaPath> PlazaPath = Query.List<GetPlazaPath>();

                    if (LaneName.Length == 1)
                        LaneName = "0" + LaneName;

                    var drive = loginInfo.GeneralParamList.Where(t => t.ID == 26).FirstOrDefault().DefaultValue.Split(',');
                    var drive1 = loginInfo.GeneralParamList.Where(t => t.ID == 26).FirstOrDefault().DefaultValue.Split(',');
                    var FtpURLDef = session.Query<MGeneralParameters>().Where(x => x.ID == 40).FirstOrDefault();
                    string UserName = drive[0];
                    string Password = drive[1];
                    svrIpAdd = PlazaPath[0].ServerIPAddress;
                    projName = PlazaPath[0].ProjectShortName;
                    psName = PlazaPath[0].PlazaShortName;

                    string strTransactionNo = LTNumber;
                    string FTPFilePath = string.Empty;
                    string[] files = null;
                    string date = imgDate;

                    List<string> ftpFileList = new List<string>();

                    if (CommonLibrary.Helper.Config.IsImageFromFtp == "1")
                    {
                        // The FTP URL uses the plaza IP as host, unlike the HTTP modes, which use
                        // general parameter 40. Listing uses the parameter-26 credentials, and the
                        // filter keeps names containing the transaction number while dropping .mp4
                        // videos.
                        FTPFilePath = string.Format(@"ftp://{0}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Video/", svrIpAdd.Trim(), projName.Trim(), psName.Trim(), date.Trim(), LaneName.Trim(), shiftName.Trim());
                        string fol = FTPFilePath;
                        lstimgFilePath = GetFtpDirectoryContents(FTPFilePath, UserName, Password);
                        ftpFileList.AddRange(lstimgFilePath.FindAll(x => x.Contains(strTransactionNo) && !x.EndsWith(".mp4")));
                    }
                    else if (CommonLibrary.Helper.Config.IsImageFromFtp == "2")
                    {
                        FTPFilePath = string.Format(@"/{0}/{1}/Snap/{2}/Lane{3}/Shift({4})/Video/", projName.Trim(), psName.Trim(), date.Trim(), LaneName.Trim(), shiftName.Trim());
                        string FolderPath = FTPFilePath;
                        string[] filterPattern = new string[] { "jpg", "jpeg", "png", "gif", "tiff", "bmp", "svg" };
                        files = GetFilesFrom(FolderPath, filterPattern, false);
                        ftpFileList.AddRange(files.ToList().FindAll(x => x.Contains(strTransactionNo)));
                    }
                    else if (CommonLibrary.Helper.Config.IsImageFromFtp == "3")
                    {
                        // Here the plaza IP is the host and general parameter 40 becomes the first
                        // path segment, as in GetVideoFile mode "2".
                        FTPFilePath = string.Format(@"http://{0}/{6}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Video/", svrIpAdd.Trim(), projName.Trim(), psName.Trim(), date.Trim(), LaneName.Trim(), shiftName.Trim(), FtpURLDef.DefaultValue);
                        string fol = FTPFilePath;
                        lstimgFilePath = GetFtpDirectoryContents(FTPFilePath, UserName, Password);
                        ftpFileList.AddRange(lstimgFilePath.FindAll(x => x.Contains(strTransactionNo)));
                    }
                    // The extension defaults to .png. It changes only when the first matching name
                    // yields ".png" or ".jpg", taken as the text between the first and second
                    // dots. For example, "T_1.jpg" gives ".jpg", while "a.b.png" gives ".b" and
                    // keeps .png.
                    string imageType = ".png";
                    if (CommonLibrary.Helper.Config.IsImageFromFtp == "1")
                    {
                        if (ftpFileList.Count > 0)
                        {
                            var data = "." + ftpFileList[0].Split(".")[1];
                            if (data == ".png")
                                imageType = data;
                            else if (data == ".jpg")
                                imageType = data;
                        }
                        else
                        {
                            // With no matching FTP file, the placeholder image is read relative to
                            // the process working directory and returned as one Base64 string.
                            var data = ImageToBase64("wwwroot/Img/no-image.png");
                            img = JsonConvert.SerializeObject(data);
                        }
                        FTPFilePath = FTPFilePath + strTransactionNo;

                        // Create a new WebClient instance.
                        WebClient myWebClient = new WebClient();

                        string base64Image = "";
                        if (ftpFileList.Count > 0)
                        {
                            // k runs from 1 to the number of matches. Three matches with ".jpg"
                            // fetch T_1.jpg, T_2.jpg and T_3.jpg over FTP, and each file is added
                            // as Base64 before the list is serialized again.
                            for (int k = 1; k <= ftpFileList.Count; k++)
                            {
                                if ("." + ftpFileList[0].Split(".")[1] == ".mp4")
                                {
                                    var data = ImageToBase64("wwwroot/Img/no-image.png");
                                    img = JsonConvert.SerializeObject(data);
                                }
                                else
                                {
                                    byte[] bytes = GetImgByte(FTPFilePath + "_" + k + imageType, UserName, Password);
                                    // Decoding checks that the download is a readable image. Bytes
                                    // that GDI+ cannot read throw, and the action logs and returns
                                    // whatever img held before.
                                    var bitmap = ByteToImage(bytes);
                                    base64Image = Convert.ToBase64String(bytes);
                                    lstimgFilePath.Add(base64Image);
                                    img = JsonConvert.SerializeObject(lstimgFilePath);
                                }
                            }
                        }
                    }
                    else if (CommonLibrary.Helper.Config.IsImageFromFtp == "2")
                    {
                        if (ftpFileList.Count > 0)
                        {
                            var data = "." + ftpFileList[0].Split(".")[1];
                            if (data == ".png")
                                imageType = data;
                            else if (data == ".jpg")
                                imageType = data;
                        }
                        FTPFilePath = FTPFilePath + strTransactionNo;

                        // Create a new WebClient instance.
                        WebClient myWebClient = new WebClient();

                        string imageUrl = "";
                        if (ftpFileList.Count > 0)
                        {
                            // Mode "2" returns numbered local paths built the same way. With no
                            // matches it returns a single unnumbered path with the default
                            // extension.
                            for (int k = 1; k <= ftpFileList.Count; k++)
                            {
                                imageUrl = FTPFilePath + "_" + k + imageType;
                                lstimgFilePath.Add(imageUrl);
                            }
                            img = JsonConvert.SerializeObject(lstimgFilePath);
                        }
                        else
                        {
                            imageUrl = FTPFilePath + imageType;
                            img = JsonConvert.SerializeObject(imageUrl);
                        }
                    }
                    if (CommonLibrary.Helper.Config.IsImageFromFtp == "3")
                    {
                        if (ftpFileList.Count > 0)
                        {
                            var data = "." + ftpFileList[0].Split(".")[1];
                            if (data == ".png")
                                imageType = data;
                            else if (data == ".jpg")
                                imageType = data;
                        }
                        FTPFilePath = FTPFilePath + strTransactionNo;

                        string imageUrl = "";
                        // Mode "3" returns numbered URLs. With no matches img stays "", so the
                        // client receives an empty string rather than a placeholder.
                        if (ftpFileList.Count > 0)
                        {
                            for (int k = 1; k <= ftpFileList.Count; k++)
                            {
                                imageUrl = FTPFilePath + "_" + k + imageType;
                                lstimgFilePath.Add(imageUrl);
                            }
                            img = JsonConvert.SerializeObject(lstimgFilePath);
                        }
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Success, "Failed to get Axle image/video of Transactions No " + LTNumber, HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace);
                }
                finally
                {
                    session.Close();
                }
            }
            return img;
        }

        /// <summary>
        /// Returns a JSON-serialized URL of "&lt;LTNumber&gt;.mp4" in the lane's Video folder. Mode
        /// "1" uses general parameter 40 as host. Mode "2" uses the plaza IP as host with parameter
        /// 40 as the first segment. Any other mode serializes an empty string, giving the
        /// two-character text "\"\"".
        /// </summary>
        [HttpPost]
        public string GetVideoFile(string LTNumber, string LaneName, string shiftName, string VideoDate, int PlazaId)
        {
            string img = "";
            string svrIpAdd = "";
            string psName = "";
            string projName = "";
            string lName = "";
            var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var getPlazaPath = string.Format(@"select PlazaIP as ServerIPAddress,PlazaPath as ProjectShortName,PlazaShortName from mplaza where PlazaID =" + PlazaId);
                    List<string> lstimgFilePath = new List<string>();
                    IQuery Query = session.CreateSQLQuery(getPlazaPath).SetResultTransformer(new AliasToBeanResultTransformer(typeof(GetPlazaPath)));
                    IList<GetPlazaPath> PlazaPath = Query.List<GetPlazaPath>();

                    if (LaneName.Length == 1)
                        LaneName = "0" + LaneName;

                    var FtpURLDef = session.Query<MGeneralParameters>().Where(x => x.ID == 40).FirstOrDefault();
                    svrIpAdd = PlazaPath[0].ServerIPAddress;
                    projName = PlazaPath[0].ProjectShortName;
                    psName = PlazaPath[0].PlazaShortName;

                    string strTransactionNo = LTNumber;
                    string FTPFilePath = string.Empty;

                    if (CommonLibrary.Helper.Config.IsImageFromFtp == "1")
                    {
                        FTPFilePath = string.Format(@"http://{7}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Video/{6}.mp4", svrIpAdd.Trim(), projName.Trim(), psName.Trim(), VideoDate.Trim(), LaneName.Trim(), shiftName.Trim(), LTNumber, FtpURLDef.DefaultValue);
                        string FolderPath = FTPFilePath;
                    }
                    else if (CommonLibrary.Helper.Config.IsImageFromFtp == "2")
                    {
                        FTPFilePath = string.Format(@"http://{0}/{7}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Video/{6}.mp4", svrIpAdd.Trim(), projName.Trim(), psName.Trim(), VideoDate.Trim(), LaneName.Trim(), shiftName.Trim(), LTNumber, FtpURLDef.DefaultValue);
                        string FolderPath = FTPFilePath;
                    }


                    img = JsonConvert.SerializeObject(FTPFilePath);
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Success, "Failed to get video of Transactions No " + LTNumber, HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace);
                }
                finally
                {
                    session.Close();
                }
            }
            return img;
        }

        /// <summary>
        /// Returns a JSON-serialized profiler image URL, built only in mode "1". In other modes
        /// only the number and suffix are returned. The suffix is the third comma entry of general
        /// parameter 81, so fewer than three entries throw. LaneName is used unpadded here, unlike
        /// the snapshot actions.
        /// </summary>
        [HttpPost]
        public string GetProfilerImage(string AVCTXNumber, string LaneName, string shiftName, string imgDate, int PlazaId)
        {
            List<string> lstimgFilePath = new List<string>();

            string img = "";
            string svrIpAdd = "";
            string psName = "";
            string projName = "";
            string lName = "";

            var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var getPlazaPath = string.Format(@"select PlazaIP as ServerIPAddress,PlazaPath as ProjectShortName,PlazaShortName from mplaza where PlazaID =" + PlazaId);
                    if (AVCTXNumber != "0")
                    {
                        IQuery Query = session.CreateSQLQuery(getPlazaPath).SetResultTransformer(new AliasToBeanResultTransformer(typeof(GetPlazaPath)));
                        IList<GetPlazaPath> PlazaPath = Query.List<GetPlazaPath>();
                        var FtpURLDef = session.Query<MGeneralParameters>().Where(x => x.ID == 40).FirstOrDefault();
                        var LocalFilePathDef = session.Query<MGeneralParameters>().Where(x => x.ID == 81).FirstOrDefault();
                        svrIpAdd = PlazaPath[0].ServerIPAddress;
                        projName = PlazaPath[0].ProjectShortName;
                        psName = PlazaPath[0].PlazaShortName;

                        // Reverses the three dash-separated parts of imgDate and joins them
                        // without separators, so a dd-mm-yyyy value becomes yyyymmdd. A value with
                        // fewer than three parts throws.
                        string date = imgDate.Split("-")[2] + imgDate.Split("-")[1] + imgDate.Split("-")[0];
                        string strTransactionNo = AVCTXNumber;
                        string FTPImagePath = string.Empty;

                        List<string> ftpFileList = new List<string>();

                        if (CommonLibrary.Helper.Config.IsImageFromFtp == "1")
                        {
                            FTPImagePath = string.Format(@"http://{5}/{1}/{2}/Profiler/{3}/{4}/", svrIpAdd.Trim(), projName.Trim(), psName.Trim(), date.Trim(), LaneName.Trim(), FtpURLDef.DefaultValue);
                        }
                        img = JsonConvert.SerializeObject(FTPImagePath + strTransactionNo + LocalFilePathDef.DefaultValue.Split(",")[2]);
                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Success, "Failed to get Profiler Image of Transactions No " + AVCTXNumber, HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace);
                }
                finally
                {
                    session.Close();
                }
            }

            return img;
        }

        /// <summary>
        /// Derives the date, shift and lane from the transaction number itself, so no lane, shift
        /// or date parameters are needed. It then builds the same snapshot URL or path as
        /// GetReviewTransactionImage, with the first parameter-81 suffix.
        /// </summary>
        [HttpPost]
        public string GetReviewSWBTrxnImage(string LTNumber, int PlazaId)
        {
            List<string> lstimgFilePath = new List<string>();

            string img = "";
            string svrIpAdd = "";
            string psName = "";
            string projName = "";
            string lName = "";

            var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var getPlazaPath = string.Format(@"select PlazaIP as ServerIPAddress,PlazaPath as ProjectShortName,PlazaShortName from mplaza where PlazaID =" + PlazaId);
                    if (LTNumber != "0")
                    {
                        IQuery Query = session.CreateSQLQuery(getPlazaPath).SetResultTransformer(new AliasToBeanResultTransformer(typeof(GetPlazaPath)));
                        IList<GetPlazaPath> PlazaPath = Query.List<GetPlazaPath>();

                        var drive = loginInfo.GeneralParamList.Where(t => t.ID == 26).FirstOrDefault().DefaultValue.Split(',');
                        var FtpURLDef = session.Query<MGeneralParameters>().Where(x => x.ID == 40).FirstOrDefault();
                        var LocalFilePathDef = session.Query<MGeneralParameters>().Where(x => x.ID == 81).FirstOrDefault();
                        string UserName = drive[0];
                        string Password = drive[1];
                        svrIpAdd = PlazaPath[0].ServerIPAddress;
                        projName = PlazaPath[0].ProjectShortName;
                        psName = PlazaPath[0].PlazaShortName;

                        var date = "";
                        var lane = "";
                        var shift = "";
                        // For an 18-character number, the lane is characters 2–3, the shift
                        // character 4, and the date "20" + characters 9–10 + "-" + 7–8 + "-" +
                        // 5–6. Any other length shifts every offset by one. Such numbers need at
                        // least 12 characters, or Substring throws.
                        if (LTNumber.Length == 18)
                        {
                            date = "20" + LTNumber.Substring(9, 2) + "-" + LTNumber.Substring(7, 2) + "-" + LTNumber.Substring(5, 2);
                            shift = LTNumber.Substring(4, 1);
                            lane = LTNumber.Substring(2, 2);
                        }
                        else
                        {
                            date = "20" + LTNumber.Substring(10, 2) + "-" + LTNumber.Substring(8, 2) + "-" + LTNumber.Substring(6, 2);
                            shift = LTNumber.Substring(5, 1);
                            lane = LTNumber.Substring(3, 2);
                        }
                        string strTransactionNo = LTNumber;

                        string FTPFilePath = string.Empty;

                        string[] files = null;
                        List<string> ftpFileList = new List<string>();

                        if (CommonLibrary.Helper.Config.IsImageFromFtp == "1")
                        {
                            FTPFilePath = string.Format(@"http://{6}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Image/", svrIpAdd.Trim(), projName.Trim(), psName.Trim(), date.Trim(), lane.Trim(), shift.Trim(), FtpURLDef.DefaultValue);
                        }
                        else if (CommonLibrary.Helper.Config.IsImageFromFtp == "2")
                        {
                            FTPFilePath = string.Format(@"/{0}/{1}/Snap/{2}/Lane{3}/Shift({4})/Image/", projName, psName, date, lane, shift);
                            string FolderPath = FTPFilePath;
                            string[] filterPattern = new string[] { "jpg", "jpeg", "png", "gif", "tiff", "bmp", "svg" };
                            files = GetFilesFrom(FolderPath, filterPattern, false);
                            ftpFileList.AddRange(files.ToList().FindAll(x => x.Contains(strTransactionNo)));
                        }

                        img = JsonConvert.SerializeObject(FTPFilePath + strTransactionNo + LocalFilePathDef.DefaultValue.Split(",")[0]);

                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Success, "Failed to get SWB image of Transactions No " + LTNumber, HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace);
                }
                finally
                {
                    session.Close();
                }
            }

            return img;
        }

        /// <summary>
        /// Same path derivation as GetReviewSWBTrxnImage, but the file name gets "R" after the
        /// transaction number and uses the second parameter-81 entry as suffix.
        /// </summary>
        [HttpPost]
        public string GetSWBTrxnRearImage(string LTNumber, int PlazaId)
        {
            List<string> lstimgFilePath = new List<string>();

            string img = "";
            string svrIpAdd = "";
            string psName = "";
            string projName = "";
            string lName = "";

            var loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    var getPlazaPath = string.Format(@"select PlazaIP as ServerIPAddress,PlazaPath as ProjectShortName,PlazaShortName from mplaza where PlazaID =" + PlazaId);
                    if (LTNumber != "0")
                    {
                        IQuery Query = session.CreateSQLQuery(getPlazaPath).SetResultTransformer(new AliasToBeanResultTransformer(typeof(GetPlazaPath)));
                        IList<GetPlazaPath> PlazaPath = Query.List<GetPlazaPath>();

                        var drive = loginInfo.GeneralParamList.Where(t => t.ID == 26).FirstOrDefault().DefaultValue.Split(',');
                        var FtpURLDef = session.Query<MGeneralParameters>().Where(x => x.ID == 40).FirstOrDefault();
                        var LocalFilePathDef = session.Query<MGeneralParameters>().Where(x => x.ID == 81).FirstOrDefault();
                        string UserName = drive[0];
                        string Password = drive[1];
                        svrIpAdd = PlazaPath[0].ServerIPAddress;
                        projName = PlazaPath[0].ProjectShortName;
                        psName = PlazaPath[0].PlazaShortName;

                        var date = "";
                        var lane = "";
                        var shift = "";
                        if (LTNumber.Length == 18)
                        {
                            date = "20" + LTNumber.Substring(9, 2) + "-" + LTNumber.Substring(7, 2) + "-" + LTNumber.Substring(5, 2);
                            shift = LTNumber.Substring(4, 1);
                            lane = LTNumber.Substring(2, 2);
                        }
                        else
                        {
                            date = "20" + LTNumber.Substring(10, 2) + "-" + LTNumber.Substring(8, 2) + "-" + LTNumber.Substring(6, 2);
                            shift = LTNumber.Substring(5, 1);
                            lane = LTNumber.Substring(3, 2);
                        }
                        string strTransactionNo = LTNumber;

                        string FTPFilePath = string.Empty;

                        string[] files = null;
                        List<string> ftpFileList = new List<string>();

                        if (CommonLibrary.Helper.Config.IsImageFromFtp == "1")
                        {
                            FTPFilePath = string.Format(@"http://{6}/{1}/{2}/Snap/{3}/Lane{4}/Shift({5})/Image/", svrIpAdd.Trim(), projName.Trim(), psName.Trim(), date.Trim(), lane.Trim(), shift.Trim(), FtpURLDef.DefaultValue);
                        }
                        else if (CommonLibrary.Helper.Config.IsImageFromFtp == "2")
                        {
                            FTPFilePath = string.Format(@"/{0}/{1}/Snap/{2}/Lane{3}/Shift({4})/Image/", projName, psName, date, lane, shift);
                            string FolderPath = FTPFilePath;
                            string[] filterPattern = new string[] { "jpg", "jpeg", "png", "gif", "tiff", "bmp", "svg" };
                            files = GetFilesFrom(FolderPath, filterPattern, false);
                            ftpFileList.AddRange(files.ToList().FindAll(x => x.Contains(strTransactionNo)));
                        }

                        img = JsonConvert.SerializeObject(FTPFilePath + strTransactionNo + "R" + LocalFilePathDef.DefaultValue.Split(",")[1]);

                    }
                }
                catch (Exception ex)
                {
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.Success, "Failed to get SWB image of Transactions No " + LTNumber, HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace);
                }
                finally
                {
                    session.Close();
                }
            }

            return img;
        }


       
        #region Methods for Review Image

        /// <summary>
        /// Splits a comma list and strips whitespace and single quotes from each item, so "'3',
        /// '5',7" becomes 3, 5 and 7. Empty segments stay as empty strings. A null input throws,
        /// which the calling action turns into an empty response.
        /// </summary>
        private static string[] SplitFilterValues(string values)
        {
            return values.Split(',').Select(v => v.Trim().Trim('\'').Trim()).ToArray();
        }

        /// <summary>
        /// Downloads the whole file synchronously with the given credentials. Any network or
        /// authentication failure surfaces as a WebException to the caller.
        /// </summary>
        public byte[] GetImgByte(string ftpFilePath, string ftpuser, string ftppass)
        {
            WebClient ftpClient = new WebClient();
            ftpClient.Credentials = new NetworkCredential(ftpuser, ftppass);

            return ftpClient.DownloadData(ftpFilePath);
        }

        /// <summary>
        /// Decodes the bytes, then copies them into a new Bitmap. GDI+ requires a bitmap's source
        /// stream to stay open, so the copy lets the stream be disposed here. The caller owns the
        /// returned bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ByteToImage(byte[] blob)
        {
            MemoryStream mStream = new MemoryStream();
            byte[] pData = blob;
            mStream.Write(pData, 0, Convert.ToInt32(pData.Length));
            mStream.Position = 0;
            System.Drawing.Bitmap bm;
            using (System.Drawing.Bitmap src = new System.Drawing.Bitmap(mStream, false))
            {
                bm = new System.Drawing.Bitmap(src);
            }
            mStream.Dispose();
            return bm;
        }

        /// <summary>
        /// Returns one entry per line of an FTP name listing. Reading stops at the first empty
        /// line. Any exception, including a timeout or a URL that is not FTP, is swallowed and
        /// leaves the list empty or partial. The 1000 ms timeout is the limit
        /// GetResponseWithTimeout waits for.
        /// </summary>
        public static List<string> GetFtpDirectoryContents(string FilePath, string UName, string UPass)
        {
            List<string> linediretoryData = new List<string>();
            try
            {
                var ftpWebRequest = (FtpWebRequest)WebRequest.Create(FilePath);
                ftpWebRequest.Credentials = new NetworkCredential(UName, UPass);
                ftpWebRequest.Method = WebRequestMethods.Ftp.ListDirectory;
                ftpWebRequest.Timeout = 1000;
                FtpWebResponse response = (FtpWebResponse)GetResponseWithTimeout(ftpWebRequest);
                StreamReader reader = new StreamReader(response.GetResponseStream());
                string line = reader.ReadLine();
                while (!string.IsNullOrEmpty(line))
                {
                    linediretoryData.Add(line);
                    line = reader.ReadLine();
                }
                reader.Close();
            }
            catch (Exception ex)
            {

            }
            return linediretoryData;
        }

        /// <summary>
        /// Waits at most request.Timeout milliseconds for the asynchronous response. On expiry it
        /// throws TimeoutException while the request task keeps running. A faulted request surfaces
        /// from WaitAll as an AggregateException.
        /// </summary>
        public static WebResponse GetResponseWithTimeout(WebRequest request)
        {
            var task = request.GetResponseAsync();
            if (Task.WaitAll(new Task[] { task }, request.Timeout))
            {
                return task.Result;
            }
            else
            {
                throw new TimeoutException($"Web request to {request.RequestUri} timed out after {request.Timeout:N0} ms");
            }
        }
        /// <summary>
        /// Loads the image from a path relative to the working directory, re-saves it in its
        /// original format and returns the bytes as Base64. A missing file throws
        /// FileNotFoundException.
        /// </summary>
        public static string ImageToBase64(string _imagePath)
        {
            string _base64String = null;
            using (System.Drawing.Image _image = System.Drawing.Image.FromFile(_imagePath))
            {
                using (MemoryStream _mStream = new MemoryStream())
                {
                    _image.Save(_mStream, _image.RawFormat);
                    byte[] _imageBytes = _mStream.ToArray();
                    _base64String = Convert.ToBase64String(_imageBytes);
                    return _base64String;
                }
            }
        }
        /// <summary>
        /// Runs one Directory.GetFiles search per extension pattern. With isRecursive false, only
        /// the top folder is searched. A missing folder or an access error is swallowed, and the
        /// files already collected are returned, often an empty array.
        /// </summary>
        public static string[] GetFilesFrom(string searchFolder, string[] filters, bool isRecursive)
        {
            List<string> filesFound = new List<string>();
            try
            {
                var searchOption = isRecursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
                foreach (var filter in filters)
                {
                    filesFound.AddRange(Directory.GetFiles(searchFolder, string.Format("*.{0}", filter), searchOption));
                }
            }
            catch (Exception ex)
            {

            }
            return filesFound.ToArray();
        }
        #endregion
    }
}
