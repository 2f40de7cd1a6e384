/*
 * Builds, from a few shared fragments, the SQL text that the validation, audit, revert and
 * weighbridge screens run; the public static classes mostly re-export the same statements under
 * the names their callers use. LtColumns holds the pieces: the lane-transaction column list and
 * its joins, the select over the Vi_1_LaneTransactions view, and the heads of the audit SET and
 * the audit INSERT. MasterQuery, GetTransactionSQL and AuditQuery add the tail of each update to
 * those heads. The statements are plain text: callers fill the braces with string.Format, bind the
 * few named parameters (:Detail, :VehicleNo, :AuditorRemarks) and append WHERE clauses.
 */
namespace RalleLor.TMS.CommonLibrary.Validation
{
    // SQL of the validation screens. The lane transactions live in lanetransactions (one row per
    // vehicle passage, the lane's class, payment and amount beside the auditor's decision),
    // their audit rows in lanetransactionaudit and static weighbridge rows in laneswbtransaction.
    // Statements that the callers complete (a WHERE clause, a value list) end where the caller
    // goes on; {n} are the string.Format arguments in the order the callers pass them.

    internal static class LtColumns
    {
        // Columns of a lane transaction as ShowLaneTransactions / ShowDataforValidate read them.
        internal const string List =
            "LT.ProjectID, LT.PlazaID, LT.HTransactionNumber, LT.LaneTransactionNumber, IFNULL(LT.ImgLaneTransactionNumber,0) AS ImgLaneTransactionNumber,"
            + " IFNULL(LT.AVCTransactionNumber,0) AS AVCTransactionNumber, LT.OperationShiftNumber, LT.LaneID, IFNULL(ln.LaneName,'') AS LaneName, IFNULL(ln.LaneName,'') AS Lane, LT.ShiftID, LT.TDateTime,"
            + " DATE_FORMAT(LT.TDateTime,'%Y-%m-%d %H:%i:%s') AS TransactionDateTime, LT.TCClassID AS ClassID, LT.TCSubClassID AS SubClassID, IFNULL(sc.SubClassName,'') AS SubClassName,"
            + " IFNULL(LT.AVCSubClassID,0) AS AVCSubClassID, IFNULL(ac.SubClassName,'') AS AVCSubClassName, IFNULL(LT.AuditSubClassID,0) AS AuditSubClassID,"
            + " IFNULL(au.SubClassName,'') AS AuditSubClassName, LT.PaymentMeansID, IFNULL(pm.Description,'') AS PaymentMeans, IFNULL(LT.VehicleNumber,'') AS VehicleNumber,"
            + " IFNULL(LT.AuditVehicleNo,'') AS AuditVehicleNo, LT.Amount, IFNULL(LT.AuditAmount,0) AS AuditAmount, IFNULL(LT.TCUserID,'') AS TCUserID, IFNULL(LT.AuditorID,'') AS AuditorID,"
            + " IFNULL(LT.AuditMode,'') AS AuditMode, IFNULL(LT.AuditorRemarks,'') AS AuditorRemarks, LT.IsAudited, IFNULL(LT.FastagTransactionNumber,'') AS FastagTransactionNumber,"
            + " IFNULL(LT.CardID,'') AS CardID, IFNULL(LT.WIMWeight,0) AS WIMWeight";

        // The same columns by their names, for a select over a derived table of them.
        internal const string Names = "ProjectID, PlazaID, HTransactionNumber, LaneTransactionNumber, ImgLaneTransactionNumber, AVCTransactionNumber, OperationShiftNumber, LaneID, LaneName, Lane, ShiftID, TDateTime, TransactionDateTime, ClassID, SubClassID, SubClassName, AVCSubClassID, AVCSubClassName, AuditSubClassID, AuditSubClassName, PaymentMeansID, PaymentMeans, VehicleNumber, AuditVehicleNo, Amount, AuditAmount, TCUserID, AuditorID, AuditMode, AuditorRemarks, IsAudited, FastagTransactionNumber, CardID, WIMWeight";

        // One transaction's detail as SIAuditController.ShowDataforSIAudit reads it (SI audit and
        // SI review), under a derived table vw so that the callers' WHERE names its columns.
        internal const string SIAuditDetail = "SELECT * FROM (SELECT LT.ProjectID, LT.PlazaID, LT.HTransactionNumber, LT.LaneTransactionNumber,"
            + " IFNULL(LT.AVCTransactionNumber,0) AS AVCTransactionNumber, IFNULL(LT.VehicleNumber,'') AS VehicleNumber, IFNULL(ln.LaneName,'') AS LaneName, LT.TDateTime,"
            + " LT.LaneID, LT.ShiftID, IFNULL(LT.TCUserID,'') AS TCUserID, IFNULL(sc.SubClassName,'') AS ClassName, IFNULL(sc.SubClassName,'') AS SubClassName,"
            + " IFNULL(LT.CardID,'') AS CardID, LT.Amount, LT.FAmount, LT.FareID, IFNULL(LT.ExemptionID,0) AS ExemptionID, LT.IsAudited, LT.OperationShiftNumber,"
            + " LT.TCSubClassID AS SubClassID, LT.TCClassID AS TcClassID, IFNULL(ac.SubClassName,'') AS AVCClassName, IFNULL(LT.AVCClassID,0) AS AVCClassID,"
            + " IFNULL(pm.Description,'') AS PaymentMeans, LT.PaymentMeansID, IFNULL(LT.FastagTransactionNumber,'') AS FastagTransactionNumber,"
            + " IFNULL(LT.AuditSubClassID,0) AS AuditSubClassID, IFNULL(LT.AVCSubClassID,0) AS AVCSubClassID, IFNULL(LT.AuditAmount,0) AS AuditAmount,"
            + " IFNULL(LT.AuditorRemarks,'') AS AuditorRemarks, IFNULL(au.SubClassName,'') AS AuditClass, IFNULL(LT.IsAuditCancel,0) AS IsAuditCancel,"
            + " IFNULL(LT.WIMWeight,0) AS WIMWeight, IFNULL(LT.ATTRIBUTE_1,'') AS ATTRIBUTE_1, IFNULL(LT.LaneDirectionID,0) AS LaneDirectionID,"
            + " IFNULL(LT.SolrivioVehNo,'') AS SolrivioVehNo, IFNULL(LT.AnprVehNo,'') AS AnprVehNo, IFNULL(LT.AuditVehicleNo,'') AS AuditVehicleNo" + From + ") vw";

