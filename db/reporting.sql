-- Report viewer: report viewer reports, PDF export and cancel payment.
-- Tables of its own, seed rows (classes, lanes, the Reporting screens and the administrator's
-- rights) and the report procedures. Every report procedure returns its rows first, then the
-- plaza heading (COMPANYNAME, DESCRIPTION, ADDRESS ...) and the filter values the PDF prints;
-- reports whose export reads more sections return those after.

CREATE TABLE IF NOT EXISTS dtslhistory (
  ID BIGINT AUTO_INCREMENT PRIMARY KEY, PlazaID INT NOT NULL DEFAULT 1, LaneNo INT NOT NULL DEFAULT 0,
  TableName VARCHAR(100), RecordCount INT NOT NULL DEFAULT 0, SyncDateTime DATETIME NULL, Status VARCHAR(20)
);
CREATE TABLE IF NOT EXISTS suspicious_details (
  serialno BIGINT AUTO_INCREMENT PRIMARY KEY, PlazaID INT NOT NULL DEFAULT 1, loginuser VARCHAR(50), setuser VARCHAR(50),
  description VARCHAR(500), SentTime DATETIME NULL, mobile_number VARCHAR(20)
);
CREATE TABLE IF NOT EXISTS lanerfidreads (
  ID BIGINT AUTO_INCREMENT PRIMARY KEY, PlazaID INT NOT NULL DEFAULT 1, LaneID INT NOT NULL DEFAULT 0, TagID VARCHAR(50),
  RSSI INT NOT NULL DEFAULT 0, ReadCount INT NOT NULL DEFAULT 1, ReadDateTime DATETIME NULL
);

-- Classes the reports group by (their sub-classes are in db/01_shared.sql).
INSERT IGNORE INTO mclassessub (SubClassID, ClassID, ShortDescription, Description) VALUES
  (1, 1, 'CAR', 'Car/Jeep/Van'), (2, 2, 'LCV', 'Light Commercial Vehicle'), (3, 3, 'BUS', 'Bus'),
  (4, 4, 'TRUCK', 'Truck'), (5, 5, 'MAV', 'Multi Axle Vehicle');

-- Module pages of the report screens (Reporting module 5, groups 101-105) and the
-- administrator's rights on them.
INSERT IGNORE INTO mmodulesgroups (GroupID, ModuleID, GroupName, GroupOrder, ImagesName) VALUES
  (101, 5, 'Traffic Reports', 101, 'fa-car'), (102, 5, 'Revenue Reports', 102, 'fa-inr'),
  (103, 5, 'WIM Reports', 103, 'fa-balance-scale'), (104, 5, 'Accuracy Reports', 104, 'fa-bullseye'),
  (105, 5, 'System Reports', 105, 'fa-desktop');

INSERT IGNORE INTO mmodulespage (PageID, ModuleID, GroupID, PageName, PageURL, PageOrder) VALUES
  (550, 5, 101, 'IAVC Transaction', '/Reporting/ReportViewer/IAVCTransaction', 550),
  (551, 5, 101, 'Transaction', '/Reporting/ReportViewer/Transaction', 551),
  (552, 5, 101, 'Transaction VRN', '/Reporting/ReportViewer/TransactionVRN', 552),
  (553, 5, 103, 'SWB Transaction', '/Reporting/ReportViewer/SWBTransaction', 553),
  (554, 5, 103, 'WIM Overload Detail', '/Reporting/ReportViewer/Wimoverloaddetail', 554),
  (555, 5, 102, 'Day Book', '/Reporting/ReportViewer/Daybook', 555),
  (556, 5, 101, 'Schedule M Report', '/Reporting/ReportViewer/ScheduleMReport', 556),
  (557, 5, 102, 'FASTag Penalty Report', '/Reporting/ReportViewer/FastagPenaltyReport', 557),
  (558, 5, 102, 'Consolidated Revenue', '/Reporting/ReportViewer/ConsolidatedRevenue', 558),
  (559, 5, 103, 'WIM Weekly Traffic Census', '/Reporting/ReportViewer/WimWeeklyTrafficCensus', 559),
  (560, 5, 101, 'Toll Traffic Summary', '/Reporting/ReportViewer/TollTrafficSummary', 560),
  (561, 5, 101, 'Schedule N Traffic Report', '/Reporting/ReportViewer/ScheduleNTrafficReport', 561),
  (562, 5, 102, 'Monthly Traffic Revenue', '/Reporting/ReportViewer/MonthlyTrafficRevenue', 562),
  (563, 5, 104, 'AVC Accuracy', '/Reporting/ReportViewer/AvcAccuracy', 563),
  (564, 5, 102, 'Monthly Fee Statement', '/Reporting/ReportViewer/MonthlyFeeStatement', 564),
  (565, 5, 102, 'MIS Report', '/Reporting/ReportViewer/MISReport', 565),
  (566, 5, 103, 'SWB Summary', '/Reporting/ReportViewer/SwbSummary', 566),
  (567, 5, 103, 'WIM Percentage Wise', '/Reporting/ReportViewer/WimPercentageWise', 567),
  (568, 5, 101, 'Classwise Traffic', '/Reporting/ReportViewer/ClasswiseTraffic', 568),
  (569, 5, 102, 'Shortage Excess', '/Reporting/ReportViewer/ShortageExcess', 569),
  (570, 5, 101, 'Hourly Traffic', '/Reporting/ReportViewer/Hourlytraffic', 570),
  (571, 5, 103, 'WIM Traffic', '/Reporting/ReportViewer/WimTraffic', 571),
  (572, 5, 101, 'Exemption Report', '/Reporting/ReportViewer/ExemptionReport', 572),
  (573, 5, 102, 'Shortage Excess Summary', '/Reporting/ReportViewer/ShortageExcessSummary', 573),
  (574, 5, 102, 'Day End Details', '/Reporting/ReportViewer/DayEndDetails', 574),
  (575, 5, 102, 'Shift End Details', '/Reporting/ReportViewer/ShiftEndDetails', 575),
  (576, 5, 104, 'RFID vs HHM Accuracy', '/Reporting/ReportViewer/RFIDvsHHMAccuracy', 576),
  (577, 5, 105, 'DTSL History', '/Reporting/ReportViewer/DTSLHistory', 577),
  (578, 5, 103, 'WIM Axle Detail', '/Reporting/ReportViewer/WimAxleDetail', 578),
  (579, 5, 101, 'Vehicle Movement Report', '/Reporting/ReportViewer/VehicleMovementReport', 579),
  (580, 5, 101, 'Master Transaction Details', '/Reporting/ReportViewer/MasterTransactionDetails', 580),
  (581, 5, 102, 'Trxn Reconciliation And Settlements', '/Reporting/ReportViewer/TrxnReconciliationAndSettlements', 581),
  (582, 5, 103, 'WIM Overload Details', '/Reporting/ReportViewer/WimOverloadDetails', 582),
  (583, 5, 101, 'Ejection Traffic', '/Reporting/ReportViewer/EjectionTraffic', 583),
  (584, 5, 104, 'ANPR And TC VRN Accuracy', '/Reporting/ReportViewer/ANPRAndTCVrnAccuracy', 584),
  (585, 5, 104, 'WIM Vs SWB Accuracy', '/Reporting/ReportViewer/WIMVsSWBAccuracy', 585),
  (586, 5, 101, 'Exemption Image Wise', '/Reporting/ReportViewer/ExemptionImageWise', 586),
  (587, 5, 103, 'WIM Vehicle Process Time', '/Reporting/ReportViewer/WIMVehicleProcessTime', 587),
  (588, 5, 105, 'TMS Change Report', '/Reporting/ReportViewer/TMSChangeReport', 588),
  (589, 5, 105, 'Login Using Roaster', '/Reporting/ReportViewer/LoginUsingRoaster', 589),
  (590, 5, 105, 'Online Offline', '/Reporting/ReportViewer/OnlineOffline', 590),
  (591, 5, 105, 'Hardware Incident Status', '/Reporting/ReportViewer/HardwareIncidentStatus', 591),
  (592, 5, 105, 'Suspicious Details', '/Reporting/ReportViewer/SuspiciousDetails', 592),
  (593, 5, 101, 'Annual Pass', '/Reporting/ReportViewer/AnnualPass', 593),
  (594, 5, 102, 'FASTag Bank Amount Comparison', '/Reporting/ReportViewer/FastagBankAmountComparison', 594),
  (595, 5, 102, 'DQR Payment Report', '/Reporting/ReportViewer/DQRPaymentReport', 595),
  (596, 5, 105, 'RSSI Report', '/Reporting/ReportViewer/RSSIReport', 596),
  (597, 5, 102, 'Toll Plaza Performance', '/Reporting/ReportViewer/TollPlazaPerformance', 597),
  (598, 5, 102, 'Cancel Payment', '/Reporting/CancelPayment', 598);
INSERT IGNORE INTO muserroledetail (UserRoleID, ModuleID, GroupID, FormID, PageRead, PageWrite, ExportExcel, ExportPDF, ExportHTML, Active)
SELECT 1, ModuleID, GroupID, PageID, 1, 1, 1, 1, 1, 1 FROM mmodulespage WHERE PageID BETWEEN 550 AND 649;

-- Lane transactions with the names the reports print: lane, collector / AVC / audit class,
-- payment means, collector and shift (columns <alias>_<column>); the report procedures read it.
CREATE OR REPLACE VIEW v_reporting_lanetransactions AS
SELECT lt.*, ln.LaneName AS ln_LaneName, tc.ShortName AS tc_ShortName, tc.SubClassName AS tc_SubClassName, tc.MaxWeight AS tc_MaxWeight,
       ac.ShortName AS ac_ShortName, au.ShortName AS au_ShortName, pm.Description AS pm_Description, u.UserID AS u_UserID, s.ShiftName AS s_ShiftName
  FROM lanetransactions lt
    LEFT JOIN mlaneconfiguration ln ON ln.TollLaneID = lt.LaneID AND ln.PlazaID = lt.PlazaID
    LEFT JOIN msubclass tc ON tc.SubClassID = lt.TCSubClassID
    LEFT JOIN msubclass ac ON ac.SubClassID = lt.AVCClassID
    LEFT JOIN msubclass au ON au.SubClassID = lt.AuditClassID
    LEFT JOIN mpaymentmeans pm ON pm.PaymentMeansID = lt.PaymentMeansID
    LEFT JOIN muserinfo u ON u.UserInfoID = lt.TCUserInfoID
    LEFT JOIN shift s ON s.ID = lt.ShiftID;

DELIMITER //

-- Whether a row's value is among the ones a screen picked: the list as the screens post it
-- (quoted '1','2' from GetComboItems, plain 1,2, or texts CAR,BUS from GetComboItemsText);
-- empty, 0 or All pick every value. fn_rx_inlist (db/reporting_excel.sql) reads the list; the
-- value loses its spaces as the list does, so texts with spaces match.
DROP FUNCTION IF EXISTS fn_rv_picked //
CREATE FUNCTION fn_rv_picked(p_list VARCHAR(2000), p_value VARCHAR(500)) RETURNS INT DETERMINISTIC
  RETURN IF(TRIM(IFNULL(p_list, '')) = 'All', 1, fn_rx_inlist(p_list, REPLACE(IFNULL(p_value, ''), ' ', '')));

-- The plaza heading of a report (columns read by name and, for the HTML export, by position).
DROP PROCEDURE IF EXISTS USP_Reporting_Heading //
CREATE PROCEDURE USP_Reporting_Heading(IN p_ProjectID VARCHAR(20))
BEGIN
  SELECT z.PlazaID, z.ProjectID, p.ProjectName AS COMPANYNAME, z.Description AS DESCRIPTION, z.PlazaCode,
         z.Address AS ADDRESS, '/images/logo.png' AS CompayLogoPath, p.ProjectCode, p.ShortName, z.PlazaType,
         z.IsSource, z.CPlazaID, z.Active, DATE_FORMAT(NOW(), '%d-%m-%Y %H:%i:%s') AS PrintedOn, p.ProjectName AS ReportCompany
  FROM mprojects p JOIN mplazas z ON z.ProjectID = p.ProjectID
  WHERE p.ProjectID = IFNULL(NULLIF(p_ProjectID, ''), 1) ORDER BY z.PlazaID LIMIT 1;
END //

-- The filter values a report prints: dates, and lane/shift/user/class texts ('0' prints as All).
DROP PROCEDURE IF EXISTS USP_Reporting_Filter //
CREATE PROCEDURE USP_Reporting_Filter(IN p_From VARCHAR(30), IN p_To VARCHAR(30), IN p_Lane VARCHAR(200), IN p_Text VARCHAR(200))
BEGIN
  SELECT DATE_FORMAT(DATE(p_From), '%d-%m-%Y') AS FROMDATE, DATE_FORMAT(DATE(p_To), '%d-%m-%Y') AS TODATE,
         IFNULL(NULLIF(p_Lane, ''), '0') AS LaneID, '0' AS Shift, '0' AS UserID, 'All' AS DirectionName,
         '0' AS Validate, IFNULL(NULLIF(p_Text, ''), 'All') AS vehicleClassText, '0' AS vehicleClass,
         IFNULL(NULLIF(p_Text, ''), 'All') AS ClassText, IFNULL(NULLIF(p_Text, ''), 'All') AS ExemptionTypeText,
         IFNULL(NULLIF(p_Text, ''), 'All') AS AccuracyStatus, DATE_FORMAT(NOW(), '%d-%m-%Y %H:%i:%s') AS Generatedatetime,
         DATE_FORMAT(DATE(p_From), '%d-%m-%Y') AS Fromdatepar, DATE_FORMAT(DATE(p_To), '%d-%m-%Y') AS ToDatepar,
         IFNULL(NULLIF(p_Lane, ''), '0') AS LaneIDpar, '0' AS UserIDpar, '0' AS Shiftpar, '0' AS Validatepar, 'All' AS WimStatuspar;
END //

