namespace RalleLor.TMS.Web.Areas.TAMS.Controllers
{
    // SQL the TAMS controllers read by name and complete with their own conditions. Each text
    // ends where its caller goes on (a value of the last condition, a closing quote, a WHERE or
    // GROUP BY part), and its columns carry the names of the members the caller fills from them.
    // Alias tables: los laneoperationshift, cp tamscashupprocessh, tst/st/sth tamsshifttokenh,
    // tr/strh/sth tamsshifttokenreturnh, ui muserinfo.

    /// <summary>Float assign, float cancel and day close queries.</summary>
    public static class Queries
    {
        // Floats of a plaza; the caller adds the plaza, project, date range and order.
        public static readonly string ShowFloatAssignList =
            "SELECT st.ProjectID, st.PlazaID, st.TokenToUserID AS UserID, sh.ShiftsType AS ShiftType, st.ShiftTokenNo, st.TokenAmount,"
            + " st.TSTHID, st.ShiftID, ui.FirstName, ui.MiddleName, ui.LastName, st.IsShiftTokenCancel AS IsCancel, st.IsShiftTokenUsed,"
            + " st.TSTDateTime AS SDate"
            + " FROM tamsshifttokenh st"
            + " INNER JOIN muserinfo ui ON ui.UserInfoID = st.UserInfoID"
            + " INNER JOIN mplazas ptuk ON ptuk.PlazaID = st.PlazaID"
            + " LEFT JOIN moperationshift sh ON sh.ShiftID = st.ShiftID"
            + " WHERE st.PlazaID = ";

        // Active users with their float of a date and shift, if any. The caller's date, shift,
        // plaza (and roster) conditions and its order follow the last ON, so they pick the float
        // shown and a user with no float yet is still listed (with float 0), whatever his plaza.
        public static readonly string GetFloatUsersOne =
            "SELECT ui.UserInfoID AS ID, ui.UserID, ui.FirstName, ui.MiddleName, ui.LastName, ui.UserRoleID, ur.RoleName AS Role, dg.Description AS Designation,"
            + " IFNULL(uit.TSTHID, 0) AS TSTHID, IFNULL(uit.ShiftTokenNo, 0) AS ShiftTokenNo, IFNULL(uit.TokenAmount, 0) AS TokenAmount"
            + " FROM (SELECT * FROM muserinfo WHERE Active = 1) ui"
            + " INNER JOIN muserrole ur ON ur.UserRoleID = ui.UserRoleID"
            + " INNER JOIN mplazas pl ON pl.PlazaID = ui.PlazaID"
            + " LEFT JOIN mdesignation dg ON dg.DesignationID = ui.DesignationID"
            + " LEFT JOIN moperationroster mr ON mr.PlazaID = ui.PlazaID"
            + " LEFT JOIN (tamsshifttoken ust INNER JOIN tamsshifttokenh uit ON uit.TSTHID = ust.TSTHID"
            + " INNER JOIN tamsshifttoken st ON st.TSTHID = ust.TSTHID)" // GetFloatUser's MySql clause reads st.IsShiftTokenCancel
            + " ON ust.UserId = ui.UserID AND ust.PlazaID = ui.PlazaID";

        // Cash-up states of the floats of a shift; the caller adds the shift, date and assigner.
        public static readonly string FindShiftConsolidateUsers =
            "SELECT los.ShiftID, cp.MTAMSCPID, tst.TokenAssignerID"
            + " FROM laneoperationshift los"
            + " INNER JOIN tamscashupprocessh cp ON cp.TCUserID = los.TCUserID AND cp.ShiftID = los.ShiftID"
            + " AND CAST(cp.CashUpDateTimeToSystem AS DATE) = los.OperationMonth AND cp.IsActive = 1"
            + " INNER JOIN tamsshifttokenh tst ON tst.TSTHID = cp.TSTHID"
            + " WHERE los.ShiftID = ";