        // The other plaza's transaction of a trip as SIAuditController.GetOtherPlazaTrxnDtl reads it;
        // the caller appends the trip value of the last column named.
        internal const string OtherPlaza = "SELECT CAST(LT.ATTRIBUTE_1 AS CHAR) AS Tp_id, z.Description AS PlazaName, CAST(LT.LaneID AS CHAR) AS lane_id,"
            + " DATE_FORMAT(LT.TDateTime,'%Y-%m-%d %H:%i:%s') AS Txn_dt, CAST(LT.LaneTransactionNumber AS CHAR) AS Txn_no, pm.Description AS mop_type,"
            + " LT.VehicleNumber AS veh_reg_no, LT.FtagId AS tag_id, sc.SubClassName AS veh_tc_class, ac.SubClassName AS veh_avc_class, CAST(LT.ShiftID AS CHAR) AS shift_id,"
            + " LT.TCUserID AS user_id, CAST(LT.Amount AS CHAR) AS amt_paid FROM lanetransactions LT LEFT JOIN mplazas z ON z.PlazaID = LT.PlazaID"
            + " LEFT JOIN mpaymentmeans pm ON pm.PaymentMeansID = LT.PaymentMeansID LEFT JOIN msubclass sc ON sc.SubClassID = LT.TCSubClassID"
            + " LEFT JOIN msubclass ac ON ac.SubClassID = LT.AVCSubClassID WHERE LT.";

        /// <summary>
        /// This is a const, so SIAuditDetail can use it even though SIAuditDetail is declared above
        /// it. Every join is a LEFT JOIN, so a transaction keeps its row when a lane, sub-class or
        /// payment lookup is missing, and the IFNULL calls in List turn those missing names into
        /// ''. msubclass is joined three times, as sc, ac and au, for TCSubClassID, AVCSubClassID
        /// and AuditSubClassID. The trailing space lets a caller's WHERE follow directly.
        /// </summary>
        internal const string From =
            " FROM lanetransactions LT LEFT JOIN mlanemst ln ON ln.LaneMstID = LT.LaneID LEFT JOIN msubclass sc ON sc.SubClassID = LT.TCSubClassID"
            + " LEFT JOIN msubclass ac ON ac.SubClassID = LT.AVCSubClassID LEFT JOIN msubclass au ON au.SubClassID = LT.AuditSubClassID"
            + " LEFT JOIN mpaymentmeans pm ON pm.PaymentMeansID = LT.PaymentMeansID ";

        // Audit columns of lanetransactions that the audit updates set: {0} time, {1} login
        // token, {2} audit class, {3} correction, {4} violation type, {5} remarks, {6} blacklist
        // type, {7} WIM cancelled.
        internal const string AuditSet =
            "UPDATE lanetransactions SET IsAudited = 1, AuditDateTime = '{0}', AuditLoginToken = {1}, AuditClassID = {2}, CorrectionID = {3}, MMTTVTypeId = {4},"
            + " AuditorRemarks = '{5}', BlackListTypeID = {6}, IsCancelledWIM = {7}";

        // Audit row of a lane transaction: {0} project, {1} plaza, {2} shift, {3} lane
        // transaction, {4} transaction, {5} class, {6} sub-class, {7} audit amount, {8} amount
        // difference, {9} mode, {10} payment, {11} blacklist type, {12} time, {13} user name,
        // {14} user; the caller goes on with the final amount, {15} remarks, {16} time, {17}
        // WIM class, {18} WIM sub-class, {19} FASTag amount, {20} trip, {21} transit, {22} WIM
        // cancelled, {23} plaza, {24} penalty, {25} refund.
        internal const string AuditInsert =
            "INSERT INTO lanetransactionaudit (ProjectID, PlazaID, OperationShiftNumber, LaneTransactionNumber, HTransactionNumber, AuditClassID, AuditSubClassID,"
            + " AuditAmount, AmountDifference, TransactionMode, PaymentMeansID, BlackListTypeID, AuditDateTime, AuditorName, AuditorInfoID, FinalAmount, AuditorRemarks,"
            + " IsReverted, ModifyDate, IsUploaded, WimAuditClassID, WimAuditSubClassID, FastagAmount, TripID, InTransit, IsCancelledWIM, AuditPlazaID, PenaltyAmount, RefundAmount)"
            + " VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}, {11}, {12}, '{13}', {14}, ";

        // The review and audit lists read the view Vi_1_LaneTransactions (db/validation.sql) as vw,
        // so that their WHERE clauses may name its columns with or without the alias.
        internal const string View = " FROM Vi_1_LaneTransactions vw ";

        // Columns of a listed transaction as ShowLaneTransactions and the list grids read them.
        internal const string ViewList =
            "vw.ProjectID, vw.PlazaID, vw.HTransactionNumber, vw.LaneTransactionNumber, IFNULL(vw.ImgLaneTransactionNumber,0) AS ImgLaneTransactionNumber,"
            + " IFNULL(vw.AVCTransactionNumber,0) AS AVCTransactionNumber, vw.OperationShiftNumber, vw.LaneID, IFNULL(vw.LaneName,'') AS LaneName, IFNULL(vw.Lane,'') AS Lane,"
            + " vw.ShiftID, IFNULL(vw.ShiftsType,'') AS ShiftsType, vw.TDateTime, vw.TransactionDateTime, vw.DateTime, IFNULL(vw.ADateTime,'') AS ADateTime,"
            + " vw.TCClassID AS ClassID, vw.SubClassID, IFNULL(vw.SubClassName,'') AS SubClassName, IFNULL(vw.ClassName,'') AS ClassName,"
            + " IFNULL(vw.AVCSubClassID,0) AS AVCSubClassID, IFNULL(vw.AVCSubClassName,'') AS AVCSubClassName, IFNULL(vw.AVCClassName,'') AS AVCClassName,"
            + " IFNULL(vw.AuditSubClassID,0) AS AuditSubClassID, IFNULL(vw.AuditSubClassName,'') AS AuditSubClassName, IFNULL(vw.AuditClass,'') AS AuditClass,"
            + " IFNULL(vw.TagClass,'') AS TagClass, vw.PaymentMeansID, IFNULL(vw.PaymentMeans,'') AS PaymentMeans, IFNULL(vw.AuditPaymentMeans,'') AS AuditPaymentMeans,"
            + " IFNULL(vw.VehicleNumber,'') AS VehicleNumber, IFNULL(vw.AuditVehicleNo,'') AS AuditVehicleNo, IFNULL(vw.SolrivioVehNo,'') AS SolrivioVehNo,"
            + " IFNULL(vw.AnprVehNo,'') AS AnprVehNo, vw.Amount, IFNULL(vw.AuditAmount,0) AS AuditAmount, IFNULL(vw.TotalPaidAmount,vw.Amount) AS TotalPaidAmount,"
            + " IFNULL(vw.TCUserID,'') AS TCUserID, IFNULL(vw.AuditorID,'') AS AuditorID, IFNULL(vw.AuditUser,'') AS AuditUser, IFNULL(vw.AuditMode,'') AS AuditMode,"
            + " IFNULL(vw.AuditorRemarks,'') AS AuditorRemarks, IFNULL(vw.IsAudited,0) AS IsAudited, IFNULL(vw.FastagTransactionNumber,'') AS FastagTransactionNumber,"
            + " IFNULL(vw.CardID,'') AS CardID, IFNULL(vw.WIMWeight,0) AS WIMWeight";

