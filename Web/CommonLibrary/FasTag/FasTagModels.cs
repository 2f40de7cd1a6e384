/*
 * Holds the data shapes of the FASTag screens. A few of them are Fluent NHibernate entities with
 * maps: rejection reasons, a read-only view of those reasons, and API settings. The rest are plain
 * classes that the pages post as filters and that grids and exports fill as rows. Several classes
 * act as both filter and row, so one object carries filter values such as StartDate and EndDate
 * alongside result fields. Long transaction numbers carry the NumberAsText JSON converter, and
 * several rows also hold a string field next to them. The enums at the end fix integer codes.
 */
using System;
using System.Collections.Generic;
using FluentNHibernate.Mapping;
using RalleLor.TMS.CommonLibrary.Admin.Models;

namespace RalleLor.TMS.CommonLibrary.FasTag
{
    /// <summary>
    /// A reason a FASTag transaction is rejected (table fastagerrreason), of an incident and
    /// FASTag rejection type (MIAFRTypedID).
    /// </summary>
    public class FastagErrReason : BaseClass
    {
        public virtual string ReasonCode { get; set; }
        /// <summary>
        /// The rejection type is stored as a plain integer, not a mapped reference. The type's name
        /// reaches the list only through the FastagType column of the view map.
        /// </summary>
        public virtual int MIAFRTypedID { get; set; }
        public virtual string Description { get; set; }
    }

    public class FastagErrReasonMapping : ClassMap<FastagErrReason>
    {
        public FastagErrReasonMapping()
        {
            Table("fastagerrreason");
            // The key column is ErrReasonID. Assigned means the caller must set ID before saving;
            // NHibernate generates none.
            Id(x => x.ID).Column("ErrReasonID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.ReasonCode);
            Map(x => x.MIAFRTypedID);
            Map(x => x.Description);
            this.MapBase();
        }
    }

    /// <summary>
    /// A rejection reason as the list shows it (view vw_fastagerrreason), with the name of its
    /// rejection type.
    /// </summary>
    public class ShowReason
    {
        /// <summary>
        /// ShowReason does not derive from FastagErrReason, so its map needs no explicit
        /// polymorphism: a query for FastagErrReason cannot return these view rows.
        /// </summary>
        public virtual int ID { get; set; }
        public virtual string ReasonCode { get; set; }
        public virtual int MIAFRTypedID { get; set; }
        public virtual string FastagType { get; set; }
        public virtual string Description { get; set; }
        public virtual int Active { get; set; }
    }

    public class ShowReasonMapping : ClassMap<ShowReason>
    {
        public ShowReasonMapping()
        {
            Table("vw_fastagerrreason");
            // ReadOnly makes NHibernate treat loaded rows as immutable, so changes to a ShowReason
            // are not flushed to the view.
            ReadOnly();
            // There is no generator because rows are only read. The key column ErrReasonID has the
            // same name as in the table map.
            Id(x => x.ID).Column("ErrReasonID");
            Map(x => x.ReasonCode);
            Map(x => x.MIAFRTypedID);
            Map(x => x.FastagType);
            Map(x => x.Description);
            // Active is mapped here from the view.
            Map(x => x.Active);
        }
    }

    /// <summary>
    /// An API of the acquirer bank / NPCI (table fastagapiconfig): its path, the default request
    /// interval in minutes and the date it operates from.
    /// </summary>
    public class FastagAPIConfig : BaseClass
    {
        /// <summary>
        /// The ID and Active overrides only forward to the base property.
        /// </summary>
        public override int ID { get => base.ID; set => base.ID = value; }
        public virtual string ApiName { get; set; }
        public virtual string ApiPath { get; set; }
        public virtual int DefaultReqTime { get; set; }
        /// <summary>
        /// FastagReqFileID is a plain integer column with no mapped reference.
        /// </summary>
        public virtual int FastagReqFileID { get; set; }
        public virtual DateTime OperationTime { get; set; }
        public override int Active { get => base.Active; set => base.Active = value; }
    }

