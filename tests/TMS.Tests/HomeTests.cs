/*
 * Exercises the web app's start-up, licence, sign-in, session, dashboard and logout paths through
 * HTTP clients from the shared AppFactory, checking both the answers and the database rows those
 * calls leave. Several tests prepare their own database state first, either by creating users
 * through AddUser or by switching a general parameter and switching it back in a finally block,
 * because every test works against the same database. OpenPage_GrantsByRoleRights also calls
 * HelperController.OpenPage directly, outside a request, to check its role and password rules.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using RalleLor.TMS.CommonLibrary.Admin.Models;
using RalleLor.TMS.Web.Controllers;
using Xunit;

namespace TMS.Tests
{
    /// <summary>
    /// Every class in the "App" collection gets the same AppFactory instance, and xUnit runs the
    /// tests of one collection one after another, so database changes made here are seen by the
    /// other classes in that collection.
    /// </summary>
    [Collection("App")]
    public class HomeTests
    {
        /// <summary>
        /// The shared fixture, which supplies HTTP clients, sign-in and the app's service provider
        /// to these tests.
        /// </summary>
        private readonly AppFactory app;

        /// <summary>
        /// xUnit builds a new instance for every test, so this constructor runs before each test.
        /// </summary>
        public HomeTests(AppFactory app)
        {
            this.app = app;
            // Role 2 is the role that AddUser gives its users. INSERT IGNORE lets the statement
            // run before every test without failing once the row exists.
            AppFactory.Sql("INSERT IGNORE INTO muserrole (UserRoleID, RoleName) VALUES (2, 'Operator')");
        }

        private static void AddUser(string userId, string columns = "", string values = "")
        {
            AppFactory.Sql("DELETE FROM muserinfo WHERE UserID = @p0", userId);
            AppFactory.Sql("INSERT INTO muserinfo (ProjectID, PlazaID, UserID, FirstName, LastName, Password, UserRoleID, UserTypeID" + columns
                + ") VALUES (1, 1, @p0, 'Test', 'User', @p1, 2, 2" + values + ")", userId, AppFactory.AdminPassword);
        }

        [Fact]
        public async Task Start_WithoutLicence_SendsLoginToKeyPage()
        {
            // A new client has no session, so the request reaches the app as a visitor who has not
            // signed in.
            HttpClient client = app.NewClient();
            HttpResponseMessage root = await client.GetAsync("/");
            // The test can see the 302 only if the client does not follow redirects. Otherwise the
            // status would be that of the licence page.
            Assert.Equal(HttpStatusCode.Redirect, root.StatusCode);
            Assert.Equal("/License", root.Headers.Location.OriginalString);
            string key = await client.GetStringAsync("/License");
            Assert.Contains("Software license", key);
        }

        // Outside development an HTTPS answer carries the HSTS header that UseHsts sets and
        // Startup's header block sets again.
        [Fact]
        public async Task Start_HttpsOutsideDevelopment_Answers()
        {
            using WebApplicationFactory<RalleLor.TMS.Web.Program> production = app.WithWebHostBuilder(builder => builder.UseEnvironment("Production"));
            // The https base address makes the request arrive as HTTPS, which the HSTS header
            // depends on. With AllowAutoRedirect off, any redirect would fail the 200 check
            // instead of being followed.
            HttpClient client = production.CreateClient(new WebApplicationFactoryClientOptions { BaseAddress = new Uri("https://tms.example"), AllowAutoRedirect = false });
            HttpResponseMessage key = await client.GetAsync("/License");
            Assert.Equal(HttpStatusCode.OK, key.StatusCode);
            // max-age=31536000 seconds is 365 × 86400, one year. Single() also requires exactly
            // one header value, so the value is not repeated even though the header is set in two
            // places.
            Assert.Equal("max-age=31536000", key.Headers.GetValues("Strict-Transport-Security").Single());
        }

        [Fact]
        public async Task Licence_KeyThatDoesNotDecrypt_IsRefused()
        {
            HttpClient client = app.NewClient();
            // Any text that does not decrypt as a licence key is answered with a JSON status of
            // "failed".
            string answer = await AppFactory.Post(client, "/UpdateLicense", "key", "not-a-licence-key");
            Assert.Contains("\"status\":\"failed\"", answer);
            // No licence row becomes active, so a refused key leaves the stored licence state as
            // it was.
            Assert.Equal(0L, AppFactory.Sql("SELECT COUNT(*) FROM license WHERE Status = 1"));
            Assert.Equal("success", await client.GetStringAsync("/LicLogout"));
        }

        [Fact]
        public async Task SignIn_Administrator_OpensSession()
        {
            // SignIn returns a client that already holds an administrator session.
            HttpClient client = await app.SignIn();
            string project = await AppFactory.Post(client, "/Home/GetProjectDetail");
            Assert.Contains("\"Username\":\"admin\"", project);
            // A successful sign-in marks the user as logged in on the user row.
            Assert.Equal(1, AppFactory.Sql("SELECT LoginStatus FROM muserinfo WHERE UserID = 'admin'"));
        }

        // With the OTP sign-in on (general parameter 90), the browser that signed in takes its
        // login at the module page; another visitor opening a page after it does not.
        [Fact]
        public async Task SignIn_OtpMode_OnlyTheSigningInBrowserTakesTheLogin()
        {
            // The parameter is switched on before any sign-in. The finally block switches it back
            // whatever happens, because the setting is read by every later test.
            AppFactory.Sql("UPDATE mgeneralparameters SET DefaultValue = '1' WHERE GeneralParameterID = 90");
            try
            {
                HttpClient client = await app.SignIn();
                HttpClient visitor = app.NewClient();
                // The visitor opens the module page and a report page before the signing-in
                // browser opens any page. A login that any browser could take would be taken here.
                await visitor.GetAsync("/Modules");
                await visitor.GetAsync("/Reporting/TrafficDashBoradSTQC");
                Assert.DoesNotContain("admin", await AppFactory.Post(visitor, "/Home/GetProjectDetail"));
                // Only after this request should the signing-in browser's session hold the login.
                await client.GetAsync("/Modules");
                Assert.Contains("\"Username\":\"admin\"", await AppFactory.Post(client, "/Home/GetProjectDetail"));
            }
            finally
            {
                AppFactory.Sql("UPDATE mgeneralparameters SET DefaultValue = '0' WHERE GeneralParameterID = 90");
                // The administrator signs in once more after the parameter is back at 0.
                await app.SignIn();
            }
        }

        [Fact]
        public async Task SignIn_ThreeWrongPasswords_LockTheUser()
        {
            AddUser("locktest");
            // The password is posted in the form CommonLibrary.Encrypt produces, the same form
            // AppFactory.AdminPassword is compared in.
            string wrong = new RalleLor.TMS.CommonLibrary.CommonLibrary().Encrypt("wrong");
            // Each attempt uses a new client, so the failure count is kept per user on the server
            // and does not depend on one session.
            string first = await AppFactory.Post(app.NewClient(), "/UserLogin", "userId", "locktest", "password", wrong);
            Assert.Contains("Incorrect username or password", first);
            Assert.Contains("1 unsuccessful attempt", first);
            // The second attempt is not checked. Only the running count matters before the third
            // attempt.
            await AppFactory.Post(app.NewClient(), "/UserLogin", "userId", "locktest", "password", wrong);
            string third = await AppFactory.Post(app.NewClient(), "/UserLogin", "userId", "locktest", "password", wrong);
            Assert.Contains("locked due to 3 unsuccessful attempts", third);
            // The lock is stored on the user row, so it outlasts the answer of the third attempt.
            Assert.Equal(1, AppFactory.Sql("SELECT Locked FROM muserinfo WHERE UserID = 'locktest'"));
        }

        /// <summary>
        /// Each case adds one column that breaks a sign-in rule. Locked set to 1, Active set to 0,
        /// a past user validity or password validity date, or IsApproved set to 0 each must produce
        /// its own message even with the right password.
        /// </summary>
        [Theory]
        [InlineData("lockeduser", ", Locked", ", 1", "User is locked")]
        [InlineData("inactiveuser", ", Active", ", 0", "User is inactive")]
        [InlineData("expireduser", ", UserValidityDate", ", '2020-01-01'", "User validity date is expired")]
        [InlineData("oldpassuser", ", PasswordValidityDate", ", '2020-01-01'", "Your password is expired")]
        [InlineData("pendinguser", ", IsApproved", ", 0", "pending for the approval")]
        public async Task SignIn_UserStateRules_RefuseWithTheirMessage(string userId, string column, string value, string message)
        {
            AddUser(userId, column, value);
            string answer = await AppFactory.Post(app.NewClient(), "/UserLogin", "userId", userId, "password", AppFactory.AdminPassword);
            Assert.Contains(message, answer);
        }

        // A suspension that has ended is lifted at the next sign-in.
        [Fact]
        public async Task SignIn_SuspensionEnded_SignsInAndLiftsIt()
        {
            // IsST 'S' with a SuspendTillDate in the past describes a suspension that has already
            // run out.
            AddUser("suspendeduser", ", IsST, SuspendTillDate", ", 'S', '2020-01-01'");
            string answer = await AppFactory.Post(app.NewClient(), "/UserLogin", "userId", "suspendeduser", "password", AppFactory.AdminPassword);
            Assert.Contains("success", answer);
            // After the sign-in, IsST reads 'E', so the suspension was lifted during that call.
            Assert.Equal("E", AppFactory.Sql("SELECT IsST FROM muserinfo WHERE UserID = 'suspendeduser'"));
        }

        [Fact]
        public async Task Dashboard_ListsModulesAndTheModuleMenu()
        {
            HttpClient client = await app.SignIn();
            // ModuleList answers with the modules the signed-in role sees, Admin among them.
            string modules = await AppFactory.Post(client, "/ModuleList");
            Assert.Contains("\"Admin\"", modules);
            // UpdateModule selects module 1 in the session. SidebarMenuList then builds that
            // module's menu, which must include the "/Main" entry.
            Assert.Equal("success", await AppFactory.Post(client, "/UpdateModule", "moduleId", "1", "moduleName", "Admin"));
            string menu = await AppFactory.Post(client, "/SidebarMenuList", "moduleId", "1");
            Assert.Contains("\"/Main\"", menu);
            HttpResponseMessage page = await client.GetAsync("/Modules");
            string html = await page.Content.ReadAsStringAsync();
            // The page's HTML must hold the sidebar container and the script call to /ModuleList.
            Assert.Equal(HttpStatusCode.OK, page.StatusCode);
            Assert.Contains("q-container-sidebar", html);
            Assert.Contains("/ModuleList", html);
            // Opened signed out (an expired session), the module page shows the sign-in page.
            Assert.Contains("/UserLogin", await app.NewClient().GetStringAsync("/Modules"));
        }

        // With NH-2 configuration on, a role with the FASTag dashboard right opens that dashboard as its home page.
        [Fact]
        public async Task Dashboard_NH2_OpensTheFastagDashboard()
        {
            // Parameter 61 switches the NH-2 configuration on. The finally block sets it back to 0
            // so other dashboard tests see the default.
            AppFactory.Sql("UPDATE mgeneralparameters SET DefaultValue = '1' WHERE GeneralParameterID = 61");
            try
            {
                HttpResponseMessage page = await (await app.SignIn()).GetAsync("/Modules");
                // The null-conditional keeps a missing Location header from throwing. The Equal
                // check then fails on null instead.
                Assert.Equal("/FasTag/FastagDashboard", page.Headers.Location?.ToString());
            }
            finally
            {
                AppFactory.Sql("UPDATE mgeneralparameters SET DefaultValue = '0' WHERE GeneralParameterID = 61");
            }
        }

        [Fact]
        public void OpenPage_GrantsByRoleRights()
        {
            app.Services.GetService<IHttpContextAccessor>();
            // The controller gets a bare DefaultHttpContext, so OpenPage runs with no real request
            // around it.
            var helper = new HelperController { ControllerContext = new ControllerContext { HttpContext = new DefaultHttpContext() } };
            var page = new OkResult();
            var admin = new LoginInfo { UserID = 1, RoleID = 1, PlazaID = 1, ModuleID = 1, Username = "admin", LoginID = "admin", Password = AppFactory.AdminPassword };
            // An administrator whose password matches the stored one is granted the page: OpenPage
            // returns the same result object it was given and sets PageId on the LoginInfo.
            Assert.Same(page, helper.OpenPage(page, admin, "/Main"));
            Assert.Equal(1, admin.PageId);

            // This password is the encryption of "old", which differs from the user's stored
            // password, so OpenPage treats the stored one as changed.
            var changedPassword = new LoginInfo { UserID = 1, RoleID = 1, PlazaID = 1, Username = "admin", LoginID = "admin", Password = new RalleLor.TMS.CommonLibrary.CommonLibrary().Encrypt("old") };
            Assert.Equal("/logout?password=expired", ((RedirectResult)helper.OpenPage(page, changedPassword, "/Main")).Url);

            AddUser("norights");
            var operatorUser = new LoginInfo { UserID = 2, RoleID = 2, PlazaID = 1, Username = "norights", LoginID = "norights", Password = AppFactory.AdminPassword };
            // A role-2 user whose role holds no right to "/Main" is sent to the access-denied
            // page. AddUser first makes sure the user row exists.
            Assert.Equal("/Accessdenied", ((RedirectResult)helper.OpenPage(page, operatorUser, "/Main")).Url);
            // With no login at all, OpenPage redirects to the root.
            Assert.Equal("/", ((RedirectResult)helper.OpenPage(page, null, "/Main")).Url);
        }

        [Fact]
        public async Task Logout_EndsTheSession()
        {
            HttpClient client = await app.SignIn();
            // logoutType=1 is the variant whose answer is checked here.
            Assert.Equal("success", await client.GetStringAsync("/Logout?logoutType=1"));
            // Logout sets LoginStatus back to 0 and writes a logout time into the newest login
            // history row.
            Assert.Equal(0, AppFactory.Sql("SELECT LoginStatus FROM muserinfo WHERE UserID = 'admin'"));
            Assert.NotNull(AppFactory.Sql("SELECT LogoutTime FROM loginhistory ORDER BY HistoryId DESC LIMIT 1"));
            // After logout the project detail may come back as the literal "null". ContinueWith
            // maps that to an empty string, so both an empty answer and "null" pass.
            Assert.Equal("", await AppFactory.Post(client, "/Home/GetProjectDetail").ContinueWith(t => t.Result == "null" ? "" : t.Result));
        }

        [Fact]
        public async Task Home_OtherCalls_AnswerFromTheSessionAndDatabase()
        {
            HttpClient client = await app.SignIn();
            // Each Home call answers from the session and the database: user type, plaza detail,
            // project type and an empty closed-plaza list for column "1".
            Assert.Contains("true", await AppFactory.Post(client, "/Home/FindUserType"));
            Assert.Contains("\"PlazaName\":\"Demo Toll Plaza\"", await AppFactory.Post(client, "/Home/GetPlazaDetailForExcel"));
            Assert.Equal("1", await AppFactory.Post(client, "/Home/FindCurrentProjectType"));
            Assert.Equal("[]", await AppFactory.Post(client, "/Home/GetCloseTollPlazaList", "columnName", "1"));

            var helper = new HelperController { ControllerContext = new ControllerContext { HttpContext = new DefaultHttpContext() } };
            // OpenPage is called directly here before Createdatahistory is posted.
            helper.OpenPage(new OkResult(), new LoginInfo { UserID = 1, RoleID = 1, PlazaID = 1, Username = "admin", Password = AppFactory.AdminPassword }, "/Main");
            Assert.Equal("success", await AppFactory.Post(client, "/Createdatahistory", "Descriptiondata", "{\"ID\":5,\"Name\":\"Lane 1\"}", "ChangeDataIdold", "5"));
            // The stored change description has its outer braces trimmed before the comparison, so
            // only the field that follows the ID is compared.
            Assert.Equal("\"Name\":\"Lane 1\"", AppFactory.Sql("SELECT ChangeDescription FROM mdatachangehistory ORDER BY ChangeHistoryID DESC LIMIT 1").ToString().Trim('{', '}'));

            // Each of these pages must answer 200 for a signed-in administrator, including the
            // error pages when opened directly.
            foreach (string url in new[] { "/Main", "/SystemMode", "/UnderContruction", "/Home/Error", "/error/404" })
            {
                Assert.Equal(HttpStatusCode.OK, (await client.GetAsync(url)).StatusCode);
            }
        }
    }
}
