namespace RalleLor.TMS.CommonLibrary
{
    /// <summary>
    /// The JSON answers the screens' save, update and delete calls return; the page script reads
    /// status and shows Message.
    /// </summary>
    public static partial class CommonMessage
    {
        public static readonly string SaveMessage = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
        public static readonly string UpdateMessage = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
        public static readonly string DeleteSatus = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
        public static readonly string DuplicateMessage = "[{\"status\": \"alert\", \"Message\":\"Record already exists.\"}]";
        public static readonly string Failed = "[{\"status\": \"alert\", \"Message\":\"Could not be processed. Please try later.\"}]";
        public static readonly string Norights = "[{\"status\": \"noright\"}]";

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
