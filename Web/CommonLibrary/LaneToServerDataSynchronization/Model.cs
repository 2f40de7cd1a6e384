// The lane-to-server synchronisation models: a lane's operation shifts and transactions as
// its own database holds them (Lane...), and the server's copies (Server...), on tables of the
// same names; MFastagBank is the lane's FASTag bank setting.
using System;
using System.Collections.Generic;
using FluentNHibernate.Mapping;

namespace LaneToServerDataSynchronization.Model
{
    /// <summary>The columns the lane's and the server's copies of laneoperationshift share.</summary>
    public abstract class OperationShiftColumns
    {
        /// <summary>
        /// Every member is virtual because NHibernate needs that to proxy lazily loaded classes;
        /// the lane and server classes inherit these, so a column added here belongs to both copies
        /// and must also get a Map call in MapOperationShiftColumns.
        /// </summary>
        public virtual DateTime? CashupDateTime { get; set; }
        public virtual int IsCashupDeclared { get; set; }
        public virtual int IsManiualShiftToken { get; set; }
        public virtual int LaneID { get; set; }
        public virtual int LaneOptModeID { get; set; }
        public virtual int LaneOptTypeID { get; set; }
        public virtual long OfflineShiftTokenNo { get; set; }
        public virtual DateTime? OperationMonth { get; set; }
        /// <summary>
        /// The identifier of both shift classes (see MapOperationShiftColumns), so it has no Map
        /// call of its own.
        /// </summary>
        public virtual long OperationShiftNumber { get; set; }
        public virtual int OperationTypeID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual DateTime? ShiftEndDateTime { get; set; }
        public virtual int ShiftID { get; set; }
        public virtual DateTime? ShiftStartDateTime { get; set; }
        public virtual long ShiftTokenNo { get; set; }
        public virtual string TCUserID { get; set; }
        public virtual int TCUserInfoID { get; set; }
        public virtual int ToenUserInfoID { get; set; }
        public virtual string TokenVerifiedBy { get; set; }
        public virtual DateTime? VerifiedDateTime { get; set; }
    }

    /// <summary>
    /// The lane's copy adds only IsTfd, which the server's copy does not have.
    /// </summary>
    public class LaneOperationShiftL : OperationShiftColumns
    {
        public virtual int IsTfd { get; set; }
    }

    /// <summary>
    /// IsCentralUpdate and LaneTransactionCount exist only on the server's copy, so a
    /// LaneOperationShiftL object has no value to carry into them.
    /// </summary>
    public class ServerOperationShift : OperationShiftColumns
    {
        public virtual int IsCentralUpdate { get; set; }
        public virtual int LaneTransactionCount { get; set; }
    }

    /// <summary>The columns the lane's and the server's copies of laneswbtransactions share.</summary>
    public abstract class SWBTransactionColumns
    {
        public virtual int AVCClass { get; set; }
        public virtual decimal AllowableWeight { get; set; }
        public virtual decimal Amount { get; set; }
        public virtual decimal AuditAmt { get; set; }
        public virtual int AuditorClassID { get; set; }
        public virtual string AuditorID { get; set; }
        public virtual int AuditorInfoID { get; set; }
        public virtual decimal AuditorRefAmt { get; set; }
        public virtual int AuditorSubClassID { get; set; }
        public virtual int CPlazaID { get; set; }
        public virtual DateTime? DateTime { get; set; }
        public virtual int FareID { get; set; }
        public virtual long HTransactionNumber { get; set; }
        public virtual int IsAudited { get; set; }
        public virtual int IsCentralUpdate { get; set; }
        public virtual DateTime? LaneDateTime { get; set; }
        public virtual int LaneDirectionID { get; set; }
        public virtual int LaneID { get; set; }
        /// <summary>
        /// The identifier of both SWB classes; it is assigned by the code, not by the database, so
        /// a lane row and its server copy can share the same key.
        /// </summary>
        public virtual long LaneTransactionNumber { get; set; }
        public virtual int LaneWIMPaidStatus { get; set; }
        public virtual decimal LaneWt { get; set; }
        public virtual string OnLinePaymentID { get; set; }
        public virtual long OperationShiftNumber { get; set; }
        public virtual decimal Penalty { get; set; }
        public virtual string PlateNumber { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual string ReceiptNo { get; set; }
        public virtual int RunThrough { get; set; }
        public virtual decimal SSWIMWt { get; set; }
        public virtual int SWBClass { get; set; }
        public virtual long SWBHTransactionNumber { get; set; }
        public virtual int SWBLeneID { get; set; }
        public virtual long SWBOperationShiftNumber { get; set; }
        public virtual decimal SWBPaidAmount { get; set; }
        public virtual decimal SWBRefundAmount { get; set; }
        public virtual int SWBSubClass { get; set; }
        public virtual long SWBTransactionNumber { get; set; }
        public virtual string SWBUserID { get; set; }
        public virtual int SWBUserInfoID { get; set; }
        public virtual int ShiftID { get; set; }
        public virtual int TCClassID { get; set; }
        public virtual int TCSubClassID { get; set; }
        public virtual string TCUserID { get; set; }
        public virtual int TCUserInfoID { get; set; }
        public virtual string TXnMode { get; set; }
        public virtual decimal WIMAmount { get; set; }
        public virtual int WIMClass { get; set; }
    }

