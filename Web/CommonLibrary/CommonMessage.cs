namespace RalleLor.TMS.CommonLibrary
{
    /// <summary>
    /// The answers that save, update and delete actions send to the page, as the page scripts
    /// read them: a one-element JSON array with status and Message.
    /// </summary>
    public static class CommonMessage
    {
        public static string SaveMessage = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
        public static string UpdateMessage = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
        public static string DeleteSatus = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
        public static string DuplicateMessage = "[{\"status\": \"alert\", \"Message\":\"Record already exists.\"}]";
        public static string Failed = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";
        public static string Norights = "[{\"status\": \"noright\"}]";
    }

    /// <summary>
    /// Session keys of the signed-in user.
    /// </summary>
    public static class Globals
    {
        public const string login = "LoginInfo";
        public const string UserInfo = "UserInfo";
    }

    /// <summary>
    /// Session keys of the signed-in user.
    /// </summary>
    public static class SessionKeyContainer
    {
        public const string LoginInfo = "LoginInfo";
        public const string UserInfo = "UserInfo";
    }
}
