-- Inventory of spares: equipment and hardware types, the lane items (hardware and accessories),
-- opening quantities, goods receipts, issues to lanes, faulty items received and returned, the
-- running stock; the names the Faulty received list joins; and the module pages of the
-- inventory screens with the administrator's rights.

CREATE TABLE IF NOT EXISTS plazaequipmenttype (
  ID INT PRIMARY KEY, EquipmentType VARCHAR(100), Active INT NOT NULL DEFAULT 1
);
CREATE TABLE IF NOT EXISTS plazahardwaretype (
  ID INT PRIMARY KEY, Name VARCHAR(100), Active INT NOT NULL DEFAULT 1
);
CREATE TABLE IF NOT EXISTS plazahardwaresubequip (
  ID INT PRIMARY KEY, Name VARCHAR(100), Active INT NOT NULL DEFAULT 1
);
-- A lane item as the forms pick it: hardware (HTypeID 2) of the lane configuration types, or a
-- plaza item (HTypeID 4, ParentID its hardware) of the plaza accessories.
DROP TABLE IF EXISTS laneconfigaccess;
CREATE OR REPLACE VIEW laneconfigaccess AS
  SELECT ID, Description AS Name, 2 AS HTypeID, MTTHTID AS MTTHID, 0 AS ParentID, Active FROM mlaneconfigtype WHERE HTypeID = 2
  UNION ALL SELECT ID, Description, 4, MTTHID, LaneConfigID, Active FROM mplazaaccessories;

CREATE TABLE IF NOT EXISTS openingqty (
  OpeningQtyID INT AUTO_INCREMENT PRIMARY KEY, ID INT NOT NULL, LaneID INT NOT NULL, HTypeID INT NOT NULL,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1, MTTTIDHT INT NOT NULL DEFAULT 0, MTTHID INT NOT NULL DEFAULT 0,
  AccessID INT NOT NULL DEFAULT 0, LaneConfigID INT NOT NULL DEFAULT 0, OPQTY INT NOT NULL DEFAULT 0,
  AssetNo VARCHAR(100), SerialNo VARCHAR(100), Make VARCHAR(100), Model VARCHAR(100), Remarks VARCHAR(500),
  PurchaseDate DATETIME NULL, InstallationDate DATETIME NULL, MRP DECIMAL(12,2) NOT NULL DEFAULT 0, GrnNo BIGINT NOT NULL DEFAULT 0,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NULL, ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NULL,
  UNIQUE KEY uq_openingqty (ID, LaneID, HTypeID)
);

CREATE TABLE IF NOT EXISTS plazaitemscurrentstock (
  CurrentStockID INT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1,
  LaneConfigAccessID INT NOT NULL DEFAULT 0, MTTHID INT NOT NULL DEFAULT 0, HTYPEID INT NOT NULL DEFAULT 0, SubEquipID INT NOT NULL DEFAULT 0,
  OPQTY INT NOT NULL DEFAULT 0, ReceivedQTY INT NOT NULL DEFAULT 0, IssueQTY INT NOT NULL DEFAULT 0,
  StockTransferQTY INT NOT NULL DEFAULT 0, StockReceivedQTY INT NOT NULL DEFAULT 0, CurrentBalance INT NOT NULL DEFAULT 0,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NULL
);

CREATE TABLE IF NOT EXISTS plazamaterialrecievedhdr (
  TranNo BIGINT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1,
  LaneConfigAccessID INT NOT NULL DEFAULT 0, MTTHID INT NOT NULL DEFAULT 0, HTYPEID INT NOT NULL DEFAULT 0, SubEquipID INT NOT NULL DEFAULT 0,
  PurchaseDate DATETIME NULL, PurchaseCost DECIMAL(12,2) NULL, MRP DECIMAL(12,2) NULL, ReceivedQTY INT NOT NULL DEFAULT 0,
  ReceivedType VARCHAR(50), PONo VARCHAR(50), VendorName VARCHAR(100), VendorCode VARCHAR(50), Make VARCHAR(100), Model VARCHAR(100),
  Scope VARCHAR(50), AssetNo VARCHAR(100), BoxNo VARCHAR(50), SerialNo VARCHAR(2000), Remarks VARCHAR(500), ItemSource VARCHAR(50),
  IsFinalClose INT NOT NULL DEFAULT 0, FinalCloseDate DATETIME NULL,
  isApproved INT NOT NULL DEFAULT 1, ApprovedBy INT NOT NULL DEFAULT 0, ApprovedDate DATETIME NULL,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NULL, ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NULL
);

