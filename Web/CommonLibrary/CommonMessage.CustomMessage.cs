namespace RalleLor.TMS.CommonLibrary
{
    public static partial class CommonMessage
    {
        /// <summary>
        /// A message the fare actions set before answering with it (e.g. "Fare: X saved
        /// successfully."); read back it gives the answer in the form the scripts read.
        /// </summary>
        public static string CustomMessage
        {
            get { return "[{\"status\": \"success\", \"Message\":\"" + customMessage + "\"}]"; }
            set { customMessage = value; }
        }

        private static string customMessage = string.Empty;
    }
}