        // Lane transactions with a static weighbridge weighing (lst.SWBLeneID the weighbridge lane).
        internal const string SwbList = "SELECT " + ViewList + View + "INNER JOIN laneswbtransaction lst ON lst.LaneTransactionNumber = vw.LaneTransactionNumber ";
    }

    /// <summary>
    /// Plaza lookups, list selects and the manual audit statements; several members are only
    /// aliases of the LtColumns fragments or of one another.
    /// </summary>
    public static class MasterQuery
    {
        /// <summary>
        /// The INNER JOIN returns no row for a plaza whose ProjectID has no mprojects row. {0} is
        /// put in without quotes, so it must be a number.
        /// </summary>
        public static readonly string GetPlazaPath =
            "SELECT z.PlazaID, IFNULL(z.ServerIPAddress,'') AS ServerIPAddress, IFNULL(p.ShortName,'') AS ProjectShortName, IFNULL(z.ShortName,'') AS PlazaShortName"
            + " FROM mplazas z INNER JOIN mprojects p ON p.ProjectID = z.ProjectID WHERE z.PlazaID = {0}";
        /// <summary>
        /// Only active parameters of the module are returned; GeneralParameters below returns the
        /// same module's rows whether they are active or not.
        /// </summary>
        public static readonly string GetPlazaGeneralParameter = "SELECT GeneralParameterID, DefaultValue FROM mgeneralparameters WHERE ModuleID = 6 AND Active = 1";
        /// <summary>
        /// Because of the INNER JOIN, a transaction with no weighbridge row is left out, and a
        /// transaction with two laneswbtransaction rows is listed twice.
        /// </summary>
        public static readonly string TransactionsListForSwb = LtColumns.SwbList;
        /// <summary>
        /// This begins with " and", and SwbList has no WHERE of its own, so the caller must put a
        /// WHERE in front of it; the plaza ID is appended bare after "=". IFNULL counts a NULL
        /// IsAudited as not audited.
        /// </summary>
        public static readonly string ConditionTransactionForSwb = " and IFNULL(vw.IsAudited,0) = 0 and vw.PlazaID=";
        /// <summary>
        /// The inner select reads extra flags (IsAuditCancel, IsFastag, TagStatus and others), but
        /// the outer select returns only the LtColumns.Names columns. The extras are there only so
        /// that an appended WHERE on vt can filter on them by their bare names.
        /// </summary>
        public static readonly string ListShowLaneTransactions = "SELECT " + LtColumns.Names + " FROM (SELECT " + LtColumns.List + ", LT.TCSubClassID, LT.IsAuditCancel, LT.IsFakeViolation, LT.IsOverloaded, LT.IsFastag, LT.IsManualFastag, LT.IsHandHeld AS IsHandheld, LT.LaneDirectionID, LT.ExemptionID, LT.CTxnNo, LT.ATTRIBUTE_1, LT.ATTRIBUTE_13, LT.IsTCCancel, LT.IsSimulation AS Simulation, LT.SolrivioVehNo, LT.AnprVehNo, LT.TagStatus, LT.PMethodID" + LtColumns.From + ") vt ";
        public static readonly string ListShowLaneTransactionsSolrivioAnpr = ListShowLaneTransactions;
        /// <summary>
        /// Used after ListShowLaneTransactions, whose derived table needs unqualified names. It
        /// keeps the unaudited rows whose TDateTime falls on the server's current date; the cast to
        /// date drops the time, so every hour of today matches. The caller appends the plaza ID.
        /// </summary>
        public static readonly string FilterCondition = " Where IFNULL(IsAudited,0) = 0 and cast(TDateTime as date) = CURDATE() and PlazaID=";
        /// <summary>
        /// This is the same filter without the date limit, and it starts with " and" so that it
        /// follows a WHERE that is already in place.
        /// </summary>
        public static readonly string ConditionTransaction = " and IFNULL(IsAudited,0) = 0 and PlazaID=";
        // The caller appends an unqualified WHERE (LaneTransactionNumber, PlazaID, HTransactionNumber, IsAuditCancel).
        public static readonly string ListValidationTransaction = "SELECT " + LtColumns.Names + ", FAmount, FareID FROM (SELECT " + LtColumns.List + ", LT.IsAuditCancel, LT.FAmount, LT.FareID" + LtColumns.From + ") vw ";
        /// <summary>
        /// There is no WHERE here, so the caller narrows it to a card. ValidTill is left as it is,
        /// so a NULL arrives as null in PosDetais.ValidTill, which is a DateTime?.
        /// </summary>
        public static readonly string FastagValidationDetails =
            "SELECT c.CardID, IFNULL(c.CardType,'') AS CardType, IFNULL(c.VehicleNumber,'') AS VehicleNumber, IFNULL(c.CustomerName,'') AS CustomerName, c.ValidTill FROM poscards c";
        /// <summary>
        /// The aliases match the property names of ClassDetails; SubClassName is not selected, so
        /// it stays null when the row is read into that class.
        /// </summary>
        public static readonly string ShowDivertclass = "SELECT ClassID, SubClassID AS ID, ShortDescription AS ShortName FROM mclassessub WHERE SubClassID = {0}";
        /// <summary>
        /// Only plazas with Active = 1 are listed.
        /// </summary>
        public static readonly string PlazaShortNameBind = "SELECT PlazaID, ShortName FROM mplazas WHERE Active = 1";
        // Audit updates: the caller appends the WHERE clause. {8} audit sub-class (or the class
        // again), {9} sub-class, {10} user name, {11} user, {12} vehicle number or sub-class,
        // {13} vehicle number / weight, {14} weight.
        public static readonly string Condition_For_FakeViolation = LtColumns.AuditSet + ", IsFakeViolation = 1, AuditSubClassID = {9}, AuditorID = '{10}', AuditorInfoID = {11}, AuditVehicleNo = '{13}', ATTRIBUTE_12 = '{14}' ";
        /// <summary>
        /// As in Condition_For_FakeViolation, string.Format needs at least as many arguments as the
        /// highest index it finds ({13} here), or it throws a FormatException; indexes that are not
        /// used are ignored.
        /// </summary>
        public static readonly string Condition_For_IsTCCancel_null = LtColumns.AuditSet + ", IsTCCancel = {8}, AuditSubClassID = {9}, AuditorID = '{10}', AuditorInfoID = {11}, AuditVehicleNo = '{12}', ATTRIBUTE_12 = '{13}' ";
        /// <summary>
        /// The numbering restarts at {8} for the audit sub-class, so the user name is {9} here and
        /// not {10}. IsAuditOverload is always set to 1.
        /// </summary>
        public static readonly string Condition_For_IsOverloaded = LtColumns.AuditSet + ", AuditSubClassID = {8}, AuditorID = '{9}', AuditorInfoID = {10}, AuditVehicleNo = '{11}', ATTRIBUTE_12 = '{12}', IsAuditOverload = 1 ";
        /// <summary>
        /// This ends in "IsAuditOverload = ", so the caller appends the flag's value and then the
        /// WHERE clause. It does not set ATTRIBUTE_12.
        /// </summary>
        public static readonly string AuditTransactionWithOverLoad = LtColumns.AuditSet + ", AuditSubClassID = {8}, AuditorID = '{9}', AuditorInfoID = {10}, AuditVehicleNo = '{11}', IsAuditOverload = ";
        /// <summary>
        /// Same as Condition_For_IsOverloaded without the overload flag: {8} sub-class, {9} user
        /// name, {10} user, {11} vehicle number, {12} ATTRIBUTE_12.
        /// </summary>
        public static readonly string AuditTransactionWithQuery = LtColumns.AuditSet + ", AuditSubClassID = {8}, AuditorID = '{9}', AuditorInfoID = {10}, AuditVehicleNo = '{11}', ATTRIBUTE_12 = '{12}' ";
        public static readonly string ShowGeneralParameter39 = "SELECT DefaultValue FROM mgeneralparameters WHERE GeneralParameterID = 39";
        /// <summary>
        /// The caller must finish the VALUES list from FinalAmount onward and add the closing
        /// parenthesis, as the AuditInsert comment lists.
        /// </summary>
        public static readonly string AuditTransactionQuery = LtColumns.AuditInsert;
        /// <summary>
        /// The table name appears only once in AuditInsert, so the Replace changes just the INSERT
        /// INTO target, giving lanetransactionauditarr with the same columns and placeholders.
        /// </summary>
        public static readonly string AuditTransactionQuery_1 = LtColumns.AuditInsert.Replace("lanetransactionaudit", "lanetransactionauditarr");
        // {0} class, {1} sub-class, {2} user, {3} login, {4} SWB amount, {5} refund, {6} time,
        // {7} penalty; the caller appends the WHERE clause.
        public static readonly string AuditSWBTransactionQuery =
            "UPDATE laneswbtransaction SET AuditorClassID = {0}, AuditorSubClassID = {1}, AuditorInfoID = {2}, AuditorID = '{3}', SWBAmount = {4}, SWBRefundAmount = {5}, AuditDateTime = '{6}', PenaltyAmount = {7}";
        // {0} project, {1} plaza, {2} new ID, {3} class, {4} blacklist type, the parameters
        // :VehicleDescription (description) and :VehicleNo (vehicle), {7} active, {8} plaza, {9}
        // approved, {10} added by, {11} added, {12} state, {13} modified, {14} modified by.
        public static readonly string BlackListedVehicleListQuery =
            "INSERT INTO plazablacklistedvehiclelist (ProjectID, PlazaID, PBVLID, ClassID, BlackListTypeID, VehicleDescription, VehicleNo, Active, CPlazaID, IsApproved, AddedBy, AddedDate, Status, ModifyDate, ModifyBy)"
            + " VALUES ({0}, {1}, {2}, {3}, {4}, :VehicleDescription, :VehicleNo, {7}, {8}, {9}, {10}, {11}, {12}, {13}, {14})";
        // Semi-automatic audit of the listed transactions ({2}): the lane class is accepted.
        public static readonly string SemiAutoAuditQuery =
            "UPDATE lanetransactions SET IsAudited = 1, AuditMode = 'A', AuditDateTime = '{0}', AuditLoginToken = {1}, AuditClassID = TCClassID, AuditSubClassID = TCSubClassID,"
            + " AuditAmount = Amount, AuditorID = '{3}', AuditorInfoID = {4} WHERE LaneTransactionNumber IN ({2})";
        /// <summary>
        /// The AND follows the IN list, so among the listed transactions only those with IsFastag =
        /// 1 are audited; rows where IsFastag is NULL are skipped.
        /// </summary>
        public static readonly string FastagSemiAutoAuditQuery = SemiAutoAuditQuery + " AND IFNULL(IsFastag,0) = 1";
        /// <summary>
        /// Copies each listed transaction into an audit row and accepts the lane values: TCClassID
        /// and TCSubClassID become the audit class, and Amount becomes both AuditAmount and
        /// FinalAmount. The arguments are {0} the list of lane transaction numbers, {1} the auditor
        /// info ID, {2} the auditor name and {3} the quoted time.
        /// </summary>
        public static readonly string FastagTranImportAuditableQuery =
            "INSERT INTO lanetransactionaudit (ProjectID, PlazaID, OperationShiftNumber, LaneTransactionNumber, HTransactionNumber, AuditClassID, AuditSubClassID, AuditAmount, AuditorInfoID, AuditorName, AuditDateTime, FinalAmount)"
            + " SELECT ProjectID, PlazaID, OperationShiftNumber, LaneTransactionNumber, HTransactionNumber, TCClassID, TCSubClassID, Amount, {1}, '{2}', '{3}', Amount FROM lanetransactions WHERE LaneTransactionNumber IN ({0})";
        /// <summary>
        /// Differs from the statement above in two ways: AuditDateTime is the server's NOW(), so
        /// {3} is not used, and only FASTag rows are copied, the same filter that
        /// FastagSemiAutoAuditQuery applies.
        /// </summary>
        public static readonly string FastagImportAuditableQuery =
            "INSERT INTO lanetransactionaudit (ProjectID, PlazaID, OperationShiftNumber, LaneTransactionNumber, HTransactionNumber, AuditClassID, AuditSubClassID, AuditAmount, AuditorInfoID, AuditorName, AuditDateTime, FinalAmount)"
            + " SELECT ProjectID, PlazaID, OperationShiftNumber, LaneTransactionNumber, HTransactionNumber, TCClassID, TCSubClassID, Amount, {1}, '{2}', NOW(), Amount FROM lanetransactions WHERE LaneTransactionNumber IN ({0}) AND IFNULL(IsFastag,0) = 1";
        /// <summary>
        /// {0} takes the tail of the statement; sqlQueryResource fills it with a space through
        /// Replace, so that a caller can still append its own condition.
        /// </summary>
        public static readonly string Show_AxleWt =
            "SELECT LT.HTransactionNumber, LT.LaneTransactionNumber, w.AxleNo, w.AxleWeight FROM lanewimaxlewt w INNER JOIN lanetransactions LT ON LT.LaneTransactionNumber = w.LaneTransactionNumber{0}";
        /// <summary>
        /// Returns at most one row per plaza ID; {0} must be numeric.
        /// </summary>
        public static readonly string GetPlazaShortName = "SELECT ShortName FROM mplazas WHERE PlazaID = {0}";
        /// <summary>
        /// The aliases ID, DefaultValue, Active and Visible match GetGeneralParameters. Each listed
        /// parameter comes back as its own row.
        /// </summary>
        public static readonly string GetNoImageOnAuditPageQuery = "SELECT GeneralParameterID AS ID, DefaultValue, Active, Visible FROM mgeneralparameters WHERE GeneralParameterID IN (40, 62, 81, 99)";
    }

