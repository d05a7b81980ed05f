-- System database: users, menus, rights, data sets, messages, logs and per-user settings.
-- Its name is the code's Globals.DEF_SYSTEM_DB; DatabaseProvider.SystemDatabase points at it
-- and every dal class that sets _Database = DatabaseProvider.SystemDatabase reads these tables.
--
-- Procedure parameters throughout database/: a caller that adds the parameter "@Name" (or "Name")
-- reaches the MariaDB parameter named Name, with no prefix and the caller's exact spelling
-- (e.g. @DocNo -> DocNo, @DatasetID -> DatasetID). MariaDB has no parameter defaults, so every
-- declared parameter is one the caller always sends. Inside the bodies a parameter hides a column
-- of the same name, so columns are always written with their table alias.
-- Table-valued functions of the code (dbo.ufn_GetRowIndexAOrderID, dbo.ufn_GetChildGroups,
-- dbo.ufn_Split) are procedures here: CALL ufn_X(args) fills the temporary table ufn_X, which the
-- statement then reads in place of dbo.ufn_X(args).

CREATE DATABASE IF NOT EXISTS belsano5_System CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
USE belsano5_System;

-- sys_AdvancedFormConfig (DRAROVIO.Models/src/WordBookModels.cs)
CREATE TABLE sys_AdvancedFormConfig (
  isid INT NOT NULL AUTO_INCREMENT,
  RowID VARCHAR(50) NOT NULL,
  Account VARCHAR(50),
  SystemID VARCHAR(50),
  ProgramID VARCHAR(50),
  StyleID VARCHAR(40),
  ApplyType VARCHAR(20),
  GroupsOrUsers VARCHAR(500),
  Remark VARCHAR(400),
  Fields LONGBLOB,
  PRIMARY KEY (RowID),
  UNIQUE KEY UX_sys_AdvancedFormConfig_isid (isid)
);

-- sys_FieldNameDefs (DRAROVIO.Models/src/sys_FieldNameDefs.cs)
CREATE TABLE sys_FieldNameDefs (
  isid INT NOT NULL AUTO_INCREMENT,
  TableName VARCHAR(50),
  FieldName VARCHAR(50),
  DisplayName VARCHAR(100),
  Remark VARCHAR(200),
  FlagDisplay VARCHAR(1),
  FieldType VARCHAR(50),
  DBName VARCHAR(100),
  FieldOrder INT,
  PRIMARY KEY (isid)
);

-- sys_LogOperation (DRAROVIO.Models/src/sys_LogOperation.cs)
CREATE TABLE sys_LogOperation (
  isid INT NOT NULL AUTO_INCREMENT,
  OperationType VARCHAR(40),
  OperationTime DATETIME,
  Account VARCHAR(20),
  FormName VARCHAR(50),
  FormCaption VARCHAR(100),
  MenuName VARCHAR(50),
  MSG VARCHAR(200),
  PRIMARY KEY (isid)
);

-- sys_SystemSettings (DRAROVIO.Models/src/sys_SystemSettings.cs)
CREATE TABLE sys_SystemSettings (
  isid INT NOT NULL AUTO_INCREMENT,
  RowID VARCHAR(50) NOT NULL,
  ParamType VARCHAR(20),
  ParamCode VARCHAR(50),
  ParamName VARCHAR(100),
  ParamDataType VARCHAR(10),
  ParamValue VARCHAR(500),
  ParamList VARCHAR(500),
  Description VARCHAR(500),
  PRIMARY KEY (RowID),
  UNIQUE KEY UX_sys_SystemSettings_isid (isid)
);

-- sys_SystemSettingsByUser (DRAROVIO.Models/src/sys_SystemSettingsByUser.cs)
CREATE TABLE sys_SystemSettingsByUser (
  isid INT NOT NULL AUTO_INCREMENT,
  RowID VARCHAR(50),
  UserID VARCHAR(20),
  ParamCode VARCHAR(50),
  ParamName VARCHAR(100),
  ParamValue VARCHAR(500),
  ParamList VARCHAR(500),
  Description VARCHAR(500),
  PRIMARY KEY (isid)
);

