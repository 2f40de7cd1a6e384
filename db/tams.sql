-- TAMS: sources, operation types, cash-up processes, operation configuration, rosters, floats
-- (shift tokens) and their returns, bank and vault transactions, current balances, cash-ups
-- and their states; the views the cash-up and consolidate SQL reads; the module pages and the
-- master rows the screens need.

-- Columns of core tables that the TAMS code reads.
ALTER TABLE mplazas ADD COLUMN IF NOT EXISTS IsActive INT NOT NULL DEFAULT 1;
ALTER TABLE muserrole ADD COLUMN IF NOT EXISTS IsVault INT NOT NULL DEFAULT 0;
ALTER TABLE muserrole ADD COLUMN IF NOT EXISTS IsFloatRequired INT NOT NULL DEFAULT 0;
ALTER TABLE muserrole ADD COLUMN IF NOT EXISTS Description VARCHAR(200) NULL;
-- The shifts (moperationshift, whose times the Admin screens keep as ticks) under the names the
-- TAMS SQL reads: ShiftID, ShiftsType, ShiftsStartTime and ShiftsEndTime. 01_shared.sql
-- (operation shifts by time of day) already makes these real columns; then these lines change nothing.
ALTER TABLE moperationshift ADD COLUMN IF NOT EXISTS ShiftID INT AS (ID) VIRTUAL;
ALTER TABLE moperationshift ADD COLUMN IF NOT EXISTS ShiftsType VARCHAR(500) AS (ShiftType) VIRTUAL;
ALTER TABLE moperationshift ADD COLUMN IF NOT EXISTS ShiftsStartTime TIME AS (SEC_TO_TIME(ShiftStartTime DIV 10000000)) VIRTUAL;
ALTER TABLE moperationshift ADD COLUMN IF NOT EXISTS ShiftsEndTime TIME AS (SEC_TO_TIME(ShiftEndTime DIV 10000000)) VIRTUAL;
ALTER TABLE mmodulespage ADD COLUMN IF NOT EXISTS ID INT AS (PageID) VIRTUAL;
ALTER TABLE mmodulespage ADD COLUMN IF NOT EXISTS PageCode INT AS (PageID) VIRTUAL;
ALTER TABLE mmodulespage ADD COLUMN IF NOT EXISTS ModifyDate DATETIME NULL;

CREATE TABLE IF NOT EXISTS mtamssource (
  TAMSSourceID INT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1,
  SourceDescp VARCHAR(100), SourceShortDescp VARCHAR(50),
  Active INT NOT NULL DEFAULT 1, IsApproved INT NOT NULL DEFAULT 1,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NULL, ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NULL,
  ApprovedBy INT NOT NULL DEFAULT 0, ApprovedDate DATETIME NULL
);

CREATE TABLE IF NOT EXISTS mtamsoperationtype (
  TAMSOperationTypeID INT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1,
  OperationTypeDescp VARCHAR(100), OperationTypeShortDescp VARCHAR(50),
  Active INT NOT NULL DEFAULT 1, IsApproved INT NOT NULL DEFAULT 1,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NULL, ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NULL,
  ApprovedBy INT NOT NULL DEFAULT 0, ApprovedDate DATETIME NULL
);

CREATE TABLE IF NOT EXISTS moperationconfig (
  ID INT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1, CPlazaID INT NOT NULL DEFAULT 0,
  UserRoleID INT NOT NULL DEFAULT 0, Description VARCHAR(100),
  TotalLane INT NOT NULL DEFAULT 0, DayTotal INT NOT NULL DEFAULT 0, ShiftTotal INT NOT NULL DEFAULT 0,
  OCOrder INT NOT NULL DEFAULT 0, FloatStatus INT NOT NULL DEFAULT 0, VaultStatus INT NOT NULL DEFAULT 0,
  Active INT NOT NULL DEFAULT 1, IsActive INT AS (Active) VIRTUAL, IsApproved INT NOT NULL DEFAULT 1,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NULL, ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NULL,
  ApprovedBy INT NOT NULL DEFAULT 0, ApprovedDate DATETIME NULL
);

