using Microsoft.Extensions.Configuration;

namespace RalleLor.TMS.CommonLibrary.Helper
{
    public enum DbConnectionType
    {
        SqlServerAuthentication,
        SqlServerWindowsAuthentication,
        MySql,
        Oracle,
        PostgreSQL,
        SqlServer,
        MsSql
    }

    public enum LaneDbConnectionType
    {
        SqlServerAuthentication,
        SqlServerWindowsAuthentication,
        MySql,
        Oracle
    }

    /// <summary>
    /// Application settings, filled by Startup from the AppSetting section.
    /// </summary>
    public static partial class Config
    {
        public static IConfiguration Configuration { get; set; }
        public static DbConnectionType DbType { get; set; }
        public static string ConString { get; set; }
        private static string loggedPath;

        /// <summary>
        /// The folder of the log files; it is created when set, since every request writes there.
        /// </summary>
        public static string LoggedPath
        {
            get { return loggedPath; }
            set
            {
                loggedPath = value;
                if (!string.IsNullOrEmpty(value))
                {
                    System.IO.Directory.CreateDirectory(value);
                }
            }
        }
        public static string AppPort { get; set; }
        public static string ReportPath { get; set; }
        public static string PdfViewerPath { get; set; }
        public static string PdfTempPath { get; set; }
        public static string PassValidatePath { get; set; }
        public static string IsImageFromFtp { get; set; }
        public static string ApiCertificatePath { get; set; }
        public static int LicenceType { get; set; }
        public static int IsLoginFlag { get; set; }
        public static int isRevertProcessStart { get; set; }
    }

    /// <summary>
    /// Lane database settings, filled by Startup from the LaneDbAppSetting section.
    /// </summary>
    public static partial class LaneDbConfig
    {
        public static IConfiguration LConfiguration { get; set; }
        public static LaneDbConnectionType LaneDbType { get; set; }
        public static string LaneDbConString { get; set; }
    }
}
