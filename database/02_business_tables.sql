-- Business database of the data set DyeingFactory (tb_DataSet.DBName; the code's
-- Globals.DEF_TEST_DATASET / DEF_TEST_DBName): every dal class that keeps the login data set's
-- database (DatabaseProvider.GetDatabase(Loginer.DBID)) reads these tables.
-- Parameter naming: see the head of 01_system_tables.sql.

CREATE DATABASE IF NOT EXISTS DyeingFactory_Business CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
USE DyeingFactory_Business;

-- dt_Customer (DRAROVIO.Models/src/dt_Customer.cs)
CREATE TABLE dt_Customer (
  isid INT NOT NULL AUTO_INCREMENT,
  CustomerCode VARCHAR(20) NOT NULL,
  CustomerName VARCHAR(100),
  f_id VARCHAR(50),
  CustomerAddress VARCHAR(500),
  Contact VARCHAR(40),
  ContactPhone VARCHAR(15),
  ZJM VARCHAR(50),
  f_is_Activate VARCHAR(2),
  f_stand_pack DECIMAL(18,4),
  f_system_user_id VARCHAR(50),
  CreatedBy VARCHAR(20),
  CreationDate DATETIME,
  LastUpdateDate DATETIME,
  LastUpdatedBy VARCHAR(20),
  PRIMARY KEY (CustomerCode),
  UNIQUE KEY UX_dt_Customer_isid (isid)
);

-- dt_customer_wool (DRAROVIO.Models/src/dt_customer_wool.cs)
CREATE TABLE dt_customer_wool (
  f_id VARCHAR(50) NOT NULL,
  f_customer_id VARCHAR(50),
  f_customer_code VARCHAR(50),
  f_WoolSpec VARCHAR(50),
  f_stand_wt DECIMAL(18,4),
  PRIMARY KEY (f_id)
);

-- dt_Drivers (DRAROVIO.Models/src/dt_Drivers.cs)
CREATE TABLE dt_Drivers (
  isid INT NOT NULL AUTO_INCREMENT,
  DriverNo VARCHAR(32) NOT NULL,
  DriverName VARCHAR(40),
  CardNo VARCHAR(40),
  Phone VARCHAR(20),
  PRIMARY KEY (DriverNo),
  UNIQUE KEY UX_dt_Drivers_isid (isid)
);

-- dt_Dye (DRAROVIO.Models/src/dt_Dye.cs)
CREATE TABLE dt_Dye (
  isid INT NOT NULL AUTO_INCREMENT,
  DocNo VARCHAR(32) NOT NULL,
  DyeName VARCHAR(40),
  Remark VARCHAR(200),
  PRIMARY KEY (DocNo),
  UNIQUE KEY UX_dt_Dye_isid (isid)
);

-- dt_Vat (DRAROVIO.Models/src/dt_Vat.cs)
CREATE TABLE dt_Vat (
  isid INT NOT NULL AUTO_INCREMENT,
  DocNo VARCHAR(32) NOT NULL,
  VatID VARCHAR(20),
  Sort INT,
  Capacity INT,
  Remark VARCHAR(200),
  CreatedBy VARCHAR(20),
  CreationDate DATETIME,
  LastUpdateDate DATETIME,
  LastUpdatedBy VARCHAR(20),
  PRIMARY KEY (DocNo),
  UNIQUE KEY UX_dt_Vat_isid (isid)
);

-- dt_WoolSpec (DRAROVIO.Models/src/dt_WoolSpec.cs)
CREATE TABLE dt_WoolSpec (
  isid INT NOT NULL AUTO_INCREMENT,
  DocNo VARCHAR(32) NOT NULL,
  f_id VARCHAR(50),
  StandWT DECIMAL(18,4),
  SpecName VARCHAR(40),
  Remark VARCHAR(200),
  PRIMARY KEY (DocNo),
  UNIQUE KEY UX_dt_WoolSpec_isid (isid)
);

-- sys_DataFieldConfig (DRAROVIO.Models/src/sys_DataFieldConfig.cs)
CREATE TABLE sys_DataFieldConfig (
  isid INT NOT NULL AUTO_INCREMENT,
  ConfigName VARCHAR(100),
  UserName VARCHAR(50),
  FieldName VARCHAR(50),
  FieldCaption VARCHAR(100),
  IsEditable VARCHAR(1),
  IsDisplay VARCHAR(1),
  PRIMARY KEY (isid)
);