        // The same for all shifts of a date; the caller adds the date and its closing quote.
        public static readonly string CheckShiftConsolidatedUserQuery =
            "SELECT los.ShiftID, cp.MTAMSCPID, tst.TokenAssignerID"
            + " FROM laneoperationshift los"
            + " INNER JOIN tamscashupprocessh cp ON cp.TCUserID = los.TCUserID AND cp.ShiftID = los.ShiftID"
            + " AND CAST(cp.CashUpDateTimeToSystem AS DATE) = los.OperationMonth AND cp.IsActive = 1"
            + " INNER JOIN tamsshifttokenh tst ON tst.TSTHID = cp.TSTHID"
            + " WHERE los.OperationMonth = '";

        // A float by its number; the caller adds the number, plaza, project and order.
        public static readonly string ViewShiftTokenHeader =
            "SELECT tst.TokenToUserID AS UserID, tst.ShiftTokenNo AS FloatNo, tst.TokenAmount AS FloatAmount,"
            + " sh.ShiftsType AS Shift, au.UserID AS AssignerID, tst.TSTDateTime AS SDate"
            + " FROM tamsshifttokenh tst"
            + " LEFT JOIN moperationshift sh ON sh.ShiftID = tst.ShiftID"
            + " LEFT JOIN muserinfo au ON au.UserInfoID = tst.TokenAssignerID"
            + " WHERE tst.ShiftTokenNo = ";

        // The vault user whose cash a float came from; the caller adds the float's TSTHID.
        public static readonly string GetShiftInchargueTokenDetail =
            "SELECT cp.VaultUserID AS UserID, cp.VaultUserInfoID AS InfoID"
            + " FROM tamsshifttokenh tst INNER JOIN tamscashprocessh cp ON cp.BTransNo = tst.BTransNo"
            + " WHERE tst.TSTHID = ";

        public static readonly string NoRecordsFound = "[{\"ProjectID\":null,\"PlazaID\":null}]";

        public static readonly string ShiftConsolidated = "[{\"status\": \"alert\", \"Message\":\"This shift has been consolidated. Cannot assign more float. \"}]";

        // Cash-ups of an operation day; the caller adds the date and its closing quote.
        public static class OperationShiftByDate
        {
            public static readonly string Text =
                "SELECT cp.ProjectID, cp.PlazaID, cp.TCUPHID, cp.MTAMSCPID, cp.OperationShiftNumber AS OperationShift,"
                + " cp.TCUserID AS UserID, cp.ShiftID"
                + " FROM tamscashupprocessh cp WHERE cp.IsActive = 1 AND CAST(cp.CashUpDateTimeToSystem AS DATE) = '";
        }

        // Cash-up denominations of a day, summed. When exactly one active cash-up process has
        // IsPlazaBalanceUpdate set, the cash-up declaration has already put them into the plaza
        // cash, so none are counted again.
        public static class CashupDenominationStart
        {
            public static readonly string Text =
                "SELECT CAST(0 AS SIGNED) AS TCBHID, f.DeniminationID, f.DenoShortDesc, SUM(f.Count) AS DenominationCount,"
                + " SUM(f.CDAmount) AS Amount, f.CurrencyType, f.CurrencyTypeID"
                + " FROM tamscashupprocessf f INNER JOIN tamscashupprocessh cp ON cp.TCUPHID = f.TCUPHID"
                + " WHERE (SELECT COUNT(*) FROM mtamscashupprocess WHERE Active = 1 AND IsPlazaBalanceUpdate = 1) <> 1"
                + " AND cp.IsActive = 1 AND CAST(cp.CashUpDateTimeToSystem AS DATE) = '";
        }

        public static class CashupDenominationEnd
        {
            public static readonly string Text = "' GROUP BY f.DeniminationID, f.DenoShortDesc, f.CurrencyType, f.CurrencyTypeID";
        }

        // Accepted bleed-off denominations of a day, summed.
        public static class BleedoffDenominationStart
        {
            public static readonly string Text =
                "SELECT CAST(0 AS SIGNED) AS TCBHID, f.DeniminationID, f.DenoShortDesc, SUM(f.Count) AS DenominationCount,"
                + " SUM(f.LaneRetDenoValue) AS Amount, f.CurrencyType, f.CurrencyTypeID"
                + " FROM tamsshifttokenreturnf f INNER JOIN tamsshifttokenreturnh h ON h.TSTRHID = f.TSTRHID"
                + " WHERE h.TAMSOperationTypeID = 2 AND h.IsTokenAccept = 1 AND CAST(h.TSTRDatetime AS DATE) = '";
        }

