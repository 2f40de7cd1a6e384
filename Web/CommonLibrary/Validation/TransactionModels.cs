using System;
using System.Collections.Generic;

namespace RalleLor.TMS.CommonLibrary.Validation
{
    /// <summary>
    /// A lane transaction as the review lists show it (aliases of the list queries).
    /// </summary>
    public class ShowLaneTransactions
    {
        // ValidateTransaction.GetList reads the login plaza's short name into this class.
        public virtual string ShortName { get; set; }
        public virtual string LaneTransactionNO { get; set; }
        public virtual string HTransactionNumberS { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual string VehicleNumber { get; set; }
        public virtual string Lane { get; set; }
        public virtual string DateTime { get; set; }
        public virtual string ADateTime { get; set; }
        public virtual string ShiftsType { get; set; }
        public virtual string ClassName { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual string AVCClassName { get; set; }
        public virtual string AuditClass { get; set; }
        public virtual long HTransactionNumber { get; set; }
        // 18 digits, given as text: the SI review export shows them; the SWB audit form reads the
        // AVC number from the detail (its profiler image).
        [Newtonsoft.Json.JsonConverter(typeof(NumberAsText))]
        public virtual long LaneTransactionNumber { get; set; }
        public virtual string TagClass { get; set; }
        public virtual string TCUserID { get; set; }
        public virtual string CardID { get; set; }
        public virtual decimal TotalPaidAmount { get; set; }
        public virtual string FastagTransactionNumber { get; set; }
        public virtual string AuditVehicleNo { get; set; }
        public virtual string PaymentMeans { get; set; }
        public virtual string AuditPaymentMeans { get; set; }
        public virtual string AuditUser { get; set; }
        [Newtonsoft.Json.JsonConverter(typeof(NumberAsText))]
        public virtual long ImgLaneTransactionNumber { get; set; }
        public virtual string ImgLaneTrxnNo { get; set; }
        [Newtonsoft.Json.JsonConverter(typeof(NumberAsText))]
        public virtual long AVCTransactionNumber { get; set; }
        public virtual string AVCTrxnNo { get; set; }
        public virtual long OperationShiftNumber { get; set; }
        public virtual string AuditorRemarks { get; set; }
        public virtual int LaneID { get; set; }
        public virtual string LaneName { get; set; }
        public virtual int ShiftID { get; set; }
        public virtual System.DateTime? TDateTime { get; set; }
        public virtual string TransactionDateTime { get; set; }
        public virtual string SolrivioVehNo { get; set; }
        public virtual string AnprVehNo { get; set; }
        public virtual int ClassID { get; set; }
        public virtual int SubClassID { get; set; }
        public virtual string SubClassName { get; set; }
        public virtual int AVCSubClassID { get; set; }
        public virtual string AVCSubClassName { get; set; }
        public virtual int AuditSubClassID { get; set; }
        public virtual string AuditSubClassName { get; set; }
        public virtual int PaymentMeansID { get; set; }
        public virtual decimal Amount { get; set; }
        public virtual decimal AuditAmount { get; set; }
        public virtual string AuditorID { get; set; }
        public virtual string AuditMode { get; set; }
        public virtual int IsAudited { get; set; }
        public virtual int WIMWeight { get; set; }
    }

    /// <summary>
    /// One lane transaction on the validate, audit and review screens: what the lane recorded
    /// (class, payment, amount, weights) and what the auditor decides (audit class, amount,
    /// vehicle number, remarks). The page posts it back to save the audit.
    /// </summary>
    public class ShowDataforValidate : ShowLaneTransactions
    {
        public virtual string SWBTransactionNo { get; set; }
        [Newtonsoft.Json.JsonConverter(typeof(NumberAsText))]
        public virtual long SWBTransactionNumber { get; set; }
        public virtual string FastagBankName { get; set; }
        public virtual int SWBSubClass { get; set; }
        public virtual int CorrectionID { get; set; }
        public virtual int MMTTVTypeId { get; set; }
        public virtual int SSWIMWt { get; set; }
        public virtual int IsOverloaded { get; set; }
        public virtual int WIMPenaltyType { get; set; }
        public virtual int FareID { get; set; }
        public virtual decimal WIMPaidAmount { get; set; }
        public virtual decimal WimAmount { get; set; }
        public virtual decimal WIMRefundAmount { get; set; }
        public virtual int LaneWimAuditClassID { get; set; }
        public virtual int LaneWimAuditSubClassID { get; set; }
        public virtual decimal FastagpenaltyPaidAmt { get; set; }
        public virtual int IsFastagPenalty { get; set; }
        public virtual int TransactionMode { get; set; }
        public virtual decimal AmtDiff { get; set; }
        public virtual IList<ClassDetails> ClassList { get; set; }
        public virtual int IsShowWimPenalty { get; set; }
        public virtual int IsHandheld { get; set; }
        public virtual decimal DQRAmount { get; set; }
        public virtual int AVCClassID { get; set; }
        public virtual decimal FAmount { get; set; }
        // No column holds them here; the validate form shows the unset time (0001-01-01) as none.
        public virtual System.DateTime AvcUpdateTime { get; set; }
        public virtual System.DateTime TagReadTime { get; set; }
    }

    /// <summary>
    /// A vehicle class as the audit screens list it.
    /// </summary>
    public class ClassDetails
    {
        public virtual int ID { get; set; }
        public virtual int ClassID { get; set; }
        public virtual string SubClassName { get; set; }
        public virtual string ShortName { get; set; }
    }

    /// <summary>
    /// Axle weights of a weigh-in-motion transaction.
    /// </summary>
    public class LaneTransactionWIMAxleWt
    {
        public virtual long HTransactionNumber { get; set; }
        public virtual long LaneTransactionNumber { get; set; }
        public virtual int AxleNo { get; set; }
        public virtual int AxleWeight { get; set; }
    }

    /// <summary>
    /// An audit row of a lane transaction (table lanetransactionaudit), read when an audit is
    /// reverted.
    /// </summary>
    public class LaneTransactionAudit
    {
        public virtual long HTransactionNumber { get; set; }
        public virtual long LaneTransactionNumber { get; set; }
        public virtual int AuditClassID { get; set; }
        public virtual int AuditSubClassID { get; set; }
        public virtual decimal AuditAmount { get; set; }
    }

    /// <summary>
    /// A general parameter as the audit pages read it.
    /// </summary>
    public class GetGeneralParameters
    {
        public virtual int ID { get; set; }
        public virtual string DefaultValue { get; set; }
        public virtual int Active { get; set; }
        public virtual int Visible { get; set; }
    }

    /// <summary>
    /// A point-of-sale card as the validate page shows it.
    /// </summary>
    public class PosDetais
    {
        public virtual string CardID { get; set; }
        public virtual string CardType { get; set; }
        public virtual string VehicleNumber { get; set; }
        public virtual string CustomerName { get; set; }
        public virtual DateTime? ValidTill { get; set; }
    }

    /// <summary>
    /// One shift of a revert-all run: the day, the (upper-cased) toll collector and the shift.
    /// Manual cash-up (TAMS) refuses a declaration while its user's shift is in this list.
    /// </summary>
    public class RevertAllData
    {
        public RevertAllData(DateTime tDateTime, string tcUserID, int shiftId)
        {
            TDateTime = tDateTime;
            TCuserID = tcUserID;
            ShiftId = shiftId;
        }

        public DateTime TDateTime { get; set; }
        public string TCuserID { get; set; }
        public int ShiftId { get; set; }
    }
}
