-- Transaction validation: audit rows, static weighbridge rows, blacklisting, SI interfaces,
-- fares and the settings the audit screens read. The lane transactions themselves are in
-- 01_shared.sql.

ALTER TABLE mplazas ADD COLUMN IF NOT EXISTS ShortName VARCHAR(20) NULL;

CREATE TABLE IF NOT EXISTS lanetransactionaudit (
  AuditID BIGINT AUTO_INCREMENT PRIMARY KEY,
  ProjectID INT, PlazaID INT, OperationShiftNumber BIGINT, LaneTransactionNumber BIGINT, HTransactionNumber BIGINT,
  AuditClassID INT, AuditSubClassID INT, AuditAmount DECIMAL(12,2), AmountDifference DECIMAL(12,2), TransactionMode INT,
  PaymentMeansID INT, BlackListTypeID INT, AuditDateTime DATETIME NULL, AuditorName VARCHAR(50), AuditorInfoID INT,
  FinalAmount DECIMAL(12,2), AuditorRemarks VARCHAR(500), IsReverted INT NOT NULL DEFAULT 0, ModifyDate DATETIME NULL,
  IsUploaded INT NOT NULL DEFAULT 0, WimAuditClassID INT, WimAuditSubClassID INT, FastagAmount DECIMAL(12,2), TripID VARCHAR(50),
  InTransit INT, IsCancelledWIM INT, AuditPlazaID INT, PenaltyAmount DECIMAL(12,2), RefundAmount DECIMAL(12,2)
);
CREATE TABLE IF NOT EXISTS lanetransactionauditarr LIKE lanetransactionaudit;

