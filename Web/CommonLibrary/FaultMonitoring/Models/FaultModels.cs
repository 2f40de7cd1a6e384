/*
 * Declares the Fluent NHibernate entities of lane fault monitoring, each paired with a ClassMap
 * naming its table: fault incident categories, lane hardware down time and its history, penalty
 * rules, monthly deductions, automatic lane faults for the deduction report, and settled
 * penalties. Unmapped row types beside them carry list rows and the deduction report's posted
 * rows. Every ClassMap uses GeneratedBy.Assigned, so a new row needs its key set by the caller.
 * Several maps store a property under another column name, so SQL against these tables must use
 * the column names.
 */
using System;
using FluentNHibernate.Mapping;
using Newtonsoft.Json;
using RalleLor.TMS.CommonLibrary.Admin.Models;

namespace RalleLor.TMS.CommonLibrary.FaultMonitoring.Models
{
    /// <summary>
    /// A fault incident category (table faultincidentcategory): what kind of fault, its
    /// permissible down time and whether it counts for penalties, SLA and schedules. Property
    /// order is the list's column order: the page hides 1, 4-6, 8 and 11-19, showing the
    /// description, short description, critical and schedule flags and status.
    /// </summary>
    public partial class FaultIncidentCategory
    {
        /// <summary>
        /// ID is stored in column FIncidentID, the name that faultmaintenance, faultschedule and
        /// faultpenaltyconfiguration use when they are joined to a category.
        /// </summary>
        public virtual int ID { get; set; }
        public virtual string Description { get; set; }
        public virtual string ShortDescription { get; set; }
        public virtual int IsAutoCalculate { get; set; }
        public virtual int PermissibleDownTime { get; set; }
        public virtual int IsFaultCalculation { get; set; }
        public virtual int IsCritical { get; set; }
        public virtual int IsSLA { get; set; }
        public virtual int IsScheduleActivity { get; set; }
        public virtual int Active { get; set; }
        public virtual decimal Amount { get; set; }
        public virtual int isApproved { get; set; }
        public virtual int AddedBy { get; set; }
        /// <summary>
        /// AddedDate is the only non-nullable date of the category. Left unset, it holds
        /// DateTime.MinValue, and that is the value a save would write.
        /// </summary>
        public virtual DateTime AddedDate { get; set; }
        public virtual int ModifyBy { get; set; }
        public virtual DateTime? ModifyDate { get; set; }
        public virtual int ApprovedBy { get; set; }
        public virtual DateTime? ApprovedDate { get; set; }
    }

    public class FaultIncidentCategoryMapping : ClassMap<FaultIncidentCategory>
    {
        public FaultIncidentCategoryMapping()
        {
            Table("faultincidentcategory");
            Id(x => x.ID).Column("FIncidentID").GeneratedBy.Assigned();
            // Map calls here follow a different order from the properties. Moving them changes
            // nothing, but reordering the class's properties shifts the list positions described
            // on the class.
            Map(x => x.Description);
            Map(x => x.ShortDescription);
            Map(x => x.Active);
            Map(x => x.PermissibleDownTime);
            Map(x => x.IsFaultCalculation);
            Map(x => x.IsCritical);
            Map(x => x.IsSLA);
            Map(x => x.IsScheduleActivity);
            Map(x => x.IsAutoCalculate);
            Map(x => x.Amount);
            Map(x => x.isApproved);
            Map(x => x.AddedBy);
            Map(x => x.AddedDate);
            Map(x => x.ModifyBy);
            Map(x => x.ModifyDate);
            Map(x => x.ApprovedBy);
            Map(x => x.ApprovedDate);
        }
    }

