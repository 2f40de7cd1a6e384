
/*
 * Keeps the SQL text for the FASTag transaction view, reprocessing, violation audit and review as
 * static strings in partial classes, in two namespaces. Callers either fill {n} places with
 * string.Format or join fragments: a WHERE or " AND ..." tail, or a table name placed between two
 * halves of a query. Several fields point to the same string, so editing one text changes every
 * screen that uses it. The review query is built as GetVoilationFasTag.s, then a table name, then
 * GetVoilationFasTag1.s, with StrAll.s available to sort it. UpdateOcrAnprNumberQuery uses named
 * :parameters, not format places.
 */
namespace RalleLor.TMS.CommonLibrary.FasTag
{
    /// <summary>
    /// SQL of the ETC transaction screen. getPlazaPath: {0} plaza. TransactionData: the select
    /// that the caller follows with its WHERE (alias ftu, lt, trd) and ORDER BY.
    /// </summary>
    public static partial class FastagTransaction
    {
        /// <summary>
        /// Only plazas whose ProjectID matches a row in mprojects are returned, because of the
        /// INNER JOIN. A null IP address or short name comes back as an empty string. {0} is
        /// inserted without quotes, so the caller must pass a bare numeric id.
        /// </summary>
        public static readonly string getPlazaPath =
            "SELECT p.PlazaID, IFNULL(p.ServerIPAddress, '') AS ServerIPAddress, IFNULL(pr.ShortName, '') AS ProjectShortName, IFNULL(p.ShortName, '') AS PlazaShortName"
            + " FROM mplazas p INNER JOIN mprojects pr ON pr.ProjectID = p.ProjectID WHERE p.PlazaID = {0}";

        /// <summary>
        /// fasttagtransactionupload drives the result, and every lane-side table is LEFT JOINed. An
        /// upload with no lane transaction still gives a row, with the IFNULL defaults of 0 or ''.
        /// lt.TagClassID, lt.TCUserID and lt.TIDNo have no default and can be NULL. Lane is built
        /// with CONCAT, so LaneID 3 gives "Lane 3". If fastagtxnreasondetail holds two reason rows
        /// for one Txnid, that upload appears twice.
        /// </summary>
        public static readonly string TransactionData =
            "SELECT ftu.ProjectID, ftu.PlazaID, ftu.Txnts, ftu.LaneID, CONCAT('Lane ', ftu.LaneID) AS Lane, IFNULL(lt.ShiftID, 0) AS ShiftID,"
            + " CAST(IFNULL(lt.ShiftID, '') AS CHAR) AS Shift, IFNULL(lt.TCSubClassID, 0) AS TCSubClassID, IFNULL(sc.SubClassName, '') AS TCClass,"
            + " ftu.TMDTagVC AS TagClass, ftu.VDAVC AS AVCClass, IFNULL(lt.IsHandheld, 0) AS ProcessMode, IFNULL(lt.PaymentMeansID, 0) AS PaymentMeansID,"
            + " ftu.TMDTagVRN AS VehicleNo, ftu.VehicleTagID AS TagID, ftu.Txnid AS FastagTransactionNumber, ftu.HTransactionNumber AS HTrxnNumber,"
            + " ftu.LaneTransactionNumber, ftu.LaneTransactionNumber AS ImgLaneTransactionNumber, DATE_FORMAT(ftu.Txnts, '%Y-%m-%d %H:%i:%s') AS DateTime,"
            + " DATE_FORMAT(ftu.RVRts, '%Y-%m-%d %H:%i:%s') AS TxnDate, IFNULL(lt.IsViolation, 0) AS IsViolation, IFNULL(trd.ReasonCode, '') AS CCHStatus,"
            + " ftu.Result, ftu.AcceptedAmount, ftu.ViolationAmount AS ViolationAcceptedAmount, ftu.IsReprocessed,"
            + " IFNULL(lt.TCClassID, 0) AS TCClassID, IFNULL(lt.AVCClassID, 0) AS AVCClassID, IFNULL(lt.AVCSubClassID, 0) AS AVCSubClassID, lt.TagClassID, IFNULL(lt.LaneDirectionID, 0) AS LaneDirectionID,"
            + " IFNULL(lt.PMethodID, 0) AS PMethodID, lt.TCUserID, lt.TIDNo, IFNULL(lt.FAmount, 0) AS FAmount, IFNULL(lt.TotalPaidAmount, 0) AS TotalPaidAmount, IFNULL(lt.WIMClassID, 0) AS WIMClassID"
            + " FROM fasttagtransactionupload ftu"
            + " LEFT JOIN lanetransactions lt ON lt.LaneTransactionNumber = ftu.LaneTransactionNumber"
            + " LEFT JOIN msubclass sc ON sc.SubClassID = lt.TCSubClassID"
            + " LEFT JOIN fastagtxnreasondetail trd ON trd.Txnid = ftu.Txnid";
    }

