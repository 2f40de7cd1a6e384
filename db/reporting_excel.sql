-- Part ReportingExcel: Excel export reports, log and login reports, fare version report, audit
-- reports, traffic dashboard and traffic & revenue report. Tables this part reads that no other
-- part holds, the procedures its screens call, and the module pages with the administrator's rights.
-- Procedure parameters are VARCHAR: the screens send every value as text (ExecuteSp), and a list
-- filter arrives as "'1','2'" ("0" or "" = all).

-- ---------------------------------------------------------------------------------------------
-- Columns of shared and other parts' tables that these reports read.
-- ---------------------------------------------------------------------------------------------

ALTER TABLE loginhistory ADD COLUMN IF NOT EXISTS AppType VARCHAR(20) NULL;
ALTER TABLE loginhistory ADD COLUMN IF NOT EXISTS LaneID INT NOT NULL DEFAULT 0;


CREATE TABLE IF NOT EXISTS plazaitemscurrentstock (CurrentStockID INT AUTO_INCREMENT PRIMARY KEY);
ALTER TABLE plazaitemscurrentstock ADD COLUMN IF NOT EXISTS ProjectID INT NOT NULL DEFAULT 1;
ALTER TABLE plazaitemscurrentstock ADD COLUMN IF NOT EXISTS PlazaID INT NOT NULL DEFAULT 1;
ALTER TABLE plazaitemscurrentstock ADD COLUMN IF NOT EXISTS MTTHID INT NOT NULL DEFAULT 0;
ALTER TABLE plazaitemscurrentstock ADD COLUMN IF NOT EXISTS OPQTY INT NOT NULL DEFAULT 0;
ALTER TABLE plazaitemscurrentstock ADD COLUMN IF NOT EXISTS ReceivedQTY INT NOT NULL DEFAULT 0;
ALTER TABLE plazaitemscurrentstock ADD COLUMN IF NOT EXISTS IssueQTY INT NOT NULL DEFAULT 0;
ALTER TABLE plazaitemscurrentstock ADD COLUMN IF NOT EXISTS CurrentBalance INT NOT NULL DEFAULT 0;
ALTER TABLE plazaitemscurrentstock ADD COLUMN IF NOT EXISTS AddedDate DATETIME NULL;

CREATE TABLE IF NOT EXISTS plazamaterialrecieveddtl (ID INT AUTO_INCREMENT PRIMARY KEY);
ALTER TABLE plazamaterialrecieveddtl ADD COLUMN IF NOT EXISTS ProjectID INT NOT NULL DEFAULT 1;
ALTER TABLE plazamaterialrecieveddtl ADD COLUMN IF NOT EXISTS PlazaID INT NOT NULL DEFAULT 1;
ALTER TABLE plazamaterialrecieveddtl ADD COLUMN IF NOT EXISTS MTTHID INT NOT NULL DEFAULT 0;
ALTER TABLE plazamaterialrecieveddtl ADD COLUMN IF NOT EXISTS SerialNo VARCHAR(100) NULL;
ALTER TABLE plazamaterialrecieveddtl ADD COLUMN IF NOT EXISTS IsIssue INT NOT NULL DEFAULT 0;
ALTER TABLE plazamaterialrecieveddtl ADD COLUMN IF NOT EXISTS FaultNumber VARCHAR(50) NULL;
ALTER TABLE plazamaterialrecieveddtl ADD COLUMN IF NOT EXISTS AddedDate DATETIME NULL;

-- Fare versions of a plaza (mplazafare); their amounts per sub-class and means of payment are in
-- mplazafaredetail (db/01_shared.sql, alias mpfd in the fare version report).
CREATE TABLE IF NOT EXISTS mplazafare (
  FareID INT AUTO_INCREMENT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1,
  FareVersion VARCHAR(50), UpdateDescription VARCHAR(500) NULL,
  DOA DATETIME NOT NULL DEFAULT '1900-01-01', IsFareApproved INT NOT NULL DEFAULT 0,
  Active INT NOT NULL DEFAULT 1, AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ApprovedBy INT NOT NULL DEFAULT 0, ApprovedDate DATETIME NULL
);

