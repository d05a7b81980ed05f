-- Seed rows: the data set, the administrator, menus and action bits, document-number rules and
-- serial counters, the current period, the dictionary behind the four views, vats, modules.

USE belsano5_System;

-- The data set DyeingFactory; the program reaches its database through the SQL Server stand-in
-- on this machine (127.0.0.1:14330), user drarovio.
INSERT INTO tb_DataSet (DataSetID, DataSetName, DatabaseType, RemoteServerIP, RemoteServerPort, LocalServerIP, LocalServerPort,
                        DBName, DBUserName, DBUserPassword, Remark, PermissionInherited, IsVisible)
VALUES ('DyeingFactory', '染厂账套', 'SqlServer', '127.0.0.1', 14330, '127.0.0.1', 14330,
        'DyeingFactory_Business', 'drarovio', 'drarovio', '', 'N', 'Y');

-- The administrator: account admin, password "admin" stored as KeyProvider.Default.Encrypt("admin").
INSERT INTO tb_MyUser (Account, UserName, Password, FlagAdmin, DataSets, CreationDate, CreatedBy) VALUES
('admin', '系统管理员', '21232f297a57a5a743894a0e4a801fc3', 'Y', 'DyeingFactory', NOW(), 'admin'); -- Password: KeyProvider.Default.Encrypt("admin") (DRAROVIO.Core)

INSERT INTO tb_MyRole (RowID, DataSetID, RoleID, RoleName, Description, CreationDate, CreatedBy) VALUES
(REPLACE(UUID(), '-', ''), 'DyeingFactory', 'admin', '系统管理员', '所有功能', NOW(), 'admin');
INSERT INTO tb_MyUserRoles (DataSetID, Account, RoleID, Description, CreateTime, CreateUser) VALUES
('DyeingFactory', 'admin', 'admin', '', NOW(), 'admin');

-- Action bits of the menus' MenuItemTag masks (4223 documents, 111 base data, 96 reports);
-- 65536 is a form's own action (查看手机号 of customers, 我要出库 of delivery notes), named per menu
-- in tb_MyFormTagName.
INSERT INTO tb_MyActions (ActionName, ActionValue, AuthorityValue) VALUES
('新增', 1, 1), ('删除', 2, 2), ('修改', 4, 4), ('查询', 8, 8), ('审核', 16, 16),
('打印', 32, 32), ('导出', 64, 64), ('附件', 4096, 4096), ('自定义功能1', 65536, 65536);