    /// <summary>
    /// SQL of the FASTag reprocess screen; the {n} places are filled with string.Format.
    /// </summary>
    public static partial class FasTagSql
    {
        // Declined transactions; the caller appends WHERE on ITR (TransactionDateTime, PlazaID,
        // TagId, IsProcessed, ReasonCode).
        public static readonly string GetMALDataForReprocess =
            "SELECT ITR.LaneTransactionNumber, ITR.FastagTransactionNumber, ITR.TransactionDateTime, CAST(ITR.LaneID AS CHAR) AS LaneID, ITR.TagId,"
            + " ITR.TId, ITR.TId AS VehicleTID, ITR.PlateNumber, ITR.TagClass, ITR.TCClassID, ITR.AVCClassID, ITR.ReasonCode, IFNULL(ITR.IsProcessed, 0) AS IsProcessed"
            + " FROM ihmcltollreconciliation ITR ";

        // Exempted or violation lane transactions; the caller appends WHERE on LT.
        public static readonly string GetExemViolList =
            "SELECT LT.LaneTransactionNumber, LT.TDateTime AS TransactionDateTime, CAST(LT.LaneID AS CHAR) AS LaneID, IFNULL(LT.CardID, '') AS TagId,"
            + " IFNULL(LT.TIDNo, '') AS VehicleTID, IFNULL(LT.VehicleNumber, '') AS PlateNumber, IFNULL(LT.TagClassID, '') AS TagClass, LT.TCClassID,"
            + " LT.AVCClassID, LT.PaymentMeansID FROM lanetransactions LT ";

        /// <summary>
        /// Begins with " AND", so it must follow a WHERE that is already present. It keeps rows
        /// whose AVC class is above zero and above the TC class. TC 2 with AVC 4 is kept; AVC 0 or
        /// TC 4 with AVC 4 is dropped.
        /// </summary>
        public static readonly string GetExempVolltrans = " AND LT.TCClassID < LT.AVCClassID AND LT.AVCClassID > 0 ";

        // {0} lane transaction number.
        public static readonly string GetFastagTransSql =
            "SELECT LaneTransactionNumber, FastagTransactionNumber, TransactionDateTime FROM fastagreprocessedhistory WHERE NewLaneTransactionNumber = {0}";

        // {0} new number, {1} new time, {2} lane, {3} tag, {4} TID, {5} time, {6} old number,
        // {7} new FASTag transaction number, {8} plate.
        public static readonly string DeleteLanetransaction_WithRP =
            "UPDATE lanetransactions SET LaneTransactionNumber = {0}, TDateTime = '{1}', LaneID = {2}, CardID = '{3}', TIDNo = '{4}', ModifyTime = '{5}',"
            + " FastagTransactionNumber = '{7}', VehicleNumber = '{8}', IsReprocessed = 1 WHERE LaneTransactionNumber = {6}";

        /// <summary>
        /// This is an UPDATE and removes no rows. It reads only {0}, {1}, {2} and {6}, so the
        /// argument array built for DeleteLanetransaction_WithRP can be passed unchanged.
        /// string.Format ignores extra arguments but throws FormatException if fewer than seven are
        /// given.
        /// </summary>
        public static readonly string DeleteLaneSwb_WithRP =
            "UPDATE laneswbtransaction SET ReprocessedNumber = {0}, TDateTime = '{1}' WHERE LaneID = {2} AND LaneTransactionNumber = {6}";

