-- Configuration: lanes, modules and pages, integrations, backup and truncate.

-- Core tables: the columns the Configuration screens read and write.

ALTER TABLE mmodules ADD COLUMN IF NOT EXISTS ModuleType INT NOT NULL DEFAULT 1;
ALTER TABLE mmodules ADD COLUMN IF NOT EXISTS VersionUpdateRemark VARCHAR(500) NULL;
ALTER TABLE mmodules ADD COLUMN IF NOT EXISTS Updated DATETIME NULL;
ALTER TABLE mmodules ADD COLUMN IF NOT EXISTS MTTMID INT NOT NULL DEFAULT 27;
ALTER TABLE mmodules ADD COLUMN IF NOT EXISTS ProjectID INT NOT NULL DEFAULT 1;
ALTER TABLE mmodules ADD COLUMN IF NOT EXISTS PlazaID INT NOT NULL DEFAULT 1;
ALTER TABLE mmodules ADD COLUMN IF NOT EXISTS CPlazaID INT NOT NULL DEFAULT 0;
ALTER TABLE mmodules ADD COLUMN IF NOT EXISTS IsApproved INT NOT NULL DEFAULT 1;
ALTER TABLE mmodules ADD COLUMN IF NOT EXISTS AddedBy INT NOT NULL DEFAULT 0;
ALTER TABLE mmodules ADD COLUMN IF NOT EXISTS AddedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP;
ALTER TABLE mmodules ADD COLUMN IF NOT EXISTS ModifyBy INT NOT NULL DEFAULT 0;
ALTER TABLE mmodules ADD COLUMN IF NOT EXISTS ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP;
ALTER TABLE mmodules ADD COLUMN IF NOT EXISTS ApprovedBy INT NOT NULL DEFAULT 0;
ALTER TABLE mmodules ADD COLUMN IF NOT EXISTS ApprovedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP;

ALTER TABLE mmodulesgroups ADD COLUMN IF NOT EXISTS ShortName VARCHAR(50) NULL;
-- The name the Module pages form lists a group by (mmodulesgroups.Description) is its group name.
ALTER TABLE mmodulesgroups DROP COLUMN IF EXISTS Description, ADD COLUMN Description VARCHAR(100) AS (GroupName) VIRTUAL;
ALTER TABLE mmodulesgroups ADD COLUMN IF NOT EXISTS ProjectID INT NOT NULL DEFAULT 1;
ALTER TABLE mmodulesgroups ADD COLUMN IF NOT EXISTS PlazaID INT NOT NULL DEFAULT 1;
ALTER TABLE mmodulesgroups ADD COLUMN IF NOT EXISTS CPlazaID INT NOT NULL DEFAULT 0;
ALTER TABLE mmodulesgroups ADD COLUMN IF NOT EXISTS IsApproved INT NOT NULL DEFAULT 1;
ALTER TABLE mmodulesgroups ADD COLUMN IF NOT EXISTS AddedBy INT NOT NULL DEFAULT 0;
ALTER TABLE mmodulesgroups ADD COLUMN IF NOT EXISTS AddedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP;
ALTER TABLE mmodulesgroups ADD COLUMN IF NOT EXISTS ModifyBy INT NOT NULL DEFAULT 0;
ALTER TABLE mmodulesgroups ADD COLUMN IF NOT EXISTS ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP;
ALTER TABLE mmodulesgroups ADD COLUMN IF NOT EXISTS ApprovedBy INT NOT NULL DEFAULT 0;
ALTER TABLE mmodulesgroups ADD COLUMN IF NOT EXISTS ApprovedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP;