    /// <summary>
    /// A lane hardware down time (table lanehardwaredowntime): the fault number is the row key,
    /// made of the time of entry, project, plaza and lane configuration.
    /// </summary>
    public class FaultHardwareDownTime
    {
        /// <summary>
        /// ID is a long stored as LaneHDwnID, separate from the string FaultNumber.
        /// </summary>
        public virtual long ID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int LaneID { get; set; }
        public virtual int MTTFID { get; set; }
        public virtual int MTTTID { get; set; }
        public virtual int TypeID { get; set; }
        public virtual int LaneConfigID { get; set; }
        public virtual int LaneConfigDtlID { get; set; }
        public virtual long LaneHardwareID { get; set; }
        public virtual long AccessCategoryID { get; set; }
        public virtual long SubEquipID { get; set; }
        public virtual string Description { get; set; }
        public virtual DateTime? DownTime { get; set; }
        public virtual string DownReason { get; set; }
        public virtual DateTime? UpTime { get; set; }
        public virtual string UpReason { get; set; }
        public virtual int Status { get; set; }
        public virtual int SpareConsumption { get; set; }
        public virtual int IsMaintenance { get; set; }
        public virtual long LIncidentID { get; set; }
        public virtual int IsAuto { get; set; }
        public virtual int ApproverStatus { get; set; }
        public virtual string ApproverRemark { get; set; }
        public virtual DateTime? ApproverDate { get; set; }
        public virtual string FaultNumber { get; set; }
        public virtual string PerformedReason { get; set; }
        public virtual int EntryProcessStatus { get; set; }
        public virtual int IsApproved { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime AddedDate { get; set; }
        public virtual int ModifyBy { get; set; }
        public virtual DateTime? ModifyDate { get; set; }
        public virtual int ApprovedBy { get; set; }
        public virtual DateTime? ApprovedDate { get; set; }
    }

    public class FaultHardwareDownTimeMapping : ClassMap<FaultHardwareDownTime>
    {
        public FaultHardwareDownTimeMapping()
        {
            Table("lanehardwaredowntime");
            // The key column LaneHDwnID differs from the property name ID, so raw SQL and criteria
            // on this entity use different names for the same value.
            Id(x => x.ID).Column("LaneHDwnID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.LaneID);
            Map(x => x.MTTFID);
            Map(x => x.MTTTID);
            Map(x => x.TypeID);
            Map(x => x.LaneConfigID);
            Map(x => x.LaneConfigDtlID);
            Map(x => x.LaneHardwareID);
            Map(x => x.AccessCategoryID);
            Map(x => x.SubEquipID);
            Map(x => x.Description);
            Map(x => x.DownTime);
            Map(x => x.DownReason);
            Map(x => x.UpTime);
            Map(x => x.UpReason);
            Map(x => x.Status);
            Map(x => x.SpareConsumption);
            Map(x => x.IsMaintenance);
            Map(x => x.LIncidentID);
            Map(x => x.IsAuto);
            Map(x => x.ApproverStatus);
            Map(x => x.ApproverRemark);
            Map(x => x.ApproverDate);
            Map(x => x.FaultNumber);
            Map(x => x.EntryProcessStatus);
            Map(x => x.IsApproved);
            Map(x => x.AddedBy);
            Map(x => x.AddedDate);
            Map(x => x.ModifyBy);
            Map(x => x.ModifyDate);
            Map(x => x.ApprovedBy);
            Map(x => x.ApprovedDate);
        }
    }

    /// <summary>
    /// A copy of a down time row taken when its closure is rejected (table
    /// lanehardwaredowntimehistory); only its key is read here.
    /// </summary>
    public class FaultHardwareDownTimeHistory
    {
        /// <summary>
        /// Only the key, stored as LaneHDwnHistoryID, and HistoryTime are mapped, so loading this
        /// entity reads nothing else of the copied row.
        /// </summary>
        public virtual long ID { get; set; }
        public virtual DateTime? HistoryTime { get; set; }
    }

    public class FaultHardwareDownTimeHistoryMapping : ClassMap<FaultHardwareDownTimeHistory>
    {
        public FaultHardwareDownTimeHistoryMapping()
        {
            Table("lanehardwaredowntimehistory");
            Id(x => x.ID).Column("LaneHDwnHistoryID").GeneratedBy.Assigned();
            Map(x => x.HistoryTime);
        }
    }