        /// <summary>
        /// Holds the same string as DeleteLaneSwb_WithRP, so a change to one applies to both.
        /// </summary>
        public static readonly string DeleteLaneSwb_WithRPL = DeleteLaneSwb_WithRP;

        /// <summary>
        /// Same update as DeleteLanetransaction_WithRP, but FastagTransactionNumber and
        /// VehicleNumber are left unchanged. It needs at least seven format arguments, {0} to {6}.
        /// </summary>
        public static readonly string UpdateLanetransactionofModifyTime =
            "UPDATE lanetransactions SET LaneTransactionNumber = {0}, TDateTime = '{1}', LaneID = {2}, CardID = '{3}', TIDNo = '{4}', ModifyTime = '{5}',"
            + " IsReprocessed = 1 WHERE LaneTransactionNumber = {6}";

        /// <summary>
        /// Holds the same string as UpdateLanetransactionofModifyTime.
        /// </summary>
        public static readonly string UpdateLanetransactionofModifyTimeL = UpdateLanetransactionofModifyTime;

        // {0} new number, {1} old number.
        public static readonly string UpdateIhmcltollreconciliation =
            "UPDATE ihmcltollreconciliation SET IsProcessed = 1, NewLaneTransactionNumber = {0} WHERE LaneTransactionNumber = {1}";

        // {0} new number, {1} first number, {2} old number, {3} time (quoted).
        public static readonly string InsertintoReprocessdHistorySql =
            "INSERT INTO fastagreprocessedhistory (NewLaneTransactionNumber, LaneTransactionNumber, OldLaneTransactionNumber, ReprocessDateTime,"
            + " ProjectID, PlazaID, FastagTransactionNumber, TransactionDateTime, OldTagId, OldTId, NewTagId, NewTId, ReprocessType)"
            + " SELECT {0}, {1}, {2}, {3}, ProjectID, PlazaID, FastagTransactionNumber, TransactionDateTime, TagId, TId, TagId, TId, 'Auto'"
            + " FROM ihmcltollreconciliation WHERE LaneTransactionNumber = {2} OR NewLaneTransactionNumber = {0} LIMIT 1";

        // {0} number, {1} time, {2} lane, {3} tag, {4} TID, {5} time, {6} old number,
        // {7} NPCI class, {8} class, {9} sub-class, {10} plate.
        public static readonly string InsertLanetransactionofldt =
            "UPDATE lanetransactions SET TDateTime = '{1}', LaneID = {2}, CardID = '{3}', TIDNo = '{4}', ModifyTime = '{5}', NPCIClass = '{7}',"
            + " QCLASSID = '{8}', QCLASSSubID = '{9}', VehicleNumber = '{10}', PaymentMeansID = 10, IsReprocessed = 1 WHERE LaneTransactionNumber = {6}";

        /// <summary>
        /// Same argument layout as InsertLanetransactionofldt, but without the QCLASS and plate
        /// columns. {0} is never read, yet string.Format still needs eight arguments because {7} is
        /// used. LaneTransactionNumber stays unchanged, and PaymentMeansID is always set to 10.
        /// </summary>
        public static readonly string UpdateMobileLanetransaction =
            "UPDATE lanetransactions SET TDateTime = '{1}', LaneID = {2}, CardID = '{3}', TIDNo = '{4}', ModifyTime = '{5}', NPCIClass = '{7}',"
            + " PaymentMeansID = 10, IsReprocessed = 1 WHERE LaneTransactionNumber = {6}";

        // {0} project, {1} plaza, {2} shift, {3} number, {4}/{5} not used, {6} lane, {7} time,
        // {8} tag, {9} TID, {10}..{17} not used, {18} state, {19} new number, {20} old number,
        // {21} record type, {22} added time (quoted), {23} AVC class.
        public static readonly string InsertIntoIhmcHistPlate =
            "INSERT INTO ihmcltollreconciliationhistory (ProjectID, PlazaID, LaneTransactionNumber, LaneID, TransactionIDSentdatetime, TagId, TId,"
            + " TranStatus, NewLaneTransactionNumber, OldLaneTransactionNumber, RecordType, AddedDate, AVCClassID)"
            + " VALUES ({0}, {1}, {3}, {6}, '{7}', '{8}', '{9}', {18}, {19}, {20}, '{21}', {22}, {23})";

