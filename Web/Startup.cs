/*
 * Boots the web application. The constructor copies settings from the "AppSetting" and
 * "LaneDbAppSetting" configuration sections into the static Config and LaneDbConfig classes, so
 * other code reads them from there instead of from injected configuration. ConfigureServices
 * registers MVC, SignalR and session services. Configure then builds the request pipeline in
 * order: a security-header callback, error handling, static files, memory logging, cookie policy,
 * session, routing, and finally the controller, area and hub endpoints.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using RalleLor.TMS.Web.Hubs;
using RalleLor.TMS.CommonLibrary.Helper;

namespace RalleLor.TMS.Web
{
    public class Startup
    {
        public Startup(IConfiguration configuration)
        {
            Configuration = configuration;
            // The statics are set first because every read below goes through Config.Configuration
            // and LaneDbConfig.LConfiguration.
            Config.Configuration = configuration;
            LaneDbConfig.LConfiguration = configuration;

            string strDBTypeIndex = Config.Configuration.GetSection("AppSetting").GetSection("dbType").Value;
            string strDBConType = Config.Configuration.GetSection("AppSetting").GetSection("dbConnection").Value;

            string strLaneDBTypeIndex = LaneDbConfig.LConfiguration.GetSection("LaneDbAppSetting").GetSection("Type").Value;
            string strLaneDBConType = LaneDbConfig.LConfiguration.GetSection("LaneDbAppSetting").GetSection("LaneConnection").Value;

            // Maps the numeric setting to the main database type; any other value, including null
            // when the key is missing, matches no case and leaves Config.DbType unchanged.
            switch (strDBTypeIndex)
            {
                case "1":
                    Config.DbType = DbConnectionType.SqlServerAuthentication;
                    break;

                case "2":
                    Config.DbType = DbConnectionType.SqlServerWindowsAuthentication;
                    break;

                case "3":
                    Config.DbType = DbConnectionType.MySql;
                    break;

                case "4":
                    Config.DbType = DbConnectionType.Oracle;
                    break;
            }

            // Same mapping for the lane database, read from the "Type" key.
            switch (strLaneDBTypeIndex)
            {
                case "1":
                    LaneDbConfig.LaneDbType = LaneDbConnectionType.SqlServerAuthentication;
                    break;

                case "2":
                    LaneDbConfig.LaneDbType = LaneDbConnectionType.SqlServerWindowsAuthentication;
                    break;

                case "3":
                    LaneDbConfig.LaneDbType = LaneDbConnectionType.MySql;
                    break;

                case "4":
                    LaneDbConfig.LaneDbType = LaneDbConnectionType.Oracle;
                    break;
            }

            // The raw string is stored here and reformatted further down, so that format step must
            // stay after this assignment.
            Config.ConString = Config.Configuration.GetSection("AppSetting").GetSection("dbConnection").Value;
            // Used as the file name prefix for the daily memory log.
            Config.LoggedPath = Config.Configuration.GetSection("AppSetting").GetSection("LoggedPath").Value;
            Config.AppPort = Config.Configuration.GetSection("AppSetting").GetSection("AppPort").Value;
            Config.ReportPath = Config.Configuration.GetSection("AppSetting").GetSection("ReportPath").Value;
            Config.PdfViewerPath = Config.Configuration.GetSection("AppSetting").GetSection("PdfViewerPath").Value;
            Config.PdfTempPath = Config.Configuration.GetSection("AppSetting").GetSection("PdfTempPath").Value;
            // string.Format fills the {0} and {1} slots of the configured string with a user and
            // password; a string without slots passes unchanged, a null string throws
            // ArgumentNullException, and a slot of {2} or higher throws FormatException.
            Config.ConString = string.Format(Config.ConString, "DB_USER_PLACEHOLDER", "DB_PASSWORD_PLACEHOLDER");
            Config.PassValidatePath = Config.Configuration.GetSection("AppSetting").GetSection("PassValidatePath").Value;
            // The lane connection string is used exactly as configured, with no formatting step.
            LaneDbConfig.LaneDbConString = LaneDbConfig.LConfiguration.GetSection("LaneDbAppSetting").GetSection("LaneConnection").Value;
            Config.IsImageFromFtp = Config.Configuration.GetSection("AppSetting").GetSection("IsImageFromFtp").Value;
            Config.ApiCertificatePath = Config.Configuration.GetSection("AppSetting").GetSection("ApiCertificatePath").Value;

            //Licence type and login flag
            string strLicence = Config.Configuration.GetSection("AppSetting").GetSection("LicenceType").Value;

            // A missing key gives 1 and "2" gives 2; an empty or non-numeric value makes
            // Convert.ToInt32 throw FormatException and stops startup.
            Config.LicenceType = (strLicence == null) ? 1 : Convert.ToInt32(strLicence);

            var strIsLoginFlag = Config.Configuration.GetSection("AppSetting").GetSection("IsLoginFlag");

            // Same rule as the licence type: missing means 1, a non-numeric value throws.
            Config.IsLoginFlag = (strIsLoginFlag.Value == null) ? 1 : Convert.ToInt32(strIsLoginFlag.Value);

            //Added for Restart on Revert Transaction.
            Config.isRevertProcessStart = 0;
        }

        /// <summary>
        /// Holds the same instance that was stored in Config.Configuration.
        /// </summary>
        public IConfiguration Configuration { get; }

        // This method gets called by the runtime. Use this method to add services to the container.
        public void ConfigureServices(IServiceCollection services)
        {
            services.AddControllers();

            // With consent checks off, every cookie is written without asking, and
            // SameSiteMode.None lets each cookie keep its own SameSite setting.
            services.Configure<CookiePolicyOptions>(options =>
            {
                options.CheckConsentNeeded = context => false;
                options.MinimumSameSitePolicy = SameSiteMode.None;
            });

            // Registered as a singleton so code outside controllers can reach the current
            // request's HttpContext.
            services.AddSingleton<IHttpContextAccessor, HttpContextAccessor>();
            // Runtime compilation recompiles edited Razor views without rebuilding the project.
            services.AddMvc().AddRazorRuntimeCompilation();

            services.AddSignalR(hubOptions =>
            {
                // The server treats a hub client as disconnected only after 30 minutes without any
                // message from it.
                hubOptions.ClientTimeoutInterval = TimeSpan.FromMinutes(30);
            });

            services.AddSession(options =>
            {
                // A 1000-day idle timeout keeps sessions alive until the cookie is lost or the
                // server loses its session store; HttpOnly hides the cookie from page scripts.
                options.IdleTimeout = TimeSpan.FromDays(1000);
                options.Cookie.HttpOnly = true;
            });
        }

        // This method gets called by the runtime. Use this method to configure the HTTP request pipeline.
        public void Configure(IApplicationBuilder app, IWebHostEnvironment env)
        {
            // Registered first so that the OnStarting callback is attached for every request,
            // including those answered by later middleware; the callback runs just before the
            // response headers are sent.
            app.Use(async (context, next) =>
            {
                context.Response.OnStarting(() =>
                {
                    context.Response.Headers.Add("X-Xss-Protection", "1; mode=block");
                    context.Response.Headers.Add("X-Content-Type-Options", "nosniff");
                    context.Response.Headers.Add("Referrer-Policy", "no-referrer");
                    context.Response.Headers.Add("X-Permitted-Cross-Domain-Policies", "none");
                    // Assigned through the indexer, so an existing value is overwritten, whereas
                    // Headers.Add is used for the headers above.
                    context.Response.Headers["Strict-Transport-Security"] = "max-age=31536000";
                    // Removing "Server" keeps the web server's name out of responses.
                    context.Response.Headers.Remove("Server");
                    return Task.FromResult(0);
                });
                await next();
            });

            // Exact string comparison, so only the environment named "Development" gets the
            // detailed exception page.
            if (env.EnvironmentName == "Development")
            {
                app.UseDeveloperExceptionPage();
            }
            else
            {
                app.UseExceptionHandler("/Home/Error");
                // The default HSTS value is 30 days. You may want to change this for production scenarios, see https://aka.ms/aspnetcore-hsts.
                app.UseStatusCodePagesWithReExecute("/Home/Error/{0}");
                app.UseHsts();
            }

            // Static files are served here and end the pipeline, so they never reach the memory
            // middleware and are not logged.
            app.UseStaticFiles();
            // Placed before session, routing and endpoints, so its measurement covers all of them.
            app.UseMiddleware<MemoryUsageMiddleware>();
            app.UseCookiePolicy();
            // Session comes before routing and endpoints, so controllers can read and write
            // session values.
            app.UseSession();

            app.UseRouting();

            // Rewrites the client address and scheme from X-Forwarded-For and X-Forwarded-Proto
            // for the middleware after it.
            app.UseForwardedHeaders(new ForwardedHeadersOptions
            {
                ForwardedHeaders = Microsoft.AspNetCore.HttpOverrides.ForwardedHeaders.XForwardedFor | Microsoft.AspNetCore.HttpOverrides.ForwardedHeaders.XForwardedProto
            });

            app.UseEndpoints(endpoints =>
            {
                // "/" resolves to HomeController.Login; id is optional.
                endpoints.MapControllerRoute(
                    name: "default",
                    pattern: "{controller=Home}/{action=Login}/{id?}");

                endpoints.MapAreaControllerRoute(
               name: "areaAdmin", "Admin",
               "Admin/{controller=Home}/{action=Index}/{id?}");
                // A second route to the Admin area, so "Config/..." URLs reach the same
                // controllers as "Admin/...".
                endpoints.MapAreaControllerRoute(
                    name: "areaAdmin", "Admin",
                    "Config/{controller=Home}/{action=Index}/{id?}");
                endpoints.MapAreaControllerRoute(
                    name: "areaPOS", "POS",
                    "POS/{controller=Home}/{action=Index}/{id?}");

                endpoints.MapAreaControllerRoute(
                    name: "areaReporting", "Reporting",
                    "Reporting/{controller=Home}/{action=Index}/{id?}");

                endpoints.MapAreaControllerRoute(
                    name: "areaValidation", "Validation",
                    "Validation/{controller=Home}/{action=Index}/{id?}");

                endpoints.MapAreaControllerRoute(
                    name: "areaTAMS", "TAMS",
                    "TAMS/{controller=Home}/{action=Index}/{id?}");

                endpoints.MapAreaControllerRoute(
                    name: "areaConfiguration", "Configuration",
                    "Configuration/{controller=Home}/{action=Index}/{id?}");
                endpoints.MapAreaControllerRoute(
                    name: "areaFasTag", "FasTag",
                    "FasTag/{controller=Home}/{action=Index}/{id?}");
                endpoints.MapAreaControllerRoute(
                    name: "areaInventry", "Inventry",
                    "Inventry/{controller=Home}/{action=Index}/{id?}");
                endpoints.MapAreaControllerRoute(
                   name: "areaFaultMonitoring", "FaultMonitoring",
                   "FaultMonitoring/{controller=Home}/{action=Index}/{id?}");
                // Lets "/IssueQuantity/{action}" and "/FaultyReceived/{action}" reach the Inventry
                // area without an area prefix; the anchored regex admits only these two controller
                // names and the action has no default.
                endpoints.MapAreaControllerRoute("areaInventryPaths", "Inventry", "{controller:regex(^(IssueQuantity|FaultyReceived)$)}/{action}");
                // "Admin/DB_Backup/{action}" is served by the DB_Backup controller of the
                // Configuration area.
                endpoints.MapAreaControllerRoute("areaConfigurationAdminPaths", "Configuration", "Admin/{controller:regex(^DB_Backup$)}/{action}");
                // A fixed URL under TagStatus that is actually served by
                // OnlineTransactionStatusController.FindOnlineTransactionResult in the FasTag
                // area.
                endpoints.MapAreaControllerRoute("areaFasTagTagStatusPaths", "FasTag", "FasTag/TagStatus/FindOnlineTransactionResult", new { controller = "OnlineTransactionStatus", action = "FindOnlineTransactionResult" });

                // Clients connect to "/LaneConfigHub" to call Add and Delete and to receive the
                // relayed messages.
                endpoints.MapHub<LaneConfigHub>("/LaneConfigHub");
            });

            // Reached only by requests that the endpoint middleware passes on, that is those for
            // which no endpoint matched.
            app.UseForwardedHeaders(new ForwardedHeadersOptions
            {
                ForwardedHeaders = Microsoft.AspNetCore.HttpOverrides.ForwardedHeaders.XForwardedFor | Microsoft.AspNetCore.HttpOverrides.ForwardedHeaders.XForwardedProto
            });
        }
    }
}
