using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using Xunit;

namespace TMS.Tests
{
    /// <summary>
    /// The FASTag screens through their controllers, signed in as the administrator with the
    /// FasTag module opened. The bank API, image store and ALPR stand-in runs in-process on
    /// 127.0.0.1:5208 (where the seeded settings point); the systemctl stand-in answers for the
    /// services.
    /// </summary>
    [Collection("App")]
    public class FasTagTests
    {
        public const string StandInUrl = "http://127.0.0.1:5208";
        /// <summary>
        /// Static so that every instance, one per test, shares the same guard for the one-time
        /// setup.
        /// </summary>
        private static readonly object startLock = new object();
        /// <summary>
        /// Set only after all setup steps succeed. If Start or the directory search throws, it
        /// stays false and the next test's constructor tries again.
        /// </summary>
        private static bool started;
        /// <summary>
        /// The application fixture shared through the "App" collection; it supplies signed-in and
        /// anonymous clients.
        /// </summary>
        private readonly AppFactory app;
        /// <summary>
        /// Computed once when the type is initialised, in local time. The yyyy-MM-dd form is what
        /// every StartDate and EndDate post sends, and it is also the prefix the TransDateTime
        /// check expects.
        /// </summary>
        private static readonly string Today = DateTime.Now.ToString("yyyy-MM-dd");

        public FasTagTests(AppFactory app)
        {
            this.app = app;
            // Keeps the block to a single run even if instances are constructed concurrently; the
            // flag is read and written only inside this lock.
            lock (startLock)
            {
                if (!started)
                {
                    TMS.Stubs.FastagApi.FastagApiStandIn.Start(StandInUrl);
                    // Starts at the test output directory and walks up one parent at a time until
                    // an ancestor holds stubs/services/bin.
                    string dir = AppContext.BaseDirectory;
                    while (!Directory.Exists(Path.Combine(dir, "stubs", "services", "bin")))
                    {
                        // At the filesystem root GetDirectoryName returns null, and the next
                        // Path.Combine then throws. If no ancestor has the folder, the constructor
                        // fails instead of looping forever.
                        dir = Path.GetDirectoryName(dir);
                    }
                    Environment.SetEnvironmentVariable("PATH", Path.Combine(dir, "stubs", "services", "bin") + ":" + Environment.GetEnvironmentVariable("PATH"));
                    Environment.SetEnvironmentVariable("TMS_SERVICES_STATE", Path.Combine(Path.GetTempPath(), "tms-services-" + Guid.NewGuid().ToString("N")));
                    // Set last, so a partial setup is never marked done.
                    started = true;
                }
            }
        }

        /// <summary>
        /// Returns a client whose session has the FasTag module selected. Every test calls this
        /// before it touches a /FasTag/ URL.
        /// </summary>
        private async Task<HttpClient> SignInFasTag()
        {
            // Signs in as the administrator through the fixture; the cookies live on the returned
            // client.
            HttpClient client = await app.SignIn();
            // Selects module 8 under the name FasTag; the sidebar request below asks for the same
            // module.
            await AppFactory.Post(client, "/UpdateModule", "moduleId", "8", "moduleName", "FasTag");
            // Loads the sidebar for module 8 once, as the layout does, before any FasTag page is
            // requested. Screen_OpensFromTheMenu posts this same request again and reads its
            // answer.
            await AppFactory.Post(client, "/SidebarMenuList", "moduleId", "8");
            return client;
        }

        private static async Task RegisterTag(string tagId, string regNumber, string tid, string excCode = "00")
        {
            using var http = new HttpClient();
            // The vehicle class is always VC4.
            // ManualReprocess_ProcessesWithThePlazasMappingOfTheBanksClass checks for VC4 and
            // looks up its plaza mapping.
            string json = "{\"TagId\":\"" + tagId + "\",\"RegNumber\":\"" + regNumber + "\",\"Tid\":\"" + tid + "\",\"VehicleClass\":\"VC4\",\"ExcCode\":\"" + excCode + "\"}";
            (await http.PostAsync(StandInUrl + "/FastagApi/Tags", new StringContent(json, Encoding.UTF8, "application/json"))).EnsureSuccessStatusCode();
        }

        private static void LaneTransaction(long number, string columns = "", string values = "")
        {
            // The delete comes first so that a rerun, or a different column set for the same
            // number, never meets the previous row.
            AppFactory.Sql("DELETE FROM lanetransactions WHERE LaneTransactionNumber = @p0", number);
            // Fixed values for every row: project 1, plaza 1, lane 2, shift 1, the current time,
            // TC class 1, subclass 1, AVC class 3, PaymentMeansID 10 and IsHandheld 4. Searches in
            // the tests filter by today's date and by plaza 1 accordingly.
            AppFactory.Sql("INSERT INTO lanetransactions (LaneTransactionNumber, ProjectID, PlazaID, LaneID, ShiftID, TDateTime, TCClassID, TCSubClassID, AVCClassID, PaymentMeansID, IsHandheld"
                + columns + ") VALUES (@p0, 1, 1, 2, 1, NOW(), 1, 1, 3, 10, 4" + values + ")", number);
        }

        /// <summary>
        /// One case per FasTag screen. Each case takes the screen's URL and a text (an action path,
        /// script name or field name) that appears only once the right view has rendered.
        /// </summary>
        [Theory]
        [InlineData("/FasTag/ETCTransaction", "ETCTransaction/SearchTransaction")]
        [InlineData("/FasTag/FastagErrReason", "/FasTag/FastagErrReason")]
        [InlineData("/FasTag/FastagAPIConfig", "SaveUpdateFastagApi")]
        [InlineData("/FasTag/FastagDashboard", "GetFastagDashboard")]
        [InlineData("/FasTag/FastagReconciliation", "GetAllGridTrxDtl")]
        [InlineData("/FasTag/FastagReprocessed", "TransAutoReprocess")]
        [InlineData("/FasTag/FastagViolation", "FastagViolation")]
        [InlineData("/FasTag/ManualFastagReprocess", "TransProcess")]
        [InlineData("/FasTag/ManualRequestAndResponse", "ManualRequestResponse")]
        [InlineData("/FasTag/OSITransactionList", "GetGridList")]
        [InlineData("/FasTag/OnlineTransactionStatus", "OnlineTransactionStatus")]
        [InlineData("/FasTag/ReconciliationReport", "ReconciliationReport/GetTransaction")]
        [InlineData("/FasTag/ReviewManualTransaction", "ManualTransaction")]
        [InlineData("/FasTag/SOLRIVIOManualSIAudit", "SOLRIVIOManualSIAudit")]
        [InlineData("/FasTag/TagStatus", "FindOnlineTagStatus")]
        [InlineData("/FasTag/UploadTransaction", "InsertFastagData")]
        [InlineData("/FasTag/ViolationTransaction", "SearchViolationTransaction")]
        [InlineData("/FasTag/ViolationTransaction/ReviewViolation", "SearchViolationReview")]
        public async Task Screen_OpensFromTheMenu(string url, string marker)
        {
            HttpClient client = await SignInFasTag();
            // Sidebar links are compared without their leading slash. For example,
            // "/FasTag/TagStatus" must appear as "FasTag/TagStatus" in the menu answer.
            Assert.Contains(url.Trim('/'), await AppFactory.Post(client, "/SidebarMenuList", "moduleId", "8"));
            // The page is fetched only after the menu check, with the same session.
            HttpResponseMessage page = await client.GetAsync(url);
            Assert.Equal(HttpStatusCode.OK, page.StatusCode);
            // A 200 alone could be a generic page; the marker ties the answer to this screen's own
            // view.
            Assert.Contains(marker, await page.Content.ReadAsStringAsync());
        }

        // An expired session: the screens send to the sign-in as OpenPage decides, not an error.
        [Theory]
        [InlineData("/FasTag/ManualFastagReprocess")]
        [InlineData("/FasTag/ViolationTransaction/ReviewViolation")]
        [InlineData("/FasTag/FastagReprocessed")]
        public async Task Screen_WithoutSession_Redirects(string url)
        {
            // A client with no sign-in must get HttpStatusCode.Redirect (302) itself, not an error
            // status and not the final sign-in page.
            Assert.Equal(HttpStatusCode.Redirect, (await app.NewClient().GetAsync(url)).StatusCode);
        }

