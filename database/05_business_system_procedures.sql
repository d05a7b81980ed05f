-- System procedures and functions of the business database: document numbers, edit log,
-- accounting periods, permission set-up. Callers: DRAROVIO.DataAccess DocNoTool, dalEditLogHistory, dalPeriod,
-- dalPermission.Init.
USE DyeingFactory_Business;

DELIMITER $$

-- DocNoTool.GetNumber (the text "sp_sys_GetDocNo @DocNoName", inside the saving transaction):
-- the next number of document code DocNoName after its sys_DocNoRule row: the code itself when
-- FlagIncludeDocCode is 'Y', RuleFormat with <年年年年> <年年> <月月> <日日> replaced by today and
-- <无> by nothing, '-' when FlagSpilitNo is 'Y', then CurrentValue + 1 zero-padded to NoLength.
-- ResetZero '归零' starts the count again at 1 whenever the date part changes. A code without a
-- rule (the per-customer codes of PO, SO and finance, e.g. 'P001') gets one: code + yyMM + 4 digits.
CREATE PROCEDURE sp_sys_GetDocNo(IN DocNoName VARCHAR(20))
BEGIN
  DECLARE vFormat, vPrefix, vLast VARCHAR(100);
  DECLARE vReset VARCHAR(20);
  DECLARE vSplit, vInclude VARCHAR(1);
  DECLARE vLength, vValue INT;
  IF NOT EXISTS (SELECT 1 FROM sys_DocNoRule R WHERE R.DocCode = DocNoName) THEN
    INSERT INTO sys_DocNoRule (RowID, DocCode, RuleFormat, CurrentValue, ResetZero, NoLength, FlagSpilitNo,
                               FlagIncludeDocCode, CreationDate, CreatedBy)
    VALUES (REPLACE(UUID(), '-', ''), DocNoName, '<年年><月月>', 0, '归零', 4, 'N', 'Y', NOW(), 'system');
  END IF;
  SELECT R.RuleFormat, R.NoLength, R.CurrentValue, R.ResetZero, R.FlagSpilitNo, R.FlagIncludeDocCode, R.LastPrefix
    INTO vFormat, vLength, vValue, vReset, vSplit, vInclude, vLast
    FROM sys_DocNoRule R WHERE R.DocCode = DocNoName ORDER BY R.isid LIMIT 1 FOR UPDATE;
  SET vPrefix = CONCAT(IF(vInclude = 'Y', DocNoName, ''),
      REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(IFNULL(vFormat, ''), '<无>', ''),
        '<年年年年>', DATE_FORMAT(NOW(), '%Y')), '<年年>', DATE_FORMAT(NOW(), '%y')),
        '<月月>', DATE_FORMAT(NOW(), '%m')), '<日日>', DATE_FORMAT(NOW(), '%d')));
  IF vReset = '归零' AND IFNULL(vLast, '') <> vPrefix THEN SET vValue = 0; END IF;
  SET vValue = IFNULL(vValue, 0) + 1;
  UPDATE sys_DocNoRule R SET R.CurrentValue = vValue, R.LastPrefix = vPrefix WHERE R.DocCode = DocNoName;
  SELECT CONCAT(vPrefix, IF(vSplit = 'Y', '-', ''), LPAD(vValue, GREATEST(IFNULL(vLength, 0), LENGTH(vValue)), '0')) AS DocNo;
END$$

-- dalEditLogHistory.SearchLog: edit-log headers (sys_Log) by user, table, document (KeyValue)
-- and date (yyyyMMdd, both ends included; empty = no filter), then their field changes (sys_LogDtl).
CREATE PROCEDURE sp_sys_SearchLog(IN LogUser VARCHAR(30), IN TableName VARCHAR(100), IN KeyValue VARCHAR(50),
                                  IN LogDateFrom VARCHAR(8), IN LogDateTo VARCHAR(8))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_SearchLog;
  CREATE TEMPORARY TABLE tmp_SearchLog AS
  SELECT L.* FROM sys_Log L
   WHERE (IFNULL(LogUser, '') = '' OR L.LogUser = LogUser)
     AND (IFNULL(TableName, '') = '' OR L.TableName = TableName)
     AND (IFNULL(KeyValue, '') = '' OR L.DocNo = KeyValue)
     AND (IFNULL(LogDateFrom, '') = '' OR DATE_FORMAT(L.LogDate, '%Y%m%d') >= LogDateFrom)
     AND (IFNULL(LogDateTo, '') = '' OR DATE_FORMAT(L.LogDate, '%Y%m%d') <= LogDateTo);
  SELECT T.* FROM tmp_SearchLog T ORDER BY T.LogDate DESC;
  SELECT D.* FROM sys_LogDtl D WHERE D.GUID32 IN (SELECT T.GUID32 FROM tmp_SearchLog T) ORDER BY D.isid;
  DROP TEMPORARY TABLE tmp_SearchLog;