-- sys_DocNoRule (DRAROVIO.Models/src/sys_DocNoRule.cs)
CREATE TABLE sys_DocNoRule (
  isid INT NOT NULL AUTO_INCREMENT,
  RowID VARCHAR(32) NOT NULL,
  DocCode VARCHAR(20),  -- model: String(2); customer-derived codes (P001, S001, A001) are longer
  RuleFormat VARCHAR(50),
  CurrentValue INT,
  ResetZero VARCHAR(20),
  NoLength INT,
  FlagSpilitNo VARCHAR(1),
  FlagIncludeDocCode VARCHAR(1),
  CreationDate DATETIME,
  CreatedBy VARCHAR(20),
  StationCode VARCHAR(20),
  LastPrefix VARCHAR(50),  -- sp_sys_GetDocNo: prefix of the last number, to reset the counter
  PRIMARY KEY (RowID),
  UNIQUE KEY UX_sys_DocNoRule_isid (isid),
  KEY IX_sys_DocNoRule_DocCode (DocCode)
);

-- sys_Log (DRAROVIO.Models/src/sys_Log.cs)
CREATE TABLE sys_Log (
  isid INT NOT NULL AUTO_INCREMENT,
  GUID32 VARCHAR(32) NOT NULL,
  LogUser VARCHAR(30),
  LogDate DATETIME,
  OPType INT,
  TableName VARCHAR(100),
  KeyFieldName VARCHAR(100),
  DocNo VARCHAR(50),
  PRIMARY KEY (GUID32),
  UNIQUE KEY UX_sys_Log_isid (isid)
);

-- sys_LogDtl (DRAROVIO.Models/src/sys_LogDtl.cs)
CREATE TABLE sys_LogDtl (
  isid INT NOT NULL AUTO_INCREMENT,
  GUID32 VARCHAR(32),
  TableName VARCHAR(100),
  FieldName VARCHAR(100),
  OldValue VARCHAR(250),
  NewValue VARCHAR(250),
  PRIMARY KEY (isid),
  KEY IX_sys_LogDtl_GUID32 (GUID32)
);

-- sys_LogFields (DRAROVIO.Models/src/sys_LogFields.cs)
CREATE TABLE sys_LogFields (
  isid INT NOT NULL AUTO_INCREMENT,
  RowID VARCHAR(50) NOT NULL,
  DBName VARCHAR(100),
  TableName VARCHAR(100),
  FieldName VARCHAR(100),
  FlagLog VARCHAR(1),
  PRIMARY KEY (RowID),
  UNIQUE KEY UX_sys_LogFields_isid (isid)
);

-- sys_ModuleFileList (DRAROVIO.Models/src/sys_ModuleFileList.cs)
CREATE TABLE sys_ModuleFileList (
  isid INT NOT NULL AUTO_INCREMENT,
  ModuleID INT NOT NULL,
  ModuleName VARCHAR(100),
  FileName VARCHAR(100),
  IsVisible VARCHAR(1),
  SortID INT,
  PRIMARY KEY (ModuleID),
  UNIQUE KEY UX_sys_ModuleFileList_isid (isid)
);

-- sys_Period (DRAROVIO.Models/src/ModelsSystem/sys_Period.cs)
CREATE TABLE sys_Period (
  isid INT NOT NULL AUTO_INCREMENT,
  Period VARCHAR(7) NOT NULL,
  StartDate DATETIME,
  EndDate DATETIME,
  IsCurrentPeriod VARCHAR(2),
  PRIMARY KEY (Period),
  UNIQUE KEY UX_sys_Period_isid (isid)
);

-- tb_CommDataDictType (DRAROVIO.Models/src/tb_CommDataDictType.cs)
CREATE TABLE tb_CommDataDictType (
  isid INT NOT NULL AUTO_INCREMENT,
  DataType INT NOT NULL,
  TypeName VARCHAR(20),
  PRIMARY KEY (DataType),
  UNIQUE KEY UX_tb_CommDataDictType_isid (isid)
);

-- tb_customer_order (DRAROVIO.Models/src/tb_customer_order.cs)
CREATE TABLE tb_customer_order (
  f_id VARCHAR(50) NOT NULL,
  f_order_date DATETIME,
  f_order_code VARCHAR(50),
  f_customer_code VARCHAR(50),
  CustomerName VARCHAR(50),
  f_is_expedite INT,
  f_contract_number VARCHAR(50),
  f_total_qty DECIMAL(18,4),
  f_total_wt DECIMAL(18,4),
  f_current_state INT,
  DocSource VARCHAR(50),
  f_flow_id VARCHAR(50),
  f_description VARCHAR(500),
  f_creator_time DATETIME,
  f_creator_user_id VARCHAR(50),
  f_last_modify_time DATETIME,
  f_last_modify_user_id VARCHAR(50),
  f_delete_time DATETIME,
  f_delete_user_id VARCHAR(50),
  f_delete_mark VARCHAR(50),
  f_flow_task_id VARCHAR(50),
  f_flow_state INT,
  f_tenant_id VARCHAR(50),
  FlagApp VARCHAR(2),
  AppUser VARCHAR(20),
  AppDate DATETIME,
  PRIMARY KEY (f_id)
);

