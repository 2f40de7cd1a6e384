using System;
using System.Collections.Generic;
using FluentNHibernate.Mapping;
using NHibernate;

namespace RalleLor.TMS.CommonLibrary
{
    /// <summary>
    /// The answers the master screens send back, as JSON arrays of one status object.
    /// </summary>
    public static partial class CommonMessage
    {
        public static readonly string SaveMessage = "[{\"status\": \"success\", \"Message\":\"Saved successfully.\"}]";
        public static readonly string UpdateMessage = "[{\"status\": \"success\", \"Message\":\"Updated successfully.\"}]";
        public static readonly string DuplicateMessage = "[{\"status\": \"duplicate\", \"Message\":\"Record already exists.\"}]";
        public static readonly string DeleteSatus = "[{\"status\": \"success\", \"Message\":\"Record deleted.\"}]";
    }

    public partial class CommonLibrary
    {
        /// <summary>
        /// The FASTag rejection reasons with their type name ({st} entity ShowReason).
        /// </summary>
        public static readonly string QRY_GET_FAS_REJ_REASON = "SELECT st.* FROM vw_fastagerrreason st ORDER BY st.ErrReasonID";

        /// <summary>
        /// Who a log line is written for.
        /// </summary>
        public enum LogUser
        {
            Web = 1,
            Service = 2
        }
    }
}
