namespace RalleLor.TMS.CommonLibrary.Validation
{
    /// <summary>
    /// SQL of the audit reports (Audit vs AVC, Auto audit). The callers
    /// append their own WHERE clause and order.
    /// </summary>
    public static partial class SQLQueries
    {
        // Image path parts of a plaza: {0} plaza.
        public static readonly string GetPlazaPath = RalleLor.TMS.CommonLibrary.FasTag.FastagTransaction.getPlazaPath;

        // Audited transactions with their audit and AVC class; the caller appends a WHERE on the
        // columns of lanetransactions (alias LT: TDateTime, PlazaID, AuditSubClassID, ...).
        public static readonly string AVCToAuditvsAVC =
            "SELECT LT.ProjectID, LT.PlazaID, CAST(IFNULL(LT.HTransactionNumber, '0') AS SIGNED) AS HTransactionNumber,"
            + " LT.LaneTransactionNumber, IFNULL(LT.AVCTransactionNumber, 0) AS AVCTransactionNumber,"
            + " (SELECT sc.SubClassName FROM msubclass sc WHERE sc.SubClassID = LT.AuditSubClassID) AS AuditClass,"
            + " (SELECT sc.SubClassName FROM msubclass sc WHERE sc.SubClassID = LT.AVCSubClassID) AS AVCclass,"
            + " LT.LaneID, LT.TDateTime, LT.ShiftID, DATE_FORMAT(LT.TDateTime, '%d/%m/%Y %H:%i:%s') AS DateTime"
            + " FROM lanetransactions LT";

        // Automatically audited transactions; the caller appends a WHERE on the derived table's
        // columns (AuditDateTime, AuditMode, IsAudited, PlazaID, ProjectID) and "order by ADateTime".
        public static readonly string ShowAutoAuditTransactions =
            "SELECT * FROM (SELECT LT.ProjectID, LT.PlazaID, LT.LaneTransactionNumber,"
            + " CAST(IFNULL(LT.HTransactionNumber, '0') AS SIGNED) AS HTransactionNumber, LT.FastagTransactionNumber, LT.CardID,"
            + " LT.VehicleNumber, IFNULL(LI.LaneNumber, CAST(LT.LaneID AS CHAR)) AS Lane, LT.TDateTime,"
            + " DATE_FORMAT(LT.TDateTime, '%d/%m/%Y %H:%i:%s') AS DateTime, DATE_FORMAT(LT.AuditDateTime, '%Y-%m-%d %H:%i:%s') AS ADateTime,"
            + " LT.LaneID, LT.ShiftID, CAST(LT.ShiftID AS CHAR) AS ShiftsType,"
            + " (SELECT sc.SubClassName FROM msubclass sc WHERE sc.SubClassID = LT.TCSubClassID) AS ClassName,"
            + " (SELECT sc.SubClassName FROM msubclass sc WHERE sc.SubClassID = LT.AVCSubClassID) AS AVCClassName,"
            + " (SELECT sc.SubClassName FROM msubclass sc WHERE sc.SubClassID = LT.AuditSubClassID) AS AuditClass,"
            + " LT.TagClassID AS TagClass, PM.Description AS PaymentMeans, LT.TCUserID, LT.AuditorID AS AuditUser,"
            + " LT.TCSubClassID AS TcClassID, LT.AVCSubClassID AS AVCClassID, LT.TotalPaidAmount, IFNULL(LT.OperationShiftNumber, 0) AS OperationShiftNumber,"
            + " LT.PaymentMeansID, LT.IsAudited, LT.AuditMode, LT.IsFakeViolation, LT.PMethodID, LT.AuditDateTime, LT.LaneDirectionID"
            + " FROM lanetransactions LT LEFT JOIN laneinfo LI ON LI.LaneID = LT.LaneID"
            + " LEFT JOIN mpaymentmeans PM ON PM.PaymentMeansID = LT.PaymentMeansID) AS AA ";
    }
}
