using System;

namespace RalleLor.TMS.CommonLibrary.Validation
{
    /// <summary>
    /// The search filters of the review screens as their pages post them. Lists of lanes,
    /// shifts, classes and payment means come as comma separated text; "0" means all.
    /// </summary>
    public class TransactionSearch
    {
        public virtual int PlazaID { get; set; }
        public virtual string StartDate { get; set; }
        public virtual string EndDate { get; set; }
        public virtual string LaneID { get; set; }
        public virtual string ShiftID { get; set; }
        public virtual long HTransactionNumber { get; set; }
        public virtual string SubClassID { get; set; }
        public virtual string AVCSubClassID { get; set; }
        public virtual string TCUserID { get; set; }
        public virtual string VehicleNumber { get; set; }
        public virtual int Simulation { get; set; }
        public virtual string PaymentMeansID { get; set; }
        public virtual string Discrepancy { get; set; }
        public virtual int IsFakeViolation { get; set; }
        public virtual int IsOverloaded { get; set; }
        public virtual int IslanewimCancel { get; set; }
        public virtual int Isauditcancel { get; set; }
        public virtual int IsFastag { get; set; }
        public virtual string PMethodID { get; set; }
        public virtual string LaneDirectionID { get; set; }
        public virtual string FastagTransactionNumber { get; set; }
        public virtual string CardID { get; set; }
        public virtual int IsManualFastag { get; set; }
        public virtual long AVCTransactionNumber { get; set; }
        public virtual string AuditMode { get; set; }
        public virtual long ReceiptNumber { get; set; }
        public virtual int ExemptionID { get; set; }
        public virtual int IsHandHelded { get; set; }
        public virtual long CTxnNo { get; set; }
        public virtual int PlateNoDiscrepancy { get; set; }
        public virtual int AnnualPass { get; set; }
        public virtual int IsTCCanceled { get; set; }
    }

    /// <summary>
    /// The search filters of the audit screens, where lanes, shifts and classes can be picked
    /// several at a time (comma separated).
    /// </summary>
    public class TransactionSearchMultiSelection : TransactionSearch
    {
    }

    /// <summary>
    /// Date range of the SI manual transaction list.
    /// </summary>
    public class SIManualTrxn
    {
        public virtual string StartDate { get; set; }
        public virtual string EndDate { get; set; }
        public virtual int PlazaID { get; set; }
        // 18 digits, given as text: the SI manual list shows it.
        [Newtonsoft.Json.JsonConverter(typeof(NumberAsText))]
        public virtual long LaneTransactionNumber { get; set; }
        public virtual long HTransactionNumber { get; set; }
        public virtual string TransactionDateTime { get; set; }
        public virtual string LaneName { get; set; }
        public virtual string VehicleNumber { get; set; }
        public virtual string SIReferenceNo { get; set; }
        public virtual decimal Amount { get; set; }
        public virtual string Remarks { get; set; }
    }

    /// <summary>
    /// Date range of the FASTag exit upload list, and one row of it.
    /// </summary>
    public class UploadFastagExitTrxn
    {
        public virtual string StartDate { get; set; }
        public virtual string EndDate { get; set; }
        public virtual long LaneTransactionNumber { get; set; }
        public virtual string LaneTransactionNo { get; set; }
        public virtual DateTime? TrnRecdDate { get; set; }
        public virtual string ATTRIBUTE_5 { get; set; }
    }
}