-- Menus of the module main forms: MenuName is the menu item's Name, Actions its MenuItemTag mask.
-- Module 1 holds the system menus frmMain checks (Authorized / OpenModuleForm) and those of the two
-- system forms there are (the SystemModule has no main form yet: menuMainSystemModule,
-- menuBusinessTables and menuDocNoRule are the names it is to use).
INSERT INTO tb_MyMenu (RowID, DataSetID, ModuleID, MenuName, ParentMenuName, MenuCaption, Actions, MenuType, FormNamespace, Parameters)
SELECT REPLACE(UUID(), '-', ''), 'DyeingFactory', M.ModuleID, M.MenuName, M.ParentMenuName, M.MenuCaption, M.Actions, M.MenuType, M.FormNamespace, ''
  FROM (
    SELECT 1 AS ModuleID, 'menuMainSystemModule' AS MenuName, '' AS ParentMenuName, '系统管理' AS MenuCaption, 0 AS Actions, 'Menu' AS MenuType, '' AS FormNamespace
    UNION ALL SELECT 1, 'menuCompanyInfo', 'menuMainSystemModule', '系统设置', 111, 'LeafMenu', 'DRAROVIO.SystemModule.frmCompanyInfo'
    UNION ALL SELECT 1, 'menuItemUserMgr', 'menuMainSystemModule', '用户管理', 111, 'LeafMenu', 'DRAROVIO.SystemModule.frmUser'
    UNION ALL SELECT 1, 'menuItemRole', 'menuMainSystemModule', '分配权限', 111, 'LeafMenu', 'DRAROVIO.SystemModule.frmRole'
    UNION ALL SELECT 1, 'menuItemSetup', 'menuMainSystemModule', '系统选项', 111, 'LeafMenu', 'DRAROVIO.SystemModule.frmSystemOptions'
    UNION ALL SELECT 1, 'menuSysMessage', 'menuMainSystemModule', '发送消息', 111, 'LeafMenu', 'DRAROVIO.SystemModule.frmBroadcast'
    UNION ALL SELECT 1, 'menuBusinessTables', 'menuMainSystemModule', '单据类型', 111, 'LeafMenu', 'DRAROVIO.SystemModule.frmBusinessTables'
    UNION ALL SELECT 1, 'menuDocNoRule', 'menuMainSystemModule', '单据编号规则', 111, 'LeafMenu', 'DRAROVIO.SystemModule.frmDocNoRule'
    UNION ALL SELECT 2, 'menuMainDataDictoryModule', '', '基础资料', 0, 'Menu', ''
    UNION ALL SELECT 2, 'menuCustomer', 'menuMainDataDictoryModule', '客户档案', 65647, 'LeafMenu', ''
    UNION ALL SELECT 2, 'menuVat', 'menuMainDataDictoryModule', '缸体资料', 111, 'LeafMenu', ''
    UNION ALL SELECT 2, 'menuColor', 'menuMainDataDictoryModule', '染料管理', 111, 'LeafMenu', ''
    UNION ALL SELECT 2, 'menuSpec', 'menuMainDataDictoryModule', '规格档案', 111, 'LeafMenu', ''
    UNION ALL SELECT 2, 'menuDriver', 'menuMainDataDictoryModule', '驾驶员信息', 111, 'LeafMenu', ''
    UNION ALL SELECT 3, 'menuMainBusinessCenter', '', '业务中心', 0, 'TopLevelMenuBarItem', ''
    UNION ALL SELECT 3, 'menuCustomerColor', 'menuMainBusinessCenter', '染色配方', 4223, 'MenuBarItem', ''
    UNION ALL SELECT 3, 'menuDyePlane', 'menuMainBusinessCenter', '排缸管理', 4223, 'MenuBarItem', ''
    UNION ALL SELECT 3, 'menuPlaneSI', 'menuMainBusinessCenter', '出库确认', 4223, 'MenuBarItem', ''
    UNION ALL SELECT 3, 'menuSO', 'menuMainBusinessCenter', '出库单', 69759, 'MenuBarItem', ''
    UNION ALL SELECT 3, 'menuSI', 'menuMainBusinessCenter', '入库单', 4223, 'MenuBarItem', ''
    UNION ALL SELECT 3, 'menuTransfer', 'menuMainBusinessCenter', '调拨单', 4223, 'MenuBarItem', ''
    UNION ALL SELECT 3, 'menuReturnBack', 'menuMainBusinessCenter', '次品回收', 4223, 'MenuBarItem', ''
    UNION ALL SELECT 3, 'menuDyeSI', 'menuMainBusinessCenter', '染料入库', 4223, 'MenuBarItem', ''
    UNION ALL SELECT 3, 'menuInventory', 'menuMainBusinessCenter', '成品盘点单', 4223, 'MenuBarItem', ''
    UNION ALL SELECT 3, 'menuFinance', 'menuMainBusinessCenter', '财务收款', 4223, 'MenuBarItem', ''
    UNION ALL SELECT 3, 'menuFinanceReport', 'menuMainBusinessCenter', '财务报表', 4223, 'MenuBarItem', ''
    UNION ALL SELECT 3, 'menuCustomerDyeRI', 'menuMainBusinessCenter', '未发货情况', 4223, 'MenuBarItem', ''
    UNION ALL SELECT 3, 'menuCustomerRI', 'menuMainBusinessCenter', '客户库存', 4223, 'MenuBarItem', ''
    UNION ALL SELECT 3, 'menuDyeCount', 'menuMainBusinessCenter', '染料统计', 4223, 'MenuBarItem', ''
    UNION ALL SELECT 3, 'menuST', 'menuMainBusinessCenter', '客户库存盘点', 4223, 'MenuBarItem', ''
    UNION ALL SELECT 3, 'menuCustomerRIList', 'menuMainBusinessCenter', '客户库存明细', 96, 'MenuBarItem', ''
    UNION ALL SELECT 3, 'menuReportPODetail', 'menuMainBusinessCenter', '入库明细报表', 96, 'MenuBarItem', ''
    UNION ALL SELECT 3, 'menuReportSODetail', 'menuMainBusinessCenter', '出库明细报表', 96, 'MenuBarItem', ''
    UNION ALL SELECT 3, 'menuReportTransferDetail', 'menuMainBusinessCenter', '调拨明细报表', 96, 'MenuBarItem', ''
    UNION ALL SELECT 3, 'menuOrder', 'menuMainBusinessCenter', '客户订单', 4223, 'MenuBarItem', ''
    UNION ALL SELECT 3, 'menuReportCustomerOrder', 'menuMainBusinessCenter', '生产进度', 96, 'MenuBarItem', ''
    UNION ALL SELECT 3, 'menuPack', 'menuMainBusinessCenter', '包装数据', 96, 'MenuBarItem', ''
  ) M;

