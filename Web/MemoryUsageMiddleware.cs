/*
 * Measures how much the managed heap grew while the rest of the request pipeline handled a
 * request, and appends one timestamped line per request to a daily log file. Invoke samples the
 * heap size around the downstream call, converts the difference to KB and MB, and hands the
 * message to MemoryLog, which creates or appends to that day's file.
 */
using Microsoft.AspNetCore.Http;
using RalleLor.TMS.CommonLibrary.Helper;
using System;
using System.IO;
using System.Threading.Tasks;

namespace RalleLor.TMS.Web
{
    public class MemoryUsageMiddleware
    {
        private readonly RequestDelegate _next;

        public MemoryUsageMiddleware(RequestDelegate next)
        {
            _next = next;
        }

        //Memory profiling per request
        public async Task Invoke(HttpContext context)
        {
            // GetTotalMemory(false) forces no collection, so the difference also counts
            // allocations by concurrent requests and can be negative if a collection ran
            // meanwhile.
            long beforeMemory = GC.GetTotalMemory(false);
            await _next(context);
            long afterRequestMemory = GC.GetTotalMemory(false);
            long memoryUsed = afterRequestMemory - beforeMemory;

            string urlpath = context.Request.Path;
            double memoryUsedD = memoryUsed;
            double OneKB = 1024d;
            double OneMB = Math.Pow(1024d, 2d);
            // Example: 1,572,864 bytes gives 1536 KB and 1.5 MB, each rounded to two decimals.
            double memoryUsedInKB = Math.Round(memoryUsedD / OneKB, 2);
            double memoryUsedInMB = Math.Round(memoryUsedD / OneMB, 2);

            MemoryLog("Memory used by " + urlpath + " : " + memoryUsed.ToString() + " bytes (" + memoryUsedInKB.ToString() + " KB, (" + memoryUsedInMB.ToString() + " MB))");
        }

        public static void MemoryLog(string logMsg)
        {
            string logLevel = string.Empty;
            string strFileName = string.Empty;

            // The path is joined by plain concatenation, so LoggedPath must end with a directory
            // separator.
            strFileName = Config.LoggedPath + "Memory_consumption_Log_" + DateTime.Now.ToString("dd_MM_yyyy") + ".log";

            FileStream fileStram = null;
            if (!File.Exists(strFileName))
            {
                using (fileStram = File.Create(strFileName)) { }
            }

            using (fileStram = new FileStream(strFileName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
            {
                using (StreamWriter sw = new StreamWriter(fileStram))
                {
                    sw.Write(string.Format(DateTime.Now.ToString("HH:mm:ss.fff") + "\t{0}", logMsg));
                    sw.Write(Environment.NewLine);
                    sw.Close();
                    fileStram.Close();
                }
            }
        }
    }
}
