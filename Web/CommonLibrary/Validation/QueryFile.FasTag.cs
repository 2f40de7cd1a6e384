
/*
 * Holds the SQL text of the FASTag manual request list and the online status screens as static
 * strings, which are built once when the class is first used.
 */
namespace RalleLor.TMS.CommonLibrary.Validation
{
    /// <summary>
    /// SQL of the manual request/response and the online transaction status screens.
    /// </summary>
    public static partial class QueryFile
    {
        /// <summary>
        /// REQUESTTIME and RESPONSETIME are formatted as yyyy-mm-dd hh:mm:ss and LANEID is cast to
        /// CHAR, so all three come back as text.
        /// </summary>
        public static readonly string strGetManualRequestAndResponse =
            "SELECT RequestNumber, TAGID, REGNUMBER, TID, VEHICLECLASS, TAGSTATUS, EXCCODE, COMVEHICLE,"
            + " DATE_FORMAT(REQUESTTIME, '%Y-%m-%d %H:%i:%s') AS REQUESTTIME, DATE_FORMAT(RESPONSETIME, '%Y-%m-%d %H:%i:%s') AS NewREQUESTTIME,"
            + " CAST(LANEID AS CHAR) AS LANEID, IsTfd FROM fastagmanualrequest";

        // Today's transactions with their request; the caller appends WHERE on Txnts, FTU and FTR.
        public static readonly string strGetOnlineStatus =
            "SELECT FTU.Txnid, FTU.Txnts, DATE_FORMAT(FTU.Txnts, '%Y-%m-%d %H:%i:%s') AS TransDateTime, CAST(FTU.LaneID AS CHAR) AS LaneID, FTR.TagID, FTU.TMDTagVRN, FTU.TMDTagVC AS TagClass, FTU.MapperClass,"
            + " FTU.VDAVC AS AVCClass, FTU.IsViolation, FTU.TollFare, FTU.Result, DATE_FORMAT(FTR.RequestTime, '%Y-%m-%d %H:%i:%s') AS RequestTime,"
            + " DATE_FORMAT(FTR.ResponseTime, '%Y-%m-%d %H:%i:%s') AS ResponseTime, FTU.TID, FTU.HTransactionNumber, FTU.AcceptedAmount, FTU.ViolationAmount"
            + " FROM fasttagtransactionupload FTU INNER JOIN fastagreqpay FTR ON FTR.FastagTransactionNumber = FTU.Txnid";

        /// <summary>
        /// This is the same string as strGetOnlineStatus. It must stay below that field, because
        /// static initializers in one file run in text order, and placed above it would copy null.
        /// </summary>
        public static readonly string strGetOnlineStatusArchive = strGetOnlineStatus;
    }
}