        /// <summary>
        /// Covers the error-reason master: insert, duplicate refusal, update, listing with the
        /// type's name, and delete.
        /// </summary>
        [Fact]
        public async Task ErrorReason_CreateEditDelete_AndDuplicateRefused()
        {
            // The LIKE pattern removes both the inserted name and the renamed "FT test reason 2"
            // left by an earlier run.
            AppFactory.Sql("DELETE FROM fastagerrreason WHERE Description LIKE 'FT test reason%'");
            HttpClient client = await SignInFasTag();
            // The screen is opened first, as a user would, before its actions are posted; its
            // answer is not checked here.
            await client.GetAsync("/FasTag/FastagErrReason");
            // Single-quoted JSON is accepted by the action. Judging by the messages asserted
            // below, operationType 1 inserts a row and 2 updates the row named by ID.
            string json = "{'MIAFRTypedID':'1','Description':'FT test reason','ReasonCode':'FTR1','Active':'1'}";
            Assert.Contains("success", await AppFactory.Post(client, "/FasTag/FastagErrReason/SaveUpdateErrorReason", "operationType", "1", "jsonData", json, "checkDupli", "true"));
            // The identical payload with checkDupli "true" is refused the second time, so the
            // duplicate check runs on insert.
            Assert.Contains("already exists", await AppFactory.Post(client, "/FasTag/FastagErrReason/SaveUpdateErrorReason", "operationType", "1", "jsonData", json, "checkDupli", "true"));
            // Sql returns a plain object, so the ID is converted before it is used in the edit
            // payload and the delete post.
            int id = Convert.ToInt32(AppFactory.Sql("SELECT ErrReasonID FROM fastagerrreason WHERE Description = 'FT test reason'"));
            string edit = "{'ID':" + id + ",'MIAFRTypedID':'1','Description':'FT test reason 2','ReasonCode':'FTR2','Active':'1'}";
            // The edit changes both the description and the code, so the list check below proves
            // the update reached the row.
            Assert.Contains("Updated", await AppFactory.Post(client, "/FasTag/FastagErrReason/SaveUpdateErrorReason", "operationType", "2", "jsonData", edit, "checkDupli", "true"));
            string list = await AppFactory.Post(client, "/FasTag/FastagErrReason/GetList");
            Assert.Contains("\"ReasonCode\":\"FTR2\"", list);
            // The list resolves MIAFRTypedID 1 to its type text instead of returning the raw ID.
            Assert.Contains("\"FastagType\":\"Fastag rejection\"", list);
            // The delete answers with a message containing "deleted".
            Assert.Contains("deleted", await AppFactory.Post(client, "/FasTag/FastagErrReason/Delete", "id", id.ToString()));
            // Delete is soft: the row keeps its ID and only its Active value drops to 0.
            Assert.Equal(0, AppFactory.Sql("SELECT Active FROM fastagerrreason WHERE ErrReasonID = @p0", id));
        }

        /// <summary>
        /// The same create, duplicate, edit and soft-delete cycle as the error reasons, for the
        /// bank API settings.
        /// </summary>
        [Fact]
        public async Task ApiConfig_CreateEditDelete_AndDuplicateRefused()
        {
            // The LIKE pattern also removes "FTApiTest2" from an earlier run.
            AppFactory.Sql("DELETE FROM fastagapiconfig WHERE ApiName LIKE 'FTApiTest%'");
            HttpClient client = await SignInFasTag();
            await client.GetAsync("/FasTag/FastagAPIConfig");
            string json = "{'ApiName':'FTApiTest','ApiPath':'http://127.0.0.1:5208/FastagApi/ReqPay','DefaultReqTime':'5','OperationTime':'2024-05-01','Active':'1'}";
            Assert.Contains("success", await AppFactory.Post(client, "/FasTag/FastagAPIConfig/SaveUpdateFastagApi", "operationType", "1", "jsonData", json, "checkDupli", "true"));
            Assert.Contains("already exists", await AppFactory.Post(client, "/FasTag/FastagAPIConfig/SaveUpdateFastagApi", "operationType", "1", "jsonData", json, "checkDupli", "true"));
            int id = Convert.ToInt32(AppFactory.Sql("SELECT ApiID FROM fastagapiconfig WHERE ApiName = 'FTApiTest'"));
            // Builds the edit from the insert payload. The name becomes FTApiTest2, '5' becomes
            // '15', and "{" becomes "{'ID':<id>,", giving for ID 42
            // "{'ID':42,'ApiName':'FTApiTest2',...,'DefaultReqTime':'15',...}". Only
            // DefaultReqTime has the exact value '5', so that replacement touches nothing else.
            string edit = json.Replace("FTApiTest", "FTApiTest2").Replace("'5'", "'15'").Replace("{", "{'ID':" + id + ",");
            Assert.Contains("Updated", await AppFactory.Post(client, "/FasTag/FastagAPIConfig/SaveUpdateFastagApi", "operationType", "2", "jsonData", edit, "checkDupli", "true"));
            // The exact fragment fixes the field order and shows DefaultReqTime coming back as the
            // number 15, not as text.
            Assert.Contains("\"ApiName\":\"FTApiTest2\",\"ApiPath\":\"http://127.0.0.1:5208/FastagApi/ReqPay\",\"DefaultReqTime\":15", await AppFactory.Post(client, "/FasTag/FastagAPIConfig/GetList"));
            Assert.Contains("deleted", await AppFactory.Post(client, "/FasTag/FastagAPIConfig/Delete", "id", id.ToString()));
            // As with the error reasons, delete leaves the row and sets Active to 0.
            Assert.Equal(0, AppFactory.Sql("SELECT Active FROM fastagapiconfig WHERE ApiID = @p0", id));
        }

        /// <summary>
        /// Seeds a lane transaction and its uploaded bank row, searches by today and tag, checks
        /// which export columns stay visible, and checks the front-image URL form.
        /// </summary>
        [Fact]
        public async Task EtcTransactions_SearchByDateAndTag_ExportColumns_AndImagePath()
        {
            LaneTransaction(910000000001);
            AppFactory.Sql("DELETE FROM fasttagtransactionupload WHERE Txnid = 'FTETC0001'");
            // The upload row refers to lane transaction 910000000001 on lane 2 with an accepted
            // amount of 65. Its Txnts is NOW(), so today's search finds it.
            AppFactory.Sql("INSERT INTO fasttagtransactionupload (LaneID, LaneTransactionNumber, Txnid, Txnts, RVRts, VehicleTagID, TMDTagVRN, TMDTagVC, VDAVC, Result, AcceptedAmount)"
                + " VALUES (2, 910000000001, 'FTETC0001', NOW(), NOW(), 'TAGETC0001', 'MH01AB1234', 'VC4', 'VC4', 'ACCEPTED', 65)");
            HttpClient client = await SignInFasTag();
            await client.GetAsync("/FasTag/ETCTransaction");
            // The search sends LaneID, TCSubClassID and ShiftID as 0 and still finds the row on
            // lane 2, so 0 in these fields does not restrict the result to one lane, subclass or
            // shift.
            string rows = await AppFactory.Post(client, "/FasTag/ETCTransaction/SearchTransaction", "StartDate", Today, "EndDate", Today, "LaneID", "0", "TCSubClassID", "0",
                "ProcessMode", "7", "TagID", "TAGETC0001", "ShiftID", "0", "IsTxntsDate", "1");
            Assert.Contains("\"FastagTransactionNumber\":\"FTETC0001\"", rows);
            // The lane number comes back as JSON text, not as a number.
            Assert.Contains("\"LTransactionNumber\":\"910000000001\"", rows);
            // The export skips the positions in its HideColumns list (counted from 0); the SI audit
            // and manual review exports read the same row (see ManualTransactions_ReviewAndSIAudit).
            int[] hidden = { 0, 1, 3, 4, 5, 7, 8, 10, 11, 12, 16, 17, 19, 21, 23, 24, 26, 28, 29, 30, 31, 32, 33, 37, 38, 39, 40, 41, 42, 44, 43, 45, 46, 47, 48, 49, 50, 51 };
            // The names that remain after the hidden positions are removed from row 0's fields, in
            // order. Adding or moving a field in the query's result shifts every later position,
            // and this list and the page's HideColumns must move with it.
            Assert.Equal(new[] { "Lane", "TCClass", "TagClass", "TxnDate", "ProcessMode", "VehicleNo", "TagID", "FastagTransactionNumber", "HTrxnNumber", "AVCClass",
                "AcceptedAmount", "ViolationAcceptedAmount", "IsReprocessed", "DateTime" }, AppFactory.ShownColumns(rows, 0, hidden));
            // A date with no data gives exactly "[]", not null or an error.
            Assert.Equal("[]", await AppFactory.Post(client, "/FasTag/ETCTransaction/SearchTransaction", "StartDate", "2001-01-01", "EndDate", "2001-01-01", "ProcessMode", "7", "IsTxntsDate", "1"));
            string image = await AppFactory.Post(client, "/FasTag/ETCTransaction/GetTransactionImageFront", "LTNumber", "102015062412000001", "LaneId", "2", "ShiftId", "1", "ImgDateTime", "2024-06-15", "PlazaId", "1");
            Assert.Equal("\"http://127.0.0.1:5208/DTP/PL01/Front/2024/06/2024-06-15/Lane20/Shift(1)/102015062412000001.jpg\"", image);
        }

