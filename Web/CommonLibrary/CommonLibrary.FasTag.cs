using System;
using System.Collections.Generic;
using FluentNHibernate.Mapping;
using NHibernate;

namespace RalleLor.TMS.CommonLibrary
{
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
