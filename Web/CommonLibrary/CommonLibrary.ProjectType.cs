namespace RalleLor.TMS.CommonLibrary
{
    /// <summary>
    /// Members the Reporting controllers call: the kind of product a log line comes from.
    /// </summary>
    public partial class CommonLibrary
    {
        /// <summary>The product a log line is written for.</summary>
        public enum ProjectType
        {
            IPLaza = 1
        }

        /// <summary>Writes a log line of the given product, like WriteLog with its level.</summary>
        public static void WriteLog(LogType logType, string title, string user, string detail, ProjectType projectType)
        {
            WriteLog(logType, title, user, detail, (int)projectType);
        }
    }
}
