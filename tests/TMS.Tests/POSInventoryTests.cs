/*
 * Drives the POS master, card, account, pass and account-status screens and the inventory screens
 * through the same HTTP calls their pages make, then checks both the answers and the rows left in
 * the database. Each test opens its screen with Open, which signs in and selects module 4 (POS) or
 * 9 (inventory) as the dashboard does, before posting form data shaped like each page script's.
 * Test data is made distinct per run by Unique, NewCard and NewItem, which build names, card
 * numbers and item IDs that the tables do not hold yet. Where the server numbers records from the
 * clock, tests wait past a second boundary or insert clashing rows first to check that existing
 * rows are left alone.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using RalleLor.TMS.Web.Areas.POS.Controllers;
using Xunit;

namespace TMS.Tests
{
    /// <summary>
    /// The POS screens (cards, passes, accounts) and the inventory screens (spares stock), each
    /// opened from the menu and driven through the calls its page script makes.
    /// </summary>
    [Collection("App")]
    public class POSInventoryTests
    {
        /// <summary>
        /// Message fragments, matched with Contains against the JSON answers of the save calls.
        /// </summary>
        private const string Saved = "Saved successfully.";
        private const string Updated = "Updated successfully.";
        private const string Duplicate = "already exists";
        private readonly AppFactory app;
        /// <summary>
        /// A counter shared by every test of the class, always changed through
        /// Interlocked.Increment so that tests running at the same time still get different values.
        /// </summary>
        private static int sequence;

        public POSInventoryTests(AppFactory app)
        {
            this.app = app;
            // The account screens keep uploads in wwwroot/Temp of the working folder.
            Directory.CreateDirectory(Path.Combine(Environment.CurrentDirectory, "wwwroot", "Temp"));
        }

        /// <summary>
        /// A name followed by the time of day to the millisecond and the next counter value, with
        /// no space between them. For example, "Group" at 14:23:05.123 with the counter going from
        /// 6 to 7 gives "Group 1423051237". The counter keeps two calls in the same millisecond
        /// apart, such as the two "Deposit" names of one test.
        /// </summary>
        private static string Unique(string name)
        {
            return name + " " + DateTime.Now.ToString("HHmmssfff") + Increment(ref sequence);
        }

        /// <summary>
        /// Atomically adds one and returns the new value, so callers can read the result without
        /// racing other threads.
        /// </summary>
        private static int Increment(ref int value)
        {
            return System.Threading.Interlocked.Increment(ref value);
        }

        /// <summary>
        /// Sql returns the scalar in whatever type the column has. Converting to long lets counts
        /// and IDs be compared against long literals.
        /// </summary>
        private static long Number(string sql, params object[] values)
        {
            return Convert.ToInt64(AppFactory.Sql(sql, values));
        }

        /// <summary>
        /// Signs in, picks the module as the dashboard does and opens the screen, which must
        /// answer 200 with its page.
        /// </summary>
        private async Task<HttpClient> Open(string url, int module, string expected)
        {
            // Every screen test starts from a fresh administrator session.
            HttpClient client = await app.SignIn();
            // Module 4 is sent with the name "POS" and any other module with "Inventry", as the
            // dashboard sends the module the user picked.
            await AppFactory.Post(client, "/UpdateModule", "moduleId", module.ToString(), "moduleName", module == 4 ? "POS" : "Inventry");
            // Building the sidebar menu as the dashboard does also leaves the module's menu in the
            // session before the screen is opened.
            await AppFactory.Post(client, "/SidebarMenuList", "moduleId", module.ToString());
            HttpResponseMessage page = await client.GetAsync(url);
            Assert.Equal(HttpStatusCode.OK, page.StatusCode);
            // The expected text is a fragment of the page's HTML or script, which shows that the
            // right view was rendered.
            Assert.Contains(expected, await page.Content.ReadAsStringAsync());
            return client;
        }

        /// <summary>
        /// A new card number of the plaza list: ten digits and the two check digits CardNumber
        /// adds; initialized when asked.
        /// </summary>
        private static string NewCard(bool initialized)
        {
            string card;
            // The seed always has ten digits: 2,000,000,000 plus a remainder below 1,000,000,000.
            // For example, ticks ending in 123456789 give the seed 2123456789.
            long seed = 2000000000L + DateTime.Now.Ticks % 1000000000L;
            do
            {
                // CheckCardNumber extends the ten digits with two check digits. Seeds are tried
                // upward one at a time.
                card = CardNumber.CheckCardNumber(seed++);
            } while (card.Length != 12 || card.Contains('\0') || Number("SELECT COUNT(*) FROM plazacardlist WHERE CardNo = @p0", card) > 0);
            // CardNoStatus 1 marks the card as initialized and 0 as not initialized. Tests pass
            // whichever state the screen under test needs.
            AppFactory.Sql("INSERT INTO plazacardlist (ProjectID, PlazaID, CardNo, CardNoStatus) VALUES (1, 1, @p0, @p1)", card, initialized ? 1 : 0);
            return card;
        }

        /// <summary>
        /// Posts the three JSON parts of the account form: the general data, one vehicle carrying
        /// the given card, and one document "DL-1". An id of 0 saves a new account and any other id
        /// edits that account. The values are pasted into single-quoted JSON without escaping, so
        /// names and plates must not contain a quote.
        /// </summary>
        private static async Task<string> SaveAccount(HttpClient client, string name, string card, string vehicle, int id = 0, int group = 0)
        {
            return await AppFactory.Post(client, "/POS/UsersAccount/SaveUserAccInfo",
                "generalInfoJson", "{'ID':" + id + ",'UserName':'" + name + "','Sex':'M','MobileNumber':'9876543210','GroupID':" + group
                    + ",'PassTypeID':1,'MTTTPassTypeID':4,'AccntBlackListID':1,'Active':1,'UserAccountValidity':'2030-01-01'}",
                "vehicleInfoJson", "[{'CardID':'" + card + "','CardStatusID':1,'ClassID':1,'SubClassID':1,'VehiclePlateNumber':'" + vehicle + "'}]",
                "documentInfoJson", "[{'DocumentTypeID':1,'DocumentNo':'DL-1','FilePath':''}]");
        }

        /// <summary>
        /// A new item with an ID that neither item master holds yet: hardware of the lane
        /// configuration types, or (plaza) a plaza item.
        /// </summary>
        private static int NewItem(string name, bool plaza = false)
        {
            // The new ID is one above the larger of the two tables' highest IDs, so neither master
            // holds it yet. For example, maxima of 40 and 55 give 56. IFNULL makes empty tables
            // count as 0.
            int id = (int)Number("SELECT GREATEST((SELECT IFNULL(MAX(ID), 0) FROM mlaneconfigtype), (SELECT IFNULL(MAX(ID), 0) FROM mplazaaccessories)) + 1");
            // A plaza item goes into mplazaaccessories with MTTHID 18 and HTYPEID 4. Any other
            // item goes into mlaneconfigtype with HTypeID 2 and MTTHTID 1. The inventory tests
            // post the same pairs back as the item's type.
            AppFactory.Sql(plaza ? "INSERT INTO mplazaaccessories (ID, Description, MTTHID, HTYPEID) VALUES (@p0, @p1, 18, 4)"
                : "INSERT INTO mlaneconfigtype (ID, HTypeID, Description, MTTHTID) VALUES (@p0, 2, @p1, 1)", id, name);
            return id;
        }

        /// <summary>
        /// The anti-forgery token that the page's form holds and its save sends.
        /// </summary>
        private static async Task<string> PageToken(HttpClient client, string url)
        {
            // The pattern expects the attributes in the order name, type, value. If the page
            // renders them differently, Groups[1].Value is an empty string and the save carries an
            // empty token.
            return System.Text.RegularExpressions.Regex.Match(await client.GetStringAsync(url), "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)\"").Groups[1].Value;
        }

        private static long AccountOf(string name)
        {
            // Reads the account ID by user name, which is unique per test because the names come
            // from Unique.
            return Number("SELECT AccountID FROM posusersaccount WHERE UserName = @p0", name);
        }

        // The account group grid hides positions 1-3 and 7-13 (FetchGridData("/POS/POSAccountGroup", [1,2,3,7,...])),
        // the sundry list 1-7 and 16-24; a sundry's Status is its own SundryStatus (the form's radio).
        [Fact]
        public async Task AccountGroupAndSundryGrids_ShowTheirColumnsAndStatus()
        {
            HttpClient client = await Open("/POS/POSAccountGroup", 4, "q-container");
            // operationType 1 asks for a new record, and checkDupli "true" lets the save refuse a
            // description that already exists.
            string json = "{'Description':'" + Unique("Group") + "','ShortDesc':'GRP','Active':'1'}";
            Assert.Contains(Saved, await AppFactory.Post(client, "/POS/POSAccountGroup/SaveUpdateAccountGroup", "operationType", "1", "jsonData", json, "checkDupli", "true"));
            string list = await AppFactory.Post(client, "/POS/POSAccountGroup/GetList");
            // ShownColumns reduces the list to the columns the grid leaves visible after hiding
            // the given positions. The group grid must show only Description, ShortDesc and
            // Active.
            Assert.Equal(new[] { "Description", "ShortDesc", "Active" }, AppFactory.ShownColumns(list, 1, 1, 2, 3, 7, 8, 9, 10, 11, 12, 13));
            string token = await PageToken(client, "/POS/SundryList");
            string[] names = { Unique("Deposit"), Unique("Deposit") };
            // One sundry is saved with SundryStatus 0 and one with 1, so the list must show each
            // status as that row's own Active value.
            for (int status = 0; status < 2; status++)
            {
                json = "{'PMethodID':'2','PAGroupID':'1','SNo':'12','Descriptions':'" + names[status] + "','BankName':'SBI','DraftNo':'124','RTGSNumber':'','DraftDate':'2024-01-02','DraftCreationDate':'2024-01-01','Amount':'500','BalanceAmt':'500','SundryStatus':'" + status + "','PaymentClearanceStatus':'1','IsCashup':'1'}";
                Assert.Contains(Saved, await AppFactory.Post(client, "/POS/SundryList/SaveUpdateSundryList", "operationType", "1", "jsonData", json, "checkDupli", "true", "__RequestVerificationToken", token));
            }
            list = await AppFactory.Post(client, "/POS/SundryList/GetList");
            Assert.Equal(new[] { "SNo", "Descriptions", "BankName", "DraftNo", "RTGSNumber", "DraftDate", "DraftCreationDate", "Amount", "BalanceAmt", "Active" },
                AppFactory.ShownColumns(list, 1, 1, 2, 3, 4, 5, 6, 7, 16, 17, 18, 19, 20, 21, 22, 23, 24));
            // [^}]* keeps the match inside one row's JSON object, so the Active value checked
            // belongs to the row with that description.
            Assert.Matches("\"Descriptions\":\"" + names[0] + "\"[^}]*\"Active\":0}", list);
            Assert.Matches("\"Descriptions\":\"" + names[1] + "\"[^}]*\"Active\":1}", list);
        }

        /// <summary>
        /// Each case names a screen, its save action, its table and a JSON form with a "{0}"
        /// placeholder for the description. The placeholder is filled with string.Replace, because
        /// string.Format would treat the JSON's own braces as format items.
        /// </summary>
        [Theory]
        [InlineData("/POS/CardManufacturer", "SaveUpdateCard", "mposcardmanufacturer", "{'CardTypeID':'1','Description':'{0}','Active':'1'}")]
        [InlineData("/POS/CardModels", "SaveUpdateCardModels", "mposcardmodels", "{'MPOSCMID':'1','Description':'{0}','Manufacturer':'Acme','Active':'1'}")]
        [InlineData("/POS/POSAccountGroup", "SaveUpdateAccountGroup", "mposaccountgroup", "{'Description':'{0}','ShortDesc':'GRP','Active':'1'}")]
        [InlineData("/POS/PassParameters", "SaveUpdatePass", "mpospassparameters", "{'PassTypeID':'1','Description':'{0}','ShortDescription':'MP','FeeAmount':'330','Active':'1'}")]
        public async Task Masters_AddEditListDelete_AndRefuseDuplicates(string screen, string save, string table, string form)
        {
            HttpClient client = await Open(screen, 4, "q-container");
            string name = Unique("Master");
            string json = form.Replace("{0}", name);
            Assert.Contains(Saved, await AppFactory.Post(client, screen + "/" + save, "operationType", "1", "jsonData", json, "checkDupli", "true"));
            // The same JSON posted a second time must be refused as a duplicate.
            Assert.Contains(Duplicate, await AppFactory.Post(client, screen + "/" + save, "operationType", "1", "jsonData", json, "checkDupli", "true"));
            // The key column differs per master table and is used to find the saved row and to
            // address it in the edit and delete calls.
            string key = table == "mposcardmanufacturer" ? "MPOSCMID" : table == "mposcardmodels" ? "MPOSCMoID" : table == "mposaccountgroup" ? "PAGroupID" : "PassParamID";
            long id = Number("SELECT " + key + " FROM " + table + " WHERE Description = @p0", name);
            Assert.Contains(name, await AppFactory.Post(client, screen + "/GetList"));

            string renamed = name + " B";
            // TrimEnd removes the closing brace so an ID field can be appended. For example,
            // "{'Description':'X','Active':'1'}" with id 42 becomes
            // "{'Description':'X','Active':'1','ID':42}".
            string edit = form.Replace("{0}", renamed).TrimEnd('}') + ",'ID':" + id + "}";
            // operationType 2 turns the save into an update of the row the ID names.
            Assert.Contains(Updated, await AppFactory.Post(client, screen + "/" + save, "operationType", "2", "jsonData", edit, "checkDupli", "true"));
            Assert.Equal(renamed, AppFactory.Sql("SELECT Description FROM " + table + " WHERE " + key + " = @p0", id));

            // Delete is a soft delete: the row stays and its Active value becomes 0.
            Assert.Contains("Record deleted", await AppFactory.Post(client, screen + "/Delete", "id", id.ToString()));
            Assert.Equal(0, AppFactory.Sql("SELECT Active FROM " + table + " WHERE " + key + " = @p0", id));
        }

        [Fact]
        public async Task Masters_UserWithoutWriteRight_IsRefused()
        {
            AppFactory.Sql("INSERT IGNORE INTO muserrole (UserRoleID, RoleName) VALUES (2, 'Operator')");
            // Role 2 gets read access but no write access on one module-4 form row. INSERT IGNORE
            // keeps an existing row as it is.
            AppFactory.Sql("INSERT IGNORE INTO muserroledetail (UserRoleID, ModuleID, GroupID, FormID, PageRead, PageWrite) VALUES (2, 4, 71, 450, 1, 0)");
            AppFactory.Sql("DELETE FROM muserinfo WHERE UserID = 'posreader'");
            // The user is recreated so that its role and password are known whatever an earlier
            // run left behind.
            AppFactory.Sql("INSERT INTO muserinfo (ProjectID, PlazaID, UserID, FirstName, LastName, Password, UserRoleID, UserTypeID) VALUES (1, 1, 'posreader', 'Pos', 'Reader', @p0, 2, 2)", AppFactory.AdminPassword);
            HttpClient client = await app.SignIn("posreader");
            // Read access alone is enough to open the screen.
            Assert.Equal(HttpStatusCode.OK, (await client.GetAsync("/POS/CardManufacturer")).StatusCode);
            string answer = await AppFactory.Post(client, "/POS/CardManufacturer/SaveUpdateCard", "operationType", "1", "jsonData", "{'CardTypeID':'2401','Description':'Not allowed','Active':'1'}", "checkDupli", "true");
            // The save is refused with a "noright" answer, and the count below shows that no row
            // was written.
            Assert.Contains("noright", answer);
            Assert.Equal(0L, Number("SELECT COUNT(*) FROM mposcardmanufacturer WHERE Description = 'Not allowed'"));
        }

        [Fact]
        public async Task TypeLists_GiveTheFormsTheirValues_AndTheListsNameThem()
        {
            HttpClient client = await Open("/POS/CardManufacturer", 4, "q-container");
            // Each type number passed as param must come back with an entry "1-" followed by that
            // number. The forms' drop-downs are filled from these answers.
            foreach (string type in new[] { "4", "24", "25", "51", "52" })
            {
                Assert.Contains("\"1-" + type + "\"", await AppFactory.Post(client, "/Admin/Default/GetColumnData", "pageName", "tollxpert", "param", type, "isFilter", "true", "multiParam", ""));
            }
            string name = Unique("Maker");
            Assert.Contains(Saved, await AppFactory.Post(client, "/POS/CardManufacturer/SaveUpdateCard", "operationType", "1", "jsonData", "{'CardTypeID':'2','Description':'" + name + "','Active':'1' }", "checkDupli", "true"));
            // A manufacturer saved with CardTypeID 2 is listed with the card type name "RFID Card"
            // next to its description.
            Assert.Contains("\"CardType\":\"RFID Card\",\"Description\":\"" + name + "\"", await AppFactory.Post(client, "/POS/CardManufacturer/GetList"));
        }

        [Fact]
        public async Task SundryList_AddEditList_AndRefuseDuplicates()
        {
            HttpClient client = await Open("/POS/SundryList", 4, "q-container");
            string name = Unique("Deposit");
            string json = "{'PMethodID':'2','PAGroupID':'1','SNo':'11','Descriptions':'" + name + "','BankName':'SBI','DraftNo':'123','RTGSNumber':'','DraftDate':'2024-01-02','DraftCreationDate':'2024-01-01','Amount':'5000','BalanceAmt':'5000','SundryStatus':'1','PaymentClearanceStatus':'1','IsCashup':'1'}";
            // A save that does not carry the page's anti-forgery token is refused.
            await AppFactory.Post(client, "/POS/SundryList/SaveUpdateSundryList", "operationType", "1", "jsonData", json, "checkDupli", "true");
            Assert.Equal(0L, Number("SELECT COUNT(*) FROM possundrylist WHERE Descriptions = @p0", name));
            string token = await PageToken(client, "/POS/SundryList");
            // The token read from the page is posted in the form field that the anti-forgery check
            // reads.
            Assert.Contains(Saved, await AppFactory.Post(client, "/POS/SundryList/SaveUpdateSundryList", "operationType", "1", "jsonData", json, "checkDupli", "true", "__RequestVerificationToken", token));
            Assert.Contains(Duplicate, await AppFactory.Post(client, "/POS/SundryList/SaveUpdateSundryList", "operationType", "1", "jsonData", json, "checkDupli", "true", "__RequestVerificationToken", token));
            long id = Number("SELECT SundryID FROM possundrylist WHERE Descriptions = @p0", name);
            // The edit changes both amounts from 5000 to 6000 and appends the row's ID, and
            // checkDupli "false" allows the unchanged description.
            string edit = json.Replace("'Amount':'5000','BalanceAmt':'5000'", "'Amount':'6000','BalanceAmt':'6000'").TrimEnd('}') + ",'ID':" + id + "}";
            Assert.Contains(Updated, await AppFactory.Post(client, "/POS/SundryList/SaveUpdateSundryList", "operationType", "2", "jsonData", edit, "checkDupli", "false", "__RequestVerificationToken", token));
            // BalanceAmt is compared as the decimal 6000m, the type in which the column comes
            // back.
            Assert.Equal(6000m, AppFactory.Sql("SELECT BalanceAmt FROM possundrylist WHERE SundryID = @p0", id));
            // The list gives DraftDate as a plain date string.
            Assert.Contains("\"DraftDate\":\"2024-01-02\"", await AppFactory.Post(client, "/POS/SundryList/GetList"));
        }

        [Fact]
        public async Task CardInitialization_InitializesListedCardsOnlyOnce()
        {
            HttpClient client = await Open("/POS/CardInitialization", 4, "Initialize Card");
            string card = NewCard(false);
            // The card ID is one that NewCard put in the plaza card list as not initialized.
            string form = "{'MPOSCMoID':'1','CardID':'" + card + "','MTTTCSID':'25','CardStatusID':'2','Active':'1'}";
            Assert.Contains(Saved, await AppFactory.Post(client, "/POS/CardInitialization/SaveUpdateCardInit", "operationType", "1", "jsonData", form, "checkDupli", "true"));
            // Initializing the card sets its CardNoStatus in the plaza card list to 1.
            Assert.Equal(1, AppFactory.Sql("SELECT CardNoStatus FROM plazacardlist WHERE CardNo = @p0", card));
            // A second initialization of the same card is refused.
            Assert.Contains("already Initialized", await AppFactory.Post(client, "/POS/CardInitialization/SaveUpdateCardInit", "operationType", "1", "jsonData", form, "checkDupli", "true"));
            Assert.Contains(card, await AppFactory.Post(client, "/POS/CardInitialization/GetList"));

            // The first eleven characters of a listed card form a number that is not in the plaza
            // card list, so initialization refuses it.
            string notListed = form.Replace(card, card.Substring(0, 11));
            Assert.Contains("Invalid Card number", await AppFactory.Post(client, "/POS/CardInitialization/SaveUpdateCardInit", "operationType", "1", "jsonData", notListed, "checkDupli", "true"));
        }

        [Fact]
        public async Task CardStock_ListsCardNumbersWithTheirState()
        {
            HttpClient client = await Open("/POS/CardStock", 4, "Card Number List");
            string card = NewCard(true);
            string list = await AppFactory.Post(client, "/POS/CardStock/GetCardList");
            // A card with CardNoStatus 1 is listed with the status text "Initialized".
            Assert.Contains("\"CardNo\":\"" + card + "\",\"CardNoStatus\":1,\"Status\":\"Initialized\"", list);
        }

        [Fact]
        public async Task UsersAccount_SavesAccountVehiclesDocumentsAndHistory()
        {
            HttpClient client = await Open("/POS/UsersAccount", 4, "Add New Users Account");
            string name = Unique("Holder");
            string card = NewCard(true);
            // The plate number takes the counter's value after Unique has raised it, so plates
            // differ between tests.
            Assert.Contains(Saved, await SaveAccount(client, name, card, "KA01UA" + sequence));
            long id = AccountOf(name);
            // One save writes the account, its vehicle with the card, its document and one history
            // row, all under the same AccountID.
            Assert.Equal(card, AppFactory.Sql("SELECT CardID FROM posaccountvehiclelist WHERE AccountID = @p0", id));
            Assert.Equal("DL-1", AppFactory.Sql("SELECT DocumentNo FROM posuserdocuments WHERE AccountID = @p0", id));
            Assert.Equal(1L, Number("SELECT COUNT(*) FROM posusersaccount_history WHERE AccountID = @p0", id));
            Assert.Contains("\"UserName\":\"" + name + "\"", await AppFactory.Post(client, "/POS/UsersAccount/GetUserEditDetails", "id", id.ToString()));

            // Posting the account's own ID turns the save into an update. The name changes and the
            // card stays the same.
            Assert.Contains(Updated, await SaveAccount(client, name + " Jr", card, "KA01UB" + sequence, (int)id));
            Assert.Equal(name + " Jr", AppFactory.Sql("SELECT UserName FROM posusersaccount WHERE AccountID = @p0", id));
            // The account delete is soft as well: Active becomes 0.
            Assert.Contains("Record deleted", await AppFactory.Post(client, "/POS/UsersAccount/Delete", "id", id.ToString()));
            Assert.Equal(0, AppFactory.Sql("SELECT Active FROM posusersaccount WHERE AccountID = @p0", id));
        }

        // A new account sent with two vehicles is one account (with the first vehicle's card, as
        // an update keeps) holding both vehicles, their history and its documents.
        [Fact]
        public async Task UsersAccount_NewAccountHoldsAllItsVehicles()
        {
            HttpClient client = await Open("/POS/UsersAccount", 4, "Add New Users Account");
            string name = Unique("Fleet"), card = NewCard(true), second = NewCard(true);
            Assert.Contains(Saved, await AppFactory.Post(client, "/POS/UsersAccount/SaveUserAccInfo",
                "generalInfoJson", "{'ID':0,'UserName':'" + name + "','Sex':'M','MobileNumber':'9876543210','PassTypeID':1,'MTTTPassTypeID':4,'AccntBlackListID':1,'Active':1}",
                "vehicleInfoJson", "[{'CardID':'" + card + "','CardStatusID':1,'SubClassID':1,'VehiclePlateNumber':'KA04F" + sequence + "'},{'CardID':'" + second
                    + "','CardStatusID':1,'SubClassID':1,'VehiclePlateNumber':'KA04G" + sequence + "'}]",
                "documentInfoJson", "[{'DocumentTypeID':1,'DocumentNo':'DL-2','FilePath':''}]"));
            // Both vehicles end up under a single account row.
            Assert.Equal(1L, Number("SELECT COUNT(*) FROM posusersaccount WHERE UserName = @p0", name));
            long id = AccountOf(name);
            // The account row takes the first vehicle's card.
            Assert.Equal(card, AppFactory.Sql("SELECT CardID FROM posusersaccount WHERE AccountID = @p0", id));
            // Each vehicle gets its own vehicle row and its own history row.
            Assert.Equal(2L, Number("SELECT COUNT(*) FROM posaccountvehiclelist WHERE AccountID = @p0", id));
            Assert.Equal(2L, Number("SELECT COUNT(*) FROM posaccountvehiclelist_history WHERE AccountID = @p0", id));
            Assert.Equal("DL-2", AppFactory.Sql("SELECT DocumentNo FROM posuserdocuments WHERE AccountID = @p0", id));
        }

        [Theory]
        [InlineData(true, "already issued to another User")]
        [InlineData(false, "not Initialized")]
        public async Task UsersAccount_RefusesCardsNotFreeToIssue(bool issued, string message)
        {
            HttpClient client = await Open("/POS/UsersAccount", 4, "Add New Users Account");
            // When issued is false, the card is listed as not initialized. When issued is true, it
            // is initialized and a first account takes it before the second save.
            string card = NewCard(!issued ? false : true);
            if (issued)
            {
                Assert.Contains(Saved, await SaveAccount(client, Unique("First"), card, "KA02X" + sequence));
            }
            string name = Unique("Second");
            // The refused save must leave no account under the second name.
            Assert.Contains(message, await SaveAccount(client, name, card, "KA02Y" + sequence));
            Assert.Equal(0L, Number("SELECT COUNT(*) FROM posusersaccount WHERE UserName = @p0", name));
        }

        [Fact]
        public async Task PassIssueAndRecharge_RecordTransactionsAndMoveMoney()
        {
            HttpClient client = await Open("/POS/PassIssue", 4, "Pass Issue List");
            string name = Unique("Commuter");
            string card = NewCard(true);
            string deposit = Unique("Deposit");
            // The new sundry gets one above the table's highest SundryID in the same statement. It
            // belongs to account group 7 with 1000 in both amount and balance.
            AppFactory.Sql("INSERT INTO possundrylist (SundryID, PAGroupID, PMethodID, Descriptions, Amount, BalanceAmt, SundryStatus) SELECT IFNULL(MAX(SundryID), 0) + 1, 7, 2, @p0, 1000, 1000, 1 FROM possundrylist", deposit);
            long sundry = Number("SELECT SundryID FROM possundrylist WHERE Descriptions = @p0", deposit);
            // The account is saved with group 7, the group whose sundries GetSundryDetails lists
            // below.
            Assert.Contains(Saved, await SaveAccount(client, name, card, "KA03P" + sequence, 0, 7));
            long account = AccountOf(name);
            Assert.Contains(deposit, await AppFactory.Post(client, "/POS/PassIssue/GetSundryDetails", "groupId", "7"));
            // Transactions of 12 hours before at the same clock times: the new ones must not take their IDs.
            string earlier = "0";
            for (int second = 0; second < 10; second++)
            {
                // "hh" is the 12-hour hour, so the ID carries no date and no AM/PM. At 14:05:09
                // the first ID is "1100020509". The ten IDs cover the seconds in which the
                // following saves may run, and REPLACE lets reruns overwrite them.
                string id = "1100" + DateTime.Now.AddSeconds(second).ToString("hhmmss");
                AppFactory.Sql("REPLACE INTO postransactions (TransactionID, AccountID, PaidAmount) VALUES (@p0, 0, 1)", id);
                earlier += "," + id;
            }

            // The wait moves the save into a new second, since its transaction ID is built from
            // the clock to the second.
            await Task.Delay(1100);
            string issue = await AppFactory.Post(client, "/POS/PassIssue/InsertTransactions",
                "jsonData", "{'AccountID':" + account + ",'Accounttype':1,'PassTypeID':1,'SundryID':" + sundry + ",'PMethodID':2,'PaidAmount':330,'MTTTPOSTranTypeID':26,'TransactionTypeid':1,'Active':1}",
                "passChargeInfoJson", "[{'PassParamID':1,'Amount':330}]",
                "sundryAmtInfoJson", "[{'SuandryID':" + sundry + ",'PMethodID':2,'PaymentMethod':'DD','Amount':330}]",
                "documentInfoJson", "[]", "CardNo", card, "CardStatusId", "1");
            // Issuing 330 from the sundry's 1000 leaves a balance of 670, and exactly one issue
            // transaction of 330 is recorded for the account.
            Assert.Contains(Saved, issue);
            Assert.Equal(1L, Number("SELECT COUNT(*) FROM postransactions WHERE AccountID = @p0 AND TransactionTypeid = 1 AND PaidAmount = 330", account));
            Assert.Equal(330m, AppFactory.Sql("SELECT Amount FROM postransparameter WHERE TransactionID = @p0", account));
            Assert.Equal(670m, AppFactory.Sql("SELECT BalanceAmt FROM possundrylist WHERE SundryID = @p0", sundry));
            Assert.Contains("\"AccountStatus\":\"Issued\"", await AppFactory.Post(client, "/POS/PassIssue/GetList"));

            HttpResponseMessage recharge = await client.GetAsync("/POS/PassRecharge");
            Assert.Equal(HttpStatusCode.OK, recharge.StatusCode);
            // A recharge of 500 paid in cash (PMethodID 1) with no sundries raises the account's
            // current balance from 0 to 500.
            await Task.Delay(1100);
            Assert.Contains(Saved, await AppFactory.Post(client, "/POS/PassRecharge/SaveRechargeDetails",
                "jsonData", "{'AccountID':'" + account + "','Accounttype':'1','SundryID':'0','PMethodID':'1','PaidAmount':'500','Remarks':'top up','MTTTPOSTranTypeID':'26','TransactionTypeid':'2','Active':'1'}",
                "sundryAmtInfoJson", "[]", "CardNo", card));
            Assert.Equal(500m, AppFactory.Sql("SELECT CurrentBalance FROM posusersaccount WHERE AccountID = @p0", account));
            Assert.Equal(1L, Number("SELECT COUNT(*) FROM postransactions WHERE AccountID = @p0 AND TransactionTypeid = 2", account));
            // All ten earlier rows still hold their values, so none of the new transactions reused
            // or replaced their IDs.
            Assert.Equal(10L, Number("SELECT COUNT(*) FROM postransactions WHERE AccountID = 0 AND PaidAmount = 1 AND TransactionID IN (" + earlier + ")"));
            // A recharge paid from two sundries takes from each its own amount.
            string other = Unique("Deposit");
            AppFactory.Sql("INSERT INTO possundrylist (SundryID, PAGroupID, PMethodID, Descriptions, Amount, BalanceAmt, SundryStatus) SELECT IFNULL(MAX(SundryID), 0) + 1, 7, 2, @p0, 1000, 1000, 1 FROM possundrylist", other);
            long sundry2 = Number("SELECT SundryID FROM possundrylist WHERE Descriptions = @p0", other);
            await Task.Delay(1100);
            Assert.Contains(Saved, await AppFactory.Post(client, "/POS/PassRecharge/SaveRechargeDetails",
                "jsonData", "{'AccountID':'" + account + "','Accounttype':'1','SundryID':'0','PMethodID':'2','PaidAmount':'300','Remarks':'split','MTTTPOSTranTypeID':'26','TransactionTypeid':'2','Active':'1'}",
                "sundryAmtInfoJson", "[{'SuandryID':" + sundry + ",'PMethodID':2,'PaymentMethod':'DD','Amount':100},{'SuandryID':" + sundry2 + ",'PMethodID':2,'PaymentMethod':'DD','Amount':200}]", "CardNo", card));
            Assert.Equal(570m, AppFactory.Sql("SELECT BalanceAmt FROM possundrylist WHERE SundryID = @p0", sundry));
            Assert.Equal(800m, AppFactory.Sql("SELECT BalanceAmt FROM possundrylist WHERE SundryID = @p0", sundry2));
            // A recharge whose ID (project, plaza, "00", clock to the second) a transaction already holds is refused and leaves it.
            await Task.Delay(1100);
            string taken = "0";
            for (int second = 0; second < 10; second++)
            {
                // This format carries the date and the 24-hour time. With project 1 and plaza 1,
                // the prefix "1100" follows the pattern the comment above gives. The ten IDs block
                // every second the next two saves can run in.
                string id = "1100" + DateTime.Now.AddSeconds(second).ToString("yyMMddHHmmss");
                AppFactory.Sql("REPLACE INTO postransactions (TransactionID, AccountID, PaidAmount) VALUES (@p0, 0, 2)", id);
                taken += "," + id;
            }
            Assert.Contains(Duplicate, await AppFactory.Post(client, "/POS/PassRecharge/SaveRechargeDetails",
                "jsonData", "{'AccountID':'" + account + "','Accounttype':'1','SundryID':'0','PMethodID':'1','PaidAmount':'500','Remarks':'again','MTTTPOSTranTypeID':'26','TransactionTypeid':'2','Active':'1'}",
                "sundryAmtInfoJson", "[]", "CardNo", card));
            // The refused recharge leaves the ten rows unchanged, and the balance below stays at
            // 800.
            Assert.Equal(10L, Number("SELECT COUNT(*) FROM postransactions WHERE AccountID = 0 AND PaidAmount = 2 AND TransactionID IN (" + taken + ")"));
            Assert.Equal(800m, AppFactory.Sql("SELECT CurrentBalance FROM posusersaccount WHERE AccountID = @p0", account));
            // So is a pass issue, whose ID is made the same way.
            Assert.Contains(Duplicate, await AppFactory.Post(client, "/POS/PassIssue/InsertTransactions",
                "jsonData", "{'AccountID':" + account + ",'Accounttype':1,'PassTypeID':1,'SundryID':0,'PMethodID':1,'PaidAmount':330,'MTTTPOSTranTypeID':26,'TransactionTypeid':1,'Active':1}",
                "passChargeInfoJson", "[]", "sundryAmtInfoJson", "[]", "documentInfoJson", "[]", "CardNo", card, "CardStatusId", "1"));
            Assert.Equal(10L, Number("SELECT COUNT(*) FROM postransactions WHERE AccountID = 0 AND PaidAmount = 2 AND TransactionID IN (" + taken + ")"));
            // The blocking rows are removed so that the next issue can take its ID.
            AppFactory.Sql("DELETE FROM postransactions WHERE TransactionID IN (" + taken + ")");
            // An issue paid from two sundries takes from each its own amount.
            Assert.Contains(Saved, await AppFactory.Post(client, "/POS/PassIssue/InsertTransactions",
                "jsonData", "{'AccountID':" + account + ",'Accounttype':1,'PassTypeID':1,'SundryID':" + sundry + ",'PMethodID':2,'PaidAmount':300,'MTTTPOSTranTypeID':26,'TransactionTypeid':1,'Active':1}",
                "passChargeInfoJson", "[]", "sundryAmtInfoJson", "[{'SuandryID':" + sundry + ",'PMethodID':2,'PaymentMethod':'DD','Amount':100},{'SuandryID':" + sundry2 + ",'PMethodID':2,'PaymentMethod':'DD','Amount':200}]",
                "documentInfoJson", "[]", "CardNo", card, "CardStatusId", "1"));
            // The issue is paid as 100 and 200 from the two sundries: 570 becomes 470 and 800
            // becomes 600.
            Assert.Equal(470m, AppFactory.Sql("SELECT BalanceAmt FROM possundrylist WHERE SundryID = @p0", sundry));
            Assert.Equal(600m, AppFactory.Sql("SELECT BalanceAmt FROM possundrylist WHERE SundryID = @p0", sundry2));
        }

        [Fact]
        public async Task PassIssue_CardNotInitialized_IsRefused()
        {
            HttpClient client = await Open("/POS/PassIssue", 4, "Pass Issue List");
            string card = NewCard(false);
            await Task.Delay(1100); // the issue's ID is the plaza and the second: another test's issue in this second would be a duplicate
            string answer = await AppFactory.Post(client, "/POS/PassIssue/InsertTransactions",
                "jsonData", "{'AccountID':1,'PMethodID':1,'PaidAmount':330,'TransactionTypeid':1}", "passChargeInfoJson", "[]",
                "sundryAmtInfoJson", "[]", "documentInfoJson", "[]", "CardNo", card, "CardStatusId", "1");
            // The card was added with CardNoStatus 0, so the issue is refused before any
            // transaction is saved.
            Assert.Contains("Card number not Initialized", answer);
        }

        [Fact]
        public async Task AccountStatus_SuspendActivateReplaceClose_AndShift()
        {
            HttpClient client = await Open("/POS/AccountVehicleList", 4, "Account Status List");
            string name = Unique("Status");
            string card = NewCard(true);
            string vehicle = "KA04S" + sequence;
            Assert.Contains(Saved, await SaveAccount(client, name, card, vehicle));
            long account = AccountOf(name);
            Assert.Contains(name, await AppFactory.Post(client, "/POS/AccountVehicleList/GetList"));
            // ddlId 3 searches the account status list by vehicle plate.
            Assert.Contains(name, await AppFactory.Post(client, "/POS/AccountVehicleList/GetSearchDetails", "ddlId", "3", "ddlVal", vehicle));

            string url = "/POS/AccountVehicleList/UpdateAccountStatus";
            // type 4 with AccntBlackListID 4 suspends the account, and a second suspension is
            // refused.
            Assert.Contains(Updated, await AppFactory.Post(client, url, "jsonData", "{'ID':" + account + ",'AccntBlackListID':4,'ReasonForClose':'dues'}", "newCardNo", "", "type", "4", "RefAmt", "0"));
            Assert.Contains("already Suspended", await AppFactory.Post(client, url, "jsonData", "{'ID':" + account + ",'AccntBlackListID':4,'ReasonForClose':'dues'}", "newCardNo", "", "type", "4", "RefAmt", "0"));
            // type 1 with AccntBlackListID 1 makes the account active again, so it can be
            // suspended once more.
            Assert.Contains(Updated, await AppFactory.Post(client, url, "jsonData", "{'ID':" + account + ",'AccntBlackListID':1}", "newCardNo", "", "type", "1", "RefAmt", "0"));
            // The C# text \\' sends \' inside single-quoted JSON, and the stored reason must come
            // back with a plain apostrophe.
            Assert.Contains(Updated, await AppFactory.Post(client, url, "jsonData", "{'ID':" + account + ",'AccntBlackListID':4,'ReasonForClose':'driver\\'s request'}", "newCardNo", "", "type", "4", "RefAmt", "0"));
            Assert.Equal("driver's request", AppFactory.Sql("SELECT ReasonForClose FROM posusersaccount WHERE AccountID = @p0", account));
            // This adds a fee of 150 recorded under the account's ID, which is the amount the
            // refund at closing finds.
            AppFactory.Sql("INSERT INTO postransparameter (TransParameterID, TransactionID, PassParamID, Amount) SELECT IFNULL(MAX(TransParameterID), 0) + 1, @p0, 1, 150 FROM postransparameter", account);
            string newCard = NewCard(true);
            // type 3 replaces the card: the account row takes the new card, which NewCard made
            // initialized.
            Assert.Contains(Updated, await AppFactory.Post(client, url, "jsonData", "{'ID':" + account + ",'AccntBlackListID':3,'ReasonForClose':'lost'}", "newCardNo", newCard, "type", "3", "RefAmt", "0"));
            Assert.Equal(newCard, AppFactory.Sql("SELECT CardID FROM posusersaccount WHERE AccountID = @p0", account));
            // The close writes a refund transaction whose ID comes from the clock, so the wait
            // moves it past the second of earlier saves.
            await Task.Delay(1100);
            // type 2 closes the account with a refund amount of 150. The checks below expect a
            // type-5 transaction of 150, the fee row marked as refunded and the account's
            // AccntBlackListID set to 2.
            Assert.Contains(Updated, await AppFactory.Post(client, url, "jsonData", "{'ID':" + account + ",'AccntBlackListID':2,'ReasonForClose':'moved'}", "newCardNo", "", "type", "2", "RefAmt", "150"));
            Assert.Equal(2, AppFactory.Sql("SELECT AccntBlackListID FROM posusersaccount WHERE AccountID = @p0", account));
            Assert.Equal(150m, AppFactory.Sql("SELECT PaidAmount FROM postransactions WHERE AccountID = @p0 AND TransactionTypeid = 5", account));
            Assert.Equal(1, AppFactory.Sql("SELECT IsRefund FROM postransparameter WHERE TransactionID = @p0", account));
            Assert.Contains("Refund", await AppFactory.Post(client, "/POS/AccountVehicleList/GetEditDetails", "PassId", "1", "AccountId", account.ToString()));
            // An account with no issue fee to refund closes too.
            string other = Unique("Status");
            // The second account has no fee row, and closing it with RefAmt 0 must still succeed.
            Assert.Contains(Saved, await SaveAccount(client, other, NewCard(true), "KA04T" + sequence));
            Assert.Contains(Updated, await AppFactory.Post(client, url, "jsonData", "{'ID':" + AccountOf(other) + ",'AccntBlackListID':2,'ReasonForClose':'moved'}", "newCardNo", "", "type", "2", "RefAmt", "0"));
            Assert.Equal(2, AppFactory.Sql("SELECT AccntBlackListID FROM posusersaccount WHERE AccountID = @p0", AccountOf(other)));

            // isShiftEnd 0 begins a POS operation shift. The answer carries the new shift number.
            string begin = await AppFactory.Post(client, "/POSOptColNoGenerate", "isShiftEnd", "0", "operationShiftNo", "0");
            Assert.Contains("operation has started", begin);
            // The shift number is read from the text after the first underscore up to the next
            // double quote. For example, an answer holding _57 followed by a quote gives "57".
            string shift = begin.Split('_')[1].Split('"')[0];
            // isShiftEnd 1 with that number ends the shift, and an end time is then stored for it.
            Assert.Contains("success", await AppFactory.Post(client, "/POSOptColNoGenerate", "isShiftEnd", "1", "operationShiftNo", shift));
            Assert.NotNull(AppFactory.Sql("SELECT ShiftEndDateTime FROM laneoperationshift WHERE OperationShiftNumber = @p0", shift));
        }

        [Fact]
        public async Task PosPages_LayoutBeginsAndEndsThePosOperation()
        {
            // The POS layout holds the operation-begin block, and its button calls
            // POSOperation(1). site.js posts that call to /POSOptColNoGenerate.
            HttpClient client = await Open("/POS/PassIssue", 4, "<div id=\"divPOSOpBegin\"");
            Assert.Contains("onclick=\"POSOperation(1)\"", await client.GetStringAsync("/POS/UsersAccount"));
            Assert.Contains("url: \"/POSOptColNoGenerate\"", await client.GetStringAsync("/js/site.js"));
        }

        [Fact]
        public async Task HelpDesk_FindsTheVehicleAfterACardReplacement_WithItsCardType()
        {
            HttpClient client = await Open("/POS/AccountVehicleList", 4, "Account Status List");
            string name = Unique("Replaced");
            string vehicle = "KA06R" + sequence;
            Assert.Contains(Saved, await SaveAccount(client, name, NewCard(true), vehicle));
            string card = NewCard(true);
            // A new manufacturer with CardTypeID 2 and a model under it are made with IDs one
            // above the current maxima. The replacement card is then put into card stock under
            // that model.
            long maker = Number("SELECT IFNULL(MAX(MPOSCMID), 0) + 1 FROM mposcardmanufacturer");
            AppFactory.Sql("INSERT INTO mposcardmanufacturer (MPOSCMID, CardTypeID, Description, MTTPASID) VALUES (@p0, 2, @p1, 24)", maker, Unique("Maker"));
            long model = Number("SELECT IFNULL(MAX(MPOSCMoID), 0) + 1 FROM mposcardmodels");
            AppFactory.Sql("INSERT INTO mposcardmodels (MPOSCMoID, MPOSCMID, Description) VALUES (@p0, @p1, 'Model R')", model, maker);
            AppFactory.Sql("INSERT INTO poscardstock (CardStockID, MPOSCMoID, CardID, MTTTCSID, CardStatusID) SELECT IFNULL(MAX(CardStockID), 0) + 1, @p0, @p1, 25, 2 FROM poscardstock", model, card);
            // The account's card is replaced (type 3) with the stock card.
            Assert.Contains(Updated, await AppFactory.Post(client, "/POS/AccountVehicleList/UpdateAccountStatus", "jsonData", "{'ID':" + AccountOf(name) + ",'AccntBlackListID':3,'ReasonForClose':'lost'}", "newCardNo", card, "type", "3", "RefAmt", "0"));
            // ddlId 2 searches by vehicle. The answer must show the replacement card and the card
            // type of its manufacturer.
            string found = await AppFactory.Post(client, "/POS/HelpDesk/GetHelpDesk", "ddlId", "2", "ddlVal", vehicle);
            Assert.Contains("\"CardID\":\"" + card + "\"", found);
            Assert.Contains("\"CardType\":\"RFID Card\"", found);
        }

        [Fact]
        public async Task HelpDesk_FindsAnAccountByCardOrVehicle()
        {
            HttpClient client = await Open("/POS/HelpDesk", 4, "/POS/HelpDesk/GetHelpDesk");
            string name = Unique("Helpdesk");
            string card = NewCard(true);
            string vehicle = "KA05H" + sequence;
            Assert.Contains(Saved, await SaveAccount(client, name, card, vehicle));
            // A lane transaction is inserted for the account's card and vehicle. Its
            // HTransactionNumber 77 must come back in the card search.
            AppFactory.Sql("INSERT INTO lanetransactions (LaneTransactionNumber, PlazaID, LaneID, CardID, HTransactionNumber, TDateTime, VehicleNumber) SELECT IFNULL(MAX(LaneTransactionNumber), 0) + 1, 1, 2, @p0, 77, NOW(), @p1 FROM lanetransactions", card, vehicle);
            // ddlId 1 searches by card number.
            string byCard = await AppFactory.Post(client, "/POS/HelpDesk/GetHelpDesk", "ddlId", "1", "ddlVal", card);
            Assert.Contains("\"UserName\":\"" + name + "\"", byCard);
            Assert.Contains("\"HTransactionNumber\":77", byCard);
            Assert.Contains("\"VehicleNumber\":\"" + vehicle + "\"", await AppFactory.Post(client, "/POS/HelpDesk/GetHelpDesk", "ddlId", "2", "ddlVal", vehicle));
            // An unknown card gives an empty AccountDetail array, not an error.
            Assert.Contains("\"AccountDetail\":[]", await AppFactory.Post(client, "/POS/HelpDesk/GetHelpDesk", "ddlId", "1", "ddlVal", "no-such-card"));
        }

        [Fact]
        public async Task Inventory_OpeningReceivingIssue_KeepTheStock()
        {
            // Module 9 is the inventory module.
            HttpClient client = await Open("/Inventry/OpeningQuantity", 9, "/Inventry/OpeningQuantity/SaveDetails/");
            int item = NewItem(Unique("Item"));
            string serial = "SN" + item;
            // The opening quantity of 2 is saved for a lane hardware item (type 1, lane 1) with
            // its serial number.
            string opening = "[{'ID':" + item + ",'LaneID':1,'MTTTIDHT':1,'HTypeID':2,'OPQTY':'2','AssetNo':'A" + item + "','SerialNo':'" + serial + "','Make':'Dell','Model':'X','PurchaseDate':'2024-01-01','InstallationDate':'','MRP':'100','Remarks':'ok'}]";
            Assert.Contains(Saved, await AppFactory.Post(client, "/Inventry/OpeningQuantity/SaveDetails", "infoJson", opening, "accessInfoJson", "[]", "type", "1", "SerialList", ""));
            Assert.Contains("\"SerialNo\":\"" + serial + "\"", await AppFactory.Post(client, "/Inventry/OpeningQuantity/GetHardwareDetail", "laneId", "1"));
            // The opening quantity of lane hardware leaves the item's current stock at 0.
            Assert.Equal(0, AppFactory.Sql("SELECT CurrentBalance FROM plazaitemscurrentstock WHERE LaneConfigAccessID = @p0", item));

            Assert.Equal(HttpStatusCode.OK, (await client.GetAsync("/Inventry/ReceivingQuantity")).StatusCode);
            await Task.Delay(1100);
            // Posted as form fields named like objData[...]. Two units are received with serials
            // -1 and -2, and SerialList is the comma-ended list of those serials.
            string received = await AppFactory.Post(client, "/Inventry/ReceivingQuantity/CreateOrUpdate",
                "objData[ID]", "0", "objData[MTTHID]", "1", "objData[HTYPEID]", "2", "objData[LaneConfigAccessID]", item.ToString(),
                "objData[ReceivedQTY]", "2", "objData[ReceivedType]", "New", "objData[VendorName]", "Dell", "objData[MRP]", "1000",
                "objData[SerialNo]", serial + "-1", "objData[SubEquipID]", "0", "SerialList", serial + "-1," + serial + "-2,", "GrnNumber", "0");
            Assert.Contains(Saved, received);
            // The GRN number is read back through the received detail row of the first serial.
            long grn = Number("SELECT GrnNo FROM plazamaterialrecieveddtl WHERE SerialNo = @p0", serial + "-1");
            // In MySQL the comparison isApproved = 1 yields 1 or 0, so this returns 1 only when
            // the receipt header is approved.
            Assert.Equal(1L, Number("SELECT isApproved = 1 FROM plazamaterialrecievedhdr WHERE TranNo = @p0", grn));
            Assert.Contains(serial + "-2", await AppFactory.Post(client, "/Inventry/ReceivingQuantity/GetSerialNumber", "grnno", grn.ToString()));
            Assert.Contains("\"VendorName\":\"Dell\"", await AppFactory.Post(client, "/Inventry/ReceivingQuantity/GetRecord", "id", grn.ToString()));
            // Receiving 2 raises the current stock from 0 to 2.
            Assert.Equal(2, AppFactory.Sql("SELECT CurrentBalance FROM plazaitemscurrentstock WHERE LaneConfigAccessID = @p0", item));

            Assert.Equal(HttpStatusCode.OK, (await client.GetAsync("/Inventry/IssueQuantity")).StatusCode);
            // The serials offered for issue include the first received serial.
            Assert.Contains(serial + "-1", await AppFactory.Post(client, "/Inventry/IssueQuantity/GeSerialNumber", "ID", item.ToString(), "MTTHID", "1", "HTYPEID", "2"));
            string[] issue = { "objissue[ID]", "0", "objissue[LaneConfigAccessID]", item.ToString(), "objissue[LaneID]", "1", "objissue[MTTHID]", "1", "objissue[HTYPEID]", "2",
                "objissue[IssueQTY]", "1", "objissue[IssueType]", "Replacement", "objissue[SerialNo]", serial + "-1", "objissue[SubEquipID]", "0",
                "checkDupli", "false", "IsReplaceSerial", "0", "ReplaceSerialNo", "" };
            // Issuing one unit marks that serial as issued and lowers the stock from 2 to 1.
            Assert.Contains(Saved, await AppFactory.Post(client, "/Inventry/IssueQuantity/CreateOrUpdate", issue));
            Assert.Equal(1, AppFactory.Sql("SELECT IsIssue FROM plazamaterialrecieveddtl WHERE SerialNo = @p0", serial + "-1"));
            Assert.Equal(1, AppFactory.Sql("SELECT CurrentBalance FROM plazaitemscurrentstock WHERE LaneConfigAccessID = @p0", item));
            // Issuing the same serial again is refused.
            Assert.Contains("Serial No already exist", await AppFactory.Post(client, "/Inventry/IssueQuantity/CreateOrUpdate", issue));
            Assert.Contains(serial + "-1", await AppFactory.Post(client, "/Inventry/IssueQuantity/Getlist"));
            Assert.Contains("[{\"CurrentBalance\":1}]", await AppFactory.Post(client, "/Inventry/IssueQuantity/GetCurrentBalance", "ID", item.ToString(), "TypeID", "2", "MTTID", "1", "SubEquipId", "0"));

            // Serial -9 was never received, so the issue finds no item for it.
            string unknown = await AppFactory.Post(client, "/Inventry/IssueQuantity/CreateOrUpdate", ReplaceSerial(issue, serial + "-9"));
            Assert.Contains("There is no Item for this Serial No", unknown);

            // An accessory's opening quantity edited from 2 to 3 moves its stock with it.
            int spare = NewItem(Unique("Spare"), true);
            string spareForm = "[{'ID':" + spare + ",'LaneID':0,'MTTTIDHT':18,'HTypeID':4,'OPQTY':'{0}','AssetNo':'','SerialNo':'','Make':'','Model':'','Remarks':'','PurchaseDate':'2024-01-01','MRP':'0'}]";
            // The opening quantity of the plaza accessory is saved through accessInfoJson with
            // type 2. Index 3 of this array holds that JSON value, which the second save replaces.
            string[] spareSave = { "infoJson", "[]", "accessInfoJson", spareForm.Replace("{0}", "2"), "type", "2", "SerialList", "OS" + spare + "-1,OS" + spare + "-2," };
            Assert.Contains(Saved, await AppFactory.Post(client, "/Inventry/OpeningQuantity/SaveDetails", spareSave));
            spareSave[3] = spareForm.Replace("{0}", "3");
            Assert.Contains(Saved, await AppFactory.Post(client, "/Inventry/OpeningQuantity/SaveDetails", spareSave));
            // Raising the opening quantity from 2 to 3 leaves the current stock at 3.
            Assert.Equal(3, AppFactory.Sql("SELECT CurrentBalance FROM plazaitemscurrentstock WHERE LaneConfigAccessID = @p0", spare));
        }

        private static string[] ReplaceSerial(string[] form, string serial)
        {
            // The array is cloned so that the caller's form keeps its serial. The strings inside
            // are shared, which is harmless since strings cannot change.
            string[] copy = (string[])form.Clone();
            // The value follows its key, so it sits one index after the key. If the key is
            // missing, IndexOf gives -1 and the first element is overwritten.
            copy[Array.IndexOf(copy, "objissue[SerialNo]") + 1] = serial;
            return copy;
        }

        [Fact]
        public async Task Inventory_FaultyReceivedAndReturned()
        {
            HttpClient client = await Open("/Inventry/FaultyReceived", 9, "Faulty Received List");
            int item = NewItem("Faulty item");
            string serial = "FS" + item;
            // The offset of 2 × item gives each item its own fault number.
            string fault = (261216025740100001 + 2 * item).ToString(); // 18 digits: the answer gives it as text, which JSON.parse keeps
            // Status 3 is the downtime state that GetFaultNumber lists for lane 2 and this item.
            AppFactory.Sql("INSERT INTO lanehardwaredowntime (LaneHDwnID, LaneID, LaneConfigID, SpareConsumption, Status, AddedDate) VALUES (@p0, 2, @p1, 1, 3, NOW())", fault, item);
            Assert.Equal("[\"" + fault + "\"]", await AppFactory.Post(client, "/Inventry/FaultyReceived/GetFaultNumber", "laneId", "2", "hardawareId", item.ToString()));

            await Task.Delay(1100);
            string[] form = { "objData[ID]", "0", "objData[LaneConfigAccessID]", item.ToString(), "objData[LaneID]", "2", "objData[MTTHID]", "1", "objData[HTYPEID]", "2",
                "objData[ReceivedQTY]", "1", "objData[SerialNo]", serial, "objData[AssetNo]", "AF1", "objData[FaultNumber]", fault, "checkDupli", "false", "MaterialType", "1" };
            Assert.Contains(Saved, await AppFactory.Post(client, "/Inventry/FaultyReceived/CreateOrUpdate", form));
            Assert.Equal(1, AppFactory.Sql("SELECT isApproved FROM plazafaultyrecieved WHERE SerialNo = @p0", serial));
            Assert.Contains("Serial No already exist", await AppFactory.Post(client, "/Inventry/FaultyReceived/CreateOrUpdate", form));
            // Index 13 holds the serial value. With a new serial and the same fault number, the
            // refusal must name the fault.
            form[13] = serial + "B";
            Assert.Contains("Fault No already exist", await AppFactory.Post(client, "/Inventry/FaultyReceived/CreateOrUpdate", form));
            string list = await AppFactory.Post(client, "/Inventry/FaultyReceived/Getlist");
            Assert.Contains("\"SerialNo\":\"" + serial + "\"", list);
            Assert.Contains("\"Lanename\":\"Lane 2\"", list);
            // querytype 2 lists the serials already received as faulty for the item.
            Assert.Equal("[\"" + serial + "\"]", await AppFactory.Post(client, "/Inventry/FaultyReceived/GetComboSerialNo", "Id", item.ToString(), "TypeId", "2", "mttId", "1", "querytype", "2"));

            Assert.Equal(HttpStatusCode.OK, (await client.GetAsync("/Inventry/FaultyReturn")).StatusCode);
            // Two stock rows for the item: one inserted without a PlazaID holding 4, and one for
            // plaza 2 holding 7.
            AppFactory.Sql("INSERT INTO plazaitemscurrentstock (CurrentStockID, LaneConfigAccessID, MTTHID, HTYPEID, CurrentBalance, AddedDate) SELECT IFNULL(MAX(CurrentStockID), 0) + 1, @p0, 1, 2, 4, NOW() FROM plazaitemscurrentstock", item);
            AppFactory.Sql("INSERT INTO plazaitemscurrentstock (CurrentStockID, PlazaID, LaneConfigAccessID, MTTHID, HTYPEID, CurrentBalance, AddedDate) SELECT IFNULL(MAX(CurrentStockID), 0) + 1, 2, @p0, 1, 2, 7, NOW() FROM plazaitemscurrentstock", item);
            // A faulty, not-yet-returned issue row for the serial, which is what the return needs.
            AppFactory.Sql("INSERT INTO plazamaterialreturndtl (ID, LaneID, SerialNo, IssueQuantity, LaneConfigAccessID, MTTHID, HTYPEID, IsFaulty, IsReturn) SELECT IFNULL(MAX(ID), 0) + 1, 2, @p0, 1, @p1, 1, 2, 1, 0 FROM plazamaterialreturndtl", serial, item);
            Assert.Contains("Material Return Successfully", await AppFactory.Post(client, "/Inventry/FaultyReturn/CreateOrUpdate",
                "LaneConfigAccessID", item.ToString(), "MTTHID", "1", "HTYPEID", "2", "SerialNo", serial, "SubEquipID", "0"));
            Assert.Equal(1, AppFactory.Sql("SELECT IsReturn FROM plazamaterialreturndtl WHERE SerialNo = @p0", serial));
            // The return adds one to the row without plaza 2, from 4 to 5. Plaza 2's row stays at
            // 7.
            Assert.Equal(5, AppFactory.Sql("SELECT CurrentBalance FROM plazaitemscurrentstock WHERE LaneConfigAccessID = @p0", item));
            Assert.Equal(7, AppFactory.Sql("SELECT CurrentBalance FROM plazaitemscurrentstock WHERE LaneConfigAccessID = @p0 AND PlazaID = 2", item));
        }

        // The list groups by equipment, hardware and sub equipment name: each item has its own sub equipment.
        [Fact]
        public async Task FaultyReturn_ListsFaultyItems_ReturnedOneLeavesTheList()
        {
            HttpClient client = await Open("/Inventry/FaultyReturn", 9, "Faulty Retrun List");
            int item = NewItem("Faulty spare");
            // The first ID is one above the highest ID of both the return details and the
            // sub-equipment table, so the two rows can use the same number as their own ID and
            // their sub-equipment ID.
            long first = Number("SELECT GREATEST(IFNULL(MAX(ID), 0), (SELECT IFNULL(MAX(ID), 0) FROM plazahardwaresubequip)) + 1 FROM plazamaterialreturndtl");
            for (long id = first; id <= first + 1; id++)
            {
                AppFactory.Sql("INSERT INTO plazahardwaresubequip (ID, Name) VALUES (@p0, @p1)", id, "Sub " + id);
                AppFactory.Sql("INSERT INTO plazamaterialreturndtl (ID, LaneID, SerialNo, IssueQuantity, LaneConfigAccessID, MTTHID, HTYPEID, SubEquipID, IsFaulty, IsReturn) VALUES (@p0, 1, @p1, 1, @p2, 1, 2, @p0, 1, 0)", id, "FR" + id, item);
            }
            string list = await AppFactory.Post(client, "/Inventry/FaultyReturn/GetList");
            Assert.Contains("\"SerialNo\":\"FR" + first + "\"", list);
            Assert.Contains("\"SerialNo\":\"FR" + (first + 1) + "\"", list);

            // Returning the first serial with its own sub-equipment ID removes only that row from
            // the list.
            Assert.Contains("Material Return Successfully", await AppFactory.Post(client, "/Inventry/FaultyReturn/CreateOrUpdate",
                "LaneConfigAccessID", item.ToString(), "MTTHID", "1", "HTYPEID", "2", "SerialNo", "FR" + first, "SubEquipID", first.ToString()));
            list = await AppFactory.Post(client, "/Inventry/FaultyReturn/GetList");
            Assert.DoesNotContain("\"SerialNo\":\"FR" + first + "\"", list);
            Assert.Contains("\"SerialNo\":\"FR" + (first + 1) + "\"", list);
        }

        [Fact]
        public async Task ReceivingQuantity_NewReceipt_LeavesFaultyItemsOfNoReceipt()
        {
            HttpClient client = await Open("/Inventry/ReceivingQuantity", 9, "/Inventry/ReceivingQuantity/CreateOrUpdate");
            int item = NewItem(Unique("Repairable"));
            // A faulty received row for the item with no receipt linked to it.
            long faulty = Number("SELECT IFNULL(MAX(ID), 0) + 1 FROM plazafaultyrecieved");
            AppFactory.Sql("INSERT INTO plazafaultyrecieved (ID, LaneConfigAccessID, MTTHID, HTYPEID, SerialNo) VALUES (@p0, @p1, 18, 2, @p2)", faulty, item, "RP" + item);
            await Task.Delay(1100);
            Assert.Contains(Saved, await AppFactory.Post(client, "/Inventry/ReceivingQuantity/CreateOrUpdate",
                "objData[ID]", "0", "objData[MTTHID]", "18", "objData[HTYPEID]", "2", "objData[LaneConfigAccessID]", item.ToString(), "objData[ReceivedQTY]", "1",
                "objData[ReceivedType]", "New", "objData[Make]", "Dell", "objData[Model]", "X1", "objData[SerialNo]", "RN" + item, "objData[SubEquipID]", "0",
                "SerialList", "undefined,", "GrnNumber", "0"));
            // The new receipt of the same item leaves that faulty row's IsRepaired at 0.
            Assert.Equal(0, AppFactory.Sql("SELECT IsRepaired FROM plazafaultyrecieved WHERE ID = @p0", faulty));
        }

        [Fact]
        public async Task IssueAndFaultyLists_NameThePlazaItemTheFormsSaved()
        {
            HttpClient client = await Open("/Inventry/FaultyReceived", 9, "Faulty Received List");
            string name = Unique("Spare fuse");
            // The plaza item's name is what the issue and faulty lists must show.
            int item = NewItem(name, true);
            // The issue row is inserted directly with type 18/4, the same pair NewItem gives plaza
            // items.
            AppFactory.Sql("INSERT INTO plazastockissueqty (ID, LaneConfigAccessID, LaneID, MTTHID, HTYPEID, IssueQTY, SerialNo, AddedDate) SELECT IFNULL(MAX(ID), 0) + 1, @p0, 1, 18, 4, 1, @p1, NOW() FROM plazastockissueqty", item, "PI" + item);
            Assert.Contains("\"HardwareAccessories\":\"" + name + "\"", await AppFactory.Post(client, "/Inventry/IssueQuantity/Getlist"));
            await Task.Delay(1100);
            Assert.Contains(Saved, await AppFactory.Post(client, "/Inventry/FaultyReceived/CreateOrUpdate", "objData[ID]", "0", "objData[LaneConfigAccessID]", item.ToString(),
                "objData[MTTHID]", "18", "objData[HTYPEID]", "4", "objData[ReceivedQTY]", "1", "objData[SerialNo]", "PF" + item, "objData[FaultNumber]", "PF" + item,
                "checkDupli", "true", "MaterialType", "1"));
            Assert.Contains("\"location\":\"" + name + "\"", await AppFactory.Post(client, "/Inventry/FaultyReceived/Getlist"));
        }

        [Fact]
        public async Task IssueQuantityAndCashupAdds_NeedNoEditedRowFirst()
        {
            // Both forms' add paths read a field of JSON.parse(localStorage.item||0). With no
            // stored item, this parses 0 and does not throw.
            HttpClient client = await Open("/Inventry/IssueQuantity", 9, "JSON.parse(localStorage.item||0).SerialNumber");
            // Module 3 is selected so that the cashup page of that module can be opened.
            await AppFactory.Post(client, "/UpdateModule", "moduleId", "3", "moduleName", "TAMS");
            Assert.Contains("JSON.parse(localStorage.item||0).Description", await client.GetStringAsync("/TAMS/CashupProcess"));
        }

        [Fact]
        public async Task Inventory_CurrentStock_OpensButItsListIsHiddenSql()
        {
            HttpClient client = await Open("/Inventry/CurrentStock", 9, "Current Stock");
            // The list call answers with an empty body while the page itself opens.
            Assert.Equal("", await AppFactory.Post(client, "/Inventry/CurrentStock/Getlist"));
        }

        /// <summary>
        /// The Issue quantity form lists the serials in stock and reads an issued row and its
        /// fault's state by the root paths its script calls (/FaultyReceived/..., /IssueQuantity/...).
        /// </summary>
        [Fact]
        public async Task Inventory_IssueForm_ListsTheSerialsInStockByItsOwnPaths()
        {
            HttpClient client = await Open("/Inventry/IssueQuantity", 9, "/FaultyReceived/GetComboSerialNo");
            // Item IDs from 96000 upward, taken from the shared counter.
            int item = 96000 + Increment(ref sequence);
            string serial = "IF" + DateTime.Now.Ticks;
            // A received serial not yet issued, which querytype 3 lists as in stock.
            AppFactory.Sql("INSERT INTO plazamaterialrecieveddtl (ID, LaneConfigAccessID, MTTHID, HTYPEID, SerialNo, IsIssue) SELECT IFNULL(MAX(ID), 0) + 1, @p0, 18, 2, @p1, 0 FROM plazamaterialrecieveddtl", item, serial);
            string[] inStock = { "Id", item.ToString(), "mttId", "18", "TypeId", "2", "querytype", "3" };
            Assert.Equal("[\"" + serial + "\"]", await AppFactory.Post(client, "/FaultyReceived/GetComboSerialNo", inStock));
            Assert.Contains(Saved, await AppFactory.Post(client, "/Inventry/IssueQuantity/CreateOrUpdate", "objissue[ID]", "0", "objissue[LaneConfigAccessID]", item.ToString(),
                "objissue[LaneID]", "1", "objissue[MTTHID]", "18", "objissue[HTYPEID]", "2", "objissue[IssueQTY]", "1", "objissue[SerialNo]", serial,
                "objissue[SubEquipID]", "0", "checkDupli", "true", "IsReplaceSerial", "0", "ReplaceSerialNo", ""));
            // Once issued, the serial is no longer offered.
            Assert.Equal("[]", await AppFactory.Post(client, "/FaultyReceived/GetComboSerialNo", inStock));
            long id = Number("SELECT ID FROM plazastockissueqty WHERE SerialNo = @p0", serial);
            Assert.Contains("\"SerialNo\":\"" + serial + "\"", await AppFactory.Post(client, "/IssueQuantity/GetRecord", "id", id.ToString()));
            // A fault number with no downtime row gives an empty answer.
            Assert.Equal("[]", await AppFactory.Post(client, "/IssueQuantity/IsClose", "autoFaultNo", "-1"));
            // The form's fault number (18 digits) comes as text and finds its own fault, not the one next to it.
            long fault = 261216025740101001;
            // At this size, a double's spacing is 32, so fault and fault - 1 would become the same
            // number if parsed numerically. Both rows are cleared before and after the test so
            // reruns start clean.
            AppFactory.Sql("DELETE FROM lanehardwaredowntime WHERE LaneHDwnID IN (@p0, @p1)", fault, fault - 1);
            // The neighbouring row has LaneConfigID 0 and ApproverStatus 0, so only the first row
            // belongs to this item.
            AppFactory.Sql("INSERT INTO lanehardwaredowntime (LaneHDwnID, LaneID, LaneConfigID, SpareConsumption, Status, ApproverStatus, AddedDate) VALUES (@p0, 1, @p2, 1, 3, 1, NOW()), (@p1, 1, 0, 1, 3, 0, NOW())", fault, fault - 1, item);
            // The fault number comes back as a quoted string in the array.
            Assert.Equal("[\"" + fault + "\"]", await AppFactory.Post(client, "/Inventry/FaultyReceived/GetFaultNumber/", "laneId", "1", "hardawareId", item.ToString(), "type", "0"));
            Assert.Equal("[1]", await AppFactory.Post(client, "/IssueQuantity/IsClose", "autoFaultNo", fault.ToString()));
            AppFactory.Sql("DELETE FROM lanehardwaredowntime WHERE LaneHDwnID IN (@p0, @p1)", fault, fault - 1);
        }

        /// <summary>
        /// The Faulty received form's edit reads its row and the material type of its fault by the
        /// root paths its script calls.
        /// </summary>
        [Fact]
        public async Task Inventory_FaultyReceivedForm_ReadsItsRowByItsOwnPaths()
        {
            HttpClient client = await Open("/Inventry/FaultyReceived", 9, "/FaultyReceived/GetRecord");
            // Item IDs from 900 upward, taken from the shared counter.
            int item = 900 + Increment(ref sequence); // the save numbers the row with the item's ID: three digits at most
            string serial = "FR" + DateTime.Now.Ticks;
            // The time to the millisecond serves as this run's fault number.
            string fault = DateTime.Now.ToString("HHmmssfff");
            // An issue row carrying the fault number, for the faulty received save that follows.
            AppFactory.Sql("INSERT INTO plazastockissueqty (ID, LaneConfigAccessID, MTTHID, HTYPEID, IssueQTY, SerialNo, FaultNumber) SELECT IFNULL(MAX(ID), 0) + 1, @p0, 18, 2, 1, @p1, @p2 FROM plazastockissueqty", item, serial + "N", fault);
            for (int second = 0; second < 5; second++) // rows of the same lane saved an hour before at the same minutes and seconds
            {
                // For example, item 912 at minute 07 and second 45 gives "311" + "91" + "0745" =
                // "311910745". REPLACE overwrites rows a rerun left behind.
                string earlier = "311" + item.ToString().Substring(0, 2) + DateTime.Now.AddSeconds(second).ToString("mmss");
                AppFactory.Sql("REPLACE INTO plazafaultyrecieved (ID, LaneConfigAccessID, SerialNo, FaultNumber) VALUES (@p0, @p1, @p2, @p2)", earlier, item, serial + "E" + second);
            }
            // MaterialType 2 is saved with the fault and must come back from GetMaterialType.
            Assert.Contains(Saved, await AppFactory.Post(client, "/Inventry/FaultyReceived/CreateOrUpdate", "objData[ID]", "0", "objData[LaneConfigAccessID]", item.ToString(),
                "objData[LaneID]", "1", "objData[MTTHID]", "18", "objData[HTYPEID]", "2", "objData[ReceivedQTY]", "1", "objData[SerialNo]", serial,
                "objData[FaultNumber]", fault, "checkDupli", "true", "MaterialType", "2"));
            // The saved row is looked up by its serial, which holds the ticks and so is unique.
            long id = Number("SELECT ID FROM plazafaultyrecieved WHERE SerialNo = @p0", serial);
            string record = await AppFactory.Post(client, "/FaultyReceived/GetRecord", "id", id.ToString());
            Assert.Contains("\"SerialNo\":\"" + serial + "\"", record);
            Assert.Contains("\"SubEquipID\":0", record); // the form's edit shows the serial only when SubEquipID is 0
            Assert.Equal("[2]", await AppFactory.Post(client, "/FaultyReceived/GetMaterialType", "faultNo", fault));
            // Update stays disabled once the fault's downtime status reads Damaged.
            Assert.Matches(@"if \(table1\.Status ==""Damaged""\) \{[^}]*\}\s*\}\s*\$\(""#ddlMaterialType""\)\.val\(""3""\);\s*\$\(""\.btnSave""\)\.attr\(""disabled"", true\);", await client.GetStringAsync("/Inventry/FaultyReceived"));
        }
    }
}
