// The lane-to-server synchronisation models: a lane's operation shifts and transactions as
// its own database holds them (Lane...), and the server's copies (Server...), on tables of the
// same names; MFastagBank is the lane's FASTag bank setting.
using System;
using System.Collections.Generic;
using FluentNHibernate.Mapping;

namespace LaneToServerDataSynchronization.Model
{
    public class LaneOperationShiftL
    {
        public virtual DateTime? CashupDateTime { get; set; }
        public virtual int IsCashupDeclared { get; set; }
        public virtual int IsManiualShiftToken { get; set; }
        public virtual int IsTfd { get; set; }
        public virtual int LaneID { get; set; }
        public virtual int LaneOptModeID { get; set; }
        public virtual int LaneOptTypeID { get; set; }
        public virtual long OfflineShiftTokenNo { get; set; }
        public virtual DateTime? OperationMonth { get; set; }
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

    public class LaneSWBTransactions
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

    public class LaneTransactions
    {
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
        public virtual int IsTfd { get; set; }
        public virtual int IsTowVehicle { get; set; }
        public virtual int IsTransactionComplete { get; set; }
        public virtual int IsViolation { get; set; }
        public virtual string IssuerBank { get; set; }
        public virtual int? LaneDirectionID { get; set; }
        public virtual int LaneID { get; set; }
        public virtual int LaneOPMID { get; set; }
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

    public class MFastagBank
    {
        public virtual int PlazaID { get; set; }
        public virtual string TollZoneID { get; set; }
    }

    public class ServerOperationShift
    {
        public virtual DateTime? CashupDateTime { get; set; }
        public virtual int IsCashupDeclared { get; set; }
        public virtual int IsCentralUpdate { get; set; }
        public virtual int IsManiualShiftToken { get; set; }
        public virtual int LaneID { get; set; }
        public virtual int LaneOptModeID { get; set; }
        public virtual int LaneOptTypeID { get; set; }
        public virtual int LaneTransactionCount { get; set; }
        public virtual long OfflineShiftTokenNo { get; set; }
        public virtual DateTime? OperationMonth { get; set; }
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

    public class ServerSWBTransactions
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
        public virtual DateTime? TransactionSyncTime { get; set; }
        public virtual decimal WIMAmount { get; set; }
        public virtual int WIMClass { get; set; }
    }

    public class ServerTransactions
    {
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
        public virtual int? AVCClassID { get; set; }
        public virtual int? AVCSubClassID { get; set; }
        public virtual long? AVCTransactionNumber { get; set; }
        public virtual long AccountID { get; set; }
        public virtual int ApprovedBy { get; set; }
        public virtual int? AuditClassID { get; set; }
        public virtual int AuditHistoryID { get; set; }
        public virtual string AuditMode { get; set; }
        public virtual string AuditorRemarks { get; set; }
        public virtual DateTime? AvcUpdateTime { get; set; }
        public virtual int CPlazaID { get; set; }
        public virtual string CardID { get; set; }
        public virtual int CardReadType { get; set; }
        public virtual int? CorrectionID { get; set; }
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
        public virtual string FastagTransactionNumber { get; set; }
        public virtual decimal FastagpenaltyPaidAmt { get; set; }
        public virtual long HTransactionNumber { get; set; }
        public virtual int HeightAboveAxle1 { get; set; }
        public virtual decimal? InterAxleDistance { get; set; }
        public virtual int IsACVOff { get; set; }
        public virtual int IsApproved { get; set; }
        public virtual int? IsAuditCancel { get; set; }
        public virtual int IsAudited { get; set; }
        public virtual int IsCentralUpdate { get; set; }
        public virtual int IsEDI { get; set; }
        public virtual int? IsFakeViolation { get; set; }
        public virtual int IsFastagPenalty { get; set; }
        public virtual int? IsHandheld { get; set; }
        public virtual int IsLaneWIMCancel { get; set; }
        public virtual int IsManualPayment { get; set; }
        public virtual int IsOnlinePayment { get; set; }
        public virtual int? IsOverloaded { get; set; }
        public virtual int IsReceiptPrinted { get; set; }
        public virtual int IsSWB { get; set; }
        public virtual int IsSimulated { get; set; }
        public virtual int? IsTCCancel { get; set; }
        public virtual int IsTagTfd { get; set; }
        public virtual int IsTowVehicle { get; set; }
        public virtual int IsTransactionComplete { get; set; }
        public virtual int IsViolation { get; set; }
        public virtual string IssuerBank { get; set; }
        public virtual int? LaneDirectionID { get; set; }
        public virtual int LaneID { get; set; }
        public virtual int LaneOPMID { get; set; }
        public virtual long LaneTransactionNumber { get; set; }
        public virtual int? MMTTVTypeId { get; set; }
        public virtual int MTTIDFD { get; set; }
        public virtual string ManualBookNumber { get; set; }
        public virtual string ManualReceiptNumber { get; set; }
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
        public virtual int RecommendForBlacklist { get; set; }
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
        public virtual DateTime? TransactionSyncTime { get; set; }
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