-- tb_customer_order_detail (DRAROVIO.Models/src/tb_customer_order_detail.cs)
CREATE TABLE tb_customer_order_detail (
  f_id VARCHAR(50) NOT NULL,
  f_customer_code VARCHAR(50),
  f_order_id VARCHAR(50),
  f_product_id VARCHAR(50),
  f_WoolSpec VARCHAR(50),
  f_receipe_id VARCHAR(50),
  f_color_code VARCHAR(50),
  f_contract_number VARCHAR(50),
  f_color_name VARCHAR(50),
  f_order_code VARCHAR(50),
  f_order_date DATETIME,
  f_qty DECIMAL(18,4),
  f_wt DECIMAL(18,4),
  f_related_wt DECIMAL(18,4),
  f_sync_qty DECIMAL(18,4),
  f_current_state INT,
  f_description VARCHAR(500),
  f_creator_time DATETIME,
  f_creator_user_id VARCHAR(50),
  f_last_modify_time DATETIME,
  f_last_modify_user_id VARCHAR(50),
  f_delete_time DATETIME,
  f_delete_user_id VARCHAR(50),
  f_delete_mark VARCHAR(50),
  f_flow_task_id VARCHAR(50),
  f_flow_state INT,
  f_tenant_id VARCHAR(50),
  f_source_rowId VARCHAR(50),
  f_sort SMALLINT,
  f_batch_no VARCHAR(50),
  PRIMARY KEY (f_id),
  KEY IX_tb_customer_order_detail_f_order_code (f_order_code)
);

-- tb_CustomerColor (DRAROVIO.Models/src/tb_CustomerColor.cs)
CREATE TABLE tb_CustomerColor (
  isid INT NOT NULL AUTO_INCREMENT,
  GUID VARCHAR(32) NOT NULL,
  ColorID VARCHAR(20),
  f_id VARCHAR(50),
  CustomerCode VARCHAR(20),
  ColorName VARCHAR(40),
  WTYunRanJi DECIMAL(18,4),
  WTBingCuSuan DECIMAL(18,4),
  WTXiuBuJi DECIMAL(18,4),
  WT209 DECIMAL(18,4),
  WTBaoXianFen DECIMAL(18,4),
  WTYeJian DECIMAL(18,4),
  Remark VARCHAR(400),
  CreationDate DATETIME,
  CreatedBy VARCHAR(20),
  LastUpdateDate DATETIME,
  LastUpdatedBy VARCHAR(20),
  AppUser VARCHAR(20),
  AppDate DATETIME,
  FlagApp VARCHAR(2),
  FlagDelete VARCHAR(2),
  WashWaterCount DECIMAL(18,4),
  WashWater DECIMAL(18,4),
  WTGuSheJi DECIMAL(18,4),
  WTPingHuaJi DECIMAL(18,4),
  WTPengShongJi DECIMAL(18,4),
  WTGuiYou DECIMAL(18,4),
  PRIMARY KEY (GUID),
  UNIQUE KEY UX_tb_CustomerColor_isid (isid)
);

-- tb_CustomerColorDetail (DRAROVIO.Models/src/tb_CustomerColorDetail.cs)
CREATE TABLE tb_CustomerColorDetail (
  isid INT NOT NULL AUTO_INCREMENT,
  GUID VARCHAR(32),
  f_id VARCHAR(50),
  f_order_id VARCHAR(50),
  Queue DECIMAL(18,4),
  ColorID VARCHAR(20),
  DyeName VARCHAR(20),
  WT DECIMAL(18,4),
  Remark VARCHAR(400),
  CreatedBy VARCHAR(20),
  CreationDate DATETIME,
  LastUpdatedBy VARCHAR(20),
  LastUpdateDate DATETIME,
  PRIMARY KEY (isid),
  KEY IX_tb_CustomerColorDetail_GUID (GUID)
);

-- tb_CustomerColors (DRAROVIO.Models/src/tb_CustomerColors.cs)
CREATE TABLE tb_CustomerColors (
  isid INT NOT NULL AUTO_INCREMENT,
  GUID VARCHAR(32),
  f_id VARCHAR(50),
  f_order_id VARCHAR(50),
  CustomerCode VARCHAR(20),
  CustomerName VARCHAR(40),
  CreationDate DATETIME,
  CreatedBy VARCHAR(20),
  PRIMARY KEY (isid),
  KEY IX_tb_CustomerColors_GUID (GUID)
);

-- tb_DyePlaneNew (DRAROVIO.Models/src/tb_DyePlaneNew.cs)
CREATE TABLE tb_DyePlaneNew (
  isid INT NOT NULL AUTO_INCREMENT,
  PlaneID VARCHAR(20) NOT NULL,
  DocDate DATETIME,
  Period VARCHAR(7),
  WorkType VARCHAR(40),
  TotalWT DECIMAL(18,4),
  Remark VARCHAR(400),
  CreationDate DATETIME,
  CreatedBy VARCHAR(20),
  LastUpdateDate DATETIME,
  LastUpdatedBy VARCHAR(20),
  AppUser VARCHAR(20),
  AppDate DATETIME,
  FlagApp VARCHAR(2),
  FlagDelete VARCHAR(2),
  Summary VARCHAR(1000),
  Status INT,
  OkWT DECIMAL(18,4),
  FlagPeriod VARCHAR(2),
  PRIMARY KEY (PlaneID),
  UNIQUE KEY UX_tb_DyePlaneNew_isid (isid)
);

