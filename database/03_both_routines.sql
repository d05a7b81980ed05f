-- Routines that both databases hold: load.sh runs this file once with belsano5_System and once
-- with DyeingFactory_Business as the current database (dalBusinessTables numbers on the system
-- database, the base-data dal classes on the business one; the field-definition tool syncs
-- whichever database it names).

DELIMITER $$

-- sp_sys_GetDataSN: next serial code of a base-data kind (DocNoTool.GetDataSN, sent as the text
-- "sp_sys_GetDataSN @DataCode,'Y','6'"). AsHeader 'Y' puts DataCode in front of the number;
-- AsLength is the shortest length of the number part (zero-padded, never cut).
CREATE PROCEDURE sp_sys_GetDataSN(IN DataCode VARCHAR(20), IN AsHeader VARCHAR(1), IN AsLength VARCHAR(10))
BEGIN
  DECLARE vValue INT;
  INSERT INTO sys_DataSN (DataCode, CurrentValue) VALUES (DataCode, 1)
    ON DUPLICATE KEY UPDATE CurrentValue = CurrentValue + 1;
  SELECT S.CurrentValue INTO vValue FROM sys_DataSN S WHERE S.DataCode = DataCode;
  SELECT CONCAT(IF(AsHeader = 'Y', DataCode, ''),
                LPAD(vValue, GREATEST(IFNULL(CAST(NULLIF(AsLength, '') AS UNSIGNED), 0), LENGTH(vValue)), '0')) AS DataSN;
END$$

-- sp_sys_SyncTableFieldDef: brings the field definitions (belsano5_System.sys_FieldNameDefs) of
-- one table of database DBName in line with its real columns - new columns are added, vanished
-- ones removed, the order follows the table - and returns the definitions.
CREATE PROCEDURE sp_sys_SyncTableFieldDef(IN DBName VARCHAR(100), IN TableName VARCHAR(100))
BEGIN
  DELETE F FROM belsano5_System.sys_FieldNameDefs F
   WHERE F.DBName = DBName AND F.TableName = TableName
     AND NOT EXISTS (SELECT 1 FROM information_schema.COLUMNS C
                      WHERE C.TABLE_SCHEMA = DBName AND C.TABLE_NAME = TableName AND C.COLUMN_NAME = F.FieldName);
  INSERT INTO belsano5_System.sys_FieldNameDefs (DBName, TableName, FieldName, DisplayName, FlagDisplay, FieldType, FieldOrder)
  SELECT C.TABLE_SCHEMA, C.TABLE_NAME, C.COLUMN_NAME, C.COLUMN_NAME, 'Y', C.DATA_TYPE, C.ORDINAL_POSITION
    FROM information_schema.COLUMNS C
   WHERE C.TABLE_SCHEMA = DBName AND C.TABLE_NAME = TableName
     AND NOT EXISTS (SELECT 1 FROM belsano5_System.sys_FieldNameDefs F
                      WHERE F.DBName = DBName AND F.TableName = TableName AND F.FieldName = C.COLUMN_NAME);
  UPDATE belsano5_System.sys_FieldNameDefs F
    JOIN information_schema.COLUMNS C ON C.TABLE_SCHEMA = F.DBName AND C.TABLE_NAME = F.TableName AND C.COLUMN_NAME = F.FieldName
     SET F.FieldOrder = C.ORDINAL_POSITION, F.FieldType = C.DATA_TYPE
   WHERE F.DBName = DBName AND F.TableName = TableName;
  SELECT F.* FROM belsano5_System.sys_FieldNameDefs F
   WHERE F.DBName = DBName AND F.TableName = TableName ORDER BY F.FieldOrder;
END$$

-- ufn_Split (the generator's dbo.ufn_Split(@list, ',', 1)): fills the temporary table ufn_Split
-- with one row (column COL) per item of List cut at Sep; Flag 1 trims the items and drops
-- empty ones.
CREATE PROCEDURE ufn_Split(IN List TEXT, IN Sep VARCHAR(10), IN Flag INT)
BEGIN
  DECLARE vRest TEXT DEFAULT IFNULL(List, '');
  DECLARE vItem TEXT;
  DECLARE vPos INT;
  DROP TEMPORARY TABLE IF EXISTS ufn_Split;
  CREATE TEMPORARY TABLE ufn_Split (COL VARCHAR(4000));
  WHILE vRest IS NOT NULL DO
    SET vPos = LOCATE(Sep, vRest);
    IF vPos = 0 THEN
      SET vItem = vRest; SET vRest = NULL;
    ELSE
      SET vItem = LEFT(vRest, vPos - 1); SET vRest = SUBSTRING(vRest, vPos + CHAR_LENGTH(Sep));
    END IF;
    IF Flag = 1 THEN SET vItem = TRIM(vItem); END IF;
    IF Flag <> 1 OR vItem <> '' THEN INSERT INTO ufn_Split (COL) VALUES (vItem); END IF;
  END WHILE;
END$$

DELIMITER ;