    public class LaneOperationShiftLMapping : ClassMap<LaneOperationShiftL>
    {
        public LaneOperationShiftLMapping()
        {
            Table("laneoperationshift");
            Id(x => x.OperationShiftNumber).GeneratedBy.Assigned();
            Map(x => x.CashupDateTime);
            Map(x => x.IsCashupDeclared);
            Map(x => x.IsManiualShiftToken);
            Map(x => x.IsTfd);
            Map(x => x.LaneID);
            Map(x => x.LaneOptModeID);
            Map(x => x.LaneOptTypeID);
            Map(x => x.OfflineShiftTokenNo);
            Map(x => x.OperationMonth);
            Map(x => x.OperationTypeID);
            Map(x => x.PlazaID);
            Map(x => x.ProjectID);
            Map(x => x.ShiftEndDateTime);
            Map(x => x.ShiftID);
            Map(x => x.ShiftStartDateTime);
            Map(x => x.ShiftTokenNo);
            Map(x => x.TCUserID);
            Map(x => x.TCUserInfoID);
            Map(x => x.ToenUserInfoID);
            Map(x => x.TokenVerifiedBy);
            Map(x => x.VerifiedDateTime);
        }
    }

    public class LaneSWBTransactionsMapping : ClassMap<LaneSWBTransactions>
    {
        public LaneSWBTransactionsMapping()
        {
            Table("laneswbtransactions");
            Id(x => x.LaneTransactionNumber).GeneratedBy.Assigned();
            Map(x => x.AVCClass);
            Map(x => x.AllowableWeight);
            Map(x => x.Amount);
            Map(x => x.AuditAmt);
            Map(x => x.AuditorClassID);
            Map(x => x.AuditorID);
            Map(x => x.AuditorInfoID);
            Map(x => x.AuditorRefAmt);
            Map(x => x.AuditorSubClassID);
            Map(x => x.CPlazaID);
            Map(x => x.DateTime);
            Map(x => x.FareID);
            Map(x => x.HTransactionNumber);
            Map(x => x.IsAudited);
            Map(x => x.IsCentralUpdate);
            Map(x => x.LaneDateTime);
            Map(x => x.LaneDirectionID);
            Map(x => x.LaneID);
            Map(x => x.LaneWIMPaidStatus);
            Map(x => x.LaneWt);
            Map(x => x.OnLinePaymentID);
            Map(x => x.OperationShiftNumber);
            Map(x => x.Penalty);
            Map(x => x.PlateNumber);
            Map(x => x.PlazaID);
            Map(x => x.ProjectID);
            Map(x => x.ReceiptNo);
            Map(x => x.RunThrough);
            Map(x => x.SSWIMWt);
            Map(x => x.SWBClass);
            Map(x => x.SWBHTransactionNumber);
            Map(x => x.SWBLeneID);
            Map(x => x.SWBOperationShiftNumber);
            Map(x => x.SWBPaidAmount);
            Map(x => x.SWBRefundAmount);
            Map(x => x.SWBSubClass);
            Map(x => x.SWBTransactionNumber);
            Map(x => x.SWBUserID);
            Map(x => x.SWBUserInfoID);
            Map(x => x.ShiftID);
            Map(x => x.TCClassID);
            Map(x => x.TCSubClassID);
            Map(x => x.TCUserID);
            Map(x => x.TCUserInfoID);
            Map(x => x.TXnMode);
            Map(x => x.WIMAmount);
            Map(x => x.WIMClass);
        }
    }

