/*
 * Entity classes model the TAMS cash tables, and a FluentNHibernate ClassMap further down ties
 * each table class to its table, its key column and the columns of its mapped members. Records
 * come in header and footer pairs: a float, a float return, a bank or vault transaction, a current
 * balance, a cash-up and a replaced cash-up each have a header row, plus denomination rows that
 * carry the header's key (TSTHID, TSTRHID, BTransNo, TCBHID, TCUPHID, TCUPHHID). Every key except
 * TCUPFHID is GeneratedBy.Assigned, so callers must set it before saving; TCUPFHID comes from a
 * database identity. A member with no Map call is never read or written by NHibernate and holds
 * only what callers or SQL results put in it. All members are virtual, which NHibernate needs in
 * order to build lazy-loading proxies.
 */
using System;
using FluentNHibernate.Mapping;

namespace RalleLor.TMS.CommonLibrary.TAMS.Models
{
    // The TAMS tables the controllers read and write through NHibernate: sources and operation
    // types, cash-up processes, operation configuration, rosters, floats
    // (shift tokens) and their returns, cash processes (bank transactions), current balances and
    // cash-ups. Each class carries only the members its callers use; the extra members of a few
    // classes receive the columns of SQL that the callers turn into these classes.

    public class TamsSource
    {
        /// <summary>
        /// Key of mtamssource, held in its TAMSSourceID column rather than in a column named ID. It
        /// is assigned, not generated, so a new source needs its number set before it is saved.
        /// </summary>
        public virtual int ID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual string SourceDescp { get; set; }
        public virtual string SourceShortDescp { get; set; }
        /// <summary>
        /// Flags such as Active and IsApproved are ints, not bools, so code tests them against
        /// numbers. Because the property is non-nullable, a NULL in the column would make
        /// NHibernate fail when it sets the value.
        /// </summary>
        public virtual int Active { get; set; }
        public virtual int IsApproved { get; set; }
        /// <summary>
        /// The AddedBy, ModifyBy and ApprovedBy ints default to 0 on a new object, so any that a
        /// caller leaves unset are saved as 0.
        /// </summary>
        public virtual int AddedBy { get; set; }
        /// <summary>
        /// Audit dates are nullable, so rows whose date columns are NULL still load, and an unset
        /// date is written as NULL.
        /// </summary>
        public virtual DateTime? AddedDate { get; set; }
        public virtual int ModifyBy { get; set; }
        public virtual DateTime? ModifyDate { get; set; }
        public virtual int ApprovedBy { get; set; }
        public virtual DateTime? ApprovedDate { get; set; }
    }

    /// <summary>
    /// Has the same shape and audit members as TamsSource, but its key is stored in column
    /// TAMSOperationTypeID of mtamsoperationtype.
    /// </summary>
    public class TamsOperationType
    {
        public virtual int ID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual string OperationTypeDescp { get; set; }
        public virtual string OperationTypeShortDescp { get; set; }
        public virtual int Active { get; set; }
        public virtual int IsApproved { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime? AddedDate { get; set; }
        public virtual int ModifyBy { get; set; }
        public virtual DateTime? ModifyDate { get; set; }
        public virtual int ApprovedBy { get; set; }
        public virtual DateTime? ApprovedDate { get; set; }
    }

    /// <summary>
    /// A cash-up process step (table mtamscashupprocess), tied to its screen by MPageID.
    /// ProcessPage is the comma list of page IDs the screen posts; it is not stored.
    /// </summary>
    public class CashupProcess
    {
        /// <summary>
        /// The mapping gives no Column name, so this key lives in a column literally called ID. It
        /// is assigned by the caller.
        /// </summary>
        public virtual int ID { get; set; }
        public virtual string Description { get; set; }
        public virtual int MPageID { get; set; }
        /// <summary>
        /// No Map call names this member, so after a load from the table it is null until a caller
        /// sets it.
        /// </summary>
        public virtual string ProcessPage { get; set; }
        public virtual int AuthoRoleID { get; set; }
        /// <summary>
        /// IsVerificationReq, IsPlazaBalanceUpdate and IsClearBalance are plain int columns.
        /// Nothing in this class limits them to 0 and 1.
        /// </summary>
        public virtual int IsVerificationReq { get; set; }
        public virtual int IsPlazaBalanceUpdate { get; set; }
        public virtual int IsClearBalance { get; set; }
        public virtual int Active { get; set; }
        public virtual int IsApproved { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime? AddedDate { get; set; }
        public virtual int ModifyBy { get; set; }
        public virtual DateTime? ModifyDate { get; set; }
        public virtual int ApprovedBy { get; set; }
        public virtual DateTime? ApprovedDate { get; set; }
    }

    /// <summary>Staff needed per plaza and role (table moperationconfig).</summary>
    public class OperationConfig
    {
        /// <summary>
        /// Key stored in column ID and assigned by the caller, as for CashupProcess.
        /// </summary>
        public virtual int ID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int CPlazaID { get; set; }
        public virtual int UserRoleID { get; set; }
        public virtual string Description { get; set; }
        /// <summary>
        /// TotalLane, DayTotal and ShiftTotal are stored counts. The class does not derive one from
        /// another, so a caller that changes one must set the others itself.
        /// </summary>
        public virtual int TotalLane { get; set; }
        public virtual int DayTotal { get; set; }
        public virtual int ShiftTotal { get; set; }
        public virtual int OCOrder { get; set; }
        public virtual int FloatStatus { get; set; }
        public virtual int VaultStatus { get; set; }
        public virtual int Active { get; set; }
        public virtual int IsApproved { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime? AddedDate { get; set; }
        public virtual int ModifyBy { get; set; }
        public virtual DateTime? ModifyDate { get; set; }
        public virtual int ApprovedBy { get; set; }
        public virtual DateTime? ApprovedDate { get; set; }
    }

