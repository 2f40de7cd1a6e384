namespace RalleLor.TMS.CommonLibrary.FaultMonitoring
{
    /// <summary>
    /// SQL of the fault schedule screens.
    /// </summary>
    public static class Query
    {
        // Schedule days with their maintenance type and schedule type names.
        public static readonly string GetAllSchedule =
            "SELECT sd.FSDID AS ID, sd.Description, sd.MTTTID, IFNULL(mt.MTTTDescription,'') AS MaintenanceType, sd.ScheduleTypeID,"
            + " IFNULL(st.Description,'') AS ScheduleType, sd.ScheduleDay, sd.Active, IFNULL(sd.isApproved,0) AS isApproved, IFNULL(sd.AddedBy,0) AS AddedBy, sd.AddedDate, IFNULL(sd.ModifyBy,0) AS ModifyBy, sd.ModifyDate"
            + " FROM faultscheduledetail sd LEFT JOIN mmttt mt ON mt.MTTTID = sd.MTTTID"
            + " LEFT JOIN mtollxperttabletype st ON st.MTTTID = sd.MTTTID AND st.TypeID = sd.ScheduleTypeID"
            + " ORDER BY sd.MTTTID, sd.ScheduleDay";

        // Lane incidents for a fault category ({0} the category, quoted): 0 incident, 1 its
        // description, 2 the category when the incident belongs to it, 3 maintenance type,
        // 4 schedule active, 5 alert day, 6 schedule row when there is one.
        public static readonly string GetincidentData2 =
            "SELECT li.LIncidentID, li.Description, IF(li.FIncidentID = '{0}', li.FIncidentID, NULL) AS FIncidentID,"
            + " IFNULL(fs.MTTTID, 1) AS MTTTID, IFNULL(fs.Active, IF(li.FIncidentID = '{0}', 1, 0)) AS Active, IFNULL(fs.AlertDay, 0) AS AlertDay, fs.faultId"
            + " FROM mlaneincidents li LEFT JOIN faultschedule fs ON fs.LIncidentID = li.LIncidentID AND fs.FIncidentID = '{0}'"
            + " WHERE li.Active = 1 ORDER BY li.LIncidentID";

        // Maintenance types (list 0 of mmttt): 0 ID, 1 name (the page reads row MTTTID - 1).
        public static readonly string FaultName2 = "SELECT MTTTID, MTTTDescription FROM mmttt WHERE TypeID = 0 ORDER BY MTTTID";

        // Maintenance tasks raised for a fault category; the caller appends the category and
        // the closing quote.
        public static readonly string FaultSchedule =
            "SELECT IFNULL(li.ShortDescription,'') AS ShortDescription, IFNULL(u.UserID,'') AS UserID,"
            + " IFNULL(fm.AlertGeneratedDate, fm.AddedDate) AS AlertGeneratedDate, IFNULL(fm.ScheduleDate, fm.AddedDate) AS ScheduleDate, fm.AddedDate AS Addeddate"
            + " FROM faultmaintenance fm LEFT JOIN mlaneincidents li ON li.LIncidentID = fm.LIncidentID"
            + " LEFT JOIN muserinfo u ON u.UserInfoID = fm.AddedBy WHERE fm.AddedDate IS NOT NULL AND fm.FIncidentID = '";
    }

    /// <summary>
    /// Maintenance task lists; the caller appends the WHERE clause on alias fsm.
    /// </summary>
    public static class spQuery
    {
        private const string Select =
            "SELECT fsm.FSMID, IFNULL(fic.Description,'') AS FIncidentCat, IFNULL(li.Description,'') AS LIncident, fsm.AlertGeneratedDate, fsm.ScheduleDate,"
            + " fsm.Status, IFNULL(tt.Description,'') AS StatusName, fsm.MTTSID, fsm.isApproved, fsm.ApproverRemark, fsm.ApprovedDate,"
            + " IFNULL(CONCAT(au.FirstName,' ',au.LastName),'') AS ApprovedByName, fsm.ActivityRemark, fsm.ActivityVerifiedRemark, fsm.IsFinalClose, fsm.FinalCloseDate, fsm.CloserRemark"
            + " FROM faultmaintenance fsm LEFT JOIN faultincidentcategory fic ON fic.FIncidentID = fsm.FIncidentID"
            + " LEFT JOIN mlaneincidents li ON li.LIncidentID = fsm.LIncidentID"
            + " LEFT JOIN mtollxperttabletype tt ON tt.TypeID = fsm.MTTSID AND tt.MTTTID = fsm.Status"
            + " LEFT JOIN muserinfo au ON au.UserInfoID = fsm.ApprovedBy ";

        // Approver: every task of the month.
        public static readonly string GetList = Select;

        // Technician: the same list.
        public static readonly string GetsecondList = Select;
    }

    /// <summary>
    /// SQL of the fault deduction report.
    /// </summary>
    public static class CommonMethodQuery
    {
        public static class FmQuery
        {
            // AVC accuracy per lane and day; the caller appends the month and lane filter.
            public static readonly string GetFAuditReport =
                "SELECT * FROM (SELECT IFNULL(l.LaneName,'') AS Description, DATE_FORMAT(a.OperationDay,'%Y-%m-%d') AS OperationDay, a.LaneID,"
                + " a.Accuracy_Excluding_Auto, a.Accuracy_ActualSub_Classwise FROM faultavcaccuracy a LEFT JOIN mlanemst l ON l.LaneMstID = a.LaneID) t ";

            // Penalty rules of a fault category; the caller appends its condition.
            public static readonly string GetPenaltyInfo =
                "SELECT IFNULL(pt.Description,'') AS PenaltyType, fp.FromValue, fp.ToValue, fp.DeductionPerIncident, fp.PlazaMonthlyPayment"
                + " FROM faultpenaltyconfiguration fp INNER JOIN faultincidentcategory fe ON fe.FIncidentID = fp.FIncidentID"
                + " LEFT JOIN mtollxperttabletype pt ON pt.MTTTID = fp.PenaltyTypeID AND pt.TypeID = 46";

            // An automatic lane fault; the caller appends the fault number.
            public static readonly string GetFhardware =
                "SELECT DeductionHardwareDownTime.Description AS FaultDescription, DATE_FORMAT(DeductionHardwareDownTime.AddedDate,'%Y-%m-%d') AS FaultDate,"
                + " DeductionHardwareDownTime.DownTime, DeductionHardwareDownTime.UpTime, IFNULL(DeductionHardwareDownTime.FaultDeduction,'') AS Reason,"
                + " IFNULL(DeductionHardwareDownTime.Remarks,'') AS Remarks, CAST(DeductionHardwareDownTime.AutoFaultNumber AS SIGNED) AS AutoFaultNumber,"
                + " ELT(DeductionHardwareDownTime.Status + 1, 'Pending', 'Repaired', 'Faulty', 'Rejected') AS Status"
                + " FROM deductionhardwaredowntime DeductionHardwareDownTime";
        }
    }
}