    /// <summary>
    /// Live-database statements of the validate and revert screens, mostly aliases of MasterQuery
    /// and LtColumns.
    /// </summary>
    public static class MYSqlQueryLive
    {
        public static readonly string LivePlazaPath = MasterQuery.GetPlazaPath;
        /// <summary>
        /// The trailing space keeps a clause appended by the caller from running into the join
        /// condition.
        /// </summary>
        public static readonly string SwbLaneTransactions = MasterQuery.TransactionsListForSwb + " ";
        /// <summary>
        /// This has no WHERE, so the caller decides which rows of the view are listed;
        /// ValidateTransactionDetails below has the same text.
        /// </summary>
        public static readonly string AutoBindLaneTransactions = "SELECT " + LtColumns.ViewList + LtColumns.View;
        public static readonly string ValidateTransactionDetails = "SELECT " + LtColumns.ViewList + LtColumns.View;
        /// <summary>
        /// Resets the listed audit columns to NULL and IsAudited to 0. The statement carries no
        /// WHERE, so it applies to every row of lanetransactions unless the caller appends one.
        /// </summary>
        public static readonly string RevertDefaultLaneTransaction =
            "UPDATE lanetransactions SET IsAudited = 0, AuditClassID = NULL, AuditSubClassID = NULL, AuditAmount = NULL, AuditVehicleNo = NULL, AuditorID = NULL, AuditorInfoID = NULL, AuditDateTime = NULL, AuditorRemarks = NULL, AuditMode = NULL";
        /// <summary>
        /// Like the reset above, this DELETE has no condition of its own; the caller's appended
        /// WHERE decides which audit rows go.
        /// </summary>
        public static readonly string RevertLiveLaneTransaction = "DELETE FROM lanetransactionaudit";
        /// <summary>
        /// The selected columns match LaneTransactionAudit property for property. {0} and {1} are
        /// numbers put in without quotes.
        /// </summary>
        public static readonly string CheckLaneTransactionAudit = "SELECT HTransactionNumber, LaneTransactionNumber, AuditClassID, AuditSubClassID, AuditAmount FROM lanetransactionaudit WHERE HTransactionNumber = {0} AND LaneTransactionNumber = {1}";
        // {0} project, {1} plaza, {2} lane transaction, the parameter :Detail (detail), {4} user, {5} time (the callers quote it), {6} plaza.
        public static readonly string InsertLiveValidateTransaction =
            "INSERT INTO laneauditrevert (ProjectID, PlazaID, LaneTransactionNumber, Detail, RevertedBy, RevertDate, CPlazaID) VALUES ({0}, {1}, {2}, :Detail, {4}, {5}, {6})";
        // Revert all: the caller appends "And ..." conditions (vw.IsSI: the SI audit state); it reads
        // HTransactionNumber [0], LaneTransactionNumber [1] and LaneID [7] of each row.
        public static readonly string RevertAllSummary =
            "SELECT IFNULL(ln.LaneName, LT.LaneID), COUNT(*), MIN(LT.TDateTime) FROM lanetransactions LT LEFT JOIN mlanemst ln ON ln.LaneMstID = LT.LaneID WHERE 1=1 ";
        /// <summary>
        /// Column order is positional: [2] ProjectID, [3] PlazaID, [4] ShiftID, [5] TCUserID and
        /// [6] TDateTime, besides the indexes given above. The process-time table is aliased vw so
        /// that appended "And vw..." conditions resolve against it; being a LEFT JOIN, a
        /// transaction with no process-time row stays listed with NULL vw columns. "WHERE 1=1" lets
        /// every appended condition start with "And".
        /// </summary>
        public static readonly string SelectRevertAllTransactions = "SELECT LT.HTransactionNumber, LT.LaneTransactionNumber, LT.ProjectID, LT.PlazaID, LT.ShiftID, LT.TCUserID, LT.TDateTime, LT.LaneID FROM lanetransactions LT"
            + " LEFT JOIN lanetransactionsprocesstime vw ON vw.LaneTransactionNumber = LT.LaneTransactionNumber WHERE 1=1 ";
        public static readonly string RevertDefaultLaneTransactionByLaneNumber = RevertDefaultLaneTransaction;
        /// <summary>
        /// This has no Active filter, unlike GetPlazaGeneralParameter, so inactive parameters come
        /// back as well and the caller reads Active from each row.
        /// </summary>
        public static readonly string GeneralParameters = "SELECT GeneralParameterID AS ID, DefaultValue, Active, Visible FROM mgeneralparameters WHERE ModuleID = 6";
    }