    public class FastagAPIConfigMapping : ClassMap<FastagAPIConfig>
    {
        public FastagAPIConfigMapping()
        {
            Table("fastagapiconfig");
            // The key column is ApiID. As with rejection reasons, the caller assigns it.
            Id(x => x.ID).Column("ApiID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.ApiName);
            Map(x => x.ApiPath);
            Map(x => x.DefaultReqTime);
            Map(x => x.FastagReqFileID);
            Map(x => x.OperationTime);
            this.MapBase();
        }
    }

    /// <summary>
    /// Filter of the transaction searches, as the pages post it.
    /// </summary>
    public class TransactionFilter
    {
        /// <summary>
        /// The dates arrive as posted strings, so the code that uses them must parse or embed them.
        /// LaneID, ShiftID and TCSubClassID are strings here, although SearchTransactions holds
        /// them as int, so a missing filter value is null or empty rather than 0.
        /// </summary>
        public virtual string StartDate { get; set; }
        public virtual string EndDate { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual string LaneID { get; set; }
        public virtual string ShiftID { get; set; }
        public virtual string TCSubClassID { get; set; }
        /// <summary>
        /// ProcessMode, IsViolation, AnnualPass, IsTxntsDate and the audit fields are ints. A value
        /// the page does not post stays 0 and cannot be told apart from a posted 0.
        /// </summary>
        public virtual int ProcessMode { get; set; }
        public virtual string VehicleNo { get; set; }
        public virtual string TagID { get; set; }
        public virtual string FastagTransactionNumber { get; set; }
        public virtual int IsViolation { get; set; }
        public virtual string CCHStatus { get; set; }
        public virtual int AnnualPass { get; set; }
        public virtual int IsTxntsDate { get; set; }
        public virtual string SIAuditor { get; set; }
        public virtual int SIAuditStatus { get; set; }
        public virtual int ManualAudited { get; set; }
        public virtual int AuditorStatus { get; set; }
    }

    /// <summary>
    /// One FASTag transaction row of the ETC transaction, SI audit and manual review grids.
    /// Their exports skip the key positions of their HideColumns lists (counted from 0): all three
    /// show 2, 6, 9, 14, 15, 18, 20, 22, 25, 27 and 34-36; ETC also 13 (TxnDate, which the manual
    /// transactions have not); SI audit and manual review 40; manual review 7, 41, 44 and 46.
    /// The lane transaction's IDs and amounts fill the positions all three hide.
    /// </summary>
    public class SearchTransactions
    {
        /// <summary>
        /// The positions in the summary count these properties from 0 in declaration order: TxnDate
        /// is 13, IsSI is 40, IsAuditorAccepted is 41, SIAuditUserID is 44 and SIAuditDateTime is
        /// 46. Inserting, removing or moving a property shifts every later position in all three
        /// exports.
        /// </summary>
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual string Lane { get; set; }
        public virtual int LaneID { get; set; }
        public virtual int ShiftID { get; set; }
        public virtual int TCSubClassID { get; set; }
        public virtual string TCClass { get; set; }
        public virtual string AnprNumber { get; set; }
        public virtual int PaymentMeansID { get; set; }
        public virtual string TagClass { get; set; }
        public virtual DateTime? Txnts { get; set; }
        /// <summary>
        /// Serialized through the NumberAsText converter rather than as a default JSON number.
        /// ImgLaneTransactionNumber below is handled the same way, and the string fields
        /// LTransactionNumber and ImgLaneTrxnNo sit beside them.
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(NumberAsText))]
        public virtual long LaneTransactionNumber { get; set; }
        [Newtonsoft.Json.JsonConverter(typeof(NumberAsText))]
        public virtual long ImgLaneTransactionNumber { get; set; }
        public virtual string TxnDate { get; set; }
        public virtual int ProcessMode { get; set; }
        public virtual string VehicleNo { get; set; }
        public virtual string Shift { get; set; }
        public virtual string LTransactionNumber { get; set; }
        public virtual string TagID { get; set; }
        public virtual string ImgLaneTrxnNo { get; set; }
        public virtual string FastagTransactionNumber { get; set; }
        public virtual int IsViolation { get; set; }
        public virtual string HTrxnNumber { get; set; }
        public virtual string CCHStatus { get; set; }
        public virtual string Result { get; set; }
        public virtual string AVCClass { get; set; }
        public virtual int ATTRIBUTE_13 { get; set; }
        public virtual decimal AcceptedAmount { get; set; }
        public virtual int IsAuditCancel { get; set; }
        public virtual int TCClassID { get; set; }
        public virtual int AVCClassID { get; set; }
        public virtual int AVCSubClassID { get; set; }
        public virtual string TagClassID { get; set; }
        public virtual int LaneDirectionID { get; set; }
        public virtual decimal ViolationAcceptedAmount { get; set; }
        public virtual int IsReprocessed { get; set; }
        /// <summary>
        /// Inside this class, DateTime in an expression names this string property. Reaching
        /// System.DateTime members such as Now from here needs the System prefix. Type positions
        /// such as Txnts still resolve to System.DateTime.
        /// </summary>
        public virtual string DateTime { get; set; }
        public virtual int PMethodID { get; set; }
        public virtual string TCUserID { get; set; }
        public virtual string TIDNo { get; set; }
        public virtual string IsSI { get; set; }
        public virtual string IsAuditorAccepted { get; set; }
        public virtual decimal FAmount { get; set; }
        public virtual decimal TotalPaidAmount { get; set; }
        public virtual string SIAuditUserID { get; set; }
        public virtual int WIMClassID { get; set; }
        public virtual string SIAuditDateTime { get; set; }
    }

