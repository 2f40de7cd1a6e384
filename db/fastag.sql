-- FASTag: rejection reasons, bank API configuration, bank transactions and their
-- reconciliation, reprocess history, violations and their audit, tag blacklist, manual
-- requests, offline uploads, dashboard sources; its procedures; module pages and rights; the
-- general parameters and masters the screens read.

ALTER TABLE mplazas ADD COLUMN IF NOT EXISTS FastagConfiguration VARCHAR(10) NOT NULL DEFAULT '2.5';
ALTER TABLE mplazas ADD COLUMN IF NOT EXISTS ServerIPAddress VARCHAR(100) NULL;
ALTER TABLE mplazas ADD COLUMN IF NOT EXISTS ShortName VARCHAR(50) NULL;

CREATE TABLE IF NOT EXISTS fastagerrreason (
  ErrReasonID INT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1,
  ReasonCode VARCHAR(50), MIAFRTypedID INT NOT NULL DEFAULT 0, Description VARCHAR(200),
  Active INT NOT NULL DEFAULT 1, IsApproved INT NOT NULL DEFAULT 1,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NULL, ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NULL,
  ApprovedBy INT NOT NULL DEFAULT 0, ApprovedDate DATETIME NULL
);

CREATE OR REPLACE VIEW vw_fastagerrreason AS
SELECT r.ErrReasonID, r.ReasonCode, r.MIAFRTypedID, IFNULL(t.Description, '') AS FastagType, r.Description, r.Active
FROM fastagerrreason r LEFT JOIN mlaneincidentandfastagrejtype t ON t.MIAFRTypedID = r.MIAFRTypedID;

CREATE TABLE IF NOT EXISTS fastagapiconfig (
  ApiID INT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1,
  ApiName VARCHAR(100), ApiPath VARCHAR(500), DefaultReqTime INT NOT NULL DEFAULT 0, FastagReqFileID INT NOT NULL DEFAULT 0,
  OperationTime DATETIME NULL,
  Active INT NOT NULL DEFAULT 1, IsApproved INT NOT NULL DEFAULT 1,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NULL, ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NULL,
  ApprovedBy INT NOT NULL DEFAULT 0, ApprovedDate DATETIME NULL
);

-- Transactions as the acquirer bank reports them (RVR: response of the pay request).
CREATE TABLE IF NOT EXISTS fasttagtransactionupload (
  FTUID BIGINT AUTO_INCREMENT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1, LaneID INT NOT NULL DEFAULT 0,
  HTransactionNumber VARCHAR(50), LaneTransactionNumber BIGINT NOT NULL DEFAULT 0, Txnid VARCHAR(50),
  Txnts DATETIME NULL, RVRts DATETIME NULL,
  VehicleTagID VARCHAR(50), TagID VARCHAR(50), TID VARCHAR(50), TMDTagVRN VARCHAR(20), VDLPNumber VARCHAR(20), VRN VARCHAR(20),
  TMDTagVC VARCHAR(20), VDAVC VARCHAR(20), MapperClass VARCHAR(20),
  TollFare DECIMAL(10,2) NOT NULL DEFAULT 0, AcceptedAmount DECIMAL(10,2) NOT NULL DEFAULT 0, ViolationAmount DECIMAL(10,2) NOT NULL DEFAULT 0,
  Result VARCHAR(50), IsReprocessed INT NOT NULL DEFAULT 0, IsViolation INT NOT NULL DEFAULT 0,
  VTP VARCHAR(10), TransactionTimestamp VARCHAR(30), Transaction_Timestamp DATETIME NULL
);

-- The 2.4 screens name the same table with one t.
CREATE OR REPLACE VIEW fastagtransactionupload AS SELECT * FROM fasttagtransactionupload;

CREATE TABLE IF NOT EXISTS fastagtxnreasondetail (
  ID INT AUTO_INCREMENT PRIMARY KEY, Txnid VARCHAR(50), ReasonCode VARCHAR(50)
);

-- Pay requests sent to the bank and their answers.
CREATE TABLE IF NOT EXISTS fastagreqpay (
  ReqPayID BIGINT AUTO_INCREMENT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1,
  FastagTransactionNumber VARCHAR(50), TransactionDateTime DATETIME NULL, TagID VARCHAR(50), VRN VARCHAR(20),
  TollFare DECIMAL(10,2) NOT NULL DEFAULT 0, Result VARCHAR(50), RequestTime DATETIME NULL, ResponseTime DATETIME NULL,
  RequestXml TEXT NULL
);

-- Declined transactions to reprocess, and the record of each reprocess.
CREATE TABLE IF NOT EXISTS ihmcltollreconciliation (
  ID BIGINT AUTO_INCREMENT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1, LaneID INT NOT NULL DEFAULT 0,
  LaneTransactionNumber BIGINT NOT NULL, NewLaneTransactionNumber BIGINT NULL, FastagTransactionNumber VARCHAR(50),
  TransactionDateTime DATETIME NULL, TagId VARCHAR(50), TId VARCHAR(50), PlateNumber VARCHAR(20), TagClass VARCHAR(20),
  TCClassID INT NOT NULL DEFAULT 0, AVCClassID INT NOT NULL DEFAULT 0, ReasonCode VARCHAR(50), IsProcessed INT NULL
);