    /// <summary>
    /// Statements of the SI audit and SI review screens.
    /// </summary>
    public static class GetTransactionSQL
    {
        /// <summary>
        /// Both names give the same view select, with no WHERE.
        /// </summary>
        public static readonly string SelectAllLaneTransactionsSITransaction = "SELECT " + LtColumns.ViewList + LtColumns.View;
        public static readonly string vw_SelectAllLaneTransactionsSITransaction = SelectAllLaneTransactionsSITransaction;
        public static readonly string SelectTransactionDetailBasedOnTransactionNumber = LtColumns.SIAuditDetail;
        // The caller appends the trip number and the closing quote.
        public static readonly string SelectOtherPlazaInOutData = LtColumns.OtherPlaza + "ATTRIBUTE_1 = '";
        /// <summary>
        /// An alias; the caller must still append the trip value and the closing quote.
        /// </summary>
        public static readonly string SelectOtherPlazaInOutDataVFCPL = SelectOtherPlazaInOutData;
        // {0} sub-class, {1} fare, {2} payment, {3} project, {4} plaza, {5} entry plaza: a WHERE
        // clause for the fare table.
        public static readonly string SelectAmountFromMPlazaFareDetail =
            " WHERE SubClassID = {0} AND FareID = {1} AND PaymentMeansID = {2} AND ProjectID = {3} AND PlazaID = {4} AND IFNULL(EntryPlazaID,0) = {5}";
        /// <summary>
        /// With {5} = 0, the IFNULL lets rows with no entry plaza match: a row whose EntryPlazaID
        /// is NULL reads as 0, and 0 = 0. A fare row is found only when sub-class, fare, payment,
        /// project and plaza also match.
        /// </summary>
        public static readonly string SelectTcClassAmountFromMPlazaFareDetail =
            "SELECT Amount FROM mplazafaredetail WHERE SubClassID = {0} AND FareID = {1} AND PaymentMeansID = {2} AND ProjectID = {3} AND PlazaID = {4} AND IFNULL(EntryPlazaID,0) = {5}";
        /// <summary>
        /// The columns match those of AuditQuery.selClass, and the text differs from it only in
        /// spacing and line breaks.
        /// </summary>
        public static readonly string SelectMaxWeightFromMclassesSub = "SELECT SubClassID AS ID, ClassID, ShortDescription AS ShortName, MaxWeight FROM mclassessub WHERE SubClassID = {0}";
        public static readonly string SelectMsieActiveOne = "SELECT MSIID FROM msie WHERE Active = 1";
        // The audit SET of the SI audit updates, with the remarks as the parameter :AuditorRemarks.
        private static readonly string AuditSetRemarksParameter = LtColumns.AuditSet.Replace("'{5}'", ":AuditorRemarks");
        /// <summary>
        /// The same indexes as Condition_For_FakeViolation, but AuditVehicleNo is not set here, so
        /// {12} is unused and {13} goes to ATTRIBUTE_12.
        /// </summary>
        public static readonly string UpdateLTWhereFake = AuditSetRemarksParameter + ", IsFakeViolation = 1, AuditSubClassID = {9}, AuditorID = '{10}', AuditorInfoID = {11}, ATTRIBUTE_12 = '{13}'";
        /// <summary>
        /// {8} sets IsTCCancel, and AuditVehicleNo is not written; {12} goes to ATTRIBUTE_12.
        /// </summary>
        public static readonly string UpdateLTIsCancelEqualszero = AuditSetRemarksParameter + ", IsTCCancel = {8}, AuditSubClassID = {9}, AuditorID = '{10}', AuditorInfoID = {11}, ATTRIBUTE_12 = '{12}'";
        public static readonly string UpdateLTIsOverload = AuditSetRemarksParameter + ", AuditSubClassID = {8}, AuditorID = '{9}', AuditorInfoID = {10}, ATTRIBUTE_12 = '{11}', IsAuditOverload = 1";
        /// <summary>
        /// The caller appends the IsAuditOverload value and then the WHERE clause.
        /// </summary>
        public static readonly string UpdateLTIsOverloaded = AuditSetRemarksParameter + ", AuditSubClassID = {8}, AuditorID = '{9}', AuditorInfoID = {10}, AuditVehicleNo = '{11}', IsAuditOverload = ";
        /// <summary>
        /// Sets AuditMode to 'M', where the semi-automatic statements set 'A'.
        /// </summary>
        public static readonly string UpdateLTIsManu = AuditSetRemarksParameter + ", AuditSubClassID = {8}, AuditorID = '{9}', AuditorInfoID = {10}, AuditVehicleNo = '{11}', ATTRIBUTE_12 = '{12}', AuditMode = 'M'";
        public static readonly string InsertIntoLaneTransactionsAudit = LtColumns.AuditInsert;
        public static readonly string InsertIntoLaneTransactionsAuditArrManual = MasterQuery.AuditTransactionQuery_1;
        public static readonly string UpdateLaneSwbTrans = MasterQuery.AuditSWBTransactionQuery;
        public static readonly string InsertIntoPlazaBlacklisted = MasterQuery.BlackListedVehicleListQuery;
        public static readonly string SelectPlazaPathFromMPlaza = MasterQuery.GetPlazaPath;
        // Semi-automatic audit of one transaction ({2}).
        public static readonly string UpdateIsauditorsLaneData =
            "UPDATE lanetransactions SET IsAudited = 1, AuditMode = 'A', AuditDateTime = '{0}', AuditLoginToken = {1}, AuditClassID = TCClassID, AuditSubClassID = TCSubClassID,"
            + " AuditAmount = Amount, AuditorID = '{3}', AuditorInfoID = {4} WHERE HTransactionNumber IN ({2})";
        /// <summary>
        /// This is InsertSelect for HTransactionNumber keys: it copies the lane class and amount
        /// into the audit rows, with {0} the list of transaction numbers, {1} the auditor info ID,
        /// {2} the name and {3} the quoted time.
        /// </summary>
        public static readonly string InsertSelectStatement =
            "INSERT INTO lanetransactionaudit (ProjectID, PlazaID, OperationShiftNumber, LaneTransactionNumber, HTransactionNumber, AuditClassID, AuditSubClassID, AuditAmount, AuditorInfoID, AuditorName, AuditDateTime, FinalAmount)"
            + " SELECT ProjectID, PlazaID, OperationShiftNumber, LaneTransactionNumber, HTransactionNumber, TCClassID, TCSubClassID, Amount, {1}, '{2}', '{3}', Amount FROM lanetransactions WHERE HTransactionNumber IN ({0})";
    }