-- sys_UserCustomAction (DRAROVIO.Models/src/sys_UserCustomAction.cs)
CREATE TABLE sys_UserCustomAction (
  isid INT NOT NULL AUTO_INCREMENT,
  RowID VARCHAR(100) NOT NULL,
  Account VARCHAR(50),
  FormFullName VARCHAR(250),
  MenuName VARCHAR(100),
  ButtonName VARCHAR(100),
  SizeW INT,
  SizeH INT,
  RowIndex INT,
  OrderID INT,
  CreationDate DATETIME,
  CreatedBy VARCHAR(20),
  PRIMARY KEY (RowID),
  UNIQUE KEY UX_sys_UserCustomAction_isid (isid)
);

-- tb_DataSet (DRAROVIO.Models/src/tb_DataSet.cs)
CREATE TABLE tb_DataSet (
  isid INT NOT NULL AUTO_INCREMENT,
  DataSetID VARCHAR(20) NOT NULL,
  DataSetName VARCHAR(80),
  DatabaseType VARCHAR(10),
  RemoteServerIP VARCHAR(50),
  RemoteServerPort INT,
  LocalServerIP VARCHAR(50),
  LocalServerPort INT,
  DBName VARCHAR(250),
  DBUserName VARCHAR(50),
  DBUserPassword VARCHAR(250),
  Remark VARCHAR(500),
  PermissionInherited VARCHAR(1),
  IsVisible VARCHAR(1),
  PRIMARY KEY (DataSetID),
  UNIQUE KEY UX_tb_DataSet_isid (isid)
);

-- tb_MyActions (DRAROVIO.Models/src/tb_MyActions.cs)
CREATE TABLE tb_MyActions (
  isid INT NOT NULL AUTO_INCREMENT,
  ActionName VARCHAR(20),
  ActionValue INT,
  AuthorityValue INT,
  PRIMARY KEY (isid)
);

-- tb_MyFormTagName (DRAROVIO.Models/src/tb_MyFormTagName.cs)
CREATE TABLE tb_MyFormTagName (
  isid INT NOT NULL AUTO_INCREMENT,
  DataSetID VARCHAR(20),
  MenuName VARCHAR(20),
  TagName VARCHAR(20),
  TagValue INT,
  PRIMARY KEY (isid)
);

-- tb_MyGroup (DRAROVIO.Models/src/tb_MyGroup.cs)
CREATE TABLE tb_MyGroup (
  isid INT NOT NULL AUTO_INCREMENT,
  RowID VARCHAR(32) NOT NULL,
  DataSetID VARCHAR(20),
  GroupCode VARCHAR(20),
  GroupName VARCHAR(40),
  ParentGroupCode VARCHAR(20),
  EnglishName VARCHAR(100),
  ShortName VARCHAR(20),
  AttributeCodes VARCHAR(50),
  Owner1 VARCHAR(40),
  Owner2 VARCHAR(40),
  OwnerTel1 VARCHAR(20),
  OwnerTel2 VARCHAR(20),
  TelInner VARCHAR(20),
  Fax VARCHAR(20),
  Address VARCHAR(400),
  WebSite VARCHAR(200),
  PostCode VARCHAR(20),
  ReportTitle VARCHAR(100),
  IsVisible VARCHAR(1),
  Description VARCHAR(400),
  CreatedBy VARCHAR(20),
  CreationDate DATETIME,
  LastUpdateDate DATETIME,
  LastUpdatedBy VARCHAR(20),
  PRIMARY KEY (RowID),
  UNIQUE KEY UX_tb_MyGroup_isid (isid)
);

-- tb_MyGroupRole (DRAROVIO.Models/src/tb_MyGroupRole.cs)
CREATE TABLE tb_MyGroupRole (
  isid INT NOT NULL AUTO_INCREMENT,
  DataSetID VARCHAR(20),
  GroupCode VARCHAR(30),
  RoleID VARCHAR(30),
  PRIMARY KEY (isid)
);