    /// <summary>
    /// A down time row as the down time and rectification lists show it (one property per
    /// column alias of their list queries).
    /// </summary>
    public class FaultShowHardwareDownTime
    {
        public virtual long ID { get; set; }
        public virtual string TblId { get; set; }
        public virtual int UPTimeParameter { get; set; }
        public virtual string Category { get; set; }
        public virtual string SubEquip { get; set; }
        public virtual long LaneHardwareID { get; set; }
        public virtual string LightType { get; set; }
        public virtual string FaultCategory { get; set; }
        public virtual string CircuitDownTime { get; set; }
        public virtual string AddedBy { get; set; }
        public virtual string LaneName { get; set; }
        public virtual DateTime? DownTime { get; set; }
        public virtual string DownReason { get; set; }
        public virtual DateTime? UpTime { get; set; }
        public virtual int IsSettled { get; set; }
        public virtual string Description { get; set; }
        public virtual string UpReason { get; set; }
        public virtual DateTime? AddedDate { get; set; }
        public virtual int LaneConfigID { get; set; }
        public virtual int LaneConfigDtlID { get; set; }
        public virtual int LaneID { get; set; }
        public virtual int TypeID { get; set; }
        public virtual int SpareConsumption { get; set; }
        public virtual string FaultNumber { get; set; }
        public virtual string FaultNo { get; set; }
        public virtual string PerformedReason { get; set; }
        public virtual string RectifiedReason { get; set; }
        public virtual int PCCValidation { get; set; }
        public virtual int MTTFID { get; set; }
        public virtual int MTTTID { get; set; }
        public virtual int IsAuto { get; set; }
        public virtual int IsIssue { get; set; }
        public virtual long LongRemarkID { get; set; }
        public virtual int IsMaintenance { get; set; }
        public virtual long LIncidentID { get; set; }
        public virtual string ProblemDescription { get; set; }
        public virtual string SubCategory { get; set; }
        public virtual string PerformedActionTaken { get; set; }
        public virtual string ReasonDescription { get; set; }
        public virtual long HAccessoriesID { get; set; }
        public virtual int Status { get; set; }
        public virtual int ApproverStatus { get; set; }
        public virtual string ApproverRemark { get; set; }
        public virtual DateTime? ApproverDate { get; set; }
        public virtual long SubEquipID { get; set; }
        public virtual long LID { get; set; }
        public virtual string MTTTName { get; set; }
        public virtual string MTTFSubName { get; set; }
        public virtual string MTTFName { get; set; }
        public virtual string LaneHardware { get; set; }
        public virtual string ConfigDetail { get; set; }
        /// <summary>
        /// Diff is typed object, so it takes whatever value that column yields without conversion
        /// to a fixed CLR type.
        /// </summary>
        public virtual object Diff { get; set; }
        public virtual string IssueStatus { get; set; }
    }

    /// <summary>
    /// A penalty rule of a fault incident (table faultpenaltyconfiguration).
    /// </summary>
    public class FaultPenaltyConfiguration
    {
        /// <summary>
        /// ID is stored as FPenaltyID. FaultPenaltyConfigurationQueries renames it back to ID for
        /// the list.
        /// </summary>
        public virtual int ID { get; set; }
        public virtual int ProjectID { get; set; }
        public virtual int PlazaID { get; set; }
        public virtual int FIncidentID { get; set; }
        public virtual string PenaltyDescription { get; set; }
        /// <summary>
        /// FromValue and ToValue are ints, so a range's bounds can't hold fractions. GetPenaltyInfo
        /// returns both bounds with the deduction per incident and the monthly payment.
        /// </summary>
        public virtual int FromValue { get; set; }
        public virtual int ToValue { get; set; }
        public virtual int NoOfPendingFault { get; set; }
        public virtual int NoOfLane { get; set; }
        public virtual decimal DeductionPerIncident { get; set; }
        public virtual decimal PlazaMonthlyPayment { get; set; }
        /// <summary>
        /// PenaltyTypeID is resolved against mtollxperttabletype rows whose TypeID is 46.
        /// MTTTPenaltyTypeID is resolved directly in mmttt by MTTTID.
        /// </summary>
        public virtual int PenaltyTypeID { get; set; }
        public virtual int MTTTPenaltyTypeID { get; set; }
        public virtual decimal PenaltyPercentage { get; set; }
        public virtual int Active { get; set; }
        public virtual int isApproved { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime AddedDate { get; set; }
        public virtual int ModifyBy { get; set; }
        public virtual DateTime? ModifyDate { get; set; }
        public virtual int ApprovedBy { get; set; }
        public virtual DateTime? ApprovedDate { get; set; }
    }