        /// <summary>
        /// The plate variant without AVCClassID, so it needs 23 arguments (up to {22}) instead of
        /// 24. {18}, {19}, {20} and {22} are written without quotes, so the caller must supply
        /// numbers, or text already quoted as it should appear in the SQL.
        /// </summary>
        public static readonly string InsertIntoIhmcHist =
            "INSERT INTO ihmcltollreconciliationhistory (ProjectID, PlazaID, LaneTransactionNumber, LaneID, TransactionIDSentdatetime, TagId, TId,"
            + " TranStatus, NewLaneTransactionNumber, OldLaneTransactionNumber, RecordType, AddedDate)"
            + " VALUES ({0}, {1}, {3}, {6}, '{7}', '{8}', '{9}', {18}, {19}, {20}, '{21}', {22})";

        // {0} plaza.
        public static readonly string GetPlazaPathC = FastagTransaction.getPlazaPath;
    }

    /// <summary>
    /// SQL of the violation screens, one entry per nested class, read as SQLConstants.X.s.
    /// </summary>
    public static partial class SQLConstants
    {
        /// <summary>
        /// Each nested class here holds one query in its static field s.
        /// </summary>
        public sealed class GetPlazaPath
        {
            /// <summary>
            /// Same text as FastagTransaction.getPlazaPath. Reading it first runs
            /// FastagTransaction's static initializer, so the value is set before use.
            /// </summary>
            public static readonly string s = FastagTransaction.getPlazaPath;
        }

        // Violations sent to the bank; the caller appends " AND ..." conditions on FTR and LT.
        public sealed class GetStaticFasTagInformation
        {
            /// <summary>
            /// The INNER JOIN keeps only reconciliation rows that have a lane transaction.
            /// msubclass is joined twice: sc on the TC sub-class and av on LT.AVCClassID.
            /// AuditClass is always an empty string. A NULL IsFastagAudit counts as not audited.
            /// The text ends with a space after the WHERE, ready for the caller's " AND ..." tail.
            /// </summary>
            public static readonly string s =
                "SELECT LT.LaneTransactionNumber, LT.LaneTransactionNumber AS ImgLaneTransactionNumber, IFNULL(LT.AVCTransactionNumber, 0) AS AVCTransactionNumber,"
                + " IFNULL(LT.OperationShiftNumber, 0) AS OperationShiftNumber, CAST(IFNULL(LT.HTransactionNumber, '') AS CHAR) AS HTransactionNumber,"
                + " FTR.FastagTransactionNumber, FTR.LaneID, FTR.TollZoneId, FTR.TagID, FTR.TID, FTR.VRN, FTR.TransactionDateTime,"
                + " DATE_FORMAT(FTR.TransactionDateTime, '%Y-%m-%d %H:%i:%s') AS TransDateTime, FTR.TMDTagVC, FTR.TMDTagVC AS TagClass,"
                + " IFNULL(sc.SubClassName, '') AS TcClassName, FTR.MapperClass, LT.AVCClassID, IFNULL(av.SubClassName, '') AS AVCClass, '' AS AuditClass,"
                + " IFNULL(LT.NoOfAxle, 0) AS NoOfAxle, IFNULL(LT.InterAxleDistance, 0) AS InterAxleDistance, IFNULL(LT.DoubleWheelDetected, 0) AS DoubleWheelDetected,"
                + " IFNULL(LT.VehicleHeight, 0) AS VehicleHeight, IFNULL(LT.VehicleLengh, 0) AS VehicleLengh, FTR.RespCode,"
                + " IFNULL(LT.ShiftID, 0) AS ShiftID, IFNULL(LT.TCClassID, 0) AS TCClassID, IFNULL(LT.TCSubClassID, 0) AS TCSubClassID, LT.TagClassID,"
                + " IFNULL(LT.AVCSubClassID, 0) AS AVCSubClassID, IFNULL(LT.PaymentMeansID, 0) AS PaymentMeansID, IFNULL(LT.LaneDirectionID, 0) AS LaneDirectionID,"
                + " IFNULL(LT.FAmount, 0) AS FAmount, IFNULL(LT.BankAcceptedAmount, 0) AS BankAcceptedAmount"
                + " FROM fastagtollreconciliation FTR INNER JOIN lanetransactions LT ON LT.LaneTransactionNumber = FTR.LaneTransactionNumber"
                + " LEFT JOIN msubclass sc ON sc.SubClassID = LT.TCSubClassID LEFT JOIN msubclass av ON av.SubClassID = LT.AVCClassID"
                + " WHERE FTR.IsViolation = 1 AND IFNULL(FTR.IsFastagAudit, 0) = 0 ";
        }