CREATE TABLE IF NOT EXISTS moperationroster (
  RosterID INT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1,
  OperationDate DATETIME NULL, OperationShiftID INT NOT NULL DEFAULT 0, ShiftType VARCHAR(50),
  OperationUserID INT NOT NULL DEFAULT 0, RosterFor VARCHAR(100), DesignationID INT NOT NULL DEFAULT 0, Designation VARCHAR(100),
  UserRoleID INT NOT NULL DEFAULT 0, UserRole VARCHAR(100),
  Active INT NOT NULL DEFAULT 1, IsApproved INT NOT NULL DEFAULT 1,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NULL, ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NULL,
  ApprovedBy INT NOT NULL DEFAULT 0, ApprovedDate DATETIME NULL
);

-- A float (shift token) and its denominations. Every column has a member of ShiftTokenHeader
-- of the same name, since queries select whole rows into it; UserID is the holder's UserInfoID.
CREATE TABLE IF NOT EXISTS tamsshifttokenh (
  TSTHID BIGINT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1, CPlazaID INT NOT NULL DEFAULT 0,
  TSTDateTime DATETIME NULL, TAMSSourceID INT NOT NULL DEFAULT 0, TAMSOperationTypeID INT NOT NULL DEFAULT 0,
  BTransNo BIGINT NOT NULL DEFAULT 0, IsManual INT NOT NULL DEFAULT 0,
  TokenToUserID VARCHAR(50), UserInfoID INT NOT NULL DEFAULT 0, UserID INT AS (UserInfoID) VIRTUAL,
  ShiftInchargeTokenNo INT NOT NULL DEFAULT 0, ShiftTokenNo BIGINT NOT NULL DEFAULT 0, ShiftID INT NOT NULL DEFAULT 0,
  TokenAmount DECIMAL(18,3) NOT NULL DEFAULT 0, TokenAssignerID INT NOT NULL DEFAULT 0,
  IsShiftTokenUsed INT NOT NULL DEFAULT 0, IsShiftTokenCancel INT NOT NULL DEFAULT 0, IsShiftTokenReturn INT NOT NULL DEFAULT 0,
  IsShiftTokenExtend INT NOT NULL DEFAULT 0, ExtendedShiftEndTime DATETIME NULL, IsCashupDeclared INT NOT NULL DEFAULT 0,
  LaneID INT NOT NULL DEFAULT 0, OfflineShiftNo BIGINT NOT NULL DEFAULT 0, ShiftTokenRetFrom VARCHAR(5),
  IsCashupRecevied INT NOT NULL DEFAULT 0, CashUPReceivedDateTime DATETIME NULL,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NULL, ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NULL
);

CREATE TABLE IF NOT EXISTS tamsshifttokenf (
  TSTFID BIGINT PRIMARY KEY, TSTHID BIGINT NOT NULL,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1,
  DeniminationID INT NOT NULL DEFAULT 0, DenoShortDesc VARCHAR(50), CurrencyTypeID INT NOT NULL DEFAULT 0, CurrencyType VARCHAR(50),
  Count INT NOT NULL DEFAULT 0, DenomAmt DECIMAL(18,3) NOT NULL DEFAULT 0, AddedDate DATETIME NULL
);

CREATE TABLE IF NOT EXISTS tamsshifttokenreturnh (
  TSTRHID BIGINT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1, CPlazaID INT NOT NULL DEFAULT 0,
  TSTRDatetime DATETIME NULL, UserInfoID INT NOT NULL DEFAULT 0, ShiftID INT NOT NULL DEFAULT 0,
  ShiftTokenNo BIGINT NOT NULL DEFAULT 0, ShiftInchargeTokenNo INT NOT NULL DEFAULT 0,
  TAMSSourceID INT NOT NULL DEFAULT 0, TAMSOperationTypeID INT NOT NULL DEFAULT 0, ShiftTokenRetFrom VARCHAR(5),
  LaneRetAmount DECIMAL(18,3) NOT NULL DEFAULT 0, IsTokenAccept INT NOT NULL DEFAULT 0,
  ShiftTokenAcceptedBy VARCHAR(50), ShiftTokenAcceptedDate DATETIME NULL,
  OperationShiftNumber BIGINT NOT NULL DEFAULT 0, LaneID INT NOT NULL DEFAULT 0, OfflineShiftNo BIGINT NOT NULL DEFAULT 0,
  IsCentralUpdate INT NOT NULL DEFAULT 0,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NULL, ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NULL
);