-- Static weighbridge rows (the FASTag screens' table) with what the auditor decides.
ALTER TABLE laneswbtransaction ADD COLUMN IF NOT EXISTS SWBLeneID INT;
ALTER TABLE laneswbtransaction ADD COLUMN IF NOT EXISTS SWBWeight INT;
ALTER TABLE laneswbtransaction ADD COLUMN IF NOT EXISTS SWBAmount DECIMAL(12,2);
ALTER TABLE laneswbtransaction ADD COLUMN IF NOT EXISTS SWBRefundAmount DECIMAL(12,2);
ALTER TABLE laneswbtransaction ADD COLUMN IF NOT EXISTS AuditorClassID INT;
ALTER TABLE laneswbtransaction ADD COLUMN IF NOT EXISTS AuditorSubClassID INT;
ALTER TABLE laneswbtransaction ADD COLUMN IF NOT EXISTS AuditorInfoID INT;
ALTER TABLE laneswbtransaction ADD COLUMN IF NOT EXISTS AuditorID VARCHAR(50);
ALTER TABLE laneswbtransaction ADD COLUMN IF NOT EXISTS AuditDateTime DATETIME NULL;
ALTER TABLE laneswbtransaction ADD COLUMN IF NOT EXISTS PenaltyAmount DECIMAL(12,2);
-- The SWB and WIM audit saves find the weighing by its H transaction number and mark it audited.
ALTER TABLE laneswbtransaction ADD COLUMN IF NOT EXISTS HTransactionNumber BIGINT NULL;
ALTER TABLE laneswbtransaction ADD COLUMN IF NOT EXISTS IsAudited INT NOT NULL DEFAULT 0;
ALTER TABLE laneswbtransaction ADD COLUMN IF NOT EXISTS Isswbaudited INT NOT NULL DEFAULT 0;
ALTER TABLE laneswbtransaction ADD COLUMN IF NOT EXISTS AuditAmt DECIMAL(12,2) NULL;
ALTER TABLE laneswbtransaction ADD COLUMN IF NOT EXISTS AuditorRefAmt DECIMAL(12,2) NULL;

CREATE TABLE IF NOT EXISTS plazablacklistedvehiclelist (
  PBVLID INT NOT NULL, ProjectID INT NOT NULL, PlazaID INT NOT NULL, ClassID INT, BlackListTypeID INT, VehicleDescription VARCHAR(200),
  VehicleNo VARCHAR(30), Active INT, CPlazaID INT, IsApproved INT, AddedBy INT, AddedDate DATETIME NULL, Status INT,
  ModifyDate DATETIME NULL, ModifyBy INT, PRIMARY KEY (ProjectID, PlazaID, PBVLID)
);

-- Sub-class settings (the admin screens' table) that the audit reads.
ALTER TABLE mclassessub ADD COLUMN IF NOT EXISTS Description VARCHAR(100);
ALTER TABLE mclassessub ADD COLUMN IF NOT EXISTS ShortDescription VARCHAR(20);
ALTER TABLE mclassessub ADD COLUMN IF NOT EXISTS MaxWeight FLOAT NOT NULL DEFAULT 0;
ALTER TABLE mclassessub ADD COLUMN IF NOT EXISTS IsExempted INT NOT NULL DEFAULT 0;
ALTER TABLE mclassessub ADD COLUMN IF NOT EXISTS IsfareRequired INT NOT NULL DEFAULT 1;

CREATE TABLE IF NOT EXISTS mplazafaredetail (
  FareDetailID INT AUTO_INCREMENT PRIMARY KEY, ProjectID INT NOT NULL, PlazaID INT NOT NULL, EntryPlazaID INT NULL, FareID INT NOT NULL,
  SubClassID INT NOT NULL, PaymentMeansID INT NOT NULL, Amount DECIMAL(12,2) NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS msie (MSIID INT PRIMARY KEY, Description VARCHAR(100), Active INT NOT NULL DEFAULT 0);

CREATE TABLE IF NOT EXISTS osisitransaction (
  OSIID BIGINT AUTO_INCREMENT PRIMARY KEY, LaneTransactionNumber BIGINT NOT NULL, SIReferenceNo VARCHAR(50),
  Amount DECIMAL(12,2) NOT NULL DEFAULT 0, Remarks VARCHAR(500), IsManually INT NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS lanewimaxlewt (
  AxleWtID BIGINT AUTO_INCREMENT PRIMARY KEY, LaneTransactionNumber BIGINT NOT NULL, AxleNo INT NOT NULL, AxleWeight INT NOT NULL
);

ALTER TABLE mfastagbank ADD COLUMN IF NOT EXISTS BankName VARCHAR(100);
CREATE TABLE IF NOT EXISTS poscards (
  CardID VARCHAR(50) PRIMARY KEY, CardType VARCHAR(50), VehicleNumber VARCHAR(30), CustomerName VARCHAR(100), ValidTill DATETIME NULL
);
CREATE TABLE IF NOT EXISTS laneauditrevert (
  RevertID BIGINT AUTO_INCREMENT PRIMARY KEY, ProjectID INT, PlazaID INT, LaneTransactionNumber BIGINT, Detail TEXT,
  RevertedBy INT, RevertDate DATETIME NULL, CPlazaID INT
);

-- Lane transactions as the validation lists read them (project 1; the review list's own SQL
-- names Vi_<ProjectID>_LaneTransactions): the lane's columns under the names the lists' SQL and
-- grids use, with the lane, shift, payment means and class names of the masters.
CREATE OR REPLACE VIEW Vi_1_LaneTransactions AS SELECT
  lt.IsShiftOpen, lt.LaneTransactionNumber, lt.AuditSubClassID, lt.TCSubClassID AS SubClassID,
  lt.HTransactionNumber, lt.LaneID, lt.LaneMode, lt.PaymentReferanceNumber,
  DATE_FORMAT(lt.TDateTime, '%Y-%m-%d %H:%i:%s') AS DateTime, lt.ExitBarrierOpenTime,
  lt.ExitBarrierCloseTime, lt.ExitBarrierStatus, lt.ShiftID, sh.ShiftName AS ShiftName, lt.ManualTicket,
  lt.ExitLoopStatusOpen, lt.ExitLoopStatusClose, lt.PaymentMode, lt.AuditPaymentMeansID, lt.PaymentMeansID,
  lt.TransactionAmount, lt.ReceivedAmount, lt.BackOfficeReceiveDateTime, lt.EntryDateTime, lt.TTxnDate,
  lt.TTxnMS, lt.TTxnTime, lt.BackOfficeProcessDateTime, lt.TDateTime, lt.TCUserID, lt.AuditVehicleNo,
  lt.VehicleNumber, lt.TVehicleNumber, lt.ReceiptNumber, ln.LaneName AS LaneName, lt.ClosingBlackListStatus,
  lt.GeneratedBlackListStatus, lt.PriceSchemeID, lt.OpeningTag, lt.ClosingTag, lt.ComputerClock,
  lt.ServerClock, lt.HeadOnCCTVUpload, lt.TollPlazaGeoCode, lt.ProjectID, lt.PlazaID, lt.CardIDPrimary,
  lt.CardIDSecondary, lt.IsSimulation AS Simulation, lt.ShiftDateTimeOpen, lt.ShiftDateTimeClose,
  lt.TagDeviceSNo, lt.TagIssuerID, lt.TagErrorTransaction, lt.ATTRIBUTE_1, lt.ATTRIBUTE_2, lt.ATTRIBUTE_3,
  lt.ATTRIBUTE_4, lt.ATTRIBUTE_5, lt.ATTRIBUTE_6, lt.ATTRIBUTE_7, lt.ATTRIBUTE_8, lt.ATTRIBUTE_9,
  lt.ATTRIBUTE_10, lt.ATTRIBUTE_11, lt.ATTRIBUTE_12, lt.ATTRIBUTE_13, lt.ATTRIBUTE_14, lt.ATTRIBUTE_15,
  lt.ATTRIBUTE_16, lt.ATTRIBUTE_17, lt.ATTRIBUTE_18, lt.ATTRIBUTE_19, lt.ATTRIBUTE_20, lt.IsTagSwapped,
  lt.OriginalFinalStateBalance, lt.TagCost, lt.TagBalance, lt.MinBalError, lt.TxCounter, lt.IsMSTCReplaced,
  lt.IsTagValid, lt.TagResult, lt.WhitelistCardStatus, lt.IsEMetering, lt.MeteringType, lt.custcode,
  lt.metid, lt.openingreading, lt.closingreading, lt.meteringstatus, lt.prepaidcard, lt.faultcode,
  lt.TotalTrx, lt.PaymentType, lt.CardHexaDesc, lt.RFCardStatusReqID, lt.ClosingTagStatusMinBalError,
  lt.ClosingTagStatusModeAccountNoMisMatch, lt.IsWhiteListVehicle, lt.StaffCode, lt.AuditDateTime,
  lt.ValidateStatus, lt.AuditUserCategoryID, lt.UserCategoryID, lt.PlateViolation, lt.VehicleType,
  lt.IsFakeViolation, lt.ChassisDetectorViolation, lt.OtherAuditViolation, lt.IsAudited, lt.Narration,
  lt.AuditorID, lt.OldReceiptNumber, lt.LaneDirectionMode, lt.VideoID, lt.DataBaseUpdateSynStatus,
  lt.DataBaseUpdateDateTime, lt.ExitBarrierStatusDateTime, lt.OpeningCash, lt.ClosingCash, lt.ReceivedType,
  lt.entryStationCode, lt.entryLaneId, lt.entryLaneType, lt.entryAgency, lt.entryCheckinDateTime,
  lt.entryOperator, lt.ExitLaneId, lt.ExitLaneType, lt.Exitdatetime, lt.DriverMargine, lt.Rfidstatus,
  lt.VrnconfidenceLevel, lt.ClassConfidenceLevel, lt.SourceAuditSyncDateTime, lt.RevenueMonth,
  lt.ServerReceivedDatetime, lt.SyncDatetime, lt.TmsupdationDatetime, lt.TmsSynstatus, lt.VRDriftStatus,
  lt.VRDriftValue, lt.IsHandHeld AS IsHandheld, lt.IsPaperTicketReceived, lt.TxnReplaceType,
  lt.IsGateTransaction, lt.FtagDeviceId, lt.FtagId, lt.FtagTxnAmount, lt.TCLaneId, lt.CrUser, lt.CrOn,
  lt.TAGAVCID, lt.AuditStatus, lt.Status, lt.TrxnType, pm.Description AS PaymentMeans, lt.LaneDirectionID,
  lt.FastagTransactionNumber, lt.CardID, lt.CardType, lt.TTxnDateTime, lt.TCSubClassID, lt.AVCSubClassID,
  lt.SolrivioVehNo, lt.AnprVehNo, lt.IsOverloaded, lt.IsLaneWIMCancel, lt.WIMPaidAmt, lt.IsAuditCancel,
  lt.TagStatus, lt.PMethodID, lt.AVCTransactionNumber, lt.AuditMode, lt.ExemptionID, lt.Handheldvehicleno,
  lt.LicensePlateNumberProcess, lt.LicensePlateNumber, lt.AuditLicensePlateNumber, lt.IsTCCancel,
  DATE_FORMAT(lt.AuditDateTime, '%Y-%m-%d %H:%i:%s') AS ADateTime, lt.ImgLaneTransactionNumber,
  lt.OperationShiftNumber, ln.LaneName AS Lane, sh.ShiftName AS ShiftsType,
  DATE_FORMAT(lt.TDateTime, '%Y-%m-%d %H:%i:%s') AS TransactionDateTime, lt.TCClassID, lt.AVCClassID,
  sc.SubClassName AS SubClassName, sc.SubClassName AS ClassName, ac.SubClassName AS AVCSubClassName,
  ac.SubClassName AS AVCClassName, au.SubClassName AS AuditSubClassName, au.SubClassName AS AuditClass,
  tg.Description AS TagClass, apm.Description AS AuditPaymentMeans, lt.Amount, lt.AuditAmount,
  lt.TotalPaidAmount, IFNULL(lt.AuditUserID, lt.AuditorID) AS AuditUser, lt.AuditorRemarks, lt.WIMWeight
FROM lanetransactions lt
LEFT JOIN mlanemst ln ON ln.LaneMstID = lt.LaneID
LEFT JOIN shift sh ON sh.ID = lt.ShiftID
LEFT JOIN mpaymentmeans pm ON pm.PaymentMeansID = lt.PaymentMeansID
LEFT JOIN mpaymentmeans apm ON apm.PaymentMeansID = lt.AuditPaymentMeansID
LEFT JOIN msubclass sc ON sc.SubClassID = lt.TCSubClassID
LEFT JOIN msubclass ac ON ac.SubClassID = lt.AVCSubClassID
LEFT JOIN msubclass au ON au.SubClassID = lt.AuditSubClassID
LEFT JOIN c_tag_class tg ON tg.TagClassID = lt.TagClassID;

-- Plaza image paths as the SI review image actions read them (their SQL names table mplaza).
CREATE OR REPLACE VIEW mplaza AS SELECT z.PlazaID, z.Description AS PlazaName, z.ServerIPAddress AS PlazaIP, p.ShortName AS PlazaPath, z.ShortName AS PlazaShortName
  FROM mplazas z INNER JOIN mprojects p ON p.ProjectID = z.ProjectID;

-- Master rows the screens need: plaza image server, short names, a FASTag bank, the SI
-- interface, lane settings 48 and 124, and the validation module's general parameters, which
-- the pages read by position (0-31, in ID order).
UPDATE mplazas SET ServerIPAddress = IFNULL(ServerIPAddress, '127.0.0.1'), ShortName = IFNULL(ShortName, 'PL01') WHERE PlazaID = 1;
-- The lane server's image FTP share is the image store stand-in's FTP port (start.sh: 2122).
UPDATE mplazas SET ServerIPAddress = '127.0.0.1:2122' WHERE PlazaID = 1 AND ServerIPAddress = '127.0.0.1';
INSERT IGNORE INTO mfastagbank (FastagBankID, BankName) VALUES (1, 'Demo Bank');
INSERT IGNORE INTO msie (MSIID, Description, Active) VALUES (1, 'Local SI', 1);
INSERT IGNORE INTO mlaneconfigurationdtl (LaneConfigDtlID, LaneConfigID, TollLaneID, PlazaID, Description, DefaultValue1, DefaultValue2, Active) VALUES
  (48, 0, 0, 1, 'Overload camera image on audit', '0', '0', 0), (124, 0, 0, 1, 'WIM penalty on fare', '0', '0', 1);
INSERT IGNORE INTO mwimpenalityconfig (WIMPenaltyID, WimDescription, MinPerValue, MaxPerValue, MultiplyValue) VALUES (1, 'Up to 10 % overload', 0, 10, 1), (2, 'Over 10 % overload', 10, 100, 2);
-- Positions the audit pages (SWB audit, SI audit, SI review, review, validate) read: 0 WIM and 1
-- SWB cancel (they want IDs 12 and 13, which TAMS holds here: off), 3 semi-auto validate, 10 the
-- profiler (AVC camera) image, ID 34, 11 simulation, 12 FASTag and 16 overload auto audit, 13 SWB
-- class on audit, 17 profiler image as <AVC>_1.jpeg, ID 60, 22 SOLRIVIO manual, 24 plaza, 25 and
-- 26, 28 ANPR vehicle number, 29 customer number, 31 DQR penalty. 26 (FTP, db/fastag.sql) is
-- position 8, 77 position 18; the others are fillers named by their position.
-- 99 = 1: the review transaction list reads its columns through the library's list; with 0 it runs
-- its own column list, whose alias 'Received TC Date Time' no result class property can take.
INSERT IGNORE INTO mgeneralparameters (GeneralParameterID, ModuleID, Description, DefaultValue) VALUES
  (15, 6, 'WIM cancel on audit (the pages want ID 12)', '0'), (16, 6, 'SWB cancel on audit (the pages want ID 13)', '0'),
  (17, 6, 'Validation setting 2', '0'), (18, 6, 'Semi-auto validate', '0'), (20, 6, 'Validation setting 4', '0'),
  (22, 6, 'Validation setting 5', '0'), (24, 6, 'Validation setting 6', '0'), (25, 6, 'Validation setting 7', '0'),
  (31, 6, 'Validation setting 9', '0'), (34, 6, 'Profiler/AVC camera image on audit (1 = on)', '1'),
  (35, 6, 'Simulated transactions on audit', '0'), (42, 6, 'FASTag auto audit', '0'), (43, 6, 'SWB class on audit', '0'),
  (44, 6, 'Validation setting 14', '0'), (47, 6, 'Validation setting 15', '0'), (50, 6, 'Overload auto audit', '0'),
  (60, 6, 'Profiler image named <AVC>_1.jpeg (1) or with the extension of 81 (0)', '0'),
  (77, 6, 'Audit remarks required (1 = on)', '0'),
  (99, 0, 'Bind ANPR vehicle number on audit (1 = on)', '1');
INSERT IGNORE INTO mgeneralparameters (GeneralParameterID, ModuleID, Description, DefaultValue)
WITH RECURSIVE n(i) AS (SELECT 19 UNION ALL SELECT i + 1 FROM n WHERE i < 31)
SELECT 6000 + i, 6, CONCAT('Validation setting ', i), '0' FROM n;

-- Menu: module 6 Validation, group 92; pages 510-518.
INSERT IGNORE INTO mmodulesgroups (GroupID, ModuleID, GroupName, GroupOrder, ImagesName) VALUES (92, 6, 'Transaction validation', 1, 'fa-check-square-o');
INSERT IGNORE INTO mmodulespage (PageID, ModuleID, GroupID, PageName, PageURL, PageOrder) VALUES
  (510, 6, 92, 'Review transaction', '/Validation/ReviewTransaction', 1),
  (511, 6, 92, 'SI audit', '/Validation/SIAudit', 2),
  (512, 6, 92, 'SI manual transaction', '/Validation/SIManualTrxn', 3),
  (513, 6, 92, 'SI review', '/Validation/SIReview', 4),
  (514, 6, 92, 'SWB audit', '/Validation/SwbAudit', 5),
  (515, 6, 92, 'Upload FASTag exit transactions', '/Validation/UploadFastagExitTrxn', 6),
  (516, 6, 92, 'Upload SI transactions', '/Validation/UploadSITrxn', 7),
  (517, 6, 92, 'Validate transaction', '/Validation/ValidateTransaction', 8),
  (518, 6, 92, 'WIM audit', '/Validation/WimAudit', 9);
INSERT IGNORE INTO muserroledetail (UserRoleID, ModuleID, GroupID, FormID, PageRead, PageWrite, ExportExcel, ExportPDF, ExportHTML, Active)
SELECT 1, ModuleID, GroupID, PageID, 1, 1, 1, 1, 1, 1 FROM mmodulespage WHERE PageID BETWEEN 510 AND 518;
-- SI review lists the source plazas that owner 'Q' runs (IsSource=1 AND PlazaOwner='Q'); the seeded plaza is owner 'Q'.
-- It stays IsSource 0: the other plaza lists (closed-toll list, Default "plaza" list, reports) want the seeded plaza there.
UPDATE mplazas SET PlazaOwner = 'Q' WHERE PlazaID = 1;

-- The SI review page's filter lists read the plaza payment means (view mplazapaymentmeans,
-- db/tams.sql), shifts by ShiftsDescription and approved sub-classes in order (db/01_shared.sql),
-- the lane direction by LaneDirectionID (db/reporting.sql) and the payment method by PMethodID:
ALTER TABLE mpaymentmethods ADD COLUMN IF NOT EXISTS PMethodID INT AS (ID) VIRTUAL;