    public class FaultPenaltyConfigurationMapping : ClassMap<FaultPenaltyConfiguration>
    {
        public FaultPenaltyConfigurationMapping()
        {
            Table("faultpenaltyconfiguration");
            Id(x => x.ID).Column("FPenaltyID").GeneratedBy.Assigned();
            Map(x => x.ProjectID);
            Map(x => x.PlazaID);
            Map(x => x.FIncidentID);
            Map(x => x.PenaltyDescription);
            Map(x => x.FromValue);
            Map(x => x.ToValue);
            Map(x => x.NoOfPendingFault);
            Map(x => x.NoOfLane);
            Map(x => x.DeductionPerIncident);
            Map(x => x.PlazaMonthlyPayment);
            Map(x => x.PenaltyTypeID);
            Map(x => x.MTTTPenaltyTypeID);
            Map(x => x.PenaltyPercentage);
            Map(x => x.Active);
            Map(x => x.isApproved);
            Map(x => x.AddedBy);
            Map(x => x.AddedDate);
            Map(x => x.ModifyBy);
            Map(x => x.ModifyDate);
            Map(x => x.ApprovedBy);
            Map(x => x.ApprovedDate);
        }
    }

    /// <summary>
    /// A penalty rule as the penalty list shows it, with its incident and penalty type names.
    /// </summary>
    public class FaultPenaltyConfigurationdetails : FaultPenaltyConfiguration
    {
        /// <summary>
        /// The overrides add no behavior: each get and set forwards to the base property, so the
        /// values live in the base class and this type works wherever a FaultPenaltyConfiguration
        /// is expected.
        /// </summary>
        public override int ID { get => base.ID; set => base.ID = value; }
        public override int ProjectID { get => base.ProjectID; set => base.ProjectID = value; }
        public override int PlazaID { get => base.PlazaID; set => base.PlazaID = value; }
        /// <summary>
        /// FIncidentDescription, PenaltyType and MTTTPenaltyType are filled from LEFT JOIN names
        /// wrapped in IFNULL, so an unmatched ID yields an empty string rather than null.
        /// </summary>
        public virtual string FIncidentDescription { get; set; }
        public override int FIncidentID { get => base.FIncidentID; set => base.FIncidentID = value; }
        public override string PenaltyDescription { get => base.PenaltyDescription; set => base.PenaltyDescription = value; }
        public virtual string PenaltyType { get; set; }
        public virtual string MTTTPenaltyType { get; set; }
        public override int FromValue { get => base.FromValue; set => base.FromValue = value; }
        public override int ToValue { get => base.ToValue; set => base.ToValue = value; }
        public override int NoOfPendingFault { get => base.NoOfPendingFault; set => base.NoOfPendingFault = value; }
        public override int NoOfLane { get => base.NoOfLane; set => base.NoOfLane = value; }
        public override decimal DeductionPerIncident { get => base.DeductionPerIncident; set => base.DeductionPerIncident = value; }
        public override int Active { get => base.Active; set => base.Active = value; }
        // The page hides positions 15-23 only (the payment, type IDs, percentage, approval and
        // audit columns), so the approver and approval date are not sent.
        [JsonIgnore] public override int ApprovedBy { get => base.ApprovedBy; set => base.ApprovedBy = value; }
        [JsonIgnore] public override DateTime? ApprovedDate { get => base.ApprovedDate; set => base.ApprovedDate = value; }
    }

    /// <summary>
    /// A monthly deduction of a fault incident (table faultdeductiondetails).
    /// </summary>
    public class FaultDeductionDetails
    {
        public virtual int ID { get; set; }
        public virtual int FIncidentID { get; set; }
        public virtual string Description { get; set; }
        /// <summary>
        /// OperationMonth is a full, non-nullable DateTime. Nothing here restricts it to the first
        /// day of a month, so whatever day is set is stored.
        /// </summary>
        public virtual DateTime OperationMonth { get; set; }
        public virtual decimal DeductionAmount { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime AddedDate { get; set; }
    }