        /// <summary>
        /// Checks that the dashboard figures carry their fields and that today's pay requests are
        /// listed.
        /// </summary>
        [Fact]
        public async Task Dashboard_FiguresAndPayRequestsOfTheDay()
        {
            AppFactory.Sql("DELETE FROM fastagreqpay WHERE FastagTransactionNumber = 'FTDASH0001'");
            // One accepted pay request of today with toll fare 95 and both times set to now.
            AppFactory.Sql("INSERT INTO fastagreqpay (FastagTransactionNumber, TransactionDateTime, TagID, VRN, TollFare, Result, RequestTime) VALUES ('FTDASH0001', NOW(), 'TAGD1', 'KA01X1', 95, 'ACCEPTED', NOW())");
            HttpClient client = await SignInFasTag();
            string figures = await AppFactory.Post(client, "/FasTag/FastagDashboard/GetFastagDashboard");
            // Only the presence of the fields is checked, because other tests add pay requests of
            // today and the counts vary.
            Assert.Contains("\"ReqPayCount\"", figures);
            Assert.Contains("\"PendingResponse\"", figures);
            string reqPay = await AppFactory.Post(client, "/FasTag/FastagDashboard/GetReqPay");
            Assert.Contains("\"FastagTransactionNumber\":\"FTDASH0001\"", reqPay);
            // TollFare comes back as the number 95.
            Assert.Contains("\"TollFare\":95", reqPay);
        }

        /// <summary>
        /// Walks the service manager through a failed check, a restart, a passing check, the
        /// service list, a single-service restart and the SFTP check.
        /// </summary>
        [Fact]
        public async Task Services_StatusStartAndRecheck_ThroughTheServiceManager()
        {
            HttpClient client = await SignInFasTag();
            // Relies on the fresh state location set in the constructor: nothing has started the
            // services yet in this process, so the check answers fail.
            Assert.Equal("fail", await AppFactory.Post(client, "/FasTag/FastagDashboard/CheckServiceStatus"));
            Assert.Equal("success", await AppFactory.Post(client, "/FasTag/FastagDashboard/RestartService"));
            Assert.Equal("success", await AppFactory.Post(client, "/FasTag/FastagDashboard/CheckServiceStatus"));
            string services = await AppFactory.Post(client, "/FasTag/FastagDashboard/GetServerServices");
            // Service 1 is listed with its ID and name together, in this field order.
            Assert.Contains("\"ServiceID\":1,\"ServiceName\":\"FASTag 2.4 SFTP service\"", services);
            // The list shows a ServiceStatus of 0 right after the restart above.
            Assert.Contains("\"ServiceStatus\":0", services);
            // Restarting a single service by its ID answers the bare text true.
            Assert.Equal("true", await AppFactory.Post(client, "/FasTag/FastagDashboard/ServiceRestart", "serivceId", "1"));
            // The SFTP service check also answers success after the restart.
            Assert.Equal("success", await AppFactory.Post(client, "/FasTag/FastagDashboard/CheckSftpServiceStatus"));
        }

        /// <summary>
        /// Checks a tag's blacklist and bank rows and that one lane row plus one bank row raise
        /// today's counts by exactly one each.
        /// </summary>
        [Fact]
        public async Task Reconciliation_BlacklistAndBankRowsOfATag_AndTheCountsOfADay()
        {
            // Both cleanups run before the baseline is read, so rows from an earlier run are not
            // counted in it.
            AppFactory.Sql("DELETE FROM fasttagtransactionupload WHERE TagID = 'TAGREC0001'");
            AppFactory.Sql("DELETE FROM lanetransactions WHERE LaneTransactionNumber = 910000000301");
            HttpClient client = await SignInFasTag();
            // Reads today's counts before seeding, so the test checks a difference of one and not
            // an absolute count that other tests change.
            JsonElement before = JsonDocument.Parse(await AppFactory.Post(client, "/FasTag/FastagReconciliation/SearchTransactionb", "StartDate", Today)).RootElement[0];
            // One FASTag lane transaction and one uploaded bank transaction of today.
            LaneTransaction(910000000301);
            // Txnts is NOW() so the row counts as today's bank transaction. Its fixed timestamps
            // are the text expected back from the blacklist row query.
            AppFactory.Sql("INSERT INTO fasttagtransactionupload (TagID, TID, VRN, VTP, TransactionTimestamp, Transaction_Timestamp, Txnts) VALUES ('TAGREC0001', 'TIDREC', 'DL01R1', 'LVAN', '2024-06-01 10:00:00', '2024-06-01 10:00:00', NOW())");
            string rows = await AppFactory.Post(client, "/FasTag/FastagReconciliation/GetBlklistRowdtl", "laneId", "1", "TagId", "TAGREC0001");
            // Exactly one row with three fields in this order; the timestamp comes back as the
            // stored text.
            Assert.Equal("[{\"TransactionTimestamp\":\"2024-06-01 10:00:00\",\"TID\":\"TIDREC\",\"VRN\":\"DL01R1\"}]", rows);
            // The expected count object. For a baseline of PlazaCount 7 and BankCount 4 it reads
            // {"StartDate":null,"PlazaCount":8,"BankCount":5}. StartDate is null in the answer
            // even though a date was posted.
            string counts = "{\"StartDate\":null,\"PlazaCount\":" + (before.GetProperty("PlazaCount").GetInt32() + 1) + ",\"BankCount\":" + (before.GetProperty("BankCount").GetInt32() + 1) + "}";
            Assert.Equal("[" + counts + "]", await AppFactory.Post(client, "/FasTag/FastagReconciliation/SearchTransactionb", "StartDate", Today));
            // SearchTransaction wraps the same counts in FastagReconciliationup and adds
            // FastagConfiguration "2.5"; the whole text must match.
            Assert.Equal("{\"FastagReconciliationup\":[" + counts + "],\"FastagConfiguration\":\"2.5\"}", await AppFactory.Post(client, "/FasTag/FastagReconciliation/SearchTransaction", "StartDate", Today));
            AppFactory.Sql("DELETE FROM vrn_and_vehicle_info WHERE TagID = 'TAGREC0001'");
            // A vehicle-info row for the tag on plaza 1, which GetTrxRowdtl returns below.
            AppFactory.Sql("INSERT INTO vrn_and_vehicle_info (TagID, plazaid, VehicleRegNumber, UpdatedTime, Amount) VALUES ('TAGREC0001', '1', 'DL01R1', '2024-06-01 10:00:00', 55)");
            string tag = await AppFactory.Post(client, "/FasTag/FastagReconciliation/GetTrxRowdtl", "TagId", "TAGREC0001", "laneId", "1");
            Assert.Contains("\"VehicleRegNumber\":\"DL01R1\"", tag);
            // The tag detail also carries the configuration value.
            Assert.Contains("\"FastagConfiguration\":\"2.5\"", tag);
        }