CREATE TABLE IF NOT EXISTS plazamaterialrecieveddtl (
  ID INT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1,
  LaneConfigAccessID INT NOT NULL DEFAULT 0, GrnNo INT NOT NULL DEFAULT 0, TRANNO BIGINT NULL, FaultNumber VARCHAR(50) NULL,
  MTTHID INT NOT NULL DEFAULT 0, HTYPEID INT NOT NULL DEFAULT 0, SerialNo VARCHAR(100), IsIssue INT NOT NULL DEFAULT 0,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NULL
);

CREATE TABLE IF NOT EXISTS plazafaultyrecieved (
  ID BIGINT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1,
  LaneConfigAccessID INT NOT NULL DEFAULT 0, MTTHID INT NOT NULL DEFAULT 0, HTYPEID INT NOT NULL DEFAULT 0, SubEquipID INT NOT NULL DEFAULT 0, MTID INT NOT NULL DEFAULT 0,
  LaneID INT NOT NULL DEFAULT 0, ReceivedQTY INT NOT NULL DEFAULT 0, SerialNo VARCHAR(100) NULL, AssetNo VARCHAR(100),
  ItemSource VARCHAR(50), IsRepaired INT NOT NULL DEFAULT 0, FaultNumber VARCHAR(50), MaterialType INT NOT NULL DEFAULT 0,
  GrnNo BIGINT NULL, SeqNo BIGINT NOT NULL DEFAULT 0,
  isApproved INT NOT NULL DEFAULT 1, ApprovedBy INT NOT NULL DEFAULT 0, ApprovedDate DATETIME NULL,
  NotificationBy INT NOT NULL DEFAULT 0, NotificationDate DATETIME NULL,
  AddedBy INT NOT NULL DEFAULT 0, AddedDate DATETIME NULL, ModifyBy INT NOT NULL DEFAULT 0, ModifyDate DATETIME NULL
);
-- GrnNo: the receipt that brings the item back repaired; none (NULL) until then.
ALTER TABLE plazafaultyrecieved MODIFY COLUMN GrnNo BIGINT NULL;

-- Items going back to the vendor; IsFaulty marks faulty ones, IsReturn those sent back.
CREATE TABLE IF NOT EXISTS plazamaterialreturndtl (
  ID INT PRIMARY KEY,
  ProjectID INT NOT NULL DEFAULT 1, PlazaID INT NOT NULL DEFAULT 1, LaneID INT NOT NULL DEFAULT 0,
  VendorName VARCHAR(100), VendorCode VARCHAR(50), Make VARCHAR(100), Model VARCHAR(100), SystemIP VARCHAR(50),
  SerialNo VARCHAR(100), AssetNo VARCHAR(100), Scope VARCHAR(50), PONo VARCHAR(50), PurchaseDate DATETIME NULL,
  PurchaseNo VARCHAR(50), MRP DECIMAL(12,2) NULL, PurchaseCost DECIMAL(12,2) NULL, IssueQuantity INT NOT NULL DEFAULT 0,
  Remarks VARCHAR(500), LaneConfigAccessID INT NOT NULL DEFAULT 0, MTTHID INT NOT NULL DEFAULT 0, HTYPEID INT NOT NULL DEFAULT 0,
  SubEquipID INT NULL, IsFaulty INT NOT NULL DEFAULT 0, IsReturn INT NOT NULL DEFAULT 0
);