    public class LaneTransactionsMapping : ClassMap<LaneTransactions>
    {
        public LaneTransactionsMapping()
        {
            Table("lanetransactions");
            Id(x => x.LaneTransactionNumber).GeneratedBy.Assigned();
            Map(x => x.ATTRIBUTE_1);
            Map(x => x.ATTRIBUTE_10);
            Map(x => x.ATTRIBUTE_11);
            Map(x => x.ATTRIBUTE_12);
            Map(x => x.ATTRIBUTE_13);
            Map(x => x.ATTRIBUTE_14);
            Map(x => x.ATTRIBUTE_15);
            Map(x => x.ATTRIBUTE_2);
            Map(x => x.ATTRIBUTE_3);
            Map(x => x.ATTRIBUTE_4);
            Map(x => x.ATTRIBUTE_5);
            Map(x => x.ATTRIBUTE_6);
            Map(x => x.ATTRIBUTE_7);
            Map(x => x.ATTRIBUTE_8);
            Map(x => x.ATTRIBUTE_9);
            Map(x => x.AVCAxleCount);
            Map(x => x.AVCClassID);
            Map(x => x.AVCSubClassID);
            Map(x => x.AVCTransactionNumber);
            Map(x => x.AccountID);
            Map(x => x.AvcUpdateTime);
            Map(x => x.CPlazaID);
            Map(x => x.CardID);
            Map(x => x.CardReadType);
            Map(x => x.DataProcessMode);
            Map(x => x.DestinationPlazaID);
            Map(x => x.DisAmount);
            Map(x => x.DiscountTypeID);
            Map(x => x.EntryPlazaCardID);
            Map(x => x.EntryPlazaID);
            Map(x => x.ExemptDocNo);
            Map(x => x.ExemptionDesp);
            Map(x => x.ExemptionID);
            Map(x => x.ExitPlazaID);
            Map(x => x.FAmount);
            Map(x => x.FareID);
            Map(x => x.FastagPMethodID);
            Map(x => x.FastagPenaltyAmt);
            Map(x => x.FastagpenaltyPaidAmt);
            Map(x => x.HTransactionNumber);
            Map(x => x.HeightAboveAxle1);
            Map(x => x.InterAxleDistance);
            Map(x => x.IsACVOff);
            Map(x => x.IsFastagPenalty);
            Map(x => x.IsHandheld);
            Map(x => x.IsManualPayment);
            Map(x => x.IsOnlinePayment);
            Map(x => x.IsOverloaded);
            Map(x => x.IsReceiptPrinted);
            Map(x => x.IsSWB);
            Map(x => x.IsSimulated);
            Map(x => x.IsTCCancel);
            Map(x => x.IsTfd);
            Map(x => x.IsTowVehicle);
            Map(x => x.IsTransactionComplete);
            Map(x => x.IsViolation);
            Map(x => x.IssuerBank);
            Map(x => x.LaneDirectionID);
            Map(x => x.LaneID);
            Map(x => x.LaneOPMID);
            Map(x => x.MTTIDFD);
            Map(x => x.MaxHeight);
            Map(x => x.OnLineReceiptNumber);
            Map(x => x.OperationShiftNumber);
            Map(x => x.PLActiveTime);
            Map(x => x.PMethodID);
            Map(x => x.PaymentMeansID);
            Map(x => x.PaymentStatus);
            Map(x => x.PlazaID);
            Map(x => x.PosTripID);
            Map(x => x.ProjectID);
            Map(x => x.RSSICount);
            Map(x => x.ReceiptNumber);
            Map(x => x.SPlazaMOP);
            Map(x => x.ShiftID);
            Map(x => x.SmartCardNo);
            Map(x => x.TCClassID);
            Map(x => x.TCSubClassID);
            Map(x => x.TCUserID);
            Map(x => x.TCUserInfoID);
            Map(x => x.TDateTime);
            Map(x => x.TIDNo);
            Map(x => x.TagClassID);
            Map(x => x.TagReadCount);
            Map(x => x.TagReadTime);
            Map(x => x.TagSignatur);
            Map(x => x.TagStatus);
            Map(x => x.TotalPaidAmount);
            Map(x => x.TransactionCompleteTime);
            Map(x => x.VehicleLengh);
            Map(x => x.VehicleNumber);
            Map(x => x.WIMClassID);
            Map(x => x.WIMPMethodID);
            Map(x => x.WIMPaidAmt);
            Map(x => x.WIMPenaltyType);
            Map(x => x.WIMSubClassID);
            Map(x => x.WIMWeight);
            Map(x => x.WimAmount);
            Map(x => x.WimConfigID);
        }
    }

