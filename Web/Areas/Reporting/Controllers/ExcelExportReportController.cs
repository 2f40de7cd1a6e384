/*
 * Serves the report pages of a reporting area and the POST endpoints that return report rows as
 * JSON text for export. Each page action reads LoginInfo from the session and lets
 * HelperController.OpenPage turn a named view and the request path into the result. It then stores
 * LoginInfo back and puts the plaza id in ViewData. GenerateExcelReport picks a stored procedure
 * from the lower-cased report name, the session's project type and, for type 2, three session role
 * strings; it runs that procedure through HelperController.ExecuteSp and serializes the DataSet.
 * The two compare endpoints each run one fixed procedure, while the MSI endpoints build SQL text,
 * bind the date range on an NHibernate session and map the rows into ShowMSITransactions.
 * SaveImage writes decoded base64 data under wwwroot.
 */
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using NHibernate;
using NHibernate.Transform;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Microsoft.AspNetCore.Http;
using System.Text;
using static RalleLor.TMS.Web.Controllers.HelperController;

namespace RalleLor.TMS.Web.Areas.Reporting.Controllers
{
    /// <summary>
    /// Serves the report pages of the reporting area and the POST endpoints that return report data
    /// as JSON text for spreadsheet export. The page actions share one pattern. The data endpoints
    /// either pass client parameters to a stored procedure or run an inline SQL query through
    /// NHibernate.
    /// </summary>
    public class ExcelExportReportController : Controller
    {
        /// <summary>
        /// Row shape for the two MSI transaction queries. NHibernate's AliasToBean sets these
        /// properties by matching each column alias in those queries, so a renamed property or
        /// alias has to change on both sides. Every field is a string except AcceptedAmount.
        /// </summary>
        public class ShowMSITransactions
        {
            /// <summary>
            /// Fed by the Plazaname alias, which every MSI query takes from the plaza master's name
            /// column. In the displayType 2 queries that plaza join is a LEFT JOIN, so this value
            /// can be null there.
            /// </summary>
            public string Plazaname { get; set; }
            /// <summary>
            /// Receives transaction_id from the plaza transaction table for displayType 1, and
            /// txn_id from the MSI mapped table for displayType 2.
            /// </summary>
            public string TxnNo { get; set; }
            /// <summary>
            /// Holds tag_serial_no from the tag sub-select. In GetMSITransactions displayType 1
            /// that sub-select is LEFT JOINed, so this is null for a transaction whose tag appears
            /// in none of the three tag sources. GetMSIDifferentTransactions also joins its second
            /// derived table on this value.
            /// </summary>
            public string FastagTxnNo { get; set; }
            public string Datetime { get; set; }
            public string LaneNo { get; set; }
            /// <summary>
            /// Comes from the payment mode name reached through two LEFT JOINs, so it is null when
            /// no other-payment-mode row matches the transaction.
            /// </summary>
            public string PaymentMeans { get; set; }
            /// <summary>
            /// Taken from the transaction side, either the receipt's vehicle_reg_marks or the
            /// mapped table's vehicle_reg_no, and never from the tag sources, even though those
            /// also carry a registration column.
            /// </summary>
            public string VehicleNumber { get; set; }
            public string AVCClass { get; set; }
            public string TCClass { get; set; }
            /// <summary>
            /// Comes from the tag source's vehicle_class. AVCClass and TCClass come from the
            /// transaction side, so a row can show three different classes for one vehicle.
            /// </summary>
            public string TagClass { get; set; }
            public string TagId { get; set; }
            public string ReasonCode { get; set; }
            /// <summary>
            /// Fed by the receipt's accepted_amount for displayType 1 and by accepted_toll_amt for
            /// displayType 2. Only GetMSIDifferentTransactions displayType 1 passes the value
            /// through ABS first.
            /// </summary>
            public decimal AcceptedAmount { get; set; }
            /// <summary>
            /// Only GetMSITransactions selects IssuingEntityCountry and IssuingEntityCode. The
            /// outer SELECT of GetMSIDifferentTransactions never names them, so in its rows both
            /// properties keep their default null and serialize as null.
            /// </summary>
            public string IssuingEntityCountry { get; set; }
            public string IssuingEntityCode { get; set; }
        }