    /// <summary>
    /// Adds no columns of its own; LaneSWBTransactionsMapping maps only the shared columns for it.
    /// </summary>
    public class LaneSWBTransactions : SWBTransactionColumns
    {
    }

    public class ServerSWBTransactions : SWBTransactionColumns
    {
        /// <summary>
        /// The only column the server's SWB copy has beyond the shared ones; LaneSWBTransactions
        /// has nothing to fill it from.
        /// </summary>
        public virtual DateTime? TransactionSyncTime { get; set; }
    }

    /// <summary>The columns the lane's and the server's copies of lanetransactions share.</summary>
    public abstract class LaneTransactionColumns
    {
        /// <summary>
        /// ATTRIBUTE_1 and ATTRIBUTE_13 are int while the other thirteen ATTRIBUTE columns are
        /// string, so a value moved between attributes has to respect those types.
        /// </summary>
        public virtual int ATTRIBUTE_1 { get; set; }
        public virtual string ATTRIBUTE_10 { get; set; }
        public virtual string ATTRIBUTE_11 { get; set; }
        public virtual string ATTRIBUTE_12 { get; set; }
        public virtual int ATTRIBUTE_13 { get; set; }
        public virtual string ATTRIBUTE_14 { get; set; }
        public virtual string ATTRIBUTE_15 { get; set; }
        public virtual string ATTRIBUTE_2 { get; set; }
        public virtual string ATTRIBUTE_3 { get; set; }
        public virtual string ATTRIBUTE_4 { get; set; }
        public virtual string ATTRIBUTE_5 { get; set; }
        public virtual string ATTRIBUTE_6 { get; set; }
        public virtual string ATTRIBUTE_7 { get; set; }
        public virtual string ATTRIBUTE_8 { get; set; }
        public virtual string ATTRIBUTE_9 { get; set; }
        public virtual int AVCAxleCount { get; set; }
        /// <summary>
        /// The nullable members can take a NULL from the table; a plain value type such as
        /// TDateTime cannot, and NHibernate fails to load a row that has NULL in such a column.
        /// </summary>
        public virtual int? AVCClassID { get; set; }
        public virtual int? AVCSubClassID { get; set; }
        public virtual long? AVCTransactionNumber { get; set; }
        public virtual long AccountID { get; set; }
        public virtual DateTime? AvcUpdateTime { get; set; }
        public virtual int CPlazaID { get; set; }
        public virtual string CardID { get; set; }
        public virtual int CardReadType { get; set; }
        public virtual int DataProcessMode { get; set; }
        public virtual int DestinationPlazaID { get; set; }
        public virtual decimal DisAmount { get; set; }
        public virtual int DiscountTypeID { get; set; }
        public virtual string EntryPlazaCardID { get; set; }
        public virtual int EntryPlazaID { get; set; }
        public virtual string ExemptDocNo { get; set; }
        public virtual string ExemptionDesp { get; set; }
        public virtual int? ExemptionID { get; set; }
        public virtual int ExitPlazaID { get; set; }
        public virtual decimal FAmount { get; set; }
        public virtual int FareID { get; set; }
        public virtual int FastagPMethodID { get; set; }
        public virtual decimal FastagPenaltyAmt { get; set; }
        public virtual decimal FastagpenaltyPaidAmt { get; set; }
        public virtual long HTransactionNumber { get; set; }
        public virtual int HeightAboveAxle1 { get; set; }
        public virtual decimal? InterAxleDistance { get; set; }
        public virtual int IsACVOff { get; set; }
        public virtual int IsFastagPenalty { get; set; }
        public virtual int? IsHandheld { get; set; }
        public virtual int IsManualPayment { get; set; }
        public virtual int IsOnlinePayment { get; set; }
        public virtual int? IsOverloaded { get; set; }
        public virtual int IsReceiptPrinted { get; set; }
        public virtual int IsSWB { get; set; }
        public virtual int IsSimulated { get; set; }
        public virtual int? IsTCCancel { get; set; }
        public virtual int IsTowVehicle { get; set; }
        public virtual int IsTransactionComplete { get; set; }
        public virtual int IsViolation { get; set; }
        public virtual string IssuerBank { get; set; }
        public virtual int? LaneDirectionID { get; set; }
        public virtual int LaneID { get; set; }
        public virtual int LaneOPMID { get; set; }
        /// <summary>
        /// The identifier of both transaction classes, assigned by the code;
        /// MapLaneTransactionColumns maps it only through Id.
        /// </summary>
        public virtual long LaneTransactionNumber { get; set; }
        public virtual int MTTIDFD { get; set; }
        public virtual decimal MaxHeight { get; set; }
        public virtual string OnLineReceiptNumber { get; set; }
        public virtual long OperationShiftNumber { get; set; }
        public virtual decimal PLActiveTime { get; set; }
        public virtual int? PMethodID { get; set; }
        public virtual int PaymentMeansID { get; set; }
        public virtual int PaymentStatus { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual long PosTripID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int RSSICount { get; set; }
        public virtual long? ReceiptNumber { get; set; }
        public virtual int SPlazaMOP { get; set; }
        public virtual int ShiftID { get; set; }
        public virtual string SmartCardNo { get; set; }
        public virtual int TCClassID { get; set; }
        public virtual int TCSubClassID { get; set; }
        public virtual string TCUserID { get; set; }
        public virtual int TCUserInfoID { get; set; }
        public virtual DateTime TDateTime { get; set; }
        public virtual string TIDNo { get; set; }
        public virtual string TagClassID { get; set; }
        public virtual int TagReadCount { get; set; }
        public virtual DateTime? TagReadTime { get; set; }
        public virtual string TagSignatur { get; set; }
        public virtual int? TagStatus { get; set; }
        public virtual decimal TotalPaidAmount { get; set; }
        public virtual DateTime? TransactionCompleteTime { get; set; }
        public virtual decimal? VehicleLengh { get; set; }
        public virtual string VehicleNumber { get; set; }
        public virtual int WIMClassID { get; set; }
        public virtual int WIMPMethodID { get; set; }
        public virtual decimal WIMPaidAmt { get; set; }
        public virtual int WIMPenaltyType { get; set; }
        public virtual int WIMSubClassID { get; set; }
        public virtual decimal? WIMWeight { get; set; }
        public virtual decimal WimAmount { get; set; }
        public virtual int WimConfigID { get; set; }
    }

