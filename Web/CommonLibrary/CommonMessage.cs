namespace RalleLor.TMS.CommonLibrary
{
    /// <summary>
    /// The answers the master screens send back to the page script (status and message), as
    /// the controllers write them inline.
    /// </summary>
    public static partial class CommonMessage
    {
        public static readonly string SaveMessage = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
        public static readonly string UpdateMessage = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
        public static readonly string DeleteSatus = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
        public static readonly string DuplicateMessage = "[{\"status\": \"alert\", \"Message\":\"Record already exists.\"}]";
        public static readonly string ErrorMessage = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
        public static readonly string Norights = "[{\"status\": \"noright\"}]";
    }
}
