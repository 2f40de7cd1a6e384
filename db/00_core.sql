-- Core tables: project, plaza, users, roles and rights, modules and pages, general parameters,
-- sign-in history, licence, application versions and data change history; and the seed rows
-- that let the administrator sign in and open the Home screens.

CREATE TABLE IF NOT EXISTS mprojects (
  ProjectID INT AUTO_INCREMENT PRIMARY KEY,
  ProjectName VARCHAR(200), ShortName VARCHAR(50), ProjectCode VARCHAR(50),
  ProjectTypeID INT NOT NULL DEFAULT 1, IsOSRequired INT NOT NULL DEFAULT 0,
  QRole INT NOT NULL DEFAULT 0, PRole INT NOT NULL DEFAULT 0,
  PlazaID INT NOT NULL DEFAULT 0, CPlazaID INT NOT NULL DEFAULT 0,
  Active INT NOT NULL DEFAULT 1, IsApproved INT NOT NULL DEFAULT 1,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ApprovedBy INT NOT NULL DEFAULT 0, ApprovedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE IF NOT EXISTS mplazas (
  PlazaID INT AUTO_INCREMENT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, Description VARCHAR(200), PlazaCode VARCHAR(50),
  Address VARCHAR(500), PlazaType INT NOT NULL DEFAULT 1, IsSource INT NOT NULL DEFAULT 0,
  CPlazaID INT NOT NULL DEFAULT 0,
  Active INT NOT NULL DEFAULT 1, IsApproved INT NOT NULL DEFAULT 1,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ApprovedBy INT NOT NULL DEFAULT 0, ApprovedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE IF NOT EXISTS mdesignation (
  DesignationID INT AUTO_INCREMENT PRIMARY KEY,
  Description VARCHAR(100), ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1,
  Active INT NOT NULL DEFAULT 1, IsApproved INT NOT NULL DEFAULT 1,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ApprovedBy INT NOT NULL DEFAULT 0, ApprovedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE IF NOT EXISTS muserrole (
  UserRoleID INT AUTO_INCREMENT PRIMARY KEY,
  RoleName VARCHAR(100), ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1,
  IsDashboard INT NOT NULL DEFAULT 0,
  Active INT NOT NULL DEFAULT 1, IsApproved INT NOT NULL DEFAULT 1,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ApprovedBy INT NOT NULL DEFAULT 0, ApprovedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE IF NOT EXISTS muserinfo (
  UserInfoID INT AUTO_INCREMENT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1, CPlazaID INT NOT NULL DEFAULT 0,
  UserID VARCHAR(50) NOT NULL, FirstName VARCHAR(100), MiddleName VARCHAR(100), LastName VARCHAR(100),
  Password VARCHAR(500), SecurityKey VARCHAR(100) NULL,
  DesignationID INT NOT NULL DEFAULT 0, PhotographPath VARCHAR(500),
  UserRoleID INT NOT NULL DEFAULT 0, UserTypeID INT NOT NULL DEFAULT 2,
  Locked INT NOT NULL DEFAULT 0, LoginStatus INT NOT NULL DEFAULT 0,
  IsST VARCHAR(1) NOT NULL DEFAULT 'N', SuspendTillDate DATETIME NULL,
  UserValidityDate DATETIME NOT NULL DEFAULT '2099-12-31', PasswordValidityDate DATETIME NOT NULL DEFAULT '2099-12-31',
  Active INT NOT NULL DEFAULT 1, IsApproved INT NOT NULL DEFAULT 1,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ApprovedBy INT NOT NULL DEFAULT 0, ApprovedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  UNIQUE KEY uq_muserinfo_user (UserID, PlazaID)
);

CREATE TABLE IF NOT EXISTS mmodules (
  ModuleID INT PRIMARY KEY,
  ModuleName VARCHAR(100), Description VARCHAR(200), ImagesName VARCHAR(100),
  IsEnable INT NOT NULL DEFAULT 1, ModuleOrder INT NOT NULL DEFAULT 0,
  Version VARCHAR(50) NULL, VersionUpdateDate DATETIME NULL,
  Active INT NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS mmodulesgroups (
  GroupID INT PRIMARY KEY,
  ModuleID INT NOT NULL, GroupName VARCHAR(100), GroupOrder INT NOT NULL DEFAULT 0,
  ImagesName VARCHAR(100) NULL, Active INT NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS mmodulespage (
  PageID INT PRIMARY KEY,
  ModuleID INT NOT NULL, GroupID INT NOT NULL DEFAULT 0, PlazaID INT NOT NULL DEFAULT 0,
  PageName VARCHAR(100), Description VARCHAR(200), PageURL VARCHAR(200),
  PageOrder INT NOT NULL DEFAULT 0, Active INT NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS muserroledetail (
  UserRoleDetailID INT AUTO_INCREMENT, KEY (UserRoleDetailID),
  UserRoleID INT NOT NULL, ModuleID INT NOT NULL DEFAULT 0, GroupID INT NOT NULL DEFAULT 0,
  FormID INT NOT NULL,
  PageRead INT NOT NULL DEFAULT 0, PageWrite INT NOT NULL DEFAULT 0,
  ExportExcel INT NOT NULL DEFAULT 0, ExportPDF INT NOT NULL DEFAULT 0, ExportHTML INT NOT NULL DEFAULT 0,
  Active INT NOT NULL DEFAULT 1,
  PRIMARY KEY (UserRoleID, FormID)
);
-- A database made when the rows were keyed by UserRoleDetailID alone gets the (role, page) key.
SET @tms_sql = IF((SELECT COUNT(*) FROM information_schema.statistics WHERE table_schema = DATABASE()
  AND table_name = 'muserroledetail' AND index_name = 'uq_muserroledetail') > 0,
  'ALTER TABLE muserroledetail DROP PRIMARY KEY, ADD KEY (UserRoleDetailID), DROP KEY uq_muserroledetail, ADD PRIMARY KEY (UserRoleID, FormID)', 'DO 0');
PREPARE tms_stmt FROM @tms_sql; EXECUTE tms_stmt; DEALLOCATE PREPARE tms_stmt;

CREATE TABLE IF NOT EXISTS mpermission (
  PermissionID INT AUTO_INCREMENT PRIMARY KEY,
  UserRoleID INT NOT NULL, UserID INT NOT NULL, PageID INT NOT NULL,
  PRead INT NOT NULL DEFAULT 0, PWrite INT NOT NULL DEFAULT 0,
  ExportExcel INT NOT NULL DEFAULT 0, ExportPDF INT NOT NULL DEFAULT 0, ExportHTML INT NOT NULL DEFAULT 0,
  PermisionRemove INT NOT NULL DEFAULT 1,
  UNIQUE KEY uq_mpermission (UserRoleID, UserID, PageID)
);

CREATE TABLE IF NOT EXISTS mgeneralparameters (
  GeneralParameterID INT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1, CPlazaID INT NOT NULL DEFAULT 0,
  ModuleID INT NOT NULL DEFAULT 0, Description VARCHAR(200), DefaultValue VARCHAR(500),
  Editable INT NOT NULL DEFAULT 1, Visible INT NOT NULL DEFAULT 1,
  Active INT NOT NULL DEFAULT 1, IsApproved INT NOT NULL DEFAULT 1,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  ApprovedBy INT NOT NULL DEFAULT 0, ApprovedDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE IF NOT EXISTS loginhistory (
  HistoryId INT PRIMARY KEY,
  UserInfoID INT NOT NULL, UserID VARCHAR(50), ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1,
  LoginTime DATETIME NULL, LogoutTime DATETIME NULL, LogoutType INT NULL, Remarks VARCHAR(500) NULL
);

CREATE TABLE IF NOT EXISTS license (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  ProjectCode VARCHAR(50), PlazaCode VARCHAR(50), ModuleName VARCHAR(500), ApplicationType VARCHAR(20),
  Ip VARCHAR(100), Mac VARCHAR(100), LicenseKey TEXT, Status INT NOT NULL DEFAULT 0,
  Remark VARCHAR(500), Datetime DATETIME NULL
);

CREATE TABLE IF NOT EXISTS modulesversion (
  VersionId INT AUTO_INCREMENT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1, ApplicationType INT NOT NULL DEFAULT 1,
  Product VARCHAR(100), Description VARCHAR(500), Major INT NULL, Minor INT NULL, Patch INT NULL,
  ReleaseNote VARCHAR(1000), Build VARCHAR(50), AddedDate DATETIME NULL
);

CREATE TABLE IF NOT EXISTS modulesversionhistory (
  HistoryID INT AUTO_INCREMENT PRIMARY KEY,
  VersionId INT NOT NULL, Product VARCHAR(100), OldBuild VARCHAR(50), NewBuild VARCHAR(50),
  UpdateDate DATETIME NULL, AddedDate DATETIME NULL
);

CREATE TABLE IF NOT EXISTS mdatachangehistory (
  ChangeHistoryID INT AUTO_INCREMENT PRIMARY KEY,
  ProjectID INT, PlazaID INT, ModuleID INT, GroupID INT, PageID INT, ChangeDataId INT,
  ChangeDescription TEXT, ChangeDate DATETIME(5), ChangeBy VARCHAR(50), SystemIp VARCHAR(100)
);

CREATE TABLE IF NOT EXISTS dtsltableslist (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  PlazaID INT NOT NULL, LaneNo INT NOT NULL, TableValue INT NOT NULL, TableName VARCHAR(100),
  TFDStatus INT NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS dtsltableslist_ct (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  PlazaID INT NOT NULL, LaneTableValue INT NOT NULL, TableName VARCHAR(100),
  CTTFDStatus INT NOT NULL DEFAULT 0
);

-- Seed: one project and plaza, the administrator (password Admin@123, stored as
-- CommonLibrary.Encrypt stores it), its role and designation.
INSERT IGNORE INTO mprojects (ProjectID, ProjectName, ShortName, ProjectCode, ProjectTypeID)
VALUES (1, 'Demo Toll Project', 'DTP', 'P001', 1);
INSERT IGNORE INTO mplazas (PlazaID, ProjectID, Description, PlazaCode, Address, PlazaType, IsSource)
VALUES (1, 1, 'Demo Toll Plaza', 'PL01', 'National Highway 1, Km 10', 1, 0);
INSERT IGNORE INTO mdesignation (DesignationID, Description) VALUES (1, 'Administrator');
INSERT IGNORE INTO muserrole (UserRoleID, RoleName, IsDashboard) VALUES (1, 'Administrator', 0);
INSERT IGNORE INTO muserinfo (UserInfoID, ProjectID, PlazaID, UserID, FirstName, LastName, Password, SecurityKey,
  DesignationID, UserRoleID, UserTypeID)
VALUES (1, 1, 1, 'admin', 'System', 'Administrator', '6U6yEDfwOHZs9PbjVSmDUw==', NULL, 1, 1, 1);

-- General parameters that the code reads by ID.
INSERT IGNORE INTO mgeneralparameters (GeneralParameterID, ModuleID, Description, DefaultValue) VALUES
  (1, 2, 'New rows need approval (1) or are saved approved (0)', '0'),
  (7, 3, 'National highway rights (1 honours user permissions in menus); TAMS: 0 reads floats of the chosen date', '0'),
  (61, 2, 'NH-2 configuration', '0'),
  (63, 2, 'Minutes a user stays locked after three failed sign-ins', '15'),
  (90, 2, 'OTP on sign-in (1 = on)', '0'),
  (93, 2, 'Sign-in request approval (1 = on)', '0'),
  (94, 2, 'Currency name', 'INR');

-- Modules, the Home group and its pages, and the administrator's rights on every page.
INSERT IGNORE INTO mmodules (ModuleID, ModuleName, Description, ImagesName, ModuleOrder) VALUES
  (1, 'Admin', 'Masters and system settings', 'fa-cogs', 1),
  (2, 'Configuration', 'Lanes, modules and integrations', 'fa-sliders', 2),
  (3, 'TAMS', 'Toll audit and cash-up', 'fa-money', 3),
  (4, 'POS', 'Cards, passes and accounts', 'fa-credit-card', 4),
  (5, 'Reporting', 'Reports', 'fa-bar-chart', 5),
  (6, 'Validation', 'Transaction validation and audits', 'fa-check-square-o', 6),
  (7, 'FaultMonitoring', 'Faults and maintenance', 'fa-wrench', 7),
  (8, 'FasTag', 'Electronic toll collection', 'fa-tag', 8),
  (9, 'Inventry', 'Stock of spares', 'fa-cubes', 9);
INSERT IGNORE INTO mmodulesgroups (GroupID, ModuleID, GroupName, GroupOrder, ImagesName) VALUES
  (1, 1, 'Home', 0, 'fa-home');
INSERT IGNORE INTO mmodulespage (PageID, ModuleID, GroupID, PageName, PageURL, PageOrder) VALUES
  (1, 1, 1, 'Main screen', '/Main', 1),
  (2, 1, 1, 'System mode', '/SystemMode', 2),
  (3, 1, 1, 'Under construction', '/UnderContruction', 3);
INSERT IGNORE INTO muserroledetail (UserRoleID, ModuleID, GroupID, FormID, PageRead, PageWrite, ExportExcel, ExportPDF, ExportHTML, Active)
SELECT 1, ModuleID, GroupID, PageID, 1, 1, 1, 1, 1, 1 FROM mmodulespage WHERE PageID BETWEEN 1 AND 99;