    /// <summary>
    /// The lane's copy adds IsTfd, which only this class maps, so a server session never reads or
    /// writes that column of lanetransactions.
    /// </summary>
    public class LaneTransactions : LaneTransactionColumns
    {
        public virtual int IsTfd { get; set; }
    }

    /// <summary>
    /// Unlike the SWB pair, where IsAudited and IsCentralUpdate sit in the shared base, here both
    /// are declared only on the server class, so the lane copy of lanetransactions does not map
    /// them.
    /// </summary>
    public class ServerTransactions : LaneTransactionColumns
    {
        public virtual int ApprovedBy { get; set; }
        public virtual int? AuditClassID { get; set; }
        public virtual int AuditHistoryID { get; set; }
        public virtual string AuditMode { get; set; }
        public virtual string AuditorRemarks { get; set; }
        public virtual int? CorrectionID { get; set; }
        public virtual string FastagTransactionNumber { get; set; }
        public virtual int IsApproved { get; set; }
        public virtual int? IsAuditCancel { get; set; }
        public virtual int IsAudited { get; set; }
        public virtual int IsCentralUpdate { get; set; }
        public virtual int IsEDI { get; set; }
        public virtual int? IsFakeViolation { get; set; }
        public virtual int IsLaneWIMCancel { get; set; }
        public virtual int IsTagTfd { get; set; }
        public virtual int? MMTTVTypeId { get; set; }
        public virtual string ManualBookNumber { get; set; }
        public virtual string ManualReceiptNumber { get; set; }
        public virtual int RecommendForBlacklist { get; set; }
        /// <summary>
        /// Nullable, so a server row that has not been given a sync time loads as null.
        /// </summary>
        public virtual DateTime? TransactionSyncTime { get; set; }
    }

