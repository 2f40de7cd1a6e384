/*
 * Produces the text behind a report export. The lower-cased report name and the session's project
 * type select a stored procedure name, which is passed with the caller's parameters to
 * HelperController.ExecuteSp. The DataSet that comes back, or chosen tables of it, is serialized
 * to JSON with Newtonsoft.Json. Multi-part reports serialize each piece separately and join the
 * pieces with '~', and some end with class or sub-class short descriptions read through an
 * NHibernate session. A few reports return a single cell, a fixed alert array or
 * downloadhtmlreport's output instead. Exceptions are logged, and whatever text was built so far
 * is still returned.
 */
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Web;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;


using NHibernate;
using ISession = NHibernate.ISession;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.Web.Controllers;

namespace RalleLor.TMS.Web.Areas.Reporting.Controllers
{
    public partial class ReportViewerController : Controller
    {

        /// <summary>
        /// Returns the export payload for reportName, filled from spParam. One of three switches
        /// runs: project type 1; project type 2 when the session's QRole and PRole are 'msi' and
        /// PlazaType is 'h'; or project type 2 otherwise. useCustomSp is read only in the type-1
        /// cases samevehicleclassifiedreport, cashvsexemptionreport and
        /// samevehicleclassifiedreport_nh2. A name that matches no case leaves dref null, and so
        /// does a project type other than 1 or 2. The Dispose call after the switches then throws,
        /// and the catch returns an empty string.
        /// </summary>
        public string GeneratedExcel(string reportName, List<HelperController.Parameter> spParam, bool useCustomSp = false)
        {
            // _param is the value returned by every path that reaches the end of the method. It
            // starts empty, so a case that never assigns it returns an empty string. So does an
            // exception thrown before the first assignment.
            string _param = string.Empty, result = string.Empty;
            string output = string.Empty;
            LoginInfo loginfo = null;
            // The stored LoginInfo decides which switch runs below. If it comes back null, reading
            // ProjectTypeID inside the try throws, and the method returns an empty string through
            // the catch.
            loginfo = this.HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            DataSet dref = new DataSet();
            // dref stays null unless a matched case assigns it. The Dispose call after the
            // switches needs a case to have run.
            dref = null;

            string message = string.Empty, stacktrace = string.Empty;
            // The NHibernate session is used here for the class and sub-class lookups and the
            // cash-up checks, and it is handed to CheckPendingCashupDay. The using block closes it
            // on every exit: the early returns inside the switches, the return after the catch,
            // and normal completion.
            using (ISession _session = NHibernateHelper.OpenSession())
            {
                // Everything from reading the project type to disposing dref sits inside this try.
                // Any failure in the lookups, the procedure calls, table indexing or column
                // removal ends in the catch below rather than reaching the caller.
                try
                {

// Project type 1 has the largest switch. It includes the '_nh2' variants, the custom-procedure
// options, the OperationType-driven transaction report and the cash-up-gated day and shift
// reports.
if (loginfo.ProjectTypeID == 1)
{

	// The sub-class descriptions are queried on every type-1 call, before the switch, even though
	// only some cases use them. With a single selected column, List yields the bare values. The
	// cases that use them serialize the list as a JSON array in the last '~' segment.
	var subClassNames = _session.CreateSQLQuery("select ShortDescription as SubClassName from mclassessub ").List();

	// ToLower makes the match ignore case in reportName. A null reportName throws here and ends in
	// the catch with an empty result.
	switch (reportName.ToLower())
	{
		case "wimtrafficcensusreport":
			// ExecuteSp receives the procedure name and the caller's spParam list unchanged. Every
			// case in the three switches follows this pattern and differs only in the name and in
			// how the returned DataSet is shaped.
			dref = HelperController.ExecuteSp("USP_Reporting_WIMTrafficCensusReport", spParam);
			// Serializing the whole DataSet yields one JSON object with a property per table name,
			// each holding an array of row objects. The consumer gets every result set the
			// procedure returns, with no '~' splitting.
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "fastagpenaltysummary":
			dref = HelperController.ExecuteSp("USP_Reporting_FastagPenaltySummary", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "iavctransaction":
			// No serialization follows here, so _param stays empty and the method returns an empty
			// string after dref is disposed. The same holds for transactionvrn, wimoverloaddetail,
			// schedulemreport, schedulentrafficreport and fastagreconciliation in this switch.
			dref = HelperController.ExecuteSp("USP_Reporting_IAVCTransactionReport", spParam);
			break;
		case "transactionvrn":
			dref = HelperController.ExecuteSp("USP_Reporting_TransactionVRN", spParam);
			break;
		case "swbtransaction":
			dref = HelperController.ExecuteSp("USP_Reporting_SWIMCollection", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "wimoverloaddetail":
			dref = HelperController.ExecuteSp("USP_Reporting_WimOverloadDetailreport", spParam);
			break;

		case "daybook":

			// Tables 0, 1 and 5 of the result are indexed below, so the procedure must return at
			// least six result sets. With only five, the column removals and the first two
			// segments succeed, and then Tables[5] throws. The catch then returns the two-segment
			// text already built.
			dref = HelperController.ExecuteSp("USP_Reporting_DayBookReport", spParam);
			// Table 0 is copied so columns can be dropped without changing dref.Tables[0], which
			// stays intact until dref is disposed. Each Remove throws if its column is absent, so
			// all eighteen named columns must be in the procedure's first result set.
			DataTable dtDaybook1 = dref.Tables[0].Copy();

			dtDaybook1.Columns.Remove("DrafChequetAmount");
			dtDaybook1.Columns.Remove("OperationTypeID");
			dtDaybook1.Columns.Remove("RefundAmount");
			dtDaybook1.Columns.Remove("NetShortageAmount");
			dtDaybook1.Columns.Remove("GenExcessAmount");
			dtDaybook1.Columns.Remove("PaidCount");
			dtDaybook1.Columns.Remove("PaidAmount");
			dtDaybook1.Columns.Remove("UnpaidAmount");
			dtDaybook1.Columns.Remove("TransactionCancelled");
			dtDaybook1.Columns.Remove("TotalShiftOfday");
			dtDaybook1.Columns.Remove("PendingTransactionforValidation");
			dtDaybook1.Columns.Remove("FloatPendingForRecieving");
			dtDaybook1.Columns.Remove("TotalRefundAmount");
			dtDaybook1.Columns.Remove("BleadOFFReject");
			dtDaybook1.Columns.Remove("FloatNo");
			dtDaybook1.Columns.Remove("laneID");
			dtDaybook1.Columns.Remove("CashDifference");
			dtDaybook1.Columns.Remove("TokenAssignAmt");
			// The payload is three '~'-separated JSON arrays in this order: the trimmed copy of
			// table 0, table 1, then table 5. Tables 2 to 4 are not sent.
			_param = JsonConvert.SerializeObject(dtDaybook1, Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[1], Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[5], Formatting.Indented);

			// Clear and Dispose act only on the local copy. The DataSet itself is disposed after
			// the switch.
			dtDaybook1.Clear();
			dtDaybook1.Dispose();
			break;
		case "daybookuserwise":

			// This case calls the same procedure and applies the same column removals and table
			// selection as daybook. The two report names yield the same shape of output, and any
			// difference comes only from what spParam carries.
			dref = HelperController.ExecuteSp("USP_Reporting_DayBookReport", spParam);
			DataTable dtDaybook = dref.Tables[0].Copy();

			dtDaybook.Columns.Remove("DrafChequetAmount");
			dtDaybook.Columns.Remove("OperationTypeID");
			dtDaybook.Columns.Remove("RefundAmount");
			dtDaybook.Columns.Remove("NetShortageAmount");
			dtDaybook.Columns.Remove("GenExcessAmount");
			dtDaybook.Columns.Remove("PaidCount");
			dtDaybook.Columns.Remove("PaidAmount");
			dtDaybook.Columns.Remove("UnpaidAmount");
			dtDaybook.Columns.Remove("TransactionCancelled");
			dtDaybook.Columns.Remove("TotalShiftOfday");
			dtDaybook.Columns.Remove("PendingTransactionforValidation");
			dtDaybook.Columns.Remove("FloatPendingForRecieving");
			dtDaybook.Columns.Remove("TotalRefundAmount");
			dtDaybook.Columns.Remove("BleadOFFReject");
			dtDaybook.Columns.Remove("FloatNo");
			dtDaybook.Columns.Remove("laneID");
			dtDaybook.Columns.Remove("CashDifference");
			dtDaybook.Columns.Remove("TokenAssignAmt");
			_param = JsonConvert.SerializeObject(dtDaybook, Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[1], Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[5], Formatting.Indented);

			dtDaybook.Clear();
			dtDaybook.Dispose();
			break;
		case "schedulemreport":
			dref = HelperController.ExecuteSp("USP_Reporting_MReport", spParam);
			break;
		case "consolidatedrevenue":
			// Five segments are sent, tables 0, 1, 2, 4 and 5 in that order. Table 3 is skipped,
			// and table 0 is sent whole, unlike consolidatedrevenue_nh2, which trims it.
			dref = HelperController.ExecuteSp("USP_Reporting_ConsolidatedRevenue", spParam);
			_param = JsonConvert.SerializeObject(dref.Tables[0], Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[1], Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[2], Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[4], Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[5], Formatting.Indented);
			break;
		case "tolltrafficsummary":
			// The segments are table 0, table 1, table 2, table 5, table 4 and then the sub-class
			// list, so 5 comes before 4. Split on '~', this gives six parts: part 3 holds table 5,
			// part 4 holds table 4 and part 5 holds the sub-class names.
			dref = HelperController.ExecuteSp("USP_Reporting_TollTrafficSummary", spParam);
			_param = JsonConvert.SerializeObject(dref.Tables[0], Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[1], Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[2], Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[5], Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[4], Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(subClassNames, Formatting.Indented);

			break;
		case "schedulentrafficreport":
			dref = HelperController.ExecuteSp("USP_Reporting_ScheduleNTrafficReport", spParam);
			break;
		case "avcaccuracy":
			dref = HelperController.ExecuteSp("USP_Reporting_AVCAccuracyDetail", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "monthlyfeestatement":
			// The procedure must return at least three result sets because table 2 is read. The
			// copy of table 0 must contain PaymentMeansID, TotalFeeCollected and SubClassOrder, or
			// the matching Remove throws.
			dref = HelperController.ExecuteSp("USP_Reporting_MonthlyFeeStatement", spParam);
			DataTable dtMonthlyStatement = dref.Tables[0].Copy();

			dtMonthlyStatement.Columns.Remove("PaymentMeansID");
			dtMonthlyStatement.Columns.Remove("TotalFeeCollected");
			dtMonthlyStatement.Columns.Remove("SubClassOrder");
			// Two segments: the trimmed table 0 followed by table 2 whole.
			_param = JsonConvert.SerializeObject(dtMonthlyStatement, Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[2], Formatting.Indented);
			dtMonthlyStatement.Clear();
			dtMonthlyStatement.Dispose();
			break;
		case "swbsummary":
			// Only tables 0 and 3 are sent, as two segments, so the procedure must return at least
			// four tables. Tables 1 and 2 are dropped.
			dref = HelperController.ExecuteSp("USP_Reporting_SWBSummaryReport", spParam);
			_param = JsonConvert.SerializeObject(dref.Tables[0], Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[3], Formatting.Indented);
			break;
		case "monthlytrafficrevenue":
			dref = HelperController.ExecuteSp("USP_Reporting_MonthlyTrafficRevenue", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "wimpercentagewisereport":
			dref = HelperController.ExecuteSp("USP_Reporting_WimPercentageWiseReport", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "misreport":
			dref = HelperController.ExecuteSp("USP_Reporting_MIS", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "classwisetraffic":
			dref = HelperController.ExecuteSp("USP_Reporting_ClasswiseTrafficReport", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "hourlytraffic":
			// Here the whole DataSet forms the first segment and the sub-class list the second.
			// The payload has exactly two '~'-separated parts.
			dref = HelperController.ExecuteSp("USP_Reporting_HourlytrafficReport", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(subClassNames, Formatting.Indented);
			break;
		case "shortageexcess":
			// Two segments, table 0 and table 2. A result with fewer than three tables throws
			// after the first segment has been assigned, and the catch returns that one segment.
			dref = HelperController.ExecuteSp("USP_Reporting_ExcessShortage", spParam);
			_param = JsonConvert.SerializeObject(dref.Tables[0], Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[2], Formatting.Indented);
			break;
		case "wimtraffic":
			// Three segments: table 0, table 2 and the sub-class list. The same layout is used by
			// exemptionreport and wimtraffic_nh2.
			dref = HelperController.ExecuteSp("USP_Reporting_WimTraffic", spParam);
			_param = JsonConvert.SerializeObject(dref.Tables[0], Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[2], Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(subClassNames, Formatting.Indented);
			break;
		case "fastagreconciliation":
			dref = HelperController.ExecuteSp("USP_FasTag_Reporting_Reconciliation", spParam);
			break;
		case "exemptionreport":
			// Type 1 uses the ExemptionClassReport procedure for this name. The project-type-2
			// switch maps the same report name to USP_Reporting_ExemptionReport.
			dref = HelperController.ExecuteSp("USP_Reporting_ExemptionClassReport", spParam);
			_param = JsonConvert.SerializeObject(dref.Tables[0], Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[2], Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(subClassNames, Formatting.Indented);
			break;
		case "avcaccuracysubclassby":
			dref = HelperController.ExecuteSp("USP_Reporting_AVCAccuracyDetail_SubClassBy", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "misreportsubclassby":
			dref = HelperController.ExecuteSp("USP_Reporting_MIS_SubClassBy", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "shortageexcesssummary":
			dref = HelperController.ExecuteSp("USP_Reporting_ShortageExcessSummary_Report", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "trafficmopwise":
			dref = HelperController.ExecuteSp("USP_Reporting_TrafficMOPWise", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "revenuemopwise":
			dref = HelperController.ExecuteSp("USP_Reporting_RevenueMOPWise", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "monthlywisetrafficandrevenuereport":
			dref = HelperController.ExecuteSp("USP_Reporting_MonthWiseTrafficAndRevenue", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "samevehicleclassifiedreport":
			// With useCustomSp set, the custom procedure's answer is read from the first cell of
			// its first table and returned as is. No JSON is produced, and the dref.Dispose after
			// the switches is skipped.
			if (useCustomSp)
			{
				dref = HelperController.ExecuteSp("USP_Reporting_SameVehicleClassifiedReport_custom", spParam);
				// The guard checks that dref exists and has a table, but not that the table has a
				// row. An empty first table throws at Rows[0] and the catch returns an empty
				// string. When the guard fails, break leads to dref.Dispose: a null dref throws
				// there and also ends in the catch, and a table-less dref returns the empty
				// _param.
				if (dref != null && dref.Tables.Count > 0)
				{
					return dref.Tables[0].Rows[0][0].ToString();
				}
				break;
			}
			else
			{
				// Without the custom flag, the whole DataSet is serialized like the other
				// single-object reports.
				dref = HelperController.ExecuteSp("USP_Reporting_SameVehicleClassifiedReport", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			}

		case "samevehiclesexemptedreport":
			dref = HelperController.ExecuteSp("USP_Reporting_SameVehiclesExempted", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "cashvsexemptionreport":
			if (useCustomSp)
			{
				// The custom variant follows the same first-cell rule as
				// samevehicleclassifiedreport. The result is returned directly when the DataSet
				// has a table.
				dref = HelperController.ExecuteSp("USP_Reporting_SameVehiclesExempted_custom", spParam);
				if (dref != null && dref.Tables.Count > 0)
				{
					return dref.Tables[0].Rows[0][0].ToString();
				}
				break;
			}
			else
			{
				// The non-custom path runs the same procedure as samevehiclesexemptedreport. It
				// serializes without indentation, which changes only the whitespace of the JSON,
				// not its content.
				dref = HelperController.ExecuteSp("USP_Reporting_SameVehiclesExempted", spParam);
				_param = JsonConvert.SerializeObject(dref);
				break;
			}

		case "applicationversionreport":
			dref = HelperController.ExecuteSp("USP_Reporting_ApplicationVersion_Report", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "tcperformencerevenue":
			dref = HelperController.ExecuteSp("USP_Reporting_TC_Performance_Revenue", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "tcperformencetraffic":
			dref = HelperController.ExecuteSp("USP_Reporting_TC_Performance_traffic", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "cancelpayment":
			dref = HelperController.ExecuteSp("USP_Reporting_CancelledPaymentReport", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "vrnanalysisreport":
			// Unlike the other names, this one is wrapped in backticks and contains a space. The
			// string is passed to ExecuteSp exactly as written, so any change to the quoting
			// changes the name sent.
			dref = HelperController.ExecuteSp("`USP_Reporting_VRN Analysis`", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "violationinvoketransactionreport":
			dref = HelperController.ExecuteSp("USP_Reporting_ViolationInvokeTransactionReport", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "wimoverloaddeniedreport":
			dref = HelperController.ExecuteSp("USP_Reporting_WIMOverloadDeniedReport", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "loginlogout":
			dref = HelperController.ExecuteSp("USP_Reporting_Login_Logout_report", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			;
			break;
		case "spareconsumptionreport":
			dref = HelperController.ExecuteSp("USP_Reporting_Spareconsumption_Report", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "lanemaintenancereport":
			dref = HelperController.ExecuteSp("USP_Reporting_LaneMaintenanceReport", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "equipinventoryreport":
			dref = HelperController.ExecuteSp("USP_Reporting_EquipInventory_Report", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "sparestatusreport":
			dref = HelperController.ExecuteSp("USP_Reporting_SpareStatus_Report", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "etctransaction":
			dref = HelperController.ExecuteSp("USP_Reporting_ETC_Transaction_Summary", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "comparetraffic":
			dref = HelperController.ExecuteSp("USP_Reporting_Compare_Traffic", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "compareexemption":
			dref = HelperController.ExecuteSp("USP_Reporting_Compare_Exemption", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "doublefeereconcilationreport":
			dref = HelperController.ExecuteSp("USP_Reporting_DoubleFeeReconcilationReport", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "userstatus":
			dref = HelperController.ExecuteSp("USP_Reporting_User_Status_report", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "logdetails":
			dref = HelperController.ExecuteSp("USP_Reporting_Log_Details", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "euipdowntimesummaryreport":
			dref = HelperController.ExecuteSp("USP_Reporting_EuipDowntimeSummary_Report", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "etcreconciliation":
			dref = HelperController.ExecuteSp("USP_Reporting_ETC_TrafficRevenueReconciliation", spParam);
			// Serialized without indentation, like etcreconciliationgrid, cashvsexemptionreport
			// and dtslhistory. The JSON content matches what indented output would carry.
			_param = JsonConvert.SerializeObject(dref);
			break;
		case "etcreconciliationgrid":
			dref = HelperController.ExecuteSp("USP_Reporting_ETC_TrafficRevenueReconciliation_Grid", spParam);
			_param = JsonConvert.SerializeObject(dref);
			break;
		case "lightandheavytandr":
			dref = HelperController.ExecuteSp("USP_Reporting_LightandHeavyTandR", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "cchplazareconcilation":
			dref = HelperController.ExecuteSp("USP_Reporting_CCHPlaza_Reconcilation", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "exemption":
			dref = HelperController.ExecuteSp("USP_Reporting_Exemption_Report_Excel", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "bankingreport":
			dref = HelperController.ExecuteSp("USP_Reporting_BankingReport", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "etctandr":
			// The procedure name contains '&' and is passed through unchanged. etctandr_nh2 uses
			// the same name.
			dref = HelperController.ExecuteSp("USP_Reporting_ETCT&R", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;

		case "fareversion":

			dref = HelperController.ExecuteSp("USP_Reporting_Fare_Version", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "etcdailyreconciliation":
			dref = HelperController.ExecuteSp("USP_Reporting_ETC_DailyReconciliation", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "etcreconcilationsummary":
			dref = HelperController.ExecuteSp("USP_Reporting_ETC_ReconcilationSummary", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "comparerevenue":
			dref = HelperController.ExecuteSp("USP_Reporting_Compare_Revenue", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "faultsummaryreport":
			dref = HelperController.ExecuteSp("USP_Reporting_FaultSummary_Report", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "itemmovementreport":
			dref = HelperController.ExecuteSp("USP_Reporting_ItemMovement_Report", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "rfidvshhmaccuracy":
			dref = HelperController.ExecuteSp("USP_Reporting_RFIDvsHHMAccuracy", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "mastertransactiondetails":

			// The procedure always runs first with the full spParam. The OperationType entry then
			// only selects how its result is returned.
			dref = HelperController.ExecuteSp("USP_Reporting_TransactionStatusReport", spParam);

			// The three checks below are independent ifs matched against exact strings. A value
			// other than "1", "2" or "3" leaves _param empty, and "2" or "3" fall through to the
			// break.
			HelperController.Parameter opType = spParam.Find(obj => obj.Param == "OperationType");
			if (opType.Value == "2")
			{
				// Operation type "2" returns the whole DataSet as indented JSON.
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			}

			if (opType.Value == "3")
			{
				// Operation type "3" returns only the first cell of table 2 as text, so the
				// procedure must then return at least three tables with a row in the third. A
				// DBNull cell becomes an empty string.
				_param = dref.Tables[2].Rows[0][0].ToString();

			}
			if (opType.Value == "1")
			{
				// Operation type "1" writes a log entry tagged with the session's UserInfo. It
				// then returns downloadhtmlreport's result for the whole DataSet at once, without
				// reaching dref.Dispose.
				CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.mobile, "Going to download TransactionStatusReport in html.", HttpContext.Session.GetString("UserInfo"));
				return _param = downloadhtmlreport(dref);
			}

			break;
		case "monthlywisetrafficandrevenuereport_nh2":
			// The '_nh2' names map to their own procedures where one exists. Several '_nh2' cases
			// further down reuse the base procedure instead.
			dref = HelperController.ExecuteSp("USP_Reporting_MonthWiseTrafficAndRevenue_NH2", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "bankingreport_nh2":
			// Same procedure and same serialization as bankingreport, so both names give identical
			// output for identical parameters. etctandr_nh2 and lightandheavytandr_nh2 below
			// likewise reuse their base procedures unchanged.
			dref = HelperController.ExecuteSp("USP_Reporting_BankingReport", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "hourlytraffic_nh2":
			dref = HelperController.ExecuteSp("USP_Reporting_HourlytrafficReport_NH2", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(subClassNames, Formatting.Indented);
			break;
		case "etctandr_nh2":
			dref = HelperController.ExecuteSp("USP_Reporting_ETCT&R", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "lightandheavytandr_nh2":
			dref = HelperController.ExecuteSp("USP_Reporting_LightandHeavyTandR", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "avcaccuracysubclassby_nh2":
			dref = HelperController.ExecuteSp("USP_Reporting_AVCAccuracyDetail_SubClassBy_NH2", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "wimtraffic_nh2":
			dref = HelperController.ExecuteSp("USP_Reporting_WimTraffic_NH2", spParam);
			// Same three-segment layout as wimtraffic, but fed by the NH2 procedure.
			_param = JsonConvert.SerializeObject(dref.Tables[0], Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[2], Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(subClassNames, Formatting.Indented);
			break;
		case "samevehicleclassifiedreport_nh2":
			if (useCustomSp)
			{
				// Same first-cell return rule as the other custom-procedure cases, here with the
				// NH2 custom procedure.
				dref = HelperController.ExecuteSp("USP_Reporting_SameVehicleClassifiedReport_NH2_custom", spParam);
				if (dref != null && dref.Tables.Count > 0)
				{
					return dref.Tables[0].Rows[0][0].ToString();
				}
				break;
			}
			else
			{
				dref = HelperController.ExecuteSp("USP_Reporting_SameVehicleClassifiedReport_NH2", spParam);
				// Unlike the base samevehicleclassifiedreport, the non-custom NH2 path adds the
				// sub-class list as a second '~' segment.
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				_param = _param + "~" + JsonConvert.SerializeObject(subClassNames, Formatting.Indented);
				break;
			}


		case "monthlyfeestatement_nh2":
			dref = HelperController.ExecuteSp("USP_Reporting_MonthlyFeeStatement_NH2", spParam);
			// Same column trimming and two-segment layout as monthlyfeestatement, with the NH2
			// procedure's tables.
			DataTable dtMonthlyStatement_nh2 = dref.Tables[0].Copy();

			dtMonthlyStatement_nh2.Columns.Remove("PaymentMeansID");
			dtMonthlyStatement_nh2.Columns.Remove("TotalFeeCollected");
			dtMonthlyStatement_nh2.Columns.Remove("SubClassOrder");
			_param = JsonConvert.SerializeObject(dtMonthlyStatement_nh2, Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[2], Formatting.Indented);
			dtMonthlyStatement_nh2.Clear();
			dtMonthlyStatement_nh2.Dispose();
			break;
		case "shortageexcesssummary_nh2":

			dref = HelperController.ExecuteSp("USP_Reporting_ShortageExcessSummary_Report_NH2", spParam);
			// Unlike shortageexcesssummary, which sends the whole DataSet, this copy of table 0
			// loses its Difference column. Only the trimmed table 0 and table 2 are sent.
			DataTable dtShortage_nh2 = dref.Tables[0].Copy();
			dtShortage_nh2.Columns.Remove("Difference");
			_param = JsonConvert.SerializeObject(dtShortage_nh2, Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[2], Formatting.Indented);
			dtShortage_nh2.Clear();
			dtShortage_nh2.Dispose();
			break;

		case "tcperformencetrafficrevenue":
			dref = HelperController.ExecuteSp("USP_Reporting_TC_Performance_traffic_Revenue_NH2", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;

		case "swbsummary_nh2":
			dref = HelperController.ExecuteSp("USP_Reporting_SWBSummaryReport_NH2", spParam);
			_param = JsonConvert.SerializeObject(dref.Tables[0], Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[3], Formatting.Indented);
			break;

		case "trafficmopwise_nh2":
			dref = HelperController.ExecuteSp("USP_Reporting_TrafficMOPWise_NH2", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;


		case "consolidatedrevenue_nh2":
			dref = HelperController.ExecuteSp("USP_Reporting_ConsolidatedRevenue", spParam);
			// Same procedure as consolidatedrevenue. The copy of table 0 drops DREGISTEREDAmount
			// and DREGISTEREDWIMAmount, both of which must exist, and is then followed by tables
			// 1, 2, 4 and 5 as in the base report.
			DataTable dtConsilidateNH = dref.Tables[0].Copy();
			dtConsilidateNH.Columns.Remove("DREGISTEREDAmount");
			dtConsilidateNH.Columns.Remove("DREGISTEREDWIMAmount");
			_param = JsonConvert.SerializeObject(dtConsilidateNH, Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[1], Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[2], Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[4], Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[5], Formatting.Indented);
			dtConsilidateNH.Clear();
			dtConsilidateNH.Dispose();
			break;
		case "shortageexcess_nh2":
			dref = HelperController.ExecuteSp("USP_Reporting_ExcessShortage_NH2", spParam);
			_param = JsonConvert.SerializeObject(dref.Tables[0], Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[2], Formatting.Indented);
			break;
		case "daybook_nh2":
			dref = HelperController.ExecuteSp("USP_Reporting_DayBookReport_NH2", spParam);
			// The NH2 day book procedure must return the same eighteen removable columns in table
			// 0 and at least six tables. The output layout matches daybook.
			DataTable dtDaybookNH2 = dref.Tables[0].Copy();

			dtDaybookNH2.Columns.Remove("DrafChequetAmount");
			dtDaybookNH2.Columns.Remove("OperationTypeID");
			dtDaybookNH2.Columns.Remove("RefundAmount");
			dtDaybookNH2.Columns.Remove("NetShortageAmount");
			dtDaybookNH2.Columns.Remove("GenExcessAmount");
			dtDaybookNH2.Columns.Remove("PaidCount");
			dtDaybookNH2.Columns.Remove("PaidAmount");
			dtDaybookNH2.Columns.Remove("UnpaidAmount");
			dtDaybookNH2.Columns.Remove("TransactionCancelled");
			dtDaybookNH2.Columns.Remove("TotalShiftOfday");
			dtDaybookNH2.Columns.Remove("PendingTransactionforValidation");
			dtDaybookNH2.Columns.Remove("FloatPendingForRecieving");
			dtDaybookNH2.Columns.Remove("TotalRefundAmount");
			dtDaybookNH2.Columns.Remove("BleadOFFReject");
			dtDaybookNH2.Columns.Remove("FloatNo");
			dtDaybookNH2.Columns.Remove("laneID");
			dtDaybookNH2.Columns.Remove("CashDifference");
			dtDaybookNH2.Columns.Remove("TokenAssignAmt");
			_param = JsonConvert.SerializeObject(dtDaybookNH2, Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[1], Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[5], Formatting.Indented);
			dtDaybookNH2.Clear();
			dtDaybookNH2.Dispose();
			break;
		case "daybookuserwise_nh2":
			dref = HelperController.ExecuteSp("USP_Reporting_DayBookReport_NH2", spParam);
			// Identical handling to daybook_nh2. Only spParam distinguishes the two names.
			DataTable dtDaybookNH22 = dref.Tables[0].Copy();

			dtDaybookNH22.Columns.Remove("DrafChequetAmount");
			dtDaybookNH22.Columns.Remove("OperationTypeID");
			dtDaybookNH22.Columns.Remove("RefundAmount");
			dtDaybookNH22.Columns.Remove("NetShortageAmount");
			dtDaybookNH22.Columns.Remove("GenExcessAmount");
			dtDaybookNH22.Columns.Remove("PaidCount");
			dtDaybookNH22.Columns.Remove("PaidAmount");
			dtDaybookNH22.Columns.Remove("UnpaidAmount");
			dtDaybookNH22.Columns.Remove("TransactionCancelled");
			dtDaybookNH22.Columns.Remove("TotalShiftOfday");
			dtDaybookNH22.Columns.Remove("PendingTransactionforValidation");
			dtDaybookNH22.Columns.Remove("FloatPendingForRecieving");
			dtDaybookNH22.Columns.Remove("TotalRefundAmount");
			dtDaybookNH22.Columns.Remove("BleadOFFReject");
			dtDaybookNH22.Columns.Remove("FloatNo");
			dtDaybookNH22.Columns.Remove("laneID");
			dtDaybookNH22.Columns.Remove("CashDifference");
			dtDaybookNH22.Columns.Remove("TokenAssignAmt");
			_param = JsonConvert.SerializeObject(dtDaybookNH22, Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[1], Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[5], Formatting.Indented);
			dtDaybookNH22.Clear();
			dtDaybookNH22.Dispose();
			break;
		case "tolltrafficsummary_nh2":
			dref = HelperController.ExecuteSp("USP_Reporting_TollTrafficSummary_NH2", spParam);
			// Same six-segment order as tolltrafficsummary, table 5 before table 4 and sub-class
			// names last.
			_param = JsonConvert.SerializeObject(dref.Tables[0], Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[1], Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[2], Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[5], Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[4], Formatting.Indented);
			_param = _param + "~" + JsonConvert.SerializeObject(subClassNames, Formatting.Indented);

			break;
		case "dtslhistory":
			dref = HelperController.ExecuteSp("USP_Reporting_DTSLHistory", spParam);
			// Whole DataSet, serialized without indentation.
			_param = JsonConvert.SerializeObject(dref);
			break;
		case "rfidvshhmaccuracy_nh2":
			dref = HelperController.ExecuteSp("USP_Reporting_RFIDvsHHMAccuracy_NH2", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "wimoverloaddeniedreport_nh2":
			dref = HelperController.ExecuteSp("USP_Reporting_WIMOverloadDeniedReport_NH2", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;

		case "dayenddetails":
			// The value at index 2 of spParam goes to CheckPendingCashupDay along with the open
			// session. Callers must put that parameter at that position, and a list with fewer
			// than three entries throws and returns an empty string. Only a true result runs the
			// procedure.
			if (CheckPendingCashupDay(spParam[2].Value, _session) == true)
			{
				dref = HelperController.ExecuteSp("USP_Reporting_DayEndDetail_NH2", spParam);
				// Only when the check passes is the whole DataSet serialized as the payload.
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			}
			else
			{
				// A failed check returns a fixed one-element JSON array carrying status 'alert'
				// and a cash-up message. No procedure runs, and leaving through this return still
				// closes the session.
				return _param = "[{\"status\": \"alert\", \"Message\":\"Cashup is pending \"}]";
			}
			break;

		case "shiftenddetails":
			// The shift check passes the index-2 value and, as an integer, the index-4 value, so
			// spParam needs at least five entries in caller order. A value at index 4 that
			// Convert.ToInt32 cannot parse throws, and the catch returns an empty string.
			if (CheckPendingCashupDay(spParam[2].Value, _session, Convert.ToInt32(spParam[4].Value)) == true)
			{
				dref = HelperController.ExecuteSp("USP_Reporting_ShiftEndDetail_NH2", spParam);
				// When the check passes, the whole DataSet is the first segment and the sub-class
				// list is appended as the second.
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				_param = _param + "~" + JsonConvert.SerializeObject(subClassNames, Formatting.Indented);
			}
			else
			{
				return _param = "[{\"status\": \"alert\", \"Message\":\"Cashup is pending \"}]";
			}
			break;

		case "swbtransaction_nh2":
			dref = HelperController.ExecuteSp("USP_Reporting_SWIMCollection_NH2", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "lanewisetraffic":

			// The returned DataSet is handed to LaneWiseTaffic before serialization.
			dref = HelperController.ExecuteSp("USP_Reporting_LaneWiseHourlytrafficReport", spParam);

			LaneWiseTaffic(dref);
			// The payload is dtTransLane1, not dref, so what is exported is whatever that member
			// holds after LaneWiseTaffic has run on this call's DataSet. The order of the two
			// calls matters.
			_param = JsonConvert.SerializeObject(dtTransLane1, Formatting.Indented);
			break;
		case "vehiclemomentreport":
			dref = HelperController.ExecuteSp("USP_Reporting_VehicleMovementReport", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "tranxrecounciliationandsettlements":
			dref = HelperController.ExecuteSp("USP_Reporting_TransactionsReconciliationAndSettlements", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "ejectiontraffic":
			dref = HelperController.ExecuteSp("USP_Reporting_EjectionTransaction", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "anprandtcvrnaccuracy":
			dref = HelperController.ExecuteSp("USP_Reporting_ANPRAndTCVRNAccuracy", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "wimvsswbaccuracy":
			dref = HelperController.ExecuteSp("USP_Reporting_WIMVsSWBAccuracy", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "exemptionimagewise":
			dref = HelperController.ExecuteSp("USP_Reporting_ExemptionImageWise", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "wimvehicleprocesstime":
			dref = HelperController.ExecuteSp("USP_Reporting_WIMVehicleProcessTime_Report", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "tmschangereport":
			dref = HelperController.ExecuteSp("USP_Reporting_MasterHistory", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "loginusingroaster":
			dref = HelperController.ExecuteSp("USP_Reporting_LoginUsingRoster_Report", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "onlineoffline":
			dref = HelperController.ExecuteSp("USP_Reporting_OnlineOffline", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "hardwareincidentstatus":
			dref = HelperController.ExecuteSp("USP_Reporting_HardwareIncidentStatus", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "suspiciousdetails":
			dref = HelperController.ExecuteSp("USP_Reporting_suspicious_details", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "annualpassreport":
			dref = HelperController.ExecuteSp("USP_Reporting_AnnualPass", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "fastagbankamountcomparison":
			dref = HelperController.ExecuteSp("USP_Reporting_FastagBankAmount_Comparison_Report", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "dqrpaymentreport":
			dref = HelperController.ExecuteSp("USP_Reporting_DQRPayment", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "rssireport":
			dref = HelperController.ExecuteSp("USP_Reporting_RSSI_Report", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
		case "tollplazaperformance":
			dref = HelperController.ExecuteSp("USP_Reporting_Toll_Plaza_PerformanceReport", spParam);
			_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
			break;
	}

}
// For project type 2 the session's role strings choose between a two-report MSI switch and a
// broader switch with sub-class descriptions.
if (loginfo.ProjectTypeID == 2)
{
	// All three session keys must be present. GetString returns null for a missing key, and
	// ToLower on null throws, which the catch turns into an empty result. Lower-casing makes each
	// comparison ignore case.
	if (HttpContext.Session.GetString("QRole").ToLower() == "msi"
	 && HttpContext.Session.GetString("PRole").ToLower() == "msi"
	 && HttpContext.Session.GetString("PlazaType").ToLower() == "h")
	{
		// This branch reads class descriptions from mclasses instead of sub-classes. Only two
		// report names are recognised here, so any other name leaves dref null and the method
		// returns an empty string.
		var classNames = _session.CreateSQLQuery("select ShortDescription as ClassName from mclasses ").List();
		switch (reportName.ToLower())
		{
			case "tolltrafficsummaryclasswisemsi":
				// Five segments: tables 0 to 3 in order, then the class names, so the procedure
				// must return at least four tables.
				dref = HelperController.ExecuteSp("USP_Reporting_TollTrafficSummaryClasswise_MSI_ExcelExport", spParam);
				_param = JsonConvert.SerializeObject(dref.Tables[0], Formatting.Indented);
				_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[1], Formatting.Indented);
				_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[2], Formatting.Indented);
				_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[3], Formatting.Indented);
				_param = _param + "~" + JsonConvert.SerializeObject(classNames, Formatting.Indented);
				break;
			case "wimoverloaddetails":
				dref = HelperController.ExecuteSp("USP_Reporting_WimOverloadDetails_MSI", spParam);
				// The whole DataSet is serialized for this MSI report.
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
		}
	}
	else
	{
		// Non-MSI project-type-2 sessions get a switch that mirrors much of the type-1 one and
		// uses the same sub-class lookup. It has no '_nh2', custom-procedure, OperationType or
		// cash-up cases, and several other type-1 names are absent too, so those names end with an
		// empty result here.
		var subClassNames = _session.CreateSQLQuery("select ShortDescription as SubClassName from mclassessub ").List();

		switch (reportName.ToLower())
		{
			case "wimtrafficcensusreport":
				dref = HelperController.ExecuteSp("USP_Reporting_WIMTrafficCensusReport", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "fastagpenaltysummary":
				dref = HelperController.ExecuteSp("USP_Reporting_FastagPenaltySummary", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "iavctransaction":
				dref = HelperController.ExecuteSp("USP_Reporting_IAVCTransactionReport", spParam);
				break;
			case "transactionvrn":
				dref = HelperController.ExecuteSp("USP_Reporting_TransactionVRN", spParam);
				break;
			case "swbtransaction":
				dref = HelperController.ExecuteSp("USP_Reporting_SWIMCollection", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "wimoverloaddetail":
				dref = HelperController.ExecuteSp("USP_Reporting_WimOverloadDetailreport", spParam);
				break;

			case "daybook":

				dref = HelperController.ExecuteSp("USP_Reporting_DayBookReport", spParam);
				// Same eighteen-column trimming and three-segment layout (trimmed table 0, table
				// 1, table 5) as the type-1 daybook.
				DataTable dtDaybook1 = dref.Tables[0].Copy();

				dtDaybook1.Columns.Remove("DrafChequetAmount");
				dtDaybook1.Columns.Remove("OperationTypeID");
				dtDaybook1.Columns.Remove("RefundAmount");
				dtDaybook1.Columns.Remove("NetShortageAmount");
				dtDaybook1.Columns.Remove("GenExcessAmount");
				dtDaybook1.Columns.Remove("PaidCount");
				dtDaybook1.Columns.Remove("PaidAmount");
				dtDaybook1.Columns.Remove("UnpaidAmount");
				dtDaybook1.Columns.Remove("TransactionCancelled");
				dtDaybook1.Columns.Remove("TotalShiftOfday");
				dtDaybook1.Columns.Remove("PendingTransactionforValidation");
				dtDaybook1.Columns.Remove("FloatPendingForRecieving");
				dtDaybook1.Columns.Remove("TotalRefundAmount");
				dtDaybook1.Columns.Remove("BleadOFFReject");
				dtDaybook1.Columns.Remove("FloatNo");
				dtDaybook1.Columns.Remove("laneID");
				dtDaybook1.Columns.Remove("CashDifference");
				dtDaybook1.Columns.Remove("TokenAssignAmt");
				_param = JsonConvert.SerializeObject(dtDaybook1, Formatting.Indented);
				_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[1], Formatting.Indented);
				_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[5], Formatting.Indented);

				dtDaybook1.Clear();
				dtDaybook1.Dispose();
				break;
			case "daybookuserwise":

				dref = HelperController.ExecuteSp("USP_Reporting_DayBookReport", spParam);
				DataTable dtDaybook = dref.Tables[0].Copy();

				dtDaybook.Columns.Remove("DrafChequetAmount");
				dtDaybook.Columns.Remove("OperationTypeID");
				dtDaybook.Columns.Remove("RefundAmount");
				dtDaybook.Columns.Remove("NetShortageAmount");
				dtDaybook.Columns.Remove("GenExcessAmount");
				dtDaybook.Columns.Remove("PaidCount");
				dtDaybook.Columns.Remove("PaidAmount");
				dtDaybook.Columns.Remove("UnpaidAmount");
				dtDaybook.Columns.Remove("TransactionCancelled");
				dtDaybook.Columns.Remove("TotalShiftOfday");
				dtDaybook.Columns.Remove("PendingTransactionforValidation");
				dtDaybook.Columns.Remove("FloatPendingForRecieving");
				dtDaybook.Columns.Remove("TotalRefundAmount");
				dtDaybook.Columns.Remove("BleadOFFReject");
				dtDaybook.Columns.Remove("FloatNo");
				dtDaybook.Columns.Remove("laneID");
				dtDaybook.Columns.Remove("CashDifference");
				dtDaybook.Columns.Remove("TokenAssignAmt");
				_param = JsonConvert.SerializeObject(dtDaybook, Formatting.Indented);
				_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[1], Formatting.Indented);
				_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[5], Formatting.Indented);

				dtDaybook.Clear();
				dtDaybook.Dispose();
				break;
			case "schedulemreport":
				dref = HelperController.ExecuteSp("USP_Reporting_MReport", spParam);
				break;
			case "consolidatedrevenue":
				// Same five-segment layout as the type-1 consolidatedrevenue: tables 0, 1, 2, 4
				// and 5.
				dref = HelperController.ExecuteSp("USP_Reporting_ConsolidatedRevenue", spParam);
				_param = JsonConvert.SerializeObject(dref.Tables[0], Formatting.Indented);
				_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[1], Formatting.Indented);
				_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[2], Formatting.Indented);
				_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[4], Formatting.Indented);
				_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[5], Formatting.Indented);
				break;
			case "tolltrafficsummary":
				dref = HelperController.ExecuteSp("USP_Reporting_TollTrafficSummary", spParam);
				// Same six-segment order as in type 1, with table 5 before table 4 and the
				// sub-class list last.
				_param = JsonConvert.SerializeObject(dref.Tables[0], Formatting.Indented);
				_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[1], Formatting.Indented);
				_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[2], Formatting.Indented);
				_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[5], Formatting.Indented);
				_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[4], Formatting.Indented);
				_param = _param + "~" + JsonConvert.SerializeObject(subClassNames, Formatting.Indented);

				break;
			case "schedulentrafficreport":
				dref = HelperController.ExecuteSp("USP_Reporting_ScheduleNTrafficReport", spParam);
				break;
			case "avcaccuracy":
				dref = HelperController.ExecuteSp("USP_Reporting_AVCAccuracyDetail", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "monthlyfeestatement":
				dref = HelperController.ExecuteSp("USP_Reporting_MonthlyFeeStatement", spParam);
				DataTable dtMonthlyStatement = dref.Tables[0].Copy();

				dtMonthlyStatement.Columns.Remove("PaymentMeansID");
				dtMonthlyStatement.Columns.Remove("TotalFeeCollected");
				dtMonthlyStatement.Columns.Remove("SubClassOrder");
				_param = JsonConvert.SerializeObject(dtMonthlyStatement, Formatting.Indented);
				_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[2], Formatting.Indented);
				dtMonthlyStatement.Clear();
				dtMonthlyStatement.Dispose();
				break;
			case "swbsummary":
				dref = HelperController.ExecuteSp("USP_Reporting_SWBSummaryReport", spParam);
				_param = JsonConvert.SerializeObject(dref.Tables[0], Formatting.Indented);
				_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[3], Formatting.Indented);
				break;
			case "monthlytrafficrevenue":
				// Unlike the type-1 case for this name, nothing is serialized here, so the method
				// returns an empty string. classwisetraffic below behaves the same way in this
				// switch.
				dref = HelperController.ExecuteSp("USP_Reporting_MonthlyTrafficRevenue", spParam);
				break;
			case "wimpercentagewisereport":
				dref = HelperController.ExecuteSp("USP_Reporting_WimPercentageWiseReport", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "misreport":
				dref = HelperController.ExecuteSp("USP_Reporting_MIS", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "classwisetraffic":
				dref = HelperController.ExecuteSp("USP_Reporting_ClasswiseTrafficReport", spParam);
				break;
			case "hourlytraffic":
				dref = HelperController.ExecuteSp("USP_Reporting_HourlytrafficReport", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				_param = _param + "~" + JsonConvert.SerializeObject(subClassNames, Formatting.Indented);
				break;
			case "shortageexcess":
				dref = HelperController.ExecuteSp("USP_Reporting_ExcessShortage", spParam);
				_param = JsonConvert.SerializeObject(dref.Tables[0], Formatting.Indented);
				_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[2], Formatting.Indented);
				break;
			case "wimtraffic":
				dref = HelperController.ExecuteSp("USP_Reporting_WimTraffic", spParam);
				_param = JsonConvert.SerializeObject(dref.Tables[0], Formatting.Indented);
				_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[2], Formatting.Indented);
				_param = _param + "~" + JsonConvert.SerializeObject(subClassNames, Formatting.Indented);
				break;
			case "fastagreconciliation":
				dref = HelperController.ExecuteSp("USP_FasTag_Reporting_Reconciliation", spParam);
				break;
			case "exemptionreport":
				// This switch maps exemptionreport to USP_Reporting_ExemptionReport, not the
				// ExemptionClassReport procedure used in type 1. The three-segment layout is the
				// same.
				dref = HelperController.ExecuteSp("USP_Reporting_ExemptionReport", spParam);
				_param = JsonConvert.SerializeObject(dref.Tables[0], Formatting.Indented);
				_param = _param + "~" + JsonConvert.SerializeObject(dref.Tables[2], Formatting.Indented);
				_param = _param + "~" + JsonConvert.SerializeObject(subClassNames, Formatting.Indented);
				break;
			case "avcaccuracysubclassby":
				dref = HelperController.ExecuteSp("USP_Reporting_AVCAccuracyDetail_SubClassBy", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "misreportsubclassby":
				dref = HelperController.ExecuteSp("USP_Reporting_MIS_SubClassBy", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "shortageexcesssummary":
				dref = HelperController.ExecuteSp("USP_Reporting_ShortageExcessSummary_Report", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "trafficmopwise":
				dref = HelperController.ExecuteSp("USP_Reporting_TrafficMOPWise", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "revenuemopwise":
				dref = HelperController.ExecuteSp("USP_Reporting_RevenueMOPWise", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "monthlywisetrafficandrevenuereport":
				dref = HelperController.ExecuteSp("USP_Reporting_MonthWiseTrafficAndRevenue", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "samevehicleclassifiedreport":
				// useCustomSp is ignored in this switch. This name always serializes the whole
				// DataSet from the non-custom procedure.
				dref = HelperController.ExecuteSp("USP_Reporting_SameVehicleClassifiedReport", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "samevehiclesexemptedreport":
				dref = HelperController.ExecuteSp("USP_Reporting_SameVehiclesExempted", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "cashvsexemptionreport":
				// Same procedure as samevehiclesexemptedreport, serialized without indentation,
				// and with no custom-procedure option.
				dref = HelperController.ExecuteSp("USP_Reporting_SameVehiclesExempted", spParam);
				_param = JsonConvert.SerializeObject(dref);
				break;
			case "applicationversionreport":
				dref = HelperController.ExecuteSp("USP_Reporting_ApplicationVersion_Report", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "tcperformencerevenue":
				dref = HelperController.ExecuteSp("USP_Reporting_TC_Performance_Revenue", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "tcperformencetraffic":
				dref = HelperController.ExecuteSp("USP_Reporting_TC_Performance_traffic", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "cancelpayment":
				dref = HelperController.ExecuteSp("USP_Reporting_CancelledPaymentReport", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "vrnanalysisreport":
				// The backtick-quoted name with a space is passed exactly as in the type-1 switch.
				dref = HelperController.ExecuteSp("`USP_Reporting_VRN Analysis`", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "violationinvoketransactionreport":
				dref = HelperController.ExecuteSp("USP_Reporting_ViolationInvokeTransactionReport", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "wimoverloaddeniedreport":
				dref = HelperController.ExecuteSp("USP_Reporting_WIMOverloadDeniedReport", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "loginlogout":
				dref = HelperController.ExecuteSp("USP_Reporting_Login_Logout_report", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				;
				break;
			case "spareconsumptionreport":
				dref = HelperController.ExecuteSp("USP_Reporting_Spareconsumption_Report", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "lanemaintenancereport":
				dref = HelperController.ExecuteSp("USP_Reporting_LaneMaintenanceReport", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "equipinventoryreport":
				dref = HelperController.ExecuteSp("USP_Reporting_EquipInventory_Report", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "sparestatusreport":
				dref = HelperController.ExecuteSp("USP_Reporting_SpareStatus_Report", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "etctransaction":
				dref = HelperController.ExecuteSp("USP_Reporting_ETC_Transaction_Summary", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "comparetraffic":
				dref = HelperController.ExecuteSp("USP_Reporting_Compare_Traffic", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "compareexemption":
				dref = HelperController.ExecuteSp("USP_Reporting_Compare_Exemption", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "doublefeereconcilationreport":
				dref = HelperController.ExecuteSp("USP_Reporting_DoubleFeeReconcilationReport", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "userstatus":
				dref = HelperController.ExecuteSp("USP_Reporting_User_Status_report", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "logdetails":
				dref = HelperController.ExecuteSp("USP_Reporting_Log_Details", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "euipdowntimesummaryreport":
				dref = HelperController.ExecuteSp("USP_Reporting_EuipDowntimeSummary_Report", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "etcreconciliation":
				dref = HelperController.ExecuteSp("USP_Reporting_ETC_TrafficRevenueReconciliation", spParam);
				_param = JsonConvert.SerializeObject(dref);
				break;
			case "lightandheavytandr":
				dref = HelperController.ExecuteSp("USP_Reporting_LightandHeavyTandR", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "cchplazareconcilation":
				dref = HelperController.ExecuteSp("USP_Reporting_CCHPlaza_Reconcilation", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "exemption":
				dref = HelperController.ExecuteSp("USP_Reporting_Exemption_Report_Excel", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "bankingreport":
				dref = HelperController.ExecuteSp("USP_Reporting_BankingReport", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "etctandr":
				dref = HelperController.ExecuteSp("USP_Reporting_ETCT&R", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;

			case "fareversion":

				dref = HelperController.ExecuteSp("USP_Reporting_Fare_Version", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "etcdailyreconciliation":
				dref = HelperController.ExecuteSp("USP_Reporting_ETC_DailyReconciliation", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "etcreconcilationsummary":
				dref = HelperController.ExecuteSp("USP_Reporting_ETC_ReconcilationSummary", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "comparerevenue":
				dref = HelperController.ExecuteSp("USP_Reporting_Compare_Revenue", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "rfidvshhmaccuracy":
				dref = HelperController.ExecuteSp("USP_Reporting_RFIDvsHHMAccuracy", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "anprandtcvrnaccuracy":
				dref = HelperController.ExecuteSp("USP_Reporting_ANPRAndTCVRNAccuracy", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "wimvsswbaccuracy":
				dref = HelperController.ExecuteSp("USP_Reporting_WIMVsSWBAccuracy", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "exemptionimagewise":
				dref = HelperController.ExecuteSp("USP_Reporting_ExemptionImageWise", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "wimvehicleprocesstime":
				dref = HelperController.ExecuteSp("USP_Reporting_WIMVehicleProcessTime_Report", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "tmschangereport":
				dref = HelperController.ExecuteSp("USP_Reporting_MasterHistory", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;

			case "loginusingroaster":
				dref = HelperController.ExecuteSp("USP_Reporting_LoginUsingRoster_Report", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "onlineoffline":
				dref = HelperController.ExecuteSp("USP_Reporting_OnlineOffline", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "hardwareincidentstatus":
				dref = HelperController.ExecuteSp("USP_Reporting_HardwareIncidentStatus", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "suspiciousdetails":
				dref = HelperController.ExecuteSp("USP_Reporting_suspicious_details", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "annualpassreport":
				dref = HelperController.ExecuteSp("USP_Reporting_AnnualPass", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "dqrpaymentreport":
				dref = HelperController.ExecuteSp("USP_Reporting_DQRPayment", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "rssireport":
				dref = HelperController.ExecuteSp("USP_Reporting_RSSI_Report", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
			case "tollplazaperformance":
				dref = HelperController.ExecuteSp("USP_Reporting_Toll_Plaza_PerformanceReport", spParam);
				_param = JsonConvert.SerializeObject(dref, Formatting.Indented);
				break;
		}
	}

}
// Reached only by cases that break rather than return. If no case matched, or the project type was
// neither 1 nor 2, dref is still null, so this call throws and the catch returns the untouched
// empty _param.
dref.Dispose();
				}
				catch (Exception ex)
				{
					// Any exception ends up here. The message and stack trace are joined and
					// logged under the mobile log type with the report name and the session's
					// UserInfo. The error is not rethrown.
					string msg = ex.Message + ex.StackTrace;
					CommonLibrary.CommonLibrary.WriteLog(CommonLibrary.CommonLibrary.LogType.mobile, "Report export failed for " + reportName + ": " + msg, HttpContext.Session.GetString("UserInfo"));
				}
				// The return sits after the catch, so a failure still yields _param as it stood.
				// That is empty if nothing was assigned, or the leading '~' segments if a later
				// table index or column removal threw.
				return _param;
            }


        }
    }
}