-- Names the Faulty received list joins.
CREATE TABLE IF NOT EXISTS mtollplazacostcenter (Id INT PRIMARY KEY, PlazaCostCenter VARCHAR(100));
CREATE TABLE IF NOT EXISTS plazalane (ID INT AUTO_INCREMENT PRIMARY KEY, LaneType INT NOT NULL DEFAULT 0, ProjectID INT NOT NULL DEFAULT 1);
CREATE TABLE IF NOT EXISTS mmaterialtype (ID INT PRIMARY KEY, Material VARCHAR(100));
CREATE TABLE IF NOT EXISTS mmaterialtypeheader (ID INT PRIMARY KEY, MaterialTypeText VARCHAR(100));
CREATE TABLE IF NOT EXISTS mhardwaretype (ID INT PRIMARY KEY, Name VARCHAR(100));
CREATE TABLE IF NOT EXISTS mastersemployee (ID INT PRIMARY KEY, Name VARCHAR(100));
CREATE TABLE IF NOT EXISTS materialinwardoutwarditems (ItemSeqNo BIGINT PRIMARY KEY, SubEquipmentItem VARCHAR(100));
CREATE TABLE IF NOT EXISTS masterstatus (ID INT NOT NULL, TableName VARCHAR(100) NOT NULL, Name VARCHAR(100), PRIMARY KEY (ID, TableName));
CREATE TABLE IF NOT EXISTS lanemvrreason (ID INT PRIMARY KEY, Code VARCHAR(20), Description VARCHAR(200), MVRStatus INT NOT NULL DEFAULT 1);
ALTER TABLE mprojects ADD COLUMN IF NOT EXISTS ID INT NULL;
ALTER TABLE mprojects ADD COLUMN IF NOT EXISTS Name VARCHAR(200) NULL;
UPDATE mprojects SET ID = ProjectID, Name = ProjectName WHERE ID IS NULL;

-- Masters the screens need.
INSERT IGNORE INTO plazahardwaretype (ID, Name) VALUES (2, 'Hardware'), (4, 'Accessories');
INSERT IGNORE INTO plazaequipmenttype (ID, EquipmentType) VALUES (1, 'Lane controller'), (2, 'Camera'), (18, 'Accessories');
INSERT IGNORE INTO mhardwaretype (ID, Name) VALUES (2, 'Hardware'), (4, 'Accessories');
INSERT IGNORE INTO mmaterialtypeheader (ID, MaterialTypeText) VALUES (1, 'Lane controller'), (2, 'Camera'), (18, 'Accessories');
INSERT IGNORE INTO masterstatus (ID, TableName, Name) VALUES
  (1, 'LaneHardwareDownTime', 'Open'), (3, 'LaneHardwareDownTime', 'Spare needed'), (6, 'LaneHardwareDownTime', 'Closed');

-- Menu: the inventory screens (group 74, pages 470 to 479) and the administrator's rights.
INSERT IGNORE INTO mmodulesgroups (GroupID, ModuleID, GroupName, GroupOrder, ImagesName) VALUES
  (74, 9, 'Spares stock', 1, 'fa-cubes');
INSERT IGNORE INTO mmodulespage (PageID, ModuleID, GroupID, PageName, PageURL, PageOrder) VALUES
  (470, 9, 74, 'Current stock', '/Inventry/CurrentStock', 1),
  (471, 9, 74, 'Opening quantity', '/Inventry/OpeningQuantity', 2),
  (472, 9, 74, 'Receiving quantity', '/Inventry/ReceivingQuantity', 3),
  (473, 9, 74, 'Issue quantity', '/Inventry/IssueQuantity', 4),
  (474, 9, 74, 'Faulty received', '/Inventry/FaultyReceived', 5),
  (475, 9, 74, 'Faulty return', '/Inventry/FaultyReturn', 6);
INSERT IGNORE INTO muserroledetail (UserRoleID, ModuleID, GroupID, FormID, PageRead, PageWrite, ExportExcel, ExportPDF, ExportHTML, Active)
SELECT 1, ModuleID, GroupID, PageID, 1, 1, 1, 1, 1, 1 FROM mmodulespage WHERE PageID BETWEEN 470 AND 479;

-- General parameter of the Inventry module (the first one its screens read): issue replacements
-- against the lane of the fault (1) or from the plaza store (0).
INSERT IGNORE INTO mgeneralparameters (GeneralParameterID, ModuleID, Description, DefaultValue) VALUES
  (470, 9, 'Inventory: issue replacements against the lane of the fault (1) or from the plaza store (0)', '1');