        /// <summary>
        /// Shares the query text with the FASTag screen.
        /// </summary>
        public sealed class GetStaticNETCInformation
        {
            /// <summary>
            /// Reading this runs GetStaticFasTagInformation's initializer first, so it never holds
            /// null.
            /// </summary>
            public static readonly string s = GetStaticFasTagInformation.s;
        }

        // {0} project, {1} plaza, {2} shift, {3} lane number, {4} H number, {5} FASTag number,
        // {6} AVC number, {7} lane, {8} toll zone, {9} tag, {10} VRN, {11} lane time,
        // {12} audit time (quoted), {14} tag class, {15} AVC class, {16}..{20} profile,
        // {36} response code, {37} user name, {38} user. The lane transaction takes the audit time
        // too: the violation review by audit date reads LT.AuditDateTime.
        public sealed class RejectTransactionByAuditorLaneTransactions
        {
            /// <summary>
            /// The format places jump from {12} to {14} and from {20} to {36}, but string.Format
            /// still needs 39 arguments because {38} is used. {12} is used unquoted in both
            /// statements, so the caller passes it once, already quoted. IsViolation is written as
            /// 0 here. The two statements run as one command separated by a semicolon, so the data
            /// provider must allow several statements per command.
            /// </summary>
            public static readonly string s =
                "INSERT INTO fastagtransactionaudit (ProjectID, PlazaID, OperationShiftNumber, LaneTransactionNumber, HTransactionNumber, FastagTransactionNumber,"
                + " AVCTransactionNumber, LaneID, TollZoneId, CARDID, VRN, DATETIME, AuditDATETIME, TMDTagVC, AVCClassID, NoOfAxle, InterAxleDistance,"
                + " DoubleWheelDetected, VehicleHeight, VehicleLengh, IsViolation, RespCode, AuditorName, AuditorID)"
                + " VALUES ({0}, {1}, {2}, {3}, '{4}', '{5}', {6}, {7}, '{8}', '{9}', '{10}', '{11}', {12}, '{14}', {15}, {16}, {17}, {18}, {19}, {20}, 0, '{36}', '{37}', {38});"
                + " UPDATE lanetransactions SET AuditDateTime = {12} WHERE LaneTransactionNumber = {3}";
        }

        /// <summary>
        /// Same layout and arguments as RejectTransactionByAuditorLaneTransactions; it differs only
        /// in writing IsViolation as 1.
        /// </summary>
        public sealed class AcceptTransactionByAuditorLaneTransactions
        {
            /// <summary>
            /// The text matches the reject query apart from the IsViolation literal, so column or
            /// placeholder changes must be made in both.
            /// </summary>
            public static readonly string s =
                "INSERT INTO fastagtransactionaudit (ProjectID, PlazaID, OperationShiftNumber, LaneTransactionNumber, HTransactionNumber, FastagTransactionNumber,"
                + " AVCTransactionNumber, LaneID, TollZoneId, CARDID, VRN, DATETIME, AuditDATETIME, TMDTagVC, AVCClassID, NoOfAxle, InterAxleDistance,"
                + " DoubleWheelDetected, VehicleHeight, VehicleLengh, IsViolation, RespCode, AuditorName, AuditorID)"
                + " VALUES ({0}, {1}, {2}, {3}, '{4}', '{5}', {6}, {7}, '{8}', '{9}', '{10}', '{11}', {12}, '{14}', {15}, {16}, {17}, {18}, {19}, {20}, 1, '{36}', '{37}', {38});"
                + " UPDATE lanetransactions SET AuditDateTime = {12} WHERE LaneTransactionNumber = {3}";
        }

