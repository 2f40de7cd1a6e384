/*
 * Holds the row classes that the TAMS list and form screens fill from query results and hand to
 * the page. They have almost no logic: one read-only alias and one getter that falls back to other
 * values, both in ShowCashupProcessDetail. Every property is public and virtual. For the list
 * rows, declaration order matters because the page hides columns by position. Many rows carry the
 * same item twice, once as a number or DateTime and once as text. ShowTokenReturnAllRecords groups
 * two row lists into one answer.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RalleLor.TMS.CommonLibrary.TAMS.Models
{
    // Rows the TAMS screens list. Queries fill them by column alias, so each member has the
    // name and type of the column it receives; the S... members hold the text form the
    // controllers write for the page (IDs too long for script numbers, dates as dd/MM/yyyy).

    // Property order is the list's column order: the page hides columns 1 to 3.
    public class ShowTamsSourceDetail
    {
        public virtual int ID { get; set; }
        public virtual string Status { get; set; }
        public virtual int IsApproved { get; set; }
        /// <summary>
        /// SourceDescp is column 4, the first column the page shows. Inserting a property above it
        /// pushes IsApproved from column 3 to column 4, where the page would show it.
        /// </summary>
        public virtual string SourceDescp { get; set; }
        public virtual string SourceShortDescp { get; set; }
        public virtual int Active { get; set; }
    }

    // Property order is the list's column order: the page hides columns 1 to 3.
    public class ShowTamsOperationDetail
    {
        public virtual int ID { get; set; }
        public virtual string Status { get; set; }
        public virtual int IsApproved { get; set; }
        /// <summary>
        /// This list has the same layout as ShowTamsSourceDetail. It keeps its hidden range only
        /// while ID, Status and IsApproved stay the first three properties.
        /// </summary>
        public virtual string OperationTypeDescp { get; set; }
        public virtual string OperationTypeShortDescp { get; set; }
        public virtual int Active { get; set; }
    }

    // Property order is the list's column order: the page hides columns 1 to 8. The list's SQL
    // names the description ProcessName and the controller then copies Description into it, so
    // Description answers ProcessName (a TAMS page's name in the page list) until it is set. The
    // form reads a page's number as PageID (ProcessPage in both queries).
    public class ShowCashupProcessDetail
    {
        /// <summary>
        /// This is only the stored value behind Description. As a private field it is not a
        /// property, so it takes no column position, and a JSON serializer with default settings
        /// skips it.
        /// </summary>
        private string description;
        public virtual int ID { get; set; }
        /// <summary>
        /// PageID is a read-only alias of ProcessPage and has no setter, so neither a row nor a
        /// posted form ever writes it. It still counts as column 2 of the list, ahead of
        /// ProcessPage at column 3.
        /// </summary>
        public virtual int PageID => ProcessPage;
        public virtual int ProcessPage { get; set; }
        public virtual int AuthoRoleID { get; set; }
        public virtual int IsVerificationReq { get; set; }
        public virtual int IsPlazaBalanceUpdate { get; set; }
        public virtual int IsApproved { get; set; }
        /// <summary>
        /// Returns the value that was set, otherwise ProcessName, otherwise ProcessPageName. For
        /// example, with nothing set, ProcessName null and ProcessPageName "P", it reads "P". Once
        /// it is set to "D" it reads "D" whatever the other two hold, and setting it back to null
        /// brings the fallback back. It is column 8, the last hidden column.
        /// </summary>
        public virtual string Description { get => description ?? ProcessName ?? ProcessPageName; set => description = value; }
        public virtual string ProcessName { get; set; }
        public virtual string ProcessPageName { get; set; }
        public virtual string VerificationRequire { get; set; }
        public virtual string BalanceUpdate { get; set; }
        public virtual int Active { get; set; }
        public virtual string AddedBy { get; set; }
    }

    /// <summary>A configuration row with its plaza name (oc.* of moperationconfig and StationName).</summary>
    // The page hides columns 1 to 3 only (ID, project, plaza): the role, approval and audit
    // columns, which the list's oc.* fills, are not sent.
    public class ShowOperation
    {
        /// <summary>
        /// With its ten [JsonIgnore] members left out, the page receives twelve columns. In order
        /// they are ID, ProjectID, PlazaID, Description, TotalLane, DayTotal, ShiftTotal, OCOrder,
        /// FloatStatus, VaultStatus, Active and StationName. Hiding columns 1 to 3 therefore leaves
        /// Description as the first column shown.
        /// </summary>
        public virtual int ID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        /// <summary>
        /// Newtonsoft.Json applies [JsonIgnore] in both directions. The member is not written to
        /// the page and is not filled from posted JSON, so its value comes only from the query row
        /// or from code.
        /// </summary>
        [JsonIgnore] public virtual int CPlazaID { get; set; }
        [JsonIgnore] public virtual int UserRoleID { get; set; }
        public virtual string Description { get; set; }
        public virtual int TotalLane { get; set; }
        public virtual int DayTotal { get; set; }
        public virtual int ShiftTotal { get; set; }
        public virtual int OCOrder { get; set; }
        public virtual int FloatStatus { get; set; }
        public virtual int VaultStatus { get; set; }
        public virtual int Active { get; set; }
        [JsonIgnore] public virtual int IsActive { get; set; }
        [JsonIgnore] public virtual int IsApproved { get; set; }
        [JsonIgnore] public virtual int AddedBy { get; set; }
        /// <summary>
        /// AddedDate, ModifyDate and ApprovedDate are nullable, so a NULL column stays null instead
        /// of becoming DateTime.MinValue.
        /// </summary>
        [JsonIgnore] public virtual DateTime? AddedDate { get; set; }
        [JsonIgnore] public virtual int ModifyBy { get; set; }
        [JsonIgnore] public virtual DateTime? ModifyDate { get; set; }
        [JsonIgnore] public virtual int ApprovedBy { get; set; }
        [JsonIgnore] public virtual DateTime? ApprovedDate { get; set; }
        public virtual string StationName { get; set; }
    }

    public class ShowOperationConfigDetail
    {
        public virtual int UserRoleID { get; set; }
        public virtual string RoleName { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int TotalLane { get; set; }
        public virtual int DayTotal { get; set; }
        public virtual int ShiftTotal { get; set; }
        public virtual int Active { get; set; }
    }

    public class ShowRosterdtl
    {
        public virtual int ID { get; set; }
        public virtual DateTime? Rosterdate { get; set; }
        public virtual string ShiftType { get; set; }
        public virtual string RosterFor { get; set; }
        public virtual string UserName { get; set; }
        public virtual string Designation { get; set; }
        public virtual string UserRole { get; set; }
        public virtual int Active { get; set; }
        public virtual int isViewRoasterDtl { get; set; }
        public virtual int OperationShiftID { get; set; }
        public virtual int OperationUserID { get; set; }
        public virtual DateTime? RosterDate { get; set; }
    }

    /// <summary>
    /// Each ID sits beside its text: UserRoleID with UserRole, and UserDesigID with Designation.
    /// OperationUserID is an int, while UserID is a string.
    /// </summary>
    public class Muserlist
    {
        public virtual int OperationUserID { get; set; }
        public virtual string UserID { get; set; }
        public virtual string UserName { get; set; }
        public virtual int UserRoleID { get; set; }
        public virtual string UserRole { get; set; }
        public virtual int UserDesigID { get; set; }
        public virtual string Designation { get; set; }
    }

    /// <summary>A float in the float assign list.</summary>
    // Property order is the list's column order: the page hides columns 1-3, 6-8 and 13-17,
    // showing date, user, name, shift, float number and amount, cancel status and float use.
    public class ShowShiftTokenHeaderUI
    {
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        /// <summary>
        /// STSTHID is the text copy of TSTHID (column 6). A TSTHID above 9,007,199,254,740,991
        /// would lose digits as a script number, and the string keeps every digit.
        /// </summary>
        public virtual string STSTHID { get; set; }
        public virtual string Date { get; set; }
        public virtual string UserID { get; set; }
        public virtual long TSTHID { get; set; }
        public virtual int ShiftID { get; set; }
        /// <summary>
        /// In this class Date is the text and SDate is the DateTime (column 8, hidden).
        /// ShowTokenExtendUser uses the two names the other way round.
        /// </summary>
        public virtual DateTime? SDate { get; set; }
        public virtual string Name { get; set; }
        public virtual string ShiftType { get; set; }
        public virtual long ShiftTokenNo { get; set; }
        public virtual decimal TokenAmount { get; set; }
        /// <summary>
        /// FirstName, MiddleName and LastName are columns 13 to 15 and are hidden; Name at column 9
        /// is the name the page shows.
        /// </summary>
        public virtual string FirstName { get; set; }
        public virtual string MiddleName { get; set; }
        public virtual string LastName { get; set; }
        /// <summary>
        /// IsCancel and IsShiftTokenUsed are columns 16 and 17, both hidden, so they stay numeric
        /// flags on the row that the page never displays.
        /// </summary>
        public virtual int IsCancel { get; set; }
        public virtual int IsShiftTokenUsed { get; set; }
        public virtual string CancelStatus { get; set; }
        public virtual string FloatUse { get; set; }
    }

    /// <summary>A user who can be given a float for a date and shift.</summary>
    public class ShowFloatUserInfo
    {
        public virtual int ID { get; set; }
        public virtual string UserID { get; set; }
        public virtual string Name { get; set; }
        public virtual string FirstName { get; set; }
        public virtual string MiddleName { get; set; }
        public virtual string LastName { get; set; }
        public virtual int UserRoleID { get; set; }
        public virtual string Role { get; set; }
        public virtual string Designation { get; set; }
        /// <summary>
        /// TSTHID, STSTHID, ShiftTokenNo and TokenAmount describe a float on the user's row. When
        /// they are not filled they keep their defaults: 0 for the numbers and null for the string.
        /// </summary>
        public virtual long TSTHID { get; set; }
        public virtual string STSTHID { get; set; }
        public virtual long ShiftTokenNo { get; set; }
        public virtual decimal TokenAmount { get; set; }
    }

    public class FindShiftConsolidateUsers
    {
        public virtual int ShiftID { get; set; }
        public virtual int MTAMSCPID { get; set; }
        public virtual int TokenAssignerID { get; set; }
    }

    public class FindUserToken
    {
        public virtual long ShiftTokenNo { get; set; }
    }

    // Property order is the list's column order: the page hides columns 1-3, 7, 11, 13 and 14
    // (and 12 for another plaza's list).
    public class ShowTokenExtendUser
    {
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual string STSTHID { get; set; }
        /// <summary>
        /// SDate is column 4 and is shown. Unlike ShowShiftTokenHeaderUI, here SDate is the text,
        /// and Date at column 10 is the DateTime that the page also shows.
        /// </summary>
        public virtual string SDate { get; set; }
        public virtual string UserID { get; set; }
        public virtual string Name { get; set; }
        public virtual int ShiftID { get; set; }
        public virtual long ShiftTokenNo { get; set; }
        /// <summary>
        /// ExtendTime is text at column 9, which is shown. ShiftExtendTime at column 12 is its
        /// DateTime and is hidden as well on another plaza's list.
        /// </summary>
        public virtual string ExtendTime { get; set; }
        public virtual DateTime? Date { get; set; }
        public virtual long TSTHID { get; set; }
        public virtual DateTime? ShiftExtendTime { get; set; }
    }

    public class ShowTokenExtendUserDetail
    {
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual string STSTHID { get; set; }
        public virtual string UserID { get; set; }
        public virtual string Name { get; set; }
        public virtual int ShiftID { get; set; }
        public virtual long ShiftTokenNo { get; set; }
        /// <summary>
        /// ExtendedShiftEndTime is nullable, so a shift without an extended end keeps null here.
        /// </summary>
        public virtual DateTime? ExtendedShiftEndTime { get; set; }
        public virtual long TSTHID { get; set; }
    }

    /// <summary>A float return waiting for the shift in-charge.</summary>
    public class ShowTokenReturnHeader
    {
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        /// <summary>
        /// STSTRHID is the text form of TSTRHID, and FloatReturnDate is the text form beside the
        /// DateTime SFloatReturnDate.
        /// </summary>
        public virtual string STSTRHID { get; set; }
        public virtual string FloatReturnDate { get; set; }
        public virtual string UserID { get; set; }
        public virtual string Name { get; set; }
        public virtual int ShiftID { get; set; }
        public virtual long ShiftFloatNo { get; set; }
        public virtual decimal FloatAmount { get; set; }
        public virtual decimal ReturnAmount { get; set; }
        public virtual string ReturnFrom { get; set; }
        public virtual long TSTRHID { get; set; }
        public virtual DateTime? SFloatReturnDate { get; set; }
    }

    public class ShowTokenReturnfooter
    {
        public virtual long TSTRHID { get; set; }
        public virtual int DeniminationID { get; set; }
        public virtual string DenoShortDesc { get; set; }
        public virtual int CurrencyTypeID { get; set; }
        public virtual string CurrencyType { get; set; }
        public virtual int Count { get; set; }
        public virtual decimal LaneRetDenoValue { get; set; }
    }

    /// <summary>
    /// Both lists start out null and must be assigned before they are used. TSTRHID appears on both
    /// the header and the footer row, which ties each footer row to its header.
    /// </summary>
    public class ShowTokenReturnAllRecords
    {
        public virtual List<ShowTokenReturnHeader> BindTokenReturnHeader { get; set; }
        public virtual List<ShowTokenReturnfooter> BindTokenReturnFooter { get; set; }
    }

    public class ShowShiftTokenReturnHeader
    {
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual string STSTHID { get; set; }
        public virtual string Date { get; set; }
        public virtual string UserID { get; set; }
        public virtual int ShiftID { get; set; }
        public virtual long ShiftTokenNo { get; set; }
        /// <summary>
        /// ShiftInchargeTokenNo is an int, while ShiftTokenNo beside it is a long.
        /// </summary>
        public virtual int ShiftInchargeTokenNo { get; set; }
        public virtual decimal TokenAmount { get; set; }
        public virtual long TSTHID { get; set; }
        public virtual DateTime? SDate { get; set; }
    }

    /// <summary>A lane shift of the float verify list (lane shifts and disbursed floats).</summary>
    public class ShowLaneOperationShiftTokenVerify
    {
        public virtual string TokenType { get; set; }
        public virtual string FirstName { get; set; }
        public virtual string LastName { get; set; }
        public virtual string TCCode { get; set; }
        /// <summary>
        /// Operationshiftid and Operationshiftnumber are nullable, as are ShiftTokenNo and
        /// OfflineShiftTokenNo. A row without a value therefore keeps null instead of 0, so "no
        /// float" is not mistaken for float number 0.
        /// </summary>
        public virtual long? Operationshiftid { get; set; }
        public virtual long? Operationshiftnumber { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int LaneID { get; set; }
        public virtual string TCUserID { get; set; }
        public virtual DateTime? Date { get; set; }
        public virtual DateTime? EntryDate { get; set; }
        public virtual int ShiftID { get; set; }
        public virtual long? ShiftTokenNo { get; set; }
        public virtual long? OfflineShiftTokenNo { get; set; }
        public virtual string ShiftTokenVerifiedBy { get; set; }
        public virtual DateTime? TokenVerifedDateTime { get; set; }
        public virtual string SDate { get; set; }
    }

    public class SearchLaneOperationShift
    {
        public virtual long OperationShiftNumber { get; set; }
    }

    /// <summary>A lane shift of a user, as the cash-up checks read it.</summary>
    public partial class ShowLaneOperationShift
    {
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int LaneID { get; set; }
        public virtual string LaneCode { get; set; }
        public virtual string LaneName { get; set; }
        public virtual string laneIp { get; set; }
        public virtual string LaneDatabaseName { get; set; }
        public virtual long OperationShiftNumber { get; set; }
        public virtual string TCUserID { get; set; }
        public virtual int TCUserInfoID { get; set; }
        public virtual int ShiftID { get; set; }
        public virtual DateTime? OperationMonth { get; set; }
        public virtual DateTime? ShiftStartDateTime { get; set; }
        public virtual long ShiftTokenNo { get; set; }
        public virtual int IsManiualShiftToken { get; set; }
        public virtual int OperationTypeID { get; set; }
        /// <summary>
        /// LaneTransactionCount is a long, so a count beyond int range still fits.
        /// </summary>
        public virtual long LaneTransactionCount { get; set; }
    }

    /// <summary>A user's lane shift waiting for cash-up.</summary>
    // Property order is the list's column order: the page hides columns 1-3, 7, 8 and 11-14,
    // showing date, user, name, shift and float.
    public class ShowManualCashupUsers
    {
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual string TCUserID { get; set; }
        public virtual string Date { get; set; }
        public virtual string UserId { get; set; }
        public virtual string UserName { get; set; }
        public virtual int ShiftID { get; set; }
        public virtual int UserInfoID { get; set; }
        public virtual string ShiftType { get; set; }
        /// <summary>
        /// SshiftFloatNo is column 10 and is shown: it is the text of ShiftFloatNo at column 11,
        /// which the page hides.
        /// </summary>
        public virtual string SshiftFloatNo { get; set; }
        public virtual long ShiftFloatNo { get; set; }
        /// <summary>
        /// SDate is the DateTime at column 12 and is hidden; the page shows the date as the text
        /// Date at column 4.
        /// </summary>
        public virtual DateTime? SDate { get; set; }
    }

    public class ShowShiftCloseUser
    {
        public virtual string StartDate { get; set; }
        public virtual string UserID { get; set; }
        /// <summary>
        /// ShiftFloatNo is text here, beside the numeric TokenNo. StartDate is the text beside the
        /// DateTime SStartDate.
        /// </summary>
        public virtual string ShiftFloatNo { get; set; }
        public virtual long TokenNo { get; set; }
        public virtual DateTime? SStartDate { get; set; }
        public virtual DateTime? ShiftEndDateTime { get; set; }
    }

    public class ShowReCashupDeclaration
    {
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        /// <summary>
        /// ID, shid and bransno are strings, beside the longs nID, nshid and nbransno.
        /// </summary>
        public virtual string ID { get; set; }
        public virtual string CashupDate { get; set; }
        public virtual string OperationDate { get; set; }
        public virtual string shid { get; set; }
        public virtual string bransno { get; set; }
        public virtual bool ShowButton { get; set; }
        public virtual int cpid { get; set; }
        public virtual long nID { get; set; }
        public virtual long nshid { get; set; }
        public virtual long nbransno { get; set; }
        public virtual DateTime? SDate { get; set; }
        /// <summary>
        /// SOperationDate is not nullable, unlike SDate. Unless something sets it, it holds
        /// DateTime.MinValue rather than null.
        /// </summary>
        public virtual DateTime SOperationDate { get; set; }
    }

    public class RePrintCashupDetail
    {
        public virtual DateTime? StartDate { get; set; }
        public virtual DateTime? EndDate { get; set; }
        public virtual string CashupDate { get; set; }
        public virtual string OperationDate { get; set; }
        /// <summary>
        /// SCashupDate and SOperationDate are not nullable, so unless they are set they read
        /// DateTime.MinValue. StartDate and EndDate are nullable and stay null.
        /// </summary>
        public virtual DateTime SCashupDate { get; set; }
        public virtual DateTime SOperationDate { get; set; }
    }

    public class ShowCustomizeDinomination
    {
        public virtual int DeniminationID { get; set; }
        public virtual string DenoShortDesc { get; set; }
        public virtual int CurrencyTypeID { get; set; }
        public virtual string CurrencyType { get; set; }
        public virtual int Count { get; set; }
        /// <summary>
        /// CDAmount is a decimal, so amounts keep their exact decimal digits with no binary
        /// rounding.
        /// </summary>
        public virtual decimal CDAmount { get; set; }
    }

    // Property order is the list's column order: the page hides columns 1-3, 8-12 and 14,
    // showing date, source, bank, account, total amount and cancel status.
    public class ShowCashProcessHeader
    {
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual string SBTransNo { get; set; }
        public virtual string SDate { get; set; }
        public virtual string Source { get; set; }
        public virtual string BankName { get; set; }
        public virtual string AccountNo { get; set; }
        public virtual string VaultUserID { get; set; }
        public virtual int TAMSSourceID { get; set; }
        public virtual int IsCancel { get; set; }
        public virtual long BTransNo { get; set; }
        public virtual DateTime? Date { get; set; }
        public virtual decimal TotalAmount { get; set; }
        public virtual int BankID { get; set; }
        public virtual string CancelStatus { get; set; }
    }

    public class GetVaultUsers
    {
        public virtual int UserInfoID { get; set; }
        public virtual string UserID { get; set; }
        public virtual string Name { get; set; }
    }

    public class ShowConsolidateTransactionDetail
    {
        public virtual decimal FAmount { get; set; }
        public virtual decimal DisAmount { get; set; }
        public virtual decimal WimAmount { get; set; }
        public virtual decimal WimPaidAmt { get; set; }
        public virtual decimal FastagPenaltyAmt { get; set; }
        public virtual decimal TotalPaidAmount { get; set; }
        /// <summary>
        /// IsOnlinePayment is an int flag. All the money figures on this row are decimals, and the
        /// transaction count is an int.
        /// </summary>
        public virtual int IsOnlinePayment { get; set; }
        public virtual decimal AmtDiff { get; set; }
        public virtual int TransectionCount { get; set; }
    }

    public class ShowConsolidateDenomination
    {
        public virtual string CurrencyDescription { get; set; }
        public virtual int IsCoin { get; set; }
        public virtual decimal FCValue { get; set; }
        /// <summary>
        /// Qty is a decimal rather than an integer count.
        /// </summary>
        public virtual decimal Qty { get; set; }
        public virtual decimal TAmount { get; set; }
    }

    public class GetOnlineTransactions
    {
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int PMethodID { get; set; }
        public virtual decimal FAmount { get; set; }
    }

    public class ShowLaneOnlinePayment
    {
        public virtual string Payment { get; set; }
        public virtual long TransactionCount { get; set; }
        /// <summary>
        /// TransactionCount is a long and Amount is a decimal.
        /// </summary>
        public virtual decimal Amount { get; set; }
    }

    public class ViewLaneDetails
    {
        public virtual int LaneID { get; set; }
        public virtual string LaneName { get; set; }
        public virtual DateTime? Start { get; set; }
        public virtual DateTime? End { get; set; }
        /// <summary>
        /// TimeSpan is not nullable, so a row without these values leaves LoggedIn and LoggedOut at
        /// TimeSpan.Zero, while Start and End stay null.
        /// </summary>
        public virtual TimeSpan LoggedIn { get; set; }
        public virtual TimeSpan LoggedOut { get; set; }
    }
}
