using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json;
using RalleLor.TMS.Web.Controllers;
using Xunit;

namespace TMS.Tests
{
    /// <summary>
    /// Excel export reports, log and login reports, fare version, audit reports, traffic dashboard,
    /// traffic and revenue report and the transaction search, user status and cash-up screens.
    /// The report rows come from transactions of plaza 11 (dates 2020-02-10/11) and, where the
    /// screen reads the signed-in plaza, of plaza 1 on dates of March 2020.
    /// </summary>
    [Collection("App")]
    public class ReportingExcelTests
    {
        private const string Plaza = "11";
        private readonly AppFactory app;

        public ReportingExcelTests(AppFactory app)
        {
            this.app = app;
            AppFactory.Sql("DELETE FROM lanetransactions WHERE LaneTransactionNumber BETWEEN 911000001 AND 911000099");
            AppFactory.Sql("INSERT INTO lanetransactions (LaneTransactionNumber, ProjectID, PlazaID, LaneID, TDateTime, ModifyTime, TCSubClassID, AVCSubClassID,"
                + " PaymentMeansID, ExemptionID, IsViolation, IsOverloaded, WIMWeight, TotalPaidAmount, VehicleNumber, FastagTransactionNumber, TCUserID) VALUES"
                + " (911000001, 1, 11, 1, '2020-02-10 08:00:00', NULL, 1, 1, 1, 0, 0, 0, 0, 100, 'RX01', NULL, 'rxtc1'),"
                + " (911000002, 1, 11, 1, '2020-02-10 09:00:00', '2020-02-10 09:05:00', 2, 1, 2, 0, 0, 0, 0, 200, 'RX01', 'RXF1', 'rxtc1'),"
                + " (911000003, 1, 11, 2, '2020-02-10 10:00:00', NULL, 1, 1, 1, 1, 0, 0, 0, 0, 'RX02', NULL, 'rxtc2'),"
                + " (911000004, 1, 11, 2, '2020-02-11 11:00:00', NULL, 2, 2, 1, 0, 1, 0, 0, 50, 'RX02', NULL, 'rxtc2'),"
                + " (911000005, 1, 11, 1, '2020-02-11 12:00:00', NULL, 1, 1, 2, 0, 0, 1, 9000, 150, 'RX03', NULL, 'rxtc1')");
        }

        private static string[] Report(string reportName, params string[] extra)
        {
            var form = new List<string> { "reportName", reportName };
            string[] values = { "ProjectID", "1", "PLAZAID", Plaza, "FROMDATE", "2020-02-10", "TODATE", "2020-02-11" };
            var all = new List<string>(values);
            all.AddRange(extra);
            for (int i = 0; i + 1 < all.Count; i += 2)
            {
                form.AddRange(new[] { "spParam[" + (i / 2) + "].Param", all[i], "spParam[" + (i / 2) + "].Value", all[i + 1], "spParam[" + (i / 2) + "].DbType", "string" });
            }
            return form.ToArray();
        }

        // Later pairs replace earlier ones of the same name (names match without case, as MySQL's do).
        private static List<HelperController.Parameter> Params(params string[] nameValues)
        {
            var list = new List<HelperController.Parameter>();
            for (int i = 0; i + 1 < nameValues.Length; i += 2)
            {
                list.RemoveAll(x => string.Equals(x.Param, nameValues[i], System.StringComparison.OrdinalIgnoreCase));
                list.Add(new HelperController.Parameter { Param = nameValues[i], Value = nameValues[i + 1], DbType = "string" });
            }
            return list;
        }

        // Report JSON without indentation, counts (SUM gives decimals: 2.0) written as whole numbers.
        private static string Plain(string json)
        {
            json = Regex.Replace(json, @"(?<=[:,\[{])\s+|\s+(?=[\]}])", "");
            return Regex.Replace(json, @"(?<=:\d+)\.0(?=[,}\]])", "");
        }