        /// <summary>
        /// Shows that reprocessing a declined reconciliation row marks it processed, creates lane
        /// transaction old+1 with a history row, and lists it in the report.
        /// </summary>
        [Fact]
        public async Task Reprocess_DeclinedTransaction_GetsNewNumberAndHistory()
        {
            long number = 920000000001;
            LaneTransaction(number, ", CardID", ", 'TAGRP0001'");
            // Reprocessing creates lane transaction 920000000002 (number + 1, as asserted below),
            // so the one left by an earlier run is removed first.
            AppFactory.Sql("DELETE FROM lanetransactions WHERE LaneTransactionNumber = @p0", number + 1);
            AppFactory.Sql("DELETE FROM ihmcltollreconciliation WHERE TagId = 'TAGRP0001'");
            AppFactory.Sql("DELETE FROM fastagreprocessedhistory WHERE OldLaneTransactionNumber = @p0", number);
            // One declined reconciliation row for the seeded lane transaction, on lane 2 and with
            // today's date.
            AppFactory.Sql("INSERT INTO ihmcltollreconciliation (LaneID, LaneTransactionNumber, FastagTransactionNumber, TransactionDateTime, TagId, TId, PlateNumber, TagClass, ReasonCode)"
                + " VALUES (2, @p0, 'FTRP0001', NOW(), 'TAGRP0001', 'TIDRP', 'GJ01RP1', 'VC4', 'DECLINED')", number);
            HttpClient client = await SignInFasTag();
            // With isRealTime and isSearch both 0, the declined rows of today for this tag are
            // listed.
            string rows = await AppFactory.Post(client, "/FasTag/FastagReprocessed/GetTransaction", "StartDate", Today, "TagId", "TAGRP0001", "ReasonCode", "DECLINED", "isRealTime", "0", "isSearch", "0");
            Assert.Contains("\"LaneTransactionN\":\"920000000001\"", rows);
            // Marks every returned row as selected by flipping Isprocess from 0 to 1 in the
            // listing's own JSON. For example, [{...,"Isprocess":0,...}] becomes
            // [{...,"Isprocess":1,...}], which is the list TransAutoReprocess takes.
            string selected = rows.Replace("\"Isprocess\":0", "\"Isprocess\":1");
            Assert.Contains("success", await AppFactory.Post(client, "/FasTag/FastagReprocessed/TransAutoReprocess", "malTransList", selected));
            // IsProcessed is 1 once the reconciliation row has been reprocessed.
            Assert.Equal(1, AppFactory.Sql("SELECT IsProcessed FROM ihmcltollreconciliation WHERE TagId = 'TAGRP0001'"));
            // The new lane number is the old one plus one: 920000000001 becomes 920000000002. The
            // history row links the two.
            Assert.Equal(920000000002L, AppFactory.Sql("SELECT NewLaneTransactionNumber FROM fastagreprocessedhistory WHERE OldLaneTransactionNumber = @p0", number));
            // An empty TagID does not restrict the report, and the reprocessed transaction appears
            // in it.
            Assert.Contains("\"FastagTransactionNumber\":\"FTRP0001\"", await AppFactory.Post(client, "/FasTag/ReconciliationReport/GetTransaction", "StartDate", Today, "EndDate", Today, "TagID", ""));
        }

        [Fact]
        public async Task Reprocess_AndManualReprocess_ReadTheVehiclesTagsFromTheBank()
        {
            await RegisterTag("TAGBANK0001", "MH12BK0001", "TIDBANK1");
            // A second tag for the same vehicle with exception code 05.
            await RegisterTag("TAGBANK0002", "MH12BK0001", "TIDBANK2", "05");
            HttpClient client = await SignInFasTag();
            // This screen's parameter is VehNo, and it lists every tag of the vehicle.
            string all = await AppFactory.Post(client, "/FasTag/FastagReprocessed/GetTagStatusDtl", "VehNo", "MH12BK0001");
            Assert.Contains("\"TagID\":\"TAGBANK0001\"", all);
            // An exception tag is shown with the text Blacklist in EXCCODE, not with its code.
            Assert.Contains("\"EXCCODE\":\"Blacklist\"", all);
            // The manual screen takes VehicleNo and leaves out the tag registered with 05.
            string valid = await AppFactory.Post(client, "/FasTag/ManualFastagReprocess/GetTagStatusDtl", "VehicleNo", "MH12BK0001");
            Assert.Contains("TAGBANK0001", valid);
            Assert.DoesNotContain("TAGBANK0002", valid);
            // An unknown vehicle gives "[]".
            Assert.Equal("[]", await AppFactory.Post(client, "/FasTag/ManualFastagReprocess/GetTagStatusDtl", "VehicleNo", "UNKNOWN01"));
        }

        // The page takes the tag's class from the bank and sends the plaza's mapping of it
        // (/GetComboItems over mplazamappingclass); the bank's class as such is refused.
        [Theory]
        [InlineData(true, "success", 3)]
        [InlineData(false, "Select Valid Tag Class", 0)]
        public async Task ManualReprocess_ProcessesWithThePlazasMappingOfTheBanksClass(bool mapped, string answer, int attribute)
        {
            // With mapped true the plaza's mapped class is sent and processing succeeds, setting
            // ATTRIBUTE_1 to 3. With mapped false the bank's raw VC4 is refused and ATTRIBUTE_1
            // stays 0.
            long number = 930000000001;
            // ATTRIBUTE_1 starts at 0, so the refused case can check that nothing changed. TIDNo
            // and PosId start as 'NA'.
            LaneTransaction(number, ", TIDNo, PosId, ATTRIBUTE_1", ", 'NA', 'NA', 0");
            await RegisterTag("TAGMAN0001", "UP01MN1", "TIDMAN");
            HttpClient client = await SignInFasTag();
            // Status 0 lists today's lane transactions that have not yet been processed.
            string rows = await AppFactory.Post(client, "/FasTag/ManualFastagReprocess/GetTransactionList", "StartDate", Today, "Status", "0");
            Assert.Contains("\"LaneTransactionN\":\"930000000001\"", rows);
            // The bank reports VC4, the class RegisterTag always sets.
            Assert.Contains("\"VEHICLECLASS\":\"VC4\"", await AppFactory.Post(client, "/FasTag/ManualFastagReprocess/GetTagStatusDtl", "VehicleNo", "UP01MN1"));
            // The same combo request the page sends: active rows of mplazamappingclass as
            // NPCIClass and QCLASSSubDesc pairs.
            string classes = await AppFactory.Post(client, "/GetComboItems", "idCoumnName", "NPCIClass", "valueColumnName", "QCLASSSubDesc", "tableName", "mplazamappingclass",
                "filterOptions", "Active=1", "isDistinct", "false");
            // Each combo item is read as [id, value]. The mapped case takes the value of the item
            // whose id is VC4, for example ["VC4","Car/Jeep"] gives "Car/Jeep". First throws if no
            // active mapping for VC4 exists.
            string tagClass = mapped ? JsonDocument.Parse(classes).RootElement.EnumerateArray().First(c => c[0].GetString() == "VC4")[1].GetString() : "VC4";
            string trans = "[{'LaneTransactionN':'930000000001','TagClass':'" + tagClass + "','CardID':'TAGMAN0001','TIDNo':'TIDMAN','VehicleNumber':'UP01MN1'}]";
            // The answer is "success" or "Select Valid Tag Class" depending on the class sent.
            Assert.Contains(answer, await AppFactory.Post(client, "/FasTag/ManualFastagReprocess/TransProcess", "transList", trans));
            // ATTRIBUTE_1 is 3 after successful processing and stays 0 after refusal.
            Assert.Equal(attribute, AppFactory.Sql("SELECT ATTRIBUTE_1 FROM lanetransactions WHERE LaneTransactionNumber = @p0", number));
        }

        [Fact]
        public async Task FastagViolation_ListsUnmatchedViolationsOfTheDay()
        {
            AppFactory.Sql("DELETE FROM t_fastagtxn_unmatched WHERE FastagTrxnNumber = 'FTVIO0001'");
            // A violation row of today with Lane and TagClassID stored as text, tag class code VC4
            // and AVC class code VC7.
            AppFactory.Sql("INSERT INTO t_fastagtxn_unmatched (Lane, TagClassID, TCSubClassID, AVCClassID, IsViolation, FastagTrxnNumber, VehicleNo, Txnts, TagID, TCClassCode, AVCClassCode)"
                + " VALUES ('3', '4', 1, 3, 1, 'FTVIO0001', 'RJ14V1', NOW(), 'TAGVIO1', 'VC4', 'VC7')");
            HttpClient client = await SignInFasTag();
            string rows = await AppFactory.Post(client, "/FasTag/FastagViolation/SearchTransaction", "StartDate", Today, "EndDate", Today);
            Assert.Contains("\"FastagTrxnNumber\":\"FTVIO0001\"", rows);
            // The row's TagClass comes back as VC4.
            Assert.Contains("\"TagClass\":\"VC4\"", rows);
        }

