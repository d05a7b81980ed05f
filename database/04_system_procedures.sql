-- Procedures of the system database: data sets, menus and rights, groups, messages and form
-- layouts. Callers: DRAROVIO.DataAccess DatabaseProvider, dalPermission, dalMenu, dalRole, dalUserRole,
-- dalUserGroup, dalMessageCenter, dalAdvancedFormConfig, dalFieldNameDefs, dalUserCustomAction.
USE belsano5_System;

DELIMITER $$

-- DatabaseProvider.LoadDatabase: the data sets named in DBIDs (the user's tb_MyUser.DataSets,
-- comma separated; quotes and blanks are ignored).
CREATE PROCEDURE sp_sys_GetDataSet(IN DBIDs VARCHAR(4000))
BEGIN
  SELECT D.* FROM tb_DataSet D
   WHERE FIND_IN_SET(D.DataSetID, REPLACE(REPLACE(IFNULL(DBIDs, ''), '''', ''), ' ', '')) > 0
   ORDER BY D.isid;
END$$

-- dalFieldNameDefs.GetDataBaseList: the business databases of all data sets.
CREATE PROCEDURE sp_sys_GetDataSetDBs()
BEGIN
  SELECT D.DataSetID, D.DataSetName, D.DBName FROM tb_DataSet D ORDER BY D.isid;
END$$

-- dalFieldNameDefs.GetTableFields: the columns of table TableName in database DBName, shaped as
-- sys_LogFields rows (the business database's edit-log flags joined in, FlagLog 'N' where none).
CREATE PROCEDURE sp_sys_GetTableFieldsByDBName(IN SystemDBName VARCHAR(100), IN BusinessDBName VARCHAR(100),
                                               IN DBName VARCHAR(100), IN TableName VARCHAR(100))
BEGIN
  SET @sp_sql = CONCAT(
    'SELECT L.isid, IFNULL(L.RowID, REPLACE(UUID(), ''-'', '''')) AS RowID, C.TABLE_SCHEMA AS DBName,',
    ' C.TABLE_NAME AS TableName, C.COLUMN_NAME AS FieldName, IFNULL(L.FlagLog, ''N'') AS FlagLog',
    ' FROM information_schema.COLUMNS C LEFT JOIN `', REPLACE(BusinessDBName, '`', ''), '`.sys_LogFields L',
    ' ON L.DBName = C.TABLE_SCHEMA AND L.TableName = C.TABLE_NAME AND L.FieldName = C.COLUMN_NAME',
    ' WHERE C.TABLE_SCHEMA = ? AND C.TABLE_NAME = ? ORDER BY C.ORDINAL_POSITION');
  SET @sp_db = DBName, @sp_table = TableName;
  PREPARE sp_stmt FROM @sp_sql;
  EXECUTE sp_stmt USING @sp_db, @sp_table;
  DEALLOCATE PREPARE sp_stmt;
END$$

-- dalUserCustomAction.GetRowIndexAOrderID (dbo.ufn_GetRowIndexAOrderID(@Account)): fills the
-- temporary table ufn_GetRowIndexAOrderID with the next free place (RowIndex, OrderID) for a
-- shortcut button of Account: 4 rows of 8 buttons; no row when all places are taken.
CREATE PROCEDURE ufn_GetRowIndexAOrderID(IN Account VARCHAR(50))
BEGIN
  DECLARE vRow, vOrder INT DEFAULT 0;
  DECLARE vFound INT DEFAULT 0;
  DROP TEMPORARY TABLE IF EXISTS ufn_GetRowIndexAOrderID;
  CREATE TEMPORARY TABLE ufn_GetRowIndexAOrderID (RowIndex INT, OrderID INT);
  WHILE vFound = 0 AND vRow < 4 DO
    SET vOrder = 0;
    WHILE vFound = 0 AND vOrder < 8 DO
      IF NOT EXISTS (SELECT 1 FROM sys_UserCustomAction A
                      WHERE A.Account = Account AND A.RowIndex = vRow AND A.OrderID = vOrder) THEN
        INSERT INTO ufn_GetRowIndexAOrderID VALUES (vRow, vOrder);
        SET vFound = 1;
      END IF;
      SET vOrder = vOrder + 1;
    END WHILE;
    SET vRow = vRow + 1;
  END WHILE;
END$$

-- dalUserGroup.Search (dbo.ufn_GetChildGroups(@GroupCode,@DataSetID)): fills the temporary table
-- ufn_GetChildGroups (column GroupCode) with the group and all groups below it.
CREATE PROCEDURE ufn_GetChildGroups(IN GroupCode VARCHAR(20), IN DataSetID VARCHAR(20))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS ufn_GetChildGroups;
  CREATE TEMPORARY TABLE ufn_GetChildGroups (GroupCode VARCHAR(20)) AS
  WITH RECURSIVE T AS (
    SELECT G.GroupCode FROM tb_MyGroup G WHERE G.DataSetID = DataSetID AND G.GroupCode = GroupCode
    UNION
    SELECT G.GroupCode FROM tb_MyGroup G JOIN T ON G.ParentGroupCode = T.GroupCode WHERE G.DataSetID = DataSetID)
  SELECT T.GroupCode FROM T;
END$$

-- dalPermission.GetMenuByUser: the menus Account may use in data set DatasetID with the action
-- bits granted (Actions). An administrator (FlagAdmin 'Y') gets every menu with all its actions;
-- others get the union (bitwise OR) of the actions of their unexpired roles and of the roles of
-- the groups they belong to, limited to the menu's own actions, plus the menus above those.
CREATE PROCEDURE usp_GetMenuByUser(IN DatasetID VARCHAR(20), IN Account VARCHAR(30))
BEGIN
  IF EXISTS (SELECT 1 FROM tb_MyUser U WHERE U.Account = Account AND U.FlagAdmin = 'Y') THEN
    SELECT M.* FROM tb_MyMenu M WHERE M.DataSetID = DatasetID ORDER BY M.ModuleID, M.isid;
  ELSE
    WITH RECURSIVE R AS (
      SELECT UR.RoleID FROM tb_MyUserRoles UR
       WHERE UR.DataSetID = DatasetID AND UR.Account = Account
         AND (UR.ExpireDate IS NULL OR UR.ExpireDate >= CURDATE())
      UNION
      SELECT GR.RoleID FROM tb_MyGroupUser GU
        JOIN tb_MyGroupRole GR ON GR.DataSetID = GU.DataSetID AND GR.GroupCode = GU.GroupCode
       WHERE GU.DataSetID = DatasetID AND GU.Account = Account),
    G AS (
      SELECT RA.MenuName, BIT_OR(RA.Actions) AS Actions FROM tb_MyRoleActions RA
        JOIN R ON R.RoleID = RA.RoleID
       WHERE RA.DataSetID = DatasetID GROUP BY RA.MenuName),
    P AS (
      SELECT G.MenuName FROM G
      UNION
      SELECT M.ParentMenuName FROM tb_MyMenu M JOIN P ON M.MenuName = P.MenuName
       WHERE M.DataSetID = DatasetID AND IFNULL(M.ParentMenuName, '') <> '')
    SELECT M.isid, M.RowID, M.DataSetID, M.ModuleID, M.MenuName, M.ParentMenuName, M.MenuCaption,
           IFNULL(G.Actions, 0) & IFNULL(M.Actions, 0) AS Actions, M.MenuType, M.FormNamespace, M.Parameters
      FROM tb_MyMenu M
      JOIN (SELECT DISTINCT P.MenuName FROM P) X ON X.MenuName = M.MenuName
      LEFT JOIN G ON G.MenuName = M.MenuName
     WHERE M.DataSetID = DatasetID
     ORDER BY M.ModuleID, M.isid;
  END IF;
END$$

-- dalPermission.IsUserBelongRole: a row when Account holds RoleID (directly or through a group).
CREATE PROCEDURE usp_IsUserBelongRole(IN DataSetID VARCHAR(20), IN Account VARCHAR(30), IN RoleID VARCHAR(30))
BEGIN
  SELECT UR.Account, UR.RoleID FROM tb_MyUserRoles UR
   WHERE UR.DataSetID = DataSetID AND UR.Account = Account AND UR.RoleID = RoleID
  UNION
  SELECT GU.Account, GR.RoleID FROM tb_MyGroupUser GU
    JOIN tb_MyGroupRole GR ON GR.DataSetID = GU.DataSetID AND GR.GroupCode = GU.GroupCode
   WHERE GU.DataSetID = DataSetID AND GU.Account = Account AND GR.RoleID = RoleID;
END$$

-- dalPermission.IsOwner: a row when Leader is an owner (Owner1/Owner2) of a group DocUser belongs
-- to, or of a group above one.
CREATE PROCEDURE usp_IsOwner(IN DataSetID VARCHAR(20), IN DocUser VARCHAR(30), IN Leader VARCHAR(40))
BEGIN
  WITH RECURSIVE T AS (
    SELECT G.GroupCode, G.ParentGroupCode, G.Owner1, G.Owner2 FROM tb_MyGroup G
      JOIN tb_MyGroupUser GU ON GU.DataSetID = G.DataSetID AND GU.GroupCode = G.GroupCode
     WHERE G.DataSetID = DataSetID AND GU.Account = DocUser
    UNION
    SELECT G.GroupCode, G.ParentGroupCode, G.Owner1, G.Owner2 FROM tb_MyGroup G
      JOIN T ON G.GroupCode = T.ParentGroupCode WHERE G.DataSetID = DataSetID)
  SELECT T.GroupCode FROM T WHERE T.Owner1 = Leader OR T.Owner2 = Leader;
END$$

-- dalPermission.GetOwnersByMenu: who holds rights on MenuName: the roles (tb_MyRole), the groups
-- holding those roles (tb_MyGroup) and the users holding them directly (tb_MyUser).
CREATE PROCEDURE usp_GetOwnersByMenu(IN MenuName VARCHAR(50), IN DataSetID VARCHAR(20))
BEGIN
  SELECT R.* FROM tb_MyRole R
   WHERE R.DataSetID = DataSetID
     AND EXISTS (SELECT 1 FROM tb_MyRoleActions RA WHERE RA.DataSetID = R.DataSetID AND RA.RoleID = R.RoleID
                    AND RA.MenuName = MenuName AND RA.Actions <> 0)
   ORDER BY R.RoleID;
  SELECT G.* FROM tb_MyGroup G
   WHERE G.DataSetID = DataSetID
     AND EXISTS (SELECT 1 FROM tb_MyGroupRole GR JOIN tb_MyRoleActions RA ON RA.DataSetID = GR.DataSetID AND RA.RoleID = GR.RoleID
                  WHERE GR.DataSetID = G.DataSetID AND GR.GroupCode = G.GroupCode AND RA.MenuName = MenuName AND RA.Actions <> 0)
   ORDER BY G.GroupCode;
  SELECT U.isid, U.Account, U.UserName, U.FlagAdmin, U.DataSets FROM tb_MyUser U
   WHERE EXISTS (SELECT 1 FROM tb_MyUserRoles UR JOIN tb_MyRoleActions RA ON RA.DataSetID = UR.DataSetID AND RA.RoleID = UR.RoleID
                  WHERE UR.DataSetID = DataSetID AND UR.Account = U.Account AND RA.MenuName = MenuName AND RA.Actions <> 0)
   ORDER BY U.Account;
END$$

-- dalMenu.Delete: the menu, the menus below it and the rights and action names given on them.
CREATE PROCEDURE usp_DeleteMenu(IN MenuName VARCHAR(50), IN DataSetID VARCHAR(20))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_DeleteMenu;
  CREATE TEMPORARY TABLE tmp_DeleteMenu (MenuName VARCHAR(50)) AS
  WITH RECURSIVE T AS (
    SELECT M.MenuName FROM tb_MyMenu M WHERE M.DataSetID = DataSetID AND M.MenuName = MenuName
    UNION
    SELECT M.MenuName FROM tb_MyMenu M JOIN T ON M.ParentMenuName = T.MenuName WHERE M.DataSetID = DataSetID)
  SELECT T.MenuName FROM T;
  DELETE RA FROM tb_MyRoleActions RA JOIN tmp_DeleteMenu D ON D.MenuName = RA.MenuName WHERE RA.DataSetID = DataSetID;
  DELETE F FROM tb_MyFormTagName F JOIN tmp_DeleteMenu D ON D.MenuName = F.MenuName WHERE F.DataSetID = DataSetID;
  DELETE M FROM tb_MyMenu M JOIN tmp_DeleteMenu D ON D.MenuName = M.MenuName WHERE M.DataSetID = DataSetID;
  DROP TEMPORARY TABLE tmp_DeleteMenu;
END$$

-- dalRole.Delete: the role with its rights and its user and group assignments.
CREATE PROCEDURE usp_DeleteRole(IN RoleID VARCHAR(30), IN DataSetID VARCHAR(20))
BEGIN
  DELETE RA FROM tb_MyRoleActions RA WHERE RA.DataSetID = DataSetID AND RA.RoleID = RoleID;
  DELETE UR FROM tb_MyUserRoles UR WHERE UR.DataSetID = DataSetID AND UR.RoleID = RoleID;
  DELETE GR FROM tb_MyGroupRole GR WHERE GR.DataSetID = DataSetID AND GR.RoleID = RoleID;
  DELETE R FROM tb_MyRole R WHERE R.DataSetID = DataSetID AND R.RoleID = RoleID;
END$$

-- dalRole.GetRoleOwners: the groups (tb_MyGroup) and users (tb_MyUser) holding RoleID, and the
-- user-role rows (tb_MyUserRoles, with RoleName and UserName).
CREATE PROCEDURE usp_GetRoleOwners(IN DataSetID VARCHAR(20), IN RoleID VARCHAR(30))
BEGIN
  SELECT G.* FROM tb_MyGroup G
   WHERE G.DataSetID = DataSetID
     AND EXISTS (SELECT 1 FROM tb_MyGroupRole GR WHERE GR.DataSetID = G.DataSetID AND GR.GroupCode = G.GroupCode AND GR.RoleID = RoleID)
   ORDER BY G.GroupCode;
  SELECT U.isid, U.Account, U.UserName, U.FlagAdmin, U.DataSets FROM tb_MyUser U
   WHERE EXISTS (SELECT 1 FROM tb_MyUserRoles UR WHERE UR.DataSetID = DataSetID AND UR.Account = U.Account AND UR.RoleID = RoleID)
   ORDER BY U.Account;
  SELECT UR.isid, UR.DataSetID, UR.Account, UR.RoleID, R.RoleName, UR.ExpireDate, UR.Description,
         UR.CreateTime, UR.CreateUser, U.UserName
    FROM tb_MyUserRoles UR
    LEFT JOIN tb_MyRole R ON R.DataSetID = UR.DataSetID AND R.RoleID = UR.RoleID
    LEFT JOIN tb_MyUser U ON U.Account = UR.Account
   WHERE UR.DataSetID = DataSetID AND UR.RoleID = RoleID
   ORDER BY UR.Account;
END$$

-- dalUserRole.SearchUserRole: user-role rows by account, role and expiry (yyyyMMdd); an empty
-- filter is no filter.
CREATE PROCEDURE usp_SearchUserRole(IN Account VARCHAR(30), IN RoleID VARCHAR(30), IN ExpireDateFrom VARCHAR(8),
                                    IN ExpireDateTo VARCHAR(8), IN DataSetID VARCHAR(20))
BEGIN
  SELECT UR.isid, UR.DataSetID, UR.Account, UR.RoleID, R.RoleName, UR.ExpireDate, UR.Description,
         UR.CreateTime, UR.CreateUser, U.UserName
    FROM tb_MyUserRoles UR
    LEFT JOIN tb_MyRole R ON R.DataSetID = UR.DataSetID AND R.RoleID = UR.RoleID
    LEFT JOIN tb_MyUser U ON U.Account = UR.Account
   WHERE UR.DataSetID = DataSetID
     AND (IFNULL(Account, '') = '' OR UR.Account = Account)
     AND (IFNULL(RoleID, '') = '' OR UR.RoleID = RoleID)
     AND (IFNULL(ExpireDateFrom, '') = '' OR DATE_FORMAT(UR.ExpireDate, '%Y%m%d') >= ExpireDateFrom)
     AND (IFNULL(ExpireDateTo, '') = '' OR DATE_FORMAT(UR.ExpireDate, '%Y%m%d') <= ExpireDateTo)
   ORDER BY UR.Account, UR.RoleID;
END$$

-- dalUserGroup.DeleteGroupRights: the roles given to the group.
CREATE PROCEDURE usp_DeleteGroupRights(IN GroupCode VARCHAR(30), IN DataSetID VARCHAR(20))
BEGIN
  DELETE GR FROM tb_MyGroupRole GR WHERE GR.DataSetID = DataSetID AND GR.GroupCode = GroupCode;
END$$

-- dalUserGroup.DeleteGroupData: the group with its members and roles.
CREATE PROCEDURE usp_DeleteGroupData(IN GroupCode VARCHAR(30), IN DataSetID VARCHAR(20))
BEGIN
  DELETE GU FROM tb_MyGroupUser GU WHERE GU.DataSetID = DataSetID AND GU.GroupCode = GroupCode;
  DELETE GR FROM tb_MyGroupRole GR WHERE GR.DataSetID = DataSetID AND GR.GroupCode = GroupCode;
  DELETE G FROM tb_MyGroup G WHERE G.DataSetID = DataSetID AND G.GroupCode = GroupCode;
END$$

-- dalUserGroup.GetGroupUsers: the members of the group, with UserName.
CREATE PROCEDURE usp_GetGroupUsers(IN GroupCode VARCHAR(30), IN DataSetID VARCHAR(20))
BEGIN
  SELECT GU.isid, GU.DataSetID, GU.GroupCode, GU.Account, U.UserName
    FROM tb_MyGroupUser GU LEFT JOIN tb_MyUser U ON U.Account = GU.Account
   WHERE GU.DataSetID = DataSetID AND GU.GroupCode = GroupCode
   ORDER BY GU.Account;
END$$

-- dalUserGroup.GetGroupRoles: the roles of the group, with RoleName.
CREATE PROCEDURE usp_GetGroupRoles(IN GroupCode VARCHAR(30), IN DataSetID VARCHAR(20))
BEGIN
  SELECT GR.isid, GR.DataSetID, GR.GroupCode, GR.RoleID, R.RoleName
    FROM tb_MyGroupRole GR LEFT JOIN tb_MyRole R ON R.DataSetID = GR.DataSetID AND R.RoleID = GR.RoleID
   WHERE GR.DataSetID = DataSetID AND GR.GroupCode = GroupCode
   ORDER BY GR.RoleID;
END$$

-- dalUserGroup.GetGroupUsers4Picker: the users that may be put into the group: the members of
-- the group above it, or every user when the group is at the top.
CREATE PROCEDURE usp_GetGroupUsers4Picker(IN GroupCode VARCHAR(30), IN DataSetID VARCHAR(20))
BEGIN
  DECLARE vParent VARCHAR(20);
  SELECT G.ParentGroupCode INTO vParent FROM tb_MyGroup G
   WHERE G.DataSetID = DataSetID AND G.GroupCode = GroupCode LIMIT 1;
  IF IFNULL(vParent, '') = '' THEN
    SELECT NULL AS isid, DataSetID AS DataSetID, GroupCode AS GroupCode, U.Account, U.UserName
      FROM tb_MyUser U ORDER BY U.Account;
  ELSE
    SELECT GU.isid, GU.DataSetID, GU.GroupCode, GU.Account, U.UserName
      FROM tb_MyGroupUser GU LEFT JOIN tb_MyUser U ON U.Account = GU.Account
     WHERE GU.DataSetID = DataSetID AND GU.GroupCode = vParent
     ORDER BY GU.Account;
  END IF;
END$$

-- dalUserGroup.GetGroupRoles4Picker: the roles UserAccount may give to the group: every role of
-- the data set for an administrator, else the roles the user holds; roles the group already has
-- are left out.
CREATE PROCEDURE usp_GetGroupRoles4Picker(IN GroupCode VARCHAR(30), IN UserAccount VARCHAR(30), IN DataSetID VARCHAR(20))
BEGIN
  SELECT NULL AS isid, R.DataSetID, GroupCode AS GroupCode, R.RoleID, R.RoleName
    FROM tb_MyRole R
   WHERE R.DataSetID = DataSetID
     AND NOT EXISTS (SELECT 1 FROM tb_MyGroupRole GR WHERE GR.DataSetID = R.DataSetID AND GR.GroupCode = GroupCode AND GR.RoleID = R.RoleID)
     AND (EXISTS (SELECT 1 FROM tb_MyUser U WHERE U.Account = UserAccount AND U.FlagAdmin = 'Y')
          OR EXISTS (SELECT 1 FROM tb_MyUserRoles UR WHERE UR.DataSetID = R.DataSetID AND UR.Account = UserAccount AND UR.RoleID = R.RoleID)
          OR EXISTS (SELECT 1 FROM tb_MyGroupUser GU JOIN tb_MyGroupRole GR ON GR.DataSetID = GU.DataSetID AND GR.GroupCode = GU.GroupCode
                      WHERE GU.DataSetID = R.DataSetID AND GU.Account = UserAccount AND GR.RoleID = R.RoleID))
   ORDER BY R.RoleID;
END$$

-- dalUserGroup.GetGroupActions: the rights (MenuName, Actions) the group has through its roles.
CREATE PROCEDURE usp_GetGroupActions(IN GroupCode VARCHAR(30), IN DataSetID VARCHAR(20))
BEGIN
  SELECT RA.MenuName, BIT_OR(RA.Actions) AS Actions
    FROM tb_MyGroupRole GR
    JOIN tb_MyRoleActions RA ON RA.DataSetID = GR.DataSetID AND RA.RoleID = GR.RoleID
   WHERE GR.DataSetID = DataSetID AND GR.GroupCode = GroupCode
   GROUP BY RA.MenuName ORDER BY RA.MenuName;
END$$

-- dalMessageCenter.GetMessage: unread messages sent to Account (AccountOrGroupType 1) or to one
-- of its groups (AccountOrGroupType 2).
CREATE PROCEDURE usp_GetMessageByUser(IN Account VARCHAR(30))
BEGIN
  SELECT Q.* FROM sys_MSG_Queue Q
   WHERE ((Q.AccountOrGroupType = 1 AND Q.AccountOrGroupID = Account)
          OR (Q.AccountOrGroupType = 2 AND Q.AccountOrGroupID IN (SELECT GU.GroupCode FROM tb_MyGroupUser GU WHERE GU.Account = Account)))
     AND NOT EXISTS (SELECT 1 FROM sys_MSG_Read M WHERE M.MessageID = Q.MessageID AND M.AccountID = Account)
   ORDER BY Q.SendTime DESC;
END$$

-- dalAdvancedFormConfig.ExistsConfig: '' when the layout ConfigName (StyleID) of the program may
-- be saved for ApplyType/IDs, else the reason: another layout already applies to all users, or to
-- one of the users or groups in IDs (comma separated).
CREATE PROCEDURE usp_ValidateFormConfig(IN SystemID VARCHAR(50), IN ProgramID VARCHAR(50), IN ConfigName VARCHAR(40),
                                        IN ApplyType VARCHAR(20), IN IDs VARCHAR(500))
BEGIN
  DECLARE vMsg VARCHAR(500) DEFAULT '';
  DECLARE vRest VARCHAR(500) DEFAULT IFNULL(IDs, '');
  DECLARE vID VARCHAR(100);
  IF ApplyType = 'AllUser' THEN
    IF EXISTS (SELECT 1 FROM sys_AdvancedFormConfig C WHERE C.SystemID = SystemID AND C.ProgramID = ProgramID
                  AND C.ApplyType = 'AllUser' AND C.StyleID <> ConfigName) THEN
      SET vMsg = '已有适用于所有用户的配置！';
    END IF;
  ELSE
    WHILE vMsg = '' AND vRest <> '' DO
      SET vID = TRIM(SUBSTRING_INDEX(vRest, ',', 1));
      SET vRest = IF(LOCATE(',', vRest) > 0, SUBSTRING(vRest, LOCATE(',', vRest) + 1), '');
      IF vID <> '' AND EXISTS (SELECT 1 FROM sys_AdvancedFormConfig C WHERE C.SystemID = SystemID AND C.ProgramID = ProgramID
                                  AND C.ApplyType = ApplyType AND C.StyleID <> ConfigName
                                  AND FIND_IN_SET(vID, REPLACE(C.GroupsOrUsers, ' ', '')) > 0) THEN
        SET vMsg = CONCAT('[', vID, ']已有配置！');
      END IF;
    END WHILE;
  END IF;
  SELECT vMsg AS Msg;
END$$

-- dalAdvancedFormConfig.GetFormConfig: the layouts of the program that apply to UserID: those for
-- the user, for one of the user's groups in the data set, and for all users.
CREATE PROCEDURE usp_GetFormConfig(IN SystemID VARCHAR(50), IN ProgramID VARCHAR(50), IN UserID VARCHAR(50), IN DataSetID VARCHAR(20))
BEGIN
  SELECT C.* FROM sys_AdvancedFormConfig C
   WHERE C.SystemID = SystemID AND C.ProgramID = ProgramID
     AND (C.ApplyType = 'AllUser'
          OR (C.ApplyType = 'Users' AND FIND_IN_SET(UserID, REPLACE(C.GroupsOrUsers, ' ', '')) > 0)
          OR (C.ApplyType = 'Groups' AND EXISTS (SELECT 1 FROM tb_MyGroupUser GU
                WHERE GU.DataSetID = DataSetID AND GU.Account = UserID AND FIND_IN_SET(GU.GroupCode, REPLACE(C.GroupsOrUsers, ' ', '')) > 0)))
   ORDER BY C.isid;
END$$

DELIMITER ;