        [Fact]
        public async Task Screens_OpenFromTheMenu()
        {
            HttpClient client = await app.SignIn();
            var failed = new List<string>();
            var urls = new List<string>();
            using (var reader = new MySql.Data.MySqlClient.MySqlCommand("SELECT PageURL FROM mmodulespage WHERE PageID BETWEEN 650 AND 749 AND PageURL LIKE '/Reporting/%'",
                new MySql.Data.MySqlClient.MySqlConnection(AppFactory.ConnectionString)))
            {
                reader.Connection.Open();
                using (var rows = reader.ExecuteReader())
                {
                    while (rows.Read())
                    {
                        urls.Add(rows.GetString(0));
                    }
                }
                reader.Connection.Close();
            }
            Assert.Equal(55, urls.Count);
            foreach (string url in urls)
            {
                HttpResponseMessage page = await client.GetAsync(url);
                string html = await page.Content.ReadAsStringAsync();
                if (page.StatusCode != HttpStatusCode.OK || !html.Contains("id=\"heading\""))
                {
                    failed.Add(url + " " + (int)page.StatusCode);
                }
            }
            Assert.Empty(failed);
        }

        [Fact]
        public async Task Screen_WithoutSignIn_IsNotServed()
        {
            HttpResponseMessage page = await app.NewClient().GetAsync("/Reporting/ExcelExportReport/CompareTraffic");
            Assert.NotEqual(HttpStatusCode.OK, page.StatusCode);
        }

        // ExcelExportReport/GenerateExcelReport: each report computes its rows from the transactions.
        [Theory]
        [InlineData("comparetraffic", "\"CurrentTraffic\":3")]
        [InlineData("etctransactionsummary", "\"TotalTransactions\":1,\"TotalAmount\":200.00,\"SentToBank\":1")]
        [InlineData("exemptionreportexcel", "\"TransactionNumber\":911000003")]
        [InlineData("avcaccuracygraphdetail", "\"Mismatched\":1")]
        [InlineData("cchplazareconsilationreport", "\"DifferenceCount\":1")]
        [InlineData("etcslareport", "{\"TimeDiff\":\"<= 10 Min\",\"CN\":1,\"%\":50.00},{\"TimeDiff\":\"Not processed\"")]
        [InlineData("classwisetrfastagnonfasttag", "\"FASTagTraffic\":1,\"FASTagRevenue\":150.00")]
        [InlineData("classwisetandrnonfastagcash", "\"VehicleClass\":\"Car\",\"Traffic\":1,\"Revenue\":100.00")]
        [InlineData("classwisetrafficnonfastagexempt", "\"Exemption\":\"Ambulance\",\"Traffic\":1")]
        [InlineData("classwisetrafficnonfastagviolation", "\"VehicleClass\":\"LCV\",\"Traffic\":1,\"Amount\":50.00")]
        [InlineData("classwisetlcvsavctrafficcount", "\"VehicleClass\":\"Car\",\"TCCount\":3,\"AVCCount\":4")]
        [InlineData("exemptioncategorywisereport", "\"ExemptionCategory\":\"Ambulance\"")]
        [InlineData("monthlywisetrafficandrevenuereport_nh2", "\"PaymentMeans\":\"FASTag\",\"Traffic\":2,\"Revenue\":350.00")]
        [InlineData("fastagtxnsuploaddeatails", "\"Uploaded\":0,\"Pending\":1")]
        [InlineData("usergrouppermission", "\"PageName\":\"Compare Traffic\"")]
        public async Task ExcelReport_ComputesRows(string reportName, string expected)
        {
            HttpClient client = await app.SignIn();
            string json = await AppFactory.Post(client, "/Reporting/ExcelExportReport/GenerateExcelReport",
                Report(reportName, "UserRole", "'1'", "ModuleName", "'5'", "ExemptionType", "0"));
            Assert.Contains(expected, Plain(json));
        }

        // The class-wise pages show the report viewer's PDF first (its rows, plaza heading and filter).
        [Theory]
        [InlineData("ClassWiseTRFasTagNoNFastTag")]
        [InlineData("ClassWiseTandRNonFASTagCash")]
        [InlineData("ClassWiseTLCvsAVCTrafficCount")]
        [InlineData("ClassWiseTrafficNonFASTagExempt")]
        [InlineData("ClassWiseTrafficNonFASTagOther")]
        [InlineData("ClassWiseTrafficNonFASTagViolation")]
        public async Task ClassWisePage_ShowsPdf(string reportName)
        {
            HttpClient client = await app.SignIn();
            string file = await AppFactory.Post(client, "/Reporting/ReportViewer/GenerateReport", Report(reportName));
            Assert.EndsWith(".pdf", file);
        }