CREATE TABLE IF NOT EXISTS tamsshifttokenreturnf (
  TSTRFID BIGINT PRIMARY KEY, TSTRHID BIGINT NOT NULL,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1,
  DeniminationID INT NOT NULL DEFAULT 0, DenoShortDesc VARCHAR(50), CurrencyTypeID INT NOT NULL DEFAULT 0, CurrencyType VARCHAR(50),
  Count INT NOT NULL DEFAULT 0, LaneRetDenoValue DECIMAL(18,3) NOT NULL DEFAULT 0, IsCentralUpdate INT NOT NULL DEFAULT 0,
  AddedDate DATETIME NULL
);

-- Floats disbursed at the lanes (listed by the float verify screen).
CREATE TABLE IF NOT EXISTS tamsshifttokendisbursement (
  ID BIGINT AUTO_INCREMENT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1, LaneID INT NOT NULL DEFAULT 0,
  TCUserID VARCHAR(50), TCUserInfoID INT NOT NULL DEFAULT 0, Date DATETIME NULL, EntryDate DATETIME NULL,
  ShiftID INT NOT NULL DEFAULT 0, ShiftTokenNo BIGINT NOT NULL DEFAULT 0, OfflineShiftNo BIGINT NOT NULL DEFAULT 0, UserId VARCHAR(50)
);

-- Bank and vault transactions and their denominations.
CREATE TABLE IF NOT EXISTS tamscashprocessh (
  BTransNo BIGINT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1, CPlazaID INT NOT NULL DEFAULT 0,
  BTransDate DATETIME NULL, TAMSSourceID INT NOT NULL DEFAULT 0, NextTAMSSourceID INT NOT NULL DEFAULT 0,
  NextWithdrawAmt DECIMAL(18,3) NOT NULL DEFAULT 0, BankID INT NOT NULL DEFAULT 0, BATypeID INT NOT NULL DEFAULT 0,
  AccountNo VARCHAR(50), IsManual INT NOT NULL DEFAULT 0, IsCancel INT NOT NULL DEFAULT 0, IsShiftTokenAssigned INT NOT NULL DEFAULT 0,
  ShiftID INT NOT NULL DEFAULT 0, TotalAmount DECIMAL(18,3) NOT NULL DEFAULT 0,
  VaultUserInfoID INT NOT NULL DEFAULT 0, VaultUserID VARCHAR(50), VaultAssignedBy VARCHAR(50),
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NULL, ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NULL
);

CREATE TABLE IF NOT EXISTS tamscashprocessf (
  BTransFID BIGINT PRIMARY KEY, BTransNo BIGINT NOT NULL,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1,
  DeniminationID INT NOT NULL DEFAULT 0, DenoShortDesc VARCHAR(50), CurrencyTypeID INT NOT NULL DEFAULT 0, CurrencyType VARCHAR(50),
  Count INT NOT NULL DEFAULT 0, Amount DECIMAL(18,3) NOT NULL DEFAULT 0, AddedDate DATETIME NULL
);

-- Cash held per source (plaza, vault user, bank account) and its denominations.
CREATE TABLE IF NOT EXISTS tamscurrentbalh (
  TCBHID BIGINT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1, CPlazaID INT NOT NULL DEFAULT 0,
  TAMSSourceID INT NOT NULL DEFAULT 0, UserInfoID INT NOT NULL DEFAULT 0, UserID VARCHAR(50),
  BankID INT NOT NULL DEFAULT 0, AccountNo VARCHAR(50), CurrentBalance DECIMAL(18,3) NOT NULL DEFAULT 0,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NULL, ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NULL
);

CREATE TABLE IF NOT EXISTS tamscurrentbalf (
  TCBFID BIGINT PRIMARY KEY, TCBHID BIGINT NOT NULL,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1,
  DeniminationID INT NOT NULL DEFAULT 0, DenoShortDesc VARCHAR(50), CurrencyTypeID INT NOT NULL DEFAULT 0, CurrencyType VARCHAR(50),
  Count INT NOT NULL DEFAULT 0, Amount DECIMAL(18,3) NOT NULL DEFAULT 0, AddedDate DATETIME NULL
);