        // {0} axles, {1} inter-axle distance, {2} height, {3} length, {4} AVC number.
        public sealed class UpdateLaneavctransactions
        {
            /// <summary>
            /// All five values are used unquoted, so each must be numeric. The row is also marked
            /// IsAudited = 1.
            /// </summary>
            public static readonly string s =
                "UPDATE laneavctransactions SET NoOfAxle = {0}, InterAxleDistance = {1}, VehicleHeight = {2}, VehicleLengh = {3}, IsAudited = 1"
                + " WHERE AVCTransactionNumber = {4}";
        }

        // Violation review on lane transactions; the bank response table (general parameter
        // 82) stands between the two parts.
        public sealed class GetVoilationFasTag
        {
            /// <summary>
            /// The INNER JOIN with fastagtransactionaudit keeps only lane transactions that have
            /// been audited. The text ends with "LEFT JOIN ", so a table name must come next,
            /// followed by GetVoilationFasTag1.s. ReviewSelect is a const, so it is joined in at
            /// compile time even though it is declared further down.
            /// </summary>
            public static readonly string s = ReviewSelect + " FROM lanetransactions LT INNER JOIN fastagtransactionaudit FTA ON FTA.LaneTransactionNumber = LT.LaneTransactionNumber LEFT JOIN ";
        }

        /// <summary>
        /// Must directly follow the table name placed after GetVoilationFasTag.s.
        /// </summary>
        public sealed class GetVoilationFasTag1
        {
            /// <summary>
            /// Opens with the alias FVR. The table placed before it must therefore have
            /// FastagTransactionNumber plus every FVR column that ReviewSelect reads, such as
            /// MapperClass, ImagePreview and AvcAmount.
            /// </summary>
            public static readonly string s = " FVR ON FVR.FastagTransactionNumber = FTA.FastagTransactionNumber"
                + " LEFT JOIN msubclass sc ON sc.SubClassID = LT.TCSubClassID LEFT JOIN msubclass av ON av.SubClassID = LT.AVCClassID";
        }

        /// <summary>
        /// Gives the FASTag review screen its own name for the same first half of the query.
        /// </summary>
        public sealed class GetVoilationReviewFastTag
        {
            /// <summary>
            /// Reading this first runs GetVoilationFasTag's static initializer, so the value is
            /// always set.
            /// </summary>
            public static readonly string s = GetVoilationFasTag.s;
        }

        /// <summary>
        /// Second half of the query, paired with GetVoilationReviewFastTag.
        /// </summary>
        public sealed class GetVoilationReviewFastTag1
        {
            /// <summary>
            /// Same text as GetVoilationFasTag1.s.
            /// </summary>
            public static readonly string s = GetVoilationFasTag1.s;
        }

        /// <summary>
        /// The NETC review uses the same first half; only the table name supplied between the
        /// halves can differ.
        /// </summary>
        public sealed class GetVoilationReviewNETC
        {
            /// <summary>
            /// Same text as GetVoilationFasTag.s.
            /// </summary>
            public static readonly string s = GetVoilationFasTag.s;
        }

        /// <summary>
        /// Second half of the query, paired with GetVoilationReviewNETC.
        /// </summary>
        public sealed class GetVoilationReviewNETC1
        {
            /// <summary>
            /// Same text as GetVoilationFasTag1.s.
            /// </summary>
            public static readonly string s = GetVoilationFasTag1.s;
        }

        /// <summary>
        /// Sorting tail for the review queries; it relies on the FTA alias they define.
        /// </summary>
        public sealed class StrAll
        {
            /// <summary>
            /// The leading space lets it be appended straight after any condition, with the newest
            /// audit date first.
            /// </summary>
            public static readonly string s = " ORDER BY FTA.DATETIME DESC";
        }