        public static class BleedoffDenominationEnd
        {
            public static readonly string Text = "' GROUP BY f.DeniminationID, f.DenoShortDesc, f.CurrencyType, f.CurrencyTypeID";
        }

        // Cash still held by vault users (source 3) up to a day, per user and denomination.
        public static class VaultDenominationStart
        {
            public static readonly string Text =
                "SELECT b.TCBHID, f.DeniminationID, f.DenoShortDesc, SUM(f.Count) AS DenominationCount,"
                + " SUM(f.Amount) AS Amount, f.CurrencyType, f.CurrencyTypeID"
                + " FROM tamscurrentbalf f INNER JOIN tamscurrentbalh b ON b.TCBHID = f.TCBHID"
                + " WHERE b.TAMSSourceID = 3 AND f.Amount > 0 AND CAST(IFNULL(b.ModifyDate, b.AddedDate) AS DATE) <= '";
        }

        public static class VaultDenominationEnd
        {
            public static readonly string Text = "' GROUP BY b.TCBHID, f.DeniminationID, f.DenoShortDesc, f.CurrencyType, f.CurrencyTypeID";
        }

        // Cash-up users of a day with their process state; the caller adds the date and quote.
        public static class DayCloserUsersByDate
        {
            public static readonly string Text =
                "SELECT cp.ProjectID, cp.PlazaID, cp.MTAMSCPID, cp.TCUserID AS `User`, cp.CashUpDateTimeToSystem AS Date,"
                + " sh.ShiftsType AS Shift, cp.ShiftID"
                + " FROM tamscashupprocessh cp LEFT JOIN moperationshift sh ON sh.ShiftID = cp.ShiftID"
                + " WHERE cp.IsActive = 1 AND CAST(cp.CashUpDateTimeToSystem AS DATE) = '";
        }
    }

    /// <summary>Float return (bleed-off accept) queries.</summary>
    public static class SqlText
    {
        private const string ReturnColumns =
            "SELECT tr.ProjectID, tr.PlazaID, ui.UserID, CONCAT(ui.FirstName, ' ', ui.LastName) AS Name, tr.ShiftID,"
            + " tr.ShiftTokenNo AS ShiftFloatNo, tsth.TokenAmount AS FloatAmount, tr.LaneRetAmount AS ReturnAmount,"
            + " tr.ShiftTokenRetFrom AS ReturnFrom, tr.TSTRHID, tr.TSTRDatetime AS SFloatReturnDate"
            + " FROM tamsshifttokenreturnh tr"
            + " INNER JOIN tamsshifttokenh tsth ON tsth.ShiftTokenNo = tr.ShiftTokenNo AND tsth.PlazaID = tr.PlazaID AND tsth.ProjectID = tr.ProjectID"
            + " INNER JOIN muserinfo ui ON ui.UserInfoID = tr.UserInfoID";

        // Returned floats of a plaza; the caller adds the plaza, assigner and accept conditions.
        public static class TokenReturnDetail
        {
            public static readonly string Text = ReturnColumns + " WHERE tr.PlazaID = ";
        }

        // The returns of one float; the caller adds the float number, project and plaza.
        public static class UserTokenReturnHeader
        {
            public static readonly string Text = ReturnColumns + " WHERE tr.ShiftTokenNo = ";
        }

        // Their denominations.
        public static class UserTokenReturnFooter
        {
            public static readonly string Text =
                "SELECT str.TSTRHID, str.DeniminationID, str.DenoShortDesc, str.CurrencyTypeID, str.CurrencyType, str.Count, str.LaneRetDenoValue"
                + " FROM tamsshifttokenreturnf str INNER JOIN tamsshifttokenreturnh sth ON sth.TSTRHID = str.TSTRHID"
                + " WHERE sth.ShiftTokenNo = ";
        }