    public class ServerOperationShiftMapping : ClassMap<ServerOperationShift>
    {
        public ServerOperationShiftMapping()
        {
            Table("laneoperationshift");
            Id(x => x.OperationShiftNumber).GeneratedBy.Assigned();
            Map(x => x.CashupDateTime);
            Map(x => x.IsCashupDeclared);
            Map(x => x.IsCentralUpdate);
            Map(x => x.IsManiualShiftToken);
            Map(x => x.LaneID);
            Map(x => x.LaneOptModeID);
            Map(x => x.LaneOptTypeID);
            Map(x => x.LaneTransactionCount);
            Map(x => x.OfflineShiftTokenNo);
            Map(x => x.OperationMonth);
            Map(x => x.OperationTypeID);
            Map(x => x.PlazaID);
            Map(x => x.ProjectID);
            Map(x => x.ShiftEndDateTime);
            Map(x => x.ShiftID);
            Map(x => x.ShiftStartDateTime);
            Map(x => x.ShiftTokenNo);
            Map(x => x.TCUserID);
            Map(x => x.TCUserInfoID);
            Map(x => x.ToenUserInfoID);
            Map(x => x.TokenVerifiedBy);
            Map(x => x.VerifiedDateTime);
        }
    }

    public class ServerSWBTransactionsMapping : ClassMap<ServerSWBTransactions>
    {
        public ServerSWBTransactionsMapping()
        {
            Table("laneswbtransactions");
            Id(x => x.LaneTransactionNumber).GeneratedBy.Assigned();
            Map(x => x.AVCClass);
            Map(x => x.AllowableWeight);
            Map(x => x.Amount);
            Map(x => x.AuditAmt);
            Map(x => x.AuditorClassID);
            Map(x => x.AuditorID);
            Map(x => x.AuditorInfoID);
            Map(x => x.AuditorRefAmt);
            Map(x => x.AuditorSubClassID);
            Map(x => x.CPlazaID);
            Map(x => x.DateTime);
            Map(x => x.FareID);
            Map(x => x.HTransactionNumber);
            Map(x => x.IsAudited);
            Map(x => x.IsCentralUpdate);
            Map(x => x.LaneDateTime);
            Map(x => x.LaneDirectionID);
            Map(x => x.LaneID);
            Map(x => x.LaneWIMPaidStatus);
            Map(x => x.LaneWt);
            Map(x => x.OnLinePaymentID);
            Map(x => x.OperationShiftNumber);
            Map(x => x.Penalty);
            Map(x => x.PlateNumber);
            Map(x => x.PlazaID);
            Map(x => x.ProjectID);
            Map(x => x.ReceiptNo);
            Map(x => x.RunThrough);
            Map(x => x.SSWIMWt);
            Map(x => x.SWBClass);
            Map(x => x.SWBHTransactionNumber);
            Map(x => x.SWBLeneID);
            Map(x => x.SWBOperationShiftNumber);
            Map(x => x.SWBPaidAmount);
            Map(x => x.SWBRefundAmount);
            Map(x => x.SWBSubClass);
            Map(x => x.SWBTransactionNumber);
            Map(x => x.SWBUserID);
            Map(x => x.SWBUserInfoID);
            Map(x => x.ShiftID);
            Map(x => x.TCClassID);
            Map(x => x.TCSubClassID);
            Map(x => x.TCUserID);
            Map(x => x.TCUserInfoID);
            Map(x => x.TXnMode);
            Map(x => x.TransactionSyncTime);
            Map(x => x.WIMAmount);
            Map(x => x.WIMClass);
        }
    }