-- tb_DyePlaneNewDetail (DRAROVIO.Models/src/tb_DyePlaneNewDetail.cs)
CREATE TABLE tb_DyePlaneNewDetail (
  isid INT NOT NULL AUTO_INCREMENT,
  RowID VARCHAR(32),
  PlaneID VARCHAR(20),
  f_id VARCHAR(50),
  ContactType VARCHAR(20),
  ProductCode VARCHAR(50),
  VatID VARCHAR(10),
  VatSort INT,
  CustomerCode VARCHAR(20),
  CustomerName VARCHAR(100),
  WoolSpec VARCHAR(20),
  WT DECIMAL(18,4),
  ColorGUID VARCHAR(32),
  Status INT,
  PORowIndex INT,
  CreationDate DATETIME,
  CreatedBy VARCHAR(20),
  LastUpdateDate DATETIME,
  LastUpdatedBy VARCHAR(20),
  Sync_SOQty DECIMAL(18,4),
  Temperature INT,
  Insulationtime DECIMAL(18,4),
  ContactNo VARCHAR(20),
  Remark VARCHAR(1000),
  f_related_order_rowIndex VARCHAR(50),
  PRIMARY KEY (isid),
  KEY IX_tb_DyePlaneNewDetail_PlaneID (PlaneID)
);

-- tb_DyePlaneNewDetailColor (DRAROVIO.Models/src/tb_DyePlaneNewDetailColor.cs)
CREATE TABLE tb_DyePlaneNewDetailColor (
  isid INT NOT NULL AUTO_INCREMENT,
  Queue INT,
  PlaneID VARCHAR(20),
  RowID VARCHAR(32),
  ColorID VARCHAR(20),
  DyeName VARCHAR(20),
  WT DECIMAL(18,4),
  TotalWT DECIMAL(18,4),
  Remark VARCHAR(400),
  CreationDate DATETIME,
  CreatedBy VARCHAR(20),
  LastUpdateDate DATETIME,
  LastUpdatedBy VARCHAR(20),
  PRIMARY KEY (isid),
  KEY IX_tb_DyePlaneNewDetailColor_PlaneID (PlaneID)
);

-- tb_DyeSI (DRAROVIO.Models/src/tb_DyeSI.cs)
CREATE TABLE tb_DyeSI (
  isid INT NOT NULL AUTO_INCREMENT,
  DocNo VARCHAR(20) NOT NULL,
  Period VARCHAR(7),
  FlagPeriod VARCHAR(2),
  DocDate DATETIME,
  Remark VARCHAR(1000),
  CreatedBy VARCHAR(20),
  CreationDate DATETIME,
  LastUpdateDate DATETIME,
  LastUpdatedBy VARCHAR(20),
  FlagApp VARCHAR(2),
  AppUser VARCHAR(20),
  AppDate DATETIME,
  FlagDelete VARCHAR(2),
  PRIMARY KEY (DocNo),
  UNIQUE KEY UX_tb_DyeSI_isid (isid)
);

-- tb_DyeSIs (DRAROVIO.Models/src/tb_DyeSIs.cs)
CREATE TABLE tb_DyeSIs (
  isid INT NOT NULL AUTO_INCREMENT,
  DocNo VARCHAR(20),
  DyeName VARCHAR(40),
  ProductCode VARCHAR(40),
  Qty DECIMAL(18,4),
  Price DECIMAL(18,4),
  Amount DECIMAL(18,4),
  Remark VARCHAR(1000),
  CreatedBy VARCHAR(20),
  CreationDate DATETIME,
  LastUpdateDate DATETIME,
  LastUpdatedBy VARCHAR(20),
  PRIMARY KEY (isid),
  KEY IX_tb_DyeSIs_DocNo (DocNo)
);

-- tb_Finance (DRAROVIO.Models/src/tb_Finance.cs)
CREATE TABLE tb_Finance (
  isid INT NOT NULL AUTO_INCREMENT,
  DocNo VARCHAR(20) NOT NULL,
  DocDate DATETIME,
  Period VARCHAR(7),
  RefDocNo VARCHAR(20),
  RefDocDate DATETIME,
  CustomerCode VARCHAR(20),
  CustomerName VARCHAR(100),
  TotalWT DECIMAL(18,4),
  TotalAmount DECIMAL(18,4),
  Price DECIMAL(18,4),
  Remark VARCHAR(1000),
  CreationDate DATETIME,
  CreatedBy VARCHAR(20),
  LastUpdateDate DATETIME,
  LastUpdatedBy VARCHAR(20),
  FlagApp VARCHAR(2),
  FlagDelete VARCHAR(2),
  AppDate DATETIME,
  AppUser VARCHAR(20),
  FlagPeriod VARCHAR(2),
  PRIMARY KEY (DocNo),
  UNIQUE KEY UX_tb_Finance_isid (isid)
);