        private const string BalanceColumns =
            "b.TCBHID, b.ProjectID, b.PlazaID, b.CPlazaID, b.TAMSSourceID, b.UserInfoID, b.UserID, b.BankID, b.AccountNo,"
            + " b.CurrentBalance, b.AddedBy, b.AddedDate, b.ModifyBy, b.ModifyDate"
            + " FROM tamscurrentbalh b WHERE b.TAMSSourceID = 3 AND b.UserInfoID = ";

        // The vault balance of the in-charge who gave the returned float; the caller adds the
        // return's TSTRHID and closes the sub-query.
        public static class ShiftInchargeBalanceMySql
        {
            public static readonly string Text =
                "SELECT " + BalanceColumns
                + "(SELECT tst.TokenAssignerID FROM tamsshifttokenreturnh tr"
                + " INNER JOIN tamsshifttokenh tst ON tst.ShiftTokenNo = tr.ShiftTokenNo AND tst.PlazaID = tr.PlazaID"
                + " WHERE tr.TSTRHID = ";
        }

        public static class ShiftInchargeBalanceMsSql
        {
            public static readonly string Text =
                "SELECT TOP 1 " + BalanceColumns
                + "(SELECT TOP 1 tst.TokenAssignerID FROM tamsshifttokenreturnh tr"
                + " INNER JOIN tamsshifttokenh tst ON tst.ShiftTokenNo = tr.ShiftTokenNo AND tst.PlazaID = tr.PlazaID"
                + " WHERE tr.TSTRHID = ";
        }
    }

    /// <summary>Bank transaction queries.</summary>
    public static class QueryString
    {
        private const string CashProcessColumns =
            "SELECT cp.ProjectID, cp.PlazaID, src.SourceDescp AS Source, bk.BankName, cp.AccountNo, cp.VaultUserID, cp.TotalAmount,"
            + " CASE WHEN cp.IsCancel = 1 THEN 'Yes' ELSE 'No' END AS CancelStatus, cp.TAMSSourceID, cp.IsCancel, cp.BTransNo,"
            + " cp.BTransDate AS Date, cp.BankID"
            + " FROM tamscashprocessh cp"
            + " LEFT JOIN mtamssource src ON src.TAMSSourceID = cp.TAMSSourceID"
            + " LEFT JOIN mbank bk ON bk.ID = cp.BankID";

        // All transactions of a single-plaza project.
        public static readonly string getCashOnPlazaHeader = CashProcessColumns + " ORDER BY cp.BTransDate DESC";

        // Transactions of one plaza; the caller adds the plaza, project and order.
        public static readonly string getCashOnPlazaHeaderForWeb = CashProcessColumns + " WHERE cp.PlazaID = ";

        // Active vault users of a plaza; the caller adds the plaza.
        public static readonly string getVaultUserList =
            "SELECT ui.UserInfoID, ui.UserID, CONCAT(ui.FirstName, ' ', ui.LastName) AS Name"
            + " FROM muserinfo ui INNER JOIN muserrole ur ON ur.UserRoleID = ui.UserRoleID"
            + " WHERE ui.Active = 1 AND ur.IsVault = 1 AND ui.PlazaID = ";
    }

    /// <summary>Float extend queries.</summary>
    public static class SQLCommands
    {
        // Extended floats of a plaza; the caller adds the plaza, role and date conditions.
        public static readonly string GetTokenExtendUser =
            "SELECT sth.ProjectID, sth.PlazaID, sth.TokenToUserID AS UserID, CONCAT(ui.FirstName, ' ', ui.LastName) AS Name,"
            + " sth.ShiftID, sth.ShiftTokenNo, sth.TSTHID, sth.TSTDateTime AS Date, sth.ExtendedShiftEndTime AS ShiftExtendTime"
            + " FROM tamsshifttokenh sth INNER JOIN muserinfo ui ON ui.UserInfoID = sth.UserInfoID"
            + " WHERE sth.IsShiftTokenExtend = 1 AND sth.ExtendedShiftEndTime IS NOT NULL AND ui.PlazaID = ";