    /// <summary>A roster of a date and shift (table moperationroster).</summary>
    public class Roster
    {
        /// <summary>
        /// Stored in column RosterID. NHibernate treats this value as the row's identity, so two
        /// objects that carry one number cannot be saved as two rows.
        /// </summary>
        public virtual int ID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual DateTime? OperationDate { get; set; }
        public virtual int OperationShiftID { get; set; }
        /// <summary>
        /// The roster stores both IDs and text for shift type, designation and role. Its stored
        /// text does not change when the same names change elsewhere, unless the roster row is
        /// updated too.
        /// </summary>
        public virtual string ShiftType { get; set; }
        public virtual int OperationUserID { get; set; }
        public virtual string RosterFor { get; set; }
        public virtual int DesignationID { get; set; }
        public virtual string Designation { get; set; }
        public virtual int UserRoleID { get; set; }
        public virtual string UserRole { get; set; }
        public virtual int Active { get; set; }
        public virtual int IsApproved { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime? AddedDate { get; set; }
        public virtual int ModifyBy { get; set; }
        public virtual DateTime? ModifyDate { get; set; }
        public virtual int ApprovedBy { get; set; }
        public virtual DateTime? ApprovedDate { get; set; }
    }

    /// <summary>A user of a roster, as the roster screen posts it.</summary>
    public class User
    {
        /// <summary>
        /// No ClassMap maps this class, so it only carries values that were posted. UserID is text,
        /// while OperationUserID is a number.
        /// </summary>
        public virtual string UserID { get; set; }
        public virtual int OperationUserID { get; set; }
        public virtual int UserRoleID { get; set; }
        public virtual string UserRole { get; set; }
        /// <summary>
        /// This member is called UserDesigID here but DesignationID on Roster, so any copy between
        /// the two classes has to be written out by hand rather than matched by name.
        /// </summary>
        public virtual int UserDesigID { get; set; }
        public virtual string Designation { get; set; }
    }

    /// <summary>
    /// A float (shift token) given to a user for a shift (table tamsshifttokenh). Date and
    /// UserId are stored in TSTDateTime and TokenToUserID; the members of those names receive
    /// the same columns when a query selects the whole row (UserID is the user's UserInfoID).
    /// </summary>
    public class ShiftTokenHeader
    {
        /// <summary>
        /// Assigned key of tamsshifttokenh. Rows in tamsshifttokenf and cash-ups in
        /// tamscashupprocessh hold it in their own TSTHID members.
        /// </summary>
        public virtual long TSTHID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int CPlazaID { get; set; }
        /// <summary>
        /// Only Date reaches the TSTDateTime column. Setting just the TSTDateTime member on an
        /// object saves nothing to that column.
        /// </summary>
        public virtual DateTime? Date { get; set; }
        public virtual DateTime? TSTDateTime { get; set; }
        public virtual int TAMSSourceID { get; set; }
        public virtual int TAMSOperationTypeID { get; set; }
        public virtual long BTransNo { get; set; }
        public virtual int IsManual { get; set; }
        /// <summary>
        /// On save, this string is written to TokenToUserID, and the unmapped TokenToUserID member
        /// is ignored. This member and the int UserID further down differ only in letter case, and
        /// C# keeps them apart.
        /// </summary>
        public virtual string UserId { get; set; }
        public virtual string TokenToUserID { get; set; }
        public virtual int UserInfoID { get; set; }
        /// <summary>
        /// This is an int, while ShiftTokenNo is a long. A number above int.MaxValue fits in
        /// ShiftTokenNo but cannot be held here.
        /// </summary>
        public virtual int ShiftInchargeTokenNo { get; set; }
        public virtual long ShiftTokenNo { get; set; }
        public virtual int ShiftID { get; set; }
        /// <summary>
        /// Nothing here ties TokenAmount to the footers' DenomAmt values. Any total has to be
        /// computed by the caller and kept in step with the footer rows.
        /// </summary>
        public virtual decimal TokenAmount { get; set; }
        public virtual int TokenAssignerID { get; set; }
        /// <summary>
        /// Used, cancelled, returned and extended are four separate int columns. The class does not
        /// stop more than one of them being set at once.
        /// </summary>
        public virtual int IsShiftTokenUsed { get; set; }
        public virtual int IsShiftTokenCancel { get; set; }
        public virtual int IsShiftTokenReturn { get; set; }
        public virtual int IsShiftTokenExtend { get; set; }
        /// <summary>
        /// Nullable, so a float that has not been extended keeps NULL in this column.
        /// </summary>
        public virtual DateTime? ExtendedShiftEndTime { get; set; }
        public virtual int IsCashupDeclared { get; set; }
        public virtual int LaneID { get; set; }
        public virtual long OfflineShiftNo { get; set; }
        public virtual string ShiftTokenRetFrom { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime? AddedDate { get; set; }
        public virtual int ModifyBy { get; set; }
        public virtual DateTime? ModifyDate { get; set; }
        /// <summary>
        /// From here to the end of the class nothing is mapped. UserID, IsCashupRecevied,
        /// CashUPReceivedDateTime, Name, and the text forms STSTHID and SBTransNo are filled only
        /// by SQL results or by callers, and a save drops them.
        /// </summary>
        public virtual int UserID { get; set; }
        public virtual int IsCashupRecevied { get; set; }
        public virtual DateTime? CashUPReceivedDateTime { get; set; }
        public virtual string Name { get; set; }
        public virtual string STSTHID { get; set; }
        public virtual string SBTransNo { get; set; }
    }