ALTER TABLE mmodulespage ADD COLUMN IF NOT EXISTS ProjectID INT NOT NULL DEFAULT 1;
ALTER TABLE mmodulespage ADD COLUMN IF NOT EXISTS CPlazaID INT NOT NULL DEFAULT 0;
ALTER TABLE mmodulespage ADD COLUMN IF NOT EXISTS NoOfPages INT NULL;
ALTER TABLE mmodulespage ADD COLUMN IF NOT EXISTS NoOfData INT NULL;
ALTER TABLE mmodulespage ADD COLUMN IF NOT EXISTS ParentMenu VARCHAR(100) NULL;
ALTER TABLE mmodulespage ADD COLUMN IF NOT EXISTS ParentMenuOrder INT NULL;
ALTER TABLE mmodulespage ADD COLUMN IF NOT EXISTS CashScreenType INT NULL;
ALTER TABLE mmodulespage ADD COLUMN IF NOT EXISTS AddedBy INT NOT NULL DEFAULT 0;
ALTER TABLE mmodulespage ADD COLUMN IF NOT EXISTS AddedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP;
ALTER TABLE mmodulespage ADD COLUMN IF NOT EXISTS ModifyBy INT NOT NULL DEFAULT 0;
ALTER TABLE mmodulespage ADD COLUMN IF NOT EXISTS ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP;
ALTER TABLE mmodulespage ADD COLUMN IF NOT EXISTS ApprovedBy INT NOT NULL DEFAULT 0;
ALTER TABLE mmodulespage ADD COLUMN IF NOT EXISTS ApprovedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP;

ALTER TABLE muserrole ADD COLUMN IF NOT EXISTS Description VARCHAR(100) NULL;

ALTER TABLE dtsltableslist ADD COLUMN IF NOT EXISTS ProjectID INT NOT NULL DEFAULT 1;
ALTER TABLE dtsltableslist ADD COLUMN IF NOT EXISTS Description VARCHAR(200) NULL;
ALTER TABLE dtsltableslist ADD COLUMN IF NOT EXISTS TableType VARCHAR(20) NULL;
ALTER TABLE dtsltableslist ADD COLUMN IF NOT EXISTS LaneTableQuery TEXT NULL;
ALTER TABLE dtsltableslist ADD COLUMN IF NOT EXISTS TableFieldsList TEXT NULL;

ALTER TABLE dtsltableslist_ct ADD COLUMN IF NOT EXISTS ProjectID INT NOT NULL DEFAULT 1;
ALTER TABLE dtsltableslist_ct ADD COLUMN IF NOT EXISTS CPlazaID INT NOT NULL DEFAULT 0;
ALTER TABLE dtsltableslist_ct ADD COLUMN IF NOT EXISTS TableValue INT NOT NULL DEFAULT 0;
ALTER TABLE dtsltableslist_ct ADD COLUMN IF NOT EXISTS Description VARCHAR(200) NULL;
ALTER TABLE dtsltableslist_ct ADD COLUMN IF NOT EXISTS TableType VARCHAR(20) NULL;
ALTER TABLE dtsltableslist_ct ADD COLUMN IF NOT EXISTS DefaultTFDStatus INT NOT NULL DEFAULT 0;
ALTER TABLE dtsltableslist_ct ADD COLUMN IF NOT EXISTS PlazaTFDStatus INT NOT NULL DEFAULT 0;
ALTER TABLE dtsltableslist_ct ADD COLUMN IF NOT EXISTS TableFieldsList TEXT NULL;
ALTER TABLE dtsltableslist_ct ADD COLUMN IF NOT EXISTS TablePrimaryKey VARCHAR(200) NULL;
ALTER TABLE dtsltableslist_ct ADD COLUMN IF NOT EXISTS LastSynchDateTime DATETIME NULL;
ALTER TABLE dtsltableslist_ct ADD COLUMN IF NOT EXISTS Active INT NOT NULL DEFAULT 1;
ALTER TABLE dtsltableslist_ct ADD COLUMN IF NOT EXISTS IsPlazaID INT NOT NULL DEFAULT 0;