        // Open floats of a shift; the caller adds the shift, date and plaza.
        public static readonly string GetTokenExtendShiftUsers =
            "SELECT st.TSTHID, st.ProjectID, st.PlazaID, st.TokenToUserID AS UserId, st.TokenToUserID, st.UserInfoID,"
            + " CONCAT(ui.FirstName, ' ', ui.LastName) AS Name, st.ShiftID, st.ShiftTokenNo, st.TokenAmount,"
            + " st.IsShiftTokenExtend, st.ExtendedShiftEndTime, st.TSTDateTime AS Date"
            + " FROM tamsshifttokenh st INNER JOIN muserinfo ui ON ui.UserInfoID = st.UserInfoID"
            + " WHERE IFNULL(st.IsShiftTokenCancel, 0) = 0 AND IFNULL(st.IsShiftTokenReturn, 0) = 0 AND st.ShiftID = ";

        // One float's extension; the caller adds the float number.
        public static readonly string GetTokenExtendUserDetails =
            "SELECT sth.ProjectID, sth.PlazaID, sth.TokenToUserID AS UserID, CONCAT(ui.FirstName, ' ', ui.LastName) AS Name,"
            + " sth.ShiftID, sth.ShiftTokenNo, sth.ExtendedShiftEndTime, sth.TSTHID"
            + " FROM tamsshifttokenh sth INNER JOIN muserinfo ui ON ui.UserInfoID = sth.UserInfoID"
            + " WHERE sth.ShiftTokenNo = ";
    }

    /// <summary>Manual lane transaction queries and log texts.</summary>
    public static class TAMSMasters
    {
        public static class LaneTransactionMaster
        {
            // Cash-up states of a shift's floats of an assigner; the caller adds the shift, day
            // and assigner.
            public static readonly string GetAuthoUserSQL =
                "SELECT cp.TCUPHID, CAST(cp.MTAMSCPID AS SIGNED) AS MTAMSCPID"
                + " FROM laneoperationshift los"
                + " INNER JOIN tamscashupprocessh cp ON cp.TCUserID = los.TCUserID AND cp.ShiftID = los.ShiftID"
                + " AND CAST(cp.CashUpDateTimeToSystem AS DATE) = los.OperationMonth AND cp.IsActive = 1"
                + " INNER JOIN tamsshifttokenh tst ON tst.TSTHID = cp.TSTHID"
                + " WHERE los.ShiftID = ";

            // Next free receipt number and the last one of a manual receipt book.
            public static readonly string GetReceiptNoFromSQL =
                "SELECT CASE WHEN IFNULL(LastReceiptNo, 0) < ReceiptNoFrom THEN ReceiptNoFrom ELSE LastReceiptNo + 1 END AS ReceiptNoFrom, ReceiptNoTo, ClassId"
                + " FROM mlanemanualreceipt WHERE ManualBookNumber = ";

            // Fare of a payment means, class and sub-class in force on a day; the caller adds the
            // day and the fare detail conditions.
            public static readonly string GetPaymentModeWiseFareAmountSQL =
                "SELECT MPFD.Amount FROM mplazafaredetail MPFD INNER JOIN mplazafare MPF ON MPF.FareID = MPFD.FareID"
                + " WHERE MPF.DOA <= '";
        }

        public static class ShiftTokenMaster
        {
            public static readonly string getShiftTimeSQL =
                "SELECT ShiftID, ShiftsType, CAST(ShiftsStartTime AS CHAR) AS ShiftsStartTime, CAST(ShiftsEndTime AS CHAR) AS ShiftsEndTime"
                + " FROM moperationshift WHERE ShiftID = ";
        }

        public static class GenrateTransactionForShiftToken
        {
            // The fare in force now (its ID is written on each manual transaction).
            public static readonly string GetFareIspCode =
                "SELECT IFNULL((SELECT FareID FROM mplazafare WHERE DOA <= NOW() ORDER BY DOA DESC LIMIT 1), 0)";

            // {0} time, {1} operation shift, {2} shift, {3} start, {4} user, {5} lane, {6} transactions.
            public static readonly string ServerOperationShiftMsg = "{0} | operation shift {1} saved: shift {2}, start {3}, user {4}, lane {5}, transactions {6}";

            public static readonly string ServerOperationSftMsg = ServerOperationShiftMsg;

            // {0} time, {1} book, {2} first receipt, {3} receipts, {4} class.
            public static readonly string ServerTranMsg = "{0} | lane transactions saved: book {1}, from receipt {2}, count {3}, class {4}";
        }
    }