-- What users did, per module (the log report).
CREATE TABLE IF NOT EXISTS userlog (
  UserLogID BIGINT AUTO_INCREMENT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1, ModuleID INT NOT NULL DEFAULT 0,
  UserInfo VARCHAR(200), Activity VARCHAR(500), AddedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Heartbeats the central clearing house (CCH) link records per plaza.
CREATE TABLE IF NOT EXISTS cchheartbeat (
  HeartbeatID BIGINT AUTO_INCREMENT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1,
  HeartbeatTime DATETIME NOT NULL, Status INT NOT NULL DEFAULT 1, Remarks VARCHAR(200) NULL
);

-- The rule the fare version report reads (configuration row 72): "0" multiplies the fare by the
-- overload factor, "1" takes the gap to the next overload class.
INSERT IGNORE INTO mlaneconfigurationdtl (LaneConfigDtlID, LaneConfigID, TollLaneID, PlazaID, ConfigType, Description, DefaultValue1)
VALUES (72, 0, 0, 1, 'G', 'Overload penalty rule (0 = fare x factor, 1 = next class difference)', '0');

DELIMITER //

-- ---------------------------------------------------------------------------------------------
-- Helpers: the date of a report date parameter, and whether a value is in a list filter.
-- ---------------------------------------------------------------------------------------------
DROP FUNCTION IF EXISTS fn_rx_inlist //
CREATE FUNCTION fn_rx_inlist(p_list VARCHAR(2000), p_value VARCHAR(100)) RETURNS INT DETERMINISTIC
BEGIN
  DECLARE v VARCHAR(2000);
  SET v = REPLACE(REPLACE(IFNULL(p_list, ''), '''', ''), ' ', '');
  IF v = '' OR v = '0' THEN RETURN 1; END IF;
  RETURN IF(FIND_IN_SET(IFNULL(p_value, ''), v) > 0, 1, 0);
END //

DROP FUNCTION IF EXISTS fn_rx_plaza //
CREATE FUNCTION fn_rx_plaza(p_plaza VARCHAR(500), p_value INT) RETURNS INT DETERMINISTIC
BEGIN
  RETURN fn_rx_inlist(p_plaza, CAST(p_value AS CHAR));
END //

-- ---------------------------------------------------------------------------------------------
-- Excel export reports of ExcelExportReportController.GenerateExcelReport
-- ---------------------------------------------------------------------------------------------

-- Rights of each role on each page, for the roles and modules picked.
DROP PROCEDURE IF EXISTS USP_Reporting_Group_Permission //
CREATE PROCEDURE USP_Reporting_Group_Permission(IN ProjectID VARCHAR(500), IN UserRole VARCHAR(2000), IN ModuleName VARCHAR(2000))
BEGIN
  SELECT r.RoleName, m.ModuleName, IFNULL(g.GroupName, '') AS GroupName, p.PageName,
         IF(rd.PageRead = 1, 'Yes', 'No') AS PageRead, IF(rd.PageWrite = 1, 'Yes', 'No') AS PageWrite,
         IF(rd.ExportExcel = 1, 'Yes', 'No') AS ExportExcel, IF(rd.ExportPDF = 1, 'Yes', 'No') AS ExportPDF
  FROM muserroledetail rd
    INNER JOIN muserrole r ON r.UserRoleID = rd.UserRoleID
    INNER JOIN mmodulespage p ON p.PageID = rd.FormID
    INNER JOIN mmodules m ON m.ModuleID = p.ModuleID
    LEFT JOIN mmodulesgroups g ON g.GroupID = p.GroupID
  WHERE rd.Active = 1 AND fn_rx_inlist(UserRole, rd.UserRoleID) = 1 AND fn_rx_inlist(ModuleName, p.ModuleID) = 1
  ORDER BY r.RoleName, m.ModuleOrder, g.GroupOrder, p.PageOrder;
END //

-- Traffic per day: this period against the same days a year before.
DROP PROCEDURE IF EXISTS USP_Reporting_Compare_Traffic //
CREATE PROCEDURE USP_Reporting_Compare_Traffic(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT DATE(t.TDateTime) AS TransactionDate, COUNT(*) AS CurrentTraffic,
         (SELECT COUNT(*) FROM lanetransactions p WHERE fn_rx_plaza(PLAZAID, p.PlazaID) = 1
            AND DATE(p.TDateTime) = DATE(t.TDateTime) - INTERVAL 1 YEAR) AS PreviousYearTraffic
  FROM lanetransactions t
  WHERE fn_rx_plaza(PLAZAID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)
  GROUP BY DATE(t.TDateTime) ORDER BY TransactionDate;
END //

-- Revenue per day: this period against the same days a year before.
DROP PROCEDURE IF EXISTS USP_Reporting_Compare_Revenue //
CREATE PROCEDURE USP_Reporting_Compare_Revenue(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT DATE(t.TDateTime) AS TransactionDate, SUM(t.TotalPaidAmount) AS CurrentRevenue,
         (SELECT IFNULL(SUM(p.TotalPaidAmount), 0) FROM lanetransactions p WHERE fn_rx_plaza(PLAZAID, p.PlazaID) = 1
            AND DATE(p.TDateTime) = DATE(t.TDateTime) - INTERVAL 1 YEAR) AS PreviousYearRevenue
  FROM lanetransactions t
  WHERE fn_rx_plaza(PLAZAID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)
  GROUP BY DATE(t.TDateTime) ORDER BY TransactionDate;
END //

-- Exempted vehicles per day and exemption: this period against the same days a year before.
DROP PROCEDURE IF EXISTS USP_Reporting_Compare_Exemption //
CREATE PROCEDURE USP_Reporting_Compare_Exemption(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT DATE(t.TDateTime) AS TransactionDate, IFNULL(e.ExemptionName, CONCAT('Exemption ', t.ExemptionID)) AS Exemption,
         COUNT(*) AS CurrentCount,
         (SELECT COUNT(*) FROM lanetransactions p WHERE fn_rx_plaza(PLAZAID, p.PlazaID) = 1 AND p.ExemptionID = t.ExemptionID
            AND DATE(p.TDateTime) = DATE(t.TDateTime) - INTERVAL 1 YEAR) AS PreviousYearCount
  FROM lanetransactions t LEFT JOIN mexemptions e ON e.ExemptionID = t.ExemptionID
  WHERE t.ExemptionID > 0 AND fn_rx_plaza(PLAZAID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)
  GROUP BY DATE(t.TDateTime), t.ExemptionID, e.ExemptionName ORDER BY TransactionDate, Exemption;
END //

-- FASTag transactions per day and lane: count, amount, sent to the bank and not sent.
DROP PROCEDURE IF EXISTS USP_Reporting_ETC_Transaction_Summary //
CREATE PROCEDURE USP_Reporting_ETC_Transaction_Summary(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT DATE_FORMAT(t.TDateTime, '%d/%m/%Y') AS TransactionDate, IFNULL(l.LaneName, t.LaneID) AS Lane,
         COUNT(*) AS TotalTransactions, SUM(t.TotalPaidAmount) AS TotalAmount,
         SUM(IF(t.FastagTransactionNumber IS NOT NULL AND t.FastagTransactionNumber <> '', 1, 0)) AS SentToBank,
         SUM(IF(t.FastagTransactionNumber IS NULL OR t.FastagTransactionNumber = '', 1, 0)) AS NotSent
  FROM lanetransactions t LEFT JOIN mlaneconfiguration l ON l.TollLaneID = t.LaneID AND l.PlazaID = t.PlazaID
  WHERE t.PaymentMeansID = 2 AND fn_rx_plaza(PLAZAID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)
  GROUP BY DATE(t.TDateTime), t.LaneID, l.LaneName ORDER BY DATE(t.TDateTime), t.LaneID;
END //

-- Exempted transactions, one row each.
DROP PROCEDURE IF EXISTS USP_Reporting_Exemption_Report_Excel //
CREATE PROCEDURE USP_Reporting_Exemption_Report_Excel(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500), IN ExemptionType VARCHAR(2000))
BEGIN
  SELECT t.LaneTransactionNumber AS TransactionNumber, DATE_FORMAT(t.TDateTime, '%d/%m/%Y %H:%i:%s') AS TransactionDateTime,
         IFNULL(l.LaneName, t.LaneID) AS Lane, t.VehicleNumber, sc.SubClassName AS VehicleClass,
         IFNULL(e.ExemptionName, '') AS ExemptionType, t.TCUserID AS UserID
  FROM lanetransactions t LEFT JOIN mexemptions e ON e.ExemptionID = t.ExemptionID
    LEFT JOIN msubclass sc ON sc.SubClassID = t.TCSubClassID
    LEFT JOIN mlaneconfiguration l ON l.TollLaneID = t.LaneID AND l.PlazaID = t.PlazaID
  WHERE t.ExemptionID > 0 AND fn_rx_inlist(ExemptionType, t.ExemptionID) = 1 AND fn_rx_plaza(PLAZAID, t.PlazaID) = 1
    AND DATE(t.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)
  ORDER BY t.TDateTime;
END //

-- AVC accuracy per day: classified transactions and those where the AVC agreed with the collector.
DROP PROCEDURE IF EXISTS USP_Reporting_AVCAccuracy_GraphDetail //
CREATE PROCEDURE USP_Reporting_AVCAccuracy_GraphDetail(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT DATE_FORMAT(t.TDateTime, '%d/%m/%Y') AS TransactionDate, COUNT(*) AS TotalTransactions,
         SUM(IF(t.AVCSubClassID = t.TCSubClassID, 1, 0)) AS Matched,
         SUM(IF(t.AVCSubClassID <> t.TCSubClassID, 1, 0)) AS Mismatched,
         ROUND(100 * SUM(IF(t.AVCSubClassID = t.TCSubClassID, 1, 0)) / COUNT(*), 2) AS AccuracyPercent
  FROM lanetransactions t
  WHERE fn_rx_plaza(PLAZAID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)
  GROUP BY DATE(t.TDateTime) ORDER BY DATE(t.TDateTime);
END //

-- CCH heartbeats per day: received, failed, first and last.
DROP PROCEDURE IF EXISTS USP_Reporting_CCHHeartbeat_Report //
CREATE PROCEDURE USP_Reporting_CCHHeartbeat_Report(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT DATE_FORMAT(h.HeartbeatTime, '%d/%m/%Y') AS HeartbeatDate, p.Description AS Plaza, COUNT(*) AS TotalHeartbeats,
         SUM(IF(h.Status = 1, 1, 0)) AS Success, SUM(IF(h.Status <> 1, 1, 0)) AS Failed,
         DATE_FORMAT(MIN(h.HeartbeatTime), '%H:%i:%s') AS FirstHeartbeat, DATE_FORMAT(MAX(h.HeartbeatTime), '%H:%i:%s') AS LastHeartbeat
  FROM cchheartbeat h INNER JOIN mplazas p ON p.PlazaID = h.PlazaID
  WHERE fn_rx_plaza(PLAZAID, h.PlazaID) = 1 AND DATE(h.HeartbeatTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)
  GROUP BY DATE(h.HeartbeatTime), p.Description ORDER BY DATE(h.HeartbeatTime);
END //

-- FASTag transactions of the plaza against those the CCH holds (sent with a bank number), per day.
DROP PROCEDURE IF EXISTS USP_Reporting_CCHPlaza_Reconcilation //
CREATE PROCEDURE USP_Reporting_CCHPlaza_Reconcilation(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT DATE_FORMAT(t.TDateTime, '%d/%m/%Y') AS TransactionDate, COUNT(*) AS PlazaCount, SUM(t.TotalPaidAmount) AS PlazaAmount,
         SUM(IF(IFNULL(t.FastagTransactionNumber, '') <> '', 1, 0)) AS CCHCount,
         SUM(IF(IFNULL(t.FastagTransactionNumber, '') <> '', t.TotalPaidAmount, 0)) AS CCHAmount,
         SUM(IF(IFNULL(t.FastagTransactionNumber, '') = '', 1, 0)) AS DifferenceCount
  FROM lanetransactions t
  WHERE t.PaymentMeansID = 2 AND fn_rx_plaza(PLAZAID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)
  GROUP BY DATE(t.TDateTime) ORDER BY DATE(t.TDateTime);
END //

-- FASTag service level per day: transactions answered by the bank within 10 minutes.
DROP PROCEDURE IF EXISTS USP_Reporting_ETCSLAReport_NH2AndSuha //
CREATE PROCEDURE USP_Reporting_ETCSLAReport_NH2AndSuha(IN ProjectID VARCHAR(500), IN PlazaID VARCHAR(500), IN Fromdate VARCHAR(500), IN ToDate VARCHAR(500))
BEGIN
  SELECT DATE_FORMAT(t.TDateTime, '%d/%m/%Y') AS TransactionDate, COUNT(*) AS TotalTransactions,
         SUM(IF(t.ModifyTime IS NOT NULL AND TIMESTAMPDIFF(MINUTE, t.TDateTime, t.ModifyTime) <= 10, 1, 0)) AS WithinSLA,
         SUM(IF(t.ModifyTime IS NULL OR TIMESTAMPDIFF(MINUTE, t.TDateTime, t.ModifyTime) > 10, 1, 0)) AS BeyondSLA,
         ROUND(100 * SUM(IF(t.ModifyTime IS NOT NULL AND TIMESTAMPDIFF(MINUTE, t.TDateTime, t.ModifyTime) <= 10, 1, 0)) / COUNT(*), 2) AS SLAPercent
  FROM lanetransactions t
  WHERE t.PaymentMeansID = 2 AND fn_rx_plaza(PlazaID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(Fromdate) AND DATE(ToDate)
  GROUP BY DATE(t.TDateTime) ORDER BY DATE(t.TDateTime);
END //

-- Class-wise traffic and revenue, FASTag against the other means of payment.
DROP PROCEDURE IF EXISTS `USP_Reporting_ClassWiseTR_FASTag&NonFASTag` //
CREATE PROCEDURE `USP_Reporting_ClassWiseTR_FASTag&NonFASTag`(IN ProjectID VARCHAR(500), IN PlazaID VARCHAR(500), IN FromDate VARCHAR(500), IN ToDate VARCHAR(500))
BEGIN
  SELECT sc.SubClassName AS VehicleClass,
         SUM(IF(t.PaymentMeansID = 2, 1, 0)) AS FASTagTraffic, SUM(IF(t.PaymentMeansID = 2, t.TotalPaidAmount, 0)) AS FASTagRevenue,
         SUM(IF(t.PaymentMeansID <> 2, 1, 0)) AS NonFASTagTraffic, SUM(IF(t.PaymentMeansID <> 2, t.TotalPaidAmount, 0)) AS NonFASTagRevenue,
         COUNT(*) AS TotalTraffic, SUM(t.TotalPaidAmount) AS TotalRevenue
  FROM lanetransactions t INNER JOIN msubclass sc ON sc.SubClassID = t.TCSubClassID
  WHERE fn_rx_plaza(PlazaID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(FromDate) AND DATE(ToDate)
  GROUP BY sc.SubClassID, sc.SubClassName ORDER BY sc.SubClassID;
END //

-- Class-wise traffic and revenue of cash transactions (neither FASTag, exempt nor violation).
DROP PROCEDURE IF EXISTS USP_Reporting_ClassWiseTR_NonFASTagCash //
CREATE PROCEDURE USP_Reporting_ClassWiseTR_NonFASTagCash(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FromDate VARCHAR(500), IN ToDate VARCHAR(500))
BEGIN
  SELECT sc.SubClassName AS VehicleClass, COUNT(*) AS Traffic, SUM(t.TotalPaidAmount) AS Revenue
  FROM lanetransactions t INNER JOIN msubclass sc ON sc.SubClassID = t.TCSubClassID
  WHERE t.PaymentMeansID = 1 AND t.ExemptionID = 0 AND t.IsViolation = 0
    AND fn_rx_plaza(PLAZAID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(FromDate) AND DATE(ToDate)
  GROUP BY sc.SubClassID, sc.SubClassName ORDER BY sc.SubClassID;
END //

-- Class-wise traffic of exempted vehicles, per exemption.
DROP PROCEDURE IF EXISTS USP_Reporting_ClassWiseTraffic_NonFASTagExempt //
CREATE PROCEDURE USP_Reporting_ClassWiseTraffic_NonFASTagExempt(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FromDate VARCHAR(500), IN ToDate VARCHAR(500))
BEGIN
  SELECT sc.SubClassName AS VehicleClass, IFNULL(e.ExemptionName, '') AS Exemption, COUNT(*) AS Traffic
  FROM lanetransactions t INNER JOIN msubclass sc ON sc.SubClassID = t.TCSubClassID LEFT JOIN mexemptions e ON e.ExemptionID = t.ExemptionID
  WHERE t.PaymentMeansID <> 2 AND t.ExemptionID > 0
    AND fn_rx_plaza(PLAZAID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(FromDate) AND DATE(ToDate)
  GROUP BY sc.SubClassID, sc.SubClassName, e.ExemptionName ORDER BY sc.SubClassID, Exemption;
END //

-- Class-wise traffic and amount of violations.
DROP PROCEDURE IF EXISTS USP_Reporting_ClassWiseTraffic_NonFASTagViolation //
CREATE PROCEDURE USP_Reporting_ClassWiseTraffic_NonFASTagViolation(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FromDate VARCHAR(500), IN ToDate VARCHAR(500))
BEGIN
  SELECT sc.SubClassName AS VehicleClass, COUNT(*) AS Traffic, SUM(t.TotalPaidAmount) AS Amount
  FROM lanetransactions t INNER JOIN msubclass sc ON sc.SubClassID = t.TCSubClassID
  WHERE t.PaymentMeansID <> 2 AND t.IsViolation = 1
    AND fn_rx_plaza(PLAZAID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(FromDate) AND DATE(ToDate)
  GROUP BY sc.SubClassID, sc.SubClassName ORDER BY sc.SubClassID;
END //

-- Class-wise traffic and revenue of the other means of payment (not cash, FASTag, exempt or violation).
DROP PROCEDURE IF EXISTS USP_Reporting_ClassWiseTraffic_NonFASTagOther //
CREATE PROCEDURE USP_Reporting_ClassWiseTraffic_NonFASTagOther(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FromDate VARCHAR(500), IN ToDate VARCHAR(500))
BEGIN
  SELECT sc.SubClassName AS VehicleClass, IFNULL(pm.Description, '') AS PaymentMeans, COUNT(*) AS Traffic, SUM(t.TotalPaidAmount) AS Revenue
  FROM lanetransactions t INNER JOIN msubclass sc ON sc.SubClassID = t.TCSubClassID LEFT JOIN mpaymentmeans pm ON pm.PaymentMeansID = t.PaymentMeansID
  WHERE t.PaymentMeansID NOT IN (1, 2) AND t.ExemptionID = 0 AND t.IsViolation = 0
    AND fn_rx_plaza(PLAZAID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(FromDate) AND DATE(ToDate)
  GROUP BY sc.SubClassID, sc.SubClassName, pm.Description ORDER BY sc.SubClassID;
END //

-- Class-wise count as the collector classified and as the AVC classified.
DROP PROCEDURE IF EXISTS USP_Reporting_ClassWise_TCvsAVCTrafficCount //
CREATE PROCEDURE USP_Reporting_ClassWise_TCvsAVCTrafficCount(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FromDate VARCHAR(500), IN ToDate VARCHAR(500))
BEGIN
  SELECT sc.SubClassName AS VehicleClass,
         (SELECT COUNT(*) FROM lanetransactions t WHERE t.TCSubClassID = sc.SubClassID AND fn_rx_plaza(PLAZAID, t.PlazaID) = 1
            AND DATE(t.TDateTime) BETWEEN DATE(FromDate) AND DATE(ToDate)) AS TCCount,
         (SELECT COUNT(*) FROM lanetransactions t WHERE t.AVCSubClassID = sc.SubClassID AND fn_rx_plaza(PLAZAID, t.PlazaID) = 1
            AND DATE(t.TDateTime) BETWEEN DATE(FromDate) AND DATE(ToDate)) AS AVCCount
  FROM msubclass sc WHERE sc.Active = 1 ORDER BY sc.SubClassID;
END //

-- Exempted traffic per exemption category and day.
DROP PROCEDURE IF EXISTS USP_Reporting_ExemptionCategoryWise_Report //
CREATE PROCEDURE USP_Reporting_ExemptionCategoryWise_Report(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT IFNULL(e.ExemptionName, CONCAT('Exemption ', t.ExemptionID)) AS ExemptionCategory, DATE_FORMAT(t.TDateTime, '%d/%m/%Y') AS TransactionDate, COUNT(*) AS Traffic
  FROM lanetransactions t LEFT JOIN mexemptions e ON e.ExemptionID = t.ExemptionID
  WHERE t.ExemptionID > 0 AND fn_rx_plaza(PLAZAID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)
  GROUP BY t.ExemptionID, e.ExemptionName, DATE(t.TDateTime) ORDER BY ExemptionCategory, DATE(t.TDateTime);
END //

-- Traffic and revenue per month and means of payment.
DROP PROCEDURE IF EXISTS USP_Reporting_MonthWiseTrafficAndRevenue_NH2 //
CREATE PROCEDURE USP_Reporting_MonthWiseTrafficAndRevenue_NH2(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT DATE_FORMAT(t.TDateTime, '%Y-%m') AS Month, IFNULL(pm.Description, '') AS PaymentMeans, COUNT(*) AS Traffic, SUM(t.TotalPaidAmount) AS Revenue
  FROM lanetransactions t LEFT JOIN mpaymentmeans pm ON pm.PaymentMeansID = t.PaymentMeansID
  WHERE fn_rx_plaza(PLAZAID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)
  GROUP BY DATE_FORMAT(t.TDateTime, '%Y-%m'), t.PaymentMeansID, pm.Description ORDER BY Month, t.PaymentMeansID;
END //

-- FASTag transactions per day: uploaded to the bank (bank number set) and pending.
DROP PROCEDURE IF EXISTS USP_Reporting_FastagTxnsUploadDeatails //
CREATE PROCEDURE USP_Reporting_FastagTxnsUploadDeatails(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT DATE_FORMAT(t.TDateTime, '%d/%m/%Y') AS TransactionDate, COUNT(*) AS TotalTransactions,
         SUM(IF(IFNULL(t.FastagTransactionNumber, '') <> '', 1, 0)) AS Uploaded,
         SUM(IF(IFNULL(t.FastagTransactionNumber, '') = '', 1, 0)) AS Pending,
         SUM(t.TotalPaidAmount) AS Amount
  FROM lanetransactions t
  WHERE t.PaymentMeansID = 2 AND fn_rx_plaza(PLAZAID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)
  GROUP BY DATE(t.TDateTime) ORDER BY DATE(t.TDateTime);
END //

-- Passenger car units per class: traffic times the class's PCU factor (MSI projects).
DROP PROCEDURE IF EXISTS USP_Reporting_PCUMatrixReport //
CREATE PROCEDURE USP_Reporting_PCUMatrixReport(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT sc.SubClassName AS VehicleClass, sc.PCUFactor, COUNT(t.LaneTransactionNumber) AS Traffic, COUNT(t.LaneTransactionNumber) * sc.PCUFactor AS PCU
  FROM msubclass sc LEFT JOIN lanetransactions t ON t.TCSubClassID = sc.SubClassID AND fn_rx_plaza(PLAZAID, t.PlazaID) = 1
    AND DATE(t.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)
  WHERE sc.Active = 1 GROUP BY sc.SubClassID, sc.SubClassName, sc.PCUFactor ORDER BY sc.SubClassID;
END //

-- ---------------------------------------------------------------------------------------------
-- Excel export reports these screens reach through ReportViewer/GeneratedExcel
-- ---------------------------------------------------------------------------------------------

DROP PROCEDURE IF EXISTS USP_Reporting_ApplicationVersion_Report //
CREATE PROCEDURE USP_Reporting_ApplicationVersion_Report(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN Fromdate VARCHAR(500), IN ToDate VARCHAR(500))
BEGIN
  SELECT a.NewVersion AS ApplicationName, DATE_FORMAT(a.NewVersionDate, '%d/%m/%Y %H:%i:%s') AS VersionDate, a.ReasonOfChange,
         a.DeployedBy, a.VerifiedBy, a.Remarks
  FROM applicationversion a
  WHERE DATE(IFNULL(a.NewVersionDate, a.AddedDate)) BETWEEN DATE(Fromdate) AND DATE(ToDate)
  ORDER BY a.NewVersionDate;
END //

-- Revenue of the picked month per day and means of payment.
DROP PROCEDURE IF EXISTS USP_Reporting_RevenueMOPWise //
CREATE PROCEDURE USP_Reporting_RevenueMOPWise(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FilerMonth VARCHAR(500))
BEGIN
  SELECT DATE_FORMAT(t.TDateTime, '%d/%m/%Y') AS TransactionDate,
         SUM(IF(t.PaymentMeansID = 1, t.TotalPaidAmount, 0)) AS Cash, SUM(IF(t.PaymentMeansID = 2, t.TotalPaidAmount, 0)) AS FASTag,
         SUM(IF(t.PaymentMeansID NOT IN (1, 2), t.TotalPaidAmount, 0)) AS Other, SUM(t.TotalPaidAmount) AS Total
  FROM lanetransactions t
  WHERE fn_rx_plaza(PLAZAID, t.PlazaID) = 1 AND DATE_FORMAT(t.TDateTime, '%Y-%m') = DATE_FORMAT(DATE(FilerMonth), '%Y-%m')
  GROUP BY DATE(t.TDateTime) ORDER BY DATE(t.TDateTime);
END //

-- Traffic of the picked month per day and means of payment.
DROP PROCEDURE IF EXISTS USP_Reporting_TrafficMOPWise //
CREATE PROCEDURE USP_Reporting_TrafficMOPWise(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FilerMonth VARCHAR(500))
BEGIN
  SELECT DATE_FORMAT(t.TDateTime, '%d/%m/%Y') AS TransactionDate,
         SUM(IF(t.PaymentMeansID = 1, 1, 0)) AS Cash, SUM(IF(t.PaymentMeansID = 2, 1, 0)) AS FASTag,
         SUM(IF(t.PaymentMeansID NOT IN (1, 2), 1, 0)) AS Other, COUNT(*) AS Total
  FROM lanetransactions t
  WHERE fn_rx_plaza(PLAZAID, t.PlazaID) = 1 AND DATE_FORMAT(t.TDateTime, '%Y-%m') = DATE_FORMAT(DATE(FilerMonth), '%Y-%m')
  GROUP BY DATE(t.TDateTime) ORDER BY DATE(t.TDateTime);
END //

-- Vehicles that crossed more than once in the period, with their passages per class group
-- (Table), and the filter texts (Table2).
DROP PROCEDURE IF EXISTS USP_Reporting_SameVehicleClassifiedReport //
CREATE PROCEDURE USP_Reporting_SameVehicleClassifiedReport(IN ProjectID VARCHAR(500), IN PlazaID VARCHAR(500), IN Fromdate VARCHAR(500), IN ToDate VARCHAR(500), IN PlateNo VARCHAR(500), IN TagID VARCHAR(500), IN PaidStatus VARCHAR(500), IN ExemptionTypeText VARCHAR(500))
BEGIN
  SELECT t.VehicleNumber AS VehicleNumbers, DATE_FORMAT(MIN(t.TDateTime), '%d/%m/%Y') AS Date, IFNULL(MAX(t.CardID), '') AS TagID,
         SUM(IF(sc.ClassID = 1, 1, 0)) AS CAR, SUM(IF(sc.ClassID = 2, 1, 0)) AS LCV, SUM(IF(sc.ClassID = 3, 1, 0)) AS BUSTruck,
         SUM(IF(sc.ClassID = 4, 1, 0)) AS Truck3Axle, SUM(IF(sc.ClassID = 5, 1, 0)) AS MAV, SUM(IF(sc.ClassID >= 6, 1, 0)) AS OSV,
         COUNT(*) AS Total
  FROM lanetransactions t LEFT JOIN msubclass sc ON sc.SubClassID = t.TCSubClassID
  WHERE fn_rx_plaza(PlazaID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(Fromdate) AND DATE(ToDate)
    AND IFNULL(t.VehicleNumber, '') <> '' AND (IFNULL(PlateNo, '') IN ('', '0') OR t.VehicleNumber = PlateNo)
    AND (IFNULL(TagID, '') IN ('', '0') OR t.CardID = TagID)
  GROUP BY t.VehicleNumber HAVING COUNT(DISTINCT t.TCSubClassID) > 1 OR COUNT(*) > 1 ORDER BY t.VehicleNumber;
  SELECT COUNT(*) AS TotalTransactions FROM lanetransactions t WHERE fn_rx_plaza(PlazaID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(Fromdate) AND DATE(ToDate);
  SELECT IF(IFNULL(PaidStatus, '0') = '0', 'All', IF(PaidStatus = '1', 'Paid', 'Unpaid')) AS PaidStatus, IFNULL(ExemptionTypeText, 'All') AS ExemptionTypeText;
END //

-- Same vehicle exempted more than once (ReportType 1), or paid cash and was also exempted
-- (ReportType 2, cash vs exemption), in the period.
DROP PROCEDURE IF EXISTS USP_Reporting_SameVehiclesExempted //
CREATE PROCEDURE USP_Reporting_SameVehiclesExempted(IN ProjectID VARCHAR(500), IN PlazaID VARCHAR(500), IN Fromdate VARCHAR(500), IN ToDate VARCHAR(500), IN PlateNo VARCHAR(500), IN TagID VARCHAR(500), IN ReportType VARCHAR(500), IN ExemptionTypeText VARCHAR(500))
BEGIN
  SELECT t.VehicleNumber AS VehicleNumber, COUNT(*) AS TotalPassages, SUM(IF(t.ExemptionID > 0, 1, 0)) AS ExemptedPassages,
         SUM(IF(t.ExemptionID = 0 AND t.PaymentMeansID = 1, 1, 0)) AS CashPassages, SUM(t.TotalPaidAmount) AS PaidAmount,
         DATE_FORMAT(MIN(t.TDateTime), '%d/%m/%Y %H:%i:%s') AS FirstPassage, DATE_FORMAT(MAX(t.TDateTime), '%d/%m/%Y %H:%i:%s') AS LastPassage
  FROM lanetransactions t
  WHERE fn_rx_plaza(PlazaID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(Fromdate) AND DATE(ToDate) AND IFNULL(t.VehicleNumber, '') <> ''
    AND (IFNULL(PlateNo, '') IN ('', '0') OR t.VehicleNumber = PlateNo) AND (IFNULL(TagID, '') IN ('', '0') OR t.CardID = TagID)
  GROUP BY t.VehicleNumber
  HAVING (ReportType = '2' AND SUM(IF(t.ExemptionID > 0, 1, 0)) > 0 AND SUM(IF(t.ExemptionID = 0 AND t.PaymentMeansID = 1, 1, 0)) > 0)
      OR (ReportType <> '2' AND SUM(IF(t.ExemptionID > 0, 1, 0)) > 1)
  ORDER BY t.VehicleNumber;
  SELECT IFNULL(ExemptionTypeText, 'All') AS ExemptionTypeText;
END //

-- Collector performance: revenue per collector and day.
DROP PROCEDURE IF EXISTS USP_Reporting_TC_Performance_Revenue //
CREATE PROCEDURE USP_Reporting_TC_Performance_Revenue(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT IFNULL(t.TCUserID, '') AS UserID, DATE_FORMAT(t.TDateTime, '%d/%m/%Y') AS TransactionDate,
         SUM(IF(t.PaymentMeansID = 1, t.TotalPaidAmount, 0)) AS CashRevenue, SUM(IF(t.PaymentMeansID = 2, t.TotalPaidAmount, 0)) AS FASTagRevenue,
         SUM(t.TotalPaidAmount) AS TotalRevenue
  FROM lanetransactions t
  WHERE fn_rx_plaza(PLAZAID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)
  GROUP BY t.TCUserID, DATE(t.TDateTime) ORDER BY UserID, DATE(t.TDateTime);
  -- Table1: the plaza heading (project, address, phone); Table2: the filter the sheet prints
  -- (this report takes no direction, shift, operation type or class filter: all of each).
  SELECT p.ProjectName, z.PlazaID, IFNULL(z.PlazaName, z.Description) AS PlazaName,
         IFNULL(NULLIF(z.PlazaAddress, ''), z.Address) AS PlazaAddress, IFNULL(z.Phone, '') AS Phone
  FROM mplazas z JOIN mprojects p ON p.ProjectID = z.ProjectID
  WHERE z.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND fn_rx_plaza(PLAZAID, z.PlazaID) = 1 ORDER BY z.PlazaID;
  SELECT DATE_FORMAT(DATE(FROMDATE), '%d/%m/%Y') AS FROMDATE, DATE_FORMAT(DATE(TODATE), '%d/%m/%Y') AS TODATE,
         'All' AS DirectionName, 'All' AS Shift, 'All' AS Validate, 'All' AS vehicleClass;
END //

-- Collector performance: traffic per collector and day.
DROP PROCEDURE IF EXISTS USP_Reporting_TC_Performance_traffic //
CREATE PROCEDURE USP_Reporting_TC_Performance_traffic(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT IFNULL(t.TCUserID, '') AS UserID, DATE_FORMAT(t.TDateTime, '%d/%m/%Y') AS TransactionDate,
         SUM(IF(t.PaymentMeansID = 1, 1, 0)) AS CashTraffic, SUM(IF(t.PaymentMeansID = 2, 1, 0)) AS FASTagTraffic,
         SUM(IF(t.ExemptionID > 0, 1, 0)) AS ExemptTraffic, COUNT(*) AS TotalTraffic
  FROM lanetransactions t
  WHERE fn_rx_plaza(PLAZAID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)
  GROUP BY t.TCUserID, DATE(t.TDateTime) ORDER BY UserID, DATE(t.TDateTime);
  -- Table1: the plaza heading (project, address, phone); Table2: the filter the sheet prints
  -- (this report takes no direction, shift, operation type or class filter: all of each).
  SELECT p.ProjectName, z.PlazaID, IFNULL(z.PlazaName, z.Description) AS PlazaName,
         IFNULL(NULLIF(z.PlazaAddress, ''), z.Address) AS PlazaAddress, IFNULL(z.Phone, '') AS Phone
  FROM mplazas z JOIN mprojects p ON p.ProjectID = z.ProjectID
  WHERE z.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND fn_rx_plaza(PLAZAID, z.PlazaID) = 1 ORDER BY z.PlazaID;
  SELECT DATE_FORMAT(DATE(FROMDATE), '%d/%m/%Y') AS FROMDATE, DATE_FORMAT(DATE(TODATE), '%d/%m/%Y') AS TODATE,
         'All' AS DirectionName, 'All' AS Shift, 'All' AS Validate, 'All' AS vehicleClass;
END //

-- Vehicle numbers the collector entered against those the ANPR camera read, per day.
DROP PROCEDURE IF EXISTS `USP_Reporting_VRN Analysis` //
CREATE PROCEDURE `USP_Reporting_VRN Analysis`(IN ProjectID VARCHAR(500), IN PlazaID VARCHAR(500), IN Fromdate VARCHAR(500), IN ToDate VARCHAR(500))
BEGIN
  -- Table: per known state code (the VRN's first two letters in tms_mst_state), how many entered
  -- VRNs the ANPR camera read alike (CorrectVRN) and how many not (WrongVRN).
  SELECT UPPER(LEFT(t.VehicleNumber, 2)) AS StateCode,
         CAST(SUM(IF(IFNULL(t.ANPRNumber, '') = t.VehicleNumber, 1, 0)) AS SIGNED) AS CorrectVRN,
         CAST(SUM(IF(IFNULL(t.ANPRNumber, '') = t.VehicleNumber, 0, 1)) AS SIGNED) AS WrongVRN
  FROM lanetransactions t
  WHERE fn_rx_plaza(PlazaID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(Fromdate) AND DATE(ToDate)
    AND IFNULL(t.VehicleNumber, '') <> ''
    AND EXISTS (SELECT 1 FROM tms_mst_state st WHERE st.Active = 1 AND UPPER(st.StateCode) = UPPER(LEFT(t.VehicleNumber, 2)))
  GROUP BY UPPER(LEFT(t.VehicleNumber, 2)) ORDER BY StateCode;
  -- Table1: VRNs whose first two letters are no known state code, all wrong.
  SELECT UPPER(LEFT(t.VehicleNumber, 2)) AS StateCodeInValid, COUNT(*) AS WrongVRN
  FROM lanetransactions t
  WHERE fn_rx_plaza(PlazaID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(Fromdate) AND DATE(ToDate)
    AND IFNULL(t.VehicleNumber, '') <> ''
    AND NOT EXISTS (SELECT 1 FROM tms_mst_state st WHERE st.Active = 1 AND UPPER(st.StateCode) = UPPER(LEFT(t.VehicleNumber, 2)))
  GROUP BY UPPER(LEFT(t.VehicleNumber, 2)) ORDER BY StateCodeInValid;
  -- Table2: the filter (the report takes no lane direction filter: all directions); Table3: the
  -- plaza heading of the PDF (GenerateVrnAnalysisPdf).
  SELECT DATE_FORMAT(DATE(Fromdate), '%d/%m/%Y') AS FROMDATE, DATE_FORMAT(DATE(ToDate), '%d/%m/%Y') AS TODATE,
         'All' AS LaneDirection, DATE_FORMAT(NOW(), '%d/%m/%Y %H:%i:%s') AS Generatedatetime;
  SELECT z.PlazaID, p.ProjectName AS COMPANYNAME, IFNULL(z.PlazaName, z.Description) AS DESCRIPTION,
         IFNULL(NULLIF(z.PlazaAddress, ''), z.Address) AS ADDRESS, '/images/logo.png' AS CompayLogoPath
  FROM mplazas z JOIN mprojects p ON p.ProjectID = z.ProjectID
  WHERE z.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND fn_rx_plaza(PlazaID, z.PlazaID) = 1 ORDER BY z.PlazaID;
END //

-- Violations raised at the lane, one row each, with whether the audit kept them.
DROP PROCEDURE IF EXISTS USP_Reporting_ViolationInvokeTransactionReport //
CREATE PROCEDURE USP_Reporting_ViolationInvokeTransactionReport(IN ProjectID VARCHAR(500), IN PlazaID VARCHAR(500), IN Fromdate VARCHAR(500), IN ToDate VARCHAR(500))
BEGIN
  SELECT t.LaneTransactionNumber AS TransactionNumber, DATE_FORMAT(t.TDateTime, '%d/%m/%Y %H:%i:%s') AS TransactionDateTime,
         IFNULL(l.LaneName, t.LaneID) AS Lane, t.VehicleNumber, sc.SubClassName AS VehicleClass, t.TotalPaidAmount AS Amount,
         IF(t.IsFakeViolation = 1, 'Fake', 'Genuine') AS ViolationStatus, IFNULL(t.AuditorID, '') AS AuditedBy
  FROM lanetransactions t LEFT JOIN msubclass sc ON sc.SubClassID = t.TCSubClassID
    LEFT JOIN mlaneconfiguration l ON l.TollLaneID = t.LaneID AND l.PlazaID = t.PlazaID
  WHERE t.IsViolation = 1 AND fn_rx_plaza(PlazaID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(Fromdate) AND DATE(ToDate)
  ORDER BY t.TDateTime;
END //

-- Overloaded vehicles (WIM) that did not pay the overload fee, one row each.
DROP PROCEDURE IF EXISTS USP_Reporting_WIMOverloadDeniedReport //
CREATE PROCEDURE USP_Reporting_WIMOverloadDeniedReport(IN ProjectID VARCHAR(500), IN PlazaID VARCHAR(500), IN Fromdate VARCHAR(500), IN ToDate VARCHAR(500))
BEGIN
  SELECT t.LaneTransactionNumber AS TransactionNumber, DATE_FORMAT(t.TDateTime, '%d/%m/%Y %H:%i:%s') AS TransactionDateTime,
         IFNULL(l.LaneName, t.LaneID) AS Lane, t.VehicleNumber, sc.SubClassName AS VehicleClass, t.WIMWeight AS Weight,
         sc.MaxWeight AS PermittedWeight, t.TotalPaidAmount AS PaidAmount
  FROM lanetransactions t LEFT JOIN msubclass sc ON sc.SubClassID = t.TCSubClassID
    LEFT JOIN mlaneconfiguration l ON l.TollLaneID = t.LaneID AND l.PlazaID = t.PlazaID
  WHERE t.IsOverloaded = 1 AND fn_rx_plaza(PlazaID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(Fromdate) AND DATE(ToDate)
  ORDER BY t.TDateTime;
END //

-- Sign-ins and sign-outs of users in the period (also LogReport/SearchLoginData).
DROP PROCEDURE IF EXISTS USP_Reporting_Login_Logout_report //
CREATE PROCEDURE USP_Reporting_Login_Logout_report(IN ProjectID VARCHAR(500), IN PlazaID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500), IN UserID VARCHAR(2000))
BEGIN
  SELECT h.UserID, CONCAT(IFNULL(u.FirstName, ''), ' ', IFNULL(u.LastName, '')) AS UserName,
         DATE_FORMAT(h.LoginTime, '%d/%m/%Y %H:%i:%s') AS LoginTime, IFNULL(DATE_FORMAT(h.LogoutTime, '%d/%m/%Y %H:%i:%s'), '') AS LogoutTime,
         IFNULL(TIMEDIFF(h.LogoutTime, h.LoginTime), '') AS Duration, IFNULL(h.AppType, 'Web') AS Application
  FROM loginhistory h LEFT JOIN muserinfo u ON u.UserInfoID = h.UserInfoID
  WHERE fn_rx_plaza(PlazaID, h.PlazaID) = 1 AND DATE(h.LoginTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)
    AND (fn_rx_inlist(UserID, h.UserInfoID) = 1 OR fn_rx_inlist(UserID, h.UserID) = 1)
  ORDER BY h.LoginTime;
  -- Table1: the plazas reported; Table2: the filter the sheet heading prints (the report takes
  -- no shift filter, so every shift is in it).
  SELECT z.PlazaID, z.Description AS PlazaName, z.PlazaCode, z.Address FROM mplazas z
  WHERE z.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND fn_rx_plaza(PlazaID, z.PlazaID) = 1 ORDER BY z.PlazaID;
  SELECT DATE_FORMAT(DATE(FROMDATE), '%d/%m/%Y') AS FROMDATEPAR, DATE_FORMAT(DATE(TODATE), '%d/%m/%Y') AS TODATEPAR,
         IF(fn_rx_inlist(UserID, '-1') = 1, 'All', IFNULL((SELECT GROUP_CONCAT(u.UserID ORDER BY u.UserID SEPARATOR ', ')
            FROM muserinfo u WHERE fn_rx_inlist(UserID, u.UserInfoID) = 1 OR fn_rx_inlist(UserID, u.UserID) = 1), UserID)) AS USERIDPAR,
         'All' AS SHIFTPAR, DATE_FORMAT(NOW(), '%d/%m/%Y %H:%i:%s') AS GenerateDatetime;
END //

-- Spares consumed by lane faults in the period.
DROP PROCEDURE IF EXISTS USP_Reporting_Spareconsumption_Report //
CREATE PROCEDURE USP_Reporting_Spareconsumption_Report(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN Fromdate VARCHAR(500), IN ToDate VARCHAR(500))
BEGIN
  SELECT IFNULL(d.FaultNumber, '') AS FaultNumber, IFNULL(l.LaneName, d.LaneID) AS Lane, d.Description AS Equipment,
         DATE_FORMAT(d.DownTime, '%d/%m/%Y %H:%i:%s') AS DownTime, d.DownReason, d.SpareConsumption AS SpareQuantity
  FROM lanehardwaredowntime d LEFT JOIN mlaneconfiguration l ON l.TollLaneID = d.LaneID AND l.PlazaID = d.PlazaID
  WHERE d.SpareConsumption > 0 AND fn_rx_plaza(PLAZAID, d.PlazaID) = 1 AND DATE(d.DownTime) BETWEEN DATE(Fromdate) AND DATE(ToDate)
  ORDER BY d.DownTime;
END //

-- Lane maintenance windows in the period.
DROP PROCEDURE IF EXISTS USP_Reporting_LaneMaintenanceReport //
CREATE PROCEDURE USP_Reporting_LaneMaintenanceReport(IN ProjectID VARCHAR(500), IN PlazaID VARCHAR(500), IN FROMDATE VARCHAR(500), IN Todate VARCHAR(500), IN LANEID VARCHAR(2000))
BEGIN
  SELECT IFNULL(l.LaneName, m.LaneID) AS Lane, m.Description, DATE_FORMAT(m.FromDateTime, '%d/%m/%Y %H:%i:%s') AS FromDateTime,
         DATE_FORMAT(m.ToDateTime, '%d/%m/%Y %H:%i:%s') AS ToDateTime, IFNULL(TIMEDIFF(m.ToDateTime, m.FromDateTime), '') AS Duration,
         m.DownReason, m.UpReason
  FROM lanemaintenance m LEFT JOIN mlaneconfiguration l ON l.TollLaneID = m.LaneID AND l.PlazaID = m.PlazaID
  WHERE fn_rx_plaza(PlazaID, m.PlazaID) = 1 AND fn_rx_inlist(LANEID, m.LaneID) = 1
    AND DATE(m.FromDateTime) BETWEEN DATE(FROMDATE) AND DATE(Todate)
  ORDER BY m.FromDateTime;
END //

-- Current stock of every item at the plaza.
DROP PROCEDURE IF EXISTS USP_Reporting_EquipInventory_Report //
CREATE PROCEDURE USP_Reporting_EquipInventory_Report(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500))
BEGIN
  SELECT s.MTTHID AS ItemID, IFNULL(x.Description, CONCAT('Item ', s.MTTHID)) AS Item, s.OPQTY AS OpeningQuantity, s.ReceivedQTY AS Received,
         s.IssueQTY AS Issued, s.CurrentBalance AS Balance
  FROM plazaitemscurrentstock s LEFT JOIN mtollxperttabletype x ON x.TypeID = s.MTTHID AND x.MTTTID = s.HTYPEID
  WHERE fn_rx_plaza(PLAZAID, s.PlazaID) = 1 ORDER BY s.MTTHID;
END //

-- Received spares and whether each was issued.
DROP PROCEDURE IF EXISTS USP_Reporting_SpareStatus_Report //
CREATE PROCEDURE USP_Reporting_SpareStatus_Report(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500))
BEGIN
  SELECT r.MTTHID AS ItemID, IFNULL(x.Description, CONCAT('Item ', r.MTTHID)) AS Item, r.SerialNo,
         IF(r.IsIssue = 1, 'Issued', 'In stock') AS Status, IFNULL(r.FaultNumber, '') AS FaultNumber,
         DATE_FORMAT(r.AddedDate, '%d/%m/%Y') AS ReceivedDate
  FROM plazamaterialrecieveddtl r LEFT JOIN mtollxperttabletype x ON x.TypeID = r.MTTHID AND x.MTTTID = r.HTYPEID
  WHERE fn_rx_plaza(PLAZAID, r.PlazaID) = 1 ORDER BY r.MTTHID, r.SerialNo;
END //

-- Item stock movements dated in the period.
DROP PROCEDURE IF EXISTS USP_Reporting_ItemMovement_Report //
CREATE PROCEDURE USP_Reporting_ItemMovement_Report(IN projectId VARCHAR(500), IN PlazaID VARCHAR(500), IN FromDate VARCHAR(500), IN ToDate VARCHAR(500))
BEGIN
  SELECT DATE_FORMAT(s.AddedDate, '%d/%m/%Y') AS MovementDate, IFNULL(x.Description, CONCAT('Item ', s.MTTHID)) AS Item,
         s.OPQTY AS Opening, s.ReceivedQTY AS Received, s.IssueQTY AS Issued, s.CurrentBalance AS Closing
  FROM plazaitemscurrentstock s LEFT JOIN mtollxperttabletype x ON x.TypeID = s.MTTHID AND x.MTTTID = s.HTYPEID
  WHERE fn_rx_plaza(PlazaID, s.PlazaID) = 1 AND DATE(s.AddedDate) BETWEEN DATE(FromDate) AND DATE(ToDate)
  ORDER BY s.AddedDate, s.MTTHID;
  -- Table1: the plazas reported; Table2: when and for which period (the sheet heading).
  SELECT z.PlazaID, z.Description AS PlazaName, z.PlazaCode, z.Address FROM mplazas z
  WHERE z.ProjectID = IFNULL(NULLIF(projectId, ''), 1) AND fn_rx_plaza(PlazaID, z.PlazaID) = 1 ORDER BY z.PlazaID;
  SELECT DATE_FORMAT(NOW(), '%d/%m/%Y %H:%i:%s') AS GenerateDatetime, DATE_FORMAT(DATE(FromDate), '%d/%m/%Y') AS FromDate,
         DATE_FORMAT(DATE(ToDate), '%d/%m/%Y') AS ToDate;
END //

-- Equipment down time per lane and equipment in the period.
DROP PROCEDURE IF EXISTS USP_Reporting_EuipDowntimeSummary_Report //
CREATE PROCEDURE USP_Reporting_EuipDowntimeSummary_Report(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN Fromdate VARCHAR(500), IN ToDate VARCHAR(500))
BEGIN
  SELECT IFNULL(l.LaneName, d.LaneID) AS Lane, d.Description AS Equipment, COUNT(*) AS Breakdowns,
         SEC_TO_TIME(SUM(TIMESTAMPDIFF(SECOND, d.DownTime, IFNULL(d.UpTime, NOW())))) AS TotalDownTime,
         SUM(IF(d.UpTime IS NULL, 1, 0)) AS OpenFaults
  FROM lanehardwaredowntime d LEFT JOIN mlaneconfiguration l ON l.TollLaneID = d.LaneID AND l.PlazaID = d.PlazaID
  WHERE fn_rx_plaza(PLAZAID, d.PlazaID) = 1 AND DATE(d.DownTime) BETWEEN DATE(Fromdate) AND DATE(ToDate)
  GROUP BY d.LaneID, l.LaneName, d.Description ORDER BY d.LaneID, Equipment;
END //

-- Lane faults in the period, one row each, with their state.
DROP PROCEDURE IF EXISTS USP_Reporting_FaultSummary_Report //
CREATE PROCEDURE USP_Reporting_FaultSummary_Report(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN Fromdate VARCHAR(500), IN ToDate VARCHAR(500))
BEGIN
  SELECT IFNULL(d.FaultNumber, '') AS FaultNumber, IFNULL(l.LaneName, d.LaneID) AS Lane, d.Description AS Equipment,
         DATE_FORMAT(d.DownTime, '%d/%m/%Y %H:%i:%s') AS DownTime, IFNULL(DATE_FORMAT(d.UpTime, '%d/%m/%Y %H:%i:%s'), '') AS UpTime,
         d.DownReason, IF(d.UpTime IS NULL, 'Open', 'Closed') AS Status
  FROM lanehardwaredowntime d LEFT JOIN mlaneconfiguration l ON l.TollLaneID = d.LaneID AND l.PlazaID = d.PlazaID
  WHERE fn_rx_plaza(PLAZAID, d.PlazaID) = 1 AND DATE(d.DownTime) BETWEEN DATE(Fromdate) AND DATE(ToDate)
  ORDER BY d.DownTime;
END //

-- FASTag traffic and revenue reconciliation per day: at the lane against sent to the bank.
DROP PROCEDURE IF EXISTS USP_Reporting_ETC_TrafficRevenueReconciliation //
CREATE PROCEDURE USP_Reporting_ETC_TrafficRevenueReconciliation(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT DATE_FORMAT(t.TDateTime, '%d/%m/%Y') AS TransactionDate, COUNT(*) AS LaneTraffic, SUM(t.TotalPaidAmount) AS LaneRevenue,
         SUM(IF(IFNULL(t.FastagTransactionNumber, '') <> '', 1, 0)) AS BankTraffic,
         SUM(IF(IFNULL(t.FastagTransactionNumber, '') <> '', t.TotalPaidAmount, 0)) AS BankRevenue,
         SUM(IF(IFNULL(t.FastagTransactionNumber, '') = '', t.TotalPaidAmount, 0)) AS Difference
  FROM lanetransactions t
  WHERE t.PaymentMeansID = 2 AND fn_rx_plaza(PLAZAID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)
  GROUP BY DATE(t.TDateTime) ORDER BY DATE(t.TDateTime);
END //

DROP PROCEDURE IF EXISTS USP_Reporting_ETC_TrafficRevenueReconciliation_Grid //
CREATE PROCEDURE USP_Reporting_ETC_TrafficRevenueReconciliation_Grid(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  CALL USP_Reporting_ETC_TrafficRevenueReconciliation(ProjectID, PLAZAID, FROMDATE, TODATE);
END //

-- Vehicles charged twice within 24 hours at the plaza (double fee), with both passages.
DROP PROCEDURE IF EXISTS USP_Reporting_DoubleFeeReconcilationReport //
CREATE PROCEDURE USP_Reporting_DoubleFeeReconcilationReport(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT a.VehicleNumber, a.LaneTransactionNumber AS FirstTransaction, DATE_FORMAT(a.TDateTime, '%d/%m/%Y %H:%i:%s') AS FirstDateTime,
         a.TotalPaidAmount AS FirstAmount, b.LaneTransactionNumber AS SecondTransaction,
         DATE_FORMAT(b.TDateTime, '%d/%m/%Y %H:%i:%s') AS SecondDateTime, b.TotalPaidAmount AS SecondAmount
  FROM lanetransactions a INNER JOIN lanetransactions b ON b.VehicleNumber = a.VehicleNumber AND b.PlazaID = a.PlazaID
    AND b.TDateTime > a.TDateTime AND b.TDateTime <= a.TDateTime + INTERVAL 24 HOUR
  WHERE IFNULL(a.VehicleNumber, '') <> '' AND a.TotalPaidAmount > 0 AND b.TotalPaidAmount > 0
    AND fn_rx_plaza(PLAZAID, a.PlazaID) = 1 AND DATE(a.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)
  ORDER BY a.TDateTime;
END //

-- State of every user of the plaza: role, locked, signed in, last sign-in.
DROP PROCEDURE IF EXISTS USP_Reporting_User_Status_report //
CREATE PROCEDURE USP_Reporting_User_Status_report(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500))
BEGIN
  SELECT u.UserID, CONCAT(IFNULL(u.FirstName, ''), ' ', IFNULL(u.LastName, '')) AS UserName, IFNULL(r.RoleName, '') AS Role,
         IF(u.Active = 1, 'Active', 'Inactive') AS Status, IF(u.Locked = 1, 'Yes', 'No') AS Locked,
         IF(u.LoginStatus = 1, 'Yes', 'No') AS SignedIn,
         IFNULL((SELECT DATE_FORMAT(MAX(h.LoginTime), '%d/%m/%Y %H:%i:%s') FROM loginhistory h WHERE h.UserInfoID = u.UserInfoID), '') AS LastLogin
  FROM muserinfo u LEFT JOIN muserrole r ON r.UserRoleID = u.UserRoleID
  WHERE fn_rx_plaza(PLAZAID, u.PlazaID) = 1 ORDER BY u.UserID;
END //

-- What users did in the period, per module (log details export).
DROP PROCEDURE IF EXISTS USP_Reporting_Log_Details //
CREATE PROCEDURE USP_Reporting_Log_Details(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN fromDate VARCHAR(500), IN toDate VARCHAR(500), IN userID VARCHAR(2000), IN moduleID VARCHAR(2000))
BEGIN
  SELECT DATE_FORMAT(g.AddedDate, '%d/%m/%Y %H:%i:%s') AS DateTime, g.UserInfo, IFNULL(m.ModuleName, '') AS Module, g.Activity
  FROM userlog g LEFT JOIN mmodules m ON m.ModuleID = g.ModuleID
  WHERE fn_rx_plaza(PLAZAID, g.PlazaID) = 1 AND DATE(g.AddedDate) BETWEEN DATE(fromDate) AND DATE(toDate)
    AND fn_rx_inlist(moduleID, g.ModuleID) = 1
    AND (IFNULL(userID, 'All') IN ('', '0', 'All') OR FIND_IN_SET(SUBSTRING_INDEX(g.UserInfo, ':', 1), REPLACE(userID, ' ', '')) > 0)
  ORDER BY g.AddedDate;
END //

-- Fare versions of the plaza with their amounts per class and means of payment.
DROP PROCEDURE IF EXISTS USP_Reporting_Fare_Version //
CREATE PROCEDURE USP_Reporting_Fare_Version(IN ProjectID VARCHAR(500), IN PlazaID VARCHAR(500))
BEGIN
  SELECT f.FareVersion AS FareVersionNumber, DATE_FORMAT(f.DOA, '%d/%m/%Y %H:%i:%s') AS ActivationDateAndTime, sc.SubClassName AS VehicleClass,
         SUM(IF(d.PaymentMeansID = 1, d.Amount, 0)) AS SingleJourney, SUM(IF(d.PaymentMeansID = 2, d.Amount, 0)) AS ReturnJourney
  FROM mplazafare f INNER JOIN mplazafaredetail d ON d.FareID = f.FareID INNER JOIN msubclass sc ON sc.SubClassID = d.SubClassID
  WHERE f.Active = 1 AND fn_rx_plaza(PlazaID, f.PlazaID) = 1
  GROUP BY f.FareID, f.FareVersion, f.DOA, sc.SubClassID, sc.SubClassName ORDER BY f.FareID, sc.SubClassID;
END //

-- Collections to bank per day and means of payment (banking report).
DROP PROCEDURE IF EXISTS USP_Reporting_BankingReport //
CREATE PROCEDURE USP_Reporting_BankingReport(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT DATE_FORMAT(t.TDateTime, '%d/%m/%Y') AS CollectionDate, IFNULL(pm.Description, '') AS PaymentMeans, COUNT(*) AS Transactions,
         SUM(t.TotalPaidAmount) AS Amount
  FROM lanetransactions t LEFT JOIN mpaymentmeans pm ON pm.PaymentMeansID = t.PaymentMeansID
  WHERE t.TotalPaidAmount > 0 AND fn_rx_plaza(PLAZAID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)
  GROUP BY DATE(t.TDateTime), t.PaymentMeansID, pm.Description ORDER BY DATE(t.TDateTime), t.PaymentMeansID;
END //

-- ---------------------------------------------------------------------------------------------
-- Traffic and revenue report (two result sets: per class, per means of payment) and the
-- traffic dashboard.
-- ---------------------------------------------------------------------------------------------
DROP PROCEDURE IF EXISTS USP_Reporting_TrafficRevenueReport_ExcelExport //
CREATE PROCEDURE USP_Reporting_TrafficRevenueReport_ExcelExport(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT sc.SubClassName AS VehicleClass, COUNT(*) AS Traffic, SUM(t.TotalPaidAmount) AS Revenue
  FROM lanetransactions t INNER JOIN msubclass sc ON sc.SubClassID = t.TCSubClassID
  WHERE fn_rx_plaza(PLAZAID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)
  GROUP BY sc.SubClassID, sc.SubClassName ORDER BY sc.SubClassID;
  SELECT IFNULL(pm.Description, '') AS PaymentMeans, COUNT(*) AS Traffic, SUM(t.TotalPaidAmount) AS Revenue
  FROM lanetransactions t LEFT JOIN mpaymentmeans pm ON pm.PaymentMeansID = t.PaymentMeansID
  WHERE fn_rx_plaza(PLAZAID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)
  GROUP BY t.PaymentMeansID, pm.Description ORDER BY t.PaymentMeansID;
END //

-- NH-2 form: the same per class, with the exempt and violation traffic apart.
DROP PROCEDURE IF EXISTS USP_Reporting_TrafficRevenueReport_ExcelExport_NH2 //
CREATE PROCEDURE USP_Reporting_TrafficRevenueReport_ExcelExport_NH2(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT sc.SubClassName AS VehicleClass, SUM(IF(t.ExemptionID = 0 AND t.IsViolation = 0, 1, 0)) AS PaidTraffic,
         SUM(IF(t.ExemptionID > 0, 1, 0)) AS ExemptTraffic, SUM(IF(t.IsViolation = 1, 1, 0)) AS ViolationTraffic,
         COUNT(*) AS TotalTraffic, SUM(t.TotalPaidAmount) AS Revenue
  FROM lanetransactions t INNER JOIN msubclass sc ON sc.SubClassID = t.TCSubClassID
  WHERE fn_rx_plaza(PLAZAID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)
  GROUP BY sc.SubClassID, sc.SubClassName ORDER BY sc.SubClassID;
  SELECT IFNULL(pm.Description, '') AS PaymentMeans, COUNT(*) AS Traffic, SUM(t.TotalPaidAmount) AS Revenue
  FROM lanetransactions t LEFT JOIN mpaymentmeans pm ON pm.PaymentMeansID = t.PaymentMeansID
  WHERE fn_rx_plaza(PLAZAID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)
  GROUP BY t.PaymentMeansID, pm.Description ORDER BY t.PaymentMeansID;
END //

-- Traffic dashboard: totals of the period (Table), per hour (Table1) and per class (Table2).
DROP PROCEDURE IF EXISTS USP_TrafficDashboard //
CREATE PROCEDURE USP_TrafficDashboard(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT COUNT(*) AS TotalTraffic, IFNULL(SUM(t.TotalPaidAmount), 0) AS TotalRevenue,
         SUM(IF(t.PaymentMeansID = 2, 1, 0)) AS FASTagTraffic, SUM(IF(t.ExemptionID > 0, 1, 0)) AS ExemptTraffic,
         SUM(IF(t.IsViolation = 1, 1, 0)) AS ViolationTraffic
  FROM lanetransactions t
  WHERE fn_rx_plaza(PLAZAID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE);
  SELECT HOUR(t.TDateTime) AS Hour, COUNT(*) AS Traffic
  FROM lanetransactions t
  WHERE fn_rx_plaza(PLAZAID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)
  GROUP BY HOUR(t.TDateTime) ORDER BY Hour;
  SELECT sc.SubClassName AS VehicleClass, COUNT(*) AS Traffic
  FROM lanetransactions t INNER JOIN msubclass sc ON sc.SubClassID = t.TCSubClassID
  WHERE fn_rx_plaza(PLAZAID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)
  GROUP BY sc.SubClassID, sc.SubClassName ORDER BY sc.SubClassID;
END //

DELIMITER ;

-- ---------------------------------------------------------------------------------------------
-- Menu: groups 111-115 of the Reporting module, pages 650-709, the administrator's rights.
-- ---------------------------------------------------------------------------------------------
INSERT IGNORE INTO mmodulesgroups (GroupID, ModuleID, GroupName, GroupOrder, ImagesName) VALUES
  (111, 5, 'Excel Reports - Traffic & Revenue', 11, 'fa-file-excel-o'),
  (112, 5, 'Excel Reports - ETC & Exemption', 12, 'fa-file-excel-o'),
  (113, 5, 'Excel Reports - Maintenance', 13, 'fa-file-excel-o'),
  (114, 5, 'Logs & Versions', 14, 'fa-history'),
  (115, 5, 'Audits, Searches & Dashboards', 15, 'fa-search');

INSERT IGNORE INTO mmodulespage (PageID, ModuleID, GroupID, PageName, PageURL, PageOrder) VALUES
  (650, 5, 111, 'Compare Traffic', '/Reporting/ExcelExportReport/CompareTraffic', 1),
  (651, 5, 111, 'Compare Revenue', '/Reporting/ExcelExportReport/CompareRevenue', 2),
  (652, 5, 112, 'Compare Exemption', '/Reporting/ExcelExportReport/CompareExemption', 1),
  (653, 5, 112, 'Double Fee Reconciliation', '/Reporting/ExcelExportReport/DoubleFeeReconcilation', 2),
  (654, 5, 114, 'Group Permission', '/Reporting/ExcelExportReport/GroupPermission', 1),
  (655, 5, 111, 'TC Performance Traffic', '/Reporting/ExcelExportReport/PerformanceTraffic', 3),
  (656, 5, 111, 'TC Performance Revenue', '/Reporting/ExcelExportReport/TCPerformance', 4),
  (657, 5, 112, 'ETC Reconciliation', '/Reporting/ExcelExportReport/ETCReconciliation', 3),
  (658, 5, 112, 'ETC Transaction Summary', '/Reporting/ExcelExportReport/ETCTransactionSummary', 4),
  (659, 5, 112, 'Exemption Report', '/Reporting/ExcelExportReport/ExemptionReport', 5),
  (660, 5, 112, 'FASTag Txns Upload Details', '/Reporting/ExcelExportReport/FastagTxnsUploadDeatails', 6),
  (661, 5, 111, 'Traffic MOP Wise', '/Reporting/ExcelExportReport/TrafficMOPWise', 5),
  (662, 5, 111, 'Revenue MOP Wise', '/Reporting/ExcelExportReport/RevenueMOPWise', 6),
  (663, 5, 111, 'Monthly Traffic And Revenue', '/Reporting/ExcelExportReport/MonthlyWiseTrafficAndRevenue', 7),
  (664, 5, 111, 'WIM Overload Denied', '/Reporting/ExcelExportReport/WIMOverloadDeniedReport', 8),
  (665, 5, 112, 'Same Vehicle Classified', '/Reporting/ExcelExportReport/SameVehicleClassifiedReport', 7),
  (666, 5, 112, 'Same Vehicles Exempted', '/Reporting/ExcelExportReport/SameVehiclesExemptedReport', 8),
  (667, 5, 112, 'Cash vs Exemption', '/Reporting/ExcelExportReport/CashvsExemptionReport', 9),
  (668, 5, 112, 'Violation Invoke Transactions', '/Reporting/ExcelExportReport/ViolationInvokeTransactionReport', 10),
  (669, 5, 111, 'Banking', '/Reporting/ExcelExportReport/Banking', 9),
  (670, 5, 111, 'VRN Analysis', '/Reporting/ExcelExportReport/VRNAnalysisReport', 10),
  (671, 5, 111, 'AVC Accuracy Graph', '/Reporting/ExcelExportReport/AVCAccuracyGraphReport', 11),
  (672, 5, 112, 'CCH Plaza Reconciliation', '/Reporting/ExcelExportReport/CCHPlazaReconcilationReport', 11),
  (673, 5, 113, 'Lane Maintenance', '/Reporting/ExcelExportReport/LaneMaintenanceReport', 1),
  (674, 5, 113, 'Equipment Downtime Summary', '/Reporting/ExcelExportReport/EuipDowntimeSummaryReport', 2),
  (675, 5, 113, 'Fault Summary', '/Reporting/ExcelExportReport/FaultSummaryReport', 3),
  (676, 5, 114, 'Application Version', '/Reporting/ExcelExportReport/ApplicationVersionReport', 2),
  (677, 5, 113, 'Equipment Inventory', '/Reporting/ExcelExportReport/EquipInventoryReport', 4),
  (678, 5, 113, 'Spare Consumption', '/Reporting/ExcelExportReport/SpareConsumptionReport', 5),
  (679, 5, 113, 'Spare Status', '/Reporting/ExcelExportReport/SpareStatusReport', 6),
  (680, 5, 112, 'CCH Heartbeat', '/Reporting/ExcelExportReport/CCHHeartbeatReport', 12),
  (681, 5, 111, 'SWB Transactions', '/Reporting/ExcelExportReport/SWBTransaction', 12),
  (682, 5, 112, 'ETC SLA', '/Reporting/ExcelExportReport/ETCSLAReport', 13),
  (683, 5, 111, 'Class Wise T&R FASTag/Non FASTag', '/Reporting/ExcelExportReport/ClassWiseTandRFASTagNonFASTag', 13),
  (684, 5, 111, 'Class Wise T&R Cash', '/Reporting/ExcelExportReport/ClassWiseTandRNonFASTagCash', 14),
  (685, 5, 111, 'Class Wise TC vs AVC Count', '/Reporting/ExcelExportReport/ClassWiseTLCvsAVCTrafficCount', 15),
  (686, 5, 111, 'Class Wise Traffic Exempt', '/Reporting/ExcelExportReport/ClassWiseTrafficNonFASTagExempt', 16),
  (687, 5, 111, 'Class Wise Traffic Other', '/Reporting/ExcelExportReport/ClassWiseTrafficNonFASTagOther', 17),
  (688, 5, 111, 'Class Wise Traffic Violation', '/Reporting/ExcelExportReport/ClassWiseTrafficNonFASTagViolation', 18),
  (689, 5, 112, 'Exemption Category Wise', '/Reporting/ExcelExportReport/ExemptionCategoryWiseReport', 14),
  (690, 5, 111, 'PCU Factor', '/Reporting/ExcelExportReport/PCUFactorReport', 19),
  (691, 5, 111, 'ANPR Accuracy', '/Reporting/ExcelExportReport/ANPRAccuracyReport', 20),
  (692, 5, 113, 'Item Movement', '/Reporting/ExcelExportReport/ItemMovementReport', 7),
  (693, 5, 111, 'Lane Wise AVC Accuracy Detail', '/Reporting/ExcelExportReport/LaneWiseAVCAccuracyDetail', 21),
  (694, 5, 111, 'AVC Lane Wise Accuracy', '/Reporting/ExcelExportReport/AvcLanewiseAccuracy', 22),
  (695, 5, 114, 'Log Report', '/Reporting/LogReport', 3),
  (696, 5, 114, 'Login Logout Report', '/Reporting/LogReport/LogInLogOutReport', 4),
  (697, 5, 114, 'Fare Version Report', '/Reporting/FareVersionReport', 5),
  (698, 5, 115, 'Audit vs AVC', '/Reporting/AuditvsAVC', 1),
  (699, 5, 115, 'Auto Audit', '/Reporting/AutoAudit', 2),
  (700, 5, 115, 'Traffic Dashboard STQC', '/Reporting/TrafficDashBoradSTQC', 3),
  (701, 5, 111, 'Traffic And Revenue', '/Reporting/TrafficRevenueReport', 23),
  (702, 5, 115, 'Transaction Search', '/Reporting/TransactionSearch', 4),
  (703, 5, 114, 'User Status Report', '/Reporting/UserStatusReport', 6),
  (704, 5, 115, 'Cash-up Report', '/Reporting/Cashup', 5);

INSERT IGNORE INTO muserroledetail (UserRoleID, ModuleID, GroupID, FormID, PageRead, PageWrite, ExportExcel, ExportPDF, ExportHTML, Active)
SELECT 1, ModuleID, GroupID, PageID, 1, 1, 1, 1, 1, 1 FROM mmodulespage WHERE PageID BETWEEN 650 AND 749;

-- The traffic dashboard links to the plaza's position.
ALTER TABLE mplazas ADD COLUMN IF NOT EXISTS Latitude VARCHAR(30) NOT NULL DEFAULT '0';
ALTER TABLE mplazas ADD COLUMN IF NOT EXISTS Longitude VARCHAR(30) NOT NULL DEFAULT '0';
UPDATE mplazas SET Latitude = '12.9716', Longitude = '77.5946' WHERE PlazaID = 1 AND (Latitude IS NULL OR Longitude IS NULL);