    /// <summary>
    /// Filter of the reconciliation page (StartDate is a yyyy-MM-dd day).
    /// </summary>
    public class FastagReconciliationup
    {
        public virtual string StartDate { get; set; }
        /// <summary>
        /// The two counts are long, unlike the int counts elsewhere in these models.
        /// </summary>
        public virtual long PlazaCount { get; set; }
        public virtual long BankCount { get; set; }
    }

    public class FastagReconciliationupw
    {
        /// <summary>
        /// Every filter value is a string, so the caller must format and check the day, tag and
        /// lane.
        /// </summary>
        public virtual string StartDate { get; set; }
        public virtual string TagID { get; set; }
        public virtual string LaneID { get; set; }
    }

    public class ShowblacklisttagDtl
    {
        public virtual string TagID { get; set; }
        /// <summary>
        /// The plaza is a lower-case string property here, unlike the int PlazaID of the other
        /// classes. Code that binds or reads it by name must use this exact spelling.
        /// </summary>
        public virtual string plazaid { get; set; }
        public virtual string VehicleRegNumber { get; set; }
        /// <summary>
        /// UpdatedTime is text, so it cannot be sorted or compared as a time without parsing. Only
        /// Amount is numeric.
        /// </summary>
        public virtual string UpdatedTime { get; set; }
        public virtual decimal Amount { get; set; }
    }

    public class ShowblacklisttagDtlLane
    {
        public virtual string TagID { get; set; }
    }

    public class ShowblacklisttagrowDtl
    {
        /// <summary>
        /// All three fields are strings, including the timestamp.
        /// </summary>
        public virtual string TransactionTimestamp { get; set; }
        public virtual string TID { get; set; }
        public virtual string VRN { get; set; }
    }

    public class GetLaneDtl
    {
        /// <summary>
        /// The names keep their snake case and capitals as they stand, so binding by name needs the
        /// exact spelling. toll_amount is the one decimal.
        /// </summary>
        public virtual string toll_plaza_id { get; set; }
        public virtual string vehicle_reg_number { get; set; }
        public virtual string IBD_DATETIME { get; set; }
        public virtual decimal toll_amount { get; set; }
    }

    /// <summary>
    /// Filter and row of the other SI (OSI) transaction list.
    /// </summary>
    public class ShowTrxnDtl
    {
        /// <summary>
        /// The row names match the aliases of the OSI selects in CommandHelper, including lane_id,
        /// which those selects cast to text. The OSI read select fills StartDate with an empty
        /// string; the other select has no StartDate, so rows from it leave StartDate null. On a
        /// posted filter, StartDate and EndDate hold the range.
        /// </summary>
        public virtual string Txn_no { get; set; }
        public virtual string Txn_dt { get; set; }
        public virtual string veh_reg_no { get; set; }
        public virtual string daily_pass_id { get; set; }
        public virtual string tag_id { get; set; }
        public virtual string lane_id { get; set; }
        public virtual string PlazaName { get; set; }
        public virtual string SI { get; set; }
        public virtual decimal amt_paid { get; set; }
        public virtual string OtherPaymentMeans { get; set; }
        public virtual string OtherShift { get; set; }
        public virtual string OtherTCClass { get; set; }
        public virtual string OtherTagClass { get; set; }
        public virtual string StartDate { get; set; }
        public virtual string EndDate { get; set; }
        public virtual string OtherAVCClass { get; set; }
    }