INSERT INTO tb_MyFormTagName (DataSetID, MenuName, TagName, TagValue) VALUES
('DyeingFactory', 'menuCustomer', '查看手机号', 65536),
('DyeingFactory', 'menuSO', '我要出库', 65536);

-- The role admin holds every action of every menu.
INSERT INTO tb_MyRoleActions (DataSetID, RoleID, MenuName, Actions)
SELECT M.DataSetID, 'admin', M.MenuName, M.Actions FROM tb_MyMenu M;

-- Document types (frmBusinessTables), numbered with sp_sys_GetDataSN('ST', 'Y', '6').
INSERT INTO sys_BusinessTables (RowID, ModuleID, SortID, DocCode, FormName, FormNameSpace, FormCaption, KeyFieldName,
                                Table1, Table1Name, Table2, Table2Name, CreationDate, CreatedBy) VALUES
('ST000001', 3, 1, 'PL', 'frmDyePlaneNew', 'DRAROVIO.BusinessCenter.frmDyePlaneNew', '排缸管理', 'PlaneID', 'tb_DyePlaneNew', '排缸单', 'tb_DyePlaneNewDetail', '排缸明细', NOW(), 'admin'),
('ST000002', 3, 2, 'DI', 'frmDyeSI', 'DRAROVIO.BusinessCenter.frmDyeSI', '染料入库', 'DocNo', 'tb_DyeSI', '染料入库单', 'tb_DyeSIs', '染料入库明细', NOW(), 'admin'),
('ST000003', 3, 3, 'IA', 'frmInventory', 'DRAROVIO.BusinessCenter.frmInventory', '成品盘点单', 'DocNo', 'tb_Inventory', '成品盘点单', 'tb_InventoryDetail', '盘点明细', NOW(), 'admin'),
('ST000004', 3, 4, 'QR', 'frmPlaneSI', 'DRAROVIO.BusinessCenter.frmPlaneSI', '出库确认', 'DocNo', 'tb_PlaneSI', '出库确认单', 'tb_PlaneSIs', '出库确认明细', NOW(), 'admin'),
('ST000005', 3, 5, 'RT', 'frmReturnBack', 'DRAROVIO.BusinessCenter.frmReturnBack', '次品回收', 'DocNo', 'tb_ReturnBack', '次品回收单', 'tb_ReturnBacks', '次品回收明细', NOW(), 'admin'),
('ST000006', 3, 6, 'PD', 'frmST', 'DRAROVIO.BusinessCenter.frmST', '客户库存盘点', 'DocNo', 'tb_ST', '客户库存盘点单', 'tb_STS', '盘点明细', NOW(), 'admin'),
('ST000007', 3, 7, 'TR', 'frmTransfer', 'DRAROVIO.BusinessCenter.frmTransfer', '调拨单', 'DocNo', 'tb_Transfer', '调拨单', 'tb_Transfers', '调拨明细', NOW(), 'admin'),
('ST000008', 3, 8, 'OD', 'frmcustomer_order', 'DRAROVIO.BusinessCenter.frmcustomer_order', '客户订单', 'f_id', 'tb_customer_order', '客户订单', 'tb_customer_order_detail', '订单明细', NOW(), 'admin');
INSERT INTO sys_DataSN (DataCode, CurrentValue) VALUES ('ST', 8);