    /// <summary>
    /// The class list shared by the SIAudit and SWB audit screens.
    /// </summary>
    public static class ClassSQL
    {
        /// <summary>
        /// Only active sub-classes are listed, in SubClassID order; the aliases fill
        /// ClassDetails.ID, ClassID, SubClassName and ShortName.
        /// </summary>
        public static readonly string SelectClassData = "SELECT SubClassID AS ID, ClassID, SubClassName, ShortName FROM msubclass WHERE Active = 1 ORDER BY SubClassID";
    }

    public static class LaneSWBTransactionSQL
    {
        /// <summary>
        /// The same text as MasterQuery.TransactionsListForSwb, so the caller appends the whole
        /// WHERE clause.
        /// </summary>
        public static readonly string SelectSwbStatusList = LtColumns.SwbList;
    }

    /// <summary>
    /// Statements of the SWB audit screen; it writes through the same AuditInsert and
    /// laneswbtransaction update as the other screens.
    /// </summary>
    public static class AuditQuery
    {
        public static readonly string getPlazaPath = MasterQuery.GetPlazaPath;
        // The SWB audit list: weighings (lst) and their lane transactions (lt); the caller appends
        // the WHERE clause. A weighing is audited once the auditor's time is set.
        public static readonly string SWBauditCondition =
            "SELECT lt.ProjectID, lt.PlazaID, lt.HTransactionNumber, lst.SWBHTransactionNumber, lt.LaneTransactionNumber, IFNULL(lt.FastagTransactionNumber,'') AS FastagTransactionNumber,"
            + " IFNULL(lt.CardID,'') AS CardID, IFNULL(lt.VehicleNumber,'') AS VehicleNumber, IFNULL(lt.Lane,'') AS Lane, IFNULL(sl.LaneName,'') AS SWBLane, lt.TDateTime,"
            + " lt.TransactionDateTime AS TrxnDateTime, DATE_FORMAT(lst.DateTime,'%Y-%m-%d %H:%i:%s') AS SwbTrxnDateTime, lt.LaneID, IFNULL(lst.SWBLeneID,0) AS SWBLeneID, lt.ShiftID,"
            + " IFNULL(lt.ShiftsType,'') AS ShiftsType, IFNULL(lt.ClassName,'') AS TcClassName, IFNULL(lt.AVCClassName,'') AS AVCClassName, IFNULL(lt.PaymentMeans,'') AS PaymentMeans,"
            + " IFNULL(lt.TCUserID,'') AS TCUserID, lst.SWBUserID, lt.TCClassID AS TcClassID, IFNULL(lt.AVCClassID,0) AS AVCClassID, IFNULL(lt.TotalPaidAmount,lt.Amount) AS TotalPaidAmount,"
            + " lt.OperationShiftNumber, lt.PaymentMeansID"
            + " FROM (SELECT s.LaneTransactionNumber, s.SWBLeneID, s.ID AS SWBHTransactionNumber, s.TDateTime AS DateTime, IF(s.AuditDateTime IS NULL, 0, 1) AS IsAudited, s.SWBClassID AS SWBSubClass,"
            + " IFNULL(u.UserID,'') AS SWBUserID, t.ShiftID, t.VehicleNumber AS PlateNumber FROM laneswbtransaction s LEFT JOIN muserinfo u ON u.UserInfoID = s.SWBUserInfoID"
            + " LEFT JOIN lanetransactions t ON t.LaneTransactionNumber = s.LaneTransactionNumber) lst"
            + " INNER JOIN Vi_1_LaneTransactions lt ON lt.LaneTransactionNumber = lst.LaneTransactionNumber LEFT JOIN mlanemst sl ON sl.LaneMstID = lst.SWBLeneID";
        /// <summary>
        /// The view select with no WHERE; the caller limits it to a plaza or a transaction.
        /// </summary>
        public static readonly string plazaLaneTrxData = "SELECT " + LtColumns.ViewList + LtColumns.View;
        // Despite its name, SWB audit reads it into ClassDetails as the transaction's class list.
        public static readonly string getbankName = ClassSQL.SelectClassData;
        /// <summary>
        /// {0} is a sub-class ID put in without quotes. MaxWeight is returned beside the
        /// ClassDetails columns.
        /// </summary>
        public static readonly string selClass = "SELECT SubClassID AS ID, ClassID, ShortDescription AS ShortName, MaxWeight FROM mclassessub WHERE SubClassID = {0}";
        // {0} time, {1} token, {2} class, {3} sub-class, {4} user name, {5} user, {6} weight.
        public static readonly string updLaneTransactionQuery =
            "UPDATE lanetransactions SET IsAudited = 1, AuditDateTime = '{0}', AuditLoginToken = {1}, AuditClassID = {2}, AuditSubClassID = {3}, AuditorID = '{4}', AuditorInfoID = {5}, IsAuditOverload = ";
        /// <summary>
        /// Unlike updLaneTransactionQuery, this one writes {6} to ATTRIBUTE_12 and sets no overload
        /// flag; the caller appends the WHERE clause.
        /// </summary>
        public static readonly string updLaneTransactionQuery1 =
            "UPDATE lanetransactions SET IsAudited = 1, AuditDateTime = '{0}', AuditLoginToken = {1}, AuditClassID = {2}, AuditSubClassID = {3}, AuditorID = '{4}', AuditorInfoID = {5}, ATTRIBUTE_12 = '{6}'";
        /// <summary>
        /// Carries its own WHERE, so it changes only the one lane transaction given as {2}.
        /// </summary>
        public static readonly string _updateWimFaredetail = "UPDATE lanetransactions SET WIMRefundAmount = {0}, WIMRefundValue = {1} WHERE LaneTransactionNumber = {2}";
        public static readonly string insLaneTransactionAuditQuery = LtColumns.AuditInsert;
        public static readonly string updateLaneSWBTransactionQuery = MasterQuery.AuditSWBTransactionQuery;
    }