        /// <summary>
        /// Returns the default view directly. Unlike the other page actions, it reads nothing from
        /// the session and does not go through OpenPage.
        /// </summary>
        public IActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// Returns the report as a JSON string rather than an ActionResult, so the framework writes
        /// the text as-is. There are three outcomes: the serialized DataSet; the literal "error"
        /// when anything inside the try throws; or an empty string when no case matches the report
        /// name for the caller's project type and role.
        /// </summary>
        [HttpPost]
        public string GenerateExcelReport(string reportName, List<Parameter> spParam, bool viewInGrid = false)
        {
            // If this returns null, the first dereference happens inside the try below, so the
            // request ends as "error".
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            string json = string.Empty;
            // json1 starts empty, and only a matching case or the catch assigns it. That empty
            // start value is therefore what an unmatched report name returns.
            string json1 = string.Empty;
            DataSet ds = new DataSet();

            StringBuilder sb = new StringBuilder();
            using (NHibernate.ISession session = NHibernateHelper.OpenSession())
            {
                // The project type tests, every switch and all serialization run inside this try.
                // A procedure failure raised from ExecuteSp or a serializer error therefore ends
                // in the same "error" text as a missing session value.
                try
                {
                    // Only project types 1 and 2 have report lists. Any other value skips both
                    // blocks, and the method returns an empty string.
                    if (loginInfo.ProjectTypeID == 1)
                    {
                        // The name is lowered before matching, so every case label must be written
                        // in lower case or it can never match. A null reportName throws here and
                        // returns "error".
                        switch (reportName.ToLower())
                        {
                            // Each case hands spParam to ExecuteSp unchanged. This method neither
                            // checks nor reorders the parameters, so the client must send what
                            // that particular procedure expects.
                            case "usergrouppermission":
                                ds = null;
                                // Cases that strip "T00:00:00" here do so again after the switch.
                                // The second pass finds nothing left, so the output is the same
                                // either way.
                                ds = HelperController.ExecuteSp("USP_Reporting_Group_Permission", spParam);
                                // Newtonsoft writes a DataSet as one object whose properties are
                                // its tables. Each table becomes an array of row objects keyed by
                                // column name, and that is the shape the export client receives.
                                json1 = JsonConvert.SerializeObject(ds);
                                json1 = json1.Replace("T00:00:00", "");
                                break;
                            case "comparetraffic":
                                ds = null;
                                ds = HelperController.ExecuteSp("USP_Reporting_Compare_Traffic", spParam);
                                json1 = JsonConvert.SerializeObject(ds);
                                json1 = json1.Replace("T00:00:00", "");
                                break;
                            case "etctransactionsummary":
                                ds = null;
                                ds = HelperController.ExecuteSp("USP_Reporting_ETC_Transaction_Summary", spParam);
                                json1 = JsonConvert.SerializeObject(ds);
                                json1 = json1.Replace("T00:00:00", "");
                                break;
                            case "exemptionreportexcel":
                                ds = null;
                                ds = HelperController.ExecuteSp("USP_Reporting_Exemption_Report_Excel", spParam);
                                json1 = JsonConvert.SerializeObject(ds);
                                json1 = json1.Replace("T00:00:00", "");
                                break;
                            case "avcaccuracygraphdetail":
                                ds = HelperController.ExecuteSp("USP_Reporting_AVCAccuracy_GraphDetail", spParam);
                                // Indented output adds only whitespace. The JSON a client parses
                                // is the same as the compact form.
                                json1 = JsonConvert.SerializeObject(ds, Formatting.Indented);
                                break;
                            case "cchheartbeatreport":
                                ds = HelperController.ExecuteSp("USP_Reporting_CCHHeartbeat_Report", spParam);
                                json1 = JsonConvert.SerializeObject(ds, Formatting.Indented);
                                break;
                            case "cchplazareconsilationreport":
                                // The key is matched exactly as spelled here, with
                                // "reconsilation". That spelling differs from both the procedure
                                // name and the CCHPlazaReconcilationReport page action, so a
                                // client must send this form to get data.
                                ds = HelperController.ExecuteSp("USP_Reporting_CCHPlaza_Reconcilation", spParam);
                                json1 = JsonConvert.SerializeObject(ds);
                                break;
                            case "etcslareport":
                                ds = HelperController.ExecuteSp("USP_Reporting_ETCSLAReport_NH2AndSuha", spParam);
                                json1 = JsonConvert.SerializeObject(ds);
                                break;
                            // The key ends in "nonfasttag" with a double t. A client that sends
                            // "nonfastag" matches no case and gets an empty string.
                            case "classwisetrfastagnonfasttag":
                                ds = HelperController.ExecuteSp("`USP_Reporting_ClassWiseTR_FASTag&NonFASTag`", spParam);
                                json1 = JsonConvert.SerializeObject(ds);
                                break;
                            case "classwisetrafficandrevenuefastag":
                                ds = HelperController.ExecuteSp("USP_Reporting_ClassWiseTR_FASTag", spParam);
                                json1 = JsonConvert.SerializeObject(ds);
                                break;
                            case "classwisetandrnonfastagcash":
                                ds = HelperController.ExecuteSp("USP_Reporting_ClassWiseTR_NonFASTagCash", spParam);
                                json1 = JsonConvert.SerializeObject(ds);
                                break;
                            case "classwisetrafficnonfastagexempt":
                                ds = HelperController.ExecuteSp("USP_Reporting_ClassWiseTraffic_NonFASTagExempt", spParam);
                                json1 = JsonConvert.SerializeObject(ds);
                                break;
                            case "classwisetrafficnonfastagviolation":
                                ds = HelperController.ExecuteSp("USP_Reporting_ClassWiseTraffic_NonFASTagViolation", spParam);
                                json1 = JsonConvert.SerializeObject(ds);
                                break;
                            case "classwisetrafficnonfastagother":
                                ds = HelperController.ExecuteSp("USP_Reporting_ClassWiseTraffic_NonFASTagOther", spParam);
                                json1 = JsonConvert.SerializeObject(ds);
                                break;
                            case "classwisetlcvsavctrafficcount":
                                ds = HelperController.ExecuteSp("USP_Reporting_ClassWise_TCvsAVCTrafficCount", spParam);
                                json1 = JsonConvert.SerializeObject(ds);
                                break;
                            case "exemptioncategorywisereport":
                                ds = HelperController.ExecuteSp("USP_Reporting_ExemptionCategoryWise_Report", spParam);
                                json1 = JsonConvert.SerializeObject(ds);
                                break;
                            // ToLower leaves the underscore and the digit alone. A client sending
                            // "TollTrafficSummary_NH2" becomes "tolltrafficsummary_nh2" and
                            // matches this case.
                            case "tolltrafficsummary_nh2":
                                ds = HelperController.ExecuteSp("USP_Reporting_TollTrafficSummary", spParam);
                                json1 = JsonConvert.SerializeObject(ds);
                                break;
                            case "comparetraffic_nh2":
                                // Calls the same procedure as "comparetraffic". The output is
                                // identical despite the missing per-case Replace, since the strip
                                // after the switch covers every case.
                                ds = HelperController.ExecuteSp("USP_Reporting_Compare_Traffic", spParam);
                                json1 = JsonConvert.SerializeObject(ds);
                                break;
                            case "swbtransaction_nh2":
                                ds = HelperController.ExecuteSp("USP_Reporting_SWIMCollection", spParam);
                                json1 = JsonConvert.SerializeObject(ds);
                                break;
                            case "monthlywisetrafficandrevenuereport_nh2":
                                ds = HelperController.ExecuteSp("USP_Reporting_MonthWiseTrafficAndRevenue_NH2", spParam);
                                json1 = JsonConvert.SerializeObject(ds);
                                break;
                            case "laneincident":
                                ds = HelperController.ExecuteSp("USP_Reporting_Get_LaneIncident", spParam);
                                json1 = JsonConvert.SerializeObject(ds);
                                break;
                        // This case sits inside the same type 1 switch as the cases above despite
                        // its indentation, so only project type 1 sessions can reach it.
                        case "fastagtxnsuploaddeatails":
                            ds = HelperController.ExecuteSp("USP_Reporting_FastagTxnsUploadDeatails", spParam);
                            json1 = JsonConvert.SerializeObject(ds);
                            break;
                        // Unmatched names reach this default and leave json1 untouched. No log
                        // entry is written, so an unknown report name leaves no trace in the error
                        // log.
                        default:
                                break;
                        }
                    }

                    // This block is separate from the type 1 block, and ProjectTypeID can match
                    // only one of them. A report name listed only under type 1 therefore returns
                    // an empty string for type 2 users.
                    if (loginInfo.ProjectTypeID == 2)
                    {
                        // All three session values must equal "msi", "msi" and "h", ignoring case,
                        // to reach the MSI list. Any other combination uses the standard list
                        // below. A missing session key makes ToLower throw, which ends as "error".
                        if (this.HttpContext.Session.GetString("QRole").ToLower() == "msi" && this.HttpContext.Session.GetString("PRole").ToLower() == "msi" && this.HttpContext.Session.GetString("PlazaType").ToLower() == "h")
                        {
                            // MSI report keys end in "msi" and call the _MSI procedures, plus a
                            // few reports found only here. A standard key sent by an MSI user
                            // matches no case here and returns an empty string; the reverse holds
                            // in the branch below.
                            switch (reportName.ToLower())
                            {
                                // Worked example: QRole "MSI", PRole "Msi" and PlazaType "H" lower
                                // to "msi", "msi" and "h", so the request uses this list. The same
                                // roles with PlazaType "L" use the standard list instead.
                                case "classwisetrafficnonfastagothermsi":
                                    ds = HelperController.ExecuteSp("USP_Reporting_ClassWiseTraffic_NonFASTagOther_MSI", spParam);
                                    json1 = JsonConvert.SerializeObject(ds, Formatting.Indented);
                                    break;
                                case "classwisetandrnonfastagcashmsi":
                                    ds = HelperController.ExecuteSp("USP_Reporting_ClassWiseTR_NonFASTagCash_MSI", spParam);
                                    json1 = JsonConvert.SerializeObject(ds, Formatting.Indented);
                                    break;
                                case "classwisetrafficnonfastagexemptmsi":
                                    ds = HelperController.ExecuteSp("USP_Reporting_ClassWiseTraffic_NonFASTagExempt_MSI", spParam);
                                    json1 = JsonConvert.SerializeObject(ds);
                                    break;
                                case "classwisetlcvsavctrafficcountmsi":
                                    ds = HelperController.ExecuteSp("USP_Reporting_ClassWise_TCvsAVCTrafficCount_MSI", spParam);
                                    json1 = JsonConvert.SerializeObject(ds, Formatting.Indented);
                                    break;
                                case "classwisetrafficnonfastagviolationmsi":
                                    ds = HelperController.ExecuteSp("USP_Reporting_ClassWiseTraffic_NonFASTagViolation_MSI", spParam);
                                    json1 = JsonConvert.SerializeObject(ds, Formatting.Indented);
                                    break;
                                case "classwisetrafficandrevenuefastagmsi":
                                    ds = HelperController.ExecuteSp("USP_Reporting_ClassWiseTR_FASTag_MSI", spParam);
                                    json1 = JsonConvert.SerializeObject(ds);
                                    break;
                                case "classwisetrfastagnonfasttagmsi":
                                    ds = HelperController.ExecuteSp("USP_Reporting_ClassWiseTR_FASTag&NonFASTag_MSI", spParam);
                                    json1 = JsonConvert.SerializeObject(ds, Formatting.Indented);
                                    break;
                                // pcumatrixreport, trafficclasswise and fastaguplodedetail appear
                                // in no other list. A project type 1 session or a non-MSI type 2
                                // session that sends them gets an empty string.
                                case "pcumatrixreport":
                                    ds = HelperController.ExecuteSp("USP_Reporting_PCUMatrixReport", spParam);
                                    json1 = JsonConvert.SerializeObject(ds, Formatting.Indented);
                                    break;
                                case "trafficclasswise":
                                    ds = HelperController.ExecuteSp("USP_Reporting_ClassWiseTraffic", spParam);
                                    json1 = JsonConvert.SerializeObject(ds, Formatting.Indented);
                                    break;
                                // The upload-detail key here, fastaguplodedetail, differs from the
                                // type 1 key fastagtxnsuploaddeatails, and the two keys call
                                // different procedures.
                                case "fastaguplodedetail":
                                    ds = HelperController.ExecuteSp("USP_Reporting_FastagUplodeDetail_MSI", spParam);
                                    json1 = JsonConvert.SerializeObject(ds, Formatting.Indented);
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            // Same keys and procedures as the matching type 1 cases, so a change
                            // to one of these reports under type 1 may need the same change here.
                            switch (reportName.ToLower())
                            {
                                case "classwisetrafficnonfastagother":
                                    ds = HelperController.ExecuteSp("USP_Reporting_ClassWiseTraffic_NonFASTagOther", spParam);
                                    json1 = JsonConvert.SerializeObject(ds);
                                    break;
                                case "classwisetandrnonfastagcash":
                                    ds = HelperController.ExecuteSp("USP_Reporting_ClassWiseTR_NonFASTagCash", spParam);
                                    json1 = JsonConvert.SerializeObject(ds);
                                    break;
                                case "classwisetrafficnonfastagexempt":
                                    ds = HelperController.ExecuteSp("USP_Reporting_ClassWiseTraffic_NonFASTagExempt", spParam);
                                    json1 = JsonConvert.SerializeObject(ds);
                                    break;
                                case "classwisetlcvsavctrafficcount":
                                    ds = HelperController.ExecuteSp("USP_Reporting_ClassWise_TCvsAVCTrafficCount", spParam);
                                    json1 = JsonConvert.SerializeObject(ds);
                                    break;
                                case "classwisetrafficnonfastagviolation":
                                    ds = HelperController.ExecuteSp("USP_Reporting_ClassWiseTraffic_NonFASTagViolation", spParam);
                                    json1 = JsonConvert.SerializeObject(ds);
                                    break;
                                case "classwisetrafficandrevenuefastag":
                                    ds = HelperController.ExecuteSp("USP_Reporting_ClassWiseTR_FASTag", spParam);
                                    json1 = JsonConvert.SerializeObject(ds);
                                    break;
                                case "classwisetrfastagnonfasttag":
                                    ds = HelperController.ExecuteSp("`USP_Reporting_ClassWiseTR_FASTag&NonFASTag`", spParam);
                                    json1 = JsonConvert.SerializeObject(ds);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Clients tell a failure from an empty report by this literal. The final
                    // Replace leaves it unchanged.
                    json1 = "error";
                    // The log receives the message, inner exception and stack trace joined without
                    // separators.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ErrorLog, "Failed to Excel Export GenerateExcelReport()", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace);
                }
                finally
                {
                    // The session is closed explicitly here, and the using block then disposes it
                    // as well.
                    session.Close();
                }
            }
            // This runs on every path after the switch. Newtonsoft writes a DateTime as
            // yyyy-MM-ddTHH:mm:ss, so a midnight value loses its time part and keeps only the
            // date, while a value such as T08:15:00 is left whole. The replace works on the whole
            // text, so any string column containing "T00:00:00" is shortened too.
            json1 = json1.Replace("T00:00:00", "");
            // The endpoint returns a plain string, so ASP.NET Core writes it with a text/plain
            // content type, not application/json. Clients must parse the JSON themselves and check
            // for the "error" and empty-string outcomes first.
            return json1;
        }

        /// <summary>
        /// Every page action below follows this pattern. It reads LoginInfo from the session, lets
        /// HelperController.OpenPage produce the result for the named view and current path, writes
        /// LoginInfo back, and passes the plaza id to the view under the key "PlazaiD". The view is
        /// found by the string given, not by the action name.
        /// </summary>
        public IActionResult CompareTraffic()
        {
            // If the session has no LoginInfo entry, this is null, and the action has no null
            // check of its own. OpenPage receives the null as it is, and the plaza id line below
            // uses ?. so that line does not throw.
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // The action returns whatever OpenPage gives back. The ViewResult built here reaches
            // the browser only if OpenPage passes it through.
            IActionResult rslt = new HelperController().OpenPage(View("CompareTraffic"), loginInfo, this.Request.Path.ToString());

            // LoginInfo is written back after OpenPage runs, so the session keeps this instance as
            // it stands after that call.
            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            // ViewData is filled after OpenPage has produced rslt, yet the value still reaches a
            // returned ViewResult. Controller.View hands the result the controller's own ViewData
            // dictionary, so later additions are visible to it.
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        /// <summary>
        /// Like every page action here, it has no verb attribute, so conventional routing lets both
        /// GET and POST requests reach it.
        /// </summary>
        public IActionResult DoubleFeeReconcilation()
        {
            // ASP.NET Core creates a new controller instance for each request. LoginInfo is
            // therefore read fresh from the session every time, and nothing carries over between
            // requests in fields.
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // The HelperController is created with new, and this code does not attach it to the
            // current request. The view, LoginInfo and path all reach it only as arguments.
            IActionResult rslt = new HelperController().OpenPage(View("DoubleFeeReconcilation"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        public IActionResult CompareRevenue()
        {
            // Request.Path leaves out both the query string and the app's PathBase. For example, a
            // request for /base/x?y=1 on an app hosted under /base passes "/x".
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("CompareRevenue"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        public IActionResult CompareExemption()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("CompareExemption"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        public IActionResult GroupPermission()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("GroupPermission"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        public IActionResult PerformanceTraffic()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("PerformanceTraffic"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        public IActionResult TCPerformance()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // The view name differs from the action name. Renaming either side needs this string
            // kept in step with the view file.
            IActionResult rslt = new HelperController().OpenPage(View("TCPerformanceRevenue"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        public IActionResult ETCReconciliation()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("ETCReconciliation"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        /// <summary>
        /// GenerateExcelReport lists the key etctransactionsummary only for project type 1.
        /// </summary>
        public IActionResult ETCTransactionSummary()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // The action is ETCTransactionSummary, but the view it opens is "ETCTransaction".
            IActionResult rslt = new HelperController().OpenPage(View("ETCTransaction"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        /// <summary>
        /// A key named exemptionreportexcel exists in GenerateExcelReport, and only in the project
        /// type 1 list.
        /// </summary>
        public IActionResult ExemptionReport()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("ExemptionReport"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        /// <summary>
        /// GenerateExcelReport accepts the key spelled like this action only for project type 1.
        /// </summary>
        public IActionResult FastagTxnsUploadDeatails()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("FastagTxnsUploadDeatails"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        /// <summary>
        /// Always runs the compare-revenue procedure, whatever reportName holds. On failure it logs
        /// and returns an empty string, not the "error" literal GenerateExcelReport uses, so
        /// callers see the same output as for an empty result.
        /// </summary>
        [HttpPost]
        public string CompareRevenueExcelReport(string reportName, List<Parameter> spParam, bool viewInGrid = false)
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            string json = string.Empty;
            DataSet ds = new DataSet();


            // Only the procedure call and serialization are inside this try. When either throws,
            // json keeps its empty start value.
            try
            {
                ds = null;
                // spParam goes to the procedure unchanged, as in GenerateExcelReport.
                ds = HelperController.ExecuteSp("USP_Reporting_Compare_Revenue", spParam);

                json = JsonConvert.SerializeObject(ds);
                // Strips the midnight time part from serialized dates, as GenerateExcelReport
                // does.
                json = json.Replace("T00:00:00", "");
            }
            catch (Exception ex)
            {

                // The logged text is ex.ToString(), which already includes the inner exception and
                // stack trace, and the last argument is left empty. GenerateExcelReport joins
                // those parts by hand instead.
                CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ErrorLog, ex.ToString(), HttpContext.Session.GetString("UserInfo"), "");
            }
            // After a failure this is still the empty string, because the assignment inside the
            // try never completed.
            return json;
        }

        /// <summary>
        /// Works like CompareRevenueExcelReport for the compare-exemption procedure, but has no try
        /// block. A failure in the procedure or in serialization therefore reaches ASP.NET Core as
        /// an unhandled exception instead of an empty string.
        /// </summary>
        [HttpPost]
        public string CompareExemptionExcelReport(string reportName, List<Parameter> spParam, bool viewInGrid = false)
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            string json = string.Empty;
            DataSet ds = new DataSet();

            ds = null;
            // Nothing here catches an exception from the procedure. Whatever error handling the
            // application has configured decides what the client receives.
            ds = HelperController.ExecuteSp("USP_Reporting_Compare_Exemption", spParam);

            // Serialization and the midnight strip match CompareRevenueExcelReport, so a
            // successful call returns text in the same format.
            json = JsonConvert.SerializeObject(ds);
            json = json.Replace("T00:00:00", "");

            return json;
        }

        public IActionResult TrafficMOPWise()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("TrafficMOPWise"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        public IActionResult RevenueMOPWise()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("RevenueMOPWise"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        /// <summary>
        /// GenerateExcelReport's monthly key carries an _nh2 suffix,
        /// monthlywisetrafficandrevenuereport_nh2, and is listed only for project type 1.
        /// </summary>
        public IActionResult MonthlyWiseTrafficAndRevenue()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("MonthlyWiseTrafficAndRevenue"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        public IActionResult WIMOverloadDeniedReport()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("WIMOverloadDeniedReport"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        public IActionResult SameVehicleClassifiedReport()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("SameVehicleClassifiedReport"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        public IActionResult SameVehiclesExemptedReport()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("SameVehiclesExemptedReport"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        public IActionResult CashvsExemptionReport()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("CashvsExemptionReport"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        public IActionResult ViolationInvokeTransactionReport()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("ViolationInvokeTransactionReport"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        public IActionResult Banking()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("Banking"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        public IActionResult VRNAnalysisReport()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("VRNAnalysisReport"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        public IActionResult AVCAccuracyGraphReport()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("AVCAccuracyGraphReport"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        public IActionResult CCHPlazaReconcilationReport()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // The view name drops the "Report" suffix that the action name has.
            IActionResult rslt = new HelperController().OpenPage(View("CCHPlazaReconcilation"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        public IActionResult LaneMaintenanceReport()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("LaneMaintenanceReport"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        public IActionResult EuipDowntimeSummaryReport()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("EuipDowntimeSummaryReport"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        public IActionResult FaultSummaryReport()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("FaultSummaryReport"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        public IActionResult ApplicationVersionReport()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("ApplicationVersionReport"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        public IActionResult EquipInventoryReport()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("EquipInventoryReport"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        public IActionResult SpareConsumptionReport()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("SpareConsumptionReport"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        public IActionResult SpareStatusReport()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("SpareStatusReport"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        /// <summary>
        /// The key cchheartbeatreport exists only in GenerateExcelReport's project type 1 list, so
        /// a type 2 session gets an empty string for it.
        /// </summary>
        public IActionResult CCHHeartbeatReport()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("CCHHeartbeatReport"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        /// <summary>
        /// GenerateExcelReport has a key swbtransaction_nh2, listed for project type 1 only.
        /// </summary>
        public IActionResult SWBTransaction()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("SWBTransaction"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        public IActionResult ETCSLAReport()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("ETCSLAReport"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        /// <summary>
        /// The key classwisetrfastagnonfasttag is in the type 1 list and in the non-MSI type 2
        /// list. An MSI session must send classwisetrfastagnonfasttagmsi instead.
        /// </summary>
        public IActionResult ClassWiseTandRFASTagNonFASTag()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("ClassWiseTandRFASTagNonFASTag"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        public IActionResult ClassWiseTrafficRevenueFASTag()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("ClassWiseTrafficRevenueFASTag"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        public IActionResult ClassWiseTandRNonFASTagCash()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("ClassWiseTandRNonFASTagCash"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        public IActionResult ClassWiseTrafficNonFASTagExempt()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("ClassWiseTrafficNonFASTagExempt"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        public IActionResult ClassWiseTrafficNonFASTagViolation()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("ClassWiseTrafficNonFASTagViolation"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        public IActionResult ClassWiseTrafficNonFASTagOther()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("ClassWiseTrafficNonFASTagOther"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        public IActionResult ClassWiseTLCvsAVCTrafficCount()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("ClassWiseTLCvsAVCTrafficCount"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        public IActionResult ExemptionCategoryWiseReport()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("ExemptionCategoryWiseReport"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        public IActionResult PCUFactorReport()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("PCUFactorReport"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        public IActionResult FastagConsolidatedRevenueMSI()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("FastagConsolidatedRevenueMSI"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        /// <summary>
        /// The key trafficclasswise is in GenerateExcelReport's MSI list only. Only a type 2
        /// session whose three role values all match the MSI test gets data for it.
        /// </summary>
        public IActionResult TrafficClassWise()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("TrafficClassWise"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        /// <summary>
        /// GenerateExcelReport's MSI list spells its upload key fastaguplodedetail, so the key
        /// cannot be built from this action name.
        /// </summary>
        public IActionResult FastagUploadDetail()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("FastagUploadDetail"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        public IActionResult ANPRAccuracyReport()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("ANPRAccuracyReport"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        public IActionResult AvcLanewiseAccuracy()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("AvcLanewiseAccuracy"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        public IActionResult LaneWiseAVCAccuracyDetail()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("LaneWiseAVCAccuracyDetail"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        public IActionResult ItemMovementReport()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("ItemMovementReport"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        /// <summary>
        /// The key laneincident exists in GenerateExcelReport only for project type 1.
        /// </summary>
        public IActionResult LaneIncident()
        {
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult rslt = new HelperController().OpenPage(View("LaneIncident"), loginInfo, this.Request.Path.ToString());

            this.HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            ViewData["PlazaiD"] = loginInfo?.PlazaID;
            return rslt;
        }

        /// <summary>
        /// Writes a base64 image into wwwroot/IMGChart and returns the stored file name. imageUrl
        /// must be bare base64; a data URL with its "data:...;base64," prefix makes
        /// FromBase64String throw FormatException, because ':', ';' and ',' are outside the base64
        /// alphabet. Nothing is caught here, so every failure reaches the caller.
        /// </summary>
        public string SaveImage(string imageUrl, string fileName)
        {
            // The string is decoded as given, with no prefix removal. FromBase64String tolerates
            // whitespace inside it, throws ArgumentNullException for null, and throws
            // FormatException for any other character outside the base64 alphabet.
            string base64 = imageUrl;
            // The 12-digit suffix uses hh, the 12-hour clock without AM/PM, so 02:05:09 and
            // 14:05:09 on the same day both end in 020509.
            string fn = fileName + DateTime.Now.ToString("yyMMddhhmmss");
            // Both paths are built from the process working directory, not the content root, so
            // they point elsewhere if the host starts from another directory.
            string imageFolder = Path.GetFullPath(Path.Combine(Environment.CurrentDirectory, "wwwroot", "IMGChart"));
            // This path is built by concatenation with "/" separators, while the folder is built
            // with Path.Combine. GetFullPath normalizes both to the platform separator, so the
            // prefix test below compares like with like. A null fileName concatenates as empty, so
            // the file is named by the timestamp alone.
            string filePath = Path.GetFullPath(Environment.CurrentDirectory + "/wwwroot/IMGChart/" + fn + ".jpeg");
            // GetFullPath has already resolved any ".." in the name, so this test rejects names
            // that climb out of the folder. For example, "../x" gives IMGChart/../x<suffix>.jpeg,
            // which resolves to wwwroot/x<suffix>.jpeg and fails. The separator added to the
            // folder path stops a sibling folder such as IMGChartOld from passing the prefix test.
            if (!filePath.StartsWith(imageFolder + Path.DirectorySeparatorChar, StringComparison.Ordinal))
            {
                // The exception is thrown before any directory is created or any file opened, so a
                // rejected name changes nothing on disk.
                throw new ArgumentException("Invalid file name.", nameof(fileName));
            }
            // CreateDirectory also creates missing parents such as wwwroot. It does nothing if the
            // folder appears between the check and the call.
            if (!Directory.Exists(Path.GetDirectoryName(filePath)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(filePath));
            }
            // Decoding happens after the folder exists but before the file is opened, so bad
            // base64 leaves no empty file behind.
            var bytes = Convert.FromBase64String(base64);

            // FileMode.Create replaces an existing file of the same name.
            using (var imageFile = new FileStream(filePath, FileMode.Create))
            {
                // The whole decoded array is written in one call. Two saves with the same fileName
                // in the same second produce the same name, and the later write replaces the
                // earlier file.
                imageFile.Write(bytes, 0, bytes.Length);
                // Flush pushes the stream's buffer to the operating system before the using block
                // disposes the stream, which would also flush it.
                imageFile.Flush();
            }
            // The bytes are stored as given. The .jpeg extension is fixed and is not checked
            // against the image data.
            return fn + ".jpeg";
        }

        /// <summary>
        /// Returns MSI transaction rows for one date range as JSON. displayType 1 reads the plaza
        /// transaction and receipt tables; displayType 2 reads the MSI mapped transaction table.
        /// Any other value leaves the query text empty. On any failure the error is logged and an
        /// empty string is returned.
        /// </summary>
        [HttpPost]
        public string GetMSITransactions(int plazaID, string fromDate, string toDate, int displayType)
        {
            // LoginInfo.ProjectID is concatenated into the query text: once for displayType 1 and
            // twice for displayType 2. A missing session entry therefore throws inside the try
            // once a branch runs, and the method returns an empty string.
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // json stays empty unless serialization completes, so it is the value returned after a
            // logged failure.
            string json = string.Empty;

            string str = string.Empty;
            // Unlike GenerateExcelReport, this method runs its query on the session itself. The
            // session is closed in finally, and the using block disposes it afterwards.
            using (NHibernate.ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // Both branches select the same fifteen aliases, so either query maps onto
                    // ShowMSITransactions without a change to the class.
                    if (displayType == 1)
                    {
                        // fromDate and toDate are bound as named parameters and compared after
                        // CAST to DATE, so both ends are whole days and inclusive; equal dates
                        // return that single day. Rows are picked by the receipt toll date, not
                        // the transaction time. The tag sub-select joins three tag sources with
                        // UNION ALL, which keeps duplicates, so a tag_id present in more than one
                        // source joins to the transaction more than once. good_toll_flag values 1,
                        // 2 and 3 become the three text labels in ReasonCode.
                        str = @"          SELECT MP.name as Plazaname,
		                             tr.transaction_id as TxnNo,
		                             stt.tag_serial_no as FastagTxnNo,
		                             tr.transaction_time as Datetime,
		                             tr.lane_no as LaneNo,
		                            PM.payment_mode_name as PaymentMeans,
		                             rr.vehicle_reg_marks as VehicleNumber,
		                             rr.avc_class as AVCClass,
		                             rr.tc_class as TCClass,
		                             stt.vehicle_class as TagClass,
		                             stt.tag_id as TagId ,
		                             ifnull(CAST(IF(rr.good_toll_flag = 1, 'Good Toll',  IF(rr.good_toll_flag = 2, 'MSI Exempt',  IF(rr.good_toll_flag = 3, 'Exempt', '')))AS CHAR),placeholders.ReasonCode) AS ReasonCode,
		                             rr.accepted_amount as AcceptedAmount,
		                             stt.ISSUING_ENTITY_COUNTRY as IssuingEntityCountry,
		                             stt.ISSUING_ENTITY_CODE  as IssuingEntityCode
		 	                         FROM 
 			                            ramconnectdb.TP_TKD_Transactions as TR with (nolock)
                                            INNER JOIN ramconnectdb.M_Plaza as MP with (nolock) on TR.facility_id= MP.id
                                            LEFT JOIN (select 	tag_serial_no,tag_cost,tag_id,vehicle_reg_marks,vehicle_class,ISSUING_ENTITY_COUNTRY,ISSUING_ENTITY_CODE    from ramconnectdb.STS_fastag_spare_tag where project_id = " + loginInfo.ProjectID + "" +
                    @" and CAST(tag_returned_datetime AS DATE) BETWEEN CAST(:fromDate AS DATE) AND  CAST(:toDate AS DATE) UNION ALL 
                                                SELECT 	tag_serial_no,tag_cost,tag_id,vehicle_reg_marks,vehicle_class,ISSUING_ENTITY_COUNTRY,ISSUING_ENTITY_CODE  FROM ramconnectdb.STS_fastag_fq WHERE tag_class IS NOT NULL
                                                    AND CAST(ts_of_sync_aust AS DATE) BETWEEN CAST(:fromDate AS DATE) AND  CAST(:toDate AS DATE) UNION ALL
                                                SELECT 	tag_serial_no,tag_cost,tag_id,vehicle_reg_marks,vehicle_class,ISSUING_ENTITY_COUNTRY,ISSUING_ENTITY_CODE  FROM ramconnectdb.STS_FASTAG_F01_USED_TAG_MASTER WHERE tag_class IS NOT NULL
                                                    AND CAST(ts_of_sync_aust AS DATE) BETWEEN CAST(:fromDate AS DATE) AND  CAST(:toDate AS DATE)
                                         ) as stt on stt.tag_id=tr.tag_id 
	 	                               INNER JOIN ramconnectdb.M_Transaction_Type RT with (nolock) ON RT.transaction_type_id = TR.leg_type_id and TR.tp_id=RT.tp_id
 	                                   LEFT JOIN ramconnectdb.Sts_tkd_wb_dtl WB with (nolock) on WB.file_id=TR.file_id and TR.waybill_id =WB.waybill_id and TR.wb_dtl_id=WB.wb_dtl_id and TR.file_id=WB.file_id
 	                                   LEFT JOIN ramconnectdb.TP_TKD_Receipt RR with (nolock) on RR.sender_file_id=TR.file_id and RR.tkd_id=TR.tkd_id and RR.leg_seq=TR.leg_seq
 	                                   Left JOIN ramconnectdb.Tp_Transaction_Other_Payment_Mode_dtl OTR ON TR.transaction_id=OTR.transaction_id and TR.facility_id=OTR.facility_id and TR.transaction_time=OTR.transaction_time
 	                                   LEFT JOIN ramconnectdb.M_Payment_Mode PM ON PM.payment_mode_id=OTR.payment_mode_id 
		                               LEFT JOIN (
	                                SELECT DISTINCT Remarks AS ReasonCode, Reason_id AS Reason FROM ramconnectdb.M_Reason WHERE Reason_id IN (200, 201, 203, 204, 599, 501, 502, 503, 504, 505, 506)
	                                ) AS placeholders ON rr.reasoncode_id = placeholders.Reason
		 	                            WHERE CAST(RR.toll_dt AS DATE) BETWEEN CAST(:fromDate AS DATE) AND  CAST(:toDate AS DATE)";
                        // A plazaID of 0 means no plaza filter. Any other value appends one
                        // condition to the WHERE clause.
                        if (plazaID != 0)
                        {
                            // The appended text has no leading space but begins right after the
                            // closing parenthesis of a CAST, which still parses. With plazaID 5,
                            // the query ends "...AS DATE)and TR.tp_id= 5; ", and the semicolon
                            // ends the statement.
                            str = str + "and TR.tp_id= " + plazaID + "; ";
                        }
                    }
                    else if (displayType == 2)
                    {
                        // Unlike displayType 1, the tag sub-select here is an INNER JOIN, so a
                        // transaction whose tag_id is in none of the three tag sources is left
                        // out. The range is applied to toll_business_day, and the project filter
                        // is repeated on the transaction table itself.
                        str = @"SELECT MP.name as Plazaname,
                                        TIF.txn_id as TxnNo,
                                        STT.tag_serial_no as FastagTxnNo,
                                        TIF.transaction_time as Datetime,
                                        TIF.lane_id as LaneNo,
                                        PM.payment_mode_name as PaymentMeans,
                                        TIF.vehicle_reg_no as VehicleNumber,
                                        TIF.avc_class as AVCClass,
                                        TIF.tc_class as TCClass,
                                        STT.vehicle_class as TagClass,
                                        STT.tag_id as TagId,
                                        IFNULL(CAST(IF(TIF.good_toll_flag = 1, 'Good Toll', IF(TIF.good_toll_flag = 2, 'MSI Exempt', IF(TIF.good_toll_flag = 3, 'Exempt', '')))AS CHAR),placeholders.ReasonCode) AS ReasonCode,
                                        TIF.accepted_toll_amt as AcceptedAmount,
                                        STT.ISSUING_ENTITY_COUNTRY as IssuingEntityCountry,
                                        STT.ISSUING_ENTITY_CODE  as IssuingEntityCode
	                                    FROM ramconnectdb.msi_insession_htag_mapped_transactions AS TIF WITH (nolock)LEFT JOIN ramconnectdb.M_Plaza AS MP with (nolock) on TIF.tp_id = MP.id
	                                    INNER JOIN (SELECT tag_serial_no,tag_cost,tag_id,vehicle_reg_marks,vehicle_class,ISSUING_ENTITY_COUNTRY,ISSUING_ENTITY_CODE   FROM ramconnectdb.STS_fastag_spare_tag WHERE project_id=" + loginInfo.ProjectID + "" +
                        @" AND CAST(tag_returned_datetime AS DATE) BETWEEN CAST(:fromDate AS DATE) AND CAST(:toDate AS DATE) UNION ALL 
		                                    SELECT 	tag_serial_no,tag_cost,tag_id,vehicle_reg_marks,vehicle_class,ISSUING_ENTITY_COUNTRY,ISSUING_ENTITY_CODE   FROM ramconnectdb.STS_fastag_fq WHERE tag_class IS NOT NULL
		                                    AND CAST(ts_of_sync_aust AS DATE) BETWEEN CAST(:fromDate AS DATE) AND CAST(:toDate AS DATE) UNION ALL
		                                    SELECT 	tag_serial_no,tag_cost,tag_id,vehicle_reg_marks,vehicle_class,ISSUING_ENTITY_COUNTRY,ISSUING_ENTITY_CODE   FROM ramconnectdb.STS_FASTAG_F01_USED_TAG_MASTER WHERE tag_class IS NOT NULL
		                                    AND CAST(ts_of_sync_aust AS DATE) BETWEEN CAST(:fromDate AS DATE) AND CAST(:toDate AS DATE)
	                                    ) AS STT ON STT.tag_id = TIF.TAG_ID
                                        JOIN ramconnectdb.m_plaza_detail AS PD  with (nolock) ON PD.tp_id = TIF.tp_id
	                                    LEFT JOIN ramconnectdb.Tp_Transaction_Other_Payment_Mode_dtl AS OTR ON TIF.txn_id = OTR.transaction_id
                                        and OTR.mihpt_id = TIF.mihpt_id
	                                    LEFT JOIN ramconnectdb.M_Payment_Mode AS PM on PM.payment_mode_id = OTR.payment_mode_id
 	                                   LEFT JOIN ramconnectdb.tp_tkd_wb_dtl_header mt with (nolock) on mt.toll_pln_id = TIF.toll_plaza_code AND mt.shift = TIF.shift 
	                                    AND mt.waybill_dt = TIF.waybillnumber AND mt.waybill_no = TIF.inputwaybill_num 
	                                    AND mt.waybill_time BETWEEN TIF.transaction_time AND TIF.laneclose_time AND mt.entrylane_id = TIF.end_lane_id 
	                                    LEFT JOIN ramconnectdb.M_Transaction_Type RT with (nolock) ON RT.transaction_type_name = mt.transaction_type_id and mt.tp_id=RT.tp_id
	                                    LEFT JOIN (SELECT DISTINCT Remarks AS ReasonCode, Reason_id AS Reason FROM ramconnectdb.M_Reason WHERE Reason_id IN (200, 201, 203, 204, 599, 501, 502, 503, 504, 505, 506)
	                                    ) AS placeholders ON TIF.reason_code_id = placeholders.Reason
	                                    WHERE TIF.toll_business_day 
	                                    BETWEEN CAST(:fromDate AS DATE)
	                                    AND CAST(:toDate AS DATE)
	                                    AND TIF.project_id = " + loginInfo.ProjectID + @"
                                     and CAST(TIF.transaction_time AS DATE) BETWEEN CAST(:fromDate AS DATE) AND  CAST(:toDate AS DATE)";
                        if (plazaID != 0)
                        {
                            // Here the plaza filter uses the mapped table's tp_id, the same column
                            // used to join both the plaza master and the plaza detail table.
                            str = str + "and TIF.tp_id= " + plazaID + "; ";
                        }
                    }
                    // The same two named parameters serve every :fromDate and :toDate in the text.
                    // The strings are passed as given and cast to DATE by the database.
                    var result = session.CreateSQLQuery(str).SetParameter("fromDate", fromDate).SetParameter("toDate", toDate).SetResultTransformer(Transformers.AliasToBean<ShowMSITransactions>());
                    // List runs the query. With no rows it returns an empty list, which serializes
                    // to "[]", so a caller can tell an empty result from a failure, which gives
                    // the empty string.
                    IList<ShowMSITransactions> dt = result.List<ShowMSITransactions>();
                    // No serializer settings are passed, so JSON property names are the C#
                    // property names, such as Plazaname and TxnNo, and null properties are written
                    // as null.
                    json = JsonConvert.SerializeObject(dt);
                    // Strips midnight time parts from serialized dates, as the other endpoints do.
                    json = json.Replace("T00:00:00", "");

                }
                catch (Exception ex)
                {
                    // The catch only logs and does not rethrow. json keeps its empty value, and
                    // finally still closes the session.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ErrorLog, ex.ToString(), HttpContext.Session.GetString("UserInfo"), "");
                }
                finally
                {
                    session.Close();
                }
            }
            return json;
        }


        /// <summary>
        /// Takes the same inputs and has the same output shape and failure handling as
        /// GetMSITransactions. Each query selects from a derived table of transactions, then LEFT
        /// JOINs a second derived table of tag serial numbers drawn from the plaza transaction
        /// tables over the same range.
        /// </summary>
        [HttpPost]
        public string GetMSIDifferentTransactions(int plazaID, string fromDate, string toDate, int displayType)
        {
            // LoginInfo.ProjectID is concatenated twice into the displayType 1 text and three
            // times into the displayType 2 text. A missing session entry therefore fails inside
            // the try, and the method returns an empty string.
            LoginInfo loginInfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            string json = string.Empty;

            string str = string.Empty;
            // The session is opened per call and closed in finally before the using block disposes
            // it, so no session outlives the request.
            using (NHibernate.ISession session = NHibernateHelper.OpenSession())
            {
                try
                {
                    // displayType chooses what feeds the first derived table: the plaza
                    // transactions with their receipts for 1, or the MSI mapped table for 2. The
                    // second derived table always reads the plaza transaction tables.
                    if (displayType == 1)
                    {
                        // ABS turns every amount positive in this view, so a receipt of -150 is
                        // reported as 150; displayType 2 below returns amounts with their sign.
                        // This inner query filters on transaction time, while the second derived
                        // table further down filters on the receipt toll date.
                        str = @"SELECT tr.Plazaname, tr.TxnNo, tr.FastagTxnNo, tr.Datetime, tr.LaneNo, tr.PaymentMeans, tr.VehicleNumber, tr.AVCClass, tr.TCClass, tr.TagClass, tr.TagId, tr.ReasonCode,ABS(tr.AcceptedAmount) as AcceptedAmount
                                        FROM (
                                                SELECT MP.name as Plazaname, TR.transaction_id AS TxnNo, stt.tag_serial_no AS FastagTxnNo, TR.transaction_time AS Datetime, TR.lane_no AS LaneNo,
                                                    PM.payment_mode_name as PaymentMeans, RR.vehicle_reg_marks AS VehicleNumber, RR.avc_class AS AVCClass, RR.tc_class AS TCClass, stt.vehicle_class AS TagClass, stt.tag_id AS TagId,
                                                    IFNULL(CAST(IF(rr.good_toll_flag = 1, 'Good Toll',  IF(rr.good_toll_flag = 2, 'MSI Exempt',  IF(rr.good_toll_flag = 3, 'Exempt', '')))AS CHAR),placeholders.ReasonCode) AS ReasonCode,RR.accepted_amount AS AcceptedAmount
                                                FROM ramconnectdb.TP_TKD_Transactions AS TR
		                                INNER JOIN ramconnectdb.M_Plaza AS MP with (nolock) ON TR.facility_id = MP.id
		                                INNER JOIN ramconnectdb.M_Transaction_Type RT with (nolock) ON RT.transaction_type_id = TR.leg_type_id and TR.tp_id=RT.tp_id
		                                LEFT JOIN ramconnectdb.Sts_tkd_wb_dtl WB with (nolock) ON WB.file_id = TR.file_id AND TR.wb_dtl_id = WB.wb_dtl_id and TR.file_id=WB.file_id
		                                LEFT JOIN ramconnectdb.TP_TKD_Receipt RR with (nolock) ON RR.sender_file_id = TR.file_id AND RR.tkd_id = TR.tkd_id AND RR.leg_seq = TR.leg_seq
		                                LEFT JOIN ramconnectdb.Tp_Transaction_Other_Payment_Mode_dtl OTR ON TR.transaction_id=OTR.transaction_id and TR.facility_id=OTR.facility_id and TR.transaction_time=OTR.transaction_time
		                                LEFT JOIN ramconnectdb.M_Payment_Mode PM ON PM.payment_mode_id=OTR.payment_mode_id 
		                                LEFT JOIN (SELECT tag_serial_no,tag_cost,tag_id,vehicle_reg_marks,vehicle_class FROM ramconnectdb.STS_fastag_spare_tag WHERE project_id =" + loginInfo.ProjectID + @"
                                                    AND CAST(tag_returned_datetime AS DATE) BETWEEN CAST(:fromDate AS DATE) AND CAST(:toDate AS DATE) 
                                                    union all 
		                                    SELECT 	tag_serial_no,tag_cost,tag_id,vehicle_reg_marks,vehicle_class FROM ramconnectdb.STS_fastag_fq WHERE tag_class IS NOT NULL
                                                    AND CAST(ts_of_sync_aust AS DATE) BETWEEN CAST(:fromDate AS DATE) AND CAST(:toDate AS DATE) union all
		                                    SELECT 	tag_serial_no,tag_cost,tag_id,vehicle_reg_marks,vehicle_class FROM ramconnectdb.STS_FASTAG_F01_USED_TAG_MASTER WHERE tag_class IS NOT NULL
                                                    AND CAST(ts_of_sync_aust AS DATE) BETWEEN CAST(:fromDate AS DATE) AND CAST(:toDate AS DATE)
                                                ) AS stt ON stt.tag_id = TR.tag_id
		                                LEFT JOIN (SELECT DISTINCT Remarks AS ReasonCode, Reason_id AS Reason FROM ramconnectdb.M_Reason WHERE Reason_id IN (200, 201, 203, 204, 599, 501, 502, 503, 504, 505, 506)
		                                ) AS placeholders ON rr.reasoncode_id = placeholders.Reason
                                             WHERE CAST(TR.transaction_time AS DATE) BETWEEN CAST(:fromDate AS DATE) AND CAST(:toDate AS DATE)";
                        // This text is appended before ") AS tr" closes the first derived table,
                        // so the plaza condition lands inside the inner query, whichever branch
                        // ran.
                        if (plazaID != 0)
                        {
                            // The trailing space separates the plaza condition from the ") AS tr"
                            // appended next. With plazaID 7 the text becomes "...AS DATE)and
                            // TR.tp_id= 7 ) AS tr".
                            str = str + "and TR.tp_id= " + plazaID + " ";
                        }
                        // This closes the first derived table as tr and opens the second, which
                        // collects tag serial numbers of plaza transactions whose receipt toll
                        // date falls in the range. Its closing parenthesis and ON clause are left
                        // for the blocks below to add.
                        str = str + @") AS tr
                                             LEFT JOIN(SELECT stt.tag_serial_no AS FastagTxnNo
                                                FROM ramconnectdb.TP_TKD_Transactions AS TR
                                                    INNER JOIN ramconnectdb.M_Plaza AS MP with (nolock) ON TR.facility_id = MP.id
                                                    INNER JOIN ramconnectdb.M_Transaction_Type RT with (nolock) ON RT.transaction_type_id = TR.leg_type_id and TR.tp_id=RT.tp_id
                                                    LEFT JOIN ramconnectdb.Sts_tkd_wb_dtl WB with (nolock) ON WB.file_id = TR.file_id AND TR.wb_dtl_id = WB.wb_dtl_id and TR.file_id=WB.file_id
                                                    LEFT JOIN ramconnectdb.TP_TKD_Receipt RR with (nolock)on RR.sender_file_id = TR.file_id and RR.tkd_id = TR.tkd_id and RR.leg_seq = TR.leg_seq
                                                    LEFT join ramconnectdb.M_Veh_Category_Rate ME on ME.veh_cat_rate_id = RR.veh_cat_rate_id
                                                    LEFT JOIN (SELECT tag_serial_no,tag_cost,tag_id,vehicle_reg_marks,vehicle_class FROM ramconnectdb.STS_fastag_spare_tag WHERE project_id =" + loginInfo.ProjectID + @"
                                                        AND CAST(tag_returned_datetime AS DATE) BETWEEN CAST(:fromDate AS DATE) AND CAST(:toDate AS DATE)
                                                        UNION ALL
                                                    SELECT tag_serial_no,tag_cost,tag_id,vehicle_reg_marks,vehicle_class FROM ramconnectdb.STS_fastag_fq WHERE tag_class IS NOT NULL
                                                        AND CAST(ts_of_sync_aust AS DATE) BETWEEN CAST(:fromDate AS DATE) AND CAST(:toDate AS DATE)
                                                        UNION ALL
                                                    SELECT tag_serial_no,tag_cost,tag_id,vehicle_reg_marks,vehicle_class FROM ramconnectdb.STS_FASTAG_F01_USED_TAG_MASTER WHERE tag_class IS NOT NULL
                                                        AND CAST(ts_of_sync_aust AS DATE) BETWEEN CAST(:fromDate AS DATE) AND CAST(:toDate AS DATE)
                                                    ) AS stt ON stt.tag_id = TR.tag_id
                                                WHERE CAST(RR.toll_dt AS DATE) BETWEEN CAST(:fromDate AS DATE) AND CAST(:toDate AS DATE)";
                        // Exactly one of these two blocks runs, and each ends with ")" to close
                        // the parenthesis opened by the second LEFT JOIN. A change to one block
                        // must keep the closing parenthesis in the other.
                        if (plazaID != 0)
                        {
                            str = str + "and PlazaID= " + plazaID + ") AS ft ON ft.FastagTxnNo = tr.FastagTxnNo ";
                        }
                        if (plazaID == 0)
                        {
                            str += ") AS ft ON ft.FastagTxnNo = tr.FastagTxnNo ";
                        }
                    }
                    else if (displayType == 2)
                    {
                        // Same layout as displayType 1, with the MSI mapped transaction table
                        // feeding the first derived table. Its tag sub-select is an INNER JOIN, so
                        // transactions without a matching tag are left out. The second derived
                        // table takes only tag_serial_no, tag_cost and tag_id from the tag
                        // sources.
                        str = @"SELECT TIF.Plazaname, TIF.TxnNo, TIF.FastagTxnNo, TIF.Datetime, TIF.LaneNo, TIF.PaymentMeans, TIF.VehicleNumber, TIF.AVCClass, TIF.TCClass, TIF.TagClass, TIF.TagId, TIF.ReasonCode, TIF.AcceptedAmount
                                        FROM(
		                                        SELECT MP.name as Plazaname, TIF.txn_id AS TxnNo,stt.tag_serial_no AS FastagTxnNo, TIF.transaction_time AS Datetime, TIF.lane_id AS LaneNo, PM.payment_mode_name as PaymentMeans,
		                                        TIF.vehicle_reg_no AS VehicleNumber, TIF.avc_class AS AVCClass, TIF.tc_class AS TCClass, STT.vehicle_class AS TagClass, STT.tag_id AS TagId,
		                                        IFNULL(CAST(IF(TIF.good_toll_flag = 1, 'Good Toll',  IF(TIF.good_toll_flag = 2, 'MSI Exempt',  IF(TIF.good_toll_flag = 3, 'Exempt', '')))AS CHAR),placeholders.ReasonCode) AS ReasonCode, TIF.accepted_toll_amt AS AcceptedAmount
		                                        FROM ramconnectdb.msi_insession_htag_mapped_transactions AS TIF WITH (nolock)
		                                        LEFT JOIN ramconnectdb.M_Plaza AS MP with (nolock) ON TIF.tp_id = MP.id
		                                        INNER JOIN (SELECT tag_serial_no,tag_cost,tag_id,vehicle_reg_marks,vehicle_class FROM ramconnectdb.STS_fastag_spare_tag WHERE project_id = " + loginInfo.ProjectID + @"
                                            AND CAST(tag_returned_datetime AS DATE) BETWEEN CAST(:fromDate AS DATE) AND CAST(:toDate AS DATE) 
                                                    UNION ALL
		                                        SELECT tag_serial_no,tag_cost,tag_id,vehicle_reg_marks,vehicle_class FROM ramconnectdb.STS_fastag_fq WHERE tag_class IS NOT NULL
		                                        AND CAST(ts_of_sync_aust AS DATE) BETWEEN CAST(:fromDate AS DATE) AND CAST(:toDate AS DATE)
                                                    UNION ALL
		                                        SELECT tag_serial_no,tag_cost,tag_id,vehicle_reg_marks,vehicle_class FROM ramconnectdb.STS_FASTAG_F01_USED_TAG_MASTER WHERE tag_class IS NOT NULL
		                                        AND CAST(ts_of_sync_aust AS DATE) BETWEEN CAST(:fromDate AS DATE) AND CAST(:toDate AS DATE)
	                                        ) AS STT ON STT.tag_id = TIF.TAG_ID
                                                LEFT JOIN ramconnectdb.m_plaza_detail AS PD  with (nolock) on PD.tp_id = TIF.tp_id
		                                        LEFT JOIN ramconnectdb.Tp_Transaction_Other_Payment_Mode_dtl AS OTR ON TIF.txn_id = OTR.transaction_id and OTR.mihpt_id=TIF.mihpt_id
		                                        LEFT JOIN ramconnectdb.M_Payment_Mode AS PM on PM.payment_mode_id = OTR.payment_mode_id
 	                                                LEFT JOIN ramconnectdb.tp_tkd_wb_dtl_header mt with (nolock) on mt.toll_pln_id = TIF.toll_plaza_code AND mt.shift = TIF.shift 
	                                                AND mt.waybill_dt = TIF.waybillnumber AND mt.waybill_no = TIF.inputwaybill_num AND mt.waybill_time BETWEEN TIF.transaction_time AND TIF.laneclose_time AND mt.entrylane_id = TIF.end_lane_id 
		                                        LEFT JOIN ramconnectdb.M_Transaction_Type RT with (nolock) ON RT.transaction_type_name = mt.transaction_type_id and mt.tp_id=RT.tp_id
		                                        LEFT JOIN (SELECT DISTINCT Remarks AS ReasonCode, Reason_id AS Reason FROM ramconnectdb.M_Reason WHERE Reason_id IN (200, 201, 203, 204, 599, 501, 502, 503, 504, 505, 506)
		                                        ) AS placeholders ON TIF.reason_code_id = placeholders.Reason
		                                WHERE TIF.toll_business_day BETWEEN CAST(:fromDate AS DATE) AND CAST(:toDate AS DATE)
                                                AND TIF.project_id = " + loginInfo.ProjectID + " and CAST(TIF.transaction_time AS DATE) BETWEEN CAST(:fromDate AS DATE) AND CAST(:toDate AS DATE)";
                        // The plaza condition lands inside the first derived table, before ") AS
                        // TIF" closes it.
                        if (plazaID != 0)
                        {
                            str = str + "and TIF.tp_id= " + plazaID + " ";
                        }
                        // In this branch the second derived table filters on transaction time,
                        // while the displayType 1 version filters on the receipt toll date.
                        str = str + @") AS TIF
		                                LEFT JOIN(SELECT stt.tag_serial_no AS FastagTxnNo
		                                FROM ramconnectdb.TP_TKD_Transactions AS TR
		                                INNER JOIN ramconnectdb.M_Plaza AS MP with (nolock) ON TR.facility_id = MP.id
		                                INNER JOIN ramconnectdb.M_Transaction_Type RT with (nolock) ON RT.transaction_type_id = TR.leg_type_id and TR.tp_id=RT.tp_id
		                                LEFT JOIN ramconnectdb.Sts_tkd_wb_dtl WB with (nolock) ON WB.file_id = TR.file_id AND TR.wb_dtl_id = WB.wb_dtl_id and TR.file_id=WB.file_id
		                                LEFT JOIN ramconnectdb.TP_TKD_Receipt RR with (nolock) ON RR.sender_file_id = TR.file_id AND RR.tkd_id = TR.tkd_id and RR.leg_seq=TR.leg_seq
		                                LEFT JOIN (SELECT tag_serial_no,tag_cost,tag_id FROM ramconnectdb.STS_fastag_spare_tag WHERE project_id =" + loginInfo.ProjectID + @"
                                            AND CAST(tag_returned_datetime AS DATE) BETWEEN CAST(:fromDate AS DATE) AND CAST(:toDate AS DATE) 
                                                UNION ALL
		                                SELECT tag_serial_no,tag_cost,tag_id FROM ramconnectdb.STS_fastag_fq WHERE tag_class IS NOT NULL
		                                AND CAST(ts_of_sync_aust AS DATE) BETWEEN CAST(:fromDate AS DATE) AND CAST(:toDate AS DATE)
                                                UNION ALL
		                                SELECT tag_serial_no,tag_cost,tag_id FROM ramconnectdb.STS_FASTAG_F01_USED_TAG_MASTER WHERE tag_class IS NOT NULL
		                                AND CAST(ts_of_sync_aust AS DATE) BETWEEN CAST(:fromDate AS DATE) AND CAST(:toDate AS DATE)
	                                ) AS stt ON stt.tag_id = TR.tag_id
                                        WHERE CAST(TR.transaction_time AS DATE) BETWEEN CAST(:fromDate AS DATE) AND CAST(:toDate AS DATE)";
                        // As in displayType 1, one of these two blocks always supplies the closing
                        // parenthesis of the second derived table.
                        if (plazaID != 0)
                        {
                            // Here the plaza condition on the second derived table uses TR.tp_id,
                            // the plaza transaction table's column.
                            str = str + "and TR.tp_id= " + plazaID + ") AS ft ON ft.FastagTxnNo = TIF.FastagTxnNo ";
                        }
                        if (plazaID == 0)
                        {
                            str += ") AS ft ON ft.FastagTxnNo = TIF.FastagTxnNo ";
                        }
                    }
                    // One named parameter pair covers every :fromDate and :toDate occurrence in
                    // either query.
                    var result = session.CreateSQLQuery(str).SetParameter("fromDate", fromDate).SetParameter("toDate", toDate).SetResultTransformer(Transformers.AliasToBean<ShowMSITransactions>());
                    IList<ShowMSITransactions> dt = result.List<ShowMSITransactions>();
                    // The outer SELECT takes only the thirteen columns of the first derived table,
                    // so ft adds no columns. Because it is a LEFT JOIN, a transaction whose
                    // FastagTxnNo matches several ft rows appears once per match, while one with
                    // no match appears once.
                    json = JsonConvert.SerializeObject(dt);
                    json = json.Replace("T00:00:00", "");

                }
                catch (Exception ex)
                {
                    // The error is logged with ex.ToString() and an empty detail argument, and the
                    // caller sees only the empty string.
                    CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.ErrorLog, ex.ToString(), HttpContext.Session.GetString("UserInfo"), "");
                }
                finally
                {
                    session.Close();
                }
            }
            return json;

        }


    }


}
