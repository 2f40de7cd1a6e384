
namespace RalleLor.TMS.CommonLibrary
{
    /// <summary>
    /// SQL of the FASTag dashboard; the caller appends a date (and a closing quote and ORDER BY).
    /// </summary>
    public static partial class Constants
    {
        // BLT (blacklist) files of a type: the caller appends the type, the day and the order.
        public static readonly string gsf =
            "SELECT FileName, DATE_FORMAT(FileDateTime, '%Y-%m-%d %H:%i:%s') AS FileDateTime, DATE_FORMAT(AddedDateTime, '%Y-%m-%d %H:%i:%s') AS AddedDateTime,"
            + " DATE_FORMAT(MergeTime, '%Y-%m-%d %H:%i:%s') AS MergeTime, RecordCount FROM fastagbltfiles WHERE FileType = '";

        // Pay requests of the day.
        public static readonly string gsc =
            "SELECT FastagTransactionNumber, DATE_FORMAT(TransactionDateTime, '%Y-%m-%d %H:%i:%s') AS TransactionDateTime, TagID, Result,"
            + " CAST(TollFare AS SIGNED) AS TollFare, VRN, DATE_FORMAT(RequestTime, '%Y-%m-%d %H:%i:%s') AS RequestTime,"
            + " DATE_FORMAT(ResponseTime, '%Y-%m-%d %H:%i:%s') AS ResponseTime FROM fastagreqpay WHERE CAST(TransactionDateTime AS DATE) = '";

        // Query exceptions of the day (FRD).
        public static readonly string guj =
            "SELECT FRD.RequestNo, DATE_FORMAT(FRD.RequestTime, '%Y-%m-%d %H:%i:%s') AS RequestTime, FRD.ResponseID,"
            + " DATE_FORMAT(FRD.ResponseTime, '%Y-%m-%d %H:%i:%s') AS ResponseTime, DATE_FORMAT(FRD.ResponseEndTime, '%Y-%m-%d %H:%i:%s') AS ResponseEndTime"
            + " FROM fastagqueryexception FRD WHERE CAST(FRD.RequestTime AS DATE) = '";

        // Services of the server that the dashboard checks and starts.
        public static readonly string guk =
            "SELECT ServiceID, ServiceName, ServiceStatusCommand, ServiceStartCommand, 0 AS ServiceStatus FROM mserverservices WHERE Active = 1 ORDER BY ServiceID";

        // TRC (transaction reconciliation) files of a type.
        public static readonly string gse =
            "SELECT FileName, DATE_FORMAT(FileDateTime, '%Y-%m-%d %H:%i:%s') AS FileDateTime, TransactionCount, AcceptedCount,"
            + " CAST(AcceptedAmount AS SIGNED) AS AcceptedAmount, CAST(DiscountedAmount AS SIGNED) AS DiscountedAmount FROM fastagtrcfiles WHERE FileType = '";

        // ICD 2.5 violations of the day (FVR).
        public static readonly string gsn =
            "SELECT FVR.FastagTransactionNumber, DATE_FORMAT(FVR.TransactionDateTime, '%Y-%m-%d %H:%i:%s') AS TransactionDateTime, FVR.TagID, FVR.VRN,"
            + " FVR.MapperClass, FVR.AVCClass, DATE_FORMAT(FVR.RequestTime, '%Y-%m-%d %H:%i:%s') AS RequestTime,"
            + " DATE_FORMAT(FVR.ResponseTime, '%Y-%m-%d %H:%i:%s') AS ResponseTime, FVR.ViolationAmount, FVR.ProcessedAmount,"
            + " DATE_FORMAT(FVR.ProcessedDate, '%Y-%m-%d %H:%i:%s') AS ProcessedDate FROM fastagviolationresponse FVR WHERE CAST(FVR.TransactionDateTime AS DATE) = '";
    }

