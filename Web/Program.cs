/*
 * Builds and runs the generic host with Startup as the web startup class. Main blocks in Run until
 * shutdown, and the host also adds an AreaFromNamespace convention to MvcOptions next to whatever
 * Startup sets up.
 */
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

namespace RalleLor.TMS.Web
{
    public class Program
    {
        public static void Main(string[] args)
        {
            CreateHostBuilder(args).Build().Run();
        }

        public static IHostBuilder CreateHostBuilder(string[] args) =>
            Host.CreateDefaultBuilder(args)
                .ConfigureWebHostDefaults(webBuilder => webBuilder.UseStartup<Startup>())
                .ConfigureServices(services => services.Configure<MvcOptions>(options => options.Conventions.Add(new AreaFromNamespace())));
    }
}