-- tb_FinanceDetail (DRAROVIO.Models/src/tb_FinanceDetail.cs)
CREATE TABLE tb_FinanceDetail (
  isid INT NOT NULL AUTO_INCREMENT,
  VatRowID VARCHAR(32),
  ContactNo VARCHAR(20),
  BatchNo VARCHAR(32),
  DocNo VARCHAR(20),
  ColorID VARCHAR(20),
  ColorName VARCHAR(40),
  VatID VARCHAR(20),
  PlaneID VARCHAR(20),
  WoolSpec VARCHAR(20),
  WT DECIMAL(18,4),
  Price DECIMAL(18,4),
  Amount DECIMAL(18,4),
  Remark VARCHAR(1000),
  CreationDate DATETIME,
  CreatedBy VARCHAR(40),
  LastUpdateDate DATETIME,
  LastUpdatedBy VARCHAR(20),
  PRIMARY KEY (isid),
  KEY IX_tb_FinanceDetail_DocNo (DocNo)
);

-- tb_Inventory (DRAROVIO.Models/src/tb_Inventory.cs)
CREATE TABLE tb_Inventory (
  isid INT NOT NULL AUTO_INCREMENT,
  DocNo VARCHAR(20) NOT NULL,
  Period VARCHAR(7),
  DocDate DATETIME,
  CustomerCode VARCHAR(20),
  CustomerName VARCHAR(100),
  Remark VARCHAR(1000),
  CreationDate DATETIME,
  CreatedBy VARCHAR(20),
  LastUpdateDate DATETIME,
  LastUpdatedBy VARCHAR(20),
  FlagApp VARCHAR(2),
  AppDate DATETIME,
  AppUser VARCHAR(20),
  FlagPeriod VARCHAR(2),
  PRIMARY KEY (DocNo),
  UNIQUE KEY UX_tb_Inventory_isid (isid)
);

-- tb_InventoryDetail (DRAROVIO.Models/src/tb_InventoryDetail.cs)
CREATE TABLE tb_InventoryDetail (
  isid INT NOT NULL AUTO_INCREMENT,
  BatchNo VARCHAR(32),
  ContactNo VARCHAR(20),
  VatRowID VARCHAR(32),
  DocNo VARCHAR(20),
  ColorID VARCHAR(20),
  ColorName VARCHAR(40),
  VatID VARCHAR(20),
  PlaneID VARCHAR(20),
  WoolSpec VARCHAR(20),
  WT DECIMAL(18,4),
  Remark VARCHAR(1000),
  CreationDate DATETIME,
  CreatedBy VARCHAR(40),
  LastUpdateDate DATETIME,
  LastUpdatedBy VARCHAR(20),
  Number VARCHAR(50),
  PRIMARY KEY (isid),
  KEY IX_tb_InventoryDetail_DocNo (DocNo)
);

-- tb_pack (DRAROVIO.Models/src/tb_pack.DRAROVIO.Models.cs)
CREATE TABLE tb_pack (
  f_id VARCHAR(50) NOT NULL,
  f_order_date DATETIME,
  f_customer_id VARCHAR(50),
  f_related_order_id VARCHAR(50),
  f_related_order_code VARCHAR(50),
  f_related_order_rowIndex VARCHAR(50),
  f_product_id VARCHAR(50),
  f_receipe_id VARCHAR(50),
  f_color_code VARCHAR(50),
  f_color_name VARCHAR(50),
  f_related_wt DECIMAL(18,4),
  f_related_qty DECIMAL(18,4),
  f_customer_stand_wt DECIMAL(18,4),
  f_stand_pack_qty DECIMAL(18,4),
  f_pack_wt DECIMAL(18,4),
  f_contract_number VARCHAR(50),
  f_qty DECIMAL(18,4),
  f_bulk_wt DECIMAL(18,4),
  f_current_state INT,
  f_description VARCHAR(500),
  f_creator_time DATETIME,
  f_creator_user_id VARCHAR(50),
  f_last_modify_time DATETIME,
  f_last_modify_user_id VARCHAR(50),
  f_delete_time DATETIME,
  f_delete_user_id VARCHAR(50),
  f_delete_mark VARCHAR(50),
  f_flow_id VARCHAR(100),
  f_flow_task_id VARCHAR(100),
  f_flow_state INT,
  f_tenant_id VARCHAR(50),
  f_batch_no VARCHAR(50),
  f_print_qty INT,
  PRIMARY KEY (f_id)
);