    /// <summary>Denominations of a float (table tamsshifttokenf).</summary>
    public class ShiftTokenFooter
    {
        /// <summary>
        /// Assigned key of the denomination row.
        /// </summary>
        public virtual long TSTFID { get; set; }
        /// <summary>
        /// This is the key of the owning float, kept as a plain mapped column rather than an
        /// NHibernate reference. Loading a header therefore does not load these rows, and deleting
        /// a header does not cascade to them through NHibernate.
        /// </summary>
        public virtual long TSTHID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int DeniminationID { get; set; }
        /// <summary>
        /// The denomination and currency texts are stored on every row next to their IDs, so each
        /// footer keeps the text it was saved with.
        /// </summary>
        public virtual string DenoShortDesc { get; set; }
        public virtual int CurrencyTypeID { get; set; }
        public virtual string CurrencyType { get; set; }
        public virtual int Count { get; set; }
        public virtual decimal DenomAmt { get; set; }
        public virtual DateTime? AddedDate { get; set; }
    }

    /// <summary>The float assign screen's post: the floats of each shift and their denominations.</summary>
    public class GetShift
    {
        /// <summary>
        /// GetShift has no ClassMap, so it only carries the posted data and is never saved as it
        /// stands.
        /// </summary>
        public virtual System.Collections.Generic.List<ShiftTokenHeader> ShiftHeader { get; set; }
        /// <summary>
        /// The outer list holds one inner list of denominations per float. Nothing in the type ties
        /// an inner list to a header, so any pairing depends on list position or on each footer's
        /// TSTHID.
        /// </summary>
        public virtual System.Collections.Generic.List<System.Collections.Generic.List<ShiftTokenFooter>> ShiftFooter { get; set; }
    }

    /// <summary>A float return or bleed-off (table tamsshifttokenreturnh); Date is TSTRDatetime.</summary>
    public class SaveTokenReturnHeader
    {
        /// <summary>
        /// Assigned key of tamsshifttokenreturnh. Footer rows in tamsshifttokenreturnf carry it as
        /// their TSTRHID.
        /// </summary>
        public virtual long TSTRHID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int CPlazaID { get; set; }
        public virtual DateTime? Date { get; set; }
        public virtual int UserInfoID { get; set; }
        public virtual int ShiftID { get; set; }
        /// <summary>
        /// This is a long, matching ShiftTokenHeader.ShiftTokenNo, so a return can hold the full
        /// range of float numbers.
        /// </summary>
        public virtual long ShiftTokenNo { get; set; }
        public virtual int ShiftInchargeTokenNo { get; set; }
        public virtual int TAMSSourceID { get; set; }
        public virtual int TAMSOperationTypeID { get; set; }
        public virtual string ShiftTokenRetFrom { get; set; }
        public virtual decimal LaneRetAmount { get; set; }
        /// <summary>
        /// Acceptance is spread over three columns: the IsTokenAccept flag, ShiftTokenAcceptedBy
        /// (text, unlike the int AddedBy and ModifyBy) and a nullable date. The class does not set
        /// them together; the caller must.
        /// </summary>
        public virtual int IsTokenAccept { get; set; }
        public virtual string ShiftTokenAcceptedBy { get; set; }
        public virtual DateTime? ShiftTokenAcceptedDate { get; set; }
        public virtual long OperationShiftNumber { get; set; }
        public virtual int LaneID { get; set; }
        public virtual long OfflineShiftNo { get; set; }
        /// <summary>
        /// The header and the footer each have their own IsCentralUpdate column. Setting one leaves
        /// the other unchanged.
        /// </summary>
        public virtual int IsCentralUpdate { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime? AddedDate { get; set; }
        public virtual int ModifyBy { get; set; }
        public virtual DateTime? ModifyDate { get; set; }
    }

    /// <summary>Denominations of a float return (table tamsshifttokenreturnf).</summary>
    public class SaveTokenReturnFooter
    {
        /// <summary>
        /// Assigned key of the return's denomination row.
        /// </summary>
        public virtual long TSTRFID { get; set; }
        /// <summary>
        /// Key of the owning return header, kept as a plain column like the other footer links.
        /// </summary>
        public virtual long TSTRHID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int DeniminationID { get; set; }
        public virtual string DenoShortDesc { get; set; }
        public virtual int CurrencyTypeID { get; set; }
        public virtual string CurrencyType { get; set; }
        public virtual int Count { get; set; }
        /// <summary>
        /// The amount column has a different name in each footer table: DenomAmt, LaneRetDenoValue,
        /// Amount and CDAmount. Code that moves denominations from one footer type to another has
        /// to copy it by hand.
        /// </summary>
        public virtual decimal LaneRetDenoValue { get; set; }
        public virtual int IsCentralUpdate { get; set; }
        public virtual DateTime? AddedDate { get; set; }
    }