    /// <summary>
    /// SQL of the other SI (OSI) list and the reconciliation report; the callers append their
    /// WHERE and ORDER BY.
    /// </summary>
    public static partial class CommandHelper
    {
        public static readonly string ReconcOSISelectQuery =
            "SELECT OAT.entryMsgID AS Txn_no, DATE_FORMAT(OAT.entryTransactionDateTime, '%Y-%m-%d %H:%i:%s') AS Txn_dt, OAT.lpNumber AS veh_reg_no,"
            + " OAT.tID AS daily_pass_id, OAT.tagId AS tag_id, CAST(OAT.laneId AS CHAR) AS lane_id, p.Description AS PlazaName, 'OSI' AS SI, OAT.amount AS amt_paid,"
            + " OAT.shift AS OtherShift, OAT.tcClass AS OtherTCClass, OAT.tagClass AS OtherTagClass, OAT.avcClass AS OtherAVCClass, ";

        public static readonly string ReconcPaytmOSIQuery = "'Paytm' AS OtherPaymentMeans,";

        public static readonly string ReconcOSIReadQuery =
            " '' AS StartDate FROM osiacquirertransactions OAT LEFT JOIN mplazas p ON p.PlazaID = OAT.PlazaID";

        // {0} start, {1} end (date and time).
        public static readonly string ShowAddedTimeRangeColumn = " OAT.AddedDate BETWEEN '{0}' AND '{1}'";

        public static readonly string ReconcFTRSelectQuery =
            "SELECT OAT.Txn_no, DATE_FORMAT(OAT.Txn_dt, '%Y-%m-%d %H:%i:%s') AS Txn_dt, OAT.veh_reg_no, OAT.daily_pass_id, OAT.tag_id,"
            + " CAST(OAT.lane_id AS CHAR) AS lane_id, p.Description AS PlazaName, OAT.SI, OAT.amt_paid, OAT.OtherPaymentMeans, OAT.OtherShift,"
            + " OAT.OtherTCClass, OAT.OtherTagClass, OAT.OtherAVCClass FROM ositransactions OAT LEFT JOIN mplazas p ON p.PlazaID = OAT.PlazaID";

        // Reprocessed transactions (ITRH) with their bank transaction (FTU).
        public static readonly string ReprocessFastagGrid =
            "SELECT ITRH.ProjectID, ITRH.PlazaID, ITRH.FastagTransactionNumber, IFNULL(FTU.Txnid, '') AS Txnid, ITRH.TransactionDateTime,"
            + " DATE_FORMAT(ITRH.TransactionDateTime, '%Y-%m-%d %H:%i:%s') AS TxnDateTime, DATE_FORMAT(ITRH.ReprocessDateTime, '%Y-%m-%d %H:%i:%s') AS NewTrxnDateTime,"
            + " ITRH.ReprocessDateTime, DATE_FORMAT(ITRH.ReprocessDateTime, '%Y-%m-%d %H:%i:%s') AS ReprocessTxnDateTime, ITRH.OldTagId, ITRH.OldTId, ITRH.NewTagId,"
            + " ITRH.NewTId, IFNULL(FTU.TMDTagVC, '') AS TMDTagVC, IFNULL(FTU.VDAVC, '') AS VDAVC, IFNULL(FTU.TMDTagVC, '') AS TagClass,"
            + " IFNULL(FTU.VDAVC, '') AS AVCClass, CAST(IFNULL(FTU.LaneID, '') AS CHAR) AS LaneID, IFNULL(FTU.VDLPNumber, '') AS VehicleNo, 10 AS PaymentMeansID,"
            + " ITRH.ReprocessType FROM fastagreprocessedhistory ITRH LEFT JOIN fasttagtransactionupload FTU ON FTU.Txnid = ITRH.FastagTransactionNumber ";
    }

    /// <summary>
    /// Builds a multi-row INSERT for the tables the upload screen fills.
    /// </summary>
    public static partial class GlobalVariables
    {
        /// <summary>
        /// INSERT INTO table (its upload columns) VALUES values; values is "(...),(...)" in the
        /// column order of the table's upload. An unknown table gives a plain INSERT INTO table
        /// VALUES values.
        /// </summary>
        public static string CommaSeparatedQuery_Generate(string tableName, string values)
        {
            string columns = tableName.ToLower() == "plazabankcomprsn"
                ? " (FastagTransactionNumber, TransactionDateTime, TagId, LicencePlateNo, TagClass, AVCVehicleClass, MapperVehicleClass, TxnStatus, AcceptedAmount)"
                : "";
            return "INSERT INTO " + tableName + columns + " VALUES " + values;
        }
    }
}