-- tb_PlaneSI (DRAROVIO.Models/src/tb_PlaneSI.DRAROVIO.Models.cs)
CREATE TABLE tb_PlaneSI (
  isid INT NOT NULL AUTO_INCREMENT,
  DocNo VARCHAR(20) NOT NULL,
  Period VARCHAR(7),
  DocDate DATETIME,
  RefPlaneID VARCHAR(20),
  FlagApp VARCHAR(2),
  AppUser VARCHAR(40),
  AppDate DATETIME,
  CreationDate DATETIME,
  CreatedBy VARCHAR(40),
  LastUpdateDate DATETIME,
  LastUpdatedBy VARCHAR(40),
  FlagPeriod VARCHAR(2),
  PRIMARY KEY (DocNo),
  UNIQUE KEY UX_tb_PlaneSI_isid (isid)
);

-- tb_PlaneSIs (DRAROVIO.Models/src/tb_PlaneSIs.DRAROVIO.Models.cs)
CREATE TABLE tb_PlaneSIs (
  isid INT NOT NULL AUTO_INCREMENT,
  DocNo VARCHAR(20),
  ContactNo VARCHAR(20),
  BatchNo VARCHAR(32),
  ProductCode VARCHAR(50),
  CustomerCode VARCHAR(20),
  CustomerName VARCHAR(100),
  ColorRowID VARCHAR(32),
  PORowIndex INT,
  ColorID VARCHAR(20),
  VatRowID VARCHAR(32),
  VatName VARCHAR(20),
  WoolSpec VARCHAR(20),
  RefWT DECIMAL(18,4),
  WT DECIMAL(18,4),
  LossWT DECIMAL(18,4),
  ColorName VARCHAR(40),
  CreationDate DATETIME,
  CreatedBy VARCHAR(40),
  Remark VARCHAR(1000),
  PRIMARY KEY (isid),
  KEY IX_tb_PlaneSIs_DocNo (DocNo)
);

-- tb_PO (DRAROVIO.Models/src/tb_PO.DRAROVIO.Models.cs)
CREATE TABLE tb_PO (
  isid INT NOT NULL AUTO_INCREMENT,
  DocNo VARCHAR(20) NOT NULL,
  DocDate DATETIME,
  Period VARCHAR(7),
  CustomerCode VARCHAR(20),
  CustomerName VARCHAR(100),
  TotalWT DECIMAL(18,4),
  TotalQty DECIMAL(18,4),
  POType VARCHAR(20),
  TotalAmount DECIMAL(18,4),
  Remark VARCHAR(1000),
  CreatedBy VARCHAR(20),
  CreationDate DATETIME,
  LastUpdateDate DATETIME,
  LastUpdatedBy VARCHAR(20),
  FlagApp VARCHAR(2),
  AppUser VARCHAR(20),
  AppDate DATETIME,
  FlagDelete VARCHAR(2),
  FlagPeriod VARCHAR(2),
  PRIMARY KEY (DocNo),
  UNIQUE KEY UX_tb_PO_isid (isid)
);

-- tb_PODetail (DRAROVIO.Models/src/tb_PODetail.DRAROVIO.Models.cs)
CREATE TABLE tb_PODetail (
  isid INT NOT NULL AUTO_INCREMENT,
  DocNo VARCHAR(20),
  WoolSpec VARCHAR(20),
  ProductCode VARCHAR(50),
  ColorName VARCHAR(50),
  WT DECIMAL(18,4),
  PackQty DECIMAL(18,4),
  Qty DECIMAL(18,4),
  OtherQty DECIMAL(18,4),
  Sync_Qty DECIMAL(18,4),
  TotalQty DECIMAL(18,4),
  SingleWeight DECIMAL(18,4),
  Price DECIMAL(18,4),
  Amount DECIMAL(18,4),
  RowIndex VARCHAR(50),
  Remark VARCHAR(1000),
  CreationDate DATETIME,
  CreatedBy VARCHAR(20),
  LastUpdateDate DATETIME,
  LastUpdatedBy VARCHAR(20),
  PRIMARY KEY (isid),
  KEY IX_tb_PODetail_DocNo (DocNo)
);

-- tb_ReturnBack (DRAROVIO.Models/src/tb_ReturnBack.DRAROVIO.Models.cs)
CREATE TABLE tb_ReturnBack (
  isid INT NOT NULL AUTO_INCREMENT,
  DocNo VARCHAR(20) NOT NULL,
  Period VARCHAR(7),
  DocDate DATETIME,
  CustomerCode VARCHAR(20),
  CustomerName VARCHAR(100),
  TotalWT DECIMAL(18,4),
  Remark VARCHAR(1000),
  CreationDate DATETIME,
  CreatedBy VARCHAR(20),
  LastUpdateDate DATETIME,
  LastUpdatedBy VARCHAR(20),
  FlagApp VARCHAR(2),
  FlagDelete VARCHAR(2),
  AppDate DATETIME,
  AppUser VARCHAR(20),
  FlagPeriod VARCHAR(2),
  PRIMARY KEY (DocNo),
  UNIQUE KEY UX_tb_ReturnBack_isid (isid)
);

