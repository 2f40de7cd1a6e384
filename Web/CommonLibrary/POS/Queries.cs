namespace RalleLor.TMS.CommonLibrary.POS
{
    /// <summary>
    /// SQL of the Card number list and the Help desk; the callers append the plaza or the
    /// searched card.
    /// </summary>
    public static class SQLDB
    {
        // Every card number of the plaza list with its state and the account holding it.
        public static readonly string GetCardList =
            "SELECT PCL.ID AS ID, PCL.CardNo AS CardNo, PCL.CardNoStatus AS CardNoStatus,"
            + " CAST(CASE WHEN PUA.AccountID IS NOT NULL THEN 'Issued' WHEN PCL.CardNoStatus = 1 THEN 'Initialized' ELSE 'New' END AS CHAR) AS Status,"
            + " PUA.UserName AS UserName, PCL.PlazaID AS PlazaID"
            + " FROM plazacardlist PCL LEFT JOIN posusersaccount PUA ON PUA.CardID = PCL.CardNo AND PUA.Active = 1"
            + " ORDER BY PCL.CardNo";

        // Accounts of a plaza: the caller appends the plaza, then a card or vehicle condition.
        public static readonly string HDAccounts =
            "SELECT PUA.AccountID AS AccountNo, PUA.UserName AS UserName, PUA.CardID AS CardID, PUA.AddedDate AS AccountOpendate,"
            + " CAST(IFNULL(PT.Description, '') AS CHAR) AS AccountType, CAST(IFNULL(CT.Description, '') AS CHAR) AS CardType,"
            + " PUA.CurrentBalance AS CurrentBalance, CAST(IFNULL(SC.SubClassName, '') AS CHAR) AS VehicleClass,"
            + " CAST(CASE PUA.AccntBlackListID WHEN 2 THEN 'Closed' WHEN 4 THEN 'Suspended' ELSE 'Active' END AS CHAR) AS Accountstatus,"
            + " PUA.MobileNumber AS MobileNumber, PUA.Email AS Email, PAVL.VehiclePlateNumber AS VehicleNumber"
            + " FROM posusersaccount PUA"
            + " LEFT JOIN posaccountvehiclelist PAVL ON PAVL.AccountID = PUA.AccountID"
            + " LEFT JOIN mtollxperttabletype PT ON PT.TypeID = 4 AND PT.MTTTID = PUA.PassTypeID"
            + " LEFT JOIN poscardstock PCS ON PCS.CardID = PUA.CardID LEFT JOIN mposcardmodels CMO ON CMO.MPOSCMoID = PCS.MPOSCMoID"
            + " LEFT JOIN mposcardmanufacturer CM ON CM.MPOSCMID = CMO.MPOSCMID"
            + " LEFT JOIN mtollxperttabletype CT ON CT.TypeID = 24 AND CT.MTTTID = CM.CardTypeID"
            + " LEFT JOIN msubclass SC ON SC.SubClassID = PUA.SubClassID"
            + " WHERE PUA.PlazaID = ";

        // POS transactions of an account: the caller appends the account, the plaza and the order.
        public static readonly string HDPassDtl =
            "SELECT CAST(CASE POST.TransactionTypeid WHEN 1 THEN 'Pass Issue' WHEN 2 THEN 'Recharge' WHEN 5 THEN 'Refund' ELSE 'Other' END AS CHAR) AS AccountType,"
            + " POST.PMethodID AS PMethodID, POST.AddedDate AS AddedDate, POST.PaidAmount AS PaidAmount"
            + " FROM postransactions POST WHERE POST.AccountID = ";

        // Lane transactions of a card: the caller trims the closing quote and appends the card
        // parameter, the plaza and the order.
        public static readonly string HDTrxnDtl =
            "SELECT LT.CardID AS SmartCardNo, LT.HTransactionNumber AS HTransactionNumber, LT.TDateTime AS TDateTime, LT.LaneID AS LaneID,"
            + " LT.VehicleNumber AS VehicleNumber, CAST(IFNULL(PM.Description, '') AS CHAR) AS MOP, LT.ATTRIBUTE_6 AS ATTRIBUTE_6"
            + " FROM lanetransactions LT LEFT JOIN mpaymentmeans PM ON PM.PaymentMeansID = LT.PaymentMeansID"
            + " WHERE LT.CardID = '";
    }

    /// <summary>
    /// SQL of Pass issue and Pass recharge.
    /// </summary>
    public static class POSQuery
    {
        public static class PassIssue
        {
            // Accounts of a plaza with their pass transactions: the caller appends the plaza and
            // a card state condition.
            public static readonly string GetList =
                "SELECT PUA.AccountID AS AccountID, PUA.UserName AS UserName, PUA.CardID AS CardNo, PUA.MobileNumber AS MobileNumber,"
                + " (SELECT V.VehiclePlateNumber FROM posaccountvehiclelist V WHERE V.AccountID = PUA.AccountID ORDER BY V.VehicleListID LIMIT 1) AS VehiclePlateNumber,"
                + " PUA.CurrentBalance AS CurrentBalance, PUA.UserAccountValidity AS UserAccountValidity, PUA.GroupID AS GroupID,"
                + " PUA.PassTypeID AS PassTypeID, PUA.MTTTPassTypeID AS MTTTPassTypeID, PUA.CardStatusID AS CardStatusID,"
                + " PUA.ClassID AS ClassID, PUA.SubClassID AS SubClassID, PUA.ProjectID AS ProjectID, PUA.PlazaID AS PlazaID,"
                + " PUA.AccntBlackListID AS AccntBlackListID, IFNULL(PT.TransactionTypeid, 0) AS TransactionTypeid,"
                + " PUA.Email AS Email, PUA.Address AS Address,"
                + " CAST(CASE WHEN PT.TransactionID IS NULL THEN 'Not Issued' ELSE 'Issued' END AS CHAR) AS AccountStatus,"
                + " PUA.IsDoc AS IsDoc, CAST(IFNULL(MT.Description, '') AS CHAR) AS PassType,"
                + " IFNULL(PT.AddedDate, PUA.AddedDate) AS AddedDate, PUA.Active AS Active"
                + " FROM posusersaccount PUA LEFT JOIN postransactions PT ON PT.AccountID = PUA.AccountID AND PT.PlazaID = PUA.PlazaID"
                + " LEFT JOIN mtollxperttabletype MT ON MT.TypeID = 4 AND MT.MTTTID = PUA.PassTypeID"
                + " WHERE PUA.Active = 1 AND PUA.PlazaID = ";
        }

        public static class PassQuery
        {
            // Documents of an account: the caller appends the account, project and plaza.
            public static readonly string GetAccountDetails =
                "SELECT PUD.DocumentID AS ID, PUD.DocumentTypeID AS DocumentTypeID, PUD.DocumentNo AS DocumentNo, PUD.FilePath AS FilePath"
                + " FROM posuserdocuments PUD WHERE PUD.AccountID = ";

            // Active sundries of an account group with money left: the caller appends the group.
            public static readonly string GetSundryList =
                "SELECT PSL.SundryID AS SundryID, PSL.PAGroupID AS PAGroupID, PSL.PMethodID AS PMethodID,"
                + " CAST(IFNULL(PM.Description, '') AS CHAR) AS Description, PSL.Descriptions AS Descriptions, PSL.BankName AS BankName,"
                + " PSL.DraftNo AS DraftNo, PSL.Amount AS Amount, PSL.BalanceAmt AS BalanceAmt"
                + " FROM possundrylist PSL LEFT JOIN mpaymentmeans PM ON PM.PaymentMeansID = PSL.PMethodID"
                + " WHERE PSL.SundryStatus = 1 AND PSL.BalanceAmt > 0 AND PSL.PAGroupID = ";
        }

        public static class UpdateTotalAmount
        {
            // {0} balance, {1} user, {2} time, {3} account, {4} card, {5} card state.
            public static readonly string Update =
                "UPDATE posusersaccount SET CurrentBalance = {0}, ModifyBy = {1}, ModifyDate = '{2}', CardID = '{4}', CardStatusID = {5}"
                + " WHERE AccountID = {3}";
        }
    }

    /// <summary>
    /// Settings of the POS screens.
    /// </summary>
    public static class GlobalConfig
    {
        // Level passed to WriteLog for POS events.
        public static int InsertEventLog = 1;
    }
}