    /// <summary>
    /// Statements of the WIM audit and POS detail pages.
    /// </summary>
    public static class sqlQueryResource
    {
        public static readonly string GetPlazaDetailById = MasterQuery.GetPlazaPath;
        public static readonly string GetFastagBankName = "SELECT BankName FROM mfastagbank";
        /// <summary>
        /// The same select as MasterQuery.ListShowLaneTransactions, but the derived table is named
        /// vw, so a condition may name its columns with or without the vw. prefix.
        /// </summary>
        public static readonly string GetLaneTransactionWimAuditDetail = "SELECT " + LtColumns.Names + " FROM (SELECT " + LtColumns.List + ", LT.TCSubClassID, LT.IsAuditCancel, LT.IsFakeViolation, LT.IsOverloaded, LT.IsFastag, LT.IsManualFastag, LT.IsHandHeld AS IsHandheld, LT.LaneDirectionID, LT.ExemptionID, LT.CTxnNo, LT.ATTRIBUTE_1, LT.ATTRIBUTE_13, LT.IsTCCancel, LT.IsSimulation AS Simulation, LT.SolrivioVehNo, LT.AnprVehNo, LT.TagStatus, LT.PMethodID" + LtColumns.From + ") vw ";
        /// <summary>
        /// Both conditions keep only rows with a positive WIM weight, where NULL counts as 0; the
        /// second one also names the table vw, and over the vt table of MasterQuery only the first
        /// resolves.
        /// </summary>
        public static readonly string WhereConditionWIM = " and IFNULL(WIMWeight,0) > 0";
        public static readonly string WhereConditionWIM2 = " and IFNULL(vw.WIMWeight,0) > 0";
        // The caller appends a WHERE on vw (LaneTransactionNumber, PlazaID, IsAuditCancel).
        public static readonly string GetLaneTransactionWimAuditDetailByID = "SELECT " + LtColumns.Names + " FROM (SELECT " + LtColumns.List + ", LT.IsAuditCancel" + LtColumns.From + ") vw ";
        public static readonly string GetPosDetails = MasterQuery.FastagValidationDetails;
        /// <summary>
        /// The Replace leaves a single space where the tail went, so the statement ends after the
        /// join and a caller may append a WHERE.
        /// </summary>
        public static readonly string GetLaneTransactionWimAuditAxleWtDetail = MasterQuery.Show_AxleWt.Replace("{0}", " ");
        /// <summary>
        /// Returns one column, every lane transaction number of the plaza, with no audit or date
        /// filter.
        /// </summary>
        public static readonly string GetLaneTransactionList = "SELECT LaneTransactionNumber FROM lanetransactions WHERE PlazaID = {0}";
        public static readonly string GetGeneralParameterList = MYSqlQueryLive.GeneralParameters;
    }