-- tb_MyGroupUser (DRAROVIO.Models/src/tb_MyGroupUser.cs)
CREATE TABLE tb_MyGroupUser (
  isid INT NOT NULL AUTO_INCREMENT,
  DataSetID VARCHAR(20),
  GroupCode VARCHAR(30),
  Account VARCHAR(30),
  PRIMARY KEY (isid)
);

-- tb_MyMenu (DRAROVIO.Models/src/tb_MyMenu.cs)
CREATE TABLE tb_MyMenu (
  isid INT NOT NULL AUTO_INCREMENT,
  RowID VARCHAR(32) NOT NULL,
  DataSetID VARCHAR(20),
  ModuleID INT,
  MenuName VARCHAR(50),
  ParentMenuName VARCHAR(50),
  MenuCaption VARCHAR(50),
  Actions INT,
  MenuType VARCHAR(20),
  FormNamespace VARCHAR(200),
  Parameters VARCHAR(50),
  PRIMARY KEY (RowID),
  UNIQUE KEY UX_tb_MyMenu_isid (isid)
);

-- tb_MyRole (DRAROVIO.Models/src/tb_MyRole.cs)
CREATE TABLE tb_MyRole (
  isid INT NOT NULL AUTO_INCREMENT,
  RowID VARCHAR(32) NOT NULL,
  DataSetID VARCHAR(20),
  RoleID VARCHAR(30),
  RoleName VARCHAR(100),
  Description VARCHAR(150),
  CreationDate DATETIME,
  CreatedBy VARCHAR(50),
  LastUpdateDate DATETIME,
  LastUpdatedBy VARCHAR(20),
  PRIMARY KEY (RowID),
  UNIQUE KEY UX_tb_MyRole_isid (isid)
);

-- tb_MyRoleActions (DRAROVIO.Models/src/tb_MyRoleActions.cs)
CREATE TABLE tb_MyRoleActions (
  isid INT NOT NULL AUTO_INCREMENT,
  DataSetID VARCHAR(20),
  RoleID VARCHAR(30),
  MenuName VARCHAR(50),
  Actions INT,
  PRIMARY KEY (isid)
);

-- tb_MyUserRoles (DRAROVIO.Models/src/tb_MyUserRoles.cs)
CREATE TABLE tb_MyUserRoles (
  isid INT NOT NULL AUTO_INCREMENT,
  DataSetID VARCHAR(20),
  Account VARCHAR(30),
  RoleID VARCHAR(30),
  RoleName VARCHAR(30),
  ExpireDate DATETIME,
  Description VARCHAR(250),
  CreateTime DATETIME,
  CreateUser VARCHAR(20),
  PRIMARY KEY (isid)
);

-- Tables without a model class in DRAROVIO.Models (columns from the SQL and forms that use them).

-- tb_MyUser: login users (LoginSystemAuth reads Account, Password, UserName, FlagAdmin, DataSets).
-- Password holds the text KeyProvider.Default.Encrypt gives; DataSets the user's DataSetIDs, comma separated.
CREATE TABLE tb_MyUser (
  isid INT NOT NULL AUTO_INCREMENT,
  Account VARCHAR(30) NOT NULL,
  UserName VARCHAR(50),
  Password VARCHAR(100),
  FlagAdmin VARCHAR(1),
  DataSets VARCHAR(500),
  CreationDate DATETIME,
  CreatedBy VARCHAR(20),
  LastUpdateDate DATETIME,
  LastUpdatedBy VARCHAR(20),
  PRIMARY KEY (Account),
  UNIQUE KEY UX_tb_MyUser_isid (isid)
);

-- sys_LogLogin (dalLog): LoginType 'I' = login, anything else = logout.
CREATE TABLE sys_LogLogin (
  isid INT NOT NULL AUTO_INCREMENT,
  Account VARCHAR(30),
  LoginResult VARCHAR(50),
  CurrentTime DATETIME,
  IP VARCHAR(50),
  MAC VARCHAR(50),
  LoginType VARCHAR(1),
  PRIMARY KEY (isid)
);