namespace RalleLor.TMS.CommonLibrary
{
    /// <summary>
    /// SQL of the Account status screen (AccountVehicleList); the callers append the account or
    /// plaza, or format the update statements.
    /// </summary>
    public static class AccountStatusQuery
    {
        private const string AccountColumns =
            "SELECT PUA.AccountID AS AccountID, PUA.UserName AS UserName, PUA.CardID AS CardNo, PUA.MobileNumber AS MobileNumber,"
            + " CAST(CASE PUA.AccntBlackListID WHEN 2 THEN 'Closed' WHEN 4 THEN 'Suspended' ELSE 'Active' END AS CHAR) AS AccountStatus,"
            + " PUA.CurrentBalance AS CurrentBalance, PUA.AddedDate AS AddedDate, PUA.PassTypeID AS PassTypeID, PUA.MTTTPassTypeID AS MTTTPassTypeID,"
            + " PUA.CardStatusID AS CardStatusID, PUA.MTTTCPOSActBlkID AS MTTTCPOSActBlkID, PUA.AccntBlackListID AS AccntBlackListID,"
            + " PUA.GroupID AS GroupID, PUA.ProjectID AS ProjectID, PUA.PlazaID AS PlazaID FROM posusersaccount PUA";

        public static readonly string _getLstAccount = AccountColumns + " WHERE PUA.Active = 1 AND PUA.PlazaID = ";