-- Configuration masters: each has its key, description, state, approval and audit columns.
CREATE TABLE IF NOT EXISTS mlaneoperation (
  LaneOperationID INT PRIMARY KEY, Description VARCHAR(100), ShortDesc VARCHAR(50),
  Active INT NOT NULL DEFAULT 1, IsApproved INT NOT NULL DEFAULT 1,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ApprovedBy INT NOT NULL DEFAULT 0, ApprovedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE IF NOT EXISTS mlanepenaltyconfig (
  PenaltyConfigID INT PRIMARY KEY, Description VARCHAR(100), PenaltyType INT NOT NULL DEFAULT 1,
  FromRange DECIMAL(12,2) NOT NULL DEFAULT 0, ToRange DECIMAL(12,2) NOT NULL DEFAULT 0,
  PenaltyPercentage DECIMAL(8,2) NOT NULL DEFAULT 0,
  Active INT NOT NULL DEFAULT 1, IsApproved INT NOT NULL DEFAULT 1,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ApprovedBy INT NOT NULL DEFAULT 0, ApprovedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE IF NOT EXISTS mplazaoperationtype (
  OperationTypeID INT PRIMARY KEY, Description VARCHAR(100), ShortDescription VARCHAR(50),
  Active INT NOT NULL DEFAULT 1, IsApproved INT NOT NULL DEFAULT 1,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ApprovedBy INT NOT NULL DEFAULT 0, ApprovedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE IF NOT EXISTS mplazasource (
  SourceID INT PRIMARY KEY, Description VARCHAR(100), ShortDescription VARCHAR(50),
  Active INT NOT NULL DEFAULT 1, IsApproved INT NOT NULL DEFAULT 1,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ApprovedBy INT NOT NULL DEFAULT 0, ApprovedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Lane sign-in modes, numbered within their lane operation type (LaneOptTypeID).
CREATE TABLE IF NOT EXISTS lanelogins (
  ID INT NOT NULL, LaneOptTypeID INT NOT NULL, LaneOperationType VARCHAR(100),
  Description VARCHAR(100), ShortDescription VARCHAR(50),
  Active INT NOT NULL DEFAULT 1, IsApproved INT NOT NULL DEFAULT 1,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ApprovedBy INT NOT NULL DEFAULT 0, ApprovedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (ID, LaneOptTypeID)
);

-- The sign-in modes a lane operation type offers (the Lane login screen's mode list).
CREATE TABLE IF NOT EXISTS mlaneloginmode (
  LaneOptModeID INT PRIMARY KEY, LaneOptTypeID INT NOT NULL, Description VARCHAR(100),
  Active INT NOT NULL DEFAULT 1, IsApproved INT NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS mlanereceiptbody (
  ReceiptBodyID INT NOT NULL, PlazaID INT NOT NULL, ProjectID INT NOT NULL DEFAULT 1, CPlazaID INT NOT NULL DEFAULT 0,
  ReceiptBodyType CHAR(1) NOT NULL DEFAULT 'N', ReceiptBodyTypeDesc VARCHAR(100), ReceiptBodyLabel VARCHAR(100),
  ReceiptUOM VARCHAR(20), SequenceNo INT NOT NULL DEFAULT 0,
  Active INT NOT NULL DEFAULT 1, IsApproved INT NOT NULL DEFAULT 1,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ApprovedBy INT NOT NULL DEFAULT 0, ApprovedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (ReceiptBodyID, PlazaID)
);
-- The type is the form's code: N lane receipt normal, O overload, L login, E logout receipt.
ALTER TABLE mlanereceiptbody MODIFY ReceiptBodyType CHAR(1) NOT NULL DEFAULT 'N';

CREATE TABLE IF NOT EXISTS mmodulelicense (
  LicenseID INT NOT NULL, PlazaID INT NOT NULL, ProjectID INT NOT NULL DEFAULT 1, CPlazaID INT NOT NULL DEFAULT 0,
  FromLicenseNo VARCHAR(50), ToLicenseNo VARCHAR(50), TotalLicense INT NOT NULL DEFAULT 0,
  Active INT NOT NULL DEFAULT 1, IsApproved INT NOT NULL DEFAULT 1,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ApprovedBy INT NOT NULL DEFAULT 0, ApprovedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (LicenseID, PlazaID)
);

-- Other system integrators, the layout of their QR code and their means of payment.
CREATE TABLE IF NOT EXISTS mosintegrator (
  OSIID INT PRIMARY KEY, Description VARCHAR(100), Active INT NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS mosintegconfig (
  OSIConfigID INT PRIMARY KEY, ProjectID INT NOT NULL DEFAULT 1, SICode VARCHAR(50), StringTotalLength INT NOT NULL DEFAULT 0,
  QRCodeString VARCHAR(500), OSystemIntID INT NOT NULL DEFAULT 0,
  SourcePLaza VARCHAR(20), DestinationPlaza VARCHAR(20), Fare VARCHAR(20), Direction VARCHAR(20), Lane VARCHAR(20),
  `Class` VARCHAR(20), Jtype VARCHAR(20), RJIN VARCHAR(20), VehicleNo VARCHAR(20), TOJ VARCHAR(20),
  YY VARCHAR(20), MMM VARCHAR(20), DD VARCHAR(20), HH VARCHAR(20), MM VARCHAR(20), SS VARCHAR(20), MS VARCHAR(20),
  YY1 VARCHAR(20), MMM1 VARCHAR(20), DD1 VARCHAR(20), HH1 VARCHAR(20), MM1 VARCHAR(20), SS1 VARCHAR(20), MS1 VARCHAR(20),
  DefaultValue VARCHAR(200), CheckSum VARCHAR(50),
  Active INT NOT NULL DEFAULT 1, IsApproved INT NOT NULL DEFAULT 1,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ApprovedBy INT NOT NULL DEFAULT 0, ApprovedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE IF NOT EXISTS mosintegmopconfig (
  OSIID INT NOT NULL, QISMOPID INT NOT NULL, OSIMOPID VARCHAR(50) NULL,
  ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NULL,
  PRIMARY KEY (OSIID, QISMOPID)
);

-- Tables the Truncate table screen may empty, the roles allowed to, and what was emptied.
CREATE TABLE IF NOT EXISTS truncatetabledata (
  TableID INT PRIMARY KEY, TableName VARCHAR(100), TableType VARCHAR(50), TruncateStatus INT NOT NULL DEFAULT 0,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NULL
);

CREATE TABLE IF NOT EXISTS tabledataaccess (
  AccessID INT PRIMARY KEY, TableID INT NOT NULL, UserRoleID INT NOT NULL,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE IF NOT EXISTS tabletruncate_history (
  HistoryID INT AUTO_INCREMENT PRIMARY KEY, UserRoleID INT NOT NULL, TableID INT NOT NULL,
  TruncateBy INT NOT NULL, TruncateDate DATETIME NOT NULL
);

-- The names the modules, groups and pages lists read them under.
CREATE OR REPLACE VIEW mmodule AS SELECT ModuleID, ModuleName, Description, Active FROM mmodules;
CREATE OR REPLACE VIEW mmodulegroup AS SELECT GroupID, ModuleID, GroupName, Active FROM mmodulesgroups;
CREATE OR REPLACE VIEW mmodulespages AS SELECT PageID, ModuleID, GroupID, PageName, PageURL AS PageUrl, PageOrder,
  NoOfPages, NoOfData, ParentMenu, ParentMenuOrder, CashScreenType, ProjectID, PlazaID, CPlazaID,
  Active, IsApproved, AddedBy, AddedDate, ModifyBy, ModifyDate, ApprovedBy, ApprovedDate FROM mmodulespage;
CREATE OR REPLACE VIEW tmsmodulesgroups AS SELECT g.GroupID, g.ModuleID, m.ModuleName, g.GroupName, g.ShortName, g.GroupOrder,
  g.ImagesName, g.ProjectID, g.PlazaID, g.CPlazaID, g.Active, g.IsApproved, g.AddedBy, g.AddedDate, g.ModifyBy, g.ModifyDate,
  g.ApprovedBy, g.ApprovedDate FROM mmodulesgroups g INNER JOIN mmodules m ON m.ModuleID = g.ModuleID;

-- Seed: role descriptions, the plaza's lane counts, general parameters of the screens.
UPDATE muserrole SET Description = RoleName WHERE Description IS NULL;
UPDATE mplazas SET TotalLanes = 4, TotalUPLanes = 2, TotalDownLanes = 2 WHERE PlazaID = 1 AND TotalLanes = 0;
INSERT IGNORE INTO mgeneralparameters (GeneralParameterID, ModuleID, Description, DefaultValue) VALUES
  (19, 2, 'Lane transaction parameter (tag read retries)', '3'),
  (74, 2, 'FTP path of the database backup time file', 'ftp://127.0.0.1:2121/DB_BackupTime.txt');

-- Type values of the Modules form (module type 27, option value MTTTID; the seeded modules are of
-- type 1) and of the lane form (lane type 19, option value "MTTTID-19"; lane type 5 is the static
-- weigh bridge, whose lanes the plaza's SWB counts limit).
INSERT IGNORE INTO mtollxperttabletype (MTTTID, TypeID, Value, Description, ShortDesc, TypeName, Active, IsApproved, IsEditable, IsView) VALUES
  (1, 27, 1, 'Back office', 'BO', 'Module type', 1, 1, 0, 1), (2, 27, 2, 'Lane', 'LN', 'Module type', 1, 1, 0, 1),
  (1, 19, 1, 'Toll lane', 'TL', 'Lane type', 1, 1, 0, 1), (5, 19, 5, 'Static weigh bridge', 'SWB', 'Lane type', 1, 1, 0, 1);

INSERT IGNORE INTO mlaneloginmode (LaneOptModeID, LaneOptTypeID, Description) VALUES
  (1, 1, 'User ID and password'), (2, 1, 'Smart card'), (3, 2, 'User ID and password'), (4, 2, 'Biometric');
INSERT IGNORE INTO mosintegrator (OSIID, Description) VALUES (1, 'This system'), (2, 'Neighbour plaza system');
INSERT IGNORE INTO mosintegmopconfig (OSIID, QISMOPID, OSIMOPID) VALUES (2, 1, 'C'), (2, 10, 'F');
INSERT IGNORE INTO truncatetabledata (TableID, TableName, TableType, TruncateStatus) VALUES
  (1, 'lanetransactions', 'Transaction', 1), (2, 'tabletruncate_history', 'History', 1);
INSERT IGNORE INTO mlanereceiptbody (ReceiptBodyID, PlazaID, ReceiptBodyType, ReceiptBodyTypeDesc, ReceiptBodyLabel, ReceiptUOM, SequenceNo) VALUES
  (1, 1, 'N', 'Header', 'Toll receipt', '', 1);
-- DTSL list template (lane 0): the tables a new lane receives.
INSERT IGNORE INTO dtsltableslist (ID, PlazaID, LaneNo, TableValue, TableName, TablesName, Description, TableType, TFDStatus) VALUES
  (1, 1, 0, 7, 'mlaneconfiguration', 'mlaneconfiguration', 'Lane configuration', 'M', 0),
  (2, 1, 0, 8, 'mlaneconfigurationdtl', 'mlaneconfigurationdtl', 'Lane settings', 'M', 0),
  (3, 1, 0, 12, 'lanelogins', 'lanelogins', 'Lane sign-in modes', 'M', 0);

-- Menu: the Configuration groups (31-35) and screens (250-299), and the administrator's rights.
INSERT IGNORE INTO mmodulesgroups (GroupID, ModuleID, GroupName, GroupOrder, ImagesName) VALUES
  (31, 2, 'Lanes', 1, 'fa-road'),
  (32, 2, 'Modules', 2, 'fa-th-large'),
  (33, 2, 'Integration', 3, 'fa-exchange'),
  (34, 2, 'Plaza', 4, 'fa-building'),
  (35, 2, 'Database', 5, 'fa-database');
INSERT IGNORE INTO mmodulespage (PageID, ModuleID, GroupID, PageName, PageURL, PageOrder) VALUES
  (250, 2, 31, 'Lane configuration', '/Configuration/LaneConfig', 1),
  (251, 2, 31, 'Lane login', '/Configuration/LaneLogin', 2),
  (252, 2, 31, 'Lane operation', '/Configuration/LaneOperation', 3),
  (253, 2, 31, 'Lane penalty configuration', '/Configuration/LanePenaltyConfig', 4),
  (254, 2, 31, 'Lane receipt body', '/Configuration/LaneReceiptBody', 5),
  (255, 2, 31, 'Lane WIM penalty', '/Configuration/LaneWimPenlty', 6),
  (256, 2, 31, 'Lane manual receipt', '/Configuration/LaneManualReceipt', 7),
  (257, 2, 31, 'Incident and FASTag type', '/Configuration/IncidentAndFastagType', 8),
  (258, 2, 31, 'Data synch on lane', '/Configuration/DataSynchOnLane', 9),
  (259, 2, 31, 'DTSL configuration', '/Configuration/Dtsl_CT', 10),
  (260, 2, 32, 'Modules', '/Configuration/Modules', 1),
  (261, 2, 32, 'Module groups', '/Configuration/ModulesGroups', 2),
  (262, 2, 32, 'Module pages', '/Configuration/ModulesPage', 3),
  (263, 2, 32, 'Module licence', '/Configuration/ModuleLiscense', 4),
  (264, 2, 33, 'OS integration configuration', '/Configuration/OSIntegConfig', 1),
  (265, 2, 33, 'OS integration lanes', '/Configuration/OSIntegLaneConfig', 2),
  (266, 2, 33, 'OS integration MOP', '/Configuration/OSIntegMopConfig', 3),
  (267, 2, 34, 'Plaza operation type', '/Configuration/PlazaOperationType', 1),
  (268, 2, 34, 'Plaza source', '/Configuration/PlazaSource', 2),
  (269, 2, 35, 'Database backup', '/Configuration/DB_Backup', 1),
  (270, 2, 35, 'Database restore', '/Configuration/DB_Backup/DB_Restore', 2),
  (271, 2, 35, 'Truncate table', '/Configuration/TruncateTable', 3),
  (272, 2, 35, 'Role wise table', '/Configuration/TruncateTable/RoleWiseTable', 4),
  (273, 2, 35, 'Role wise table truncate', '/Configuration/TruncateTable/RoleWiseTableTruncate', 5);
INSERT IGNORE INTO muserroledetail (UserRoleID, ModuleID, GroupID, FormID, PageRead, PageWrite, ExportExcel, ExportPDF, ExportHTML, Active)
SELECT 1, ModuleID, GroupID, PageID, 1, 1, 1, 1, 1, 1 FROM mmodulespage WHERE PageID BETWEEN 250 AND 299;

-- Two lanes of the seeded plaza (entry and exit direction, cash lanes): creating a lane on the Lane
-- configuration screen needs hidden strings, and the lane lists of the other screens read these.
INSERT IGNORE INTO mlaneconfiguration (TollLaneID, PlazaID, ProjectID, LaneName, AliasName, LaneIP, LaneDirectionID, IsCashLane, Active, IsApproved) VALUES
  (1, 1, 1, 'Lane 1', 'L01', '127.0.0.1', 1, 1, 1, 1), (2, 1, 1, 'Lane 2', 'L02', '127.0.0.1', 2, 1, 1, 1);
