namespace RalleLor.TMS.CommonLibrary
{
    /// <summary>
    /// The answers that the save, update and delete actions give the page scripts, in the form
    /// the scripts read: [{"status": ..., "Message": ...}].
    /// </summary>
    public static partial class CommonMessage
    {
        public static readonly string SaveMessage = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
        public static readonly string UpdateMessage = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
        public static readonly string DuplicateMessage = "[{\"status\": \"alert\", \"Message\":\"Record already exists.\"}]";
        public static readonly string DeleteSatus = "[{\"status\": \"success\", \"Message\":\"Record deleted. \"}]";
        public static readonly string Failed = "[{\"status\": \"alert\", \"Message\":\"Failed to process the request.\"}]";
        public static readonly string Norights = "[{\"status\": \"noright\"}]";
        public static readonly string ErrorMessage = "[{\"status\": \"alert\", \"Message\":\"Error occur while processing.\"}]";

        /// <summary>The operationType values that the SaveUpdate actions receive.</summary>
        public enum OperationType
        {
            Save = 1,
            Update = 2
        }

        /// <summary>The operationType values of the OS integration screen.</summary>
        public enum OperatonType
        {
            Insert = 1,
            Update = 2
        }
    }
}