    /// <summary>
    /// SQL of the SI manual transaction list; the caller appends the WHERE clause.
    /// </summary>
    public static class Query
    {
        /// <summary>
        /// The INNER JOIN lists only lane transactions that have an osisitransaction row, and
        /// Amount here comes from that row, not from lanetransactions.
        /// </summary>
        public static readonly string SIManualTrxn =
            "SELECT LT.LaneTransactionNumber, LT.HTransactionNumber, DATE_FORMAT(LT.TDateTime,'%Y-%m-%d %H:%i:%s') AS TransactionDateTime, IFNULL(ln.LaneName,'') AS LaneName,"
            + " IFNULL(LT.VehicleNumber,'') AS VehicleNumber, IFNULL(OSI.SIReferenceNo,'') AS SIReferenceNo, OSI.Amount, IFNULL(OSI.Remarks,'') AS Remarks"
            + " FROM osisitransaction OSI INNER JOIN lanetransactions LT ON LT.LaneTransactionNumber = OSI.LaneTransactionNumber LEFT JOIN mlanemst ln ON ln.LaneMstID = LT.LaneID ";
    }

    /// <summary>
    /// Nested classes whose methods return the shared fragments; each call returns the same text.
    /// </summary>
    public static class SQLExpression
    {
        public static class QuerySWBTransactionDetails
        {
            public static string GetQuery() { return LtColumns.SwbList; }
        }

        public static class QueryForBENegativeData
        {
            // The audited transactions the SI review lists; the caller appends the WHERE clause.
            public static string GetQuery() { return "SELECT " + LtColumns.ViewList + LtColumns.View; }
            /// <summary>
            /// Returns exactly what GetQuery does.
            /// </summary>
            public static string GetQueryForMergeEvent() { return GetQuery(); }
        }

        public static class SIReviewSQL
        {
            /// <summary>
            /// The same derived-table detail select as
            /// GetTransactionSQL.SelectTransactionDetailBasedOnTransactionNumber.
            /// </summary>
            public static string GetQueryForSI() { return LtColumns.SIAuditDetail; }
        }

        public static class QueryForSIAudit
        {
            public static string GetAllClasses() { return ClassSQL.SelectClassData; }
        }

        public static class QueryForOutletTrxnDetails
        {
            /// <summary>
            /// Unlike SelectOtherPlazaInOutData, no opening quote follows the "=", so the caller
            /// appends a value that is already quoted, or a bare number.
            /// </summary>
            public static string GetQuery() { return LtColumns.OtherPlaza + "ATTRIBUTE_1 = "; }
        }

        public static class QueryForInDetailRefCode
        {
            /// <summary>
            /// Matches on ATTRIBUTE_2 rather than ATTRIBUTE_1; the WHERE can test this column even
            /// though the select list does not return it.
            /// </summary>
            public static string QueryForInDetails() { return LtColumns.OtherPlaza + "ATTRIBUTE_2 = "; }
        }

        public static class UpdateQuery
        {
            /// <summary>
            /// This has no WHERE, so the caller must append one to limit which rows get the
            /// server's NOW(); the trailing space keeps the appended clause apart.
            /// </summary>
            public static string UpdateQueryForHTransactionLaneProcessTime() { return "UPDATE lanetransactions SET LaneProcessTime = NOW() "; }
            /// <summary>
            /// Despite its name this is a SELECT: the CheckLaneTransactionAudit lookup narrowed
            /// further by PlazaID {2}.
            /// </summary>
            public static string UpdateFastagLane() { return "SELECT HTransactionNumber, LaneTransactionNumber, AuditClassID, AuditSubClassID, AuditAmount FROM lanetransactionaudit WHERE HTransactionNumber = {0} AND LaneTransactionNumber = {1} AND PlazaID = {2}"; }
            /// <summary>
            /// Deletes the audit rows that match the same three keys as the select above, so
            /// running that select first shows what will be removed.
            /// </summary>
            public static string UpdateQueryForTransactionStart() { return "DELETE FROM lanetransactionaudit WHERE HTransactionNumber = {0} AND LaneTransactionNumber = {1} AND PlazaID = {2}"; }
            /// <summary>
            /// The caller binds :Detail and supplies the time already quoted for {5}.
            /// </summary>
            public static string UpdateIntoLaneTransaction() { return MYSqlQueryLive.InsertLiveValidateTransaction; }
            /// <summary>
            /// The revert reset plus a trailing space; without an appended WHERE it resets every
            /// lane transaction.
            /// </summary>
            public static string UpdateAuditSubClassInAudit() { return MYSqlQueryLive.RevertDefaultLaneTransaction + " "; }
        }
    }
}