    public class ServerTransactionsMapping : ClassMap<ServerTransactions>
    {
        public ServerTransactionsMapping()
        {
            Table("lanetransactions");
            Id(x => x.LaneTransactionNumber).GeneratedBy.Assigned();
            Map(x => x.ATTRIBUTE_1);
            Map(x => x.ATTRIBUTE_10);
            Map(x => x.ATTRIBUTE_11);
            Map(x => x.ATTRIBUTE_12);
            Map(x => x.ATTRIBUTE_13);
            Map(x => x.ATTRIBUTE_14);
            Map(x => x.ATTRIBUTE_15);
            Map(x => x.ATTRIBUTE_2);
            Map(x => x.ATTRIBUTE_3);
            Map(x => x.ATTRIBUTE_4);
            Map(x => x.ATTRIBUTE_5);
            Map(x => x.ATTRIBUTE_6);
            Map(x => x.ATTRIBUTE_7);
            Map(x => x.ATTRIBUTE_8);
            Map(x => x.ATTRIBUTE_9);
            Map(x => x.AVCAxleCount);
            Map(x => x.AVCClassID);
            Map(x => x.AVCSubClassID);
            Map(x => x.AVCTransactionNumber);
            Map(x => x.AccountID);
            Map(x => x.ApprovedBy);
            Map(x => x.AuditClassID);
            Map(x => x.AuditHistoryID);
            Map(x => x.AuditMode);
            Map(x => x.AuditorRemarks);
            Map(x => x.AvcUpdateTime);
            Map(x => x.CPlazaID);
            Map(x => x.CardID);
            Map(x => x.CardReadType);
            Map(x => x.CorrectionID);
            Map(x => x.DataProcessMode);
            Map(x => x.DestinationPlazaID);
            Map(x => x.DisAmount);
            Map(x => x.DiscountTypeID);
            Map(x => x.EntryPlazaCardID);
            Map(x => x.EntryPlazaID);
            Map(x => x.ExemptDocNo);
            Map(x => x.ExemptionDesp);
            Map(x => x.ExemptionID);
            Map(x => x.ExitPlazaID);
            Map(x => x.FAmount);
            Map(x => x.FareID);
            Map(x => x.FastagPMethodID);
            Map(x => x.FastagPenaltyAmt);
            Map(x => x.FastagTransactionNumber);
            Map(x => x.FastagpenaltyPaidAmt);
            Map(x => x.HTransactionNumber);
            Map(x => x.HeightAboveAxle1);
            Map(x => x.InterAxleDistance);
            Map(x => x.IsACVOff);
            Map(x => x.IsApproved);
            Map(x => x.IsAuditCancel);
            Map(x => x.IsAudited);
            Map(x => x.IsCentralUpdate);
            Map(x => x.IsEDI);
            Map(x => x.IsFakeViolation);
            Map(x => x.IsFastagPenalty);
            Map(x => x.IsHandheld);
            Map(x => x.IsLaneWIMCancel);
            Map(x => x.IsManualPayment);
            Map(x => x.IsOnlinePayment);
            Map(x => x.IsOverloaded);
            Map(x => x.IsReceiptPrinted);
            Map(x => x.IsSWB);
            Map(x => x.IsSimulated);
            Map(x => x.IsTCCancel);
            Map(x => x.IsTagTfd);
            Map(x => x.IsTowVehicle);
            Map(x => x.IsTransactionComplete);
            Map(x => x.IsViolation);
            Map(x => x.IssuerBank);
            Map(x => x.LaneDirectionID);
            Map(x => x.LaneID);
            Map(x => x.LaneOPMID);
            Map(x => x.MMTTVTypeId);
            Map(x => x.MTTIDFD);
            Map(x => x.ManualBookNumber);
            Map(x => x.ManualReceiptNumber);
            Map(x => x.MaxHeight);
            Map(x => x.OnLineReceiptNumber);
            Map(x => x.OperationShiftNumber);
            Map(x => x.PLActiveTime);
            Map(x => x.PMethodID);
            Map(x => x.PaymentMeansID);
            Map(x => x.PaymentStatus);
            Map(x => x.PlazaID);
            Map(x => x.PosTripID);
            Map(x => x.ProjectID);
            Map(x => x.RSSICount);
            Map(x => x.ReceiptNumber);
            Map(x => x.RecommendForBlacklist);
            Map(x => x.SPlazaMOP);
            Map(x => x.ShiftID);
            Map(x => x.SmartCardNo);
            Map(x => x.TCClassID);
            Map(x => x.TCSubClassID);
            Map(x => x.TCUserID);
            Map(x => x.TCUserInfoID);
            Map(x => x.TDateTime);
            Map(x => x.TIDNo);
            Map(x => x.TagClassID);
            Map(x => x.TagReadCount);
            Map(x => x.TagReadTime);
            Map(x => x.TagSignatur);
            Map(x => x.TagStatus);
            Map(x => x.TotalPaidAmount);
            Map(x => x.TransactionCompleteTime);
            Map(x => x.TransactionSyncTime);
            Map(x => x.VehicleLengh);
            Map(x => x.VehicleNumber);
            Map(x => x.WIMClassID);
            Map(x => x.WIMPMethodID);
            Map(x => x.WIMPaidAmt);
            Map(x => x.WIMPenaltyType);
            Map(x => x.WIMSubClassID);
            Map(x => x.WIMWeight);
            Map(x => x.WimAmount);
            Map(x => x.WimConfigID);
        }
    }
}