    /// <summary>
    /// Filter (TagID) and row of the blacklist tag status search.
    /// </summary>
    public class FindTagStatus
    {
        /// <summary>
        /// Mixes the posted TagID filter with result fields. UID is a long, the two balances and
        /// Amount are decimals, and every date or time is a string.
        /// </summary>
        public virtual long UID { get; set; }
        public virtual string ProcessID { get; set; }
        public virtual string TagID { get; set; }
        public virtual string RegNo { get; set; }
        public virtual string TransactionTime { get; set; }
        public virtual decimal Amount { get; set; }
        public virtual string EffectiveDate { get; set; }
        public virtual string TAGSTATUS { get; set; }
        public virtual string TID { get; set; }
        public virtual string COMVEHICLE { get; set; }
        public virtual string VEHICLECLASS { get; set; }
        public virtual string RecordType { get; set; }
        public virtual string IssuerDate { get; set; }
        public virtual string Status { get; set; }
        public virtual string ExpiryDate { get; set; }
        public virtual string StatementRefNo { get; set; }
        public virtual string DebitRefNo { get; set; }
        public virtual decimal BalAmttBefore { get; set; }
        public virtual decimal BalAmttAfter { get; set; }
        public virtual string UpdatedTime { get; set; }
    }

    /// <summary>
    /// A tag as the bank's tag details answer describes it.
    /// </summary>
    public class FindOnlineTagStatus
    {
        /// <summary>
        /// Each field is a string, so the status and exception codes keep whatever text the answer
        /// gives.
        /// </summary>
        public virtual string TagID { get; set; }
        public virtual string REGNUMBER { get; set; }
        public virtual string TID { get; set; }
        public virtual string VEHICLECLASS { get; set; }
        public virtual string TAGSTATUS { get; set; }
        public virtual string EXCCODE { get; set; }
        public virtual string COMVEHICLE { get; set; }
    }

    public class TagAllDtl
    {
        public virtual string TagID { get; set; }
        public virtual string Status { get; set; }
        public virtual string excCode { get; set; }
        /// <summary>
        /// The three times are nullable DateTime, so missing values load as null, unlike the string
        /// times of FindTagStatus.
        /// </summary>
        public virtual DateTime? UpdatedTime { get; set; }
        public virtual string ReasonCode { get; set; }
        public virtual DateTime? EffectiveDate { get; set; }
        public virtual DateTime? SynchTime { get; set; }
    }

    /// <summary>
    /// Filter and row of the online transaction status search. Property order is the export's
    /// column order: the page's export skips positions 0, 1, 4, 5, 9, 11 and 16 (counted from 0),
    /// which the filter dates, the raw time and the transaction's TID, H number and amounts fill.
    /// </summary>
    public class FindOnlineTransactionStatus
    {
        /// <summary>
        /// Declaration order gives the positions. StartDate (0) and EndDate (1) are hidden, Txnid
        /// (2) and TagID (3) are exported, Txnts (4) and TID (5) are hidden, and the string
        /// TransDateTime (6) is exported.
        /// </summary>
        public virtual string StartDate { get; set; }
        public virtual string EndDate { get; set; }
        public virtual string Txnid { get; set; }
        public virtual string TagID { get; set; }
        public virtual DateTime? Txnts { get; set; }
        public virtual string TID { get; set; }
        public virtual string TransDateTime { get; set; }
        public virtual string LaneID { get; set; }
        public virtual string TMDTagVRN { get; set; }
        /// <summary>
        /// HTransactionNumber is position 9 and hidden. AcceptedAmount (11) and ViolationAmount
        /// (16) are the hidden amounts.
        /// </summary>
        public virtual string HTransactionNumber { get; set; }
        public virtual string TagClass { get; set; }
        public virtual decimal AcceptedAmount { get; set; }
        public virtual string AVCClass { get; set; }
        public virtual string MapperClass { get; set; }
        public virtual string RequestTime { get; set; }
        public virtual string ResponseTime { get; set; }
        /// <summary>
        /// Adding any property above ViolationAmount moves it to 17. The export would then show
        /// ViolationAmount and hide whatever property had moved to 16.
        /// </summary>
        public virtual decimal ViolationAmount { get; set; }
        public virtual int IsViolation { get; set; }
        public virtual decimal TollFare { get; set; }
        public virtual string Result { get; set; }
    }