END$$

-- dalPermission.Init (run on the business database): gives the role 'admin' of every data set
-- kept in this database all actions of all menus of that data set it does not have yet.
CREATE PROCEDURE usp_InitPermission()
BEGIN
  INSERT INTO belsano5_System.tb_MyRoleActions (DataSetID, RoleID, MenuName, Actions)
  SELECT M.DataSetID, 'admin', M.MenuName, M.Actions
    FROM belsano5_System.tb_MyMenu M
    JOIN belsano5_System.tb_DataSet D ON D.DataSetID = M.DataSetID AND D.DBName = DATABASE()
   WHERE NOT EXISTS (SELECT 1 FROM belsano5_System.tb_MyRoleActions RA
                      WHERE RA.DataSetID = M.DataSetID AND RA.RoleID = 'admin' AND RA.MenuName = M.MenuName);
END$$

-- dalPeriod.PeriodAdd (dbo.ufn_PeriodAdd): the period (yyyyMM) Month months after Period.
CREATE FUNCTION ufn_PeriodAdd(Period VARCHAR(7), Month INT) RETURNS VARCHAR(7) DETERMINISTIC
BEGIN
  RETURN DATE_FORMAT(DATE_ADD(STR_TO_DATE(CONCAT(Period, '01'), '%Y%m%d'), INTERVAL Month MONTH), '%Y%m');
END$$

-- dalPeriod.GetPeriod: all accounting periods.
CREATE PROCEDURE usp_GetSys_Period()
BEGIN
  SELECT P.* FROM sys_Period P ORDER BY P.Period;
END$$

-- dalPeriod.PeriodEnd: closes (FlagPeriod 'Y') or reopens ('N') the period. Closing marks the
-- documents of the period closed and makes the next period current (created when missing);
-- reopening clears the marks and makes the period current again. Returns the result row
-- (Result, CurrentPeriod, PriorPeriod = the next period, Msg).
CREATE PROCEDURE usp_Sync_PeriodEnd(IN Period VARCHAR(7), IN FlagPeriod VARCHAR(2))
BEGIN
  DECLARE vNext VARCHAR(7) DEFAULT ufn_PeriodAdd(Period, 1);
  DECLARE vFlag VARCHAR(2) DEFAULT IF(FlagPeriod = 'Y', 'Y', 'N');
  UPDATE tb_SO T SET T.FlagPeriod = vFlag WHERE T.Period = Period;
  UPDATE tb_PO T SET T.FlagPeriod = vFlag WHERE T.Period = Period;
  UPDATE tb_Transfer T SET T.FlagPeriod = vFlag WHERE T.Period = Period;
  UPDATE tb_ReturnBack T SET T.FlagPeriod = vFlag WHERE T.Period = Period;
  UPDATE tb_ST T SET T.FlagPeriod = vFlag WHERE T.Period = Period;
  UPDATE tb_DyeSI T SET T.FlagPeriod = vFlag WHERE T.Period = Period;
  UPDATE tb_PlaneSI T SET T.FlagPeriod = vFlag WHERE T.Period = Period;
  UPDATE tb_Inventory T SET T.FlagPeriod = vFlag WHERE T.Period = Period;
  UPDATE tb_Finance T SET T.FlagPeriod = vFlag WHERE T.Period = Period;
  UPDATE tb_DyePlaneNew T SET T.FlagPeriod = vFlag WHERE T.Period = Period;
  IF vFlag = 'Y' THEN
    INSERT INTO sys_Period (Period, StartDate, EndDate, IsCurrentPeriod)
    SELECT vNext, STR_TO_DATE(CONCAT(vNext, '01'), '%Y%m%d'), LAST_DAY(STR_TO_DATE(CONCAT(vNext, '01'), '%Y%m%d')), 'N'
      FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM sys_Period P WHERE P.Period = vNext);
    UPDATE sys_Period P SET P.IsCurrentPeriod = IF(P.Period = vNext, 'Y', 'N');
    SELECT 1 AS Result, vNext AS CurrentPeriod, ufn_PeriodAdd(vNext, 1) AS PriorPeriod, CONCAT(Period, '期间已结账') AS Msg;
  ELSE
    UPDATE sys_Period P SET P.IsCurrentPeriod = IF(P.Period = Period, 'Y', 'N');
    SELECT 1 AS Result, Period AS CurrentPeriod, vNext AS PriorPeriod, CONCAT(Period, '期间已反结账') AS Msg;
  END IF;
END$$

DELIMITER ;
