-- POS: card masters, account groups, passes, sundries, user accounts with their vehicles and
-- documents, POS transactions; the views the Card manufacturer and Pass parameters lists read;
-- and the module pages of the POS screens with the administrator's rights.

CREATE TABLE IF NOT EXISTS mposcardmanufacturer (
  MPOSCMID INT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 0, PlazaID INT NOT NULL DEFAULT 0,
  CardTypeID INT NOT NULL DEFAULT 0, Description VARCHAR(100), MTTPASID INT NOT NULL DEFAULT 0,
  Active INT NOT NULL DEFAULT 1, IsApproved INT NOT NULL DEFAULT 1,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NULL,
  ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NULL,
  ApprovedBy INT NOT NULL DEFAULT 0, ApprovedDate DATETIME NULL
);
CREATE TABLE IF NOT EXISTS mposcardmodels (
  MPOSCMoID INT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 0, PlazaID INT NOT NULL DEFAULT 0,
  MPOSCMID INT NOT NULL DEFAULT 0, Description VARCHAR(100), Manufacturer VARCHAR(100),
  Active INT NOT NULL DEFAULT 1, IsApproved INT NOT NULL DEFAULT 1,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NULL,
  ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NULL,
  ApprovedBy INT NOT NULL DEFAULT 0, ApprovedDate DATETIME NULL
);
CREATE TABLE IF NOT EXISTS poscardstock (
  CardStockID INT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1,
  MPOSCMoID INT NOT NULL DEFAULT 0, CardID VARCHAR(20), MTTTCSID INT NOT NULL DEFAULT 0, CardStatusID INT NOT NULL DEFAULT 0,
  Active INT NOT NULL DEFAULT 1, StockInDateTime DATETIME NULL, StockInUserInfoID INT NOT NULL DEFAULT 0, StockInUser VARCHAR(50),
  ModifyDateTime DATETIME NULL, ModifybyUserInfoID INT NOT NULL DEFAULT 0, Modifyby VARCHAR(50)
);
CREATE TABLE IF NOT EXISTS mposaccountgroup (
  PAGroupID INT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1,
  Description VARCHAR(100), ShortDesc VARCHAR(50),
  Active INT NOT NULL DEFAULT 1, IsApproved INT NOT NULL DEFAULT 1,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NULL,
  ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NULL,
  ApprovedBy INT NOT NULL DEFAULT 0, ApprovedDate DATETIME NULL
);
CREATE TABLE IF NOT EXISTS mpospassparameters (
  PassParamID INT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 0, PlazaID INT NOT NULL DEFAULT 0,
  PassTypeID INT NOT NULL DEFAULT 0, Description VARCHAR(100), ShortDescription VARCHAR(50),
  FeeAmount DECIMAL(12,2) NOT NULL DEFAULT 0, MTTPASID INT NOT NULL DEFAULT 0,
  Active INT NOT NULL DEFAULT 1, IsApproved INT NOT NULL DEFAULT 1,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NULL,
  ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NULL,
  ApprovedBy INT NOT NULL DEFAULT 0, ApprovedDate DATETIME NULL
);
CREATE TABLE IF NOT EXISTS possundrylist (
  SundryID INT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1,
  PAGroupID INT NOT NULL DEFAULT 0, SNo VARCHAR(50), PaymentClearanceStatus INT NOT NULL DEFAULT 0, PMethodID INT NOT NULL DEFAULT 0,
  Descriptions VARCHAR(200), BankName VARCHAR(100), DraftNo VARCHAR(50), RTGSNumber VARCHAR(50),
  DraftDate DATETIME NULL, DraftCreationDate DATETIME NULL,
  Amount DECIMAL(12,2) NOT NULL DEFAULT 0, BalanceAmt DECIMAL(12,2) NOT NULL DEFAULT 0,
  SundryStatus INT NOT NULL DEFAULT 1, IsCashup INT NOT NULL DEFAULT 0,
  Active INT NOT NULL DEFAULT 1, IsApproved INT NOT NULL DEFAULT 1,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NULL,
  ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NULL,
  ApprovedBy INT NOT NULL DEFAULT 0, ApprovedDate DATETIME NULL
);
CREATE TABLE IF NOT EXISTS posusersaccount (
  AccountID INT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1,
  UserName VARCHAR(100), Sex VARCHAR(10), DOB DATETIME NULL, MobileNumber VARCHAR(20), PhoneNumber VARCHAR(20),
  Email VARCHAR(100), Address VARCHAR(500), PhotographPath VARCHAR(500), VehiclePhotoPath VARCHAR(500),
  IsPrivateVehicle INT NOT NULL DEFAULT 0, GroupID INT NOT NULL DEFAULT 0,
  CardID VARCHAR(20), ClassID INT NOT NULL DEFAULT 0, SubClassID INT NOT NULL DEFAULT 0,
  PaymentMeansTypeID INT NOT NULL DEFAULT 0, IsDoc INT NOT NULL DEFAULT 0, CardIssueDate DATETIME NULL,
  CardStatusID INT NOT NULL DEFAULT 0, ExemptionID INT NOT NULL DEFAULT 0, MTTTCPOSActBlkID INT NOT NULL DEFAULT 0,
  AccntBlackListID INT NOT NULL DEFAULT 1, BlackListRemarks VARCHAR(500),
  CurrentBalance DECIMAL(12,2) NOT NULL DEFAULT 0, ReasonForClose VARCHAR(500),
  MTTTPassTypeID INT NOT NULL DEFAULT 0, PassTypeID INT NOT NULL DEFAULT 0, UserAccountValidity DATETIME NULL,
  CPlazaID INT NOT NULL DEFAULT 0,
  Active INT NOT NULL DEFAULT 1, IsApproved INT NOT NULL DEFAULT 1,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NULL,
  ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NULL,
  ApprovedBy INT NOT NULL DEFAULT 0, ApprovedDate DATETIME NULL
);
CREATE TABLE IF NOT EXISTS posusersaccount_history (
  HistoryID INT PRIMARY KEY, AccountID INT NOT NULL,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1,
  UserName VARCHAR(100), Sex VARCHAR(10), DOB DATETIME NULL, MobileNumber VARCHAR(20), PhoneNumber VARCHAR(20),
  Email VARCHAR(100), Address VARCHAR(500), PhotographPath VARCHAR(500), VehiclePhotoPath VARCHAR(500),
  IsPrivateVehicle INT NOT NULL DEFAULT 0, GroupID INT NOT NULL DEFAULT 0,
  CardID VARCHAR(20), ClassID INT NOT NULL DEFAULT 0, SubClassID INT NOT NULL DEFAULT 0,
  PaymentMeansTypeID INT NOT NULL DEFAULT 0, IsDoc INT NOT NULL DEFAULT 0, CardIssueDate DATETIME NULL,
  CardStatusID INT NOT NULL DEFAULT 0, ExemptionID INT NOT NULL DEFAULT 0, MTTTCPOSActBlkID INT NOT NULL DEFAULT 0,
  AccntBlackListID INT NOT NULL DEFAULT 1, BlackListRemarks VARCHAR(500),
  CurrentBalance DECIMAL(12,2) NOT NULL DEFAULT 0, ReasonForClose VARCHAR(500),
  MTTTCActTypeID INT NOT NULL DEFAULT 0, AccountTypeID INT NOT NULL DEFAULT 0,
  Active INT NOT NULL DEFAULT 1, IsApproved INT NOT NULL DEFAULT 1,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NULL,
  ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NULL,
  ApprovedBy INT NOT NULL DEFAULT 0, ApprovedDate DATETIME NULL
);
CREATE TABLE IF NOT EXISTS posaccountvehiclelist (
  VehicleListID INT PRIMARY KEY, AccountID INT NOT NULL DEFAULT 0,
  CardID VARCHAR(20), CardStatusID INT NOT NULL DEFAULT 0,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1,
  ClassID INT NOT NULL DEFAULT 0, SubClassID INT NOT NULL DEFAULT 0, VehiclePlateNumber VARCHAR(20),
  ColorID INT NOT NULL DEFAULT 0, MakeID INT NOT NULL DEFAULT 0, ModelID INT NOT NULL DEFAULT 0, DepotID INT NOT NULL DEFAULT 0,
  ChesesNo VARCHAR(50), ManfYear VARCHAR(10),
  Active INT NOT NULL DEFAULT 1, IsApproved INT NOT NULL DEFAULT 1,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NULL,
  ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NULL,
  ApprovedBy INT NOT NULL DEFAULT 0, ApprovedDate DATETIME NULL
);
CREATE TABLE IF NOT EXISTS posaccountvehiclelist_history (
  HistoryID INT NOT NULL, AccountID INT NOT NULL,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1,
  ClassID INT NOT NULL DEFAULT 0, SubClassID INT NOT NULL DEFAULT 0, VehiclePlateNumber VARCHAR(20),
  ColorID INT NOT NULL DEFAULT 0, MakeID INT NOT NULL DEFAULT 0, ModelID INT NOT NULL DEFAULT 0, DepotID INT NOT NULL DEFAULT 0,
  ChesesNo VARCHAR(50), ManfYear VARCHAR(10),
  Active INT NOT NULL DEFAULT 1, IsApproved INT NOT NULL DEFAULT 1,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NULL,
  ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NULL,
  ApprovedBy INT NOT NULL DEFAULT 0, ApprovedDate DATETIME NULL,
  PRIMARY KEY (HistoryID, AccountID)
);
CREATE TABLE IF NOT EXISTS posuserdocuments (
  DocumentID INT PRIMARY KEY, AccountID INT NOT NULL DEFAULT 0,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1, CPlazaID INT NOT NULL DEFAULT 0,
  DocumentTypeID INT NOT NULL DEFAULT 0, DocumentNo VARCHAR(50), FilePath VARCHAR(500),
  Active INT NOT NULL DEFAULT 1, IsApproved INT NOT NULL DEFAULT 1,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NULL,
  ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NULL,
  ApprovedBy INT NOT NULL DEFAULT 0, ApprovedDate DATETIME NULL
);
CREATE TABLE IF NOT EXISTS postransactions (
  TransactionID BIGINT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1, OperationShiftNumber BIGINT NOT NULL DEFAULT 0,
  TransactionDate DATETIME NULL, Accounttype INT NOT NULL DEFAULT 0, AccountID INT NOT NULL DEFAULT 0,
  PassTypeID INT NOT NULL DEFAULT 0, SundryID INT NOT NULL DEFAULT 0, PMethodID INT NOT NULL DEFAULT 0,
  PaidAmount DECIMAL(12,2) NOT NULL DEFAULT 0, MTTTPOSTranTypeID INT NOT NULL DEFAULT 0, TransactionTypeid INT NOT NULL DEFAULT 0,
  Remarks VARCHAR(500), Active INT NOT NULL DEFAULT 1, AddedDate DATETIME NULL, AddedBy INT NOT NULL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS postransparameter (
  TransParameterID INT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1,
  TransactionID INT NOT NULL DEFAULT 0, PassParamID INT NOT NULL DEFAULT 0,
  Amount DECIMAL(12,2) NOT NULL DEFAULT 0, IsRefund INT NOT NULL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS postranpaymentdetails (
  PaymentDetailID BIGINT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1,
  TransactionID BIGINT NOT NULL DEFAULT 0, AccountID INT NOT NULL DEFAULT 0, SuandryID INT NOT NULL DEFAULT 0,
  PMethodID INT NOT NULL DEFAULT 0, PaymentMethod VARCHAR(50), Amount DECIMAL(12,2) NOT NULL DEFAULT 0
);

-- The Card manufacturer list: each manufacturer with the name of its card type.
CREATE OR REPLACE VIEW showcard AS
  SELECT CM.MPOSCMID AS ID, CM.CardTypeID AS CardTypeID, CM.MTTPASID AS MTTPASID, CAST(IFNULL(T.Description, '') AS CHAR(100)) AS CardType,
         CM.Description AS Description, CM.Active AS Active
  FROM mposcardmanufacturer CM LEFT JOIN mtollxperttabletype T ON T.TypeID = 24 AND T.MTTTID = CM.CardTypeID;

-- The Pass parameters list: each pass with the name of its pass type.
CREATE OR REPLACE VIEW showpass AS
  SELECT PP.PassParamID AS ID, CAST(IFNULL(T.Description, '') AS CHAR(100)) AS PassType,
         CAST(IFNULL(T.Description, '') AS CHAR(100)) AS CategoryName, PP.Description AS Description,
         PP.FeeAmount AS FeeAmount, PP.Active AS Active
  FROM mpospassparameters PP LEFT JOIN mtollxperttabletype T ON T.TypeID = 4 AND T.MTTTID = PP.PassTypeID;

-- The three operation shifts of the day (the POS counter's shift is found by the time it starts).
INSERT IGNORE INTO moperationshift (ID, ShiftID, ShiftType, ShiftDescription, ShiftsType, ShiftsStartTime, ShiftsEndTime) VALUES
  (1, 1, 'A', 'Morning', 'A', '06:00:00', '14:00:00'), (2, 2, 'B', 'Evening', 'B', '14:00:00', '22:00:00'),
  (3, 3, 'C', 'Night', 'C', '22:00:00', '06:00:00');

-- Card numbers of the demo plaza (10 digits and their two check digits, as CardNumber makes them).
INSERT IGNORE INTO plazacardlist (ID, ProjectID, PlazaID, CardNo, CardNoStatus) VALUES
  (4501, 1, 1, '100000000175', 0),
  (4502, 1, 1, '100000000259', 0),
  (4503, 1, 1, '100000000334', 0),
  (4504, 1, 1, '100000000418', 0),
  (4505, 1, 1, '100000000583', 0),
  (4506, 1, 1, '100000000667', 0),
  (4507, 1, 1, '100000000742', 0),
  (4508, 1, 1, '100000000826', 0),
  (4509, 1, 1, '100000001083', 0),
  (4510, 1, 1, '100000001167', 0),
  (4511, 1, 1, '100000001242', 0),
  (4512, 1, 1, '100000001326', 0);

-- Menu: the POS screens (groups 71 to 73, pages 450 to 469) and the administrator's rights.
INSERT IGNORE INTO mmodulesgroups (GroupID, ModuleID, GroupName, GroupOrder, ImagesName) VALUES
  (71, 4, 'Card and pass masters', 1, 'fa-credit-card'),
  (72, 4, 'Accounts', 2, 'fa-users'),
  (73, 4, 'Pass counter', 3, 'fa-ticket');
INSERT IGNORE INTO mmodulespage (PageID, ModuleID, GroupID, PageName, PageURL, PageOrder) VALUES
  (450, 4, 71, 'Card manufacturer', '/POS/CardManufacturer', 1),
  (451, 4, 71, 'Card models', '/POS/CardModels', 2),
  (452, 4, 71, 'Card initialization', '/POS/CardInitialization', 3),
  (453, 4, 71, 'Card numbers', '/POS/CardStock', 4),
  (454, 4, 71, 'POS account group', '/POS/POSAccountGroup', 5),
  (455, 4, 71, 'Pass parameters', '/POS/PassParameters', 6),
  (456, 4, 72, 'Sundry list', '/POS/SundryList', 1),
  (457, 4, 72, 'Users account', '/POS/UsersAccount', 2),
  (458, 4, 72, 'Account status', '/POS/AccountVehicleList', 3),
  (459, 4, 73, 'Pass issue', '/POS/PassIssue', 1),
  (460, 4, 73, 'Pass recharge', '/POS/PassRecharge', 2),
  (461, 4, 73, 'Help desk', '/POS/HelpDesk', 3);
INSERT IGNORE INTO muserroledetail (UserRoleID, ModuleID, GroupID, FormID, PageRead, PageWrite, ExportExcel, ExportPDF, ExportHTML, Active)
SELECT 1, ModuleID, GroupID, PageID, 1, 1, 1, 1, 1, 1 FROM mmodulespage WHERE PageID BETWEEN 450 AND 469;

-- General parameter of the POS module that the Users account form reads: days a new account
-- stays valid.
INSERT IGNORE INTO mgeneralparameters (GeneralParameterID, ModuleID, Description, DefaultValue) VALUES
  (64, 4, 'POS: days a new user account stays valid', '365');