        [Fact]
        public async Task ManualRequestAndResponse_FiltersByDateAndTag()
        {
            AppFactory.Sql("DELETE FROM fastagmanualrequest WHERE TAGID = 'TAGMRR0001'");
            // One manual bank request for the tag, on lane 2, with request and response times of
            // now.
            AppFactory.Sql("INSERT INTO fastagmanualrequest (TAGID, REGNUMBER, TID, VEHICLECLASS, TAGSTATUS, EXCCODE, COMVEHICLE, REQUESTTIME, RESPONSETIME, LANEID) VALUES ('TAGMRR0001', 'TN01M1', 'TIDM', 'VC4', 'A', '00', 'F', NOW(), NOW(), 2)");
            HttpClient client = await SignInFasTag();
            Assert.Equal(HttpStatusCode.OK, (await client.GetAsync("/FasTag/ManualRequestAndResponse")).StatusCode);
            string rows = await AppFactory.Post(client, "/FasTag/ManualRequestAndResponse/ManualRequestResponse", "StartDate", Today, "EndDate", Today, "TAGID", "TAGMRR0001");
            Assert.Contains("\"REGNUMBER\":\"TN01M1\"", rows);
            Assert.Contains("\"TAGSTATUS\":\"A\"", rows);
            // The tag filter is applied: the same dates with another tag give "[]".
            Assert.Equal("[]", await AppFactory.Post(client, "/FasTag/ManualRequestAndResponse/ManualRequestResponse", "StartDate", Today, "EndDate", Today, "TAGID", "OTHERTAG"));
        }

        [Fact]
        public async Task OsiTransactions_ListTheActiveSIsTransactions()
        {
            AppFactory.Sql("DELETE FROM ositransactions WHERE Txn_no = 'OSI0001'");
            // One transaction of today for plaza 1 with vehicle number KL07OS1.
            AppFactory.Sql("INSERT INTO ositransactions (PlazaID, Txn_no, Txn_dt, veh_reg_no, daily_pass_id, tag_id, lane_id, SI, amt_paid, AddedDate) VALUES (1, 'OSI0001', NOW(), 'KL07OS1', 'DP1', 'TAGOSI1', 4, 'FasTag', 40, NOW())");
            HttpClient client = await SignInFasTag();
            await client.GetAsync("/FasTag/OSITransactionList");
            // The vehicle filter "OS1" is only part of KL07OS1 and still finds the row, so the
            // filter matches a part of the number.
            string rows = await AppFactory.Post(client, "/FasTag/OSITransactionList/GetGridList", "StartDate", Today, "EndDate", Today, "veh_reg_no", "OS1", "isRealTime", "false");
            Assert.Contains("\"Txn_no\":\"OSI0001\"", rows);
            // The plaza's name is joined in from PlazaID 1.
            Assert.Contains("\"PlazaName\":\"Demo Toll Plaza\"", rows);
            // No integrator active: the grid still answers (MSIID 0, the FTR query).
            AppFactory.Sql("UPDATE mmastersi SET Active = 0 WHERE MSIID = 1");
            try
            {
                // The screen is opened again after the change, just as at the start of the test,
                // before the grid is asked.
                await client.GetAsync("/FasTag/OSITransactionList");
                Assert.Contains("\"Txn_no\":\"OSI0001\"", await AppFactory.Post(client, "/FasTag/OSITransactionList/GetGridList", "StartDate", Today, "EndDate", Today, "veh_reg_no", "OS1", "isRealTime", "false"));
            }
            finally
            {
                AppFactory.Sql("UPDATE mmastersi SET Active = 1 WHERE MSIID = 1");
            }
        }

        [Fact]
        public async Task OnlineTransactionStatus_SearchAndTheBanksAnswer()
        {
            await RegisterTag("TAGONL0001", "AP09ON1", "TIDONL");
            using (var http = new HttpClient())
            {
                await http.PostAsync(StandInUrl + "/FastagApi/ReqPay", new StringContent("1,1,FTONL0001,TAGONL0001,75,3", Encoding.UTF8, "text/plain"));
            }
            AppFactory.Sql("DELETE FROM fasttagtransactionupload WHERE Txnid = 'FTONL0001'");
            AppFactory.Sql("DELETE FROM fastagreqpay WHERE FastagTransactionNumber = 'FTONL0001'");
            // The upload row gives the lane (3), result and fare for today's search.
            AppFactory.Sql("INSERT INTO fasttagtransactionupload (LaneID, Txnid, Txnts, VehicleTagID, TMDTagVRN, Result, TollFare) VALUES (3, 'FTONL0001', NOW(), 'TAGONL0001', 'AP09ON1', 'ACCEPTED', 75)");
            // The pay request row carries both the request time and the response time.
            AppFactory.Sql("INSERT INTO fastagreqpay (FastagTransactionNumber, TransactionDateTime, TagID, RequestTime, ResponseTime) VALUES ('FTONL0001', NOW(), 'TAGONL0001', NOW(), NOW())");
            HttpClient client = await SignInFasTag();
            string rows = await AppFactory.Post(client, "/FasTag/OnlineTransactionStatus/SearchTransaction", "StartDate", Today, "EndDate", Today, "TagID", "TAGONL0001");
            Assert.Contains("\"Txnid\":\"FTONL0001\"", rows);
            // TransDateTime starts with today's date and a space, which a time then follows.
            Assert.Contains("\"TransDateTime\":\"" + Today + " ", rows);
            string bank = await AppFactory.Post(client, "/FasTag/OnlineTransactionStatus/FindOnlineTransactionResult", "TransactionNumber", "FTONL0001");
            // The lane comes back as the text "3", matching the upload row.
            Assert.Contains("\"LaneId\":\"3\"", bank);
            Assert.Contains("\"Result\":\"ACCEPTED\"", bank);
            // The bank answer carries the transaction status SUCCESS as well as the accepted
            // result.
            Assert.Contains("\"TransactionStatus\":\"SUCCESS\"", bank);
            // The ETC transaction and SI audit pages ask for the same answer by /FasTag/TagStatus/... (Startup's route).
            Assert.Contains("\"Result\":\"ACCEPTED\"", await AppFactory.Post(client, "/FasTag/TagStatus/FindOnlineTransactionResult", "TransactionNumber", "FTONL0001"));
        }

        [Fact]
        public async Task ManualTransactions_ReviewAndSIAudit()
        {
            long number = 940000000001;
            // Tag, vehicle number and FASTag number on the lane row are what the SI audit search
            // and the review return.
            LaneTransaction(number, ", CardID, VehicleNumber, FastagTransactionNumber", ", 'TAGSI0001', 'OD02SI1', 'FTSI0001'");
            AppFactory.Sql("DELETE FROM lanetransactionsprocesstime WHERE LaneTransactionNumber = @p0", number);
            // The process-time row starts with IsSI 0 and IsAuditorAccepted 1; HTransactionNumber
            // 5550001 is the key the audit update uses.
            AppFactory.Sql("INSERT INTO lanetransactionsprocesstime (LaneTransactionNumber, HTransactionNumber, IsSI, IsAuditorAccepted) VALUES (@p0, 5550001, 0, 1)", number);
            HttpClient client = await SignInFasTag();
            await client.GetAsync("/FasTag/SOLRIVIOManualSIAudit");
            // SIAuditStatus 3 together with ProcessMode 7 lists this not-yet-audited row.
            string pending = await AppFactory.Post(client, "/FasTag/SOLRIVIOManualSIAudit/SearchTransaction", "StartDate", Today, "EndDate", Today, "ProcessMode", "7", "TagID", "TAGSI0001", "SIAuditStatus", "3");
            Assert.Contains("\"FastagTransactionNumber\":\"FTSI0001\"", pending);
            // The audit is saved by HTransactionNumber with IsSI 1 and a remark.
            Assert.Contains("Save successfully", await AppFactory.Post(client, "/FasTag/SOLRIVIOManualSIAudit/UpdateLanetxnprocesstime", "SIRemark", "Plate checked", "IsSI", "1", "HTransactionNumber", "5550001"));
            // The audit records the signed-in user, admin, as SIAuditUserID.
            Assert.Equal("admin", AppFactory.Sql("SELECT SIAuditUserID FROM lanetransactionsprocesstime WHERE LaneTransactionNumber = @p0", number));
            // ManualAudited 1 lists the rows just audited.
            string reviewed = await AppFactory.Post(client, "/FasTag/ReviewManualTransaction/ManualTransaction", "StartDate", Today, "EndDate", Today, "TagID", "TAGSI0001", "ManualAudited", "1");
            // The review shows IsSI as the text Accepted and not as 1.
            Assert.Contains("\"IsSI\":\"Accepted\"", reviewed);
            // The manual review export's HideColumns (counted from 0; its last entry, 52, has no closing comma).
            int[] hidden = { 0, 1, 3, 4, 5, 8, 10, 11, 12, 13, 16, 17, 19, 21, 23, 24, 26, 28, 29, 30, 31, 32, 33, 37, 38, 39, 42, 43, 45 };
            Assert.Equal(new[] { "Lane", "TCClass", "AnprNumber", "TagClass", "ProcessMode", "VehicleNo", "TagID", "FastagTransactionNumber", "HTrxnNumber", "AVCClass",
                "AcceptedAmount", "ViolationAcceptedAmount", "IsReprocessed", "DateTime", "IsSI", "IsAuditorAccepted", "SIAuditUserID", "SIAuditDateTime" }, AppFactory.ShownColumns(reviewed, 0, hidden));
        }

