/*
 * Drives the Admin master screens over HTTP the way their pages do, then checks the outcome in the
 * answers and with direct SQL on the shared database. Most tests sign in a fresh client from the
 * shared application and open the screen first (Open, or OpenFromMenu where the Admin module must
 * be chosen), so the session knows the page before any save, list, edit or delete is posted. Names
 * and codes carry a random six-digit suffix so that a test can find its own rows among the seeded
 * ones. Tests that change a general parameter or the administrator's project row put it back in a
 * finally block. Being in the "App" collection, these tests run one at a time with the
 * collection's other tests, which matters because they share those settings.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using Xunit;

namespace TMS.Tests
{
    /// <summary>
    /// The Admin masters screens: each screen's save, list and delete calls as its page
    /// makes them, and the rules they rest on.
    /// </summary>
    [Collection("App")]
    public class AdminMastersTests
    {
        /// <summary>
        /// The collection's shared application: every test signs in its own client through it and
        /// reaches the same database through its static Sql helper.
        /// </summary>
        private readonly AppFactory app;

        // Lists that read a hidden af string (no value): their rows are checked in the database only.
        private static readonly string[] HiddenLists = { "PaymentMeans", "TAMSBank", "PlazaAccessories" };

        /// <summary>
        /// CreateDirectory does nothing when the folder already exists, so running it for each test
        /// instance is harmless.
        /// </summary>
        public AdminMastersTests(AppFactory app)
        {
            this.app = app;
            // The create calls of Agency, Client, Company and Plaza list the upload folder.
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(Environment.CurrentDirectory, "wwwroot", "Temp"));
        }

        /// <summary>
        /// Gives six digits from 100000 to 999998 (the upper bound of Next is exclusive). Tests
        /// append them to names, codes and amounts so that a row can be looked up by its own value.
        /// </summary>
        private static string Unique()
        {
            return new Random().Next(100000, 999999).ToString();
        }

        /// <summary>
        /// Signs in and opens the screen, which records its page for the write-right check.
        /// </summary>
        private async Task<HttpClient> Open(string screen)
        {
            HttpClient client = await app.SignIn();
            // The answer is not checked: the GET is made only so the session records the page that
            // later saves are checked against.
            await client.GetAsync("/Admin/" + screen);
            return client;
        }

        /// <summary>
        /// Signs in, chooses the Admin module as the menu does (which loads the general parameters,
        /// the approval setting among them) and opens the screen.
        /// </summary>
        private async Task<HttpClient> OpenFromMenu(string screen)
        {
            HttpClient client = await app.SignIn();
            // Module 1 is chosen under the name Admin before the menu is asked for, and both calls
            // come before the page is opened, in the menu's own order.
            await AppFactory.Post(client, "/UpdateModule", "moduleId", "1", "moduleName", "Admin");
            await AppFactory.Post(client, "/SidebarMenuList", "moduleId", "1");
            await client.GetAsync("/Admin/" + screen);
            return client;
        }

        private static long Count(string table, string column, string value, string extra = "")
        {
            return Convert.ToInt64(AppFactory.Sql("SELECT COUNT(*) FROM " + table + " WHERE " + column + " = @p0" + extra, value));
        }

        // Screen, save action, JSON of the row ({n} a unique number), table, name column.
        [Theory]
        [InlineData("Country", "SaveUpdatecountry", "{\"CountryName\":\"Land{n}\",\"ShortName\":\"L{n}\",\"ISDCode\":\"{n}\",\"CurrencyID\":1,\"Active\":1}", "tms_mst_country", "CountryName")]
        [InlineData("State", "SaveUpdateState", "{\"StateName\":\"State{n}\",\"StateCode\":\"S{n}\",\"GSTCode\":\"{n}\",\"CountryID\":1,\"Active\":1}", "tms_mst_state", "Name")]
        [InlineData("City", "SaveUpdateCity", "{\"CityName\":\"City{n}\",\"ShortName\":\"C{n}\",\"ZIPCode\":\"{n}\",\"StateID\":1,\"DistID\":1,\"Active\":1}", "tms_mst_city", "CityName")]
        [InlineData("District", "SaveUpdateDistrict", "{\"DistrictName\":\"District{n}\",\"ShortName\":\"D{n}\",\"StateID\":1,\"Active\":1}", "tms_mst_district", "DistrictName")]
        [InlineData("DistrictRegistered", "SaveUpdateDistrictRegistered", "{\"VehicleNumber\":\"MH12AB{n}\",\"VehicleDescription\":\"Car\",\"ClassID\":1,\"FromDate\":\"2026-01-01\",\"ToDate\":\"2026-12-31\",\"IsDistrictReg\":1,\"Active\":1}", "mdistrictregistered", "VehicleNumber")]
        [InlineData("Company", "SaveUpdateCompany", "{\"CompanyName\":\"Company{n}\",\"CompanyCode\":\"C{n}\",\"DisplayName\":\"Co{n}\",\"Active\":1}", "mcompany", "CompanyName")]
        [InlineData("Client", "SaveUpdateClient", "{\"ClientName\":\"Client{n}\",\"ShortName\":\"C{n}\",\"Active\":1}", "mclient", "ClientName")]
        [InlineData("Agency", "SaveUpdateAgency", "{\"AgencyName\":\"Agency{n}\",\"ShortName\":\"A{n}\",\"Active\":1}", "magency", "AgencyName")]
        [InlineData("Project", "SaveUpdateProject", "{\"ProjectName\":\"Project{n}\",\"ShortName\":\"P{n}\",\"ProjectCode\":\"P{n}\",\"ProjectTypeID\":1,\"Active\":1}", "mprojects", "ProjectName")]
        [InlineData("Plaza", "SaveUpdatePlaza", "{\"Description\":\"Plaza{n}\",\"PlazaName\":\"Plaza{n}\",\"PlazaCode\":\"P{n}\",\"ProjectID\":1,\"Active\":1}", "mplazas", "Description")]
        [InlineData("PlazaMappingClass", "/Configuration/PlazaMappingClass/SaveUpdatePlazaMapping", "{\"ClassName\":\"Class{n}\",\"MCID\":{n},\"MappingClass\":\"M{n}\",\"NpciClass\":\"N{n}\",\"Active\":1}", "mplazamappingclass", "ClassName")]
        [InlineData("Board", "SaveUpdateBoard", "{\"BoardName\":\"Board{n}\",\"BoardShortName\":\"B{n}\",\"StateID\":1,\"Active\":1}", "tms_mst_board", "BoardName")]
        [InlineData("DepotList", "SaveUpdateDepotList", "{\"DepotName\":\"Depot{n}\",\"CityID\":1,\"Active\":1}", "mdepotlist", "DepotName")]
        [InlineData("Bank", "SaveUpdateBank", "{\"BankName\":\"Bank{n}\",\"ShortName\":\"B{n}\",\"IfscCode\":\"B{n}\",\"BC\":1,\"Active\":1}", "mbank", "BankName")]
        [InlineData("TAMSBank", "SaveUpdateTamsBank", "{\"ID\":2,\"BankAccountNo\":\"{n}\",\"BATypeID\":1,\"BC\":1,\"MTTTBAID\":21,\"Active\":1}", "mtamsbank", "BankAccountNo")]
        [InlineData("FastagBank", "SaveUpdateFastag", "{\"BankName\":\"Fastag{n}\",\"AcquirerID\":\"{n}\",\"SftpPwd\":\"p\\\\w\\\"d\",\"Active\":1}", "mfastagbank", "BankName")]
        [InlineData("FinancialYear", "SaveUpdateFinancialYear", "{\"Description\":\"FY{n}\",\"ShortDescription\":\"F{n}\",\"FromDate\":\"2030-04-01\",\"ToDate\":\"2031-03-31\",\"Active\":1}", "mfinancialyear", "Description")]
        [InlineData("Holiday", "SaveUpdateHoliday", "{\"HolidayName\":\"Holiday{n}\",\"HolidayDate\":\"2030-08-15\",\"Active\":1}", "mholiday", "HolidayName")]
        [InlineData("Ledger", "SaveUpdateLedger", "{\"LedgerName\":\"Ledger{n}\",\"LedgerShortName\":\"L{n}\",\"LedgerOrder\":{n},\"Active\":1}", "mledger", "LedgerName")]
        [InlineData("AccountGroup", "SaveUpdateAccount", "{\"AccountGroupName\":\"Group{n}\",\"ShortName\":\"G{n}\",\"Active\":1}", "maccountgroup", "AccountGroupName")]
        [InlineData("AccountMaster", "SaveUpdateAccount", "{\"AccountName\":\"Account{n}\",\"ShortName\":\"A{n}\",\"AccountOrder\":{n},\"Active\":1}", "maccountmaster", "AccountName")]
        [InlineData("AccountSubMaster", "SaveUpdateSubAccount", "{\"AccountSubName\":\"Sub{n}\",\"ShortName\":\"S{n}\",\"AccountSubOrder\":{n},\"Active\":1}", "maccountsubmaster", "AccountSubName")]
        [InlineData("VoucherType", "SaveUpdateVoucher", "{\"VoucherName\":\"Voucher{n}\",\"ShortName\":\"V{n}\",\"VoucherOrder\":{n},\"Active\":1}", "mvouchertype", "VoucherName")]
        [InlineData("Denimination", "SaveUpdateDenimination", "{\"DenominationName\":\"Note{n}\",\"ShortName\":\"N{n}\",\"CurrencyValue\":{n},\"OrderNo\":{n},\"Active\":1}", "mdenomination", "DenominationName")]
        [InlineData("PaymentMeans", "SaveUpdatePayment", "{\"Description\":\"Means{n}\",\"ShortName\":\"M{n}\",\"paymentMeans\":\"Means{n}\",\"ProjectTypeID\":1,\"Active\":1}", "mpaymentmeans", "Description")]
        [InlineData("PaymentMethods", "SaveUpdatePaymentMethods", "{\"PaymentMethod\":\"Method{n}\",\"ShortName\":\"M{n}\",\"WalletName\":\"W{n}\",\"OrderNumber\":{n},\"Active\":1}", "mpaymentmethods", "PaymentMethod")]
        [InlineData("Document", "SaveUpdateDocument", "{\"DocumentName\":\"Doc{n}\",\"ShortName\":\"D{n}\",\"Active\":1}", "mdocument", "DocumentName")]
        public async Task Master_SaveListDelete(string screen, string save, string json, string table, string nameColumn)
        {
            // One number per run fills every {n} in the row, so the save, the lookups and the
            // delete all refer to the same row.
            string n = Unique();
            // Finds the row's name in the JSON by cutting after "Key":" and up to the next quote.
            // For the Country case with n = 123456, the text after "CountryName":" gives
            // Land123456. State stores its name in the column Name while its form sends StateName,
            // which is why the JSON key is swapped for that one case.
            string name = json.Replace("{n}", n).Split("\"" + (nameColumn == "Name" ? "StateName" : nameColumn) + "\":\"")[1].Split('"')[0];
            HttpClient client = await Open(screen);
            // A save action that begins with "/" is a full path (the plaza mapping class saves
            // under /Configuration); any other action is placed under /Admin/{screen}/. Operation
            // type 1 is a create, and the same extra fields go with every screen.
            string saved = await AppFactory.Post(client, save.StartsWith("/") ? save : "/Admin/" + screen + "/" + save, "operationType", "1", "jsonData", json.Replace("{n}", n),
                "jsonDataPlaza", "[]", "checkDupli", "false");
            // Passing the answer as the message shows the server's reply when the save fails.
            Assert.True(saved.Contains("success"), saved);
            // Exactly one row must hold the name, so a save that wrote the row twice fails here as
            // well.
            Assert.Equal(1L, Count(table, nameColumn, name));

            // The id sent to Delete is whatever Sql returns for this SELECT *, turned into text.
            string id = AppFactory.Sql("SELECT * FROM " + table + " WHERE " + nameColumn + " = @p0", name).ToString();
            string list = await AppFactory.Post(client, "/Admin/" + screen + "/GetList");
            // For screens in HiddenLists the list is still fetched but its text is not searched
            // for the name.
            if (Array.IndexOf(HiddenLists, screen) < 0)
            {
                Assert.Contains(name, list);
            }

            // One call shape serves every screen: plazaId, projectTypeId and BATypeID go along
            // each time, whichever of them a screen's Delete reads.
            string deleted = await AppFactory.Post(client, "/Admin/" + screen + "/Delete", "id", id, "plazaId", "1", "projectTypeId", "1", "BATypeID", "1");
            Assert.Contains("success", deleted);
            // Only active rows are counted, so a delete that marks the row inactive passes just as
            // one that removes it does.
            Assert.Equal(0L, Count(table, nameColumn, name, " AND Active = 1"));
        }
    
        [Fact]
        public async Task LedgerOpening_SaveListDelete()
        {
            string n = Unique();
            HttpClient client = await Open("LedgerOpening");
            // The opening balance itself is the row's unique value: Dr_OpeningBal is later looked
            // up by n.
            string saved = await AppFactory.Post(client, "/Admin/LedgerOpening/SaveUpdateLedgerOpening", "operationType", "1",
                "jsonData", "{\"Dr_OpeningBal\":" + n + ",\"Cr_OpeningBal\":0,\"Active\":1}", "jsonDataPlaza", "[]", "checkDupli", "false");
            Assert.Contains("success", saved);
            // a second opening balance is a row of its own
            Assert.Contains("success", await AppFactory.Post(client, "/Admin/LedgerOpening/SaveUpdateLedgerOpening", "operationType", "1",
                "jsonData", "{\"Dr_OpeningBal\":" + n + "2,\"Cr_OpeningBal\":0,\"Active\":1}", "jsonDataPlaza", "[]", "checkDupli", "false"));
            Assert.Equal(1L, Count("ledgeropening", "Dr_OpeningBal", n));
            // the same amount at another plaza is no duplicate here
            AppFactory.Sql("INSERT INTO ledgeropening (ProjectID, PlazaID, Dr_OpeningBal) VALUES (1, 2, @p0)", n + "3");
            Assert.Contains("success", await AppFactory.Post(client, "/Admin/LedgerOpening/SaveUpdateLedgerOpening", "operationType", "1",
                "jsonData", "{\"Dr_OpeningBal\":" + n + "3,\"Cr_OpeningBal\":0,\"Active\":1}", "jsonDataPlaza", "[]", "checkDupli", "false"));
            string id = AppFactory.Sql("SELECT ID FROM ledgeropening WHERE Dr_OpeningBal = @p0", n).ToString();
            // The trailing comma keeps an ID such as 12 from matching a listed 123.
            Assert.Contains("\"ID\":" + id + ",", await AppFactory.Post(client, "/Admin/LedgerOpening/GetList"));
            Assert.Contains("success", await AppFactory.Post(client, "/Admin/LedgerOpening/Delete", "plazaId", "1", "id", id));
            Assert.Equal(0L, Count("ledgeropening", "Dr_OpeningBal", n, " AND Active = 1"));
        }

        [Fact]
        public async Task Tax_SaveWithRowsListEditDelete()
        {
            string n = Unique();
            HttpClient client = await Open("Tax");
            // The header travels as single-quoted JSON, and the one footer row travels as indexed
            // form fields (taxFooter[0].…), so the save gets a list with one entry.
            string saved = await AppFactory.Post(client, "/Admin/Tax/SaveUpdateTax", "taxHeader", "{'TaxName':'GST" + n + "','ShortName':'G" + n + "','TaxPercent':18,'Active':1}",
                "taxFooter[0].TaxID", "0", "taxFooter[0].Active", "1", "checkDupli", "false");
            Assert.Contains("success", saved);
            string id = AppFactory.Sql("SELECT ID FROM mtaxheader WHERE TaxName = @p0", "GST" + n).ToString();
            // Exactly one footer row must point at the new header through TaxID.
            Assert.Equal(1L, Count("mtaxf", "TaxID", id));
            Assert.Contains("GST" + n, await AppFactory.Post(client, "/Admin/Tax/GetList"));
            // The tax must also appear through /GetTaxDetails, a route outside /Admin/Tax.
            Assert.Contains("GST" + n, await AppFactory.Post(client, "/GetTaxDetails"));
            // "[{" proves that the footer list in the edit details holds at least one row, not
            // just an empty array.
            Assert.Contains("\"TaxFooterDetails\":[{", await AppFactory.Post(client, "/Admin/Tax/GetTaxEditDetails", "id", id));
            Assert.Contains("success", await AppFactory.Post(client, "/Admin/Tax/Delete", "id", id));
            Assert.Equal(0L, Count("mtaxheader", "ID", id, " AND Active = 1"));
        }

        [Fact]
        public async Task VendorAndPlazaAccessories_SaveListDelete()
        {
            string n = Unique();
            HttpClient client = await Open("Vendor");
            // The vendor fields are sent with bracketed names (objven[…]), the shape of a nested
            // object posted as form data.
            Assert.Contains("success", await AppFactory.Post(client, "/Admin/Vendor/CreateOrUpdate", "objven[VendorName]", "Vendor" + n, "objven[VendorCode]", "V" + n, "objven[GSTNo]", "G" + n, "objven[Active]", "1"));
            Assert.Contains("Vendor" + n, await AppFactory.Post(client, "/Admin/Vendor/GetList"));
            string id = AppFactory.Sql("SELECT ID FROM mvendor WHERE VendorName = @p0", "Vendor" + n).ToString();
            // The record is read through /Vendor/GetRecord, outside /Admin, and must carry the GST
            // number that was saved.
            Assert.Contains("\"GSTNo\":\"G" + n, await AppFactory.Post(client, "/Vendor/GetRecord", "id", id));
            Assert.Contains("success", await AppFactory.Post(client, "/Admin/Vendor/Delete", "id", id));
            Assert.Equal(0L, Count("mvendor", "ID", id, " AND Active = 1"));

            // A new sign-in and page open, so the PlazaAccessories save is checked against that
            // page rather than Vendor.
            client = await Open("PlazaAccessories");
            // Plaza accessories are posted as plain form fields with type 4 and an empty info
            // list; their list is not read, since PlazaAccessories is in HiddenLists.
            Assert.Contains("success", await AppFactory.Post(client, "/Admin/PlazaAccessories/CreateOrUpdate", "Description", "Camera" + n, "ShortDesc", "C" + n,
                "ICTypeID", "1", "Active", "1", "type", "4", "infoJson", "[]"));
            id = AppFactory.Sql("SELECT ID FROM mplazaaccessories WHERE Description = @p0", "Camera" + n).ToString();
            Assert.Contains("success", await AppFactory.Post(client, "/Admin/PlazaAccessories/Delete", "id", id));
            Assert.Equal(0L, Count("mplazaaccessories", "ID", id, " AND Active = 1"));
        }

        [Theory]
        [InlineData("Country", "SaveUpdatecountry", "{\"CountryName\":\"India\",\"ShortName\":\"XX\",\"ISDCode\":\"0\"}", "Country name already exists")]
        [InlineData("Country", "SaveUpdatecountry", "{\"CountryName\":\"Elsewhere\",\"ShortName\":\"XX\",\"ISDCode\":\"91\"}", "ISD code already exists")]
        [InlineData("Client", "SaveUpdateClient", "{\"ClientName\":\"National Highways Authority\",\"ShortName\":\"NHA\"}", "already exists")]
        [InlineData("FinancialYear", "SaveUpdateFinancialYear", "{\"Description\":\"2025-2026\",\"FromDate\":\"2025-04-01\",\"ToDate\":\"2026-03-31\"}", "already exists")]
        [InlineData("Bank", "SaveUpdateBank", "{'BankName':'Second cash','BC':'2','ShortName':'SC','IfscCode':'','Active':'1'}", "Can not create more cash ledger")]
        public async Task Save_DuplicateOfExistingRow_IsRefused(string screen, string save, string json, string message)
        {
            // Each case collides with a seeded row: the country India, the ISD code 91, an
            // existing client, the 2025-2026 financial year, or a second cash bank (BC 2 is Cash
            // in the bank type list checked by Form_TypeDropDown_HoldsTheValuesTheFormExpects).
            HttpClient client = await Open(screen);
            // A create (operation type 1) with checkDupli false must still be refused with the
            // case's message.
            string answer = await AppFactory.Post(client, "/Admin/" + screen + "/" + save, "operationType", "1", "jsonData", json, "checkDupli", "false");
            Assert.Contains(message, answer);
        }

        [Fact]
        public async Task Country_Edit_ChangesTheRowAndRefusesAnotherRowsName()
        {
            string n = Unique();
            HttpClient client = await Open("Country");
            // The ISD code "e" plus n is unlike any seeded code, so only the name and the ISD code
            // sent in the later edits can collide.
            await AppFactory.Post(client, "/Admin/Country/SaveUpdatecountry", "operationType", "1", "jsonData", "{\"CountryName\":\"Edit" + n + "\",\"ShortName\":\"E\",\"ISDCode\":\"e" + n + "\"}", "checkDupli", "false");
            string id = AppFactory.Sql("SELECT ID FROM tms_mst_country WHERE CountryName = @p0", "Edit" + n).ToString();
            // An edit (operation type 2) of the new row to the seeded name India must be refused
            // even though the ID is the row's own.
            string taken = await AppFactory.Post(client, "/Admin/Country/SaveUpdatecountry", "operationType", "2", "jsonData", "{\"ID\":" + id + ",\"CountryName\":\"India\",\"ISDCode\":\"e" + n + "\"}", "checkDupli", "true");
            Assert.Contains("Country name already exists", taken);
            // Same row, a fresh name, but the seeded ISD code 91: the ISD check must refuse it on
            // its own.
            string isdTaken = await AppFactory.Post(client, "/Admin/Country/SaveUpdatecountry", "operationType", "2", "jsonData", "{\"ID\":" + id + ",\"CountryName\":\"Other" + n + "\",\"ShortName\":\"E\",\"ISDCode\":\"91\"}", "checkDupli", "true");
            Assert.Contains("ISD code already exists", isdTaken);
            // Keeping the row's own ISD code must not count as a duplicate of itself.
            string edited = await AppFactory.Post(client, "/Admin/Country/SaveUpdatecountry", "operationType", "2", "jsonData", "{\"ID\":" + id + ",\"CountryName\":\"Renamed" + n + "\",\"ShortName\":\"E\",\"ISDCode\":\"e" + n + "\",\"Active\":1}", "checkDupli", "true");
            Assert.Contains("Updated successfully", edited);
            // The row must now hold the new name and carry ModifyBy 1.
            Assert.Equal(1L, Count("tms_mst_country", "CountryName", "Renamed" + n, " AND ModifyBy = 1"));
        }

        // The page checks duplicates when the wallet name changes: the row's own order number is no duplicate.
        [Fact]
        public async Task PaymentMethods_Edit_NewWalletNameKeepsItsOwnOrderNumber()
        {
            string n = Unique();
            HttpClient client = await Open("PaymentMethods");
            // Doubled braces are literal braces for string.Format; {0} takes the ID and {1} the
            // wallet name, while OrderNumber stays n in both saves.
            string json = "{{\"ID\":{0},\"PaymentMethod\":\"Own" + n + "\",\"ShortName\":\"O\",\"WalletName\":\"{1}\",\"OrderNumber\":" + n + ",\"Active\":1}}";
            // Created with ID 0 and wallet W plus n; the row's ID is read back by its method name.
            await AppFactory.Post(client, "/Admin/PaymentMethods/SaveUpdatePaymentMethods", "operationType", "1", "jsonData", string.Format(json, 0, "W" + n), "checkDupli", "true");
            string id = AppFactory.Sql("SELECT ID FROM mpaymentmethods WHERE PaymentMethod = @p0", "Own" + n).ToString();
            // Only the wallet name changes, so the order number n matches the row itself and no
            // other row.
            Assert.Contains("Updated successfully", await AppFactory.Post(client, "/Admin/PaymentMethods/SaveUpdatePaymentMethods", "operationType", "2", "jsonData", string.Format(json, id, "X" + n), "checkDupli", "true"));
        }

        // An edit that renames the row (so the duplicate check runs) keeps the logo stored before.
        [Theory]
        [InlineData("Agency", "SaveUpdateAgency", "magency", "AgencyName", "LogoPath")]
        [InlineData("Client", "SaveUpdateClient", "mclient", "ClientName", "LogoPath")]
        [InlineData("Company", "SaveUpdateCompany", "mcompany", "CompanyCode", "CompayLogoPath")]
        public async Task Edit_WithANewName_KeepsTheStoredLogo(string screen, string save, string table, string nameKey, string logoColumn)
        {
            // One JSON serves all three screens, carrying ShortName, CompanyName and DisplayName
            // for whichever screen reads them. nameKey is the field that changes; for Company this
            // is CompanyCode, so with n = 123456 the code goes from Logo123456 to Relogo123456.
            string n = Unique(), json = "{{\"ID\":{0},\"" + nameKey + "\":\"{1}\",\"ShortName\":\"L\",\"CompanyName\":\"Co" + n + "\",\"DisplayName\":\"L\",\"Active\":1}}";
            HttpClient client = await Open(screen);
            await AppFactory.Post(client, "/Admin/" + screen + "/" + save, "operationType", "1", "jsonData", string.Format(json, 0, "Logo" + n), "checkDupli", "true");
            string id = AppFactory.Sql("SELECT ID FROM " + table + " WHERE " + nameKey + " = @p0", "Logo" + n).ToString();
            // The logo path is written straight into the row, so no upload is needed before the
            // edit.
            AppFactory.Sql("UPDATE " + table + " SET " + logoColumn + " = '/Upload/kept.png' WHERE ID = @p0", id);
            // This edit renames the row while checkDupli is true.
            Assert.Contains("Updated successfully", await AppFactory.Post(client, "/Admin/" + screen + "/" + save, "operationType", "2", "jsonData", string.Format(json, id, "Relogo" + n), "checkDupli", "true"));
            // The stored path must still be in the same row after the rename.
            Assert.Equal(1L, Count(table, logoColumn, "/Upload/kept.png", " AND ID = " + id));
        }

        [Fact]
        public async Task CountryList_SendsTheColumnsInTheOrderThePageCounts()
        {
            HttpClient client = await Open("Country");
            string list = await AppFactory.Post(client, "/Admin/Country/GetList");
            // the page's FetchGridData("/Admin/Country", [1,5,6,7,9,10,11,12,13,14,15]) hides the row's keys by position from 1
            int[] hidden = { 1, 5, 6, 7, 9, 10, 11, 12, 13, 14, 15 };
            // Takes the key names of the first list row in order and drops those at the hidden
            // positions, counted from 1 (hence i + 1). If the keys were k1…k16, what is left
            // starts k2, k3, k4, k8, so those positions must hold the four columns below. Indexing
            // [0] needs a non-empty list; the seeded India row gives one.
            var shown = JsonDocument.Parse(list).RootElement[0].EnumerateObject().Select(p => p.Name).Where((key, i) => !hidden.Contains(i + 1));
            Assert.Equal(new[] { "CountryName", "ShortName", "ISDCode", "Active" }, shown.Take(4));
        }

        [Theory]
        [InlineData("MH12", 0L)]
        [InlineData("MH12AB{n}", 1L)]
        public async Task DistrictRegistered_VehicleNumberShorterThanTenCharacters_IsNotSaved(string vehicle, long saved)
        {
            // With n filled in, the second case is twelve characters (MH12AB plus six digits),
            // while MH12 is four.
            vehicle = vehicle.Replace("{n}", Unique());
            HttpClient client = await Open("DistrictRegistered");
            // The save's answer is not checked; only the number of rows with that vehicle number
            // decides the case.
            await AppFactory.Post(client, "/Admin/DistrictRegistered/SaveUpdateDistrictRegistered", "operationType", "1",
                "jsonData", "{\"VehicleNumber\":\"" + vehicle + "\",\"ClassID\":1,\"FromDate\":\"2026-01-01\",\"ToDate\":\"2026-12-31\",\"Active\":1}", "jsonDataPlaza", "[]", "checkDupli", "false");
            Assert.Equal(saved, Count("mdistrictregistered", "VehicleNumber", vehicle));
        }

        // General parameter 1: "1" saves new rows unapproved, "0" approves them on save.
        [Theory]
        [InlineData("1", 0, 0)]
        [InlineData("0", 1, 1)]
        public async Task Vendor_ApprovalSetting_DecidesTheApprovalOfANewRow(string setting, int isApproved, int approvedBy)
        {
            string n = Unique();
            // A shared setting is changed, so the finally block below must run even when an
            // assertion fails.
            AppFactory.Sql("UPDATE mgeneralparameters SET DefaultValue = @p0 WHERE GeneralParameterID = 1", setting);
            try
            {
                HttpClient client = await Open("Vendor");
                // Here the vendor fields are sent with plain names, not the objven[…] names of the
                // save-and-list test.
                await AppFactory.Post(client, "/Admin/Vendor/CreateOrUpdate", "VendorName", "Approval" + n, "VendorCode", "A" + n, "Active", "1");
                // Sql returns an object, so Assert.Equal compares two boxed values: it passes only
                // if the column comes back as an int equal to the expected one, since a boxed 0 of
                // another number type is not equal to a boxed int 0.
                Assert.Equal(isApproved, AppFactory.Sql("SELECT IsApproved FROM mvendor WHERE VendorName = @p0", "Approval" + n));
                Assert.Equal(approvedBy, AppFactory.Sql("SELECT ApprovedBy FROM mvendor WHERE VendorName = @p0", "Approval" + n));
            }
            finally
            {
                // The setting is put back to "0", the second case's value, whatever it held before
                // the test.
                AppFactory.Sql("UPDATE mgeneralparameters SET DefaultValue = '0' WHERE GeneralParameterID = 1");
            }
        }

        // Every Admin masters screen opens for the administrator, its add/edit form included; the Admin
        // module is chosen first, as the menu does, which loads the general parameters (Project reads one).
        [Theory]
        [InlineData("Country")]
        [InlineData("State")]
        [InlineData("City")]
        [InlineData("District")]
        [InlineData("DistrictRegistered")]
        [InlineData("Company")]
        [InlineData("Client")]
        [InlineData("Agency")]
        [InlineData("Project")]
        [InlineData("Plaza")]
        [InlineData("PlazaAccessories")]
        [InlineData("PlazaMappingClass")]
        [InlineData("Board")]
        [InlineData("DepotList")]
        [InlineData("Bank")]
        [InlineData("TAMSBank")]
        [InlineData("FastagBank")]
        [InlineData("Tax")]
        [InlineData("FinancialYear")]
        [InlineData("Holiday")]
        [InlineData("Ledger")]
        [InlineData("LedgerOpening")]
        [InlineData("AccountGroup")]
        [InlineData("AccountMaster")]
        [InlineData("AccountSubMaster")]
        [InlineData("VoucherType")]
        [InlineData("Denimination")]
        [InlineData("PaymentMeans")]
        [InlineData("PaymentMethods")]
        [InlineData("Document")]
        [InlineData("Vendor")]
        public async Task Screen_OpensForTheAdministrator(string screen)
        {
            // The module choice and menu call are made inline here, as in OpenFromMenu, so that
            // the page's response can be kept and checked.
            HttpClient client = await app.SignIn();
            await AppFactory.Post(client, "/UpdateModule", "moduleId", "1", "moduleName", "Admin");
            await AppFactory.Post(client, "/SidebarMenuList", "moduleId", "1");
            HttpResponseMessage page = await client.GetAsync("/Admin/" + screen);
            Assert.Equal(HttpStatusCode.OK, page.StatusCode);
            string html = await page.Content.ReadAsStringAsync();
            Assert.Contains("q-container", html);
            // The grid call must name this screen's own path, which ties the page to the screen
            // asked for and not to a shared layout.
            Assert.Contains("FetchGridData(\"/Admin/" + screen + "\"", html);
            Assert.Contains("id=\"addEditData\"", html);
        }

        // Plaza-bound screens find the row to edit by the ID, PlazaID and ProjectID that their list gives;
        // the edit here sets the row inactive. {0} is the row's unique name, {1} the list row's keys, {2} a unique number.
        [Theory]
        [InlineData("AccountGroup", "SaveUpdateAccount", "{{\"AccountGroupName\":\"{0}\",\"ShortName\":\"E\",\"Active\":1{1}}}", "maccountgroup", "AccountGroupName")]
        [InlineData("DepotList", "SaveUpdateDepotList", "{{\"DepotName\":\"{0}\",\"CityID\":1,\"Active\":1{1}}}", "mdepotlist", "DepotName")]
        [InlineData("Ledger", "SaveUpdateLedger", "{{\"LedgerName\":\"{0}\",\"LedgerShortName\":\"E\",\"LedgerOrder\":{2},\"Active\":1{1}}}", "mledger", "LedgerName")]
        [InlineData("DistrictRegistered", "SaveUpdateDistrictRegistered", "{{\"VehicleNumber\":\"{0}\",\"ClassID\":1,\"FromDate\":\"2026-01-01\",\"ToDate\":\"2026-12-31\",\"Active\":1{1}}}", "mdistrictregistered", "VehicleNumber")]
        public async Task Edit_WithTheKeysOfTheListRow_ChangesTheRow(string screen, string save, string json, string table, string nameColumn)
        {
            // MH12ED plus six digits is twelve characters, long enough for the District
            // registration rule tested above, and it serves as the name on every screen.
            string n = Unique(), name = "MH12ED" + n;
            HttpClient client = await Open(screen);
            // The create fills {1} with nothing, so it carries no keys; {2} gives the ledger order
            // n, and doubled braces are literal braces for string.Format.
            await AppFactory.Post(client, "/Admin/" + screen + "/" + save, "operationType", "1", "jsonData", string.Format(json, name, "", n), "jsonDataPlaza", "[]", "checkDupli", "false");
            string keys = "";
            // Scans every list row, and if several hold the name the last one's keys win. If none
            // does, keys stays empty and the edit is sent with no ID.
            foreach (System.Text.Json.JsonElement row in System.Text.Json.JsonDocument.Parse(await AppFactory.Post(client, "/Admin/" + screen + "/GetList")).RootElement.EnumerateArray())
            {
                if (row.GetProperty(nameColumn).GetString() == name)
                {
                    // JsonElement.ToString gives the raw text of a number and the bare text of a
                    // string, so the keys go into the JSON as ,"ID":5,"PlazaID":1,"ProjectID":1
                    // when the list gives numbers.
                    keys = ",\"ID\":" + row.GetProperty("ID") + ",\"PlazaID\":" + row.GetProperty("PlazaID") + ",\"ProjectID\":" + row.GetProperty("ProjectID");
                }
            }
            // Turning Active from 1 to 0 is the change the count below looks for.
            string edited = await AppFactory.Post(client, "/Admin/" + screen + "/" + save, "operationType", "2", "jsonData", string.Format(json, name, keys, n).Replace("\"Active\":1", "\"Active\":0"), "jsonDataPlaza", "[]", "checkDupli", "false");
            Assert.Contains("Updated successfully", edited);
            // Exactly one inactive row with the name means the edit reached the created row and
            // did not add another.
            Assert.Equal(1L, Count(table, nameColumn, name, " AND Active = 0"));
        }

        // The edit forms fill their fields from the list row ({Key} below is the row's value) and save
        // them back; the row keeps what it had, an inactive State, District or District registration
        // its status. Screen, save action, create JSON ({n} a unique number), edit JSON, list name key,
        // table, name column, what the edited row still holds.
        [Theory]
        [InlineData("Denimination", "SaveUpdateDenimination", "{'CountryID':1,'DenominationName':'Deno{n}','ShortName':'D','Currency':'Rupee','CurrencyTypeID':'1','CurrencyType':'Note','CurrencyValue':'{n}','OrderNo':'9','LActive':'1','IsDefault':'0','Active':'1'}",
            "{'DenominationName':'{DenominationName}','ShortName':'{ShortName}','Currency':'Rupee','CurrencyTypeID':'{CurrencyTypeID}','CurrencyType':'{CurrencyType}','CurrencyValue':'{CurrencyValue}','OrderNo':'{OrderNo}','LActive':'{LActive}','IsDefault':'{IsDefault}','Active':'{Active}','CountryID':{CountryID},'ID':{ID}}",
            "DenominationName", "mdenomination", "DenominationName", " AND IsDefault = 0 AND LActive = 1 AND CountryID = 1 AND CurrencyTypeID = 1")]
        [InlineData("District", "SaveUpdateDistrict", "{'ID':0,'StateID':1,'DistrictName':'District{n}','ShortName':'D','Active':0}",
            "{'DistrictName':'{DistrictName}','ShortName':'{ShortName}','Active':{Active},'StateID':{StateID},'ID':{ID}}", "DistrictName", "tms_mst_district", "DistrictName", " AND StateID = 1 AND Active = 0")]
        [InlineData("State", "SaveUpdateState", "{'CountryID':1,'StateName':'State{n}','StateCode':'S','GSTCode':'{n}','Active':'0'}",
            "{'StateName':'{StateName}','StateCode':'{StateCode}','GSTCode':'{GSTCode}','Active':'{Active}','CountryID':{CountryID},'ID':{ID}}", "StateName", "tms_mst_state", "Name", " AND CountryID = 1 AND Active = 0")]
        [InlineData("DistrictRegistered", "SaveUpdateDistrictRegistered", "{'ClassID':1,'VehicleDescription':'Car','VehicleNumber':'MH12DR{n}','FromDate':'2026-01-05','ToDate':'2026-12-20','IsDistrictReg':'1','Active':'0','ProjectID':'1','PlazaID':'1'}",
            "{'VehicleDescription':'{VehicleDescription}','VehicleNumber':'{VehicleNumber}','FromDate':'{FromDate}','ToDate':'{ToDate}','IsDistrictReg':'{IsDistrictReg}','Active':'{Active}','ClassID':{CSID},'ProjectID':'{ProjectID}','PlazaID':'{PlazaID}','ID':{ID}}",
            "VehicleNumber", "mdistrictregistered", "VehicleNumber", " AND FromDate = '2026-01-05' AND ToDate = '2026-12-20' AND Active = 0")]
        public async Task Edit_FromTheListRow_KeepsTheRowsValues(string screen, string save, string create, string edit, string listName, string table, string nameColumn, string check)
        {
            // Cuts the name out of the single-quoted create JSON: after 'DenominationName':' for
            // the first case, which gives Deno123456 when n = 123456.
            string n = Unique(), name = create.Replace("{n}", n).Split("'" + listName + "':'")[1].Split('\'')[0];
            HttpClient client = await Open(screen);
            // The create runs with checkDupli true, so a name that collided would fail here rather
            // than in the edit.
            Assert.Contains("success", await AppFactory.Post(client, "/Admin/" + screen + "/" + save, "operationType", "1", "jsonData", create.Replace("{n}", n), "jsonDataPlaza", "[]", "checkDupli", "true"));
            foreach (System.Text.Json.JsonElement row in System.Text.Json.JsonDocument.Parse(await AppFactory.Post(client, "/Admin/" + screen + "/GetList")).RootElement.EnumerateArray())
            {
                if (row.GetProperty(listName).GetString() == name)
                {
                    // Every {Key} in the edit template is replaced with that key's value from the
                    // matching list row, for example {CSID} fills ClassID for District
                    // registrations. A placeholder with no key of that name in the row stays as
                    // written.
                    foreach (System.Text.Json.JsonProperty value in row.EnumerateObject())
                    {
                        edit = edit.Replace("{" + value.Name + "}", value.Value.ToString());
                    }
                }
            }
            // The edit is sent with checkDupli false.
            Assert.Contains("Updated successfully", await AppFactory.Post(client, "/Admin/" + screen + "/" + save, "operationType", "2", "jsonData", edit, "jsonDataPlaza", "[]", "checkDupli", "false"));
            // The case's check holds the values the edit must not have changed, such as an
            // inactive status or the exact dates, and ModifyBy 1 shows the edit did write the row.
            Assert.Equal(1L, Count(table, nameColumn, name, check + " AND ModifyBy = 1"));
        }

        // The payment means form sends its name as paymentMeans; the other screens' lists read it.
        [Fact]
        public async Task PaymentMeans_FormSave_NamesTheMeansInTheSharedLists()
        {
            string n = Unique();
            // Opened through the menu so the general parameters are loaded before the save.
            HttpClient client = await OpenFromMenu("PaymentMeans");
            // The name is sent only as paymentMeans; no Description field is in the JSON.
            Assert.Contains("success", await AppFactory.Post(client, "/Admin/PaymentMeans/SaveUpdatePayment", "operationType", "1", "checkDupli", "true",
                "jsonData", "{'ProjectTypeID':1, 'paymentMeans':'Means" + n + "','ShortName':'M','PaymentMethod':'1','ShortcutKey':'NULL','Active':'1','IsFareReq':'1'}"));
            // The shared list for the paymentmeans page must offer the new name as a value.
            Assert.Contains("\"value\":\"Means" + n + "\"", await AppFactory.Post(client, "/Admin/Default/GetColumnData", "pageName", "paymentmeans", "param", "0", "isFilter", "false", "multiParam", ""));
            // The row is found by Description holding the name, so the save must have stored
            // paymentMeans there.
            string id = AppFactory.Sql("SELECT PaymentMeansID FROM mpaymentmeans WHERE Description = @p0", "Means" + n).ToString();
            Assert.Contains("success", await AppFactory.Post(client, "/Admin/PaymentMeans/Delete", "projectTypeId", "1", "id", id));
        }

        // The session's page, module and user (kept at sign-in, module choice and page opening) reach
        // the form layout calls of the master forms and the General screen's lists.
        [Fact]
        public async Task FormLayout_SavesAndReadsBackPerPage_AndGeneralListsAnswer()
        {
            // The layout text uses ( ) and ~ and no <, >, & or quotes, which JsonSerializer's
            // default encoder would escape. Its JSON form is therefore just the text in quotes,
            // and it can be compared with the answer below directly.
            string layout = "(div class=~Layout" + Unique() + "~)" + new string(' ', 600) + "(/div)";
            HttpClient client = await OpenFromMenu("General");
            // The General screen's list for District must include the seeded Pune.
            Assert.Contains("Pune", await AppFactory.Post(client, "/Admin/General/GetAllData", "Module", "District"));
            try
            {
                foreach (string screen in new[] { "Country", "Bank" })
                {
                    // Each screen is opened before its layout is saved, so the session's page
                    // decides which page the layout belongs to.
                    await client.GetAsync("/Admin/" + screen);
                    // The screen name is appended to the layout text so that each page's stored
                    // layout differs.
                    Assert.Contains("success", await AppFactory.Post(client, "/Admin/Default/SaveUILayout", "jsonData", layout + screen, "OperationType", "1"));
                    // The answer must be a one-element JSON array holding exactly this screen's
                    // layout, so Bank's read must not return Country's.
                    Assert.Equal("[" + System.Text.Json.JsonSerializer.Serialize(layout + screen) + "]", await AppFactory.Post(client, "/Admin/Default/GetUIDetails", "pageName", screen));
                }
            }
            finally
            {
                // The LIKE prefix matches the rows of both screens, since both begin with the same
                // layout text.
                AppFactory.Sql("DELETE FROM mpagecontrols WHERE InnerHTML LIKE @p0", layout + "%");
            }
        }

        // The forms set and compare fixed values of their type (type values are numbered within the type).
        [Theory]
        [InlineData("Project", "master", "5", "", "{\"index\":1,\"value\":\"Single plaza\"},{\"index\":2,")]
        [InlineData("Bank", "master", "36", "", "{\"index\":1,\"value\":\"Bank\"},{\"index\":2,\"value\":\"Cash\"}")]
        [InlineData("PlazaAccessories", "tollxpert", "18", "4,2", "{\"index\":\"2-18\",\"value\":\"Hardware\"},{\"index\":\"4-18\",")]
        public async Task Form_TypeDropDown_HoldsTheValuesTheFormExpects(string screen, string pageName, string type, string ids, string expected)
        {
            // Each case names the type id as param; only PlazaAccessories passes ids, which turns
            // on the filter.
            HttpClient client = await Open(screen);
            // (ids != "").ToString() gives "True" or "False", lowered to the "true"/"false" the
            // call expects. With ids 4,2 the indexes come back as id-type pairs such as "2-18".
            Assert.Contains(expected, await AppFactory.Post(client, "/Admin/Default/GetColumnData", "pageName", pageName, "param", type,
                "isFilter", (ids != "").ToString().ToLower(), "multiParam", ids));
        }

        // The seeded plaza mapping rows name their class and sub-class as the form's lists do.
        [Fact]
        public async Task PlazaMapping_SeededRowsNameTheirClasses()
        {
            HttpClient client = await Open("PlazaMappingClass");
            // The seeded row's class and sub-class ids must come with their names, in this key
            // order.
            Assert.Contains("\"QCLASSID\":1,\"ClassName\":\"CAR\",\"QCLASSSubID\":1,\"SubClassName\":\"Car\"", await AppFactory.Post(client, "/Admin/PlazaMappingClass/GetList"));
        }

        [Fact]
        public async Task Project_FormSave_TakesTheCloseTollAndPaymentCollectionCodes()
        {
            string n = Unique();
            HttpClient client = await Open("Project");
            // The company list must offer index 1, the CompanyID the project save sends.
            string company = await AppFactory.Post(client, "/Admin/Default/GetColumnData", "pageName", "company", "param", "0", "isFilter", "false", "multiParam", "");
            Assert.Contains("\"index\":1,", company);
            // Project type 2 is sent with close toll type R and payment collection In.
            string saved = await AppFactory.Post(client, "/Admin/Project/SaveUpdateProject", "operationType", "1", "checkDupli", "true", "jsonData",
                "{'ClientID':1,'ProjectTypeID':2, 'ProjectCode':'PC" + n + "', 'ProjectName':'Closed" + n + "','ShortName':'C" + n + "','FromKm':'10','Active':'1','ToKm':'20','FromLocation':'A','ToLocation':'B','Address':'X','NoofPlazas':'2','Remarks':'','CloseTollType':'R','PaymentCollection':'In','CompanyID':'1','IsOSRequired':'0'}");
            Assert.Contains("success", saved);
            // The row must hold the three values exactly as the form sent them.
            Assert.Equal(1L, Count("mprojects", "ProjectName", "Closed" + n, " AND CloseTollType = 'R' AND PaymentCollection = 'In' AND ProjectTypeID = 2"));
            Assert.Contains("Closed" + n, await AppFactory.Post(client, "/Admin/Project/GetList"));
        }

        // The form scripts as the pages render them: a new FASTag bank's save reads an unset edited row
        // as none and escapes the values it sends, its final violation recon path takes a full path, a
        // project's stored close toll type "0" opens as none rather than Straight, and the project form's
        // Reset and its form after a save keep the general parameter's project type lock as page load does.
        [Theory]
        [InlineData("FastagBank", "JSON.parse(localStorage.item||0).TollZoneID", "JSON.parse(localStorage.item).TollZoneID != undefined")]
        [InlineData("FastagBank", "jsonData = JSON.stringify({'TollZoneID': tollZoneId", "jsonData = \"{'TollZoneID':'\" + tollZoneId")]
        [InlineData("FastagBank", "id=\"txtDecryptFinalVioRecon\" maxlength=\"300\"", "id=\"txtDecryptFinalVioRecon\" maxlength=\"10\"")]
        [InlineData("Project", "(editRow.CloseTollType == \"0\") ? $(\"#ddlCloseTollType\").val(0)", "else { (editRow.CloseTollType == \"R\")")]
        [InlineData("Project", "val(2).attr(\"disabled\", true);\r\n            $(\"#txtNoofPlazas\").val(\"\").removeAttr(\"disabled\");", "val(2).attr(\"disabled\", true);\r\n        }")]
        [InlineData("Project", "TextBoxFocus();\n            $(\"#ddlProjectType:disabled\").val(projectTypeId).trigger(\"change\");", "TextBoxFocus();\n        }")]
        public async Task Form_PageScript_HoldsTheFormsChecks(string screen, string expected, string faulty)
        {
            // Opened through the menu, then the page is fetched again as text to read its script.
            HttpClient client = await OpenFromMenu(screen);
            string page = await client.GetStringAsync("/Admin/" + screen);
            // Each case's expected and faulty texts are exact, whitespace and line endings
            // included (\r\n in one case, \n in another), so a change in the view's line endings
            // alone fails them.
            Assert.Contains(expected, page);
            Assert.DoesNotContain(faulty, page);
        }

        // A user whose project row is missing has no project type in session: the page scripts of
        // each part still parse, with null where the project type goes.
        [Theory]
        [InlineData("/Admin/PaymentMeans", "if (null== 1)")]
        [InlineData("/Admin/FastagBank", "if (null== 2)")]
        [InlineData("/Admin/Classes", "&& null== 2 && PlazaType")]
        [InlineData("/FasTag/ETCTransaction", "if (null== 2)")]
        [InlineData("/Reporting/ReportViewer/Daybook", "Value: null, DbType")]
        [InlineData("/Reporting/ReportViewer/RFIDvsHHMAccuracy", "if (null== 1)")]
        [InlineData("/TAMS/GenerateTransaction", "ProjectTypeID=\" +null+\"\"")]
        public async Task Form_PageScript_WithoutProjectType_StillParses(string url, string expected)
        {
            // Project 99 has no row, so the administrator signs in with no project type. The
            // finally block puts project 1 back.
            AppFactory.Sql("UPDATE muserinfo SET ProjectID = 99 WHERE UserID = 'admin'");
            try
            {
                // Signing in after the update makes the session read the changed user row.
                string page = await (await app.SignIn()).GetStringAsync(url);
                Assert.Contains(expected, page);
                // With null removed, "if (null== 1)" becomes "if (== 1)"; that text, where the
                // value rendered as nothing, must not be in the page.
                Assert.DoesNotContain(expected.Replace("null", ""), page);
            }
            finally
            {
                AppFactory.Sql("UPDATE muserinfo SET ProjectID = 1 WHERE UserID = 'admin'");
            }
        }

        [Fact]
        public async Task PlazaAccessories_Edit_ReadsBackTheFormsChoices()
        {
            string n = Unique();
            HttpClient client = await Open("PlazaAccessories");
            // Names and values alternate in one array, which is passed as the Post arguments.
            // infoJson is empty here, where the other accessory save sends [].
            string[] form = { "plazaaccess[MTTHID]", "18", "plazaaccess[HTYPEID]", "4", "plazaaccess[Description]", "Lens" + n, "plazaaccess[ShortDesc]", "L" + n,
                "plazaaccess[Active]", "1", "plazaaccess[SubEquipID]", "1", "plazaaccess[IsROL]", "5", "plazaaccess[IsCritical]", "1", "infoJson", "", "type", "4" };
            Assert.Contains("success", await AppFactory.Post(client, "/Admin/PlazaAccessories/CreateOrUpdate", form));
            string id = AppFactory.Sql("SELECT ID FROM mplazaaccessories WHERE Description = @p0", "Lens" + n).ToString();
            string record = await AppFactory.Post(client, "/PlazaAccessories/GetRecord", "id", id);
            // The record must return the two form choices in this key order, with IsROL 5 kept as
            // a number rather than a flag.
            Assert.Contains("\"MTTHID\":18,\"HTYPEID\":4,", record);
            Assert.Contains("\"IsROL\":5,\"IsCritical\":1", record);
        }

        // The TAMS bank form sends the chosen bank as ID; its edit finds the account by bank, type and plaza.
        [Fact]
        public async Task TAMSBank_Edit_FindsTheAccountByBankAndType()
        {
            string n = Unique();
            HttpClient client = await Open("TAMSBank");
            // The JSON has literal single braces, so {0} is filled with Replace rather than
            // string.Format. ID 1 is the chosen bank, and BATypeID 2 with plaza 1 completes what
            // identifies the account.
            string json = "{'BATypeID':'2','BC':'1','Active':'1','BankAccountNo':'T" + n + "','AccountLimit':'{0}','OpeningBalance':'0','CurrentBalance':'0','ID':1,'MTTTBAID':'21','ProjectID':'1','PlazaID':'1'}";
            Assert.Contains("success", await AppFactory.Post(client, "/Admin/TAMSBank/SaveUpdateTamsBank", "operationType", "1", "jsonData", json.Replace("{0}", "0"), "checkDupli", "true"));
            // The edit changes only the account limit; it must find the account by bank, type and
            // plaza, since no row id is sent.
            Assert.Contains("Updated", await AppFactory.Post(client, "/Admin/TAMSBank/SaveUpdateTamsBank", "operationType", "2", "jsonData", json.Replace("{0}", "750"), "checkDupli", "false"));
            // One row with this account number must now hold bank 1, type 2 and limit 750.
            Assert.Equal(1L, Count("mtamsbank", "BankAccountNo", "T" + n, " AND ID = 1 AND BATypeID = 2 AND AccountLimit = 750"));
            // The account row is removed outright once checked.
            AppFactory.Sql("DELETE FROM mtamsbank WHERE BankAccountNo = @p0", "T" + n);
        }

        [Fact]
        public async Task Save_WithoutWriteRight_AnswersNoRight()
        {
            // Signed in but no page opened, so no page is recorded for the write-right check; each
            // save that follows must answer noright.
            HttpClient client = await app.SignIn();
            string answer = await AppFactory.Post(client, "/Admin/Bank/SaveUpdateBank", "operationType", "1", "jsonData", "{\"BankName\":\"NoRight\"}", "checkDupli", "false");
            Assert.Contains("noright", answer);
            Assert.Contains("noright", await AppFactory.Post(client, "/Admin/PlazaAccessories/CreateOrUpdate", "Description", "NoRight", "ShortDesc", "N", "Active", "1", "type", "4", "infoJson", "[]"));
            Assert.Contains("noright", await AppFactory.Post(client, "/Admin/Tax/SaveUpdateTax", "taxHeader", "{'TaxName':'NoRight','ShortName':'N','TaxPercent':1,'Active':1}", "checkDupli", "false"));
        }

        // The FASTag bank list carries the SFTP and key passwords: a user without rights on the page gets no rows.
        [Fact]
        public async Task FastagBankList_WithoutPageRight_AnswersNoRight()
        {
            // Signs in as siauditor, and the page is opened first, so the refusal comes from that
            // user's rights on it.
            HttpClient client = await app.SignIn("siauditor");
            await client.GetAsync("/Admin/FastagBank");
            string list = await AppFactory.Post(client, "/Admin/FastagBank/GetList");
            Assert.Contains("noright", list);
            // The seeded bank name must be absent, not just the noright marker present, so no rows
            // leak alongside the refusal.
            Assert.DoesNotContain("Demo Bank", list);
        }
    }
}