-- IAVC transactions: AVC-classified vehicles of the lanes in the date range.
DROP PROCEDURE IF EXISTS `USP_Reporting_IAVCTransactionReport` //
CREATE PROCEDURE `USP_Reporting_IAVCTransactionReport`(IN ProjectID VARCHAR(500), IN Fromdate VARCHAR(500), IN ToDate VARCHAR(500), IN LaneID VARCHAR(500), IN vehicleClassText VARCHAR(500))
BEGIN
  SELECT CAST(lt.AVCTransactionNumber AS CHAR) AS AVCTransactionNumber, DATE_FORMAT(lt.TDateTime, '%d-%m-%Y %H:%i:%s') AS TransactionTime, lt.ln_LaneName AS LANE, lt.ac_ShortName AS AVCCLASS, lt.NoOfAxle, lt.VehicleHeight AS MaxHeight, 'Online' AS ProcessType
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(Fromdate) AND DATE(ToDate) AND fn_rv_picked(LaneID, lt.LaneID) = 1 AND lt.AVCTransactionNumber IS NOT NULL
    AND fn_rv_picked(vehicleClassText, (SELECT c.ShortName FROM msubclass sc JOIN mclasses c ON c.ClassID = sc.ClassID WHERE sc.SubClassID = lt.AVCClassID)) = 1
  ORDER BY lt.TDateTime;
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(Fromdate, ToDate, LaneID, vehicleClassText);
END //

-- Transaction search: every lane transaction in the date range (the search screen's filtered form,
-- USP_Reporting_TransactionSearch_Filter in db/reporting_excel.sql, with every value).
DROP PROCEDURE IF EXISTS `USP_Reporting_TransactionSearch` //
CREATE PROCEDURE `USP_Reporting_TransactionSearch`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
  CALL USP_Reporting_TransactionSearch_Filter(ProjectID, '0', FROMDATE, TODATE, '0', '0', '0', '0', '0', '0', '0', '0', '0', '0', '0', '0', '0', '0', '0', '0', '0', '0') //

-- Transactions with the vehicle number the collector entered and the one the camera read.
DROP PROCEDURE IF EXISTS `USP_Reporting_TransactionVRN` //
CREATE PROCEDURE `USP_Reporting_TransactionVRN`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500), IN LANEID VARCHAR(500))
BEGIN
  SELECT CAST(lt.LaneTransactionNumber AS CHAR) AS TransactionNumber, DATE_FORMAT(lt.TDateTime, '%d-%m-%Y %H:%i:%s') AS DateTime, lt.ln_LaneName AS LaneNo, lt.VehicleNumber, lt.ANPRNumber, lt.tc_ShortName AS TcClass, IF(lt.VehicleNumber = lt.ANPRNumber, 'Matched', 'Mismatch') AS Status
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE) AND fn_rv_picked(LANEID, lt.LaneID) = 1
  ORDER BY lt.TDateTime;
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(FROMDATE, TODATE, LANEID, NULL);
END //

-- Vehicle movement: the passages of one vehicle (all vehicles when none is given).
DROP PROCEDURE IF EXISTS `USP_Reporting_VehicleMovementReport` //
CREATE PROCEDURE `USP_Reporting_VehicleMovementReport`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500), IN VehicleNumber VARCHAR(500))
BEGIN
  SELECT CAST(lt.LaneTransactionNumber AS CHAR) AS TransactionNumber, DATE_FORMAT(lt.TDateTime, '%d-%m-%Y %H:%i:%s') AS DateTime, lt.ln_LaneName AS LaneNo, lt.VehicleNumber, lt.tc_ShortName AS TcClass, lt.pm_Description AS PaymentMeans, lt.TotalPaidAmount
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE) AND (IFNULL(VehicleNumber, '') IN ('', '0') OR lt.VehicleNumber = VehicleNumber)
  ORDER BY lt.TDateTime;
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(FROMDATE, TODATE, NULL, VehicleNumber);
END //

-- Ejection traffic: vehicles ejected from the lane.
DROP PROCEDURE IF EXISTS `USP_Reporting_EjectionTransaction` //
CREATE PROCEDURE `USP_Reporting_EjectionTransaction`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500), IN ClassText VARCHAR(500))
BEGIN
  SELECT CAST(lt.LaneTransactionNumber AS CHAR) AS TransactionNo, DATE_FORMAT(lt.TDateTime, '%d-%m-%Y %H:%i:%s') AS DateTime, lt.ln_LaneName AS LaneID, lt.CardID AS TagID, lt.TagClassID AS TagClass, lt.VehicleNumber AS VehicleNo, 'Ejected' AS Status
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE) AND lt.IsEjected = 1
    AND fn_rv_picked(ClassText, (SELECT cs.ShortDescription FROM mclassessub cs WHERE cs.SubClassID = lt.TCSubClassID)) = 1
  ORDER BY lt.TDateTime;
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(FROMDATE, TODATE, NULL, ClassText);
END //

-- Exempted transactions with the image of the vehicle.
DROP PROCEDURE IF EXISTS `USP_Reporting_ExemptionImageWise` //
CREATE PROCEDURE `USP_Reporting_ExemptionImageWise`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500), IN ExemptionTypeText VARCHAR(500))
BEGIN
  SELECT lt.HTransactionNumber, DATE_FORMAT(lt.TDateTime, '%d-%m-%Y %H:%i:%s') AS TrnxDateTime, lt.VehicleNumber, lt.ln_LaneName AS LaneNo, lt.tc_ShortName AS Subclass, IFNULL((SELECT e.ExemptionName FROM mexemptions e WHERE e.ExemptionID = lt.ExemptionID), CONCAT('Exemption ', lt.ExemptionID)) AS Exemptioncategory, IFNULL(lt.ExemptImagePath, '') AS ExemptImagePath
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE) AND lt.ExemptionID > 0
    AND fn_rv_picked(ExemptionTypeText, (SELECT e.ExemptionName FROM mexemptions e WHERE e.ExemptionID = lt.ExemptionID)) = 1
  ORDER BY lt.TDateTime;
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(FROMDATE, TODATE, NULL, ExemptionTypeText);
END //

-- Seconds from the WIM loop to the end of each weighed transaction.
DROP PROCEDURE IF EXISTS `USP_Reporting_WIMVehicleProcessTime_Report` //
CREATE PROCEDURE `USP_Reporting_WIMVehicleProcessTime_Report`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT CAST(lt.LaneTransactionNumber AS CHAR) AS TransactionNumber, DATE_FORMAT(lt.TDateTime, '%d-%m-%Y %H:%i:%s') AS TrnxDateTime, lt.VehicleNumber, lt.tc_ShortName AS Class, DATE_FORMAT(lt.WIMLoopDateTime, '%H:%i:%s') AS WIMActiveLoop, DATE_FORMAT(lt.CompleteDateTime, '%H:%i:%s') AS TxnCompleteTime, TIMESTAMPDIFF(SECOND, lt.WIMLoopDateTime, lt.CompleteDateTime) AS VehicleProcessTime
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE) AND lt.WIMLoopDateTime IS NOT NULL
  ORDER BY lt.TDateTime;
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(FROMDATE, TODATE, NULL, NULL);
END //

-- Annual pass passages.
DROP PROCEDURE IF EXISTS `USP_Reporting_AnnualPass` //
CREATE PROCEDURE `USP_Reporting_AnnualPass`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT CAST(lt.LaneTransactionNumber AS CHAR) AS TransactionNumber, lt.FastagTransactionNumber, DATE_FORMAT(lt.TDateTime, '%d-%m-%Y %H:%i:%s') AS TransactionDateTime, lt.ln_LaneName AS LaneNo, lt.CardID AS TagID, lt.tc_ShortName AS TCClass, lt.ac_ShortName AS AVCClass, lt.TagClassID AS TagClass, lt.VehicleNumber
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE) AND lt.PaymentMeansID = 4
  ORDER BY lt.TDateTime;
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(FROMDATE, TODATE, NULL, NULL);
END //

-- Payments by dynamic QR code.
DROP PROCEDURE IF EXISTS `USP_Reporting_DQRPayment` //
CREATE PROCEDURE `USP_Reporting_DQRPayment`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT CAST(lt.LaneTransactionNumber AS CHAR) AS TransactionNumber, DATE_FORMAT(lt.TDateTime, '%d-%m-%Y %H:%i:%s') AS DateTime, lt.ln_LaneName AS LaneNo, lt.VehicleNumber, lt.tc_ShortName AS Class, lt.TotalPaidAmount AS Amount
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE) AND lt.PaymentMeansID = 5
  ORDER BY lt.TDateTime;
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(FROMDATE, TODATE, NULL, NULL);
END //

-- FASTag amounts charged at the plaza against the amounts the bank accepted.
DROP PROCEDURE IF EXISTS `USP_Reporting_FastagBankAmount_Comparison_Report` //
CREATE PROCEDURE `USP_Reporting_FastagBankAmount_Comparison_Report`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT CAST(lt.LaneTransactionNumber AS CHAR) AS TransactionNumber, DATE_FORMAT(lt.TDateTime, '%d-%m-%Y %H:%i:%s') AS DateTime, lt.ln_LaneName AS LaneNo, lt.FastagTransactionNumber, lt.CardID AS TagID, lt.TotalPaidAmount AS PlazaAmount, lt.BankAcceptedAmount AS BankAmount, lt.TotalPaidAmount - IFNULL(lt.BankAcceptedAmount, 0) AS Difference
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE) AND lt.PaymentMeansID = 10
  ORDER BY lt.TDateTime;
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(FROMDATE, TODATE, NULL, NULL);
END //

-- FASTag transactions and their settlement by the bank (AcceptedAmount, which the sheet sums), then the
-- filter (Table1, the dates its CSV prints) and the heading.
DROP PROCEDURE IF EXISTS `USP_Reporting_TransactionsReconciliationAndSettlements` //
CREATE PROCEDURE `USP_Reporting_TransactionsReconciliationAndSettlements`(IN ProjectID VARCHAR(500), IN Fromdate VARCHAR(500), IN ToDate VARCHAR(500))
BEGIN
  SELECT CAST(lt.LaneTransactionNumber AS CHAR) AS TransactionNumber, DATE_FORMAT(lt.TDateTime, '%d-%m-%Y %H:%i:%s') AS DateTime, lt.ln_LaneName AS LaneNo, lt.FastagTransactionNumber, lt.CardID AS TagID, lt.TotalPaidAmount AS TxnAmount, IFNULL(lt.BankAcceptedAmount, 0) AS AcceptedAmount, IF(lt.BankAcceptedAmount IS NULL, 'Pending', 'Settled') AS SettlementStatus
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(Fromdate) AND DATE(ToDate) AND lt.PaymentMeansID = 10
  ORDER BY lt.TDateTime;
  CALL USP_Reporting_Filter(Fromdate, ToDate, NULL, NULL);
  CALL USP_Reporting_Heading(ProjectID);
END //