    public class MFastagBank
    {
        public virtual int PlazaID { get; set; }
        public virtual string TollZoneID { get; set; }
    }

    /// <summary>Maps the shared columns of each lane/server pair.</summary>
    public static class SharedColumnMaps
    {
        /// <summary>
        /// An extension method whose constraint on T lets the lambdas reach the shared properties;
        /// each shift ClassMap calls it first, then maps its own extra columns.
        /// </summary>
        public static void MapOperationShiftColumns<T>(this ClassMap<T> map) where T : OperationShiftColumns
        {
            // Both classes of the pair map to this one table name; which rows they read depends on
            // the database the session is connected to.
            map.Table("laneoperationshift");
            // GeneratedBy.Assigned makes NHibernate insert the number the object already holds
            // instead of generating one, so it must be set before saving; the id column gets no
            // Map call, because mapping it twice would repeat the column.
            map.Id(x => x.OperationShiftNumber).GeneratedBy.Assigned();
            // No column names are given, so by default each column is named after its property;
            // renaming a property here changes the column it reads and writes.
            map.Map(x => x.CashupDateTime);
            map.Map(x => x.IsCashupDeclared);
            map.Map(x => x.IsManiualShiftToken);
            map.Map(x => x.LaneID);
            map.Map(x => x.LaneOptModeID);
            map.Map(x => x.LaneOptTypeID);
            map.Map(x => x.OfflineShiftTokenNo);
            map.Map(x => x.OperationMonth);
            map.Map(x => x.OperationTypeID);
            map.Map(x => x.PlazaID);
            map.Map(x => x.ProjectID);
            map.Map(x => x.ShiftEndDateTime);
            map.Map(x => x.ShiftID);
            map.Map(x => x.ShiftStartDateTime);
            map.Map(x => x.ShiftTokenNo);
            map.Map(x => x.TCUserID);
            map.Map(x => x.TCUserInfoID);
            map.Map(x => x.ToenUserInfoID);
            map.Map(x => x.TokenVerifiedBy);
            map.Map(x => x.VerifiedDateTime);
        }

        /// <summary>
        /// Same pattern as MapOperationShiftColumns for laneswbtransactions, with the assigned
        /// LaneTransactionNumber as the id and every other shared property mapped by name.
        /// </summary>
        public static void MapSWBTransactionColumns<T>(this ClassMap<T> map) where T : SWBTransactionColumns
        {
            map.Table("laneswbtransactions");
            map.Id(x => x.LaneTransactionNumber).GeneratedBy.Assigned();
            map.Map(x => x.AVCClass);
            map.Map(x => x.AllowableWeight);
            map.Map(x => x.Amount);
            map.Map(x => x.AuditAmt);
            map.Map(x => x.AuditorClassID);
            map.Map(x => x.AuditorID);
            map.Map(x => x.AuditorInfoID);
            map.Map(x => x.AuditorRefAmt);
            map.Map(x => x.AuditorSubClassID);
            map.Map(x => x.CPlazaID);
            map.Map(x => x.DateTime);
            map.Map(x => x.FareID);
            map.Map(x => x.HTransactionNumber);
            map.Map(x => x.IsAudited);
            map.Map(x => x.IsCentralUpdate);
            map.Map(x => x.LaneDateTime);
            map.Map(x => x.LaneDirectionID);
            map.Map(x => x.LaneID);
            map.Map(x => x.LaneWIMPaidStatus);
            map.Map(x => x.LaneWt);
            map.Map(x => x.OnLinePaymentID);
            map.Map(x => x.OperationShiftNumber);
            map.Map(x => x.Penalty);
            map.Map(x => x.PlateNumber);
            map.Map(x => x.PlazaID);
            map.Map(x => x.ProjectID);
            map.Map(x => x.ReceiptNo);
            map.Map(x => x.RunThrough);
            map.Map(x => x.SSWIMWt);
            map.Map(x => x.SWBClass);
            map.Map(x => x.SWBHTransactionNumber);
            map.Map(x => x.SWBLeneID);
            map.Map(x => x.SWBOperationShiftNumber);
            map.Map(x => x.SWBPaidAmount);
            map.Map(x => x.SWBRefundAmount);
            map.Map(x => x.SWBSubClass);
            map.Map(x => x.SWBTransactionNumber);
            map.Map(x => x.SWBUserID);
            map.Map(x => x.SWBUserInfoID);
            map.Map(x => x.ShiftID);
            map.Map(x => x.TCClassID);
            map.Map(x => x.TCSubClassID);
            map.Map(x => x.TCUserID);
            map.Map(x => x.TCUserInfoID);
            map.Map(x => x.TXnMode);
            map.Map(x => x.WIMAmount);
            map.Map(x => x.WIMClass);
        }

