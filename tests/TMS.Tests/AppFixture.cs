using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Net;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Configuration;
using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TMS.Tests
{
    /// <summary>
    /// The program as Program starts it, on the database that db/setup.sh loaded (TMS_DB, which the
    /// README's test command sets to tms_test, so the program's own tms stays untouched; its lane
    /// database is TMS_DB_lane). Tests sign in through POST /UserLogin like the login page does.
    /// </summary>
    public class AppFactory : WebApplicationFactory<RalleLor.TMS.Web.Program>
    {
        public static string Database => Environment.GetEnvironmentVariable("TMS_DB") ?? "tms";

        public static string ConnectionString =>
            "Server=127.0.0.1;Port=3306;Database=" + Database + ";Uid=tms;Pwd=tms;SslMode=None;AllowPublicKeyRetrieval=true;Convert Zero Datetime=True;Allow User Variables=True";

        // The administrator's password as the login page sends it (Encrypt of "Admin@123").
        public const string AdminPassword = "6U6yEDfwOHZs9PbjVSmDUw==";

        protected override void ConfigureWebHost(IWebHostBuilder builder)
        {
            string dir = AppContext.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, "Web", "TMS.Web.csproj")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            builder.UseContentRoot(Path.Combine(dir, "Web"));
            builder.UseEnvironment("Development");
            builder.ConfigureServices(services => services.AddSingleton<IStartupFilter, LoopbackConnectionFilter>());
            builder.ConfigureAppConfiguration((context, config) => config.AddInMemoryCollection(new Dictionary<string, string>
            {
                ["AppSetting:dbConnection"] = ConnectionString,
                ["LaneDbAppSetting:LaneConnection"] = ConnectionString.Replace("Database=" + Database + ";", "Database=" + Database + "_lane;"),
                ["AppSetting:LoggedPath"] = Path.Combine(Path.GetTempPath(), "tms-test-logs") + "/"
            }));
        }

        public HttpClient NewClient()
        {
            return CreateClient(new WebApplicationFactoryClientOptions { AllowAutoRedirect = false, HandleCookies = true });
        }

        /// <summary>
        /// A client signed in as the given user; its earlier session is closed first, as the
        /// program allows one session per user.
        /// </summary>
        public async Task<HttpClient> SignIn(string userId = "admin", string password = AdminPassword)
        {
            Sql("UPDATE muserinfo SET LoginStatus = 0 WHERE UserID = @p0", userId);
            HttpClient client = NewClient();
            string answer = await Post(client, "/UserLogin", "userId", userId, "password", password, "ISThumbStatus", "false");
            Assert.Contains("success", answer);
            return client;
        }

        public static async Task<string> Post(HttpClient client, string url, params string[] nameValues)
        {
            var form = new List<KeyValuePair<string, string>>();
            for (int i = 0; i + 1 < nameValues.Length; i += 2)
            {
                form.Add(new KeyValuePair<string, string>(nameValues[i], nameValues[i + 1]));
            }
            HttpResponseMessage response = await client.PostAsync(url, new FormUrlEncodedContent(form));
            return await response.Content.ReadAsStringAsync();
        }

        /// <summary>
        /// Runs one statement on the test database with @p0, @p1 ... as parameters; returns the
        /// first column of the first row.
        /// </summary>
        public static object Sql(string sql, params object[] values)
        {
            using (var connection = new MySqlConnection(ConnectionString))
            using (var command = new MySqlCommand(sql, connection))
            {
                connection.Open();
                for (int i = 0; i < values.Length; i++)
                {
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                }
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// The keys of a list answer's first row that a page shows when it hides the given
        /// positions: the grids count the keys from 1 (after their hidden column 0), the exports
        /// from 0.
        /// </summary>
        public static string[] ShownColumns(string list, int first, params int[] hidden)
        {
            var shown = new List<string>();
            int position = first;
            foreach (System.Text.Json.JsonProperty key in System.Text.Json.JsonDocument.Parse(list).RootElement[0].EnumerateObject())
            {
                if (Array.IndexOf(hidden, position++) < 0)
                {
                    shown.Add(key.Name);
                }
            }
            return shown.ToArray();
        }
    }

    /// <summary>
    /// The test server leaves the remote address empty; a browser on this machine would come from
    /// 127.0.0.1, which the licence and change-history code read.
    /// </summary>
    public class LoopbackConnectionFilter : IStartupFilter
    {
        public Action<IApplicationBuilder> Configure(Action<IApplicationBuilder> next)
        {
            return app =>
            {
                app.Use(async (context, nextMiddleware) =>
                {
                    context.Connection.RemoteIpAddress = IPAddress.Loopback;
                    await nextMiddleware();
                });
                next(app);
            };
        }
    }

    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFactory>
    {
    }
}