    /// <summary>Online takings of a cash-up, per payment method.</summary>
    public static class RallelorGlobalSqlQuery
    {
        public static readonly string GetOnlineTransactionGroupByFare =
            "SELECT lt.ProjectID, lt.PlazaID, lt.PMethodID, SUM(lt.TotalPaidAmount) AS FAmount"
            + " FROM lanetransactions lt INNER JOIN laneoperationshift los ON los.OperationShiftNumber = lt.OperationShiftNumber";

        public static readonly string GropbySpeceGroup = " AND lt.IsOnlinePayment = 1 GROUP BY lt.ProjectID, lt.PlazaID, lt.PMethodID";
    }

    /// <summary>Manual cash-up checks and details.</summary>
    public static class SQLQueryConstantsTAMS
    {
        // The user's lane shifts; the caller adds the user and its closing quote, date, shift and plaza.
        public static readonly string GetShiftDetailForManualCashUp =
            "SELECT los.LaneID, los.OperationShiftNumber, los.TCUserID, los.TCUserInfoID, los.ShiftID, los.OperationMonth,"
            + " los.ShiftStartDateTime, los.ShiftEndDateTime, IFNULL(los.ShiftTokenNo, 0) AS ShiftTokenNo,"
            + " IFNULL(los.OfflineShiftTokenNo, 0) AS OfflineShiftTokenNo, los.OperationTypeID"
            + " FROM laneoperationshift los WHERE los.TCUserID = '";

        // Returns and bleed-offs of a user's float; the caller adds the shift, user and float.
        public static readonly string GetTokenBleedOffPending =
            "SELECT strh.TSTRHID, strh.ShiftTokenNo, strh.TAMSOperationTypeID, strh.IsTokenAccept, strh.ShiftTokenAcceptedDate"
            + " FROM tamsshifttokenreturnh strh INNER JOIN muserinfo ui ON ui.UserInfoID = strh.UserInfoID"
            + " WHERE strh.ShiftID = ";

        // Lanes the user worked in a shift; the caller adds the user and the other conditions.
        public static readonly string GetLaneNameListForManualCashup =
            "SELECT los.LaneID, IFNULL(lc.LaneName, CONCAT('Lane ', los.LaneID)) AS LaneName,"
            + " los.ShiftStartDateTime AS `Start`, los.ShiftEndDateTime AS `End`"
            + " FROM laneoperationshift los LEFT JOIN mlaneconfiguration lc ON lc.TollLaneID = los.LaneID"
            + " WHERE los.TCUserID = '";

        // Online payments of the user's shift (lane transactions); the caller adds the project
        // type and the shift conditions.
        public static readonly string GetOnlinePaymentForManualCashUp =
            "SELECT 'Online' AS Payment, COUNT(lt.LaneTransactionNumber) AS TransactionCount, IFNULL(SUM(lt.TotalPaidAmount), 0) AS Amount"
            + " FROM lanetransactions lt"
            + " INNER JOIN laneoperationshift los ON los.OperationShiftNumber = lt.OperationShiftNumber"
            + " INNER JOIN mprojects pr ON pr.ProjectID = los.ProjectID"
            + " WHERE lt.IsOnlinePayment = 1 AND pr.ProjectTypeID = ";

        // Online payments of a manual lane shift (lane online payments); the caller adds the date.
        public static readonly string GetOnlinePaymentForManualCashUp2 =
            "SELECT MAX(mpm.WalletName) AS Payment, COUNT(lop.ID) AS TransactionCount, IFNULL(SUM(lop.avi_amount), 0) AS Amount"
            + " FROM laneonlinepayment lop"
            + " INNER JOIN laneoperationshift los ON lop.LaneOperationShiftID = los.ID"
            + " INNER JOIN media_payment_method mpm ON mpm.ID = lop.PaymentMethodID"
            + " WHERE los.OperationMonth = '";
    }

    /// <summary>Manual cash-up list.</summary>
    public static class QProvider
    {
        // Plaza and project of a user; the caller adds the user.
        public static readonly string TCUsers_ProjectPlazaID = "SELECT PlazaID, ProjectID FROM muserinfo WHERE UserInfoID = ";

