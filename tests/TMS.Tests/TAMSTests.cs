/*
 * Drives the TAMS screens end to end over HTTP and checks both the JSON answers and the rows the
 * actions leave in the database. Each test first seeds or clears its own rows through
 * AppFactory.Sql, then signs in through SignInTams, opens the screen with Open and posts to the
 * screen's actions with AppFactory.Post. The small static helpers (Collector, Lane, LaneShift,
 * Cashup, FundVault, AssignFloat, LaneShiftToSync) write the rows the screens read, always
 * deleting by key before inserting so a rerun starts from the same state. Tests share one database
 * through the "App" collection fixture, so fixed IDs keep their rows apart and balances are
 * checked as differences from a value read just before the action.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;

namespace TMS.Tests
{
    /// <summary>
    /// The TAMS screens through their controllers, signed in as the administrator (a vault user)
    /// with the TAMS module opened. Each test makes its own collectors, floats, lane shifts and
    /// cash-ups; the consolidate and close tests use dates of their own.
    /// </summary>
    [Collection("App")]
    public class TAMSTests
    {
        /// <summary>
        /// Formatted from the local clock as year-month-day when the class is first used; being
        /// static, every test in a run uses that one date even if the run crosses midnight.
        /// </summary>
        private static readonly string Today = DateTime.Now.ToString("yyyy-MM-dd");
        /// <summary>
        /// The fixture xUnit hands to every test of the "App" collection; tests in one collection
        /// run one after another, so the shared database rows and balances are not changed by two
        /// tests at once.
        /// </summary>
        private readonly AppFactory app;

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test; INSERT IGNORE
        /// makes every run after the first a no-op once role 2 exists, and Collector gives each
        /// collector that role.
        /// </summary>
        public TAMSTests(AppFactory app)
        {
            this.app = app;
            AppFactory.Sql("INSERT IGNORE INTO muserrole (UserRoleID, RoleName) VALUES (2, 'Operator')");
        }

        /// <summary>
        /// Signs the given login in through the fixture, then posts the module choice (module 3,
        /// named TAMS) and the sidebar menu for that module, the steps that come before any TAMS
        /// screen is opened. Neither answer is checked here, so a failure shows up as a later
        /// assertion on the screen itself.
        /// </summary>
        private async Task<HttpClient> SignInTams(string userId = "admin")
        {
            HttpClient client = await app.SignIn(userId);
            await AppFactory.Post(client, "/UpdateModule", "moduleId", "3", "moduleName", "TAMS");
            await AppFactory.Post(client, "/SidebarMenuList", "moduleId", "3");
            return client;
        }

        /// <summary>
        /// Fails the test at once on any status other than 200, so a redirect to the sign-in page
        /// or a server error is reported at the screen that caused it; tests that only need the
        /// screen loaded discard the returned body.
        /// </summary>
        private static async Task<string> Open(HttpClient client, string url)
        {
            HttpResponseMessage page = await client.GetAsync(url);
            Assert.Equal(HttpStatusCode.OK, page.StatusCode);
            return await page.Content.ReadAsStringAsync();
        }

        /// <summary>
        /// Writes a collector on project 1 and plaza 1, role 2 and type 2, with last name equal to
        /// the login and the administrator's password, so the same login can later be used with
        /// SignInTams.
        /// </summary>
        private static void Collector(int userInfoId, string userId)
        {
            // Deletes by number or by login: a leftover row holding either value under the other
            // key would otherwise clash with the insert.
            AppFactory.Sql("DELETE FROM muserinfo WHERE UserInfoID = @p0 OR UserID = @p1", userInfoId, userId);
            AppFactory.Sql("INSERT INTO muserinfo (UserInfoID, ProjectID, PlazaID, UserID, FirstName, LastName, Password, UserRoleID, UserTypeID)"
                + " VALUES (@p0, 1, 1, @p1, 'Toll', @p1, @p2, 2, 2)", userInfoId, userId, AppFactory.AdminPassword);
        }

        // Lane 66 of plaza 1, on this machine.
        private static void Lane()
        {
            // INSERT IGNORE keeps the first row, so Lane can be called by many tests; the lane's
            // database name is the test database name with "_lane" appended, the same name
            // LaneShiftToSync writes into and SynchronizeLaneShift sends.
            AppFactory.Sql("INSERT IGNORE INTO mlaneconfiguration (TollLaneID, PlazaID, LaneName, LaneIP, LaneDatabaseName, LaneDirectionID, IsLaneDisaster)"
                + " VALUES (66, 1, 'Lane 66', '127.0.0.1', @p0, 1, 0)", AppFactory.Database + "_lane");
        }

        private static void LaneShift(long number, string userId, int userInfoId, int shift, string date, int declared, string columns = "", string values = "")
        {
            // Removing the shift by its number first lets a rerun insert the same shift again
            // without a key clash.
            AppFactory.Sql("DELETE FROM laneoperationshift WHERE OperationShiftNumber = @p0", number);
            AppFactory.Sql("INSERT INTO laneoperationshift (ProjectID, PlazaID, LaneID, OperationShiftNumber, TCUserID, TCUserInfoID, ShiftID, OperationMonth,"
                + " operationdate, ShiftStartDateTime, IsCashupDeclared" + columns + ") VALUES (1, 1, 66, @p0, @p1, @p2, @p3, @p4, @p4, @p4, @p5" + values + ")",
                number, userId, userInfoId, shift, date, declared);
        }

        /// <summary>
        /// Writes a cash-up header at 15:00 on the given date for plaza 1; the state goes into
        /// MTAMSCPID, the column the consolidate and close tests read back to follow a cash-up's
        /// progress.
        /// </summary>
        private static void Cashup(long id, string userId, int shift, string date, int state)
        {
            AppFactory.Sql("DELETE FROM tamscashupprocessh WHERE TCUPHID = @p0", id);
            AppFactory.Sql("INSERT INTO tamscashupprocessh (TCUPHID, ProjectID, PlazaID, CashUpDateTimeToSystem, TCUserID, ShiftID, MTAMSCPID)"
                + " VALUES (@p0, 1, 1, @p1, @p2, @p3, @p4)", id, date + " 15:00:00", userId, shift, state);
        }

        /// <summary>
        /// Builds a one-element JSON array whose element is itself a string holding a single-quoted
        /// object for the 100 note; callers keep amount equal to count times 100, so
        /// Denominations(3, 300) describes three notes worth 300.
        /// </summary>
        private static string Denominations(int count, int amount)
        {
            return "[\"{'DeniminationID':'2','DenoShortDesc':'100','CurrencyTypeID':'1','CurrencyType':'Note','Count':'" + count + "','Amount':'" + amount + "'}\"]";
        }

        // A bank withdrawal to the plaza's cash and a vault assign of it to the administrator.
        private static async Task FundVault(HttpClient client, int amount, string vaultUser = "admin", int vaultUserInfoId = 1)
        {
            // The page is opened before its save action, the order a browser would use.
            await Open(client, "/TAMS/BankTransaction");
            // Source 2 with a bank account posts the withdrawal; the note count is amount / 100 in
            // integer division, so 500 gives 5 notes, while an amount such as 150 would give 1
            // note that no longer adds up to the total.
            Assert.Contains("success", await AppFactory.Post(client, "/TAMS/BankTransaction/SaveUpdateBankTransaction", "operationType", "1",
                "tableDataOne", "{'BTransDate':'" + Today + "','TAMSSourceID':'2','TotalAmount':'" + amount + "','BankID':'1','BATypeID':'1','AccountNo':'1002003004','PlazaID':'0'}",
                "tableDataTwo", Denominations(amount / 100, amount), "tableDataThree", "[]"));
            // Source 3 with the vault user's login and number posts the same amount a second time,
            // and both answers must contain "success" before the caller goes on.
            Assert.Contains("success", await AppFactory.Post(client, "/TAMS/BankTransaction/SaveUpdateBankTransaction", "operationType", "1",
                "tableDataOne", "{'BTransDate':'" + Today + "','TAMSSourceID':'3','TotalAmount':'" + amount + "','BankID':'2','PlazaID':'0','VaultUserID':'" + vaultUser + "','VaultUserInfoID':'" + vaultUserInfoId + "'}",
                "tableDataTwo", Denominations(amount / 100, amount), "tableDataThree", "[]"));
        }

        // The float assign page's save, in the field names jQuery gives its jsonData.
        private static Task<string> AssignFloat(HttpClient client, string date, int shift, string userId, int userInfoId, int amount)
        {
            // Posts one header row [0] and one footer row [0][0] in bracketed form-field names;
            // 200 becomes two 100 notes with a denomination amount of 200. The answer is returned
            // unchecked, so each caller asserts either the success text or a refusal.
            return AppFactory.Post(client, "/TAMS/FloatAssign/SaveUpdateUserToken", "operationType", "1",
                "jsonData[ShiftHeader][0][Date]", date, "jsonData[ShiftHeader][0][ShiftID]", shift.ToString(),
                "jsonData[ShiftHeader][0][TokenAmount]", amount.ToString(), "jsonData[ShiftHeader][0][UserId]", userId,
                "jsonData[ShiftHeader][0][UserInfoID]", userInfoId.ToString(),
                "jsonData[ShiftFooter][0][0][DeniminationID]", "2", "jsonData[ShiftFooter][0][0][DenoShortDesc]", "100",
                "jsonData[ShiftFooter][0][0][CurrencyTypeID]", "1", "jsonData[ShiftFooter][0][0][CurrencyType]", "Note",
                "jsonData[ShiftFooter][0][0][Count]", (amount / 100).ToString(), "jsonData[ShiftFooter][0][0][DenomAmt]", amount.ToString());
        }

        /// <summary>
        /// Each row pairs a screen address with text its page must contain, mostly the action
        /// addresses or names the page's script uses. The PartialCashup row's marker is the empty
        /// string, which every page contains, so that row only checks for status 200.
        /// </summary>
        [Theory]
        [InlineData("/TAMS/TamsSource", "/TAMS/TamsSource")]
        [InlineData("/TAMS/TamsOperationType", "/TAMS/TamsOperationType")]
        [InlineData("/TAMS/OperationConfig", "/TAMS/OperationConfig")]
        [InlineData("/TAMS/CashupProcess", "/TAMS/CashupProcess")]
        [InlineData("/TAMS/Roster", "Roster")]
        [InlineData("/TAMS/FloatAssign", "/TAMS/FloatAssign/GetList")]
        [InlineData("/TAMS/TokenExtend", "/TAMS/TokenExtend")]
        [InlineData("/TAMS/TokenReturn", "/TAMS/TokenReturn/GetList")]
        [InlineData("/TAMS/TokenVerify", "/TAMS/TokenVerify/UpdateTokenVerify")]
        [InlineData("/TAMS/TokenBleedoffAccept", "/TAMS/TokenBleedoffAccept/GetTokenReturnDetail")]
        [InlineData("/TAMS/ManualCashup", "/TAMS/ManualCashup/GetList")]
        [InlineData("/TAMS/PartialCashup", "")]
        [InlineData("/TAMS/ReCashupDeclaration", "ReCashupDeclaration")]
        [InlineData("/TAMS/PendingSummary", "PendingSummary")]
        [InlineData("/TAMS/ShiftConsolidate", "/TAMS/ShiftConsolidate/UpdateShiftConsolidate")]
        [InlineData("/TAMS/ShiftDeConsolidate", "/TAMS/ShiftDeConsolidate/UpdateShiftDeConsolidate")]
        [InlineData("/TAMS/DayConsolidate", "/TAMS/DayConsolidate/GetList")]
        [InlineData("/TAMS/DayCloser", "UpdateDayCloser")]
        [InlineData("/TAMS/MonthClose", "UpdateMonthCloser")]
        [InlineData("/TAMS/BankTransaction", "/TAMS/BankTransaction/GetList")]
        [InlineData("/TAMS/GenerateTransaction", "GenerateTransaction")]
        [InlineData("/TAMS/TransectionMatch", "/TAMS/TransectionMatch/SearchTransectionMatch")]
        public async Task Screen_OpensForTheAdministrator(string url, string marker)
        {
            // A fresh sign-in per row keeps each screen's check apart from the module and menu
            // state left by other rows.
            HttpClient client = await SignInTams();
            Assert.Contains(marker, await Open(client, url));
        }

        [Fact]
        public async Task Menu_ListsTheTamsScreens()
        {
            HttpClient client = await SignInTams();
            // The menu is posted again after SignInTams already asked for it; only this second
            // answer is inspected, for the quoted screen addresses.
            string menu = await AppFactory.Post(client, "/SidebarMenuList", "moduleId", "3");
            Assert.Contains("\"/TAMS/FloatAssign\"", menu);
            Assert.Contains("\"/TAMS/PartialCashup\"", menu);
        }

        [Fact]
        public async Task TamsSource_CreateEditDelete_DuplicateRefused()
        {
            // LIKE catches both the created name and the edited "Test source 2" that an earlier
            // run may have left behind, so the first save below is not refused as a duplicate.
            AppFactory.Sql("DELETE FROM mtamssource WHERE SourceDescp LIKE 'Test source%'");
            HttpClient client = await SignInTams();
            await Open(client, "/TAMS/TamsSource");
            string json = "{\"SourceDescp\":\"Test source\",\"SourceShortDescp\":\"TS\",\"Active\":1}";
            // operationType 1 creates; with checkDupli set, posting the same JSON a second time
            // must be refused with "already exists".
            Assert.Contains("Saved successfully", await AppFactory.Post(client, "/TAMS/TamsSource/SaveUpdateTamsSource", "operationType", "1", "jsonData", json, "checkDupli", "true"));
            Assert.Contains("already exists", await AppFactory.Post(client, "/TAMS/TamsSource/SaveUpdateTamsSource", "operationType", "1", "jsonData", json, "checkDupli", "true"));
            // The new row's key is read straight from the table, since the save's answer carries
            // only a message; Convert.ToInt32 turns the object the query returns into a number.
            int id = Convert.ToInt32(AppFactory.Sql("SELECT TAMSSourceID FROM mtamssource WHERE SourceDescp = 'Test source'"));
            string edit = "{\"ID\":" + id + ",\"SourceDescp\":\"Test source 2\",\"SourceShortDescp\":\"TS2\",\"Active\":1}";
            // operationType 2 edits the row named by the ID field; the duplicate check still runs
            // but the new name differs from every other row.
            Assert.Contains("Updated successfully", await AppFactory.Post(client, "/TAMS/TamsSource/SaveUpdateTamsSource", "operationType", "2", "jsonData", edit, "checkDupli", "true"));
            Assert.Contains("\"SourceDescp\":\"Test source 2\"", await AppFactory.Post(client, "/TAMS/TamsSource/GetList"));
            Assert.Contains("Record deleted", await AppFactory.Post(client, "/TAMS/TamsSource/Delete", "id", id.ToString()));
            // Delete keeps the row and sets Active to 0, so the key read above still finds it.
            Assert.Equal(0, AppFactory.Sql("SELECT Active FROM mtamssource WHERE TAMSSourceID = @p0", id));
        }

        [Fact]
        public async Task TamsOperationType_CreateDelete_DuplicateRefused()
        {
            // No edit happens here, so only the exact name can be left by an earlier run.
            AppFactory.Sql("DELETE FROM mtamsoperationtype WHERE OperationTypeDescp = 'Test type'");
            HttpClient client = await SignInTams();
            await Open(client, "/TAMS/TamsOperationType");
            string json = "{\"OperationTypeDescp\":\"Test type\",\"OperationTypeShortDescp\":\"TT\",\"Active\":1}";
            Assert.Contains("Saved successfully", await AppFactory.Post(client, "/TAMS/TamsOperationType/SaveUpdateOperationType", "operationType", "1", "jsonData", json, "checkDupli", "true"));
            Assert.Contains("already exists", await AppFactory.Post(client, "/TAMS/TamsOperationType/SaveUpdateOperationType", "operationType", "1", "jsonData", json, "checkDupli", "true"));
            Assert.Contains("\"OperationTypeDescp\":\"Test type\"", await AppFactory.Post(client, "/TAMS/TamsOperationType/GetList"));
            int id = Convert.ToInt32(AppFactory.Sql("SELECT TAMSOperationTypeID FROM mtamsoperationtype WHERE OperationTypeDescp = 'Test type'"));
            Assert.Contains("Record deleted", await AppFactory.Post(client, "/TAMS/TamsOperationType/Delete", "id", id.ToString()));
            Assert.Equal(0, AppFactory.Sql("SELECT Active FROM mtamsoperationtype WHERE TAMSOperationTypeID = @p0", id));
        }

        [Fact]
        public async Task CashupProcess_CreateEditDelete_DuplicateRefused()
        {
            // The process is found by its page number 423 both here and below, so a rerun clears
            // the row the last run made.
            AppFactory.Sql("DELETE FROM mtamscashupprocess WHERE MPageID = 423");
            HttpClient client = await SignInTams();
            await Open(client, "/TAMS/CashupProcess");
            // The page numbers the process covers, sent as one comma-separated string in
            // ProcessPage.
            string pages = "410,411,412,413,414,420,421,422,423,430,431,432,440,441";
            string json = "{\"Description\":\"Test process\",\"MPageID\":423,\"ProcessPage\":\"" + pages + "\",\"AuthoRoleID\":1,\"IsVerificationReq\":1,\"Active\":1}";
            Assert.Contains("Saved successfully", await AppFactory.Post(client, "/TAMS/CashupProcess/SaveUpdateCashup", "operationType", "1", "jsonData", json, "checkDupli", "true"));
            Assert.Contains("already exists", await AppFactory.Post(client, "/TAMS/CashupProcess/SaveUpdateCashup", "operationType", "1", "jsonData", json, "checkDupli", "true"));
            int id = Convert.ToInt32(AppFactory.Sql("SELECT ID FROM mtamscashupprocess WHERE MPageID = 423"));
            string edit = "{\"ID\":" + id + ",\"Description\":\"Test process 2\",\"MPageID\":423,\"ProcessPage\":\"" + pages + "\",\"AuthoRoleID\":1,\"Active\":1}";
            // The edit posts with checkDupli false and leaves out IsVerificationReq.
            Assert.Contains("Updated successfully", await AppFactory.Post(client, "/TAMS/CashupProcess/SaveUpdateCashup", "operationType", "2", "jsonData", edit, "checkDupli", "false"));
            // After the edit, page 430 of the process must still be one active row in the modules'
            // page table.
            Assert.Equal(1L, AppFactory.Sql("SELECT COUNT(*) FROM mmodulespage WHERE PageID = 430 AND Active = 1"));
            // The list answer names the process's pages rather than showing only their numbers.
            Assert.Contains("\"ProcessPageName\":\"Pending summary\"", await AppFactory.Post(client, "/TAMS/CashupProcess/GetList"));
            Assert.Contains("Record deleted", await AppFactory.Post(client, "/TAMS/CashupProcess/Delete", "id", id.ToString()));
            // Sets every page numbered 400 to 449 active again after the delete, so the screen
            // tests and menus of later tests find the pages whatever the delete changed.
            AppFactory.Sql("UPDATE mmodulespage SET Active = 1 WHERE PageID BETWEEN 400 AND 449");
        }

        [Fact]
        public async Task OperationConfig_SaveUpdatesTheRoleTotals()
        {
            HttpClient client = await SignInTams();
            await Open(client, "/TAMS/OperationConfig");
            // The rows go as a JSON array of strings, each holding a single-quoted object: here
            // role 2 of plaza 1 with a day total of 6 and a shift total of 2; the plaza list is
            // sent empty.
            string answer = await AppFactory.Post(client, "/TAMS/OperationConfig/SaveOperation", "operationType", "1", "checkDupli", "false", "jsonDataPlaza", "",
                "jsonData", "[\"{'DayTotal' : '6' ,'UserRoleID': '2','Description': 'Toll collector' ,'ShiftTotal' : '2' ,'OCOrder' : '1' ,'Active' : '1' ,'PlazaID': '1'}\"]");
            Assert.Contains("success", answer);
            // The saved day total must be 6 for plaza 1 and role 2, read back from the table the
            // action writes.
            Assert.Equal(6, AppFactory.Sql("SELECT DayTotal FROM moperationconfig WHERE PlazaID = 1 AND UserRoleID = 2"));
            await Open(client, "/TAMS/FloatAssign");
            // The float assign page reads the same configuration, so the role just saved must
            // appear in its detail.
            Assert.Contains("\"UserRoleID\":2", await AppFactory.Post(client, "/TAMS/FloatAssign/GetOperationConfigDetail"));
        }

        [Fact]
        public async Task BankTransaction_WithdrawalAndCancel_MoveThePlazaCash()
        {
            HttpClient client = await SignInTams();
            await Open(client, "/TAMS/BankTransaction");
            // The combo action answers [id, name] pairs for the given table, columns and filter;
            // shift 1 is expected to be named Morning.
            Assert.Contains("[1,\"Morning\"]", await AppFactory.Post(client, "/GetComboItems", "idCoumnName", "ShiftID", "valueColumnName", "ShiftsDescription",
                "tableName", "MOperationShift", "filterOptions", "Active = 1 AND isApproved = 1", "isDistinct", "false"));
            // A first 300 withdrawal whose answer is not checked; it runs before the balance reads
            // below, so those reads come after at least one withdrawal has posted to the plaza
            // cash.
            await AppFactory.Post(client, "/TAMS/BankTransaction/SaveUpdateBankTransaction", "operationType", "1",
                "tableDataOne", "{'BTransDate':'" + Today + "','TAMSSourceID':'2','TotalAmount':'300','BankID':'1','BATypeID':'1','AccountNo':'1002003004','PlazaID':'0'}",
                "tableDataTwo", Denominations(3, 300), "tableDataThree", "[]");
            // The plaza cash balance (source 1, plaza 1) before the withdrawal; every later check
            // is a difference from it.
            decimal before = Convert.ToDecimal(AppFactory.Sql("SELECT CurrentBalance FROM tamscurrentbalh WHERE TAMSSourceID = 1 AND PlazaID = 1"));
            // The bank the page lists for a withdrawal (mbank 1, BC 1) holds the account the withdrawal draws on.
            decimal bank = Convert.ToDecimal(AppFactory.Sql("SELECT CurrentBalance FROM mtamsbank WHERE ID = 1 AND BC = 1 AND BankAccountNo = '1002003004'"));
            Assert.Contains("success", await AppFactory.Post(client, "/TAMS/BankTransaction/SaveUpdateBankTransaction", "operationType", "1",
                "tableDataOne", "{'BTransDate':'" + Today + "','TAMSSourceID':'2','TotalAmount':'400','BankID':'1','BATypeID':'1','AccountNo':'1002003004','PlazaID':'0'}",
                "tableDataTwo", Denominations(4, 400), "tableDataThree", "[]"));
            // A 400 withdrawal raises the plaza cash by 400 and lowers the bank by 400: with 1000
            // before and 5000 in the bank, the rows hold 1400 and 4600.
            Assert.Equal(before + 400, Convert.ToDecimal(AppFactory.Sql("SELECT CurrentBalance FROM tamscurrentbalh WHERE TAMSSourceID = 1 AND PlazaID = 1")));
            Assert.Equal(bank - 400, Convert.ToDecimal(AppFactory.Sql("SELECT CurrentBalance FROM mtamsbank WHERE ID = 1")));
            string list = await AppFactory.Post(client, "/TAMS/BankTransaction/GetList");
            // The list names the source and bank rather than their numbers.
            Assert.Contains("\"Source\":\"Bank withdrawal\",\"BankName\":\"Plaza bank\"", list);
            // The page hides positions 1-3, 8-12 and 14 (FetchGridData("/TAMS/BankTransaction", [1, 2,3,8,9,10,11,12, 14])).
            Assert.Equal(new[] { "SDate", "Source", "BankName", "AccountNo", "TotalAmount", "CancelStatus" }, AppFactory.ShownColumns(list, 1, 1, 2, 3, 8, 9, 10, 11, 12, 14));

            // Ordering by AddedDate picks the uncancelled 400 withdrawal just made, even if older
            // ones of the same amount remain.
            string transNo = AppFactory.Sql("SELECT BTransNo FROM tamscashprocessh WHERE TAMSSourceID = 2 AND TotalAmount = 400 AND IsCancel = 0 ORDER BY AddedDate DESC LIMIT 1").ToString();
            // The transaction number goes both as sourceID and inside rowDetails as SBTransNo.
            Assert.Contains("Transaction cancel successfully", await AppFactory.Post(client, "/TAMS/BankTransaction/CancelTransaction", "sourceID", transNo, "plazaID", "1", "rowDetails", "{\"SBTransNo\":\"" + transNo + "\"}"));
            // Cancelling restores the plaza cash to the value before the 400 withdrawal.
            Assert.Equal(before, Convert.ToDecimal(AppFactory.Sql("SELECT CurrentBalance FROM tamscurrentbalh WHERE TAMSSourceID = 1 AND PlazaID = 1")));
            // A second cancel of the same number is refused with "already cancelled".
            Assert.Contains("already cancelled", await AppFactory.Post(client, "/TAMS/BankTransaction/CancelTransaction", "sourceID", transNo, "plazaID", "1", "rowDetails", "{\"SBTransNo\":\"" + transNo + "\"}"));

            // Cash on plaza from the plaza's second cash account: its cancel credits that account back.
            AppFactory.Sql("DELETE FROM mtamsbank WHERE ID = 7");
            // A plaza cash account of BC 2 with 1000, used by the cash-on-plaza save and cancel
            // below.
            AppFactory.Sql("INSERT INTO mtamsbank (ID, ProjectID, PlazaID, BankAccountNo, BC, BATypeID, CurrentBalance) VALUES (7, 1, 1, '7', 2, 0, 1000)");
            Assert.Contains("success", await AppFactory.Post(client, "/TAMS/BankTransaction/SaveUpdateBankTransaction", "operationType", "1",
                "tableDataOne", "{'BTransDate':'" + Today + "','TAMSSourceID':'1','TotalAmount':'100','BankID':'7','PlazaID':'0'}",
                "tableDataTwo", Denominations(1, 100), "tableDataThree", "[]"));
            transNo = AppFactory.Sql("SELECT BTransNo FROM tamscashprocessh WHERE TAMSSourceID = 1 AND BankID = 7 AND IsCancel = 0 ORDER BY AddedDate DESC LIMIT 1").ToString();
            Assert.Contains("Transaction cancel successfully", await AppFactory.Post(client, "/TAMS/BankTransaction/CancelTransaction", "sourceID", transNo, "plazaID", "1", "rowDetails", "{\"SBTransNo\":\"" + transNo + "\"}"));
            // After the 100 is saved from account 7 and cancelled, the account holds its starting
            // 1000 again.
            Assert.Equal(1000m, Convert.ToDecimal(AppFactory.Sql("SELECT CurrentBalance FROM mtamsbank WHERE ID = 7")));
            // Removes the account so a rerun inserts it again with 1000.
            AppFactory.Sql("DELETE FROM mtamsbank WHERE ID = 7");
        }

        [Fact]
        public async Task BankTransaction_DateOutsideTheAllowedDays_IsRefused()
        {
            HttpClient client = await SignInTams();
            await Open(client, "/TAMS/BankTransaction");
            // Thirty days back, outside the days the save allows.
            string old = DateTime.Now.AddDays(-30).ToString("yyyy-MM-dd");
            string answer = await AppFactory.Post(client, "/TAMS/BankTransaction/SaveUpdateBankTransaction", "operationType", "1",
                "tableDataOne", "{'BTransDate':'" + old + "','TAMSSourceID':'2','TotalAmount':'100','BankID':'1','PlazaID':'0'}",
                "tableDataTwo", Denominations(1, 100), "tableDataThree", "[]");
            // The save answers with the allowed range instead of success.
            Assert.Contains("Transaction allow between", answer);
            // No cash process row exists for that day, so the refusal wrote nothing.
            Assert.Equal(0L, AppFactory.Sql("SELECT COUNT(*) FROM tamscashprocessh WHERE CAST(BTransDate AS DATE) = @p0", old));
        }

        [Fact]
        public async Task FloatAssign_AssignsAFloatFromTheVaultAndCancelsIt()
        {
            // The collector's old floats are cleared so the one row read below is the float this
            // test assigns.
            Collector(611, "tc611");
            AppFactory.Sql("DELETE FROM tamsshifttokenh WHERE TokenToUserID = 'tc611'");
            HttpClient client = await SignInTams();
            // Puts 500 in the administrator's vault before the 200 float is drawn from it.
            await FundVault(client, 500);
            await Open(client, "/TAMS/FloatAssign");
            // The page asks whether the signed-in user may assign; the administrator's answer
            // contains "Authorize".
            Assert.Contains("Authorize", await AppFactory.Post(client, "/TAMS/FloatAssign/CheckAuthorizationLoginUser"));
            // A 200 float for shift 2 of today.
            Assert.Contains("Float assigned successfully", await AssignFloat(client, Today, 2, "tc611", 611, 200));
            // The single float row of the collector holds 200.
            Assert.Equal(200m, Convert.ToDecimal(AppFactory.Sql("SELECT TokenAmount FROM tamsshifttokenh WHERE TokenToUserID = 'tc611'")));
            Assert.Contains("\"UserID\":\"tc611\"", await AppFactory.Post(client, "/TAMS/FloatAssign/GetList"));
            // The float user list filtered by today, shift 2 and plaza 1 includes the collector.
            Assert.Contains("\"UserID\":\"tc611\"", await AppFactory.Post(client, "/TAMS/FloatAssign/GetFloatUser", "selectedDate", Today, "shiftID", "2", "plazaID", "1"));

            // The grid's cancel sends the row's STSTHID.
            string token = AppFactory.Sql("SELECT TSTHID FROM tamsshifttokenh WHERE TokenToUserID = 'tc611'").ToString();
            // The list gives the float's TSTHID under the name STSTHID, the value the cancel is
            // posted with.
            Assert.Contains("\"STSTHID\":\"" + token + "\"", await AppFactory.Post(client, "/TAMS/FloatAssign/GetList"));
            Assert.Contains("Float cancelled successfully", await AppFactory.Post(client, "/TAMS/FloatAssign/CancelTransaction", "sourceID", token, "plazaID", "1"));
            // Cancelling flags the float row rather than deleting it.
            Assert.Equal(1, AppFactory.Sql("SELECT IsShiftTokenCancel FROM tamsshifttokenh WHERE TSTHID = @p0", token));
            // A second cancel of the same float is refused.
            Assert.Contains("already cancelled", await AppFactory.Post(client, "/TAMS/FloatAssign/CancelTransaction", "sourceID", token, "plazaID", "1"));
        }

        // The page's user list offers a collector with no float yet (float 0), with his role.
        [Fact]
        public async Task FloatAssign_OffersACollectorWithNoFloatYet()
        {
            // The collector has no float rows, so the list must still offer him with STSTHID "0".
            Collector(631, "tc631");
            AppFactory.Sql("DELETE FROM tamsshifttokenh WHERE TokenToUserID = 'tc631'");
            HttpClient client = await SignInTams();
            await Open(client, "/TAMS/FloatAssign");
            // The pattern stays inside one JSON object (no closing brace between matches) and
            // requires, in order, the login, a non-empty role and STSTHID "0".
            Assert.Matches("\"UserID\":\"tc631\",[^}]*\"Role\":\"[^\"]+\"[^}]*\"STSTHID\":\"0\"",
                await AppFactory.Post(client, "/TAMS/FloatAssign/GetFloatUser", "selectedDate", Today, "shiftID", "1", "plazaID", "1"));
        }

        // The balance query compares the login's user ID with its user number, so the vault
        // user here signs in with the number as ID.
        [Fact]
        public async Task FloatAssign_TheAssignersBalanceShowsAndMovesWithTheFloat()
        {
            // Vault user 616 signs in with the login "616", role 1 and no user type.
            AppFactory.Sql("DELETE FROM muserinfo WHERE UserInfoID = 616 OR UserID = '616'");
            AppFactory.Sql("INSERT INTO muserinfo (UserInfoID, ProjectID, PlazaID, UserID, FirstName, LastName, Password, UserRoleID) VALUES (616, 1, 1, '616', 'Vault', 'Keeper', @p0, 1)", AppFactory.AdminPassword);
            // Balance detail rows are deleted through their header keys before the headers
            // themselves, so no detail row is left pointing at a removed header.
            AppFactory.Sql("DELETE FROM tamscurrentbalf WHERE TCBHID IN (SELECT TCBHID FROM tamscurrentbalh WHERE UserInfoID = 616)");
            AppFactory.Sql("DELETE FROM tamscurrentbalh WHERE UserInfoID = 616");
            // Floats of both the vault user and the collector are cleared, so the balance reflects
            // only this test's assign.
            AppFactory.Sql("DELETE FROM tamsshifttokenh WHERE TokenToUserID IN ('616', 'tc618')");
            Collector(618, "tc618");
            HttpClient client = await SignInTams("616");
            // Funds 500 into the vault of 616 rather than the administrator's.
            await FundVault(client, 500, "616", 616);
            await Open(client, "/TAMS/FloatAssign");
            // Before any float, the balance shows the full 500, written with three decimal places.
            Assert.Contains("\"TokenCount\":500.000", await AppFactory.Post(client, "/TAMS/FloatAssign/GetLoginUserParameters", "plazaID", "0"));
            // A 200 float to the collector for shift 3.
            Assert.Contains("Float assigned successfully", await AssignFloat(client, Today, 3, "tc618", 618, 200));
            // The in-charge's own float of the shift and the collector's both leave the vault.
            string balance = await AppFactory.Post(client, "/TAMS/FloatAssign/GetLoginUserParameters", "plazaID", "0");
            // The assertions expect 100 left of the 500, one 100 note: 400 left the vault for a
            // 200 collector float.
            Assert.Contains("\"Count\":1,\"Amount\":100.000", balance);
            Assert.Contains("\"TokenCount\":100.000", balance);
        }

        /// <summary>
        /// Both rows give the same message: thirty days back and thirty days ahead lie outside the
        /// allowed days.
        /// </summary>
        [Theory]
        [InlineData(-30, "Date must be")]
        [InlineData(30, "Date must be")]
        public async Task FloatAssign_DateOutsideTheAllowedDays_IsRefused(int days, string message)
        {
            Collector(612, "tc612");
            HttpClient client = await SignInTams();
            await Open(client, "/TAMS/FloatAssign");
            string date = DateTime.Now.AddDays(days).ToString("yyyy-MM-dd");
            // The date check is posted under the name "id" and answers "no" for such a date.
            Assert.Contains("\"no\"", await AppFactory.Post(client, "/TAMS/FloatAssign/ValidateTokenDate", "id", date));
            Assert.Contains(message, await AssignFloat(client, date, 1, "tc612", 612, 100));
            // The refused assign must leave no float row for the collector.
            Assert.Equal(0L, AppFactory.Sql("SELECT COUNT(*) FROM tamsshifttokenh WHERE TokenToUserID = 'tc612'"));
        }

        [Fact]
        public async Task TokenExtend_ExtendsAFloatsShiftEnd()
        {
            Collector(613, "tc613");
            AppFactory.Sql("DELETE FROM tamsshifttokenh WHERE TokenToUserID = 'tc613'");
            // A float written directly, TSTHID 6130001 with float number 6131 for shift 1, so the
            // extend page has one to list.
            AppFactory.Sql("INSERT INTO tamsshifttokenh (TSTHID, ProjectID, PlazaID, TSTDateTime, TokenToUserID, UserInfoID, ShiftTokenNo, ShiftID, TokenAmount, TokenAssignerID)"
                + " VALUES (6130001, 1, 1, @p0, 'tc613', 613, 6131, 1, 100, 1)", Today);
            HttpClient client = await SignInTams();
            await Open(client, "/TAMS/TokenExtend");
            Assert.Contains("\"TokenToUserID\":\"tc613\"", await AppFactory.Post(client, "/TAMS/TokenExtend/GetTokenExtendUser", "shiftID", "1"));
            // Each shift's value starts with its number, then its start and end times joined by a
            // long dash, then an underscore.
            Assert.Matches("\"Value\":\"1_[0-9:]+ — [0-9:]+_", await AppFactory.Post(client, "/TAMS/FloatAssign/GetCurrentShiftList", "columnName", "id=1"));
            // The rows go in dotted field names, jsonData[0].Field, unlike the bracketed names of
            // AssignFloat; the new end is today at 16:30.
            Assert.Contains("Float extended successfully", await AppFactory.Post(client, "/TAMS/TokenExtend/SaveUpdateTokenTime", "operationType", "1",
                "jsonData[0].PlazaID", "1", "jsonData[0].ShiftID", "1", "jsonData[0].UserId", "tc613", "jsonData[0].TSTHID", "6130001",
                "jsonData[0].IsShiftTokenExtend", "1", "jsonData[0].ExtendedShiftEndTime", Today + " 16:30:00"));
            // The list shows only the time part of the extended end.
            Assert.Contains("\"ExtendTime\":\"16:30:00\"", await AppFactory.Post(client, "/TAMS/TokenExtend/GetList"));
            // The detail is looked up by the float number 6131, not by TSTHID.
            Assert.Contains("\"UserID\":\"tc613\"", await AppFactory.Post(client, "/TAMS/TokenExtend/GetTokenExtendDetail", "id", "6131"));
        }

        [Fact]
        public async Task TokenReturn_ShowsTheSignedInUsersOpenFloat()
        {
            AppFactory.Sql("DELETE FROM tamsshifttokenh WHERE TSTHID = 6140001");
            // A float for the administrator with in-charge float number 614, the value the detail
            // below is asked with.
            AppFactory.Sql("INSERT INTO tamsshifttokenh (TSTHID, ProjectID, PlazaID, TSTDateTime, TokenToUserID, UserInfoID, ShiftTokenNo, ShiftInchargeTokenNo, ShiftID, TokenAmount)"
                + " VALUES (6140001, 1, 1, @p0, 'admin', 1, 6141, 614, 3, 100)", Today);
            HttpClient client = await SignInTams();
            await Open(client, "/TAMS/TokenReturn");
            // The detail answers the float when infoid matches 614 and an empty array for 999.
            Assert.Contains("\"ShiftTokenNo\":6141", await AppFactory.Post(client, "/TAMS/TokenReturn/GetTokenReturnUserDetail", "id", "6141", "infoid", "614"));
            Assert.Equal("[]", await AppFactory.Post(client, "/TAMS/TokenReturn/GetTokenReturnUserDetail", "id", "6141", "infoid", "999"));
            // Marks the float returned so it does not stay open for the administrator in later
            // tests.
            AppFactory.Sql("UPDATE tamsshifttokenh SET IsShiftTokenReturn = 1 WHERE TSTHID = 6140001");
        }

        [Theory]
        [InlineData(1, 1, "Float accept successfully")]
        [InlineData(2, 0, "Float rejected successfully")]
        public async Task TokenBleedoffAccept_AcceptOrRejectAReturnedFloat(int operation, int accepted, string message)
        {
            // Operation 1 gives user 621, float 6201 and return 6200002; operation 2 gives user
            // 622, float 6202 and return 6200003, so the two rows never share keys.
            int user = 620 + operation;
            long token = 6200 + operation, ret = 6200001 + operation;
            Collector(user, "tc" + user);
            AppFactory.Sql("DELETE FROM tamsshifttokenh WHERE ShiftTokenNo = @p0", token);
            AppFactory.Sql("DELETE FROM tamsshifttokenreturnh WHERE TSTRHID = @p0", ret);
            AppFactory.Sql("DELETE FROM tamsshifttokenreturnf WHERE TSTRHID = @p0", ret);
            // The float row takes the return's number as its TSTHID and is already flagged
            // returned.
            AppFactory.Sql("INSERT INTO tamsshifttokenh (TSTHID, ProjectID, PlazaID, TSTDateTime, TokenToUserID, UserInfoID, ShiftTokenNo, ShiftID, TokenAmount, TokenAssignerID, IsShiftTokenReturn)"
                + " VALUES (@p0, 1, 1, @p1, @p2, @p3, @p4, 1, 100, 1, 1)", ret, Today, "tc" + user, user, token);
            // A return header of 100, returned from 'C', for operation type 3.
            AppFactory.Sql("INSERT INTO tamsshifttokenreturnh (TSTRHID, ProjectID, PlazaID, TSTRDatetime, UserInfoID, ShiftID, ShiftTokenNo, TAMSOperationTypeID, ShiftTokenRetFrom, LaneRetAmount)"
                + " VALUES (@p0, 1, 1, NOW(), @p1, 1, @p2, 3, 'C', 100)", ret, user, token);
            // One detail row of one 100 note; its own key equals the header key.
            AppFactory.Sql("INSERT INTO tamsshifttokenreturnf (TSTRFID, TSTRHID, ProjectID, PlazaID, DeniminationID, DenoShortDesc, CurrencyTypeID, CurrencyType, Count, LaneRetDenoValue)"
                + " VALUES (@p0, @p0, 1, 1, 2, '100', 1, 'Note', 1, 100)", ret);
            HttpClient client = await SignInTams();
            // Funds the administrator's vault before its balance is read below.
            await FundVault(client, 100);
            await Open(client, "/TAMS/TokenBleedoffAccept");
            Assert.Contains("\"ShiftFloatNo\":" + token, await AppFactory.Post(client, "/TAMS/TokenBleedoffAccept/GetTokenReturnDetail"));
            // The denomination detail is asked with project, plaza, date and float number joined
            // by underscores.
            Assert.Contains("\"LaneRetDenoValue\":100", await AppFactory.Post(client, "/TAMS/TokenBleedoffAccept/GetUserDenominationDetail", "id", "1_1_" + Today + "_" + token));
            // The administrator's vault balance before the accept or reject.
            decimal vault = Convert.ToDecimal(AppFactory.Sql("SELECT CurrentBalance FROM tamscurrentbalh WHERE TAMSSourceID = 3 AND UserInfoID = 1"));
            Assert.Contains(message, await AppFactory.Post(client, "/TAMS/TokenBleedoffAccept/UpdateUserTokenReturn", "operationType", operation.ToString(),
                "jsonData", "[{\"Projectid\":\"1\",\"Plazaid\":\"1\",\"Token\":\"" + token + "\",\"STSTRHID\":\"" + ret + "\"}]"));
            Assert.Equal(accepted, AppFactory.Sql("SELECT IsTokenAccept FROM tamsshifttokenreturnh WHERE TSTRHID = @p0", ret));
            // An accept adds the returned 100 to the vault (accepted 1 gives vault + 100); a
            // reject leaves it unchanged.
            Assert.Equal(vault + 100 * accepted, Convert.ToDecimal(AppFactory.Sql("SELECT CurrentBalance FROM tamscurrentbalh WHERE TAMSSourceID = 3 AND UserInfoID = 1")));
        }

        // The signed-in user's accept leaves the return of a float that another user assigned.
        [Fact]
        public async Task TokenBleedoffAccept_LeavesAReturnOfAnotherAssignersFloat()
        {
            Collector(623, "tc623");
            AppFactory.Sql("DELETE FROM tamsshifttokenh WHERE ShiftTokenNo = 6203");
            AppFactory.Sql("DELETE FROM tamsshifttokenreturnh WHERE TSTRHID = 6200004");
            // The float's assigner is 616, not the administrator (1), who is the one signed in
            // below.
            AppFactory.Sql("INSERT INTO tamsshifttokenh (TSTHID, ProjectID, PlazaID, TSTDateTime, TokenToUserID, UserInfoID, ShiftTokenNo, ShiftID, TokenAmount, TokenAssignerID, IsShiftTokenReturn)"
                + " VALUES (6200004, 1, 1, @p0, 'tc623', 623, 6203, 1, 100, 616, 1)", Today);
            AppFactory.Sql("INSERT INTO tamsshifttokenreturnh (TSTRHID, ProjectID, PlazaID, TSTRDatetime, UserInfoID, ShiftID, ShiftTokenNo, TAMSOperationTypeID, ShiftTokenRetFrom, LaneRetAmount)"
                + " VALUES (6200004, 1, 1, NOW(), 623, 1, 6203, 1, 'C', 0)");
            HttpClient client = await SignInTams();
            await Open(client, "/TAMS/TokenBleedoffAccept");
            // The answer is not checked; only the flag in the return row is.
            await AppFactory.Post(client, "/TAMS/TokenBleedoffAccept/UpdateUserTokenReturn", "operationType", "1",
                "jsonData", "[{\"Projectid\":\"1\",\"Plazaid\":\"1\",\"Token\":\"6203\",\"STSTRHID\":\"6200004\"}]");
            // The return stays not accepted.
            Assert.Equal(0, AppFactory.Sql("SELECT IsTokenAccept FROM tamsshifttokenreturnh WHERE TSTRHID = 6200004"));
        }

        [Fact]
        public async Task TokenVerify_PutsTheFloatOnTheUsersLaneShift()
        {
            Collector(615, "tc615");
            AppFactory.Sql("DELETE FROM tamsshifttokenh WHERE TokenToUserID = 'tc615'");
            AppFactory.Sql("INSERT INTO tamsshifttokenh (TSTHID, ProjectID, PlazaID, TSTDateTime, TokenToUserID, UserInfoID, ShiftTokenNo, ShiftID, TokenAmount, TokenAssignerID)"
                + " VALUES (6150001, 1, 1, @p0, 'tc615', 615, 6151, 2, 100, 1)", Today);
            // The lane shift carries offline float number 9 and no cash-up, so the verify list
            // offers it.
            LaneShift(6150101, "tc615", 615, 2, Today, 0, ", OfflineShiftTokenNo", ", 9");
            HttpClient client = await SignInTams();
            await Open(client, "/TAMS/TokenVerify");
            Assert.Contains("\"TCUserID\":\"tc615\"", await AppFactory.Post(client, "/TAMS/TokenVerify/GetList", "plazaID", "0"));
            // The id joins a leading part, shift 2, today, the login, lane 66 and a last number
            // with underscores.
            Assert.Contains("Float verified successfully", await AppFactory.Post(client, "/TAMS/TokenVerify/UpdateTokenVerify", "id", "x_2_" + Today + "_tc615_66_1"));
            // Verifying writes the float number 6151 onto the lane shift.
            Assert.Equal(6151L, AppFactory.Sql("SELECT ShiftTokenNo FROM laneoperationshift WHERE OperationShiftNumber = 6150101"));
            // The list then shows the administrator as the one who verified the collector's float,
            // within the same JSON object.
            Assert.Matches("\"TCUserID\":\"tc615\"[^}]*\"ShiftTokenVerifiedBy\":\"admin\"", await AppFactory.Post(client, "/TAMS/TokenVerify/GetList", "plazaID", "0"));
            // The float row is flagged used.
            Assert.Equal(1, AppFactory.Sql("SELECT IsShiftTokenUsed FROM tamsshifttokenh WHERE TSTHID = 6150001"));
        }

        [Fact]
        public async Task ManualCashup_ListsTheSignedInUsersUndeclaredShifts()
        {
            Lane();
            // An undeclared shift 3 of the administrator on a fixed date, ended at 23:00, so it
            // appears in his manual cash-up list.
            LaneShift(6160101, "admin", 1, 3, "2031-02-01", 0, ", ShiftEndDateTime", ", '2031-02-01 23:00:00'");
            HttpClient client = await SignInTams();
            await Open(client, "/TAMS/ManualCashup");
            // Columns 1-3, 7 and 8 are hidden by position: date, user and name come 4th to 6th.
            Assert.Contains("\"TCUserID\":\"admin\",\"Date\":\"01/02/2031\",\"UserId\":\"admin\",\"UserName\":", await AppFactory.Post(client, "/TAMS/ManualCashup/GetList"));
            // The lane detail is asked with project, plaza, login, shift and date joined by
            // underscores.
            Assert.Contains("\"LaneName\":\"Lane 66\"", await AppFactory.Post(client, "/TAMS/ManualCashup/GetLaneDetail", "recordID", "1_1_admin_3_2031-02-01"));

            // The declaration of the shift's float.
            AppFactory.Sql("DELETE FROM tamscashupprocessh WHERE TSTHID = 6160102");
            // Cash-ups linked to the float are deleted before the float, so the save below creates
            // the only one.
            AppFactory.Sql("DELETE FROM tamsshifttokenh WHERE TSTHID = 6160102");
            AppFactory.Sql("INSERT INTO tamsshifttokenh (TSTHID, ProjectID, PlazaID, TSTDateTime, TokenToUserID, UserInfoID, ShiftTokenNo, ShiftID, TokenAmount, TokenAssignerID)"
                + " VALUES (6160102, 1, 1, '2031-02-01 22:00:00', 'admin', 1, 6161, 3, 100, 1)");
            // tableDataOne is a label id carrying project, login, shift, date and the float number
            // 6161; two 100 notes make 200.
            Assert.Contains("Saved successfully", await AppFactory.Post(client, "/TAMS/ManualCashup/SaveUpdateCashupDetail", "operationType", "1", "checkDupli", "false",
                "tableDataOne", "lbl_1_admin_3_2031-02-01_0_x_x_6161", "tableDataThree", "[]",
                "tableDataTwo", "[{\"DeniminationID\":2,\"DenoShortDesc\":\"100\",\"CurrencyTypeID\":1,\"CurrencyType\":\"Note\",\"Count\":2,\"CDAmount\":200}]"));
            // The cash-up holds the declared 200 and links both the float and the lane shift.
            Assert.Equal(200m, Convert.ToDecimal(AppFactory.Sql("SELECT CPAmount FROM tamscashupprocessh WHERE TSTHID = 6160102 AND OperationShiftNumber = 6160101")));
            // The lane shift is then flagged declared.
            Assert.Equal(1, AppFactory.Sql("SELECT IsCashupDeclared FROM laneoperationshift WHERE OperationShiftNumber = 6160101"));
        }

        [Fact]
        public async Task ShiftConsolidate_ThenDeConsolidate_MoveTheCashupState()
        {
            // A fixed date used by no other test, so the consolidate finds only this shift.
            const string date = "2031-03-01";
            Collector(617, "tc617");
            // A shift already flagged declared, yet with no cash-up row until the Cashup call
            // below.
            LaneShift(6170101, "tc617", 617, 1, date, 1);
            AppFactory.Sql("DELETE FROM tamscashupprocessh WHERE TCUPHID = 6170001");
            HttpClient client = await SignInTams();
            await Open(client, "/TAMS/ShiftConsolidate");
            // Before any cash-up exists the list shows the collector's shift as pending.
            Assert.Matches("\"ShowUserID\":\"tc617\"[^}]*\"Status\":\"Cashup Pending\"", await AppFactory.Post(client, "/TAMS/ShiftConsolidate/GetList", "selectedDate", date, "selectedShift", "1"));
            // A cash-up in state 1 for the same collector, shift and date.
            Cashup(6170001, "tc617", 1, date, 1);
            Assert.Contains("\"ShowUserID\":\"tc617\"", await AppFactory.Post(client, "/TAMS/ShiftConsolidate/GetList", "selectedDate", date, "selectedShift", "1"));
            AppFactory.Sql("DELETE FROM tamsfcdiycashdetail WHERE TCUPHID = 6170001");
            // Denomination 2 with a quantity of 3 and 300, read back by the detail action.
            AppFactory.Sql("INSERT INTO tamsfcdiycashdetail (TCUPHID, MFCID, Quantity, TAmount) VALUES (6170001, 2, 3, 300)");
            // The detail formats the quantity with one decimal and the amount with three.
            Assert.Contains("\"Qty\":3.0,\"TAmount\":300.000", await AppFactory.Post(client, "/TAMS/ShiftConsolidate/GetCashupDenominationDetail", "recordID", "6170001"));
            // The record id is the date and the shift number joined by an underscore.
            Assert.Contains("Shift consolidated successfully", await AppFactory.Post(client, "/TAMS/ShiftConsolidate/UpdateShiftConsolidate", "recordID", date + "_1"));
            // After consolidation the cash-up's state is 6.
            Assert.Equal(6, AppFactory.Sql("SELECT MTAMSCPID FROM tamscashupprocessh WHERE TCUPHID = 6170001"));

            await Open(client, "/TAMS/ShiftDeConsolidate");
            // The de-consolidate list shows the state set above as "Shift consolidated".
            Assert.Contains("\"Status\":\"Shift consolidated\"", await AppFactory.Post(client, "/TAMS/ShiftDeConsolidate/GetList", "selectedDate", date, "selectedShift", "1"));
            Assert.Contains("Deconsolidated successfully", await AppFactory.Post(client, "/TAMS/ShiftDeConsolidate/UpdateShiftDeConsolidate", "recordID", date + "_1"));
            // De-consolidation moves the state to 7, and a second try is refused.
            Assert.Equal(7, AppFactory.Sql("SELECT MTAMSCPID FROM tamscashupprocessh WHERE TCUPHID = 6170001"));
            Assert.Contains("already de-consolidated", await AppFactory.Post(client, "/TAMS/ShiftDeConsolidate/UpdateShiftDeConsolidate", "recordID", date + "_1"));
        }

        /// <summary>
        /// Each row names the screen, its action, the field and value it posts, and the refusal
        /// text, whose spelling differs between the screens.
        /// </summary>
        [Theory]
        [InlineData("/TAMS/ShiftConsolidate", "/TAMS/ShiftConsolidate/UpdateShiftConsolidate", "recordID", "2031-03-02_1", "Cashup pending")]
        [InlineData("/TAMS/ShiftDeConsolidate", "/TAMS/ShiftDeConsolidate/UpdateShiftDeConsolidate", "recordID", "2031-03-02_1", "Cashup is pending")]
        [InlineData("/TAMS/DayCloser", "/TAMS/DayCloser/UpdateDayCloser", "selectedDate", "2031-03-02", "Cashup is pending")]
        public async Task Closing_WithACashupPending_IsRefused(string page, string url, string name, string value, string message)
        {
            // The collector has an undeclared shift on the fixed date and no cash-up, so each
            // closing action must refuse.
            Collector(618, "tc618");
            LaneShift(6180101, "tc618", 618, 1, "2031-03-02", 0);
            HttpClient client = await SignInTams();
            await Open(client, page);
            Assert.Contains(message, await AppFactory.Post(client, url, name, value));
        }

        // The manual cash-up puts the declared cash into the plaza cash when one cash-up process
        // says so (IsPlazaBalanceUpdate, seeded on); the day close adds the day's cash-ups only
        // when none does, and the vault's cash always.
        [Theory]
        [InlineData(1, "2031-04-01")]
        [InlineData(0, "2031-04-03")]
        public async Task DayCloser_CountsEachCashupOnceInThePlazaCash(int balanceUpdate, string date)
        {
            Collector(619, "tc619");
            // Raises the collector to role 1 before the manual cash-up below.
            AppFactory.Sql("UPDATE muserinfo SET UserRoleID = 1 WHERE UserInfoID = 619");
            // An undeclared shift 1 on the row's date that ended at 13:00.
            LaneShift(6190101, "tc619", 619, 1, date, 0, ", ShiftEndDateTime", ", '" + date + " 13:00:00'");
            AppFactory.Sql("DELETE FROM tamscashupprocessh WHERE TSTHID = 6190102");
            AppFactory.Sql("DELETE FROM tamsshifttokenh WHERE TSTHID = 6190102");
            AppFactory.Sql("INSERT INTO tamsshifttokenh (TSTHID, ProjectID, PlazaID, TSTDateTime, TokenToUserID, UserInfoID, ShiftTokenNo, ShiftID, TokenAmount, TokenAssignerID)"
                + " VALUES (6190102, 1, 1, @p0, 'tc619', 619, 6191, 1, 100, 1)", date);
            HttpClient client = await SignInTams();
            // Puts vault cash on the books, which the day close later adds to the plaza cash.
            await FundVault(client, 100);
            // Row 1 turns the cash-up's own update of the plaza cash on, row 0 turns it off; the
            // finally block puts the seeded value back.
            AppFactory.Sql("UPDATE mtamscashupprocess SET IsPlazaBalanceUpdate = @p0 WHERE ID = 1", balanceUpdate);
            try
            {
                // The plaza cash balance, read with no plaza filter.
                string plaza = "SELECT CurrentBalance FROM tamscurrentbalh WHERE TAMSSourceID = 1";
                decimal before = Convert.ToDecimal(AppFactory.Sql(plaza));
                // The collector signs in with his own login; Collector gave him the
                // administrator's password.
                HttpClient collector = await SignInTams("tc619");
                await Open(collector, "/TAMS/ManualCashup");
                // The label id carries the login, shift 1, the date, the user number 619 and float
                // number 6191; three 100 notes make 300.
                Assert.Contains("Saved successfully", await AppFactory.Post(collector, "/TAMS/ManualCashup/SaveUpdateCashupDetail", "operationType", "1", "checkDupli", "false",
                    "tableDataOne", "lbl_1_tc619_1_" + date + "_1_619_A_6191", "tableDataThree", "[]",
                    "tableDataTwo", "[{\"DeniminationID\":2,\"DenoShortDesc\":\"100\",\"CurrencyTypeID\":1,\"CurrencyType\":\"Note\",\"Count\":3,\"CDAmount\":300}]"));
                // Day consolidated (no page can: its SQL is hidden).
                AppFactory.Sql("UPDATE tamscashupprocessh SET MTAMSCPID = 8 WHERE TSTHID = 6190102");
                // The vault's cash is the sum of the positive detail amounts under source 3
                // headers, and 0 when there are none.
                decimal vault = Convert.ToDecimal(AppFactory.Sql("SELECT IFNULL(SUM(f.Amount), 0) FROM tamscurrentbalf f INNER JOIN tamscurrentbalh b ON b.TCBHID = f.TCBHID WHERE b.TAMSSourceID = 3 AND f.Amount > 0"));
                await Open(client, "/TAMS/DayCloser");
                // The day close succeeds, and the cash-up's state becomes 10.
                Assert.Contains("Day closed successfully", await AppFactory.Post(client, "/TAMS/DayCloser/UpdateDayCloser", "selectedDate", date));
                Assert.Equal(10, AppFactory.Sql("SELECT MTAMSCPID FROM tamscashupprocessh WHERE TSTHID = 6190102"));
                // Both rows expect the same sum, so the 300 is counted once whichever side adds
                // it: with 1000 before and 600 in the vault, the plaza cash ends at 1900.
                Assert.Equal(before + 300 + vault, Convert.ToDecimal(AppFactory.Sql(plaza)));
                // Closing the same day again is refused.
                Assert.Contains("already closed", await AppFactory.Post(client, "/TAMS/DayCloser/UpdateDayCloser", "selectedDate", date));
            }
            finally
            {
                // Runs even when an assertion above fails, so later tests see the seeded setting.
                AppFactory.Sql("UPDATE mtamscashupprocess SET IsPlazaBalanceUpdate = 1 WHERE ID = 1");
            }
        }

        [Fact]
        public async Task DayCloser_ShiftsNotDayConsolidated_AreRefused()
        {
            const string date = "2031-04-02";
            Collector(620, "tc620");
            LaneShift(6200101, "tc620", 620, 1, date, 1);
            // A cash-up in state 6, the value the shift consolidate test expects after a shift is
            // consolidated, so the day close wants the day consolidated first.
            Cashup(6200101, "tc620", 1, date, 6);
            HttpClient client = await SignInTams();
            await Open(client, "/TAMS/DayCloser");
            Assert.Contains("Consolidate day before Day Closure", await AppFactory.Post(client, "/TAMS/DayCloser/UpdateDayCloser", "selectedDate", date));
        }

        [Fact]
        public async Task GenerateTransaction_SavesAManualLaneShiftWithItsReceipts()
        {
            // The collector's transactions and lane shifts are removed before the save, so the
            // counts below are this test's alone.
            Collector(621, "tc621");
            Lane();
            AppFactory.Sql("DELETE FROM lanetransactions WHERE TCUserID = 'tc621'");
            AppFactory.Sql("DELETE FROM laneoperationshift WHERE TCUserID = 'tc621'");
            // An earlier shift of the plaza: the new one takes the next offline token number after it.
            LaneShift(6210001, "tc620", 620, 1, Today, 1);
            AppFactory.Sql("DELETE FROM mlanemanualreceipt WHERE ManualBookID = 621");
            // Book 621 holds receipts 1 to 100 for class 1.
            AppFactory.Sql("INSERT INTO mlanemanualreceipt (ManualBookID, ManualBookNumber, ClassId, ReceiptNoFrom, ReceiptNoTo) VALUES (621, '621', 1, 1, 100)");
            HttpClient client = await SignInTams();
            await Open(client, "/TAMS/GenerateTransaction");
            // The answer for the book must be exactly this nested array.
            Assert.Equal("[[1,100,1]]", await AppFactory.Post(client, "/TAMS/GenerateTransaction/GetReceiptNoFrom", "BookID", "621"));
            // Shift 1's times include 06:00:00, the start the saved shift below uses.
            Assert.Contains("06:00:00", await AppFactory.Post(client, "/TAMS/GenerateTransaction/GetShiftTime", "ShiftID", "1"));
            // One row asking for two receipts from number 1 at a fare of 50, on lane 66 in shift
            // 1.
            string json = "[{\"OperationDay\":\"" + Today + "\",\"UserID\":\"tc621\",\"LaneID\":66,\"ShiftID\":1,\"StartTime\":\"06:00:00\",\"EndTime\":\"13:59:59\","
                + "\"PaymentMode\":1,\"ClassID\":1,\"BookNo\":621,\"ReceiptNoFrom\":1,\"ReceiptCount\":2,\"FareAmount\":50,\"UserInfoID\":621,\"SubClassID\":1,\"ShiftTokenNo\":0}]";
            Assert.Contains("saved successfully", await AppFactory.Post(client, "/TAMS/GenerateTransaction/SaveReceiptTransaction", "jsondatas", json));
            // Two lane transactions carry the book number, one per receipt.
            Assert.Equal(2L, AppFactory.Sql("SELECT COUNT(*) FROM lanetransactions WHERE TCUserID = 'tc621' AND ManualBookNumber = '621'"));
            // The manual lane shift counts the same two transactions.
            Assert.Equal(2, Convert.ToInt32(AppFactory.Sql("SELECT LaneTransactionCount FROM laneoperationshift WHERE TCUserID = 'tc621'")));
            // Receipts 1 and 2 were used, so the book's last receipt is 2.
            Assert.Equal(2L, Convert.ToInt64(AppFactory.Sql("SELECT LastReceiptNo FROM mlanemanualreceipt WHERE ManualBookID = 621")));
        }

        [Fact]
        public async Task GenerateTransaction_DateBeforeTheAllowedDays_IsRefused()
        {
            HttpClient client = await SignInTams();
            await Open(client, "/TAMS/GenerateTransaction");
            // Thirty days back the page answers "show"; today it answers "float".
            Assert.Contains("\"show\"", await AppFactory.Post(client, "/TAMS/GenerateTransaction/GetFloatType", "selectedDate", DateTime.Now.AddDays(-30).ToString("yyyy-MM-dd")));
            Assert.Contains("\"float\"", await AppFactory.Post(client, "/TAMS/GenerateTransaction/GetFloatType", "selectedDate", Today));
        }

        // The lane database's shift <user>0101 of collector tc<user> on lane 66, shift 3, with its
        // transaction <user>0102 (the given columns added); neither is on the server yet.
        private static void LaneShiftToSync(int user, string columns, string values)
        {
            // For user 622 the shift is 6220101 and the transaction 6220102.
            long shift = user * 10000L + 101, transaction = shift + 1;
            // A backtick-quoted database prefix, so the same statements address the lane
            // database's tables.
            string lane = "`" + AppFactory.Database + "_lane`.";
            Collector(user, "tc" + user);
            Lane();
            // Both copies of the shift and the transaction are removed first, so the sync starts
            // with the rows on the lane only.
            AppFactory.Sql("DELETE FROM laneoperationshift WHERE OperationShiftNumber = @p0", shift);
            AppFactory.Sql("DELETE FROM lanetransactions WHERE LaneTransactionNumber = @p0", transaction);
            AppFactory.Sql("DELETE FROM " + lane + "laneoperationshift WHERE OperationShiftNumber = @p0", shift);
            AppFactory.Sql("DELETE FROM " + lane + "lanetransactions WHERE LaneTransactionNumber = @p0", transaction);
            // The lane's shift 3 starts on today and has no end time.
            AppFactory.Sql("INSERT INTO " + lane + "laneoperationshift (ProjectID, PlazaID, LaneID, OperationShiftNumber, TCUserID, TCUserInfoID, ShiftID, OperationMonth, ShiftStartDateTime)"
                + " VALUES (1, 1, 66, @p1, @p2, @p3, 3, @p0, @p0)", Today, shift, "tc" + user, user);
            // The transaction starts unsent (IsTfd 0); extra columns and values are appended as
            // raw SQL, each starting with a comma.
            AppFactory.Sql("INSERT INTO " + lane + "lanetransactions (LaneTransactionNumber, ProjectID, PlazaID, LaneID, ShiftID, OperationShiftNumber, TDateTime, TCUserID, IsTfd" + columns + ")"
                + " VALUES (@p0, 1, 1, 66, 3, @p1, NOW(), @p2, 0" + values + ")", transaction, shift, "tc" + user);
        }

        // The Transaction match page's Synchronize call for that lane shift.
        private static async Task<string> SynchronizeLaneShift(HttpClient client, string userId)
        {
            await Open(client, "/TAMS/TransectionMatch");
            // Posts lane 66, shift 3, the collector, today, the lane's address and database name,
            // and operation type 1.
            return await AppFactory.Post(client, "/TAMS/TransectionMatch/TransectionSearchSynchronize", "laneID", "66", "shiftID", "3", "userID", userId,
                "operationDate", Today, "laneIp", "127.0.0.1", "dbName", AppFactory.Database + "_lane", "operationTypeID", "1");
        }

        // The lane's shift and transaction, in the lane database, reach the server and are marked sent;
        // float verify then lists the shift.
        [Fact]
        public async Task TransectionMatch_SynchronizesALanesShiftToTheServer()
        {
            // The same lane database prefix LaneShiftToSync builds.
            string lane = "`" + AppFactory.Database + "_lane`.";
            // The transaction carries the handheld, cancel and AVC columns, each 0.
            LaneShiftToSync(622, ", IsHandheld, IsTCCancel, AVCTransactionNumber, AVCClassID", ", 0, 0, 0, 0");
            HttpClient client = await SignInTams();
            string answer = await SynchronizeLaneShift(client, "tc622");
            Assert.Contains("success", answer);
            // The server's copy of the shift counts the one transaction.
            Assert.Equal(1, Convert.ToInt32(AppFactory.Sql("SELECT LaneTransactionCount FROM laneoperationshift WHERE OperationShiftNumber = 6220101")));
            // The transaction now exists once on the server.
            Assert.Equal(1L, AppFactory.Sql("SELECT COUNT(*) FROM lanetransactions WHERE LaneTransactionNumber = 6220102"));
            // The lane copy is flagged sent.
            Assert.Equal(1, AppFactory.Sql("SELECT IsTfd FROM " + lane + "lanetransactions WHERE LaneTransactionNumber = 6220102"));
            // The shift takes its operation day, so float verify offers it.
            await Open(client, "/TAMS/TokenVerify");
            Assert.Contains("\"TCUserID\":\"tc622\"", await AppFactory.Post(client, "/TAMS/TokenVerify/GetList", "plazaID", "0"));
        }

        // A transaction the server already holds, sent again without an AVC reading, fails to
        // update there: the answer is no success and the lane keeps the transaction unsent.
        [Fact]
        public async Task TransectionMatch_TransactionThatFailsToCopy_IsNotReportedAsSynchronized()
        {
            // The lane transaction has none of the extra columns.
            LaneShiftToSync(623, "", "");
            // The server already holds a transaction with the same number, so the copy from the
            // lane meets an existing row.
            AppFactory.Sql("INSERT INTO lanetransactions (LaneTransactionNumber, ProjectID, PlazaID, LaneID, ShiftID, OperationShiftNumber, TDateTime, TCUserID)"
                + " VALUES (6230102, 1, 1, 66, 3, 6230101, NOW(), 'tc623')");
            // The answer must not contain "success".
            Assert.DoesNotContain("success", await SynchronizeLaneShift(await SignInTams(), "tc623"));
            // The lane copy stays unsent.
            Assert.Equal(0, AppFactory.Sql("SELECT IsTfd FROM `" + AppFactory.Database + "_lane`.lanetransactions WHERE LaneTransactionNumber = 6230102"));
        }

        // A collector's declaration from the manual cash-up page is consolidated, de-consolidated
        // and found by the day close (which then wants the day consolidated).
        [Fact]
        public async Task ManualCashup_PageDeclarationIsConsolidatedAndFoundByTheDayClose()
        {
            // A fixed date of its own, so consolidate and close see only this collector's shift.
            const string date = "2031-05-01";
            Collector(632, "tc632");
            // Role 1, as in the day close test.
            AppFactory.Sql("UPDATE muserinfo SET UserRoleID = 1 WHERE UserInfoID = 632");
            LaneShift(6320101, "tc632", 632, 1, date, 0, ", ShiftEndDateTime", ", '2031-05-01 13:00:00'");
            AppFactory.Sql("DELETE FROM tamscashupprocessh WHERE TSTHID = 6320102");
            AppFactory.Sql("DELETE FROM tamsshifttokenh WHERE TSTHID = 6320102");
            AppFactory.Sql("INSERT INTO tamsshifttokenh (TSTHID, ProjectID, PlazaID, TSTDateTime, TokenToUserID, UserInfoID, ShiftTokenNo, ShiftID, TokenAmount, TokenAssignerID)"
                + " VALUES (6320102, 1, 1, @p0, 'tc632', 632, 6321, 1, 100, 1)", date);
            HttpClient collector = await SignInTams("tc632");
            await Open(collector, "/TAMS/ManualCashup");
            Assert.Contains("Saved successfully", await AppFactory.Post(collector, "/TAMS/ManualCashup/SaveUpdateCashupDetail", "operationType", "1", "checkDupli", "false",
                "tableDataOne", "lbl_1_tc632_1_" + date + "_1_632_A_6321", "tableDataThree", "[]",
                "tableDataTwo", "[{\"DeniminationID\":2,\"DenoShortDesc\":\"100\",\"CurrencyTypeID\":1,\"CurrencyType\":\"Note\",\"Count\":1,\"CDAmount\":100}]"));

            HttpClient client = await SignInTams();
            await Open(client, "/TAMS/ShiftConsolidate");
            // The list shows a cash-up key starting with a non-zero digit for the collector, made
            // by the page save above.
            Assert.Matches("\"ShowUserID\":\"tc632\"[^}]*\"TCUPHID\":[1-9]", await AppFactory.Post(client, "/TAMS/ShiftConsolidate/GetList", "selectedDate", date, "selectedShift", "1"));
            Assert.Contains("Shift consolidated successfully", await AppFactory.Post(client, "/TAMS/ShiftConsolidate/UpdateShiftConsolidate", "recordID", date + "_1"));
            // Consolidation sets the cash-up's state to 6, and de-consolidation below sets it to
            // 7.
            Assert.Equal(6, AppFactory.Sql("SELECT MTAMSCPID FROM tamscashupprocessh WHERE TSTHID = 6320102"));
            await Open(client, "/TAMS/ShiftDeConsolidate");
            Assert.Contains("Deconsolidated successfully", await AppFactory.Post(client, "/TAMS/ShiftDeConsolidate/UpdateShiftDeConsolidate", "recordID", date + "_1"));
            Assert.Equal(7, AppFactory.Sql("SELECT MTAMSCPID FROM tamscashupprocessh WHERE TSTHID = 6320102"));
            await Open(client, "/TAMS/DayCloser");
            // A shift de-consolidated back to 7 still stops the day close until the day is
            // consolidated.
            Assert.Contains("Consolidate day before Day Closure", await AppFactory.Post(client, "/TAMS/DayCloser/UpdateDayCloser", "selectedDate", date));
        }

        // The signed-in user declares his cash-up again; each earlier declaration is kept.
        [Fact]
        public async Task ReCashupDeclaration_RedeclaresACashupAndKeepsTheEarlierOnes()
        {
            AppFactory.Sql("DELETE FROM tamsshifttokenh WHERE TSTHID = 6250001");
            // The administrator's float 6251 for shift 1 at 06:00 today, with transaction number
            // 6252.
            AppFactory.Sql("INSERT INTO tamsshifttokenh (TSTHID, ProjectID, PlazaID, TSTDateTime, TokenToUserID, UserInfoID, ShiftTokenNo, ShiftID, TokenAmount, TokenAssignerID, BTransNo)"
                + " VALUES (6250001, 1, 1, @p0, 'admin', 1, 6251, 1, 100, 1, 6252)", Today + " 06:00:00");
            // History details go before their history headers, so a rerun starts with no earlier
            // re-declarations of this cash-up.
            AppFactory.Sql("DELETE FROM tamscashupprocessfh WHERE TCUPHHID IN (SELECT TCUPHHID FROM tamscashupprocesshh WHERE TCUPHID = 6250002)");
            AppFactory.Sql("DELETE FROM tamscashupprocesshh WHERE TCUPHID = 6250002");
            // The administrator's cash-up in state 1 for today's shift 1.
            Cashup(6250002, "admin", 1, Today, 1);
            AppFactory.Sql("DELETE FROM tamscashupprocessf WHERE TCUPHID = 6250002");
            // Its current detail: one 100 note.
            AppFactory.Sql("INSERT INTO tamscashupprocessf (TCUPFID, TCUPHID, DeniminationID, DenoShortDesc, CurrencyTypeID, CurrencyType, Count, CDAmount) VALUES (62500022, 6250002, 2, '100', 1, 'Note', 1, 100)");
            HttpClient client = await SignInTams();
            await Open(client, "/TAMS/ReCashupDeclaration");
            // Each re-declaration follows the authoriser's login; a save that reuses an earlier login is refused.
            foreach (int count in new[] { 3, 4, 5 })
            {
                if (count < 5)
                {
                    // Only counts 3 and 4 log the authoriser in first; count 5 reuses the login of
                    // count 4.
                    Assert.Contains("match", await AppFactory.Post(client, "/TAMS/ReCashupDeclaration/ValidateUserID", "userID", "admin", "userPass", "Admin@123", "isVault", "1", "id", "1", "authorizeBy", "1"));
                }
                // tableDataOne joins the cash-up key, today, float 6250001, transaction 6252,
                // float number 6251 and lane 66; each count of 100 notes is declared as count
                // times 100.
                Assert.Contains(count < 5 ? "Re Cashup declared successfully" : "Authorization required", await AppFactory.Post(client, "/TAMS/ReCashupDeclaration/SaveUpdateReCashupDetail", "operationType", "1", "checkDupli", "false",
                    "tableDataOne", "1_1_1_6250002_1_" + Today + "_x_6250001_6252_6251_x_L66",
                    "tableDataTwo", "[{\"DeniminationID\":2,\"DenoShortDesc\":\"100\",\"CurrencyTypeID\":1,\"CurrencyType\":\"Note\",\"Count\":" + count + ",\"CDAmount\":" + count * 100 + "}]"));
            }
            // The current detail holds the last accepted declaration, four notes worth 400.
            Assert.Equal(400m, Convert.ToDecimal(AppFactory.Sql("SELECT CDAmount FROM tamscashupprocessf WHERE TCUPHID = 6250002")));
            // The cash-up's state after the re-declarations is 12.
            Assert.Equal(12, AppFactory.Sql("SELECT MTAMSCPID FROM tamscashupprocessh WHERE TCUPHID = 6250002"));
            // The history keeps the earlier declarations: the first 100 and the 300 of count 3 sum
            // to 400.
            Assert.Equal(400m, Convert.ToDecimal(AppFactory.Sql("SELECT SUM(f.CDAmount) FROM tamscashupprocessfh f INNER JOIN tamscashupprocesshh h ON h.TCUPHHID = f.TCUPHHID WHERE h.TCUPHID = 6250002")));
        }

        [Theory]
        [InlineData("Admin@123", "match")]
        [InlineData("wrong", "Invalid password")]
        public async Task ReCashupDeclaration_AuthorizerPasswordIsChecked(string password, string message)
        {
            HttpClient client = await SignInTams();
            await Open(client, "/TAMS/ReCashupDeclaration");
            // The administrator authorises himself as vault user; a wrong password is refused with
            // "Invalid password".
            Assert.Contains(message, await AppFactory.Post(client, "/TAMS/ReCashupDeclaration/ValidateUserID", "userID", "admin", "userPass", password, "isVault", "1", "id", "1", "authorizeBy", "1"));
        }

        // The list pages hide their first columns by position (1 to 3, or 1 to 8 for cash-up
        // processes): the shown columns come after them, and a process shows its name.
        [Theory]
        [InlineData("/TAMS/TamsSource", "{\"ID\":1,\"Status\":\"Active\",\"IsApproved\":1,\"SourceDescp\":")]
        [InlineData("/TAMS/TamsOperationType", "{\"ID\":1,\"Status\":\"Active\",\"IsApproved\":1,\"OperationTypeDescp\":")]
        [InlineData("/TAMS/CashupProcess", "\"IsApproved\":1,\"Description\":\"Manual cash-up\",\"ProcessName\":\"Manual cash-up\",\"ProcessPageName\":")]
        public async Task MasterLists_ShownColumnsFollowTheHiddenOnes(string url, string expected)
        {
            HttpClient client = await SignInTams();
            await Open(client, url);
            // The expected text is a prefix of a list row, so the shown columns must follow the
            // hidden ones in that order.
            Assert.Contains(expected, await AppFactory.Post(client, url + "/GetList"));
        }

        // The cash-up process form lists the TAMS pages by number (PageID) and name (Description).
        [Fact]
        public async Task CashupProcess_PageListNamesEachPage()
        {
            HttpClient client = await SignInTams();
            await Open(client, "/TAMS/CashupProcess");
            // Page 420 appears with both ID and PageID equal to its number.
            Assert.Contains("\"ID\":420,\"PageID\":420,", await AppFactory.Post(client, "/TAMS/CashupProcess/GetTamsPageList"));
            // A page is named by its description.
            Assert.Contains("\"Description\":\"Manual cash-up\"", await AppFactory.Post(client, "/TAMS/CashupProcess/GetTamsPageList"));
        }

        // The generate transaction page's own lists: fare payment means of the plaza and approved sub-classes.
        [Fact]
        public async Task GenerateTransaction_PageListsPaymentMeansAndSubClasses()
        {
            // INSERT IGNORE keeps the sub-class from the first run.
            AppFactory.Sql("INSERT IGNORE INTO mclassessub (SubClassID, ClassID, Description, Active) VALUES (9061, 1, 'Sub-class R6', 1)");
            HttpClient client = await SignInTams();
            await Open(client, "/TAMS/GenerateTransaction");
            // The payment means come as distinct [id, name] pairs; the filter keeps fare-bearing,
            // active, approved means of project type 1.
            Assert.Contains("[1,\"Cash\"]", await AppFactory.Post(client, "/GetComboItems", "idCoumnName", "PaymentMeansID", "valueColumnName", "Description",
                "tableName", "MPlazaPaymentMeans", "filterOptions", " IsFareReq=1 AND PaymentMethod=1 AND Active=1 and isApproved=1 and ProjectTypeID=1", "isDistinct", "true"));
            // The multi-column combo answers [class, sub-class, description] triples, ordered by
            // the sub-class order.
            Assert.Contains("[1,9061,\"Sub-class R6\"]", await AppFactory.Post(client, "/GetComboMultiItems", "columnList", "classId,SubClassID,description",
                "tableName", "mclassessub", "filterOptions", "Active=1 and isApproved=1 Order By SubClassOrder"));
        }
    }
}