        [Fact]
        public async Task ExcelReport_CCHHeartbeat_CountsFailures()
        {
            AppFactory.Sql("DELETE FROM cchheartbeat WHERE PlazaID = 11");
            AppFactory.Sql("INSERT INTO cchheartbeat (PlazaID, HeartbeatTime, Status) VALUES (11, '2020-02-10 01:00:00', 1), (11, '2020-02-10 02:00:00', 0)");
            AppFactory.Sql("INSERT IGNORE INTO mplazas (PlazaID, ProjectID, Description) VALUES (11, 1, 'Report test plaza')");
            HttpClient client = await app.SignIn();
            string json = await AppFactory.Post(client, "/Reporting/ExcelExportReport/GenerateExcelReport", Report("cchheartbeatreport"));
            Assert.Contains("\"TotalHeartbeats\":2,\"Success\":1,\"Failed\":1", Plain(json));
        }

        [Theory]
        [InlineData("CompareRevenueExcelReport", "\"CurrentRevenue\":300.00")]
        [InlineData("CompareExemptionExcelReport", "\"Exemption\":\"Ambulance\",\"CurrentCount\":1")]
        public async Task CompareReports_ComputeRows(string action, string expected)
        {
            HttpClient client = await app.SignIn();
            string json = await AppFactory.Post(client, "/Reporting/ExcelExportReport/" + action, Report("x"));
            Assert.Contains(expected, Plain(json));
        }

        [Theory]
        [InlineData(null, "error")]
        [InlineData("nosuchreport", "")]
        public async Task ExcelReport_UnknownOrMissingName(string reportName, string expected)
        {
            HttpClient client = await app.SignIn();
            string json = reportName == null
                ? await AppFactory.Post(client, "/Reporting/ExcelExportReport/GenerateExcelReport")
                : await AppFactory.Post(client, "/Reporting/ExcelExportReport/GenerateExcelReport", Report(reportName));
            Assert.Equal(expected, json);
        }

        [Fact]
        public async Task ExcelReport_WithoutSignIn_AnswersError()
        {
            string json = await AppFactory.Post(app.NewClient(), "/Reporting/ExcelExportReport/GenerateExcelReport", Report("comparetraffic"));
            Assert.Equal("error", json);
        }

        // Reports the screens run through the report viewer's Excel generator (ReportViewer/GeneratedExcel),
        // called with the parameters the screens send.
        [Theory]
        [InlineData("USP_Reporting_TrafficMOPWise", "FilerMonth", "2020-02-01", "\"Cash\":2,\"FASTag\":1")]
        [InlineData("USP_Reporting_RevenueMOPWise", "FilerMonth", "2020-2-01", "\"MonthName\":\"February 2020\",\"SingleJourney\":100.00,\"FasTag\":350.00,")]
        [InlineData("USP_Reporting_SameVehicleClassifiedReport", "PlateNo", "RX01", "\"VehicleNumbers\":\"RX01\"")]
        [InlineData("USP_Reporting_SameVehiclesExempted", "ReportType", "2", "\"VehicleNumbers\":\"RX02\",\"VehicleClass\":\"LCV\",\"MOP\":\"Cash\",\"Ambulance\":1,")]
        [InlineData("USP_Reporting_TC_Performance_Revenue", "X", "0", "\"UserID\":\"rxtc1\",\"TransactionDate\":\"10/02/2020\",\"CashRevenue\":100.00")]
        [InlineData("USP_Reporting_TC_Performance_traffic", "X", "0", "\"UserID\":\"rxtc2\",\"TransactionDate\":\"10/02/2020\",\"CashTraffic\":1,\"FASTagTraffic\":0,\"ExemptTraffic\":1")]
        [InlineData("USP_Reporting_TC_Performance_Revenue", "X", "0", "\"Table2\":[{\"FROMDATE\":\"10/02/2020\",\"TODATE\":\"11/02/2020\"")]
        [InlineData("`USP_Reporting_VRN Analysis`", "X", "0", "\"StateCodeInValid\":\"RX\",\"WrongVRN\":5}],\"Table2\":[{\"FROMDATE\":\"10/02/2020\"")]
        [InlineData("USP_Reporting_ViolationInvokeTransactionReport", "X", "0", "\"InvokebyValidators\":1,\"InvokebyAutomatic\":0,\"Total\":1,")]
        [InlineData("USP_Reporting_WIMOverloadDeniedReport", "X", "0", "\"Weight\":9000")]
        [InlineData("USP_Reporting_DoubleFeeReconcilationReport", "X", "0", "\"FirstTransaction\":911000001,")]
        [InlineData("USP_Reporting_BankingReport", "X", "0", "\"PaymentMeans\":\"Cash\",\"Transactions\":1,\"Amount\":100.00")]
        [InlineData("USP_Reporting_Exemption_Report_Excel", "ExemptionType", "'1'", "\"VehicleNumber\":\"RX02\"")]
        public void ViewerExcelReport_ComputesRows(string spName, string name, string value, string expected)
        {
            DataSet ds = HelperController.ExecuteSp(spName, Params("ProjectID", "1", "PlazaID", Plaza, "Fromdate", "2020-02-10", "ToDate", "2020-02-11",
                "PlateNo", "0", "TagID", "0", "PaidStatus", "0", "ExemptionTypeText", "All", "ReportType", "1", "ExemptionType", "0", "MonthValue", "0",
                "audituserId", "0", "Shift", "0", name, value));
            Assert.Contains(expected, Plain(JsonConvert.SerializeObject(ds)));
        }