    /// <summary>
    /// A bank or vault transaction (table tamscashprocessh): cash on plaza, bank withdrawal,
    /// vault assign to a user or bank deposit (TAMSSourceID).
    /// </summary>
    public class CashProcessHeader
    {
        /// <summary>
        /// Assigned key of tamscashprocessh. Footer rows hold it in BTransNo, and ShiftTokenHeader
        /// and ManualCashupProcessHeader have a BTransNo member of the same type.
        /// </summary>
        public virtual long BTransNo { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int CPlazaID { get; set; }
        public virtual DateTime? BTransDate { get; set; }
        public virtual int TAMSSourceID { get; set; }
        public virtual int NextTAMSSourceID { get; set; }
        public virtual decimal NextWithdrawAmt { get; set; }
        public virtual int BankID { get; set; }
        public virtual int BATypeID { get; set; }
        /// <summary>
        /// The account number is text, so any leading zeros are kept.
        /// </summary>
        public virtual string AccountNo { get; set; }
        public virtual int IsManual { get; set; }
        public virtual int IsCancel { get; set; }
        public virtual int IsShiftTokenAssigned { get; set; }
        public virtual int ShiftID { get; set; }
        /// <summary>
        /// A stored decimal total. The class does not sum it from the footers' Amount values, so it
        /// stays as the caller wrote it.
        /// </summary>
        public virtual decimal TotalAmount { get; set; }
        /// <summary>
        /// The vault user is held both as the int VaultUserInfoID and as the text VaultUserID.
        /// Nothing here keeps the two in agreement.
        /// </summary>
        public virtual int VaultUserInfoID { get; set; }
        public virtual string VaultUserID { get; set; }
        public virtual string VaultAssignedBy { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime? AddedDate { get; set; }
        public virtual int ModifyBy { get; set; }
        public virtual DateTime? ModifyDate { get; set; }
    }

    /// <summary>Denominations of a bank or vault transaction (table tamscashprocessf).</summary>
    public class CashProcessFooter
    {
        /// <summary>
        /// Assigned key of the denomination row. BTransNo below links it to its header.
        /// </summary>
        public virtual long BTransFID { get; set; }
        public virtual long BTransNo { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int DeniminationID { get; set; }
        public virtual string DenoShortDesc { get; set; }
        public virtual int CurrencyTypeID { get; set; }
        public virtual string CurrencyType { get; set; }
        public virtual int Count { get; set; }
        public virtual decimal Amount { get; set; }
        public virtual DateTime? AddedDate { get; set; }
    }

    /// <summary>
    /// The cash a source holds (table tamscurrentbalh): the plaza (source 1), a vault user
    /// (source 3) or a bank account.
    /// </summary>
    public class CurrentBalanceHeader
    {
        /// <summary>
        /// Assigned long key. The unmapped STCBHID holds the same key as text when a caller or a
        /// SQL result fills it.
        /// </summary>
        public virtual long TCBHID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int CPlazaID { get; set; }
        public virtual int TAMSSourceID { get; set; }
        /// <summary>
        /// The holder is stored both as UserInfoID (int) and UserID (text), and both are mapped.
        /// For a bank account, BankID and AccountNo are the stored columns instead.
        /// </summary>
        public virtual int UserInfoID { get; set; }
        public virtual string UserID { get; set; }
        public virtual int BankID { get; set; }
        public virtual string AccountNo { get; set; }
        /// <summary>
        /// A single stored figure. Changing the footer counts does not change it, so callers must
        /// write the header balance and its footers together.
        /// </summary>
        public virtual decimal CurrentBalance { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime? AddedDate { get; set; }
        public virtual int ModifyBy { get; set; }
        public virtual DateTime? ModifyDate { get; set; }
        /// <summary>
        /// Not mapped. A save ignores it, and a load leaves it null.
        /// </summary>
        public virtual string STCBHID { get; set; }
    }

    /// <summary>Denominations of a current balance (table tamscurrentbalf).</summary>
    public class CurrentBalanceFooter
    {
        /// <summary>
        /// Assigned key of the balance's denomination row. TCBHID links it to tamscurrentbalh.
        /// </summary>
        public virtual long TCBFID { get; set; }
        public virtual long TCBHID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int DeniminationID { get; set; }
        public virtual string DenoShortDesc { get; set; }
        public virtual int CurrencyTypeID { get; set; }
        public virtual string CurrencyType { get; set; }
        public virtual int Count { get; set; }
        public virtual decimal Amount { get; set; }
        public virtual DateTime? AddedDate { get; set; }
        // The float assigner's balance query fills these with the IDs (numbers) and its caller
        // then sets their text; other callers set text.
        public virtual object STCBHID { get; set; }
        /// <summary>
        /// Because the type is object, the member can hold a number from the query and text later
        /// on. Readers should test its type rather than cast it straight to one type.
        /// </summary>
        public virtual object STCBFID { get; set; }
        /// <summary>
        /// None of the members from here down is mapped: InfoID, Name, TokenCount, UserID, Date,
        /// ShiftID and DenomAmt receive only SQL result columns or caller values.
        /// </summary>
        public virtual int InfoID { get; set; }
        public virtual string Name { get; set; }
        /// <summary>
        /// A decimal, unlike the mapped int Count, so a query column that is not a whole number
        /// still fits.
        /// </summary>
        public virtual decimal TokenCount { get; set; }
        public virtual string UserID { get; set; }
        public virtual DateTime? Date { get; set; }
        public virtual int ShiftID { get; set; }
        /// <summary>
        /// Has the same name as the mapped ShiftTokenFooter.DenomAmt, but here it is never stored
        /// with the balance.
        /// </summary>
        public virtual decimal DenomAmt { get; set; }
    }

    /// <summary>
    /// A user's cash-up of a shift (table tamscashupprocessh); MTAMSCPID is its process state.
    /// IsShiftClosed and IsCashMissing receive the shift consolidate query's columns.
    /// </summary>
    public class ManualCashupProcessHeader
    {
        /// <summary>
        /// Assigned key of tamscashupprocessh. Denomination rows in tamscashupprocessf, the online
        /// rows in tamscashupbankh and the replaced copies in tamscashupprocesshh all carry it as
        /// their TCUPHID.
        /// </summary>
        public virtual long TCUPHID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int CPlazaID { get; set; }
        public virtual DateTime? TCUPDateTime { get; set; }
        /// <summary>
        /// The float this cash-up settles. It is a plain column with no NHibernate reference to
        /// ShiftTokenHeader.
        /// </summary>
        public virtual long TSTHID { get; set; }
        public virtual long BTransNo { get; set; }
        public virtual int ShiftInchargeTokenNo { get; set; }
        public virtual long ShiftTokenNo { get; set; }
        public virtual long OperationShiftNumber { get; set; }
        public virtual int LaneID { get; set; }
        public virtual int ShiftID { get; set; }
        /// <summary>
        /// Spelled TMSSourceID here and in the mapped column, not TAMSSourceID as in the other
        /// headers. Queries and copies must use this exact name.
        /// </summary>
        public virtual int TMSSourceID { get; set; }
        public virtual int TAMSOperationTypeID { get; set; }
        public virtual int ShortageCollectedFrom { get; set; }
        public virtual decimal CPAmount { get; set; }
        /// <summary>
        /// Only the live header keeps this count. ReCashupDeclarationHistory has no such member, so
        /// copying a header into history leaves the count behind.
        /// </summary>
        public virtual int CashupCount { get; set; }
        public virtual int RecashupAuthID { get; set; }
        public virtual int MTAMSCPID { get; set; }
        public virtual DateTime? MTAMSCPDatetime { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime? AddedDate { get; set; }
        public virtual int ModifyBy { get; set; }
        public virtual DateTime? ModifyDate { get; set; }
        /// <summary>
        /// Not mapped. IsCashMissing is a string rather than an int flag, so it has to be compared
        /// as text.
        /// </summary>
        public virtual int IsShiftClosed { get; set; }
        public virtual string IsCashMissing { get; set; }
    }

    /// <summary>Denominations of a cash-up (table tamscashupprocessf).</summary>
    public class ManualCashupProcessFooter
    {
        /// <summary>
        /// Assigned key of the cash-up's denomination row.
        /// </summary>
        public virtual long TCUPFID { get; set; }
        /// <summary>
        /// Key of the owning cash-up header, held as a plain column.
        /// </summary>
        public virtual long TCUPHID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int DeniminationID { get; set; }
        public virtual string DenoShortDesc { get; set; }
        public virtual int CurrencyTypeID { get; set; }
        public virtual string CurrencyType { get; set; }
        public virtual int Count { get; set; }
        public virtual decimal CDAmount { get; set; }
        public virtual DateTime? AddedDate { get; set; }
    }

    /// <summary>The earlier declaration a re-cash-up replaces (table tamscashupprocesshh).</summary>
    public class ReCashupDeclarationHistory
    {
        /// <summary>
        /// Assigned key of a replaced declaration. Its footers in tamscashupprocessfh hold it as
        /// TCUPHHID.
        /// </summary>
        public virtual long TCUPHHID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int CPlazaID { get; set; }
        /// <summary>
        /// The mapping gives no Column name, so the stored column has exactly this doubled name.
        /// Renaming the property would change the column NHibernate reads and writes.
        /// </summary>
        public virtual DateTime? TCUPHHDateTimeDateTime { get; set; }
        /// <summary>
        /// The live cash-up whose earlier declaration this row preserves.
        /// </summary>
        public virtual long TCUPHID { get; set; }
        public virtual long TSTHID { get; set; }
        public virtual long BTransNo { get; set; }
        public virtual int ShiftInchargeTokenNo { get; set; }
        public virtual long ShiftTokenNo { get; set; }
        public virtual long OperationShiftNumber { get; set; }
        public virtual int LaneID { get; set; }
        public virtual int ShiftID { get; set; }
        public virtual int TMSSourceID { get; set; }
        public virtual int TAMSOperationTypeID { get; set; }
        public virtual int ShortageCollectedFrom { get; set; }
        public virtual decimal CPAmount { get; set; }
        public virtual int RecashupAuthID { get; set; }
        public virtual int MTAMSCPID { get; set; }
        public virtual DateTime? MTAMSCPDatetime { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime? AddedDate { get; set; }
        public virtual int ModifyBy { get; set; }
        public virtual DateTime? ModifyDate { get; set; }
    }

    /// <summary>Denominations of a replaced declaration (table tamscashupprocessfh).</summary>
    public class ReCashupDeclarationHistoryFooter
    {
        /// <summary>
        /// A copy of the cash-up footer's key, mapped as an ordinary column here. It is not this
        /// table's key, so many rows may share it.
        /// </summary>
        public virtual long TCUPFID { get; set; }
        /// <summary>
        /// Key of the history header this copied denomination belongs to.
        /// </summary>
        public virtual long TCUPHHID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int DeniminationID { get; set; }
        public virtual string DenoShortDesc { get; set; }
        public virtual int CurrencyTypeID { get; set; }
        public virtual string CurrencyType { get; set; }
        public virtual int Count { get; set; }
        public virtual decimal CDAmount { get; set; }
        public virtual DateTime? AddedDate { get; set; }

        // The row's own number (each re-cash-up keeps its copies of the footers, whose TCUPFID repeats).
        public virtual long TCUPFHID { get; set; }
    }

    /// <summary>Online (non-cash) takings of a cash-up, per payment method (table tamscashupbankh).</summary>
    public class TamsCashupBankHeader
    {
        /// <summary>
        /// Not the same key as CurrentBalanceHeader's TCBHID. This one belongs to tamscashupbankh,
        /// is an int rather than a long, and is assigned by the caller.
        /// </summary>
        public virtual int TCBHID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int CPlazaID { get; set; }
        /// <summary>
        /// The cash-up these online takings belong to, held as a plain column.
        /// </summary>
        public virtual long TCUPHID { get; set; }
        public virtual int PMethodID { get; set; }
        public virtual int BankID { get; set; }
        public virtual string AccountNo { get; set; }
        public virtual string CurrencyType { get; set; }
        public virtual int IsDepositInBank { get; set; }
        /// <summary>
        /// Nullable, so a row can be saved before any date is recorded.
        /// </summary>
        public virtual DateTime? CDDate { get; set; }
        /// <summary>
        /// A decimal amount for one payment method. It does not take part in the cash footers'
        /// totals.
        /// </summary>
        public virtual decimal BAmount { get; set; }
    }

    /// <summary>
    /// Each Map(x =&gt; x.P) with no Column call uses a column named exactly P. Renaming a mapped
    /// property therefore changes the column that NHibernate expects.
    /// </summary>
    public class TamsSourceMapping : ClassMap<TamsSource>
    {
        public TamsSourceMapping()
        {
            Table("mtamssource");
            // Save inserts whatever ID holds, 0 included, because GeneratedBy.Assigned never asks
            // the database for a number.
            Id(x => x.ID).Column("TAMSSourceID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.SourceDescp);
            Map(x => x.SourceShortDescp);
            Map(x => x.Active);
            Map(x => x.IsApproved);
            Map(x => x.AddedBy);
            Map(x => x.AddedDate);
            Map(x => x.ModifyBy);
            Map(x => x.ModifyDate);
            Map(x => x.ApprovedBy);
            Map(x => x.ApprovedDate);
        }
    }

    public class TamsOperationTypeMapping : ClassMap<TamsOperationType>
    {
        public TamsOperationTypeMapping()
        {
            Table("mtamsoperationtype");
            // Same pattern as the source map, with the key held in TAMSOperationTypeID.
            Id(x => x.ID).Column("TAMSOperationTypeID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.OperationTypeDescp);
            Map(x => x.OperationTypeShortDescp);
            Map(x => x.Active);
            Map(x => x.IsApproved);
            Map(x => x.AddedBy);
            Map(x => x.AddedDate);
            Map(x => x.ModifyBy);
            Map(x => x.ModifyDate);
            Map(x => x.ApprovedBy);
            Map(x => x.ApprovedDate);
        }
    }

    public class CashupProcessMapping : ClassMap<CashupProcess>
    {
        public CashupProcessMapping()
        {
            Table("mtamscashupprocess");
            // No Column call, so the key is column ID. ProcessPage has no Map call and stays out
            // of every insert and update.
            Id(x => x.ID).GeneratedBy.Assigned();
            Map(x => x.Description);
            Map(x => x.MPageID);
            Map(x => x.AuthoRoleID);
            Map(x => x.IsVerificationReq);
            Map(x => x.IsPlazaBalanceUpdate);
            Map(x => x.IsClearBalance);
            Map(x => x.Active);
            Map(x => x.IsApproved);
            Map(x => x.AddedBy);
            Map(x => x.AddedDate);
            Map(x => x.ModifyBy);
            Map(x => x.ModifyDate);
            Map(x => x.ApprovedBy);
            Map(x => x.ApprovedDate);
        }
    }

    public class OperationConfigMapping : ClassMap<OperationConfig>
    {
        public OperationConfigMapping()
        {
            Table("moperationconfig");
            // Key in column ID, assigned by the caller.
            Id(x => x.ID).GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            Map(x => x.UserRoleID);
            Map(x => x.Description);
            Map(x => x.TotalLane);
            Map(x => x.DayTotal);
            Map(x => x.ShiftTotal);
            Map(x => x.OCOrder);
            Map(x => x.FloatStatus);
            Map(x => x.VaultStatus);
            Map(x => x.Active);
            Map(x => x.IsApproved);
            Map(x => x.AddedBy);
            Map(x => x.AddedDate);
            Map(x => x.ModifyBy);
            Map(x => x.ModifyDate);
            Map(x => x.ApprovedBy);
            Map(x => x.ApprovedDate);
        }
    }

    public class RosterMapping : ClassMap<Roster>
    {
        public RosterMapping()
        {
            Table("moperationroster");
            // The key property ID is bound to column RosterID. The other members use their own
            // names as column names.
            Id(x => x.ID).Column("RosterID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.OperationDate);
            Map(x => x.OperationShiftID);
            Map(x => x.ShiftType);
            Map(x => x.OperationUserID);
            Map(x => x.RosterFor);
            Map(x => x.DesignationID);
            Map(x => x.Designation);
            Map(x => x.UserRoleID);
            Map(x => x.UserRole);
            Map(x => x.Active);
            Map(x => x.IsApproved);
            Map(x => x.AddedBy);
            Map(x => x.AddedDate);
            Map(x => x.ModifyBy);
            Map(x => x.ModifyDate);
            Map(x => x.ApprovedBy);
            Map(x => x.ApprovedDate);
        }
    }

    public class ShiftTokenHeaderMapping : ClassMap<ShiftTokenHeader>
    {
        /// <summary>
        /// These members of the class have no Map call: TSTDateTime, TokenToUserID, UserID,
        /// IsCashupRecevied, CashUPReceivedDateTime, Name, STSTHID and SBTransNo.
        /// </summary>
        public ShiftTokenHeaderMapping()
        {
            Table("tamsshifttokenh");
            Id(x => x.TSTHID).GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            // This line and the UserId line are the only ones in this map that rename columns.
            Map(x => x.Date).Column("TSTDateTime");
            Map(x => x.TAMSSourceID);
            Map(x => x.TAMSOperationTypeID);
            Map(x => x.BTransNo);
            Map(x => x.IsManual);
            Map(x => x.UserId).Column("TokenToUserID");
            Map(x => x.UserInfoID);
            Map(x => x.ShiftInchargeTokenNo);
            Map(x => x.ShiftTokenNo);
            Map(x => x.ShiftID);
            Map(x => x.TokenAmount);
            Map(x => x.TokenAssignerID);
            Map(x => x.IsShiftTokenUsed);
            Map(x => x.IsShiftTokenCancel);
            Map(x => x.IsShiftTokenReturn);
            Map(x => x.IsShiftTokenExtend);
            Map(x => x.ExtendedShiftEndTime);
            Map(x => x.IsCashupDeclared);
            Map(x => x.LaneID);
            Map(x => x.OfflineShiftNo);
            Map(x => x.ShiftTokenRetFrom);
            Map(x => x.AddedBy);
            Map(x => x.AddedDate);
            Map(x => x.ModifyBy);
            Map(x => x.ModifyDate);
        }
    }

    public class ShiftTokenFooterMapping : ClassMap<ShiftTokenFooter>
    {
        public ShiftTokenFooterMapping()
        {
            Table("tamsshifttokenf");
            // Footer keys are assigned too, so callers number each denomination row before saving
            // it.
            Id(x => x.TSTFID).GeneratedBy.Assigned();
            Map(x => x.TSTHID);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.DeniminationID);
            Map(x => x.DenoShortDesc);
            Map(x => x.CurrencyTypeID);
            Map(x => x.CurrencyType);
            Map(x => x.Count);
            Map(x => x.DenomAmt);
            Map(x => x.AddedDate);
        }
    }

    public class SaveTokenReturnHeaderMapping : ClassMap<SaveTokenReturnHeader>
    {
        public SaveTokenReturnHeaderMapping()
        {
            Table("tamsshifttokenreturnh");
            Id(x => x.TSTRHID).GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            // Date is bound to a column spelled TSTRDatetime. Raw SQL against this table must use
            // that spelling.
            Map(x => x.Date).Column("TSTRDatetime");
            Map(x => x.UserInfoID);
            Map(x => x.ShiftID);
            Map(x => x.ShiftTokenNo);
            Map(x => x.ShiftInchargeTokenNo);
            Map(x => x.TAMSSourceID);
            Map(x => x.TAMSOperationTypeID);
            Map(x => x.ShiftTokenRetFrom);
            Map(x => x.LaneRetAmount);
            Map(x => x.IsTokenAccept);
            Map(x => x.ShiftTokenAcceptedBy);
            Map(x => x.ShiftTokenAcceptedDate);
            Map(x => x.OperationShiftNumber);
            Map(x => x.LaneID);
            Map(x => x.OfflineShiftNo);
            Map(x => x.IsCentralUpdate);
            Map(x => x.AddedBy);
            Map(x => x.AddedDate);
            Map(x => x.ModifyBy);
            Map(x => x.ModifyDate);
        }
    }

    public class SaveTokenReturnFooterMapping : ClassMap<SaveTokenReturnFooter>
    {
        public SaveTokenReturnFooterMapping()
        {
            Table("tamsshifttokenreturnf");
            Id(x => x.TSTRFID).GeneratedBy.Assigned();
            Map(x => x.TSTRHID);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.DeniminationID);
            Map(x => x.DenoShortDesc);
            Map(x => x.CurrencyTypeID);
            Map(x => x.CurrencyType);
            Map(x => x.Count);
            Map(x => x.LaneRetDenoValue);
            Map(x => x.IsCentralUpdate);
            Map(x => x.AddedDate);
        }
    }

    public class CashProcessHeaderMapping : ClassMap<CashProcessHeader>
    {
        public CashProcessHeaderMapping()
        {
            Table("tamscashprocessh");
            // BTransNo is both the NHibernate identifier and the number that footers and floats
            // store.
            Id(x => x.BTransNo).GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            Map(x => x.BTransDate);
            Map(x => x.TAMSSourceID);
            Map(x => x.NextTAMSSourceID);
            Map(x => x.NextWithdrawAmt);
            Map(x => x.BankID);
            Map(x => x.BATypeID);
            Map(x => x.AccountNo);
            Map(x => x.IsManual);
            Map(x => x.IsCancel);
            Map(x => x.IsShiftTokenAssigned);
            Map(x => x.ShiftID);
            Map(x => x.TotalAmount);
            Map(x => x.VaultUserInfoID);
            Map(x => x.VaultUserID);
            Map(x => x.VaultAssignedBy);
            Map(x => x.AddedBy);
            Map(x => x.AddedDate);
            Map(x => x.ModifyBy);
            Map(x => x.ModifyDate);
        }
    }

    public class CashProcessFooterMapping : ClassMap<CashProcessFooter>
    {
        public CashProcessFooterMapping()
        {
            Table("tamscashprocessf");
            Id(x => x.BTransFID).GeneratedBy.Assigned();
            Map(x => x.BTransNo);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.DeniminationID);
            Map(x => x.DenoShortDesc);
            Map(x => x.CurrencyTypeID);
            Map(x => x.CurrencyType);
            Map(x => x.Count);
            Map(x => x.Amount);
            Map(x => x.AddedDate);
        }
    }

    public class CurrentBalanceHeaderMapping : ClassMap<CurrentBalanceHeader>
    {
        public CurrentBalanceHeaderMapping()
        {
            Table("tamscurrentbalh");
            // Only stored columns are mapped. STCBHID is left out.
            Id(x => x.TCBHID).GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            Map(x => x.TAMSSourceID);
            Map(x => x.UserInfoID);
            Map(x => x.UserID);
            Map(x => x.BankID);
            Map(x => x.AccountNo);
            Map(x => x.CurrentBalance);
            Map(x => x.AddedBy);
            Map(x => x.AddedDate);
            Map(x => x.ModifyBy);
            Map(x => x.ModifyDate);
        }
    }

    public class CurrentBalanceFooterMapping : ClassMap<CurrentBalanceFooter>
    {
        public CurrentBalanceFooterMapping()
        {
            Table("tamscurrentbalf");
            // Maps the stored footer columns only. None of the members after AddedDate is mapped.
            Id(x => x.TCBFID).GeneratedBy.Assigned();
            Map(x => x.TCBHID);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.DeniminationID);
            Map(x => x.DenoShortDesc);
            Map(x => x.CurrencyTypeID);
            Map(x => x.CurrencyType);
            Map(x => x.Count);
            Map(x => x.Amount);
            Map(x => x.AddedDate);
        }
    }

    public class ManualCashupProcessHeaderMapping : ClassMap<ManualCashupProcessHeader>
    {
        public ManualCashupProcessHeaderMapping()
        {
            Table("tamscashupprocessh");
            // IsShiftClosed and IsCashMissing have no Map call, so a save leaves them out.
            Id(x => x.TCUPHID).GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            Map(x => x.TCUPDateTime);
            Map(x => x.TSTHID);
            Map(x => x.BTransNo);
            Map(x => x.ShiftInchargeTokenNo);
            Map(x => x.ShiftTokenNo);
            Map(x => x.OperationShiftNumber);
            Map(x => x.LaneID);
            Map(x => x.ShiftID);
            Map(x => x.TMSSourceID);
            Map(x => x.TAMSOperationTypeID);
            Map(x => x.ShortageCollectedFrom);
            Map(x => x.CPAmount);
            Map(x => x.CashupCount);
            Map(x => x.RecashupAuthID);
            Map(x => x.MTAMSCPID);
            Map(x => x.MTAMSCPDatetime);
            Map(x => x.AddedBy);
            Map(x => x.AddedDate);
            Map(x => x.ModifyBy);
            Map(x => x.ModifyDate);
        }
    }

    public class ManualCashupProcessFooterMapping : ClassMap<ManualCashupProcessFooter>
    {
        public ManualCashupProcessFooterMapping()
        {
            Table("tamscashupprocessf");
            Id(x => x.TCUPFID).GeneratedBy.Assigned();
            Map(x => x.TCUPHID);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.DeniminationID);
            Map(x => x.DenoShortDesc);
            Map(x => x.CurrencyTypeID);
            Map(x => x.CurrencyType);
            Map(x => x.Count);
            Map(x => x.CDAmount);
            Map(x => x.AddedDate);
        }
    }

    public class ReCashupDeclarationHistoryMapping : ClassMap<ReCashupDeclarationHistory>
    {
        public ReCashupDeclarationHistoryMapping()
        {
            Table("tamscashupprocesshh");
            // Assigned, like the live cash-up key. CashupCount has no counterpart in this map.
            Id(x => x.TCUPHHID).GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            Map(x => x.TCUPHHDateTimeDateTime);
            Map(x => x.TCUPHID);
            Map(x => x.TSTHID);
            Map(x => x.BTransNo);
            Map(x => x.ShiftInchargeTokenNo);
            Map(x => x.ShiftTokenNo);
            Map(x => x.OperationShiftNumber);
            Map(x => x.LaneID);
            Map(x => x.ShiftID);
            Map(x => x.TMSSourceID);
            Map(x => x.TAMSOperationTypeID);
            Map(x => x.ShortageCollectedFrom);
            Map(x => x.CPAmount);
            Map(x => x.RecashupAuthID);
            Map(x => x.MTAMSCPID);
            Map(x => x.MTAMSCPDatetime);
            Map(x => x.AddedBy);
            Map(x => x.AddedDate);
            Map(x => x.ModifyBy);
            Map(x => x.ModifyDate);
        }
    }

    public class ReCashupDeclarationHistoryFooterMapping : ClassMap<ReCashupDeclarationHistoryFooter>
    {
        public ReCashupDeclarationHistoryFooterMapping()
        {
            Table("tamscashupprocessfh");
            // With Identity, the database numbers each row when it is inserted. NHibernate runs
            // the insert as soon as Save is called so that it can read the number back, and a
            // value set beforehand is not used.
            Id(x => x.TCUPFHID).GeneratedBy.Identity();
            // Mapped as an ordinary column, so repeated values across copies are allowed in this
            // map.
            Map(x => x.TCUPFID);
            Map(x => x.TCUPHHID);
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.DeniminationID);
            Map(x => x.DenoShortDesc);
            Map(x => x.CurrencyTypeID);
            Map(x => x.CurrencyType);
            Map(x => x.Count);
            Map(x => x.CDAmount);
            Map(x => x.AddedDate);
        }
    }

    public class TamsCashupBankHeaderMapping : ClassMap<TamsCashupBankHeader>
    {
        public TamsCashupBankHeaderMapping()
        {
            Table("tamscashupbankh");
            // Assigned int key for this table only. Its TCBHID column is unrelated to the one in
            // tamscurrentbalh.
            Id(x => x.TCBHID).GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.CPlazaID);
            Map(x => x.TCUPHID);
            Map(x => x.PMethodID);
            Map(x => x.BankID);
            Map(x => x.AccountNo);
            Map(x => x.CurrencyType);
            Map(x => x.IsDepositInBank);
            Map(x => x.CDDate);
            Map(x => x.BAmount);
        }
    }
}