    public class FaultDeductionDetailsMapping : ClassMap<FaultDeductionDetails>
    {
        public FaultDeductionDetailsMapping()
        {
            Table("faultdeductiondetails");
            Id(x => x.ID).GeneratedBy.Assigned();
            Map(x => x.FIncidentID);
            // Description and DeductionAmount are stored as FIncidentDesc and DeductionAmt, so
            // queries must use those column names.
            Map(x => x.Description).Column("FIncidentDesc");
            Map(x => x.OperationMonth);
            Map(x => x.DeductionAmount).Column("DeductionAmt");
            Map(x => x.AddedBy);
            Map(x => x.AddedDate);
        }
    }

    /// <summary>
    /// An automatic hardware or software fault of a lane as the deduction report settles it
    /// (table deductionhardwaredowntime).
    /// </summary>
    public class DeductionHardwareDownTime
    {
        /// <summary>
        /// AutoFaultNumber is the assigned key. GetFhardware returns it through CAST AS SIGNED, so
        /// the report reads it as an integer.
        /// </summary>
        public virtual long AutoFaultNumber { get; set; }
        public virtual int LaneID { get; set; }
        public virtual int MTTFID { get; set; }
        public virtual int TypeID { get; set; }
        public virtual string Description { get; set; }
        public virtual DateTime? AddedDate { get; set; }
        public virtual DateTime? DownTime { get; set; }
        public virtual DateTime? UpTime { get; set; }
        /// <summary>
        /// The down time totals are strings, stored as text rather than numbers. Nothing here
        /// derives them from DownTime and UpTime.
        /// </summary>
        public virtual string TotalDownTimeHours { get; set; }
        public virtual string TotalDowntimeMins { get; set; }
        /// <summary>
        /// GetFhardware returns FaultDeduction as Reason and returns Remarks under its own name.
        /// Both pass through IFNULL, so NULL arrives as an empty string.
        /// </summary>
        public virtual string FaultDeduction { get; set; }
        /// <summary>
        /// GetFhardware turns Status into text through ELT(Status + 1, ...), in getStatus order. A
        /// Status outside 0 to 3 makes ELT return NULL.
        /// </summary>
        public virtual int Status { get; set; }
        public virtual string Remarks { get; set; }
    }

    public class DeductionHardwareDownTimeMapping : ClassMap<DeductionHardwareDownTime>
    {
        public DeductionHardwareDownTimeMapping()
        {
            Table("deductionhardwaredowntime");
            Id(x => x.AutoFaultNumber).GeneratedBy.Assigned();
            Map(x => x.LaneID);
            Map(x => x.MTTFID);
            Map(x => x.TypeID);
            Map(x => x.Description);
            Map(x => x.AddedDate);
            Map(x => x.DownTime);
            Map(x => x.UpTime);
            Map(x => x.TotalDownTimeHours);
            Map(x => x.TotalDowntimeMins);
            Map(x => x.FaultDeduction);
            Map(x => x.Status);
            Map(x => x.Remarks);
        }
    }

    /// <summary>
    /// A settled hardware or software penalty (table faulthw_sw_penalty); only its key is read
    /// through the map, the rows are written with SQL.
    /// </summary>
    public class faulthardware_software_penalty
    {
        /// <summary>
        /// FHSPID is assigned by the caller, and the mapping declares no other column for the
        /// table.
        /// </summary>
        public virtual int FHSPID { get; set; }
    }

    public class faulthardware_software_penaltyMapping : ClassMap<faulthardware_software_penalty>
    {
        public faulthardware_software_penaltyMapping()
        {
            Table("faulthw_sw_penalty");
            Id(x => x.FHSPID).GeneratedBy.Assigned();
        }
    }

    /// <summary>
    /// One lane fault row as the deduction report page posts it back.
    /// </summary>
    public class lanehardwarealert
    {
        public virtual long AutoFaultNumber { get; set; }
        public virtual DateTime? UpTime { get; set; }
        public virtual string Remarks { get; set; }
        /// <summary>
        /// TotalHours and Totalminute bind as strings, like TotalDownTimeHours and
        /// TotalDowntimeMins, so no numeric check happens when the page posts them.
        /// </summary>
        public virtual string TotalHours { get; set; }
        public virtual string Totalminute { get; set; }
        public virtual string FaultDescription { get; set; }
        /// <summary>
        /// The status field is a string, not the int Status or a getStatus value, so it must be
        /// converted before it can be compared with either.
        /// </summary>
        public virtual string status { get; set; }
    }
}
