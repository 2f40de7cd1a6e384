-- Fault monitoring: fault categories, lane hardware down times, maintenance schedules and
-- tasks, penalties and the monthly deduction report.

CREATE TABLE IF NOT EXISTS faultincidentcategory (
  FIncidentID INT PRIMARY KEY,
  Description VARCHAR(200), ShortDescription VARCHAR(50), Active INT NOT NULL DEFAULT 1,
  PermissibleDownTime INT NOT NULL DEFAULT 0, IsFaultCalculation INT NOT NULL DEFAULT 0, IsCritical INT NOT NULL DEFAULT 0,
  IsSLA INT NOT NULL DEFAULT 0, IsScheduleActivity INT NOT NULL DEFAULT 0, IsAutoCalculate INT NOT NULL DEFAULT 0,
  Amount DECIMAL(12,2) NOT NULL DEFAULT 0, isApproved INT NOT NULL DEFAULT 1,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NULL, ApprovedBy INT NOT NULL DEFAULT 0, ApprovedDate DATETIME NULL
);

-- Lane incidents (their master is the admin screens' table): the fault screens name an incident
-- LIncidentID, always its ID, and link it to a fault category by FIncidentID.
ALTER TABLE mlaneincidents ADD COLUMN IF NOT EXISTS Description VARCHAR(500) NULL;
ALTER TABLE mlaneincidents ADD COLUMN IF NOT EXISTS ShortDescription VARCHAR(500) NULL;
ALTER TABLE mlaneincidents ADD COLUMN IF NOT EXISTS Active INT NOT NULL DEFAULT 1;
ALTER TABLE mlaneincidents ADD COLUMN IF NOT EXISTS FIncidentID INT NULL;
ALTER TABLE mlaneincidents ADD COLUMN IF NOT EXISTS LIncidentID BIGINT AS (ID) PERSISTENT;

CREATE TABLE IF NOT EXISTS mfaultypetaggingconf (FaultTypeID INT PRIMARY KEY, Description VARCHAR(100));
CREATE TABLE IF NOT EXISTS mplazaccesscategory (AccessCategoryID BIGINT PRIMARY KEY, Description VARCHAR(200));
CREATE TABLE IF NOT EXISTS mplazaaccesscategory (AccessCategoryID BIGINT PRIMARY KEY, Description VARCHAR(200));
-- The accessories master is the admin screens' table; the down time screen lists them by sub-equipment.
ALTER TABLE mplazaaccessories ADD COLUMN IF NOT EXISTS ACCESSID BIGINT NULL;
ALTER TABLE mplazaaccessories ADD COLUMN IF NOT EXISTS SubEquipID BIGINT NOT NULL DEFAULT 0;
CREATE TABLE IF NOT EXISTS err_plazamst (
  ErrID BIGINT AUTO_INCREMENT PRIMARY KEY, LIncidentID BIGINT, ProblemDescriptionID BIGINT, ReasonMasterID BIGINT,
  ActionTaken BIGINT, ClosureRemarkID BIGINT, LongRemarkID BIGINT
);
CREATE TABLE IF NOT EXISTS plazahardwareopening (HardwareOpeningID INT AUTO_INCREMENT PRIMARY KEY, LaneID INT NOT NULL, OpeningDate DATETIME NULL);


-- A copy of a down time row: its own key, every column of lanehardwaredowntime, the copy time.
CREATE TABLE IF NOT EXISTS lanehardwaredowntimehistory AS
  SELECT CAST(0 AS SIGNED) AS LaneHDwnHistoryID, l.*, CAST(NULL AS DATETIME) AS HistoryTime FROM lanehardwaredowntime l WHERE 1 = 0;

CREATE TABLE IF NOT EXISTS faultmaintenance (
  FSMID INT PRIMARY KEY,
  FIncidentID INT NOT NULL DEFAULT 0, LIncidentID BIGINT NOT NULL DEFAULT 0, MTTSID INT NOT NULL DEFAULT 0, Status INT NOT NULL DEFAULT 0,
  ScheduleDate DATETIME NULL, AlertGeneratedDate DATETIME NULL, ActivityRemark VARCHAR(500), ActivityDoneBy INT NOT NULL DEFAULT 0,
  ActivityDoneDate DATETIME NULL, ApproverRemark VARCHAR(500), isApproved INT NOT NULL DEFAULT 0, ApprovedBy INT NOT NULL DEFAULT 0,
  ApprovedDate DATETIME NULL, ActivityVerifiedRemark VARCHAR(500), ActivityVerifiedBy INT NOT NULL DEFAULT 0,
  ActivityVerifiedDate DATETIME NULL, IsFinalClose INT NOT NULL DEFAULT 0, FinalCloseDate DATETIME NULL,
  CloserRemark VARCHAR(500), CloserBy INT NOT NULL DEFAULT 0, AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NULL
);

CREATE TABLE IF NOT EXISTS faultschedule (
  faultId INT PRIMARY KEY,
  FIncidentID INT NOT NULL DEFAULT 0, LIncidentID BIGINT NOT NULL DEFAULT 0, MTTTID INT NOT NULL DEFAULT 0,
  ScheduleTypeID INT NOT NULL DEFAULT 0, AlertDay INT NOT NULL DEFAULT 0, AlertGeneratedStatus INT NOT NULL DEFAULT 0,
  TotalDLPPeriod VARCHAR(50), ScheduleDateTime DATETIME NULL, Active INT NOT NULL DEFAULT 1, isApproved INT NOT NULL DEFAULT 1,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NULL, ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NULL,
  ApprovedBy INT NOT NULL DEFAULT 0, ApprovedDate DATETIME NULL
);

CREATE TABLE IF NOT EXISTS faultscheduledetail (
  FSDID INT PRIMARY KEY,
  Description VARCHAR(200), MTTTID INT NOT NULL DEFAULT 0, ScheduleTypeID INT NOT NULL DEFAULT 0, ScheduleDay INT NOT NULL DEFAULT 0,
  Active INT NOT NULL DEFAULT 1, isApproved INT NOT NULL DEFAULT 1, AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NULL,
  ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NULL, ApprovedBy INT NOT NULL DEFAULT 0, ApprovedDate DATETIME NULL
);

CREATE TABLE IF NOT EXISTS faultpenaltyconfiguration (
  FPenaltyID INT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1, FIncidentID INT NOT NULL DEFAULT 0, PenaltyDescription VARCHAR(200),
  FromValue INT NOT NULL DEFAULT 0, ToValue INT NOT NULL DEFAULT 0, NoOfPendingFault INT NOT NULL DEFAULT 0, NoOfLane INT NOT NULL DEFAULT 0,
  DeductionPerIncident DECIMAL(12,2) NOT NULL DEFAULT 0, PlazaMonthlyPayment DECIMAL(14,2) NOT NULL DEFAULT 0,
  PenaltyTypeID INT NOT NULL DEFAULT 0, MTTTPenaltyTypeID INT NOT NULL DEFAULT 0, PenaltyPercentage DECIMAL(6,2) NOT NULL DEFAULT 0,
  Active INT NOT NULL DEFAULT 1, isApproved INT NOT NULL DEFAULT 1, AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NULL,
  ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NULL, ApprovedBy INT NOT NULL DEFAULT 0, ApprovedDate DATETIME NULL
);

CREATE TABLE IF NOT EXISTS faultdeductiondetails (
  ID INT PRIMARY KEY,
  FIncidentID INT NOT NULL DEFAULT 0, FIncidentDesc VARCHAR(200), OperationMonth DATE NOT NULL,
  DeductionAmt DECIMAL(14,2) NOT NULL DEFAULT 0, AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NULL
);

CREATE TABLE IF NOT EXISTS deductionhardwaredowntime (
  AutoFaultNumber BIGINT PRIMARY KEY,
  LaneID INT NOT NULL DEFAULT 0, MTTFID INT NOT NULL DEFAULT 0, TypeID INT NOT NULL DEFAULT 0, Description VARCHAR(500),
  AddedDate DATETIME NULL, DownTime DATETIME NULL, UpTime DATETIME NULL, TotalDownTimeHours VARCHAR(20), TotalDowntimeMins VARCHAR(20),
  FaultDeduction VARCHAR(200), Status INT NOT NULL DEFAULT 0, Remarks VARCHAR(500)
);

CREATE TABLE IF NOT EXISTS faulthw_sw_penalty (
  FHSPID INT PRIMARY KEY, DowntimeType INT, AutoFaultNumber BIGINT, LaneID INT, Description VARCHAR(500), FaultAddedDate DATETIME NULL,
  DownTime DATETIME NULL, UpTime DATETIME NULL, Reason VARCHAR(200), TotalHours VARCHAR(20), TotalMins VARCHAR(20),
  FaultDeduction VARCHAR(200), Status INT, Remarks VARCHAR(500), AddedBy VARCHAR(20), AddedOn DATETIME NULL
);

CREATE TABLE IF NOT EXISTS faultetcloss (
  ETCLossID INT AUTO_INCREMENT PRIMARY KEY, SerialNo INT, TagId VARCHAR(50), AgencyTranId VARCHAR(50), LicencePlateNo VARCHAR(30),
  AVCVehicleClass VARCHAR(30), MapperVehicleClass VARCHAR(30), TransactionDate VARCHAR(30), ProcessedDate VARCHAR(30), Reason VARCHAR(200),
  ExitLaneID VARCHAR(20), Status2 VARCHAR(50), AcctualTag VARCHAR(50), Actualtagclass VARCHAR(30), RallelorRemark VARCHAR(200),
  LaneNumber VARCHAR(20), LicencePlate VARCHAR(30), LicencePlate2 VARCHAR(30), CCHID VARCHAR(50), AgencyTranId2 VARCHAR(50),
  AcceptedAmount VARCHAR(20), LossAmount VARCHAR(20), AmountRemark VARCHAR(200), AddedBy INT, AddedDate DATETIME NULL
);

CREATE TABLE IF NOT EXISTS faultavcaccuracy (
  ID INT AUTO_INCREMENT PRIMARY KEY, LaneID INT NOT NULL, OperationDay DATE NOT NULL,
  Accuracy_Excluding_Auto DECIMAL(6,2) NOT NULL DEFAULT 0, Accuracy_ActualSub_Classwise DECIMAL(6,2) NOT NULL DEFAULT 0
);

-- Monthly deduction summary of a month ('YYYY-MM'): per fault category the deductions booked
-- and the penalty of the down times closed that month.
DROP PROCEDURE IF EXISTS USP_FaultMonitoring_DeductionReport_Summary;
DELIMITER //
CREATE PROCEDURE USP_FaultMonitoring_DeductionReport_Summary(IN MonthValue VARCHAR(7))
BEGIN
  SELECT c.FIncidentID, c.Description AS FaultCategory,
         IFNULL((SELECT SUM(d.DeductionAmt) FROM faultdeductiondetails d
                 WHERE d.FIncidentID = c.FIncidentID AND DATE_FORMAT(d.OperationMonth, '%Y-%m') = MonthValue), 0) AS DeductionAmount,
         (SELECT COUNT(*) FROM lanehardwaredowntime h INNER JOIN mlaneincidents li ON li.LIncidentID = h.LIncidentID
           WHERE li.FIncidentID = c.FIncidentID AND DATE_FORMAT(h.DownTime, '%Y-%m') = MonthValue) AS Faults
  FROM faultincidentcategory c WHERE c.Active = 1 ORDER BY c.FIncidentID;
END //
DELIMITER ;

-- Down times of a month ('YYYY-MM') still open or closed later than the category permits.
DROP PROCEDURE IF EXISTS USP_FaultMonitoring_DeductionReport;
DELIMITER //
CREATE PROCEDURE USP_FaultMonitoring_DeductionReport(IN MonthValue VARCHAR(7))
BEGIN
  SELECT CAST(h.LaneHDwnID AS CHAR) AS LaneHDwnID, h.FaultNumber, IFNULL(l.LaneName, '') AS LaneName, h.Description, h.DownTime, h.UpTime,
         TIMESTAMPDIFF(MINUTE, h.DownTime, IFNULL(h.UpTime, NOW())) AS DownMinutes, IF(h.UpTime IS NULL, 'Pending', 'Closed') AS FaultStatus
  FROM lanehardwaredowntime h LEFT JOIN mlanemst l ON l.LaneMstID = h.LaneID
  WHERE DATE_FORMAT(h.DownTime, '%Y-%m') = MonthValue
    AND (h.UpTime IS NULL OR TIMESTAMPDIFF(MINUTE, h.DownTime, h.UpTime) >
         IFNULL((SELECT c.PermissibleDownTime FROM mlaneincidents li INNER JOIN faultincidentcategory c ON c.FIncidentID = li.FIncidentID
                 WHERE li.LIncidentID = h.LIncidentID), 0))
  ORDER BY h.DownTime;
END //
DELIMITER ;

-- Master rows the screens need.
INSERT IGNORE INTO mmttt (MTTTID, TypeID, Description, MTTTDescription) VALUES
  (1, 0, 'Preventive', 'Preventive'), (2, 0, 'Corrective', 'Corrective'), (3, 0, 'Breakdown', 'Breakdown'),
  (4, 0, 'Calibration', 'Calibration'), (5, 0, 'Inspection', 'Inspection'), (6, 0, 'Software', 'Software');
INSERT IGNORE INTO mfaultypetaggingconf (FaultTypeID, Description) VALUES (1, 'Hardware'), (2, 'Software');
INSERT IGNORE INTO mlanemst (LaneMstID, LaneName, ProjectID, PlazaID) VALUES (1, '01', 1, 1), (2, '02', 1, 1);
INSERT IGNORE INTO mlaneincidents (ID, FIncidentID, Description, ShortDescription) VALUES
  (1, NULL, 'Boom barrier not opening', 'Boom'), (2, NULL, 'AVC sensor fault', 'AVC'), (3, NULL, 'Lane camera offline', 'Camera');
INSERT IGNORE INTO mtollxperttabletype (MTTTID, TypeID, Description, ShortDesc) VALUES
  (1, 45, 'Open', 'O'), (2, 45, 'In progress', 'P'), (3, 45, 'Closed', 'C'), (4, 45, 'Faulty', 'F'),
  (1, 46, 'Per incident', 'PI'), (2, 46, 'Percentage of monthly payment', 'PC');
-- Schedule types (TypeID 44, the schedule detail page's list and FaultSchedule's SID): Value is
-- how many schedule days a month the type has (the page asks for that many days).
INSERT IGNORE INTO mtollxperttabletype (MTTTID, TypeID, Description, ShortDesc, Value) VALUES
  (1, 44, 'Once a month', 'M1', 1), (2, 44, 'Twice a month', 'M2', 2), (3, 44, 'Thrice a month', 'M3', 3);
INSERT IGNORE INTO mgeneralparameters (GeneralParameterID, ModuleID, Description, DefaultValue) VALUES
  (48, 7, 'Minutes before a fault can be closed', '0'),
  (55, 7, 'Minutes before a fault up time can be entered', '0'),
  (68, 7, 'Fault schedule default alert days', '7'),
  (72, 7, 'Defect liability period (months)', '12');

-- Menu: module 7 Fault monitoring, group 91; pages 500-509.
INSERT IGNORE INTO mmodulesgroups (GroupID, ModuleID, GroupName, GroupOrder, ImagesName) VALUES (91, 7, 'Fault monitoring', 1, 'fa-wrench');
INSERT IGNORE INTO mmodulespage (PageID, ModuleID, GroupID, PageName, PageURL, PageOrder) VALUES
  (500, 7, 91, 'Fault incident category', '/FaultMonitoring/FaultIncidentCategory', 1),
  (501, 7, 91, 'Hardware down time', '/FaultMonitoring/FaultHardwareDownTime', 2),
  (502, 7, 91, 'Rectification of hardware down time', '/FaultMonitoring/FaultRectificationHardwareDowntime', 3),
  (503, 7, 91, 'Fault maintenance', '/FaultMonitoring/FaultMaintenance', 4),
  (504, 7, 91, 'Fault maintenance approver', '/FaultMonitoring/FaultMaintenanceApprover', 5),
  (505, 7, 91, 'Fault penalty configuration', '/FaultMonitoring/FaultPenaltyConfiguration', 6),
  (506, 7, 91, 'Fault schedule', '/FaultMonitoring/FaultSchedule', 7),
  (507, 7, 91, 'Fault schedule detail', '/FaultMonitoring/FaultScheduleDetail', 8),
  (508, 7, 91, 'Fault deduction report', '/FaultMonitoring/FaultDeductionReport', 9),
  (509, 7, 91, 'Fault file import', '/FaultMonitoring/FileImport', 10);
INSERT IGNORE INTO muserroledetail (UserRoleID, ModuleID, GroupID, FormID, PageRead, PageWrite, ExportExcel, ExportPDF, ExportHTML, Active)
SELECT 1, ModuleID, GroupID, PageID, 1, 1, 1, 1, 1, 1 FROM mmodulespage WHERE PageID BETWEEN 500 AND 509;

-- First rows of the tables whose next key the screens take as the highest key plus one (the
-- code reads that maximum as a number, so these tables must not be empty).
INSERT IGNORE INTO faultincidentcategory (FIncidentID, Description, ShortDescription, Active, PermissibleDownTime, IsFaultCalculation) VALUES
  (1, 'Lane equipment down', 'LED', 1, 240, 1), (2, 'Software fault', 'SWF', 1, 120, 1), (3, 'Scheduled maintenance', 'SCM', 1, 0, 0), (4, 'ETC Rejection Penalty', 'ETC', 1, 0, 1);
INSERT IGNORE INTO faultpenaltyconfiguration (FPenaltyID, FIncidentID, PenaltyDescription, FromValue, ToValue, DeductionPerIncident, PenaltyTypeID, AddedDate) VALUES
  (1, 1, 'Lane equipment down beyond permissible time', 1, 5, 500, 1, NOW());
INSERT IGNORE INTO faultschedule (faultId, FIncidentID, LIncidentID, MTTTID, ScheduleTypeID, AlertDay, Active, AddedDate) VALUES (1, 3, 1, 1, 44, 30, 1, NOW());
INSERT IGNORE INTO faultscheduledetail (FSDID, Description, MTTTID, ScheduleTypeID, ScheduleDay, AddedDate) VALUES (1, 'Monthly boom barrier check', 1, 44, 1, NOW());
INSERT IGNORE INTO faultdeductiondetails (ID, FIncidentID, FIncidentDesc, OperationMonth, DeductionAmt, AddedDate) VALUES (1, 0, 'Opening balance', '2000-01-01', 0, NOW());
INSERT IGNORE INTO faultmaintenance (FSMID, FIncidentID, LIncidentID, MTTSID, Status, ScheduleDate, AlertGeneratedDate, AddedDate) VALUES (1, 3, 1, 45, 1, NOW(), NOW(), NOW());