        public static readonly string _getLstAccountById = AccountColumns + " WHERE PUA.AccountID = ";

        public static readonly string _getVehicleListByAccId =
            "SELECT PAVL.VehiclePlateNumber AS VehiclePlateNumber, PAVL.CardID AS CardID, CAST(IFNULL(SC.SubClassName, '') AS CHAR) AS Class"
            + " FROM posaccountvehiclelist PAVL LEFT JOIN msubclass SC ON SC.SubClassID = PAVL.SubClassID WHERE PAVL.AccountID = ";

        public static readonly string _getLsttrxn =
            "SELECT PT.TransactionID AS TransactionID,"
            + " CAST(CASE PT.TransactionTypeid WHEN 1 THEN 'Pass Issue' WHEN 2 THEN 'Recharge' WHEN 5 THEN 'Refund' ELSE 'Other' END AS CHAR) AS TransactionType,"
            + " PT.PaidAmount AS PaidAmount, PT.AddedDate AS AddedDate FROM postransactions PT WHERE PT.AccountID = ";

        // {0} state, {1} user, {2} time, {3} account.
        public static readonly string _updateAccountStatusActivate =
            "UPDATE posusersaccount SET AccntBlackListID = {0}, ModifyBy = {1}, ModifyDate = '{2}' WHERE AccountID = {3}";

        // {0} state, {1} user, {2} time, {3} account; the reason is the parameter :reason.
        public static readonly string _updateAccountStatus =
            "UPDATE posusersaccount SET AccntBlackListID = {0}, ReasonForClose = :reason, ModifyBy = {1}, ModifyDate = '{2}' WHERE AccountID = {3}";

        public static readonly string _updateAccountStatusSuspend =
            "UPDATE posusersaccount SET AccntBlackListID = {0}, ReasonForClose = :reason, ModifyBy = {1}, ModifyDate = '{2}' WHERE AccountID = {3}";

        // {0} state, {1} user, {2} time, {3} account, {4} new card; the reason is the parameter :reason.
        public static readonly string _updateAccountCardNo =
            "UPDATE posusersaccount SET AccntBlackListID = {0}, ReasonForClose = :reason, ModifyBy = {1}, ModifyDate = '{2}', CardID = '{4}' WHERE AccountID = {3}";
    }

    /// <summary>
    /// SQL of the POS operation (shift) start and end.
    /// </summary>
    public static class POSOPShiftQuery
    {
        public static class POSOptColNoGenerateArgQuarry
        {
            // The shift whose time span holds the given time; the caller appends the rest of the
            // condition.
            public static readonly string _getShiftId =
                "SELECT ShiftID FROM moperationshift WHERE (ShiftsStartTime < ShiftsEndTime AND (ShiftsStartTime <= time(";

            // The caller appends project, plaza, operation number, login, user, type 2, lane 0,
            // token 0, shift, start time, operation date, transaction count 0, manual token 0,
            // offline token, recovery 0, cash-up 0 and the closing parenthesis.
            public static readonly string _insertPagination =
                "INSERT INTO laneoperationshift (ProjectID, PlazaID, OperationShiftNumber, TCUserID, TCUserInfoID, OperationTypeID, LaneID, ShiftTokenNo,"
                + " ShiftID, ShiftStartDateTime, OperationMonth, LaneTransactionCount, IsManiualShiftToken, OfflineShiftTokenNo, SessionRecovery, IsCashupDeclared) VALUES (";
        }
    }
}

namespace RalleLor.TMS.CommonLibrary
{
    /// <summary>
    /// SQL of the Card manufacturer and Card initialization lists.
    /// </summary>
    public static partial class CommonQuery
    {
        // Card manufacturers with their card type (view showcard, read as entity st).
        public static readonly string pjj = "SELECT st.* FROM showcard st ORDER BY st.ID";

        // Initialized cards with their model and status.
        public static readonly string gts =
            "SELECT PCS.CardStockID AS ID, PCS.CardID AS CardID, PCS.MPOSCMoID AS MPOSCMoID, CAST(IFNULL(CM.Description, '') AS CHAR) AS CardModel,"
            + " PCS.MTTTCSID AS MTTTCSID, PCS.CardStatusID AS CardStatusID, CAST(IFNULL(CS.Description, '') AS CHAR) AS CardStatus,"
            + " PCS.StockInDateTime AS StockInDateTime, PCS.StockInUser AS StockInUser, PCS.Active AS Active"
            + " FROM poscardstock PCS LEFT JOIN mposcardmodels CM ON CM.MPOSCMoID = PCS.MPOSCMoID"
            + " LEFT JOIN mtollxperttabletype CS ON CS.TypeID = 25 AND CS.MTTTID = PCS.CardStatusID ORDER BY PCS.CardStockID";
    }
}