-- Cancelled payments, the heading and the filter its sheet prints.
DROP PROCEDURE IF EXISTS `USP_Reporting_CancelledPaymentReport` //
CREATE PROCEDURE `USP_Reporting_CancelledPaymentReport`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500), IN LaneID VARCHAR(500))
BEGIN
  SELECT CAST(lt.LaneTransactionNumber AS CHAR) AS TransactionNumber, DATE_FORMAT(lt.TDateTime, '%d-%m-%Y %H:%i:%s') AS DateTime, lt.ln_LaneName AS LaneNo, lt.u_UserID AS TCUserID, lt.VehicleNumber, lt.tc_ShortName AS TcClass, lt.pm_Description AS PaymentMeans, lt.TotalPaidAmount AS CancelledAmount, lt.CancelReason
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE) AND fn_rv_picked(LaneID, lt.LaneID) = 1 AND lt.IsCancelled = 1
  ORDER BY lt.TDateTime;
  CALL USP_Reporting_Heading(ProjectID);
  SELECT DATE_FORMAT(DATE(FROMDATE), '%d-%m-%Y') AS FROMDATEPAR, DATE_FORMAT(DATE(TODATE), '%d-%m-%Y') AS TODATEPAR, 'All' AS VALIDATEPAR,
         IF(IFNULL(LaneID, '') IN ('', '0'), 'All', TRIM(TRAILING ',' FROM REPLACE(LaneID, '''', ''))) AS LANEIDPAR, 'All' AS DirectionName, 'All' AS USERID;
END //

-- Overloaded vehicles (weight above the class's permissible weight).
DROP PROCEDURE IF EXISTS `USP_Reporting_WimOverloadDetailreport` //
CREATE PROCEDURE `USP_Reporting_WimOverloadDetailreport`(IN ProjectID VARCHAR(500), IN Fromdate VARCHAR(500), IN ToDate VARCHAR(500))
BEGIN
  SELECT CAST(lt.LaneTransactionNumber AS CHAR) AS TransactionNumber, DATE_FORMAT(lt.TDateTime, '%d-%m-%Y %H:%i:%s') AS DateTime, lt.ln_LaneName AS LaneNo, lt.s_ShiftName AS Shift, lt.u_UserID AS TcUserID, lt.ac_ShortName AS AVCClass, lt.tc_ShortName AS TcClass, lt.au_ShortName AS AuditorClass, lt.VehicleNumber, lt.pm_Description AS PaymentMeans, lt.TotalPaidAmount - lt.WimAmount AS Amount, lt.WimAmount, lt.WimAmount AS WimPaidAmount, lt.TotalPaidAmount, 0 AS SWBRevenue, 0 AS SWBRefund, lt.WimAmount AS TotalOverlosdRevenue, lt.WIMWeight AS LaneWeight, 0 AS SWBWeight, lt.tc_MaxWeight AS PermissibleWeight, lt.WIMWeight - lt.tc_MaxWeight AS OverWight, 'Overloaded' AS WimStatus
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(Fromdate) AND DATE(ToDate) AND lt.WIMWeight > lt.tc_MaxWeight
  ORDER BY lt.TDateTime;
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(Fromdate, ToDate, NULL, NULL);
END //

-- Overloaded vehicles, NH-2 layout.
DROP PROCEDURE IF EXISTS `USP_Reporting_WimOverloadDetailreport_NH2` //
CREATE PROCEDURE `USP_Reporting_WimOverloadDetailreport_NH2`(IN ProjectID VARCHAR(500), IN Fromdate VARCHAR(500), IN ToDate VARCHAR(500))
BEGIN
  SELECT CAST(lt.LaneTransactionNumber AS CHAR) AS TransactionNumber, DATE_FORMAT(lt.TDateTime, '%d-%m-%Y %H:%i:%s') AS DateTime, lt.ln_LaneName AS LaneNo, lt.s_ShiftName AS Shift, lt.u_UserID AS TcUserID, lt.ac_ShortName AS AVCClass, lt.tc_ShortName AS TcClass, lt.VehicleNumber, lt.WimAmount, lt.TotalPaidAmount, lt.WIMWeight AS LaneWeight, lt.tc_MaxWeight AS PermissibleWeight, lt.WIMWeight - lt.tc_MaxWeight AS OverWight, 'Overloaded' AS WimStatus
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(Fromdate) AND DATE(ToDate) AND lt.WIMWeight > lt.tc_MaxWeight
  ORDER BY lt.TDateTime;
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(Fromdate, ToDate, NULL, NULL);
END //

-- Weighed transactions with their axles.
DROP PROCEDURE IF EXISTS `USP_Reporting_WimAxleDetail_NH2` //
CREATE PROCEDURE `USP_Reporting_WimAxleDetail_NH2`(IN ProjectID VARCHAR(500), IN Fromdate VARCHAR(500), IN ToDate VARCHAR(500))
BEGIN
  SELECT CAST(lt.LaneTransactionNumber AS CHAR) AS TransactionNumber, DATE_FORMAT(lt.TDateTime, '%d-%m-%Y %H:%i:%s') AS DateTime, lt.ln_LaneName AS LaneNo, lt.VehicleNumber, lt.tc_ShortName AS Class, lt.NoOfAxle, lt.WIMWeight, ROUND(lt.WIMWeight / GREATEST(IFNULL(lt.NoOfAxle, 1), 1)) AS AvgAxleWeight
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(Fromdate) AND DATE(ToDate) AND lt.WIMWeight > 0
  ORDER BY lt.TDateTime;
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(Fromdate, ToDate, NULL, NULL);
END //

-- Weighed transactions with their axles, for the Excel export.
DROP PROCEDURE IF EXISTS `USP_Reporting_WimAxleDetail_Excel_NH2` //
CREATE PROCEDURE `USP_Reporting_WimAxleDetail_Excel_NH2`(IN ProjectID VARCHAR(500), IN Fromdate VARCHAR(500), IN ToDate VARCHAR(500))
BEGIN
  SELECT CAST(lt.LaneTransactionNumber AS CHAR) AS TransactionNumber, DATE_FORMAT(lt.TDateTime, '%d-%m-%Y %H:%i:%s') AS DateTime, lt.ln_LaneName AS LaneNo, lt.VehicleNumber, lt.tc_ShortName AS Class, lt.NoOfAxle, lt.WIMWeight
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(Fromdate) AND DATE(ToDate) AND lt.WIMWeight > 0
  ORDER BY lt.TDateTime;
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(Fromdate, ToDate, NULL, NULL);
END //

-- WIM weights against the static weigh-bridge weights of the same transactions.
DROP PROCEDURE IF EXISTS `USP_Reporting_WIMVsSWBAccuracy` //
CREATE PROCEDURE `USP_Reporting_WIMVsSWBAccuracy`(IN ProjectID VARCHAR(500), IN Fromdate VARCHAR(500), IN ToDate VARCHAR(500), IN AccuracyStatus VARCHAR(500))
BEGIN
  SELECT CAST(lt.LaneTransactionNumber AS CHAR) AS TransactionNumber, DATE_FORMAT(lt.TDateTime, '%d-%m-%Y %H:%i:%s') AS TransactionDateTime, DATE_FORMAT(w.TDateTime, '%d-%m-%Y %H:%i:%s') AS SWBDateTime, ln.LaneName AS LaneNo, lt.TCSubClassID AS Subclassid, tc.MaxWeight AS StandardWeight, w.SWBClassID AS SWBclassid, sc.MaxWeight AS StandardWeightSWB, lt.WIMWeight, ROUND(100 - ABS(lt.WIMWeight - w.SWBWeight) * 100 / GREATEST(w.SWBWeight, 1), 2) AS WIMAccuracy, w.SWBWeight, 100 AS SWBAccuracy
  FROM lanetransactions lt
    LEFT JOIN mlaneconfiguration ln ON ln.TollLaneID = lt.LaneID AND ln.PlazaID = lt.PlazaID
    LEFT JOIN msubclass tc ON tc.SubClassID = lt.TCSubClassID
    LEFT JOIN msubclass ac ON ac.SubClassID = lt.AVCClassID
    LEFT JOIN msubclass au ON au.SubClassID = lt.AuditClassID
    LEFT JOIN mpaymentmeans pm ON pm.PaymentMeansID = lt.PaymentMeansID
    LEFT JOIN muserinfo u ON u.UserInfoID = lt.TCUserInfoID
    LEFT JOIN laneswbtransaction w ON w.LaneTransactionNumber = lt.LaneTransactionNumber
    LEFT JOIN msubclass sc ON sc.SubClassID = w.SWBClassID
    LEFT JOIN shift s ON s.ID = lt.ShiftID
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(Fromdate) AND DATE(ToDate) AND w.ID IS NOT NULL
  ORDER BY lt.TDateTime;
  CALL USP_Reporting_Heading(ProjectID);
  -- AccuracyStatus (0 WIM accuracy, 1 WIM against SWB) titles the PDF.
  CALL USP_Reporting_Filter(Fromdate, ToDate, NULL, IFNULL(NULLIF(AccuracyStatus, ''), '0'));
END //

-- SWB transactions: lane transactions weighed again on the static weigh-bridge, with what was paid
-- or refunded there, in the column order the sheet and the PDF read (collected, refunded, audit and
-- shortage/excess amounts at positions 19 to 22); NH-2 adds the vehicle number after the SWB time.
DROP PROCEDURE IF EXISTS USP_Reporting_SWIMRows //
CREATE PROCEDURE USP_Reporting_SWIMRows(IN p_ProjectID VARCHAR(500), IN p_From VARCHAR(500), IN p_To VARCHAR(500), IN p_NH2 INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_rv_swim;
  CREATE TEMPORARY TABLE tmp_rv_swim AS
  SELECT CAST(lt.LaneTransactionNumber AS CHAR) AS TransactionNumber, u.UserID AS TCUserID, ln.LaneName, pm.Description AS PAYMENTMEAN,
         DATE_FORMAT(lt.TDateTime, '%d-%m-%Y %H:%i:%s') AS Lanetxndatetime, DATE_FORMAT(w.TDateTime, '%d-%m-%Y %H:%i:%s') AS SWBtxndatetime,
         lt.VehicleNumber AS PlateNumber, tc.MaxWeight AS AllowableWT, tc.ShortName AS TCclassName, su.UserID AS SWBUserID, sc.ShortName AS WIMClassName,
         w.SWBLeneID, ac.ShortName AS AuditClass, lt.NoOfAxle AS Axlecount, lt.WIMWeight AS LaneWt, w.SWBWeight AS SWBweight, lt.WIMWeight - w.SWBWeight AS Wtdifference,
         IF(w.SWBRefundAmount > 0, 'Refund', 'Collect') AS WimOptType, IF(w.AuditDateTime IS NULL, 'Not audited', 'Audited') AS status, lt.WimAmount AS WIMPaidAmt,
         w.SWBPaidAmount, w.SWBRefundAmount, IF(w.AuditDateTime IS NULL, 0, w.SWBAmount) AS AuditAmount,
         IF(w.AuditDateTime IS NULL, 0, w.SWBAmount - (w.SWBPaidAmount - w.SWBRefundAmount)) AS ShortageExcess
  FROM laneswbtransaction w
    JOIN lanetransactions lt ON lt.LaneTransactionNumber = w.LaneTransactionNumber
    LEFT JOIN mlaneconfiguration ln ON ln.TollLaneID = lt.LaneID AND ln.PlazaID = lt.PlazaID
    LEFT JOIN msubclass tc ON tc.SubClassID = lt.TCSubClassID
    LEFT JOIN mpaymentmeans pm ON pm.PaymentMeansID = lt.PaymentMeansID
    LEFT JOIN muserinfo u ON u.UserInfoID = lt.TCUserInfoID
    LEFT JOIN muserinfo su ON su.UserInfoID = w.SWBUserInfoID
    LEFT JOIN msubclass sc ON sc.SubClassID = w.SWBClassID
    LEFT JOIN msubclass ac ON ac.SubClassID = w.AuditorSubClassID
  WHERE lt.ProjectID = IFNULL(NULLIF(p_ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(p_From) AND DATE(p_To)
  ORDER BY w.TDateTime;
  IF p_NH2 = 0 THEN
    ALTER TABLE tmp_rv_swim DROP COLUMN PlateNumber;
  END IF;
  SELECT * FROM tmp_rv_swim;
  DROP TEMPORARY TABLE IF EXISTS tmp_rv_swim;
  CALL USP_Reporting_Heading(p_ProjectID);
  SELECT DATE_FORMAT(DATE(p_From), '%d-%m-%Y') AS FROMDATEPAR, DATE_FORMAT(DATE(p_To), '%d-%m-%Y') AS TODATEPAR, 'All' AS LaneIDpar, 'All' AS UserIDpar,
         'All' AS VehicleClassText, 'All' AS Validate, 'All' AS Shiftpar, 'All' AS DirectionName, DATE_FORMAT(NOW(), '%d-%m-%Y %H:%i:%s') AS Generatedatetime;
END //

DROP PROCEDURE IF EXISTS `USP_Reporting_SWIMCollection` //
CREATE PROCEDURE `USP_Reporting_SWIMCollection`(IN ProjectID VARCHAR(500), IN Fromdate VARCHAR(500), IN ToDate VARCHAR(500))
BEGIN
  CALL USP_Reporting_SWIMRows(ProjectID, Fromdate, ToDate, 0);
END //

-- SWB summary: the Excel sheet's row per means of payment with the amount and count collected and
-- refunded per weigh-bridge class (Counts<Class>/Amount<Class>, R for refunds; a multi-axle vehicle
-- under its axles, 3 to 6; the sheet's classes the plaza has not, 0) and, for the NH-2 sheet, audited
-- (A: weighings with an audit time, by the auditor's sub-class, the audited SWBAmount), the heading, the rows by class
-- the PDF prints (Table2, PdfTables) and the filter the sheet reads as its second section (Table3).
DROP PROCEDURE IF EXISTS `USP_Reporting_SWBSummaryReport` //
CREATE PROCEDURE `USP_Reporting_SWBSummaryReport`(IN ProjectID VARCHAR(500), IN Fromdate VARCHAR(500), IN ToDate VARCHAR(500))
BEGIN
  SELECT Mop, SUM(IF(k = 'CAR', p, 0)) AS AmountCAR, SUM(k = 'CAR' AND p > 0) AS CountsCAR, SUM(IF(k = 'LCV', p, 0)) AS AmountLCV, SUM(k = 'LCV' AND p > 0) AS CountsLCV,
         SUM(IF(k = 'BUS', p, 0)) AS AmountBus, SUM(k = 'BUS' AND p > 0) AS CountsBus, SUM(IF(k = 'TRUCK', p, 0)) AS AmountTruck, SUM(k = 'TRUCK' AND p > 0) AS CountsTruck,
         0 AS AmountBUS3Ax, 0 AS CountsBUS3Ax, SUM(IF(k = 'MAV3', p, 0)) AS AmountMAV3Ax, SUM(k = 'MAV3' AND p > 0) AS CountsMAV3Ax,
         SUM(IF(k = 'MAV4', p, 0)) AS AmountMAV4Ax, SUM(k = 'MAV4' AND p > 0) AS CountsMAV4Ax, 0 AS AmountMAV4AxAr, 0 AS CountsMAV4AxAr,
         SUM(IF(k = 'MAV5', p, 0)) AS AmountMAV5Ax, SUM(k = 'MAV5' AND p > 0) AS CountsMAV5Ax, 0 AS AmountMAV5AxAr, 0 AS CountsMAV5AxAr,
         SUM(IF(k = 'MAV6', p, 0)) AS AmountMAV6Ax, SUM(k = 'MAV6' AND p > 0) AS CountsMAV6Ax, 0 AS AmountOSV, 0 AS CountsOSV, 0 AS AmountComTractor, 0 AS CountsComTractor,
         SUM(p > 0) AS TotalCCount, SUM(p) AS TotalCAmt,
         SUM(IF(k = 'CAR', r, 0)) AS AmountCARR, SUM(k = 'CAR' AND r > 0) AS CountsCARR, SUM(IF(k = 'LCV', r, 0)) AS AmountLCVR, SUM(k = 'LCV' AND r > 0) AS CountsLCVR,
         SUM(IF(k = 'BUS', r, 0)) AS AmountBusR, SUM(k = 'BUS' AND r > 0) AS CountsBusR, SUM(IF(k = 'TRUCK', r, 0)) AS AmountTruckR, SUM(k = 'TRUCK' AND r > 0) AS CountsTruckR,
         0 AS AmountBUS3AxR, 0 AS CountsBUS3AxR, SUM(IF(k = 'MAV3', r, 0)) AS AmountMAV3AxR, SUM(k = 'MAV3' AND r > 0) AS CountsMAV3AxR,
         SUM(IF(k = 'MAV4', r, 0)) AS AmountMAV4AxR, SUM(k = 'MAV4' AND r > 0) AS CountsMAV4AxR, 0 AS AmountMAV4AxArR, 0 AS CountsMAV4AxArR,
         SUM(IF(k = 'MAV5', r, 0)) AS AmountMAV5AxR, SUM(k = 'MAV5' AND r > 0) AS CountsMAV5AxR, 0 AS AmountMAV5AxArR, 0 AS CountsMAV5AxArR,
         SUM(IF(k = 'MAV6', r, 0)) AS AmountMAV6AxR, SUM(k = 'MAV6' AND r > 0) AS CountsMAV6AxR, 0 AS AmountOSVR, 0 AS CountsOSVR, 0 AS AmountTRACTORR, 0 AS CountsTRACTORR,
         SUM(r > 0) AS TotalRCount, SUM(r) AS TotalRAmt,
         0 AS AmountLCVComm, 0 AS CountsLCVComm, 0 AS AmountMAV6AxAr, 0 AS CountsMAV6AxAr, 0 AS AmountLCVCommR, 0 AS CountsLCVCommR, 0 AS AmountMAV6AxArR, 0 AS CountsMAV6AxArR,
         SUM(IF(ak = 'CAR', a, 0)) AS AmountCARA, SUM(ak = 'CAR') AS CountsCARA, SUM(IF(ak = 'LCV', a, 0)) AS AmountLCVA, SUM(ak = 'LCV') AS CountsLCVA, 0 AS AmountLCVCommA, 0 AS CountsLCVCommA,
         SUM(IF(ak = 'BUS', a, 0)) AS AmountBusA, SUM(ak = 'BUS') AS CountsBusA, SUM(IF(ak = 'TRUCK', a, 0)) AS AmountTruckA, SUM(ak = 'TRUCK') AS CountsTruckA,
         0 AS AmountBUS3AxA, 0 AS CountsBUS3AxA, SUM(IF(ak = 'MAV3', a, 0)) AS AmountMAV3AxA, SUM(ak = 'MAV3') AS CountsMAV3AxA,
         SUM(IF(ak = 'MAV4', a, 0)) AS AmountMAV4AxA, SUM(ak = 'MAV4') AS CountsMAV4AxA, 0 AS AmountMAV4AxArA, 0 AS CountsMAV4AxArA,
         SUM(IF(ak = 'MAV5', a, 0)) AS AmountMAV5AxA, SUM(ak = 'MAV5') AS CountsMAV5AxA, 0 AS AmountMAV5AxArA, 0 AS CountsMAV5AxArA,
         SUM(IF(ak = 'MAV6', a, 0)) AS AmountMAV6AxA, SUM(ak = 'MAV6') AS CountsMAV6AxA, 0 AS AmountMAV6AxArA, 0 AS CountsMAV6AxArA, 0 AS AmountOSVA, 0 AS CountsOSVA, 0 AS AmountTRACTORA, 0 AS CountsTRACTORA,
         SUM(ak <> '') AS TotalACount, SUM(IF(ak <> '', a, 0)) AS TotalAAmt
  FROM (SELECT lt.PaymentMeansID, pm.Description AS Mop, w.SWBPaidAmount AS p, w.SWBRefundAmount AS r,
               IF(sc.ShortName = 'MAV', CONCAT('MAV', LEAST(GREATEST(IFNULL(lt.NoOfAxle, 0), 3), 6)), sc.ShortName) AS k, IFNULL(w.SWBAmount, 0) AS a,
               IF(w.AuditDateTime IS NULL, '', IF(au.ShortName = 'MAV', CONCAT('MAV', LEAST(GREATEST(IFNULL(lt.NoOfAxle, 0), 3), 6)), IFNULL(au.ShortName, ''))) AS ak
  FROM laneswbtransaction w
    JOIN lanetransactions lt ON lt.LaneTransactionNumber = w.LaneTransactionNumber
    LEFT JOIN mlaneconfiguration ln ON ln.TollLaneID = lt.LaneID AND ln.PlazaID = lt.PlazaID
    LEFT JOIN msubclass tc ON tc.SubClassID = lt.TCSubClassID
    LEFT JOIN msubclass ac ON ac.SubClassID = lt.AVCClassID
    LEFT JOIN msubclass au ON au.SubClassID = w.AuditorSubClassID
    LEFT JOIN mpaymentmeans pm ON pm.PaymentMeansID = lt.PaymentMeansID
    LEFT JOIN muserinfo u ON u.UserInfoID = lt.TCUserInfoID
    LEFT JOIN muserinfo su ON su.UserInfoID = w.SWBUserInfoID
    LEFT JOIN msubclass sc ON sc.SubClassID = w.SWBClassID
    LEFT JOIN shift s ON s.ID = lt.ShiftID
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(Fromdate) AND DATE(ToDate)) x
  GROUP BY PaymentMeansID, Mop ORDER BY PaymentMeansID;
  CALL USP_Reporting_Heading(ProjectID);
  SELECT sc.SubClassName AS Class, COUNT(*) AS Vehicles, SUM(w.SWBPaidAmount) AS SWBPaidAmount, SUM(w.SWBRefundAmount) AS SWBRefundAmount,
         SUM(w.SWBPaidAmount) - SUM(w.SWBRefundAmount) AS NetSWBAmount
  FROM laneswbtransaction w
    JOIN lanetransactions lt ON lt.LaneTransactionNumber = w.LaneTransactionNumber
    LEFT JOIN mlaneconfiguration ln ON ln.TollLaneID = lt.LaneID AND ln.PlazaID = lt.PlazaID
    LEFT JOIN msubclass tc ON tc.SubClassID = lt.TCSubClassID
    LEFT JOIN msubclass ac ON ac.SubClassID = lt.AVCClassID
    LEFT JOIN msubclass au ON au.SubClassID = lt.AuditClassID
    LEFT JOIN mpaymentmeans pm ON pm.PaymentMeansID = lt.PaymentMeansID
    LEFT JOIN muserinfo u ON u.UserInfoID = lt.TCUserInfoID
    LEFT JOIN muserinfo su ON su.UserInfoID = w.SWBUserInfoID
    LEFT JOIN msubclass sc ON sc.SubClassID = w.SWBClassID
    LEFT JOIN shift s ON s.ID = lt.ShiftID
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(Fromdate) AND DATE(ToDate)
  GROUP BY w.SWBClassID, sc.SubClassName ORDER BY w.SWBClassID;
  SELECT DATE_FORMAT(DATE(Fromdate), '%d-%m-%Y') AS Fromdatepar, DATE_FORMAT(DATE(ToDate), '%d-%m-%Y') AS ToDatepar, 'All' AS LANEIDPAR, 'All' AS SHIFTPAR,
         'All' AS Validate, 'All' AS DirectionName;
END //

-- Day book: traffic and collection per day, lane and shift; then heading, filter, by class, by payment and the totals.
DROP PROCEDURE IF EXISTS `USP_Reporting_DayBookReport` //
CREATE PROCEDURE `USP_Reporting_DayBookReport`(IN ProjectID VARCHAR(500), IN Fromdate VARCHAR(500), IN ToDate VARCHAR(500))
BEGIN
  SELECT DATE_FORMAT(DATE(lt.TDateTime), '%d-%m-%Y') AS OperationDate, lt.LaneID AS laneID, lt.ln_LaneName AS Lane, lt.s_ShiftName AS Shift,
         COUNT(*) AS Traffic, SUM(IF(lt.PaymentMeansID = 1, lt.TotalPaidAmount, 0)) AS CashAmount,
         SUM(IF(lt.PaymentMeansID = 10, lt.TotalPaidAmount, 0)) AS FastagAmount, SUM(lt.TotalPaidAmount) AS TotalAmount,
         SUM(lt.IsCancelled) AS TransactionCancelled, COUNT(*) AS PaidCount, SUM(lt.TotalPaidAmount) AS PaidAmount, 0 AS UnpaidAmount,
         0 AS DrafChequetAmount, 0 AS OperationTypeID, 0 AS RefundAmount, 0 AS NetShortageAmount, 0 AS GenExcessAmount, 0 AS TotalShiftOfday, 0 AS PendingTransactionforValidation, 0 AS FloatPendingForRecieving, 0 AS TotalRefundAmount, 0 AS BleadOFFReject, 0 AS FloatNo, 0 AS CashDifference, 0 AS TokenAssignAmt
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(Fromdate) AND DATE(ToDate)
  GROUP BY DATE(lt.TDateTime), lt.LaneID, lt.ln_LaneName, lt.s_ShiftName ORDER BY DATE(lt.TDateTime), lt.LaneID;
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(Fromdate, ToDate, NULL, NULL);
  SELECT lt.tc_SubClassName AS Class, COUNT(*) AS Traffic, SUM(lt.TotalPaidAmount) AS Revenue
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(Fromdate) AND DATE(ToDate)
  GROUP BY lt.TCSubClassID, lt.tc_SubClassName;
  SELECT lt.pm_Description AS PaymentMeans, COUNT(*) AS Traffic, SUM(lt.TotalPaidAmount) AS Revenue
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(Fromdate) AND DATE(ToDate)
  GROUP BY lt.PaymentMeansID, lt.pm_Description;
  SELECT COUNT(*) AS TotalTraffic, IFNULL(SUM(lt.TotalPaidAmount), 0) AS TotalRevenue
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(Fromdate) AND DATE(ToDate);
END //

-- Schedule M: the month's traffic and revenue by class and payment means.
DROP PROCEDURE IF EXISTS `USP_Reporting_MReport` //
CREATE PROCEDURE `USP_Reporting_MReport`(IN ProjectID VARCHAR(500), IN FilterMonth VARCHAR(500))
BEGIN
  DECLARE p_From, p_To VARCHAR(500) DEFAULT NULL;
  SET p_From = STR_TO_DATE(CONCAT(LEFT(FilterMonth, 7), '-01'), '%Y-%m-%d');
  SET p_To = LAST_DAY(p_From);
  SELECT lt.tc_SubClassName AS Class, COUNT(*) AS Traffic, SUM(lt.TotalPaidAmount) AS Revenue, lt.pm_Description AS PaymentMeans
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(p_From) AND DATE(p_To)
  GROUP BY lt.TCSubClassID, lt.tc_SubClassName, lt.pm_Description
  ORDER BY lt.TCSubClassID;
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(p_From, p_To, NULL, NULL);
END //

-- FASTag penalties of the date range by lane and class: paid, not paid and the amount paid; the filter its sheet prints.
DROP PROCEDURE IF EXISTS `USP_Reporting_FastagPenaltySummary` //
CREATE PROCEDURE `USP_Reporting_FastagPenaltySummary`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT lt.LaneID AS LaneNo, lt.tc_SubClassName AS Class, SUM(lt.FastagpenaltyPaidAmt > 0) AS PenaltyPaidcount, SUM(lt.FastagpenaltyPaidAmt = 0) AS TotalPenaltytransaction,
         SUM(lt.FastagpenaltyPaidAmt) AS FastagpenaltyPaidAmt
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE) AND lt.PenaltyAmount > 0
  GROUP BY lt.LaneID, lt.TCSubClassID, lt.tc_SubClassName ORDER BY lt.LaneID, lt.TCSubClassID;
  CALL USP_Reporting_Heading(ProjectID);
  SELECT DATE_FORMAT(DATE(FROMDATE), '%d-%m-%Y') AS FROMDATEPAR, DATE_FORMAT(DATE(TODATE), '%d-%m-%Y') AS TODATEPAR, 'All' AS VALIDATEPAR, 'All' AS LANEIDPAR,
         'All' AS SHIFTPAR, 'All' AS PENALTYPAIDSTATUS, 'All' AS DirectionName, DATE_FORMAT(NOW(), '%d-%m-%Y %H:%i:%s') AS GenerateDatetime;
END //

-- Traffic and revenue by payment means, by lane and in total, for the report procedures that end with them.
DROP PROCEDURE IF EXISTS `USP_Reporting_PaymentLaneTotals` //
CREATE PROCEDURE `USP_Reporting_PaymentLaneTotals`(IN p_ProjectID VARCHAR(500), IN p_From VARCHAR(500), IN p_To VARCHAR(500))
BEGIN
  SELECT lt.pm_Description AS PaymentMeans, COUNT(*) AS Traffic, SUM(lt.TotalPaidAmount) AS Revenue
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(p_ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(p_From) AND DATE(p_To)
  GROUP BY lt.PaymentMeansID, lt.pm_Description;
  SELECT lt.ln_LaneName AS Lane, COUNT(*) AS Traffic, SUM(lt.TotalPaidAmount) AS Revenue
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(p_ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(p_From) AND DATE(p_To)
  GROUP BY lt.LaneID, lt.ln_LaneName;
  SELECT COUNT(*) AS TotalTraffic, IFNULL(SUM(lt.TotalPaidAmount), 0) AS TotalRevenue
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(p_ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(p_From) AND DATE(p_To);
END //

-- Consolidated revenue by class and payment means; then heading, filter, by payment, by lane and the totals.
DROP PROCEDURE IF EXISTS `USP_Reporting_ConsolidatedRevenue` //
CREATE PROCEDURE `USP_Reporting_ConsolidatedRevenue`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT lt.tc_SubClassName AS Class, SUM(lt.PaymentMeansID = 1) AS CashTraffic, SUM(IF(lt.PaymentMeansID = 1, lt.TotalPaidAmount, 0)) AS CashAmount, SUM(lt.PaymentMeansID = 10) AS FastagTraffic, SUM(IF(lt.PaymentMeansID = 10, lt.TotalPaidAmount, 0)) AS FastagAmount, SUM(lt.ExemptionID > 0) AS ExemptTraffic, COUNT(*) AS TotalTraffic, SUM(lt.TotalPaidAmount) AS TotalAmount, SUM(lt.WimAmount) AS DREGISTEREDWIMAmount, SUM(lt.TotalPaidAmount) AS DREGISTEREDAmount
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)
  GROUP BY lt.TCSubClassID, lt.tc_SubClassName
  ORDER BY lt.TCSubClassID;
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(FROMDATE, TODATE, NULL, NULL);
  CALL USP_Reporting_PaymentLaneTotals(ProjectID, FROMDATE, TODATE);
END //

-- Toll traffic summary by class; then heading, filter, by payment, by lane and the totals.
DROP PROCEDURE IF EXISTS `USP_Reporting_TollTrafficSummary` //
CREATE PROCEDURE `USP_Reporting_TollTrafficSummary`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT lt.tc_SubClassName AS Class, COUNT(*) AS Traffic, SUM(lt.TotalPaidAmount) AS Revenue
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)
  GROUP BY lt.TCSubClassID, lt.tc_SubClassName
  ORDER BY lt.TCSubClassID;
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(FROMDATE, TODATE, NULL, NULL);
  CALL USP_Reporting_PaymentLaneTotals(ProjectID, FROMDATE, TODATE);
END //

-- WIM traffic census: weighed vehicles per class with its permissible weight in tonnes, how many were within
-- it and how many above it by 0-20, 20-40, 40-60, 60-80 and over 80 % (the columns the weekly census sheet
-- reads and totals; a class with no permissible weight counts as within).
DROP PROCEDURE IF EXISTS `USP_Reporting_WIMTrafficCensusReport` //
CREATE PROCEDURE `USP_Reporting_WIMTrafficCensusReport`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT Subclass, WtInTonne, COUNT(*) AS NoOfVeSplSize, SUM(Pct IS NULL OR Pct <= 0) AS NoOfVePerLmt, SUM(Pct > 0 AND Pct <= 20) AS NoOfVeUpto10,
         SUM(Pct > 20 AND Pct <= 40) AS NoOfVe10To20, SUM(Pct > 40 AND Pct <= 60) AS NoOfVeAbv20, SUM(Pct > 60 AND Pct <= 80) AS NoOfVe60to80, SUM(Pct > 80) AS NoofVeabv80
  FROM (SELECT lt.TCSubClassID, lt.tc_SubClassName AS Subclass, lt.tc_MaxWeight / 1000 AS WtInTonne, (lt.WIMWeight - lt.tc_MaxWeight) * 100 / NULLIF(lt.tc_MaxWeight, 0) AS Pct
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE) AND lt.WIMWeight > 0) x
  GROUP BY TCSubClassID, Subclass, WtInTonne
  ORDER BY TCSubClassID;
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(FROMDATE, TODATE, NULL, NULL);
END //

-- Schedule N: traffic by class in the chosen week, the week before and the same week a year earlier.
DROP PROCEDURE IF EXISTS `USP_Reporting_ScheduleNTrafficReport` //
CREATE PROCEDURE `USP_Reporting_ScheduleNTrafficReport`(IN ProjectID VARCHAR(500), IN CurrentWeekStart VARCHAR(500), IN CurrentWeekEnd VARCHAR(500), IN PreviousWeekStart VARCHAR(500), IN PreviousWeekEnd VARCHAR(500), IN PreviousYearCurrentWeekStart VARCHAR(500), IN PreviousYearCurrentWeekEnd VARCHAR(500))
BEGIN
  SELECT c.SubClassName AS Class,
    (SELECT COUNT(*) FROM lanetransactions lt WHERE lt.TCSubClassID = c.SubClassID AND DATE(lt.TDateTime) BETWEEN DATE(CurrentWeekStart) AND DATE(CurrentWeekEnd)) AS CurrentWeek,
    (SELECT COUNT(*) FROM lanetransactions lt WHERE lt.TCSubClassID = c.SubClassID AND DATE(lt.TDateTime) BETWEEN DATE(PreviousWeekStart) AND DATE(PreviousWeekEnd)) AS PreviousWeek,
    (SELECT COUNT(*) FROM lanetransactions lt WHERE lt.TCSubClassID = c.SubClassID AND DATE(lt.TDateTime) BETWEEN DATE(PreviousYearCurrentWeekStart) AND DATE(PreviousYearCurrentWeekEnd)) AS PreviousYearWeek
  FROM msubclass c WHERE c.Active = 1 ORDER BY c.SubClassID;
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(CurrentWeekStart, CurrentWeekEnd, NULL, NULL);
END //

-- Monthly traffic and revenue, day by day.
DROP PROCEDURE IF EXISTS `USP_Reporting_MonthlyTrafficRevenue` //
CREATE PROCEDURE `USP_Reporting_MonthlyTrafficRevenue`(IN ProjectID VARCHAR(500), IN FilerMonth VARCHAR(500))
BEGIN
  DECLARE p_From, p_To VARCHAR(500) DEFAULT NULL;
  SET p_From = STR_TO_DATE(CONCAT(LEFT(FilerMonth, 7), '-01'), '%Y-%m-%d');
  SET p_To = LAST_DAY(p_From);
  SELECT DATE_FORMAT(DATE(lt.TDateTime), '%d-%m-%Y') AS OperationDate, COUNT(*) AS Traffic, SUM(lt.TotalPaidAmount) AS Revenue
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(p_From) AND DATE(p_To)
  GROUP BY DATE(lt.TDateTime)
  ORDER BY DATE(lt.TDateTime);
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(p_From, p_To, NULL, NULL);
END //

-- AVC accuracy: share of transactions whose AVC class equals the collector's class, by class.
DROP PROCEDURE IF EXISTS `USP_Reporting_AVCAccuracyDetail` //
CREATE PROCEDURE `USP_Reporting_AVCAccuracyDetail`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT lt.tc_SubClassName AS Class, COUNT(*) AS TotalTraffic, SUM(lt.AVCClassID = lt.TCSubClassID) AS AVCMatched, SUM(lt.AVCClassID <> lt.TCSubClassID) AS AVCMismatched, ROUND(SUM(lt.AVCClassID = lt.TCSubClassID) * 100 / COUNT(*), 2) AS AccuracyPercent
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)
  GROUP BY lt.TCSubClassID, lt.tc_SubClassName
  ORDER BY lt.TCSubClassID;
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(FROMDATE, TODATE, NULL, NULL);
END //

-- Monthly fee statement by payment means and class.
DROP PROCEDURE IF EXISTS `USP_Reporting_MonthlyFeeStatement` //
CREATE PROCEDURE `USP_Reporting_MonthlyFeeStatement`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT lt.PaymentMeansID, lt.pm_Description AS PaymentMeans, lt.TCSubClassID AS SubClassOrder, lt.tc_SubClassName AS Class, COUNT(*) AS Traffic, SUM(lt.TotalPaidAmount) AS Fee, SUM(lt.TotalPaidAmount) AS TotalFeeCollected
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)
  GROUP BY lt.PaymentMeansID, lt.pm_Description, lt.TCSubClassID, lt.tc_SubClassName
  ORDER BY lt.PaymentMeansID, lt.TCSubClassID;
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(FROMDATE, TODATE, NULL, NULL);
END //

-- MIS: the day's traffic and revenue by class, and by payment means after the heading and filter.
DROP PROCEDURE IF EXISTS `USP_Reporting_MIS` //
CREATE PROCEDURE `USP_Reporting_MIS`(IN ProjectID VARCHAR(500), IN Operationday VARCHAR(500))
BEGIN
  SELECT lt.tc_SubClassName AS Class, COUNT(*) AS Traffic, SUM(lt.TotalPaidAmount) AS Revenue
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) = DATE(Operationday)
  GROUP BY lt.TCSubClassID, lt.tc_SubClassName
  ORDER BY lt.TCSubClassID;
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(Operationday, Operationday, NULL, NULL);
  SELECT lt.pm_Description AS PaymentMeans, COUNT(*) AS Traffic, SUM(lt.TotalPaidAmount) AS Revenue
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) = DATE(Operationday)
  GROUP BY lt.PaymentMeansID, lt.pm_Description;
END //

-- Weighed vehicles by how far they were above their class's permissible weight (WIMDISC), as the
-- Excel sheet reads them: Table the totals per class, Table1 per band and class, Table3 the filter
-- (Table2 is the heading). Traffic and revenue by payment: SL single journey (cash, dynamic QR),
-- MP pass, FASTAG, Exemption; RJ, RJV and DR (return journeys) stay 0, the lane transactions keep
-- no journey type.
DROP PROCEDURE IF EXISTS `USP_Reporting_WimPercentageWiseReport` //
CREATE PROCEDURE `USP_Reporting_WimPercentageWiseReport`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_rv_wimpct;
  CREATE TEMPORARY TABLE tmp_rv_wimpct AS
  SELECT CASE WHEN lt.WIMWeight <= tc.MaxWeight THEN 'Within limit' WHEN (lt.WIMWeight - tc.MaxWeight) * 100 / tc.MaxWeight <= 10 THEN 'Up to 10%' WHEN (lt.WIMWeight - tc.MaxWeight) * 100 / tc.MaxWeight <= 20 THEN '10% to 20%' ELSE 'Above 20%' END AS WIMDISC,
         lt.WIMWeight * 100 / tc.MaxWeight AS LoadPercent, lt.TCSubClassID, tc.SubClassName AS SUBCLASS, lt.PaymentMeansID, lt.TotalPaidAmount
  FROM lanetransactions lt JOIN msubclass tc ON tc.SubClassID = lt.TCSubClassID
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE) AND lt.WIMWeight > 0 AND tc.MaxWeight > 0;
  SELECT SUBCLASS, SUM(PaymentMeansID IN (1, 5)) AS SLTraffic, SUM(IF(PaymentMeansID IN (1, 5), TotalPaidAmount, 0)) AS SLAmount, 0 AS RJTraffic, 0.00 AS RJAmount,
         0 AS RJVTraffic, 0.00 AS RJVAmount, 0 AS DRTraffic, 0.00 AS DRAmount, SUM(PaymentMeansID = 4) AS MPTraffic, SUM(IF(PaymentMeansID = 4, TotalPaidAmount, 0)) AS MPAmount,
         SUM(PaymentMeansID = 10) AS FASTAGTraffic, SUM(IF(PaymentMeansID = 10, TotalPaidAmount, 0)) AS FASTAGAmount, SUM(PaymentMeansID = 3) AS ExemptionTraffic,
         SUM(IF(PaymentMeansID = 3, TotalPaidAmount, 0)) AS ExemptionAmount, COUNT(*) AS TotalSumTraffic, SUM(TotalPaidAmount) AS TotalSumAmt
  FROM tmp_rv_wimpct GROUP BY TCSubClassID, SUBCLASS ORDER BY TCSubClassID;
  SELECT WIMDISC, SUBCLASS, SUM(PaymentMeansID IN (1, 5)) AS SLTraffic, SUM(IF(PaymentMeansID IN (1, 5), TotalPaidAmount, 0)) AS SLAmount, 0 AS RJTraffic, 0.00 AS RJAmount,
         0 AS RJVTraffic, 0.00 AS RJVAmount, 0 AS DRTraffic, 0.00 AS DRAmount, SUM(PaymentMeansID = 4) AS MPTraffic, SUM(IF(PaymentMeansID = 4, TotalPaidAmount, 0)) AS MPAmount,
         SUM(PaymentMeansID = 10) AS FASTAGTraffic, SUM(IF(PaymentMeansID = 10, TotalPaidAmount, 0)) AS FASTAGAmount, SUM(PaymentMeansID = 3) AS ExemptionTraffic,
         SUM(IF(PaymentMeansID = 3, TotalPaidAmount, 0)) AS ExemptionAmount, COUNT(*) AS TotalTraffic, SUM(TotalPaidAmount) AS TotalAmt
  FROM tmp_rv_wimpct GROUP BY WIMDISC, TCSubClassID, SUBCLASS ORDER BY MIN(LoadPercent), TCSubClassID;
  DROP TEMPORARY TABLE IF EXISTS tmp_rv_wimpct;
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_SheetFilter(FROMDATE, TODATE);
END //

-- The filter of a report whose sheet reads the *PAR names, also under the names the PDF reads
-- (no lane, shift, user, operation type or direction filter: all of each).
DROP PROCEDURE IF EXISTS USP_Reporting_SheetFilter //
CREATE PROCEDURE USP_Reporting_SheetFilter(IN p_From VARCHAR(30), IN p_To VARCHAR(30))
BEGIN
  SELECT DATE_FORMAT(DATE(p_From), '%d-%m-%Y') AS FROMDATE, DATE_FORMAT(DATE(p_To), '%d-%m-%Y') AS TODATE, '0' AS LaneID, '0' AS Shift, '0' AS UserID,
         DATE_FORMAT(DATE(p_From), '%d-%m-%Y') AS FROMDATEPAR, DATE_FORMAT(DATE(p_To), '%d-%m-%Y') AS TODATEPAR,
         'All' AS LANEIDPAR, 'All' AS SHIFTPAR, 'All' AS USERIDPAR, 'All' AS VALIDATEPAR, 'All' AS Validate, 'All' AS DirectionName,
         DATE_FORMAT(NOW(), '%d-%m-%Y %H:%i:%s') AS GenerateDatetime;
END //

-- Class-wise traffic with its split by payment.
DROP PROCEDURE IF EXISTS `USP_Reporting_ClasswiseTrafficReport` //
CREATE PROCEDURE `USP_Reporting_ClasswiseTrafficReport`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT lt.tc_SubClassName AS Class, COUNT(*) AS Traffic, SUM(lt.TotalPaidAmount) AS Revenue, SUM(lt.PaymentMeansID = 1) AS Cash, SUM(lt.PaymentMeansID = 10) AS Fastag, SUM(lt.ExemptionID > 0) AS Exempted
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)
  GROUP BY lt.TCSubClassID, lt.tc_SubClassName
  ORDER BY lt.TCSubClassID;
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(FROMDATE, TODATE, NULL, NULL);
END //

-- Shortage and excess of each collector's shift: declared and audited cash against what the lane registered.
-- NH-2 (p_NH2 1) keeps the collector's name (TcName) after the user, where its PDF reads it.
DROP PROCEDURE IF EXISTS USP_Reporting_ExcessShortageRows //
CREATE PROCEDURE USP_Reporting_ExcessShortageRows(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500), IN p_NH2 INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_rv_excess;
  CREATE TEMPORARY TABLE tmp_rv_excess AS
  SELECT OperationMonth, ShiftsType, TCUserID, TcName, ShiftOrigin, TotalSyatemAmount, TotalDeclareAmt, TotalAuditAmount,
         LEAST(TotalAuditAmount - TotalSyatemAmount, 0) AS ShortageAmt, GREATEST(TotalAuditAmount - TotalSyatemAmount, 0) AS AccessAmt,
         LEAST(-WimAmount, 0) AS WimShortage, 0.00 AS WimExcess,
         LEAST(TotalDeclareAmt - TotalSyatemAmount, 0) AS DeclareShortage, GREATEST(TotalDeclareAmt - TotalSyatemAmount, 0) AS Declareexcess
  FROM (SELECT DATE_FORMAT(los.ShiftStartDateTime, '%d-%m-%Y') AS OperationMonth, s.ShiftName AS ShiftsType, u.UserID AS TCUserID,
               TRIM(CONCAT_WS(' ', u.FirstName, u.LastName)) AS TcName, ln.LaneName AS ShiftOrigin, (SELECT IFNULL(SUM(lt.TotalPaidAmount), 0) FROM lanetransactions lt WHERE lt.TCUserInfoID = los.TCUserInfoID AND lt.ShiftID = los.ShiftID AND lt.LaneID = los.LaneID AND DATE(lt.TDateTime) = DATE(los.ShiftStartDateTime)) AS TotalSyatemAmount, los.DeclaredAmount AS TotalDeclareAmt,
               los.AuditAmount AS TotalAuditAmount, 0 AS WimAmount
  FROM laneoperatorshift los
    JOIN muserinfo u ON u.UserInfoID = los.TCUserInfoID
    LEFT JOIN shift s ON s.ID = los.ShiftID
    LEFT JOIN mlaneconfiguration ln ON ln.TollLaneID = los.LaneID AND ln.PlazaID = los.PlazaID
  WHERE DATE(los.ShiftStartDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)) x;
  IF p_NH2 = 0 THEN ALTER TABLE tmp_rv_excess DROP COLUMN TcName; END IF;
  SELECT * FROM tmp_rv_excess ORDER BY OperationMonth, TCUserID;
  DROP TEMPORARY TABLE tmp_rv_excess;
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(FROMDATE, TODATE, NULL, NULL);
END //
DROP PROCEDURE IF EXISTS `USP_Reporting_ExcessShortage` //
CREATE PROCEDURE `USP_Reporting_ExcessShortage`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN CALL USP_Reporting_ExcessShortageRows(ProjectID, FROMDATE, TODATE, 0); END //

-- Shortage and excess per collector over the date range: the shifts' declared cash against what the
-- lane registered (short and over summed per shift), then the heading and the filter its sheet prints.
DROP PROCEDURE IF EXISTS `USP_Reporting_ShortageExcessSummary_Report` //
CREATE PROCEDURE `USP_Reporting_ShortageExcessSummary_Report`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT TCUserID, CollectorName, GROUP_CONCAT(DISTINCT ShiftOrigin ORDER BY ShiftOrigin) AS ShiftOrigin, SUM(LEAST(Diff, 0)) AS DeclareShortage,
         SUM(GREATEST(Diff, 0)) AS Declareexcess, SUM(Diff) AS Difference
  FROM (SELECT u.UserID AS TCUserID, TRIM(CONCAT_WS(' ', u.FirstName, u.LastName)) AS CollectorName, ln.LaneName AS ShiftOrigin,
               los.DeclaredAmount - (SELECT IFNULL(SUM(lt.TotalPaidAmount), 0) FROM lanetransactions lt WHERE lt.TCUserInfoID = los.TCUserInfoID AND lt.ShiftID = los.ShiftID AND lt.LaneID = los.LaneID AND DATE(lt.TDateTime) = DATE(los.ShiftStartDateTime)) AS Diff
  FROM laneoperatorshift los
    JOIN muserinfo u ON u.UserInfoID = los.TCUserInfoID
    LEFT JOIN shift s ON s.ID = los.ShiftID
    LEFT JOIN mlaneconfiguration ln ON ln.TollLaneID = los.LaneID AND ln.PlazaID = los.PlazaID
  WHERE DATE(los.ShiftStartDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)) x
  GROUP BY TCUserID, CollectorName ORDER BY TCUserID;
  CALL USP_Reporting_Heading(ProjectID);
  SELECT DATE_FORMAT(DATE(FROMDATE), '%d-%m-%Y') AS FROMDATE, DATE_FORMAT(DATE(TODATE), '%d-%m-%Y') AS TODATE, 'All' AS Shift, 'All' AS UserID,
         'All' AS ShortExcess, 'All' AS DirectionName, DATE_FORMAT(NOW(), '%d-%m-%Y %H:%i:%s') AS Generatedatetime;
END //

-- Hourly traffic by class.
DROP PROCEDURE IF EXISTS `USP_Reporting_HourlytrafficReport` //
CREATE PROCEDURE `USP_Reporting_HourlytrafficReport`(IN ProjectID VARCHAR(500), IN Fromdate VARCHAR(500), IN ToDate VARCHAR(500))
BEGIN
  SELECT LPAD(HOUR(lt.TDateTime), 2, '0') AS Hour, SUM(lt.TCSubClassID = 1) AS CAR, SUM(lt.TCSubClassID = 2) AS LCV, SUM(lt.TCSubClassID = 3) AS BUS, SUM(lt.TCSubClassID = 4) AS TRUCK, SUM(lt.TCSubClassID = 5) AS MAV, COUNT(*) AS Total
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(Fromdate) AND DATE(ToDate)
  GROUP BY HOUR(lt.TDateTime)
  ORDER BY HOUR(lt.TDateTime);
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(Fromdate, ToDate, NULL, NULL);
END //

-- Lane-wise hourly traffic (lane, day and hour as text, traffic as a whole number).
DROP PROCEDURE IF EXISTS `USP_Reporting_LaneWiseHourlytrafficReport` //
CREATE PROCEDURE `USP_Reporting_LaneWiseHourlytrafficReport`(IN ProjectID VARCHAR(500), IN Fromdate VARCHAR(500), IN ToDate VARCHAR(500))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_lanehour;
  CREATE TEMPORARY TABLE tmp_lanehour (LaneName VARCHAR(100), OperationDay VARCHAR(20), Hour VARCHAR(2), Traffic INT);
  INSERT INTO tmp_lanehour
  SELECT IFNULL(lt.ln_LaneName, CONCAT('Lane ', lt.LaneID)), DATE_FORMAT(DATE(lt.TDateTime), '%d-%m-%Y'), LPAD(HOUR(lt.TDateTime), 2, '0'), COUNT(*)
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(Fromdate) AND DATE(ToDate)
  GROUP BY lt.LaneID, lt.ln_LaneName, DATE(lt.TDateTime), HOUR(lt.TDateTime);
  SELECT LaneName, OperationDay, Hour, Traffic FROM tmp_lanehour ORDER BY OperationDay, Hour, LaneName;
  DROP TEMPORARY TABLE tmp_lanehour;
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(Fromdate, ToDate, NULL, NULL);
END //

-- WIM traffic: weighed vehicles and WIM revenue per day and class.
DROP PROCEDURE IF EXISTS `USP_Reporting_WimTraffic` //
CREATE PROCEDURE `USP_Reporting_WimTraffic`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT DATE_FORMAT(DATE(lt.TDateTime), '%d-%m-%Y') AS OperationDate, SUM(lt.TCSubClassID = 1) AS CARVolume, SUM(IF(lt.TCSubClassID = 1, lt.WimAmount, 0)) AS CARRevenue, SUM(lt.TCSubClassID = 2) AS LCVVolume, SUM(IF(lt.TCSubClassID = 2, lt.WimAmount, 0)) AS LCVRevenue, SUM(lt.TCSubClassID = 0) AS LCVCOMMVolume, SUM(IF(lt.TCSubClassID = 0, lt.WimAmount, 0)) AS LCVCOMMRevenue, SUM(lt.TCSubClassID = 3) AS BUSVolume, SUM(IF(lt.TCSubClassID = 3, lt.WimAmount, 0)) AS BUSRevenue, SUM(lt.TCSubClassID = 4) AS TRUCKVolume, SUM(IF(lt.TCSubClassID = 4, lt.WimAmount, 0)) AS TRUCKRevenue, SUM(lt.TCSubClassID = 0) AS BUS3AXVolume, SUM(IF(lt.TCSubClassID = 0, lt.WimAmount, 0)) AS BUS3AXRevenue, SUM(lt.TCSubClassID = 5) AS MAV3AXVolume, SUM(IF(lt.TCSubClassID = 5, lt.WimAmount, 0)) AS MAV3AXRevenue, SUM(lt.TCSubClassID = 0) AS MAV4AXVolume, SUM(IF(lt.TCSubClassID = 0, lt.WimAmount, 0)) AS MAV4AXRevenue, SUM(lt.TCSubClassID = 0) AS MAV4AXARVolume, SUM(IF(lt.TCSubClassID = 0, lt.WimAmount, 0)) AS MAV4AXARRevenue, SUM(lt.TCSubClassID = 0) AS MAV5AXVolume, SUM(IF(lt.TCSubClassID = 0, lt.WimAmount, 0)) AS MAV5AXRevenue, SUM(lt.TCSubClassID = 0) AS MAV5AXARVolume, SUM(IF(lt.TCSubClassID = 0, lt.WimAmount, 0)) AS MAV5AXARRevenue, SUM(lt.TCSubClassID = 0) AS MAV6AXVolume, SUM(IF(lt.TCSubClassID = 0, lt.WimAmount, 0)) AS MAV6AXRevenue, SUM(lt.TCSubClassID = 0) AS OSVVolume, SUM(IF(lt.TCSubClassID = 0, lt.WimAmount, 0)) AS OSVRevenue, SUM(lt.TCSubClassID = 0) AS COMTRACTORVolume, SUM(IF(lt.TCSubClassID = 0, lt.WimAmount, 0)) AS COMTRACTORRevenue, COUNT(*) AS TotalVolume, SUM(lt.WimAmount) AS TotalRevenue
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE) AND lt.WIMWeight > 0
  GROUP BY DATE(lt.TDateTime)
  ORDER BY DATE(lt.TDateTime);
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(FROMDATE, TODATE, NULL, NULL);
END //

-- Exempted vehicles by exemption category and class, with a total row last.
DROP PROCEDURE IF EXISTS `USP_Reporting_ExemptionClassReport` //
CREATE PROCEDURE `USP_Reporting_ExemptionClassReport`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT ExemptionCategory, CAR, LCV, BUS, TRUCK, MAV, Total, ExemptionOrder FROM (
  SELECT IFNULL((SELECT e.ExemptionName FROM mexemptions e WHERE e.ExemptionID = lt.ExemptionID), CONCAT('Exemption ', lt.ExemptionID)) AS ExemptionCategory, SUM(lt.TCSubClassID = 1) AS CAR, SUM(lt.TCSubClassID = 2) AS LCV, SUM(lt.TCSubClassID = 3) AS BUS, SUM(lt.TCSubClassID = 4) AS TRUCK, SUM(lt.TCSubClassID = 5) AS MAV, COUNT(*) AS Total, lt.ExemptionID AS ExemptionOrder
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE) AND lt.ExemptionID > 0
  GROUP BY lt.ExemptionID
  UNION ALL
  SELECT 'Total', SUM(lt.TCSubClassID = 1), SUM(lt.TCSubClassID = 2), SUM(lt.TCSubClassID = 3), SUM(lt.TCSubClassID = 4), SUM(lt.TCSubClassID = 5), COUNT(*), 999999
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE) AND lt.ExemptionID > 0) x ORDER BY ExemptionOrder;
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(FROMDATE, TODATE, NULL, NULL);
END //

-- Day end: the day's traffic and collection per lane.
DROP PROCEDURE IF EXISTS `USP_Reporting_DayEndDetail_NH2` //
CREATE PROCEDURE `USP_Reporting_DayEndDetail_NH2`(IN ProjectID VARCHAR(500), IN Operationday VARCHAR(500))
BEGIN
  SELECT lt.ln_LaneName AS Lane, COUNT(*) AS Traffic, SUM(lt.TotalPaidAmount) AS Revenue, SUM(lt.PaymentMeansID = 1) AS CashTraffic, SUM(lt.PaymentMeansID = 10) AS FastagTraffic
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) = DATE(Operationday)
  GROUP BY lt.LaneID, lt.ln_LaneName
  ORDER BY lt.LaneID;
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(Operationday, Operationday, NULL, NULL);
END //

-- Shift end: the shift's traffic and collection per lane.
DROP PROCEDURE IF EXISTS `USP_Reporting_ShiftEndDetail_NH2` //
CREATE PROCEDURE `USP_Reporting_ShiftEndDetail_NH2`(IN ProjectID VARCHAR(500), IN Operationday VARCHAR(500), IN Shift VARCHAR(500))
BEGIN
  SELECT lt.ln_LaneName AS Lane, COUNT(*) AS Traffic, SUM(lt.TotalPaidAmount) AS Revenue, lt.s_ShiftName AS Shift
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) = DATE(Operationday) AND fn_rv_picked(Shift, lt.ShiftID) = 1
  GROUP BY lt.LaneID, lt.ln_LaneName, lt.s_ShiftName
  ORDER BY lt.LaneID;
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(Operationday, Operationday, NULL, NULL);
END //

-- RFID against hand-held (HHM) classification per lane, as the Excel sheet reads it: reads of the
-- fixed reader (tag class), the hand-held reader (HHM class) and FASTag payments without a tag read
-- (manual, AVC class), each with its accuracy against the collector's class. NH-2 adds the manual
-- VRN (CRIMS) columns; no table holds CRIMS reads, so they are 0 and their accuracy empty.
DROP PROCEDURE IF EXISTS USP_Reporting_RFIDvsHHMRows //
CREATE PROCEDURE USP_Reporting_RFIDvsHHMRows(IN p_ProjectID VARCHAR(500), IN p_From VARCHAR(500), IN p_To VARCHAR(500), IN p_NH2 INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_rv_rfid;
  CREATE TEMPORARY TABLE tmp_rv_rfid AS
  SELECT IFNULL(ln.LaneName, lt.LaneID) AS Lane, SUM(IFNULL(lt.TAGAVCID, 0) > 0) AS FixedRFIDcount, SUM(IFNULL(lt.HHMClassID, 0) > 0) AS HHRCount,
         SUM(lt.PaymentMeansID = 10 AND IFNULL(lt.FtagId, '') = '') AS ManualFasTagTxn, COUNT(*) AS TotalCount,
         ROUND(SUM(IFNULL(lt.TAGAVCID, 0) > 0 AND lt.TAGAVCID = lt.TCSubClassID) * 100 / NULLIF(SUM(IFNULL(lt.TAGAVCID, 0) > 0), 0), 2) AS FixedRFIDaccuracy,
         ROUND(SUM(IFNULL(lt.HHMClassID, 0) > 0 AND lt.HHMClassID = lt.TCSubClassID) * 100 / NULLIF(SUM(IFNULL(lt.HHMClassID, 0) > 0), 0), 2) AS HHRAccuracy,
         ROUND(SUM(lt.PaymentMeansID = 10 AND IFNULL(lt.FtagId, '') = '' AND lt.AVCClassID = lt.TCSubClassID) * 100
               / NULLIF(SUM(lt.PaymentMeansID = 10 AND IFNULL(lt.FtagId, '') = ''), 0), 2) AS ManualFasTagTxnAccuracy
  FROM lanetransactions lt LEFT JOIN mlaneconfiguration ln ON ln.TollLaneID = lt.LaneID AND ln.PlazaID = lt.PlazaID
  WHERE lt.ProjectID = IFNULL(NULLIF(p_ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(p_From) AND DATE(p_To)
  GROUP BY lt.LaneID, ln.LaneName ORDER BY lt.LaneID;
  IF p_NH2 = 1 THEN
    SELECT Lane AS LaneNo, FixedRFIDcount, HHRCount, ManualFasTagTxn, 0 AS CRIMSCount, TotalCount, FixedRFIDaccuracy, HHRAccuracy, ManualFasTagTxnAccuracy, NULL AS CRIMSAccuracy FROM tmp_rv_rfid;
  ELSE
    SELECT Lane AS LaneID, FixedRFIDcount, HHRCount, ManualFasTagTxn, TotalCount, FixedRFIDaccuracy, HHRAccuracy, ManualFasTagTxnAccuracy FROM tmp_rv_rfid;
  END IF;
  DROP TEMPORARY TABLE IF EXISTS tmp_rv_rfid;
  CALL USP_Reporting_Heading(p_ProjectID);
  SELECT DATE_FORMAT(DATE(p_From), '%d-%m-%Y') AS FROMDATEPAR, DATE_FORMAT(DATE(p_To), '%d-%m-%Y') AS TODATEPAR, 'All' AS LANEIDPAR, 'All' AS SHIFTPAR,
         'All' AS Validate, DATE_FORMAT(NOW(), '%d-%m-%Y %H:%i:%s') AS Generatedatetime;
  SELECT ROUND(SUM(IFNULL(lt.TAGAVCID, 0) > 0 AND lt.TAGAVCID = lt.TCSubClassID) * 100 / NULLIF(SUM(IFNULL(lt.TAGAVCID, 0) > 0), 0), 2) AS TotalFixedRFIDaccuracy,
         ROUND(SUM(IFNULL(lt.HHMClassID, 0) > 0 AND lt.HHMClassID = lt.TCSubClassID) * 100 / NULLIF(SUM(IFNULL(lt.HHMClassID, 0) > 0), 0), 2) AS TotalHHRAccuracy,
         ROUND(SUM(lt.PaymentMeansID = 10 AND IFNULL(lt.FtagId, '') = '' AND lt.AVCClassID = lt.TCSubClassID) * 100
               / NULLIF(SUM(lt.PaymentMeansID = 10 AND IFNULL(lt.FtagId, '') = ''), 0), 2) AS TotalManualFasTagTxnAccuracy,
         NULL AS TotalCRIMSAccuracy
  FROM lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(p_ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(p_From) AND DATE(p_To);
END //

DROP PROCEDURE IF EXISTS `USP_Reporting_RFIDvsHHMAccuracy` //
CREATE PROCEDURE `USP_Reporting_RFIDvsHHMAccuracy`(IN projectId VARCHAR(500), IN FromDate VARCHAR(500), IN ToDate VARCHAR(500))
BEGIN
  CALL USP_Reporting_RFIDvsHHMRows(projectId, FromDate, ToDate, 0);
END //

DROP PROCEDURE IF EXISTS `USP_Reporting_RFIDvsHHMAccuracy_NH2` //
CREATE PROCEDURE `USP_Reporting_RFIDvsHHMAccuracy_NH2`(IN projectId VARCHAR(500), IN FromDate VARCHAR(500), IN ToDate VARCHAR(500))
BEGIN
  CALL USP_Reporting_RFIDvsHHMRows(projectId, FromDate, ToDate, 1);
END //

-- Master transaction details: each transaction with its AVC and FASTag numbers and classes.
DROP PROCEDURE IF EXISTS `USP_Reporting_TransactionStatusReport` //
CREATE PROCEDURE `USP_Reporting_TransactionStatusReport`(IN ProjectID VARCHAR(500), IN FromDate VARCHAR(500), IN ToDate VARCHAR(500))
BEGIN
  SELECT CAST(lt.LaneTransactionNumber AS CHAR) AS TransactionNumber, CAST(lt.AVCTransactionNumber AS CHAR) AS AVCTransactionNumber, lt.FastagTransactionNumber, DATE_FORMAT(lt.TDateTime, '%d-%m-%Y %H:%i:%s') AS DateTime, lt.ln_LaneName AS LaneNo, lt.TagClassID AS TagClass, lt.tc_ShortName AS TCClass, lt.ac_ShortName AS AVCClass, lt.VehicleNumber, lt.u_UserID, lt.CardID AS TagID, lt.tc_ShortName AS MapperClass, '' AS LPICImage, '' AS ICSImage, '' AS ProfilerImage
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(FromDate) AND DATE(ToDate);
  CALL USP_Reporting_Heading(ProjectID);
  SELECT DATE_FORMAT(DATE(FromDate), '%d-%m-%Y') AS FromDate, DATE_FORMAT(DATE(ToDate), '%d-%m-%Y') AS ToDate, DATE_FORMAT(NOW(), '%d-%m-%Y %H:%i:%s') AS Generatedatetime,
         'LPIC' AS TypeOfImages, 'All' AS VehicleNumber, 'All' AS TagID, 'All' AS Shift, 'All' AS LaneNo, 'All' AS JourneyType, 'All' AS Class,
         'All' AS LaneDirection, 'All' AS TransactionNo, 'All' AS Discrepancy;
END //

-- ANPR against collector vehicle numbers: each pair, then the share that matched.
DROP PROCEDURE IF EXISTS `USP_Reporting_ANPRAndTCVRNAccuracy` //
CREATE PROCEDURE `USP_Reporting_ANPRAndTCVRNAccuracy`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT @n := @n + 1 AS SrNo, TCVRN, ANPRVRN FROM (
  SELECT lt.VehicleNumber AS TCVRN, lt.ANPRNumber AS ANPRVRN
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE) AND lt.ANPRNumber IS NOT NULL
  ORDER BY lt.TDateTime) x, (SELECT @n := 0) n;
  SELECT ROUND(SUM(lt.VehicleNumber <> lt.ANPRNumber) * 100 / COUNT(*), 2) AS ManuallyChanges, ROUND(SUM(lt.VehicleNumber = lt.ANPRNumber) * 100 / COUNT(*), 2) AS ANPRAccuracy
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE) AND lt.ANPRNumber IS NOT NULL;
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(FROMDATE, TODATE, NULL, NULL);
END //

-- DTSL history: the lanes' table transfers in the date range.
DROP PROCEDURE IF EXISTS `USP_Reporting_DTSLHistory` //
CREATE PROCEDURE `USP_Reporting_DTSLHistory`(IN projectId VARCHAR(500), IN FromDate VARCHAR(500), IN ToDate VARCHAR(500))
BEGIN
  SELECT h.ID, h.LaneNo, h.TableName, h.RecordCount, DATE_FORMAT(h.SyncDateTime, '%d-%m-%Y %H:%i:%s') AS SyncDateTime, h.Status
  FROM dtslhistory h WHERE DATE(h.SyncDateTime) BETWEEN DATE(FromDate) AND DATE(ToDate) ORDER BY h.SyncDateTime;
  CALL USP_Reporting_Heading(projectId);
  CALL USP_Reporting_Filter(FromDate, ToDate, NULL, NULL);
END //

-- TMS change report: master data changes in the date range.
DROP PROCEDURE IF EXISTS `USP_Reporting_MasterHistory` //
CREATE PROCEDURE `USP_Reporting_MasterHistory`(IN ProjectID VARCHAR(500), IN FromDate VARCHAR(500), IN ToDate VARCHAR(500))
BEGIN
  SELECT DATE_FORMAT(h.ChangeDate, '%d-%m-%Y %H:%i:%s') AS ChangeDate, m.ModuleName, p.PageName, h.ChangeDescription, h.ChangeBy, h.SystemIp
  FROM mdatachangehistory h LEFT JOIN mmodules m ON m.ModuleID = h.ModuleID LEFT JOIN mmodulespage p ON p.PageID = h.PageID
  WHERE DATE(h.ChangeDate) BETWEEN DATE(FromDate) AND DATE(ToDate) ORDER BY h.ChangeDate;
  CALL USP_Reporting_Heading(ProjectID);
  SELECT DATE_FORMAT(DATE(FromDate), '%d-%m-%Y') AS FromDate, DATE_FORMAT(DATE(ToDate), '%d-%m-%Y') AS ToDate, DATE_FORMAT(NOW(), '%d-%m-%Y %H:%i:%s') AS GenerateDatetime;
END //

-- Sign-ins of users in the date range.
DROP PROCEDURE IF EXISTS `USP_Reporting_LoginUsingRoster_Report` //
CREATE PROCEDURE `USP_Reporting_LoginUsingRoster_Report`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT r.RoleName AS UserRole, u.UserID, CONCAT_WS(' ', u.FirstName, u.LastName) AS UserName, DATE_FORMAT(h.LoginTime, '%d-%m-%Y') AS OperationDate,
         '' AS ShiftType, IF(h.LogoutTime IS NULL, 'Logged in', 'Logged out') AS LoginStatus, '' AS FloatStatus,
         DATE_FORMAT(h.LoginTime, '%d-%m-%Y %H:%i:%s') AS RosterCreatedDate, '' AS PlazaController
  FROM loginhistory h JOIN muserinfo u ON u.UserInfoID = h.UserInfoID LEFT JOIN muserrole r ON r.UserRoleID = u.UserRoleID
  WHERE DATE(h.LoginTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE) ORDER BY h.LoginTime;
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(FROMDATE, TODATE, NULL, NULL);
END //

-- Collectors' lane shifts: online while the shift is open.
DROP PROCEDURE IF EXISTS `USP_Reporting_OnlineOffline` //
CREATE PROCEDURE `USP_Reporting_OnlineOffline`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT u.UserID AS TCUserID, s.ShiftName AS ShiftsType, ln.LaneName AS LaneID, DATE_FORMAT(los.ShiftStartDateTime, '%d-%m-%Y %H:%i:%s') AS ShiftStartDateTime,
         DATE_FORMAT(los.ShiftEndDateTime, '%d-%m-%Y %H:%i:%s') AS ShiftEndDateTime, TIMESTAMPDIFF(MINUTE, los.ShiftStartDateTime, IFNULL(los.ShiftEndDateTime, NOW())) AS Duration,
         IF(los.ShiftEndDateTime IS NULL, 'Online', 'Offline') AS Status
  FROM laneoperatorshift los
    JOIN muserinfo u ON u.UserInfoID = los.TCUserInfoID
    LEFT JOIN shift s ON s.ID = los.ShiftID
    LEFT JOIN mlaneconfiguration ln ON ln.TollLaneID = los.LaneID AND ln.PlazaID = los.PlazaID
  WHERE DATE(los.ShiftStartDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)
  ORDER BY los.ShiftStartDateTime;
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(FROMDATE, TODATE, NULL, NULL);
END //

-- Hardware incidents of the lanes and whether they are closed.
DROP PROCEDURE IF EXISTS `USP_Reporting_HardwareIncidentStatus` //
CREATE PROCEDURE `USP_Reporting_HardwareIncidentStatus`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT h.ID AS IncidentNo, ln.LaneName AS Lane, h.HardwareName, DATE_FORMAT(h.DownTime, '%d-%m-%Y %H:%i:%s') AS DownTime, h.DownReason,
         DATE_FORMAT(h.UpTime, '%d-%m-%Y %H:%i:%s') AS UpTime, h.UPReason, IF(h.UpTime IS NULL, 'Open', 'Closed') AS Status
  FROM lanehardwaredowntime h LEFT JOIN mlaneconfiguration ln ON ln.TollLaneID = h.LaneID AND ln.PlazaID = h.PlazaID
  WHERE DATE(h.DownTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE) ORDER BY h.DownTime;
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(FROMDATE, TODATE, NULL, NULL);
END //

-- Suspicious activity alerts sent in the date range.
DROP PROCEDURE IF EXISTS `USP_Reporting_suspicious_details` //
CREATE PROCEDURE `USP_Reporting_suspicious_details`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT d.serialno, d.loginuser, d.setuser, d.description, DATE_FORMAT(d.SentTime, '%d-%m-%Y %H:%i:%s') AS SentTime, d.mobile_number
  FROM suspicious_details d WHERE DATE(d.SentTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE) ORDER BY d.SentTime;
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(FROMDATE, TODATE, NULL, NULL);
END //

-- RFID reads per lane and tag with their signal strength range.
DROP PROCEDURE IF EXISTS `USP_Reporting_RSSI_Report` //
CREATE PROCEDURE `USP_Reporting_RSSI_Report`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT ln.LaneName AS Lane, r.TagID, MIN(r.RSSI) AS MinRSSI, MAX(r.RSSI) AS MaxRSSI, CAST(SUM(r.ReadCount) AS SIGNED) AS TotalRFIDReadCount
  FROM lanerfidreads r LEFT JOIN mlaneconfiguration ln ON ln.TollLaneID = r.LaneID AND ln.PlazaID = r.PlazaID
  WHERE DATE(r.ReadDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE) GROUP BY r.LaneID, ln.LaneName, r.TagID ORDER BY r.LaneID, r.TagID;
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(FROMDATE, TODATE, NULL, NULL);
END //

-- Toll plaza performance per day: traffic, revenue, FASTag share and violations.
DROP PROCEDURE IF EXISTS `USP_Reporting_Toll_Plaza_PerformanceReport` //
CREATE PROCEDURE `USP_Reporting_Toll_Plaza_PerformanceReport`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT DATE_FORMAT(DATE(lt.TDateTime), '%d-%m-%Y') AS OperationDate, COUNT(*) AS Traffic, SUM(lt.TotalPaidAmount) AS Revenue, ROUND(SUM(lt.PaymentMeansID = 10) * 100 / COUNT(*), 2) AS FastagPercent, SUM(lt.IsViolation) AS Violations
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)
  GROUP BY DATE(lt.TDateTime)
  ORDER BY DATE(lt.TDateTime);
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(FROMDATE, TODATE, NULL, NULL);
END //

-- ANPR bulk data: each transaction's collector and camera vehicle numbers (one window of the range).
DROP PROCEDURE IF EXISTS `USP_Reporting_ANPRAccuracybulkdataWITUAcy` //
CREATE PROCEDURE `USP_Reporting_ANPRAccuracybulkdataWITUAcy`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT CAST(lt.LaneTransactionNumber AS CHAR) AS TransactionNumber, DATE_FORMAT(lt.TDateTime, '%d-%m-%Y %H:%i:%s') AS DateTime, lt.ln_LaneName AS LaneNo, lt.VehicleNumber AS TCVRN, lt.ANPRNumber AS ANPRVRN, IF(lt.VehicleNumber = lt.ANPRNumber, 'Matched', 'Mismatch') AS Status
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE) AND lt.ANPRNumber IS NOT NULL
  ORDER BY lt.TDateTime;
END //

-- ANPR accuracy per day over the whole range.
DROP PROCEDURE IF EXISTS `USP_Reporting_ANPRAccuracybulkdataaccuracyonly` //
CREATE PROCEDURE `USP_Reporting_ANPRAccuracybulkdataaccuracyonly`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT DATE_FORMAT(DATE(lt.TDateTime), '%d-%m-%Y') AS OperationDate, COUNT(*) AS Transactions, SUM(lt.VehicleNumber = lt.ANPRNumber) AS Matched, ROUND(SUM(lt.VehicleNumber = lt.ANPRNumber) * 100 / COUNT(*), 2) AS ANPRAccuracy
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE) AND lt.ANPRNumber IS NOT NULL
  GROUP BY DATE(lt.TDateTime)
  ORDER BY DATE(lt.TDateTime);
END //

-- AVC accuracy by sub-class: each collector's class against each class the AVC gave, with the share
-- of the collector's class it makes up.
DROP PROCEDURE IF EXISTS `USP_Reporting_AVCAccuracyDetail_SubClassBy` //
CREATE PROCEDURE `USP_Reporting_AVCAccuracyDetail_SubClassBy`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT tc.SubClassName AS TCSubClass, IFNULL(ac.SubClassName, 'Not classified') AS AVCSubClass, COUNT(*) AS Traffic,
         ROUND(COUNT(*) * 100 / (SELECT COUNT(*) FROM lanetransactions t WHERE t.ProjectID = lt.ProjectID AND t.TCSubClassID = lt.TCSubClassID AND DATE(t.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)), 2) AS SharePercent,
         IF(lt.AVCClassID = lt.TCSubClassID, 'Matched', 'Mismatched') AS Status
  FROM lanetransactions lt
    LEFT JOIN msubclass tc ON tc.SubClassID = lt.TCSubClassID
    LEFT JOIN msubclass ac ON ac.SubClassID = lt.AVCClassID
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)
  GROUP BY lt.ProjectID, lt.TCSubClassID, tc.SubClassName, lt.AVCClassID, ac.SubClassName
  ORDER BY lt.TCSubClassID, lt.AVCClassID;
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(FROMDATE, TODATE, NULL, NULL);
END //

-- MIS by sub-class: the day's traffic and revenue by class and payment means.
DROP PROCEDURE IF EXISTS `USP_Reporting_MIS_SubClassBy` //
CREATE PROCEDURE `USP_Reporting_MIS_SubClassBy`(IN ProjectID VARCHAR(500), IN Operationday VARCHAR(500))
BEGIN
  SELECT tc.SubClassName AS Class, pm.Description AS PaymentMeans, COUNT(*) AS Traffic, SUM(lt.TotalPaidAmount) AS Revenue
  FROM lanetransactions lt
    LEFT JOIN msubclass tc ON tc.SubClassID = lt.TCSubClassID
    LEFT JOIN mpaymentmeans pm ON pm.PaymentMeansID = lt.PaymentMeansID
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) = DATE(Operationday)
  GROUP BY lt.TCSubClassID, tc.SubClassName, lt.PaymentMeansID, pm.Description
  ORDER BY lt.TCSubClassID, lt.PaymentMeansID;
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(Operationday, Operationday, NULL, NULL);
END //

-- NH-2 variants (chosen by the screens when general parameter 61, "NH-2 configuration", is 1):
-- the same rows as the plain reports, with every column their exports read or remove.
DROP PROCEDURE IF EXISTS `USP_Reporting_AVCAccuracyDetail_SubClassBy_NH2` //
CREATE PROCEDURE `USP_Reporting_AVCAccuracyDetail_SubClassBy_NH2`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN CALL `USP_Reporting_AVCAccuracyDetail_SubClassBy`(ProjectID, FROMDATE, TODATE); END //
DROP PROCEDURE IF EXISTS `USP_Reporting_DayBookReport_NH2` //
CREATE PROCEDURE `USP_Reporting_DayBookReport_NH2`(IN ProjectID VARCHAR(500), IN Fromdate VARCHAR(500), IN ToDate VARCHAR(500))
BEGIN CALL `USP_Reporting_DayBookReport`(ProjectID, Fromdate, ToDate); END //
DROP PROCEDURE IF EXISTS `USP_Reporting_HourlytrafficReport_NH2` //
CREATE PROCEDURE `USP_Reporting_HourlytrafficReport_NH2`(IN ProjectID VARCHAR(500), IN Fromdate VARCHAR(500), IN ToDate VARCHAR(500))
BEGIN CALL `USP_Reporting_HourlytrafficReport`(ProjectID, Fromdate, ToDate); END //
DROP PROCEDURE IF EXISTS `USP_Reporting_ExcessShortage_NH2` //
CREATE PROCEDURE `USP_Reporting_ExcessShortage_NH2`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN CALL USP_Reporting_ExcessShortageRows(ProjectID, FROMDATE, TODATE, 1); END //
DROP PROCEDURE IF EXISTS `USP_Reporting_ShortageExcessSummary_Report_NH2` //
CREATE PROCEDURE `USP_Reporting_ShortageExcessSummary_Report_NH2`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN CALL `USP_Reporting_ShortageExcessSummary_Report`(ProjectID, FROMDATE, TODATE); END //
DROP PROCEDURE IF EXISTS `USP_Reporting_SWBSummaryReport_NH2` //
CREATE PROCEDURE `USP_Reporting_SWBSummaryReport_NH2`(IN ProjectID VARCHAR(500), IN Fromdate VARCHAR(500), IN ToDate VARCHAR(500))
BEGIN CALL `USP_Reporting_SWBSummaryReport`(ProjectID, Fromdate, ToDate); END //
DROP PROCEDURE IF EXISTS `USP_Reporting_SWIMCollection_NH2` //
CREATE PROCEDURE `USP_Reporting_SWIMCollection_NH2`(IN ProjectID VARCHAR(500), IN Fromdate VARCHAR(500), IN ToDate VARCHAR(500))
BEGIN CALL USP_Reporting_SWIMRows(ProjectID, Fromdate, ToDate, 1); END //
DROP PROCEDURE IF EXISTS `USP_Reporting_TollTrafficSummary_NH2` //
CREATE PROCEDURE `USP_Reporting_TollTrafficSummary_NH2`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN CALL `USP_Reporting_TollTrafficSummary`(ProjectID, FROMDATE, TODATE); END //
DROP PROCEDURE IF EXISTS `USP_Reporting_MonthlyFeeStatement_NH2` //
CREATE PROCEDURE `USP_Reporting_MonthlyFeeStatement_NH2`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN CALL `USP_Reporting_MonthlyFeeStatement`(ProjectID, FROMDATE, TODATE); END //
DROP PROCEDURE IF EXISTS `USP_Reporting_WimTraffic_NH2` //
CREATE PROCEDURE `USP_Reporting_WimTraffic_NH2`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN CALL `USP_Reporting_WimTraffic`(ProjectID, FROMDATE, TODATE); END //
DROP PROCEDURE IF EXISTS `USP_Reporting_TransactionSearch_NH2` //
CREATE PROCEDURE `USP_Reporting_TransactionSearch_NH2`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN CALL `USP_Reporting_TransactionSearch`(ProjectID, FROMDATE, TODATE); END //
DROP PROCEDURE IF EXISTS `USP_Reporting_TrafficMOPWise_NH2` //
CREATE PROCEDURE `USP_Reporting_TrafficMOPWise_NH2`(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FilerMonth VARCHAR(500))
BEGIN CALL USP_Reporting_TrafficMOPWise(ProjectID, PLAZAID, FilerMonth); END //
DROP PROCEDURE IF EXISTS `USP_Reporting_WIMOverloadDeniedReport_NH2` //
CREATE PROCEDURE `USP_Reporting_WIMOverloadDeniedReport_NH2`(IN ProjectID VARCHAR(500), IN PlazaID VARCHAR(500), IN Fromdate VARCHAR(500), IN ToDate VARCHAR(500))
BEGIN CALL USP_Reporting_WIMOverloadDeniedReport(ProjectID, PlazaID, Fromdate, ToDate); END //
DROP PROCEDURE IF EXISTS `USP_Reporting_SameVehicleClassifiedReport_NH2` //
CREATE PROCEDURE `USP_Reporting_SameVehicleClassifiedReport_NH2`(IN ProjectID VARCHAR(500), IN PlazaID VARCHAR(500), IN Fromdate VARCHAR(500), IN ToDate VARCHAR(500), IN PlateNo VARCHAR(500), IN TagID VARCHAR(500), IN PaidStatus VARCHAR(500), IN ExemptionTypeText VARCHAR(500))
BEGIN CALL USP_Reporting_SameVehicleClassifiedReport(ProjectID, PlazaID, Fromdate, ToDate, PlateNo, TagID, PaidStatus, ExemptionTypeText); END //

-- Collector performance, traffic and revenue per collector and lane type (cash or ETC lane); then
-- the plaza the sheet prints, the filter (sheet and PDF names) and the heading of the PDF.
DROP PROCEDURE IF EXISTS `USP_Reporting_TC_Performance_traffic_Revenue_NH2` //
CREATE PROCEDURE `USP_Reporting_TC_Performance_traffic_Revenue_NH2`(IN ProjectID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT u.UserID AS TCUserID, IF(IFNULL(ln.IsCashLane, 1) = 1, 'Cash', 'ETC') AS LaneType, COUNT(*) AS TotalTraffic, SUM(lt.TotalPaidAmount) AS TotalRevenue
  FROM lanetransactions lt
    LEFT JOIN mlaneconfiguration ln ON ln.TollLaneID = lt.LaneID AND ln.PlazaID = lt.PlazaID
    LEFT JOIN muserinfo u ON u.UserInfoID = lt.TCUserInfoID
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)
  GROUP BY u.UserID, LaneType ORDER BY u.UserID, LaneType;
  SELECT p.ProjectName, z.PlazaID, z.Description AS PlazaName, z.Address AS PlazaAddress, '' AS Phone
  FROM mplazas z JOIN mprojects p ON p.ProjectID = z.ProjectID WHERE z.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) ORDER BY z.PlazaID LIMIT 1;
  SELECT DATE_FORMAT(DATE(FROMDATE), '%d-%m-%Y') AS FROMDATE, DATE_FORMAT(DATE(TODATE), '%d-%m-%Y') AS TODATE, 'All' AS LANEID, 'All' AS UserID,
         'All' AS PaymentMean, 'All' AS vehicleClass, 'All' AS Shift, 'All' AS Validate, 'All' AS PaymentTypeText, 'All' AS DirectionName,
         DATE_FORMAT(NOW(), '%d-%m-%Y %H:%i:%s') AS Generatedatetime;
  CALL USP_Reporting_Heading(ProjectID);
END //

DELIMITER ;

-- Type values of the report viewer filters: hourly traffic operation type (TypeID 43) and WIM
-- status (TypeID 53, Wimoverloaddetail's ddlWimStatus).
INSERT IGNORE INTO mtollxperttabletype (MTTTID, TypeID, Value, Description, ShortDesc, TypeName, Active, IsApproved, IsEditable, IsView) VALUES
  (1, 43, 1, 'Traffic', 'TRF', 'Hourly report type', 1, 1, 0, 1),
  (2, 43, 2, 'Revenue', 'REV', 'Hourly report type', 1, 1, 0, 1),
  (1, 53, 1, 'All', 'ALL', 'WIM status', 1, 1, 0, 1),
  (2, 53, 2, 'Overloaded', 'OVL', 'WIM status', 1, 1, 0, 1),
  (3, 53, 3, 'Within limit', 'WL', 'WIM status', 1, 1, 0, 1);

-- The report screens bind the lane direction list by `LaneDirectionID` (BindComboDataReporting);
-- the lane direction master keys its rows by ID: the same value under the name the screens read.
ALTER TABLE mlanedirection ADD COLUMN IF NOT EXISTS LaneDirectionID INT AS (ID) VIRTUAL;

-- MIS report "Group Wise" list (ddlGroup, TypeID 33): 1 prints MISReport (by class), any other
-- value MISReportSubClassBy (by sub-class).
INSERT IGNORE INTO mtollxperttabletype (MTTTID, TypeID, Value, Description, ShortDesc, TypeName, Active, IsApproved, IsEditable, IsView) VALUES
  (1, 33, 1, 'Class wise', 'CLS', 'MIS report group', 1, 1, 0, 1),
  (2, 33, 2, 'Sub-class wise', 'SUB', 'MIS report group', 1, 1, 0, 1);
