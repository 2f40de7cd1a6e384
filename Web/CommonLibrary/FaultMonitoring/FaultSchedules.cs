/*
 * Defines the fault maintenance data types. Three entities are bound by Fluent NHibernate
 * ClassMaps to the tables faultmaintenance, faultschedule and faultscheduledetail. Two unmapped
 * row types receive the aliased columns of the list SQL in Query and spQuery, and two enums name
 * fault states and penalty kinds. Each map keys its entity with GeneratedBy.Assigned, so
 * NHibernate never generates an ID: the caller must set the key before a new row is saved. Mapped
 * columns share their property names, except the schedule detail key, which is stored as FSDID and
 * which GetAllSchedule renames back to ID.
 */
using System;
using FluentNHibernate.Mapping;

namespace RalleLor.TMS.CommonLibrary.FaultMonitoring
{
    /// <summary>
    /// A maintenance task raised by a fault schedule (table faultmaintenance): the technician
    /// records the activity, the approver approves, verifies and finally closes it.
    /// </summary>
    public class faultmaintenance
    {
        public virtual int FSMID { get; set; }
        public virtual int FIncidentID { get; set; }
        public virtual long LIncidentID { get; set; }
        public virtual int MTTSID { get; set; }
        public virtual int Status { get; set; }
        /// <summary>
        /// Both dates are nullable. Query.FaultSchedule uses AddedDate in place of either one when
        /// it is NULL, and it leaves out tasks whose AddedDate is NULL.
        /// </summary>
        public virtual DateTime? ScheduleDate { get; set; }
        public virtual DateTime? AlertGeneratedDate { get; set; }
        public virtual string ActivityRemark { get; set; }
        public virtual int ActivityDoneBy { get; set; }
        public virtual DateTime? ActivityDoneDate { get; set; }
        public virtual string ApproverRemark { get; set; }
        public virtual int isApproved { get; set; }
        public virtual int ApprovedBy { get; set; }
        public virtual DateTime? ApprovedDate { get; set; }
        public virtual string ActivityVerifiedRemark { get; set; }
        public virtual int ActivityVerifiedBy { get; set; }
        public virtual DateTime? ActivityVerifiedDate { get; set; }
        public virtual int IsFinalClose { get; set; }
        public virtual DateTime? FinalCloseDate { get; set; }
        public virtual string CloserRemark { get; set; }
        public virtual int CloserBy { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime? AddedDate { get; set; }
    }

    public class faultmaintenanceMapping : ClassMap<faultmaintenance>
    {
        /// <summary>
        /// All 22 non-key properties are mapped, covering the remark, user and date of every stage.
        /// NHibernate's default update writes all of them, so a stage field cleared in memory
        /// overwrites its stored value when the task is saved.
        /// </summary>
        public faultmaintenanceMapping()
        {
            Table("faultmaintenance");
            Id(x => x.FSMID).GeneratedBy.Assigned();
            Map(x => x.FIncidentID);
            Map(x => x.LIncidentID);
            Map(x => x.MTTSID);
            Map(x => x.Status);
            Map(x => x.ScheduleDate);
            Map(x => x.AlertGeneratedDate);
            Map(x => x.ActivityRemark);
            Map(x => x.ActivityDoneBy);
            Map(x => x.ActivityDoneDate);
            Map(x => x.ApproverRemark);
            Map(x => x.isApproved);
            Map(x => x.ApprovedBy);
            Map(x => x.ApprovedDate);
            Map(x => x.ActivityVerifiedRemark);
            Map(x => x.ActivityVerifiedBy);
            Map(x => x.ActivityVerifiedDate);
            Map(x => x.IsFinalClose);
            Map(x => x.FinalCloseDate);
            Map(x => x.CloserRemark);
            Map(x => x.CloserBy);
            Map(x => x.AddedBy);
            Map(x => x.AddedDate);
        }
    }

    /// <summary>
    /// A maintenance task as the maintenance and approver lists show it (aliases of
    /// spQuery.GetList and GetsecondList).
    /// </summary>
    public class faultmaintenancedetails
    {
        public virtual int FSMID { get; set; }
        /// <summary>
        /// FIncidentCat and LIncident are descriptions from LEFT JOINs wrapped in IFNULL. They
        /// arrive as empty strings, not null, when the category or lane incident row is absent.
        /// </summary>
        public virtual string FIncidentCat { get; set; }
        public virtual string LIncident { get; set; }
        public virtual DateTime? AlertGeneratedDate { get; set; }
        public virtual DateTime? ScheduleDate { get; set; }
        public virtual int Status { get; set; }
        /// <summary>
        /// StatusName comes from mtollxperttabletype, joined on TypeID = MTTSID and MTTTID =
        /// Status, so it changes whenever either of those two numbers changes.
        /// </summary>
        public virtual string StatusName { get; set; }
        public virtual int MTTSID { get; set; }
        public virtual int isApproved { get; set; }
        public virtual string ApproverRemark { get; set; }
        public virtual DateTime? ApprovedDate { get; set; }
        /// <summary>
        /// ApprovedByName is the first and last name joined by a space. MySQL CONCAT gives NULL if
        /// either part is NULL, and IFNULL turns that into an empty string. It does the same when
        /// no user matches ApprovedBy.
        /// </summary>
        public virtual string ApprovedByName { get; set; }
        public virtual string ActivityRemark { get; set; }
        public virtual string ActivityVerifiedRemark { get; set; }
        public virtual int IsFinalClose { get; set; }
        public virtual DateTime? FinalCloseDate { get; set; }
        public virtual string CloserRemark { get; set; }
    }