        // Reports the screens post to CancelPayment/GenerateExcelReport (ANPR accuracy, AVC lane-wise
        // accuracy, lane-wise AVC accuracy detail through the site script's GeneratedExcel, the ETC
        // reconciliation drill-down) and the ETC reconciliation summary the page's grid reads.
        [Theory]
        [InlineData("/Reporting/CancelPayment/GenerateExcelReport", "ANPRAccuracy", "\"ANPRVehicleNumber\":\"RX0I\"", "\"TCVSANPRAccuracy\":50.00,\"AuditAccuracy\":50.00")]
        [InlineData("/Reporting/CancelPayment/GenerateExcelReport", "AvcLaneWiseAccuracy", "{\"Date\\\\Lane\":\"10/02/2020\",", "(%)\":\"50.00\"")]
        [InlineData("/Reporting/CancelPayment/GenerateExcelReport", "LaneWiseAVCAccuracyDetail", "\"Class\":\"LCV\",\"NoClass\":null,\"Car\":\"1\"", "\"Lane\":\"Lane 1\",\"LaneAccuracy\":\"67\"")]
        [InlineData("/Reporting/CancelPayment/GenerateExcelReport", "ETCReconciliation", "\"FastagTransactionNumber\":\"RXTX4\"", "\"ReasonCode\":\"DECLINED\"")]
        [InlineData("/Reporting/ReportViewer/GeneratedExcel", "ETCReconciliationGrid", "\"FTAR_A\":2,\"FTM_B\":2,", "\"Accepted_A\":200.00,\"Inprocess_B\":0.00,\"Rejected_C\":50.00")]
        public async Task CancelPaymentReports_ComputeRows(string url, string reportName, string expected, string expected2)
        {
            AppFactory.Sql("UPDATE lanetransactions SET ANPRNumber = IF(LaneTransactionNumber = 911000001, 'RX01', 'RX0I'), AuditVehicleNo = 'RX01'"
                + " WHERE LaneTransactionNumber IN (911000001, 911000002)");
            AppFactory.Sql("DELETE FROM fasttagtransactionupload WHERE LaneTransactionNumber BETWEEN 911000001 AND 911000099");
            AppFactory.Sql("INSERT INTO fasttagtransactionupload (PlazaID, LaneID, LaneTransactionNumber, Txnid, Txnts, TagID, MapperClass, TollFare, AcceptedAmount, Result) VALUES"
                + " (11, 1, 911000002, 'RXTX2', '2020-02-10 09:00:05', 'RXTAG2', '2', 200, 200, 'ACCEPTED'), (11, 1, 911000005, 'RXTX4', '2020-02-11 12:00:05', 'RXTAG4', '2', 50, 0, 'REJECTED')");
            AppFactory.Sql("DELETE FROM fastagtxnreasondetail WHERE Txnid IN ('RXTX2', 'RXTX4')");
            AppFactory.Sql("INSERT INTO fastagtxnreasondetail (Txnid, ReasonCode) VALUES ('RXTX4', 'DECLINED')");
            HttpClient client = await app.SignIn();
            string json = Plain(await AppFactory.Post(client, url, Report(reportName, "Shift", "0", "LaneID", "0", "UserID", "0", "vehicleClass", "0",
                "LaneDirection", "0", "IsRealTime", "0", "OperationType", "10", "IsTxntsDate", "0")));
            Assert.Contains(expected, json);
            Assert.Contains(expected2, json);
        }