        // The user's lane shifts per day and shift; the caller adds the user, quote and plaza.
        public static readonly string GetAPPSCashupUserList_Select =
            "SELECT los.TCUserID, CONCAT(ui.FirstName, ' ', ui.LastName) AS UserName, los.ShiftID, MAX(sh.ShiftsType) AS ShiftType,"
            + " MAX(IFNULL(los.ShiftTokenNo, 0)) AS ShiftFloatNo, los.OperationMonth AS SDate"
            + " FROM laneoperationshift los"
            + " LEFT JOIN muserinfo ui ON ui.UserInfoID = los.TCUserInfoID"
            + " LEFT JOIN moperationshift sh ON sh.ShiftID = los.ShiftID"
            + " WHERE los.TCUserID = '";

        public static readonly string GetAPPSCashupUserList_OrderBy =
            " GROUP BY los.OperationMonth, los.ShiftID, los.TCUserID ORDER BY los.OperationMonth DESC, los.ShiftID";
    }

    /// <summary>TAMS source list.</summary>
    public static class STRSQL
    {
        public static readonly string SQLSELECTTAMSSOURCE =
            "SELECT TAMSSourceID AS ID, SourceDescp, SourceShortDescp, CASE WHEN Active = 1 THEN 'Active' ELSE 'Inactive' END AS Status,"
            + " Active, IsApproved FROM mtamssource ORDER BY TAMSSourceID";
    }

    /// <summary>Operation type list and shift de-consolidate queries.</summary>
    public static class queries
    {
        public static readonly string ShowTamsOperation =
            "SELECT TAMSOperationTypeID AS ID, OperationTypeDescp, OperationTypeShortDescp,"
            + " CASE WHEN Active = 1 THEN 'Active' ELSE 'Inactive' END AS Status, Active, IsApproved"
            + " FROM mtamsoperationtype ORDER BY TAMSOperationTypeID";

        // Declared cash-ups of the plazas of a user; the caller adds the user, shift, date and order.
        public static readonly string getShiftDeConsolidateList =
            "SELECT DISTINCT tcu.TCUserName, tcu.UserCode AS CashierID, los.OperationMonth AS SDate, los.TCUserID AS ShowUserID,"
            + " tsi.ShiftName, IFNULL(cp.TCUPHID, 0) AS TCUPHID, IF(cp.TCUPHID IS NULL, 'Cashup Pending', mcp.Description) AS Status"
            + " FROM laneoperationshift los"
            + " INNER JOIN muserinfo lu ON lu.PlazaID = los.PlazaID"
            + " LEFT JOIN tcuserinfo tcu ON tcu.TCUserInfoID = los.TCUserID"
            + " LEFT JOIN tamscashupprocessh cp ON cp.TCUserID = los.TCUserID AND cp.ShiftID = los.ShiftID"
            + " AND CAST(cp.CashUpDateTimeToSystem AS DATE) = los.OperationMonth AND cp.IsActive = 1"
            + " LEFT JOIN tmstamscashupprocessstatus mcp ON mcp.MTAMSCPID = cp.MTAMSCPID"
            + " LEFT JOIN tollshiftinfo tsi ON tsi.ShiftID = los.ShiftID"
            + " WHERE lu.UserInfoID = ";

        // Cash-ups of the plazas of a user; the caller adds the user and the shift and date.
        public static readonly string getManualCashupProcessHList =
            "SELECT DISTINCT cp.TCUPHID, cp.MTAMSCPID"
            + " FROM tamscashupprocessh cp"
            + " INNER JOIN laneoperationshift los ON los.TCUserID = cp.TCUserID AND los.ShiftID = cp.ShiftID"
            + " AND los.OperationMonth = CAST(cp.CashUpDateTimeToSystem AS DATE) AND cp.IsActive = 1"
            + " INNER JOIN muserinfo lu ON lu.PlazaID = los.PlazaID AND lu.UserInfoID = ";

        public static readonly string recordNotSelectedFromGrid = "{\"status\": \"alert\", \"Message\":\"Shift is not consolidated. Please consolidate the shift first. \"}";
    }
}