    public class FindOnlineTransactionResult
    {
        /// <summary>
        /// Every field, including the dates and times, is a string taken as given.
        /// </summary>
        public virtual string LaneId { get; set; }
        public virtual string TollZoneId { get; set; }
        public virtual string Result { get; set; }
        public virtual string SettleDate { get; set; }
        public virtual string TransactionDateTime { get; set; }
        public virtual string TransactionType { get; set; }
        public virtual string TransactionStatus { get; set; }
    }

    /// <summary>
    /// Filter and row of the FASTag reprocess grid (transactions the bank declined).
    /// </summary>
    public class FastagReprocessed
    {
        public virtual string StartDate { get; set; }
        /// <summary>
        /// Serialized through NumberAsText. LaneTransactionN is a separate string and is not
        /// derived from it here.
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(NumberAsText))]
        public virtual long LaneTransactionNumber { get; set; }
        public virtual string LaneTransactionN { get; set; }
        public virtual string FastagTransactionNumber { get; set; }
        public virtual DateTime? TransactionDateTime { get; set; }
        public virtual string LaneID { get; set; }
        public virtual string TagId { get; set; }
        public virtual string TId { get; set; }
        public virtual string VehicleTID { get; set; }
        public virtual string PlateNumber { get; set; }
        public virtual string TagClass { get; set; }
        public virtual int TCClassID { get; set; }
        public virtual int AVCClassID { get; set; }
        public virtual string ReasonCode { get; set; }
        /// <summary>
        /// IsProcessed and Isprocess are two separate ints, and setting one does not change the
        /// other.
        /// </summary>
        public virtual int IsProcessed { get; set; }
        public virtual int Isprocess { get; set; }
    }

    /// <summary>
    /// Shares names and types with FastagReprocessed, except that it lacks StartDate, TId,
    /// ReasonCode and IsProcessed and adds PaymentMeansID. A copy by property name between the two
    /// carries everything except those fields.
    /// </summary>
    public class LaneTransactionReprocessed
    {
        [Newtonsoft.Json.JsonConverter(typeof(NumberAsText))]
        public virtual long LaneTransactionNumber { get; set; }
        public virtual string LaneTransactionN { get; set; }
        public virtual string FastagTransactionNumber { get; set; }
        public virtual DateTime? TransactionDateTime { get; set; }
        public virtual string LaneID { get; set; }
        public virtual string TagId { get; set; }
        public virtual string VehicleTID { get; set; }
        public virtual string PlateNumber { get; set; }
        public virtual string TagClass { get; set; }
        public virtual int TCClassID { get; set; }
        public virtual int AVCClassID { get; set; }
        public virtual int PaymentMeansID { get; set; }
        public virtual int Isprocess { get; set; }
    }

    /// <summary>
    /// Filter and row of the manual FASTag reprocess grid.
    /// </summary>
    public class FastagManualReprocess
    {
        public virtual string StartDate { get; set; }
        /// <summary>
        /// Status is part of the filter, next to StartDate.
        /// </summary>
        public virtual int Status { get; set; }
        [Newtonsoft.Json.JsonConverter(typeof(NumberAsText))]
        public virtual long LaneTransactionNumber { get; set; }
        public virtual string LaneTransactionN { get; set; }
        /// <summary>
        /// TripId is a long without NumberAsText, so it serializes as a plain JSON number, unlike
        /// LaneTransactionNumber above it.
        /// </summary>
        public virtual long TripId { get; set; }
        public virtual string TransactionId { get; set; }
        public virtual decimal FeeTranAmt { get; set; }
        public virtual string LaneNumber { get; set; }
        public virtual string ShiftNumber { get; set; }
        public virtual int ShiftID { get; set; }
        public virtual string Direction { get; set; }
        public virtual string OperationMode { get; set; }
        public virtual string TagType { get; set; }
        /// <summary>
        /// Three separate nullable DateTime fields. None is computed from another here, so each
        /// holds only what is set.
        /// </summary>
        public virtual DateTime? TransactionDate { get; set; }
        public virtual DateTime? TransactionDateTime { get; set; }
        public virtual DateTime? TransactionTime { get; set; }
        public virtual string TId { get; set; }
        public virtual string TagID { get; set; }
        public virtual string PlateNumber { get; set; }
        public virtual int VehicleClassID { get; set; }
        public virtual string VehicleClassDesc { get; set; }
        public virtual string TagClass { get; set; }
        public virtual string TagStatus { get; set; }
        public virtual int ATTRIBUTE_1 { get; set; }
        public virtual string PaymentStatus { get; set; }
        public virtual string TransactionStatus { get; set; }
        public virtual string BankID { get; set; }
        public virtual string Reason { get; set; }
        public virtual string ReasonCategory { get; set; }
        public virtual int IsProcess { get; set; }
        /// <summary>
        /// CardID, TIDNo and VehicleNumber are plain strings, independent of TId, TagID and
        /// PlateNumber above.
        /// </summary>
        public virtual string CardID { get; set; }
        public virtual string TIDNo { get; set; }
        public virtual string VehicleNumber { get; set; }
    }

    public class PlazaMappingClass
    {
        /// <summary>
        /// Pairs a class string with two integer IDs.
        /// </summary>
        public virtual string NPCIClass { get; set; }
        public virtual int QCLASSID { get; set; }
        public virtual int QCLASSSubID { get; set; }
    }

    /// <summary>
    /// A violation (class mismatch) transaction: filter, grid row and the auditor's decision.
    /// </summary>
    public class ViolationTransaction
    {
        public virtual string StartDate { get; set; }
        public virtual string EndDate { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int AnnualPass { get; set; }
        /// <summary>
        /// LaneTransactionNumber, ImgLaneTransactionNumber and AVCTransactionNumber carry
        /// NumberAsText. Each has a string field beside it: LaneTransactionNo, ImgLaneTrxnNo and
        /// AVCTrxnNo.
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(NumberAsText))]
        public virtual long LaneTransactionNumber { get; set; }
        public virtual string LaneTransactionNo { get; set; }
        public virtual string FastagTransactionNumber { get; set; }
        [Newtonsoft.Json.JsonConverter(typeof(NumberAsText))]
        public virtual long ImgLaneTransactionNumber { get; set; }
        public virtual string ImgLaneTrxnNo { get; set; }
        public virtual string TagID { get; set; }
        public virtual string VRN { get; set; }
        [Newtonsoft.Json.JsonConverter(typeof(NumberAsText))]
        public virtual long AVCTransactionNumber { get; set; }
        public virtual string AVCTrxnNo { get; set; }
        /// <summary>
        /// OperationShiftNumber is a long without the converter, so it serializes as a plain JSON
        /// number.
        /// </summary>
        public virtual long OperationShiftNumber { get; set; }
        public virtual string HTransactionNumber { get; set; }
        public virtual string TollZoneId { get; set; }
        public virtual string TID { get; set; }
        public virtual string TMDTagVC { get; set; }
        public virtual DateTime? TransactionDateTime { get; set; }
        public virtual string TransDateTime { get; set; }
        public virtual int AVCClassID { get; set; }
        public virtual string AuditClass { get; set; }
        /// <summary>
        /// The vehicle measurements are ints. The property VehicleLengh is spelled as it stands,
        /// and binding by name must use that spelling.
        /// </summary>
        public virtual int NoOfAxle { get; set; }
        public virtual int InterAxleDistance { get; set; }
        public virtual int DoubleWheelDetected { get; set; }
        public virtual int VehicleHeight { get; set; }
        public virtual int VehicleLengh { get; set; }
        public virtual string RespCode { get; set; }
        public virtual int ShiftID { get; set; }
        public virtual int TCClassID { get; set; }
        public virtual int TCSubClassID { get; set; }
        /// <summary>
        /// TagClassID is a string, while the other class IDs here are ints.
        /// </summary>
        public virtual string TagClassID { get; set; }
        public virtual int AVCSubClassID { get; set; }
        public virtual int PaymentMeansID { get; set; }
        public virtual int LaneID { get; set; }
        public virtual int LaneDirectionID { get; set; }
        public virtual string TagClass { get; set; }
        public virtual string TcClassName { get; set; }
        public virtual string AVCClass { get; set; }
        public virtual string MapperClass { get; set; }
        public virtual decimal FAmount { get; set; }
        /// <summary>
        /// FAmount and BankAcceptedAmount are independent decimals; neither is computed here.
        /// </summary>
        public virtual decimal BankAcceptedAmount { get; set; }
    }

    /// <summary>
    /// Filter and row of the violation review: the bank's answer to each violation sent.
    /// </summary>
    public class ReviewViolationTransaction
    {
        public virtual string StartDate { get; set; }
        public virtual string EndDate { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int AnnualPass { get; set; }
        public virtual string FastagTransactionNumber { get; set; }
        public virtual string CARDID { get; set; }
        /// <summary>
        /// PendingResponse is an int filter flag, so an unposted value stays 0.
        /// </summary>
        public virtual int PendingResponse { get; set; }
        public virtual int LaneID { get; set; }
        [Newtonsoft.Json.JsonConverter(typeof(NumberAsText))]
        public virtual long LaneTransactionNumber { get; set; }
        public virtual string PLATENUMBER { get; set; }
        public virtual string LaneTransactionNo { get; set; }
        public virtual string TrxnDateTime { get; set; }
        public virtual string AdDateTime { get; set; }
        [Newtonsoft.Json.JsonConverter(typeof(NumberAsText))]
        public virtual long ImgLaneTransactionNumber { get; set; }
        public virtual string TagClass { get; set; }
        public virtual string AVCClass { get; set; }
        public virtual string MapperClass { get; set; }
        public virtual int IsVIOLATION { get; set; }
        public virtual string ImagePreview { get; set; }
        public virtual decimal AcceptedAmount { get; set; }
        public virtual decimal ViolationAmount { get; set; }
        /// <summary>
        /// DifferenceAmount is a settable field, not computed from AcceptedAmount and
        /// ViolationAmount. It holds only what the query or the code sets.
        /// </summary>
        public virtual decimal DifferenceAmount { get; set; }
        public virtual string ImgLaneTrxnNo { get; set; }
        [Newtonsoft.Json.JsonConverter(typeof(NumberAsText))]
        public virtual long AVCTransactionNumber { get; set; }
        public virtual string AVCTrxnNo { get; set; }
        /// <summary>
        /// UpdatedMapperClass, AuditClass and ViolationAuditedAVCClass are separate strings from
        /// MapperClass and AVCClass above, so an audit value does not overwrite the original class.
        /// </summary>
        public virtual string UpdatedMapperClass { get; set; }
        public virtual string AuditClass { get; set; }
        public virtual string ViolationAuditedAVCClass { get; set; }
        public virtual string TCClass { get; set; }
        public virtual decimal AvcAmount { get; set; }
    }

    /// <summary>
    /// Each enum sets its values explicitly, so reordering members keeps their numbers. Changing a
    /// number changes every integer compared with or stored from it.
    /// </summary>
    public enum ProjectTypeNumber
    {
        FasTag = 1,
        NETC = 2
    }

    public enum ViolationTransactionCases
    {
        FasTagWithCase = 1,
        Violation = 2,
        NoViolation = 3
    }

    public enum MSIList
    {
        FasTag = 1
    }

    public enum ActiveNumber
    {
        /// <summary>
        /// 0 and 1 are the same values the int Active fields hold.
        /// </summary>
        MSIInactive = 0,
        MSIActive = 1
    }

    public enum TollXperTTableTypeList
    {
        /// <summary>
        /// FolderName is 39 by explicit assignment and is the only member.
        /// </summary>
        FolderName = 39
    }
}