        /// <summary>
        /// Covers the tag status screen: local blacklist search and detail, history, updating the
        /// status code, the bank's online status, the stored request XML, and signing without a
        /// certificate.
        /// </summary>
        [Fact]
        public async Task TagStatus_BlacklistSearchUpdateOnlineStatusAndBankSideList()
        {
            AppFactory.Sql("DELETE FROM ihmclblacklistfinaltagdetails WHERE TagID = 'TAGBL0001'");
            AppFactory.Sql("DELETE FROM ihmclblacklistaddtagsdetail WHERE TagID = 'TAGBL0001'");
            // The final blacklist entry with status Blacklist and code 05, the row that
            // SaveTagStatusCode later changes.
            AppFactory.Sql("INSERT INTO ihmclblacklistfinaltagdetails (TagID, Status, excCode, UpdatedTime) VALUES ('TAGBL0001', 'Blacklist', '05', NOW())");
            AppFactory.Sql("INSERT INTO ihmclblacklistaddtagsdetail (TrxSID, TagID, REGNUMBER, TAGSTATUS, TID, EffectiveDate) VALUES ('P1', 'TAGBL0001', 'WB02BL1', 'A', 'TIDBL', NOW())");
            // A stored blacklist request whose XML names the tag; GetBlacklistRequestData returns
            // it below.
            AppFactory.Sql("INSERT INTO fastagrequestblacklist (ProjectID, PlazaID, FastagReq_FileID, CCHTRANSACTIONID, RequestXml, AddedDate) VALUES (1, 1, 8, 'TAGBL0001', '<ReqDetails tagId=\"TAGBL0001\" vehicleRegNo=\"\" TID=\"\"/>', NOW())");
            await RegisterTag("TAGBL0001", "WB02BL1", "TIDBL", "05");
            HttpClient client = await SignInFasTag();
            // The registration number comes from the add-tags detail row.
            Assert.Contains("\"RegNo\":\"WB02BL1\"", await AppFactory.Post(client, "/FasTag/TagStatus/FindBlackListTagStatus", "TagID", "TAGBL0001"));
            Assert.Contains("\"excCode\":\"05\"", await AppFactory.Post(client, "/FasTag/TagStatus/ShowBlackListDtl", "TagID", "TAGBL0001"));
            AppFactory.Sql("DELETE FROM fastagblacklistrespdetailshistory WHERE TagID = 'TAGBL0001'");
            AppFactory.Sql("INSERT INTO fastagblacklistrespdetailshistory (TagID, Status, excCode, UpdatedTime) VALUES ('TAGBL0001', 'A', '05', NOW())");
            // The history row's status and code come back next to each other, in this order.
            Assert.Contains("\"Status\":\"A\",\"excCode\":\"05\"", await AppFactory.Post(client, "/FasTag/TagStatus/ShowBlackList", "TagID", "TAGBL0001"));
            // The answer text is the message, a pipe, then the new status and code separated by a
            // comma.
            Assert.Contains("Updated successfully.|Valid,00", await AppFactory.Post(client, "/FasTag/TagStatus/SaveTagStatusCode", "status", "Valid", "code", "00", "tagId", "TAGBL0001"));
            // The update reaches the final-details row, whose code goes from 05 to 00.
            Assert.Equal("00", AppFactory.Sql("SELECT excCode FROM ihmclblacklistfinaltagdetails WHERE TagID = 'TAGBL0001'"));
            // The online lookup asks the bank with ddlValue 1 and the tag ID, and shows the bank's
            // code as text.
            Assert.Contains("\"EXCCODE\":\"Blacklist\"", await AppFactory.Post(client, "/FasTag/TagStatus/FindOnlineTagStatus", "ddlValue", "1", "objData", "TAGBL0001"));
            // The stored request XML comes back with its tagId attribute intact.
            Assert.Contains("tagId=\"TAGBL0001\"", await AppFactory.Post(client, "/FasTag/TagStatus/GetBlacklistRequestData", "ddlValue", "1", "TagID", "TAGBL0001"));
            // Signing without the certificate file tells the caller that the answer is not signed XML.
            RalleLor.TMS.Web.Areas.FasTag.Controllers.TagStatusController.SignXmlFile("<ReqDetails/>", out bool signed, "/nonexistent/api.pfx");
            Assert.False(signed);
        }

        [Fact]
        public async Task Upload_OfflineAndBankFiles_AndABadDateIsRefused()
        {
            // Both cleanups remove rows by the vehicle and transaction numbers this test uses.
            AppFactory.Sql("DELETE FROM offlinetransactions WHERE VehicleNumber = 'HR26UP1'");
            AppFactory.Sql("DELETE FROM plazabankcomprsn WHERE FastagTransactionNumber LIKE 'FTUP%'");
            HttpClient client = await SignInFasTag();
            // One offline row with no tag and tag class 0, as JSON with double quotes.
            string offline = "[{\"MachineNumber\":4,\"DATE\":\"2024-06-01\",\"TIME\":\"2024-06-01T10:15:00\",\"VEHICLETYPE\":\"LCV\",\"PASSAGETYPE\":\"Return Journey\",\"VEHICLENUMBER\":\"HR26UP1\",\"AMOUNT\":120,\"TagId\":\"\",\"TagClassId\":0}]";
            Assert.Contains("success", await AppFactory.Post(client, "/FasTag/UploadTransaction/InsertTransactions", "transList", offline));
            // Both columns hold "2" for this row; the values are compared as text.
            Assert.Equal("2", AppFactory.Sql("SELECT MopOrTagClass FROM offlinetransactions WHERE VehicleNumber = 'HR26UP1'"));
            Assert.Equal("2", AppFactory.Sql("SELECT ClassOrTag FROM offlinetransactions WHERE VehicleNumber = 'HR26UP1'"));
            // Bank rows as single-quoted JSON with the date written as day-month-year and a time.
            string bank = "[{'FastagTransactionNumber':'FTUP0001','TransactionDateTime':'01-06-2024 10:20:00','TagId':'TAGUP1','LicencePlateNo':'HR26UP2','TagClass':'VC4','AVCVehicleClass':'VC4','MapperVehicleClass':'VC4','TxnStatus':'ACCEPTED','AcceptedAmount':'65'}]";
            Assert.Contains("success", await AppFactory.Post(client, "/FasTag/UploadTransaction/InsertFastagData", "transList", bank));
            Assert.Equal("TAGUP1", AppFactory.Sql("SELECT TagId FROM plazabankcomprsn WHERE FastagTransactionNumber = 'FTUP0001'"));
            // The same data with double quotes and a new number is also accepted, so both quote
            // styles load.
            Assert.Contains("success", await AppFactory.Post(client, "/FasTag/UploadTransaction/InsertFastagData", "transList", bank.Replace("FTUP0001", "FTUP0003").Replace("'", "\"")));
            Assert.Equal("HR26UP2", AppFactory.Sql("SELECT LicencePlateNo FROM plazabankcomprsn WHERE FastagTransactionNumber = 'FTUP0003'"));
            // A date that cannot be read makes the whole upload fail with this message.
            Assert.Contains("Failed to Insert Transaction Details", await AppFactory.Post(client, "/FasTag/UploadTransaction/InsertFastagData", "transList", bank.Replace("FTUP0001", "FTUP0002").Replace("01-06-2024", "2024/31/31")));
            // Nothing from the failed upload is stored; COUNT(*) comes back as a long, hence 0L.
            Assert.Equal(0L, AppFactory.Sql("SELECT COUNT(*) FROM plazabankcomprsn WHERE FastagTransactionNumber = 'FTUP0002'"));
            // A database error during the insert (here the table is away) is told as a failure.
            AppFactory.Sql("RENAME TABLE plazabankcomprsn TO plazabankcomprsn_away");
            try { Assert.Contains("Failed to Insert Transaction Details", await AppFactory.Post(client, "/FasTag/UploadTransaction/InsertFastagData", "transList", bank.Replace("FTUP0001", "FTUP0004"))); }
            finally { AppFactory.Sql("RENAME TABLE plazabankcomprsn_away TO plazabankcomprsn"); }
        }

