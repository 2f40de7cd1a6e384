/*
 * Integration tests for the reporting screens. Each test seeds MySQL rows with marked keys, then
 * either calls a report endpoint of the web app with a signed-in client or runs a stored procedure
 * directly through HelperController.ExecuteSp. It then checks substrings of the JSON, plain text
 * or PDF that comes back. Report, Report24 and Form flatten name/value pairs into the spParam[n]
 * form the endpoints read. Params builds the same parameters for direct procedure calls, and Plain
 * compacts JSON so the expected strings can be compared. The constructor reseeds the plaza 11 rows
 * before each test, while Rows24 seeds plaza 24 only for the tests that call it.
 */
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
        /// <summary>
        /// Plaza ID sent as PLAZAID or PlazaID by Report and by the direct procedure calls. It must
        /// match the PlazaID 11 of the rows the constructor inserts, or every plaza 11 expectation
        /// finds no rows.
        /// </summary>
        private const string Plaza = "11";
        /// <summary>
        /// Shared fixture of the "App" xUnit collection. Tests use it to get signed-in clients
        /// (SignIn) and clients with no sign-in (NewClient).
        /// </summary>
        private readonly AppFactory app;

        /// <summary>
        /// xUnit builds a new instance of the class for every test, so this reseed runs before each
        /// one. Any test that edits rows 911000001-911000005, such as the ANPR update in
        /// CancelPaymentReports_ComputeRows, therefore starts from the same five rows.
        /// </summary>
        public ReportingExcelTests(AppFactory app)
        {
            this.app = app;
            // Deleting the whole marked range first lets the INSERT below use fixed keys without
            // duplicate-key errors from an earlier test or run. It also drops any extra 9110000xx
            // rows that other tests insert.
            AppFactory.Sql("DELETE FROM lanetransactions WHERE LaneTransactionNumber BETWEEN 911000001 AND 911000099");
            // Five plaza 11 rows, three on 10 Feb and two on 11 Feb, with paid amounts that total
            // 100 + 200 + 0 + 50 + 150 = 500. 911000003 carries ExemptionID 1, 911000004 is the
            // violation, and 911000005 is overloaded with WIMWeight 9000. The expected FASTag
            // revenue of 350.00 is the sum of the two PaymentMeansID 10 rows, 911000002 (200) and
            // 911000005 (150). RX01 appears twice, on 911000001 and 911000002.
            AppFactory.Sql("INSERT INTO lanetransactions (LaneTransactionNumber, ProjectID, PlazaID, LaneID, TDateTime, ModifyTime, TCSubClassID, AVCSubClassID,"
                + " PaymentMeansID, ExemptionID, IsViolation, IsOverloaded, WIMWeight, TotalPaidAmount, VehicleNumber, FastagTransactionNumber, TCUserID) VALUES"
                + " (911000001, 1, 11, 1, '2020-02-10 08:00:00', NULL, 1, 1, 1, 0, 0, 0, 0, 100, 'RX01', NULL, 'rxtc1'),"
                + " (911000002, 1, 11, 1, '2020-02-10 09:00:00', '2020-02-10 09:05:00', 2, 1, 10, 0, 0, 0, 0, 200, 'RX01', 'RXF1', 'rxtc1'),"
                + " (911000003, 1, 11, 2, '2020-02-10 10:00:00', NULL, 1, 1, 1, 1, 0, 0, 0, 0, 'RX02', NULL, 'rxtc2'),"
                + " (911000004, 1, 11, 2, '2020-02-11 11:00:00', NULL, 2, 2, 1, 0, 1, 0, 0, 50, 'RX02', NULL, 'rxtc2'),"
                + " (911000005, 1, 11, 1, '2020-02-11 12:00:00', NULL, 1, 1, 10, 0, 0, 1, 9000, 150, 'RX03', NULL, 'rxtc1')");
        }

        /// <summary>
        /// Form for plaza 11 over 10-11 Feb 2020, with the extra pairs numbered after the four
        /// fixed ones. For example, Report("x", "Shift", "0") yields reportName=x,
        /// spParam[0]=ProjectID/1 through spParam[3]=TODATE/2020-02-11, and spParam[4]=Shift/0.
        /// Unlike Params, a name repeated in extra is sent twice, as two separate spParam entries.
        /// </summary>
        private static string[] Report(string reportName, params string[] extra)
        {
            return Form(reportName, new[] { "ProjectID", "1", "PLAZAID", Plaza, "FROMDATE", "2020-02-10", "TODATE", "2020-02-11" }, extra);
        }

        // A report of plaza 24 (the rows Rows24 makes, 13-15 April 2020).
        private static string[] Report24(string reportName, params string[] extra)
        {
            return Form(reportName, new[] { "ProjectID", "1", "PLAZAID", "24", "FROMDATE", "2020-04-13", "TODATE", "2020-04-15" }, extra);
        }

        /// <summary>
        /// Turns a report name and two flat name/value lists into the alternating field-name/value
        /// array that AppFactory.Post is called with.
        /// </summary>
        private static string[] Form(string reportName, string[] values, string[] extra)
        {
            // The report name travels as its own plain field, outside the spParam list.
            var form = new List<string> { "reportName", reportName };
            // Copies the fixed values into a new list so that AddRange never changes the caller's
            // array.
            var all = new List<string>(values);
            all.AddRange(extra);
            // Steps over pairs. A trailing name without a value fails the i + 1 < Count test and
            // is dropped silently.
            for (int i = 0; i + 1 < all.Count; i += 2)
            {
                // Pair k (taken from i = 2k) becomes three fields: spParam[k].Param, .Value and
                // .DbType. DbType is always "string", so quotes inside a value such as "'1'" are
                // sent exactly as written.
                form.AddRange(new[] { "spParam[" + (i / 2) + "].Param", all[i], "spParam[" + (i / 2) + "].Value", all[i + 1], "spParam[" + (i / 2) + "].DbType", "string" });
            }
            // The result alternates field names and values, for example "reportName", "x",
            // "spParam[0].Param", "ProjectID", and so on.
            return form.ToArray();
        }

        // Transactions of plaza 24 over three days (lanes 1/2 and their directions, shifts, two
        // collectors, cash with no exemption recorded, FASTag answered in 3 s and 100 s, dynamic QR,
        // an overloaded violation), the bank's answers, sign-ins, a fault, a spare item and the plaza.
        private static void Rows24()
        {
            // Clears the marked 9240000xx range so that repeated calls from several tests can
            // insert the same keys again.
            AppFactory.Sql("DELETE FROM lanetransactions WHERE LaneTransactionNumber BETWEEN 924000001 AND 924000099");
            // Six plaza 24 rows with NULL ExemptionID. KA03DD4004 appears in shift 1 (924000001)
            // and in shift 2 (924000004), which the transaction search test tells apart by shift.
            // The FASTag rows are 924000002, modified 3 s after its transaction time (08:00:00 to
            // 08:00:03), and 924000003, modified 100 s after (15:00:00 to 15:01:40). These two
            // rows fill the "Within 5 Seconds" and "More Than 90 Seconds" SLA buckets. 924000006
            // is the overloaded violation audited in mode M by rxaud.
            AppFactory.Sql("INSERT INTO lanetransactions (LaneTransactionNumber, ProjectID, PlazaID, LaneID, LaneDirectionID, ShiftID, TDateTime, ModifyTime, TCSubClassID, AVCSubClassID,"
                + " PaymentMeansID, ExemptionID, IsViolation, IsOverloaded, WIMWeight, TotalPaidAmount, VehicleNumber, FastagTransactionNumber, TCUserID, TCUserInfoID, AuditorID, AuditMode) VALUES"
                + " (924000001, 1, 24, 1, 1, 1, '2020-04-13 07:00:00', NULL, 1, 1, 1, NULL, 0, 0, 0, 100, 'KA03DD4004', NULL, 'rxone', 9241, NULL, NULL),"
                + " (924000002, 1, 24, 2, 2, 1, '2020-04-13 08:00:00', '2020-04-13 08:00:03', 1, 1, 10, NULL, 0, 0, 0, 80, 'KA05AB1111', 'RX24F2', 'rxone', 9241, NULL, NULL),"
                + " (924000003, 1, 24, 2, 2, 2, '2020-04-14 15:00:00', '2020-04-14 15:01:40', 2, 2, 10, NULL, 0, 0, 0, 140, 'MH12CD2222', 'RX24F3', 'rxtwo', 9242, NULL, NULL),"
                + " (924000004, 1, 24, 1, 1, 2, '2020-04-14 15:30:00', NULL, 1, 1, 1, NULL, 0, 0, 0, 100, 'KA03DD4004', NULL, 'rxtwo', 9242, NULL, NULL),"
                + " (924000005, 1, 24, 2, 2, 3, '2020-04-15 23:00:00', NULL, 1, 1, 5, NULL, 0, 0, 0, 60, 'KA01EF3333', NULL, 'rxtwo', 9242, NULL, NULL),"
                + " (924000006, 1, 24, 1, 1, 1, '2020-04-15 09:00:00', NULL, 2, 1, 1, NULL, 1, 1, 9000, 50, 'KA07VI0001', NULL, 'rxone', 9241, 'rxaud', 'M')");
            // Removes only the bank answers tied to this row range, so the plaza 11 uploads of
            // other tests stay in place.
            AppFactory.Sql("DELETE FROM fasttagtransactionupload WHERE LaneTransactionNumber BETWEEN 924000001 AND 924000099");
            // One accepted answer (RX24T2, 80 accepted) and one rejected answer (RX24T3, fare 140,
            // 0 accepted). The ETC summary test expects these as Accepted 1, BlackList 1, Total 2.
            AppFactory.Sql("INSERT INTO fasttagtransactionupload (PlazaID, LaneID, LaneTransactionNumber, Txnid, Txnts, TagID, MapperClass, TollFare, AcceptedAmount, Result) VALUES"
                + " (24, 2, 924000002, 'RX24T2', '2020-04-13 08:00:03', 'RX24TAG2', 'VC4', 80, 80, 'ACCEPTED'), (24, 2, 924000003, 'RX24T3', '2020-04-14 15:01:40', 'RX24TAG3', 'VC5', 140, 0, 'REJECTED')");
            // Deletes by transaction ID, because the reason rows carry no plaza or lane
            // transaction number.
            AppFactory.Sql("DELETE FROM fastagtxnreasondetail WHERE Txnid IN ('RX24T2', 'RX24T3')");
            // Only the rejected answer gets a reason code, the one the summary counts under
            // BlackList.
            AppFactory.Sql("INSERT INTO fastagtxnreasondetail (Txnid, ReasonCode) VALUES ('RX24T3', 'BLKLISTTAG')");
            // Sign-in rows use fixed HistoryIds so that they can be removed and inserted again on
            // every call.
            AppFactory.Sql("DELETE FROM loginhistory WHERE HistoryId BETWEEN 924001 AND 924009");
            // rxtwo is signed in on lane 1 from 14:05 to 21:00 on 14 Apr, which the LoginLogout
            // filter test expects as a duration of 06:55:00. The admin row has a NULL AppType and
            // lane 0.
            AppFactory.Sql("INSERT INTO loginhistory (HistoryId, UserInfoID, UserID, ProjectID, PlazaID, LoginTime, LogoutTime, AppType, LaneID) VALUES"
                + " (924001, 9241, 'rxone', 1, 24, '2020-04-13 06:55:00', '2020-04-13 13:50:00', '2', 1), (924002, 9242, 'rxtwo', 1, 24, '2020-04-14 14:05:00', '2020-04-14 21:00:00', '2', 1),"
                + " (924003, 1, 'admin', 1, 24, '2020-04-15 10:00:00', '2020-04-15 11:00:00', NULL, 0)");
            // Wipes all plaza 24 downtime, so exactly one fault (two hours, 10:00-12:00 on 14 Apr)
            // is present.
            AppFactory.Sql("DELETE FROM lanehardwaredowntime WHERE PlazaID = 24");
            AppFactory.Sql("INSERT INTO lanehardwaredowntime (ProjectID, PlazaID, LaneID, FaultNumber, Description, DownTime, UpTime, DownReason, SpareConsumption)"
                + " VALUES (1, 24, 1, 'RX24FLT', 'AVC', '2020-04-14 10:00:00', '2020-04-14 12:00:00', 'Sensor', 1)");
            // Deleting by CurrentStockID as well frees ID 924 even if a row of another plaza holds
            // it, so the explicit-ID insert below cannot collide.
            AppFactory.Sql("DELETE FROM plazaitemscurrentstock WHERE PlazaID = 24 OR CurrentStockID = 924");
            // Stock figures chosen so that the opening 5 plus 3 received minus 2 issued equals the
            // recorded balance of 6.
            AppFactory.Sql("INSERT INTO plazaitemscurrentstock (CurrentStockID, ProjectID, PlazaID, MTTHID, OPQTY, ReceivedQTY, IssueQTY, CurrentBalance, AddedDate) VALUES (924, 1, 24, 924, 5, 3, 2, 6, '2020-04-14')");
            // INSERT IGNORE keeps an existing plaza 24 row instead of failing, so Rows24 can run
            // before many tests.
            AppFactory.Sql("INSERT IGNORE INTO mplazas (PlazaID, ProjectID, Description) VALUES (24, 1, 'Report test plaza 24')");
        }

        // Later pairs replace earlier ones of the same name (names match without case, as MySQL's do).
        private static List<HelperController.Parameter> Params(params string[] nameValues)
        {
            // For example, Params("ReportType", "1", "X", "0", "reporttype", "2") gives X=0 and
            // then reporttype=2. The replaced name drops out and its new value goes to the end of
            // the list.
            var list = new List<HelperController.Parameter>();
            // Like Form, a trailing unpaired name is ignored.
            for (int i = 0; i + 1 < nameValues.Length; i += 2)
            {
                // Removes any earlier entry whose name matches regardless of case, so "PLAZAID"
                // later in the call replaces "PlazaID".
                list.RemoveAll(x => string.Equals(x.Param, nameValues[i], System.StringComparison.OrdinalIgnoreCase));
                list.Add(new HelperController.Parameter { Param = nameValues[i], Value = nameValues[i + 1], DbType = "string" });
            }
            return list;
        }

        // Report JSON without indentation, counts (SUM gives decimals: 2.0) written as whole numbers.
        private static string Plain(string json)
        {
            // Removes whitespace after ':', ',', '[' or '{' and before ']' or '}'. For example, "{
            // \"a\": 1,\r\n \"b\": 2 }" becomes "{\"a\":1,\"b\":2}". Spaces inside string values
            // that follow a comma or colon are removed too.
            json = Regex.Replace(json, @"(?<=[:,\[{])\s+|\s+(?=[\]}])", "");
            // Drops ".0" only when it directly follows ":digits" and comes before ',', '}' or ']'.
            // So ":2.0," becomes ":2,", while ":50.00," and ":2.05" stay unchanged.
            return Regex.Replace(json, @"(?<=:\d+)\.0(?=[,}\]])", "");
        }

        [Fact]
        public async Task Screens_OpenFromTheMenu()
        {
            // Pages whose URL starts with /Reporting/ in page IDs 650-749 must all open for a
            // signed-in user. Failures are collected so that one assertion lists every broken URL
            // with its status.
            HttpClient client = await app.SignIn();
            var failed = new List<string>();
            var urls = new List<string>();
            // Reads the menu table through its own MySqlCommand on AppFactory.ConnectionString,
            // because the test needs the returned rows.
            using (var reader = new MySql.Data.MySqlClient.MySqlCommand("SELECT PageURL FROM mmodulespage WHERE PageID BETWEEN 650 AND 749 AND PageURL LIKE '/Reporting/%'",
                new MySql.Data.MySqlClient.MySqlConnection(AppFactory.ConnectionString)))
            {
                // The command is built around a new connection, which must be opened before
                // ExecuteReader.
                reader.Connection.Open();
                using (var rows = reader.ExecuteReader())
                {
                    while (rows.Read())
                    {
                        urls.Add(rows.GetString(0));
                    }
                }
                // Closes the connection explicitly, since the using block is around the command.
                reader.Connection.Close();
            }
            // Pins the number of menu pages, so a page row that goes missing fails here instead of
            // shrinking the loop unnoticed.
            Assert.Equal(55, urls.Count);
            foreach (string url in urls)
            {
                HttpResponseMessage page = await client.GetAsync(url);
                string html = await page.Content.ReadAsStringAsync();
                // A page passes only with status 200 and an element with id="heading". A 200
                // answer without that element still counts as a failure.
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
            // With no sign-in, this screen only has to avoid answering 200; any other status is
            // accepted.
            HttpResponseMessage page = await app.NewClient().GetAsync("/Reporting/ExcelExportReport/CompareTraffic");
            Assert.NotEqual(HttpStatusCode.OK, page.StatusCode);
            // These four screens must answer with a redirect status specifically. Each request
            // uses a fresh client from NewClient.
            foreach (string url in new[] { "/Reporting/AutoAudit", "/Reporting/FareVersionReport", "/Reporting/LogReport", "/Reporting/LogReport/LogInLogOutReport" })
            {
                // Each URL gets its own client from NewClient, with no SignIn call, before the
                // request.
                Assert.Equal(HttpStatusCode.Redirect, (await app.NewClient().GetAsync(url)).StatusCode);
            }
        }

        // The pages' own scripts: the values they send for their reports and the sheet they export.
        [Theory]
        [InlineData("ExemptionReport", "\" \" + fromTime;", "fromTime + \":00\"")]
        [InlineData("FaultSummaryReport", "<tr style=\"background-color:#CBC3E3;\">", "<tr style=\"background-color:#CBC3E3;\"\r")]
        [InlineData("PerformanceTraffic", "Value: $(\"#ddlClosetollPlazaList\").val(), DbType: \"int32\" });\r\n                if (IsGerParam == 1)", "Value: Plazaid,")]
        [InlineData("TCPerformance", "Value: $(\"#ddlClosetollPlazaList\").val(), DbType: \"int32\" });", "Value: Plazaid,")]
        [InlineData("TCPerformance", "Value: 1 == 2 ? $(\"#ddlClosetollPlazaList\").val() : 1, DbType", "GetParam();\n        parameter.push({ Param: \"PLAZAID\", Value: 1,")]
        public async Task PageScripts_BuildTheirReports(string screen, string expected, string faulty)
        {
            // Checks the screen's HTML, scripts included, for one string that must be present and
            // one that must be absent. For FaultSummaryReport, the absent string is the present
            // one with a carriage return in place of the closing '>'.
            HttpClient client = await app.SignIn();
            string page = await (await client.GetAsync("/Reporting/ExcelExportReport/" + screen)).Content.ReadAsStringAsync();
            // For PerformanceTraffic and TCPerformance, the PLAZAID value must come from the plaza
            // drop-down rather than from a Plazaid variable.
            Assert.Contains(expected, page);
            Assert.DoesNotContain(faulty, page);
        }

        // ExcelExportReport/GenerateExcelReport: each report computes its rows from the transactions.
        [Theory]
        [InlineData("comparetraffic", "\"CurrentTraffic\":3")]
        [InlineData("etctransactionsummary", "\"Total\":2}")]
        [InlineData("exemptionreportexcel", "\"TransactionNumber\":\"911000003\"")]
        [InlineData("avcaccuracygraphdetail", "\"Mismatched\":1")]
        [InlineData("cchplazareconsilationreport", "\"DifferenceCount\":1")]
        [InlineData("etcslareport", "{\"TimeDiff\":\"More Than 90 Seconds\",\"CN\":1,\"%\":50.00},{\"TimeDiff\":\"Not processed\"")]
        [InlineData("classwisetrfastagnonfasttag", "\"FASTagTraffic\":1,\"FASTagRevenue\":150.00")]
        [InlineData("classwisetandrnonfastagcash", "\"VehicleClass\":\"Car\",\"Traffic\":1,\"Revenue\":100.00")]
        [InlineData("classwisetrafficnonfastagexempt", "\"Exemption\":\"Ambulance\",\"Traffic\":1")]
        [InlineData("classwisetrafficnonfastagviolation", "\"VehicleClass\":\"LCV\",\"Traffic\":1,\"Amount\":50.00")]
        [InlineData("classwisetlcvsavctrafficcount", "\"VehicleClass\":\"Car\",\"TCCount\":3,\"AVCCount\":4")]
        [InlineData("exemptioncategorywisereport", "\"ExemptionCategory\":\"Ambulance\"")]
        [InlineData("tolltrafficsummary_nh2", "\"Class\":\"Car\",\"Traffic\":3")]
        [InlineData("monthlywisetrafficandrevenuereport_nh2", "\"PaymentMeans\":\"FASTag\",\"Traffic\":2,\"Revenue\":350.00")]
        [InlineData("fastagtxnsuploaddeatails", "\"Uploaded\":0,\"Pending\":1")]
        [InlineData("usergrouppermission", "\"PageName\":\"Compare Traffic\"")]
        public async Task ExcelReport_ComputesRows(string reportName, string expected)
        {
            // The same extra parameters go with every report name in the theory. UserRole and
            // ModuleName carry quotes inside their values, and the rest are bare "0".
            HttpClient client = await app.SignIn();
            // Traces on the constructor rows: tolltrafficsummary_nh2 counts TCSubClassID 1 on
            // 911000001, 911000003 and 911000005, giving 3. The AVC count of 4 adds 911000002,
            // whose AVCSubClassID is 1. The FASTag revenue of 150.00 is 911000005 alone, the only
            // PaymentMeansID 10 row with TC class 1.
            string json = await AppFactory.Post(client, "/Reporting/ExcelExportReport/GenerateExcelReport",
                Report(reportName, "UserRole", "'1'", "ModuleName", "'5'", "ExemptionType", "0", "Shift", "0", "LaneID", "0", "UserID", "0",
                "vehicleClass", "0", "fromtime", "0", "totime", "0", "IsTxntsDate", "0"));
            // The JSON is compacted first, so the expected strings carry no spaces and show counts
            // as whole numbers.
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
            // GenerateReport answers with the name of the file it wrote, and only its .pdf ending
            // is checked here.
            string file = await AppFactory.Post(client, "/Reporting/ReportViewer/GenerateReport", Report(reportName, "Shift", "0", "LaneID", "0", "UserID", "0"));
            Assert.EndsWith(".pdf", file);
        }

        [Fact]
        public async Task ExcelReport_CCHHeartbeat_CountsFailures()
        {
            // Replaces the plaza 11 heartbeats with one success (Status 1) and one failure (Status
            // 0). The report must therefore count 2 in total, 1 success and 1 failure.
            AppFactory.Sql("DELETE FROM cchheartbeat WHERE PlazaID = 11");
            AppFactory.Sql("INSERT INTO cchheartbeat (PlazaID, HeartbeatTime, Status) VALUES (11, '2020-02-10 01:00:00', 1), (11, '2020-02-10 02:00:00', 0)");
            // Makes sure a plaza 11 row exists, without failing if one is already there.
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
            // These compare actions are separate endpoints that still read the same spParam form
            // that Report builds.
            string json = await AppFactory.Post(client, "/Reporting/ExcelExportReport/" + action, Report("x"));
            Assert.Contains(expected, Plain(json));
        }

        [Theory]
        [InlineData(null, "error")]
        [InlineData("nosuchreport", "")]
        public async Task ExcelReport_UnknownOrMissingName(string reportName, string expected)
        {
            HttpClient client = await app.SignIn();
            // With no form at all the endpoint must answer exactly "error". An unknown report name
            // must get an empty body, with no error text.
            string json = reportName == null
                ? await AppFactory.Post(client, "/Reporting/ExcelExportReport/GenerateExcelReport")
                : await AppFactory.Post(client, "/Reporting/ExcelExportReport/GenerateExcelReport", Report(reportName));
            Assert.Equal(expected, json);
        }

        [Fact]
        public async Task ExcelReport_WithoutSignIn_AnswersError()
        {
            // A client without sign-in gets the body "error" rather than rows, even when the form
            // is valid.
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
        [InlineData("USP_Reporting_TC_Performance_Revenue", "X", "0", "\"TCUserID\":\"rxtc1\",\"LaneType\":\"Cash\",\"Total\":450.00")]
        [InlineData("USP_Reporting_TC_Performance_traffic", "X", "0", "\"TCUserID\":\"rxtc2\",\"LaneType\":\"Cash\",\"Total\":2.00")]
        [InlineData("USP_Reporting_TC_Performance_Revenue", "X", "0", "\"Table2\":[{\"FROMDATE\":\"10/02/2020\",\"TODATE\":\"11/02/2020\"")]
        [InlineData("`USP_Reporting_VRN Analysis`", "X", "0", "\"StateCodeInValid\":\"RX\",\"WrongVRN\":5}],\"Table2\":[{\"FROMDATE\":\"10/02/2020\"")]
        [InlineData("USP_Reporting_ViolationInvokeTransactionReport", "X", "0", "\"InvokebyValidators\":1,\"InvokebyAutomatic\":0,\"Total\":1,")]
        [InlineData("USP_Reporting_WIMOverloadDeniedReport", "X", "0", "\"WIMWeight\":9000")]
        [InlineData("USP_Reporting_DoubleFeeReconcilationReport", "X", "0", "\"FirstTransaction\":\"911000001\",")]
        [InlineData("USP_Reporting_BankingReport", "X", "0", "\"PaymentMeans\":\"Cash\",\"Transactions\":1,\"Amount\":100.00")]
        [InlineData("USP_Reporting_Exemption_Report_Excel", "ExemptionType", "'1'", "\"VehicleNumber\":\"RX02\"")]
        public void ViewerExcelReport_ComputesRows(string spName, string name, string value, string expected)
        {
            // Calls the procedure directly, with no HTTP and no sign-in. The defaults are listed
            // first, so that the test's own name/value pair replaces a default of the same name
            // through Params. For example, ReportType "2" replaces "1" and PlateNo "RX01" replaces
            // "0", while FilerMonth and X are added as new names.
            DataSet ds = HelperController.ExecuteSp(spName, Params("ProjectID", "1", "PlazaID", Plaza, "Fromdate", "2020-02-10", "ToDate", "2020-02-11",
                "PlateNo", "0", "TagID", "0", "PaidStatus", "0", "ExemptionTypeText", "All", "ReportType", "1", "ExemptionType", "0", "MonthValue", "0",
                "audituserId", "0", "Shift", "0", "ShiftTypeText", "All", "LaneID", "0", "UserID", "0", "PaymentMean", "0", "vehicleClass", "0", "LaneDirection", "0", name, value));
            // Json.NET writes a DataSet as an object keyed by table name ("Table", "Table1",
            // "Table2"). Traces: TC revenue for rxtc1 is 100 + 200 + 150 = 450.00. TC traffic for
            // rxtc2 counts 911000003 and 911000004, giving 2.00. WrongVRN is 5 because all five
            // plates start with RX, and 911000001 is first of the two RX01 rows.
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
        // The page's Excel choice: the summary as the rows of the grid.
        [InlineData("/Reporting/ReportViewer/GeneratedExcel", "ETCReconciliation", "{\"GroupName\":\"rowdata\",\"GroupStatus\":0,\"SrNo\":\"A\",\"Particulars\":\"Fastag Traffic - AVC/Reviewr (A)\",\"Traffic\":2.00}",
            "{\"GroupName\":\"rowdata\",\"GroupStatus\":0,\"SrNo\":\"C\",\"Particulars\":\"Rejected (C)\",\"Traffic\":50.00}")]
        public async Task CancelPaymentReports_ComputeRows(string url, string reportName, string expected, string expected2)
        {
            // Both FASTag-era rows get the audited plate RX01, but only 911000001 also gets RX01
            // as its ANPR plate, so the accuracies are 1 of 2, or 50.00. This change lasts only
            // for this test, since the constructor inserts the rows again.
            AppFactory.Sql("UPDATE lanetransactions SET ANPRNumber = IF(LaneTransactionNumber = 911000001, 'RX01', 'RX0I'), AuditVehicleNo = 'RX01'"
                + " WHERE LaneTransactionNumber IN (911000001, 911000002)");
            // Replaces only the bank answers of the plaza 11 range, which Rows24 leaves alone.
            AppFactory.Sql("DELETE FROM fasttagtransactionupload WHERE LaneTransactionNumber BETWEEN 911000001 AND 911000099");
            // RXTX2 accepts 200 on 911000002, and RXTX4 rejects a fare of 50 on 911000005. These
            // give the grid's Accepted_A 200.00 and Rejected_C 50.00, and FTAR_A is 2 for the two
            // FASTag rows.
            AppFactory.Sql("INSERT INTO fasttagtransactionupload (PlazaID, LaneID, LaneTransactionNumber, Txnid, Txnts, TagID, MapperClass, TollFare, AcceptedAmount, Result) VALUES"
                + " (11, 1, 911000002, 'RXTX2', '2020-02-10 09:00:05', 'RXTAG2', '2', 200, 200, 'ACCEPTED'), (11, 1, 911000005, 'RXTX4', '2020-02-11 12:00:05', 'RXTAG4', '2', 50, 0, 'REJECTED')");
            AppFactory.Sql("DELETE FROM fastagtxnreasondetail WHERE Txnid IN ('RXTX2', 'RXTX4')");
            // Only the rejected answer has a reason, which is why "DECLINED" appears in the
            // drill-down row of RXTX4.
            AppFactory.Sql("INSERT INTO fastagtxnreasondetail (Txnid, ReasonCode) VALUES ('RXTX4', 'DECLINED')");
            HttpClient client = await app.SignIn();
            // Every case receives the same extra parameters, whichever report it names.
            string json = Plain(await AppFactory.Post(client, url, Report(reportName, "Shift", "0", "LaneID", "0", "UserID", "0", "vehicleClass", "0",
                "LaneDirection", "0", "IsRealTime", "0", "OperationType", "10", "IsTxntsDate", "0")));
            Assert.Contains(expected, json);
            Assert.Contains(expected2, json);
        }

        [Fact]
        public void ViewerExcelReport_MaintenanceAndInventory()
        {
            // Each table is cleared for plaza 11 and given a single row, so the sums below cannot
            // include leftovers from earlier runs.
            AppFactory.Sql("DELETE FROM lanehardwaredowntime WHERE PlazaID = 11");
            // Down from 10:00 to 12:00 gives the expected TotalDowntimeMins of 120.
            AppFactory.Sql("INSERT INTO lanehardwaredowntime (ProjectID, PlazaID, LaneID, FaultNumber, Description, DownTime, UpTime, DownReason, SpareConsumption)"
                + " VALUES (1, 11, 1, 'RXFLT1', 'AVC', '2020-02-10 10:00:00', '2020-02-10 12:00:00', 'Sensor', 2)");
            AppFactory.Sql("DELETE FROM lanemaintenance WHERE PlazaID = 11");
            // Maintenance from 06:00 to 07:30 gives the expected Duration of 01:30:00.
            AppFactory.Sql("INSERT INTO lanemaintenance (LMID, ProjectID, PlazaID, LaneID, Description, FromDateTime, ToDateTime) VALUES (911, 1, 11, 1, 'RX repaint', '2020-02-10 06:00:00', '2020-02-10 07:30:00')");
            AppFactory.Sql("DELETE FROM plazaitemscurrentstock WHERE PlazaID = 11");
            // Opening 5 plus 3 received minus 2 issued gives the expected Balance and Closing of
            // 6.
            AppFactory.Sql("INSERT INTO plazaitemscurrentstock (ProjectID, PlazaID, MTTHID, OPQTY, ReceivedQTY, IssueQTY, CurrentBalance, AddedDate) VALUES (1, 11, 7, 5, 3, 2, 6, '2020-02-10')");
            // Deleting by ID as well frees 9111 for the explicit-ID insert below, even if another
            // plaza uses it.
            AppFactory.Sql("DELETE FROM plazamaterialrecieveddtl WHERE PlazaID = 11 OR ID = 9111");
            // Links serial RXSN1 to the fault RXFLT1 inserted above, as an issued item.
            AppFactory.Sql("INSERT INTO plazamaterialrecieveddtl (ID, ProjectID, PlazaID, MTTHID, SerialNo, IsIssue, FaultNumber, AddedDate) VALUES (9111, 1, 11, 7, 'RXSN1', 1, 'RXFLT1', '2020-02-10')");
            AppFactory.Sql("DELETE FROM applicationversion WHERE ID IN (911, 912)");
            // Version 912 is dated inside the period and 911 before it. The expected row shows RX
            // 1.0, added 01/02/2020, as the current version and RX 1.1 as the new one.
            AppFactory.Sql("INSERT INTO applicationversion (ID, NewVersion, NewVersionDate, ReasonOfChange) VALUES (911, 'RX 1.0', '2020-02-01 10:00:00', 'First'), (912, 'RX 1.1', '2020-02-10 10:00:00', 'Fixes')");
            // A single list serves all nine procedures, so it carries every filter any of them is
            // called with, including the upper-case PLAZAID and LANEID.
            var p = Params("ProjectID", "1", "PLAZAID", Plaza, "Fromdate", "2020-02-10", "ToDate", "2020-02-11", "LANEID", "0", "FaultNumber", "0", "typeBreakdown", "All",
                "spareconsumptiontxt", "All", "equipmentnametxt", "All", "lanedirectiontxt", "All", "faultstatus", "All", "DeployerText", "All");
            Assert.Contains("\"QTY\":2,\"ItemSource\":\"Plaza stock\"", JsonConvert.SerializeObject(HelperController.ExecuteSp("USP_Reporting_Spareconsumption_Report", p)));
            Assert.Contains("\"TotalDowntimeMins\":120", JsonConvert.SerializeObject(HelperController.ExecuteSp("USP_Reporting_EuipDowntimeSummary_Report", p)));
            Assert.Contains("\"FaultNo\":\"RXFLT1\"", JsonConvert.SerializeObject(HelperController.ExecuteSp("USP_Reporting_FaultSummary_Report", p)));
            Assert.Contains("\"Duration\":\"01:30:00\"", JsonConvert.SerializeObject(HelperController.ExecuteSp("USP_Reporting_LaneMaintenanceReport", p)));
            Assert.Contains("\"Balance\":6", JsonConvert.SerializeObject(HelperController.ExecuteSp("USP_Reporting_EquipInventory_Report", p)));
            Assert.Contains("\"ItemserialNo\":\"RXSN1\",\"OpeningQty\":5", JsonConvert.SerializeObject(HelperController.ExecuteSp("USP_Reporting_SpareStatus_Report", p)));
            Assert.Contains("\"CurrentSoftwareversion\":\"RX 1.0\",\"AddedDate\":\"01/02/2020 10:00:00\",\"NewVersion\":\"RX 1.1\"", JsonConvert.SerializeObject(HelperController.ExecuteSp("USP_Reporting_ApplicationVersion_Report", p)));
            Assert.Contains("\"Closing\":6", JsonConvert.SerializeObject(HelperController.ExecuteSp("USP_Reporting_ItemMovement_Report", p)));
            // Same procedure as the line above, this time checking that its heading echoes the
            // period in dd/MM/yyyy form.
            Assert.Contains("\"FromDate\":\"10/02/2020\",\"ToDate\":\"11/02/2020\"", JsonConvert.SerializeObject(HelperController.ExecuteSp("USP_Reporting_ItemMovement_Report", p)));
        }

        [Fact]
        public async Task LogReport_LoginsOfThePeriod_AndUserLogNeedsHiddenSql()
        {
            AppFactory.Sql("DELETE FROM loginhistory WHERE HistoryId = 911001");
            // A sign-in from 08:00 to 09:15 gives the expected Duration of 01:15:00.
            AppFactory.Sql("INSERT INTO loginhistory (HistoryId, UserInfoID, UserID, ProjectID, PlazaID, LoginTime, LogoutTime) VALUES (911001, 1, 'admin', 1, 11, '2020-02-10 08:00:00', '2020-02-10 09:15:00')");
            HttpClient client = await app.SignIn();
            // UserID "0" is echoed in the heading row as USERIDPAR "All", next to the dates in
            // dd/MM/yyyy form.
            string logins = await AppFactory.Post(client, "/Reporting/LogReport/SearchLoginData", Report("LoginLogout", "UserID", "0", "LaneID", "0", "Shift", "0", "AppType", "0"));
            Assert.Contains("\"Duration\":\"01:15:00\"", logins);
            Assert.Contains("\"FROMDATEPAR\":\"10/02/2020\",\"TODATEPAR\":\"11/02/2020\",\"USERIDPAR\":\"All\"", logins);
            // The user log query (af.pif) is hidden SQL and has no value here.
            string log = await AppFactory.Post(client, "/Reporting/LogReport/GetList", "fromDate", "2020-02-10", "toDate", "2020-02-11");
            // The raw answer is checked without Plain, so the space after the colon must be
            // present as written.
            Assert.Contains("\"status\": \"alert\"", log);
        }

        [Fact]
        public async Task FareVersionReport_ListsVersionsPerClass()
        {
            // Details go first, because they are found through the FareID of the RXV1 header that
            // the next delete removes.
            AppFactory.Sql("DELETE FROM mplazafaredetail WHERE FareID IN (SELECT FareID FROM mplazafare WHERE FareVersion = 'RXV1')");
            AppFactory.Sql("DELETE FROM mplazafare WHERE FareVersion = 'RXV1'");
            AppFactory.Sql("INSERT INTO mplazafare (ProjectID, PlazaID, FareVersion, UpdateDescription, DOA, AddedBy) VALUES (1, 1, 'RXV1', 'Yearly revision', '2020-04-01 00:00:00', 1)");
            // INSERT ... SELECT picks up the FareID of the header just inserted. PaymentMeansID 1
            // (85) and 2 (125) are expected as SingleJourney and ReturnJourney for class 1, Car.
            AppFactory.Sql("INSERT INTO mplazafaredetail (ProjectID, PlazaID, FareID, SubClassID, PaymentMeansID, Amount) SELECT 1, 1, FareID, 1, 1, 85 FROM mplazafare WHERE FareVersion = 'RXV1'"
                + " UNION ALL SELECT 1, 1, FareID, 1, 2, 125 FROM mplazafare WHERE FareVersion = 'RXV1'");
            HttpClient client = await app.SignIn();
            // The screen itself must open before its list is requested.
            Assert.Equal(HttpStatusCode.OK, (await client.GetAsync("/Reporting/FareVersionReport")).StatusCode);
            string json = await AppFactory.Post(client, "/Reporting/FareVersionReport/GetList");
            // AddedBy 1 must come back as the user name admin, and DOA 2020-04-01 as the
            // activation time 01/04/2020 00:00:00.
            Assert.Contains("\"FareVersionNumber\":\"RXV1\",\"VersionGeneratedBy\":\"admin\"", json);
            Assert.Contains("\"Description\":\"Car\",\"SingleJourney\":85.00,\"ReturnJourney\":125.00", json);
            Assert.Contains("\"ActivationDateAndTime\":\"01/04/2020 00:00:00\"", json);
            // The export procedure is checked on its own, with only the project and plaza.
            DataSet export = HelperController.ExecuteSp("USP_Reporting_Fare_Version", Params("ProjectID", "1", "PlazaID", "1"));
            Assert.Contains("\"FareVersionNumber\":\"RXV1\"", JsonConvert.SerializeObject(export));
        }

        [Fact]
        public async Task AuditvsAVC_ListsAuditedMismatches_WithProfilerImage()
        {
            AppFactory.Sql("DELETE FROM lanetransactions WHERE LaneTransactionNumber = 911000050");
            // Plaza 1 is the signed-in plaza that this screen reads. The audit gave class 2 (LCV)
            // where the AVC gave class 1 (Car), so the row is a mismatch.
            AppFactory.Sql("INSERT INTO lanetransactions (LaneTransactionNumber, ProjectID, PlazaID, LaneID, ShiftID, TDateTime, AVCTransactionNumber, AVCSubClassID, AuditSubClassID, IsAudited, AuditDateTime)"
                + " VALUES (911000050, 1, 1, 3, 1, '2020-03-05 10:00:00', 77001, 1, 2, 1, '2020-03-05 11:00:00')");
            HttpClient client = await app.SignIn();
            string list = await AppFactory.Post(client, "/Reporting/AuditvsAVC/GetTransactionLists", "StartDate", "2020-03-05", "AuditClasses", "0");
            Assert.Contains("\"LaneTransactionNumber\":911000050", list);
            Assert.Contains("\"AuditClass\":\"LCV\",\"AVCclass\":\"Car\"", list);
            // With AuditClasses "1" the same date must not list the row, while "0" above does.
            string other = await AppFactory.Post(client, "/Reporting/AuditvsAVC/GetTransactionLists", "StartDate", "2020-03-05", "AuditClasses", "1");
            Assert.DoesNotContain("911000050", other);
            // The image name is the AVC transaction number plus .jpg, returned as a JSON string
            // with its quotes.
            string image = await AppFactory.Post(client, "/Reporting/AuditvsAVC/GetProfilersImage", "AVCTXNumber", "77001", "LaneName", "3", "shiftName", "1", "imgDate", "2020-03-05", "PlazaId", "1");
            Assert.Equal("\"77001.jpg\"", image);
        }

        [Fact]
        public async Task AutoAudit_ListsAutomaticAudits()
        {
            AppFactory.Sql("DELETE FROM lanetransactions WHERE LaneTransactionNumber IN (911000060, 911000061)");
            // Two audited rows at the same time differ only in AuditMode: 'A' must be listed as
            // "Auto Audit", and 'M' must be left out.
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
            // All five plaza 11 rows count as traffic, and only 911000004 is a violation.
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
            // The answer is two results joined by '~'. Checking for '~' first makes a missing
            // separator fail here rather than at Split(...)[1].
            Assert.Contains("~", text);
            Assert.Contains(expected, Plain(text));
            // The second part holds the payment-means rows, including FASTag.
            Assert.Contains("\"PaymentMeans\":\"FASTag\"", Plain(text.Split('~')[1]));
        }

        [Fact]
        public async Task UserStatusReport_ListsUsersOfThePlaza()
        {
            HttpClient client = await app.SignIn();
            // The user list of the signed-in plaza must show admin, marked as signed in.
            string json = await AppFactory.Post(client, "/Reporting/UserStatusReport/GetList");
            Assert.Contains("\"UserID\":\"admin\"", json);
            Assert.Contains("\"SignedIn\":\"Yes\"", json);
        }

        // Violation invoke export: with no validator picked the page sends audituserId "All"; the
        // sheet heading reads the shift text from Table2.
        [Fact]
        public async Task ViolationInvoke_Export_AllValidators_WithShiftText()
        {
            // Plaza 24 row 924000006 is the only audited violation, made by rxaud in mode M, so it
            // counts once under validators and zero times under automatic.
            Rows24();
            HttpClient client = await app.SignIn();
            string json = Plain(await AppFactory.Post(client, "/Reporting/ReportViewer/GeneratedExcel", Report24("ViolationInvokeTransactionReport",
                "auditId", "0", "audituserId", "All", "Shift", "0", "ShiftTypeText", "All")));
            Assert.Contains("\"AuditUserId\":\"rxaud\",\"InvokebyValidators\":1,\"InvokebyAutomatic\":0,\"Total\":1,", json);
            // Table2 echoes the period as dd/MM/yyyy and the texts "All" that the page sent.
            Assert.Contains("\"Table2\":[{\"FROMDATE\":\"13/04/2020\",\"TODATE\":\"15/04/2020\",\"AuditUserId\":\"All\",\"ShiftTypeText\":\"All\"}]", json);
        }

        // Transaction search applies the page's filters (here the vehicle number and the shift).
        [Fact]
        public async Task TransactionSearch_AppliesThePagesFilters()
        {
            Rows24();
            HttpClient client = await app.SignIn();
            // Only Shift and PlateNo are set, so all other filters pass with "0", or with "1" for
            // the status flags.
            string json = await AppFactory.Post(client, "/Reporting/TransactionSearch/SearchTransaction", Report24("TransactionSearch",
                "LaneID", "0", "Shift", "'2'", "UserID", "0", "PaymentMean", "0", "TCClass", "0", "AuditClass", "0", "AVCClass", "0", "TransactionNo", "0",
                "PlateNo", "KA03DD4004", "TagNumber", "0", "PenaltyPaidStatus", "0", "OverloadStatus", "0", "SimulationStatus", "0", "VALIDATE", "1",
                "FakeViolation", "1", "IsAuditCancel", "1", "Reprocess", "1", "LaneDirection", "0", "ExemptionType", "0", "PaymentType", "0"));
            // KA03DD4004 has rows in shift 1 (924000001) and shift 2 (924000004). 924000003 is in
            // shift 2 but has another plate, so only 924000004 may remain.
            Assert.Contains("\"TransactionNumber\":\"924000004\"", json);
            Assert.DoesNotContain("924000001", json);
            Assert.DoesNotContain("924000003", json);
        }

        // TC performance traffic sheet: rows per collector and lane type, the heading and the filter.
        [Fact]
        public async Task TcPerformanceTraffic_SheetColumns()
        {
            Rows24();
            HttpClient client = await app.SignIn();
            // rxone has 924000001, 924000002 and 924000006 across the three days, giving its Total
            // of 3.00.
            string json = Plain(await AppFactory.Post(client, "/Reporting/ReportViewer/GeneratedExcel", Report24("TcPerformenceTraffic",
                "LANEID", "0", "Shift", "0", "UserID", "0", "PaymentMean", "0", "vehicleClass", "0")));
            Assert.Contains("{\"TCUserID\":\"rxone\",\"LaneType\":\"Cash\",\"Total\":3.00}", json);
            Assert.Contains("\"Table1\":[{\"ProjectName\":\"Demo Toll Project\"", json);
            // The filter row reads "All" for every filter sent as "0".
            Assert.Contains("\"Shift\":\"All\",\"Validate\":\"All\",\"vehicleClass\":\"All\"", json);
        }

        // ETC transaction summary: one row of the bank's answers the page's sheet reads.
        [Fact]
        public async Task EtcTransactionSummary_OneRowOfAnswers()
        {
            Rows24();
            HttpClient client = await app.SignIn();
            // IsTxntsDate "1" dates the answers by their Txnts (13 and 14 Apr), both inside the
            // period.
            string json = Plain(await AppFactory.Post(client, "/Reporting/ReportViewer/GeneratedExcel", Report24("ETCTransaction", "IsTxntsDate", "1")));
            Assert.Contains("{\"Accepted\":1,\"BlackList\":1,\"Cloned\":0,", json);
            Assert.Contains("\"Reprocessed\":0,\"NotUploaded\":0,\"Total\":2}", json);
        }

        // Filters the pages send: class-wise lanes, TC performance collector, payment means and class,
        // login/logout lane, shift and application (its sheet's columns), CCH lane, collector and
        // class, VRN analysis direction.
        [Theory]
        [InlineData("/Reporting/ExcelExportReport/GenerateExcelReport", "ClassWiseTRFasTagNoNFastTag", new[] { "Shift", "0", "LaneID", "'1'", "UserID", "0" },
            "{\"VehicleClass\":\"Car\",\"FASTagTraffic\":0,\"FASTagRevenue\":0.00,\"NonFASTagTraffic\":2,", "\"FASTagTraffic\":1,")]
        [InlineData("/Reporting/ReportViewer/GeneratedExcel", "TcPerformencerevenue", new[] { "LANEID", "0", "Shift", "0", "UserID", "'rxtwo'", "PaymentMean", "1", "vehicleClass", "0" },
            "{\"TCUserID\":\"rxtwo\",\"LaneType\":\"Cash\",\"Total\":100.00}", "rxone")]
        [InlineData("/Reporting/ReportViewer/GeneratedExcel", "TcPerformencetraffic", new[] { "LANEID", "0", "Shift", "0", "UserID", "0", "PaymentMean", "0", "vehicleClass", "'2'" },
            "{\"TCUserID\":\"rxone\",\"LaneType\":\"Cash\",\"Total\":1.00}", "\"vehicleClass\":\"All\"")]
        [InlineData("/Reporting/ReportViewer/GeneratedExcel", "LoginLogout", new[] { "UserID", "0", "LaneID", "'1'", "Shift", "'2'", "AppType", "'2'" },
            "{\"Date\":\"14/04/2020\",\"Time\":\"14:05:00\",\"UserID\":\"rxtwo\",\"ShiftsType\":\"B\",\"LaneID\":1,\"LoginTime\":\"14/04/2020 14:05:00\",\"LogoutTime\":\"14/04/2020 21:00:00\",\"Duration\":\"06:55:00\",\"TrafficTotal\":1}",
            "\"UserID\":\"rxone\"")]
        [InlineData("/Reporting/ExcelExportReport/GenerateExcelReport", "cchplazareconsilationreport", new[] { "LaneID", "'2'", "UserID", "'9242'", "vehicleClass", "'2'" },
            "\"PlazaCount\":1,\"PlazaAmount\":140.00", "80.00")]
        [InlineData("/Reporting/ReportViewer/GeneratedExcel", "VRNAnalysisReport", new[] { "LaneDirection", "2" }, "{\"StateCodeInValid\":\"KA\",\"WrongVRN\":2}", "\"WrongVRN\":5")]
        public async Task Reports_ApplyThePagesFilters(string url, string reportName, string[] filters, string expected, string filteredOut)
        {
            Rows24();
            HttpClient client = await app.SignIn();
            // Traces: on lane 1, Car holds only the non-FASTag rows 924000001 and 924000004, so
            // FASTag is 0. rxtwo with means 1 is only 924000004 at 100.00, and class 2 for rxone
            // is 924000006. Direction 2 has the KA plates of 924000002 and 924000005, giving 2,
            // while all five KA plates would give 5. The CCH filters leave only 924000003 at
            // 140.00.
            string json = Plain(await AppFactory.Post(client, url, Report24(reportName, filters)));
            Assert.Contains(expected, json);
            // Each case also names a value that its filter must remove, so a filter the report
            // ignores fails here.
            Assert.DoesNotContain(filteredOut, json);
        }

        // ETC SLA in seconds: the page's buckets, the "Within 90 Seconds" summary and its time range.
        [Fact]
        public async Task EtcSla_SecondBuckets_AndTimeRange()
        {
            Rows24();
            HttpClient client = await app.SignIn();
            // With the whole range, 924000002 (3 s) and 924000003 (100 s) land in separate buckets
            // at 50.00% each. Table2 counts only the 3 s answer as within 90 seconds.
            string all = Plain(await AppFactory.Post(client, "/Reporting/ExcelExportReport/GenerateExcelReport", Report24("etcslareport", "fromtime", "0", "totime", "1")));
            Assert.Contains("[{\"TimeDiff\":\"Within 5 Seconds\",\"CN\":1,\"%\":50.00},{\"TimeDiff\":\"More Than 90 Seconds\",\"CN\":1,\"%\":50.00}]", all);
            Assert.Contains("\"Table2\":[{\"TimeDiff\":\"Within 90 Seconds\",\"CN\":1,\"%\":50.00}", all);
            // Limiting the range to "6" leaves only the 100 s answer, now 100.00% of the rows.
            string beyond = Plain(await AppFactory.Post(client, "/Reporting/ExcelExportReport/GenerateExcelReport", Report24("etcslareport", "fromtime", "6", "totime", "6")));
            Assert.Contains("\"Table\":[{\"TimeDiff\":\"More Than 90 Seconds\",\"CN\":1,\"%\":100.00}]", beyond);
        }

        // The PDF (View/PDF) choices of the Excel report pages that offer one.
        [Theory]
        [InlineData("WIMOverloadDeniedReport", new string[0], "9000")]
        [InlineData("TcPerformencetraffic", new[] { "LANEID", "0", "Shift", "0", "UserID", "0", "PaymentMean", "0", "vehicleClass", "0" }, "rxone")]
        [InlineData("FaultSummaryReport", new[] { "LaneID", "0", "typeBreakdown", "All", "spareconsumptiontxt", "All", "equipmentnametxt", "All", "lanedirectiontxt", "All",
            "faultstatus", "All", "DeployerText", "All", "FaultNumber", "0" }, "Sensor")]
        [InlineData("EuipDowntimeSummaryReport", new string[0], "Sensor")]
        [InlineData("SpareStatusReport", new string[0], "Item 924")]
        [InlineData("ViolationInvokeTransactionReport", new[] { "audituserId", "All", "Shift", "0", "ShiftTypeText", "All" }, "rxaud")]
        [InlineData("UserGroupPermission", new[] { "UserRole", "'1'", "ModuleName", "'5'" }, "Administrator")]
        [InlineData("LoginLogout", new[] { "UserID", "0", "LaneID", "0", "Shift", "0", "AppType", "0" }, "rxone")]
        public async Task ExcelReportPage_PrintsPdf(string reportName, string[] filters, string expected)
        {
            Rows24();
            HttpClient client = await app.SignIn();
            // Each case names a value from the Rows24 data (a user, weight or reason) that must
            // appear in the PDF text.
            Assert.Contains(expected, PdfText(await AppFactory.Post(client, "/Reporting/ReportViewer/GenerateReport", Report24(reportName, filters))));
        }

        // The text of the PDF the report viewer wrote (file name ending in .pdf).
        private static string PdfText(string file)
        {
            // The file is read from the report folder under the working directory, so the tests
            // must run with wwwroot beside them.
            Assert.EndsWith(".pdf", file);
            var reader = new iTextSharp.text.pdf.PdfReader(System.IO.File.ReadAllBytes(System.IO.Path.Combine(System.Environment.CurrentDirectory, "wwwroot", "report-viewer", "web", "report", file)));
            var text = new System.Text.StringBuilder();
            // iText numbers pages from 1, so the loop runs from 1 to NumberOfPages inclusive.
            for (int page = 1; page <= reader.NumberOfPages; page++)
            {
                // Latin1 maps each content byte to one character, so only text written literally
                // into a page's content stream can match.
                text.Append(System.Text.Encoding.Latin1.GetString(reader.GetPageContent(page)));
            }
            return text.ToString();
        }

        // The PDF choice of the same vehicle classified, same vehicles exempted (ReportType 1) and cash vs
        // exemption (ReportType 2) pages: rows, plaza heading and the filter their layouts read.
        [Theory]
        [InlineData("SameVehicleClassifiedReport", "1", "RX01")]
        [InlineData("SameVehiclesExemptedReport", "1", "Same Vehicles Exempted Report")]
        [InlineData("CashvsExemptionReport", "2", "RX02")]
        public async Task SameVehiclePages_PrintPdf(string reportName, string reportType, string expected)
        {
            HttpClient client = await app.SignIn();
            // ReportType selects the layout: "1" for same vehicle classified or exempted, and "2"
            // for cash vs exemption, which must print RX02.
            string file = await AppFactory.Post(client, "/Reporting/ReportViewer/GenerateReport", Report(reportName, "PlateNo", "0", "TagID", "0", "PaidStatus", "0",
                "ExemptionTypeText", "All", "ExemptionType", "0", "ReportType", reportType));
            string text = PdfText(file);
            Assert.Contains(expected, text);
            // Every layout must also print the plaza heading.
            Assert.Contains("Demo Toll Plaza", text);
        }

        // The class pickers (TC performance, CCH reconciliation, transaction search) list every class.
        [Theory]
        [InlineData("/Admin/Default/GetColumnData", new[] { "pageName", "auditsubclass", "param", "0", "isFilter", "false", "multiParam", "" }, "Multi Axle Vehicle")]
        [InlineData("/Admin/Default/GetColumnData", new[] { "pageName", "classes", "param", "0", "isFilter", "false", "multiParam", "" }, "MAV")]
        [InlineData("/GetComboItems", new[] { "idCoumnName", "mcs.SubClassID", "valueColumnName", "mcs.ShortDescription", "tableName", "MClassesSub mcs inner join MClasses mc on mcs.ClassID=mc.ClassID",
            "filterOptions", "order:mc.Active=1 and mcs.isApproved=1 Order By SubClassOrder", "isDistinct", "false" }, "MAV")]
        public async Task ClassPickers_ListEveryClass(string url, string[] form, string expected)
        {
            HttpClient client = await app.SignIn();
            // The picker data must include the multi-axle class, by its long or short name
            // depending on the source.
            Assert.Contains(expected, await AppFactory.Post(client, url, form));
        }

        // A fault still open counts its down time up to the end of the period, not to now.
        [Fact]
        public async Task EquipmentDowntime_OpenFault_EndsAtThePeriodsEnd()
        {
            AppFactory.Sql("DELETE FROM lanehardwaredowntime WHERE FaultNumber = 'RXOPEN'");
            // A fault opened at 10:00 on 10 Feb with no UpTime runs to the end of 11 Feb: 38
            // hours, or 2280 minutes. That is 38 / 48 = 79.17% of the two-day period.
            AppFactory.Sql("INSERT INTO lanehardwaredowntime (ProjectID, PlazaID, LaneID, FaultNumber, Description, DownTime, UpTime, DownReason) VALUES (1, 11, 2, 'RXOPEN', 'AVC', '2020-02-10 10:00:00', NULL, 'Open')");
            try
            {
                HttpClient client = await app.SignIn();
                string json = Plain(await AppFactory.Post(client, "/Reporting/ReportViewer/GeneratedExcel", Report("EuipDowntimeSummaryReport")));
                Assert.Contains("\"TotalDowntimeMins\":2280,\"SLADownTime\":\"\",\"TotalDowntime\":79.17", json);
            }
            finally
            {
                AppFactory.Sql("DELETE FROM lanehardwaredowntime WHERE FaultNumber = 'RXOPEN'");
            }
        }

        // Cash, other means, revenue MOP single journey and NH-2 paid traffic count transactions
        // whose exemption is NULL (the column's default) as not exempted.
        [Theory]
        [InlineData("/Reporting/ExcelExportReport/GenerateExcelReport", "ClassWiseTandRNonFASTagCash", "{\"VehicleClass\":\"Car\",\"Traffic\":2,\"Revenue\":200.00}")]
        [InlineData("/Reporting/ExcelExportReport/GenerateExcelReport", "ClassWiseTrafficNonFASTagOther", "\"PaymentMeans\":\"Dynamic QR\",\"Traffic\":1,\"Revenue\":60.00")]
        [InlineData("/Reporting/ReportViewer/GeneratedExcel", "RevenueMOPWise", "\"MonthName\":\"April 2020\",\"SingleJourney\":200.00,")]
        [InlineData("/Reporting/TrafficRevenueReport/TrafficRevenue_Nh2", "TrafficRevenue", "{\"VehicleClass\":\"Car\",\"PaidTraffic\":4,")]
        public async Task Reports_CountNullExemptionAsNotExempted(string url, string reportName, string expected)
        {
            Rows24();
            HttpClient client = await app.SignIn();
            // Traces: Cash Car counts 924000001 and 924000004 at 100 each, giving 2 and 200.00.
            // Dynamic QR is 924000005 at 60.00, and NH-2 paid Car traffic counts the four TC class
            // 1 rows.
            string json = Plain(await AppFactory.Post(client, url, Report24(reportName, "Shift", "0", "LaneID", "0", "UserID", "0", "FilerMonth", "2020-04-01", "MonthValue", "1")));
            Assert.Contains(expected, json);
        }

        [Fact]
        public async Task TransactionSearch_PdfVariantHasNoGenerator()
        {
            HttpClient client = await app.SignIn();
            // Posts directly rather than through AppFactory.Post so the status code can be
            // checked. Only reportName and exportPdf are sent, with no spParam.
            HttpResponseMessage answer = await client.PostAsync("/Reporting/TransactionSearch/SearchTransaction",
                new FormUrlEncodedContent(new Dictionary<string, string> { ["reportName"] = "TransactionSearch", ["exportPdf"] = "true" }));
            Assert.Equal(HttpStatusCode.OK, answer.StatusCode);
            // A 200 with an empty body is the expected answer for the PDF variant of this search.
            Assert.Equal("", await answer.Content.ReadAsStringAsync());
        }
    }
}