        [Fact]
        public void ViewerExcelReport_MaintenanceAndInventory()
        {
            AppFactory.Sql("DELETE FROM lanehardwaredowntime WHERE PlazaID = 11");
            AppFactory.Sql("INSERT INTO lanehardwaredowntime (ProjectID, PlazaID, LaneID, FaultNumber, Description, DownTime, UpTime, DownReason, SpareConsumption)"
                + " VALUES (1, 11, 1, 'RXFLT1', 'AVC', '2020-02-10 10:00:00', '2020-02-10 12:00:00', 'Sensor', 2)");
            AppFactory.Sql("DELETE FROM lanemaintenance WHERE PlazaID = 11");
            AppFactory.Sql("INSERT INTO lanemaintenance (LMID, ProjectID, PlazaID, LaneID, Description, FromDateTime, ToDateTime) VALUES (911, 1, 11, 1, 'RX repaint', '2020-02-10 06:00:00', '2020-02-10 07:30:00')");
            AppFactory.Sql("DELETE FROM plazaitemscurrentstock WHERE PlazaID = 11");
            AppFactory.Sql("INSERT INTO plazaitemscurrentstock (ProjectID, PlazaID, MTTHID, OPQTY, ReceivedQTY, IssueQTY, CurrentBalance, AddedDate) VALUES (1, 11, 7, 5, 3, 2, 6, '2020-02-10')");
            AppFactory.Sql("DELETE FROM plazamaterialrecieveddtl WHERE PlazaID = 11 OR ID = 9111");
            AppFactory.Sql("INSERT INTO plazamaterialrecieveddtl (ID, ProjectID, PlazaID, MTTHID, SerialNo, IsIssue, FaultNumber, AddedDate) VALUES (9111, 1, 11, 7, 'RXSN1', 1, 'RXFLT1', '2020-02-10')");
            AppFactory.Sql("DELETE FROM applicationversion WHERE ID IN (911, 912)");
            AppFactory.Sql("INSERT INTO applicationversion (ID, NewVersion, NewVersionDate, ReasonOfChange) VALUES (911, 'RX 1.0', '2020-02-01 10:00:00', 'First'), (912, 'RX 1.1', '2020-02-10 10:00:00', 'Fixes')");
            var p = Params("ProjectID", "1", "PLAZAID", Plaza, "Fromdate", "2020-02-10", "ToDate", "2020-02-11", "LANEID", "0", "FaultNumber", "0", "typeBreakdown", "All",
                "spareconsumptiontxt", "All", "equipmentnametxt", "All", "lanedirectiontxt", "All", "faultstatus", "All", "DeployerText", "All");
            Assert.Contains("\"QTY\":2,\"ItemSource\":\"Plaza stock\"", JsonConvert.SerializeObject(HelperController.ExecuteSp("USP_Reporting_Spareconsumption_Report", p)));
            Assert.Contains("\"TotalDownTime\":\"02:00:00\"", JsonConvert.SerializeObject(HelperController.ExecuteSp("USP_Reporting_EuipDowntimeSummary_Report", p)));
            Assert.Contains("\"FaultNo\":\"RXFLT1\"", JsonConvert.SerializeObject(HelperController.ExecuteSp("USP_Reporting_FaultSummary_Report", p)));
            Assert.Contains("\"Duration\":\"01:30:00\"", JsonConvert.SerializeObject(HelperController.ExecuteSp("USP_Reporting_LaneMaintenanceReport", p)));
            Assert.Contains("\"Balance\":6", JsonConvert.SerializeObject(HelperController.ExecuteSp("USP_Reporting_EquipInventory_Report", p)));
            Assert.Contains("\"ItemserialNo\":\"RXSN1\",\"OpeningQty\":5", JsonConvert.SerializeObject(HelperController.ExecuteSp("USP_Reporting_SpareStatus_Report", p)));
            Assert.Contains("\"CurrentSoftwareversion\":\"RX 1.0\",\"AddedDate\":\"01/02/2020 10:00:00\",\"NewVersion\":\"RX 1.1\"", JsonConvert.SerializeObject(HelperController.ExecuteSp("USP_Reporting_ApplicationVersion_Report", p)));
            Assert.Contains("\"Closing\":6", JsonConvert.SerializeObject(HelperController.ExecuteSp("USP_Reporting_ItemMovement_Report", p)));
            Assert.Contains("\"FromDate\":\"10/02/2020\",\"ToDate\":\"11/02/2020\"", JsonConvert.SerializeObject(HelperController.ExecuteSp("USP_Reporting_ItemMovement_Report", p)));
        }