-- Cash-ups: a user's declaration of a shift (MTAMSCPID its state), its denominations, the
-- declarations a re-cash-up replaced and the online takings of a cash-up.
CREATE TABLE IF NOT EXISTS tamscashupprocessh (
  TCUPHID BIGINT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1, CPlazaID INT NOT NULL DEFAULT 0,
  TCUPDateTime DATETIME NULL, CashUpDateTimeToSystem DATETIME NULL, TCUserID VARCHAR(50),
  TSTHID BIGINT NOT NULL DEFAULT 0, BTransNo BIGINT NOT NULL DEFAULT 0, ShiftInchargeTokenNo INT NOT NULL DEFAULT 0,
  ShiftTokenNo BIGINT NOT NULL DEFAULT 0, OperationShiftNumber BIGINT NOT NULL DEFAULT 0, LaneID INT NOT NULL DEFAULT 0,
  ShiftID INT NOT NULL DEFAULT 0, TMSSourceID INT NOT NULL DEFAULT 0, TAMSOperationTypeID INT NOT NULL DEFAULT 0,
  ShortageCollectedFrom INT NOT NULL DEFAULT 0, CPAmount DECIMAL(18,3) NOT NULL DEFAULT 0, CashupCount INT NOT NULL DEFAULT 1,
  RecashupAuthID INT NOT NULL DEFAULT 0, MTAMSCPID INT NOT NULL DEFAULT 1, MTAMSCPDatetime DATETIME NULL, IsActive INT NOT NULL DEFAULT 1,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NULL, ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NULL
);

-- The manual cash-up page's declaration names its float (TSTHID) but no collector (TCUserID) and
-- no operation day (CashUpDateTimeToSystem), which the consolidate, de-consolidate and day close
-- SQL join on: a row inserted without them takes the float's holder and date.
CREATE OR REPLACE TRIGGER tamscashupprocessh_float BEFORE INSERT ON tamscashupprocessh FOR EACH ROW
  SET NEW.TCUserID = IFNULL(NEW.TCUserID, (SELECT TokenToUserID FROM tamsshifttokenh WHERE TSTHID = NEW.TSTHID)),
      NEW.CashUpDateTimeToSystem = IFNULL(NEW.CashUpDateTimeToSystem, (SELECT TSTDateTime FROM tamsshifttokenh WHERE TSTHID = NEW.TSTHID));

CREATE TABLE IF NOT EXISTS tamscashupprocessf (
  TCUPFID BIGINT PRIMARY KEY, TCUPHID BIGINT NOT NULL,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1,
  DeniminationID INT NOT NULL DEFAULT 0, DenoShortDesc VARCHAR(50), CurrencyTypeID INT NOT NULL DEFAULT 0, CurrencyType VARCHAR(50),
  Count INT NOT NULL DEFAULT 0, CDAmount DECIMAL(18,3) NOT NULL DEFAULT 0, AddedDate DATETIME NULL
);

CREATE TABLE IF NOT EXISTS tamscashupprocesshh (
  TCUPHHID BIGINT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1, CPlazaID INT NOT NULL DEFAULT 0,
  TCUPHHDateTimeDateTime DATETIME NULL, TCUPHID BIGINT NOT NULL DEFAULT 0, TSTHID BIGINT NOT NULL DEFAULT 0,
  BTransNo BIGINT NOT NULL DEFAULT 0, ShiftInchargeTokenNo INT NOT NULL DEFAULT 0, ShiftTokenNo BIGINT NOT NULL DEFAULT 0,
  OperationShiftNumber BIGINT NOT NULL DEFAULT 0, LaneID INT NOT NULL DEFAULT 0, ShiftID INT NOT NULL DEFAULT 0,
  TMSSourceID INT NOT NULL DEFAULT 0, TAMSOperationTypeID INT NOT NULL DEFAULT 0, ShortageCollectedFrom INT NOT NULL DEFAULT 0,
  CPAmount DECIMAL(18,3) NOT NULL DEFAULT 0, RecashupAuthID INT NOT NULL DEFAULT 0, MTAMSCPID INT NOT NULL DEFAULT 0,
  MTAMSCPDatetime DATETIME NULL,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NULL, ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NULL
);

CREATE TABLE IF NOT EXISTS tamscashupprocessfh (
  TCUPFHID BIGINT AUTO_INCREMENT PRIMARY KEY, TCUPFID BIGINT NOT NULL, TCUPHHID BIGINT NOT NULL,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1,
  DeniminationID INT NOT NULL DEFAULT 0, DenoShortDesc VARCHAR(50), CurrencyTypeID INT NOT NULL DEFAULT 0, CurrencyType VARCHAR(50),
  Count INT NOT NULL DEFAULT 0, CDAmount DECIMAL(18,3) NOT NULL DEFAULT 0, AddedDate DATETIME NULL
);
-- Tables made before the footer copies had their own number were keyed by TCUPFID.
SET @tams_sql = IF((SELECT COUNT(*) FROM information_schema.columns WHERE table_schema = DATABASE()
  AND table_name = 'tamscashupprocessfh' AND column_name = 'TCUPFHID') = 0,
  'ALTER TABLE tamscashupprocessfh DROP PRIMARY KEY, ADD COLUMN TCUPFHID BIGINT AUTO_INCREMENT PRIMARY KEY FIRST', 'DO 0');
