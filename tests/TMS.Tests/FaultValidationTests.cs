/*
 * Integration tests that drive the fault monitoring and validation screens over HTTP against the
 * shared app fixture, checking both the answers and the database rows behind them. Most tests sign
 * in through Open, which picks module 7 for fault screens and module 6 for validation ones. They
 * then seed rows with AppFactory.Sql, post form fields the way each page script posts them, and
 * read the rows back. Unique keeps seeded keys and names apart between runs, AuditedTransaction
 * builds the common audited lane transaction, and RemoveTransaction clears its rows.
 * Config.IsImageFromFtp is static: it is switched for single tests and restored in finally blocks,
 * which relies on the collection's tests running one after another.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;

namespace TMS.Tests
{
    /// <summary>
    /// A module initializer runs once, when the test assembly is loaded and before any test, so the
    /// switch is in place before the code under test first touches System.Drawing.
    /// </summary>
    internal static class DrawingSwitch
    {
        // The program's runtimeconfig carries System.Drawing.EnableUnixSupport (FaultValidation.props);
        // the test host runs with its own, so the switch is set here as well.
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void On() => AppContext.SetSwitch("System.Drawing.EnableUnixSupport", true);
    }

    /// <summary>
    /// Fault monitoring and validation screens, through their controllers as the program joins
    /// them: each screen opens with GET (which also sets the page the rights are checked on) and
    /// its actions are posted the way its page script posts them.
    /// </summary>
    [Collection("App")]
    public class FaultValidationTests
    {
        /// <summary>
        /// The collection fixture, which xUnit hands to each test of this class through the
        /// constructor; tests of one collection do not run in parallel, and the static settings
        /// switched below depend on that.
        /// </summary>
        private readonly AppFactory app;

        public FaultValidationTests(AppFactory app)
        {
            this.app = app;
        }

        // Signs in, picks the module (the menu loads its general parameters) and opens the screen.
        private async Task<HttpClient> Open(int module, string url)
        {
            // Each call signs in afresh, so every client has its own session; a test that needs
            // two roles, such as technician and approver, opens two clients.
            HttpClient client = await app.SignIn();
            // UpdateModule must answer exactly "success"; the module name is free text and is not
            // checked here.
            Assert.Equal("success", await AppFactory.Post(client, "/UpdateModule", "moduleId", module.ToString(), "moduleName", "M"));
            // Its answer is not read: the call is made for what the menu loads on the server,
            // which the screens' actions then use.
            await AppFactory.Post(client, "/SidebarMenuList", "moduleId", module.ToString());
            // The GET must come after the module is chosen and must return 200 before any action
            // is posted.
            HttpResponseMessage page = await client.GetAsync(url);
            Assert.Equal(HttpStatusCode.OK, page.StatusCode);
            return client;
        }

        /// <summary>
        /// Returns the last eight decimal digits of the clock's tick count, 0 to 99,999,999, which
        /// changes between calls and runs; ticks ending in 123456789 give 23456789. Callers narrow
        /// it further with % to fit a column's range.
        /// </summary>
        private static long Unique() => DateTime.Now.Ticks % 100000000;

        // Lane transactions of these tests are removed again, so that other screens listing the
        // day's transactions do not meet them.
        private static void RemoveTransaction(long number)
        {
            // Deletes the SI, audit and weighbridge rows keyed by the number, then the lane
            // transaction row itself; a table with no matching row simply deletes nothing, so the
            // helper also suits transactions that never got those rows.
            AppFactory.Sql("DELETE FROM osisitransaction WHERE LaneTransactionNumber = @p0", number);
            AppFactory.Sql("DELETE FROM lanetransactionaudit WHERE LaneTransactionNumber = @p0", number);
            AppFactory.Sql("DELETE FROM laneswbtransaction WHERE LaneTransactionNumber = @p0", number);
            AppFactory.Sql("DELETE FROM lanetransactions WHERE LaneTransactionNumber = @p0", number);
        }

        [Fact]
        public async Task IncidentCategory_SaveListDelete()
        {
            // ID 0 asks for a new category and checkDupli true asks for the duplicate check, which
            // the unique name passes.
            HttpClient c = await Open(7, "/FaultMonitoring/FaultIncidentCategory");
            string name = "Cat" + Unique();
            string saved = await AppFactory.Post(c, "/FaultMonitoring/FaultIncidentCategory/SaveUpdateData", "objData.ID", "0", "objData.Description", name,
                "objData.ShortDescription", "C", "objData.Active", "1", "objData.PermissibleDownTime", "30", "checkDupli", "true");
            Assert.Contains("Saved successfully", saved);
            // The new row's ID is looked up by its unique description, because the save answer
            // only reports success.
            object id = AppFactory.Sql("SELECT FIncidentID FROM faultincidentcategory WHERE Description = @p0", name);
            Assert.Contains(name, await AppFactory.Post(c, "/FaultMonitoring/FaultIncidentCategory/Getlist"));
            // Delete deactivates instead of removing: the row stays with Active 0. The hardware
            // downtime delete below is different, because its row is gone afterwards.
            Assert.Contains("Record deleted", await AppFactory.Post(c, "/FaultMonitoring/FaultIncidentCategory/Delete", "id", id.ToString()));
            Assert.Equal(0, AppFactory.Sql("SELECT Active FROM faultincidentcategory WHERE FIncidentID = @p0", id));
        }

        [Theory]
        [InlineData("/FaultMonitoring/FaultHardwareDownTime")]
        [InlineData("/FaultMonitoring/FaultRectificationHardwareDowntime")]
        public async Task HardwareDownTime_CreateThenDuplicateRefused(string screen)
        {
            HttpClient c = await Open(7, screen);
            string desc = "HW" + Unique();
            // LaneConfigID gets Unique() % 90 + 10, which always has two digits (10 to 99); the
            // downtime is the current local time in ISO form.
            string json = "{\"LaneID\":1,\"TypeID\":1,\"MTTFID\":30,\"LaneConfigID\":" + (Unique() % 90 + 10) + ",\"Description\":\"" + desc + "\",\"Status\":1,\"DownTime\":\"" + DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + "\"}";
            // operationType 1 is the create path; the update path below posts 2.
            Assert.Contains("Saved successfully", await AppFactory.Post(c, screen + "/SaveUpdateHdDownTime", "operationType", "1", "jsonData", json, "checkDupli", "true"));
            object id = AppFactory.Sql("SELECT LaneHDwnID FROM lanehardwaredowntime WHERE Description = @p0", desc);
            Assert.NotNull(id);
            // Putting "ID" first in the same JSON turns the payload into the stored record. With
            // operationType 1 and the check on, it is refused as existing; with operationType 2
            // and the check off, it updates the row.
            string again = json.Replace("{\"LaneID\"", "{\"ID\":" + id + ",\"LaneID\"");
            Assert.Contains("already exists", await AppFactory.Post(c, screen + "/SaveUpdateHdDownTime", "operationType", "1", "jsonData", again, "checkDupli", "true"));
            Assert.Contains("Updated successfully", await AppFactory.Post(c, screen + "/SaveUpdateHdDownTime", "operationType", "2", "jsonData", again, "checkDupli", "false"));
            // This delete removes the row, so the lookup by description afterwards gives null.
            Assert.Contains("deleted", await AppFactory.Post(c, screen + "/Delete", "id", id.ToString()));
            Assert.Null(AppFactory.Sql("SELECT LaneHDwnID FROM lanehardwaredowntime WHERE Description = @p0", desc));
        }

        // Signed in at plaza 12 of project 10 (a close-toll sign-in names the plaza): the number is the
        // time and two digits each of project, plaza and lane configuration, so it fits a long.
        [Theory]
        [InlineData("/FaultMonitoring/FaultHardwareDownTime")]
        [InlineData("/FaultMonitoring/FaultRectificationHardwareDowntime")]
        public async Task HardwareDownTime_CreateAtTwoDigitProjectAndPlaza(string screen)
        {
            string desc = "HW" + Unique();
            // Worked example: Unique() = 12345678 gives 12345678 % 90 = 18 and config 28. The
            // expected ID then ends in "101228": "10" for the project, "12" for the plaza and "28"
            // for the lane configuration. The 10 to 99 range keeps that suffix aligned.
            long config = Unique() % 90 + 10;
            // Before the sign-in, the admin user is put at project 10, plaza 12 with LoginStatus
            // cleared, and every project gets ProjectTypeID 2, since the mprojects update has no
            // WHERE.
            AppFactory.Sql("UPDATE muserinfo SET LoginStatus = 0, ProjectID = 10, PlazaID = 12 WHERE UserID = 'admin'; UPDATE mprojects SET ProjectTypeID = 2");
            try
            {
                // A bare client is used instead of Open, because this sign-in must post the plaza
                // ID itself.
                HttpClient c = app.NewClient();
                Assert.Contains("success", await AppFactory.Post(c, "/UserLogin", "userId", "admin", "password", AppFactory.AdminPassword, "ISThumbStatus", "false", "plazaId", "12"));
                // Project type goes back to 1 straight after the sign-in. The session still
                // carries plaza 12 and project 10, as the ID checked below shows.
                AppFactory.Sql("UPDATE mprojects SET ProjectTypeID = 1");
                // No sidebar call is made here; choosing the module and the GET of the screen are
                // followed directly by the save.
                await AppFactory.Post(c, "/UpdateModule", "moduleId", "7", "moduleName", "M");
                Assert.Equal(HttpStatusCode.OK, (await c.GetAsync(screen)).StatusCode);
                string json = "{\"LaneID\":1,\"TypeID\":1,\"MTTFID\":30,\"LaneConfigID\":" + config + ",\"Description\":\"" + desc + "\",\"Status\":1,\"DownTime\":\"" + DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + "\"}";
                Assert.Contains("Saved successfully", await AppFactory.Post(c, screen + "/SaveUpdateHdDownTime", "operationType", "1", "jsonData", json, "checkDupli", "true"));
                // The ID is read back as text and only its end is checked, since its leading part
                // carries the time.
                Assert.EndsWith("1012" + config, AppFactory.Sql("SELECT LaneHDwnID FROM lanehardwaredowntime WHERE Description = @p0", desc).ToString());
            }
            finally
            {
                // Runs whether or not an assertion failed: it restores project type 1, moves admin
                // back to project 1 and plaza 1, and deletes the test row, so later sign-ins work
                // as usual.
                AppFactory.Sql("UPDATE mprojects SET ProjectTypeID = 1; UPDATE muserinfo SET LoginStatus = 0, ProjectID = 1, PlazaID = 1 WHERE UserID = 'admin'; DELETE FROM lanehardwaredowntime WHERE Description = @p0", desc);
            }
        }

        [Fact]
        public async Task Maintenance_TechnicianRecordsAndApproverApprovesAndCloses()
        {
            // Unique() % 1000000 + 1000 gives IDs from 1,000 to 1,000,999; for example 23456789
            // gives 456789 + 1000 = 457789.
            int id = (int)(Unique() % 1000000) + 1000;
            // The task is inserted directly at status 1 with AddedDate now, so the list for the
            // current year and month includes it.
            AppFactory.Sql("INSERT INTO faultmaintenance (FSMID, FIncidentID, LIncidentID, Status, AddedDate) VALUES (@p0, 1, 1, 1, NOW())", id);
            HttpClient tech = await Open(7, "/FaultMonitoring/FaultMaintenance");
            Assert.Contains("$(\"#btnBack\").show();", await tech.GetStringAsync("/FaultMonitoring/FaultMaintenance")); // the edit form script parses
            Assert.Contains("\"FSMID\":" + id, await AppFactory.Post(tech, "/FaultMonitoring/FaultMaintenance/GetList", "Year", DateTime.Now.Year.ToString(), "Month", DateTime.Now.Month.ToString()));
            // The technician's save moves the task to status 3 with a remark and MTTSID 45; the
            // approver steps below start from that state.
            Assert.Contains("Updated successfully", await AppFactory.Post(tech, "/FaultMonitoring/FaultMaintenance/SaveUpdateData", "objData.FSMID", id.ToString(),
                "objData.Status", "3", "objData.MTTSID", "45", "objData.ActivityRemark", "Replaced", "checkDupli", "true"));
            Assert.Equal(3, AppFactory.Sql("SELECT Status FROM faultmaintenance WHERE FSMID = @p0", id));

            HttpClient approver = await Open(7, "/FaultMonitoring/FaultMaintenanceApprover");
            // A closed task is verified and finally closed only once it is approved.
            await AppFactory.Post(approver, "/FaultMonitoring/FaultMaintenanceApprover/SaveUpdateData", "objData.FSMID", id.ToString(), "objData.ActivityVerifiedRemark", "Checked", "checkDupli", "true");
            // This first approver save is made while the task is not yet approved. Its answer is
            // not checked, and ActivityVerifiedBy stays 0.
            Assert.Equal(0, AppFactory.Sql("SELECT ActivityVerifiedBy FROM faultmaintenance WHERE FSMID = @p0", id));
            // Approval is posted on the technician's client, through the technician screen's
            // ApproveRecord action.
            Assert.Contains("Record Approved", await AppFactory.Post(tech, "/FaultMonitoring/FaultMaintenance/ApproveRecord", "id", id.ToString()));
            // The same approver save, now with IsFinalClose 1, a close time to the minute and a
            // closer remark, succeeds and sets IsFinalClose in the row.
            Assert.Contains("Updated successfully", await AppFactory.Post(approver, "/FaultMonitoring/FaultMaintenanceApprover/SaveUpdateData", "objData.FSMID", id.ToString(),
                "objData.ActivityVerifiedRemark", "Checked", "objData.IsFinalClose", "1", "objData.FinalCloseDate", DateTime.Now.ToString("yyyy-MM-ddTHH:mm"), "objData.CloserRemark", "Done", "checkDupli", "true"));
            Assert.Equal(1, AppFactory.Sql("SELECT IsFinalClose FROM faultmaintenance WHERE FSMID = @p0", id));
        }

        [Fact]
        public async Task PenaltyConfiguration_SaveUpdateList()
        {
            HttpClient c = await Open(7, "/FaultMonitoring/FaultPenaltyConfiguration");
            string name = "Pen" + Unique();
            // ID 0 creates the configuration for incident category 1 with the range 1 to 5 and a
            // deduction of 100 per incident.
            Assert.Contains("Saved successfully", await AppFactory.Post(c, "/FaultMonitoring/FaultPenaltyConfiguration/SaveUpdateData", "objData.ID", "0", "objData.FIncidentID", "1",
                "objData.PenaltyDescription", name, "objData.FromValue", "1", "objData.ToValue", "5", "objData.DeductionPerIncident", "100", "objData.Active", "1", "checkDupli", "true"));
            object id = AppFactory.Sql("SELECT FPenaltyID FROM faultpenaltyconfiguration WHERE PenaltyDescription = @p0", name);
            // Posting the stored ID updates that row: ToValue becomes 9, and no
            // DeductionPerIncident is posted this time.
            Assert.Contains("Updated successfully", await AppFactory.Post(c, "/FaultMonitoring/FaultPenaltyConfiguration/SaveUpdateData", "objData.ID", id.ToString(), "objData.FIncidentID", "1",
                "objData.PenaltyDescription", name, "objData.FromValue", "1", "objData.ToValue", "9", "objData.Active", "1", "checkDupli", "true"));
            // The list shows the new upper bound as the bare number 9.
            Assert.Contains("\"ToValue\":9", await AppFactory.Post(c, "/FaultMonitoring/FaultPenaltyConfiguration/GetList"));
        }

        // The penalty grid hides positions 1-3, 5 and 15-23 of the row (its IDs and audit columns);
        // the incident category grid 1, 4-6, 8 and 11-19.
        [Fact]
        public async Task PenaltyConfigurationAndIncidentCategory_GridsShowTheirColumnsAndStatus()
        {
            HttpClient c = await Open(7, "/FaultMonitoring/FaultPenaltyConfiguration");
            string list = await AppFactory.Post(c, "/FaultMonitoring/FaultPenaltyConfiguration/GetList");
            // The second argument is 1 here, while the SI review export below passes 0 with its
            // positions counted from 0. The names left over are the columns the grid shows, in row
            // order.
            Assert.Equal(new[] { "FIncidentDescription", "PenaltyDescription", "PenaltyType", "MTTTPenaltyType", "FromValue", "ToValue", "NoOfPendingFault", "NoOfLane",
                "DeductionPerIncident", "Active" }, AppFactory.ShownColumns(list, 1, 1, 2, 3, 5, 15, 16, 17, 18, 19, 20, 21, 22, 23));
            list = await AppFactory.Post(c, "/FaultMonitoring/FaultIncidentCategory/Getlist");
            // The incident category list is read on the penalty screen's client, through the
            // category screen's Getlist action.
            Assert.Equal(new[] { "Description", "ShortDescription", "IsCritical", "IsScheduleActivity", "Active" }, AppFactory.ShownColumns(list, 1, 1, 4, 5, 6, 8, 11, 12, 13, 14, 15, 16, 17, 18, 19));
        }

        [Fact]
        public async Task Schedule_LinksIncidentsAndSavesAlertDays()
        {
            HttpClient c = await Open(7, "/FaultMonitoring/FaultSchedule");
            // Unique() % 100000 + 100 gives category IDs from 100 to 100,099, a range below the
            // deduction test's 200,000 to 299,999.
            int category = (int)(Unique() % 100000) + 100;
            AppFactory.Sql("INSERT INTO faultincidentcategory (FIncidentID, Description, IsScheduleActivity) VALUES (@p0, 'Sched', 1)", category);
            // Unique() % 28 + 1 gives a day from 1 to 28, which every month has; 23456789 % 28 =
            // 13 gives day 14.
            int day = (int)(Unique() % 28) + 1;
            // JsonData is a JSON array whose one element is a string holding a single-quoted
            // object, with the same category and incident 3 as the form fields.
            string json = "[\"{ 'MTTTID' : 1, 'ScheduleTypeID' : 1, 'AlertDay' : " + day + ", 'AlertGeneratedStatus' : 0, 'FIncidentID' : " + category + ", 'LIncidentID' : 3, 'Active' : 1}\"]";
            // LIncidentID is itself a JSON array of strings, and LIncidentcount gives its length.
            Assert.Contains("Saved successfully", await AppFactory.Post(c, "/FaultMonitoring/FaultSchedule/update", "FIncidentID", category.ToString(), "LIncidentID", "[\"3\"]", "LIncidentcount", "1", "JsonData", json));
            // The schedule of an incident and maintenance type is kept once and updated afterwards.
            Assert.Equal(day, AppFactory.Sql("SELECT AlertDay FROM faultschedule WHERE LIncidentID = 3 AND MTTTID = 1"));
            // The save also links lane incident 3 to the new category.
            Assert.Equal(category, AppFactory.Sql("SELECT FIncidentID FROM mlaneincidents WHERE LIncidentID = 3"));
            string details = await AppFactory.Post(c, "/FaultMonitoring/FaultSchedule/getincidentdetails", "incident", category.ToString());
            // The detail answer holds three '~' separators, so it splits into four parts.
            Assert.Equal(4, details.Split('~').Length);
        }

        [Fact]
        public async Task ScheduleDetail_OneRowPerDay()
        {
            HttpClient c = await Open(7, "/FaultMonitoring/FaultScheduleDetail");
            // The schedule type list gives ID, type, name and days a month; the page posts "ID-44-days".
            Assert.Contains("[2,44,\"Twice a month\",2]", await AppFactory.Post(c, "/Admin/Default/GetColumnData", "pageName", "scheduletype", "param", "0"));
            // The description starts with the "ID-44-days" text the page posts for the
            // twice-a-month type, then takes a unique suffix.
            string name = "2-44-2-" + Unique();
            // ScheduleDay "1,15," ends in a comma; the two days it names are saved as two active
            // rows, as the count checks.
            Assert.Contains("Saved successfully", await AppFactory.Post(c, "/FaultMonitoring/FaultScheduleDetail/SaveUpdateData", "objData.Description", name, "objData.MTTTID", "2",
                "objData.ScheduleTypeID", "44", "checkDupli", "true", "ScheduleDay", "1,15,", "operationTypeId", "0"));
            // COUNT(*) comes back as a long, hence 2L.
            Assert.Equal(2L, AppFactory.Sql("SELECT COUNT(*) FROM faultscheduledetail WHERE Description = @p0 AND Active = 1", name));
            string list = await AppFactory.Post(c, "/FaultMonitoring/FaultScheduleDetail/GetList");
            // The name holds only digits, letters and hyphens, so as a pattern it matches itself;
            // the row shown carries day 15.
            Assert.Matches("\"Description\":\"" + name + "\",\"ScheduleType\":\"Twice a month\",\"ScheduleDay\":15", list); // the grid shows its first four columns
        }

        [Fact]
        public async Task DeductionReport_SummaryAndOneDeductionPerMonth()
        {
            HttpClient c = await Open(7, "/FaultMonitoring/FaultDeductionReport");
            // The report is asked for the current month in yyyy-MM form.
            string month = DateTime.Now.ToString("yyyy-MM");
            // spParam[0].Param, DbType and Value bind as the first element of a parameter list;
            // the grid answer carries a "Table" member.
            Assert.Contains("\"Table\"", await AppFactory.Post(c, "/FaultMonitoring/FaultDeductionReport/GeneratedGrid", "reportName", "r",
                "spParam[0].Param", "MonthValue", "spParam[0].DbType", "String", "spParam[0].Value", month));
            // A pending fault's 18-digit number (LaneHDwnID) comes as text, which JSON.parse keeps whole.
            long fault = 261216025740101001 + 2 * Unique();
            // Twice Unique() is even, so the sum keeps the base's odd last digit and stays 18
            // digits, well inside a long. The row is deleted as soon as the pending list has been
            // read, before any assert.
            AppFactory.Sql("INSERT INTO lanehardwaredowntime (LaneHDwnID, LaneID, DownTime, AddedDate) VALUES (@p0, 1, NOW(), NOW())", fault);
            string pending = await AppFactory.Post(c, "/FaultMonitoring/FaultDeductionReport/PendingFaultGetData", "reportName", "r",
                "spParam[0].Param", "MonthValue", "spParam[0].DbType", "String", "spParam[0].Value", month);
            AppFactory.Sql("DELETE FROM lanehardwaredowntime WHERE LaneHDwnID = @p0", fault);
            // The fault number must appear quoted, as text.
            Assert.Contains("\"LaneHDwnID\":\"" + fault + "\"", pending);
            // Unique() % 100000 + 200000 gives 200,000 to 299,999, clear of the category IDs made
            // by the schedule test.
            int category = (int)(Unique() % 100000) + 200000;
            // OperationMonth is the first of the current month; the same array is posted twice.
            string[] deduction = { "objData.FIncidentID", category.ToString(), "objData.Description", "Penalty", "objData.OperationMonth", month + "-01", "objData.DeductionAmount", "250", "checkDupli", "true" };
            Assert.Contains("Saved successfully", await AppFactory.Post(c, "/FaultMonitoring/FaultDeductionReport/SaveUpdateHardwareDownTime", deduction));
            // The same category and month posted again answers with an error, and the count shows
            // that one row stays.
            Assert.Contains("Error occur", await AppFactory.Post(c, "/FaultMonitoring/FaultDeductionReport/SaveUpdateHardwareDownTime", deduction));
            Assert.Equal(1L, AppFactory.Sql("SELECT COUNT(*) FROM faultdeductiondetails WHERE FIncidentID = @p0", category));
        }

        [Fact]
        public async Task FileImport_OncePerMonth()
        {
            HttpClient c = await Open(7, "/FaultMonitoring/FileImport");
            // The month comes from years 2000 to 2079 and months 1 to 12, drawn by two separate
            // Unique calls and always on the 1st, so the first import of a run is likely to meet a
            // month not yet imported.
            string month = new DateTime(2000 + (int)(Unique() % 80), 1 + (int)(Unique() % 12), 1).ToString("yyyy-MM-dd");
            // transList is one single-quoted JSON row with a unique tag and a loss of 40, matching
            // totalLoss.
            string rows = "[{'TagId':'T" + Unique() + "','LossAmount':'40'}]";
            Assert.Contains("Insert successfully", await AppFactory.Post(c, "/FaultMonitoring/FileImport/InsertFileData", "transList", rows, "totalLoss", "40", "isLastTrxn", "1", "operationMonth", month));
            // The import records one deduction row under incident category 4 for that month.
            Assert.Equal(1L, AppFactory.Sql("SELECT COUNT(*) FROM faultdeductiondetails WHERE FIncidentID = 4 AND OperationMonth = @p0", month));
            // The same import posted again for that month is refused.
            Assert.Contains("already exist", await AppFactory.Post(c, "/FaultMonitoring/FileImport/InsertFileData", "transList", rows, "totalLoss", "40", "isLastTrxn", "1", "operationMonth", month));
        }

        [Theory]
        [InlineData("/Validation/ReviewTransaction")]
        [InlineData("/Validation/SIAudit")]
        [InlineData("/Validation/SIReview")]
        [InlineData("/Validation/SwbAudit")]
        [InlineData("/Validation/UploadSITrxn")]
        [InlineData("/Validation/WimAudit")]
        public async Task ValidationScreens_Open(string screen)
        {
            // Validation screens are opened under module 6; each page is fetched again and must
            // contain a script block.
            HttpClient c = await Open(6, screen);
            Assert.Contains("<script", await c.GetStringAsync(screen));
        }

        // The SWB audit page reads the profiler image setting at position 10 of the module's list
        // (general parameter 34, on, with its Visible), so its form asks for the profiler image.
        [Fact]
        public async Task SwbAudit_PageTurnsTheProfilerImageOn()
        {
            HttpClient c = await Open(6, "/Validation/SwbAudit");
            // The expected text includes CRLF line breaks and eight spaces of indentation as the
            // page renders them, so changing the view's whitespace breaks this match.
            Assert.Contains("gpavccameraimgid =34;\r\n        gpavccameraimgVisible =1;\r\n        gpavccameraimgdvalue=1;", await c.GetStringAsync("/Validation/SwbAudit"));
        }

        [Fact]
        public async Task ReviewTransaction_DownloadsImageFromImageStore()
        {
            // A fresh temp folder for each run holds the file under DTP/PL01 that the stub store
            // serves.
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "tms-images-" + Unique());
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(folder, "DTP", "PL01"));
            // The last byte comes from Unique() % 250, so the bytes checked later differ from a
            // file left by an earlier run.
            byte[] image = { 1, 2, 3, 4, (byte)(Unique() % 250) };
            System.IO.File.WriteAllBytes(System.IO.Path.Combine(folder, "DTP", "PL01", "900.jpg"), image);
            // The stub store is disposed at the end of the using block, after the download has
            // been checked.
            using (var store = new RalleLor.TMS.Stubs.ImageStoreServer(folder))
            {
                HttpClient c = await Open(6, "/Validation/ReviewTransaction");
                // The body is a JSON string literal holding the file's address on the stub's local
                // HTTP port.
                var body = new StringContent("\"http://127.0.0.1:" + store.HttpPort + "/DTP/PL01/900.jpg\"", System.Text.Encoding.UTF8, "application/json");
                HttpResponseMessage answer = await c.PostAsync("/Validation/ReviewTransaction/DownloadImagereview", body);
                // The action answers with the site-relative path of the copy, which keeps the
                // source file's name.
                Assert.Equal("/AuditImage/900.jpg", await answer.Content.ReadAsStringAsync());
                // The copy is read from wwwroot/AuditImage under the test's current directory and
                // must match byte for byte.
                Assert.Equal(image, System.IO.File.ReadAllBytes(System.IO.Path.Combine(Environment.CurrentDirectory, "wwwroot", "AuditImage", "900.jpg")));
            }
        }

        // An audited lane transaction of today on lane 1, shift 1, weighed on weighbridge lane 2.
        private static long AuditedTransaction(long baseNumber)
        {
            // The number is the base plus Unique(); for example 930000000000 + 23456789 =
            // 930023456789, so twelve-digit bases stay twelve digits.
            long lt = baseNumber + Unique();
            // The row is audited now by admin, with terminal sub class 1, audit sub class 2,
            // amount 65 and vehicle LT1. The list tests read the audit sub class back as the class
            // name "LCV".
            AppFactory.Sql("INSERT INTO lanetransactions (LaneTransactionNumber, HTransactionNumber, LaneID, ShiftID, TDateTime, TCClassID, TCSubClassID, PaymentMeansID, Amount, VehicleNumber,"
                + " IsAudited, AuditDateTime, AuditSubClassID, AuditorID) VALUES (@p0, @p0, 1, 1, NOW(), 1, 1, 1, 65, 'LT1', 1, NOW(), 2, 'admin')", lt);
            // The weighbridge row ties the same number to weighbridge lane 2 with a weight of
            // 12000.
            AppFactory.Sql("INSERT INTO laneswbtransaction (LaneID, LaneTransactionNumber, TDateTime, SWBLeneID, SWBWeight, SWBClassID, SWBUserInfoID) VALUES (1, @p0, NOW(), 2, 12000, 1, 1)", lt);
            return lt;
        }

        /// <summary>
        /// Set once, when the class is first used, so every test posts the same day string.
        /// </summary>
        private static readonly string Today = DateTime.Now.ToString("yyyy-MM-dd");

        // The audit and review lists read the lane transactions through Vi_1_LaneTransactions, with
        // the lane, shift and class names of the masters; isSwb 1 lists the weighed ones.
        [Theory]
        [InlineData("/Validation/SIAudit", "/GetGridList", "0", "0", "jsonData.LaneID", "1")]
        [InlineData("/Validation/SIAudit", "/GetGridList", "1", "0", "jsonData.LaneID", "2")]
        [InlineData("/Validation/SIReview", "/GetReviewGridList", "0", "'0'", "jsonData.ShiftID", "1")]
        [InlineData("/Validation/SIReview", "/GetReviewGridList", "1", "'0'", "jsonData.LaneID", "2")]
        [InlineData("/Validation/ReviewTransaction", "/GetReviewListByFilters", "0", "'0'", "jsonData.ShiftID", "1")]
        [InlineData("/Validation/ReviewTransaction", "/GetReviewListByFilters", "1", "'0'", "jsonData.LaneID", "2")]
        public async Task AuditAndReviewLists_ShowTheAuditedTransaction(string screen, string action, string swb, string payment, string filter, string value)
        {
            HttpClient c = await Open(6, screen);
            // The transaction is seeded after the screen is opened and removed before the asserts,
            // so a failed assertion leaves no rows behind.
            long lt = AuditedTransaction(930000000000);
            // SI audit posts PaymentMeansID as 0 and the review screens post '0', as each page
            // sends it. The trailing filter pair names shift 1, or lane 2 (the seeded weighbridge
            // lane) when isSwb is 1.
            string list = await AppFactory.Post(c, screen + action, "jsonData.StartDate", Today + " 00:00:00", "jsonData.EndDate", Today + " 23:59:59", "jsonData.PlazaID", "1",
                "jsonData.LaneID", "0", "jsonData.ShiftID", "0", "jsonData.SubClassID", "0", "jsonData.AVCSubClassID", "0", "jsonData.PaymentMeansID", payment, "jsonData.PMethodID", "0",
                "jsonData.LaneDirectionID", "0", "jsonData.IsHandHelded", "7", "jsonData.AuditMode", "0", filter, value,
                "isRealTime", "true", "DateType", "TransactionDate", "isSwb", swb, "orderBy", "OrderAsc");
            RemoveTransaction(lt);
            // The lane transaction number comes back as quoted text.
            Assert.Contains("\"LaneTransactionNO\":\"" + lt + "\"", list);
            Assert.Contains("\"ShiftsType\":\"Shift A\"", list);
            Assert.Contains("\"AuditClass\":\"LCV\"", list);
        }

        // The review transaction page's Run (site.js, ReviewTransactionSearch): its lanes, lane mode
        // (direction) and audit class lists narrow the list to the transaction of that direction.
        [Fact]
        public async Task ReviewTransaction_RunListsTheChosenDirectionsAuditedTransactions()
        {
            HttpClient c = await Open(6, "/Validation/ReviewTransaction");
            // The two transactions differ only in direction after the update: IF gives direction 1
            // to up and direction 2 to down.
            long up = AuditedTransaction(970000000000), down = AuditedTransaction(980000000000);
            AppFactory.Sql("UPDATE lanetransactions SET LaneDirectionID = IF(LaneTransactionNumber = @p0, 1, 2) WHERE LaneTransactionNumber IN (@p0, @p1)", up, down);
            // Lanes 1 and 2 are posted as a comma list and audit sub class 2 matches both, so only
            // direction 1 separates the two transactions.
            string list = await AppFactory.Post(c, "/Validation/ReviewTransaction/GetReviewListByFilters", "jsonData.StartDate", Today + " 00:00:00", "jsonData.EndDate", Today + " 23:59:59",
                "jsonData.PlazaID", "1", "jsonData.LaneID", "1,2", "jsonData.LaneDirectionID", "1", "jsonData.SubClassID", "2", "jsonData.IslanewimCancel", "0", "jsonData.ShiftID", "0",
                "jsonData.AVCSubClassID", "0", "jsonData.PaymentMeansID", "'0'", "jsonData.PMethodID", "0", "jsonData.IsHandHelded", "7", "jsonData.AuditMode", "0",
                "isRealTime", "true", "DateType", "TransactionDate", "isSwb", "0", "orderBy", "OrderAsc");
            RemoveTransaction(up);
            RemoveTransaction(down);
            Assert.Contains("\"LaneTransactionNO\":\"" + up + "\"", list);
            Assert.DoesNotContain("\"LaneTransactionNO\":\"" + down + "\"", list);
        }

        // The SI review export skips the key positions of its HideColumns list (counted from 0).
        [Fact]
        public async Task SIReview_ExportShowsTheTransactionVehicleClassesAndAudit()
        {
            HttpClient c = await Open(6, "/Validation/SIReview");
            long lt = AuditedTransaction(960000000000);
            string list = await AppFactory.Post(c, "/Validation/SIReview/GetReviewGridList", "jsonData.StartDate", Today + " 00:00:00", "jsonData.EndDate", Today + " 23:59:59", "jsonData.PlazaID", "1",
                "jsonData.LaneID", "0", "jsonData.ShiftID", "0", "jsonData.SubClassID", "0", "jsonData.AVCSubClassID", "0", "jsonData.PaymentMeansID", "'0'", "jsonData.PMethodID", "0",
                "jsonData.LaneDirectionID", "0", "jsonData.IsHandHelded", "7", "isRealTime", "true", "DateType", "TransactionDate", "isSwb", "0");
            RemoveTransaction(lt);
            // Ten positions counted from 0 are skipped, and the first twenty remaining names are
            // compared through the range [..20].
            int[] hidden = { 1, 3, 10, 13, 14, 24, 25, 26, 27, 28 };
            Assert.Equal(new[] { "ShortName", "HTransactionNumberS", "VehicleNumber", "Lane", "DateTime", "ADateTime", "ShiftsType", "ClassName", "AVCClassName", "AuditClass",
                "TagClass", "TCUserID", "CardID", "TotalPaidAmount", "FastagTransactionNumber", "AuditVehicleNo", "PaymentMeans", "AuditPaymentMeans", "AuditUser", "AuditorRemarks" },
                AppFactory.ShownColumns(list, 0, hidden)[..20]);
        }

        // SI review as its page runs it: the plaza list holds source plazas of owner 'Q' (one is
        // added here: a seeded one would also enter the closed-toll source list, which HomeTests
        // expects empty), the list of that plaza's audited transactions, the chosen transaction's
        // detail (GetvalidateReviewData's key) and SI audit's detail of the same transaction.
        [Fact]
        public async Task SIReview_SourcePlazaListDetail()
        {
            // Plaza IDs run from 900 to 989 via Unique() % 90; the plaza is inserted as an active,
            // approved source of owner 'Q' with a description built from its ID.
            int plaza = 900 + (int)(Unique() % 90);
            AppFactory.Sql("INSERT INTO mplazas (PlazaID, ProjectID, Description, PlazaCode, IsSource, PlazaOwner, Active, IsApproved, ShortName) VALUES (@p0, 1, @p1, 'SQ', 1, 'Q', 1, 1, 'PLQ')", plaza, "Source " + plaza);
            long lt = AuditedTransaction(950000000000);
            // The transaction is moved to that plaza, so the plaza filter below finds it.
            AppFactory.Sql("UPDATE lanetransactions SET PlazaID = @p0 WHERE LaneTransactionNumber = @p1", plaza, lt);
            try
            {
                HttpClient c = await Open(6, "/Validation/SIReview");
                // The filter text is the page's own: active, approved source plazas of owner "Q".
                // Each item is an [ID, description] pair.
                Assert.Contains("[" + plaza + ",\"Source " + plaza + "\"]", await AppFactory.Post(c, "/GetComboItems", "idCoumnName", "PlazaID", "valueColumnName", "Description", "tableName", "mplazas",
                    "filterOptions", "Active=1 AND isApproved=1 AND IsSource=1 AND PlazaOwner=\"Q\"", "isDistinct", "false"));
                Assert.Contains("\"LaneTransactionNO\":\"" + lt + "\"", await AppFactory.Post(c, "/Validation/SIReview/GetReviewGridList", "jsonData.StartDate", Today + " 00:00:00", "jsonData.EndDate", Today + " 23:59:59",
                    "jsonData.PlazaID", plaza.ToString(), "jsonData.LaneID", "0", "jsonData.ShiftID", "0", "jsonData.SubClassID", "0", "jsonData.AVCSubClassID", "0", "jsonData.PaymentMeansID", "'0'",
                    "jsonData.PMethodID", "0", "jsonData.LaneDirectionID", "0", "jsonData.IsHandHelded", "7", "isRealTime", "true", "DateType", "TransactionDate", "isSwb", "0"));
                // The key keeps the page's shape, quotes included. The lane number is used as
                // HTransactionNumber because AuditedTransaction gives both columns the same value.
                string key = "{'HTransactionNumber':'" + lt + ", 'PlazaID':'" + plaza + "}";
                Assert.Contains("\"AuditClass\":\"LCV\"", await AppFactory.Post(c, "/Validation/SIReview/GetReviewSITrxnData", "jsondata", key));
                HttpClient audit = await Open(6, "/Validation/SIAudit");
                // The SI audit client reads the same key, and its answer gives HTransactionNumber
                // as a bare number.
                Assert.Contains("\"HTransactionNumber\":" + lt, await AppFactory.Post(audit, "/Validation/SIAudit/GetTrxnDtlByNo", "jsondata", key));
            }
            finally
            {
                // The finally removes the transaction before its plaza, and runs even if an assert
                // failed.
                RemoveTransaction(lt);
                AppFactory.Sql("DELETE FROM mplazas WHERE PlazaID = @p0", plaza);
            }
        }

        // Revert all (the SI review and review pages' button) reverts the login plaza's audited
        // transactions of the audit date range and logs each revert.
        [Fact]
        public async Task RevertAll_RevertsTheAuditedTransactionsOfTheAuditDates()
        {
            HttpClient c = await Open(6, "/Validation/SIReview");
            long lt = AuditedTransaction(960000000000);
            // newTransList names the transaction by its LaneTransactionNO text. The date range is
            // matched on audit date, and PlazaID 1 is posted outside jsonData.
            string answer = await AppFactory.Post(c, "/Validation/ReviewTransaction/RevertAll", "newTransList", "[{\"LaneTransactionNO\":\"" + lt + "\"}]",
                "jsonData.StartDate", Today + " 00:00:00", "jsonData.EndDate", Today + " 23:59:59", "jsonData.LaneID", "1", "jsonData.ShiftID", "0", "jsonData.SubClassID", "0",
                "jsonData.AVCSubClassID", "0", "jsonData.PMethodID", "0", "jsonData.LaneDirectionID", "0", "jsonData.TCUserID", "0", "isRealTime", "true", "DateType", "AuditDate", "PlazaID", "1");
            // Both reads happen before the rows are removed: IsAudited should have dropped to 0,
            // and one revert log row should exist.
            object audited = AppFactory.Sql("SELECT IsAudited FROM lanetransactions WHERE LaneTransactionNumber = @p0", lt);
            object logged = AppFactory.Sql("SELECT COUNT(*) FROM laneauditrevert WHERE LaneTransactionNumber = @p0", lt);
            RemoveTransaction(lt);
            Assert.Contains("Revert Transaction Successfully", answer);
            Assert.Equal(0, audited);
            Assert.Equal(1L, logged);
        }

        // The audit pages' transaction detail: WIM audit and validate read the transaction under
        // vw by lane transaction number, SWB audit by H transaction number with the class list.
        [Theory]
        [InlineData("/Validation/WimAudit", "/GetVaidationTransactionByID", "{{'LaneTransactionNumber':'{0}, 'PlazaID':'1}}")]
        [InlineData("/Validation/ValidateTransaction", "/GetVaidationTransactionByID", "{{'LaneTransactionNumber':'{0}, 'SubClassID':'1, 'HTransactionNumber':'{0}}}")]
        [InlineData("/Validation/SwbAudit", "/GetTrxnDtl", "{{'HTransactionNumber':'{0}, 'LaneTransactionNumber':'{0}}}")]
        public async Task AuditDetail_ReadsTheTransaction(string screen, string action, string key)
        {
            HttpClient c = await Open(6, screen);
            // avc is twice Unique() over an 18-digit base, which keeps it odd and 18 digits.
            long lt = AuditedTransaction(970000000000), avc = 102116122600000001 + 2 * Unique();
            // IsAuditCancel is set to 0 together with the AVC number.
            AppFactory.Sql("UPDATE lanetransactions SET IsAuditCancel = 0, AVCTransactionNumber = @p1 WHERE LaneTransactionNumber = @p0", lt, avc);
            // The key templates escape braces as {{ }}, so string.Format yields single braces and
            // puts the number in each {0}. The WIM one, for example, becomes
            // {'LaneTransactionNumber':'<lt>, 'PlazaID':'1}.
            string detail = await AppFactory.Post(c, screen + action, "jsondata", string.Format(key, lt));
            RemoveTransaction(lt);
            Assert.Contains("\"LaneTransactionNumber\":\"" + lt + "\"", detail);
            // The 18-digit AVC number as text: the SWB audit form posts it for the profiler image.
            Assert.Contains("\"AVCTransactionNumber\":\"" + avc + "\"", detail);
            // The SWB audit's class list names audit sub class 2 by its short name; the other
            // screens give the audit sub class ID.
            Assert.Contains(screen == "/Validation/SwbAudit" ? "\"ShortName\":\"LCV\"" : "\"AuditSubClassID\":2", detail);
        }

        // The SWB and WIM audit saves mark the weighing audited with the auditor's class.
        [Theory]
        [InlineData("/Validation/SwbAudit", "/SaveSwbAuditData", 0)]
        [InlineData("/Validation/WimAudit", "/SaveValidateTransaction", 1)]
        public async Task SwbAndWimAuditSave_MarkTheWeighing(string screen, string action, int swbAudited)
        {
            HttpClient c = await Open(6, screen);
            long lt = AuditedTransaction(980000000000);
            // The weighbridge row is given the transaction's number as its H transaction number
            // too, matching what jsondata posts.
            AppFactory.Sql("UPDATE laneswbtransaction SET HTransactionNumber = @p0 WHERE LaneTransactionNumber = @p0", lt);
            // The posted audit class 3 differs from the seeded audit class 2, so the class read
            // back shows that the save took effect.
            string answer = await AppFactory.Post(c, screen + action, "jsondata.LaneTransactionNumber", lt.ToString(), "jsondata.HTransactionNumber", lt.ToString(), "jsondata.PlazaID", "1",
                "jsondata.ProjectID", "1", "jsondata.LaneID", "1", "jsondata.SubClassID", "1", "jsondata.AuditSubClassID", "3", "jsondata.SWBSubClass", "3", "jsondata.PaymentMeansID", "1",
                "jsondata.Amount", "65", "jsondata.FareID", "1", "isAudit", "1", "swbAmt", "10", "swbRefundAmt", "0", "FastagpenaltyPaidAmt", "0", "FareAmount", "65", "isFastagPenalty", "0");
            object subClass = AppFactory.Sql("SELECT AuditorSubClassID FROM laneswbtransaction WHERE LaneTransactionNumber = @p0", lt);
            object swb = AppFactory.Sql("SELECT Isswbaudited FROM laneswbtransaction WHERE LaneTransactionNumber = @p0", lt);
            RemoveTransaction(lt);
            Assert.Contains("Audit Successfully", answer);
            Assert.Equal(3, subClass);
            // Per the case data, the SWB save leaves Isswbaudited at 0 and the WIM save sets it to
            // 1.
            Assert.Equal(swbAudited, swb);
        }

        // The SWB audit lists weighings not yet audited whose lane transaction is audited; its list
        // also readies the image actions (ValidateTransaction's) that the form posts to, right after a start.
        [Fact]
        public async Task SwbAudit_ListsTheWeighingUntilItIsAudited()
        {
            HttpClient c = await Open(6, "/Validation/SwbAudit");
            long lt = AuditedTransaction(940000000000);
            // The search uses bare dates and lane 2, the weighbridge lane of the seeded row.
            string[] search = { "jsonData.StartDate", Today, "jsonData.EndDate", Today, "jsonData.LaneID", "2", "jsonData.ShiftID", "0", "jsonData.SubClassID", "0",
                "jsonData.PaymentMeansID", "0", "isRealTime", "false" };
            // The controller's static folder list and image extension parameter are replaced with
            // empty objects, the state they have right after a start, before the image action is
            // called.
            RalleLor.TMS.Web.Areas.Validation.Controllers.ValidateTransactionController.lstFolderName = new System.Collections.Generic.List<RalleLor.TMS.CommonLibrary.Admin.Models.TollXperTTableType>();
            RalleLor.TMS.Web.Areas.Validation.Controllers.ValidateTransactionController.lstGenParamImageExtension = new RalleLor.TMS.CommonLibrary.Admin.Models.MGeneralParameters();
            string pending = await AppFactory.Post(c, "/Validation/SwbAudit/GetSwbTrxnList", search);
            // The image action is ValidateTransaction's, called on the SWB audit client.
            string image = await AppFactory.Post(c, "/Validation/ValidateTransaction/GetTransactionImage", "LTNumber", lt.ToString(), "LaneName", "1", "shiftName", "1", "imgDate", Today, "PlazaId", "1");
            // Setting the weighing's AuditDateTime is enough to take it off the pending list.
            AppFactory.Sql("UPDATE laneswbtransaction SET AuditDateTime = NOW() WHERE LaneTransactionNumber = @p0", lt);
            string audited = await AppFactory.Post(c, "/Validation/SwbAudit/GetSwbTrxnList", search);
            RemoveTransaction(lt);
            Assert.Contains("\"LaneTransactionNO\":\"" + lt + "\",\"HTransactionNumberS\":\"" + lt + "\"", pending);
            // The weighbridge lane shows as two digits, 02.
            Assert.Contains("\"SWBLane\":\"02\"", pending);
            Assert.DoesNotContain(lt.ToString(), audited);
            // With an empty folder list, the image answer is only the file name <number>.jpg, as a
            // JSON string.
            Assert.Equal("\"" + lt + ".jpg\"", image);
        }

        // The transaction image addresses: the image store (general parameter 40) by project,
        // plaza, date, lane and shift; general parameter 26 (FTP user,password) must be there.
        [Theory]
        [InlineData("/Validation/SIAudit", "/GetTransactionImage")]
        [InlineData("/Validation/SIReview", "/GetReviewTransactionImage")]
        public async Task TransactionImage_AddressOnTheImageStore(string screen, string action)
        {
            HttpClient c = await Open(6, screen);
            // Config.IsImageFromFtp is static and shared by the whole host; it is switched to 1
            // for this call only and restored in finally.
            string before = RalleLor.TMS.CommonLibrary.Helper.Config.IsImageFromFtp;
            RalleLor.TMS.CommonLibrary.Helper.Config.IsImageFromFtp = "1";
            string image;
            try
            {
                // Lane 2 and shift 1 appear in the path as Lane02 and Shift(1).
                image = await AppFactory.Post(c, screen + action, "LTNumber", "102015062412000001", "LaneName", "2", "shiftName", "1", "imgDate", "2024-06-15", "PlazaId", "1");
            }
            finally
            {
                RalleLor.TMS.CommonLibrary.Helper.Config.IsImageFromFtp = before;
            }
            // The expected address is built from general parameter 40's default value and the
            // short name of plaza 1's project.
            object store = AppFactory.Sql("SELECT DefaultValue FROM mgeneralparameters WHERE GeneralParameterID = 40");
            object project = AppFactory.Sql("SELECT p.ShortName FROM mprojects p INNER JOIN mplazas z ON z.ProjectID = p.ProjectID WHERE z.PlazaID = 1");
            Assert.Equal("\"http://" + store + "/" + project + "/PL01/Snap/2024-06-15/Lane02/Shift(1)/Image/102015062412000001.jpg\"", image);
        }

        // The WIM audit video address with images by SFTP (mode 2) names the transaction's video
        // file, after the list that the page loads first.
        [Fact]
        public async Task WimAuditVideo_SftpAddressNamesTheTransaction()
        {
            HttpClient c = await Open(6, "/Validation/WimAudit");
            string before = RalleLor.TMS.CommonLibrary.Helper.Config.IsImageFromFtp;
            RalleLor.TMS.CommonLibrary.Helper.Config.IsImageFromFtp = "2";
            string video;
            try
            {
                // The list is posted first and its answer is not read; the page loads it before
                // asking for a video.
                await AppFactory.Post(c, "/Validation/WimAudit/GetListByFilters", "jsonData.StartDate", Today + " 00:00:00", "jsonData.EndDate", Today + " 23:59:59", "jsonData.LaneID", "0",
                    "jsonData.ShiftID", "0", "jsonData.SubClassID", "0", "jsonData.PaymentMeansID", "0", "jsonData.PMethodID", "0", "isRealTime", "true", "isSwb", "0", "orderBy", "OrderAsc", "isPendingTxn", "0");
                video = await AppFactory.Post(c, "/Validation/WimAudit/GetVideo", "LTNumber", "102015062412000001", "LaneName", "2", "shiftName", "1", "VideoDate", "2024-06-15", "PlazaId", "1");
            }
            finally
            {
                RalleLor.TMS.CommonLibrary.Helper.Config.IsImageFromFtp = before;
            }
            // Only the end of the address is checked: the path after the host, ending in the .mp4
            // file named after the transaction.
            Assert.EndsWith("/PL01/Snap/2024-06-15/Lane02/Shift(1)/Video/102015062412000001.mp4\"", video);
        }

        // The image actions list the transaction's video-folder images on the plaza's FTP store
        // (mplazas ServerIPAddress) and answer them as base64, or the no-image picture when none;
        // the transaction's video (<number>.mp4) listed beside its images is not fetched as one.
        [Theory]
        [InlineData("/Validation/SIAudit", "/GetImageAndVideo", null)]
        [InlineData("/Validation/ValidateTransaction", "/GetImageAndVideo", "/GetListByFilters")]
        [InlineData("/Validation/WimAudit", "/GetImageAndVideo", "/GetListByFilters")]
        [InlineData("/Validation/ReviewTransaction", "/GetReviewImageAndVideo", "/GetReviewListByFilters")]
        [InlineData("/Validation/SIReview", "/GetReviewImageAndVideo", null)]
        public async Task ImageAndVideo_FtpImagesOrTheNoImagePicture(string screen, string action, string list)
        {
            // Builds the store's folder tree for lane 2, shift 1 of the posted day, holding one
            // PNG image numbered _1 and a four-byte .mp4 beside it.
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "tms-ftp-" + Unique());
            string video = System.IO.Path.Combine(folder, "DTP", "PL01", "Snap", "2024-06-15", "Lane02", "Shift(1)", "Video");
            System.IO.Directory.CreateDirectory(video);
            // The image is the site's own no-image picture, so the test knows its bytes.
            byte[] picture = System.IO.File.ReadAllBytes("wwwroot/Img/no-image.png");
            System.IO.File.WriteAllBytes(System.IO.Path.Combine(video, "102015062412000001_1.png"), picture);
            System.IO.File.WriteAllBytes(System.IO.Path.Combine(video, "102015062412000001.mp4"), new byte[] { 0, 0, 0, 24 });
            string before = RalleLor.TMS.CommonLibrary.Helper.Config.IsImageFromFtp;
            // Plaza 1's server address is saved first and written back in the finally.
            object server = AppFactory.Sql("SELECT ServerIPAddress FROM mplazas WHERE PlazaID = 1");
            using (var store = new RalleLor.TMS.Stubs.ImageStoreServer(folder))
            {
                // Most screens keep the plaza's paths from their transaction list, which the page loads first.
                AppFactory.Sql("UPDATE mplazas SET ServerIPAddress = @p0 WHERE PlazaID = 1", "127.0.0.1:" + store.FtpPort);
                try
                {
                    HttpClient c = await Open(6, screen);
                    // The FTP mode is switched on after Open, for the list and image calls only.
                    RalleLor.TMS.CommonLibrary.Helper.Config.IsImageFromFtp = "1";
                    // SI audit and SI review have no list action in their case data, so no list
                    // call is made first.
                    if (list != null)
                    {
                        await AppFactory.Post(c, screen + list, "jsonData.StartDate", Today + " 00:00:00", "jsonData.EndDate", Today + " 23:59:59", "jsonData.PlazaID", "1", "jsonData.LaneID", "0",
                            "jsonData.ShiftID", "0", "jsonData.SubClassID", "0", "jsonData.AVCSubClassID", "0", "jsonData.PaymentMeansID", "0", "jsonData.PMethodID", "0", "jsonData.LaneDirectionID", "0",
                            "jsonData.IsHandHelded", "7", "isRealTime", "true", "DateType", "TransactionDate", "isSwb", "0", "orderBy", "OrderAsc", "isPendingTxn", "0", "jsonData.AuditMode", "0");
                    }
                    // Transaction ...009 has no files, so the answer is the no-image picture,
                    // whose base64 starts with the PNG file signature.
                    string none = await AppFactory.Post(c, screen + action, "LTNumber", "102015062412000009", "LaneName", "2", "shiftName", "1", "imgDate", "2024-06-15", "PlazaId", "1");
                    Assert.StartsWith("\"iVBORw0KGgo", none);
                    string found = await AppFactory.Post(c, screen + action, "LTNumber", "102015062412000001", "LaneName", "2", "shiftName", "1", "imgDate", "2024-06-15", "PlazaId", "1");
                    // For ...001 the answer is an array ending with the base64 of the stored PNG;
                    // the .mp4 beside it is not among the images.
                    Assert.EndsWith("\"" + Convert.ToBase64String(picture) + "\"]", found);
                }
                finally
                {
                    RalleLor.TMS.CommonLibrary.Helper.Config.IsImageFromFtp = before;
                    AppFactory.Sql("UPDATE mplazas SET ServerIPAddress = @p0 WHERE PlazaID = 1", server);
                }
            }
        }

        // The SI review page's filter lists (GetComboItems with the page's own columns and tables).
        [Theory]
        [InlineData("ShiftId", "ShiftsDescription", "moperationshift", "Active=1 And IsApproved=1", "Morning")]
        [InlineData("LaneDirectionID", "Description", "mlanedirection", "Active=1 And IsApproved=1", "Up bound")]
        [InlineData("PMethodID", "WalletName", "MPaymentMethods", "Active=1 and isApproved=1", "Cash")]
        [InlineData("mcs.SubClassID", "mcs.ShortDescription", "MClassesSub mcs inner join MClasses mc on mcs.ClassID=mc.ClassID", "order:mcs.Active=1 and mcs.isApproved=1 Order By SubClassOrder", "CAR")]
        [InlineData("pm.PaymentMeansID", "pm.Description", "MPlazaPaymentMeans pm inner join MProjects mp on mp.ProjectTypeID=pm.ProjectTypeID", "pm.Active=1 and pm.isApproved=1", "FASTag")]
        public async Task SIReview_FilterListsAnswer(string id, string value, string table, string filter, string expected)
        {
            HttpClient c = await Open(6, "/Validation/SIReview");
            // Each item ends with its display value, so the expected text is that value followed
            // by the closing bracket.
            Assert.Contains("\"" + expected + "\"]", await AppFactory.Post(c, "/GetComboItems", "idCoumnName", id, "valueColumnName", value, "tableName", table, "filterOptions", filter, "isDistinct", "false"));
        }

        [Fact]
        public async Task SIManualTrxn_ListsManualSITransactions()
        {
            HttpClient c = await Open(6, "/Validation/SIManualTrxn");
            long lt = 101116122600000001 + 2 * Unique(); // 18 digits, which JSON.parse would round: the list gives them as text
            // The SI row is flagged IsManually 1, with reference REF and amount 55.
            AppFactory.Sql("INSERT INTO lanetransactions (LaneTransactionNumber, HTransactionNumber, LaneID, TDateTime, VehicleNumber) VALUES (@p0, @p0, 1, NOW(), 'SI1')", lt);
            AppFactory.Sql("INSERT INTO osisitransaction (LaneTransactionNumber, SIReferenceNo, Amount, IsManually) VALUES (@p0, 'REF', 55, 1)", lt);
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            // The manual list takes plain dates, here today for both ends.
            string list = await AppFactory.Post(c, "/Validation/SIManualTrxn/GetTransaction", "StartDate", today, "EndDate", today);
            RemoveTransaction(lt);
            Assert.Contains("\"LaneTransactionNumber\":\"" + lt + "\"", list);
        }

        [Fact]
        public async Task UploadFastagExit_ListsAndRevertsToUpload()
        {
            HttpClient c = await Open(6, "/Validation/UploadFastagExitTrxn");
            long lt = 910000000000 + Unique();
            // Only the columns that the list and the revert use are set: ATTRIBUTE_4 is '2' and
            // ATTRIBUTE_5 is EXIT plus the number, which the list must show.
            AppFactory.Sql("INSERT INTO lanetransactions (LaneTransactionNumber, TDateTime, ATTRIBUTE_4, ATTRIBUTE_5) VALUES (@p0, NOW(), '2', @p1)", lt, "EXIT" + lt);
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            Assert.Contains("EXIT" + lt, await AppFactory.Post(c, "/Validation/UploadFastagExitTrxn/GetTransaction", "StartDate", today, "EndDate", today));
            // Reverting to upload leaves ATTRIBUTE_4 as an empty string, which is read before the
            // row is removed.
            Assert.Contains("Revert To Upload Successfully", await AppFactory.Post(c, "/Validation/UploadFastagExitTrxn/UpdateFastagTransaction", "LTNumber", lt.ToString()));
            object state = AppFactory.Sql("SELECT ATTRIBUTE_4 FROM lanetransactions WHERE LaneTransactionNumber = @p0", lt);
            RemoveTransaction(lt);
            Assert.Equal("", state);
        }

        [Fact]
        public async Task ValidateTransaction_ListsAndSemiAutoAudits()
        {
            HttpClient c = await Open(6, "/Validation/ValidateTransaction");
            // A plain, unaudited transaction; its 12-digit number is below 2^53, so a bare JSON
            // number holds it exactly.
            long lt = 920000000000 + Unique();
            AppFactory.Sql("INSERT INTO lanetransactions (LaneTransactionNumber, HTransactionNumber, LaneID, TDateTime, TCClassID, TCSubClassID, Amount) VALUES (@p0, @p0, 1, NOW(), 1, 1, 65)", lt);
            // The window runs from one hour before now to one hour after, to the second.
            string from = DateTime.Now.AddHours(-1).ToString("yyyy-MM-dd HH:mm:ss"), to = DateTime.Now.AddHours(1).ToString("yyyy-MM-dd HH:mm:ss");
            string list = await AppFactory.Post(c, "/Validation/ValidateTransaction/GetListByFilters", "jsonData.StartDate", from, "jsonData.EndDate", to,
                "jsonData.LaneID", "0", "jsonData.ShiftID", "0", "jsonData.SubClassID", "0", "jsonData.AVCSubClassID", "0", "jsonData.PaymentMeansID", "0",
                "jsonData.PMethodID", "0", "jsonData.LaneDirectionID", "0", "jsonData.IsHandHelded", "7", "isRealTime", "true", "isSwb", "0", "orderBy", "OrderAsc", "isPendingTxn", "0");
            Assert.Contains("\"LaneTransactionNO\":\"" + lt + "\"", list);
            // newTransList is a JSON array of bare numbers; the answer is not checked, only
            // IsAudited afterwards.
            await AppFactory.Post(c, "/Validation/ValidateTransaction/SemiAutoAudit", "newTransList", "[" + lt + "]");
            object audited = AppFactory.Sql("SELECT IsAudited FROM lanetransactions WHERE LaneTransactionNumber = @p0", lt);
            RemoveTransaction(lt);
            Assert.Equal(1, audited);
        }

        // The validate page renders the compiled validate form (_Validate): a listed
        // transaction carries the lane the form shows, its detail the amount and AVC time it reads, and
        // the form's Confirm saves the audit class with the fields its script posts.
        [Fact]
        public async Task ValidateTransaction_FormOpensAndSavesTheAudit()
        {
            HttpClient c = await Open(6, "/Validation/ValidateTransaction");
            // The rendered form must carry the save action's URL.
            Assert.Contains("/Validation/ValidateTransaction/SaveValidateTransaction", await c.GetStringAsync("/Validation/ValidateTransaction"));
            long lt = 990000000000 + Unique();
            AppFactory.Sql("INSERT INTO lanetransactions (LaneTransactionNumber, HTransactionNumber, LaneID, ShiftID, TDateTime, TCClassID, TCSubClassID, PaymentMeansID, Amount, FAmount) VALUES (@p0, @p0, 1, 1, NOW(), 1, 1, 1, 65, 65)", lt);
            try
            {
                string list = await AppFactory.Post(c, "/Validation/ValidateTransaction/GetListByFilters", "jsonData.StartDate", Today + " 00:00", "jsonData.EndDate", Today + " 23:59",
                    "jsonData.LaneID", "0", "jsonData.ShiftID", "0", "jsonData.SubClassID", "0", "jsonData.AVCSubClassID", "0", "jsonData.PaymentMeansID", "0", "jsonData.PMethodID", "0",
                    "jsonData.LaneDirectionID", "0", "jsonData.IsHandHelded", "7", "isRealTime", "true", "isSwb", "0", "orderBy", "OrderAsc", "isPendingTxn", "0");
                // The lane must follow the number within the same row object, since [^}]* stops at
                // the row's end, and must show as 01.
                Assert.Matches("\"LaneTransactionNO\":\"" + lt + "\"[^}]*\"Lane\":\"01\"", list);
                // The key is built in the same shape as the validate form sends it.
                string key = "{'LaneTransactionNO':'" + lt + ", 'PlazaID':'1 ,'HTransactionNumber':'" + lt + "}";
                string detail = await AppFactory.Post(c, "/Validation/ValidateTransaction/GetVaidationTransactionByID", "jsondata", key);
                Assert.Contains("\"FAmount\":65.0", detail);
                // No AVC time was seeded, so it comes back as the default DateTime value.
                Assert.Contains("\"AvcUpdateTime\":\"0001-01-01T00:00:00\"", detail);
                // Fields are posted as jsondata[Name], the bracket form the script posts; the
                // remark holds an apostrophe to show it is saved as typed.
                string answer = await AppFactory.Post(c, "/Validation/ValidateTransaction/SaveValidateTransaction", "jsondata[HTransactionNumber]", lt.ToString(),
                    "jsondata[LaneTransactionNumber]", lt.ToString(), "jsondata[OperationShiftNumber]", "0", "jsondata[AuditSubClassID]", "2", "jsondata[AuditAmount]", "0", "jsondata[AmtDiff]", "0",
                    "jsondata[MMTTVTypeId]", "6", "jsondata[CorrectionID]", "3", "jsondata[PaymentMeansID]", "1", "jsondata[TcClassID]", "1", "jsondata[LaneID]", "1", "jsondata[ID]", "1",
                    "jsondata[ProjectID]", "1", "jsondata[PlazaID]", "1", "jsondata[AuditVehicleNo]", "", "jsondata[AuditorRemarks]", "driver's copy", "isAudit", "true", "BlackListTypeID", "0", "isconvExDR", "false",
                    "isCancelledWIM", "0", "nonFastagExemption", "0", "isCancel", "0", "swbAmt", "0", "swbRefundAmt", "0", "nonFastagPenlatyViolation", "0",
                    "nonFastagPenlatyManualFastag", "0", "IsAuditorAccepted", "2");
                Assert.Contains("Audit Successfully", answer);
                // The class is read only where IsAudited is 1, so the query returns null if the
                // save did not audit.
                Assert.Equal(2, AppFactory.Sql("SELECT AuditSubClassID FROM lanetransactions WHERE LaneTransactionNumber = @p0 AND IsAudited = 1", lt));
                Assert.Equal("driver's copy", AppFactory.Sql("SELECT AuditorRemarks FROM lanetransactions WHERE LaneTransactionNumber = @p0", lt));
            }
            finally
            {
                RemoveTransaction(lt);
            }
        }

        // The validate form reads the audit class's fare by the detail's FareID (GetFareDetail):
        // the detail carries the transaction's fare, which gives the auditor amount.
        [Fact]
        public async Task ValidateTransaction_DetailFareIdGivesTheAuditAmount()
        {
            HttpClient c = await Open(6, "/Validation/ValidateTransaction");
            long lt = 992000000000 + Unique();
            // FareID 9321 is a fixed value shared with the fare row below and deleted in finally.
            AppFactory.Sql("INSERT INTO lanetransactions (LaneTransactionNumber, HTransactionNumber, LaneID, ShiftID, TDateTime, TCClassID, TCSubClassID, PaymentMeansID, Amount, FareID) VALUES (@p0, @p0, 1, 1, NOW(), 1, 1, 1, 65, 9321)", lt);
            // REPLACE INTO inserts the fare row, or overwrites one left by an earlier run with the
            // same key, giving class 2, sub class 2 an amount of 95.
            AppFactory.Sql("REPLACE INTO mplazafaredetail (ProjectID, PlazaID, FareID, DPlazaID, PaymentMeansID, ClassID, SubClassID, Amount) VALUES (1, 1, 9321, 0, 1, 2, 2, 95)");
            try
            {
                string detail = await AppFactory.Post(c, "/Validation/ValidateTransaction/GetVaidationTransactionByID", "jsondata", "{'LaneTransactionNO':'" + lt + ", 'PlazaID':'1 ,'HTransactionNumber':'" + lt + "}");
                // The FareID is taken from the detail with a regex, so the fare call uses what the
                // detail gave.
                string fareId = System.Text.RegularExpressions.Regex.Match(detail, "\"FareID\":(\\d+)").Groups[1].Value;
                Assert.Equal("9321", fareId);
                Assert.Contains("\"Amount\":95.0", await AppFactory.Post(c, "/Validation/ValidateTransaction/GetFareDetail", "SubClassID", "2", "FareID", fareId,
                    "PaymentMeansID", "1", "DrictYesFlag", "0", "PlazaID", "1", "laneId", "1"));
            }
            finally
            {
                RemoveTransaction(lt);
                AppFactory.Sql("DELETE FROM mplazafaredetail WHERE FareID = 9321");
            }
        }

        // The SI audit page asks for a transaction's detail in the key form the action reads
        // (with the seeded FASTag bank's name), and its Save posts the audit class, vehicle and remarks
        // (an apostrophe in the remarks is saved as typed; so is one in a blacklist entry posted with it).
        [Theory]
        [InlineData("Seen", null)]
        [InlineData("Driver's copy", null)]
        [InlineData("Seen", "driver's car")]
        public async Task SIAudit_DetailAndSaveFromItsPage(string remarks, string blacklist)
        {
            HttpClient c = await Open(6, "/Validation/SIAudit");
            string page = await c.GetStringAsync("/Validation/SIAudit");
            // The page script must build the detail key from the row's HTransactionNumber.
            Assert.Contains("jsondata: \"{'HTransactionNumber':'\" + row.HTransactionNumber", page);
            // The save posts the 18-digit lane number as the list row gave it in text (JSON.parse rounds it).
            Assert.Contains("$('#hdnLaneTransactionNumber').val(row.LaneTransactionNO)", page);
            Assert.Contains("'jsondata.LaneTransactionNumber': $('#hdnLaneTransactionNumber').val()", page);
            // ht is a 12-digit H number and lt an odd 18-digit lane number; both are seeded on one
            // row.
            long ht = 991000000000 + Unique(), lt = 102116122600000001 + 2 * Unique();
            AppFactory.Sql("INSERT INTO lanetransactions (LaneTransactionNumber, HTransactionNumber, LaneID, ShiftID, TDateTime, TCClassID, TCSubClassID, PaymentMeansID, Amount) VALUES (@p0, @p1, 1, 1, NOW(), 1, 1, 1, 65)", lt, ht);
            try
            {
                // The grid is filtered by that H number and lists the lane number as text.
                Assert.Contains("\"LaneTransactionNO\":\"" + lt + "\"", await AppFactory.Post(c, "/Validation/SIAudit/GetGridList", "jsonData.StartDate", Today + " 00:00:00", "jsonData.EndDate", Today + " 23:59:59",
                    "jsonData.PlazaID", "1", "jsonData.LaneID", "0", "jsonData.ShiftID", "0", "jsonData.SubClassID", "0", "jsonData.AVCSubClassID", "0", "jsonData.PaymentMeansID", "0",
                    "jsonData.PMethodID", "0", "jsonData.LaneDirectionID", "0", "jsonData.HTransactionNumber", ht.ToString(), "jsonData.IsHandHelded", "7", "isRealTime", "true", "isSwb", "0"));
                string detail = await AppFactory.Post(c, "/Validation/SIAudit/GetTrxnDtlByNo", "jsondata", "{'HTransactionNumber':'" + ht + ", 'PlazaID':'1}");
                Assert.Contains("\"HTransactionNumber\":" + ht, detail);
                Assert.Contains("\"FastagBankName\":\"Demo Bank\"", detail);
                // BlackListTypeID is 1 only when a blacklist entry is given, with the entry's text
                // as VehicleDescription; otherwise it is 0 with an empty description.
                string answer = await AppFactory.Post(c, "/Validation/SIAudit/SaveAuditTrxnDtl", "jsondata.LaneTransactionNumber", lt.ToString(), "jsondata.HTransactionNumber", ht.ToString(),
                    "jsondata.PlazaID", "1", "jsondata.OperationShiftNumber", "0", "jsondata.AuditSubClassID", "3", "jsondata.AuditAmount", "0", "jsondata.AmtDiff", "65",
                    "jsondata.PaymentMeansID", "1", "jsondata.FareID", "0", "jsondata.WIMWeight", "0", "jsondata.AuditVehicleNo", "SI01", "jsondata.AuditorRemarks", remarks,
                    "isAudit", "true", "BlackListTypeID", blacklist == null ? "0" : "1", "objBlkLst.ClassID", "3", "objBlkLst.BlacKlistId", "1", "objBlkLst.VehicleNo", "SI01",
                    "objBlkLst.VehicleDescription", blacklist ?? "", "isCancelledWIM", "0", "isconvExDR", "false", "isFakeViolation", "false", "IsAuditorAccepted", "2",
                    "LaneDirectionID", "0", "PaymentMeansId", "1");
                Assert.Contains("Audit Successfully", answer);
                // One query checks the number, vehicle, audited flag, class 3 and remarks
                // together, so a mismatch in any of them gives null.
                Assert.Equal("SI01", AppFactory.Sql("SELECT AuditVehicleNo FROM lanetransactions WHERE LaneTransactionNumber = @p0 AND IsAudited = 1 AND AuditSubClassID = 3 AND AuditorRemarks = @p1", lt, remarks));
                // The audit copy in lanetransactionaudit keeps the same remarks.
                Assert.Equal(remarks, AppFactory.Sql("SELECT AuditorRemarks FROM lanetransactionaudit WHERE LaneTransactionNumber = @p0", lt));
                // Without an entry no blacklist row exists, so the query gives null, matching the
                // null case data.
                Assert.Equal(blacklist, AppFactory.Sql("SELECT VehicleDescription FROM plazablacklistedvehiclelist WHERE VehicleNo = 'SI01'"));
            }
            finally
            {
                RemoveTransaction(lt);
                // Blacklist rows are removed by vehicle number, since SI01 is the same in every
                // case.
                AppFactory.Sql("DELETE FROM plazablacklistedvehiclelist WHERE VehicleNo = 'SI01'");
            }
        }

        // The revert buttons of SI review (Revert_SI) and review (_RevertValidate) revert the
        // audit of the transaction through the action their script posts to, with the 18-digit lane
        // number as text: the list row's LaneTransactionNO (SI review) or the number typed (review);
        // the revert log keeps the posted jstring as it was sent (its remark with an apostrophe).
        // Review's revert clears the SI manual audit's acceptance (general parameter 83 on) also
        // right after the program starts, before any list has been run.
        [Theory]
        [InlineData("/Validation/SIReview", "/Validation/SIReview/RevertAuditTrxn", "'jsondata.LaneTransactionNumber': t.LaneTransactionNO")]
        [InlineData("/Validation/ReviewTransaction", "/Validation/ReviewTransaction/RevertValidateTransaction", "'jsondata.LaneTransactionNumber': lt")]
        public async Task RevertButton_RevertsTheAudit(string screen, string action, string posted)
        {
            HttpClient c = await Open(6, screen);
            string page = await c.GetStringAsync(screen);
            // The page must post to the case's action, with the number field in the form the case
            // names.
            Assert.Contains("$.post('" + action + "'", page);
            Assert.Contains(posted, page);
            // site.js must copy LaneTransactionNO from the list entity.
            Assert.Contains("LaneTransactionNO: entity.LaneTransactionNO", await c.GetStringAsync("/js/site.js"));
            // The lane number is 18 digits (the base plus two Unique() values), and the H number
            // is a separate 12-digit one that the update then ties to it.
            long lt = AuditedTransaction(102116122600000001 + Unique()), ht = 992000000000 + Unique();
            AppFactory.Sql("UPDATE lanetransactions SET HTransactionNumber = @p0 WHERE LaneTransactionNumber = @p1", ht, lt);
            // The process-time row starts as accepted (1), so the review case can show it cleared
            // to 0.
            AppFactory.Sql("INSERT INTO lanetransactionsprocesstime (LaneTransactionNumber, HTransactionNumber, IsAuditorAccepted) VALUES (@p0, @p1, 1)", lt, ht);
            // Replacing the static parameter with an empty one reproduces the state right after a
            // start.
            RalleLor.TMS.Web.Areas.Validation.Controllers.ReviewTransactionController.lstGenParamSOLRIVIOManual = new RalleLor.TMS.CommonLibrary.Admin.Models.MGeneralParameters();
            // The revert detail carries a remark with an apostrophe.
            string jstring = "{\"HTransactionNumber\":" + ht + ",\"LaneTransactionNumber\":\"" + lt + "\",\"RevertRemark\":\"Driver's copy\"}";
            string answer = await AppFactory.Post(c, action, "jsondata.HTransactionNumber", ht.ToString(), "jsondata.LaneTransactionNumber", lt.ToString(), "jsondata.PlazaID", "1",
                "jstring", jstring, "revertTrxn", "0");
            object audited = AppFactory.Sql("SELECT IsAudited FROM lanetransactions WHERE LaneTransactionNumber = @p0", lt);
            object logged = AppFactory.Sql("SELECT COUNT(*) FROM laneauditrevert WHERE LaneTransactionNumber = @p0", lt);
            object detail = AppFactory.Sql("SELECT Detail FROM laneauditrevert WHERE LaneTransactionNumber = @p0", lt);
            object accepted = AppFactory.Sql("SELECT IsAuditorAccepted FROM lanetransactionsprocesstime WHERE LaneTransactionNumber = @p0", lt);
            // The process-time row is deleted separately, because RemoveTransaction does not touch
            // that table.
            AppFactory.Sql("DELETE FROM lanetransactionsprocesstime WHERE LaneTransactionNumber = @p0", lt);
            RemoveTransaction(lt);
            Assert.Contains("Revert Transaction Successfully", answer);
            Assert.Equal(0, audited);
            Assert.Equal(1L, logged);
            // The log keeps jstring as a JSON string literal, with its quotes escaped and the
            // whole wrapped in quotes, so {"A":1} would be stored as "{\"A\":1}".
            Assert.Equal("\"" + jstring.Replace("\"", "\\\"") + "\"", detail);
            // Only the review revert is expected to clear the acceptance.
            if (screen == "/Validation/ReviewTransaction")
            {
                Assert.Equal(0, accepted);
            }
        }
    }
}
