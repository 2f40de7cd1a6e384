/*
 * Turns a report name and filter values posted by a report screen into a PDF. ReportProcedures
 * maps the name to a stored procedure, the procedure runs through HelperController.ExecuteSp, and
 * the returned DataSet goes to Pdf.GeneratePdf. The procedure name always comes from the map and
 * never from the request, so a name missing from the map ends the call before any query runs. Both
 * maps ignore case, so "DayBook" and "daybook" pick the same entry. For the few names in
 * PdfTables, the returned tables are first copied into a new DataSet in the order the PDF reads
 * them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Mvc;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;

namespace RalleLor.TMS.Web.Areas.Reporting.Controllers
{
    /// <summary>
    /// The action the report screens post to for the viewed or downloaded PDF of a report
    /// (POST /Reporting/ReportViewer/GenerateReport with reportName, spParam and Report).
    /// </summary>
    public partial class ReportViewerController
    {
        /// <summary>The report procedure of each report name the screens pass.</summary>
        private static readonly Dictionary<string, string> ReportProcedures = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["iavctransaction"] = "USP_Reporting_IAVCTransactionReport",
            ["transactionsearch"] = "USP_Reporting_TransactionSearch",
            ["transactionvrn"] = "USP_Reporting_TransactionVRN",
            ["swbtransaction"] = "USP_Reporting_SWIMCollection",
            ["wimoverloaddetail"] = "USP_Reporting_WimOverloadDetailreport",
            ["daybook"] = "USP_Reporting_DayBookReport",
            ["daybookuserwise"] = "USP_Reporting_DayBookReport",
            ["schedulemreport"] = "USP_Reporting_MReport",
            ["fastagpenaltysummary"] = "USP_Reporting_FastagPenaltySummary",
            ["consolidatedrevenue"] = "USP_Reporting_ConsolidatedRevenue",
            ["wimtrafficcensusreport"] = "USP_Reporting_WIMTrafficCensusReport",
            ["tolltrafficsummary"] = "USP_Reporting_TollTrafficSummary",
            ["schedulentrafficreport"] = "USP_Reporting_ScheduleNTrafficReport",
            ["monthlytrafficrevenue"] = "USP_Reporting_MonthlyTrafficRevenue",
            ["avcaccuracy"] = "USP_Reporting_AVCAccuracyDetail",
            ["monthlyfeestatement"] = "USP_Reporting_MonthlyFeeStatement",
            ["misreport"] = "USP_Reporting_MIS",
            ["swbsummary"] = "USP_Reporting_SWBSummaryReport",
            ["wimpercentagewisereport"] = "USP_Reporting_WimPercentageWiseReport",
            ["classwisetraffic"] = "USP_Reporting_ClasswiseTrafficReport",
            ["shortageexcess"] = "USP_Reporting_ExcessShortage",
            ["hourlytraffic"] = "USP_Reporting_HourlytrafficReport",
            ["lanewisetraffic"] = "USP_Reporting_LaneWiseHourlytrafficReport",
            ["wimtraffic"] = "USP_Reporting_WimTraffic",
            ["exemptionreport"] = "USP_Reporting_ExemptionClassReport",
            ["shortageexcesssummary"] = "USP_Reporting_ShortageExcessSummary_Report",
            ["dayenddetails"] = "USP_Reporting_DayEndDetail_NH2",
            ["shiftenddetails"] = "USP_Reporting_ShiftEndDetail_NH2",
            ["rfidvshhmaccuracy"] = "USP_Reporting_RFIDvsHHMAccuracy",
            ["dtslhistory"] = "USP_Reporting_DTSLHistory",
            ["wimaxledetail"] = "USP_Reporting_WimAxleDetail_NH2",
            ["vehiclemomentreport"] = "USP_Reporting_VehicleMovementReport",
            ["mastertransactiondetails"] = "USP_Reporting_TransactionStatusReport",
            ["tranxrecounciliationandsettlements"] = "USP_Reporting_TransactionsReconciliationAndSettlements",
            ["ejectiontraffic"] = "USP_Reporting_EjectionTransaction",
            ["anprandtcvrnaccuracy"] = "USP_Reporting_ANPRAndTCVRNAccuracy",
            ["wimvsswbaccuracy"] = "USP_Reporting_WIMVsSWBAccuracy",
            ["exemptionimagewise"] = "USP_Reporting_ExemptionImageWise",
            ["wimvehicleprocesstime"] = "USP_Reporting_WIMVehicleProcessTime_Report",
            ["tmschangereport"] = "USP_Reporting_MasterHistory",
            ["loginusingroaster"] = "USP_Reporting_LoginUsingRoster_Report",
            ["onlineoffline"] = "USP_Reporting_OnlineOffline",
            ["hardwareincidentstatus"] = "USP_Reporting_HardwareIncidentStatus",
            ["suspiciousdetails"] = "USP_Reporting_suspicious_details",
            ["annualpassreport"] = "USP_Reporting_AnnualPass",
            ["fastagbankamountcomparison"] = "USP_Reporting_FastagBankAmount_Comparison_Report",
            ["dqrpaymentreport"] = "USP_Reporting_DQRPayment",
            ["rssireport"] = "USP_Reporting_RSSI_Report",
            ["tollplazaperformance"] = "USP_Reporting_Toll_Plaza_PerformanceReport",
            ["cancelpayment"] = "USP_Reporting_CancelledPaymentReport",
            ["avcaccuracysubclassby"] = "USP_Reporting_AVCAccuracyDetail_SubClassBy",
            ["misreportsubclassby"] = "USP_Reporting_MIS_SubClassBy",
            ["tcperformencetrafficrevenue"] = "USP_Reporting_TC_Performance_traffic_Revenue_NH2",
            ["wimoverloaddeniedreport"] = "USP_Reporting_WIMOverloadDeniedReport",
            // The class-wise traffic pages of the Excel reports show their PDF first (then export).
            ["classwisetrfastagnonfasttag"] = "`USP_Reporting_ClassWiseTR_FASTag&NonFASTag`",
            ["classwisetandrnonfastagcash"] = "USP_Reporting_ClassWiseTR_NonFASTagCash",
            ["classwisetlcvsavctrafficcount"] = "USP_Reporting_ClassWise_TCvsAVCTrafficCount",
            ["classwisetrafficnonfastagexempt"] = "USP_Reporting_ClassWiseTraffic_NonFASTagExempt",
            ["classwisetrafficnonfastagother"] = "USP_Reporting_ClassWiseTraffic_NonFASTagOther",
            ["classwisetrafficnonfastagviolation"] = "USP_Reporting_ClassWiseTraffic_NonFASTagViolation",
            // View/PDF choices of other Excel report pages (their procedures return the heading and filter too).
            ["tcperformencetraffic"] = "USP_Reporting_TC_Performance_traffic",
            ["tcperformencerevenue"] = "USP_Reporting_TC_Performance_Revenue",
            ["faultsummaryreport"] = "USP_Reporting_FaultSummary_Report",
            ["euipdowntimesummaryreport"] = "USP_Reporting_EuipDowntimeSummary_Report",
            ["sparestatusreport"] = "USP_Reporting_SpareStatus_Report",
            ["violationinvoketransactionreport"] = "USP_Reporting_ViolationInvokeTransactionReport",
            ["usergrouppermission"] = "USP_Reporting_Group_Permission",
            ["loginlogout"] = "USP_Reporting_Login_Logout_report",
            ["samevehicleclassifiedreport"] = "USP_Reporting_SameVehicleClassifiedReport",
            ["samevehiclesexemptedreport"] = "USP_Reporting_SameVehiclesExempted",
            ["cashvsexemptionreport"] = "USP_Reporting_SameVehiclesExempted",
            // NH-2 variants the screens choose when the session's IsNH_2_Configuration is 1.
            ["avcaccuracysubclassby_nh2"] = "USP_Reporting_AVCAccuracyDetail_SubClassBy_NH2",
            ["consolidatedrevenue_nh2"] = "USP_Reporting_ConsolidatedRevenue",
            ["daybook_nh2"] = "USP_Reporting_DayBookReport_NH2",
            ["daybookuserwise_nh2"] = "USP_Reporting_DayBookReport_NH2",
            ["exemptionreport_nh2"] = "USP_Reporting_ExemptionClassReport",
            ["hourlytraffic_nh2"] = "USP_Reporting_HourlytrafficReport_NH2",
            ["rfidvshhmaccuracy_nh2"] = "USP_Reporting_RFIDvsHHMAccuracy_NH2",
            ["shortageexcess_nh2"] = "USP_Reporting_ExcessShortage_NH2",
            ["shortageexcesssummary_nh2"] = "USP_Reporting_ShortageExcessSummary_Report_NH2",
            ["swbsummary_nh2"] = "USP_Reporting_SWBSummaryReport_NH2",
            ["swbtransaction_nh2"] = "USP_Reporting_SWIMCollection_NH2",
            ["wimoverloaddetail_nh2"] = "USP_Reporting_WimOverloadDetailreport_NH2"
        };

        /// <summary>
        /// Reports whose procedure returns its PDF's rows, heading and filter at other positions
        /// than 0, 1 and 2 (the shape its Excel sheet reads): the positions of the three.
        /// </summary>
        private static readonly Dictionary<string, int[]> PdfTables = new Dictionary<string, int[]>(StringComparer.OrdinalIgnoreCase)
        {
            ["wimpercentagewisereport"] = new[] { 1, 2, 3 },
            ["swbsummary"] = new[] { 2, 1, 3 },
            ["swbsummary_nh2"] = new[] { 2, 1, 3 },
            ["tranxrecounciliationandsettlements"] = new[] { 0, 2, 1 }
        };

        /// <summary>
        /// Runs the report's procedure with the screen's filter values and writes its PDF (through
        /// Pdf.GeneratePdf) under wwwroot/report-viewer/web/report/, named and titled with the
        /// screen's heading (Report; the report name when the screen posts none), as the
        /// CancelPayment PDFs pass it. Returns the PDF's file name, an empty string for a report
        /// name it does not know or a request without a sign-in, and "error" when the PDF cannot
        /// be written.
        /// </summary>
        [HttpPost]
        public string GenerateReport(string reportName, List<HelperController.Parameter> spParam, string Report = "")
        {
            // The session's LoginInfo supplies the LoginID passed to the PDF writer. A null result
            // is treated below as a request without a sign-in.
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            // reportName is tested for null before TryGetValue because a Dictionary throws
            // ArgumentNullException on a null key. The session is checked first, so a request
            // without a sign-in never reaches the lookup or the procedure. Several names share one
            // procedure, such as daybook and daybookuserwise, so the report name, not the
            // procedure, is what later reaches the PDF writer.
            if (loginInfo == null || reportName == null || !ReportProcedures.TryGetValue(reportName, out string procedure))
            {
                // The caller gets the same empty string for an unknown name, a null name and a
                // missing sign-in, so it cannot tell these cases apart.
                return string.Empty;
            }
            // A null parameter list is replaced by an empty one, so ExecuteSp always receives a
            // list and the procedure runs with no caller values.
            DataSet ds = HelperController.ExecuteSp(procedure, spParam ?? new List<HelperController.Parameter>());
            // Before reordering, the table count is checked only against the last listed position.
            // When the procedure returns too few tables, ds goes on in the procedure's own order.
            // For swbsummary, { 2, 1, 3 } requires more than 3 tables, that is at least four.
            if (PdfTables.TryGetValue(reportName, out int[] tables) && ds.Tables.Count > tables[2])
            {
                // A new DataSet is needed because a DataTable can belong to only one DataSet. Copy
                // gives a detached duplicate of each table, with its rows, which can then be added
                // here.
                DataSet pdfSet = new DataSet();
                // The array order sets the new positions. For swbsummary { 2, 1, 3 }, the PDF's
                // table 0 is the procedure's table 2, table 1 stays table 1, and table 2 is the
                // procedure's table 3. Any table not listed, such as table 0 in that case, is
                // dropped.
                foreach (int t in tables)
                {
                    pdfSet.Tables.Add(ds.Tables[t].Copy());
                }
                // From here on the PDF writer sees only the three reordered tables.
                ds = pdfSet;
            }
            // The name is the trimmed screen heading, or the report name when the heading is blank
            // or only spaces. Every character other than letters, digits, underscore, space, &,
            // parentheses, full stop, comma and hyphen becomes a space. For "Day Book / Shift 1"
            // the slash becomes a space, giving "Day Book   Shift 1", so no slash or backslash
            // reaches the file name.
            string pdfName = Regex.Replace(string.IsNullOrWhiteSpace(Report) ? reportName : Report.Trim(), "[^A-Za-z0-9_ &().,-]", " ");
            // reportName and pdfName go as separate arguments, so the heading shown on the PDF can
            // differ from the key that chose the procedure. The writer's returned string goes back
            // to the screen unchanged.
            return new Pdf().GeneratePdf(ds, reportName, pdfName, loginInfo.LoginID, true, false);
        }
    }
}
