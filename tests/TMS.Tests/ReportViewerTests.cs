/*
 * Integration tests that drive the reporting screens of the web program over HTTP and check what
 * their searches, Excel exports and PDF downloads return for known rows. The first test
 * constructed seeds lane transactions, a weighbridge record, a shift and several log tables under
 * keys these tests own. It deletes those keys first, so a rerun against the same database starts
 * from the same rows. Every report request goes through PostReport, which shapes the parameters as
 * the screens' jQuery form posts do. Answers are read as JSON text or, for PDFs, through PdfText
 * on the file written under wwwroot. Tests that need other data insert and clear their own rows,
 * and the two that change general parameter 61 restore it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace TMS.Tests
{
    /// <summary>
    /// Report viewer screens, their searches (GeneratedExcel), their PDFs (GenerateReport through
    /// Pdf.GeneratePdf) and the cancel payment screen, on lane transactions of 10 May 2031 that
    /// only these tests write.
    /// </summary>
    [Collection("App")]
    public class ReportViewerTests
    {
        /// <summary>
        /// The operating day of the seeded transactions. Range() uses it for both ends of the range
        /// when no dates are passed.
        /// </summary>
        private const string Day = "2031-05-10";
        /// <summary>
        /// The day of the seeded shift 2 and its one transaction, used by the shortage/excess,
        /// online/offline and shift-end cases.
        /// </summary>
        private const string ShiftDay = "2031-05-11";
        /// <summary>
        /// The day of the two rows that Report_keeps_only_the_rows_of_the_picked_filter inserts. It
        /// is kept apart from Day so the seeded rows stay out of those filter checks.
        /// </summary>
        private const string FilterDay = "2031-06-20";
        /// <summary>
        /// Static so it outlives the per-test instances xUnit creates; once Seed has run it stays
        /// true for the rest of the process.
        /// </summary>
        private static bool seeded;
        private readonly AppFactory app;

        /// <summary>
        /// xUnit builds a new instance for every test, so this constructor runs before each one,
        /// and the seeded flag limits Seed to the first. The class joins the "App" collection,
        /// whose tests xUnit runs one after another; the AppFactory fixture comes from that
        /// collection.
        /// </summary>
        public ReportViewerTests(AppFactory app)
        {
            this.app = app;
            if (!seeded)
            {
                Seed();
                seeded = true;
            }
        }

        private static void Seed()
        {
            // Each delete removes rows keyed or marked with values this method inserts, so the
            // inserts that follow do not collide with rows from an earlier run. This range also
            // covers transaction 881000011, which is inserted further down.
            AppFactory.Sql("DELETE FROM lanetransactions WHERE LaneTransactionNumber BETWEEN 881000001 AND 881000099");
            AppFactory.Sql("DELETE FROM laneswbtransaction WHERE LaneTransactionNumber BETWEEN 881000001 AND 881000099");
            // Shared column list. The value tuples below must keep this order: for example, the
            // 19th value is IsCancelled, the 20th CancelReason and the 21st IsEjected.
            string cols = "INSERT INTO lanetransactions (LaneTransactionNumber, ProjectID, PlazaID, LaneID, ShiftID, TDateTime, TCSubClassID, AVCClassID, PaymentMeansID, "
                + "VehicleNumber, ANPRNumber, TotalPaidAmount, AVCTransactionNumber, NoOfAxle, WIMWeight, WimAmount, PenaltyAmount, ExemptionID, IsCancelled, CancelReason, "
                + "IsEjected, HHMClassID, FastagTransactionNumber, BankAcceptedAmount, CardID, HTransactionNumber, WIMLoopDateTime, CompleteDateTime, TCUserInfoID) VALUES ";
            // Seven rows on Day, each shaped for certain reports. 001 is a plain paid car. 002 is
            // a truck with WIM weight, WIM amount, a penalty, a FASTag number, a bank-accepted
            // amount and an ANPR number that differs from its VRN. 003 is exempted with
            // ExemptionID 7, 004 has a tag and no amount, 006 is cancelled with a reason and 007
            // is ejected. The TotalPaidAmount values sum to 111 + 222 + 333 + 44 = 710, the total
            // the revenue cases expect.
            AppFactory.Sql(cols
                + "(881000001, 1, 1, 1, 1, '2031-05-10 08:15:00', 1, 1, 1, 'RV10CAR001', 'RV10CAR001', 111, 7710001, 2, 0, 0, 0, 0, 0, NULL, 0, 1, NULL, NULL, NULL, 'H881000001', NULL, NULL, 1),"
                + "(881000002, 1, 1, 2, 1, '2031-05-10 09:20:00', 4, 5, 10, 'RV10TRK002', 'RV10TRX002', 222, 7710002, 3, 30000, 50, 75, 0, 0, NULL, 0, 4, 'F881000002', 200, 'TAG881002', 'H881000002', '2031-05-10 09:19:50', '2031-05-10 09:20:05', 1),"
                + "(881000003, 1, 1, 1, 1, '2031-05-10 10:05:00', 1, 1, 3, 'RV10EXM003', NULL, 0, NULL, 2, 0, 0, 0, 7, 0, NULL, 0, 0, NULL, NULL, NULL, 'H881000003', NULL, NULL, 1),"
                + "(881000004, 1, 1, 1, 1, '2031-05-10 11:00:00', 2, 2, 4, 'RV10APS004', NULL, 0, NULL, 2, 0, 0, 0, 0, 0, NULL, 0, 0, 'F881000004', NULL, 'TAG881004', 'H881000004', NULL, NULL, 1),"
                + "(881000005, 1, 1, 2, 1, '2031-05-10 12:00:00', 3, 3, 5, 'RV10DQR005', NULL, 333, NULL, 2, 0, 0, 0, 0, 0, NULL, 0, 0, NULL, NULL, NULL, 'H881000005', NULL, NULL, 1),"
                + "(881000006, 1, 1, 1, 1, '2031-05-10 13:00:00', 1, 1, 1, 'RV10CNL006', NULL, 44, NULL, 2, 0, 0, 0, 0, 1, 'Wrong class', 0, 0, NULL, NULL, NULL, 'H881000006', NULL, NULL, 1),"
                + "(881000007, 1, 1, 2, 1, '2031-05-10 14:00:00', 4, 4, 10, 'RV10EJT007', NULL, 0, NULL, 3, 0, 0, 0, 0, 0, NULL, 1, 0, NULL, NULL, 'TAG881007', 'H881000007', NULL, NULL, 1)");
            // The weighbridge record for transaction 002. Its weight of 29000 stands against the
            // 30000 WIM weight, and it carries 555 paid and 600 as SWBAmount; the SWB and daybook
            // cases look for these values.
            AppFactory.Sql("INSERT INTO laneswbtransaction (LaneID, LaneTransactionNumber, TDateTime, SWBWeight, SWBClassID, SWBPaidAmount, SWBRefundAmount, SWBUserInfoID, AuditorSubClassID, SWBAmount, AuditDateTime) "
                + "VALUES (2, 881000002, '2031-05-10 09:40:00', 29000, 4, 555, 0, 1, 5, 600, '2031-05-11 10:00:00')");
            // Clears shifts starting from Day up to the start of the day after ShiftDay, so the
            // single shift inserted next is the one the shift reports find there.
            AppFactory.Sql("DELETE FROM laneoperatorshift WHERE ShiftStartDateTime BETWEEN '2031-05-10' AND '2031-05-12'");
            // Shift 2 on ShiftDay runs from 14:00 to 22:00, which is 480 minutes, the Duration the
            // online/offline case expects. It declares 600; against the 625 collected below, that
            // gives the -25 the shortage summary cases expect.
            AppFactory.Sql("INSERT INTO laneoperatorshift (PlazaID, LaneID, ShiftID, TCUserInfoID, ShiftStartDateTime, ShiftEndDateTime, DeclaredAmount, AuditAmount) "
                + "VALUES (1, 1, 2, 1, '2031-05-11 14:00:00', '2031-05-11 22:00:00', 600, 650)");
            // The one transaction of that shift, inserted with only the columns these reports
            // need. The shift-end PDF case looks for its 625.
            AppFactory.Sql("INSERT INTO lanetransactions (LaneTransactionNumber, ProjectID, PlazaID, LaneID, ShiftID, TDateTime, TCSubClassID, PaymentMeansID, VehicleNumber, TotalPaidAmount, TCUserInfoID) "
                + "VALUES (881000011, 1, 1, 1, 2, '2031-05-11 15:00:00', 1, 1, 'RV11CAR011', 625, 1)");
            // Each log table gets a delete and an insert keyed by the same marker value (table
            // name, user, tag, hardware name, changer or history id), so the insert never meets
            // its own earlier row.
            AppFactory.Sql("DELETE FROM dtslhistory WHERE TableName = 'rv_lanetransactions'");
            AppFactory.Sql("INSERT INTO dtslhistory (LaneNo, TableName, RecordCount, SyncDateTime, Status) VALUES (1, 'rv_lanetransactions', 42, '2031-05-10 23:00:00', 'Done')");
            AppFactory.Sql("DELETE FROM suspicious_details WHERE setuser = 'rvsuspect'");
            AppFactory.Sql("INSERT INTO suspicious_details (loginuser, setuser, description, SentTime, mobile_number) VALUES ('admin', 'rvsuspect', 'Repeated cancel', '2031-05-10 16:00:00', '9000000001')");
            AppFactory.Sql("DELETE FROM lanerfidreads WHERE TagID = 'RVTAG0001'");
            // Two reads of one tag. The RSSI case expects the sum of their ReadCount values, 12 +
            // 30 = 42.
            AppFactory.Sql("INSERT INTO lanerfidreads (LaneID, TagID, RSSI, ReadCount, ReadDateTime) VALUES (1, 'RVTAG0001', -52, 12, '2031-05-10 08:15:00'), (1, 'RVTAG0001', -40, 30, '2031-05-10 09:15:00')");
            AppFactory.Sql("DELETE FROM lanehardwaredowntime WHERE HardwareName = 'RV barrier'");
            AppFactory.Sql("INSERT INTO lanehardwaredowntime (LaneID, HardwareName, DownTime, DownReason) VALUES (1, 'RV barrier', '2031-05-10 07:00:00', 'Arm broken')");
            AppFactory.Sql("DELETE FROM mdatachangehistory WHERE ChangeBy = 'rvchanger'");
            AppFactory.Sql("INSERT INTO mdatachangehistory (ProjectID, PlazaID, ModuleID, PageID, ChangeDescription, ChangeDate, ChangeBy, SystemIp) VALUES (1, 1, 5, 550, 'RV fare changed', '2031-05-10 06:00:00', 'rvchanger', '127.0.0.1')");
            AppFactory.Sql("DELETE FROM loginhistory WHERE HistoryId = 881000001");
            AppFactory.Sql("INSERT INTO loginhistory (HistoryId, UserInfoID, UserID, LoginTime) VALUES (881000001, 1, 'admin', '2031-05-10 05:59:00')");
        }

        /// <summary>The form body jQuery posts for reportName and a spParam list.</summary>
        private static async Task<string> PostReport(HttpClient client, string url, string reportName, string extraName, string extraValue, params string[] nameValues)
        {
            // The list alternates field names and values, starting with reportName, in the flat
            // form AppFactory.Post takes.
            var form = new List<string> { "reportName", reportName };
            // nameValues holds name/value pairs. The i + 1 bound drops a trailing name that has no
            // value. Range() gives ten items, which makes five pairs.
            for (int i = 0; i + 1 < nameValues.Length; i += 2)
            {
                // The pair index: items 0 and 1 become spParam[0], items 2 and 3 become
                // spParam[1]. Every parameter, dates and numbers included, is sent with DbType
                // "string".
                int n = i / 2;
                form.AddRange(new[] { $"spParam[{n}][Param]", nameValues[i], $"spParam[{n}][Value]", nameValues[i + 1], $"spParam[{n}][DbType]", "string" });
            }
            // A null extraName sends no extra field, and extraValue is then ignored. The PDF
            // actions pass "Report" here with the heading as its value.
            if (extraName != null)
            {
                form.AddRange(new[] { extraName, extraValue });
            }
            // The tests read the answer as JSON text for searches and as a file name or path for
            // the PDF and zip actions.
            return await AppFactory.Post(client, url, form.ToArray());
        }

        /// <summary>
        /// Builds name/value pairs for project 1, plaza 1, a date range and LaneID "0". Callers
        /// pass the date parameter names each report reads (FROMDATE, Fromdate, FromDate). With no
        /// arguments it gives a one-day range on Day.
        /// </summary>
        private static string[] Range(string from = Day, string to = Day, string fromName = "FROMDATE", string toName = "TODATE")
        {
            return new[] { "ProjectID", "1", "PlazaID", "1", fromName, from, toName, to, "LaneID", "0" };
        }

        private static string[] Iavc()
        {
            // The IAVC reports read Fromdate/ToDate and also a vehicleClassText, set here to
            // "All".
            return Range(fromName: "Fromdate", toName: "ToDate").Concat(new[] { "vehicleClassText", "All" }).ToArray();
        }

        /// <summary>The text of every page of a PDF the program wrote under wwwroot/report-viewer/web/report.</summary>
        private static string PdfText(string fileName)
        {
            // The file is looked up under the test process's current directory, which is where
            // these tests expect the program to write its PDFs.
            string path = Path.Combine(Environment.CurrentDirectory, "wwwroot", "report-viewer", "web", "report", fileName);
            // The file is read into a byte array first, so the reader works from memory rather
            // than from the file.
            var reader = new iTextSharp.text.pdf.PdfReader(File.ReadAllBytes(path));
            var text = new StringBuilder();
            // iTextSharp numbers pages from 1, so the loop runs from 1 through NumberOfPages.
            for (int page = 1; page <= reader.NumberOfPages; page++)
            {
                // GetPageContent gives the raw content stream, not extracted text. Latin-1 maps
                // each byte to one char, so text drawn from PDF string literals appears inside
                // parentheses, as in "(Annual Pass Report)". Text that is split across operators
                // or hex-encoded would not match a plain search.
                text.Append(Encoding.Latin1.GetString(reader.GetPageContent(page)));
            }
            return text.ToString();
        }

        /// <summary>
        /// Each screen name becomes a one-element argument array for the MemberData theory below.
        /// </summary>
        public static IEnumerable<object[]> Screens() => new[]
        {
            "IAVCTransaction", "Transaction", "TransactionVRN", "SWBTransaction", "Wimoverloaddetail", "Daybook", "ScheduleMReport", "FastagPenaltyReport",
            "ConsolidatedRevenue", "WimWeeklyTrafficCensus", "TollTrafficSummary", "ScheduleNTrafficReport", "MonthlyTrafficRevenue", "AvcAccuracy",
            "MonthlyFeeStatement", "MISReport", "SwbSummary", "WimPercentageWise", "ClasswiseTraffic", "ShortageExcess", "Hourlytraffic", "WimTraffic",
            "ExemptionReport", "ShortageExcessSummary", "DayEndDetails", "ShiftEndDetails", "RFIDvsHHMAccuracy", "DTSLHistory", "WimAxleDetail",
            "VehicleMovementReport", "MasterTransactionDetails", "TrxnReconciliationAndSettlements", "WimOverloadDetails", "EjectionTraffic",
            "ANPRAndTCVrnAccuracy", "WIMVsSWBAccuracy", "ExemptionImageWise", "WIMVehicleProcessTime", "TMSChangeReport", "LoginUsingRoaster",
            "OnlineOffline", "HardwareIncidentStatus", "SuspiciousDetails", "AnnualPass", "FastagBankAmountComparison", "DQRPaymentReport",
            "RSSIReport", "TollPlazaPerformance", "Index"
        }.Select(name => new object[] { name });

        /// <summary>
        /// Opens each screen as the signed-in user. The status check alone would accept any page
        /// returned with 200, so the markup must also contain the id="heading" element.
        /// </summary>
        [Theory]
        [MemberData(nameof(Screens))]
        public async Task Screen_opens_for_the_administrator(string screen)
        {
            HttpClient client = await app.SignIn();
            HttpResponseMessage response = await client.GetAsync("/Reporting/ReportViewer/" + screen);
            string html = await response.Content.ReadAsStringAsync();
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Contains("id=\"heading\"", html);
        }

        /// <summary>The DTSL history screen asks for its report whatever the project type (only type 1 adds the plaza).</summary>
        [Fact]
        public async Task Dtsl_history_screen_requests_its_report_for_every_project_type()
        {
            HttpClient client = await app.SignIn();
            string page = await (await client.GetAsync("/Reporting/ReportViewer/DTSLHistory")).Content.ReadAsStringAsync();
            // The expected text includes "\r\n" and exact indentation, so the rendered view's line
            // endings and spacing must match. It checks that the GenerateReport call comes right
            // after the closing brace of the block that adds the last parameter.
            Assert.Contains("DbType: \"string\" });\r\n        }\r\n        GenerateReport('DTSLHistory', parameter", page);
        }

        /// <summary>The screens' own scripts: the values they send for their reports.</summary>
        [Theory]
        [InlineData("SWBTransaction", "var PlazaList = 0;\n    function swbtransaction()", "var PlazaList = 0;\n        }")]
        [InlineData("IAVCTransaction", "var parameter = [];\n    var PlazaList = 0;", "var PlazaList = 0;\n        }")]
        [InlineData("IAVCTransaction", "//GenerateReport('IavctransactionCT', parameter);", " GenerateReport('IavctransactionCT'")]
        [InlineData("Wimoverloaddetail", "var parameter = [];\n    var PlazaList = 0;", "var PlazaList = 0;\n        }")]
        public async Task PageScripts_BuildTheirReports(string screen, string expected, string faulty)
        {
            HttpClient client = await app.SignIn();
            string page = await (await client.GetAsync("/Reporting/ReportViewer/" + screen)).Content.ReadAsStringAsync();
            // expected must appear and the third argument must not; both are literal substrings of
            // the rendered page, including their "\n" line endings.
            Assert.Contains(expected, page);
            Assert.DoesNotContain(faulty, page);
        }

        [Fact]
        public async Task Cancel_payment_screen_opens_and_lists_cancelled_payments()
        {
            HttpClient client = await app.SignIn();
            // The cancel payment screen itself must answer 200 before its search is tried.
            HttpResponseMessage response = await client.GetAsync("/Reporting/CancelPayment");
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            // Searches the seeded Day with the cancel payment report. Row 006 is the one seeded
            // Day row with IsCancelled set to 1, so its VRN and reason must appear and row 001's
            // VRN must not.
            string json = await PostReport(client, "/Reporting/ReportViewer/GeneratedExcel", "CancelPayment", null, null, Range());
            Assert.Contains("RV10CNL006", json);
            Assert.Contains("Wrong class", json);
            Assert.DoesNotContain("RV10CAR001", json);
        }

        /// <summary>
        /// Worked values from the seed: FastagAmount 222 is row 002, the paid row with
        /// PaymentMeansID 10. TRUCKRevenue 50 is row 002's WimAmount. The bank comparison's
        /// Difference 22 is 222 paid minus 200 accepted. VehicleProcessTime 15 is the seconds from
        /// WIMLoopDateTime 09:19:50 to CompleteDateTime 09:20:05. SWBWeight 29000 and TotalAmount
        /// 555 come from the weighbridge record.
        /// </summary>
        public static IEnumerable<object[]> ExcelReports() => new[]
        {
            new object[] { "swbtransaction", Range(fromName: "Fromdate", toName: "ToDate"), "555.00" },
            new object[] { "daybook", Range(fromName: "Fromdate", toName: "ToDate"), "\"TotalAmount\": 555.00" },
            new object[] { "consolidatedrevenue", Range(), "\"FastagAmount\": 222.00" },
            new object[] { "tolltrafficsummary", Range(), "\"TotalRevenue\": 710.00" },
            new object[] { "avcaccuracy", Range(), "\"AccuracyPercent\": 50.00" },
            new object[] { "monthlyfeestatement", Range(), "\"Fee\": 333.00" },
            new object[] { "misreport", new[] { "ProjectID", "1", "Operationday", Day }, "\"Revenue\": 333.00" },
            new object[] { "wimpercentagewisereport", Range(), "\"WIMDISC\": \"10% to 20%\"" },
            new object[] { "wimpercentagewisereport", Range(), "\"FASTAGAmount\": 222.00" },
            new object[] { "wimpercentagewisereport", Range(), "\"VALIDATEPAR\": \"All\"" },
            new object[] { "hourlytraffic", Range(fromName: "Fromdate", toName: "ToDate"), "\"Hour\": \"09\"" },
            new object[] { "shortageexcess", Range(ShiftDay, ShiftDay), "\"Declareexcess\": 0.00" },
            new object[] { "wimtraffic", Range(), "\"TRUCKRevenue\": 50.00" },
            new object[] { "exemptionreport", Range(), "Exemption 7" },
            new object[] { "shortageexcesssummary", Range(ShiftDay, ShiftDay), "\"Difference\": -25.00" },
            new object[] { "dayenddetails", new[] { "PLAZAID", "1", "ProjectID", "1", "Operationday", Day }, "\"Revenue\": 555.00" },
            new object[] { "rfidvshhmaccuracy", new[] { "projectId", "1", "FromDate", Day, "ToDate", Day }, "\"HHRAccuracy\": 100.00" },
            new object[] { "avcaccuracysubclassby", Range(), "\"AVCSubClass\": \"Multi Axle Vehicle\"" },
            new object[] { "misreportsubclassby", new[] { "ProjectID", "1", "Operationday", Day }, "\"PaymentMeans\": \"Dynamic QR\"" },
            new object[] { "tcperformencetrafficrevenue", Range(), "\"TotalRevenue\": 710.00" },
            new object[] { "vrnanalysisreport", Range(fromName: "Fromdate", toName: "ToDate").Concat(new[] { "LaneDirection", "0" }).ToArray(), "\"WrongVRN\"" },
            new object[] { "rfidvshhmaccuracy", new[] { "projectId", "1", "FromDate", Day, "ToDate", Day }, "\"TotalHHRAccuracy\": 100.00" },
            new object[] { "dtslhistory", new[] { "projectId", "1", "FromDate", Day, "ToDate", Day }, "rv_lanetransactions" },
            new object[] { "vehiclemomentreport", Range().Concat(new[] { "VehicleNumber", "RV10DQR005" }).ToArray(), "RV10DQR005" },
            new object[] { "mastertransactiondetails", Range(fromName: "FromDate", toName: "ToDate").Concat(new[] { "OperationType", "2" }).ToArray(), "F881000002" },
            new object[] { "ejectiontraffic", Range().Concat(new[] { "ClassText", "All" }).ToArray(), "RV10EJT007" },
            new object[] { "anprandtcvrnaccuracy", Range(), "\"ANPRVRN\": \"RV10TRX002\"" },
            new object[] { "wimvsswbaccuracy", Range(fromName: "Fromdate", toName: "ToDate").Concat(new[] { "AccuracyStatus", "1" }).ToArray(), "\"SWBWeight\": 29000" },
            new object[] { "exemptionimagewise", Range().Concat(new[] { "ExemptionTypeText", "All" }).ToArray(), "RV10EXM003" },
            new object[] { "wimvehicleprocesstime", Range(), "\"VehicleProcessTime\": 15" },
            new object[] { "tmschangereport", Range(fromName: "FromDate", toName: "ToDate"), "RV fare changed" },
            new object[] { "loginusingroaster", Range(), "05:59:00" },
            new object[] { "onlineoffline", Range(ShiftDay, ShiftDay), "\"Duration\": 480" },
            new object[] { "hardwareincidentstatus", Range(), "RV barrier" },
            new object[] { "suspiciousdetails", Range(), "rvsuspect" },
            new object[] { "annualpassreport", Range(), "RV10APS004" },
            new object[] { "fastagbankamountcomparison", Range(), "\"Difference\": 22.00" },
            new object[] { "dqrpaymentreport", Range(), "RV10DQR005" },
            new object[] { "rssireport", Range(), "\"TotalRFIDReadCount\": 42" },
            new object[] { "tollplazaperformance", Range(), "\"Violations\": 0" },
            // The class-wise traffic and monthly traffic revenue pages export these rows (ExportPivottoExcel).
            new object[] { "ClasswiseTraffic", Range(), "\"Class\": \"Truck\"" },
            new object[] { "MonthlyTrafficRevenue", new[] { "ProjectID", "1", "FilerMonth", "2031-05" }, "\"Revenue\": 710.00" }
        };

        /// <summary>
        /// More worked values: Duration 480 is the seeded 14:00 to 22:00 shift in minutes,
        /// Difference -25 is 600 declared minus 625 collected, and TotalRFIDReadCount 42 is 12 +
        /// 30. Each case only checks that the JSON answer contains the expected text, so key
        /// spelling, the space after the colon and the number of decimal places must all match.
        /// </summary>
        [Theory]
        [MemberData(nameof(ExcelReports))]
        public async Task Report_search_returns_the_rows_its_procedure_computes(string reportName, string[] parameters, string expected)
        {
            HttpClient client = await app.SignIn();
            string json = await PostReport(client, "/Reporting/ReportViewer/GeneratedExcel", reportName, null, null, parameters);
            Assert.Contains(expected, json);
        }

        // 18-digit lane and AVC numbers reach the sheets and grids as text (JSON.parse would round a number).
        [Fact]
        public async Task Report_search_gives_18_digit_numbers_as_text()
        {
            // Both values exceed 2^53 (9,007,199,254,740,992), the limit below which every integer
            // is exact in a JavaScript number, so they come through JSON.parse unchanged only as
            // strings.
            const long number = 102116122600000073, avc = 102116122600000075;
            AppFactory.Sql("DELETE FROM lanetransactions WHERE LaneTransactionNumber = @p0", number);
            // The row sits on a day of its own, so no seeded row joins these answers.
            AppFactory.Sql("INSERT INTO lanetransactions (LaneTransactionNumber, ProjectID, PlazaID, LaneID, ShiftID, TDateTime, TCSubClassID, AVCClassID, PaymentMeansID, VehicleNumber, AVCTransactionNumber)"
                + " VALUES (@p0, 1, 1, 1, 1, '2031-07-07 08:00:00', 1, 1, 1, 'RV18DIGIT', @p1)", number, avc);
            HttpClient client = await app.SignIn();
            string[] range = Range("2031-07-07", "2031-07-07", "Fromdate", "ToDate");
            string movement = await PostReport(client, "/Reporting/ReportViewer/GeneratedExcel", "vehiclemomentreport", null, null, range.Concat(new[] { "VehicleNumber", "RV18DIGIT" }).ToArray());
            // The IAVC export goes through the CancelPayment controller's GenerateExcelReport
            // instead of the viewer's GeneratedExcel.
            string iavc = await PostReport(client, "/Reporting/CancelPayment/GenerateExcelReport", "IavcTransaction", null, null, range.Concat(new[] { "vehicleClassText", "All" }).ToArray());
            // The row is deleted before the assertions run, so a failing assertion does not leave
            // it in the table.
            AppFactory.Sql("DELETE FROM lanetransactions WHERE LaneTransactionNumber = @p0", number);
            // The quotes around the number matter: a bare JSON number would not contain this
            // substring.
            Assert.Contains("\"TransactionNumber\": \"" + number + "\"", movement);
            Assert.Contains("\"AVCTransactionNumber\": \"" + avc + "\"", iavc);
        }

        /// <summary>
        /// The sheets the pages build from the search read fixed keys (case-sensitive) of the rows
        /// and of the filter section: the procedures return them under those names and positions.
        /// </summary>
        [Theory]
        [InlineData("CancelPayment", new[] { "ProjectID", "1", "FROMDATE", Day, "TODATE", Day, "LaneID", "'1'," },
            "\"FROMDATEPAR\": \"10-05-2031\",\\s*\"TODATEPAR\": \"10-05-2031\",\\s*\"VALIDATEPAR\": \"All\",\\s*\"LANEIDPAR\": \"1\",\\s*\"DirectionName\": \"All\",\\s*\"USERID\": \"All\"")]
        [InlineData("TMSChangeReport", new[] { "ProjectID", "1", "FromDate", Day, "ToDate", Day }, "\"Table2\": \\[\\s*\\{\\s*\"FromDate\": \"10-05-2031\",\\s*\"ToDate\": \"10-05-2031\",\\s*\"GenerateDatetime\"")]
        [InlineData("TranxRecounciliationAndSettlements", new[] { "ProjectID", "1", "Fromdate", Day, "ToDate", Day }, "\"AcceptedAmount\": 200.00[\\s\\S]*\"Table1\": \\[\\s*\\{\\s*\"FROMDATE\": \"10-05-2031\"")]
        [InlineData("RFIDvsHHMAccuracy", new[] { "projectId", "1", "FromDate", Day, "ToDate", Day }, "\"Table2\": \\[\\s*\\{\\s*\"FROMDATEPAR\": \"10-05-2031\",[^}]*\"Generatedatetime\"")]
        [InlineData("ShortageExcessSummary", new[] { "ProjectID", "1", "FROMDATE", ShiftDay, "TODATE", ShiftDay }, "\"TCUserID\": \"admin\",\\s*\"CollectorName\": \"System Administrator\",\\s*\"ShiftOrigin\": \"Lane 1\",\\s*\"DeclareShortage\": -25.00,\\s*\"Declareexcess\": 0.00,\\s*\"Difference\": -25.00[\\s\\S]*\"ShortExcess\": \"All\"")]
        [InlineData("FastagPenaltySummary", new[] { "ProjectID", "1", "FROMDATE", Day, "TODATE", Day }, "\"LaneNo\": 2,\\s*\"Class\": \"Truck\",\\s*\"PenaltyPaidcount\": 0.0,\\s*\"TotalPenaltytransaction\": 1.0,\\s*\"FastagpenaltyPaidAmt\": 0.000[\\s\\S]*\"PENALTYPAIDSTATUS\": \"All\"")]
        [InlineData("SwbSummary", new[] { "ProjectID", "1", "Fromdate", Day, "ToDate", Day }, "\"AmountTruck\": 555.00,\\s*\"CountsTruck\": 1.0[^~]*~\\s*\\[\\s*\\{\\s*\"Fromdatepar\": \"10-05-2031\",\\s*\"ToDatepar\": \"10-05-2031\",\\s*\"LANEIDPAR\": \"All\",\\s*\"SHIFTPAR\": \"All\"")]
        [InlineData("WimTrafficCensusReport", new[] { "ProjectID", "1", "FROMDATE", Day, "TODATE", Day }, "\"Subclass\": \"Truck\",\\s*\"WtInTonne\": 25.0,\\s*\"NoOfVeSplSize\": 1,\\s*\"NoOfVePerLmt\": 0.0,\\s*\"NoOfVeUpto10\": 1.0")]
        public async Task Excel_sheets_get_the_keys_their_pages_read(string reportName, string[] parameters, string pattern)
        {
            HttpClient client = await app.SignIn();
            string answer = await PostReport(client, "/Reporting/ReportViewer/GeneratedExcel", reportName, null, null, parameters);
            // Matches treats the pattern as a regular expression. \\s* allows any whitespace
            // between keys but fixes their order, and [\\s\\S]* skips any text, line breaks
            // included. In the SwbSummary case, [^~]*~ requires a "~" after the counts, with no
            // other "~" before it, and the filter section follows it.
            Assert.Matches(pattern, answer);
        }

        /// <summary>
        /// Worked values for the PDF cases: "7710002" is row 002's AVCTransactionNumber and "30000"
        /// its WIM weight. "10000" is that weight divided by its 3 axles. "625" is the ShiftDay
        /// transaction of shift 2, and "555" is the weighbridge payment. Each string must appear in
        /// the raw page content PdfText returns.
        /// </summary>
        public static IEnumerable<object[]> PdfReports() => new[]
        {
            new object[] { "iavctransaction", Iavc(), "7710002" },
            new object[] { "transactionvrn", Range(), "RV10TRX002" },
            new object[] { "wimoverloaddetail", Range(fromName: "Fromdate", toName: "ToDate"), "30000" },
            new object[] { "schedulemreport", new[] { "ProjectID", "1", "FilterMonth", "2031-05" }, "Truck" },
            new object[] { "schedulentrafficreport", new[] { "ProjectID", "1", "CurrentWeekStart", "2031-05-05", "CurrentWeekEnd", "2031-05-11",
                "PreviousWeekStart", "2031-04-28", "PreviousWeekEnd", "2031-05-04", "PreviousYearCurrentWeekStart", "2030-05-06", "PreviousYearCurrentWeekEnd", "2030-05-12" }, "Multi Axle Vehicle" },
            new object[] { "monthlytrafficrevenue", new[] { "ProjectID", "1", "FilerMonth", "2031-05" }, "710" },
            new object[] { "classwisetraffic", Range(), "Truck" },
            new object[] { "wimaxledetail", Range(fromName: "Fromdate", toName: "ToDate"), "10000" },
            new object[] { "shiftenddetails", new[] { "PLAZAID", "1", "ProjectID", "1", "Operationday", ShiftDay, "Shift", "2" }, "625" },
            new object[] { "exemptionreport", Range(), "Exemption 7" },
            new object[] { "wimtraffic", Range(), "Total" },
            new object[] { "wimpercentagewisereport", Range(), "10% to 20%" },
            new object[] { "swbtransaction", Range(fromName: "Fromdate", toName: "ToDate"), "555" },
            new object[] { "wimvsswbaccuracy", Range(fromName: "Fromdate", toName: "ToDate").Concat(new[] { "AccuracyStatus", "1" }).ToArray(), "WIM vs SWB Accuracy Report" },
            new object[] { "misreportsubclassby", new[] { "ProjectID", "1", "Operationday", Day }, "Dynamic QR" },
            new object[] { "TcPerformenceTrafficRevenue", Range(), "710" }
        };

        [Theory]
        [MemberData(nameof(PdfReports))]
        public async Task Report_pdf_holds_the_rows_its_procedure_computes(string reportName, string[] parameters, string expected)
        {
            HttpClient client = await app.SignIn();
            // The extra Report field carries the heading. The answer must be a ".pdf" file name,
            // which PdfText then opens from the report folder.
            string fileName = await PostReport(client, "/Reporting/ReportViewer/GenerateReport", reportName, "Report", "Report", parameters);
            Assert.EndsWith(".pdf", fileName);
            Assert.Contains(expected, PdfText(fileName));
        }

        /// <summary>
        /// Each case names the action, which decides between a JSON search and a PDF, and a *_NH2
        /// report name. In the swbsummary pattern, AmountMAV3AxA and TotalAAmt of 600 equal the
        /// weighbridge record's SWBAmount, while AmountTruck of 555 equals its paid amount.
        /// </summary>
        public static IEnumerable<object[]> Nh2Reports() => new[]
        {
            new object[] { "GeneratedExcel", "daybook_NH2", Range(fromName: "Fromdate", toName: "ToDate"), "\"TotalAmount\": 555.00" },
            new object[] { "GeneratedExcel", "hourlytraffic_NH2", Range(fromName: "Fromdate", toName: "ToDate"), "\"Hour\": \"09\"" },
            new object[] { "GeneratedExcel", "shortageexcess_NH2", Range(ShiftDay, ShiftDay), "\"Declareexcess\": 0.00" },
            new object[] { "GeneratedExcel", "shortageexcesssummary_NH2", Range(ShiftDay, ShiftDay), "\"DeclareShortage\": -25.00" },
            new object[] { "GeneratedExcel", "swbsummary_NH2", Range(fromName: "Fromdate", toName: "ToDate"),
                "\"AmountTruck\": 555.00[\\s\\S]*\"CountsLCVComm\": 0[\\s\\S]*\"CountsMAV6AxArR\": 0[\\s\\S]*\"CountsTruckA\": 0[\\s\\S]*\"AmountMAV3AxA\": 600.00,\\s*\"CountsMAV3AxA\": 1[\\s\\S]*\"TotalAAmt\": 600.00" },
            new object[] { "GeneratedExcel", "avcaccuracysubclassby_NH2", Range(), "\"AVCSubClass\": \"Multi Axle Vehicle\"" },
            new object[] { "GeneratedExcel", "consolidatedrevenue_NH2", Range(), "\"FastagAmount\": 222.00" },
            new object[] { "GeneratedExcel", "RFIDvsHHMAccuracy_nh2", new[] { "projectId", "1", "FromDate", Day, "ToDate", Day }, "\"CRIMSCount\": 0" },
            new object[] { "GenerateReport", "swbtransaction_NH2", Range(fromName: "Fromdate", toName: "ToDate"), "Vehicle" },
            new object[] { "GenerateReport", "ExemptionReport_NH2", Range(), "Exemption 7" },
            new object[] { "GenerateReport", "daybookuserwise_NH2", Range(fromName: "Fromdate", toName: "ToDate"), "555" },
            new object[] { "GenerateReport", "ShortageExcess_NH2", Range(ShiftDay, ShiftDay), "TC Name" }
        };

        /// <summary>With general parameter 61 ("NH-2 configuration") at 1 the screens post the
        /// *_NH2 report names; their searches and PDFs read the NH-2 procedures.</summary>
        [Theory]
        [MemberData(nameof(Nh2Reports))]
        public async Task Nh2_reports_read_their_procedures(string action, string reportName, string[] parameters, string expected)
        {
            // The setting is written before SignIn is called, and the following check on the AVC
            // accuracy screen shows whether the signed-in session picked it up.
            AppFactory.Sql("UPDATE mgeneralparameters SET DefaultValue = '1' WHERE GeneralParameterID = 61");
            try
            {
                HttpClient client = await app.SignIn();
                // Confirms the switch took effect: with it on, the AVC accuracy screen names the
                // NH-2 export function.
                string html = await (await client.GetAsync("/Reporting/ReportViewer/AvcAccuracy")).Content.ReadAsStringAsync();
                Assert.Contains("ExportAVCToExcel_NH2", html);
                // Only GenerateReport sends the Report field. For searches extraName is null, so
                // PostReport drops the "Report" value.
                string answer = await PostReport(client, "/Reporting/ReportViewer/" + action, reportName, action == "GenerateReport" ? "Report" : null, "Report", parameters);
                // Matches is a regex check, so a "." in the plain expected strings matches any
                // character; the literal text still matches.
                Assert.Matches(expected, action == "GenerateReport" ? PdfText(answer) : answer);
            }
            finally
            {
                // Restored in finally so a failed case does not leave the setting on for the later
                // tests in the collection.
                AppFactory.Sql("UPDATE mgeneralparameters SET DefaultValue = '0' WHERE GeneralParameterID = 61");
            }
        }

        /// <summary>Without general parameter 61 the sign-in sets no NH-2 value; the AVC accuracy
        /// screen opens its default view.</summary>
        [Fact]
        public async Task Avc_accuracy_opens_without_the_nh2_parameter()
        {
            // Renumbering the row hides parameter 61 without deleting it, so the finally block can
            // put it back with its value unchanged.
            AppFactory.Sql("UPDATE mgeneralparameters SET GeneralParameterID = 9061 WHERE GeneralParameterID = 61");
            try
            {
                HttpClient client = await app.SignIn();
                HttpResponseMessage response = await client.GetAsync("/Reporting/ReportViewer/AvcAccuracy");
                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                // Without the parameter, the page must not name the NH-2 export.
                Assert.DoesNotContain("ExportAVCToExcel_NH2", await response.Content.ReadAsStringAsync());
            }
            finally
            {
                AppFactory.Sql("UPDATE mgeneralparameters SET GeneralParameterID = 61 WHERE GeneralParameterID = 9061");
            }
        }

        /// <summary>A collector's shift of 13 May 2031 without its cash-up refuses the day; declared, it does not.</summary>
        [Theory]
        [InlineData(0, true)]
        [InlineData(1, false)]
        public async Task Day_end_details_refuse_a_day_with_shifts_pending_cashup(int declared, bool refused)
        {
            // Clears the shifts starting on the tested day, so the one inserted below alone
            // decides the answer.
            AppFactory.Sql("DELETE FROM laneoperatorshift WHERE ShiftStartDateTime BETWEEN '2031-05-13' AND '2031-05-14'");
            // @p0 sets IsCashupDeclared: 0 leaves the shift pending and 1 declares it. The row has
            // no end time and no amounts.
            AppFactory.Sql("INSERT INTO laneoperatorshift (PlazaID, LaneID, ShiftID, TCUserInfoID, ShiftStartDateTime, IsCashupDeclared) VALUES (1, 1, 1, 9, '2031-05-13 06:00:00', @p0)", declared);
            HttpClient client = await app.SignIn();
            string answer = await PostReport(client, "/Reporting/ReportViewer/GeneratedExcel", "DayEndDetails", null, null,
                "PLAZAID", "1", "ProjectID", "1", "Operationday", "2031-05-13");
            // The refusal is read from the answer text, which must contain "Cashup is pending"
            // exactly when declared is 0.
            Assert.Equal(refused, answer.Contains("Cashup is pending"));
        }

        /// <summary>The PDF is named and titled with the heading the screen posts (Report).</summary>
        [Fact]
        public async Task Report_pdf_is_titled_with_the_screen_heading()
        {
            HttpClient client = await app.SignIn();
            // The Report value is the heading, and the answer is the file name built from it.
            string fileName = await PostReport(client, "/Reporting/ReportViewer/GenerateReport", "AnnualPassReport", "Report", "Annual Pass Report", Range());
            Assert.Equal("Annual Pass Report.pdf", fileName);
            // The parentheses are PDF string-literal delimiters in the raw content stream, so this
            // finds the title as drawn.
            Assert.Contains("(Annual Pass Report)", PdfText(fileName));
        }

        /// <summary>
        /// Transactions of 1 to 3 July 2031, one a day, each with a FASTag penalty, the first two
        /// exempted (Ambulance, Fire brigade): the FASTag penalty range counts every day and the
        /// exemption reports print the exemptions' names.
        /// </summary>
        [Theory]
        [InlineData("GeneratedExcel", "FastagPenaltySummary", "\"TotalPenaltytransaction\": 2.0")]
        [InlineData("GeneratedExcel", "ExemptionReport", "\"ExemptionCategory\": \"Fire brigade\"")]
        [InlineData("GenerateReport", "ExemptionImageWise", "(Ambulance)")]
        public async Task Reports_over_several_days_read_the_range_and_the_exemption_names(string action, string reportName, string expected)
        {
            // Three rows on three consecutive days, deleted first so a rerun does not collide with
            // them.
            AppFactory.Sql("DELETE FROM lanetransactions WHERE LaneTransactionNumber BETWEEN 881000401 AND 881000403");
            // Rows 401 and 402 carry ExemptionID 1 and 2 with nothing paid, while 403 has
            // ExemptionID 0 and 300 paid. All three carry PenaltyAmount 40 and TCSubClassID 4.
            AppFactory.Sql("INSERT INTO lanetransactions (LaneTransactionNumber, ProjectID, PlazaID, LaneID, ShiftID, TDateTime, TCSubClassID, PaymentMeansID, VehicleNumber, TotalPaidAmount, PenaltyAmount, ExemptionID, TCUserInfoID) VALUES "
                + "(881000401, 1, 1, 1, 1, '2031-07-01 08:00:00', 4, 3, 'RV01EXM401', 0, 40, 1, 1), (881000402, 1, 1, 2, 1, '2031-07-02 09:00:00', 4, 3, 'RV02EXM402', 0, 40, 2, 1),"
                + "(881000403, 1, 1, 1, 2, '2031-07-03 10:00:00', 4, 10, 'RV03PEN403', 300, 40, 0, 1)");
            HttpClient client = await app.SignIn();
            // A three-day range. ExemptionTypeText "All" is for the exemption reports, but every
            // case here sends it, the FASTag summary included.
            string[] parameters = Range("2031-07-01", "2031-07-03").Concat(new[] { "ExemptionTypeText", "All" }).ToArray();
            // The same extraName switch as in the NH-2 theory: only the PDF action sends Report.
            string answer = await PostReport(client, "/Reporting/ReportViewer/" + action, reportName, action == "GenerateReport" ? "Report" : null, "Report", parameters);
            Assert.Contains(expected, action == "GenerateReport" ? PdfText(answer) : answer);
        }

        /// <summary>The HTML download (OperationType 1) zips the page with the Images placeholders it names.</summary>
        [Fact]
        public async Task Master_transaction_details_html_zips_the_rows_and_images()
        {
            HttpClient client = await app.SignIn();
            // OperationType 1 asks for the HTML download, and the answer is a path relative to
            // wwwroot.
            string path = await PostReport(client, "/Reporting/ReportViewer/GeneratedExcel", "MasterTransactionDetails", null, null,
                Range(fromName: "FromDate", toName: "ToDate").Concat(new[] { "OperationType", "1", "ImageType", "All" }).ToArray());
            Assert.StartsWith("TransactionDetailReport/", path);
            // Another user's download (of 11 May) before this one is fetched leaves this one's zip as it was.
            await PostReport(await app.SignIn(), "/Reporting/ReportViewer/GeneratedExcel", "MasterTransactionDetails", null, null,
                Range(ShiftDay, ShiftDay, "FromDate", "ToDate").Concat(new[] { "OperationType", "1", "ImageType", "All" }).ToArray());
            // The first download is opened only after the second request, so its zip must still
            // hold Day's rows at that point.
            using (var zip = System.IO.Compression.ZipFile.OpenRead(Path.Combine(Environment.CurrentDirectory, "wwwroot", path)))
            {
                // The zip must contain an entry ending in Images/no-image.png.
                Assert.Contains(zip.Entries, e => e.FullName.EndsWith("Images/no-image.png"));
                // Single throws unless the zip holds exactly one .html entry.
                var html = zip.Entries.Single(e => e.FullName.EndsWith(".html"));
                using (var reader = new StreamReader(html.Open()))
                {
                    string text = reader.ReadToEnd();
                    Assert.Contains("RV10CAR001", text);
                    // RV11CAR011 belongs to ShiftDay, the second download's day. Its absence shows
                    // the second request did not overwrite the first zip.
                    Assert.DoesNotContain("RV11CAR011", text);
                }
            }
        }

        [Fact]
        public async Task Unknown_report_gives_no_pdf()
        {
            HttpClient client = await app.SignIn();
            // An unknown report name yields an empty answer instead of a file name.
            Assert.Equal("", await PostReport(client, "/Reporting/ReportViewer/GenerateReport", "nosuchreport", "Report", "x", Range()));
        }

        [Fact]
        public async Task Cancel_payment_excel_exports_read_their_procedures()
        {
            HttpClient client = await app.SignIn();
            // Row 001's AVCTransactionNumber, 7710001, must appear in the IAVC export.
            string iavc = await PostReport(client, "/Reporting/CancelPayment/GenerateExcelReport", "IavcTransaction", null, null, Iavc());
            Assert.Contains("7710001", iavc);
            string axles = await PostReport(client, "/Reporting/CancelPayment/GenerateExcelReport", "WimAxleDetail", null, null, Range(fromName: "Fromdate", toName: "ToDate"));
            // 10000 is row 002's WIM weight of 30000 divided by its 3 axles.
            Assert.Contains("\"AvgAxleWeight\": 10000", axles);
        }

        /// <summary>
        /// Two transactions of 20 June 2031 on lanes 1/2, shifts 1/2, classes CAR/TRUCK (AVC CAR/LCV) and
        /// exemptions 1/2: a filter picked as the screen posts it (quoted or plain lane list, class or
        /// exemption text, shift) keeps the picked row and drops the other.
        /// </summary>
        public static IEnumerable<object[]> PickedFilters() => new[]
        {
            new object[] { "CancelPayment/GenerateExcelReport", "IavcTransaction", new[] { "Fromdate", FilterDay, "ToDate", FilterDay, "LaneID", "'2'", "vehicleClassText", "All" }, "7730002", "7730001" },
            new object[] { "CancelPayment/GenerateExcelReport", "IavcTransaction", new[] { "Fromdate", FilterDay, "ToDate", FilterDay, "LaneID", "0", "vehicleClassText", "CAR" }, "7730001", "7730002" },
            new object[] { "ReportViewer/GenerateReport", "transactionvrn", new[] { "FROMDATE", FilterDay, "TODATE", FilterDay, "LANEID", "1" }, "RV20A301", "RV20B302" },
            new object[] { "ReportViewer/GeneratedExcel", "CancelPayment", new[] { "FROMDATE", FilterDay, "TODATE", FilterDay, "LaneID", "'2'," }, "RV20B302", "RV20A301" },
            new object[] { "ReportViewer/GeneratedExcel", "ejectiontraffic", new[] { "FROMDATE", FilterDay, "TODATE", FilterDay, "ClassText", "TRUCK" }, "RV20B302", "RV20A301" },
            new object[] { "ReportViewer/GeneratedExcel", "exemptionimagewise", new[] { "FROMDATE", FilterDay, "TODATE", FilterDay, "ExemptionTypeText", "Fire brigade" }, "RV20B302", "RV20A301" },
            new object[] { "ReportViewer/GeneratedExcel", "shiftenddetails", new[] { "Operationday", FilterDay, "ProjectTypeID", "1", "Shift", "1" }, "Shift A", "Shift B" }
        };

        [Theory]
        [MemberData(nameof(PickedFilters))]
        public async Task Report_keeps_only_the_rows_of_the_picked_filter(string action, string reportName, string[] filter, string kept, string dropped)
        {
            // Two rows on FilterDay, deleted first. Both are cancelled and ejected, so they reach
            // the cancel payment and ejection reports alike.
            AppFactory.Sql("DELETE FROM lanetransactions WHERE LaneTransactionNumber IN (881000301, 881000302)");
            // Row 301 has lane 1, shift 1, TCSubClassID 1, AVC class 1, ExemptionID 1 and AVC
            // number 7730001. Row 302 has lane 2, shift 2, TCSubClassID 4, AVC class 2,
            // ExemptionID 2 and AVC number 7730002.
            AppFactory.Sql("INSERT INTO lanetransactions (LaneTransactionNumber, ProjectID, PlazaID, LaneID, ShiftID, TDateTime, TCSubClassID, AVCClassID, PaymentMeansID, VehicleNumber, "
                + "ANPRNumber, TotalPaidAmount, AVCTransactionNumber, ExemptionID, IsCancelled, IsEjected, TCUserInfoID) VALUES "
                + "(881000301, 1, 1, 1, 1, '2031-06-20 08:00:00', 1, 1, 1, 'RV20A301', 'RV20A301', 10, 7730001, 1, 1, 1, 1),"
                + "(881000302, 1, 1, 2, 2, '2031-06-20 16:00:00', 4, 2, 1, 'RV20B302', 'RV20B302', 20, 7730002, 2, 1, 1, 1)");
            HttpClient client = await app.SignIn();
            // Every case gets plaza 1 and project 1 ahead of its own filter pairs.
            string[] parameters = new[] { "PLAZAID", "1", "ProjectID", "1" }.Concat(filter).ToArray();
            // No extra Report field is sent here, not even for the GenerateReport case.
            string answer = await PostReport(client, "/Reporting/" + action, reportName, null, null, parameters);
            // The action string decides how the answer is read: as PDF content for GenerateReport
            // and as JSON text otherwise.
            string rows = action.EndsWith("GenerateReport") ? PdfText(answer) : answer;
            // kept must appear and dropped must not. For example, LaneID '2' keeps AVC number
            // 7730002 and drops 7730001.
            Assert.Contains(kept, rows);
            Assert.DoesNotContain(dropped, rows);
        }

        [Theory]
        [InlineData("2031-05-01", "2031-05-10", "Select More Than 30 Days")]
        [InlineData("2031-04-25", "2031-05-10", "RV10TRX002")]
        public async Task Anpr_excel_needs_more_than_nine_days(string from, string to, string expected)
        {
            HttpClient client = await app.SignIn();
            // The first range is 9 days from end to end and gets the refusal text. The second is
            // 15 days and returns row 002's ANPR number, RV10TRX002.
            string answer = await PostReport(client, "/Reporting/CancelPayment/GenerateANPRExcelReport", "ANPRAccuracy", null, null,
                "ProjectID", "1", "FROMDATE", from, "TODATE", to);
            Assert.Contains(expected, answer);
        }

        [Theory]
        [InlineData("wimoverloaddetail", "RVWimOverload", "RV10TRK002")]
        [InlineData("transactionsearch", "RVTransactions", "RV10CAR001")]
        public async Task Pdf_download_renders_the_report_template_over_the_rows(string reportName, string file, string expected)
        {
            HttpClient client = await app.SignIn();
            // DownloadPdfReport takes the file name in the Report field. The transactionsearch
            // case expects row 001 in the output and the WIM overload case row 002.
            string fileName = await PostReport(client, "/Reporting/CancelPayment/DownloadPdfReport", reportName, "Report", file,
                Range(fromName: "Fromdate", toName: "ToDate"));
            // The answer is the posted file name with ".pdf" added.
            Assert.Equal(file + ".pdf", fileName);
            string text = PdfText(fileName);
            // The rendered template must carry the project's name as well as a seeded row.
            Assert.Contains("Demo Toll Project", text);
            Assert.Contains(expected, text);
        }

        /// <summary>The WIM overload detail screen prints through "wimoverloaddetail_NH2", whose PDF is
        /// written in two parts (each needs a row); a one-row report printed after it is written whole.</summary>
        [Fact]
        public async Task Wim_overload_pdf_prints_its_rows_and_leaves_the_next_report_whole()
        {
            // Two overloaded trucks on a day none of the seeded rows use, so the first print holds
            // just these two.
            AppFactory.Sql("DELETE FROM lanetransactions WHERE LaneTransactionNumber IN (881000201, 881000202)");
            AppFactory.Sql("INSERT INTO lanetransactions (LaneTransactionNumber, ProjectID, PlazaID, LaneID, ShiftID, TDateTime, TCSubClassID, AVCClassID, PaymentMeansID, VehicleNumber, TotalPaidAmount, WIMWeight, TCUserInfoID) "
                + "VALUES (881000201, 1, 1, 2, 1, '2031-06-10 09:00:00', 4, 4, 1, 'RV60OVL201', 222, 30000, 1), (881000202, 1, 1, 2, 1, '2031-06-10 10:00:00', 4, 4, 1, 'RV60OVL202', 222, 31000, 1)");
            HttpClient client = await app.SignIn();
            // Printed first with both rows; after the delete below, it is printed again with one.
            string wim = await PostReport(client, "/Reporting/ReportViewer/GenerateReport", "wimoverloaddetail_NH2", "Report", "Report",
                Range("2031-06-10", "2031-06-10", "Fromdate", "ToDate"));
            string text = PdfText(wim);
            Assert.Contains("RV60OVL201", text);
            Assert.Contains("RV60OVL202", text);
            // Leaves one row and prints again. Row 201 stays in the table until the next run's
            // opening delete.
            AppFactory.Sql("DELETE FROM lanetransactions WHERE LaneTransactionNumber = 881000202");
            string one = await PostReport(client, "/Reporting/ReportViewer/GenerateReport", "wimoverloaddetail_NH2", "Report", "Report",
                Range("2031-06-10", "2031-06-10", "Fromdate", "ToDate"));
            Assert.Contains("RV60OVL201", PdfText(one));
            // A different report printed right after, on the same client, must still hold its own
            // seeded row.
            string next = await PostReport(client, "/Reporting/ReportViewer/GenerateReport", "dtslhistory", "Report", "Report", new[] { "projectId", "1", "FromDate", Day, "ToDate", Day });
            Assert.Contains("rv_lanetransactions", PdfText(next));
        }

        /// <summary>Lists the report screens bind: lane direction (by LaneDirectionID) and the MIS "Group Wise" types.</summary>
        [Theory]
        [InlineData("LaneDirectionID", "mlanedirection", "Active=1 And isApproved=1", "[1,\"Up bound\"]")]
        [InlineData("MTTTID", "mtollxperttabletype", "Active=1 And isApproved=1 and TypeID=33", "[2,\"Sub-class wise\"]")]
        public async Task Report_screen_lists_bind(string idColumn, string table, string filter, string expected)
        {
            HttpClient client = await app.SignIn();
            // idCoumnName is sent as spelled. The request names the id column, the text column,
            // the table and a filter expression.
            string items = await AppFactory.Post(client, "/GetComboItems", "idCoumnName", idColumn, "valueColumnName", "Description",
                "tableName", table, "filterOptions", filter);
            // Each item must come back as an [id,"text"] pair, for example [1,"Up bound"].
            Assert.Contains(expected, items);
        }
    }
}