namespace RalleLor.TMS.CommonLibrary.Queries.FPT
{
    /// <summary>
    /// SQL of the fault penalty configuration list.
    /// </summary>
    public static class FaultPenaltyConfigurationQueries
    {
        public static readonly string GetFaultPenaltyConfigurationList =
            "SELECT fp.FPenaltyID AS ID, fp.ProjectID, fp.PlazaID, fp.FIncidentID, IFNULL(fic.Description,'') AS FIncidentDescription, fp.PenaltyDescription,"
            + " fp.FromValue, fp.ToValue, fp.NoOfPendingFault, fp.NoOfLane, fp.DeductionPerIncident, fp.PlazaMonthlyPayment, fp.PenaltyTypeID,"
            + " IFNULL(pt.Description,'') AS PenaltyType, fp.MTTTPenaltyTypeID, IFNULL(mt.MTTTDescription,'') AS MTTTPenaltyType, fp.PenaltyPercentage,"
            + " fp.Active, fp.isApproved, fp.AddedBy, fp.AddedDate, fp.ModifyBy, fp.ModifyDate, fp.ApprovedBy, fp.ApprovedDate"
            + " FROM faultpenaltyconfiguration fp LEFT JOIN faultincidentcategory fic ON fic.FIncidentID = fp.FIncidentID"
            + " LEFT JOIN mtollxperttabletype pt ON pt.MTTTID = fp.PenaltyTypeID AND pt.TypeID = 46"
            + " LEFT JOIN mmttt mt ON mt.MTTTID = fp.MTTTPenaltyTypeID ORDER BY fp.FPenaltyID";
    }
}