        /// <summary>
        /// Maps the shared columns of lanetransactions; IsAudited and IsCentralUpdate are not in
        /// this list, as they belong to ServerTransactions only.
        /// </summary>
        public static void MapLaneTransactionColumns<T>(this ClassMap<T> map) where T : LaneTransactionColumns
        {
            map.Table("lanetransactions");
            // Assigned like the other ids, so the lane's transaction number is kept when the row
            // is written to the server.
            map.Id(x => x.LaneTransactionNumber).GeneratedBy.Assigned();
            map.Map(x => x.ATTRIBUTE_1);
            map.Map(x => x.ATTRIBUTE_10);
            map.Map(x => x.ATTRIBUTE_11);
            map.Map(x => x.ATTRIBUTE_12);
            map.Map(x => x.ATTRIBUTE_13);
            map.Map(x => x.ATTRIBUTE_14);
            map.Map(x => x.ATTRIBUTE_15);
            map.Map(x => x.ATTRIBUTE_2);
            map.Map(x => x.ATTRIBUTE_3);
            map.Map(x => x.ATTRIBUTE_4);
            map.Map(x => x.ATTRIBUTE_5);
            map.Map(x => x.ATTRIBUTE_6);
            map.Map(x => x.ATTRIBUTE_7);
            map.Map(x => x.ATTRIBUTE_8);
            map.Map(x => x.ATTRIBUTE_9);
            map.Map(x => x.AVCAxleCount);
            map.Map(x => x.AVCClassID);
            map.Map(x => x.AVCSubClassID);
            map.Map(x => x.AVCTransactionNumber);
            map.Map(x => x.AccountID);
            map.Map(x => x.AvcUpdateTime);
            map.Map(x => x.CPlazaID);
            map.Map(x => x.CardID);
            map.Map(x => x.CardReadType);
            map.Map(x => x.DataProcessMode);
            map.Map(x => x.DestinationPlazaID);
            map.Map(x => x.DisAmount);
            map.Map(x => x.DiscountTypeID);
            map.Map(x => x.EntryPlazaCardID);
            map.Map(x => x.EntryPlazaID);
            map.Map(x => x.ExemptDocNo);
            map.Map(x => x.ExemptionDesp);
            map.Map(x => x.ExemptionID);
            map.Map(x => x.ExitPlazaID);
            map.Map(x => x.FAmount);
            map.Map(x => x.FareID);
            map.Map(x => x.FastagPMethodID);
            map.Map(x => x.FastagPenaltyAmt);
            map.Map(x => x.FastagpenaltyPaidAmt);
            map.Map(x => x.HTransactionNumber);
            map.Map(x => x.HeightAboveAxle1);
            map.Map(x => x.InterAxleDistance);
            map.Map(x => x.IsACVOff);
            map.Map(x => x.IsFastagPenalty);
            map.Map(x => x.IsHandheld);
            map.Map(x => x.IsManualPayment);
            map.Map(x => x.IsOnlinePayment);
            map.Map(x => x.IsOverloaded);
            map.Map(x => x.IsReceiptPrinted);
            map.Map(x => x.IsSWB);
            map.Map(x => x.IsSimulated);
            map.Map(x => x.IsTCCancel);
            map.Map(x => x.IsTowVehicle);
            map.Map(x => x.IsTransactionComplete);
            map.Map(x => x.IsViolation);
            map.Map(x => x.IssuerBank);
            map.Map(x => x.LaneDirectionID);
            map.Map(x => x.LaneID);
            map.Map(x => x.LaneOPMID);
            map.Map(x => x.MTTIDFD);
            map.Map(x => x.MaxHeight);
            map.Map(x => x.OnLineReceiptNumber);
            map.Map(x => x.OperationShiftNumber);
            map.Map(x => x.PLActiveTime);
            map.Map(x => x.PMethodID);
            map.Map(x => x.PaymentMeansID);
            map.Map(x => x.PaymentStatus);
            map.Map(x => x.PlazaID);
            map.Map(x => x.PosTripID);
            map.Map(x => x.ProjectID);
            map.Map(x => x.RSSICount);
            map.Map(x => x.ReceiptNumber);
            map.Map(x => x.SPlazaMOP);
            map.Map(x => x.ShiftID);
            map.Map(x => x.SmartCardNo);
            map.Map(x => x.TCClassID);
            map.Map(x => x.TCSubClassID);
            map.Map(x => x.TCUserID);
            map.Map(x => x.TCUserInfoID);
            map.Map(x => x.TDateTime);
            map.Map(x => x.TIDNo);
            map.Map(x => x.TagClassID);
            map.Map(x => x.TagReadCount);
            map.Map(x => x.TagReadTime);
            map.Map(x => x.TagSignatur);
            map.Map(x => x.TagStatus);
            map.Map(x => x.TotalPaidAmount);
            map.Map(x => x.TransactionCompleteTime);
            map.Map(x => x.VehicleLengh);
            map.Map(x => x.VehicleNumber);
            map.Map(x => x.WIMClassID);
            map.Map(x => x.WIMPMethodID);
            map.Map(x => x.WIMPaidAmt);
            map.Map(x => x.WIMPenaltyType);
            map.Map(x => x.WIMSubClassID);
            map.Map(x => x.WIMWeight);
            map.Map(x => x.WimAmount);
            map.Map(x => x.WimConfigID);
        }
    }

