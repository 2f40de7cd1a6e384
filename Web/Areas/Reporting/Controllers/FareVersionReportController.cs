/*
 * Builds a fare-version report as a JSON string for the plaza and project in the session's login
 * info, and opens the report page. GetList runs three SQL queries that return version header rows,
 * vehicle class names and per-fare, per-subclass payment amounts. It then computes an overload
 * penalty on each payment row in one of two ways, chosen by a configuration row. Finally it builds
 * one output row for every pair of version and vehicle class. The penalty step must run before the
 * rows are built, because each row reads PanOverload from the same payment objects.
 */
#pragma warning disable 1591

namespace RalleLor.TMS.Web.Areas.Reporting.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc;
    using RalleLor.TMS.CommonLibrary;
    using RalleLor.TMS.CommonLibrary.Admin.Models;
    using RalleLor.TMS.Web.Controllers;
    using NHibernate;
    using NHibernate.Linq;
    using ISession = NHibernate.ISession;
    using AssemblyInfo = RalleLor.TMS.Web.Controllers.HelperController.AssemblyInfo;
    using RalleLor.TMS.CommonLibrary.Configuration.Models;

    /// <summary>
    /// One version header row from FareVersionResultQuery; AliasToBean fills these properties by
    /// matching the query's column aliases to their names, so renaming either side breaks the
    /// mapping.
    /// </summary>
    public class TempResult
    {
        public int FareID { get; set; }
        public string Project { get; set; }
        public string FareVersionNumber { get; set; }
        public string VersionGeneratedBy { get; set; }
        public string VersionApprovedBy { get; set; }
        public string UpdateDescription { get; set; }
        public string Plaza { get; set; }
        public DateTime ActivationDateAndTime { get; set; }
    }

    /// <summary>
    /// Pairs a subclass ID with its display name; the report emits one row per instance for every
    /// version.
    /// </summary>
    public class TempVehicleName
    {
        public int SubClassID { get; set; }
        public string VehicleName { get; set; }
    }

    /// <summary>
    /// One payment row for a fare and subclass; PanOverload is filled in by GetList after loading,
    /// while the other values come from the query.
    /// </summary>
    public class TempPaymentMeans
    {
        public int FareID { get; set; }
        public int SubClassID { get; set; }
        public int PaymentMeans { get; set; }
        public decimal Amount { get; set; }
        public int WimMOP { get; set; }
        public int WOVMValue { get; set; }
        public decimal PanOverload { get; set; }
    }

    /// <summary>
    /// One row of the serialized report; fields left unset serialize as null or zero.
    /// </summary>
    public class ShowTollFareVersionReport
    {
        public int SN { get; set; }
        public string Project { get; set; }
        public string FareVersionNumber { get; set; }
        public string VersionGeneratedBy { get; set; }
        public string VersionApprovedBy { get; set; }
        public string UpdateDescription { get; set; }
        public string Plaza { get; set; }
        public string VehicleClass { get; set; }
        public string Description { get; set; }
        public decimal SingleJourney { get; set; }
        public decimal ReturnJourney { get; set; }
        public string DoubleFee { get; set; }
        public string OverloadPenalty { get; set; }
        public string ActivationDateAndTime { get; set; }
        public int ClassTotal { get; set; }
    }

    public class FareVersionReportController : Controller
    {
        /// <summary>
        /// Renders the page through HelperController.OpenPage for the current path, using the login
        /// info stored in the session.
        /// </summary>
        public IActionResult Index()
        {
            RalleLor.TMS.CommonLibrary.Admin.Models.LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<RalleLor.TMS.CommonLibrary.Admin.Models.LoginInfo>("LoginInfo");
            var result = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            // Stores the login info back under the same "LoginInfo" key after OpenPage has used
            // it.
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            // Holds null when the session has no login info, because of the null-conditional
            // access.
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return result;
        }

        /// <summary>
        /// Returns either a JSON array of ShowTollFareVersionReport rows or, on any exception, a
        /// single JSON object with status "alert".
        /// </summary>
        [HttpPost]
        public string GetList(string fromDate = "0")
        {
            #region

            string output = string.Empty;
            string query = string.Empty;
            int count = 0;
            int fareID = 0;
            DateTime nulldatetime;
            Int32 nextClass; decimal panAmount;
            nulldatetime = new DateTime();
            // Sentinel date: an activation time at or before 1900-01-01 00:00:00 is shown as an
            // empty string, not as a date.
            nulldatetime = Convert.ToDateTime("1900-01-01 00:00:00");
            RalleLor.TMS.CommonLibrary.Admin.Models.LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<RalleLor.TMS.CommonLibrary.Admin.Models.LoginInfo>("LoginInfo");
            using (ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    List<ShowTollFareVersionReport> FareReport = new List<ShowTollFareVersionReport>();
                    string versionNumber = AssemblyInfo.Version.ToString();
                    query = ReportQueries.FareVersionResultQuery;
                    // The SQL text comes from ReportQueries, and the transformer maps each result
                    // row onto a TempResult by column alias.
                    var sqlQueryResult = session.CreateSQLQuery(query).SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<RalleLor.TMS.Web.Areas.Reporting.Controllers.TempResult>());
                    IList<RalleLor.TMS.Web.Areas.Reporting.Controllers.TempResult> ResultResultList = sqlQueryResult.List<RalleLor.TMS.Web.Areas.Reporting.Controllers.TempResult>();

                    query = ReportQueries.FareVersionVehicleNameQuery;
                    var sqlVehicleNameQuery = session.CreateSQLQuery(query).SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<RalleLor.TMS.Web.Areas.Reporting.Controllers.TempVehicleName>());
                    IList<RalleLor.TMS.Web.Areas.Reporting.Controllers.TempVehicleName> ResultVehicleNameList = sqlVehicleNameQuery.List<RalleLor.TMS.Web.Areas.Reporting.Controllers.TempVehicleName>();

                    // Built by plain concatenation, so the prefix query must end where a project
                    // ID is expected; for ProjectID 3 and PlazaID 5 the middle reads "3 AND
                    // mpfd.PlazaID=5" before the group-by suffix.
                    query = ReportQueries.FareVersionPaymentMeans + loginInfo.ProjectID.ToString() + " AND mpfd.PlazaID=" + loginInfo.PlazaID.ToString() + ReportQueries.GroupByFareIDSubClassID;
                    var sqlPaymentMeansQuery = session.CreateSQLQuery(query).SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean<RalleLor.TMS.Web.Areas.Reporting.Controllers.TempPaymentMeans>());
                    IList<RalleLor.TMS.Web.Areas.Reporting.Controllers.TempPaymentMeans> ResultPaymentMeansList = sqlPaymentMeansQuery.List<RalleLor.TMS.Web.Areas.Reporting.Controllers.TempPaymentMeans>();
                    // The list holds the same payment objects, so penalties written to them below
                    // are the values the report rows read later.
                    List<TempPaymentMeans> getPaymentMeansList = ResultPaymentMeansList.ToList();

                    List<SubClass> ListSubclass = session.Query<SubClass>().ToList();
                    decimal maxAmount = 0;
                    nextClass = 0;
                    // Configuration row 72 selects the penalty mode by DefaultValue1: "0"
                    // multiplies, "1" takes a difference to the next overload class, and any other
                    // value leaves PanOverload as loaded.
                    SaveConfigDetails saveConfigDetails = session.Query<SaveConfigDetails>().Where(x => x.ID.Equals(72)).FirstOrDefault();
                    if (saveConfigDetails.DefaultValue1 == "0")
                    {
                        foreach (var item in getPaymentMeansList)
                        {
                            // Yields the subclass's own ID when it is marked overloaded, else 0,
                            // so nextClass works here only as a flag.
                            nextClass = ListSubclass.Where(x => x.ID == item.SubClassID && x.IsOverloaded == 1).Select(x => x.ID).FirstOrDefault();
                            // Only single-journey rows (PaymentMeans 1) with a positive WimMOP get
                            // a penalty in this mode.
                            if (nextClass > 0 && item.PaymentMeans == 1 && item.WimMOP > 0)
                            {
                                // For example, Amount 100 with WOVMValue 2 gives a penalty of 200.
                                panAmount = item.Amount * item.WOVMValue;
                                item.PanOverload = panAmount;
                                nextClass = 0;
                            }
                        }
                    }

                    if (saveConfigDetails.DefaultValue1 == "1")
                    {
                        foreach (var item in getPaymentMeansList)
                        {
                            // Runs a database query for each payment row; it returns 0 when the
                            // subclass is not overloaded.
                            nextClass = OverloadClass(item.SubClassID, session);
                            if (nextClass > 0)
                            {
                                // Takes the single-journey amount of the next overload class in
                                // the same fare, or 0 if that class has no such row.
                                maxAmount = getPaymentMeansList.Where(x => x.SubClassID == nextClass && x.FareID == item.FareID && x.PaymentMeans == 1).Select(x => x.Amount).FirstOrDefault();
                                // For example, 150 for this class and 250 for the next class gives
                                // 100; Abs makes the result positive whichever amount is larger.
                                // Rows of every PaymentMeans are updated, but only PaymentMeans 1
                                // penalties are read later.
                                panAmount = Math.Abs(maxAmount - item.Amount);
                                item.PanOverload = panAmount;
                                nextClass = 0;
                            }
                        }
                    }

                    // Produces versions × vehicle classes rows; with 2 versions and 10 classes
                    // that is 20 rows, each carrying ClassTotal 10.
                    for (int i = 0; i < ResultResultList.Count; i++)
                    {
                        fareID = ResultResultList[i].FareID;
                        count = 0;
                        foreach (var t in ResultVehicleNameList)
                        {
                            // count only marks the first class of each version; that row alone
                            // carries the header fields and the activation time, and later rows
                            // leave them null so the client can group them.
                            if (count == 0)
                            {
                                // Each lookup uses FirstOrDefault, so a class with no matching
                                // payment row shows 0 for that amount.
                                FareReport.Add(new ShowTollFareVersionReport
                                {
                                    Project = ResultResultList[i].Project,
                                    FareVersionNumber = ResultResultList[i].FareVersionNumber,
                                    VersionGeneratedBy = ResultResultList[i].VersionGeneratedBy,
                                    VersionApprovedBy = ResultResultList[i].VersionApprovedBy,
                                    UpdateDescription = ResultResultList[i].UpdateDescription,
                                    Plaza = ResultResultList[i].Plaza,
                                    VehicleClass = t.SubClassID.ToString(),
                                    Description = t.VehicleName,
                                    SingleJourney = Convert.ToDecimal(getPaymentMeansList.Where(x => x.FareID == fareID && x.SubClassID == Convert.ToInt32(t.SubClassID) && Convert.ToInt32(x.PaymentMeans) == 1).Select(x => x.Amount).FirstOrDefault()),
                                    ReturnJourney = Convert.ToDecimal(getPaymentMeansList.Where(x => x.FareID == fareID && x.SubClassID == Convert.ToInt32(t.SubClassID) && Convert.ToInt32(x.PaymentMeans) == 2).Select(x => x.Amount).FirstOrDefault()),
                                    OverloadPenalty = Convert.ToString(getPaymentMeansList.Where(x => x.FareID == fareID && x.SubClassID == Convert.ToInt32(t.SubClassID) && Convert.ToInt32(x.PaymentMeans) == 1).Select(x => x.PanOverload).FirstOrDefault()),
                                    ActivationDateAndTime = ResultResultList[i].ActivationDateAndTime > nulldatetime ? ResultResultList[i].ActivationDateAndTime.ToString("dd'/'MM'/'yyyy HH:mm:ss") : "",
                                    ClassTotal = ResultVehicleNameList.Count,
                                });
                                count++;
                            }
                            else
                            {
                                // Rows after the first repeat only the class-specific values.
                                FareReport.Add(new ShowTollFareVersionReport
                                {
                                    VehicleClass = t.SubClassID.ToString(),
                                    Description = t.VehicleName,
                                    SingleJourney = Convert.ToDecimal(getPaymentMeansList.Where(x => x.FareID == fareID && x.SubClassID == Convert.ToInt32(t.SubClassID) && Convert.ToInt32(x.PaymentMeans) == 1).Select(x => x.Amount).FirstOrDefault()),
                                    ReturnJourney = Convert.ToDecimal(getPaymentMeansList.Where(x => x.FareID == fareID && x.SubClassID == Convert.ToInt32(t.SubClassID) && Convert.ToInt32(x.PaymentMeans) == 2).Select(x => x.Amount).FirstOrDefault()),
                                    OverloadPenalty = Convert.ToString(getPaymentMeansList.Where(x => x.FareID == fareID && x.SubClassID == Convert.ToInt32(t.SubClassID) && Convert.ToInt32(x.PaymentMeans) == 1).Select(x => x.PanOverload).FirstOrDefault()),
                                    ClassTotal = ResultVehicleNameList.Count,
                                });
                            }
                        }
                    }
                    output = Newtonsoft.Json.JsonConvert.SerializeObject(FareReport);
                    // Removes every "T00:00:00" substring from the JSON text, in whichever field
                    // it appears.
                    output = output.Replace("T00:00:00", "");
                }
                catch (Exception e)
                {
                    RalleLor.TMS.CommonLibrary.CommonLibrary.WriteLog(RalleLor.TMS.CommonLibrary.CommonLibrary.LogType.Error, "User Status Report", HttpContext.Session.GetString("UserInfo"), e.Message, 0);
                    // The exception message is inserted into the JSON text as it is, wrapped in a
                    // status object instead of an array.
                    output = "{\"status\": \"alert\", \"Message\":\" " + e.Message + ". \"}";
                }
                finally
                {
                    // Closes the session in every outcome before the using block disposes it.
                    session.Close();
                }
            }

            #endregion

            return output;
        }

        /// <summary>
        /// Returns NextOverloadClassID for the given subclass when it is marked overloaded;
        /// otherwise FirstOrDefault gives 0, which callers treat as "no next class".
        /// </summary>
        public int OverloadClass(int subclassID, ISession session, int resultType = 0)
        {
            return session.Query<SubClass>().Where(x => x.ID.Equals(subclassID) && x.IsOverloaded == 1).Select(x => x.NextOverloadClassID).FirstOrDefault();
        }
    }
}

#pragma warning restore 1591