PREPARE tams_stmt FROM @tams_sql; EXECUTE tams_stmt; DEALLOCATE PREPARE tams_stmt;

CREATE TABLE IF NOT EXISTS tamscashupbankh (
  TCBHID INT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1, CPlazaID INT NOT NULL DEFAULT 0,
  TCUPHID BIGINT NOT NULL DEFAULT 0, PMethodID INT NOT NULL DEFAULT 0, BankID INT NOT NULL DEFAULT 0,
  AccountNo VARCHAR(50), CurrencyType VARCHAR(50), IsDepositInBank INT NOT NULL DEFAULT 0, CDDate DATETIME NULL,
  BAmount DECIMAL(18,3) NOT NULL DEFAULT 0
);

-- Cash-up process states (MTAMSCPID).
CREATE TABLE IF NOT EXISTS tmstamscashupprocessstatus (
  MTAMSCPID INT PRIMARY KEY, Description VARCHAR(100)
);

-- A collector's shift closing at a lane, and counted cash per currency note of a cash-up.
CREATE TABLE IF NOT EXISTS tamslaneshiftstatus (
  ID BIGINT AUTO_INCREMENT PRIMARY KEY,
  TCUserID INT NOT NULL DEFAULT 0, StatusDate DATE NULL, ShiftID INT NOT NULL DEFAULT 0, IsShiftClosed INT NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS tmsfcnbcurrency (
  MFCID INT PRIMARY KEY, Description VARCHAR(100), IsCoin INT NOT NULL DEFAULT 0, FCValue DECIMAL(18,3) NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS tamsfcdiycashdetail (
  ID BIGINT AUTO_INCREMENT PRIMARY KEY,
  TCUPHID BIGINT NOT NULL, MFCID INT NOT NULL, Quantity INT NOT NULL DEFAULT 0, TAmount DECIMAL(18,3) NOT NULL DEFAULT 0
);

-- The online payments of manual lanes.
CREATE TABLE IF NOT EXISTS media_payment_method (
  ID INT PRIMARY KEY, WalletName VARCHAR(100), IsOnLine INT NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS laneonlinepayment (
  ID BIGINT AUTO_INCREMENT PRIMARY KEY,
  LaneOperationShiftID BIGINT NOT NULL, PaymentMethodID INT NOT NULL, avi_amount DECIMAL(18,3) NOT NULL DEFAULT 0
);

-- Names the bank transaction, cash-up and consolidate SQL uses for banks, users, plazas, shifts
-- and floats. The lanes
-- record a collector by his code (TCUserID), which tcuserinfo calls TCUserInfoID.
CREATE OR REPLACE VIEW tamsbank AS
  SELECT ID AS BankID, ProjectID, PlazaID, BankAccountNo, BankAccountNo AS BankName, BC, BATypeID, CurrentBalance, Active, IsApproved
  FROM mtamsbank;
CREATE OR REPLACE VIEW users AS
  SELECT UserInfoID AS UId, CONCAT(FirstName, ' ', LastName) AS UserFullName FROM muserinfo;
CREATE OR REPLACE VIEW tcuserinfo AS
  SELECT UserID AS TCUserInfoID, UserInfoID, UserID AS TCCode, FirstName, LastName,
         CONCAT(FirstName, ' ', LastName) AS TCUserName, UserID AS UserCode, PlazaID AS TollPlazaID
  FROM muserinfo;
CREATE OR REPLACE VIEW tollplaza AS
  SELECT PlazaID AS TollPlazaID, Description AS TollPlazaName, ProjectID FROM mplazas;
CREATE OR REPLACE VIEW tollshiftinfo AS
  SELECT ShiftID, ShiftsType AS ShiftName FROM moperationshift;
CREATE OR REPLACE VIEW tamsshifttoken AS
  SELECT TSTHID, ProjectID, PlazaID, TokenToUserID AS UserId, UserInfoID, CAST(TSTDateTime AS DATE) AS Date, TSTDateTime,
         IsShiftTokenCancel
  FROM tamsshifttokenh;
CREATE OR REPLACE VIEW shifttokenheader AS
  SELECT TSTHID, ProjectID, PlazaID, ShiftID, TokenToUserID, IsCashupRecevied, CashUPReceivedDateTime FROM tamsshifttokenh;
-- The float assigner's balance under the names the float assign screen reads: a source's cash
-- (tamscurrentbalh, no shift) and its denominations, and the plazas of each role (those of its users).
CREATE OR REPLACE VIEW tamscurrentbalheader AS
  SELECT TCBHID AS tCBHID, ProjectID, PlazaID, TAMSSourceID, UserInfoID, UserID, CurrentBalance AS BalanceAmt,
         IFNULL(ModifyDate, AddedDate) AS Date, 0 AS ShiftID
  FROM tamscurrentbalh;
CREATE OR REPLACE VIEW tamscurrentbalfooter AS
  SELECT TCBFID AS tCBFID, TCBHID AS tCBHID, ProjectID, PlazaID, DeniminationID, DenoShortDesc, CurrencyTypeID, CurrencyType,
         Count, Amount AS DenomAmt
  FROM tamscurrentbalf;
CREATE OR REPLACE VIEW muserroleplaza AS
  SELECT DISTINCT ui.ProjectID, ui.PlazaID, ui.UserRoleID, ur.Active, ur.IsApproved
  FROM muserinfo ui INNER JOIN muserrole ur ON ur.UserRoleID = ui.UserRoleID;

-- The plaza's payment means under the name the generate transaction page lists them by.
CREATE OR REPLACE VIEW mplazapaymentmeans AS
  SELECT PaymentMeansID, Description, ShortName, ProjectID, PlazaID, PaymentMethod, ProjectTypeID, IsFareReq, Active, IsApproved
  FROM mpaymentmeans;

-- A date-time moved forward ('+') or back ('-') by a time.
DROP FUNCTION IF EXISTS DecimalAddSub;
DELIMITER //
CREATE FUNCTION DecimalAddSub(moment DATETIME, amount TIME, direction VARCHAR(1)) RETURNS DATETIME DETERMINISTIC
BEGIN
  IF direction = '-' THEN
    RETURN SUBTIME(moment, amount);
  END IF;
  RETURN ADDTIME(moment, amount);
END //
DELIMITER ;

-- Master rows: the three shifts of the day (times in ticks of 100 ns), currency notes, the
-- plaza's cash bank (BC 2) and a bank account (BC 1), sources, operation types, cash-up states,
-- payment wallets and a fare.
INSERT IGNORE INTO moperationshift (ID, ShiftType, ShiftDescription, ShiftStartTime, ShiftEndTime, ProjectID, PlazaID, Active, IsApproved) VALUES
  (1, 'A', 'Morning', 216000000000, 503990000000, 1, 1, 1, 1),
  (2, 'B', 'Evening', 504000000000, 791990000000, 1, 1, 1, 1),
  (3, 'C', 'Night', 792000000000, 863990000000, 1, 1, 1, 1);
-- Where the shifts came with clock times only (the POS seed), their ticks follow them.
UPDATE moperationshift SET ShiftStartTime = TIME_TO_SEC(ShiftsStartTime) * 10000000, ShiftEndTime = TIME_TO_SEC(ShiftsEndTime) * 10000000
  WHERE ShiftStartTime = 0 AND ShiftEndTime = 0 AND ShiftsStartTime IS NOT NULL AND ShiftsEndTime IS NOT NULL;
INSERT IGNORE INTO mdenomination (ID, ProjectID, PlazaID, CountryID, ShortName, DenominationName, CurrencyValue, CurrencyTypeID, CurrencyType, IsDefault, LActive, OrderNo) VALUES
  (1, 1, 1, 1, '500', '500', 500, 1, 'Note', 0, 1, 1), (2, 1, 1, 1, '100', '100', 100, 1, 'Note', 1, 1, 2),
  (3, 1, 1, 1, '50', '50', 50, 1, 'Note', 0, 1, 3), (4, 1, 1, 1, '10', '10', 10, 1, 'Note', 0, 1, 4),
  (5, 1, 1, 1, '5', '5', 5, 2, 'Coin', 0, 1, 5), (6, 1, 1, 1, '1', '1', 1, 2, 'Coin', 0, 1, 6);
INSERT IGNORE INTO mtamsbank (ID, ProjectID, PlazaID, BankAccountNo, BC, BATypeID, CurrentBalance) VALUES
  (1, 1, 1, '1002003004', 1, 1, 1000000), (2, 1, 1, '0', 2, 0, 0);
INSERT IGNORE INTO mtamssource (TAMSSourceID, SourceDescp, SourceShortDescp) VALUES
  (1, 'Cash on plaza', 'COP'), (2, 'Bank withdrawal', 'BW'), (3, 'Vault assign', 'VA'), (4, 'Bank deposit', 'BD');
INSERT IGNORE INTO mtamsoperationtype (TAMSOperationTypeID, OperationTypeDescp, OperationTypeShortDescp) VALUES
  (1, 'Float issue', 'FI'), (2, 'Bleed-off', 'BO'), (3, 'Float return', 'FR');
INSERT IGNORE INTO tmstamscashupprocessstatus (MTAMSCPID, Description) VALUES
  (1, 'Cashup declared'), (2, 'Cashup verified'), (3, 'Cashup authorized'), (4, 'Cashup partial'), (5, 'Partial recovered'),
  (6, 'Shift consolidated'), (7, 'Shift de-consolidated'), (8, 'Day consolidated'), (9, 'Day de-consolidated'),
  (10, 'Day closed'), (11, 'Month closed'), (12, 'Re-cashup');
INSERT IGNORE INTO tmsfcnbcurrency (MFCID, Description, IsCoin, FCValue) VALUES
  (1, '500', 0, 500), (2, '100', 0, 100), (3, '10', 0, 10), (4, '5', 1, 5);
INSERT IGNORE INTO media_payment_method (ID, WalletName, IsOnLine) VALUES (1, 'UPI', 1), (2, 'Card', 1);
INSERT IGNORE INTO mplazafare (FareID, PlazaID, ProjectID, Description, isFareApproved, DOA) VALUES (1, 1, 1, 'Fare 1', 1, '2020-01-01');
UPDATE muserrole SET IsVault = 1, Description = 'Administrator' WHERE UserRoleID = 1 AND IsVault = 0;

-- General parameters of the TAMS module: 5/6 days back and forward a float or bank transaction
-- may be dated, 8 system running normal (1) or auto (0), 9 float carries its amount, 10 days a
-- list goes back, 11 float top-up allowed, 12 days the extend list goes back, 13 minutes a float
-- may be extended (the extend page's default and most), 14 days a manual cash-up may go back,
-- 23 the system user of the auto cash-up, 37 lane sync check before cash-up, 97 roster users from
-- the day's roster, 100 roster user column, 101 days ahead a roster may be made, 106 lane sync on
-- cash-up.
INSERT IGNORE INTO mgeneralparameters (GeneralParameterID, ModuleID, Description, DefaultValue) VALUES
  (5, 3, 'Days back a float or bank transaction may be dated', '7'),
  (6, 3, 'Days forward a float or bank transaction may be dated', '7'),
  (8, 3, 'TAMS system running normal (1) or in auto mode (0)', '1'),
  (9, 3, 'Float carries an amount (1) or not (0)', '1'),
  (10, 3, 'Days back the TAMS lists show', '30'),
  (11, 3, 'Float top-up and extend allowed (1)', '1'),
  (12, 3, 'Days back the float extend list shows', '7'),
  (13, 3, 'Minutes a float may be extended (default and most)', '60'),
  (14, 3, 'Days back a manual cash-up may be declared', '30'),
  (23, 3, 'System user of the auto cash-up', '1'),
  (37, 3, 'Check lane to server synchronisation before cash-up (1)', '0'),
  (97, 3, 'Roster users from the roster of the day (1)', '0'),
  (100, 3, 'Roster user column shown (1)', '0'),
  (101, 3, 'Days ahead a roster may be created', '7'),
  (106, 3, 'Synchronise lane transactions on cash-up (1)', '0');

-- Module groups and pages. The cash-up process screen switches the pages of groups 5 to 8 of
-- the login plaza on and off, so those pages belong to plaza 1.
INSERT IGNORE INTO mmodulesgroups (GroupID, ModuleID, GroupName, GroupOrder, ImagesName) VALUES
  (5, 3, 'Float', 2, 'fa-money'),
  (6, 3, 'Cash-up', 3, 'fa-calculator'),
  (7, 3, 'Consolidation', 4, 'fa-check-square-o'),
  (8, 3, 'Closing', 5, 'fa-lock'),
  (61, 3, 'TAMS masters', 1, 'fa-cogs'),
  (62, 3, 'Bank and lanes', 6, 'fa-university');
INSERT IGNORE INTO mmodulespage (PageID, ModuleID, GroupID, PlazaID, PageName, PageURL, PageOrder) VALUES
  (400, 3, 61, 0, 'TAMS source', '/TAMS/TamsSource', 1),
  (401, 3, 61, 0, 'TAMS operation type', '/TAMS/TamsOperationType', 2),
  (402, 3, 61, 0, 'Operation config', '/TAMS/OperationConfig', 3),
  (403, 3, 61, 0, 'Cash-up process', '/TAMS/CashupProcess', 4),
  (404, 3, 61, 0, 'Roster', '/TAMS/Roster', 5),
  (410, 3, 5, 1, 'Float assign', '/TAMS/FloatAssign', 1),
  (411, 3, 5, 1, 'Float extend', '/TAMS/TokenExtend', 2),
  (412, 3, 5, 1, 'Float return', '/TAMS/TokenReturn', 3),
  (413, 3, 5, 1, 'Float verify', '/TAMS/TokenVerify', 4),
  (414, 3, 5, 1, 'Float / bleed-off accept', '/TAMS/TokenBleedoffAccept', 5),
  (420, 3, 6, 1, 'Manual cash-up', '/TAMS/ManualCashup', 1),
  (421, 3, 6, 1, 'Partial cash-up', '/TAMS/PartialCashup', 2),
  (422, 3, 6, 1, 'Re-cash-up declaration', '/TAMS/ReCashupDeclaration', 3),
  (423, 3, 6, 1, 'Pending summary', '/TAMS/PendingSummary', 4),
  (430, 3, 7, 1, 'Shift consolidate', '/TAMS/ShiftConsolidate', 1),
  (431, 3, 7, 1, 'Shift de-consolidate', '/TAMS/ShiftDeConsolidate', 2),
  (432, 3, 7, 1, 'Day consolidate', '/TAMS/DayConsolidate', 3),
  (440, 3, 8, 1, 'Day closer', '/TAMS/DayCloser', 1),
  (441, 3, 8, 1, 'Month close', '/TAMS/MonthClose', 2),
  (445, 3, 62, 0, 'Bank transaction', '/TAMS/BankTransaction', 1),
  (446, 3, 62, 0, 'Generate transaction', '/TAMS/GenerateTransaction', 2),
  (447, 3, 62, 0, 'Transaction match', '/TAMS/TransectionMatch', 3);
INSERT IGNORE INTO muserroledetail (UserRoleID, ModuleID, GroupID, FormID, PageRead, PageWrite, ExportExcel, ExportPDF, ExportHTML, Active)
SELECT 1, ModuleID, GroupID, PageID, 1, 1, 1, 1, 1, 1 FROM mmodulespage WHERE PageID BETWEEN 400 AND 449;

-- The cash-up process steps, one per cash-up screen; 12 is the re-cash-up.
INSERT IGNORE INTO mtamscashupprocess (ID, Description, MPageID, AuthoRoleID, IsVerificationReq, IsPlazaBalanceUpdate, Active) VALUES
  (1, 'Manual cash-up', 420, 1, 0, 1, 1),
  (2, 'Partial cash-up', 421, 1, 0, 0, 1),
  (12, 'Re-cash-up', 422, 1, 1, 0, 1);

-- The operation configuration screen reads the plazas of the configuration database
-- appconfigmysql; on this machine that name shows the plazas of this database.
CREATE DATABASE IF NOT EXISTS appconfigmysql;
SET @tams_sql = CONCAT('CREATE OR REPLACE VIEW appconfigmysql.mplazas AS SELECT * FROM `', DATABASE(), '`.mplazas');
PREPARE tams_stmt FROM @tams_sql;
EXECUTE tams_stmt;
DEALLOCATE PREPARE tams_stmt;
GRANT SELECT ON appconfigmysql.* TO 'tms'@'localhost';
GRANT SELECT ON appconfigmysql.* TO 'tms'@'127.0.0.1';

-- The configuration of the administrator role at plaza 1 (new configurations number on from it).
INSERT IGNORE INTO moperationconfig (ID, ProjectID, PlazaID, CPlazaID, UserRoleID, Description, TotalLane, DayTotal, ShiftTotal, OCOrder, Active, IsApproved)
VALUES (1, 1, 1, 1, 1, 'Administrator', 0, 1, 1, 0, 1, 1);
