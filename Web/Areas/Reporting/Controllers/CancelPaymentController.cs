/*
 * Serves a reporting page and its POST actions, which run named stored procedures through
 * HelperController.ExecuteSp and return the results either as JSON text for spreadsheet export or
 * as a PDF rendered from a FastReport template. Each action reads LoginInfo from the session and
 * picks its procedure by ProjectTypeID (1 or 2) and a lower-cased report name, and a name not
 * listed for that project type runs nothing. Some JSON reports are reshaped first: avcLaneWise
 * pivots daily lane accuracy into the dtTrans field, and AVCAccuracy turns raw class counts into
 * lane and class statistics. PDF files are written under wwwroot at a path checked by
 * ResolveReportPath. Most actions log failures through CommonLibrary.WriteLog and return a marker
 * string such as "error" or "fail".
 */
using FastReport;
using FastReport.Export.Html;
using FastReport.Export.PdfSimple;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
using NHibernate.Linq;
using NHibernate.Transform;
using RalleLor.TMS.CommonLibrary;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using static RalleLor.TMS.CommonLibrary.CommonLibrary;
using static RalleLor.TMS.Web.Controllers.HelperController;

namespace RalleLor.TMS.Web.Areas.Reporting.Controllers
{
    using CommonLibrary = RalleLor.TMS.CommonLibrary.CommonLibrary;
    using ProjectType = RalleLor.TMS.CommonLibrary.CommonLibrary.ProjectType;
    /// <summary>
    /// Apart from the two fields below, every action works only from its arguments and the
    /// session's LoginInfo.
    /// </summary>
    public class CancelPaymentController : Controller
    {
        /// <summary>
        /// Grid that avcLaneWise fills. GenerateExcelReport serializes this field, not the method's
        /// return value. Columns are added on each call and DataTable rejects duplicate column
        /// names, so it can be filled only once per controller instance.
        /// </summary>
        DataTable dtTrans = new DataTable();
        /// <summary>
        /// JSON text that GenerateExcelReport builds and returns. GenerateANPRExcelReport declares
        /// a local with the same name, which hides this field.
        /// </summary>
        public string jsondata = string.Empty;
        /// <summary>
        /// Renders the reporting page through HelperController.OpenPage, writes the login object
        /// back into the session and passes its PlazaID to the view.
        /// </summary>
        public IActionResult Index()
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            IActionResult retValue = new HelperController().OpenPage(View(), loginInfo, Request.Path.ToString());
            HttpContext.Session.SetObjectAsJson("LoginInfo", loginInfo);
            // loginInfo is null when the session has no LoginInfo, so PlazaID is then left null.
            ViewData["PlazaID"] = loginInfo?.PlazaID;
            return retValue;
        }
        /// <summary>
        /// Returns ANPR accuracy data as indented JSON of a merged DataSet, and only for
        /// ProjectTypeID 1. Any other project type returns an empty string. spParam[1] and
        /// spParam[2] must hold the from and to dates as text that DateTime.Parse accepts. Spans of
        /// 9 days or fewer return an Alert JSON object instead of data. Exceptions, including a
        /// null session login, reach the caller unchanged.
        /// </summary>
        [HttpPost]
        public string GenerateANPRExcelReport(string reportName, List<HelperController.Parameter> spParam, bool isaccuracy = false)
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            string retValue = string.Empty;
            DataSet ds = new DataSet();
            ds = null;
            string jsondata = string.Empty;
            string XMLFilePath = string.Empty;
            try
            {
                if (loginInfo.ProjectTypeID == 1)
                {
                    DateTime d1 = DateTime.Parse(spParam[1].Value.ToString());
                    DateTime d2 = DateTime.Parse(spParam[2].Value.ToString());
                    // TimeSpan.Days counts whole days, so equal dates give 0 and dates 10 days
                    // apart pass the check below.
                    int diffInDays = (d2 - d1).Days;
                    DataSet finalds = new DataSet();
                    if (diffInDays > 9)
                    {
                        // With isaccuracy set, the whole range goes to a single procedure call.
                        // Otherwise the range is queried window by window.
                        if (isaccuracy)
                        {
                            var data = HelperController.ExecuteSp("USP_Reporting_ANPRAccuracybulkdataaccuracyonly", spParam);

                            if (data != null && data.Tables.Count > 0)
                            {
                                foreach (DataTable table in data.Tables)
                                {
                                    // Tables are matched by name. The first one with a given name
                                    // is copied in, because a DataTable that already belongs to
                                    // one DataSet cannot be added to another. Later tables with
                                    // that name are merged into it.
                                    if (!finalds.Tables.Contains(table.TableName))
                                    {
                                        finalds.Tables.Add(table.Copy());
                                    }
                                    else
                                    {
                                        finalds.Tables[table.TableName].Merge(table);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Walks the range in windows of three months less one day. A from-date
                            // on the 10th gives a first window ending on the 9th three months
                            // later, and the next window starts on the 10th. The last window is
                            // cut at d2, and the loop runs only while the next start is before d2.
                            DateTime currentDate = d1;
                            while (currentDate < d2)
                            {
                                DateTime tempDate = currentDate.AddMonths(3);
                                tempDate = tempDate.AddDays(-1);

                                // Ensure tempDate doesn't exceed total_To_date
                                if (tempDate > d2)
                                {
                                    tempDate = d2;
                                }
                                // The caller's parameter objects are overwritten for each window
                                // in yyyy-MM-dd form, so after the loop they hold the last
                                // window's bounds.
                                spParam[1].Value = currentDate.ToString("yyyy-MM-dd");
                                spParam[2].Value = tempDate.ToString("yyyy-MM-dd");
                                var data = HelperController.ExecuteSp("USP_Reporting_ANPRAccuracybulkdataWITUAcy", spParam);

                                if (data != null && data.Tables.Count > 0)
                                {
                                    foreach (DataTable table in data.Tables)
                                    {
                                        // Uses the same name-keyed merge as the single-call
                                        // branch. Unless the tables carry a primary key, Merge
                                        // appends each window's rows.
                                        if (!finalds.Tables.Contains(table.TableName))
                                        {
                                            finalds.Tables.Add(table.Copy());
                                        }
                                        else
                                        {
                                            finalds.Tables[table.TableName].Merge(table);
                                        }
                                    }
                                }
                                currentDate = tempDate.AddDays(1);
                            }
                        }
                        // Serializing a DataSet gives a JSON object keyed by table name, each
                        // holding an array of rows.
                        return JsonConvert.SerializeObject(finalds, Formatting.Indented);
                    }
                    else
                    {

                        retValue = "{\"status\": \"Alert\", \"Message\":\"Select More Than 30 Days\"}";
                        return retValue;
                    }
                }
            }
            catch (Exception)
            {

                throw;
            }
            return retValue;
        }
        /// <summary>
        /// Runs the procedure for reportName under the session's project type and returns JSON
        /// text. Depending on the case this is the first table only (an array of rows), the whole
        /// DataSet (an object keyed by table name), or a reshaped table. A name not listed for the
        /// project type returns an empty string. Any exception, including a null session login, is
        /// logged and the result becomes "error".
        /// </summary>
        [HttpPost]
        public string GenerateExcelReport(string reportName, List<HelperController.Parameter> spParam, bool useCustomSp = false)
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            string retValue = string.Empty;
            DataSet ds = new DataSet();
            using (NHibernate.ISession oSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    // The two project-type blocks are separate ifs, and each lists only its own
                    // subset of report names.
                    if (loginInfo.ProjectTypeID == 1)
                    {
                        switch (reportName.ToLower())
                        {
                            case "iavctransaction":
                                ds = HelperController.ExecuteSp("USP_Reporting_IAVCTransactionReport", spParam);
                                jsondata = JsonConvert.SerializeObject(ds.Tables[0], Formatting.Indented);
                                break;
                            case "wimoverloaddetail":
                                // With useCustomSp, the first cell of the custom procedure's first
                                // table is returned as-is, without JSON serialization. A null or
                                // table-less result falls to break, which leaves jsondata empty
                                // and does not run the standard procedure. An empty first table
                                // throws on Rows[0] and ends as "error".
                                if (useCustomSp)
                                {
                                    ds = HelperController.ExecuteSp("USP_Reporting_WimOverloadDetailreport_NH2_custom", spParam);
                                    if (ds != null && ds.Tables.Count > 0)
                                    {
                                        retValue = ds.Tables[0].Rows[0][0].ToString();
                                        return retValue;
                                    }
                                    break;
                                }

                                ds = HelperController.ExecuteSp("USP_Reporting_WimOverloadDetailreport", spParam);
                                jsondata = JsonConvert.SerializeObject(ds.Tables[0], Formatting.Indented);

                                break;
                            case "autoauditreport":
                                // Uses the same custom-procedure shortcut as the wimoverloaddetail
                                // case.
                                if (useCustomSp)
                                {
                                    ds = HelperController.ExecuteSp("USP_Reporting_AutoAuditReport_custom", spParam);
                                    if (ds != null && ds.Tables.Count > 0)
                                    {
                                        retValue = ds.Tables[0].Rows[0][0].ToString();
                                        return retValue;
                                    }
                                    break;
                                }
                                ds = HelperController.ExecuteSp("USP_Reporting_AutoAuditReport", spParam);
                                jsondata = JsonConvert.SerializeObject(ds.Tables[0], Formatting.Indented);

                                break;
                            case "anpraccuracy":
                                ds = HelperController.ExecuteSp("USP_Reporting_ANPRAccuracy_Report", spParam);
                                jsondata = JsonConvert.SerializeObject(ds, Formatting.Indented);
                               

                                break;
                            case "wimaxledetail":
                                ds = HelperController.ExecuteSp("USP_Reporting_WimAxleDetail_NH2", spParam);
                                jsondata = JsonConvert.SerializeObject(ds.Tables[0], Formatting.Indented);

                                break;
                            case "wimoverloaddetailnh2":
                                // Uses the same shortcut, and calls the same custom procedure as
                                // the wimoverloaddetail case.
                                if (useCustomSp)
                                {
                                    ds = HelperController.ExecuteSp("USP_Reporting_WimOverloadDetailreport_NH2_custom", spParam);
                                    if (ds != null && ds.Tables.Count > 0)
                                    {
                                        retValue = ds.Tables[0].Rows[0][0].ToString();
                                        return retValue;
                                    }
                                    break;
                                }
                                ds = HelperController.ExecuteSp("USP_Reporting_WimOverloadDetailreport_NH2", spParam);
                                jsondata = JsonConvert.SerializeObject(ds.Tables[0], Formatting.Indented);

                                break;
                            case "wimaxledetailexcel":
                                ds = HelperController.ExecuteSp("`USP_Reporting_WimAxleDetail_Excel_NH2`", spParam);
                                jsondata = JsonConvert.SerializeObject(ds, Formatting.Indented);
                                break;

                            case "avclanewiseaccuracy":
                                ds = HelperController.ExecuteSp("USP_Reporting_AVC_LanewiseAccuracy_NH2", spParam);
                                // avcLaneWise fills the dtTrans field. Its return value is ignored
                                // here and the field itself is serialized.
                                avcLaneWise(ds.Tables[0]);
                                jsondata = JsonConvert.SerializeObject(dtTrans, Formatting.Indented);
                                break;
                            case "lanewiseavcaccuracydetail":
                                ds = HelperController.ExecuteSp("USP_Reporting_LaneWise_AVCAccuracyDetail", spParam);
                                // AVCAccuracy reads tables 0 and 1 of ds. Its result then gains
                                // copies of tables 4 and 0, so the JSON holds four tables in this
                                // order: class statistics, lane accuracy, table 4, table 0. The
                                // copies are needed because the originals still belong to ds.
                                DataSet avcds = AVCAccuracy(ds);
                                DataTable laneIWStatisticsTbl = ds.Tables[4].Copy();
                                DataTable laneAccuracyTbl = ds.Tables[0].Copy();
                                avcds.Tables.Add(laneIWStatisticsTbl);
                                avcds.Tables.Add(laneAccuracyTbl);
                                jsondata = JsonConvert.SerializeObject(avcds, Formatting.Indented);
                                break;
                            case "etcreconciliation":
                                ds = HelperController.ExecuteSp("USP_Reporting_ETC_TrafficRevenueReconciliation_Details", spParam);
                                jsondata = JsonConvert.SerializeObject(ds);
                                break;
                            case "tmschangereport":
                                ds = HelperController.ExecuteSp("USP_Reporting_MasterHistory", spParam);
                                jsondata = JsonConvert.SerializeObject(ds.Tables[0], Formatting.Indented);
                                break;


                        }
                    }
                    if (loginInfo.ProjectTypeID == 2)
                    {
                        switch (reportName.ToLower())
                        {
                            case "iavctransaction":
                                ds = HelperController.ExecuteSp("USP_Reporting_IAVCTransactionReport", spParam);
                                jsondata = JsonConvert.SerializeObject(ds.Tables[0], Formatting.Indented);
                                break;
                            case "wimoverloaddetailnh2":
                                ds = HelperController.ExecuteSp("USP_Reporting_WimOverloadDetailreport_NH2", spParam);
                                jsondata = JsonConvert.SerializeObject(ds.Tables[0], Formatting.Indented);
                                break;
                            case "autoauditreport":
                                ds = HelperController.ExecuteSp("USP_Reporting_AutoAuditReport", spParam);
                                jsondata = JsonConvert.SerializeObject(ds.Tables[0], Formatting.Indented);
                                break;
                            case "avclanewiseaccuracy":
                                ds = HelperController.ExecuteSp("USP_Reporting_AVC_LanewiseAccuracy_NH2", spParam);
                                avcLaneWise(ds.Tables[0]);
                                jsondata = JsonConvert.SerializeObject(dtTrans, Formatting.Indented);
                                break;
                            case "tmschangereport":
                                ds = HelperController.ExecuteSp("USP_Reporting_MasterHistory", spParam);
                                jsondata = JsonConvert.SerializeObject(ds.Tables[0], Formatting.Indented);
                                break;
                            case "anpraccuracy":
                                ds = HelperController.ExecuteSp("USP_Reporting_ANPRAccuracy_Report", spParam);
                                jsondata = JsonConvert.SerializeObject(ds, Formatting.Indented);
                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Both variables become "error". After the finally, retValue is set from
                    // jsondata again, which is also "error" on this path.
                    retValue = jsondata = "error";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Failed to Excel Export GenerateExcelReport()",HttpContext.Session.GetString("UserInfo"), ex.Message + ex.InnerException + ex.StackTrace, ProjectType.IPLaza);
                }
                finally
                {
                    oSession.Close();
                }
                // Every path that has not returned early ends here, so the result is the jsondata
                // field: empty, serialized data, or "error".
                retValue = jsondata;
            }
            return retValue;
        }
        /// <summary>
        /// Builds a PDF for reportName and returns its file name, Report + ".pdf". It returns an
        /// empty string when the procedure gives no tables, and "error" after logging any failure.
        /// Three project-1 cases pass the DataSet to Pdf.GeneratePdf and return its result
        /// directly. All other cases load wwwroot/Report/&lt;reportName&gt;.frx, register the
        /// DataSet, and export a PDF into the report-viewer folder.
        /// </summary>
        [HttpPost]
        public string DownloadPdfReport(string reportName, string Report, List<HelperController.Parameter> spParam)
        {
            LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");
            DataSet ds = null;
            string retunrpath = string.Empty;
            string filePath = string.Empty;
            string XMLFilePath = string.Empty;
            string displayPath = string.Empty;
            StringBuilder sbPdfLog = new StringBuilder();
            // filePath starts as the template folder and later has the template file name
            // appended. The error log shows whichever form it had reached.
            filePath = Environment.CurrentDirectory + "/wwwroot/Report/";
            sbPdfLog.AppendLine($"{DateTime.Now.ToString("HH:mm:ss.fff")} | report file path:  {filePath} | ");
            sbPdfLog.AppendLine($"{DateTime.Now.ToString("HH:mm:ss.fff")} | process srart for generate report. project type = {loginInfo.ProjectTypeID} | ");
            using (NHibernate.ISession oSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    if (loginInfo.ProjectTypeID == 1)
                    {
                        switch (reportName.ToLower())
                        {
                            case "iavctransaction":
                                ds = HelperController.ExecuteSp("USP_Reporting_IAVCTransactionReport", spParam);
                                // Returns GeneratePdf's result without using the template path
                                // below. The finally still closes the session.
                                return new Pdf().GeneratePdf(ds, reportName, loginInfo.LoginID, "", true, false);
                            case "wimoverloaddetail":
                                ds = HelperController.ExecuteSp("USP_Reporting_WimOverloadDetailreport", spParam);
                                break;
                            case "autoauditreport":
                                ds = HelperController.ExecuteSp("USP_Reporting_AutoAuditReport", spParam);
                                break;
                            case "transactionsearch":
                                ds = HelperController.ExecuteSp("USP_Reporting_TransactionSearch", spParam);
                                break;

                            case "lightandheavytandr":
                                ds = HelperController.ExecuteSp("USP_Reporting_LightandHeavyTandR", spParam);
                                break;
                            // Both name variants run the same procedure. Only the template file
                            // name, taken from reportName, differs.
                            case "lightandheavytandr_nh2":
                                ds = HelperController.ExecuteSp("USP_Reporting_LightandHeavyTandR", spParam);
                                break;

                            case "hardwaredowntime":
                                ds = HelperController.ExecuteSp("UPS_Admin_H/W&S/W_DownTime", spParam);
                                return new Pdf().GeneratePdf(ds, reportName, Report, loginInfo.LoginID, true, true);
                            case "wimoverloaddeniedreport":
                                ds = HelperController.ExecuteSp("USP_Reporting_WIMOverloadDeniedReport", spParam);
                                break;
                            case "wimoverloaddeniedreport_nh2":
                                ds = HelperController.ExecuteSp("USP_Reporting_WIMOverloadDeniedReport_NH2", spParam);
                                break;
                            case "transactionsearch_nh2":
                                ds = HelperController.ExecuteSp("USP_Reporting_TransactionSearch_NH2", spParam);
                                break;
                            case "wimoverloaddetail_nh2":
                                ds = HelperController.ExecuteSp("USP_Reporting_WimOverloadDetailreport_NH2", spParam);
                                break;
                            case "eventviewer":
                                ds = HelperController.ExecuteSp("USP_Reporting_EventViewer", spParam);
                                return new Pdf().GeneratePdf(ds, reportName, Report, loginInfo.LoginID, true, false);
                        }

                        // Only cases that break get here. An unmatched reportName leaves ds null,
                        // so this line throws and the outer catch returns "error".
                        if (ds.Tables.Count > 0)
                        {
                            sbPdfLog.AppendLine($"{DateTime.Now.ToString("HH:mm:ss.fff")} [ Data get from database success ] ");
                            // ds is renamed to reportName and is also registered under that name
                            // below.
                            ds.DataSetName = reportName;
                            filePath = filePath + reportName + ".frx";
                            // A missing template is only logged. The Load below then fails inside
                            // its own try, that failure is logged and rethrown to the outer catch.
                            if (!System.IO.File.Exists(filePath))
                            {
                                sbPdfLog.AppendLine($"{DateTime.Now.ToString("HH:mm:ss.fff")}  [ report frx is not exit ]");
                            }
                            FastReport.Report rpt = new Report();
                            try
                            {
                                rpt.UseFileCache = true;
                                rpt.Load(filePath);
                                rpt.RegisterData(ds, reportName);
                                sbPdfLog.AppendLine($"{DateTime.Now.ToString("HH:mm:ss.fff")}  [ report path : {filePath}] ");
                            }
                            catch (Exception ex)
                            {
                                sbPdfLog.AppendLine($"{DateTime.Now.ToString("HH:mm:ss.fff")}  [ Failed to load report frx file. Error: {ex.Message}]");
                                throw;
                            }
                            // Template parameters are set only when a Report title is given.
                            if (Report != "" && Report != null)
                            {
                                rpt.SetParameterValue("ReportName", Report);
                                rpt.SetParameterValue("LoginUserName", loginInfo.LoginID);
                            }
                            // ResolveReportPath joins the viewer folder with Report + ".pdf" and
                            // throws UnauthorizedAccessException if the result lands outside that
                            // folder. The outer catch turns that into "error".
                            displayPath = ResolveReportPath(Environment.CurrentDirectory + "/wwwroot/report-viewer/web/report/", Report + ".pdf");
                            rpt.UseFileCache = true;
                            // Prepare builds the pages from the loaded template, the registered
                            // data and the parameter values, so it must follow them and come
                            // before Export.
                            rpt.Prepare();
                            sbPdfLog.AppendLine($"{DateTime.Now.ToString("HH:mm:ss.fff")} [ Report prepare from data tables] ");
                            HTMLExport export = new HTMLExport();
                            export.Layers = true;

                            PDFSimpleExport pdfsimpleExport = new PDFSimpleExport();

                            pdfsimpleExport.Export(rpt, displayPath);

                            sbPdfLog.AppendLine($"{DateTime.Now.ToString("HH:mm:ss.fff")} [ PDF file generated and export to location for view.] ");

                            var showstring = this.HttpContext.Request.Host.Value;
                            // The caller gets only the file name, not displayPath.
                            retunrpath = Report + ".pdf";
                        }
                    }
                    // Project type 2 repeats the template path with its own four report names and
                    // has no early-return cases.
                    if (loginInfo.ProjectTypeID == 2)
                    {
                        switch (reportName.ToLower())
                        {
                            case "iavctransaction":
                                ds = HelperController.ExecuteSp("USP_Reporting_IAVCTransactionReport", spParam);
                                break;
                            case "wimoverloaddetail_nh2":
                                ds = HelperController.ExecuteSp("USP_Reporting_WimOverloadDetailreport_NH2", spParam);
                                break;
                            case "autoauditreport":
                                ds = HelperController.ExecuteSp("USP_Reporting_AutoAuditReport", spParam);
                                break;
                            case "transactionsearch":
                                ds = HelperController.ExecuteSp("USP_Reporting_TransactionSearch", spParam);
                                break;

                        }
                        if (ds.Tables.Count > 0)
                        {
                            sbPdfLog.AppendLine($"{DateTime.Now.ToString("HH:mm:ss.fff")} [ Data get from database success ] ");
                            ds.DataSetName = reportName;
                            filePath = filePath + reportName + ".frx";
                            if (!System.IO.File.Exists(filePath))
                            {
                                sbPdfLog.AppendLine($"{DateTime.Now.ToString("HH:mm:ss.fff")}  [ report frx is not exit ]");
                            }
                            FastReport.Report rpt = new Report();
                            try
                            {
                                rpt.UseFileCache = true;
                                rpt.Load(filePath);
                                rpt.RegisterData(ds, reportName);
                                sbPdfLog.AppendLine($"{DateTime.Now.ToString("HH:mm:ss.fff")}  [ report path : {filePath}] ");
                            }
                            catch (Exception ex)
                            {
                                sbPdfLog.AppendLine($"{DateTime.Now.ToString("HH:mm:ss.fff")}  [ Failed to load report frx file. Error: {ex.Message}]");
                                throw;
                            }
                            if (Report != "" && Report != null)
                            {
                                rpt.SetParameterValue("ReportName", Report);
                                rpt.SetParameterValue("LoginUserName", loginInfo.LoginID);
                            }
                            displayPath = ResolveReportPath(Environment.CurrentDirectory + "/wwwroot/report-viewer/web/report/", Report + ".pdf");
                            rpt.UseFileCache = true;
                            rpt.Prepare();
                            sbPdfLog.AppendLine($"{DateTime.Now.ToString("HH:mm:ss.fff")} [ Report prepare from data tables] ");
                            HTMLExport export = new HTMLExport();
                            export.Layers = true;
                            PDFSimpleExport pdfsimpleExport = new PDFSimpleExport();
                            pdfsimpleExport.Export(rpt, displayPath);
                            sbPdfLog.AppendLine($"{DateTime.Now.ToString("HH:mm:ss.fff")} [ PDF file generated and export to location for view.] ");
                            var showstring = this.HttpContext.Request.Host.Value;
                            retunrpath = Report + ".pdf";
                        }
                    }
                }
                catch (Exception ex)
                {

                    // Any failure gives "error", including a template load error rethrown from the
                    // inner catch. The log holds the full exception text and the template path
                    // reached.
                    retunrpath = "error";
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Report Generate",HttpContext.Session.GetString("UserInfo"), ex.ToString()+" and Report path : -"+filePath, ProjectType.IPLaza);
                }
                finally
                {
                    oSession.Close();
                }
            }
            return retunrpath;
        }

        /// <summary>
        /// Returns the axle rows for one transaction as a JSON array of ShowAxleDtl, or "fail" if
        /// anything throws. The SQL text is af.plg.s with the transaction number appended. Because
        /// txnNo is a long, only digits and a possible minus sign are appended.
        /// </summary>
        [HttpPost]
        public string GetWimAxleDetail(long txnNo)
        {
            string result = "fail";
            using (var oSession = NHibernateHelper.OpenSession())
            {
                try
                {
                    LoginInfo loginInfo = HttpContext.Session.GetObjectFromJson<LoginInfo>("LoginInfo");

                    // AliasToBeanResultTransformer fills each ShowAxleDtl by matching result
                    // column aliases to property names, so the query's column names must match
                    // those properties.
                    NHibernate.IQuery st = oSession.CreateSQLQuery(af.plg.s + txnNo.ToString())
                        .SetResultTransformer(new AliasToBeanResultTransformer(typeof(ShowAxleDtl)));


                    IList<ShowAxleDtl> brlentitylist = st.List<ShowAxleDtl>();

                    List<ShowAxleDtl> axletable = brlentitylist.ToList();
                    result = JsonConvert.SerializeObject(axletable);
                    // Success is logged as a Transaction entry. On an exception the error is
                    // logged and result keeps its initial "fail".
                    CommonLibrary.WriteLog(CommonLibrary.LogType.Transaction, "Get WimAxle Detail fetch successfully.", HttpContext.Session.GetString("UserInfo"), "", ProjectType.IPLaza);


                }
                catch (Exception ex)
                {

                    CommonLibrary.WriteLog(CommonLibrary.LogType.Error, "Ge tWimAxle Detail GetWimAxleDetail()", HttpContext.Session.GetString("UserInfo"), ex.Message + ex.StackTrace + ex.InnerException, ProjectType.IPLaza);
                }
                finally
                {
                    oSession.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the absolute path of fileName inside baseFolder, or throws
        /// UnauthorizedAccessException if the name resolves anywhere else. GetFullPath collapses
        /// "." and ".." segments, so "../x.pdf" resolves to the parent folder and fails the prefix
        /// test. A rooted fileName makes Path.Combine return it unchanged, and it fails the same
        /// way.
        /// </summary>
        private static string ResolveReportPath(string baseFolder, string fileName)
        {
            // The single trailing separator matters for the prefix test. Without it, a base of
            // .../report would also prefix .../report2/x.pdf.
            string basePath = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(Path.Combine(basePath, fileName));
            // The comparison is ordinal and case-sensitive. Both paths come from the same base
            // text, so a file inside the folder keeps the same prefix.
            if (!fullPath.StartsWith(basePath, StringComparison.Ordinal))
            {
                throw new UnauthorizedAccessException("Report file name resolves outside the report folder.");
            }
            return fullPath;
        }

        /// <summary>
        /// Row shape for GetWimAxleDetail. Its property names are the column aliases the
        /// transformer maps, and JsonConvert uses them as JSON keys.
        /// </summary>
        public class ShowAxleDtl
        {
            public virtual long HTransactionNumber { get; set; }
            public long WIMSequenceNo { get; set; }
            public string AxleNo { get; set; }
            public int AxleWeight { get; set; }
        }

        /// <summary>
        /// Pivots per-lane daily rows (LaneName, OperationDay, Accuracy) into dtTrans. It gives one
        /// row per distinct OperationDay, one "&lt;lane&gt; (%)" column per distinct LaneName, and
        /// a final Average row. Cells are string-typed, so accuracies are stored as text and parsed
        /// back when averaging. Any exception is swallowed and the partly built dtTrans is
        /// returned.
        /// </summary>
        public DataTable avcLaneWise(System.Data.DataTable dt)
        {
            try
            {
                decimal Avg = 0;
                // Lane columns follow the order in which each lane first appears in dt. The first
                // column, Date\Lane, holds the day label.
                string[] lanename = dt.AsEnumerable().Select(x => x.Field<string>("LaneName")).Distinct().ToArray();

                dtTrans.Columns.Add("Date\\Lane", typeof(string));
                int dayCount = 0;
                for (int i = 0; i < lanename.Length; i++)
                {
                    dtTrans.Columns.Add(lanename[i] + " (%)", typeof(string));
                }

                string[] dt1 = dt.AsEnumerable().Select(x => x.Field<string>("OperationDay")).Distinct().ToArray();

                foreach (var date in dt1)
                {
                    decimal subtotal = 0;
                    int count = 0;
                    dayCount++;
                    var dr1 = dtTrans.Rows.Add();
                    dr1["Date\\Lane"] = date;
                    // A lane with no row for a day leaves that cell DBNull.
                    var transaction = dt.AsEnumerable().Where(x => x.Field<string>("OperationDay").Equals(date)).ToList();
                    foreach (DataRow dr in transaction)
                    {
                        dr1[dr.Field<string>("LaneName") + " (%)"] = dr.Field<decimal>("Accuracy");
                        subtotal += Convert.ToDecimal(dr.Field<decimal>("Accuracy"));
                        if (Convert.ToDecimal(dr.Field<decimal>("Accuracy")) > 0)
                        {
                            count++;
                        }
                        if (count > 0)
                        {
                            Avg = subtotal / count;
                        }
                    }
                }

                // Each lane column is averaged over its non-zero days. Zero cells are counted and
                // taken out of the divisor, while DBNull cells are left out of the sum but still
                // count as days. For days 90, 0 and 80 the total is 170 and the divisor 3 - 1 = 2,
                // giving 85.00. If every day is zero the divisor stays the full day count and the
                // average is 0.
                decimal avg = 0;
                decimal total = 0;
                DataRow drNew = null;
                drNew = dtTrans.NewRow();
                drNew[0] = "Average";
                // The Average row is added before the loop. Its cell in column k is still DBNull
                // while column k is summed, so it never feeds its own average.
                dtTrans.Rows.Add(drNew);
                int zeroDayCount = 0;
                int allDayCount = dayCount;
                for (int k = 1; k < dtTrans.Columns.Count; ++k)
                {
                    zeroDayCount = zeroDayCount + dtTrans.AsEnumerable().Count(row => row[k] != DBNull.Value && Convert.ToDecimal(row[k]) == 0);
                    total = dtTrans.AsEnumerable().Where(row => !(row[k] == DBNull.Value)).Sum(row => Convert.ToDecimal(row[k]));
                    if (dayCount != zeroDayCount)
                    {
                        dayCount = dayCount - zeroDayCount;
                    }

                    avg = total / dayCount;
                    drNew[k] = Math.Round(avg, 2);
                    zeroDayCount = 0;
                    // Both counters are reset so the next column starts from the full day count.
                    dayCount = allDayCount;
                }

            }
            catch (Exception ex)
            {
                var message = ex.Message + ex.StackTrace;
            }
            return dtTrans;
        }
        /// <summary>
        /// Reshapes class counts into two tables. Input table 0 lists class names in its first
        /// column. Input table 1 holds rows with LaneID, ClassName, AVCClassName and TCCount. The
        /// first output table has, per lane, one NoClass row and one row per class, with counts
        /// spread over one column per class name plus Total and Accuracy. The second has one
        /// overall accuracy per lane. Exceptions are swallowed and both tables are still returned,
        /// possibly partial.
        /// </summary>
        public static DataSet AVCAccuracy(DataSet st)
        {
            DataSet ds = new DataSet();
            DataTable dtLaneWiseClasswiseStatistics = new DataTable();
            DataTable dtLaneWiseAccuracy = new DataTable();
            try
            {
                DataSet dsCapture = st;
                DataTable dtAvcClassName = dsCapture.Tables[0];
                DataTable dtMain = dsCapture.Tables[1];
                dtLaneWiseAccuracy.Columns.Add("Lane", typeof(string));
                dtLaneWiseAccuracy.Columns.Add("LaneAccuracy", typeof(string));
                int count = 0;
                dtLaneWiseClasswiseStatistics.Columns.Add("Lane", typeof(string));
                dtLaneWiseClasswiseStatistics.Columns.Add("Class", typeof(string));
                dtLaneWiseClasswiseStatistics.Columns.Add("NoClass", typeof(int));
                int[] LaneIDArray = dtMain.AsEnumerable().Select(x => x.Field<int>("LaneID")).Distinct().ToArray();
                foreach (DataRow itemrow in dtAvcClassName.Rows)
                {
                    dtLaneWiseClasswiseStatistics.Columns.Add(itemrow[0].ToString(), typeof(string));
                }
                int GrandTotalTrans = 0;
                int GrandTotalErrorTrans = 0;
                dtLaneWiseClasswiseStatistics.Columns.Add("Total", typeof(string));
                dtLaneWiseClasswiseStatistics.Columns.Add("Accuracy", typeof(string));
                int iCountForLaneTotal = 0;
                // Rows are appended per lane in a fixed pattern: one NoClass row, then one row per
                // class. Each lane therefore takes the class count plus one rows.
                foreach (var item in LaneIDArray)
                {
                    GrandTotalTrans = 0;
                    GrandTotalErrorTrans = 0;

                    count = item;
                    int iNoClassTotal = 0;
                    var NoClassRow = dtLaneWiseClasswiseStatistics.Rows.Add();
                    NoClassRow[0] = "Lane " + item.ToString();
                    NoClassRow[1] = "NoClass";
                    List<DataRow> result1 = dtMain.AsEnumerable().Where(x => x.Field<string>("ClassName").Equals("NoClass") && x.Field<int>("LaneID").Equals(item)).ToList();
                    foreach (DataRow dr1 in result1)
                    {
                        NoClassRow[dr1.Field<string>("AVCClassName")] = dr1.Field<long>("TCCount");

                        iNoClassTotal += Convert.ToInt32(dr1.Field<long>("TCCount"));
                    }

                    // iCountForLaneTotal points at this lane's NoClass row. It advances once per
                    // class row and once more after the lane, so with 3 classes the NoClass rows
                    // sit at 0, 4 and 8.
                    dtLaneWiseClasswiseStatistics.Rows[iCountForLaneTotal]["Total"] = iNoClassTotal.ToString();
                    foreach (DataRow dr in dtAvcClassName.Rows)
                    {
                        var tRow = dtLaneWiseClasswiseStatistics.Rows.Add();
                        tRow[0] = "Lane " + item.ToString();
                        tRow[1] = dr[0].ToString();
                        result1 = dtMain.AsEnumerable().Where(x => x.Field<string>("ClassName").Equals(dr[0].ToString()) && x.Field<int>("LaneID").Equals(item)).ToList();
                        int RowTotalTrans = 0;
                        int ManualClassCount = 0;
                        foreach (DataRow dr1 in result1)
                        {
                            tRow[dr1.Field<string>("AVCClassName")] = dr1.Field<long>("TCCount");
                            // The count whose AVCClassName equals the row's class is the matching
                            // count. Every count on the class row goes into RowTotalTrans and
                            // GrandTotalErrorTrans.
                            if (dr1.Field<string>("AVCClassName").Equals(dr[0].ToString()))
                            {
                                ManualClassCount = Convert.ToInt32(dr1.Field<long>("TCCount"));
                                GrandTotalTrans = GrandTotalTrans + ManualClassCount;
                            }
                            RowTotalTrans = RowTotalTrans + Convert.ToInt32(dr1.Field<long>("TCCount"));
                            GrandTotalErrorTrans = GrandTotalErrorTrans + Convert.ToInt32(dr1.Field<long>("TCCount"));
                        }
                        if (RowTotalTrans > 0)
                        {
                            // Accuracy is the matching count over the row total as a percentage:
                            // 90 matching out of 90 + 10 gives 90.
                            dtLaneWiseClasswiseStatistics.Rows[dtLaneWiseClasswiseStatistics.Rows.Count - 1]["Accuracy"] = Convert.ToDouble((ManualClassCount * 100) / Convert.ToDouble(RowTotalTrans)).ToString() + " %";
                        }
                        // The value is rounded to 2 places and written over the text form. A zero
                        // RowTotalTrans makes this double division NaN instead of an exception.
                        double AccuracyPercent = Math.Round(Convert.ToDouble((ManualClassCount * 100) / Convert.ToDouble(RowTotalTrans)), 2);
                        dtLaneWiseClasswiseStatistics.Rows[dtLaneWiseClasswiseStatistics.Rows.Count - 1]["Accuracy"] = AccuracyPercent;
                        dtLaneWiseClasswiseStatistics.Rows[dtLaneWiseClasswiseStatistics.Rows.Count - 1]["Total"] = RowTotalTrans;
                        iCountForLaneTotal++;
                    }
                    // Lane accuracy sums matching counts and all counts over the lane's class
                    // rows, leaving out NoClass counts, and rounds to a whole number. 90 of 100
                    // plus 40 of 50 gives 130 of 150, which rounds to 87.
                    dtLaneWiseAccuracy.Rows.Add(new object[] { "Lane " + count.ToString(), Math.Round(Convert.ToDouble((GrandTotalTrans * 100) / Convert.ToDouble(GrandTotalErrorTrans))) });
                    iCountForLaneTotal++;
                }
            }
            catch (Exception ex)
            {
                var message = ex.Message + ex.StackTrace;
            }

            // Both tables are added even after a swallowed exception, so the caller always
            // receives two tables.
            ds.Tables.Add(dtLaneWiseClasswiseStatistics);
            ds.Tables.Add(dtLaneWiseAccuracy);
            return ds;
        }
    }
}