        [Fact]
        public async Task LogReport_LoginsOfThePeriod_AndUserLogNeedsHiddenSql()
        {
            AppFactory.Sql("DELETE FROM loginhistory WHERE HistoryId = 911001");
            AppFactory.Sql("INSERT INTO loginhistory (HistoryId, UserInfoID, UserID, ProjectID, PlazaID, LoginTime, LogoutTime) VALUES (911001, 1, 'admin', 1, 11, '2020-02-10 08:00:00', '2020-02-10 09:15:00')");
            HttpClient client = await app.SignIn();
            string logins = await AppFactory.Post(client, "/Reporting/LogReport/SearchLoginData", Report("LoginLogout", "UserID", "0"));
            Assert.Contains("\"Duration\":\"01:15:00\"", logins);
            Assert.Contains("\"FROMDATEPAR\":\"10/02/2020\",\"TODATEPAR\":\"11/02/2020\",\"USERIDPAR\":\"All\"", logins);
            // The user log query (af.pif) is hidden SQL and has no value here.
            string log = await AppFactory.Post(client, "/Reporting/LogReport/GetList", "fromDate", "2020-02-10", "toDate", "2020-02-11");
            Assert.Contains("\"status\": \"alert\"", log);
        }

        [Fact]
        public async Task FareVersionReport_ListsVersionsPerClass()
        {
            AppFactory.Sql("DELETE FROM mplazafaredetail WHERE FareID IN (SELECT FareID FROM mplazafare WHERE FareVersion = 'RXV1')");
            AppFactory.Sql("DELETE FROM mplazafare WHERE FareVersion = 'RXV1'");
            AppFactory.Sql("INSERT INTO mplazafare (ProjectID, PlazaID, FareVersion, UpdateDescription, DOA, AddedBy) VALUES (1, 1, 'RXV1', 'Yearly revision', '2020-04-01 00:00:00', 1)");
            AppFactory.Sql("INSERT INTO mplazafaredetail (ProjectID, PlazaID, FareID, SubClassID, PaymentMeansID, Amount) SELECT 1, 1, FareID, 1, 1, 85 FROM mplazafare WHERE FareVersion = 'RXV1'"
                + " UNION ALL SELECT 1, 1, FareID, 1, 2, 125 FROM mplazafare WHERE FareVersion = 'RXV1'");
            HttpClient client = await app.SignIn();
            Assert.Equal(HttpStatusCode.OK, (await client.GetAsync("/Reporting/FareVersionReport")).StatusCode);
            string json = await AppFactory.Post(client, "/Reporting/FareVersionReport/GetList");
            Assert.Contains("\"FareVersionNumber\":\"RXV1\",\"VersionGeneratedBy\":\"admin\"", json);
            Assert.Contains("\"Description\":\"Car\",\"SingleJourney\":85.00,\"ReturnJourney\":125.00", json);
            Assert.Contains("\"ActivationDateAndTime\":\"01/04/2020 00:00:00\"", json);
            DataSet export = HelperController.ExecuteSp("USP_Reporting_Fare_Version", Params("ProjectID", "1", "PlazaID", "1"));
            Assert.Contains("\"FareVersionNumber\":\"RXV1\"", JsonConvert.SerializeObject(export));
        }