-- sys_Message (dalMessageCenter): broadcast messages; MessageType 'System' shows in the status bar.
CREATE TABLE sys_Message (
  isid INT NOT NULL AUTO_INCREMENT,
  Message VARCHAR(2000),
  MessageType VARCHAR(20),
  PublishDate DATETIME,
  PRIMARY KEY (isid)
);

-- sys_MSG_Queue (dalMessageCenter, usp_GetMessageByUser): messages to an account
-- (AccountOrGroupType 1) or to a group (AccountOrGroupType 2).
CREATE TABLE sys_MSG_Queue (
  isid INT NOT NULL AUTO_INCREMENT,
  MessageID VARCHAR(50) NOT NULL,
  AccountOrGroupID VARCHAR(30),
  AccountOrGroupType INT,
  MessageType INT,
  Message TEXT,
  SendTime DATETIME,
  SendUser VARCHAR(30),
  PRIMARY KEY (MessageID),
  UNIQUE KEY UX_sys_MSG_Queue_isid (isid)
);

-- sys_MSG_Read (dalMessageCenter.MakeRead)
CREATE TABLE sys_MSG_Read (
  isid INT NOT NULL AUTO_INCREMENT,
  MessageID VARCHAR(50),
  AccountID VARCHAR(30),
  ReadTime DATETIME,
  PRIMARY KEY (isid),
  KEY IX_sys_MSG_Read (MessageID, AccountID)
);

-- sys_AdvancedFilterConfig (dalAdvancedFilter): saved advanced searches.
CREATE TABLE sys_AdvancedFilterConfig (
  isid INT NOT NULL AUTO_INCREMENT,
  Account VARCHAR(30),
  Name VARCHAR(100),
  BusinessName VARCHAR(100),
  CreateDate DATETIME,
  `SQL` TEXT,
  AllFields LONGBLOB NOT NULL,
  AllSelectedFields LONGBLOB NOT NULL,
  PRIMARY KEY (isid),
  KEY IX_sys_AdvancedFilterConfig (Account, Name)
);

-- sys_UpgraderVersion (dalFileUpload): client upgrade packages.
CREATE TABLE sys_UpgraderVersion (
  isid INT NOT NULL AUTO_INCREMENT,
  UpgraderName VARCHAR(100),
  FileBody LONGBLOB,
  VersionNo VARCHAR(20),
  UploadTime DATETIME,
  UploadUser VARCHAR(30),
  PRIMARY KEY (isid),
  KEY IX_sys_UpgraderVersion (UpgraderName, UploadTime)
);

-- sys_BusinessTables (dalBusinessTables, DRAROVIO.SystemModule frmBusinessTables): document types; key RowID.
CREATE TABLE sys_BusinessTables (
  isid INT NOT NULL AUTO_INCREMENT,
  RowID VARCHAR(50) NOT NULL,
  ModuleID INT,
  SortID INT,
  DocCode VARCHAR(20),
  FormName VARCHAR(100),
  FormNameSpace VARCHAR(200),
  FormCaption VARCHAR(100),
  KeyFieldName VARCHAR(50),
  Table1 VARCHAR(50),
  Table1Name VARCHAR(100),
  Table2 VARCHAR(50),
  Table2Name VARCHAR(100),
  Table3 VARCHAR(50),
  Table3Name VARCHAR(100),
  Table4 VARCHAR(50),
  Table4Name VARCHAR(100),
  Table5 VARCHAR(50),
  Table5Name VARCHAR(100),
  CreationDate DATETIME,
  CreatedBy VARCHAR(20),
  LastUpdateDate DATETIME,
  LastUpdatedBy VARCHAR(20),
  PRIMARY KEY (RowID),
  UNIQUE KEY UX_sys_BusinessTables_isid (isid)
);

-- sys_DataSN: counters behind sp_sys_GetDataSN (dalBusinessTables numbers its rows here with 'ST').
CREATE TABLE sys_DataSN (
  DataCode VARCHAR(20) NOT NULL,
  CurrentValue INT NOT NULL DEFAULT 0,
  PRIMARY KEY (DataCode)
);