    /// <summary>
    /// Maps the lane's copy of laneoperationshift: the shared columns, then IsTfd.
    /// </summary>
    public class LaneOperationShiftLMapping : ClassMap<LaneOperationShiftL>
    {
        public LaneOperationShiftLMapping()
        {
            // The explicit this. is required, since an extension method cannot be called by its
            // bare name from inside the class it extends.
            this.MapOperationShiftColumns();
            Map(x => x.IsTfd);
        }
    }

    public class ServerOperationShiftMapping : ClassMap<ServerOperationShift>
    {
        public ServerOperationShiftMapping()
        {
            this.MapOperationShiftColumns();
            // Server-only columns, mapped after the shared ones on the same table name.
            Map(x => x.IsCentralUpdate);
            Map(x => x.LaneTransactionCount);
        }
    }

    public class LaneSWBTransactionsMapping : ClassMap<LaneSWBTransactions>
    {
        public LaneSWBTransactionsMapping()
        {
            // No extra columns, so this map holds only the shared SWB columns.
            this.MapSWBTransactionColumns();
        }
    }

    public class ServerSWBTransactionsMapping : ClassMap<ServerSWBTransactions>
    {
        public ServerSWBTransactionsMapping()
        {
            this.MapSWBTransactionColumns();
            // Maps the server-only sync time on top of the shared SWB columns.
            Map(x => x.TransactionSyncTime);
        }
    }

    public class LaneTransactionsMapping : ClassMap<LaneTransactions>
    {
        public LaneTransactionsMapping()
        {
            this.MapLaneTransactionColumns();
            // Lane-only column; ServerTransactionsMapping does not map it.
            Map(x => x.IsTfd);
        }
    }

    public class ServerTransactionsMapping : ClassMap<ServerTransactions>
    {
        public ServerTransactionsMapping()
        {
            // Applies the shared transaction columns, then maps the server's twenty extra columns
            // one by one.
            this.MapLaneTransactionColumns();
            Map(x => x.ApprovedBy);
            Map(x => x.AuditClassID);
            Map(x => x.AuditHistoryID);
            Map(x => x.AuditMode);
            Map(x => x.AuditorRemarks);
            Map(x => x.CorrectionID);
            Map(x => x.FastagTransactionNumber);
            Map(x => x.IsApproved);
            Map(x => x.IsAuditCancel);
            // Mapped here and not in MapLaneTransactionColumns, since LaneTransactionColumns does
            // not declare IsAudited or IsCentralUpdate.
            Map(x => x.IsAudited);
            Map(x => x.IsCentralUpdate);
            Map(x => x.IsEDI);
            Map(x => x.IsFakeViolation);
            Map(x => x.IsLaneWIMCancel);
            Map(x => x.IsTagTfd);
            Map(x => x.MMTTVTypeId);
            Map(x => x.ManualBookNumber);
            Map(x => x.ManualReceiptNumber);
            Map(x => x.RecommendForBlacklist);
            Map(x => x.TransactionSyncTime);
        }
    }
}