-- tb_ReturnBacks (DRAROVIO.Models/src/tb_ReturnBacks.DRAROVIO.Models.cs)
CREATE TABLE tb_ReturnBacks (
  isid INT NOT NULL AUTO_INCREMENT,
  VatRowID VARCHAR(32),
  DocNo VARCHAR(20),
  ColorID VARCHAR(20),
  ColorName VARCHAR(40),
  VatID VARCHAR(20),
  PlaneID VARCHAR(20),
  WoolSpec VARCHAR(20),
  WT DECIMAL(18,4),
  Number VARCHAR(50),
  Remark VARCHAR(1000),
  CreationDate DATETIME,
  CreatedBy VARCHAR(40),
  LastUpdateDate DATETIME,
  LastUpdatedBy VARCHAR(20),
  PRIMARY KEY (isid),
  KEY IX_tb_ReturnBacks_DocNo (DocNo)
);

-- tb_SO (DRAROVIO.Models/src/tb_SO.DRAROVIO.Models.cs)
CREATE TABLE tb_SO (
  isid INT NOT NULL AUTO_INCREMENT,
  DocNo VARCHAR(20) NOT NULL,
  DocDate DATETIME,
  Period VARCHAR(7),
  CustomerCode VARCHAR(20),
  CustomerName VARCHAR(100),
  ShipCompany VARCHAR(200),
  TotalWT DECIMAL(18,4),
  CarNo VARCHAR(20),
  CarDriver VARCHAR(20),
  CarDriverPhone VARCHAR(20),
  Remark VARCHAR(1000),
  DocSource VARCHAR(50),
  f_id VARCHAR(50),
  Status INT,
  CreationDate DATETIME,
  TotalAmount DECIMAL(18,4),
  CreatedBy VARCHAR(20),
  LastUpdateDate DATETIME,
  LastUpdatedBy VARCHAR(20),
  FlagApp VARCHAR(2),
  FlagDelete VARCHAR(2),
  AppDate DATETIME,
  AppUser VARCHAR(20),
  FlagPeriod VARCHAR(2),
  PRIMARY KEY (DocNo),
  UNIQUE KEY UX_tb_SO_isid (isid)
);

-- tb_SODetail (DRAROVIO.Models/src/tb_SODetail.cs)
CREATE TABLE tb_SODetail (
  isid INT NOT NULL AUTO_INCREMENT,
  BatchNo VARCHAR(32),
  ContactNo VARCHAR(20),
  VatRowID VARCHAR(32),
  DocType VARCHAR(50),
  ProductCode VARCHAR(50),
  DocNo VARCHAR(20),
  RefWT DECIMAL(18,4),
  ColorID VARCHAR(20),
  ColorName VARCHAR(40),
  VatID VARCHAR(20),
  PlaneID VARCHAR(20),
  SingleWeight DECIMAL(18,4),
  WoolSpec VARCHAR(20),
  WT DECIMAL(18,4),
  Qty DECIMAL(18,4),
  OtherQty DECIMAL(18,4),
  TotalQty DECIMAL(18,4),
  Remark VARCHAR(1000),
  RowIndex VARCHAR(50),
  f_id VARCHAR(50),
  f_order_id VARCHAR(50),
  f_related_order_rowIndex VARCHAR(50),
  CreationDate DATETIME,
  CreatedBy VARCHAR(40),
  LastUpdateDate DATETIME,
  LastUpdatedBy VARCHAR(20),
  Price DECIMAL(18,4),
  Amount DECIMAL(18,4),
  Number VARCHAR(50),
  PRIMARY KEY (isid),
  KEY IX_tb_SODetail_DocNo (DocNo)
);

-- tb_ST (DRAROVIO.Models/src/tb_ST.cs)
CREATE TABLE tb_ST (
  isid INT NOT NULL AUTO_INCREMENT,
  DocNo VARCHAR(20) NOT NULL,
  Period VARCHAR(7),
  DocDate DATETIME,
  Remark VARCHAR(1000),
  CreatedBy VARCHAR(40),
  CreationDate DATETIME,
  AppUser VARCHAR(40),
  AppDate DATETIME,
  FlagApp VARCHAR(2),
  FlagPeriod VARCHAR(2),
  PRIMARY KEY (DocNo),
  UNIQUE KEY UX_tb_ST_isid (isid)
);

