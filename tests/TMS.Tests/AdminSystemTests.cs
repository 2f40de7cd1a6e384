/*
 * Integration tests that drive the administration screens over HTTP through a shared application
 * factory, then check the stored rows directly with SQL. Each test signs in and opens its screen
 * the way the browser does (module choice, sidebar, page load) before it posts to that screen's
 * actions, because a write posted without those steps is refused. Saves are form posts carrying an
 * operationType (1 to create, 2 to edit), a jsonData body and a checkDupli flag, and the answer
 * text is matched for words such as success, Updated or deleted. Names get a random suffix so rows
 * left by other tests do not collide, and most deletes are checked as an Active flag set to 0.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using Xunit;

namespace TMS.Tests
{
    /// <summary>
    /// The Admin screens of users, licences, system settings, classes,
    /// vehicles and lanes, through their controllers as the pages call them.
    /// </summary>
    [Collection("App")]
    public class AdminSystemTests
    {
        /// <summary>
        /// The application host shared by every test in the App collection; xUnit runs the classes
        /// of one collection one at a time, which matters because several tests here change shared
        /// rows such as parameter 7, the dtsl table flags and the fare mapping table.
        /// </summary>
        private readonly AppFactory app;

        public AdminSystemTests(AppFactory app)
        {
            // Kept for every test, which all sign in and post through this one host.
            this.app = app;
            // The type master screens clear their upload folder under the working directory.
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(Environment.CurrentDirectory, "wwwroot", "Temp"));
        }

        /// <summary>
        /// Gives the prefix followed by the first eight hex digits of a new GUID, so Unique("KA")
        /// yields "KA" plus eight characters from 0-9 and a-f, ten characters in all; the random
        /// part keeps names, vehicle numbers and scheme names from matching rows saved by earlier
        /// runs or other tests.
        /// </summary>
        private static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>
        /// Signs in and opens the screen, as the browser does before the page's script posts.
        /// </summary>
        private async Task<HttpClient> Open(string url)
        {
            // Each call signs in again and returns a fresh client, so one test can hold separate
            // clients for separate screens, as TypeMasters_TreeAndTableTypes does.
            HttpClient client = await app.SignIn();
            // Chooses module 1 under the name Admin, the module every screen in this file belongs
            // to, before the sidebar for that module is asked for.
            await AppFactory.Post(client, "/UpdateModule", "moduleId", "1", "moduleName", "Admin");
            await AppFactory.Post(client, "/SidebarMenuList", "moduleId", "1");
            // The screen's own GET is what lets later posts to its actions through;
            // Write_WithoutTheScreenRight_IsRefused shows a save sent after only the sign-in is
            // answered noright.
            await client.GetAsync(url);
            return client;
        }

        private static object Scalar(string sql, params object[] values)
        {
            return AppFactory.Sql(sql, values);
        }

        /// <summary>
        /// Every screen in the list opens with 200 for a signed-in administrator; the sign-in is
        /// done once through /Main, and each URL is then fetched with the same client.
        /// </summary>
        [Theory]
        [InlineData("/Admin/User")]
        [InlineData("/Admin/User/Create")]
        [InlineData("/Admin/User/Reset")]
        [InlineData("/Admin/UserDesignation")]
        [InlineData("/Admin/LockUser")]
        [InlineData("/Admin/License")]
        [InlineData("/Admin/ApplicationVersion")]
        [InlineData("/Admin/EventViewer")]
        [InlineData("/Admin/OSIntegrator")]
        [InlineData("/Admin/TollXperTType")]
        [InlineData("/Admin/Classes")]
        [InlineData("/Admin/SubClass")]
        [InlineData("/Admin/ExemptedVehicleList")]
        [InlineData("/Admin/TagDigitFlip")]
        [InlineData("/Admin/FasTag")]
        [InlineData("/Admin/Trip")]
        [InlineData("/Admin/OperationShift")]
        [InlineData("/Admin/LaneDirection")]
        [InlineData("/Admin/LaneMaintenance")]
        [InlineData("/Admin/LaneMaintenance/LaneMaintenanceApprover")]
        [InlineData("/Admin/LaneIncidents")]
        [InlineData("/Admin/LaneReceiptMessage")]
        [InlineData("/Admin/LaneConfigType")]
        [InlineData("/Admin/LaneConfigType/TypeDetail")]
        [InlineData("/Admin/HardwareDownTime")]
        [InlineData("/Admin/Exemptions")]
        [InlineData("/Admin/GeneralParameter")]
        [InlineData("/Admin/BlacklistedVehicleList")]
        [InlineData("/Admin/TollXperTTableType")]
        [InlineData("/Admin/UFDMessage")]
        [InlineData("/Admin/UserSms")]
        [InlineData("/Admin/VehicleColors")]
        [InlineData("/Admin/VehicleMakes")]
        [InlineData("/Admin/VehicleModels")]
        [InlineData("/Admin/WeightagematrixMSI")]
        [InlineData("/Admin/Dtsl")]
        [InlineData("/Admin/TransactionSynch")]
        [InlineData("/Admin/General")]
        [InlineData("/Admin/User/Change")]
        [InlineData("/Admin/Fare")]
        [InlineData("/Admin/Fare/FareCreate")]
        [InlineData("/Admin/Fare/FareVersion")]
        [InlineData("/Admin/Fare/FareApprove")]
        [InlineData("/Admin/Fare/FareSummary")]
        [InlineData("/Admin/Fare/Offer")]
        public async Task Screen_OpensForTheAdministrator(string url)
        {
            // Opening /Main sets the module and sidebar without opening any one screen, so every
            // listed screen is reached by its own plain GET.
            HttpClient client = await Open("/Main");
            HttpResponseMessage page = await client.GetAsync(url);
            string body = await page.Content.ReadAsStringAsync();
            // On failure the assertion message shows the body, cut to its first 600 characters so
            // a long error page stays readable in the test output.
            Assert.True(page.StatusCode == HttpStatusCode.OK, body.Length > 600 ? body.Substring(0, 600) : body);
        }

        // The lane incident grid hides positions 1, 5 and 7-12 (FetchGridData("/Admin/LaneIncidents", [1,5,7,8,9,10,11,12])):
        // the incident's fault category ID is the twelfth column, so Status is the thirteenth.
        [Fact]
        public async Task LaneIncidentList_ShowsTheIncidentAndItsStatus()
        {
            // The list is read through the screen's own GetList action, so the screen is opened
            // first like any other.
            HttpClient client = await Open("/Admin/LaneIncidents");
            string list = await AppFactory.Post(client, "/Admin/LaneIncidents/GetList");
            // The positions passed after the leading 1 are the same ones the page hides, 1, 5 and
            // 7 to 12, and the five names left are what the grid shows in order.
            Assert.Equal(new[] { "Description", "ShortDescription", "IsScreenDisplay", "IsFastagRevenue", "Active" }, AppFactory.ShownColumns(list, 1, 1, 5, 7, 8, 9, 10, 11, 12));
        }

        /// <summary>
        /// Each row gives the screen, its save action, the table and column holding the unique
        /// value, and a JSON template whose {0} takes that value; the doubled braces are literal
        /// braces for string.Format.
        /// </summary>
        [Theory]
        [InlineData("/Admin/UserDesignation", "SaveUpdateUserDesig", "mdesignation", "Description", "{{\"DesignationName\":\"{0}\",\"ShortName\":\"D\",\"Active\":1}}")]
        [InlineData("/Admin/Classes", "SaveUpdateClasses", "mclasses", "ClassName", "{{\"ClassName\":\"{0}\",\"ShortName\":\"C\",\"ClassOrder\":9,\"Active\":1}}")]
        [InlineData("/Admin/FasTag", "SaveUpdateFasTag", "mfastag", "TagStartDigit", "{{\"TagStartDigit\":\"{0}\",\"TagLength\":24,\"Active\":1}}")]
        [InlineData("/Admin/VehicleMakes", "SaveUpdateVehicleMakes", "mvehiclemakes", "VehicleMakesName", "{{\"VehicleMakesName\":\"{0}\",\"Active\":1}}")]
        [InlineData("/Admin/VehicleColors", "SaveUpdateVehicleColors", "mvehiclecolors", "VehicleColorName", "{{\"VehicleColorName\":\"{0}\",\"Active\":1}}")]
        [InlineData("/Admin/VehicleModels", "SaveUpdateVehicleModels", "mvehiclemodels", "VehicleModelsName", "{{\"VehicleModelsName\":\"{0}\",\"MakeID\":1,\"Active\":1}}")]
        [InlineData("/Admin/OSIntegrator", "SaveUpdateOsIntegrator", "mosintegrator", "Description", "{{\"Description\":\"{0}\",\"SICode\":\"S1\",\"Address\":\"127.0.0.1\",\"Active\":1}}")]
        [InlineData("/Admin/LaneIncidents", "SaveUpdateIncidents", "mlaneincidents", "Description", "{{\"Description\":\"{0}\",\"ShortDescription\":\"LI\",\"MIAFRTypedID\":6,\"IsScreenDisplay\":1,\"Active\":1}}")]
        [InlineData("/Admin/TollXperTType", "SaveUpdateType", "mtollxperttype", "Description", "{{\"Description\":\"{0}\",\"ModuleID\":1,\"IsEditable\":1,\"Active\":1}}")]
        public async Task Master_CreateListsTheRowAndRefusesItsDuplicate(string screen, string action, string table, string column, string json)
        {
            // One theory covers nine master screens that share the same save, list and duplicate
            // rules.
            HttpClient client = await Open(screen);
            string name = Unique("T");
            // With the name "T1a2b3c4d", the first template becomes
            // {"DesignationName":"T1a2b3c4d","ShortName":"D","Active":1}.
            string data = string.Format(json, name);
            // operationType 1 asks for a new row, and checkDupli true asks the controller to
            // refuse a value that is already stored.
            string saved = await AppFactory.Post(client, screen + "/" + action, "operationType", "1", "jsonData", data, "checkDupli", "true", "jsonDataPlaza", "");
            Assert.Contains("success", saved);
            // The table and column names come from the theory data and are joined into the SQL,
            // while the value itself is bound as @p0; COUNT(*) arrives as long, hence 1L.
            Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM " + table + " WHERE " + column + " = @p0", name));
            Assert.Contains(name, await AppFactory.Post(client, screen + "/GetList"));
            // The same body is sent again under the duplicate check, so it must be refused.
            string again = await AppFactory.Post(client, screen + "/" + action, "operationType", "1", "jsonData", data, "checkDupli", "true", "jsonDataPlaza", "");
            Assert.DoesNotContain("success", again);
            // The refusal also leaves the table as it was: still exactly one row with the name.
            Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM " + table + " WHERE " + column + " = @p0", name));
        }

        [Fact]
        public async Task UserDesignation_EditAndDelete()
        {
            HttpClient client = await Open("/Admin/UserDesignation");
            string name = Unique("Desig");
            // Creates the designation under the duplicate check; its answer is not asserted here,
            // since the row's ID read from the table is what the rest of the test needs.
            await AppFactory.Post(client, "/Admin/UserDesignation/SaveUpdateUserDesig", "operationType", "1", "jsonData", "{\"DesignationName\":\"" + name + "\",\"ShortName\":\"D\",\"Active\":1}", "checkDupli", "true");
            // The controller answers with text, not the new key, so the key is read back by the
            // unique description.
            int id = Convert.ToInt32(Scalar("SELECT DesignationID FROM mdesignation WHERE Description = @p0", name));
            // An edit is operationType 2 with the row's ID in the body; checkDupli false skips the
            // duplicate check, and the name gains an X while the short name moves from D to E.
            string edited = await AppFactory.Post(client, "/Admin/UserDesignation/SaveUpdateUserDesig", "operationType", "2", "jsonData", "{\"ID\":" + id + ",\"DesignationName\":\"" + name + "X\",\"ShortName\":\"E\",\"Active\":1}", "checkDupli", "false");
            Assert.Contains("Updated", edited);
            // The short name is what the check reads, because it changed from D to E in the edit.
            Assert.Equal("E", Scalar("SELECT ShortName FROM mdesignation WHERE DesignationID = @p0", id));
            // Delete needs only the ID, which it takes from the posted id field.
            Assert.Contains("deleted", await AppFactory.Post(client, "/Admin/UserDesignation/Delete", "id", id.ToString()));
            // A deleted designation keeps its row with Active at 0, so its ID can still be read.
            Assert.Equal(0, Scalar("SELECT Active FROM mdesignation WHERE DesignationID = @p0", id));
        }

        [Fact]
        public async Task Write_WithoutTheScreenRight_IsRefused()
        {
            // Sign-in alone: no module is chosen and no screen is opened before the save.
            HttpClient client = await app.SignIn();
            string answer = await AppFactory.Post(client, "/Admin/UserDesignation/SaveUpdateUserDesig", "operationType", "1", "jsonData", "{\"DesignationName\":\"NoRight\"}", "checkDupli", "true");
            // The answer names the missing right instead of saving; nothing here checks whether a
            // row called NoRight exists.
            Assert.Contains("noright", answer);
        }

        [Fact]
        public async Task Exemptions_SameOrderIsRefused()
        {
            HttpClient client = await Open("/Admin/Exemptions");
            // Random.Next's upper bound is exclusive, so the order falls between 1000 and 99999; a
            // fixed order could already be taken by a row from an earlier run and fail the first
            // save.
            int order = new Random().Next(1000, 100000);
            string json = "{\"ExemptionName\":\"" + Unique("Ex") + "\",\"ShortName\":\"EX\",\"ExemptionOrder\":" + order + ",\"Active\":1}";
            // The exemption has a fresh name, so only its order can make the second post a
            // duplicate.
            Assert.Contains("success", await AppFactory.Post(client, "/Admin/Exemptions/SaveUpdateExemptions", "operationType", "1", "jsonData", json, "checkDupli", "true"));
            // The same body again: the name and the order are both already stored, and the answer
            // says already exists.
            Assert.Contains("already exists", await AppFactory.Post(client, "/Admin/Exemptions/SaveUpdateExemptions", "operationType", "1", "jsonData", json, "checkDupli", "true"));
            // The order is matched as a bare number inside the list's JSON, with no quotes around
            // it.
            Assert.Contains("\"ExemptionOrder\":" + order, await AppFactory.Post(client, "/Admin/Exemptions/GetList"));
        }

        [Theory]
        [InlineData("/Admin/ExemptedVehicleList", "SaveUpdateExemptedVehicleList", "mexemptedvehiclelist", "{{\"VehicleNumber\":\"{0}\",\"VehicleDescription\":\"Ambulance\",\"ClassID\":1,\"ExemptionID\":1,\"Active\":1}}")]
        [InlineData("/Admin/BlacklistedVehicleList", "SaveUpdateBlacklistedVehicleList", "blackedlistedvehicle", "{{\"VehicleNumber\":\"{0}\",\"VehicleDescription\":\"Stolen\",\"ClassID\":1,\"TagID\":\"34161FA8\",\"Active\":1}}")]
        public async Task VehicleList_DuplicateNumberRefused_DeleteDeactivates(string screen, string action, string table, string json)
        {
            // Covers the exempted and the blacklisted vehicle lists, whose saves, duplicate rule
            // and delete behave alike.
            HttpClient client = await Open(screen);
            // Vehicle numbers look like KA followed by eight hex digits, so each run uses a number
            // no other row holds.
            string number = Unique("KA");
            string data = string.Format(json, number);
            Assert.Contains("success", await AppFactory.Post(client, screen + "/" + action, "operationType", "1", "jsonData", data, "jsonDataPlaza", "", "checkDupli", "true"));
            // The second save of the same number is refused with its own message, not a general
            // failure text.
            Assert.Contains("Duplicate vehicle number", await AppFactory.Post(client, screen + "/" + action, "operationType", "1", "jsonData", data, "jsonDataPlaza", "", "checkDupli", "true"));
            Assert.Contains(number, await AppFactory.Post(client, screen + "/GetList"));
            // Both tables key their rows by an ID column and hold the number in VehicleNumber, so
            // one query serves both screens.
            int id = Convert.ToInt32(Scalar("SELECT ID FROM " + table + " WHERE VehicleNumber = @p0", number));
            // These lists post the plaza along with the row's ID when deleting.
            Assert.Contains("deleted", await AppFactory.Post(client, screen + "/Delete", "plazaId", "1", "id", id.ToString()));
            // The row stays with Active set to 0.
            Assert.Equal(0, Scalar("SELECT Active FROM " + table + " WHERE ID = @p0", id));
        }

        // With no rows the grid's ng-if leaves myGrid out of the page; the ready handler checks for it
        // before reading its scope, so the plaza list's handlers are still bound.
        [Fact]
        public async Task ExemptedVehicleList_PageScript_ReadsTheGridScopeOnlyWhenTheGridIsThere()
        {
            // The page itself is fetched as text, so only its markup and script are checked, not
            // how a browser runs them.
            HttpClient client = await Open("/Main");
            string page = await client.GetStringAsync("/Admin/ExemptedVehicleList");
            // The exact condition must appear in the page: the undefined test comes first, so when
            // the grid element is missing the || stops before scope() is called on it.
            Assert.Contains("if (angular.element(document.getElementById('myGrid'))[0] == undefined || angular.element(document.getElementById('myGrid')).scope().users.length == 0)", page);
        }

        [Fact]
        public async Task License_ListActivateAndInactivate()
        {
            // The name is a B followed by Unique("x"), for example "Bx1a2b3c4d"; the extra letter
            // lets the list filter below search on part of the name.
            string module = "B" + Unique("x");
            // The licence row is written straight into the table with a key that is not a valid
            // licence key and status 1, so the screen has a row it did not make.
            AppFactory.Sql("INSERT INTO license (ProjectCode, PlazaCode, ModuleName, ApplicationType, Ip, Mac, LicenseKey, Status, Remark, Datetime)"
                + " VALUES ('P001', 'PL01', @p0, '1', '10.0.0.9', 'AA', 'not-a-key', 1, 'test row', NOW())", module);
            // The ID is read before the try, so the finally block below can always remove the row.
            int id = Convert.ToInt32(Scalar("SELECT ID FROM license WHERE ModuleName = @p0", module));
            try
            {
                HttpClient client = await Open("/Admin/License");
                // The filter is the name minus its first letter, "x1a2b3c4d" in the example, and
                // the answer must still hold the full ModuleName.
                string list = await AppFactory.Post(client, "/Admin/License/GetList", "filter", module.Substring(1));
                Assert.Contains("\"ModuleName\":\"" + module + "\"", list);
                // stats 0 asks to make the licence inactive, which needs no valid key; the status
                // column drops from 1 to 0.
                Assert.Contains("inactive successfully", await AppFactory.Post(client, "/Admin/License/Delete", "id", id.ToString(), "stats", "0", "module", module, "key", "not-a-key"));
                Assert.Equal(0, Scalar("SELECT Status FROM license WHERE ID = @p0", id));
                // stats 1 asks to activate it again with the same invalid key, which is refused,
                // and the status column stays 0.
                Assert.Contains("Failed to activate", await AppFactory.Post(client, "/Admin/License/Delete", "id", id.ToString(), "stats", "1", "module", module, "key", "not-a-key"));
                Assert.Equal(0, Scalar("SELECT Status FROM license WHERE ID = @p0", id));
            }
            finally
            {
                // In finally so the row goes even when an assertion above fails and the list stays
                // clear for later tests.
                AppFactory.Sql("DELETE FROM license WHERE ID = @p0", id);
            }
        }

        [Fact]
        public async Task LockUser_ListsAndUnlocks()
        {
            string user = Unique("lk");
            // A locked user (Locked 1) with a known mobile number is written straight into the
            // user table, so the lock list has a row to show.
            AppFactory.Sql("INSERT INTO muserinfo (UserID, FirstName, LastName, Password, UserRoleID, Locked, MobileNumber) VALUES (@p0, 'Lock', 'Test', 'x', 1, 1, '9000000001')", user);
            // The numeric UserInfoID is what the unlock body carries, not the text UserID.
            int id = Convert.ToInt32(Scalar("SELECT UserInfoID FROM muserinfo WHERE UserID = @p0", user));
            HttpClient client = await Open("/Admin/LockUser");
            Assert.Contains("\"UserID\":\"" + user + "\"", await AppFactory.Post(client, "/Admin/LockUser/GetList"));
            // The body is written with single quotes, as the page's script sends it, and clears
            // both the lock and the login status.
            string answer = await AppFactory.Post(client, "/Admin/LockUser/UpdateUnlockUser", "jsonData", "{'ID':" + id + ",'Locked':0,'LoginStatus':0}");
            Assert.Contains("success", answer);
            Assert.Equal(0, Scalar("SELECT Locked FROM muserinfo WHERE UserInfoID = @p0", id));
            // After the unlock, /Verify accepts the user with the stored mobile number.
            Assert.Contains("success", await AppFactory.Post(client, "/Verify", "userId", user, "mobile", "9000000001"));
            // A number other than the stored one is answered Mismatched.
            Assert.Contains("Mismatched", await AppFactory.Post(client, "/Verify", "userId", user, "mobile", "1"));
        }

        [Fact]
        public async Task GeneralParameter_CreateEditAndDelete()
        {
            HttpClient client = await Open("/Admin/GeneralParameter");
            string name = Unique("Param");
            // A new parameter with default value 5 in module 1; jsonDataPlaza is sent as the page
            // sends it.
            Assert.Contains("success", await AppFactory.Post(client, "/Admin/GeneralParameter/SaveUpdateGeneralParameter", "operationType", "1", "jsonData", "{\"Description\":\"" + name + "\",\"DefaultValue\":\"5\",\"ModuleID\":1,\"Active\":1}", "jsonDataPlaza", "", "checkDupli", "true"));
            int id = Convert.ToInt32(Scalar("SELECT GeneralParameterID FROM mgeneralparameters WHERE Description = @p0", name));
            // The edit carries the parameter's ID and changes only DefaultValue, from 5 to 6.
            Assert.Contains("Updated", await AppFactory.Post(client, "/Admin/GeneralParameter/SaveUpdateGeneralParameter", "operationType", "2", "jsonData", "{\"ID\":" + id + ",\"Description\":\"" + name + "\",\"DefaultValue\":\"6\",\"ModuleID\":1,\"Active\":1}", "jsonDataPlaza", "", "checkDupli", "false"));
            // DefaultValue is a text column here, so the stored value is the string "6".
            Assert.Equal("6", Scalar("SELECT DefaultValue FROM mgeneralparameters WHERE GeneralParameterID = @p0", id));
            // The general parameter list also posts plaza 1 when deleting.
            Assert.Contains("deleted", await AppFactory.Post(client, "/Admin/GeneralParameter/Delete", "plazaId", "1", "id", id.ToString()));
            Assert.Equal(0, Scalar("SELECT Active FROM mgeneralparameters WHERE GeneralParameterID = @p0", id));
        }

        [Fact]
        public async Task GeneralParameter_NationalHighwayTogglesThePage69()
        {
            // This test edits the seeded parameter 7 in place rather than making a row of its own.
            HttpClient client = await Open("/Admin/GeneralParameter");
            string json = "{\"ID\":7,\"Description\":\"National highway rights: 1 honours user permissions in menus\",\"DefaultValue\":\"{0}\",\"ModuleID\":3,\"Active\":1}";
            // Saving the value 0 turns page 69 off in the module page table.
            await AppFactory.Post(client, "/Admin/GeneralParameter/SaveUpdateGeneralParameter", "operationType", "2", "jsonData", json.Replace("{0}", "0"), "jsonDataPlaza", "", "checkDupli", "false");
            // Checked right after the save: the page's Active flag follows the parameter's value.
            Assert.Equal(0, Scalar("SELECT Active FROM mmodulespage WHERE PageID = 69"));
            // Saving 1 turns it back on.
            await AppFactory.Post(client, "/Admin/GeneralParameter/SaveUpdateGeneralParameter", "operationType", "2", "jsonData", json.Replace("{0}", "1"), "jsonDataPlaza", "", "checkDupli", "false");
            Assert.Equal(1, Scalar("SELECT Active FROM mmodulespage WHERE PageID = 69"));
            // Writes the parameter's value back to 0 straight in the table, without going through
            // the screen.
            AppFactory.Sql("UPDATE mgeneralparameters SET DefaultValue = '0' WHERE GeneralParameterID = 7");
        }

        [Fact]
        public async Task EventViewer_SearchLongerThanTheParameterIsRefused()
        {
            // The range spans two months while Datediff posts 59 days, and the answer must name
            // the allowed span of 7 days.
            string from = "2025-01-01", to = "2025-03-01", days = "59", expected = "between 7 days";
            // A log entry inside the searched range is added, so the refusal cannot come from
            // finding nothing.
            AppFactory.Sql("INSERT INTO log (ModuleID, PageID, Description, UserInfo, AddedDate) VALUES (1, 162, 'event test', 'admin', '2025-01-02')");
            HttpClient client = await Open("/Admin/EventViewer");
            // ModuleID 0 and isRealTime false are posted as the page's search form sends them.
            string answer = await AppFactory.Post(client, "/Admin/EventViewer/GetLogDetails", "FromDate", from, "ToDate", to, "Datediff", days, "ModuleID", "0", "isRealTime", "false");
            Assert.Contains(expected, answer);
        }

        [Fact]
        public async Task EventViewer_LogTextKeepsItsDots()
        {
            // The description ends in a dot and the ClientID is an address with dots, so the
            // answer must keep both as written.
            AppFactory.Sql("INSERT INTO log (ModuleID, PageID, Description, ClientID, UserInfo, AddedDate) VALUES (1, 162, 'Saved successfully.', '127.0.0.1', 'admin', '2025-01-02')");
            HttpClient client = await Open("/Admin/EventViewer");
            // dbType 1 runs the search whose query the controller holds (that of 3 is hidden)
            string was = RalleLor.TMS.CommonLibrary.Helper.Config.Configuration["AppSetting:dbType"], answer;
            // The setting is held in a static configuration object shared by the whole test
            // process, so it is changed only around the one call that needs it.
            RalleLor.TMS.CommonLibrary.Helper.Config.Configuration["AppSetting:dbType"] = "1";
            // answer is only assigned inside the try; the finally puts the saved setting back even
            // when the post throws.
            try { answer = await AppFactory.Post(client, "/Admin/EventViewer/GetLogDetails", "FromDate", "2025-01-02", "ToDate", "2025-01-03", "Datediff", "1", "ModuleID", "0", "isRealTime", "false"); }
            finally { RalleLor.TMS.CommonLibrary.Helper.Config.Configuration["AppSetting:dbType"] = was; }
            // The expected text holds the description and the ClientID next to each other in the
            // row's JSON, dots included.
            Assert.Contains("\"Description\":\"Saved successfully.\",\"ClientID\":\"127.0.0.1\"", answer);
        }

        [Fact]
        public async Task ApplicationVersion_SaveListAndCurrentVersion()
        {
            HttpClient client = await Open("/Admin/ApplicationVersion");
            // Unique("1.0.") gives a version such as "1.0.1a2b3c4d", unique for this run.
            string version = Unique("1.0.");
            // A new version row is saved with its reason and the name of who deployed it.
            Assert.Contains("success", await AppFactory.Post(client, "/Admin/ApplicationVersion/SaveUpdateAppVersion", "operationType", "1", "jsonData", "{\"NewVersion\":\"" + version + "\",\"ReasonOfChange\":\"fix\",\"DeployedBy\":\"ops\"}", "checkDupli", "true"));
            Assert.Contains(version, await AppFactory.Post(client, "/Admin/ApplicationVersion/GetList"));
            // an edit that changes the version number stores the new number
            int id = Convert.ToInt32(Scalar("SELECT ID FROM applicationversion WHERE NewVersion = @p0", version));
            // The edit sends the same ID with "1" added to the version, for example
            // "1.0.1a2b3c4d1".
            Assert.Contains("Updated", await AppFactory.Post(client, "/Admin/ApplicationVersion/SaveUpdateAppVersion", "operationType", "2", "jsonData", "{\"ID\":" + id + ",\"NewVersion\":\"" + version + "1\",\"ReasonOfChange\":\"fix\"}", "checkDupli", "false"));
            // The stored number is the edited one, so the edit updated the row rather than keeping
            // the old version.
            Assert.Equal(version + "1", Scalar("SELECT NewVersion FROM applicationversion WHERE ID = @p0", id));
            // A module version row for application type 77 is written straight into the table.
            AppFactory.Sql("INSERT INTO modulesversion (ApplicationType, Product, Build, AddedDate) VALUES (77, 'TMS', '2.3.4', NOW())");
            // The id posted here is matched against the ApplicationType written above, and the
            // answer carries that row's build number.
            Assert.Contains("2.3.4", await AppFactory.Post(client, "/Admin/ApplicationVersion/GetCurVersion", "id", "77"));
        }

        [Fact]
        public async Task Dtsl_ListsTablesAndSavesTheFlag()
        {
            HttpClient client = await Open("/Admin/Dtsl");
            // The list names the classes table among the tables it lists.
            Assert.Contains("\"TablesName\":\"mclasses\"", await AppFactory.Post(client, "/Admin/Dtsl/GetDtslDetails"));
            // The rows are sent as indexed form fields, tableDetails[0].Name, which ASP.NET Core
            // model binding gathers into a list of row objects.
            string answer = await AppFactory.Post(client, "/Admin/Dtsl/SaveDtsl", "tableDetails[0].TableValue", "4", "tableDetails[0].TablesName", "mclasses", "tableDetails[0].LaneNo", "2", "tableDetails[0].TFDStatus", "1");
            Assert.Contains("Updated", answer);
            // Only the row for table value 4 and lane 2 is checked, and its flag is now 1.
            Assert.Equal(1, Scalar("SELECT TFDStatus FROM dtsltableslist WHERE TableValue = 4 AND LaneNo = 2"));
        }

        [Fact]
        public async Task Classes_ChangeReachesTheLanes()
        {
            // The flag for table value 4 on lane 1 is cleared first, so the assertion below can
            // only pass if the class save sets it.
            AppFactory.Sql("UPDATE dtsltableslist SET TFDStatus = 0 WHERE TableValue = 4 AND LaneNo = 1");
            HttpClient client = await Open("/Admin/Classes");
            // The save's answer is not checked; only its effect on the lane flag is.
            await AppFactory.Post(client, "/Admin/Classes/SaveUpdateClasses", "operationType", "1", "jsonData", "{\"ClassName\":\"" + Unique("Cls") + "\",\"ShortName\":\"X\",\"Active\":1}", "checkDupli", "true");
            // Table value 4 is the row the Dtsl test saves as mclasses, so a class change marks
            // that table for lane 1.
            Assert.Equal(1, Scalar("SELECT TFDStatus FROM dtsltableslist WHERE TableValue = 4 AND LaneNo = 1"));
        }

        [Fact]
        public async Task TypeMasters_TreeAndTableTypes()
        {
            HttpClient client = await Open("/Admin/TollXperTType");
            // The tree answer carries both the sub-types and the module names they belong to.
            string tree = await AppFactory.Post(client, "/Admin/TollXperTType/GetTypeDetails");
            Assert.Contains("\"SubTypeName\":\"Back office\"", tree);
            Assert.Contains("\"ModuleName\":\"Admin\"", tree);
            // A second client opens the table type screen, since that screen's save needs its own
            // page opened.
            HttpClient client2 = await Open("/Admin/TollXperTTableType");
            string name = Unique("TT");
            // The new value goes under type 11 with the edit and view flags set.
            Assert.Contains("success", await AppFactory.Post(client2, "/Admin/TollXperTTableType/SaveUpdateTableType", "operationType", "1", "jsonData", "{\"TypeID\":11,\"Description\":\"" + name + "\",\"ShortDesc\":\"S\",\"Active\":1,\"IsEditable\":1,\"IsView\":1}", "checkDupli", "true"));
            // The list names each value's type from the type row (type 11, "Lane receipt message").
            System.Text.Json.JsonElement row = System.Text.Json.JsonDocument.Parse(await AppFactory.Post(client2, "/Admin/TollXperTTableType/GetList")).RootElement
                .EnumerateArray().First(r => r.GetProperty("Description").GetString() == name);
            // First throws when no row has the new description, so a missing row fails the test as
            // well.
            Assert.Equal("Lane receipt message", row.GetProperty("TypeName").GetString());
        }

        // The type master's pop-up forms hold what its script addresses; a new type is numbered after
        // every type whose values are seeded, and its edit updates that type.
        [Fact]
        public async Task TypeMaster_FormsAddAndEditAType()
        {
            // Only the page markup is checked first, so /Main is opened instead of the screen
            // itself.
            HttpClient client = await Open("/Main");
            string page = await client.GetStringAsync("/Admin/TollXperTType");
            // Each id must appear as id="..." in the page: the logo fields, save buttons, module
            // and type lists and image path boxes for both pop-ups.
            foreach (string id in new[] { "imgTypeLogo", "btnSave", "ddlModuleName", "txtimgPath", "imgSubTypeLogo", "btnSave2", "ddlType", "txtSubImgPath" })
            {
                Assert.Contains("id=\"" + id + "\"", page);
            }
            string name = Unique("Type");
            // A logo that is no image (a page) is not taken: the type saves without one.
            await client.PostAsync("/Admin/TollXperTType/Upload", new MultipartFormDataContent { { new StringContent("<p>Logo</p>"), "files", "logo.html" } });
            Assert.Contains("success", await AppFactory.Post(client, "/Admin/TollXperTType/SaveUpdateType", "operationType", "1",
                "jsonData", "{\"ID\":0,\"ModuleID\":1,\"Description\":\"" + name + "\",\"IsEditable\":1,\"Active\":1}", "checkDupli", "true"));
            // The new type's ID is read back by its unique description.
            int typeId = Convert.ToInt32(Scalar("SELECT ID FROM mtollxperttype WHERE Description = @p0", name));
            // The image path holds the four-letter text NULL, not a database null, since the value
            // read back is compared with that string.
            Assert.Equal("NULL", Scalar("SELECT ImagePath FROM mtollxperttype WHERE ID = @p0", typeId));
            // A new type starts with no table type values of its own.
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM mtollxperttabletype WHERE TypeID = @p0", typeId));
            // A path is set straight in the table, so the edit below can show it keeps an image
            // path it is not sent.
            Scalar("UPDATE mtollxperttype SET ImagePath = '/Upload/kept.png' WHERE ID = @p0", typeId);
            // The edit posts with checkDupli true; the type itself must not count as its own
            // duplicate, and the answer says Updated.
            Assert.Contains("Updated", await AppFactory.Post(client, "/Admin/TollXperTType/SaveUpdateType", "operationType", "2",
                "jsonData", "{\"ID\":" + typeId + ",\"ModuleID\":1,\"Description\":\"" + name + "X\",\"IsEditable\":1,\"Active\":1}", "checkDupli", "true"));
            // The description now ends in X.
            Assert.Equal(name + "X", Scalar("SELECT Description FROM mtollxperttype WHERE ID = @p0", typeId));
            // The edit sends no image path, and the stored one stays as it was.
            Assert.Equal("/Upload/kept.png", Scalar("SELECT ImagePath FROM mtollxperttype WHERE ID = @p0", typeId));
            // No row holds the old description any more, so the edit changed the row rather than
            // adding a second one.
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM mtollxperttype WHERE Description = @p0", name));
        }

        // The vehicle model list names each model's make.
        [Fact]
        public async Task VehicleModels_ListNamesTheMake()
        {
            // The make is saved through its own screen first, since a model needs an existing
            // make's ID.
            HttpClient client = await Open("/Admin/VehicleMakes");
            string make = Unique("Mk");
            await AppFactory.Post(client, "/Admin/VehicleMakes/SaveUpdateVehicleMakes", "operationType", "1", "jsonData", "{\"VehicleMakesName\":\"" + make + "\",\"Active\":1}", "checkDupli", "true");
            // The make's ID is read back so the model can point at it.
            int makeId = Convert.ToInt32(Scalar("SELECT ID FROM mvehiclemakes WHERE VehicleMakesName = @p0", make));
            // The model screen is opened on a new client before its save is posted.
            client = await Open("/Admin/VehicleModels");
            string model = Unique("Md");
            await AppFactory.Post(client, "/Admin/VehicleModels/SaveUpdateVehicleModels", "operationType", "1", "jsonData", "{\"VehicleModelsName\":\"" + model + "\",\"MakeID\":" + makeId + ",\"Active\":1}", "checkDupli", "true");
            // The list row must hold the model's name followed right away by the make's name, so
            // the make is joined into the model list and not only its ID.
            Assert.Contains("\"VehicleModelsName\":\"" + model + "\",\"MakeName\":\"" + make + "\"", await AppFactory.Post(client, "/Admin/VehicleModels/GetList"));
        }

        [Fact]
        public async Task SubClass_ListAndDefaultLookups()
        {
            HttpClient client = await Open("/Admin/SubClass");
            // The sub-class list holds the seeded Car row.
            Assert.Contains("\"SubClassName\":\"Car\"", await AppFactory.Post(client, "/Admin/SubClass/GetList"));
            // GetColumnData returns items whose value field carries the shown text, here for
            // sub-classes, classes and user roles in turn.
            Assert.Contains("\"value\":\"Car\"", await AppFactory.Post(client, "/Admin/Default/GetColumnData", "pageName", "subclasses"));
            Assert.Contains("\"value\":\"CAR\"", await AppFactory.Post(client, "/Admin/Default/GetColumnData", "pageName", "classes"));
            Assert.Contains("\"value\":\"Administrator\"", await AppFactory.Post(client, "/Admin/Default/GetColumnData", "pageName", "userrole"));
            // GetCurrentPage is given the page's path and answers with the page's title.
            Assert.Contains("Licences", await AppFactory.Post(client, "/Admin/Default/GetCurrentPage", "uValue", "/Admin/License"));
        }

        [Fact]
        public async Task LaneMaintenance_SaveApproveAndRemark()
        {
            HttpClient client = await Open("/Admin/LaneMaintenance");
            string text = Unique("Maint");
            // A new maintenance record for lane 1 with status 1, with no up time yet.
            Assert.Contains("success", await AppFactory.Post(client, "/Admin/LaneMaintenance/SaveUpdateLaneMan", "operationType", "1", "jsonData", "{\"LaneID\":1,\"Description\":\"" + text + "\",\"DownReason\":\"sensor\",\"Status\":1}", "checkDupli", "true"));
            // LMID is read as a 64-bit value, and the same long is later bound back into the
            // queries.
            long id = Convert.ToInt64(Scalar("SELECT LMID FROM lanemaintenance WHERE Description = @p0", text));
            // INSERT IGNORE leaves an existing lane 1 row as it is, so the test can run after
            // others that already made it.
            AppFactory.Sql("INSERT IGNORE INTO mlaneconfiguration (TollLaneID, PlazaID, LaneName) VALUES (1, 1, 'Lane 1')");
            // Both lists are asked for today only, the day the record was just saved.
            string today = DateTime.Today.ToString("yyyy-MM-dd");
            foreach (string list in new[] { "GetList", "GetApproverList" })
            {
                // The two lists take the same date range, and the date keys are written FromDate
                // and Todate as posted here.
                string rows = await AppFactory.Post(client, "/Admin/LaneMaintenance/" + list, "FromDate", today, "Todate", today);
                Assert.Contains("\"Description\":\"" + text + "\"", rows);
                // Each row must name the plaza as well as the record itself.
                Assert.Contains("\"Plazaname\":\"Demo Toll Plaza\"", rows);
            }
            // The edit body is single-quoted with every value as a string; it adds an up time at
            // 09:00 today and the up reason, with status 3.
            Assert.Contains("Updated", await AppFactory.Post(client, "/Admin/LaneMaintenance/SaveUpdateLaneMan", "operationType", "2", "jsonData", "{'LMID':'" + id + "','LaneID':'1','Description':'" + text + "','UpTime':'" + today + "T09:00','UPReason':'fixed','Status':'3'}", "checkDupli", "true"));
            // The up reason from the edit is stored.
            Assert.Equal("fixed", Scalar("SELECT UpReason FROM lanemaintenance WHERE LMID = @p0", id));
            // Approval sets the record's approver flag to 1.
            Assert.Contains("Approved", await AppFactory.Post(client, "/Admin/LaneMaintenance/ApproveRecord", "id", id.ToString()));
            Assert.Equal(1, Scalar("SELECT IsApprover FROM lanemaintenance WHERE LMID = @p0", id));
            Assert.Contains("Remark Saved", await AppFactory.Post(client, "/Admin/LaneMaintenance/SaveRemark", "id", id.ToString(), "remark", "ok"));
        }

        [Fact]
        public async Task LaneReceiptMessage_OneMessagePerLane()
        {
            // Lanes 1 and 2 get directions 1 and 2, so up-direction messages land on lane 1 and
            // down-direction ones on lane 2.
            AppFactory.Sql("INSERT IGNORE INTO mlaneconfiguration (TollLaneID, PlazaID, LaneName, LaneDirectionID) VALUES (1, 1, 'Lane 1', 1), (2, 1, 'Lane 2', 2)");
            HttpClient client = await Open("/Admin/LaneReceiptMessage");
            string text = Unique("Msg");
            // the form's textareas are the type 11 values, each textarea's id the value's number (MessageTypeID)
            Assert.Contains("[\"UFD default\",3]", await AppFactory.Post(client, "/GetMessage"));
            // Each direction's rows are indexed form fields; here both directions carry one
            // message of type 3, the down one with D added.
            string answer = await AppFactory.Post(client, "/Admin/LaneReceiptMessage/SaveLaneMessage", "laneMessageUpDiretion[0].LaneMessage", text, "laneMessageUpDiretion[0].MessageTypeID", "3",
                "laneMessageDownDiretion[0].LaneMessage", text + "D", "laneMessageDownDiretion[0].MessageTypeID", "3", "checkDupli", "false", "jsonDataPlaza", "");
            Assert.Contains("success", answer);
            // The up message is stored once, on lane 1 with type 3.
            Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM mlanereceiptmessage WHERE LaneMessage = @p0 AND LaneID = 1 AND MessageTypeID = 3", text));
            // The down message, with D added, is stored once on lane 2.
            Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM mlanereceiptmessage WHERE LaneMessage = @p0 AND LaneID = 2", text + "D"));
            // The up message's row ID is read back for the list and delete checks.
            int id = Convert.ToInt32(Scalar("SELECT MessageID FROM mlanereceiptmessage WHERE LaneMessage = @p0", text));
            // The list gives the row's key under the name ID, as a bare number.
            Assert.Contains("\"ID\":" + id, await AppFactory.Post(client, "/Admin/LaneReceiptMessage/GetList"));
            // the list's delete posts the row's plaza and ID to the page's path
            Assert.Contains("deleted", await AppFactory.Post(client, "/Admin/LaneReceiptMessage/Delete/", "plazaId", "1", "id", id.ToString()));
            // The message row stays with Active set to 0.
            Assert.Equal(0, Scalar("SELECT Active FROM mlanereceiptmessage WHERE MessageID = @p0", id));
        }

        [Fact]
        public async Task ListRows_SendTheColumnsInTheOrderThePagesCount()
        {
            // The same two lanes as the previous test; INSERT IGNORE keeps the test from failing
            // when they already exist.
            AppFactory.Sql("INSERT IGNORE INTO mlaneconfiguration (TollLaneID, PlazaID, LaneName, LaneDirectionID) VALUES (1, 1, 'Lane 1', 1), (2, 1, 'Lane 2', 2)");
            HttpClient client = await Open("/Admin/LaneReceiptMessage");
            // One message is saved so the list has at least one row to read the key order from.
            await AppFactory.Post(client, "/Admin/LaneReceiptMessage/SaveLaneMessage", "laneMessageUpDiretion[0].LaneMessage", Unique("Msg"), "laneMessageUpDiretion[0].MessageTypeID", "3",
                "checkDupli", "false", "jsonDataPlaza", "");
            string list = await AppFactory.Post(client, "/Admin/LaneReceiptMessage/GetList");
            // the page's FetchGridData("/Admin/LaneReceiptMessage", [1, 2, 5,6,7, 10,11,12, 13, 14,15,16]) hides the row's keys by position from 1
            int[] hidden = { 1, 2, 5, 6, 7, 10, 11, 12, 13, 14, 15, 16 };
            // Position is the zero-based index plus 1, so with the page's list the positions shown
            // are 3, 4, 8, 9 and those from 17 up; for the assertion to hold, those are the five
            // names listed and the row has nothing after 17.
            var shown = JsonDocument.Parse(list).RootElement[0].EnumerateObject().Select(p => p.Name).Where((key, i) => !hidden.Contains(i + 1));
            // Assert.Equal on sequences compares item by item, so the order of the row's keys
            // counts, not only which keys are there.
            Assert.Equal(new[] { "LaneID", "Direction", "MessageTypeID", "LaneMessage", "Active" }, shown);
            // the exempted vehicle page hides [1..6, 13, 15, 16]: the row names the class and exemption and ends there
            string exempted = await AppFactory.Post(client, "/Admin/ExemptedVehicleList/GetList");
            // The positions after the leading 1 are the page's hidden set 1 to 6, 13, 15 and 16.
            Assert.Equal(new[] { "ClassName", "ExemptionName", "VehicleDescription", "VehicleNumber", "FromDate", "ToDate", "Active" },
                AppFactory.ShownColumns(exempted, 1, 1, 2, 3, 4, 5, 6, 13, 15, 16));
            // The class and exemption names are placed next to each other in the row.
            Assert.Contains("\"ClassName\":\"Car/Jeep/Van\",\"ExemptionName\":\"Ambulance\"", exempted);
        }

        [Fact]
        public async Task UserRole_SaveListAndRefuseDuplicate()
        {
            HttpClient client = await Open("/Admin/User");
            string role = Unique("Role");
            // The role body is single-quoted; its short name is unique as well, so only the role
            // name can make a later save a duplicate.
            string json = "{'ID':0,'Description':'" + role + "','ShortDescription':'" + Unique("R") + "','Active':1,'UserModuleID':1}";
            // The administrator role's number of right rows is counted before the save, to show
            // afterwards that the save did not change it.
            object adminRights = Scalar("SELECT COUNT(*) FROM muserroledetail WHERE UserRoleID = 1");
            // Two page rights for the new role, pages 150 and 151 in group 21, read-only and
            // read-write.
            string pages = "[{'FormID':150,'ModuleID':1,'GroupID':21,'Read':1,'Write':0,'Active':1},{'FormID':151,'ModuleID':1,'GroupID':21,'Read':1,'Write':1,'Active':1}]";
            Assert.Contains("success", await AppFactory.Post(client, "/Admin/User/SaveUserRole", "jsonData", json, "roleDetails", pages, "checkDupli", "true"));
            Assert.Contains("\"RoleName\":\"" + role + "\"", await AppFactory.Post(client, "/Admin/User/GetRoles"));
            // The same role name again, with no rights, is refused.
            Assert.DoesNotContain("success", await AppFactory.Post(client, "/Admin/User/SaveUserRole", "jsonData", json, "roleDetails", "[]", "checkDupli", "true"));
            int roleId = Convert.ToInt32(Scalar("SELECT UserRoleID FROM muserrole WHERE RoleName = @p0", role));
            // The role's rows are numbered within the role: the administrator's rights stay as they were.
            Assert.Equal(2L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM muserroledetail WHERE UserRoleID = @p0", roleId)));
            // Compared as the boxed counts the driver returns, both taken the same way before and
            // after the save.
            Assert.Equal(adminRights, Scalar("SELECT COUNT(*) FROM muserroledetail WHERE UserRoleID = 1"));
            string rights = "[{'FormID':152,'ModuleID':1,'GroupID':21,'Read':1,'Write':0,'Active':1},{'FormID':153,'ModuleID':1,'GroupID':21,'Read':1,'Write':0,'Active':1}]";
            // Rights saved later go to the role named by roleID.
            Assert.Contains("success", await AppFactory.Post(client, "/Admin/User/SaveUserRoleDetail", "roleDetails", rights, "roleID", roleId.ToString()));
            // The role's details now include page 153 from the later save.
            Assert.Contains("\"FormID\":153", await AppFactory.Post(client, "/Admin/User/GetRoleDetails", "id", roleId.ToString()));
            // Renamed with its short name kept (the page then sends checkDupli true): saved, and still approved.
            Assert.Contains("success", await AppFactory.Post(client, "/Admin/User/SaveUserRole", "jsonData", json.Replace("'ID':0", "'ID':" + roleId).Replace(role, role + "E"), "roleDetails", "[]", "checkDupli", "true"));
            // The rename leaves the role approved.
            Assert.Equal(1, Scalar("SELECT IsApproved FROM muserrole WHERE UserRoleID = @p0", roleId));
        }

        [Fact]
        public async Task SubClass_SaveWithImageEditRefuseOrderAndDelete()
        {
            HttpClient client = await Open("/Admin/SubClass");
            string name = Unique("Sub");
            // Random.Next(1000000) gives 0 to 999999, so the order falls between 1000 and 1000999.
            int order = 1000 + new Random().Next(1000000);
            // A four-byte file named after the sub-class is uploaded before the save, which picks
            // it up as the sub-class image.
            await client.PostAsync("/Admin/SubClass/Uploader", new MultipartFormDataContent { { new ByteArrayContent(new byte[] { 137, 80, 78, 71 }), "files", name + ".png" } });
            // {0} takes the ID (0 for new) and {1} the name; the order is built in beforehand, so
            // every save in the test shares it.
            string json = "{{\"ID\":{0},\"SubClassName\":\"{1}\",\"ShortName\":\"S\",\"SubClassOrder\":" + order + ",\"ClassID\":1,\"Active\":1}}";
            Assert.Contains("success", await AppFactory.Post(client, "/Admin/SubClass/SaveUpdateSubClass", "operationType", "1", "jsonData", string.Format(json, 0, name), "checkDupli", "true"));
            int id = Convert.ToInt32(Scalar("SELECT SubClassID FROM msubclass WHERE SubClassName = @p0", name));
            // The edit data answers with the stored image as one JSON string, matched exactly
            // against the value expected for the four bytes uploaded above.
            Assert.Equal("\"iVBORw==\"", await AppFactory.Post(client, "/Admin/SubClass/DisplayEditData", "id", id.ToString()));
            // The edit renames the row to the name with E and keeps its order.
            Assert.Contains("Updated", await AppFactory.Post(client, "/Admin/SubClass/SaveUpdateSubClass", "operationType", "2", "jsonData", string.Format(json, id, name + "E"), "checkDupli", "false"));
            // A new name with the same order is refused, since the edited row still holds that
            // order.
            Assert.Contains("order already exists", await AppFactory.Post(client, "/Admin/SubClass/SaveUpdateSubClass", "operationType", "1", "jsonData", string.Format(json, 0, name + "X"), "checkDupli", "true"));
            // Delete takes only the sub-class ID.
            Assert.Contains("deleted", await AppFactory.Post(client, "/Admin/SubClass/Delete", "id", id.ToString()));
            // The row remains with Active at 0.
            Assert.Equal(0, Scalar("SELECT Active FROM msubclass WHERE SubClassID = @p0", id));
        }

        [Fact]
        public async Task UFDMessage_ListsEditsAndDeletes()
        {
            HttpClient client = await Open("/Admin/UFDMessage");
            string text = Unique("Ufd");
            // The form field is Messages, while the table stores the text in VMessage and keys it
            // by VMessage_ID.
            await AppFactory.Post(client, "/Admin/UFDMessage/SaveUpdateMessage", "operationType", "1", "jsonData", "{\"Messages\":\"" + text + "\",\"TollLaneID\":1,\"Active\":1}", "checkDupli", "true", "jsonDataPlaza", "");
            int id = Convert.ToInt32(Scalar("SELECT VMessage_ID FROM utmmessage WHERE VMessage = @p0", text));
            // The list gives the text back under the form's name, Messages.
            Assert.Contains("\"Messages\":\"" + text + "\"", await AppFactory.Post(client, "/Admin/UFDMessage/GetList"));
            // The edit carries the plaza and project as well, with checkDupli true, and appends E
            // to the text.
            Assert.Contains("Updated", await AppFactory.Post(client, "/Admin/UFDMessage/SaveUpdateMessage", "operationType", "2", "jsonData", "{\"ID\":" + id + ",\"PlazaID\":1,\"ProjectID\":1,\"Messages\":\"" + text + "E\",\"TollLaneID\":1,\"Active\":1}", "checkDupli", "true", "jsonDataPlaza", ""));
            Assert.Equal(text + "E", Scalar("SELECT VMessage FROM utmmessage WHERE VMessage_ID = @p0", id));
            // The delete's answer is checked, but the row itself is not read afterwards.
            Assert.Contains("deleted", await AppFactory.Post(client, "/Admin/UFDMessage/Delete", "id", id.ToString(), "plazaId", "1"));
        }

        [Fact]
        public async Task RemoveRights_TakesAPageFromOneUserOfTheRole()
        {
            HttpClient admin = await Open("/Admin/User");
            // A new role and a new user name, both unique for this run.
            string role = Unique("Role"), user = Unique("ru");
            // The role starts with no page rights; they are added in the next call.
            await AppFactory.Post(admin, "/Admin/User/SaveUserRole", "jsonData", "{'ID':0,'Description':'" + role + "','ShortDescription':'R','Active':1,'UserModuleID':1}", "roleDetails", "[]", "checkDupli", "true");
            int roleId = Convert.ToInt32(Scalar("SELECT UserRoleID FROM muserrole WHERE RoleName = @p0", role));
            // The role gets read-write on page 153 and read-only on page 150.
            await AppFactory.Post(admin, "/Admin/User/SaveUserRoleDetail", "roleID", roleId.ToString(), "roleDetails",
                "[{'FormID':153,'ModuleID':1,'GroupID':21,'Read':1,'Write':1,'Active':1},{'FormID':150,'ModuleID':1,'GroupID':21,'Read':1,'Write':0,'Active':1}]");
            // The user create screen is opened next, since SaveUserInfo is posted from it.
            admin = await Open("/Admin/User/Create");
            // A client that never signed in is redirected to the root path instead of being shown
            // the page.
            Assert.Equal("/", (await app.NewClient().GetAsync("/Admin/User/Create")).Headers.Location?.ToString());
            // Validity dates one year from today keep the new user's account and password in
            // force.
            string valid = DateTime.Today.AddYears(1).ToString("yyyy-MM-dd");
            // The user is made with the new role and a known password, which the sign-in below
            // uses.
            Assert.Contains("success", await AppFactory.Post(admin, "/Admin/User/SaveUserInfo", "generalInfoJson", "{'UserID':'" + user + "','FirstName':'R','LastName':'U','Password':'Admin@123','UserRoleID':" + roleId
                + ",'DesignationID':1,'EmployeeCode':'','MobileNumber':'','Email':'','UserValidityDate':'" + valid + "','PasswordValidityDate':'" + valid + "','Active':1,'ID':0}",
                "qualificationJson", "[]", "documentInfoJson", "[]", "checkDupli", "true", "userImage", "", "jsonDataPlaza", ""));
            int userId = Convert.ToInt32(Scalar("SELECT UserInfoID FROM muserinfo WHERE UserID = @p0", user));
            // Through the role alone, the new user can open the designation screen.
            Assert.Equal(HttpStatusCode.OK, (await (await app.SignIn(user)).GetAsync("/Admin/UserDesignation")).StatusCode);

            admin = await Open("/Admin/User/Remove");
            // The aruser lookup lists users for the remove rights screen.
            string users = await AppFactory.Post(admin, "/Admin/Default/GetColumnData", "pageName", "aruser");
            // The list holds the new user as well as the siauditor user.
            Assert.Contains("\"value\":\"" + user + "\"", users);
            Assert.Contains("\"value\":\"siauditor\"", users);
            // A user-rights template: {0} the page, {1} the write flag, {2} the remove flag;
            // ExportHTML is sent as a string while the other export flags are numbers.
            string right = "{{'ProjectID':1,'PlazaID':1,'UserID':" + userId + ",'UserRoleID':" + roleId + ",'ModuleID':1,'GroupID':21,'PageID':{0},'PRead':1,'PWrite':{1},'ExportExcel':0,'ExportPDF':0,'ExportHTML':'0','PermisionRemove':{2}}}";
            // Page 153 goes with write 0 and remove flag 0, page 150 with write 1 and remove flag
            // 1.
            Assert.Contains("success", await AppFactory.Post(admin, "/Admin/User/SaveUserRights", "userRightsDetail", "[" + string.Format(right, 153, 0, 0) + "," + string.Format(right, 150, 1, 1) + "]"));
            // The user now holds exactly those two permission rows.
            Assert.Equal(2L, Scalar("SELECT COUNT(*) FROM mpermission WHERE UserID = @p0", userId));
            // A fresh sign-in as the user, so the new rights are read at sign-in.
            HttpClient client = await app.SignIn(user);
            // The sidebar for module 1 is asked for, as Open does, before any page is fetched.
            await AppFactory.Post(client, "/SidebarMenuList", "moduleId", "1");
            HttpResponseMessage denied = await client.GetAsync("/Admin/UserDesignation");
            // The designation screen that opened before is now sent to /Accessdenied.
            Assert.Equal("/Accessdenied", denied.Headers.Location?.ToString());
            // The role screen, page 150 in the rows above, still opens.
            Assert.Equal(HttpStatusCode.OK, (await client.GetAsync("/Admin/User")).StatusCode);
            // The user's own write right on the role page overrides the role's read-only row.
            Assert.Contains("success", await AppFactory.Post(client, "/Admin/User/SaveUserRole", "jsonData", "{'ID':0,'Description':'" + role + "B','ShortDescription':'R','Active':1,'UserModuleID':1}", "roleDetails", "[]", "checkDupli", "true"));
            // The user has no right on the remove rights page: its save is refused.
            await client.GetAsync("/Admin/User/Remove");
            // A save on that page is refused with noright, even though the page was requested
            // first.
            Assert.Contains("noright", await AppFactory.Post(client, "/Admin/User/SaveUserRights", "userRightsDetail", "[" + string.Format(right, 153, 1, 1) + "]"));
        }

        [Theory]
        [InlineData("/Admin/Trip", "SaveUpdateTrip", "mtrips", "TotalTrips", "{{\"TotalTrips\":{0},\"Active\":0}}")]
        [InlineData("/Admin/OperationShift", "SaveUpdateShift", "moperationshift", "ShiftType", "{{\"ShiftType\":\"{0}\",\"ShiftDescription\":\"Morning\",\"Active\":1}}")]
        [InlineData("/Admin/LaneDirection", "SaveUpdateDirection", "mlanedirection", "Description", "{{\"Description\":\"{0}\",\"DirectionType\":\"I\",\"LDirection\":\"N\",\"Active\":1}}")]
        [InlineData("/Admin/UFDMessage", "SaveUpdateMessage", "utmmessage", "VMessage", "{{\"Messages\":\"{0}\",\"TollLaneID\":1,\"Active\":1}}")]
        [InlineData("/Admin/UserSms", "SaveUpdateUserSms", "musersms", "UserInfoID", "{{\"UserInfoID\":{0},\"MTTTypeId\":1,\"UserRoleID\":1,\"Active\":1}}")]
        [InlineData("/Admin/TagDigitFlip", "SaveUpdatetagflip", "tagdigit", "VehicleNo", "{{\"VehicleNo\":\"{0}\",\"IncorrectClassID\":1,\"CorrectClassID\":2,\"IncorrectTagId\":\"A1\",\"CorrectTagId\":\"A2\",\"Active\":1}}")]
        [InlineData("/Admin/LaneConfigType", "SaveUpdateConfig", "mlaneconfigtype", "Description", "{{\"Description\":\"{0}\",\"HTypeID\":2,\"HType\":\"Hardware\",\"Active\":1}}")]
        public async Task LaneAndVehicleMasters_Save(string screen, string action, string table, string column, string json)
        {
            // Seven screens whose create follows the same form post and is checked by a count on
            // one column.
            HttpClient client = await Open(screen);
            // The trips and user SMS screens store a number in the checked column, so they get a
            // random 100 to 99999; the others get a name such as V1a2b3c4d.
            string value = column == "TotalTrips" || column == "UserInfoID" ? new Random().Next(100, 100000).ToString() : Unique("V");
            string data = string.Format(json, value);
            // The same values go under both spellings of the operation and data keys, so one form
            // body serves every action in the theory.
            string answer = await AppFactory.Post(client, screen + "/" + action, "operationType", "1", "OperationType", "1", "jsonData", data, "JsonData", data, "jsonDataPlaza", "", "checkDupli", "true");
            Assert.Contains("success", answer);
            // The value is bound as text even for the numeric columns, and exactly one row must
            // hold it.
            Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM " + table + " WHERE " + column + " = @p0", value));
        }

        // The page sends the direction codes I/O and N/S; the list gives In/Out and North/South back, as its edit reads them.
        [Fact]
        public async Task LaneDirection_CodesOfThePage_SaveAndListAsText()
        {
            // The page's form keys are sent single-quoted, every value as a string, plaza and
            // project included.
            HttpClient client = await Open("/Admin/LaneDirection");
            string name = Unique("Dir");
            // O and S are the page's codes for Out and South.
            Assert.Contains("success", await AppFactory.Post(client, "/Admin/LaneDirection/SaveUpdateDirection", "operationType", "1", "jsonData", "{'Description':'" + name + "','DirectionType':'O','LDirection':'S','Active':'1','ProjectID':'1','PlazaID':'1'}", "checkDupli", "true"));
            // The list gives the names, not the codes, and right after the description in the row.
            Assert.Contains("\"Description\":\"" + name + "\",\"DirectionType\":\"Out\",\"LDirection\":\"South\"", await AppFactory.Post(client, "/Admin/LaneDirection/GetList"));
        }

        // The tag digit flip form's class lists: approved sub-classes of mclassessub in their order.
        [Fact]
        public async Task TagDigitFlip_SubClassList()
        {
            // The common combo action is called with the table, the id and text columns, and the
            // page's own filter text.
            HttpClient client = await Open("/Admin/TagDigitFlip");
            string list = await AppFactory.Post(client, "/GetComboItems", "idCoumnName", "SubClassID", "valueColumnName", "Description", "tableName", "mclassessub",
                "filterOptions", "order:Active=1 and isApproved=1 Order By SubClassOrder", "isDistinct", "false");
            // Each item is an [id, text] pair; sub-class 1 is named Car/Jeep/Van.
            Assert.Contains("[1,\"Car/Jeep/Van\"]", list);
        }

        // An update with the duplicate check does not count the record itself as its duplicate.
        [Fact]
        public async Task TagDigitFlip_UpdateWithDuplicateCheck()
        {
            HttpClient client = await Open("/Admin/TagDigitFlip");
            // {0} takes the ID and {1} the wrong tag ID, which is unique for this run, so the row
            // can be found by it.
            string own = Unique("I"), json = "{{\"ID\":{0},\"VehicleNo\":\"V1\",\"IncorrectClassID\":1,\"CorrectClassID\":2,\"IncorrectTagId\":\"{1}\",\"CorrectTagId\":\"C1\",\"Active\":1}}";
            // This action's keys are OperationType and JsonData, with capitals.
            Assert.Contains("success", await AppFactory.Post(client, "/Admin/TagDigitFlip/SaveUpdatetagflip", "OperationType", "1", "JsonData", string.Format(json, 0, own), "checkDupli", "true"));
            // The ID is kept as the boxed value read and passed back into the format and the query
            // as it is.
            object id = Scalar("SELECT ID FROM tagdigit WHERE IncorrectTagId = @p0", own);
            // The update changes only the wrong tag ID, with the duplicate check on, and must
            // succeed.
            Assert.Contains("Updated successfully", await AppFactory.Post(client, "/Admin/TagDigitFlip/SaveUpdatetagflip", "OperationType", "2", "JsonData", string.Format(json, id, own + "X"), "checkDupli", "true"));
            // The row now holds the changed tag ID.
            Assert.Equal(own + "X", Scalar("SELECT IncorrectTagId FROM tagdigit WHERE ID = @p0", id));
        }

        // Opening a row binds the Update button to that row alone, not to every row opened before.
        [Fact]
        public async Task TagDigitFlip_EditBindsUpdateToItsRowOnly()
        {
            // The script must remove handlers already bound before it binds a new one.
            string page = await (await Open("/Admin/TagDigitFlip")).GetStringAsync("/Admin/TagDigitFlip");
            // jQuery's off('click') drops the earlier click handlers of the button, so one click
            // updates only the row last opened.
            Assert.Contains("$('#btntagdeedit').off('click').on('click'", page);
        }

        // Lists the forms fill from the type tables: lane config types of type value 18 and hardware kind 2
        // (type detail's hardware type), the blacklist names (type 10, blacklisted vehicles) and the offer's
        // discount types and methods (16, 37).
        [Theory]
        [InlineData("/Admin/LaneConfigType/TypeDetail", "hardwareconfigtype", "18", "true", "2", "\"value\":\"AVC\"")]
        [InlineData("/Admin/BlacklistedVehicleList", "master", "10", "false", "", "\"value\":\"Stolen vehicle\"")]
        [InlineData("/Admin/Fare/Offer", "tollxpert", "16", "true", "", "\"value\":\"Percentage\"")]
        [InlineData("/Admin/Fare/Offer", "tollxpert", "37", "true", "", "\"value\":\"Days of week\"")]
        public async Task FormLists_FromTypeTables(string screen, string pageName, string param, string isFilter, string multiParam, string expected)
        {
            // Each row names the page lookup, its type value, whether to filter, and an extra
            // parameter used only for the hardware list (2).
            HttpClient client = await Open(screen);
            // All four lists come through the same lookup action, and the expected item text is
            // matched within its value field.
            Assert.Contains(expected, await AppFactory.Post(client, "/Admin/Default/GetColumnData", "pageName", pageName, "param", param, "isFilter", isFilter, "multiParam", multiParam));
        }

        // The hardware down time form's type, equipment status and location lists (types 30, 31, 38).
        [Theory]
        [InlineData("TypeID = 30 and Active=1 And IsApproved=1", "[1,30,\"Lane\"]")]
        [InlineData("TypeID = 31", "[3,31,\"Replaced\"]")]
        [InlineData("TypeID = 38 and Active=1 And IsApproved=1", "[3,38,\"Network\"]")]
        public async Task HardwareDownTime_FormLists(string filter, string expected)
        {
            // Here the lookup names the columns itself, and each row comes back as [MTTTID,
            // TypeID, Description].
            HttpClient client = await Open("/Admin/HardwareDownTime");
            // The filter text is sent as the form builds it; type 31 is asked for without the
            // Active and approval conditions.
            Assert.Contains(expected, await AppFactory.Post(client, "/GetComboMultiItems", "columnList", "MTTTID,TypeID,Description", "tableName", "MTollXperTTableType", "filterOptions", filter));
        }

        // The role screen's rights grid: one entry per module with the module's pages.
        [Fact]
        public async Task RoleRightsGrid_ListsModulesWithTheirPages()
        {
            HttpClient client = await Open("/Admin/User");
            // UserRole is posted with no fields and answers with the whole grid.
            string grid = await AppFactory.Post(client, "/Admin/User/UserRole");
            // Both module descriptions and page names appear in the same answer.
            Assert.Contains("\"Description\":\"Admin\"", grid);
            Assert.Contains("\"PageName\":\"Country\"", grid);
        }

        // The type detail form splits its hardware list's value into LaneConfigID and ConfigType; the
        // list's delete posts to the page's path.
        [Fact]
        public async Task LaneConfigTypeDetail_HardwareValueSavesItsConfigTypeAndTheListDeletes()
        {
            HttpClient client = await Open("/Admin/LaneConfigType/TypeDetail");
            // The same lookup as FormLists_FromTypeTables for the hardware types.
            string list = await AppFactory.Post(client, "/Admin/Default/GetColumnData", "pageName", "hardwareconfigtype", "param", "18", "isFilter", "true", "multiParam", "2");
            // Each item's index joins the LaneConfigID and the ConfigType with a dash, so "1-HW"
            // stands for config 1 of type HW.
            Assert.Contains("\"index\":\"1-HW\"", list);
            string name = Unique("Hw");
            // The save sends the two parts of that index as separate fields, with ID '0' for a new
            // row.
            Assert.Contains("success", await AppFactory.Post(client, "/Admin/LaneConfigType/SaveConfigTypeDetail", "operationType", "1",
                "jsonData", "{'ID':'0','LaneConfigID':1,'ConfigType':'HW','Description':'" + name + "','DefaultValue':'COM3','Active':1}", "checkDupli", "false"));
            // The row is found by its description together with the HW config type.
            int id = Convert.ToInt32(Scalar("SELECT ID FROM mlaneconfigtypedetail WHERE Description = @p0 AND ConfigType = 'HW'", name));
            // The delete path is the screen's path with /Delete/ added, trailing slash included.
            Assert.Contains("deleted", await AppFactory.Post(client, "/Admin/LaneConfigType/TypeDetail/Delete/", "id", id.ToString()));
            // The detail row stays with Active at 0.
            Assert.Equal(0, Scalar("SELECT Active FROM mlaneconfigtypedetail WHERE ID = @p0", id));
        }

        [Fact]
        public async Task LaneConfigTypeDetail_SaveAndList()
        {
            HttpClient client = await Open("/Admin/LaneConfigType/TypeDetail");
            string name = Unique("Port");
            // This save is posted without an operationType field at all, and under the duplicate
            // check.
            string answer = await AppFactory.Post(client, "/Admin/LaneConfigType/SaveConfigTypeDetail", "jsonData", "{'ID':0,'LaneConfigID':1,'ConfigType':'COM','Description':'" + name + "','DefaultValue':'COM2','Active':1}", "checkDupli", "true");
            Assert.Contains("success", answer);
            // The new COM port appears in the detail list.
            Assert.Contains(name, await AppFactory.Post(client, "/Admin/LaneConfigType/GetConfigTypeDetail"));
        }

        // The down time form's hardware list (a lane's hardware types, by LaneConfigID).
        [Fact]
        public async Task HardwareDownTime_HardwareList()
        {
            HttpClient client = await Open("/Admin/HardwareDownTime");
            // The lookup filters the lane config types to active, approved rows of hardware kind
            // 2; config 1 is AVC.
            Assert.Contains("[1,\"AVC\"]", await AppFactory.Post(client, "/GetComboItems", "idCoumnName", "LaneConfigID", "valueColumnName", "Description",
                "tableName", "mlaneconfigtype", "filterOptions", "Active=1 And IsApproved=1 And HTypeID=2", "isDistinct", "false"));
            // A client that never signed in is redirected to the root path.
            Assert.Equal("/", (await app.NewClient().GetAsync("/Admin/HardwareDownTime")).Headers.Location?.ToString());
        }

        [Fact]
        public async Task HardwareDownTime_SaveAndIssueCheck()
        {
            HttpClient client = await Open("/Admin/HardwareDownTime");
            string text = Unique("Down");
            // A new down time record for lane 1, hardware config 1, with a down time and reason
            // but no up time.
            string answer = await AppFactory.Post(client, "/Admin/HardwareDownTime/SaveUpdateHdDownTime", "operationType", "1", "jsonData", "{\"LaneID\":1,\"LaneConfigID\":1,\"TypeID\":1,\"MTTFID\":1,\"Description\":\"" + text + "\",\"DownTime\":\"2025-01-01T10:00:00\",\"DownReason\":\"AVC fault\",\"Status\":1}", "checkDupli", "true");
            Assert.Contains("success", answer);
            // A new record is stored with entry process status 1.
            Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM plazahardwaredowntime WHERE Description = @p0 AND EntryProcessStatus = 1", text));
            // The expected text has a space after the colon, so it matches this answer's own
            // formatting rather than the compact JSON of the lists.
            Assert.Contains("\"IsIssue\": \"0\"", await AppFactory.Post(client, "/Admin/HardwareDownTime/CheckIsIssue", "FaultNo", "1"));
            // Still down (no up time): the edit saves, and Delete removes the row.
            string id = Scalar("SELECT ID FROM plazahardwaredowntime WHERE Description = @p0", text).ToString();
            // The edit resends the same values with the row's ID and the duplicate check off.
            Assert.Contains("Updated", await AppFactory.Post(client, "/Admin/HardwareDownTime/SaveUpdateHdDownTime", "operationType", "2", "jsonData", "{\"ID\":" + id + ",\"LaneID\":1,\"LaneConfigID\":1,\"TypeID\":1,\"MTTFID\":1,\"Description\":\"" + text + "\",\"DownTime\":\"2025-01-01T10:00:00\",\"DownReason\":\"AVC fault\",\"Status\":1}", "checkDupli", "false"));
            // The delete's answer is not checked; the row count below is.
            await AppFactory.Post(client, "/Admin/HardwareDownTime/Delete", "id", id);
            // Unlike most screens here, this delete removes the row: its count drops to 0.
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM plazahardwaredowntime WHERE ID = @p0", id));
        }

        [Fact]
        public async Task Weightage_ListAndUpdate()
        {
            // INSERT IGNORE keeps the seeded weight when the pair 1 and 2 already exists, so the
            // update below starts from whatever is there.
            AppFactory.Sql("INSERT IGNORE INTO weightagematrix (EntryPlazaID, ExistPlazaID, Weightage) VALUES (1, 2, 0.5)");
            HttpClient client = await Open("/Admin/WeightagematrixMSI");
            // The list shows the pair's exit plaza as a number.
            Assert.Contains("\"ExistPlazaID\":2", await AppFactory.Post(client, "/Admin/WeightagematrixMSI/GetList"));
            // This action takes only JsonData, keyed by the pair of plazas, with no operationType.
            Assert.Contains("Updated", await AppFactory.Post(client, "/Admin/WeightagematrixMSI/SaveUpdateweight", "JsonData", "{\"EntryPlazaID\":1,\"ExistPlazaID\":2,\"Weightage\":0.75}"));
            // 0.75 is exactly representable as a double, so the exact comparison of the stored
            // weight is sound.
            Assert.Equal(0.75, Convert.ToDouble(Scalar("SELECT Weightage FROM weightagematrix WHERE EntryPlazaID = 1 AND ExistPlazaID = 2")));
        }

        [Theory]
        [InlineData("Old@1234", "New@5678", "success")]
        [InlineData("Wrong@123", "New@5678", "Old password does not match")]
        [InlineData("Old@1234", "simple", "minimum 8")]
        [InlineData("Old@1234", "Old@1234", "cannot reuse")]
        public async Task ResetPassword_ChecksOldPasswordAndPolicy(string oldPassword, string newPassword, string expected)
        {
            // The same library the application uses encrypts the password for the inserted row and
            // decrypts it afterwards.
            var library = new RalleLor.TMS.CommonLibrary.CommonLibrary();
            string user = Unique("rp");
            // The row's password is Old@1234 encrypted with the security key key1, the same key
            // the check below uses.
            AppFactory.Sql("INSERT INTO muserinfo (UserID, FirstName, LastName, Password, SecurityKey, UserRoleID) VALUES (@p0, 'Reset', 'Test', @p1, 'key1', 1)", user, library.Encrypt("Old@1234", "key1"));
            int id = Convert.ToInt32(Scalar("SELECT UserInfoID FROM muserinfo WHERE UserID = @p0", user));
            // The test's user row is made before the screen is opened; the post names the user by
            // its ID.
            HttpClient client = await Open("/Admin/User/Reset");
            // The new password, the old one and the user's ID go in one post.
            string answer = await AppFactory.Post(client, "/Admin/User/UpdateResetPassword", "newPassword", newPassword, "oldPassword", oldPassword, "id", id.ToString());
            // Each case has its own answer: success; a wrong old password; a new password shorter
            // than 8 ("simple" has 6 letters); a new password equal to the old one.
            Assert.Contains(expected, answer);
            // The stored password is decrypted with key1 to see what the table holds now.
            string stored = library.Decrypt(Scalar("SELECT Password FROM muserinfo WHERE UserInfoID = @p0", id).ToString(), "key1");
            // Only the success case changes the password; every refusal leaves Old@1234.
            Assert.Equal(expected == "success" ? newPassword : "Old@1234", stored);
        }

        // ---- Fares (their lists and the new fare itself read hidden SQL; the fare rows are made here) ----

        private static int NewFareRow()
        {
            // The fare ID is a random 100000 to 899999, so each call makes its own fare.
            int id = new Random().Next(100000, 900000);
            // A fare at plaza 1 that is already active and approved, with tax rate 18 and a unique
            // description.
            Scalar("INSERT INTO mplazafare (FareID, PlazaID, ProjectID, CPlazaID, Description, TaxRate, Active, IsApproved) VALUES (@p0, 1, 1, 1, @p1, 18, 1, 1)", id, Unique("F"));
            return id;
        }

        [Fact]
        public async Task Fare_ApproveSetsTheActiveDateOnceAndApprovedFareStaysActive()
        {
            HttpClient client = await Open("/Admin/Fare/FareApprove");
            int fare = NewFareRow(), other = NewFareRow();
            // The active date is a fixed base far in the future plus one minute per unit of the
            // fare's ID, so each fare gets its own time: 100000 minutes is about 69 days past the
            // base and 899999 about 625.
            string doa = new DateTime(2040, 1, 1).AddMinutes(fare).ToString("yyyy-MM-dd HH:mm:ss");
            // jsonData is a JSON string holding a single-quoted object, so the form value itself
            // starts and ends with a double quote.
            string answer = await AppFactory.Post(client, "/Admin/Fare/UpdateFareApprove", "jsonData", "\"{'ID':" + fare + ",'DOA':'" + doa + "'}\"", "checkDupli", "false");
            Assert.Contains("success", answer);
            // The approval sets the fare's approved flag.
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT isFareApproved FROM mplazafare WHERE FareID = @p0", fare)));
            // a second fare may not come into force at the same time
            answer = await AppFactory.Post(client, "/Admin/Fare/UpdateFareApprove", "jsonData", "\"{'ID':" + other + ",'DOA':'" + doa + "'}\"", "checkDupli", "false");
            // The second fare with the same active date is refused with already exist.
            Assert.Contains("already exist", answer);
            // The approved fare answers yes to the edit state check.
            Assert.Contains("yes", await AppFactory.Post(client, "/Admin/Fare/CheckFareEditState", "fareID", fare.ToString(), "plazaID", "1"));
            // The approved fare cannot be made inactive.
            Assert.Contains("cannot inactive", await AppFactory.Post(client, "/Admin/Fare/FareCreate/Delete/", "id", fare.ToString(), "plazaId", "1"));
            // The fare that was never approved can, and its Active flag drops to 0.
            Assert.Contains("success", await AppFactory.Post(client, "/Admin/Fare/FareCreate/Delete/", "id", other.ToString(), "plazaId", "1"));
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT Active FROM mplazafare WHERE FareID = @p0", other)));
            // the same fare ID at a second plaza: only the posted plaza's fare is made inactive
            int shared = NewFareRow();
            // The same fare ID is added for plaza 2, so two rows share it.
            Scalar("INSERT INTO mplazafare (FareID, PlazaID, ProjectID, CPlazaID, Description, TaxRate, Active, IsApproved) VALUES (@p0, 2, 1, 1, @p1, 18, 1, 1)", shared, Unique("F"));
            // The delete names plaza 2 along with the fare ID.
            Assert.Contains("success", await AppFactory.Post(client, "/Admin/Fare/FareCreate/Delete/", "id", shared.ToString(), "plazaId", "2"));
            // The plaza 1 row keeps Active at 1.
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT Active FROM mplazafare WHERE FareID = @p0 AND PlazaID = 1", shared)));
            // Only the plaza 2 row is made inactive.
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT Active FROM mplazafare WHERE FareID = @p0 AND PlazaID = 2", shared)));
            // the details of a fare approved at plaza 2 are refused for edit; the edit form posts the row's plaza
            Scalar("UPDATE mplazafare SET isFareApproved = 1 WHERE FareID = @p0 AND PlazaID = 2", shared);
            // Asking to edit the plaza 2 fare's details is refused with fare is approved.
            Assert.Contains("fare is approved", await AppFactory.Post(client, "/Admin/Fare/UpdateFareDetail", "mode", "edit", "fareID", shared.ToString(), "plazaID", "2"));
            // The create page's script passes the row's plaza into BindFareDetails, so the edit
            // asks about the right plaza.
            Assert.Contains("BindFareDetails(EditRow.ID, mode, EditRow.PlazaID)", await client.GetStringAsync("/Admin/Fare/FareCreate"));
        }

        [Fact]
        public async Task Fare_DetailAmountsAreSavedAndMappingReplaced()
        {
            HttpClient client = await Open("/Admin/Fare/FareCreate");
            // The fare header is written straight into the table before its amounts are saved.
            int fare = NewFareRow();
            // Two class amounts for the fare at plaza 1, 55.5 for class 1 and 80 for class 2; the
            // ID field carries the fare ID.
            string detail = "[{\"ClassID\":1,\"SUBClassID\":1,\"PaymentMeansID\":1,\"TripID\":0,\"Amount\":55.5,\"ID\":" + fare + ",\"ProjectID\":1,\"PlazaID\":1},"
                + "{\"ClassID\":2,\"SUBClassID\":2,\"PaymentMeansID\":1,\"TripID\":0,\"Amount\":80,\"ID\":" + fare + ",\"ProjectID\":1,\"PlazaID\":1}]";
            // For this action the operationType field carries the fare ID.
            Assert.Contains("success", await AppFactory.Post(client, "/Admin/Fare/SaveNewFareDetail", "operationType", fare.ToString(), "jsonData", detail));
            // 55.5 plus 80 is 135.5, stored under the fare with both plaza and DPlazaID set to 1;
            // the sum is read as decimal so the comparison is exact.
            Assert.Equal(135.5m, Convert.ToDecimal(Scalar("SELECT SUM(Amount) FROM mplazafaredetail WHERE FareID = @p0 AND PlazaID = 1 AND DPlazaID = 1", fare)));

            client = await Open("/Admin/Fare");
            // Like the fare approval, the mapping is a JSON string of single-quoted objects
            // wrapped in double quotes.
            string mapping = "\"[{'ClassID':1,'SubClassID':1,'PaymentMeansID':1,'Active':1},{'ClassID':2,'SubClassID':2,'PaymentMeansID':2,'Active':1}]\"";
            Assert.Contains("success", await AppFactory.Post(client, "/Admin/Fare/SaveFareMapping", "jsonData", mapping, "checkDupli", "false"));
            // The same mapping saved a second time.
            Assert.Contains("success", await AppFactory.Post(client, "/Admin/Fare/SaveFareMapping", "jsonData", mapping, "checkDupli", "false"));
            // The whole mapping table counts two rows after both saves, so a save replaces the
            // mapping instead of adding to it.
            Assert.Equal(2L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM mplazafaremapping")));
        }

        [Fact]
        public async Task FareOffer_SaveMakesOneOfferPerSchemeAndSetsDetailStatusAndInactivates()
        {
            HttpClient client = await Open("/Admin/Fare/Offer");
            // The scheme name is unique for the run, and the header row is found by it.
            string scheme = Unique("O");
            string offer = "{'ID':'0','SchemeName':'" + scheme + "','MTTIDFD':16,'DiscountTypeID':2,'Discount':5,'FromDate':'2040-01-01','ToDate':'2040-02-01','FromHours': '10:00', 'ToHours':'12:00','Active':1}";
            // Each form value is a JSON string, or an array of strings, holding single-quoted
            // objects: one class with payment means 0, then payment means 1 and 2.
            string[] form = { "generalInfoJson", "\"" + offer + "\"", "qualificationJson", "[\"{'ClassID':'1','PaymentMeansID': '0' }\"]",
                "documentInfoJson", "[\"{'PaymentMeansID':'1'}\",\"{'PaymentMeansID':'2'}\"]", "checkDupli", "false", "jsonDataPlaza", "" };
            // The first save makes the offer.
            Assert.Contains("success", await AppFactory.Post(client, "/Admin/Fare/SaveOfferConfigureDetail", form));
            // The same form posted again must not add a second header.
            await AppFactory.Post(client, "/Admin/Fare/SaveOfferConfigureDetail", form); // same scheme: no second offer
            // One header row for the scheme.
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM mplazafareconfigh WHERE SchemeName = @p0", scheme)));
            int id = Convert.ToInt32(Scalar("SELECT MPFCHID FROM mplazafareconfigh WHERE SchemeName = @p0", scheme));
            // The two payment means give two detail rows for plaza 1.
            Assert.Equal(2L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM mplazafareconfigd WHERE MPFCHID = @p0 AND PlazaID = 1", id)));
            // The status list turns off only the detail row for class 1 with payment means 2.
            string status = "[{'PlazaID':1,'MPFCHID':" + id + ",'ClassID':1,'PaymentMeansID':2,'Active':0}]";
            Assert.Contains("success", await AppFactory.Post(client, "/Admin/Fare/UpdateOfferConfigureStatus", "jsonData", status, "id", id.ToString()));
            // That detail row now has Active 0.
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT Active FROM mplazafareconfigd WHERE MPFCHID = @p0 AND PaymentMeansID = 2", id)));
            // The offer's delete posts the plaza and the header's ID to the page's path.
            Assert.Contains("success", await AppFactory.Post(client, "/Admin/Fare/Offer/Delete/", "plazaId", "1", "id", id.ToString()));
            // The header stays with Active at 0.
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT Active FROM mplazafareconfigh WHERE MPFCHID = @p0", id)));
        }

        [Theory]
        [InlineData(-1, 5, "From date should greater")]
        [InlineData(5, 2, "To date should greater")]
        [InlineData(1, 3, "yes")]
        public async Task FareOffer_DateRangeCheck(int fromDays, int toDays, string expected)
        {
            // The two offsets are added to today: -1 puts the start in the past; 5 and 2 put the
            // end before the start; 1 and 3 are valid.
            HttpClient client = await Open("/Admin/Fare/Offer");
            // Both dates are sent as day strings with the same hours, 10:00 to 11:00, in every
            // case.
            string answer = await AppFactory.Post(client, "/Admin/Fare/CheckCurrentDate", "mode", "1",
                "fromDate", DateTime.Today.AddDays(fromDays).ToString("yyyy-MM-dd"), "toDate", DateTime.Today.AddDays(toDays).ToString("yyyy-MM-dd"),
                "fromHours", "10:00", "toHours", "11:00");
            // Only the valid range is answered yes; each refusal names the date at fault.
            Assert.Contains(expected, answer);
        }

        [Fact]
        public async Task LaneMaintenance_PrintsTheMaintenanceDayWindow()
        {
            HttpClient client = await Open("/Main");
            // The lane maintenance page is fetched as text after signing in through /Main.
            string page = await client.GetStringAsync("/Admin/LaneMaintenance");
            // The page's script sets its default time window to 7 when it loads.
            Assert.Contains("gpTimeDefVal=7;", page);
            // Opened signed out (an expired session), the page sends the browser to the sign-in page.
            Assert.Equal("/", (await app.NewClient().GetAsync("/Admin/LaneMaintenance")).Headers.Location?.ToString());
        }
    }
}
