/*
 * Plain data holders with public get/set properties and no behaviour; nothing here checks or links
 * their values.
 */
using System;


namespace RalleLor.TMS.Web.Areas.TAMS.Controllers
{
    public class AuthoUserResult
    {
        public long TCUPHID { get; set; }
        public long MTAMSCPID { get; set; }
    }
    public class SIncharge
    {
        public int TokenAssignerID { get; set; }
        /// <summary>
        /// A string, unlike the DateTime OperationMonth below, so the day's text format is left to
        /// callers.
        /// </summary>
        public string OperationDay { get; set; }
        public int ShiftID { get; set; }
        /// <summary>
        /// Same two ID fields and types as AuthoUserResult, but no shared base type, so values are
        /// copied field by field.
        /// </summary>
        public long TCUPHID { get; set; }
        public long MTAMSCPID { get; set; }
    }

    public class showTokenDetail
    {
        public int ProjectID { get; set; }
        public int PlazaID { get; set; }
        public System.DateTime OperationMonth { get; set; }
        public string Userid { get; set; }
        public long TokenNo { get; set; }
        public int OperationTypeID { get; set; }
    }

    public class ShowLaneOnlinePaymentSummary
    {
        public string Payment { get; set; }
        /// <summary>
        /// Decimal keeps amounts exact in base ten.
        /// </summary>
        public decimal Amount { get; set; }
    }

    public class ShowLaneDetail
    {
        public string LaneIp { get; set; }
        public string LaneDatabaseName { get; set; }
        public int LaneID { get; set; }

        public string LaneName { get; set; }
    }

    public class ShowSWBUser
    {
        public int OperationType { get; set; }
    }
}