-- tb_STS (DRAROVIO.Models/src/tb_STS.cs)
CREATE TABLE tb_STS (
  isid INT NOT NULL AUTO_INCREMENT,
  DocNo VARCHAR(20),
  CustomerCode VARCHAR(20),
  CustomerName VARCHAR(50),
  WoolSpec VARCHAR(20),
  RIQty DECIMAL(18,4),
  Qty DECIMAL(18,4),
  Remark VARCHAR(200),
  PRIMARY KEY (isid),
  KEY IX_tb_STS_DocNo (DocNo)
);

-- tb_Transfer (DRAROVIO.Models/src/tb_Transfer.cs)
CREATE TABLE tb_Transfer (
  isid INT NOT NULL AUTO_INCREMENT,
  DocNo VARCHAR(20) NOT NULL,
  DocDate DATETIME,
  Period VARCHAR(7),
  CustomerCodeI VARCHAR(20),
  CustomerNameInt VARCHAR(100),
  CustomerCodeO VARCHAR(20),
  CustomerNameOut VARCHAR(100),
  Remark VARCHAR(1000),
  CreationDate DATETIME,
  CreatedBy VARCHAR(20),
  FlagApp VARCHAR(2),
  AppUser VARCHAR(20),
  AppDate DATETIME,
  LastUpdateDate DATETIME,
  LastUpdatedBy VARCHAR(20),
  DocType VARCHAR(2),
  FlagPeriod VARCHAR(2),
  PRIMARY KEY (DocNo),
  UNIQUE KEY UX_tb_Transfer_isid (isid)
);

-- tb_Transfers (DRAROVIO.Models/src/tb_Transfers.cs)
CREATE TABLE tb_Transfers (
  isid INT NOT NULL AUTO_INCREMENT,
  DocNo VARCHAR(20),
  WoolSpec VARCHAR(20),
  WT DECIMAL(18,4),
  Remark VARCHAR(200),
  CreationDate DATETIME,
  CreatedBy VARCHAR(20),
  LastUpdateDate DATETIME,
  LastUpdatedBy VARCHAR(20),
  PRIMARY KEY (isid),
  KEY IX_tb_Transfers_DocNo (DocNo)
);

-- Tables without a model class in DRAROVIO.Models.

-- sys_CompanyInfo (bllCompanyInfo/dalCompanyInfo): one row, key CompanyCode.
CREATE TABLE sys_CompanyInfo (
  ISID INT NOT NULL AUTO_INCREMENT,
  CompanyCode VARCHAR(20) NOT NULL,
  NativeName VARCHAR(100),
  EnglishName VARCHAR(100),
  Address VARCHAR(200),
  Tel VARCHAR(50),
  Fax VARCHAR(50),
  CreatedBy VARCHAR(20),
  CreationDate DATETIME,
  LastUpdateDate DATETIME,
  LastUpdatedBy VARCHAR(20),
  PRIMARY KEY (CompanyCode),
  UNIQUE KEY UX_sys_CompanyInfo_ISID (ISID)
);

-- tb_AttachFile (dalAttachFile): attachments of a document (DocID).
CREATE TABLE tb_AttachFile (
  isid INT NOT NULL AUTO_INCREMENT,
  DocID VARCHAR(50),
  FileName VARCHAR(200),
  FileBody LONGBLOB,
  CreatedBy VARCHAR(20),
  CreationDate DATETIME,
  PRIMARY KEY (isid),
  KEY IX_tb_AttachFile_DocID (DocID)
);

-- sys_DataSN: counters behind sp_sys_GetDataSN (customers C, drivers J, dyes RL, wool specs GG,
-- vats VA, colour recipes PF).
CREATE TABLE sys_DataSN (
  DataCode VARCHAR(20) NOT NULL,
  CurrentValue INT NOT NULL DEFAULT 0,
  PRIMARY KEY (DataCode)
);

-- tb_CommonDataDict: the common dictionary whose types tb_CommDataDictType lists; the four views
-- below are its slices (DataType 1 shifts, 2 SO status, 3 PO type, 4 transfer type).
CREATE TABLE tb_CommonDataDict (
  isid INT NOT NULL AUTO_INCREMENT,
  DataType INT NOT NULL,
  TypeID INT NOT NULL,
  TypeName VARCHAR(50),
  PRIMARY KEY (isid),
  UNIQUE KEY UX_tb_CommonDataDict (DataType, TypeID)
);

CREATE VIEW vw_WorkType AS SELECT D.TypeID, D.TypeName FROM tb_CommonDataDict D WHERE D.DataType = 1;
CREATE VIEW vw_SOStatus AS SELECT D.TypeID, D.TypeName FROM tb_CommonDataDict D WHERE D.DataType = 2;
CREATE VIEW vw_POType AS SELECT D.TypeID, D.TypeName FROM tb_CommonDataDict D WHERE D.DataType = 3;
CREATE VIEW vw_TransferDocType AS SELECT D.TypeID, D.TypeName FROM tb_CommonDataDict D WHERE D.DataType = 4;
