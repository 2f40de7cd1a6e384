namespace RalleLor.TMS.CommonLibrary
{
    public static partial class CommonMessage
    {
        private static string customMessage;

        /// <summary>
        /// Set to a success text, read back as the success answer carrying that text.
        /// </summary>
        public static string CustomMessage
        {
            get { return "[{\"status\": \"success\", \"Message\":\"" + (customMessage ?? string.Empty).Replace("\"", "\\\"") + "\"}]"; }
            set { customMessage = value; }
        }
    }
}