        // The caller appends ":fastagNumber and (ftv.ImagePreview = ... or ... is null)".
        public sealed class UpdateIstransffed
        {
            /// <summary>
            /// The text stops after an opening quote. The appended number and condition must close
            /// that quote, or the SQL is malformed. IsTransferred is reset to 0. Because of the
            /// LEFT JOIN, an audit row with no response row is still updated, and only the response
            /// side has nothing to clear.
            /// </summary>
            public static readonly string s =
                "UPDATE fastagtransactionaudit fta LEFT JOIN fastagviolationresponse ftv ON ftv.FastagTransactionNumber = fta.FastagTransactionNumber"
                + " SET fta.IsTransferred = 0, ftv.ImagePreview = NULL WHERE fta.FastagTransactionNumber = '";
        }

        /// <summary>
        /// A NULL response amount counts as 0. With AvcAmount 130 and AcceptedAmount 80,
        /// DifferenceAmount is 50; with no FVR row it is 0 - 0 = 0. ImagePreview has no default and
        /// is NULL when no response row matches. The AS names, such as PLATENUMBER and IsVIOLATION,
        /// are the column names the caller reads.
        /// </summary>
        private const string ReviewSelect =
            "SELECT LT.LaneTransactionNumber, LT.LaneTransactionNumber AS ImgLaneTransactionNumber, IFNULL(LT.AVCTransactionNumber, 0) AS AVCTransactionNumber,"
            + " FTA.FastagTransactionNumber, FTA.LaneID, FTA.CARDID, FTA.VRN AS PLATENUMBER, DATE_FORMAT(FTA.DATETIME, '%Y-%m-%d %H:%i:%s') AS TrxnDateTime,"
            + " DATE_FORMAT(FTA.AuditDATETIME, '%Y-%m-%d %H:%i:%s') AS AdDateTime, FTA.TMDTagVC AS TagClass, IFNULL(sc.SubClassName, '') AS TCClass,"
            + " IFNULL(av.SubClassName, '') AS AVCClass, IFNULL(FVR.MapperClass, '') AS MapperClass, IFNULL(FVR.UpdatedMapperClass, '') AS UpdatedMapperClass,"
            + " '' AS AuditClass, IFNULL(FVR.ViolationAuditedAVCClass, '') AS ViolationAuditedAVCClass, FTA.IsViolation AS IsVIOLATION,"
            + " FVR.ImagePreview, IFNULL(FVR.AcceptedAmount, 0) AS AcceptedAmount, IFNULL(FVR.AvcAmount, 0) AS AvcAmount,"
            + " IFNULL(FVR.ViolationAmount, 0) AS ViolationAmount, IFNULL(FVR.AvcAmount, 0) - IFNULL(FVR.AcceptedAmount, 0) AS DifferenceAmount";
    }
}

namespace RalleLor.TMS.CommonLibrary.Admin.Models
{
    /// <summary>
    /// SQL of the manual transaction review, read as Queries.X.SQlQuery.
    /// </summary>
    public static partial class Queries
    {
        /// <summary>
        /// Another copy of the plaza path query, for code that reads Queries.X.SQlQuery.
        /// </summary>
        public static class GetPlazaPath
        {
            /// <summary>
            /// Fully qualified because FastagTransaction is declared in the FasTag namespace; the
            /// text is the same getPlazaPath string.
            /// </summary>
            public static readonly string SQlQuery = RalleLor.TMS.CommonLibrary.FasTag.FastagTransaction.getPlazaPath;
        }
    }
}

namespace RalleLor.TMS.CommonLibrary.FasTag
{

    /// <summary>
    /// SQL of the manual SI audit.
    /// </summary>
    public static partial class SqlReference
    {
        // The plate the ALPR read for a lane transaction (:PlateNumber, :TranNumber).
        public static readonly string UpdateOcrAnprNumberQuery =
            "UPDATE lanetransactionsprocesstime SET OCRAnprNumber = :PlateNumber WHERE LaneTransactionNumber = :TranNumber";
    }
}