        [Theory]
        [InlineData("AcceptTransactionByAuditor", "Accepted successfully", 1, 1)]
        [InlineData("RejectTransactionByAuditor", "Rejected successfully", 0, 0)]
        public async Task Violation_SearchAuditAndReview(string action, string message, int violation, int stillViolation)
        {
            // An 18-digit lane number (JSON.parse would round it): the page posts the row's text copies.
            long number = 102116122600000073 + violation * 2;
            // The FASTag numbers become FTVT0000 for reject and FTVT0001 for accept.
            string ftn = "FTVT000" + violation;
            // AVCTransactionNumber reuses the lane number through @p0, and the row starts with 2
            // axles.
            LaneTransaction(number, ", AVCTransactionNumber, NoOfAxle", ", @p0, 2");
            AppFactory.Sql("DELETE FROM fastagtollreconciliation WHERE FastagTransactionNumber = @p0", ftn);
            AppFactory.Sql("DELETE FROM fastagtransactionaudit WHERE FastagTransactionNumber = @p0", ftn);
            // REPLACE overwrites the AVC row left by an earlier run, so the axle count starts at 2
            // each time.
            AppFactory.Sql("REPLACE INTO laneavctransactions (AVCTransactionNumber, LaneID, NoOfAxle) VALUES (@p0, 2, 2)", number);
            // A violation row for today on lane 2, toll zone 101, with tag class VC4.
            AppFactory.Sql("INSERT INTO fastagtollreconciliation (LaneID, LaneTransactionNumber, FastagTransactionNumber, TollZoneId, TagID, TID, VRN, TransactionDateTime, TMDTagVC, IsViolation)"
                + " VALUES (2, @p0, @p1, '101', 'TAGVT1', 'TIDVT', 'MP09VT1', NOW(), 'VC4', 1)", number, ftn);
            HttpClient client = await SignInFasTag();
            string rows = await AppFactory.Post(client, "/FasTag/ViolationTransaction/SearchViolationTransaction", "StartDate", Today, "EndDate", Today, "PlazaID", "1", "VRN", "MP09VT1", "isRealTime", "false");
            Assert.Contains("\"FastagTransactionNumber\":\"" + ftn + "\"", rows);
            // The lane number appears as text under three names; the page posts these text copies
            // instead of parsed numbers.
            Assert.Contains("\"LaneTransactionNo\":\"" + number + "\"", rows);
            Assert.Contains("\"LaneTransactionNumber\":\"" + number + "\"", rows);
            Assert.Contains("\"AVCTrxnNo\":\"" + number + "\"", rows);
            // As the page's export counts (HideColumns, from 0).
            int[] hidden = { 0, 1, 2, 3, 4, 5, 7, 8, 11, 12, 13, 14, 15, 16, 17, 18, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32, 33, 35, 42, 43, 44, 45, 46, 47, 48, 49, 50, 51, 52, 53, 54, 55, 56, 57 };
            // As in the ETC test, these are the names left after the hidden positions, so any
            // change to the query's field order breaks this list.
            Assert.Equal(new[] { "FastagTransactionNumber", "TagID", "VRN", "TransDateTime", "LaneID", "TagClass", "TcClassName", "AVCClass", "MapperClass", "FAmount", "BankAcceptedAmount" },
                AppFactory.ShownColumns(rows, 0, hidden));
            // The page's script names the text fields it posts for each number; the script and
            // this query must agree on these names.
            Assert.Contains("{ LaneTransactionNumber: 'LaneTransactionNo', AVCTransactionNumber: 'AVCTrxnNo', ImgLaneTransactionNumber: 'ImgLaneTrxnNo' }",
                await client.GetStringAsync("/FasTag/ViolationTransaction"));
            // The jsonData.-prefixed names bind to the action's model. NoOfAxle 3 differs from the
            // stored 2, so the axle update can be seen.
            Assert.Contains(message, await AppFactory.Post(client, "/FasTag/ViolationTransaction/" + action, "jsonData.FastagTransactionNumber", ftn, "jsonData.LaneTransactionNumber", number.ToString(),
                "jsonData.AVCTransactionNumber", number.ToString(), "jsonData.LaneID", "2", "jsonData.TollZoneId", "101", "jsonData.TagID", "TAGVT1", "jsonData.VRN", "MP09VT1",
                "jsonData.TransactionDateTime", Today + " 10:00:00", "jsonData.TMDTagVC", "VC4", "jsonData.AVCClassID", "3", "jsonData.NoOfAxle", "3"));
            // Accepting leaves IsViolation at 1 and rejecting sets it to 0.
            Assert.Equal(stillViolation, AppFactory.Sql("SELECT IsViolation FROM fastagtollreconciliation WHERE FastagTransactionNumber = @p0", ftn));
            // Both decisions write an audit row that carries the lane number.
            Assert.Equal(number, AppFactory.Sql("SELECT LaneTransactionNumber FROM fastagtransactionaudit WHERE FastagTransactionNumber = @p0", ftn));
            // Either decision stamps AuditDateTime on the lane transaction.
            Assert.NotEqual(DBNull.Value, AppFactory.Sql("SELECT AuditDateTime FROM lanetransactions WHERE LaneTransactionNumber = @p0", number));
            // The posted axle count replaces the 2 stored on the AVC row.
            Assert.Equal(3, AppFactory.Sql("SELECT NoOfAxle FROM laneavctransactions WHERE AVCTransactionNumber = @p0", number));
            // With DateType AuditDate and status 1, the audited row appears in the review for
            // today.
            string review = await AppFactory.Post(client, "/FasTag/ViolationTransaction/SearchViolationReview", "StartDate", Today, "EndDate", Today, "PlazaID", "1", "ddlStatus", "1",
                "isRealTime", "false", "DateType", "AuditDate");
            Assert.Contains("\"FastagTransactionNumber\":\"" + ftn + "\"", review);
        }

        // Re-upload from the violation review sends an audited violation again, also one the bank has not answered.
        [Fact]
        public async Task ViolationReview_Reupload_SendsAnUnansweredViolationAgain()
        {
            // No bank response row exists for this number, which is the unanswered case under
            // test.
            AppFactory.Sql("DELETE FROM fastagviolationresponse WHERE FastagTransactionNumber = 'FTRU0001'");
            AppFactory.Sql("DELETE FROM fastagtransactionaudit WHERE FastagTransactionNumber = 'FTRU0001'");
            // The audit row starts as a violation that has already been transferred.
            AppFactory.Sql("INSERT INTO fastagtransactionaudit (FastagTransactionNumber, IsViolation, IsTransferred) VALUES ('FTRU0001', 1, 1)");
            HttpClient client = await SignInFasTag();
            // An empty Violationstatus is enough for the re-upload to be accepted.
            Assert.Contains("Transaction Reupload successfully.", await AppFactory.Post(client, "/FasTag/ViolationTransaction/UpdateIstransffed", "fastagnumber", "FTRU0001", "Violationstatus", ""));
            // IsTransferred goes back to 0, so the transaction is sent again.
            Assert.Equal(0, AppFactory.Sql("SELECT IsTransferred FROM fastagtransactionaudit WHERE FastagTransactionNumber = 'FTRU0001'"));
        }