CREATE TABLE IF NOT EXISTS ihmcltollreconciliationhistory (
  ID BIGINT AUTO_INCREMENT PRIMARY KEY,
  ProjectID INT, PlazaID INT, LaneTransactionNumber BIGINT, LaneID INT, TransactionIDSentdatetime DATETIME NULL,
  TagId VARCHAR(50), TId VARCHAR(50), TranStatus INT, NewLaneTransactionNumber BIGINT, OldLaneTransactionNumber BIGINT,
  RecordType VARCHAR(5), AddedDate DATETIME NULL, AVCClassID INT NULL
);

CREATE TABLE IF NOT EXISTS fastagreprocessedhistory (
  ID BIGINT AUTO_INCREMENT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1,
  NewLaneTransactionNumber BIGINT, LaneTransactionNumber BIGINT, OldLaneTransactionNumber BIGINT,
  FastagTransactionNumber VARCHAR(50), TransactionDateTime DATETIME NULL, ReprocessDateTime DATETIME NULL,
  OldTagId VARCHAR(50), OldTId VARCHAR(50), NewTagId VARCHAR(50), NewTId VARCHAR(50),
  PaymentMeansID INT NOT NULL DEFAULT 10, ReprocessType VARCHAR(20)
);

CREATE TABLE IF NOT EXISTS laneswbtransaction (
  ID BIGINT AUTO_INCREMENT PRIMARY KEY, LaneID INT, LaneTransactionNumber BIGINT, ReprocessedNumber BIGINT NULL, TDateTime DATETIME NULL
);

