-- Excel reports: Excel export reports, log and login reports, fare version report, audit
-- reports, traffic dashboard and traffic & revenue report. Tables these reports read that no other
-- file holds, the procedures its screens call, and the module pages with the administrator's rights.
-- Procedure parameters are VARCHAR: the screens send every value as text (ExecuteSp), and a list
-- filter arrives as "'1','2'" ("0" or "" = all).

-- ---------------------------------------------------------------------------------------------
-- Columns of shared and other files' tables that these reports read.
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

-- Rights of each role on each page, for the roles and modules picked (Table); the plaza heading
-- (Table1) and the print time (Table2) of the PDF.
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
  CALL USP_Reporting_Heading(ProjectID);
  SELECT DATE_FORMAT(NOW(), '%d/%m/%Y %H:%i:%s') AS Generatedatetime;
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

-- FASTag transactions of the period by the bank's answer (one row, the page's summary sheet): the
-- accepted ones and each rejection reason (the reason code, else the result, without spaces),
-- reprocessed, not sent to the bank and the total (counts, 0 for a period without any). IsTxntsDate 1
-- dates them by the bank's time.
DROP PROCEDURE IF EXISTS USP_Reporting_ETC_Transaction_Summary //
CREATE PROCEDURE USP_Reporting_ETC_Transaction_Summary(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500), IN IsTxntsDate VARCHAR(10))
BEGIN
  CALL rx_etc_reconciliation_rows(PLAZAID, FROMDATE, TODATE, IsTxntsDate);
  SELECT COUNT(NULLIF(c = 'ACCEPTED', 0)) AS Accepted, COUNT(NULLIF(c IN ('BLKLISTTAG', 'BLACKLISTTAG'), 0)) AS BlackList, COUNT(NULLIF(c = 'CLONED', 0)) AS Cloned,
         COUNT(NULLIF(c = 'DECLINED', 0)) AS Declined, COUNT(NULLIF(c = 'DUPLICATE', 0)) AS Duplicat, COUNT(NULLIF(c = 'EMPTYTAG', 0)) AS EmptyTag, COUNT(NULLIF(c = 'FUTUREDATETRIP', 0)) AS FutureDateTrip,
         COUNT(NULLIF(c = 'IMAGEEVIDENCEREQUIRED', 0)) AS ImageEvidence, COUNT(NULLIF(c = 'IMAGEREVIEW', 0)) AS ImageReview, COUNT(NULLIF(c = 'IMGREVREJECTED', 0)) AS ImgRevRejected,
         COUNT(NULLIF(c IN ('INVALDFRMT', 'INVALIDFORMAT'), 0)) AS InvalidFormat, COUNT(NULLIF(c = 'INVALIDTAGGMID', 0)) AS InvalidTagGM, COUNT(NULLIF(c = 'INVALIDTAGHEADER', 0)) AS InValidTagHead,
         COUNT(NULLIF(c = 'NOTANICICITAG', 0)) AS NotAnICICI, COUNT(NULLIF(c IN ('INVALDTAG', 'TAGDOESNOTEXISTS'), 0)) AS TagNotExist, COUNT(NULLIF(c IN ('MALTAG', 'TAGMALFUNCTION'), 0)) AS TagMalFunction,
         COUNT(NULLIF(c IN ('INVALDDATE', 'TOOOLDTRIP'), 0)) AS OldTrip, COUNT(NULLIF(c = 'VEHICLECLASSMISMATCHREJECTED', 0)) AS MISMATCHREJECTED,
         COUNT(NULLIF(IsReprocessed = 1, 0)) AS Reprocessed, COUNT(NULLIF(FTUID IS NULL, 0)) AS NotUploaded, COUNT(*) AS Total
  FROM (SELECT e.*, UPPER(REPLACE(IF(e.ReasonCode <> '', e.ReasonCode, e.Result), ' ', '')) AS c FROM tmp_rx_etc e) x;
  DROP TEMPORARY TABLE IF EXISTS tmp_rx_etc;
END //

-- Exempted transactions, one row each.
DROP PROCEDURE IF EXISTS USP_Reporting_Exemption_Report_Excel //
CREATE PROCEDURE USP_Reporting_Exemption_Report_Excel(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500), IN ExemptionType VARCHAR(2000))
BEGIN
  SELECT CAST(t.LaneTransactionNumber AS CHAR) AS TransactionNumber, DATE_FORMAT(t.TDateTime, '%d/%m/%Y %H:%i:%s') AS TransactionDateTime,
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

-- FASTag transactions of the plaza against those the CCH holds (sent with a bank number), per day,
-- of the picked lanes, collectors (user numbers) and collector classes.
DROP PROCEDURE IF EXISTS USP_Reporting_CCHPlaza_Reconcilation //
CREATE PROCEDURE USP_Reporting_CCHPlaza_Reconcilation(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500),
  IN LANEID VARCHAR(2000), IN UserID VARCHAR(2000), IN vehicleClass VARCHAR(2000))
BEGIN
  SELECT DATE_FORMAT(t.TDateTime, '%d/%m/%Y') AS TransactionDate, COUNT(*) AS PlazaCount, SUM(t.TotalPaidAmount) AS PlazaAmount,
         SUM(IF(IFNULL(t.FastagTransactionNumber, '') <> '', 1, 0)) AS CCHCount,
         SUM(IF(IFNULL(t.FastagTransactionNumber, '') <> '', t.TotalPaidAmount, 0)) AS CCHAmount,
         SUM(IF(IFNULL(t.FastagTransactionNumber, '') = '', 1, 0)) AS DifferenceCount
  FROM lanetransactions t
  WHERE t.PaymentMeansID = 10 AND fn_rx_plaza(PLAZAID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)
    AND fn_rv_picked(LANEID, t.LaneID) = 1 AND fn_rv_picked(UserID, t.TCUserInfoID) = 1 AND fn_rv_picked(vehicleClass, t.TCSubClassID) = 1
  GROUP BY DATE(t.TDateTime) ORDER BY DATE(t.TDateTime);
END //