-- System options (frmSystemOptions; read through SystemSettings.Current at login).
INSERT INTO sys_SystemSettings (RowID, ParamType, ParamCode, ParamName, ParamDataType, ParamValue, ParamList, Description) VALUES
(REPLACE(UUID(), '-', ''), 'System', 'ModuleLoadType', '模块加载方式', 'String', 'Directory', 'Directory,Database', 'Directory：按程序目录的模块文件加载；Database：按sys_ModuleFileList加载'),
(REPLACE(UUID(), '-', ''), 'System', 'PlaneShowDesign', '排缸显示设计信息', 'String', 'N', 'Y,N', 'Y：排缸计划显示设计信息');

USE DyeingFactory_Business;

-- Document-number rules of the fixed codes DocNoTool.GetNumber asks for; the per-customer codes
-- of PO ('P...'), SO ('S...') and finance ('A...') get theirs from sp_sys_GetDocNo on first use.
INSERT INTO sys_DocNoRule (RowID, DocCode, RuleFormat, CurrentValue, ResetZero, NoLength, FlagSpilitNo, FlagIncludeDocCode, CreationDate, CreatedBy)
SELECT REPLACE(UUID(), '-', ''), C.DocCode, '<年年年年><月月>', 0, '归零', 4, 'N', 'Y', NOW(), 'admin'
  FROM (SELECT 'PL' AS DocCode UNION ALL SELECT 'DI' UNION ALL SELECT 'IA' UNION ALL SELECT 'QR'
        UNION ALL SELECT 'RT' UNION ALL SELECT 'PD' UNION ALL SELECT 'TR' UNION ALL SELECT 'OD') C;

-- Serial counters of DocNoTool.GetDataSN: customers C, drivers J, dyes RL, wool specs GG, vats VA
-- (6 seeded below), colour recipes PF.
INSERT INTO sys_DataSN (DataCode, CurrentValue) VALUES ('C', 0), ('J', 0), ('RL', 0), ('GG', 0), ('VA', 6), ('PF', 0);

-- The current period: the month the database is created in.
INSERT INTO sys_Period (Period, StartDate, EndDate, IsCurrentPeriod)
VALUES (DATE_FORMAT(NOW(), '%Y%m'), DATE_FORMAT(NOW(), '%Y-%m-01'), LAST_DAY(NOW()), 'Y');

-- The common dictionary and the rows behind vw_WorkType (1), vw_SOStatus (2), vw_POType (3) and
-- vw_TransferDocType (4); new SO, PO and transfer rows start with TypeID 1; finance releases an
-- SO to status 2 (usp_Finance_OKSO).
INSERT INTO tb_CommDataDictType (DataType, TypeName) VALUES (1, '班次'), (2, '出库单状态'), (3, '入库类型'), (4, '调拨类型');
INSERT INTO tb_CommonDataDict (DataType, TypeID, TypeName) VALUES
(1, 1, '白班'), (1, 2, '夜班'),
(2, 1, '待财务确认'), (2, 2, '财务已确认'),
(3, 1, '客户来料'), (3, 2, '退货入库'),
(4, 1, '客户调拨'), (4, 2, '规格调整');

-- Vats (the dye plan shows one column per vat).
INSERT INTO dt_Vat (DocNo, VatID, Sort, Capacity, Remark, CreatedBy, CreationDate) VALUES
('VA000001', '1#', 1, 100, '', 'admin', NOW()), ('VA000002', '2#', 2, 100, '', 'admin', NOW()),
('VA000003', '3#', 3, 200, '', 'admin', NOW()), ('VA000004', '4#', 4, 200, '', 'admin', NOW()),
('VA000005', '5#', 5, 300, '', 'admin', NOW()), ('VA000006', '6#', 6, 300, '', 'admin', NOW());

-- Module DLLs (read when modules are loaded from the database).
INSERT INTO sys_ModuleFileList (ModuleID, ModuleName, FileName, IsVisible, SortID) VALUES
(1, '系统管理', 'DRAROVIO.SystemModule.dll', 'Y', 1),
(2, '基础资料', 'DRAROVIO.DataDictoryModule.dll', 'Y', 2),
(3, '业务中心', 'DRAROVIO.BusinessCenter.dll', 'Y', 3);