        [Fact]
        public async Task AuditvsAVC_ListsAuditedMismatches_WithProfilerImage()
        {
            AppFactory.Sql("DELETE FROM lanetransactions WHERE LaneTransactionNumber = 911000050");
            AppFactory.Sql("INSERT INTO lanetransactions (LaneTransactionNumber, ProjectID, PlazaID, LaneID, ShiftID, TDateTime, AVCTransactionNumber, AVCSubClassID, AuditSubClassID, IsAudited, AuditDateTime)"
                + " VALUES (911000050, 1, 1, 3, 1, '2020-03-05 10:00:00', 77001, 1, 2, 1, '2020-03-05 11:00:00')");
            HttpClient client = await app.SignIn();
            string list = await AppFactory.Post(client, "/Reporting/AuditvsAVC/GetTransactionLists", "StartDate", "2020-03-05", "AuditClasses", "0");
            Assert.Contains("\"LaneTransactionNumber\":911000050", list);
            Assert.Contains("\"AuditClass\":\"LCV\",\"AVCclass\":\"Car\"", list);
            string other = await AppFactory.Post(client, "/Reporting/AuditvsAVC/GetTransactionLists", "StartDate", "2020-03-05", "AuditClasses", "1");
            Assert.DoesNotContain("911000050", other);
            string image = await AppFactory.Post(client, "/Reporting/AuditvsAVC/GetProfilersImage", "AVCTXNumber", "77001", "LaneName", "3", "shiftName", "1", "imgDate", "2020-03-05", "PlazaId", "1");
            Assert.Equal("\"77001.jpg\"", image);
        }

        [Fact]
        public async Task AutoAudit_ListsAutomaticAudits()
        {
            AppFactory.Sql("DELETE FROM lanetransactions WHERE LaneTransactionNumber IN (911000060, 911000061)");
            AppFactory.Sql("INSERT INTO lanetransactions (LaneTransactionNumber, ProjectID, PlazaID, LaneID, TDateTime, TCSubClassID, AuditSubClassID, IsAudited, AuditMode, AuditDateTime) VALUES"
                + " (911000060, 1, 1, 1, '2020-03-06 10:00:00', 1, 2, 1, 'A', '2020-03-06 10:30:00'),"
                + " (911000061, 1, 1, 1, '2020-03-06 10:00:00', 1, 2, 1, 'M', '2020-03-06 10:40:00')");
            HttpClient client = await app.SignIn();
            string list = await AppFactory.Post(client, "/Reporting/AutoAudit/GetAutoAuditList", "StartDate", "2020-03-06", "EndDate", "2020-03-06");
            Assert.Contains("\"LaneTransactionNO\":\"911000060\"", list);
            Assert.Contains("\"AuditMode\":\"Auto Audit\"", list);
            Assert.DoesNotContain("911000061", list);
        }

        [Fact]
        public async Task TrafficDashboard_TotalsOfThePeriod()
        {
            HttpClient client = await app.SignIn();
            string json = await AppFactory.Post(client, "/Reporting/TrafficDashBoradSTQC/GetTrafficDashboard", Report("TrafficDashboard"));
            Assert.Contains("\"TotalTraffic\":5", Plain(json));
            Assert.Contains("\"ViolationTraffic\":1", Plain(json));
        }

        [Theory]
        [InlineData("TrafficRevenue", "\"VehicleClass\":\"Car\",\"Traffic\":3")]
        [InlineData("TrafficRevenue_Nh2", "\"ExemptTraffic\":1")]
        public async Task TrafficRevenueReport_TwoResultSets(string action, string expected)
        {
            HttpClient client = await app.SignIn();
            string text = await AppFactory.Post(client, "/Reporting/TrafficRevenueReport/" + action, Report("TrafficRevenue"));
            Assert.Contains("~", text);
            Assert.Contains(expected, Plain(text));
            Assert.Contains("\"PaymentMeans\":\"FASTag\"", Plain(text.Split('~')[1]));
        }

        [Fact]
        public async Task UserStatusReport_ListsUsersOfThePlaza()
        {
            HttpClient client = await app.SignIn();
            string json = await AppFactory.Post(client, "/Reporting/UserStatusReport/GetList");
            Assert.Contains("\"UserID\":\"admin\"", json);
            Assert.Contains("\"SignedIn\":\"Yes\"", json);
        }

        [Fact]
        public async Task TransactionSearch_PdfVariantHasNoGenerator()
        {
            HttpClient client = await app.SignIn();
            HttpResponseMessage answer = await client.PostAsync("/Reporting/TransactionSearch/SearchTransaction",
                new FormUrlEncodedContent(new Dictionary<string, string> { ["reportName"] = "TransactionSearch", ["exportPdf"] = "true" }));
            Assert.Equal(HttpStatusCode.OK, answer.StatusCode);
            Assert.Equal("", await answer.Content.ReadAsStringAsync());
        }
    }
}