        [Fact]
        public async Task SIAudit_ProcessModeList_ListsActiveModesOnly()
        {
            // IDs outside the seeded range are chosen so that the test's rows can be deleted
            // without touching real modes.
            AppFactory.Sql("DELETE FROM mtollxperttabletype WHERE MTTTID IN (934001, 934002)");
            // Two modes of type 34, both approved; only the first is active.
            AppFactory.Sql("INSERT INTO mtollxperttabletype (MTTTID, TypeID, Description, ShortDesc, Active, IsApproved) VALUES (934001, 34, 'FT test mode on', 'ON', 1, 1), (934002, 34, 'FT test mode off', 'OFF', 0, 1)");
            HttpClient client = await SignInFasTag();
            await client.GetAsync("/FasTag/SOLRIVIOManualSIAudit");
            // As BindComboDataAudit of the page asks for the process modes.
            string modes = await AppFactory.Post(client, "/GetComboItems", "idCoumnName", "MTTTID", "valueColumnName", "Description", "tableName", "mtollxperttabletype",
                "filterOptions", "Active=1 and isApproved=1 and TypeID=34", "isDistinct", "false");
            Assert.Contains("FT test mode on", modes);
            // The inactive mode is filtered out by Active=1.
            Assert.DoesNotContain("FT test mode off", modes);
        }

        [Fact]
        public async Task FilterLists_OfTheEtcAndSIScreens_AreSeeded()
        {
            HttpClient client = await SignInFasTag();
            // As the ETC page's BindDDL calls ask for them.
            Assert.Contains("\"value\":\"Handheld\"", await AppFactory.Post(client, "/Admin/Default/GetColumnData", "pageName", "master", "param", "34"));
            Assert.Contains("\"value\":\"DECLINED\"", await AppFactory.Post(client, "/Admin/Default/GetColumnData", "pageName", "laneincidents"));
            Assert.Contains("\"value\":\"Car\"", await AppFactory.Post(client, "/Admin/Default/GetColumnData", "pageName", "auditSubclass"));
            // As the review page's BindComboData asks for the SI auditors.
            Assert.Contains("siauditor", await AppFactory.Post(client, "/GetComboItems", "idCoumnName", "UserID", "valueColumnName", "UserID", "tableName", "muserinfo",
                "filterOptions", "Active=1 And IsApproved=1 and UserRoleID=18", "isDistinct", "false"));
        }

        [Fact]
        public async Task SIAutoAudit_MatchesThePlateTheAlprReads()
        {
            long number = 940000000101;
            // Like ManualTransactions_ReviewAndSIAudit, but with its own numbers, so the two tests
            // do not share rows.
            LaneTransaction(number, ", CardID, VehicleNumber, FastagTransactionNumber", ", 'TAGAA0001', 'OD02AA1', 'FTAA0001'");
            AppFactory.Sql("DELETE FROM lanetransactionsprocesstime WHERE LaneTransactionNumber = @p0", number);
            // IsSI starts at 0, so the value 2 at the end can only come from the auto audit.
            AppFactory.Sql("INSERT INTO lanetransactionsprocesstime (LaneTransactionNumber, HTransactionNumber, IsSI, IsAuditorAccepted) VALUES (@p0, 5550101, 0, 1)", number);
            HttpClient client = await SignInFasTag();
            await client.GetAsync("/FasTag/SOLRIVIOManualSIAudit");
            // The row must be listed as pending before it is audited.
            Assert.Contains("FTAA0001", await AppFactory.Post(client, "/FasTag/SOLRIVIOManualSIAudit/SearchTransaction", "StartDate", Today, "EndDate", Today, "ProcessMode", "7", "TagID", "TAGAA0001"));
            // Name and value pairs reused for both image requests; the second one only appends
            // AutoAudit.
            string[] image = { "LTNumber", number.ToString(), "LaneId", "2", "ShiftId", "1", "ImgDateTime", Today, "PlazaId", "1" };
            // The front image path is returned as a JSON string, so it is deserialised into the
            // plain URL.
            string path = JsonSerializer.Deserialize<string>(await AppFactory.Post(client, "/FasTag/SOLRIVIOManualSIAudit/GetTransactionImageFront", image));
            using (var http = new HttpClient())
            {
                (await http.PutAsync(path, new StringContent("OD02AA1"))).EnsureSuccessStatusCode();
            }
            // The same image request with AutoAudit true; its answer is not checked.
            await AppFactory.Post(client, "/FasTag/SOLRIVIOManualSIAudit/GetTransactionImageFront", image.Concat(new[] { "AutoAudit", "true" }).ToArray());
            // The auto audit answers 1, a hyphen, and the plate when the posted vehicle number
            // matches the one read.
            Assert.Contains("1-OD02AA1", await AppFactory.Post(client, "/FasTag/SOLRIVIOManualSIAudit/SOLRIVIOManualFastagAutoAuditpostdata", "VehicleNo", "OD02AA1"));
            // The auto audit sets IsSI to 2, unlike the manual audit, which sets 1.
            Assert.Equal(2, AppFactory.Sql("SELECT IsSI FROM lanetransactionsprocesstime WHERE LaneTransactionNumber = @p0", number));
        }

        [Fact]
        public async Task ViolationRearImage_TakesTheDateOfTheLaneTransactionNumber()
        {
            HttpClient client = await SignInFasTag();
            // A search runs first, as the page does before any image request; its answer is not
            // checked.
            await AppFactory.Post(client, "/FasTag/ViolationTransaction/SearchViolationTransaction", "StartDate", Today, "EndDate", Today, "PlazaID", "1", "isRealTime", "false");
            // Lane transaction number ...15 06 24: the 15th of June 2024.
            Assert.Equal("\"http://127.0.0.1:5208/DTP/PL01/Rear/2024/06/2024-06-15/Lane00/Shift(1)/950001150624R.jpg\"", await AppFactory.Post(client,
                "/FasTag/ViolationTransaction/GetTransactionImageRear", "LTNumber", "950001150624", "LaneId", "2", "ShiftId", "1", "ImgDateTime", Today + " 10:00:00", "PlazaId", "1"));
        }

        // The pages' own scripts: messages as (text, status), the date fields they have
        // filled, the bank file sent as InsertFastagData reads it, the plaza's class of the bank's, and the transaction detail of
        // the ETC and SI audit pages under names of its own, with the SI audit's accept and reject, and
        // the tag status blacklist link of each row reading its own row's tag.
        [Theory]
        [InlineData("/FasTag/UploadTransaction", "var list = JSON.stringify(rows);")]
        [InlineData("/FasTag/FastagReprocessed", "SetCurrentDateTimeToControl(['txtFromdate'])")]
        [InlineData("/FasTag/ManualFastagReprocess", "SetCurrentDateTimeToControl(['txtFromdate'])", "tagClasses[tag.VEHICLECLASS]")]
        [InlineData("/FasTag/FastagReconciliation", "SetCurrentDateTimeToControl(['txtFromdate'])")]
        [InlineData("/FasTag/ViolationTransaction", "ShowViolationTransactionDetails")]
        [InlineData("/FasTag/ViolationTransaction/ReviewViolation", "ShowViolationReviewDetails")]
        [InlineData("/FasTag/ETCTransaction", "ListTransactionFields(row)")]
        [InlineData("/FasTag/SOLRIVIOManualSIAudit", "/FasTag/SOLRIVIOManualSIAudit/UpdateLanetxnprocesstime")]
        [InlineData("/FasTag/TagStatus", "GTagId[rows] = Result[rows][\"TagID\"];", "javascript:GetBlacklist(` + rows + `)", "tagID = GTagId[row];")]
        public async Task PageScripts_OfTheFasTagViews(string url, params string[] markers)
        {
            HttpClient client = await SignInFasTag();
            string page = await (await client.GetAsync(url)).Content.ReadAsStringAsync();
            // Every marker must appear in the page as exact text, punctuation included.
            Assert.All(markers, marker => Assert.Contains(marker, page));
            // Rejects any Message( call that starts its first argument at a[0] and has .status
            // followed by a comma before the statement ends. For example, Message(a[0].message,
            // a[0].status, x) matches and fails the test.
            Assert.DoesNotMatch(@"Message\(\(?a\[0\][^;]*?\.status\s*,", page);
            // Collects every name declared as "function name(" anywhere in the page, layout
            // scripts included.
            var functions = System.Text.RegularExpressions.Regex.Matches(page, @"function (\w+)\(").Select(m => m.Groups[1].Value).ToList();
            // Each name must be declared only once; with a second declaration of the same name,
            // the later one replaces the earlier for every caller.
            Assert.Equal(functions.Distinct().Count(), functions.Count);
        }
    }
}