-- Violations (class mismatches) sent to the bank, the auditor's decisions and the bank's answers.
CREATE TABLE IF NOT EXISTS fastagtollreconciliation (
  ID BIGINT AUTO_INCREMENT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1, LaneID INT NOT NULL DEFAULT 0,
  LaneTransactionNumber BIGINT, FastagTransactionNumber VARCHAR(50), TollZoneId VARCHAR(20),
  TagID VARCHAR(50), TID VARCHAR(50), VRN VARCHAR(20), TransactionDateTime DATETIME NULL,
  TMDTagVC VARCHAR(20), MapperClass VARCHAR(20), RespCode VARCHAR(10),
  IsViolation INT NOT NULL DEFAULT 0, IsFastagAudit INT NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS fastagtransactionaudit (
  ID BIGINT AUTO_INCREMENT PRIMARY KEY,
  ProjectID INT, PlazaID INT, OperationShiftNumber BIGINT, LaneTransactionNumber BIGINT, HTransactionNumber VARCHAR(50),
  FastagTransactionNumber VARCHAR(50), AVCTransactionNumber BIGINT, LaneID INT, TollZoneId VARCHAR(20), CARDID VARCHAR(50),
  VRN VARCHAR(20), DATETIME DATETIME NULL, AuditDATETIME DATETIME NULL, TMDTagVC VARCHAR(20), AVCClassID INT,
  NoOfAxle INT, InterAxleDistance INT, DoubleWheelDetected INT, VehicleHeight INT, VehicleLengh INT,
  IsViolation INT NOT NULL DEFAULT 0, RespCode VARCHAR(10), AuditorName VARCHAR(50), AuditorID INT, IsTransferred INT NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS fastagviolationresponse (
  ID BIGINT AUTO_INCREMENT PRIMARY KEY,
  FastagTransactionNumber VARCHAR(50), TransactionDateTime DATETIME NULL, TagID VARCHAR(50), VRN VARCHAR(20),
  MapperClass VARCHAR(20), UpdatedMapperClass VARCHAR(20), AVCClass VARCHAR(20), ViolationAuditedAVCClass VARCHAR(20),
  ImagePreview VARCHAR(20) NULL, AcceptedAmount DECIMAL(10,2) NOT NULL DEFAULT 0, AvcAmount DECIMAL(10,2) NOT NULL DEFAULT 0,
  ViolationAmount DECIMAL(10,2) NOT NULL DEFAULT 0, ProcessedAmount DECIMAL(10,2) NOT NULL DEFAULT 0,
  RequestTime DATETIME NULL, ResponseTime DATETIME NULL, ProcessedDate DATETIME NULL
);

CREATE TABLE IF NOT EXISTS laneavctransactions (
  AVCTransactionNumber BIGINT PRIMARY KEY, LaneID INT, NoOfAxle INT, InterAxleDistance INT, VehicleHeight INT, VehicleLengh INT,
  IsAudited INT NOT NULL DEFAULT 0
);

-- Unmatched bank transactions of the 2.4 interface and the tag classes.
CREATE TABLE IF NOT EXISTS t_fastagtxn_unmatched (
  ID BIGINT AUTO_INCREMENT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1, Lane VARCHAR(10), TagClassID VARCHAR(10),
  TCSubClassID INT NOT NULL DEFAULT 0, AVCClassID INT NOT NULL DEFAULT 0, IsViolation INT NOT NULL DEFAULT 0,
  FastagTrxnNumber VARCHAR(50), VehicleNo VARCHAR(20), Txnts DATETIME NULL, TagID VARCHAR(50),
  TCClassCode VARCHAR(20), AVCClassCode VARCHAR(20)
);

CREATE TABLE IF NOT EXISTS c_tag_class (
  TagClassID VARCHAR(10) PRIMARY KEY, Code VARCHAR(20), Description VARCHAR(100)
);

CREATE TABLE IF NOT EXISTS vrn_and_vehicle_info (
  ID BIGINT AUTO_INCREMENT PRIMARY KEY, TagID VARCHAR(50), plazaid VARCHAR(10), VehicleRegNumber VARCHAR(20),
  UpdatedTime VARCHAR(30), Amount DECIMAL(10,2) NOT NULL DEFAULT 0
);

-- Blacklist tags: final list, history, additions, bank answers.
CREATE TABLE IF NOT EXISTS ihmclblacklistfinaltagsdetail (
  UID BIGINT AUTO_INCREMENT PRIMARY KEY, TrxSID VARCHAR(50), TagID VARCHAR(50), REGNUMBER VARCHAR(20), TRANSACTIONTIME DATETIME NULL,
  Amount DECIMAL(10,2) NOT NULL DEFAULT 0, EffectiveDate DATETIME NULL, TAGSTATUS VARCHAR(10), TID VARCHAR(50), COMVEHICLE VARCHAR(5),
  VEHICLECLASS VARCHAR(10), RECORDTYPE VARCHAR(10), ISSUERDATE DATETIME NULL, Status VARCHAR(20), ExpiryDate VARCHAR(30),
  STATEMENTREFNO VARCHAR(50), DEBITREFNO VARCHAR(50), BAL_AMTBEFORE DECIMAL(10,2) NOT NULL DEFAULT 0, BAL_AMTAFTER DECIMAL(10,2) NOT NULL DEFAULT 0,
  UpdatedTime DATETIME NULL
);
CREATE TABLE IF NOT EXISTS ihmclblacklisthisttagsdetail LIKE ihmclblacklistfinaltagsdetail;
CREATE TABLE IF NOT EXISTS ihmclblacklistaddtagsdetail LIKE ihmclblacklistfinaltagsdetail;
CREATE TABLE IF NOT EXISTS ihmclblacklistdetailhisttag LIKE ihmclblacklistfinaltagsdetail;

CREATE TABLE IF NOT EXISTS ihmclblacklistfinaltagdetails (
  ID BIGINT AUTO_INCREMENT PRIMARY KEY, TagID VARCHAR(50), Status VARCHAR(20), excCode VARCHAR(10), ReasonCode VARCHAR(50),
  UpdatedTime DATETIME NULL, EffectiveDate DATETIME NULL, SynchTime DATETIME NULL
);
CREATE TABLE IF NOT EXISTS ihmclblacklistrespdetailshistory LIKE ihmclblacklistfinaltagdetails;
-- The bank side's blacklist answers per tag (tag status, ShowBlackList).
CREATE TABLE IF NOT EXISTS fastagblacklistrespdetailshistory LIKE ihmclblacklistfinaltagdetails;

-- Requests the program keeps for the bank (ReqDetails XML by request file type).
CREATE TABLE IF NOT EXISTS fastagrequestblacklist (
  ID BIGINT AUTO_INCREMENT PRIMARY KEY, ProjectID INT, PlazaID INT, FastagReq_FileID INT,
  CCHTRANSACTIONID VARCHAR(50), RequestXml TEXT, AddedDate DATETIME NULL
);

CREATE TABLE IF NOT EXISTS fastagmanualrequest (
  RequestNumber BIGINT AUTO_INCREMENT PRIMARY KEY, TAGID VARCHAR(50), REGNUMBER VARCHAR(20), TID VARCHAR(50), VEHICLECLASS VARCHAR(10),
  TAGSTATUS VARCHAR(10), EXCCODE VARCHAR(10), COMVEHICLE VARCHAR(5), REQUESTTIME DATETIME NULL, RESPONSETIME DATETIME NULL,
  LANEID INT NOT NULL DEFAULT 0, IsTfd INT NOT NULL DEFAULT 0
);

-- Other SI (OSI) transactions and the master of the active SI.
CREATE TABLE IF NOT EXISTS mmastersi (
  MSIID INT PRIMARY KEY, Description VARCHAR(100), Active INT NOT NULL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS osiacquirertransactions (
  ID BIGINT AUTO_INCREMENT PRIMARY KEY, PlazaID INT NOT NULL DEFAULT 1, entryMsgID VARCHAR(50), entryTransactionDateTime DATETIME NULL,
  lpNumber VARCHAR(20), tID VARCHAR(50), tagId VARCHAR(50), laneId INT, amount DECIMAL(10,2) NOT NULL DEFAULT 0, paymentMode VARCHAR(20),
  shift VARCHAR(10), tcClass VARCHAR(20), tagClass VARCHAR(20), avcClass VARCHAR(20), AddedDate DATETIME NULL
);
CREATE TABLE IF NOT EXISTS ositransactions (
  ID BIGINT AUTO_INCREMENT PRIMARY KEY, PlazaID INT NOT NULL DEFAULT 1, Txn_no VARCHAR(50), Txn_dt DATETIME NULL, veh_reg_no VARCHAR(20),
  daily_pass_id VARCHAR(50), tag_id VARCHAR(50), lane_id INT, SI VARCHAR(20), amt_paid DECIMAL(10,2) NOT NULL DEFAULT 0,
  OtherPaymentMeans VARCHAR(20), OtherShift VARCHAR(10), OtherTCClass VARCHAR(20), OtherTagClass VARCHAR(20), OtherAVCClass VARCHAR(20),
  AddedDate DATETIME NULL
);

-- Processing of lane transactions by the SI and its audit.
CREATE TABLE IF NOT EXISTS lanetransactionsprocesstime (
  ID BIGINT AUTO_INCREMENT PRIMARY KEY, LaneTransactionNumber BIGINT, HTransactionNumber DECIMAL(25,0),
  IsSI INT NOT NULL DEFAULT 0, SIRemark VARCHAR(500), SIAuditUserID VARCHAR(50), SIAuditDateTime DATETIME NULL,
  IsAuditorAccepted INT NOT NULL DEFAULT 0, IsAuditCancel INT NOT NULL DEFAULT 0, OCRAnprNumber VARCHAR(20)
);

-- Mapping of the plaza's classes to NPCI classes, offline upload classes and bank comparison.
CREATE TABLE IF NOT EXISTS mplazamappingclass (
  ID INT AUTO_INCREMENT PRIMARY KEY, NPCIClass VARCHAR(10), QCLASSID INT, QCLASSSubID INT, QCLASSSubDesc VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS mbalajiconfigclasses (
  ID INT AUTO_INCREMENT PRIMARY KEY, Description VARCHAR(100), QClassID INT, QSubClassID INT
);
CREATE TABLE IF NOT EXISTS plazabankcomprsn (
  ID BIGINT AUTO_INCREMENT PRIMARY KEY, FastagTransactionNumber VARCHAR(50), TransactionDateTime DATETIME(6) NULL, TagId VARCHAR(50),
  LicencePlateNo VARCHAR(20), TagClass VARCHAR(20), AVCVehicleClass VARCHAR(20), MapperVehicleClass VARCHAR(20), TxnStatus VARCHAR(20),
  AcceptedAmount VARCHAR(20)
);
CREATE TABLE IF NOT EXISTS offlinetransactions (
  ID BIGINT AUTO_INCREMENT PRIMARY KEY, ProjectID INT, PlazaID INT, TransactionDateTime DATETIME(3), LaneID INT,
  ClassOrTag VARCHAR(50), SubClassOrTag VARCHAR(50), MopOrTagClass VARCHAR(20), VehicleNumber VARCHAR(20), Amount DECIMAL(10,2) NULL,
  TransactionType INT, AddedDate DATETIME NULL
);

CREATE TABLE IF NOT EXISTS fastagtraninfo (
  ID BIGINT AUTO_INCREMENT PRIMARY KEY, LaneTransactionNumber BIGINT, FeeTranAmt DECIMAL(10,2) NULL
);
CREATE TABLE IF NOT EXISTS ihmcltransactions (
  ID BIGINT AUTO_INCREMENT PRIMARY KEY, LaneTransactionNumber BIGINT, FastTagTID VARCHAR(50), IssuerIfd VARCHAR(50), PlateNumber VARCHAR(20),
  TRANSACTIONIDSENT VARCHAR(50)
);

-- Dashboard sources: BLT and TRC files, query exceptions, server services.
CREATE TABLE IF NOT EXISTS fastagbltfiles (
  ID BIGINT AUTO_INCREMENT PRIMARY KEY, FileType VARCHAR(20), FileName VARCHAR(200), FileDateTime DATETIME NULL, AddedDateTime DATETIME NULL,
  MergeTime DATETIME NULL, RecordCount BIGINT NOT NULL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS fastagtrcfiles (
  ID BIGINT AUTO_INCREMENT PRIMARY KEY, FileType VARCHAR(20), FileName VARCHAR(200), FileDateTime DATETIME NULL,
  TransactionCount BIGINT NOT NULL DEFAULT 0, AcceptedCount BIGINT NOT NULL DEFAULT 0, AcceptedAmount DECIMAL(12,2) NOT NULL DEFAULT 0,
  DiscountedAmount DECIMAL(12,2) NOT NULL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS fastagqueryexception (
  RequestNo BIGINT AUTO_INCREMENT PRIMARY KEY, RequestTime DATETIME NULL, ResponseID BIGINT NOT NULL DEFAULT 0, ResponseTime DATETIME NULL,
  ResponseEndTime DATETIME NULL
);
CREATE TABLE IF NOT EXISTS mserverservices (
  ServiceID INT PRIMARY KEY, ServiceName VARCHAR(100), ServiceStatusCommand VARCHAR(500), ServiceStartCommand VARCHAR(500),
  ServiceStatus INT NOT NULL DEFAULT 0, Active INT NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS mfastagbank (
  FastagBankID INT PRIMARY KEY, ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1, TollZoneID VARCHAR(20),
  Active INT NOT NULL DEFAULT 1, IsApproved INT NOT NULL DEFAULT 1,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NULL, ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NULL,
  ApprovedBy INT NOT NULL DEFAULT 0, ApprovedDate DATETIME NULL
);
ALTER TABLE mfastagbank ADD COLUMN IF NOT EXISTS TollZoneID VARCHAR(20);

-- The FASTag transactions of a closed toll, and the manual (SI) transactions with their audit.
CREATE OR REPLACE VIEW vw_fastagtransactions AS
SELECT ftu.ProjectID, ftu.PlazaID, ftu.Txnts, ftu.LaneID, CONCAT('Lane ', ftu.LaneID) AS Lane, lt.ShiftID, CAST(lt.ShiftID AS CHAR) AS Shift,
  lt.TCSubClassID, IFNULL(sc.SubClassName, '') AS TCClass, ftu.TMDTagVC AS TagClass, ftu.VDAVC AS AVCClass, lt.IsHandheld AS ProcessMode,
  lt.PaymentMeansID, ftu.TMDTagVRN AS VehicleNo, ftu.VehicleTagID AS TagID, ftu.Txnid AS FastagTransactionNumber,
  ftu.HTransactionNumber AS HTrxnNumber, ftu.LaneTransactionNumber, ftu.LaneTransactionNumber AS ImgLaneTransactionNumber,
  DATE_FORMAT(ftu.Txnts, '%Y-%m-%d %H:%i:%s') AS DateTime, DATE_FORMAT(ftu.RVRts, '%Y-%m-%d %H:%i:%s') AS TxnDate, lt.IsViolation,
  IFNULL(trd.ReasonCode, '') AS CCHStatus, ftu.Result, ftu.AcceptedAmount, ftu.ViolationAmount AS ViolationAcceptedAmount, ftu.IsReprocessed,
  lt.ATTRIBUTE_13, IFNULL(lt.TCClassID, 0) AS TCClassID, IFNULL(lt.AVCClassID, 0) AS AVCClassID, IFNULL(lt.AVCSubClassID, 0) AS AVCSubClassID, lt.TagClassID, IFNULL(lt.LaneDirectionID, 0) AS LaneDirectionID,
  IFNULL(lt.PMethodID, 0) AS PMethodID, lt.TCUserID, lt.TIDNo, IFNULL(lt.FAmount, 0) AS FAmount, IFNULL(lt.TotalPaidAmount, 0) AS TotalPaidAmount, IFNULL(lt.WIMClassID, 0) AS WIMClassID
FROM fasttagtransactionupload ftu
INNER JOIN lanetransactions lt ON lt.LaneTransactionNumber = ftu.LaneTransactionNumber
LEFT JOIN msubclass sc ON sc.SubClassID = lt.TCSubClassID
LEFT JOIN fastagtxnreasondetail trd ON trd.Txnid = ftu.Txnid;

CREATE OR REPLACE VIEW vw_ihmclmanualtxn AS
SELECT lt.ProjectID, lt.PlazaID, lt.TDateTime AS Txnts, lt.LaneID, CONCAT('Lane ', lt.LaneID) AS Lane, lt.ShiftID, CAST(lt.ShiftID AS CHAR) AS Shift,
  lt.TCSubClassID, IFNULL(sc.SubClassName, '') AS TCClass, lt.TagClassID AS TagClass, IFNULL(av.SubClassName, '') AS AVCClass,
  lt.IsHandheld AS ProcessMode, lt.PaymentMeansID, lt.VehicleNumber AS VehicleNo, IFNULL(pt.OCRAnprNumber, '') AS AnprNumber, lt.CardID AS TagID,
  lt.FastagTransactionNumber, CAST(pt.HTransactionNumber AS CHAR) AS HTrxnNumber, lt.LaneTransactionNumber,
  lt.LaneTransactionNumber AS ImgLaneTransactionNumber, DATE_FORMAT(lt.TDateTime, '%Y-%m-%d %H:%i:%s') AS DateTime, lt.IsViolation,
  IFNULL(trd.ReasonCode, '') AS CCHStatus, IFNULL(ftu.AcceptedAmount, 0) AS AcceptedAmount,
  IFNULL(ftu.ViolationAmount, 0) AS ViolationAcceptedAmount, lt.IsReprocessed,
  CASE pt.IsSI WHEN 0 THEN 'Pending' WHEN 1 THEN 'Accepted' WHEN 2 THEN 'AutoAudited' ELSE 'Rejected' END AS IsSI,
  CASE pt.IsAuditorAccepted WHEN 0 THEN 'UnAudited' WHEN 1 THEN 'Accepted' ELSE 'Rejected' END AS IsAuditorAccepted,
  IFNULL(pt.SIAuditUserID, '') AS SIAuditUserID, DATE_FORMAT(pt.SIAuditDateTime, '%Y-%m-%d %H:%i:%s') AS SIAuditDateTime, lt.ATTRIBUTE_13,
  pt.IsAuditCancel, IFNULL(lt.TCClassID, 0) AS TCClassID, IFNULL(lt.AVCClassID, 0) AS AVCClassID, IFNULL(lt.AVCSubClassID, 0) AS AVCSubClassID, lt.TagClassID, IFNULL(lt.LaneDirectionID, 0) AS LaneDirectionID,
  IFNULL(lt.PMethodID, 0) AS PMethodID, lt.TCUserID, lt.TIDNo, IFNULL(lt.FAmount, 0) AS FAmount, IFNULL(lt.TotalPaidAmount, 0) AS TotalPaidAmount, IFNULL(lt.WIMClassID, 0) AS WIMClassID
FROM lanetransactions lt
INNER JOIN lanetransactionsprocesstime pt ON pt.LaneTransactionNumber = lt.LaneTransactionNumber
LEFT JOIN msubclass sc ON sc.SubClassID = lt.TCSubClassID
LEFT JOIN msubclass av ON av.SubClassID = lt.AVCClassID
LEFT JOIN fasttagtransactionupload ftu ON ftu.LaneTransactionNumber = lt.LaneTransactionNumber
LEFT JOIN fastagtxnreasondetail trd ON trd.Txnid = lt.FastagTransactionNumber;

DELIMITER //

-- Counts of the day for the dashboard: transactions by result, pay requests, violations,
-- reprocessed and blacklist size; one row per figure.
DROP PROCEDURE IF EXISTS usp_Fastag_FastagDashboard //
CREATE PROCEDURE usp_Fastag_FastagDashboard()
BEGIN
  SELECT IFNULL(Result, 'NA') AS Result, COUNT(*) AS TransactionCount, IFNULL(SUM(AcceptedAmount), 0) AS AcceptedAmount
  FROM fasttagtransactionupload WHERE CAST(Txnts AS DATE) = CURDATE() GROUP BY IFNULL(Result, 'NA') ORDER BY Result;
  SELECT (SELECT COUNT(*) FROM fastagreqpay WHERE CAST(TransactionDateTime AS DATE) = CURDATE()) AS ReqPayCount,
         (SELECT COUNT(*) FROM fastagreqpay WHERE CAST(TransactionDateTime AS DATE) = CURDATE() AND ResponseTime IS NULL) AS PendingResponse,
         (SELECT COUNT(*) FROM fastagtollreconciliation WHERE IsViolation = 1 AND CAST(TransactionDateTime AS DATE) = CURDATE()) AS ViolationCount,
         (SELECT COUNT(*) FROM fastagreprocessedhistory WHERE CAST(ReprocessDateTime AS DATE) = CURDATE()) AS ReprocessedCount,
         (SELECT COUNT(*) FROM ihmclblacklistfinaltagdetails) AS BlacklistCount;
END //

-- The latest request kept for a transaction or tag and a request file type; the answer is
-- one column holding the request XML.
DROP PROCEDURE IF EXISTS usp_FasTag_RequestBlacklist_Get //
CREATE PROCEDURE usp_FasTag_RequestBlacklist_Get(IN ProjectID INT, IN PlazaID INT, IN FastagReq_FileID INT, IN CCHTRANSACTIONID VARCHAR(50), IN OperationType INT)
BEGIN
  SELECT r.RequestXml FROM fastagrequestblacklist r
  WHERE r.ProjectID = ProjectID AND r.PlazaID = PlazaID AND r.FastagReq_FileID = FastagReq_FileID AND r.CCHTRANSACTIONID = CCHTRANSACTIONID
    AND OperationType = 1
  ORDER BY r.ID DESC LIMIT 1;
END //

-- An offline transaction: TransactionType 2 a tag transaction (tag, tag, tag class, VRN), 3 a
-- cash one (class, sub-class, journey type, vehicle number, amount). A repeat of the same
-- lane, time and vehicle or tag is ignored.
DROP PROCEDURE IF EXISTS USP_Offline_Transaction_IU //
CREATE PROCEDURE USP_Offline_Transaction_IU(IN pProjectID INT, IN pPlazaID INT, IN pDateTime VARCHAR(30), IN pLaneID VARCHAR(10),
  IN pClassOrTag VARCHAR(50), IN pSubClassOrTag VARCHAR(50), IN pMop VARCHAR(20), IN pVehicleNumber VARCHAR(20), IN pAmount VARCHAR(20),
  IN pType INT)
BEGIN
  INSERT INTO offlinetransactions (ProjectID, PlazaID, TransactionDateTime, LaneID, ClassOrTag, SubClassOrTag, MopOrTagClass, VehicleNumber,
    Amount, TransactionType, AddedDate)
  SELECT pProjectID, pPlazaID, CAST(REPLACE(pDateTime, 'T', ' ') AS DATETIME(3)), CAST(pLaneID AS SIGNED), pClassOrTag, pSubClassOrTag, pMop,
    pVehicleNumber, CASE WHEN pAmount = '' THEN NULL ELSE CAST(pAmount AS DECIMAL(10,2)) END, pType, NOW()
  FROM DUAL
  WHERE NOT EXISTS (SELECT 1 FROM offlinetransactions o WHERE o.PlazaID = pPlazaID AND o.LaneID = CAST(pLaneID AS SIGNED)
    AND o.TransactionDateTime = CAST(REPLACE(pDateTime, 'T', ' ') AS DATETIME(3))
    AND o.ClassOrTag = pClassOrTag AND IFNULL(o.VehicleNumber, '') = IFNULL(pVehicleNumber, ''));
END //

DELIMITER ;

-- Masters: active SI, NPCI class mapping, offline vehicle types, tag classes, server services,
-- bank, image folders.
-- Rejection reasons the bank answers with (the reprocess screen sorts declined transactions by them).
INSERT IGNORE INTO fastagerrreason (ErrReasonID, ReasonCode, MIAFRTypedID, Description, AddedDate) VALUES
  (1, 'MALTAG', 1, 'Malformed tag', NOW()), (2, 'DECLINED', 1, 'Declined by the issuer', NOW()),
  (3, 'BLKLISTTAG', 1, 'Blacklisted tag', NOW()), (4, 'INVALDTAG', 1, 'Invalid tag', NOW()),
  (5, 'INVALDFRMT', 1, 'Invalid format', NOW()), (6, 'INVALDDATE', 1, 'Invalid date', NOW());
INSERT IGNORE INTO mmastersi (MSIID, Description, Active) VALUES (1, 'FasTag', 1), (2, 'Other SI', 0), (4, 'Paytm', 0), (5, 'Other bank', 0);
INSERT IGNORE INTO mplazamappingclass (ID, NPCIClass, QCLASSID, ClassName, QCLASSSubID, SubClassName, QCLASSSubDesc, MCID, MappingClass) VALUES
  (1, 'VC4', 1, 'CAR', 1, 'Car', 'VC4 Car/Jeep/Van', 4, 'Car/Jeep/Van'), (2, 'VC5', 2, 'LCV', 2, 'LCV', 'VC5 LCV', 5, 'LCV'),
  (3, 'VC7', 3, 'BUS', 3, 'Bus', 'VC7 Bus/Truck', 7, 'Bus/Truck'), (4, 'VC12', 4, 'TRUCK', 4, 'Truck', 'VC12 MAV 3 Axle', 12, 'MAV 3 Axle');
INSERT IGNORE INTO mbalajiconfigclasses (ID, Description, QClassID, QSubClassID) VALUES
  (1, 'Car/Jeep/Van', 1, 1), (2, 'LCV', 2, 2), (3, 'Bus/Truck', 3, 3);
INSERT IGNORE INTO c_tag_class (TagClassID, Code, Description) VALUES ('4', 'VC4', 'Car/Jeep/Van'), ('5', 'VC5', 'LCV'), ('7', 'VC7', 'Bus/Truck');
INSERT IGNORE INTO mfastagbank (FastagBankID, ProjectID, PlazaID, TollZoneID, OrgID, BankName, SftpAddress, PortNo) VALUES (1, 1, 1, 'TZ101', 'ORG1', 'Demo Bank', '127.0.0.1', '22');
INSERT IGNORE INTO mtollxperttabletype (MTTTID, TypeID, Value, ShortDesc, Description) VALUES
  (1, 39, 1, 'Front', 'Front image folder'), (2, 39, 2, 'Rear', 'Rear image folder'),
  (3, 39, 3, 'Side', 'Side image folder'), (4, 39, 4, 'Profiler', 'Profiler image folder');
-- The services run through the stand-in service manager (stubs/services/bin/systemctl).
INSERT IGNORE INTO mserverservices (ServiceID, ServiceName, ServiceStatusCommand, ServiceStartCommand) VALUES
  (1, 'FASTag 2.4 SFTP service', 'systemctl status tms-fastag-sftp.service', 'systemctl start tms-fastag-sftp.service'),
  (2, 'FASTag 2.5 service', 'systemctl status tms-fastag.service', 'systemctl start tms-fastag.service');
UPDATE mplazas SET ShortName = IFNULL(ShortName, 'PL01'), ServerIPAddress = IFNULL(ServerIPAddress, '127.0.0.1') WHERE PlazaID = 1;
-- The column may come from admin_masters.sql without its default; reconciliation reads the ICD version.
UPDATE mplazas SET FastagConfiguration = '2.5' WHERE PlazaID = 1 AND FastagConfiguration IS NULL;
-- The plaza form's FASTag configuration list (type 50; value and text are the description).
INSERT IGNORE INTO mtollxperttabletype (MTTTID, TypeID, Value, Description, ShortDesc, Active, IsApproved, IsEditable, IsView) VALUES
  (1, 50, 1, '2.4', 'V24', 1, 1, 0, 1), (2, 50, 2, '2.5', 'V25', 1, 1, 0, 1);
-- Filter lists of the ETC and SI audit screens: process modes (type 34; the pages map value n to
-- lane transaction mode n-1, 5 and 6 to manual cash and manual FASTag), CCH statuses (the bank's
-- reason codes, incident type 6 shown on screen), audit sub-classes (the sub-classes seeded so far
-- audit as themselves), and an SI auditor (role 18) with the SI audit and review screens.
INSERT IGNORE INTO mtollxperttabletype (MTTTID, TypeID, Value, Description, ShortDesc, TypeName, Active, IsApproved, IsEditable, IsView) VALUES
  (1, 34, 1, 'Lane', 'LANE', 'Process mode', 1, 1, 0, 1), (2, 34, 2, 'Handheld', 'HH', 'Process mode', 1, 1, 0, 1),
  (3, 34, 3, 'BalaJi', 'BJ', 'Process mode', 1, 1, 0, 1), (4, 34, 4, 'CRIMS', 'CRIMS', 'Process mode', 1, 1, 0, 1),
  (5, 34, 5, 'Manual transaction (cash)', 'MCASH', 'Process mode', 1, 1, 0, 1), (6, 34, 6, 'Manual transaction (FASTag)', 'MTAG', 'Process mode', 1, 1, 0, 1);
INSERT IGNORE INTO mlaneincidents (ID, Description, ShortDescription, MIAFRTypedID, IsScreenDisplay) VALUES
  (601, 'DECLINED', 'DECLINED', 6, 1), (602, 'BLKLISTTAG', 'BLKLISTTAG', 6, 1), (603, 'INVALDTAG', 'INVALDTAG', 6, 1);
UPDATE msubclass SET AuditSubClassID = SubClassID WHERE AuditSubClassID = 0;
INSERT IGNORE INTO muserrole (UserRoleID, RoleName, Description) VALUES (18, 'SI auditor', 'SI auditor');
INSERT IGNORE INTO muserinfo (UserInfoID, ProjectID, PlazaID, UserID, FirstName, LastName, Password, DesignationID, UserRoleID, UserTypeID)
VALUES (18, 1, 1, 'siauditor', 'SI', 'Auditor', '6U6yEDfwOHZs9PbjVSmDUw==', 1, 18, 1);

-- General parameters the FASTag screens read by ID. The FASTag module (8) list starts with the
-- reprocess window in days (36) and its page hour (38) (the screens read them as the 1st and
-- 3rd of the list); the violation screen reads the 9th (66) as the AVC camera image switch. The bank's addresses point at
-- the stand-in (stubs/FastagApi) on 127.0.0.1:5208.
INSERT IGNORE INTO mgeneralparameters (GeneralParameterID, ModuleID, Description, DefaultValue) VALUES
  (26, 6, 'Image store FTP user,password (the stand-ins take any)', '0,0'),
  (36, 8, 'FASTag reprocess window (days)', '3'),
  (37, 8, 'FASTag reprocess from lane transactions (1 = on)', '1'),
  (38, 8, 'FASTag reprocess page default hour', '72'),
  (39, 8, 'FASTag violation images per transaction', '3'),
  (40, 8, 'Image server (host:port)', '127.0.0.1:5208'),
  (41, 8, 'FASTag tag details API', 'http://127.0.0.1:5208/FastagApi/GetTagDetails'),
  (56, 8, 'FASTag services: 2.4 service|2.5 service|bank response folder', 'tms-fastag-sftp|tms-fastag|/tmp/tms-fastag-bankresp/'),
  (62, 8, 'Image path by year and month (1) or by snap folder (0)', '1'),
  (66, 8, 'Profiler/AVC camera image shown (1 = on)', '1'),
  (81, 8, 'Image file extensions: front, rear, profiler', '.jpg,.jpg,.jpg'),
  (82, 8, 'Bank violation response table', 'fastagviolationresponse'),
  (83, 8, 'SI manual audit allowed (1 = on)', '1'),
  (85, 8, 'Public image server (host:port)', '127.0.0.1:5208'),
  (89, 8, 'ETC search by transaction date (1) or response date (0)', '1'),
  (105, 8, 'ALPR auto audit API', 'http://127.0.0.1:5208/');

-- The bank API configuration rows point at the stand-in as well.
INSERT IGNORE INTO fastagapiconfig (ApiID, ApiName, ApiPath, DefaultReqTime, FastagReqFileID, OperationTime, AddedDate) VALUES
  (1, 'ReqPay', 'http://127.0.0.1:5208/FastagApi/ReqPay', 5, 1, '2024-01-01', NOW()),
  (2, 'ReqChkTxn', 'http://127.0.0.1:5208/FastagApi/ChkTxnDetails', 10, 9, '2024-01-01', NOW()),
  (3, 'ReqTagDetails', 'http://127.0.0.1:5208/FastagApi/GetTagDetails', 10, 8, '2024-01-01', NOW());

-- Module pages (FasTag module 8), groups 81-83, and the administrator's rights.
INSERT IGNORE INTO mmodulesgroups (GroupID, ModuleID, GroupName, GroupOrder, ImagesName) VALUES
  (81, 8, 'FASTag masters', 1, 'fa-cog'),
  (82, 8, 'FASTag transactions', 2, 'fa-exchange'),
  (83, 8, 'FASTag audit', 3, 'fa-check');
INSERT IGNORE INTO mmodulespage (PageID, ModuleID, GroupID, PageName, PageURL, PageOrder) VALUES
  (301, 8, 81, 'FASTag error reasons', '/FasTag/FastagErrReason', 1),
  (302, 8, 81, 'FASTag API configuration', '/FasTag/FastagAPIConfig', 2),
  (303, 8, 82, 'ETC transactions', '/FasTag/ETCTransaction', 1),
  (304, 8, 82, 'Online transaction status', '/FasTag/OnlineTransactionStatus', 2),
  (305, 8, 82, 'Tag status', '/FasTag/TagStatus', 3),
  (307, 8, 82, 'Manual request and response', '/FasTag/ManualRequestAndResponse', 5),
  (308, 8, 82, 'OSI transaction list', '/FasTag/OSITransactionList', 6),
  (309, 8, 82, 'Upload transactions', '/FasTag/UploadTransaction', 7),
  (310, 8, 83, 'FASTag reprocess', '/FasTag/FastagReprocessed', 1),
  (311, 8, 83, 'Manual FASTag reprocess', '/FasTag/ManualFastagReprocess', 2),
  (312, 8, 83, 'FASTag reconciliation', '/FasTag/FastagReconciliation', 3),
  (313, 8, 83, 'Reconciliation report', '/FasTag/ReconciliationReport', 4),
  (314, 8, 83, 'FASTag violation', '/FasTag/FastagViolation', 5),
  (315, 8, 83, 'Violation transactions', '/FasTag/ViolationTransaction', 6),
  (316, 8, 83, 'Review violation transactions', '/FasTag/ViolationTransaction/ReviewViolation', 7),
  (317, 8, 83, 'Review manual transactions', '/FasTag/ReviewManualTransaction', 8),
  (318, 8, 83, 'Manual SI audit', '/FasTag/SOLRIVIOManualSIAudit', 9),
  (356, 8, 82, 'FASTag dashboard', '/FasTag/FastagDashboard', 0);
INSERT IGNORE INTO muserroledetail (UserRoleID, ModuleID, GroupID, FormID, PageRead, PageWrite, ExportExcel, ExportPDF, ExportHTML, Active)
SELECT 1, ModuleID, GroupID, PageID, 1, 1, 1, 1, 1, 1 FROM mmodulespage WHERE PageID BETWEEN 300 AND 399;
INSERT IGNORE INTO muserroledetail (UserRoleID, ModuleID, GroupID, FormID, PageRead, PageWrite, ExportExcel, ExportPDF, ExportHTML, Active)
SELECT 18, ModuleID, GroupID, PageID, 1, 1, 1, 1, 1, 1 FROM mmodulespage WHERE PageID IN (317, 318);