-- FASTag service level: transactions by the seconds the bank took to answer (Table, the page reads
-- TimeDiff, CN and %; buckets 1-6 are the page's 5/15/30/60/90/>90 s, 7 not answered), the ICD
-- version of the interface (Table1) and within/beyond 90 seconds (Table2). fromtime..totime are
-- the page's bucket range (fromtime 0: every transaction).
DROP PROCEDURE IF EXISTS USP_Reporting_ETCSLAReport_NH2AndSuha //
CREATE PROCEDURE USP_Reporting_ETCSLAReport_NH2AndSuha(IN ProjectID VARCHAR(500), IN PlazaID VARCHAR(500), IN Fromdate VARCHAR(500), IN ToDate VARCHAR(500),
  IN fromtime VARCHAR(10), IN totime VARCHAR(10))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_rx_sla;
  CREATE TEMPORARY TABLE tmp_rx_sla AS
  SELECT x.Bucket FROM (
    SELECT IF(t.ModifyTime IS NULL, 7, 1 + (TIMESTAMPDIFF(SECOND, t.TDateTime, t.ModifyTime) > 5) + (TIMESTAMPDIFF(SECOND, t.TDateTime, t.ModifyTime) > 15)
             + (TIMESTAMPDIFF(SECOND, t.TDateTime, t.ModifyTime) > 30) + (TIMESTAMPDIFF(SECOND, t.TDateTime, t.ModifyTime) > 60)
             + (TIMESTAMPDIFF(SECOND, t.TDateTime, t.ModifyTime) > 90)) AS Bucket
    FROM lanetransactions t
    WHERE t.PaymentMeansID = 10 AND fn_rx_plaza(PlazaID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(Fromdate) AND DATE(ToDate)) x
  WHERE IFNULL(fromtime, '0') IN ('', '0') OR x.Bucket BETWEEN CAST(fromtime AS INT) AND GREATEST(CAST(fromtime AS INT), CAST(IFNULL(totime, fromtime) AS INT));
  SELECT ELT(s.Bucket, 'Within 5 Seconds', 'Within 15 Seconds', 'Within 30 Seconds', 'Within 60 Seconds', 'Within 90 Seconds', 'More Than 90 Seconds', 'Not processed') AS TimeDiff,
         COUNT(*) AS CN, ROUND(100 * COUNT(*) / (SELECT COUNT(*) FROM tmp_rx_sla), 2) AS `%`
  FROM tmp_rx_sla s GROUP BY s.Bucket ORDER BY s.Bucket;
  SELECT '2.5' AS ICDVersion;
  SELECT IF(s.Bucket <= 5, 'Within 90 Seconds', 'More Than 90 Seconds') AS TimeDiff, COUNT(*) AS CN,
         ROUND(100 * COUNT(*) / (SELECT COUNT(*) FROM tmp_rx_sla), 2) AS `%`
  FROM tmp_rx_sla s GROUP BY s.Bucket <= 5 ORDER BY MIN(s.Bucket);
  DROP TEMPORARY TABLE IF EXISTS tmp_rx_sla;
END //

-- Class-wise traffic and revenue, FASTag against the other means of payment.
DROP PROCEDURE IF EXISTS `USP_Reporting_ClassWiseTR_FASTag&NonFASTag` //
CREATE PROCEDURE `USP_Reporting_ClassWiseTR_FASTag&NonFASTag`(IN ProjectID VARCHAR(500), IN PlazaID VARCHAR(500), IN FromDate VARCHAR(500), IN ToDate VARCHAR(500),
  IN Shift VARCHAR(2000), IN LaneID VARCHAR(2000), IN UserID VARCHAR(2000))
BEGIN
  SELECT sc.SubClassName AS VehicleClass,
         SUM(IF(t.PaymentMeansID = 10, 1, 0)) AS FASTagTraffic, SUM(IF(t.PaymentMeansID = 10, t.TotalPaidAmount, 0)) AS FASTagRevenue,
         SUM(IF(t.PaymentMeansID <> 10, 1, 0)) AS NonFASTagTraffic, SUM(IF(t.PaymentMeansID <> 10, t.TotalPaidAmount, 0)) AS NonFASTagRevenue,
         COUNT(*) AS TotalTraffic, SUM(t.TotalPaidAmount) AS TotalRevenue
  FROM lanetransactions t INNER JOIN msubclass sc ON sc.SubClassID = t.TCSubClassID
  WHERE fn_rx_plaza(PlazaID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(FromDate) AND DATE(ToDate)
    AND fn_rv_picked(LaneID, t.LaneID) = 1 AND fn_rv_picked(Shift, t.ShiftID) = 1 AND fn_rv_picked(UserID, t.TCUserID) = 1
  GROUP BY sc.SubClassID, sc.SubClassName ORDER BY sc.SubClassID;
  -- The PDF the page shows first reads the plaza heading and the filter as the next two result sets.
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(FromDate, ToDate, LaneID, '');
END //

-- Class-wise traffic and revenue of cash transactions (neither FASTag, exempt nor violation).
DROP PROCEDURE IF EXISTS USP_Reporting_ClassWiseTR_NonFASTagCash //
CREATE PROCEDURE USP_Reporting_ClassWiseTR_NonFASTagCash(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FromDate VARCHAR(500), IN ToDate VARCHAR(500),
  IN Shift VARCHAR(2000), IN LaneID VARCHAR(2000), IN UserID VARCHAR(2000))
BEGIN
  SELECT sc.SubClassName AS VehicleClass, COUNT(*) AS Traffic, SUM(t.TotalPaidAmount) AS Revenue
  FROM lanetransactions t INNER JOIN msubclass sc ON sc.SubClassID = t.TCSubClassID
  WHERE t.PaymentMeansID = 1 AND IFNULL(t.ExemptionID, 0) = 0 AND t.IsViolation = 0
    AND fn_rx_plaza(PLAZAID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(FromDate) AND DATE(ToDate)
    AND fn_rv_picked(LaneID, t.LaneID) = 1 AND fn_rv_picked(Shift, t.ShiftID) = 1 AND fn_rv_picked(UserID, t.TCUserID) = 1
  GROUP BY sc.SubClassID, sc.SubClassName ORDER BY sc.SubClassID;
  -- The PDF the page shows first reads the plaza heading and the filter as the next two result sets.
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(FromDate, ToDate, LaneID, '');
END //

-- Class-wise traffic of exempted vehicles, per exemption.
DROP PROCEDURE IF EXISTS USP_Reporting_ClassWiseTraffic_NonFASTagExempt //
CREATE PROCEDURE USP_Reporting_ClassWiseTraffic_NonFASTagExempt(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FromDate VARCHAR(500), IN ToDate VARCHAR(500),
  IN Shift VARCHAR(2000), IN LaneID VARCHAR(2000), IN UserID VARCHAR(2000))
BEGIN
  SELECT sc.SubClassName AS VehicleClass, IFNULL(e.ExemptionName, '') AS Exemption, COUNT(*) AS Traffic
  FROM lanetransactions t INNER JOIN msubclass sc ON sc.SubClassID = t.TCSubClassID LEFT JOIN mexemptions e ON e.ExemptionID = t.ExemptionID
  WHERE t.PaymentMeansID <> 10 AND t.ExemptionID > 0
    AND fn_rx_plaza(PLAZAID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(FromDate) AND DATE(ToDate)
    AND fn_rv_picked(LaneID, t.LaneID) = 1 AND fn_rv_picked(Shift, t.ShiftID) = 1 AND fn_rv_picked(UserID, t.TCUserID) = 1
  GROUP BY sc.SubClassID, sc.SubClassName, e.ExemptionName ORDER BY sc.SubClassID, Exemption;
  -- The PDF the page shows first reads the plaza heading and the filter as the next two result sets.
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(FromDate, ToDate, LaneID, '');
END //

-- Class-wise traffic and amount of violations.
DROP PROCEDURE IF EXISTS USP_Reporting_ClassWiseTraffic_NonFASTagViolation //
CREATE PROCEDURE USP_Reporting_ClassWiseTraffic_NonFASTagViolation(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FromDate VARCHAR(500), IN ToDate VARCHAR(500),
  IN Shift VARCHAR(2000), IN LaneID VARCHAR(2000), IN UserID VARCHAR(2000))
BEGIN
  SELECT sc.SubClassName AS VehicleClass, COUNT(*) AS Traffic, SUM(t.TotalPaidAmount) AS Amount
  FROM lanetransactions t INNER JOIN msubclass sc ON sc.SubClassID = t.TCSubClassID
  WHERE t.PaymentMeansID <> 10 AND t.IsViolation = 1
    AND fn_rx_plaza(PLAZAID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(FromDate) AND DATE(ToDate)
    AND fn_rv_picked(LaneID, t.LaneID) = 1 AND fn_rv_picked(Shift, t.ShiftID) = 1 AND fn_rv_picked(UserID, t.TCUserID) = 1
  GROUP BY sc.SubClassID, sc.SubClassName ORDER BY sc.SubClassID;
  -- The PDF the page shows first reads the plaza heading and the filter as the next two result sets.
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(FromDate, ToDate, LaneID, '');
END //

-- Class-wise traffic and revenue of the other means of payment (not cash, FASTag, exempt or violation).
DROP PROCEDURE IF EXISTS USP_Reporting_ClassWiseTraffic_NonFASTagOther //
CREATE PROCEDURE USP_Reporting_ClassWiseTraffic_NonFASTagOther(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FromDate VARCHAR(500), IN ToDate VARCHAR(500),
  IN Shift VARCHAR(2000), IN LaneID VARCHAR(2000), IN UserID VARCHAR(2000))
BEGIN
  SELECT sc.SubClassName AS VehicleClass, IFNULL(pm.Description, '') AS PaymentMeans, COUNT(*) AS Traffic, SUM(t.TotalPaidAmount) AS Revenue
  FROM lanetransactions t INNER JOIN msubclass sc ON sc.SubClassID = t.TCSubClassID LEFT JOIN mpaymentmeans pm ON pm.PaymentMeansID = t.PaymentMeansID
  WHERE t.PaymentMeansID NOT IN (1, 10) AND IFNULL(t.ExemptionID, 0) = 0 AND t.IsViolation = 0
    AND fn_rx_plaza(PLAZAID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(FromDate) AND DATE(ToDate)
    AND fn_rv_picked(LaneID, t.LaneID) = 1 AND fn_rv_picked(Shift, t.ShiftID) = 1 AND fn_rv_picked(UserID, t.TCUserID) = 1
  GROUP BY sc.SubClassID, sc.SubClassName, pm.Description ORDER BY sc.SubClassID;
  -- The PDF the page shows first reads the plaza heading and the filter as the next two result sets.
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(FromDate, ToDate, LaneID, '');
END //

-- Class-wise count as the collector classified and as the AVC classified.
DROP PROCEDURE IF EXISTS USP_Reporting_ClassWise_TCvsAVCTrafficCount //
CREATE PROCEDURE USP_Reporting_ClassWise_TCvsAVCTrafficCount(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FromDate VARCHAR(500), IN ToDate VARCHAR(500),
  IN Shift VARCHAR(2000), IN LaneID VARCHAR(2000), IN UserID VARCHAR(2000))
BEGIN
  SELECT sc.SubClassName AS VehicleClass,
         (SELECT COUNT(*) FROM lanetransactions t WHERE t.TCSubClassID = sc.SubClassID AND fn_rx_plaza(PLAZAID, t.PlazaID) = 1
            AND DATE(t.TDateTime) BETWEEN DATE(FromDate) AND DATE(ToDate)
            AND fn_rv_picked(LaneID, t.LaneID) = 1 AND fn_rv_picked(Shift, t.ShiftID) = 1 AND fn_rv_picked(UserID, t.TCUserID) = 1) AS TCCount,
         (SELECT COUNT(*) FROM lanetransactions t WHERE t.AVCSubClassID = sc.SubClassID AND fn_rx_plaza(PLAZAID, t.PlazaID) = 1
            AND DATE(t.TDateTime) BETWEEN DATE(FromDate) AND DATE(ToDate)
            AND fn_rv_picked(LaneID, t.LaneID) = 1 AND fn_rv_picked(Shift, t.ShiftID) = 1 AND fn_rv_picked(UserID, t.TCUserID) = 1) AS AVCCount
  FROM msubclass sc WHERE sc.Active = 1 ORDER BY sc.SubClassID;
  -- The PDF the page shows first reads the plaza heading and the filter as the next two result sets.
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(FromDate, ToDate, LaneID, '');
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
  WHERE t.PaymentMeansID = 10 AND fn_rx_plaza(PLAZAID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)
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

-- Transaction search (TransactionSearch/SearchTransaction): the transactions of the period with the
-- page's filters (a list, number or text of 0 / empty / All picks every value): lanes, shifts,
-- collectors (user numbers or IDs), payment means, collector / audit / AVC classes, transaction,
-- vehicle and tag number, overload (1 overloaded, 2 not), simulation (1 yes, 2 no), fake violation
-- and reprocess (1 without, 2 only those), audit-cancelled (1 left out), lane direction, exemption
-- and payment method. USP_Reporting_TransactionSearch (the report viewer's) calls it with all.
DROP PROCEDURE IF EXISTS USP_Reporting_TransactionSearch_Filter //
CREATE PROCEDURE USP_Reporting_TransactionSearch_Filter(IN ProjectID VARCHAR(500), IN PlazaID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500),
  IN LaneID VARCHAR(2000), IN Shift VARCHAR(2000), IN UserID VARCHAR(2000), IN PaymentMean VARCHAR(100), IN TCClass VARCHAR(2000), IN AuditClass VARCHAR(2000),
  IN AVCClass VARCHAR(2000), IN TransactionNo VARCHAR(100), IN PlateNo VARCHAR(100), IN TagNumber VARCHAR(100), IN OverloadStatus VARCHAR(10),
  IN SimulationStatus VARCHAR(10), IN FakeViolation VARCHAR(10), IN IsAuditCancel VARCHAR(10), IN Reprocess VARCHAR(10), IN LaneDirection VARCHAR(100),
  IN ExemptionType VARCHAR(100), IN PaymentType VARCHAR(2000))
BEGIN
  SELECT CAST(lt.LaneTransactionNumber AS CHAR) AS TransactionNumber, DATE_FORMAT(lt.TDateTime, '%d-%m-%Y %H:%i:%s') AS DateTime, lt.ln_LaneName AS LaneNo, lt.s_ShiftName AS Shift,
         lt.u_UserID AS TCUserID, lt.VehicleNumber, lt.pm_Description AS PaymentMeans, lt.tc_ShortName AS TcClass, lt.ac_ShortName AS AVCClass,
         lt.au_ShortName AS AuditorClass, lt.TotalPaidAmount, lt.CardID AS TagId
  FROM v_reporting_lanetransactions lt
  WHERE lt.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND DATE(lt.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)
    AND fn_rv_picked(PlazaID, lt.PlazaID) = 1 AND fn_rv_picked(LaneID, lt.LaneID) = 1 AND fn_rv_picked(Shift, lt.ShiftID) = 1
    AND (fn_rv_picked(UserID, lt.TCUserInfoID) = 1 OR fn_rv_picked(UserID, lt.TCUserID) = 1) AND fn_rv_picked(PaymentMean, lt.PaymentMeansID) = 1
    AND fn_rv_picked(TCClass, lt.TCSubClassID) = 1 AND fn_rv_picked(AuditClass, lt.AuditSubClassID) = 1 AND fn_rv_picked(AVCClass, lt.AVCClassID) = 1
    AND fn_rv_picked(TransactionNo, lt.LaneTransactionNumber) = 1 AND fn_rv_picked(PlateNo, lt.VehicleNumber) = 1 AND fn_rv_picked(TagNumber, lt.CardID) = 1
    AND (IFNULL(OverloadStatus, '0') NOT IN ('1', '2') OR (IFNULL(lt.IsOverloaded, 0) = 1) = (OverloadStatus = '1'))
    AND (IFNULL(SimulationStatus, '0') NOT IN ('1', '2') OR (lt.IsSimulated = 1) = (SimulationStatus = '1'))
    AND (IFNULL(FakeViolation, '0') NOT IN ('1', '2') OR (IFNULL(lt.IsFakeViolation, 0) = 1) = (FakeViolation = '2'))
    AND (IFNULL(Reprocess, '0') NOT IN ('1', '2') OR (IFNULL(lt.IsReprocessed, 0) = 1) = (Reprocess = '2'))
    AND (IFNULL(IsAuditCancel, '0') <> '1' OR IFNULL(lt.IsAuditCancel, 0) = 0)
    AND fn_rv_picked(LaneDirection, lt.LaneDirectionID) = 1 AND fn_rv_picked(ExemptionType, lt.ExemptionID) = 1 AND fn_rv_picked(PaymentType, lt.PMethodID) = 1
  ORDER BY lt.TDateTime;
  CALL USP_Reporting_Heading(ProjectID);
  CALL USP_Reporting_Filter(FROMDATE, TODATE, LaneID, NULL);
END //

-- Application versions deployed in the period: each with the version it replaced and when that was deployed.
DROP PROCEDURE IF EXISTS USP_Reporting_ApplicationVersion_Report //
CREATE PROCEDURE USP_Reporting_ApplicationVersion_Report(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN Fromdate VARCHAR(500), IN ToDate VARCHAR(500))
BEGIN
  SELECT v.`Sr.no.`, v.ApplicationName, v.CurrentSoftwareversion, v.AddedDate, v.NewVersion, v.NewVersionDate, v.ReasonOfChange, v.DeployedBy,
         v.VerifiedBy, v.Remarks, v.ModifyDate FROM (
    SELECT 'Sr.no.' AS `Sr.no.`, IFNULL((SELECT m.Product FROM modulesversion m ORDER BY m.VersionId DESC LIMIT 1), 'TMS') AS ApplicationName,
           LAG(a.NewVersion) OVER (ORDER BY IFNULL(a.NewVersionDate, a.AddedDate), a.ID) AS CurrentSoftwareversion,
           DATE_FORMAT(LAG(IFNULL(a.NewVersionDate, a.AddedDate)) OVER (ORDER BY IFNULL(a.NewVersionDate, a.AddedDate), a.ID), '%d/%m/%Y %H:%i:%s') AS AddedDate,
           a.NewVersion, DATE_FORMAT(a.NewVersionDate, '%d/%m/%Y %H:%i:%s') AS NewVersionDate, a.ReasonOfChange, a.DeployedBy, a.VerifiedBy,
           a.Remarks, DATE_FORMAT(a.ModifyDate, '%d/%m/%Y %H:%i:%s') AS ModifyDate, IFNULL(a.NewVersionDate, a.AddedDate) AS VersionDate
    FROM applicationversion a) v
  WHERE DATE(v.VersionDate) BETWEEN DATE(Fromdate) AND DATE(ToDate)
  ORDER BY v.VersionDate;
END //

-- Revenue per month and kind of journey: of the picked month, or of every month of the year (MonthValue 0).
DROP PROCEDURE IF EXISTS USP_Reporting_RevenueMOPWise //
CREATE PROCEDURE USP_Reporting_RevenueMOPWise(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FilerMonth VARCHAR(500), IN MonthValue VARCHAR(10))
BEGIN
  SELECT DATE_FORMAT(MIN(t.TDateTime), '%M %Y') AS MonthName,
         SUM(IF(t.PaymentMeansID = 1 AND IFNULL(t.ExemptionID, 0) = 0 AND t.IsViolation = 0, t.TotalPaidAmount, 0)) AS SingleJourney,
         SUM(IF(t.PaymentMeansID = 10 AND t.IsViolation = 0, t.TotalPaidAmount, 0)) AS FasTag,
         SUM(IF(pm.Description LIKE '%daily%', t.TotalPaidAmount, 0)) AS DailyPass,
         SUM(IF(pm.Description LIKE '%month%' OR pm.Description LIKE '%annual%', t.TotalPaidAmount, 0)) AS MonthlyPass,
         SUM(IF(t.ExemptionID > 0, t.TotalPaidAmount, 0)) AS Exemption, SUM(IF(t.IsViolation = 1, t.TotalPaidAmount, 0)) AS Violation,
         SUM(t.TotalPaidAmount) AS Total
  FROM lanetransactions t LEFT JOIN mpaymentmeans pm ON pm.PaymentMeansID = t.PaymentMeansID
  WHERE fn_rx_plaza(PLAZAID, t.PlazaID) = 1 AND YEAR(t.TDateTime) = YEAR(DATE(FilerMonth))
    AND (IFNULL(MonthValue, '0') IN ('', '0') OR MONTH(t.TDateTime) = MONTH(DATE(FilerMonth)))
  GROUP BY YEAR(t.TDateTime), MONTH(t.TDateTime) ORDER BY MONTH(t.TDateTime);
END //

-- Traffic of the picked month per day and means of payment.
DROP PROCEDURE IF EXISTS USP_Reporting_TrafficMOPWise //
CREATE PROCEDURE USP_Reporting_TrafficMOPWise(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FilerMonth VARCHAR(500))
BEGIN
  SELECT DATE_FORMAT(t.TDateTime, '%d/%m/%Y') AS TransactionDate,
         SUM(IF(t.PaymentMeansID = 1, 1, 0)) AS Cash, SUM(IF(t.PaymentMeansID = 10, 1, 0)) AS FASTag,
         SUM(IF(t.PaymentMeansID NOT IN (1, 10), 1, 0)) AS Other, COUNT(*) AS Total
  FROM lanetransactions t
  WHERE fn_rx_plaza(PLAZAID, t.PlazaID) = 1 AND DATE_FORMAT(t.TDateTime, '%Y-%m') = DATE_FORMAT(DATE(FilerMonth), '%Y-%m')
  GROUP BY DATE(t.TDateTime) ORDER BY DATE(t.TDateTime);
END //

-- Vehicles that crossed more than once in the period, with their passages per class group
-- (Table), the plaza heading of the PDF (Table1) and the filter texts (Table2).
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
  CALL USP_Reporting_Heading(ProjectID);
  SELECT DATE_FORMAT(DATE(Fromdate), '%d-%m-%Y') AS fdate, DATE_FORMAT(DATE(ToDate), '%d-%m-%Y') AS tdate, IF(IFNULL(PlateNo, '') IN ('', '0'), 'All', PlateNo) AS PlateNo,
         IF(IFNULL(PaidStatus, '0') = '0', 'All', IF(PaidStatus = '1', 'Paid', 'Unpaid')) AS PaidStatus, IFNULL(ExemptionTypeText, 'All') AS ExemptionTypeText;
END //

-- Vehicles exempted more than once (ReportType 1) or both exempted and paying cash (ReportType 2) in the
-- period, with their exempted passages per exemption category (Table), the plaza heading of the PDF
-- (Table1) and the filter texts (Table2; the cash vs exemption PDF reads fdate, tdate, operationvalue,
-- Generatedatetime and PlateNo).
DROP PROCEDURE IF EXISTS USP_Reporting_SameVehiclesExempted //
CREATE PROCEDURE USP_Reporting_SameVehiclesExempted(IN ProjectID VARCHAR(500), IN PlazaID VARCHAR(500), IN Fromdate VARCHAR(500), IN ToDate VARCHAR(500), IN PlateNo VARCHAR(500), IN TagID VARCHAR(500), IN ReportType VARCHAR(500), IN ExemptionType VARCHAR(2000), IN PaidStatus VARCHAR(500), IN ExemptionTypeText VARCHAR(500))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_rx_sve;
  CREATE TEMPORARY TABLE tmp_rx_sve AS
  SELECT t.VehicleNumber, t.TDateTime, t.PaymentMeansID, t.TCSubClassID, t.AVCSubClassID, IFNULL(t.ExemptionID, 0) AS ExemptionID
  FROM lanetransactions t
  WHERE fn_rx_plaza(PlazaID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(Fromdate) AND DATE(ToDate) AND IFNULL(t.VehicleNumber, '') <> ''
    AND (IFNULL(PlateNo, '') IN ('', '0') OR t.VehicleNumber = PlateNo) AND (IFNULL(TagID, '') IN ('', '0') OR t.CardID = TagID)
    AND (IFNULL(t.ExemptionID, 0) = 0 OR fn_rx_inlist(ExemptionType, t.ExemptionID) = 1);
  IF ReportType = '2' THEN
    SELECT DATE_FORMAT(MIN(x.TDateTime), '%d/%m/%Y') AS Date, x.VehicleNumber AS VehicleNumbers, MAX(sc.SubClassName) AS VehicleClass,
           GROUP_CONCAT(DISTINCT pm.Description ORDER BY pm.PaymentMeansID) AS MOP, SUM(e.ExemptionName LIKE '%ambulance%') AS Ambulance, SUM(e.ExemptionName LIKE '%concession%') AS ConcessionaireGardelor,
         SUM(e.ExemptionName LIKE '%defen%' OR e.ExemptionName LIKE '%army%') AS Defence, SUM(e.ExemptionName LIKE '%govern%') AS Government,
         SUM(e.ExemptionName LIKE '%local%') AS Locals, SUM(e.ExemptionName LIKE '%nhai%') AS NHAIIE, SUM(e.ExemptionName LIKE '%police%') AS Police,
         SUM(e.ExemptionName LIKE '%vip%') AS VIP,
         SUM(e.ExemptionID IS NOT NULL AND e.ExemptionName NOT LIKE '%ambulance%' AND e.ExemptionName NOT LIKE '%concession%' AND e.ExemptionName NOT LIKE '%defen%'
           AND e.ExemptionName NOT LIKE '%army%' AND e.ExemptionName NOT LIKE '%govern%' AND e.ExemptionName NOT LIKE '%local%' AND e.ExemptionName NOT LIKE '%nhai%'
           AND e.ExemptionName NOT LIKE '%police%' AND e.ExemptionName NOT LIKE '%vip%') AS Others,
         SUM(e.ExemptionID IS NOT NULL) AS Total
    FROM tmp_rx_sve x LEFT JOIN mexemptions e ON e.ExemptionID = x.ExemptionID AND x.ExemptionID > 0
      LEFT JOIN msubclass sc ON sc.SubClassID = x.TCSubClassID LEFT JOIN mpaymentmeans pm ON pm.PaymentMeansID = x.PaymentMeansID
    GROUP BY x.VehicleNumber HAVING SUM(x.ExemptionID > 0) > 0 AND SUM(x.ExemptionID = 0 AND x.PaymentMeansID = 1) > 0 ORDER BY x.VehicleNumber;
  ELSE
    SELECT DATE_FORMAT(MIN(x.TDateTime), '%d/%m/%Y') AS Date, x.VehicleNumber AS VehicleNumbers, MAX(sc.SubClassName) AS TcClass,
           MAX(ac.SubClassName) AS AVCClass, SUM(e.ExemptionName LIKE '%ambulance%') AS Ambulance, SUM(e.ExemptionName LIKE '%concession%') AS ConcessionaireGardelor,
         SUM(e.ExemptionName LIKE '%defen%' OR e.ExemptionName LIKE '%army%') AS Defence, SUM(e.ExemptionName LIKE '%govern%') AS Government,
         SUM(e.ExemptionName LIKE '%local%') AS Locals, SUM(e.ExemptionName LIKE '%nhai%') AS NHAIIE, SUM(e.ExemptionName LIKE '%police%') AS Police,
         SUM(e.ExemptionName LIKE '%vip%') AS VIP,
         SUM(e.ExemptionID IS NOT NULL AND e.ExemptionName NOT LIKE '%ambulance%' AND e.ExemptionName NOT LIKE '%concession%' AND e.ExemptionName NOT LIKE '%defen%'
           AND e.ExemptionName NOT LIKE '%army%' AND e.ExemptionName NOT LIKE '%govern%' AND e.ExemptionName NOT LIKE '%local%' AND e.ExemptionName NOT LIKE '%nhai%'
           AND e.ExemptionName NOT LIKE '%police%' AND e.ExemptionName NOT LIKE '%vip%') AS Others,
         SUM(e.ExemptionID IS NOT NULL) AS Total
    FROM tmp_rx_sve x LEFT JOIN mexemptions e ON e.ExemptionID = x.ExemptionID AND x.ExemptionID > 0
      LEFT JOIN msubclass sc ON sc.SubClassID = x.TCSubClassID LEFT JOIN msubclass ac ON ac.SubClassID = x.AVCSubClassID
    WHERE x.ExemptionID > 0
    GROUP BY x.VehicleNumber HAVING COUNT(*) > 1 ORDER BY x.VehicleNumber;
  END IF;
  CALL USP_Reporting_Heading(ProjectID);
  SELECT DATE_FORMAT(DATE(Fromdate), '%d-%m-%Y') AS fdate, DATE_FORMAT(DATE(ToDate), '%d-%m-%Y') AS tdate, 'All' AS operationvalue,
         DATE_FORMAT(NOW(), '%d-%m-%Y %H:%i:%s') AS Generatedatetime, IF(IFNULL(PlateNo, '') IN ('', '0'), 'All', PlateNo) AS PlateNo,
         IF(IFNULL(PaidStatus, '0') = '0', 'All', IF(PaidStatus = '1', 'Paid', 'Unpaid')) AS PaidStatus, IFNULL(ExemptionTypeText, 'All') AS ExemptionTypeText;
  DROP TEMPORARY TABLE IF EXISTS tmp_rx_sve;
END //

-- Collector performance (ReportType 'R' revenue, 'T' traffic) per collector and lane type (Table:
-- TCUserID, LaneType, Total), the plaza heading of the sheet and the PDF (Table1) and the filter
-- the sheet prints (Table2). The picked lanes, shifts, collectors (user IDs or their numbers),
-- means of payment and classes (collector sub-classes) apply; the pages' direction, operation type
-- and payment type do not.
DROP PROCEDURE IF EXISTS rx_tc_performance //
CREATE PROCEDURE rx_tc_performance(IN ReportType CHAR(1), IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500),
  IN LANEID VARCHAR(2000), IN Shift VARCHAR(2000), IN UserID VARCHAR(2000), IN PaymentMean VARCHAR(100), IN vehicleClass VARCHAR(2000))
BEGIN
  SELECT IFNULL(t.TCUserID, '') AS TCUserID, IF(IFNULL(l.IsCashLane, 1) = 1, 'Cash', 'ETC') AS LaneType,
         IF(ReportType = 'R', SUM(t.TotalPaidAmount), COUNT(*)) AS Total
  FROM lanetransactions t LEFT JOIN mlaneconfiguration l ON l.TollLaneID = t.LaneID AND l.PlazaID = t.PlazaID
  WHERE fn_rx_plaza(PLAZAID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)
    AND fn_rv_picked(LANEID, t.LaneID) = 1 AND fn_rv_picked(Shift, t.ShiftID) = 1
    AND (fn_rv_picked(UserID, t.TCUserID) = 1 OR fn_rv_picked(UserID, t.TCUserInfoID) = 1) AND fn_rv_picked(PaymentMean, t.PaymentMeansID) = 1
    AND fn_rv_picked(vehicleClass, t.TCSubClassID) = 1
  GROUP BY t.TCUserID, LaneType ORDER BY TCUserID, LaneType;
  SELECT p.ProjectName, z.PlazaID, IFNULL(z.PlazaName, z.Description) AS PlazaName,
         IFNULL(NULLIF(z.PlazaAddress, ''), z.Address) AS PlazaAddress, IFNULL(z.Phone, '') AS Phone, p.ProjectName AS COMPANYNAME,
         z.Description AS DESCRIPTION, z.Address AS ADDRESS, '/images/logo.png' AS CompayLogoPath
  FROM mplazas z JOIN mprojects p ON p.ProjectID = z.ProjectID
  WHERE z.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND fn_rx_plaza(PLAZAID, z.PlazaID) = 1 ORDER BY z.PlazaID;
  SELECT DATE_FORMAT(DATE(FROMDATE), '%d/%m/%Y') AS FROMDATE, DATE_FORMAT(DATE(TODATE), '%d/%m/%Y') AS TODATE, 'All' AS DirectionName,
         IF(fn_rv_picked(Shift, '-1') = 1, 'All', (SELECT GROUP_CONCAT(o.ShiftType ORDER BY o.ID) FROM moperationshift o WHERE fn_rx_inlist(Shift, o.ID) = 1)) AS Shift,
         'All' AS Validate,
         IF(fn_rv_picked(vehicleClass, '-1') = 1, 'All', (SELECT GROUP_CONCAT(c.ShortDescription ORDER BY c.SubClassID) FROM mclassessub c WHERE fn_rx_inlist(vehicleClass, c.SubClassID) = 1)) AS vehicleClass;
END //

DROP PROCEDURE IF EXISTS USP_Reporting_TC_Performance_Revenue //
CREATE PROCEDURE USP_Reporting_TC_Performance_Revenue(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500),
  IN LANEID VARCHAR(2000), IN Shift VARCHAR(2000), IN UserID VARCHAR(2000), IN PaymentMean VARCHAR(100), IN vehicleClass VARCHAR(2000))
  CALL rx_tc_performance('R', ProjectID, PLAZAID, FROMDATE, TODATE, LANEID, Shift, UserID, PaymentMean, vehicleClass) //

DROP PROCEDURE IF EXISTS USP_Reporting_TC_Performance_traffic //
CREATE PROCEDURE USP_Reporting_TC_Performance_traffic(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500),
  IN LANEID VARCHAR(2000), IN Shift VARCHAR(2000), IN UserID VARCHAR(2000), IN PaymentMean VARCHAR(100), IN vehicleClass VARCHAR(2000))
  CALL rx_tc_performance('T', ProjectID, PLAZAID, FROMDATE, TODATE, LANEID, Shift, UserID, PaymentMean, vehicleClass) //

-- Vehicle numbers the collector entered against those the ANPR camera read, per day.
DROP PROCEDURE IF EXISTS `USP_Reporting_VRN Analysis` //
CREATE PROCEDURE `USP_Reporting_VRN Analysis`(IN ProjectID VARCHAR(500), IN PlazaID VARCHAR(500), IN Fromdate VARCHAR(500), IN ToDate VARCHAR(500), IN LaneDirection VARCHAR(100))
BEGIN
  -- Table: per known state code (the VRN's first two letters in tms_mst_state), how many entered
  -- VRNs the ANPR camera read alike (CorrectVRN) and how many not (WrongVRN).
  SELECT UPPER(LEFT(t.VehicleNumber, 2)) AS StateCode,
         CAST(SUM(IF(IFNULL(t.ANPRNumber, '') = t.VehicleNumber, 1, 0)) AS SIGNED) AS CorrectVRN,
         CAST(SUM(IF(IFNULL(t.ANPRNumber, '') = t.VehicleNumber, 0, 1)) AS SIGNED) AS WrongVRN
  FROM lanetransactions t
  WHERE fn_rx_plaza(PlazaID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(Fromdate) AND DATE(ToDate)
    AND IFNULL(t.VehicleNumber, '') <> '' AND fn_rv_picked(LaneDirection, t.LaneDirectionID) = 1
    AND EXISTS (SELECT 1 FROM tms_mst_state st WHERE st.Active = 1 AND UPPER(st.StateCode) = UPPER(LEFT(t.VehicleNumber, 2)))
  GROUP BY UPPER(LEFT(t.VehicleNumber, 2)) ORDER BY StateCode;
  -- Table1: VRNs whose first two letters are no known state code, all wrong.
  SELECT UPPER(LEFT(t.VehicleNumber, 2)) AS StateCodeInValid, COUNT(*) AS WrongVRN
  FROM lanetransactions t
  WHERE fn_rx_plaza(PlazaID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(Fromdate) AND DATE(ToDate)
    AND IFNULL(t.VehicleNumber, '') <> '' AND fn_rv_picked(LaneDirection, t.LaneDirectionID) = 1
    AND NOT EXISTS (SELECT 1 FROM tms_mst_state st WHERE st.Active = 1 AND UPPER(st.StateCode) = UPPER(LEFT(t.VehicleNumber, 2)))
  GROUP BY UPPER(LEFT(t.VehicleNumber, 2)) ORDER BY StateCodeInValid;
  -- Table2: the filter (the picked lane direction); Table3: the plaza heading of the PDF (GenerateVrnAnalysisPdf).
  SELECT DATE_FORMAT(DATE(Fromdate), '%d/%m/%Y') AS FROMDATE, DATE_FORMAT(DATE(ToDate), '%d/%m/%Y') AS TODATE,
         IFNULL((SELECT d.Description FROM mlanedirection d WHERE d.ID = LaneDirection), 'All') AS LaneDirection, DATE_FORMAT(NOW(), '%d/%m/%Y %H:%i:%s') AS Generatedatetime;
  SELECT z.PlazaID, p.ProjectName AS COMPANYNAME, IFNULL(z.PlazaName, z.Description) AS DESCRIPTION,
         IFNULL(NULLIF(z.PlazaAddress, ''), z.Address) AS ADDRESS, '/images/logo.png' AS CompayLogoPath
  FROM mplazas z JOIN mprojects p ON p.ProjectID = z.ProjectID
  WHERE z.ProjectID = IFNULL(NULLIF(ProjectID, ''), 1) AND fn_rx_plaza(PlazaID, z.PlazaID) = 1 ORDER BY z.PlazaID;
END //

-- Violations invoked per day, shift and validator: by validators or automatically, and the bank's
-- answers (Table); the plaza heading of the PDF (Table1) and the filter the sheet prints (Table2).
-- audituserId holds the picked validators' user IDs ("All" when none).
DROP PROCEDURE IF EXISTS USP_Reporting_ViolationInvokeTransactionReport //
CREATE PROCEDURE USP_Reporting_ViolationInvokeTransactionReport(IN ProjectID VARCHAR(500), IN PlazaID VARCHAR(500), IN Fromdate VARCHAR(500), IN ToDate VARCHAR(500), IN audituserId VARCHAR(2000), IN Shift VARCHAR(2000),
  IN ShiftTypeText VARCHAR(500))
BEGIN
  SELECT DATE_FORMAT(t.TDateTime, '%d/%m/%Y') AS Date, IFNULL(s.ShiftName, '') AS Shift, IFNULL(t.AuditorID, '') AS AuditUserId,
         SUM(IFNULL(t.AuditMode, '') <> 'A') AS InvokebyValidators, SUM(IFNULL(t.AuditMode, '') = 'A') AS InvokebyAutomatic, COUNT(*) AS Total,
         SUM(UPPER(IFNULL(u.Result, '')) = 'ACCEPTED') AS AcceptedByBank, SUM(UPPER(IFNULL(u.Result, '')) = 'REJECTED') AS RejectedByBank
  FROM lanetransactions t LEFT JOIN shift s ON s.ID = t.ShiftID
    LEFT JOIN fasttagtransactionupload u ON u.LaneTransactionNumber = t.LaneTransactionNumber
  WHERE t.IsViolation = 1 AND fn_rx_plaza(PlazaID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(Fromdate) AND DATE(ToDate)
    AND fn_rv_picked(audituserId, t.AuditorID) = 1 AND fn_rx_inlist(Shift, t.ShiftID) = 1
  GROUP BY DATE(t.TDateTime), t.ShiftID, s.ShiftName, t.AuditorID ORDER BY DATE(t.TDateTime), t.ShiftID;
  CALL USP_Reporting_Heading(ProjectID);
  SELECT DATE_FORMAT(DATE(Fromdate), '%d/%m/%Y') AS FROMDATE, DATE_FORMAT(DATE(ToDate), '%d/%m/%Y') AS TODATE,
         IFNULL(NULLIF(audituserId, ''), 'All') AS AuditUserId, IFNULL(NULLIF(ShiftTypeText, ''), 'All') AS ShiftTypeText;
END //

-- Overloaded vehicles (WIM), one row each under the column names its PDF prints (the SWB weight
-- where the vehicle crossed the weigh bridge; remark Y where an overload fee was paid), the plaza
-- heading (Table1) and the filter (Table2) of the PDF.
DROP PROCEDURE IF EXISTS USP_Reporting_WIMOverloadDeniedReport //
CREATE PROCEDURE USP_Reporting_WIMOverloadDeniedReport(IN ProjectID VARCHAR(500), IN PlazaID VARCHAR(500), IN Fromdate VARCHAR(500), IN ToDate VARCHAR(500))
BEGIN
  SELECT DATE_FORMAT(t.TDateTime, '%d/%m/%Y') AS DateTime, DATE_FORMAT(t.TDateTime, '%H:%i:%s') AS Time, IFNULL(l.LaneName, t.LaneID) AS LaneNo,
         t.VehicleNumber, sc.SubClassName AS Class, t.WIMWeight, w.SWBWeight AS SWBWimWeight, sc.MaxWeight AS PermissibleWeight,
         t.WIMWeight - sc.MaxWeight AS Differences, 'Y' AS OverloadStatus, IF(t.WIMPaidAmt > 0 OR t.WimAmount > 0, 'Y', 'N') AS OverlodeReamarks
  FROM lanetransactions t LEFT JOIN msubclass sc ON sc.SubClassID = t.TCSubClassID
    LEFT JOIN mlaneconfiguration l ON l.TollLaneID = t.LaneID AND l.PlazaID = t.PlazaID
    LEFT JOIN laneswbtransaction w ON w.LaneTransactionNumber = t.LaneTransactionNumber
  WHERE t.IsOverloaded = 1 AND fn_rx_plaza(PlazaID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(Fromdate) AND DATE(ToDate)
  ORDER BY t.TDateTime;
  CALL USP_Reporting_Heading(ProjectID);
  SELECT DATE_FORMAT(DATE(Fromdate), '%d/%m/%Y') AS FROMDATE, DATE_FORMAT(DATE(ToDate), '%d/%m/%Y') AS TODATE,
         DATE_FORMAT(NOW(), '%d/%m/%Y %H:%i:%s') AS Generatedatetime;
END //

-- Sign-ins and sign-outs in the period (also LogReport/SearchLoginData): date and time, user, the
-- shift of the sign-in time, lane (0 at the back office), lane open/close, duration and the lane's
-- traffic while signed in (Table); the plaza heading of the PDF (Table1) and the filter the sheet
-- and the PDF print (Table2). The picked lanes, shifts, users and application types (type 9 values;
-- a sign-in of the web program, which records none, is the back office, 1) apply.
DROP PROCEDURE IF EXISTS USP_Reporting_Login_Logout_report //
CREATE PROCEDURE USP_Reporting_Login_Logout_report(IN ProjectID VARCHAR(500), IN PlazaID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500), IN UserID VARCHAR(2000),
  IN LaneID VARCHAR(2000), IN Shift VARCHAR(2000), IN AppType VARCHAR(500))
BEGIN
  SELECT DATE_FORMAT(x.LoginTime, '%d/%m/%Y') AS Date, DATE_FORMAT(x.LoginTime, '%H:%i:%s') AS Time, x.UserID, IFNULL(o.ShiftType, '') AS ShiftsType,
         x.LaneID, DATE_FORMAT(x.LoginTime, '%d/%m/%Y %H:%i:%s') AS LoginTime, IFNULL(DATE_FORMAT(x.LogoutTime, '%d/%m/%Y %H:%i:%s'), '') AS LogoutTime,
         IFNULL(TIMEDIFF(x.LogoutTime, x.LoginTime), '') AS Duration,
         (SELECT COUNT(*) FROM lanetransactions t WHERE t.PlazaID = x.PlazaID AND t.LaneID = x.LaneID AND x.LaneID > 0
            AND t.TDateTime BETWEEN x.LoginTime AND IFNULL(x.LogoutTime, NOW())) AS TrafficTotal
  FROM (SELECT h.*, (SELECT s.ID FROM moperationshift s WHERE s.Active = 1 AND IF(s.ShiftsStartTime < s.ShiftsEndTime,
          TIME(h.LoginTime) >= s.ShiftsStartTime AND TIME(h.LoginTime) < s.ShiftsEndTime, TIME(h.LoginTime) >= s.ShiftsStartTime OR TIME(h.LoginTime) < s.ShiftsEndTime)
          ORDER BY s.ID LIMIT 1) AS ShiftID
        FROM loginhistory h
        WHERE fn_rx_plaza(PlazaID, h.PlazaID) = 1 AND DATE(h.LoginTime) BETWEEN DATE(FROMDATE) AND DATE(TODATE)
          AND (fn_rx_inlist(UserID, h.UserInfoID) = 1 OR fn_rx_inlist(UserID, h.UserID) = 1)
          AND fn_rv_picked(LaneID, h.LaneID) = 1 AND fn_rv_picked(AppType, IFNULL(NULLIF(h.AppType, ''), '1')) = 1) x
    LEFT JOIN moperationshift o ON o.ID = x.ShiftID
  WHERE fn_rv_picked(Shift, x.ShiftID) = 1
  ORDER BY x.LoginTime;
  CALL USP_Reporting_Heading(ProjectID);
  SELECT DATE_FORMAT(DATE(FROMDATE), '%d/%m/%Y') AS FROMDATEPAR, DATE_FORMAT(DATE(TODATE), '%d/%m/%Y') AS TODATEPAR,
         IF(fn_rx_inlist(UserID, '-1') = 1, 'All', IFNULL((SELECT GROUP_CONCAT(u.UserID ORDER BY u.UserID SEPARATOR ', ')
            FROM muserinfo u WHERE fn_rx_inlist(UserID, u.UserInfoID) = 1 OR fn_rx_inlist(UserID, u.UserID) = 1), UserID)) AS USERIDPAR,
         IF(fn_rv_picked(Shift, '-1') = 1, 'All', (SELECT GROUP_CONCAT(o.ShiftType ORDER BY o.ID) FROM moperationshift o WHERE fn_rx_inlist(Shift, o.ID) = 1)) AS SHIFTPAR,
         IF(fn_rv_picked(LaneID, '-1') = 1, 'All', (SELECT GROUP_CONCAT(l.LaneName ORDER BY l.TollLaneID) FROM mlaneconfiguration l
            WHERE fn_rx_plaza(PlazaID, l.PlazaID) = 1 AND fn_rx_inlist(LaneID, l.TollLaneID) = 1)) AS LANEIDPAR,
         IF(fn_rv_picked(AppType, '-1') = 1, 'All', (SELECT GROUP_CONCAT(a.Description ORDER BY a.MTTTID) FROM mtollxperttabletype a
            WHERE a.TypeID = 9 AND fn_rx_inlist(AppType, a.MTTTID) = 1)) AS AppTypeText,
         DATE_FORMAT(NOW(), '%d/%m/%Y %H:%i:%s') AS GenerateDatetime;
END //

-- Spares consumed by the faults of the period: the faulty item and the items issued from the plaza's stock for it.
DROP PROCEDURE IF EXISTS USP_Reporting_Spareconsumption_Report //
CREATE PROCEDURE USP_Reporting_Spareconsumption_Report(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN Fromdate VARCHAR(500), IN ToDate VARCHAR(500), IN LaneID VARCHAR(2000))
BEGIN
  SELECT DATE_FORMAT(d.DownTime, '%d/%m/%Y') AS Date, IFNULL(l.LaneName, d.LaneID) AS LocationoffaultyItem, IFNULL(d.FaultNumber, '') AS FaultNo,
         d.Description AS FaultyItemDescription, IFNULL(d.HardwareName, '') AS SubEquipItem, '' AS SerialNos, IFNULL(d.LaneHardwareID, '') AS AssetCode,
         d.SpareConsumption AS QTY, IF(COUNT(r.ID) > 0, 'Plaza stock', '') AS ItemSource, IFNULL(MAX(r.MTTHID), '') AS AssetCode1,
         IFNULL(GROUP_CONCAT(r.SerialNo ORDER BY r.SerialNo), '') AS SerialNos1, COUNT(r.ID) AS QTY1, IFNULL(MAX(CONCAT_WS(' ', u.FirstName, u.LastName)), '') AS EngineerAttended,
         IFNULL(NULLIF(d.RectifiedReason, ''), IFNULL(d.UpReason, '')) AS Remarks
  FROM lanehardwaredowntime d LEFT JOIN mlaneconfiguration l ON l.TollLaneID = d.LaneID AND l.PlazaID = d.PlazaID
    LEFT JOIN plazamaterialrecieveddtl r ON r.FaultNumber = d.FaultNumber AND r.PlazaID = d.PlazaID AND r.IsIssue = 1
    LEFT JOIN muserinfo u ON u.UserInfoID = IF(d.ModifyBy > 0, d.ModifyBy, d.AddedBy)
  WHERE d.SpareConsumption > 0 AND fn_rx_plaza(PLAZAID, d.PlazaID) = 1 AND fn_rx_inlist(LaneID, d.LaneID) = 1
    AND DATE(d.DownTime) BETWEEN DATE(Fromdate) AND DATE(ToDate)
  GROUP BY d.ID ORDER BY d.DownTime;
END //

-- Lane maintenance windows in the period.
DROP PROCEDURE IF EXISTS USP_Reporting_LaneMaintenanceReport //
CREATE PROCEDURE USP_Reporting_LaneMaintenanceReport(IN ProjectID VARCHAR(500), IN PlazaID VARCHAR(500), IN FROMDATE VARCHAR(500), IN Todate VARCHAR(500), IN LANEID VARCHAR(2000))
BEGIN
  SELECT 'Sr.no.' AS `Sr.no.`, DATE_FORMAT(m.FromDateTime, '%d/%m/%Y') AS Date, IFNULL(l.LaneName, m.LaneID) AS LaneID, m.Description,
         DATE_FORMAT(m.FromDateTime, '%d/%m/%Y %H:%i:%s') AS `Start Time`, IFNULL(DATE_FORMAT(m.ToDateTime, '%d/%m/%Y %H:%i:%s'), '') AS `End Time`,
         IFNULL(TIMEDIFF(m.ToDateTime, m.FromDateTime), '') AS Duration, CONCAT_WS(' / ', NULLIF(m.DownReason, ''), NULLIF(m.UpReason, '')) AS Remarks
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

-- Spare stock of the plaza per item: opening, received, issued and balance, serial numbers and those still in
-- stock (Table); the plaza heading (Table1) and the print time (Table2) of the PDF.
DROP PROCEDURE IF EXISTS USP_Reporting_SpareStatus_Report //
CREATE PROCEDURE USP_Reporting_SpareStatus_Report(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500))
BEGIN
  SELECT 'Sr.no.' AS `Sr.no.`, DATE_FORMAT(s.AddedDate, '%d/%m/%Y') AS Date, IFNULL(x.Description, CONCAT('Item ', s.MTTHID)) AS ItemName,
         IFNULL(s.SubEquipID, '') AS SubEquipItem, '' AS Itemmodel,
         IFNULL((SELECT GROUP_CONCAT(r.SerialNo ORDER BY r.SerialNo) FROM plazamaterialrecieveddtl r WHERE r.PlazaID = s.PlazaID AND r.MTTHID = s.MTTHID), '') AS ItemserialNo,
         s.OPQTY AS OpeningQty, s.ReceivedQTY AS ItemRecievdQty, s.IssueQTY AS ItemIsuuedQty, s.CurrentBalance AS ItemBalance,
         (SELECT COUNT(*) FROM plazamaterialrecieveddtl r WHERE r.PlazaID = s.PlazaID AND r.MTTHID = s.MTTHID AND r.IsIssue = 0) AS Received,
         IFNULL(CONCAT_WS(' ', u.FirstName, u.LastName), '') AS IssuedBy
  FROM plazaitemscurrentstock s LEFT JOIN mtollxperttabletype x ON x.TypeID = s.MTTHID AND x.MTTTID = s.HTYPEID LEFT JOIN muserinfo u ON u.UserInfoID = s.AddedBy
  WHERE fn_rx_plaza(PLAZAID, s.PlazaID) = 1 ORDER BY s.MTTHID;
  CALL USP_Reporting_Heading(ProjectID);
  SELECT DATE_FORMAT(NOW(), '%d/%m/%Y %H:%i:%s') AS Generatedatetime;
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

-- Equipment down time of the period (a fault still open, or closed after the period, counted to
-- the period's end), one row per fault under the column names its PDF prints
-- (no source here for the spare request time, SLA down time, make, model, suggested action,
-- LD and incident type: empty), the plaza heading (Table1) and the filter (Table2) of the PDF.
DROP PROCEDURE IF EXISTS USP_Reporting_EuipDowntimeSummary_Report //
CREATE PROCEDURE USP_Reporting_EuipDowntimeSummary_Report(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN Fromdate VARCHAR(500), IN ToDate VARCHAR(500))
BEGIN
  SELECT DATE_FORMAT(d.DownTime, '%d/%m/%Y') AS Date, IFNULL(d.FaultNumber, '') AS FaultNumber, d.Description AS EquipmentName,
         IFNULL(d.HardwareName, '') AS SubEquipItem, IFNULL(l.LaneName, d.LaneID) AS Location, IF(d.IsAuto = 1, 'Auto', 'Manual') AS BreakdownHardwareSoftware,
         IFNULL(d.DownReason, '') AS Causeofbreakdown, DATE_FORMAT(d.DownTime, '%d/%m/%Y %H:%i:%s') AS StartDate,
         IFNULL(DATE_FORMAT(d.UpTime, '%d/%m/%Y %H:%i:%s'), '') AS Enddate, IFNULL(DATE_FORMAT(d.UpTime, '%d/%m/%Y %H:%i:%s'), '') AS FinalCloseTime,
         '' AS SpareRequestTime, IFNULL(DATE_FORMAT(MIN(r.AddedDate), '%d/%m/%Y %H:%i:%s'), '') AS SpareIssueTime,
         TIMESTAMPDIFF(MINUTE, d.DownTime, LEAST(IFNULL(d.UpTime, NOW()), DATE(ToDate) + INTERVAL 1 DAY)) AS TotalDowntimeMins, '' AS SLADownTime,
         ROUND(100 * TIMESTAMPDIFF(MINUTE, d.DownTime, LEAST(IFNULL(d.UpTime, NOW()), DATE(ToDate) + INTERVAL 1 DAY)) / ((DATEDIFF(DATE(ToDate), DATE(Fromdate)) + 1) * 1440), 2) AS TotalDowntime,
         IFNULL(NULLIF(d.RectifiedReason, ''), IFNULL(d.UpReason, '')) AS ReasonofDowntime, IF(d.SpareConsumption > 0, 'Yes', 'No') AS SpareConsumptionApplicable,
         IF(d.SpareConsumption > 0, 'Spare', '') AS Scope, IFNULL(GROUP_CONCAT(r.SerialNo ORDER BY r.SerialNo), '') AS ItemsName, '' AS Make, '' AS Model,
         '' AS SuggestedCorrectionFault, '' AS ApplicableLDSLA, '' AS IncidentType
  FROM lanehardwaredowntime d LEFT JOIN mlaneconfiguration l ON l.TollLaneID = d.LaneID AND l.PlazaID = d.PlazaID
    LEFT JOIN plazamaterialrecieveddtl r ON r.FaultNumber = d.FaultNumber AND r.PlazaID = d.PlazaID AND r.IsIssue = 1
  WHERE fn_rx_plaza(PLAZAID, d.PlazaID) = 1 AND DATE(d.DownTime) BETWEEN DATE(Fromdate) AND DATE(ToDate)
  GROUP BY d.ID ORDER BY d.DownTime;
  CALL USP_Reporting_Heading(ProjectID);
  SELECT DATE_FORMAT(DATE(Fromdate), '%d/%m/%Y') AS FROMDATE, DATE_FORMAT(DATE(ToDate), '%d/%m/%Y') AS TODATE,
         DATE_FORMAT(NOW(), '%d/%m/%Y %H:%i:%s') AS Generatedatetime;
END //

-- Faults of the period with their report, rectification and spares (Table), the plaza heading of the PDF (Table1) and the filter texts (Table2).
DROP PROCEDURE IF EXISTS USP_Reporting_FaultSummary_Report //
CREATE PROCEDURE USP_Reporting_FaultSummary_Report(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN Fromdate VARCHAR(500), IN ToDate VARCHAR(500), IN LaneID VARCHAR(2000),
  IN typeBreakdown VARCHAR(500), IN spareconsumptiontxt VARCHAR(500), IN equipmentnametxt VARCHAR(500), IN lanedirectiontxt VARCHAR(500), IN faultstatus VARCHAR(500),
  IN DeployerText VARCHAR(500), IN FaultNumber VARCHAR(100))
BEGIN
  SELECT IFNULL(d.FaultNumber, '') AS FaultNo, IFNULL(l.LaneName, d.LaneID) AS Location, IFNULL(CONCAT_WS(' ', a.FirstName, a.LastName), '') AS FaultIntiatedby,
         IF(d.IsAuto = 1, 'Auto', 'Manual') AS FaultType, d.Description AS EquipmentName, IFNULL(d.HardwareName, '') AS SubEquipItem,
         IFNULL(d.DownReason, '') AS FaultDescription, DATE_FORMAT(d.DownTime, '%d/%m/%Y') AS DownDate, DATE_FORMAT(d.DownTime, '%H:%i:%s') AS DownTime,
         IFNULL(NULLIF(d.RectifiedReason, ''), IFNULL(d.UpReason, '')) AS ActionTakenDescription, IFNULL(DATE_FORMAT(d.UpTime, '%d/%m/%Y'), '') AS UPDateTime,
         IFNULL(DATE_FORMAT(d.UpTime, '%H:%i:%s'), '') AS UpTime, IF(d.IsMaintenance = 1, TIMESTAMPDIFF(MINUTE, d.DownTime, IFNULL(d.UpTime, NOW())), 0) AS LaneCloserMin,
         d.SpareConsumption AS SpareConsumed, IF(d.SpareConsumption > 0, 'Spare', '') AS Scope,
         IFNULL((SELECT GROUP_CONCAT(r.SerialNo) FROM plazamaterialrecieveddtl r WHERE r.FaultNumber = d.FaultNumber AND r.PlazaID = d.PlazaID AND r.IsIssue = 1), '') AS ItemsName,
         '' AS Make, '' AS Model, IF(d.UpTime IS NULL, 'Pending', 'Repaired') AS closed, IFNULL(CONCAT_WS(' ', m.FirstName, m.LastName), '') AS AttendedBy,
         TIMESTAMPDIFF(MINUTE, d.DownTime, IFNULL(d.UpTime, NOW())) AS TotalDownTime, '' AS ApplicableLDSLA
  FROM lanehardwaredowntime d LEFT JOIN mlaneconfiguration l ON l.TollLaneID = d.LaneID AND l.PlazaID = d.PlazaID
    LEFT JOIN muserinfo a ON a.UserInfoID = d.AddedBy LEFT JOIN muserinfo m ON m.UserInfoID = d.ModifyBy
  WHERE fn_rx_plaza(PLAZAID, d.PlazaID) = 1 AND fn_rx_inlist(LaneID, d.LaneID) = 1 AND DATE(d.DownTime) BETWEEN DATE(Fromdate) AND DATE(ToDate)
    AND (IFNULL(FaultNumber, '') IN ('', '0') OR d.FaultNumber = FaultNumber)
  ORDER BY d.DownTime;
  CALL USP_Reporting_Heading(ProjectID);
  SELECT DATE_FORMAT(DATE(Fromdate), '%d/%m/%Y') AS Fromdate, DATE_FORMAT(DATE(ToDate), '%d/%m/%Y') AS ToDate,
         DATE_FORMAT(NOW(), '%d/%m/%Y %H:%i:%s') AS Generatedatetime, IF(IFNULL(LaneID, '') IN ('', '0'), 'All', LaneID) AS LaneIDpar, IFNULL(typeBreakdown, 'All') AS typeBreakdown,
         IFNULL(equipmentnametxt, 'All') AS equipmentnametxt, IFNULL(lanedirectiontxt, 'All') AS lanedirectiontxt,
         IFNULL(spareconsumptiontxt, 'All') AS spareconsumptiontxt, IF(IFNULL(FaultNumber, '') IN ('', '0'), 'All', FaultNumber) AS FaultNumber,
         IFNULL(DeployerText, 'All') AS DeployerText, IFNULL(faultstatus, 'All') AS faultstatus;
END //

-- The ETC reconciliation summary row the page's grid reads.
DROP PROCEDURE IF EXISTS USP_Reporting_ETC_TrafficRevenueReconciliation_Grid //
CREATE PROCEDURE USP_Reporting_ETC_TrafficRevenueReconciliation_Grid(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500), IN IsTxntsDate VARCHAR(10))
BEGIN
  CALL rx_etc_reconciliation_summary(PLAZAID, FROMDATE, TODATE, IsTxntsDate);
  SELECT * FROM tmp_rx_etcsum;
  DROP TEMPORARY TABLE IF EXISTS tmp_rx_etcsum;
END //

-- Vehicles charged twice within 24 hours at the plaza (double fee), with both passages.
DROP PROCEDURE IF EXISTS USP_Reporting_DoubleFeeReconcilationReport //
CREATE PROCEDURE USP_Reporting_DoubleFeeReconcilationReport(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500))
BEGIN
  SELECT a.VehicleNumber, CAST(a.LaneTransactionNumber AS CHAR) AS FirstTransaction, DATE_FORMAT(a.TDateTime, '%d/%m/%Y %H:%i:%s') AS FirstDateTime,
         a.TotalPaidAmount AS FirstAmount, CAST(b.LaneTransactionNumber AS CHAR) AS SecondTransaction,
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
  SELECT sc.SubClassName AS VehicleClass, SUM(IF(IFNULL(t.ExemptionID, 0) = 0 AND t.IsViolation = 0, 1, 0)) AS PaidTraffic,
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
         SUM(IF(t.PaymentMeansID = 10, 1, 0)) AS FASTagTraffic, SUM(IF(t.ExemptionID > 0, 1, 0)) AS ExemptTraffic,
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

-- ---------------------------------------------------------------------------------------------
-- Reports of CancelPayment/GenerateExcelReport that these screens post (ANPR accuracy,
-- AVC lane-wise accuracy, lane-wise AVC accuracy detail, ETC reconciliation drill-down).
-- ---------------------------------------------------------------------------------------------

-- ANPR accuracy: each transaction's collector, SOLRIVIO, camera and auditor vehicle numbers and
-- classes (Table), and the three accuracies in per cent (Table1).
DROP PROCEDURE IF EXISTS USP_Reporting_ANPRAccuracy_Report //
CREATE PROCEDURE USP_Reporting_ANPRAccuracy_Report(IN ProjectID VARCHAR(500), IN PlazaID VARCHAR(500), IN Fromdate VARCHAR(500), IN ToDate VARCHAR(500),
  IN Shift VARCHAR(2000), IN LaneID VARCHAR(2000), IN UserID VARCHAR(2000), IN vehicleClass VARCHAR(2000), IN LaneDirection VARCHAR(500))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_rx_anpr;
  CREATE TEMPORARY TABLE tmp_rx_anpr AS
  SELECT CAST(t.LaneTransactionNumber AS CHAR) AS TransactionNumber, DATE_FORMAT(t.TDateTime, '%d/%m/%Y %H:%i:%s') AS DateTime,
         IFNULL(l.LaneName, CONCAT('Lane ', t.LaneID)) AS LaneNo, IFNULL(s.ShiftName, '') AS Shift, t.TCUserID,
         IFNULL(pm.Description, '') AS PaymentMeans, IFNULL(t.VehicleNumber, '') AS TCVehicleNumber,
         IFNULL(t.SolrivioVehNo, '') AS SOLRIVIOVehicleNumber, IFNULL(t.ANPRNumber, '') AS ANPRVehicleNumber,
         IFNULL(t.AuditVehicleNo, '') AS AuditVehicleNo, IFNULL(ac.SubClassName, '') AS AVCClass,
         IFNULL(tc.SubClassName, '') AS TcClass, IFNULL(au.SubClassName, '') AS AuditorClass, IFNULL(t.TagClassID, '') AS TagClass
  FROM lanetransactions t
    LEFT JOIN mlaneconfiguration l ON l.TollLaneID = t.LaneID AND l.PlazaID = t.PlazaID
    LEFT JOIN shift s ON s.ID = t.ShiftID
    LEFT JOIN mpaymentmeans pm ON pm.PaymentMeansID = t.PaymentMeansID
    LEFT JOIN msubclass tc ON tc.SubClassID = t.TCSubClassID
    LEFT JOIN msubclass ac ON ac.SubClassID = t.AVCSubClassID
    LEFT JOIN msubclass au ON au.SubClassID = t.AuditSubClassID
  WHERE fn_rx_plaza(PlazaID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(Fromdate) AND DATE(ToDate)
    AND IFNULL(t.ANPRNumber, '') <> '' AND fn_rx_inlist(Shift, t.ShiftID) = 1 AND fn_rx_inlist(LaneID, t.LaneID) = 1
    AND fn_rx_inlist(UserID, t.TCUserID) = 1 AND fn_rx_inlist(vehicleClass, t.TCSubClassID) = 1
    AND (IFNULL(LaneDirection, '0') IN ('', '0') OR t.LaneDirectionID = LaneDirection)
  ORDER BY t.TDateTime;
  SELECT * FROM tmp_rx_anpr;
  SELECT IFNULL(ROUND(100 * SUM(TCVehicleNumber = ANPRVehicleNumber) / COUNT(*), 2), 0) AS TCVSANPRAccuracy,
         IFNULL(ROUND(100 * SUM(AuditVehicleNo = ANPRVehicleNumber) / NULLIF(SUM(AuditVehicleNo <> ''), 0), 2), 0) AS AuditAccuracy,
         IFNULL(ROUND(100 * SUM(SOLRIVIOVehicleNumber = ANPRVehicleNumber) / NULLIF(SUM(SOLRIVIOVehicleNumber <> ''), 0), 2), 0) AS SOLRIVIOVsANPRAccuracy
  FROM tmp_rx_anpr;
  DROP TEMPORARY TABLE IF EXISTS tmp_rx_anpr;
END //

-- AVC accuracy per lane and day: share of classified passages whose AVC class is the manual
-- (audited, else collector) class. CancelPaymentController pivots it to one column per lane.
DROP PROCEDURE IF EXISTS USP_Reporting_AVC_LanewiseAccuracy_NH2 //
CREATE PROCEDURE USP_Reporting_AVC_LanewiseAccuracy_NH2(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FromDate VARCHAR(500), IN ToDate VARCHAR(500),
  IN SHIFT VARCHAR(2000), IN LaneDirection VARCHAR(500))
BEGIN
  SELECT IFNULL(l.LaneName, CONCAT('Lane ', t.LaneID)) AS LaneName, DATE_FORMAT(t.TDateTime, '%d/%m/%Y') AS OperationDay,
         ROUND(100 * SUM(t.AVCSubClassID = IFNULL(t.AuditSubClassID, t.TCSubClassID)) / COUNT(*), 2) AS Accuracy
  FROM lanetransactions t LEFT JOIN mlaneconfiguration l ON l.TollLaneID = t.LaneID AND l.PlazaID = t.PlazaID
  WHERE fn_rx_plaza(PLAZAID, t.PlazaID) = 1 AND DATE(t.TDateTime) BETWEEN DATE(FromDate) AND DATE(ToDate)
    AND fn_rx_inlist(SHIFT, t.ShiftID) = 1 AND (IFNULL(LaneDirection, '0') IN ('', '0') OR t.LaneDirectionID = LaneDirection)
  GROUP BY DATE(t.TDateTime), t.LaneID, l.LaneName ORDER BY DATE(t.TDateTime), t.LaneID;
END //

-- Lane-wise AVC accuracy detail: the class names (Table), passages per lane, manual class and AVC
-- class (Table1, "NoClass" where a class is missing), per lane (Table2), per class (Table3) and
-- the lane statistics (Table4).
DROP PROCEDURE IF EXISTS USP_Reporting_LaneWise_AVCAccuracyDetail //
CREATE PROCEDURE USP_Reporting_LaneWise_AVCAccuracyDetail(IN ProjectID VARCHAR(500), IN PlazaID VARCHAR(500), IN Fromdate VARCHAR(500), IN ToDate VARCHAR(500),
  IN IsRealTime VARCHAR(10), IN LaneID VARCHAR(2000), IN Shift VARCHAR(2000), IN LaneDirection VARCHAR(500))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_rx_lwavc;
  CREATE TEMPORARY TABLE tmp_rx_lwavc AS
  SELECT t.LaneID, IFNULL(mc.SubClassName, 'NoClass') AS ClassName, IFNULL(ac.SubClassName, 'NoClass') AS AVCClassName
  FROM lanetransactions t
    LEFT JOIN msubclass mc ON mc.SubClassID = IFNULL(t.AuditSubClassID, t.TCSubClassID) AND mc.Active = 1
    LEFT JOIN msubclass ac ON ac.SubClassID = t.AVCSubClassID AND ac.Active = 1
  WHERE fn_rx_plaza(PlazaID, t.PlazaID) = 1
    AND IF(IsRealTime = '1', t.TDateTime BETWEEN Fromdate AND ToDate, DATE(t.TDateTime) BETWEEN DATE(Fromdate) AND DATE(ToDate))
    AND fn_rx_inlist(LaneID, t.LaneID) = 1 AND fn_rx_inlist(Shift, t.ShiftID) = 1
    AND (IFNULL(LaneDirection, '0') IN ('', '0') OR t.LaneDirectionID = LaneDirection);
  SELECT SubClassName AS ClassName FROM msubclass WHERE Active = 1 ORDER BY SubClassID;
  SELECT w.LaneID, w.ClassName, w.AVCClassName, COUNT(*) AS TCCount FROM tmp_rx_lwavc w GROUP BY w.LaneID, w.ClassName, w.AVCClassName ORDER BY w.LaneID;
  SELECT CONCAT('Lane ', w.LaneID) AS Lane, COUNT(*) AS Transactions FROM tmp_rx_lwavc w GROUP BY w.LaneID ORDER BY w.LaneID;
  SELECT w.ClassName, COUNT(*) AS Transactions, SUM(w.ClassName = w.AVCClassName) AS Matched FROM tmp_rx_lwavc w GROUP BY w.ClassName ORDER BY w.ClassName;
  SELECT CONCAT('Lane ', w.LaneID) AS Lane, COUNT(*) AS Transactions, SUM(w.ClassName = w.AVCClassName) AS Matched,
         SUM(w.ClassName <> w.AVCClassName) AS Mismatched, SUM(w.ClassName = 'NoClass' OR w.AVCClassName = 'NoClass') AS NoClass,
         ROUND(100 * SUM(w.ClassName = w.AVCClassName) / COUNT(*), 2) AS Accuracy
  FROM tmp_rx_lwavc w GROUP BY w.LaneID ORDER BY w.LaneID;
  DROP TEMPORARY TABLE IF EXISTS tmp_rx_lwavc;
END //

-- FASTag passages at the lane with the bank's answer (fasttagtransactionupload, by lane transaction
-- number) and its reason code: the base of the ETC reconciliation summary and its drill-down.
DROP PROCEDURE IF EXISTS rx_etc_reconciliation_rows //
CREATE PROCEDURE rx_etc_reconciliation_rows(IN PLAZAID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500), IN IsTxntsDate VARCHAR(10))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_rx_etc;
  CREATE TEMPORARY TABLE tmp_rx_etc AS
  SELECT t.LaneTransactionNumber, t.LaneID, t.TDateTime, t.VehicleNumber, t.TotalPaidAmount, t.ExemptionID,
         t.TCSubClassID, IFNULL(t.AuditSubClassID, t.AVCSubClassID) AS AVCClassID, IFNULL(ac.SubClassName, '') AS AVCClass,
         u.FTUID, u.Txnid, u.Txnts, u.TagID, u.MapperClass, IFNULL(u.TollFare, 0) AS TollFare, IFNULL(u.AcceptedAmount, 0) AS AcceptedAmount,
         UPPER(IFNULL(u.Result, '')) AS Result, IFNULL(u.IsReprocessed, 0) AS IsReprocessed,
         IFNULL((SELECT MAX(r.ReasonCode) FROM fastagtxnreasondetail r WHERE r.Txnid = u.Txnid), '') AS ReasonCode,
         IFNULL((SELECT d.Amount FROM mplazafaredetail d WHERE d.PlazaID = t.PlazaID AND d.SubClassID = IFNULL(t.AuditSubClassID, t.AVCSubClassID)
           AND d.PaymentMeansID = 10 ORDER BY d.FareID DESC LIMIT 1), t.TotalPaidAmount) AS ExpectedAmount
  FROM lanetransactions t
    LEFT JOIN fasttagtransactionupload u ON u.LaneTransactionNumber = t.LaneTransactionNumber
    LEFT JOIN msubclass ac ON ac.SubClassID = IFNULL(t.AuditSubClassID, t.AVCSubClassID)
  WHERE t.PaymentMeansID = 10 AND fn_rx_plaza(PLAZAID, t.PlazaID) = 1
    AND DATE(IF(IsTxntsDate = '1', IFNULL(u.Txnts, t.TDateTime), t.TDateTime)) BETWEEN DATE(FROMDATE) AND DATE(TODATE);
END //

-- Drill-down of one figure of the summary (OperationType 1-11, the page's ShowTxnData codes).
DROP PROCEDURE IF EXISTS USP_Reporting_ETC_TrafficRevenueReconciliation_Details //
CREATE PROCEDURE USP_Reporting_ETC_TrafficRevenueReconciliation_Details(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FROMDATE VARCHAR(500),
  IN TODATE VARCHAR(500), IN OperationType VARCHAR(10), IN IsTxntsDate VARCHAR(10))
BEGIN
  CALL rx_etc_reconciliation_rows(PLAZAID, FROMDATE, TODATE, IsTxntsDate);
  SELECT IFNULL(e.Txnid, CAST(e.LaneTransactionNumber AS CHAR)) AS FastagTransactionNumber,
         DATE_FORMAT(IFNULL(e.Txnts, e.TDateTime), '%d/%m/%Y %H:%i:%s') AS FastagDateTime, IFNULL(e.TagID, '') AS TagID,
         e.LaneID, e.ReasonCode, IFNULL(e.VehicleNumber, '') AS VehicleNo, IFNULL(e.MapperClass, '') AS TagClass, e.AVCClass, e.AcceptedAmount
  FROM tmp_rx_etc e
  WHERE CASE CAST(OperationType AS INT)
          WHEN 1 THEN 1 WHEN 2 THEN e.FTUID IS NOT NULL WHEN 3 THEN e.Result = 'ACCEPTED' WHEN 4 THEN e.Result = 'REJECTED'
          WHEN 5 THEN e.TCSubClassID < e.AVCClassID WHEN 6 THEN e.TCSubClassID > e.AVCClassID
          WHEN 7 THEN e.Result = 'EXEMPTED' WHEN 8 THEN e.ExemptionID > 0 WHEN 9 THEN e.ReasonCode = 'BLKLISTTAG'
          WHEN 10 THEN e.ReasonCode = 'DECLINED' WHEN 11 THEN e.ReasonCode IN ('MALTAG', 'DUPLICATE') ELSE 0 END
  ORDER BY e.TDateTime;
  DROP TEMPORARY TABLE IF EXISTS tmp_rx_etc;
END //

-- ETC reconciliation summary (one row, in tmp_rx_etcsum; the page's grid reads its columns): FASTag
-- traffic at the lane (A) and at the bank's mapper (B), the bank's answers, revenue by the
-- AVC/reviewer class (the plaza's FASTag fare of that class) against the mapper's, under- and
-- over-classification, and traffic, revenue and violations per class. Monthly pass settlements,
-- charge-backs and DA (D1, D2, E, F) have no source in this program and stay 0.
DROP PROCEDURE IF EXISTS rx_etc_reconciliation_summary //
CREATE PROCEDURE rx_etc_reconciliation_summary(IN PLAZAID VARCHAR(500), IN FROMDATE VARCHAR(500), IN TODATE VARCHAR(500), IN IsTxntsDate VARCHAR(10))
BEGIN
  CALL rx_etc_reconciliation_rows(PLAZAID, FROMDATE, TODATE, IsTxntsDate);
  DROP TEMPORARY TABLE IF EXISTS tmp_rx_etcsum;
  CREATE TEMPORARY TABLE tmp_rx_etcsum AS
  SELECT x.*, x.Accepted_A + x.Inprocess_B + x.Rejected_C AS RComputedMClass, x.ExpectedAVCAmt AS TRAR,
         x.UnderclassAVC_G AS ShortSUnderClass, x.OverclassAVC_H AS OverSClass,
         x.ExpectedAVCAmt - x.UnderclassAVC_G + x.OverclassAVC_H AS RComputedbyMClass
  FROM (SELECT COUNT(*) AS FTAR_A, SUM(FTUID IS NOT NULL) AS FTM_B, SUM(IsReprocessed = 1) AS Reprocessed,
         SUM(FTUID IS NULL) AS NotUploaded, SUM(Result = 'ACCEPTED') AS Accepted,
         SUM(FTUID IS NOT NULL AND Result NOT IN ('ACCEPTED', 'REJECTED')) AS Inprocess, SUM(Result = 'REJECTED') AS Rejected,
         SUM(TCSubClassID < AVCClassID) AS Underclass, SUM(TCSubClassID > AVCClassID) AS Overclass,
         SUM(Result = 'EXEMPTED') AS GExemption, SUM(IFNULL(ExemptionID, 0) > 0) AS LExemption, SUM(ReasonCode = 'BLKLISTTAG') AS Blacklist_Tag,
         SUM(ReasonCode = 'DECLINED') AS Declined, SUM(ReasonCode IN ('MALTAG', 'DUPLICATE')) AS Dupli_TagMfunction,
         IFNULL(SUM(IF(FTUID IS NOT NULL, TollFare, 0)), 0) AS TFRM,
         IFNULL(SUM(IF(Result = 'ACCEPTED', AcceptedAmount, 0)), 0) AS Accepted_A,
         IFNULL(SUM(IF(FTUID IS NOT NULL AND Result NOT IN ('ACCEPTED', 'REJECTED'), TollFare, 0)), 0) AS Inprocess_B,
         IFNULL(SUM(IF(Result = 'REJECTED', TollFare, 0)), 0) AS Rejected_C, 0 AS MPSP_D1, 0 AS MPS_D2, 0 AS ChargeBack_E, 0 AS DA_F,
         IFNULL(SUM(IF(TCSubClassID < AVCClassID, ExpectedAmount - TotalPaidAmount, 0)), 0) AS UnderclassAVC_G,
         IFNULL(SUM(IF(TCSubClassID > AVCClassID, TotalPaidAmount - ExpectedAmount, 0)), 0) AS OverclassAVC_H,
         IFNULL(SUM(ExpectedAmount), 0) AS ExpectedAVCAmt,
         SUM(TCSubClassID < AVCClassID) AS VCSSUnderClass, SUM(TCSubClassID > AVCClassID) AS VCOSOverClass,
         (SELECT IFNULL(MAX(SubClassName), 'LCV') FROM msubclass WHERE SubClassName LIKE '%lcv%') AS LCVClassName,
         SUM(TCSubClassID <> AVCClassID AND (AVCClass LIKE '%multi%' OR AVCClass LIKE '%mav%')) AS MAV3to6Axle,
         SUM(TCSubClassID <> AVCClassID AND AVCClass LIKE '%truck%') AS Truck2Axle,
         SUM(TCSubClassID <> AVCClassID AND AVCClass LIKE '%lcv%') AS LCV,
         SUM(TCSubClassID <> AVCClassID AND (AVCClass LIKE '%osv%' OR AVCClass LIKE '%oversize%')) AS OSV,
         SUM(TCSubClassID <> AVCClassID AND AVCClass LIKE '%bus%') AS Bus2Axle,
         SUM(AVCClass LIKE '%multi%' OR AVCClass LIKE '%mav%') AS MAV3to6Axle1, SUM(AVCClass LIKE '%car%') AS CAR1,
         SUM(AVCClass LIKE '%truck%') AS Truck2Axle1, SUM(AVCClass LIKE '%lcv%') AS LCV1,
         SUM(AVCClass LIKE '%osv%' OR AVCClass LIKE '%oversize%') AS OSV1, SUM(AVCClass LIKE '%bus%') AS Bus2Axle1,
         IFNULL(SUM(IF(AVCClass LIKE '%multi%' OR AVCClass LIKE '%mav%', TotalPaidAmount, 0)), 0) AS MAV3to6Axle2,
         IFNULL(SUM(IF(AVCClass LIKE '%car%', TotalPaidAmount, 0)), 0) AS CAR2,
         IFNULL(SUM(IF(AVCClass LIKE '%truck%', TotalPaidAmount, 0)), 0) AS Truck2Axle2,
         IFNULL(SUM(IF(AVCClass LIKE '%lcv%', TotalPaidAmount, 0)), 0) AS LCV2,
         IFNULL(SUM(IF(AVCClass LIKE '%osv%' OR AVCClass LIKE '%oversize%', TotalPaidAmount, 0)), 0) AS OSV2,
         IFNULL(SUM(IF(AVCClass LIKE '%bus%', TotalPaidAmount, 0)), 0) AS Bus2Axle2
        FROM tmp_rx_etc) x;
  DROP TEMPORARY TABLE IF EXISTS tmp_rx_etc;
END //

-- ETC reconciliation sheet (the page's Excel choice): the summary as rows of the page's grid
-- (GroupName rowheader/rowdata, GroupStatus, SrNo, Particulars, Traffic).
DROP PROCEDURE IF EXISTS USP_Reporting_ETC_TrafficRevenueReconciliation //
CREATE PROCEDURE USP_Reporting_ETC_TrafficRevenueReconciliation(IN ProjectID VARCHAR(500), IN PLAZAID VARCHAR(500), IN FROMDATE VARCHAR(500),
  IN TODATE VARCHAR(500), IN IsTxntsDate VARCHAR(10))
BEGIN
  CALL rx_etc_reconciliation_summary(PLAZAID, FROMDATE, TODATE, IsTxntsDate);
  SELECT 'rowheader' AS GroupName, 1 AS GroupStatus, '1' AS SrNo, 'Traffic AVC vs Mapper' AS Particulars, NULL AS Traffic FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, 'A', 'Fastag Traffic - AVC/Reviewr (A)', FTAR_A FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, 'B', 'Fastag Traffic - Mapper (B)', FTM_B FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, '', 'Difference (B)-(A)', ABS(FTM_B - FTAR_A) FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, '', 'Reprocessed', Reprocessed FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, '', 'Not Uploaded', NotUploaded FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowheader', 1, '2', 'Fastag Traffic - Breakup', NULL FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, '', 'Accepted', Accepted FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, '', 'Inprocess', Inprocess FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, '', 'Rejected', Rejected FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, '', 'Underclass', Underclass FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, '', 'Overclass', Overclass FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, '', 'Global Exemption', GExemption FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, '', 'Local Exemption', LExemption FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowheader', 1, '3', 'Rejection Count Breakup', NULL FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, '', 'Blacklist Tag', Blacklist_Tag FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, '', 'Declined', Declined FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, '', 'Duplicate/ Tag Malfunction', Dupli_TagMfunction FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowheader', 1, '4', 'Revenue Breakup', NULL FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, '', 'Total Revenue - AVC/ Reviewer', TRAR FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, '', 'Total Fastag Revenue-Mapper', TFRM FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, 'A', 'Accepted (A)', Accepted_A FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, 'B', 'Inprocess (B)', Inprocess_B FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, 'C', 'Rejected (C)', Rejected_C FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, 'D1', 'Monthly Pass Settlement Plaza (D1)', MPSP_D1 FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, 'D2', 'Monthly Pass Settlement Bank (D2)', MPS_D2 FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, 'E', 'Charge Back (-)(E)', ChargeBack_E FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, 'F', 'DA (+)(F)', DA_F FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, 'G', 'Underclassification as per AVC/Reviewer(G)', UnderclassAVC_G FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, 'H', 'Overclassification as per AVC/Reviewer(H)', OverclassAVC_H FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, '', 'Revenue Computed in Mapper Class', RComputedMClass FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, '', 'Net Difference', ABS(ExpectedAVCAmt - RComputedMClass) FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowheader', 0, '', 'ETC EOS', NULL FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, 'A', 'Expected Amt by AVC/ Reviewer Class', ExpectedAVCAmt FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, 'B', 'Short Settlement/ UnderClassification', ShortSUnderClass FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, 'C', 'Over Settlement/ Over Classification', OverSClass FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, 'A-B+C', 'Revenue Computed by Mapper Class', RComputedbyMClass FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowheader', 0, '', 'Violation Count', NULL FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, 'A', 'Short Settlement/ UnderClassification', VCSSUnderClass FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, 'B', 'Over Settlement/ Over Classification', VCOSOverClass FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowheader', 0, '', 'Classwise break up of Violation Count', NULL FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, '', 'MAV(3 to 6 Axle)', MAV3to6Axle FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, '', 'Truck=2 Axle', Truck2Axle FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, '', LCVClassName, LCV FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, '', 'OSV', OSV FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, '', 'Bus=2 Axle', Bus2Axle FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowheader', 0, '', 'Classwise breakup of ETC Traffic', NULL FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, '', 'MAV(3 to 6 Axle)', MAV3to6Axle1 FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, '', 'CAR', CAR1 FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, '', 'Truck=2 Axle', Truck2Axle1 FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, '', 'LCV', LCV1 FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, '', 'OSV', OSV1 FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, '', 'Bus=2 Axle', Bus2Axle1 FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowheader', 0, '', 'Classwise breakup of ETC Revenue', NULL FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, '', 'MAV(3 to 6 Axle)', MAV3to6Axle2 FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, '', 'CAR', CAR2 FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, '', 'Truck=2 Axle', Truck2Axle2 FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, '', 'LCV', LCV2 FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, '', 'OSV', OSV2 FROM tmp_rx_etcsum
  UNION ALL SELECT 'rowdata', 0, '', 'Bus=2 Axle', Bus2Axle2 FROM tmp_rx_etcsum;
  DROP TEMPORARY TABLE IF EXISTS tmp_rx_etcsum;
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
