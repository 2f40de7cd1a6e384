/*
 * Drives the Configuration area of the web program end to end. Each test signs in through the
 * shared AppFactory, selects module 2, opens a screen, then posts form fields and checks both the
 * answer text and the rows left in the test database through AppFactory.Sql. All tests share one
 * running program and one database through the "App" collection, and the fixture turns off
 * parallel runs. A test's changes to seeded rows (rights, plaza lane counts, a general parameter)
 * therefore stay visible to later tests until restored, which is why those edits sit in
 * try/finally blocks. Most tests follow one order: create, repeat the create to meet the duplicate
 * check, read the new key by SQL, edit, list, then delete and confirm that Active became 0.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using LaneServices;
using Microsoft.AspNetCore.Http.Connections;
using Microsoft.AspNetCore.SignalR.Client;
using Xunit;

namespace TMS.Tests
{
    /// <summary>
    /// The Configuration screens through their controllers: each screen is opened (GET) by the
    /// signed-in administrator, which sets the page whose rights the actions check, and its
    /// actions are posted as the page scripts post them.
    /// </summary>
    [Collection("App")]
    public class ConfigurationTests
    {
        /// <summary>
        /// The collection fixture that xUnit hands to every class in "App". It owns the running
        /// program and the SQL helpers, so sessions and data written here are seen by the other
        /// tests.
        /// </summary>
        private readonly AppFactory app;

        /// <summary>
        /// xUnit fills this from the ICollectionFixture&lt;AppFactory&gt; registration, so every
        /// test in the class gets the same factory instance.
        /// </summary>
        public ConfigurationTests(AppFactory app)
        {
            this.app = app;
        }

        /// <summary>Signs in, chooses the Configuration module and opens the screen.</summary>
        private async Task<HttpClient> Open(string url)
        {
            // SignIn first resets the user's LoginStatus, so the administrator can sign in again
            // even though an earlier test left a session open.
            HttpClient client = await app.SignIn();
            // Module 2 is chosen, and its sidebar menu is loaded, before the GET.
            // Screen_OpensForTheAdministrator shows that the page itself opens after UpdateModule
            // alone.
            await AppFactory.Post(client, "/UpdateModule", "moduleId", "2", "moduleName", "Configuration");
            await AppFactory.Post(client, "/SidebarMenuList", "moduleId", "2");
            // The GET is what makes this screen the page whose rights later posts are checked
            // against. A test that moves to another screen must call Open again before posting to
            // that screen's actions.
            HttpResponseMessage page = await client.GetAsync(url);
            // The client does not follow redirects (AllowAutoRedirect is false in NewClient). A
            // session that lost its sign-in therefore surfaces here as a redirect status, not as a
            // later failing post.
            Assert.Equal(HttpStatusCode.OK, page.StatusCode);
            return client;
        }

        private static string Unique(string prefix)
        {
            // Uses the first 8 of the 32 hex digits of a Guid in "N" form, for example "Test " +
            // "3f2a9c1b" gives "Test 3f2a9c1b". Reruns against the same database then do not meet
            // rows left by earlier runs in the duplicate checks.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        private static object Scalar(string sql, params object[] values)
        {
            // Returns the boxed first column of the first row. The assertions must match its
            // runtime type: COUNT(*) comes back as a long, hence the 1L and 0L expectations, while
            // the Active checks compare with an int and so need that column to read back as Int32.
            return AppFactory.Sql(sql, values);
        }

        /// <summary>
        /// Each row pairs a screen URL with text the rendered page must contain, mostly the action
        /// name its script posts to. A page that renders some other view with status 200 still
        /// fails on the marker.
        /// </summary>
        [Theory]
        [InlineData("/Configuration/DB_Backup", "DB_Backup Time Change")]
        [InlineData("/Configuration/DB_Backup", "else if (Result[0].status == \"noright\")")]
        [InlineData("/Configuration/DB_Backup/DB_Restore", "Lane Database Backup")]
        [InlineData("/Configuration/DataSynchOnLane", "/Configuration/DataSynchOnLane/GetDtslTable")]
        [InlineData("/Configuration/Dtsl_CT", "/Configuration/Dtsl_CT/SaveUpdateDtsl")]
        [InlineData("/Configuration/IncidentAndFastagType", "SaveUpdateIncident")]
        [InlineData("/Configuration/LaneConfig", "/Configuration/LaneConfig/SaveConfigDetails")]
        [InlineData("/Configuration/LaneLogin", "SaveUpdateLaneLogin")]
        [InlineData("/Configuration/LaneManualReceipt", "SaveUpdateReceipt")]
        [InlineData("/Configuration/LaneOperation", "SaveUpdateLaneOperation")]
        [InlineData("/Configuration/LanePenaltyConfig", "SaveUpdateLanePenalty")]
        [InlineData("/Configuration/LaneReceiptBody", "SaveUpdateReceiptBody")]
        [InlineData("/Configuration/LaneWimPenlty", "SaveUpdateLaneWimPenlty")]
        [InlineData("/Configuration/ModuleLiscense", "SaveUpdateModuleLicense")]
        [InlineData("/Configuration/Modules", "SaveUpdateModules")]
        [InlineData("/Configuration/ModulesGroups", "SaveUpdateModuleGroups")]
        [InlineData("/Configuration/ModulesPage", "SaveUpdateModulesPage")]
        [InlineData("/Configuration/OSIntegConfig", "SaveUpdateIntegConfig")]
        [InlineData("/Configuration/OSIntegLaneConfig", "_AddIntegLane")]
        [InlineData("/Configuration/OSIntegMopConfig", "SaveMopDetails")]
        [InlineData("/Configuration/PlazaOperationType", "SaveUpdatePlazaOperation")]
        [InlineData("/Configuration/PlazaSource", "SaveUpdatePlazaSource")]
        [InlineData("/Configuration/TruncateTable", "SaveUpdateTable")]
        [InlineData("/Configuration/TruncateTable/RoleWiseTable", "SaveTableMapping")]
        [InlineData("/Configuration/TruncateTable/RoleWiseTableTruncate", "TruncateTableData")]
        public async Task Screen_OpensForTheAdministrator(string url, string marker)
        {
            // A fresh sign-in for every case, so no case depends on the session state left by
            // another.
            HttpClient client = await app.SignIn();
            // Only UpdateModule is posted here, not the sidebar menu call that Open also makes.
            await AppFactory.Post(client, "/UpdateModule", "moduleId", "2", "moduleName", "Configuration");
            HttpResponseMessage page = await client.GetAsync(url);
            Assert.Equal(HttpStatusCode.OK, page.StatusCode);
            // The marker check reads the whole body as text, so an escaped quote in the marker, as
            // in the noright row, must appear exactly as written in the page script.
            Assert.Contains(marker, await page.Content.ReadAsStringAsync());
        }

        /// <summary>
        /// The simple masters: create, the duplicate description refused, edit, list and delete
        /// (which only makes the row inactive).
        /// </summary>
        [Theory]
        [InlineData("PlazaSource", "SaveUpdatePlazaSource", "mplazasource", "SourceID", "'ShortDescription':'PS'")]
        [InlineData("PlazaOperationType", "SaveUpdatePlazaOperation", "mplazaoperationtype", "OperationTypeID", "'ShortDescription':'PO'")]
        [InlineData("IncidentAndFastagType", "SaveUpdateIncident", "mlaneincidentandfastagrejtype", "MIAFRTypedID", "'ShortDescription':'IF','IsFastagRevenue':'1'")]
        [InlineData("LaneOperation", "SaveUpdateLaneOperation", "mlaneoperation", "LaneOperationID", "'ShortDesc':'LO'")]
        [InlineData("LanePenaltyConfig", "SaveUpdateLanePenalty", "mlanepenaltyconfig", "PenaltyConfigID", "'PenaltyType':'1','FromRange':'10','ToRange':'20','PenaltyPercentage':'5'")]
        public async Task Master_CreateDuplicateEditDelete(string screen, string save, string table, string key, string fields)
        {
            // Open must come before any post, because the actions check rights against the page
            // this GET opened.
            HttpClient client = await Open("/Configuration/" + screen);
            string name = Unique("Test ");
            // The fields are a single-quoted object that the actions accept. The per-screen fields
            // come from InlineData. For LanePenaltyConfig the object becomes {'Description':'Test
            // 3f2a9c1b','PenaltyType':'1','FromRange':'10','ToRange':'20','PenaltyPercentage':'5','Active':'1'}.
            string json = "{'Description':'" + name + "'," + fields + ",'Active':'1'}";
            // operationType 1 is a create, and checkDupli true asks the action to look for an
            // existing row first. The first post must answer with "success".
            Assert.Contains("success", await AppFactory.Post(client, "/Configuration/" + screen + "/" + save, "operationType", "1", "jsonData", json, "checkDupli", "true"));
            // The identical second create must be refused with an answer containing "alert", so
            // the duplicate check has to match on the description just stored.
            Assert.Contains("alert", await AppFactory.Post(client, "/Configuration/" + screen + "/" + save, "operationType", "1", "jsonData", json, "checkDupli", "true"));
            // The create answer carries no key, so the ID is read back by the unique description.
            // Convert.ToInt32 accepts whatever integer type the key column returns.
            int id = Convert.ToInt32(Scalar("SELECT " + key + " FROM " + table + " WHERE Description = @p0", name));

            string renamed = name + " B";
            // The edit sends the key as 'ID' with a new description. It keeps checkDupli true, so
            // the duplicate check runs against the renamed text, which no row holds yet.
            string edit = "{'Description':'" + renamed + "'," + fields + ",'Active':'1','ID':" + id + "}";
            // operationType 2 is an update, and this family of screens answers with "Updated".
            Assert.Contains("Updated", await AppFactory.Post(client, "/Configuration/" + screen + "/" + save, "operationType", "2", "jsonData", edit, "checkDupli", "true"));
            // GetList takes no form fields here, and the renamed text must appear somewhere in its
            // answer.
            Assert.Contains(renamed, await AppFactory.Post(client, "/Configuration/" + screen + "/GetList"));

            // Delete gets only the row's id, and its answer must say "deleted".
            Assert.Contains("deleted", await AppFactory.Post(client, "/Configuration/" + screen + "/Delete", "id", id.ToString()));
            // Delete must leave the row in place with Active set to 0; a hard delete would make
            // Scalar return null and fail this check.
            Assert.Equal(0, Scalar("SELECT Active FROM " + table + " WHERE " + key + " = @p0", id));
        }

        [Fact]
        public async Task LaneWimPenalty_CreateDuplicateEditDelete()
        {
            // The WIM penalty screen keeps its description in WimDescription and its key in
            // WIMPenaltyID, so it cannot share the master theory above.
            HttpClient client = await Open("/Configuration/LaneWimPenlty");
            string name = Unique("WIM ");
            string json = "{'WimDescription':'" + name + "','MinPerValue':'10','MaxPerValue':'20','MultiplyValue':'2','Active':'1'}";
            Assert.Contains("success", await AppFactory.Post(client, "/Configuration/LaneWimPenlty/SaveUpdateLaneWimPenlty", "operationType", "1", "jsonData", json, "checkDupli", "true"));
            // The repeated create is only required not to contain "success", unlike the masters,
            // which must answer with "alert".
            Assert.DoesNotContain("success", await AppFactory.Post(client, "/Configuration/LaneWimPenlty/SaveUpdateLaneWimPenlty", "operationType", "1", "jsonData", json, "checkDupli", "true"));
            int id = Convert.ToInt32(Scalar("SELECT WIMPenaltyID FROM mwimpenalityconfig WHERE WimDescription = @p0", name));
            // The edit keeps the same description and changes only the bands, MaxPerValue 20 to 30
            // and MultiplyValue 2 to 3.
            string edit = "{'WimDescription':'" + name + "','MinPerValue':'10','MaxPerValue':'30','MultiplyValue':'3','Active':'1','ID':" + id + "}";
            // checkDupli is false, so the unchanged description is saved without the duplicate
            // check that refused the second create.
            Assert.Contains("success", await AppFactory.Post(client, "/Configuration/LaneWimPenlty/SaveUpdateLaneWimPenlty", "operationType", "2", "jsonData", edit, "checkDupli", "false"));
            Assert.Equal(30.0, Convert.ToDouble(Scalar("SELECT MaxPerValue FROM mwimpenalityconfig WHERE WIMPenaltyID = @p0", id)));
            Assert.Contains(name, await AppFactory.Post(client, "/Configuration/LaneWimPenlty/GetList"));
            // This screen's delete answers with "success" rather than "deleted".
            Assert.Contains("success", await AppFactory.Post(client, "/Configuration/LaneWimPenlty/Delete", "id", id.ToString()));
            Assert.Equal(0, Scalar("SELECT Active FROM mwimpenalityconfig WHERE WIMPenaltyID = @p0", id));
        }

        // The WIM penalty grid hides positions 1 and 2 (FetchGridData(url, [1,2])): the row's ID and
        // project, so its description, bands and status show, and no approval or audit columns
        // (the plaza keys after them the site script leaves out).
        [Fact]
        public async Task LaneWimPenalty_GridShowsTheBandsColumns()
        {
            // The list is read after opening the page, as the grid does.
            HttpClient client = await Open("/Configuration/LaneWimPenlty");
            string list = await AppFactory.Post(client, "/Configuration/LaneWimPenlty/GetList");
            // ShownColumns counts the first row's keys from 1 and drops positions 1 and 2.
            // Assert.Equal on arrays checks both order and count, so the first row must have
            // exactly nine keys, with these seven at positions 3 to 9. Any key added to or
            // reordered in GetList's rows breaks this test.
            Assert.Equal(new[] { "WimDescription", "MinPerValue", "MaxPerValue", "MultiplyValue", "Active", "PlazaID", "CPlazaID" }, AppFactory.ShownColumns(list, 1, 1, 2));
        }

        [Fact]
        public async Task Master_WithoutWriteRight_IsRefused()
        {
            // The page is opened while the administrator still holds the write right, and only
            // afterwards is the right taken away.
            HttpClient client = await Open("/Configuration/PlazaSource");
            // Clears PageWrite on one rights row of role 1. Because the page was already opened
            // with the right, the test expects the posts below to read the rights when they run,
            // not when the page opened.
            AppFactory.Sql("UPDATE muserroledetail SET PageWrite = 0 WHERE UserRoleID = 1 AND FormID = 268");
            try
            {
                // A well-formed create with a fresh description, so that the only reason left to
                // refuse it is the missing right.
                string answer = await AppFactory.Post(client, "/Configuration/PlazaSource/SaveUpdatePlazaSource", "operationType", "1",
                    "jsonData", "{'Description':'" + Unique("NoRight ") + "','ShortDescription':'NR','Active':'1'}", "checkDupli", "true");
                Assert.Contains("noright", answer);
                // The plain-form Create action, fed separate fields instead of jsonData, must be
                // refused in the same way.
                Assert.Contains("noright", await AppFactory.Post(client, "/Configuration/PlazaSource/Create", "Description", Unique("NoRight "), "ShortDescription", "NR", "Active", "1"));
            }
            finally
            {
                // Restores the right in finally. The database is shared, so a failed assertion
                // would otherwise leave later PlazaSource saves refused.
                AppFactory.Sql("UPDATE muserroledetail SET PageWrite = 1 WHERE UserRoleID = 1 AND FormID = 268");
            }
        }

        [Fact]
        public async Task LaneLogin_NumbersModesWithinTheirOperationType()
        {
            HttpClient client = await Open("/Configuration/LaneLogin");
            // INSERT IGNORE keeps an existing row 901 from an earlier run unchanged, so the next
            // line resets its TFDStatus to 0. Only then does the check after the save prove that
            // this save set the flag.
            AppFactory.Sql("INSERT IGNORE INTO dtsltableslist (ID, PlazaID, LaneNo, TableValue, TablesName, TFDStatus) VALUES (901, 1, 1, 12, 'lanelogins', 0)");
            AppFactory.Sql("UPDATE dtsltableslist SET TFDStatus = 0 WHERE ID = 901");
            string name = Unique("Mode ");
            // The mode is created under operation type 2, and both its duplicate check and its
            // numbering are scoped by that type.
            string json = "{'LaneOptTypeID':2,'LaneOperationType':'Exit','Description':'" + name + "','ShortDescription':'M','Active':'1'}";
            Assert.Contains("success", await AppFactory.Post(client, "/Configuration/LaneLogin/SaveUpdateLaneLogin", "operationType", "1", "jsonData", json, "checkDupli", "true"));
            Assert.Contains("alert", await AppFactory.Post(client, "/Configuration/LaneLogin/SaveUpdateLaneLogin", "operationType", "1", "jsonData", json, "checkDupli", "true"));
            // The lookup filters on both description and LaneOptTypeID, because IDs in lanelogins
            // repeat across operation types.
            int id = Convert.ToInt32(Scalar("SELECT ID FROM lanelogins WHERE Description = @p0 AND LaneOptTypeID = 2", name));
            // The new mode must hold the highest ID within type 2; for example, if type 2 held IDs
            // 1 to 4, the new row gets 5.
            Assert.Equal(Convert.ToInt64(Scalar("SELECT MAX(ID) FROM lanelogins WHERE LaneOptTypeID = 2")), (long)id);
            // A save on this screen must set TFDStatus to 1 on the dtsltableslist row whose
            // TablesName is lanelogins.
            Assert.Equal(1, Scalar("SELECT TFDStatus FROM dtsltableslist WHERE ID = 901"));

            // The edit sends the same name with ShortDescription changed to MX, and checkDupli
            // false so the name is not checked again.
            string edit = "{'ID':" + id + ",'LaneOptTypeID':2,'LaneOperationType':'Exit','Description':'" + name + "','ShortDescription':'MX','Active':'1'}";
            Assert.Contains("success", await AppFactory.Post(client, "/Configuration/LaneLogin/SaveUpdateLaneLogin", "operationType", "2", "jsonData", edit, "checkDupli", "false"));
            // The check is on the raw JSON text, so it depends on the list being written without
            // spaces around the colon.
            Assert.Contains("\"ShortDescription\":\"MX\"", await AppFactory.Post(client, "/Configuration/LaneLogin/GetList"));
            // Delete needs LaneOptTypeID as well as the id, since the id alone does not pick one
            // row.
            Assert.Contains("success", await AppFactory.Post(client, "/Configuration/LaneLogin/Delete", "id", id.ToString(), "LaneOptTypeID", "2"));
            Assert.Equal(0, Scalar("SELECT Active FROM lanelogins WHERE ID = @p0 AND LaneOptTypeID = 2", id));
        }

        [Fact]
        public async Task LaneManualReceipt_BookletRules()
        {
            HttpClient client = await Open("/Configuration/LaneManualReceipt");
            string book = Unique("B");
            // A booklet covers receipt numbers 100 to 199 for class 1. The book number is the
            // unique part, so a rerun does not clash.
            string json = "{'ClassId':1,'ManualBookNumber':'" + book + "','BookDescription':'Car book','ReceiptNoFrom':'100','ReceiptNoTo':'199','Active':'1'}";
            Assert.Contains("saved successfully", await AppFactory.Post(client, "/Configuration/LaneManualReceipt/SaveUpdateReceipt", "operationType", "1", "jsonData", json, "checkDupli", "true"));
            // The same book number is refused as "already exist", even though the other fields are
            // identical as well.
            Assert.Contains("already exist", await AppFactory.Post(client, "/Configuration/LaneManualReceipt/SaveUpdateReceipt", "operationType", "1", "jsonData", json, "checkDupli", "true"));
            int id = Convert.ToInt32(Scalar("SELECT ManualBookID FROM mlanemanualreceipt WHERE ManualBookNumber = @p0", book));

            // The edit widens the range to 299 and names the key ManualBookID, not ID.
            string edit = "{'ManualBookID':" + id + ",'ClassId':1,'ManualBookNumber':'" + book + "','BookDescription':'Car book','ReceiptNoFrom':'100','ReceiptNoTo':'299','Active':'1'}";
            Assert.Contains("updated successfully", await AppFactory.Post(client, "/Configuration/LaneManualReceipt/SaveUpdateReceipt", "operationType", "2", "jsonData", edit, "checkDupli", "false"));
            // The list reports the number under BookNumber, not under the ManualBookNumber field
            // that the save takes.
            Assert.Contains("\"BookNumber\":\"" + book + "\"", await AppFactory.Post(client, "/Configuration/LaneManualReceipt/GetList"));
            // For this fresh booklet, EditStatus must answer "notexist"; the rename that follows
            // is then accepted.
            Assert.Contains("notexist", await AppFactory.Post(client, "/Configuration/LaneManualReceipt/EditStatus", "id", id.ToString()));
            string renamed = Unique("B");
            // Replace swaps the book number wherever it occurs, and the Unique text occurs only in
            // ManualBookNumber. checkDupli stays true, so the new number goes through the
            // duplicate check and must pass it.
            Assert.Contains("updated successfully", await AppFactory.Post(client, "/Configuration/LaneManualReceipt/SaveUpdateReceipt", "operationType", "2", "jsonData", edit.Replace(book, renamed), "checkDupli", "true"));
            Assert.Equal(renamed, Scalar("SELECT ManualBookNumber FROM mlanemanualreceipt WHERE ManualBookID = @p0", id));

            // A book already used on a lane cannot be made inactive.
            AppFactory.Sql("UPDATE mlanemanualreceipt SET LastReceiptNo = 105 WHERE ManualBookID = @p0", id);
            // With LastReceiptNo at 105, the delete must be refused with "Transaction(s) already
            // done".
            Assert.Contains("Transaction(s) already done", await AppFactory.Post(client, "/Configuration/LaneManualReceipt/Delete", "plazaId", "1", "id", id.ToString()));
            // Resetting LastReceiptNo to 0 is what lets the same delete go through next.
            AppFactory.Sql("UPDATE mlanemanualreceipt SET LastReceiptNo = 0 WHERE ManualBookID = @p0", id);
            Assert.Contains("in-active successfully", await AppFactory.Post(client, "/Configuration/LaneManualReceipt/Delete", "plazaId", "1", "id", id.ToString()));
            // Deleting a booklet only sets it inactive, as with the other masters.
            Assert.Equal(0, Scalar("SELECT Active FROM mlanemanualreceipt WHERE ManualBookID = @p0", id));
        }

        [Fact]
        public async Task LaneReceiptBody_TypeCodesAndUniqueSequence()
        {
            HttpClient client = await Open("/Configuration/LaneReceiptBody");
            // The next free sequence number: if the highest stored is 12, the test uses 13. The
            // table must already hold a row, since MAX over no rows gives NULL, and
            // Convert.ToInt32 would then throw.
            int sequence = Convert.ToInt32(Scalar("SELECT MAX(SequenceNo) + 1 FROM mlanereceiptbody"));
            string label = Unique("Label ");
            string json = "{'ReceiptBodyType':'N','Active':'1','ReceiptBodyTypeDesc':'Line','ReceiptBodyLabel':'" + label + "','SequenceNo':'" + sequence + "','ReceiptUOM':'Rs','ProjectID':'1','PlazaID':'1'}";
            // jsonDataPlaza is sent empty; the plaza is carried inside jsonData instead.
            Assert.Contains("Saved", await AppFactory.Post(client, "/Configuration/LaneReceiptBody/SaveUpdateReceiptBody", "operationType", "1", "jsonData", json, "jsonDataPlaza", "", "checkDupli", "true"));
            // The second create repeats both label and sequence, and the answer must name the
            // sequence as the clash.
            Assert.Contains("Sequence no already exists", await AppFactory.Post(client, "/Configuration/LaneReceiptBody/SaveUpdateReceiptBody", "operationType", "1", "jsonData", json, "jsonDataPlaza", "", "checkDupli", "true"));
            int id = Convert.ToInt32(Scalar("SELECT ReceiptBodyID FROM mlanereceiptbody WHERE ReceiptBodyLabel = @p0", label));
            // Worked on the JSON: 'Line' becomes 'Footer', the type code 'N' becomes 'O', and
            // TrimEnd drops the closing brace so ",'ID':57}" can be added. Only these exact quoted
            // values match, so no other field is changed.
            string edit = json.Replace("'Line'", "'Footer'").Replace("'N'", "'O'").TrimEnd('}') + ",'ID':" + id + "}";
            Assert.Contains("Updated", await AppFactory.Post(client, "/Configuration/LaneReceiptBody/SaveUpdateReceiptBody", "operationType", "2", "jsonData", edit, "jsonDataPlaza", "", "checkDupli", "false"));
            // The list gives the type by the name the form's edit turns back into its code.
            Assert.Contains("\"ReceiptBodyType\":\"Lane Receipt Overload\",\"ReceiptBodyTypeDesc\":\"Footer\"", await AppFactory.Post(client, "/Configuration/LaneReceiptBody/GetList"));
            Assert.Contains("deleted", await AppFactory.Post(client, "/Configuration/LaneReceiptBody/Delete", "plazaId", "1", "id", id.ToString()));
            // The Active check also filters on PlazaID 1, matching the plazaId the delete was sent
            // with.
            Assert.Equal(0, Scalar("SELECT Active FROM mlanereceiptbody WHERE ReceiptBodyID = @p0 AND PlazaID = 1", id));
        }

        [Fact]
        public async Task ModuleLicence_CreateDuplicateEditDelete()
        {
            HttpClient client = await Open("/Configuration/ModuleLiscense");
            string from = Unique("L");
            // The to-number is the from-number plus "Z", so both stay unique per run. TotalLicense
            // and Active go as bare numbers, not strings.
            string json = "{'FromLicenseNo':'" + from + "','ToLicenseNo':'" + from + "Z','TotalLicense':5,'Active':1}";
            Assert.Contains("Saved", await AppFactory.Post(client, "/Configuration/ModuleLiscense/SaveUpdateModuleLicense", "operationType", "1", "jsonData", json, "jsonDataPlaza", "", "checkDupli", "true"));
            // Reposting the same range is refused as "already exist".
            Assert.Contains("already exist", await AppFactory.Post(client, "/Configuration/ModuleLiscense/SaveUpdateModuleLicense", "operationType", "1", "jsonData", json, "jsonDataPlaza", "", "checkDupli", "true"));
            int id = Convert.ToInt32(Scalar("SELECT LicenseID FROM mmodulelicense WHERE FromLicenseNo = @p0", from));
            // The update names PlazaID and ProjectID explicitly and raises TotalLicense from 5 to
            // 9.
            string edit = "{'ID':" + id + ",'PlazaID':1,'ProjectID':1,'FromLicenseNo':'" + from + "','ToLicenseNo':'" + from + "Z','TotalLicense':9,'Active':1}";
            Assert.Contains("success", await AppFactory.Post(client, "/Configuration/ModuleLiscense/SaveUpdateModuleLicense", "operationType", "2", "jsonData", edit, "jsonDataPlaza", "", "checkDupli", "false"));
            string list = await AppFactory.Post(client, "/Configuration/ModuleLiscense/GetList");
            // The list must write TotalLicense as an unquoted number.
            Assert.Contains("\"TotalLicense\":9", list);
            // The list must also carry the text Demo Toll Plaza from the seeded data, so the
            // licence rows are shown with a plaza name.
            Assert.Contains("Demo Toll Plaza", list);
            Assert.Contains("deleted", await AppFactory.Post(client, "/Configuration/ModuleLiscense/Delete", "plazaId", "1", "id", id.ToString()));
            Assert.Equal(0, Scalar("SELECT Active FROM mmodulelicense WHERE LicenseID = @p0 AND PlazaID = 1", id));
        }

        [Fact]
        public async Task Modules_CreateRefusesDuplicateNameAndOrder()
        {
            HttpClient client = await Open("/Configuration/Modules");
            string name = Unique("Mod");
            // The next free order number, one above the current maximum; mmodules must already
            // hold rows for MAX to be non-null.
            int order = Convert.ToInt32(Scalar("SELECT MAX(ModuleOrder) + 1 FROM mmodules"));
            // The module is created with Active '0', which the edit below relies on.
            string json = "{'ModuleName':'" + name + "','Active':'0','Description':'Test module','ModuleOrder':'" + order + "','ModuleType':'1','Version':'1.0','VersionUpdateRemark':'','ImagesName':'fa-cube'}";
            Assert.Contains("Saved", await AppFactory.Post(client, "/Configuration/Modules/SaveUpdateModules", "operationType", "1", "jsonData", json, "jsonDataPlaza", "", "checkDupli", "true"));
            // Same name again: the answer must name the module name as the clash.
            Assert.Contains("Module name already exists", await AppFactory.Post(client, "/Configuration/Modules/SaveUpdateModules", "operationType", "1", "jsonData", json, "jsonDataPlaza", "", "checkDupli", "true"));
            // Replace changes only ModuleName, here by adding "X". The order number is still the
            // taken one, so the answer must now name the order instead.
            Assert.Contains("Module order already exists", await AppFactory.Post(client, "/Configuration/Modules/SaveUpdateModules", "operationType", "1", "jsonData", json.Replace(name, name + "X"), "jsonDataPlaza", "", "checkDupli", "true"));
            int id = Convert.ToInt32(Scalar("SELECT ModuleID FROM mmodules WHERE ModuleName = @p0", name));

            // Edit of an inactive module, keeping its version.
            string edit = json.Replace("'Test module'", "'Edited module'").TrimEnd('}') + ",'ID':" + id + "}";
            Assert.Contains("Updated", await AppFactory.Post(client, "/Configuration/Modules/SaveUpdateModules", "operationType", "2", "jsonData", edit, "jsonDataPlaza", "", "checkDupli", "false"));
            // The description is read back by key, not through the list.
            Assert.Equal("Edited module", Scalar("SELECT Description FROM mmodules WHERE ModuleID = @p0", id));
            Assert.Contains("deleted", await AppFactory.Post(client, "/Configuration/Modules/Delete", "plazaId", "1", "id", id.ToString()));
            Assert.Equal(0, Scalar("SELECT Active FROM mmodules WHERE ModuleID = @p0", id));
        }

        [Fact]
        public async Task ModuleGroups_CreateListEditDelete()
        {
            // A POS group: the seeded POS groups (71-73) sit beside Inventry's group 74.
            HttpClient client = await Open("/Configuration/ModulesGroups");
            string name = Unique("Group ");
            // The group is created under ModuleID 4 with order 9. The dup check on the repeat
            // answers with "alert".
            string json = "{'ModuleID':'4','Active':'1','GroupName':'" + name + "','ShortName':'TG','GroupOrder':'9','GroupImage':'fa-star'}";
            Assert.Contains("Saved", await AppFactory.Post(client, "/Configuration/ModulesGroups/SaveUpdateModuleGroups", "operationType", "1", "jsonData", json, "jsonDataPlaza", "", "checkDupli", "true"));
            Assert.Contains("alert", await AppFactory.Post(client, "/Configuration/ModulesGroups/SaveUpdateModuleGroups", "operationType", "1", "jsonData", json, "jsonDataPlaza", "", "checkDupli", "true"));
            int id = Convert.ToInt32(Scalar("SELECT GroupID FROM mmodulesgroups WHERE GroupName = @p0", name));
            // Exactly one row must hold the new GroupID.
            Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM mmodulesgroups WHERE GroupID = @p0", id));
            // After the create, seeded group 74 of module 9 must still read "Spares stock", so the
            // new group did not take over that row.
            Assert.Equal("Spares stock", Scalar("SELECT GroupName FROM mmodulesgroups WHERE GroupID = 74 AND ModuleID = 9"));
            // The Module pages form lists a module's groups by their Description.
            Assert.Contains("[" + id + ",\"" + name + "\"]", await AppFactory.Post(client, "/GetComboItems", "idCoumnName", "groupId", "valueColumnName", "Description",
                "tableName", "mmodulesgroups", "filterOptions", "moduleId = 4", "isDistinct", "false"));
            // The update changes only ShortName, from TG to TG2, with checkDupli false.
            string edit = "{'GroupName':'" + name + "','ShortName':'TG2','GroupOrder':'9','Active':'1','GroupImage':'fa-star','ModuleID':'4','ID':" + id + "}";
            Assert.Contains("Updated", await AppFactory.Post(client, "/Configuration/ModulesGroups/SaveUpdateModuleGroups", "operationType", "2", "jsonData", edit, "jsonDataPlaza", "", "checkDupli", "false"));
            Assert.Contains("\"ShortName\":\"TG2\"", await AppFactory.Post(client, "/Configuration/ModulesGroups/GetList"));
            Assert.Contains("deleted", await AppFactory.Post(client, "/Configuration/ModulesGroups/Delete", "plazaId", "1", "id", id.ToString()));
            Assert.Equal(0, Scalar("SELECT Active FROM mmodulesgroups WHERE GroupID = @p0", id));
        }

        [Fact]
        public async Task TypeLists_OfTheModuleAndLaneForms()
        {
            HttpClient client = await Open("/Configuration/Modules");
            // Two type lists filled by GetColumnData. The master list with param 27 gives numeric
            // indexes. The tollxpert list with isFilter true gives string indexes such as "5-19".
            // Both checks match exact JSON fragments, so the key order and spacing of the answer
            // matter.
            Assert.Contains("{\"index\":1,\"value\":\"Back office\"}", await AppFactory.Post(client, "/Admin/Default/GetColumnData", "pageName", "master", "param", "27", "isFilter", "false", "multiParam", ""));
            Assert.Contains("{\"index\":\"5-19\",\"value\":\"Static weigh bridge\"}", await AppFactory.Post(client, "/Admin/Default/GetColumnData", "pageName", "tollxpert", "param", "19", "isFilter", "true", "multiParam", ""));
        }

        [Fact]
        public async Task ModulePages_CreateListEditDelete()
        {
            HttpClient client = await Open("/Configuration/ModulesPage");
            string name = Unique("Page ");
            // The page is created under module 2, group 35, at order 90.
            string json = "{'ModuleID':'2','GroupID':'35','Active':'1','PageUrl':'/Configuration/Test','PageName':'" + name + "','PageOrder':'90'}";
            Assert.Contains("Saved", await AppFactory.Post(client, "/Configuration/ModulesPage/SaveUpdateModulesPage", "operationType", "1", "jsonData", json, "jsonDataPlaza", "", "checkDupli", "true"));
            Assert.Contains("alert", await AppFactory.Post(client, "/Configuration/ModulesPage/SaveUpdateModulesPage", "operationType", "1", "jsonData", json, "jsonDataPlaza", "", "checkDupli", "true"));
            int id = Convert.ToInt32(Scalar("SELECT PageID FROM mmodulespage WHERE PageName = @p0", name));
            // Seeded pages carry PlazaID 0 (every plaza).
            AppFactory.Sql("UPDATE mmodulespage SET PlazaID = 0 WHERE PageID = @p0", id);
            // The edit changes the URL to /Configuration/Test2 and the order to 91, keeping the
            // name.
            string edit = "{'PageUrl':'/Configuration/Test2','PageName':'" + name + "','PageOrder':'91','Active':'1','ModuleID':'2','GroupID':'35','ID':" + id + "}";
            Assert.Contains("Updated", await AppFactory.Post(client, "/Configuration/ModulesPage/SaveUpdateModulesPage", "operationType", "2", "jsonData", edit, "jsonDataPlaza", "", "checkDupli", "false"));
            // The column is PageURL, while the save's field is PageUrl.
            Assert.Equal("/Configuration/Test2", Scalar("SELECT PageURL FROM mmodulespage WHERE PageID = @p0", id));
            string list = await AppFactory.Post(client, "/Configuration/ModulesPage/GetList");
            Assert.Contains("/Configuration/Test2", list);
            // The list joins in the group's name, which must read Database for group 35.
            Assert.Contains("\"GroupName\":\"Database\"", list);
            // plazaId 0 matches the PlazaID set above; the Active check after it confirms the
            // delete found the row.
            Assert.Contains("deleted", await AppFactory.Post(client, "/Configuration/ModulesPage/Delete", "plazaId", "0", "id", id.ToString()));
            Assert.Equal(0, Scalar("SELECT Active FROM mmodulespage WHERE PageID = @p0", id));
        }

        [Fact]
        public async Task OSIntegration_QrLayoutLanesAndMeansOfPayment()
        {
            HttpClient client = await Open("/Configuration/OSIntegConfig");
            string code = Unique("SI");
            // Each layout field gives a position or a range, such as '1-3' or '17-26', in a string
            // whose total length is 40.
            string json = "{'SICode':'" + code + "','StringTotalLength':'40','QRCodeString':'ABC','OSystemIntID':'2','SourcePLaza':'1-3','DestinationPlaza':'4-6','Direction':'7','Fare':'8-12','Lane':'13','Class':'14','Jtype':'15','RJIN':'16','VehicleNo':'17-26','TOJ':'27','YY':'28','MMM':'29','DD':'30','HH':'31','MM':'32','SS':'33','MS':'34','DefaultValue':'0','CheckSum':'35','Active':'1'}";
            Assert.Contains("Saved", await AppFactory.Post(client, "/Configuration/OSIntegConfig/SaveUpdateIntegConfig", "operationType", "1", "jsonData", json, "checkDupli", "true"));
            int id = Convert.ToInt32(Scalar("SELECT OSIConfigID FROM mosintegconfig WHERE SICode = @p0", code));
            // '40' occurs quoted only in StringTotalLength, so this Replace changes that one value
            // to 44 before the ID is added.
            string edit = json.Replace("'40'", "'44'").TrimEnd('}') + ",'ID':" + id + "}";
            Assert.Contains("Updated", await AppFactory.Post(client, "/Configuration/OSIntegConfig/SaveUpdateIntegConfig", "operationType", "2", "jsonData", edit, "checkDupli", "false"));
            // The list must write StringTotalLength as a bare number.
            Assert.Contains("\"StringTotalLength\":44", await AppFactory.Post(client, "/Configuration/OSIntegConfig/GetList"));
            // The delete is checked only through its answer; no row is read back here.
            Assert.Contains("deleted", await AppFactory.Post(client, "/Configuration/OSIntegConfig/Delete", "id", id.ToString()));

            // INSERT IGNORE adds lane 90 at plaza 1 if it is missing, so the lane list has a row
            // to show. Rerunning leaves the earlier row as it is.
            AppFactory.Sql("INSERT IGNORE INTO mlaneconfiguration (TollLaneID, PlazaID, LaneName, LaneIP) VALUES (90, 1, 'OS Lane 90', '127.0.0.1')");
            // Each screen is opened again before its posts, since the rights are checked against
            // the page last opened.
            client = await Open("/Configuration/OSIntegLaneConfig");
            Assert.Contains("OS Lane 90", await AppFactory.Post(client, "/Configuration/OSIntegLaneConfig/GetList"));

            client = await Open("/Configuration/OSIntegMopConfig");
            string mop = await AppFactory.Post(client, "/Configuration/OSIntegMopConfig/GetMopDetails");
            // The means-of-payment details must name the neighbour plaza system and must not
            // contain "This system".
            Assert.Contains("Neighbour plaza system", mop);
            Assert.DoesNotContain("This system", mop);
            Assert.Contains("FASTag", mop);
            // Fields named tableDetails[0][...] bind as the first element of a list of rows, one
            // mapping of QISMOPID 10 to "TAG" for system 2.
            Assert.Contains("Updated", await AppFactory.Post(client, "/Configuration/OSIntegMopConfig/SaveMopDetails",
                "tableDetails[0][OSIID]", "2", "tableDetails[0][QISMOPID]", "10", "tableDetails[0][OSIMOPID]", "TAG"));
            // The mapping is read back by its two keys, and it must hold the text just posted.
            Assert.Equal("TAG", Scalar("SELECT OSIMOPID FROM mosintegmopconfig WHERE OSIID = 2 AND QISMOPID = 10"));
        }

        [Fact]
        public async Task TruncateTable_RegisterGrantAndTruncate()
        {
            HttpClient client = await Open("/Configuration/TruncateTable");
            // A fresh table name per run, so the table can be created here and registered without
            // meeting a duplicate.
            string table = Unique("tmp_trunc_");
            AppFactory.Sql("CREATE TABLE " + table + " (ID INT PRIMARY KEY)");
            // Two rows, so that the truncation later has something to empty.
            AppFactory.Sql("INSERT INTO " + table + " VALUES (1), (2)");
            string json = "{'TableName':'" + table + "','TableType':'Test','TruncateStatus':1}";
            // Registers the table with TruncateStatus 1; the same name posted again is refused.
            Assert.Contains("Saved", await AppFactory.Post(client, "/Configuration/TruncateTable/SaveUpdateTable", "operationType", "1", "jsonData", json, "checkDupli", "true"));
            Assert.Contains("Table name already exists", await AppFactory.Post(client, "/Configuration/TruncateTable/SaveUpdateTable", "operationType", "1", "jsonData", json, "checkDupli", "true"));
            int id = Convert.ToInt32(Scalar("SELECT TableID FROM truncatetabledata WHERE TableName = @p0", table));
            Assert.Contains(table, await AppFactory.Post(client, "/Configuration/TruncateTable/GetList"));

            client = await Open("/Configuration/TruncateTable/RoleWiseTable");
            // The role list must include the Administrator role, which the mapping below uses as
            // role 1.
            Assert.Contains("\"Description\":\"Administrator\"", await AppFactory.Post(client, "/Configuration/TruncateTable/GetTableDetails"));
            // Grants role 1 access to the new table.
            Assert.Contains("Saved", await AppFactory.Post(client, "/Configuration/TruncateTable/SaveTableMapping", "jsonData", "[{'TableID':" + id + ",'UserRoleID':1}]", "checkDupli", "true"));
            // The page posts every ticked table again, the stored ones too.
            Assert.Contains("Saved", await AppFactory.Post(client, "/Configuration/TruncateTable/SaveTableMapping", "jsonData", "[{'TableID':" + id + ",'UserRoleID':1}]", "checkDupli", "true"));
            // After the two identical posts, the table must still be granted exactly once to role
            // 1.
            Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM tabledataaccess WHERE TableID = @p0 AND UserRoleID = 1", id));
            // The role's table list must now include the new table.
            Assert.Contains(table, await AppFactory.Post(client, "/Configuration/TruncateTable/GetRoleWiseTableDetails", "roleId", "1"));

            client = await Open("/Configuration/TruncateTable/RoleWiseTableTruncate");
            // The registered table's id is sent with another table's name, and the action must
            // answer "Failed", so the id and the name have to agree.
            Assert.Contains("Failed", await AppFactory.Post(client, "/Configuration/TruncateTable/TruncateTableData", "tableId", id.ToString(), "tableName", "muserinfo", "userRoleId", "1"));
            // With the matching name, the truncation must succeed.
            Assert.Contains("truncated successfully", await AppFactory.Post(client, "/Configuration/TruncateTable/TruncateTableData", "tableId", id.ToString(), "tableName", table, "userRoleId", "1"));
            // The table must be empty, and exactly one history row must record the truncation.
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM " + table));
            Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM tabletruncate_history WHERE TableID = @p0", id));
            // A second truncation of the same table must be refused with "already truncated".
            Assert.Contains("already truncated", await AppFactory.Post(client, "/Configuration/TruncateTable/TruncateTableData", "tableId", id.ToString(), "tableName", table, "userRoleId", "1"));
            // The DROP runs only when every assertion above has passed.
            AppFactory.Sql("DROP TABLE " + table);
        }

        [Fact]
        public async Task DtslClosedToll_CreateDuplicateEditDelete()
        {
            HttpClient client = await Open("/Configuration/Dtsl_CT");
            string table = Unique("ct_table_");
            // The create sends no TableValue, only the LaneTableValue of 7.
            string json = "{'TablesName':'" + table + "','Description':'Closed toll table','TableType':'M','LaneTableValue':7,'Active':1}";
            Assert.Contains("Saved", await AppFactory.Post(client, "/Configuration/Dtsl_CT/SaveUpdateDtsl", "operationType", "1", "jsonData", json, "checkDupli", "true"));
            Assert.Contains("Table name already exist", await AppFactory.Post(client, "/Configuration/Dtsl_CT/SaveUpdateDtsl", "operationType", "1", "jsonData", json, "checkDupli", "true"));
            int id = Convert.ToInt32(Scalar("SELECT ID FROM dtsltableslist_ct WHERE TableName = @p0", table));
            // The TableValue the server stored is read back, so the edit can send it unchanged
            // along with the key.
            int value = Convert.ToInt32(Scalar("SELECT TableValue FROM dtsltableslist_ct WHERE ID = @p0", id));
            // This screen's key goes as CTDTSLID. LaneTableValue changes from 7 to 8 and the
            // description to Edited.
            string edit = "{'CTDTSLID':" + id + ",'TableValue':" + value + ",'TablesName':'" + table + "','Description':'Edited','TableType':'M','LaneTableValue':8,'Active':1}";
            Assert.Contains("Updated", await AppFactory.Post(client, "/Configuration/Dtsl_CT/SaveUpdateDtsl", "operationType", "2", "jsonData", edit, "checkDupli", "false"));
            string list = await AppFactory.Post(client, "/Configuration/Dtsl_CT/GetList");
            Assert.Contains("\"Description\":\"Edited\"", list);
            // The grid's delete sends the row's ID.
            System.Text.Json.JsonElement row = System.Text.Json.JsonDocument.Parse(list).RootElement.EnumerateArray().First(r => r.GetProperty("TablesName").GetString() == table);
            // First throws if the list holds no row with this table name.
            // GetProperty("ID").ToString() gives the number's raw text, for example 57.
            Assert.Contains("deleted", await AppFactory.Post(client, "/Configuration/Dtsl_CT/Delete", "plazaId", "0", "id", row.GetProperty("ID").ToString()));
            Assert.Equal(0, Scalar("SELECT Active FROM dtsltableslist_ct WHERE ID = @p0", id));
        }

        [Theory]
        [InlineData("TLane 1")]
        [InlineData("Booth 1")]
        public async Task LaneConfig_CreatesThePlazaLanesEditsConfiguresAndDeactivates(string name)
        {
            // Runs once for each lane name in InlineData, against the same plaza 1.
            HttpClient client = await Open("/Configuration/LaneConfig");
            // Lane type 7 rows at plaza 1 are removed outright. The delete at the end only sets
            // Active to 0, so without this the second case would meet the first case's lanes.
            AppFactory.Sql("DELETE FROM mlaneconfiguration WHERE PlazaID = 1 AND LaneTypeID = 7");
            // A plaza allowing no lanes, so the first create below is refused.
            AppFactory.Sql("UPDATE mplazas SET TotalLanes = 0 WHERE PlazaID = 1");
            string lane = "{'LaneName':'" + name + "','AliasName':'T','LaneIP':'10.0.0.10','LaneDatabaseName':'lane_db','LaneDirectionID':1,"
                + "'PlazaID':1,'ShiftCreationNo':0,'LaneTypeID':'7','MTTIDLT':'0','Active':1,'ID':0,'IsDataMove':1,'IsBlackListReq':0,'IsLaneDisaster':0}";
            try
            {
                // A plaza with no room left refuses new lanes.
                Assert.Contains("Can not create more lane", await AppFactory.Post(client, "/Configuration/LaneConfig/SaveLaneConfig",
                    "operationType", "5", "jsonData", lane, "checkDupli", "true", "jsonDataPlaza", ""));

                // Room for two lanes, one up and one down, with SWBUP and SWBDown set to 0.
                AppFactory.Sql("UPDATE mplazas SET TotalLanes = 2, TotalUPLanes = 1, TotalDownLanes = 1, SWBUP = 0, SWBDown = 0 WHERE PlazaID = 1");
                // operationType 5 is this screen's create.
                Assert.Contains("success", await AppFactory.Post(client, "/Configuration/LaneConfig/SaveLaneConfig",
                    "operationType", "5", "jsonData", lane, "checkDupli", "true", "jsonDataPlaza", ""));
                Assert.Equal("10.0.0.10 up, 10.0.0.11 down", Scalar("SELECT GROUP_CONCAT(CONCAT(LaneIP, IF(LaneDirectionID = 1, ' up', ' down')) ORDER BY TollLaneID SEPARATOR ', ')"
                    + " FROM mlaneconfiguration WHERE PlazaID = 1 AND LaneTypeID = 7"));
                // The lowest new TollLaneID is the first lane created, the one edited below.
                int id = Convert.ToInt32(Scalar("SELECT MIN(TollLaneID) FROM mlaneconfiguration WHERE PlazaID = 1 AND LaneTypeID = 7"));
                // The create must also add a fast-tag process row for the lane, carrying
                // IsDataMove 1 from the posted JSON.
                Assert.Equal(1, Scalar("SELECT IsDataMove FROM mlanefastagprocess WHERE PlazaID = 1 AND LaneID = @p0", id));
                // At least three table-list rows must exist for the new lane.
                Assert.True(Convert.ToInt64(Scalar("SELECT COUNT(*) FROM dtsltableslist WHERE PlazaID = 1 AND LaneNo = @p0", id)) >= 3);

                // Three Replaces: 'ID':0 becomes the lane's id, the quoted name becomes "TLane
                // Edited n", and IsBlackListReq goes from 0 to 1. Each match occurs once in the
                // JSON.
                string edit = lane.Replace("'ID':0", "'ID':" + id).Replace("'" + name + "'", "'TLane Edited " + id + "'").Replace("'IsBlackListReq':0", "'IsBlackListReq':1");
                // operationType 0 is this screen's update.
                Assert.Contains("Updated", await AppFactory.Post(client, "/Configuration/LaneConfig/SaveLaneConfig", "operationType", "0", "jsonData", edit, "checkDupli", "false", "jsonDataPlaza", ""));
                // The edit must carry IsBlackListReq through to the fast-tag process row.
                Assert.Equal(1, Scalar("SELECT IsBlackListReq FROM mlanefastagprocess WHERE PlazaID = 1 AND LaneID = @p0", id));
                // Posting the same edit with checkDupli true must be refused, so the name check
                // also counts this lane's own row.
                Assert.Contains("Lane name already exists", await AppFactory.Post(client, "/Configuration/LaneConfig/SaveLaneConfig", "operationType", "0", "jsonData", edit, "checkDupli", "true", "jsonDataPlaza", ""));
                // UpdateLaneConfig answers with the stored lane, which must carry the edited name.
                Assert.Contains("\"LaneName\":\"TLane Edited " + id + "\"", await AppFactory.Post(client, "/Configuration/LaneConfig/UpdateLaneConfig", "id", id.ToString(), "PlazaID", "1"));

                // One setting row, LaneConfigID 3, for the new lane.
                string setting = "[{'ID':1,'LaneConfigID':3,'TollLaneID':" + id + ",'PlazaID':1,'ConfigType':'H','Description':'Camera','DefaultValue1':'192.168.1.5',"
                    + "'DefaultValue2':'','UserID':'','Password':'','IsDefault':1,'Active':1,'ControlName':'text','IsDataUpdate':1}]";
                // Saved twice, the second time with another address, to show the save updates the
                // stored setting.
                Assert.Contains("Updated", await AppFactory.Post(client, "/Configuration/LaneConfig/SaveConfigDetails", "operationType", "0", "jsonData", setting, "checkDupli", "false"));
                Assert.Contains("Updated", await AppFactory.Post(client, "/Configuration/LaneConfig/SaveConfigDetails", "operationType", "0", "jsonData", setting.Replace("192.168.1.5", "192.168.1.6"), "checkDupli", "false"));
                // The value must be the one from the second save.
                Assert.Equal("192.168.1.6", Scalar("SELECT DefaultValue1 FROM mlaneconfigurationdtl WHERE PlazaID = 1 AND TollLaneID = @p0 AND LaneConfigID = 3", id));
                // The parameters answer must contain DefaultValue "3" as a string.
                Assert.Contains("\"DefaultValue\":\"3\"", await AppFactory.Post(client, "/Configuration/LaneConfig/GetLaneParameters", "id", id.ToString()));

                Assert.Contains("deleted", await AppFactory.Post(client, "/Configuration/LaneConfig/Delete", "id", id.ToString(), "plazaId", "1"));
                Assert.Equal(0, Scalar("SELECT Active FROM mlaneconfiguration WHERE PlazaID = 1 AND TollLaneID = @p0", id));
            }
            finally
            {
                // Puts the plaza back to four lanes, two up and two down, even when an assertion
                // failed, since other tests use plaza 1.
                AppFactory.Sql("UPDATE mplazas SET TotalLanes = 4, TotalUPLanes = 2, TotalDownLanes = 2 WHERE PlazaID = 1");
            }
        }

        [Fact]
        public async Task LaneConfigHub_PushesAddAndDeleteToEveryLane()
        {
            // An in-memory handler for the test server, so the hub is reached without a network
            // socket.
            var handler = app.Server.CreateHandler();
            // Long polling is used because it runs as plain HTTP requests, which this handler
            // carries.
            HubConnection Connect() => new HubConnectionBuilder()
                .WithUrl(new Uri(app.Server.BaseAddress, "/LaneConfigHub"), HttpTransportType.LongPolling, o => o.HttpMessageHandlerFactory = _ => handler)
                .Build();
            // Two connections to one hub: one only listens, like a lane, and the other calls the
            // hub methods.
            await using HubConnection lane = Connect();
            await using HubConnection server = Connect();
            // TrySetResult keeps only the first message of each kind and ignores later ones.
            var added = new TaskCompletionSource<string>();
            var deleted = new TaskCompletionSource<string>();
            lane.On<string>("Add", value => added.TrySetResult(value));
            lane.On<string>("Delete", value => deleted.TrySetResult(value));
            // The handlers are registered before StartAsync, so no message sent after the start is
            // missed.
            await lane.StartAsync();
            await server.StartAsync();
            // Add gets a JSON text and Delete gets a lane number. The listening connection must
            // receive both unchanged.
            await server.InvokeAsync("Add", "{\"LaneID\":5}");
            await server.InvokeAsync("Delete", "5");
            // WaitAsync throws a TimeoutException after 10 seconds, so a missing relay fails the
            // test instead of hanging it.
            Assert.Equal("{\"LaneID\":5}", await added.Task.WaitAsync(TimeSpan.FromSeconds(10)));
            Assert.Equal("5", await deleted.Task.WaitAsync(TimeSpan.FromSeconds(10)));
        }

        [Fact]
        public async Task DataSynchOnLane_ListsLanesTheirTablesAndTheLaneData()
        {
            // INSERT IGNORE seeds a lane, its table-list row and a source row, each under a fixed
            // id. A rerun leaves them as they are.
            AppFactory.Sql("INSERT IGNORE INTO mlaneconfiguration (TollLaneID, PlazaID, LaneName, LaneIP, LaneDatabaseName) VALUES (991, 1, 'Synch Lane 991', '127.0.0.1', 'lane991')");
            AppFactory.Sql("INSERT IGNORE INTO dtsltableslist (ID, PlazaID, LaneNo, TableValue, TablesName, TFDStatus) VALUES (9991, 1, 991, 24, 'mplazasource', 1)");
            AppFactory.Sql("INSERT IGNORE INTO mplazasource (SourceID, Description, ShortDescription) VALUES (991, 'Synch source', 'SS')");
            HttpClient client = await Open("/Configuration/DataSynchOnLane");
            string lanes = await AppFactory.Post(client, "/Configuration/DataSynchOnLane/GetList");
            Assert.Contains("\"LaneName\":\"Synch Lane 991\"", lanes);
            // An exact fragment: it fixes the key order of each lane row and requires IsSend 0 and
            // IsApproved 1 for the seeded lane.
            Assert.Contains("\"ID\":991,\"PlazaID\":1,\"LaneDatabaseName\":\"lane991\",\"LaneName\":\"Synch Lane 991\",\"IsSend\":0,\"LaneIP\":\"127.0.0.1\",\"Active\":1,\"IsApproved\":1}", lanes);
            // The lane's table list is asked for by lane number and plaza, and must name
            // mplazasource.
            Assert.Contains("\"TablesName\":\"mplazasource\"", await AppFactory.Post(client, "/Configuration/DataSynchOnLane/GetDtslTable", "Lane", "991", "PlazaId", "1"));

            // GetTableDetails reads the named table from the given server and database, here the
            // lane database the fixture configures.
            string table = await AppFactory.Post(client, "/Configuration/DataSynchOnLane/GetTableDetails", "tableName", "mplazasource", "DataSource", "127.0.0.1", "Database", AppFactory.Database + "_lane");
            // The rows come back as HTML table cells, and the row must hold "Synch source".
            Assert.Contains("<td align='left' valign='top'>Synch source</td>", table);
            // The AddedDate column must be left out of the answer.
            Assert.DoesNotContain("AddedDate", table);
            // A lane whose database cannot be reached gives nothing.
            Assert.Equal("", await AppFactory.Post(client, "/Configuration/DataSynchOnLane/GetTableDetails", "tableName", "mplazasource", "DataSource", "127.0.0.1", "Database", "no_such_lane_db"));
        }

        [Fact]
        public async Task DbBackup_ReadsAndChangesTheBackupTimeAndAsksTheLaneForABackup()
        {
            // A fresh folder per run, holding both the FTP files and the backup dumps, so nothing
            // is left from earlier runs.
            string folder = Path.Combine(Path.GetTempPath(), "tms-config-" + Guid.NewGuid().ToString("N"));
            // Port 0 is passed in, and the port actually used is read back from ftp.Port for the
            // URL below.
            using (var ftp = new FtpStandIn(Path.Combine(folder, "ftp"), 0))
            using (var agent = new LaneBackupAgent(6999, AppFactory.Database + "_lane", "tms", "tms", Path.Combine(folder, "backups")))
            {
                // The time file starts at 02:30; GetDBDtl must report this value.
                File.WriteAllText(Path.Combine(folder, "ftp", "DB_BackupTime.txt"), "02:30");
                // Points the parameter row at the local FTP URL, so the backup time is read from
                // and written to the file just created.
                AppFactory.Sql("UPDATE mgeneralparameters SET DefaultValue = @p0 WHERE GeneralParameterID = 74", "ftp://127.0.0.1:" + ftp.Port + "/DB_BackupTime.txt");
                try
                {
                    HttpClient client = await Open("/Configuration/DB_Backup");
                    string details = await AppFactory.Post(client, "/Configuration/DB_Backup/GetDBDtl");
                    // The details must also carry the plaza code PL01 from the seeded data.
                    Assert.Contains("\"PlazaCode\":\"PL01\"", details);
                    Assert.Contains("\"DB_BackupTime\":\"02:30\"", details);
                    Assert.Contains("changed successfully", await AppFactory.Post(client, "/Configuration/DB_Backup/SaveTime", "oldTime", "02:30", "newTime", "03:45"));
                    // Polls up to 50 times at 100 ms, about five seconds, for the file to show the
                    // new time, since the change need not be visible as soon as the answer
                    // arrives.
                    for (int i = 0; i < 50 && File.ReadAllText(Path.Combine(folder, "ftp", "DB_BackupTime.txt")) != "03:45"; i++) await Task.Delay(100);
                    Assert.Equal("03:45", File.ReadAllText(Path.Combine(folder, "ftp", "DB_BackupTime.txt")));
                    // A user without rights on the page does not change the time.
                    Assert.Contains("noright", await AppFactory.Post(await app.SignIn("siauditor"), "/Configuration/DB_Backup/SaveTime", "oldTime", "03:45", "newTime", "04:00"));
                    // A write that must not happen cannot be polled for, so a fixed wait is given
                    // before the file is checked again.
                    await Task.Delay(500);
                    Assert.Equal("03:45", File.ReadAllText(Path.Combine(folder, "ftp", "DB_BackupTime.txt")));

                    // The backup is asked of the LaneBackupAgent started above at 127.0.0.1.
                    Assert.Contains("backup take successfully", await AppFactory.Post(client, "/Configuration/DB_Backup/SendCommand", "laneIp", "127.0.0.1"));
                    string dump = null;
                    // Polls up to 100 times at 100 ms, about ten seconds, for a .sql dump to
                    // appear in the backups folder.
                    for (int i = 0; i < 100 && dump == null; i++)
                    {
                        await Task.Delay(100);
                        dump = Directory.GetFiles(Path.Combine(folder, "backups"), "*.sql").FirstOrDefault();
                    }
                    // If no dump appeared, dump stays null and ReadAllText throws, so the test
                    // still fails. The dump must hold a table from the lane database.
                    Assert.Contains("CREATE TABLE `lanebackuplog`", File.ReadAllText(dump));
                    // A lane address that is not an IP must give the failure answer.
                    Assert.Contains("Failed to take Lane DB backup", await AppFactory.Post(client, "/Configuration/DB_Backup/SendCommand", "laneIp", "not-an-ip"));
                }
                finally
                {
                    // Writes back a fixed URL rather than the value read before the test, so the
                    // row ends the same after every run.
                    AppFactory.Sql("UPDATE mgeneralparameters SET DefaultValue = 'ftp://127.0.0.1:2121/DB_BackupTime.txt' WHERE GeneralParameterID = 74");
                    // The recursive delete runs while the FTP server and the agent are still
                    // alive; their using blocks end after it.
                    Directory.Delete(folder, true);
                }
            }
        }

        /// <summary>
        /// The DB backup page posts its time change and lane backup to /Admin/DB_Backup/..., which
        /// Startup routes to the Configuration area's controller.
        /// </summary>
        [Fact]
        public async Task DbBackup_PageChangesTheTimeAndTakesALaneBackupByItsOwnPaths()
        {
            // Its own fresh folder, so the single-dump check below sees only this test's backup.
            string folder = Path.Combine(Path.GetTempPath(), "tms-config-" + Guid.NewGuid().ToString("N"));
            using (var ftp = new FtpStandIn(Path.Combine(folder, "ftp"), 0))
            using (var agent = new LaneBackupAgent(6999, AppFactory.Database + "_lane", "tms", "tms", Path.Combine(folder, "backups")))
            {
                // No time file is written first, so the save must create it.
                string file = Path.Combine(folder, "ftp", "DB_BackupTime.txt");
                AppFactory.Sql("UPDATE mgeneralparameters SET DefaultValue = @p0 WHERE GeneralParameterID = 74", "ftp://127.0.0.1:" + ftp.Port + "/DB_BackupTime.txt");
                try
                {
                    HttpClient client = await Open("/Configuration/DB_Backup");
                    // An empty oldTime is accepted, and the time is still changed.
                    Assert.Contains("changed successfully", await AppFactory.Post(client, "/Admin/DB_Backup/SaveTime", "oldTime", "", "newTime", "05:10"));
                    // The poll checks File.Exists first, because the file exists only once the
                    // save has written it.
                    for (int i = 0; i < 50 && !(File.Exists(file) && File.ReadAllText(file) == "05:10"); i++) await Task.Delay(100);
                    Assert.Equal("05:10", File.ReadAllText(file));
                    // The backup is asked for through the /Admin path, like the time change above.
                    Assert.Contains("backup take successfully", await AppFactory.Post(client, "/Admin/DB_Backup/SendCommand", "laneIp", "127.0.0.1"));
                    for (int i = 0; i < 100 && Directory.GetFiles(Path.Combine(folder, "backups"), "*.sql").Length == 0; i++) await Task.Delay(100);
                    // Exactly one dump must exist, which also shows the request made one backup,
                    // not several.
                    Assert.Single(Directory.GetFiles(Path.Combine(folder, "backups"), "*.sql"));
                }
                finally
                {
                    // Restores the same fixed URL as the test above, even when an assertion
                    // failed.
                    AppFactory.Sql("UPDATE mgeneralparameters SET DefaultValue = 'ftp://127.0.0.1:2121/DB_BackupTime.txt' WHERE GeneralParameterID = 74");
                    Directory.Delete(folder, true);
                }
            }
        }
    }
}