    /// <summary>
    /// The alert schedule of a lane incident under a fault category (table faultschedule).
    /// </summary>
    public class FaultSchedule
    {
        /// <summary>
        /// GetincidentData2 returns faultId as NULL for a lane incident that has no schedule row
        /// under the requested category. A NULL faultId is how such an incident can be told apart
        /// from one that already has a schedule.
        /// </summary>
        public virtual int faultId { get; set; }
        public virtual int FIncidentID { get; set; }
        public virtual long LIncidentID { get; set; }
        /// <summary>
        /// When no schedule row exists, GetincidentData2 reports MTTTID 1 and AlertDay 0. Active is
        /// 1 only if the incident's own FIncidentID equals the requested category; otherwise it is
        /// 0.
        /// </summary>
        public virtual int MTTTID { get; set; }
        public virtual int ScheduleTypeID { get; set; }
        public virtual int AlertDay { get; set; }
        public virtual int AlertGeneratedStatus { get; set; }
        public virtual string TotalDLPPeriod { get; set; }
        public virtual DateTime? ScheduleDateTime { get; set; }
        public virtual int Active { get; set; }
        public virtual int isApproved { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime? AddedDate { get; set; }
        public virtual int ModifyBy { get; set; }
        public virtual DateTime? ModifyDate { get; set; }
        public virtual int ApprovedBy { get; set; }
        public virtual DateTime? ApprovedDate { get; set; }
    }

    public class FaultScheduleMapping : ClassMap<FaultSchedule>
    {
        public FaultScheduleMapping()
        {
            Table("faultschedule");
            Id(x => x.faultId).GeneratedBy.Assigned();
            Map(x => x.FIncidentID);
            Map(x => x.LIncidentID);
            Map(x => x.MTTTID);
            Map(x => x.ScheduleTypeID);
            Map(x => x.AlertDay);
            Map(x => x.AlertGeneratedStatus);
            Map(x => x.TotalDLPPeriod);
            Map(x => x.ScheduleDateTime);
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
    /// A schedule day of a maintenance type (table faultscheduledetail): one row per day of the
    /// schedule.
    /// </summary>
    public class FaultSchudeuleDetail
    {
        public virtual int ID { get; set; }
        public virtual string Description { get; set; }
        /// <summary>
        /// Together with ScheduleTypeID, this picks the schedule type name in GetAllSchedule, which
        /// joins mtollxperttabletype on both. That list is sorted by MTTTID, then ScheduleDay.
        /// </summary>
        public virtual int MTTTID { get; set; }
        public virtual int ScheduleTypeID { get; set; }
        public virtual int ScheduleDay { get; set; }
        // A new schedule day is active, as the table's default; the page posts no Active.
        public virtual int Active { get; set; } = 1;
        public virtual int isApproved { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime? AddedDate { get; set; }
        public virtual int ModifyBy { get; set; }
        public virtual DateTime? ModifyDate { get; set; }
        public virtual int ApprovedBy { get; set; }
        public virtual DateTime? ApprovedDate { get; set; }
    }

    public class FaultSchudeuleDetailMapping : ClassMap<FaultSchudeuleDetail>
    {
        public FaultSchudeuleDetailMapping()
        {
            Table("faultscheduledetail");
            Id(x => x.ID).Column("FSDID").GeneratedBy.Assigned();
            Map(x => x.Description);
            Map(x => x.MTTTID);
            Map(x => x.ScheduleTypeID);
            Map(x => x.ScheduleDay);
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
    /// A schedule day as the schedule detail list shows it (aliases of Query.GetAllSchedule).
    /// </summary>
    public class FaultSchudeule
    {
        // In the order the page's grid takes its columns: it shows the first four and hides the
        // next nine (columns 5 to 13), after which comes its edit button.
        public virtual int ID { get; set; }
        public virtual string Description { get; set; }
        /// <summary>
        /// ScheduleType and MaintenanceType come through LEFT JOINs and IFNULL, so they are empty
        /// strings when the type row is absent.
        /// </summary>
        public virtual string ScheduleType { get; set; }
        public virtual int ScheduleDay { get; set; }
        public virtual int MTTTID { get; set; }
        public virtual string MaintenanceType { get; set; }
        public virtual int ScheduleTypeID { get; set; }
        public virtual int Active { get; set; }
        /// <summary>
        /// GetAllSchedule wraps isApproved, AddedBy and ModifyBy in IFNULL(...,0), so these int
        /// properties get 0 where the column is NULL. The two dates stay nullable instead.
        /// </summary>
        public virtual int isApproved { get; set; }
        public virtual int AddedBy { get; set; }
        public virtual DateTime? AddedDate { get; set; }
        public virtual int ModifyBy { get; set; }
        public virtual DateTime? ModifyDate { get; set; }
    }

    /// <summary>
    /// State of an automatic lane fault in the deduction report.
    /// </summary>
    public enum getStatus
    {
        /// <summary>
        /// The numbers follow the order of the ELT list in CommonMethodQuery.FmQuery.GetFhardware.
        /// ELT is 1-based, so that query passes Status + 1. For example, Status 2 gives ELT(3,
        /// ...), which is 'Faulty'. The text for 1 is 'Repaired', not the member name Repair.
        /// </summary>
        Pending = 0,
        Repair = 1,
        Faulty = 2,
        Rejected = 3
    }

    /// <summary>
    /// Kind of an automatic lane fault penalty: hardware or software alert.
    /// </summary>
    public enum HardwareSoftwarePenlty
    {
        /// <summary>
        /// Numbering starts at 1, so default(HardwareSoftwarePenlty), which is 0, matches no named
        /// member.
        /// </summary>
        FaulthardwareAlert = 1,
        FaultSoftwareAlert = 2
    }
}
