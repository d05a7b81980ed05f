-- Business procedures of the data set's database. Callers: the
-- dal classes of DRAROVIO.DataAccess (dalSO, dalPO, dalTransfer, dalST, dalReturnBack, dalDyeSI, dalPlaneSI,
-- dalInventory, dalFinance, dalCustomerColor, dalcustomer_order, dalDyePlaneNew, dalCustomer,
-- dalDrivers, dalDye, dalWoolSpec). Parameter naming: see the head of 01_system_tables.sql.
--
-- Conventions of the bodies:
-- * Date bounds arrive through ConvertEx.ToSqlDateTime, so an empty bound comes as a date on or
--   before 1900-01-01: ufn_AfterFrom/ufn_BeforeEnd treat that as "no bound"; the end bound takes
--   the whole day. An empty text filter is no filter.
-- * Search procedures return the header rows with the joined names; GetBusiness procedures return
--   the header, then the details (every result set even when the key is unknown, e.g. "-").
-- * Delete procedures remove the details, then the header; the caller takes a non-zero affected-row
--   count as success.
-- * Approval procedures set FlagApp, AppUser and AppDate ('Y' approves, anything else revokes).
--   An approved document counts in the stock it moves: vw_CustomerRI is the customer stock ledger
--   over the approved stock-ins (PO, +), deliveries (SO, -), transfers (out -, in +), returns
--   (ReturnBack, +) and stock-takes (ST, counted - book); vw_DyeStock the dye stock (DyeSI +,
--   dye plans -).
-- * Plan-detail status (tb_DyePlaneNewDetail.Status): 1 已排缸, 2 完成 (confirmed out of the dye
--   house by an approved PlaneSI), 4 取消, 8 已出库 (shipped in full).
-- * Customer-order state (f_current_state): 0 待确认, 1 已确认 (approved), 2 生产中 (in a dye
--   plan), 3 已出库.
USE DyeingFactory_Business;

-- Latest price per customer and wool spec, kept by usp_Sync_UpdateCustomerPrice from saved SOs.
CREATE TABLE tb_CustomerPrice (
  CustomerCode VARCHAR(20) NOT NULL,
  WoolSpec VARCHAR(20) NOT NULL,
  Price DECIMAL(18,4),
  DocNo VARCHAR(20),
  LastUpdateDate DATETIME,
  PRIMARY KEY (CustomerCode, WoolSpec)
);

CREATE VIEW vw_CustomerRI AS
SELECT 'PO' AS DocType, M.DocNo, M.DocDate, M.Period, M.CustomerCode, D.WoolSpec, D.ProductCode, D.WT AS InWT, 0 AS OutWT, D.WT AS WT
  FROM tb_PO M JOIN tb_PODetail D ON D.DocNo = M.DocNo WHERE M.FlagApp = 'Y'
UNION ALL
SELECT 'SO', M.DocNo, M.DocDate, M.Period, M.CustomerCode, D.WoolSpec, D.ProductCode, 0, D.WT, -D.WT
  FROM tb_SO M JOIN tb_SODetail D ON D.DocNo = M.DocNo WHERE M.FlagApp = 'Y'
UNION ALL
SELECT 'TR', M.DocNo, M.DocDate, M.Period, M.CustomerCode, D.WoolSpec, NULL, D.WT, 0, D.WT
  FROM (SELECT T.DocNo, T.DocDate, T.Period, T.CustomerCodeI AS CustomerCode FROM tb_Transfer T WHERE T.FlagApp = 'Y') M
  JOIN tb_Transfers D ON D.DocNo = M.DocNo
UNION ALL
SELECT 'TR', M.DocNo, M.DocDate, M.Period, M.CustomerCode, D.WoolSpec, NULL, 0, D.WT, -D.WT
  FROM (SELECT T.DocNo, T.DocDate, T.Period, T.CustomerCodeO AS CustomerCode FROM tb_Transfer T WHERE T.FlagApp = 'Y') M
  JOIN tb_Transfers D ON D.DocNo = M.DocNo
UNION ALL
SELECT 'RT', M.DocNo, M.DocDate, M.Period, M.CustomerCode, D.WoolSpec, NULL, D.WT, 0, D.WT
  FROM tb_ReturnBack M JOIN tb_ReturnBacks D ON D.DocNo = M.DocNo WHERE M.FlagApp = 'Y'
UNION ALL
SELECT 'PD', M.DocNo, M.DocDate, M.Period, D.CustomerCode, D.WoolSpec, NULL,
       GREATEST(IFNULL(D.Qty, 0) - IFNULL(D.RIQty, 0), 0), GREATEST(IFNULL(D.RIQty, 0) - IFNULL(D.Qty, 0), 0),
       IFNULL(D.Qty, 0) - IFNULL(D.RIQty, 0)
  FROM tb_ST M JOIN tb_STS D ON D.DocNo = M.DocNo WHERE M.FlagApp = 'Y';

CREATE VIEW vw_DyeStock AS
SELECT 'DI' AS DocType, M.DocNo, M.DocDate, D.DyeName, D.Qty AS WT
  FROM tb_DyeSI M JOIN tb_DyeSIs D ON D.DocNo = M.DocNo WHERE M.FlagApp = 'Y'
UNION ALL
SELECT 'PL', M.PlaneID, M.DocDate, C.DyeName, -C.TotalWT
  FROM tb_DyePlaneNew M JOIN tb_DyePlaneNewDetailColor C ON C.PlaneID = M.PlaneID WHERE M.FlagApp = 'Y';

DELIMITER $$

CREATE FUNCTION ufn_AfterFrom(Value DATETIME, FromDate DATETIME) RETURNS INT DETERMINISTIC
  RETURN FromDate IS NULL OR FromDate <= '1900-01-01' OR Value >= DATE(FromDate)$$

CREATE FUNCTION ufn_BeforeEnd(Value DATETIME, EndDate DATETIME) RETURNS INT DETERMINISTIC
  RETURN EndDate IS NULL OR EndDate <= '1900-01-01' OR Value < DATE(EndDate) + INTERVAL 1 DAY$$

CREATE FUNCTION ufn_PlaneStatusName(Status INT) RETURNS VARCHAR(20) DETERMINISTIC
  RETURN CASE Status WHEN 1 THEN '已排缸' WHEN 2 THEN '完成' WHEN 4 THEN '取消' WHEN 8 THEN '已出库' ELSE '' END$$

CREATE FUNCTION ufn_OrderStateName(State INT) RETURNS VARCHAR(20) DETERMINISTIC
  RETURN CASE IFNULL(State, 0) WHEN 0 THEN '待确认' WHEN 1 THEN '已确认' WHEN 2 THEN '生产中' WHEN 3 THEN '已出库' ELSE '' END$$

-- ---------------------------------------------------------------- base-data look-ups (dalCustomer,
-- dalDrivers, dalDye, dalWoolSpec)

-- dalCustomer.FuzzySearch: customers whose code, name, mnemonic, contact or phone contain Content.
CREATE PROCEDURE usp_FuzzySearchCustomer(IN Content VARCHAR(100))
BEGIN
  SELECT C.* FROM dt_Customer C
   WHERE IFNULL(Content, '') = ''
      OR CONCAT_WS('|', C.CustomerCode, C.CustomerName, C.ZJM, C.Contact, C.ContactPhone) LIKE CONCAT('%', Content, '%')
   ORDER BY C.CustomerCode;
END$$

-- dalDrivers.FuzzySearch: drivers whose number, name, card or phone contain Content.
CREATE PROCEDURE usp_FuzzySearchDriver(IN Content VARCHAR(100))
BEGIN
  SELECT D.* FROM dt_Drivers D
   WHERE IFNULL(Content, '') = '' OR CONCAT_WS('|', D.DriverNo, D.DriverName, D.CardNo, D.Phone) LIKE CONCAT('%', Content, '%')
   ORDER BY D.DriverNo;
END$$

-- dalDye.FuzzySearch: dyes whose number or name contain Content.
CREATE PROCEDURE usp_FuzzSearchDye(IN Content VARCHAR(100))
BEGIN
  SELECT D.* FROM dt_Dye D
   WHERE IFNULL(Content, '') = '' OR CONCAT_WS('|', D.DocNo, D.DyeName) LIKE CONCAT('%', Content, '%')
   ORDER BY D.DocNo;
END$$

-- dalWoolSpec.FuzzySearch: wool specs matching Content; with a CustomerCode the customer's own
-- specs (dt_customer_wool: f_id, f_WoolSpec, f_stand_wt), else every spec in the same shape.
CREATE PROCEDURE usp_FuzzSearchWoolSpec(IN Content VARCHAR(100), IN CustomerCode VARCHAR(50))
BEGIN
  IF IFNULL(CustomerCode, '') <> '' THEN
    SELECT W.f_id, W.f_customer_id, W.f_customer_code, W.f_WoolSpec, W.f_stand_wt,
           S.DocNo, S.SpecName, IFNULL(S.StandWT, W.f_stand_wt) AS StandWT, S.Remark
      FROM dt_customer_wool W LEFT JOIN dt_WoolSpec S ON S.SpecName = W.f_WoolSpec
     WHERE W.f_customer_code = CustomerCode
       AND (IFNULL(Content, '') = '' OR W.f_WoolSpec LIKE CONCAT('%', Content, '%'))
     ORDER BY W.f_WoolSpec;
  ELSE
    SELECT IFNULL(S.f_id, S.DocNo) AS f_id, NULL AS f_customer_id, NULL AS f_customer_code, S.SpecName AS f_WoolSpec,
           S.StandWT AS f_stand_wt, S.DocNo, S.SpecName, S.StandWT, S.Remark
      FROM dt_WoolSpec S
     WHERE IFNULL(Content, '') = '' OR CONCAT_WS('|', S.DocNo, S.SpecName) LIKE CONCAT('%', Content, '%')
     ORDER BY S.SpecName;
  END IF;
END$$

-- ---------------------------------------------------------------- customer stock (vw_CustomerRI)

-- dalCustomer.GetCustomerRI: the customer's stock per wool spec in Period: opening balance, in,
-- out and closing balance (all customers when CustomerCode is empty).
CREATE PROCEDURE usp_GetCustomerRI(IN CustomerCode VARCHAR(20), IN Period VARCHAR(7))
BEGIN
  SELECT R.CustomerCode, C.CustomerName, R.WoolSpec,
         SUM(IF(R.Period < Period, R.WT, 0)) AS BeginWT,
         SUM(IF(R.Period = Period, R.InWT, 0)) AS InWT,
         SUM(IF(R.Period = Period, R.OutWT, 0)) AS OutWT,
         SUM(IF(R.Period <= Period, R.WT, 0)) AS EndWT
    FROM vw_CustomerRI R LEFT JOIN dt_Customer C ON C.CustomerCode = R.CustomerCode
   WHERE (IFNULL(CustomerCode, '') = '' OR R.CustomerCode = CustomerCode)
     AND (IFNULL(Period, '') = '' OR R.Period <= Period)
   GROUP BY R.CustomerCode, C.CustomerName, R.WoolSpec
   ORDER BY R.CustomerCode, R.WoolSpec;
END$$

-- dalCustomer.GetCustomerRIList: the customer's stock movements of wool spec Wool between the two
-- dates, with the running balance.
CREATE PROCEDURE usp_GetCustomerRIList(IN CustomerCode VARCHAR(20), IN Wool VARCHAR(20), IN FromDocDate DATETIME, IN EndDocDate DATETIME)
BEGIN
  SELECT X.* FROM (
  SELECT R.DocType, R.DocNo, R.DocDate, R.Period, R.CustomerCode, C.CustomerName, R.WoolSpec, R.InWT, R.OutWT,
         SUM(R.WT) OVER (PARTITION BY R.CustomerCode, R.WoolSpec ORDER BY R.DocDate, R.DocNo
                         ROWS BETWEEN UNBOUNDED PRECEDING AND CURRENT ROW) AS BalanceWT
    FROM vw_CustomerRI R LEFT JOIN dt_Customer C ON C.CustomerCode = R.CustomerCode
   WHERE (IFNULL(CustomerCode, '') = '' OR R.CustomerCode = CustomerCode)
     AND (IFNULL(Wool, '') = '' OR R.WoolSpec = Wool) AND ufn_BeforeEnd(R.DocDate, EndDocDate)) X
   WHERE ufn_AfterFrom(X.DocDate, FromDocDate)
   ORDER BY X.CustomerCode, X.WoolSpec, X.DocDate, X.DocNo;
END$$

-- dalWoolSpec.GetWoolSpecQty: the customer's stock (Qty) of spec Spec (and ProductCode when
-- given) up to Period (all periods when empty).
CREATE PROCEDURE usp_Get_CustomerRI(IN Period VARCHAR(7), IN CustomerCode VARCHAR(20), IN Spec VARCHAR(20), IN ProductCode VARCHAR(50))
BEGIN
  SELECT CustomerCode AS CustomerCode, Spec AS WoolSpec, IFNULL(SUM(R.WT), 0) AS Qty
    FROM vw_CustomerRI R
   WHERE R.CustomerCode = CustomerCode AND R.WoolSpec = Spec
     AND (IFNULL(ProductCode, '') = '' OR R.ProductCode = ProductCode)
     AND (IFNULL(Period, '') = '' OR R.Period <= Period);
END$$

-- dalST.GetCustomerRIQty: the customer's book stock (Qty) of a wool spec, for a stock-take line.
CREATE PROCEDURE usp_GetCustomerRIQty(IN CustomerCode VARCHAR(20), IN WoolSpec VARCHAR(20))
BEGIN
  SELECT CustomerCode AS CustomerCode, WoolSpec AS WoolSpec, IFNULL(SUM(R.WT), 0) AS Qty
    FROM vw_CustomerRI R WHERE R.CustomerCode = CustomerCode AND R.WoolSpec = WoolSpec;
END$$

-- ---------------------------------------------------------------- SO: deliveries (dalSO, 出库单)

CREATE PROCEDURE usp_SO_Search(IN DocNo VARCHAR(20), IN FromDocDate DATETIME, IN EndDocDate DATETIME, IN CustomerCode VARCHAR(20))
BEGIN
  SELECT A.isid, A.DocNo, A.DocDate, A.Period, A.CustomerCode, C.CustomerName AS CustomerName, A.ShipCompany, A.TotalWT, A.CarNo, A.CarDriver, A.CarDriverPhone, A.Remark, A.DocSource, A.f_id, A.Status, A.CreationDate, A.TotalAmount, A.CreatedBy, A.LastUpdateDate, A.LastUpdatedBy, A.FlagApp, A.FlagDelete, A.AppDate, A.AppUser, A.FlagPeriod
    FROM tb_SO A LEFT JOIN dt_Customer C ON C.CustomerCode = A.CustomerCode
   WHERE (IFNULL(DocNo, '') = '' OR A.DocNo LIKE CONCAT('%', DocNo, '%'))
     AND (IFNULL(CustomerCode, '') = '' OR A.CustomerCode = CustomerCode)
     AND ufn_AfterFrom(A.DocDate, FromDocDate) AND ufn_BeforeEnd(A.DocDate, EndDocDate)
   ORDER BY A.DocDate DESC, A.DocNo DESC;
END$$

CREATE PROCEDURE usp_SO_GetBusiness(IN DocNo VARCHAR(20))
BEGIN
  SELECT A.isid, A.DocNo, A.DocDate, A.Period, A.CustomerCode, C.CustomerName AS CustomerName, A.ShipCompany, A.TotalWT, A.CarNo, A.CarDriver, A.CarDriverPhone, A.Remark, A.DocSource, A.f_id, A.Status, A.CreationDate, A.TotalAmount, A.CreatedBy, A.LastUpdateDate, A.LastUpdatedBy, A.FlagApp, A.FlagDelete, A.AppDate, A.AppUser, A.FlagPeriod
    FROM tb_SO A LEFT JOIN dt_Customer C ON C.CustomerCode = A.CustomerCode WHERE A.DocNo = DocNo;
  SELECT D.isid, D.BatchNo, D.ContactNo, D.VatRowID, D.DocType, D.ProductCode, D.DocNo, IFNULL(P.WT, D.WT) AS RefWT, D.ColorID, D.ColorName, D.VatID, D.PlaneID, D.SingleWeight, D.WoolSpec, D.WT, D.Qty, D.OtherQty, D.TotalQty, D.Remark, D.RowIndex, D.f_id, D.f_order_id, D.f_related_order_rowIndex, D.CreationDate, D.CreatedBy, D.LastUpdateDate, D.LastUpdatedBy, D.Price, D.Amount, D.Number
    FROM tb_SODetail D LEFT JOIN tb_DyePlaneNewDetail P ON P.RowID = D.VatRowID
   WHERE D.DocNo = DocNo ORDER BY D.isid;
END$$

-- Print data of an SO (rptSO.frx: M, D).
CREATE PROCEDURE usp_Rpt_SO(IN DocNo VARCHAR(20))
BEGIN
  CALL usp_SO_GetBusiness(DocNo);
END$$

CREATE PROCEDURE usp_SO_Delete(IN DocNo VARCHAR(20))
BEGIN
  DELETE D FROM tb_SODetail D WHERE D.DocNo = DocNo;
  DELETE A FROM tb_SO A WHERE A.DocNo = DocNo;
END$$

-- The weight a plan line (vat) is to deliver: what its approved 出库确认 lines confirmed out, else the
-- plan's weight.
CREATE FUNCTION ufn_VatOutWT(VatRowID VARCHAR(32), PlanWT DECIMAL(18,4)) RETURNS DECIMAL(18,4) READS SQL DATA
  RETURN IFNULL((SELECT SUM(S.WT) FROM tb_PlaneSIs S JOIN tb_PlaneSI M ON M.DocNo = S.DocNo AND M.FlagApp = 'Y'
                  WHERE S.VatRowID = VatRowID), PlanWT)$$

-- Approval takes the goods out of the customer's stock (vw_CustomerRI); the plan lines shipped in
-- full (ufn_VatOutWT) become 8 (已出库) and the orders of the packs shipped 3 (已出库); revoking
-- undoes both.
CREATE PROCEDURE usp_SO_Approval(IN DocNo VARCHAR(20), IN AppUser VARCHAR(20), IN FlagApp VARCHAR(2))
BEGIN
  UPDATE tb_SO A SET A.FlagApp = FlagApp, A.AppUser = AppUser, A.AppDate = IF(FlagApp = 'Y', NOW(), NULL)
   WHERE A.DocNo = DocNo;
  UPDATE tb_DyePlaneNewDetail P
    JOIN (SELECT D.VatRowID, SUM(D.WT) AS WT FROM tb_SODetail D JOIN tb_SO M ON M.DocNo = D.DocNo
           WHERE M.FlagApp = 'Y' AND D.VatRowID IN (SELECT X.VatRowID FROM tb_SODetail X WHERE X.DocNo = DocNo)
           GROUP BY D.VatRowID) S ON S.VatRowID = P.RowID
     SET P.Sync_SOQty = S.WT,
         P.Status = IF(S.WT >= ufn_VatOutWT(P.RowID, P.WT), 8, IF(P.Status = 8, 2, P.Status));
  UPDATE tb_DyePlaneNewDetail P SET P.Sync_SOQty = 0, P.Status = IF(P.Status = 8, 2, P.Status)
   WHERE P.RowID IN (SELECT X.VatRowID FROM tb_SODetail X WHERE X.DocNo = DocNo)
     AND NOT EXISTS (SELECT 1 FROM tb_SODetail D JOIN tb_SO M ON M.DocNo = D.DocNo WHERE M.FlagApp = 'Y' AND D.VatRowID = P.RowID);
  UPDATE tb_customer_order_detail O SET O.f_current_state = IF(FlagApp = 'Y', 3, 2)
   WHERE O.f_id IN (SELECT X.f_related_order_rowIndex FROM tb_SODetail X WHERE X.DocNo = DocNo);
  UPDATE tb_pack K SET K.f_current_state = IF(FlagApp = 'Y', 1, 0)
   WHERE K.f_related_order_rowIndex IN (SELECT X.f_related_order_rowIndex FROM tb_SODetail X WHERE X.DocNo = DocNo);
END$$

-- dalSO.Update, inside the save: the SO's prices become the customer's latest price per spec.
CREATE PROCEDURE usp_Sync_UpdateCustomerPrice(IN DocNo VARCHAR(20))
BEGIN
  INSERT INTO tb_CustomerPrice (CustomerCode, WoolSpec, Price, DocNo, LastUpdateDate)
  SELECT M.CustomerCode, D.WoolSpec, MAX(D.Price), M.DocNo, NOW()
    FROM tb_SO M JOIN tb_SODetail D ON D.DocNo = M.DocNo
   WHERE M.DocNo = DocNo AND IFNULL(D.Price, 0) > 0 AND IFNULL(D.WoolSpec, '') <> ''
   GROUP BY M.CustomerCode, D.WoolSpec, M.DocNo
  ON DUPLICATE KEY UPDATE Price = VALUES(Price), DocNo = VALUES(DocNo), LastUpdateDate = VALUES(LastUpdateDate);
END$$

-- dalSO.FuzzySearch ("按客户号模糊查询客户出货价和代工单价"): the customer's confirmed vats
-- (approved PlaneSI lines) not yet shipped in full, with the weight left, the latest price and the
-- colour of the line's colour card (ColorRowID) where the line has none of its own.
CREATE PROCEDURE usp_GetCustomerVat(IN CustomerCode VARCHAR(20))
BEGIN
  SELECT S.isid, S.BatchNo, S.ContactNo, S.ProductCode, S.CustomerCode, C.CustomerName, S.WoolSpec, S.VatName,
         S.VatRowID, S.ColorRowID, IFNULL(S.ColorID, CC.ColorID) AS ColorID, IFNULL(S.ColorName, CC.ColorName) AS ColorName,
         S.WT - IFNULL(O.WT, 0) AS WT, S.WT AS ConfirmWT, IFNULL(P.Price, 0) AS Price, NULL AS PackQty, M.RefPlaneID AS PlaneID
    FROM tb_PlaneSIs S JOIN tb_PlaneSI M ON M.DocNo = S.DocNo AND M.FlagApp = 'Y'
    LEFT JOIN dt_Customer C ON C.CustomerCode = S.CustomerCode
    LEFT JOIN tb_CustomerColor CC ON CC.GUID = S.ColorRowID
    LEFT JOIN tb_CustomerPrice P ON P.CustomerCode = S.CustomerCode AND P.WoolSpec = S.WoolSpec
    LEFT JOIN (SELECT D.BatchNo, SUM(D.WT) AS WT FROM tb_SODetail D GROUP BY D.BatchNo) O ON O.BatchNo = S.BatchNo
   WHERE S.CustomerCode = CustomerCode AND S.WT - IFNULL(O.WT, 0) > 0
   ORDER BY S.isid;
END$$

-- dalSO.SyncUpdateDeyDetailQty ("同步染厂数量与余量数量"): the plan line's used-up weight
-- (shipped Qty plus loss LosQty).
CREATE PROCEDURE usp_Sync_UpdateDyeDetailQty(IN VatRowID VARCHAR(32), IN Qty DECIMAL(18,4), IN LosQty DECIMAL(18,4))
BEGIN
  UPDATE tb_DyePlaneNewDetail P SET P.Sync_SOQty = IFNULL(Qty, 0) + IFNULL(LosQty, 0) WHERE P.RowID = VatRowID;
END$$

-- dalSO.UpdateDyePlaneStatus ("染厂计划完成"): the plan line becomes 8 (已出库) once the SO lines
-- on it carry its whole weight, and falls back to 2 (完成) otherwise.
CREATE PROCEDURE usp_SO_UpdateDyePlaneStatus(IN VatRowID VARCHAR(32))
BEGIN
  UPDATE tb_DyePlaneNewDetail P
     SET P.Status = IF((SELECT IFNULL(SUM(D.WT), 0) FROM tb_SODetail D WHERE D.VatRowID = VatRowID) >= P.WT, 8,
                       IF(P.Status = 8, 2, P.Status))
   WHERE P.RowID = VatRowID AND P.Status <> 4;
END$$

-- dalSO.GetCustomerNSO: the customer's plan lines not shipped yet (status below 8), with the
-- weight still to ship (of ufn_VatOutWT).
CREATE PROCEDURE usp_GetCustomerNSU(IN CustomerCode VARCHAR(20))
BEGIN
  SELECT P.PlaneID, M.DocDate, P.RowID, P.VatID, P.VatSort, P.ContactNo, P.CustomerCode, C.CustomerName, P.WoolSpec, P.ProductCode,
         CC.ColorID, CC.ColorName, P.WT, IFNULL(P.Sync_SOQty, 0) AS Sync_SOQty, ufn_VatOutWT(P.RowID, P.WT) - IFNULL(P.Sync_SOQty, 0) AS NSUWT,
         P.Status, ufn_PlaneStatusName(P.Status) AS StatusName
    FROM tb_DyePlaneNewDetail P JOIN tb_DyePlaneNew M ON M.PlaneID = P.PlaneID
    LEFT JOIN dt_Customer C ON C.CustomerCode = P.CustomerCode
    LEFT JOIN tb_CustomerColor CC ON CC.GUID = P.ColorGUID
   WHERE P.CustomerCode = CustomerCode AND IFNULL(P.Status, 1) NOT IN (4, 8)
   ORDER BY M.DocDate, P.PlaneID, P.VatSort;
END$$

-- dalSO.GetImportData: SO DocNo as import source (finance receipts, re-delivery); ImportBatchNo,
-- when given, keeps only that line.
CREATE PROCEDURE usp_SO_GetImport(IN DocNo VARCHAR(20), IN ImportBatchNo VARCHAR(50))
BEGIN
  SELECT A.isid, A.DocNo, A.DocDate, A.Period, A.CustomerCode, C.CustomerName AS CustomerName, A.ShipCompany, A.TotalWT, A.CarNo, A.CarDriver, A.CarDriverPhone, A.Remark, A.DocSource, A.f_id, A.Status, A.CreationDate, A.TotalAmount, A.CreatedBy, A.LastUpdateDate, A.LastUpdatedBy, A.FlagApp, A.FlagDelete, A.AppDate, A.AppUser, A.FlagPeriod
    FROM tb_SO A LEFT JOIN dt_Customer C ON C.CustomerCode = A.CustomerCode WHERE A.DocNo = DocNo;
  SELECT D.isid, D.BatchNo, D.ContactNo, D.VatRowID, D.DocType, D.ProductCode, D.DocNo, D.WT AS RefWT, D.ColorID, D.ColorName, D.VatID, D.PlaneID, D.SingleWeight, D.WoolSpec, D.WT, D.Qty, D.OtherQty, D.TotalQty, D.Remark, D.RowIndex, D.f_id, D.f_order_id, D.f_related_order_rowIndex, D.CreationDate, D.CreatedBy, D.LastUpdateDate, D.LastUpdatedBy, D.Price, D.Amount, D.Number
    FROM tb_SODetail D
   WHERE D.DocNo = DocNo AND (IFNULL(ImportBatchNo, '') = '' OR D.BatchNo = ImportBatchNo)
   ORDER BY D.isid;
END$$

-- dalSO.Report_SO: delivery lines between the dates, by customer and spec.
CREATE PROCEDURE usp_Report_SODetail(IN StartDate DATETIME, IN EndDate DATETIME, IN CustomerCode VARCHAR(20), IN Spec VARCHAR(20))
BEGIN
  SELECT M.DocNo, M.DocDate, M.Period, M.CustomerCode, C.CustomerName, M.CarNo, M.CarDriver, M.FlagApp,
         D.BatchNo, D.ContactNo, D.DocType, D.VatID, D.PlaneID, D.WoolSpec, D.ColorID, D.ColorName, D.SingleWeight,
         D.Qty, D.OtherQty, D.TotalQty, D.WT, D.Price, D.Amount, D.Number, D.Remark
    FROM tb_SO M JOIN tb_SODetail D ON D.DocNo = M.DocNo
    LEFT JOIN dt_Customer C ON C.CustomerCode = M.CustomerCode
   WHERE ufn_AfterFrom(M.DocDate, StartDate) AND ufn_BeforeEnd(M.DocDate, EndDate)
     AND (IFNULL(CustomerCode, '') = '' OR M.CustomerCode = CustomerCode)
     AND (IFNULL(Spec, '') = '' OR D.WoolSpec = Spec)
   ORDER BY M.DocDate, M.DocNo, D.isid;
END$$

-- dalSO.GetImportPOBySO: the customer's approved stock-in lines not yet taken into an SO.
CREATE PROCEDURE usp_GetImport_POBySO(IN CustomerCode VARCHAR(20))
BEGIN
  SELECT M.DocNo, M.DocDate, M.CustomerCode, C.CustomerName, D.WoolSpec, D.ProductCode, D.ColorName, D.WT, D.PackQty,
         D.Qty, D.OtherQty, D.TotalQty, D.SingleWeight, D.Price, D.RowIndex, D.Remark AS DetailRemark
    FROM tb_PO M JOIN tb_PODetail D ON D.DocNo = M.DocNo
    LEFT JOIN dt_Customer C ON C.CustomerCode = M.CustomerCode
   WHERE M.CustomerCode = CustomerCode AND M.FlagApp = 'Y'
     AND NOT EXISTS (SELECT 1 FROM tb_SODetail S WHERE S.RowIndex = D.RowIndex AND IFNULL(D.RowIndex, '') <> '')
   ORDER BY M.DocDate, M.DocNo, D.isid;
END$$

-- dalSO.GetImportPack ("我要出库"): the customer's packs not shipped yet, with the order line's
-- spec and the plan line (vat) that dyed them.
CREATE PROCEDURE usp_Import_Pack(IN CustomerCode VARCHAR(20))
BEGIN
  SELECT K.*, W.f_WoolSpec AS f_WoolSpec, P.VatID AS f_Vat, P.RowID AS f_related_plan_rowIndex, P.PlaneID AS f_related_plan_id,
         'N' AS FlagCheck
    FROM tb_pack K
    JOIN dt_Customer C ON (C.f_id = K.f_customer_id OR C.CustomerCode = K.f_customer_id) AND C.CustomerCode = CustomerCode
    LEFT JOIN tb_customer_order_detail O ON O.f_id = K.f_related_order_rowIndex
    LEFT JOIN dt_customer_wool W ON W.f_id = IFNULL(O.f_product_id, K.f_product_id)
    LEFT JOIN tb_DyePlaneNewDetail P ON P.isid = (SELECT MAX(X.isid) FROM tb_DyePlaneNewDetail X
                                                   WHERE X.f_related_order_rowIndex = K.f_related_order_rowIndex)
   WHERE IFNULL(K.f_current_state, 0) = 0 AND IFNULL(K.f_delete_mark, '') = ''
   ORDER BY K.f_order_date, K.f_id;
END$$

-- ---------------------------------------------------------------- PO: stock-in (dalPO, 入库单)

CREATE PROCEDURE usp_PO_Search(IN DocNo VARCHAR(20), IN FromDocDate DATETIME, IN EndDocDate DATETIME, IN CustomerCode VARCHAR(20))
BEGIN
  SELECT A.isid, A.DocNo, A.DocDate, A.Period, A.CustomerCode, C.CustomerName AS CustomerName, A.TotalWT, A.TotalQty, A.POType, A.TotalAmount, A.Remark, A.CreatedBy, A.CreationDate, A.LastUpdateDate, A.LastUpdatedBy, A.FlagApp, A.AppUser, A.AppDate, A.FlagDelete, A.FlagPeriod
    FROM tb_PO A LEFT JOIN dt_Customer C ON C.CustomerCode = A.CustomerCode
   WHERE (IFNULL(DocNo, '') = '' OR A.DocNo LIKE CONCAT('%', DocNo, '%'))
     AND (IFNULL(CustomerCode, '') = '' OR A.CustomerCode = CustomerCode)
     AND ufn_AfterFrom(A.DocDate, FromDocDate) AND ufn_BeforeEnd(A.DocDate, EndDocDate)
   ORDER BY A.DocDate DESC, A.DocNo DESC;
END$$

CREATE PROCEDURE usp_PO_GetBusiness(IN DocNo VARCHAR(20))
BEGIN
  SELECT A.isid, A.DocNo, A.DocDate, A.Period, A.CustomerCode, C.CustomerName AS CustomerName, A.TotalWT, A.TotalQty, A.POType, A.TotalAmount, A.Remark, A.CreatedBy, A.CreationDate, A.LastUpdateDate, A.LastUpdatedBy, A.FlagApp, A.AppUser, A.AppDate, A.FlagDelete, A.FlagPeriod
    FROM tb_PO A LEFT JOIN dt_Customer C ON C.CustomerCode = A.CustomerCode WHERE A.DocNo = DocNo;
  SELECT D.* FROM tb_PODetail D WHERE D.DocNo = DocNo ORDER BY D.isid;
END$$

CREATE PROCEDURE usp_Rpt_PO(IN DocNo VARCHAR(20))
BEGIN
  CALL usp_PO_GetBusiness(DocNo);
END$$

CREATE PROCEDURE usp_PO_Delete(IN DocNo VARCHAR(20))
BEGIN
  DELETE D FROM tb_PODetail D WHERE D.DocNo = DocNo;
  DELETE A FROM tb_PO A WHERE A.DocNo = DocNo;
END$$

-- Approval puts the wool into the customer's stock (vw_CustomerRI).
CREATE PROCEDURE usp_PO_Approval(IN DocNo VARCHAR(20), IN AppUser VARCHAR(20), IN FlagApp VARCHAR(2))
BEGIN
  UPDATE tb_PO A SET A.FlagApp = FlagApp, A.AppUser = AppUser, A.AppDate = IF(FlagApp = 'Y', NOW(), NULL)
   WHERE A.DocNo = DocNo;
END$$

-- dalPO.Report_PODetail: stock-in lines between the dates, by customer and spec.
CREATE PROCEDURE usp_Report_PO(IN StartDate DATETIME, IN EndDate DATETIME, IN CustomerCode VARCHAR(20), IN Spec VARCHAR(20))
BEGIN
  SELECT M.DocNo, M.DocDate, M.Period, M.CustomerCode, C.CustomerName, M.POType, M.FlagApp,
         D.WoolSpec, D.ProductCode, D.ColorName, D.PackQty, D.Qty, D.OtherQty, D.TotalQty, D.SingleWeight, D.WT,
         D.Price, D.Amount, D.RowIndex, D.Remark
    FROM tb_PO M JOIN tb_PODetail D ON D.DocNo = M.DocNo
    LEFT JOIN dt_Customer C ON C.CustomerCode = M.CustomerCode
   WHERE ufn_AfterFrom(M.DocDate, StartDate) AND ufn_BeforeEnd(M.DocDate, EndDate)
     AND (IFNULL(CustomerCode, '') = '' OR M.CustomerCode = CustomerCode)
     AND (IFNULL(Spec, '') = '' OR D.WoolSpec = Spec)
   ORDER BY M.DocDate, M.DocNo, D.isid;
END$$

-- dalPO.GetImportData (入库单's 导入订单): the customer's approved order lines not yet on a stock-in,
-- named as stock-in lines, each with its tick FlagCheck.
CREATE PROCEDURE usp_GetImport_PO(IN CustomerCode VARCHAR(20))
BEGIN
  SELECT O.f_id, O.f_order_code, O.f_order_date, O.f_contract_number, O.f_product_id AS ProductCode, IFNULL(W.f_WoolSpec, S.SpecName) AS WoolSpec,
         O.f_color_code AS ColorID, O.f_color_name AS ColorName, O.f_wt AS WT, O.f_qty AS Qty, O.f_qty AS TotalQty, O.f_id AS RowIndex,
         O.f_description AS Remark, 'N' AS FlagCheck
    FROM tb_customer_order_detail O
    JOIN tb_customer_order H ON H.f_id IN (O.f_order_id, O.f_order_code) AND H.FlagApp = 'Y'
    LEFT JOIN dt_customer_wool W ON W.f_id = O.f_product_id
    LEFT JOIN dt_WoolSpec S ON IFNULL(S.f_id, S.DocNo) = O.f_product_id
   WHERE H.f_customer_code = CustomerCode AND IFNULL(O.f_delete_mark, '') = ''
     AND NOT EXISTS (SELECT 1 FROM tb_PODetail D WHERE D.RowIndex = O.f_id)
   ORDER BY O.f_order_date, O.f_sort;
END$$

-- dalPO.GetReportData: one label per stock-in line (rptBarcode.frx).
CREATE PROCEDURE usp_Rpt_POByBaracode(IN DocNo VARCHAR(20))
BEGIN
  SELECT M.DocNo, M.DocDate, M.CustomerCode, C.CustomerName, D.isid, D.WoolSpec, D.ProductCode, D.ColorName, D.WT,
         D.PackQty, D.Qty, D.TotalQty, D.SingleWeight, D.RowIndex, CONCAT(M.DocNo, LPAD(D.isid, 6, '0')) AS Barcode
    FROM tb_PO M JOIN tb_PODetail D ON D.DocNo = M.DocNo
    LEFT JOIN dt_Customer C ON C.CustomerCode = M.CustomerCode
   WHERE M.DocNo = DocNo ORDER BY D.isid;
END$$

-- ---------------------------------------------------------------- transfers (dalTransfer, 调拨单)

CREATE PROCEDURE usp_Transfer_Search(IN DocNo VARCHAR(20), IN FromDocDate DATETIME, IN EndDocDate DATETIME)
BEGIN
  SELECT A.isid, A.DocNo, A.DocDate, A.Period, A.CustomerCodeI, CI.CustomerName AS CustomerNameInt, A.CustomerCodeO, CO.CustomerName AS CustomerNameOut, A.Remark, A.CreationDate, A.CreatedBy, A.FlagApp, A.AppUser, A.AppDate, A.LastUpdateDate, A.LastUpdatedBy, A.DocType, A.FlagPeriod
    FROM tb_Transfer A
    LEFT JOIN dt_Customer CI ON CI.CustomerCode = A.CustomerCodeI
    LEFT JOIN dt_Customer CO ON CO.CustomerCode = A.CustomerCodeO
   WHERE (IFNULL(DocNo, '') = '' OR A.DocNo LIKE CONCAT('%', DocNo, '%'))
     AND ufn_AfterFrom(A.DocDate, FromDocDate) AND ufn_BeforeEnd(A.DocDate, EndDocDate)
   ORDER BY A.DocDate DESC, A.DocNo DESC;
END$$

CREATE PROCEDURE usp_Transfer_GetBusiness(IN DocNo VARCHAR(20))
BEGIN
  SELECT A.isid, A.DocNo, A.DocDate, A.Period, A.CustomerCodeI, CI.CustomerName AS CustomerNameInt, A.CustomerCodeO, CO.CustomerName AS CustomerNameOut, A.Remark, A.CreationDate, A.CreatedBy, A.FlagApp, A.AppUser, A.AppDate, A.LastUpdateDate, A.LastUpdatedBy, A.DocType, A.FlagPeriod
    FROM tb_Transfer A
    LEFT JOIN dt_Customer CI ON CI.CustomerCode = A.CustomerCodeI
    LEFT JOIN dt_Customer CO ON CO.CustomerCode = A.CustomerCodeO
   WHERE A.DocNo = DocNo;
  SELECT D.* FROM tb_Transfers D WHERE D.DocNo = DocNo ORDER BY D.isid;
END$$

CREATE PROCEDURE usp_Transfer_Delete(IN DocNo VARCHAR(20))
BEGIN
  DELETE D FROM tb_Transfers D WHERE D.DocNo = DocNo;
  DELETE A FROM tb_Transfer A WHERE A.DocNo = DocNo;
END$$

-- Approval moves the wool from CustomerCodeO's stock to CustomerCodeI's (vw_CustomerRI).
CREATE PROCEDURE usp_Transfer_Approval(IN DocNo VARCHAR(20), IN AppUser VARCHAR(20), IN FlagApp VARCHAR(2))
BEGIN
  UPDATE tb_Transfer A SET A.FlagApp = FlagApp, A.AppUser = AppUser, A.AppDate = IF(FlagApp = 'Y', NOW(), NULL)
   WHERE A.DocNo = DocNo;
END$$

-- dalTransfer.Report_Transfer: transfer lines between the dates, from customer CustomerF, to
-- customer CustomerT, of spec WoolSpec.
CREATE PROCEDURE usp_Report_TransferDetail(IN StartDate DATETIME, IN EndDate DATETIME, IN CustomerF VARCHAR(20),
                                           IN CustomerT VARCHAR(20), IN WoolSpec VARCHAR(20))
BEGIN
  SELECT M.DocNo, M.DocDate, M.Period, M.DocType, M.CustomerCodeO, CO.CustomerName AS CustomerNameOut,
         M.CustomerCodeI, CI.CustomerName AS CustomerNameInt, M.FlagApp, D.WoolSpec, D.WT, D.Remark
    FROM tb_Transfer M JOIN tb_Transfers D ON D.DocNo = M.DocNo
    LEFT JOIN dt_Customer CI ON CI.CustomerCode = M.CustomerCodeI
    LEFT JOIN dt_Customer CO ON CO.CustomerCode = M.CustomerCodeO
   WHERE ufn_AfterFrom(M.DocDate, StartDate) AND ufn_BeforeEnd(M.DocDate, EndDate)
     AND (IFNULL(CustomerF, '') = '' OR M.CustomerCodeO = CustomerF)
     AND (IFNULL(CustomerT, '') = '' OR M.CustomerCodeI = CustomerT)
     AND (IFNULL(WoolSpec, '') = '' OR D.WoolSpec = WoolSpec)
   ORDER BY M.DocDate, M.DocNo, D.isid;
END$$

-- ---------------------------------------------------------------- ST: customer stock-take (dalST)

CREATE PROCEDURE usp_ST_Search(IN FromDocDate DATETIME, IN EndDocDate DATETIME)
BEGIN
  SELECT A.* FROM tb_ST A
   WHERE ufn_AfterFrom(A.DocDate, FromDocDate) AND ufn_BeforeEnd(A.DocDate, EndDocDate)
   ORDER BY A.DocDate DESC, A.DocNo DESC;
END$$

CREATE PROCEDURE usp_ST_GetBusiness(IN DocNo VARCHAR(20))
BEGIN
  SELECT A.* FROM tb_ST A WHERE A.DocNo = DocNo;
  SELECT D.isid, D.DocNo, D.CustomerCode, C.CustomerName AS CustomerName, D.WoolSpec, D.RIQty, D.Qty, D.Remark
    FROM tb_STS D LEFT JOIN dt_Customer C ON C.CustomerCode = D.CustomerCode
   WHERE D.DocNo = DocNo ORDER BY D.isid;
END$$

CREATE PROCEDURE usp_ST_Delete(IN DocNo VARCHAR(20))
BEGIN
  DELETE D FROM tb_STS D WHERE D.DocNo = DocNo;
  DELETE A FROM tb_ST A WHERE A.DocNo = DocNo;
END$$

-- Approval books the difference counted - book (Qty - RIQty) into the customers' stock.
CREATE PROCEDURE usp_ST_Approval(IN DocNo VARCHAR(20), IN AppUser VARCHAR(40), IN FlagApp VARCHAR(2))
BEGIN
  UPDATE tb_ST A SET A.FlagApp = FlagApp, A.AppUser = AppUser, A.AppDate = IF(FlagApp = 'Y', NOW(), NULL)
   WHERE A.DocNo = DocNo;
END$$

-- ---------------------------------------------------------------- returns (dalReturnBack, 次品回收)

CREATE PROCEDURE usp_ReturnBack_Search(IN DocNo VARCHAR(20), IN FromDocDate DATETIME, IN EndDocDate DATETIME, IN CustomerCode VARCHAR(20))
BEGIN
  SELECT A.isid, A.DocNo, A.Period, A.DocDate, A.CustomerCode, C.CustomerName AS CustomerName, A.TotalWT, A.Remark, A.CreationDate, A.CreatedBy, A.LastUpdateDate, A.LastUpdatedBy, A.FlagApp, A.FlagDelete, A.AppDate, A.AppUser, A.FlagPeriod
    FROM tb_ReturnBack A LEFT JOIN dt_Customer C ON C.CustomerCode = A.CustomerCode
   WHERE (IFNULL(DocNo, '') = '' OR A.DocNo LIKE CONCAT('%', DocNo, '%'))
     AND (IFNULL(CustomerCode, '') = '' OR A.CustomerCode = CustomerCode)
     AND ufn_AfterFrom(A.DocDate, FromDocDate) AND ufn_BeforeEnd(A.DocDate, EndDocDate)
   ORDER BY A.DocDate DESC, A.DocNo DESC;
END$$

CREATE PROCEDURE usp_ReturnBack_GetBusiness(IN DocNo VARCHAR(20))
BEGIN
  SELECT A.isid, A.DocNo, A.Period, A.DocDate, A.CustomerCode, C.CustomerName AS CustomerName, A.TotalWT, A.Remark, A.CreationDate, A.CreatedBy, A.LastUpdateDate, A.LastUpdatedBy, A.FlagApp, A.FlagDelete, A.AppDate, A.AppUser, A.FlagPeriod
    FROM tb_ReturnBack A LEFT JOIN dt_Customer C ON C.CustomerCode = A.CustomerCode WHERE A.DocNo = DocNo;
  SELECT D.* FROM tb_ReturnBacks D WHERE D.DocNo = DocNo ORDER BY D.isid;
END$$

CREATE PROCEDURE usp_ReturnBack_Delete(IN DocNo VARCHAR(20))
BEGIN
  DELETE D FROM tb_ReturnBacks D WHERE D.DocNo = DocNo;
  DELETE A FROM tb_ReturnBack A WHERE A.DocNo = DocNo;
END$$

-- Approval takes the returned goods back into the customer's stock (vw_CustomerRI).
CREATE PROCEDURE usp_ReturnBack_Approval(IN DocNo VARCHAR(20), IN AppUser VARCHAR(20), IN FlagApp VARCHAR(2))
BEGIN
  UPDATE tb_ReturnBack A SET A.FlagApp = FlagApp, A.AppUser = AppUser, A.AppDate = IF(FlagApp = 'Y', NOW(), NULL)
   WHERE A.DocNo = DocNo;
END$$

-- ---------------------------------------------------------------- dye stock-in (dalDyeSI, 染料入库)

CREATE PROCEDURE usp_DyeSI_Search(IN DocNo VARCHAR(20), IN FromDocDate DATETIME, IN EndDocDate DATETIME)
BEGIN
  SELECT A.* FROM tb_DyeSI A
   WHERE (IFNULL(DocNo, '') = '' OR A.DocNo LIKE CONCAT('%', DocNo, '%'))
     AND ufn_AfterFrom(A.DocDate, FromDocDate) AND ufn_BeforeEnd(A.DocDate, EndDocDate)
   ORDER BY A.DocDate DESC, A.DocNo DESC;
END$$

CREATE PROCEDURE usp_DyeSI_GetBusiness(IN DocNo VARCHAR(20))
BEGIN
  SELECT A.* FROM tb_DyeSI A WHERE A.DocNo = DocNo;
  SELECT D.* FROM tb_DyeSIs D WHERE D.DocNo = DocNo ORDER BY D.isid;
END$$

CREATE PROCEDURE usp_DyeSI_Delete(IN DocNo VARCHAR(20))
BEGIN
  DELETE D FROM tb_DyeSIs D WHERE D.DocNo = DocNo;
  DELETE A FROM tb_DyeSI A WHERE A.DocNo = DocNo;
END$$

-- Approval puts the dyes into the dye stock (vw_DyeStock).
CREATE PROCEDURE usp_DyeSI_Approval(IN DocNo VARCHAR(20), IN AppUser VARCHAR(20), IN FlagApp VARCHAR(2))
BEGIN
  UPDATE tb_DyeSI A SET A.FlagApp = FlagApp, A.AppUser = AppUser, A.AppDate = IF(FlagApp = 'Y', NOW(), NULL)
   WHERE A.DocNo = DocNo;
END$$

-- ---------------------------------------------------------------- finished-goods stock-take
-- (dalInventory, 成品盘点单)

CREATE PROCEDURE usp_Inventory_Query(IN DocNo VARCHAR(20), IN FromDocDate DATETIME, IN EndDocDate DATETIME, IN CustomerCode VARCHAR(20))
BEGIN
  SELECT A.isid, A.DocNo, A.Period, A.DocDate, A.CustomerCode, C.CustomerName AS CustomerName, A.Remark, A.CreationDate, A.CreatedBy, A.LastUpdateDate, A.LastUpdatedBy, A.FlagApp, A.AppDate, A.AppUser, A.FlagPeriod
    FROM tb_Inventory A LEFT JOIN dt_Customer C ON C.CustomerCode = A.CustomerCode
   WHERE (IFNULL(DocNo, '') = '' OR A.DocNo LIKE CONCAT('%', DocNo, '%'))
     AND (IFNULL(CustomerCode, '') = '' OR A.CustomerCode = CustomerCode)
     AND ufn_AfterFrom(A.DocDate, FromDocDate) AND ufn_BeforeEnd(A.DocDate, EndDocDate)
   ORDER BY A.DocDate DESC, A.DocNo DESC;
END$$

CREATE PROCEDURE usp_Inventory_GetDataByKey(IN DocNo VARCHAR(20))
BEGIN
  SELECT A.isid, A.DocNo, A.Period, A.DocDate, A.CustomerCode, C.CustomerName AS CustomerName, A.Remark, A.CreationDate, A.CreatedBy, A.LastUpdateDate, A.LastUpdatedBy, A.FlagApp, A.AppDate, A.AppUser, A.FlagPeriod
    FROM tb_Inventory A LEFT JOIN dt_Customer C ON C.CustomerCode = A.CustomerCode WHERE A.DocNo = DocNo;
  SELECT D.* FROM tb_InventoryDetail D WHERE D.DocNo = DocNo ORDER BY D.isid;
END$$

CREATE PROCEDURE usp_Inventory_Delete(IN DocNo VARCHAR(20))
BEGIN
  DELETE D FROM tb_InventoryDetail D WHERE D.DocNo = DocNo;
  DELETE A FROM tb_Inventory A WHERE A.DocNo = DocNo;
END$$

-- Approval records the count (the finished goods counted per vat move no customer stock).
CREATE PROCEDURE usp_Inventory_Approval(IN DocNo VARCHAR(20), IN AppUser VARCHAR(20), IN FlagApp VARCHAR(2))
BEGIN
  UPDATE tb_Inventory A SET A.FlagApp = FlagApp, A.AppUser = AppUser, A.AppDate = IF(FlagApp = 'Y', NOW(), NULL)
   WHERE A.DocNo = DocNo;
END$$

-- ---------------------------------------------------------------- outbound confirmation of dyed
-- vats (dalPlaneSI, 出库确认)

CREATE PROCEDURE usp_PlaneSI_Search(IN DocNo VARCHAR(20), IN FromDocDate DATETIME, IN EndDocDate DATETIME, IN RefDocNo VARCHAR(20))
BEGIN
  SELECT A.* FROM tb_PlaneSI A
   WHERE (IFNULL(DocNo, '') = '' OR A.DocNo LIKE CONCAT('%', DocNo, '%'))
     AND (IFNULL(RefDocNo, '') = '' OR A.RefPlaneID LIKE CONCAT('%', RefDocNo, '%'))
     AND ufn_AfterFrom(A.DocDate, FromDocDate) AND ufn_BeforeEnd(A.DocDate, EndDocDate)
   ORDER BY A.DocDate DESC, A.DocNo DESC;
END$$

CREATE PROCEDURE usp_PlaneSI_GetBusiness(IN DocNo VARCHAR(20))
BEGIN
  SELECT A.* FROM tb_PlaneSI A WHERE A.DocNo = DocNo;
  SELECT D.isid, D.DocNo, D.ContactNo, D.BatchNo, D.ProductCode, D.CustomerCode, C.CustomerName AS CustomerName, D.ColorRowID, D.PORowIndex, IFNULL(D.ColorID, CC.ColorID) AS ColorID, D.VatRowID, D.VatName, D.WoolSpec, D.RefWT, D.WT, D.LossWT, IFNULL(D.ColorName, CC.ColorName) AS ColorName, D.CreationDate, D.CreatedBy, D.Remark
    FROM tb_PlaneSIs D LEFT JOIN dt_Customer C ON C.CustomerCode = D.CustomerCode
    LEFT JOIN tb_CustomerColor CC ON CC.GUID = D.ColorRowID
   WHERE D.DocNo = DocNo ORDER BY D.isid;
END$$

CREATE PROCEDURE usp_PlaneSI_Delete(IN DocNo VARCHAR(20))
BEGIN
  DELETE D FROM tb_PlaneSIs D WHERE D.DocNo = DocNo;
  DELETE A FROM tb_PlaneSI A WHERE A.DocNo = DocNo;
END$$

-- Approval marks the confirmed plan lines 2 (完成); revoking puts them back to 1 (已排缸). An
-- approved line is the customer's stock and gets its own batch number (usp_GetCustomerVat
-- subtracts the delivery lines carrying it), once.
CREATE PROCEDURE usp_PlaneSI_Approval(IN DocNo VARCHAR(20), IN AppUser VARCHAR(40), IN FlagApp VARCHAR(2))
BEGIN
  UPDATE tb_PlaneSI A SET A.FlagApp = FlagApp, A.AppUser = AppUser, A.AppDate = IF(FlagApp = 'Y', NOW(), NULL)
   WHERE A.DocNo = DocNo;
  UPDATE tb_PlaneSIs S SET S.BatchNo = UPPER(REPLACE(UUID(), '-', ''))
   WHERE S.DocNo = DocNo AND FlagApp = 'Y' AND IFNULL(S.BatchNo, '') = '';
  UPDATE tb_DyePlaneNewDetail P
     SET P.Status = IF(FlagApp = 'Y', IF(P.Status = 1, 2, P.Status), IF(P.Status = 2, 1, P.Status))
   WHERE P.RowID IN (SELECT S.VatRowID FROM tb_PlaneSIs S WHERE S.DocNo = DocNo);
END$$

-- dalPlaneSI.GetPlaneCustomer: plans of the dates and shift (WorkType) or plan DocNo (M) and their
-- open lines (D) to confirm.
CREATE PROCEDURE usp_GetPlaneCustomer(IN FromDocDate DATETIME, IN EndDocDate DATETIME, IN WorkType VARCHAR(40), IN DocNo VARCHAR(20))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS tmp_PlaneCustomer;
  CREATE TEMPORARY TABLE tmp_PlaneCustomer AS
  SELECT A.PlaneID FROM tb_DyePlaneNew A
   WHERE (IFNULL(DocNo, '') = '' OR A.PlaneID = DocNo)
     AND (IFNULL(WorkType, '') = '' OR A.WorkType = WorkType)
     AND ufn_AfterFrom(A.DocDate, FromDocDate) AND ufn_BeforeEnd(A.DocDate, EndDocDate);
  SELECT A.* FROM tb_DyePlaneNew A JOIN tmp_PlaneCustomer T ON T.PlaneID = A.PlaneID ORDER BY A.DocDate, A.PlaneID;
  SELECT P.isid, P.PlaneID, P.RowID, P.ContactNo, P.ProductCode, P.CustomerCode, C.CustomerName, P.VatID AS VatName, P.VatSort,
         P.WoolSpec, P.WT, P.ColorGUID, CC.ColorID, CC.ColorName, P.PORowIndex, P.Status, ufn_PlaneStatusName(P.Status) AS StatusName
    FROM tb_DyePlaneNewDetail P JOIN tmp_PlaneCustomer T ON T.PlaneID = P.PlaneID
    LEFT JOIN dt_Customer C ON C.CustomerCode = P.CustomerCode
    LEFT JOIN tb_CustomerColor CC ON CC.GUID = P.ColorGUID
   WHERE IFNULL(P.Status, 1) = 1
     AND NOT EXISTS (SELECT 1 FROM tb_PlaneSIs S WHERE S.VatRowID = P.RowID)
   ORDER BY P.PlaneID, P.VatSort, P.isid;
  DROP TEMPORARY TABLE tmp_PlaneCustomer;
END$$

-- ---------------------------------------------------------------- finance receipts (dalFinance, 财务收款)

CREATE PROCEDURE usp_Finance_Search(IN DocNo VARCHAR(20), IN FromDocDate DATETIME, IN EndDocDate DATETIME, IN CustomerCode VARCHAR(20))
BEGIN
  SELECT A.isid, A.DocNo, A.DocDate, A.Period, A.RefDocNo, A.RefDocDate, A.CustomerCode, C.CustomerName AS CustomerName, A.TotalWT, A.TotalAmount, A.Price, A.Remark, A.CreationDate, A.CreatedBy, A.LastUpdateDate, A.LastUpdatedBy, A.FlagApp, A.FlagDelete, A.AppDate, A.AppUser, A.FlagPeriod
    FROM tb_Finance A LEFT JOIN dt_Customer C ON C.CustomerCode = A.CustomerCode
   WHERE (IFNULL(DocNo, '') = '' OR A.DocNo LIKE CONCAT('%', DocNo, '%'))
     AND (IFNULL(CustomerCode, '') = '' OR A.CustomerCode = CustomerCode)
     AND ufn_AfterFrom(A.DocDate, FromDocDate) AND ufn_BeforeEnd(A.DocDate, EndDocDate)
   ORDER BY A.DocDate DESC, A.DocNo DESC;
END$$

-- The name's spelling is the caller's.
CREATE PROCEDURE usp_Finance_GetBuseinss(IN DocNo VARCHAR(20))
BEGIN
  SELECT A.isid, A.DocNo, A.DocDate, A.Period, A.RefDocNo, A.RefDocDate, A.CustomerCode, C.CustomerName AS CustomerName, A.TotalWT, A.TotalAmount, A.Price, A.Remark, A.CreationDate, A.CreatedBy, A.LastUpdateDate, A.LastUpdatedBy, A.FlagApp, A.FlagDelete, A.AppDate, A.AppUser, A.FlagPeriod
    FROM tb_Finance A LEFT JOIN dt_Customer C ON C.CustomerCode = A.CustomerCode WHERE A.DocNo = DocNo;
  SELECT D.* FROM tb_FinanceDetail D WHERE D.DocNo = DocNo ORDER BY D.isid;
END$$

CREATE PROCEDURE usp_Rpt_Finance(IN DocNo VARCHAR(20))
BEGIN
  CALL usp_Finance_GetBuseinss(DocNo);
END$$

CREATE PROCEDURE usp_Finance_Delete(IN DocNo VARCHAR(20))
BEGIN
  DELETE D FROM tb_FinanceDetail D WHERE D.DocNo = DocNo;
  DELETE A FROM tb_Finance A WHERE A.DocNo = DocNo;
END$$

CREATE PROCEDURE usp_Finance_Approval(IN DocNo VARCHAR(20), IN AppUser VARCHAR(20), IN FlagApp VARCHAR(2))
BEGIN
  UPDATE tb_Finance A SET A.FlagApp = FlagApp, A.AppUser = AppUser, A.AppDate = IF(FlagApp = 'Y', NOW(), NULL)
   WHERE A.DocNo = DocNo;
END$$

-- dalFinance.Finance_SOAccess: finance releases the SO the receipt refers to (RefDocNo): SO
-- status 2 (vw_SOStatus); usp_Finance_SODeny puts it back to 1.
CREATE PROCEDURE usp_Finance_OKSO(IN DocNo VARCHAR(20))
BEGIN
  UPDATE tb_SO S JOIN tb_Finance F ON F.RefDocNo = S.DocNo SET S.Status = 2 WHERE F.DocNo = DocNo;
END$$

CREATE PROCEDURE usp_Finance_SODeny(IN DocNo VARCHAR(20))
BEGIN
  UPDATE tb_SO S JOIN tb_Finance F ON F.RefDocNo = S.DocNo SET S.Status = 1 WHERE F.DocNo = DocNo;
END$$

-- dalFinance.GetFinanceReport: the customer's statement between the dates: its specs (WoolSpec),
-- the receipts' prices (Price), the receipt lines (Finance) and the stock-in weight (PO) per day and
-- spec; dates are days, so bllFinance matches a receipt's day with the stock-in of that day. A
-- receipt gives one Price row per line price and one Finance row per line price and spec (summed),
-- which is what bllFinance looks up.
CREATE PROCEDURE usp_Finance_Report(IN CustomerCode VARCHAR(20), IN DateStart DATETIME, IN DateEnd DATETIME)
BEGIN
  SELECT DISTINCT X.WoolSpec AS SpecName FROM (
    SELECT D.WoolSpec, M.DocDate FROM tb_Finance M JOIN tb_FinanceDetail D ON D.DocNo = M.DocNo WHERE M.CustomerCode = CustomerCode
    UNION ALL
    SELECT D.WoolSpec, M.DocDate FROM tb_PO M JOIN tb_PODetail D ON D.DocNo = M.DocNo WHERE M.CustomerCode = CustomerCode) X
   WHERE IFNULL(X.WoolSpec, '') <> '' AND ufn_AfterFrom(X.DocDate, DateStart) AND ufn_BeforeEnd(X.DocDate, DateEnd)
   ORDER BY SpecName;
  SELECT DISTINCT DATE(M.DocDate) AS DocDate, M.DocNo, D.Price
    FROM tb_Finance M JOIN tb_FinanceDetail D ON D.DocNo = M.DocNo
   WHERE M.CustomerCode = CustomerCode AND ufn_AfterFrom(M.DocDate, DateStart) AND ufn_BeforeEnd(M.DocDate, DateEnd)
   ORDER BY DocDate, M.DocNo, D.Price;
  SELECT DATE(M.DocDate) AS DocDate, M.DocNo, D.Price, D.WoolSpec, SUM(D.WT) AS SOWT, SUM(D.Amount) AS Amount
    FROM tb_Finance M JOIN tb_FinanceDetail D ON D.DocNo = M.DocNo
   WHERE M.CustomerCode = CustomerCode AND ufn_AfterFrom(M.DocDate, DateStart) AND ufn_BeforeEnd(M.DocDate, DateEnd)
   GROUP BY DATE(M.DocDate), M.DocNo, D.Price, D.WoolSpec ORDER BY DocDate, M.DocNo, D.Price;
  SELECT DATE(M.DocDate) AS DocDate, D.WoolSpec, SUM(D.WT) AS WT
    FROM tb_PO M JOIN tb_PODetail D ON D.DocNo = M.DocNo
   WHERE M.CustomerCode = CustomerCode AND ufn_AfterFrom(M.DocDate, DateStart) AND ufn_BeforeEnd(M.DocDate, DateEnd)
   GROUP BY DATE(M.DocDate), D.WoolSpec ORDER BY DocDate, D.WoolSpec;
END$$

-- ---------------------------------------------------------------- colour recipes (dalCustomerColor).
-- The key is GUID; the callers send it in a parameter named DocNo.

CREATE PROCEDURE usp_CustomerColor_Search(IN ColorID VARCHAR(20), IN CustomerCode VARCHAR(20))
BEGIN
  SELECT A.* FROM tb_CustomerColor A
   WHERE (IFNULL(ColorID, '') = '' OR A.ColorID LIKE CONCAT('%', ColorID, '%') OR A.ColorName LIKE CONCAT('%', ColorID, '%'))
     AND (IFNULL(CustomerCode, '') = '' OR A.CustomerCode = CustomerCode
          OR EXISTS (SELECT 1 FROM tb_CustomerColors S WHERE S.GUID = A.GUID AND S.CustomerCode = CustomerCode))
     AND IFNULL(A.FlagDelete, 'N') <> 'Y'
   ORDER BY A.ColorID;
END$$

CREATE PROCEDURE usp_CustomerColor_GetBusiness(IN DocNo VARCHAR(32))
BEGIN
  SELECT A.* FROM tb_CustomerColor A WHERE A.GUID = DocNo;
  SELECT D.* FROM tb_CustomerColorDetail D WHERE D.GUID = DocNo ORDER BY D.Queue, D.isid;
  SELECT S.isid, S.GUID, S.f_id, S.f_order_id, S.CustomerCode, C.CustomerName AS CustomerName, S.CreationDate, S.CreatedBy
    FROM tb_CustomerColors S LEFT JOIN dt_Customer C ON C.CustomerCode = S.CustomerCode
   WHERE S.GUID = DocNo ORDER BY S.isid;
END$$

-- The customers that use recipe GUID.
CREATE PROCEDURE usp_GetCustomerColorDetail(IN GUID VARCHAR(32))
BEGIN
  SELECT S.isid, S.GUID, S.f_id, S.f_order_id, S.CustomerCode, C.CustomerName AS CustomerName, S.CreationDate, S.CreatedBy
    FROM tb_CustomerColors S LEFT JOIN dt_Customer C ON C.CustomerCode = S.CustomerCode
   WHERE S.GUID = GUID ORDER BY S.isid;
END$$

CREATE PROCEDURE usp_CustomerColor_Delete(IN DocNo VARCHAR(32))
BEGIN
  DELETE D FROM tb_CustomerColorDetail D WHERE D.GUID = DocNo;
  DELETE S FROM tb_CustomerColors S WHERE S.GUID = DocNo;
  DELETE A FROM tb_CustomerColor A WHERE A.GUID = DocNo;
END$$

CREATE PROCEDURE usp_CustomerColor_Approval(IN DocNo VARCHAR(32), IN AppUser VARCHAR(20), IN FlagApp VARCHAR(2))
BEGIN
  UPDATE tb_CustomerColor A SET A.FlagApp = FlagApp, A.AppUser = AppUser, A.AppDate = IF(FlagApp = 'Y', NOW(), NULL)
   WHERE A.GUID = DocNo;
END$$

-- dalCustomerColor.FuzzySearch: the approved recipes the customer may use (its own or assigned to
-- it), by colour number or name.
CREATE PROCEDURE usp_FuzzyCustomerColor(IN CustomerCode VARCHAR(20), IN ColorID VARCHAR(20))
BEGIN
  SELECT A.GUID, A.f_id, A.ColorID, A.ColorName, A.CustomerCode, A.Remark
    FROM tb_CustomerColor A
   WHERE IFNULL(A.FlagDelete, 'N') <> 'Y'
     AND (IFNULL(CustomerCode, '') = '' OR A.CustomerCode = CustomerCode
          OR EXISTS (SELECT 1 FROM tb_CustomerColors S WHERE S.GUID = A.GUID AND S.CustomerCode = CustomerCode))
     AND (IFNULL(ColorID, '') = '' OR A.ColorID LIKE CONCAT('%', ColorID, '%') OR A.ColorName LIKE CONCAT('%', ColorID, '%'))
   ORDER BY A.ColorID;
END$$

-- ---------------------------------------------------------------- customer orders and packs
-- (dalcustomer_order). The key is f_id; the callers send it in a parameter named f_order_code.
-- An order line belongs to the order whose f_id is in its f_order_id or in its link column
-- f_order_code (the model's foreign key, filled with the order's key on save).

CREATE PROCEDURE usp_customer_order_Query(IN Start_order_date DATETIME, IN End_order_date DATETIME,
                                          IN f_order_code VARCHAR(50), IN f_customer_code VARCHAR(50))
BEGIN
  SELECT A.f_id, A.f_order_date, A.f_order_code, A.f_customer_code, C.CustomerName,
         IF(A.f_is_expedite = 1, '加急', '普通') AS f_is_expedite, A.f_contract_number, A.f_total_qty, A.f_total_wt,
         ufn_OrderStateName(A.f_current_state) AS f_current_state, A.DocSource, A.f_flow_id, A.f_description,
         A.f_creator_time, A.f_creator_user_id, A.f_last_modify_time, A.f_last_modify_user_id, A.f_delete_time,
         A.f_delete_user_id, A.f_delete_mark, A.f_flow_task_id, A.f_flow_state, A.f_tenant_id, A.FlagApp, A.AppUser, A.AppDate
    FROM tb_customer_order A LEFT JOIN dt_Customer C ON C.CustomerCode = A.f_customer_code
   WHERE IFNULL(A.f_delete_mark, '') = ''
     AND (IFNULL(f_order_code, '') = '' OR A.f_order_code LIKE CONCAT('%', f_order_code, '%'))
     AND (IFNULL(f_customer_code, '') = '' OR A.f_customer_code = f_customer_code)
     AND ufn_AfterFrom(A.f_order_date, Start_order_date) AND ufn_BeforeEnd(A.f_order_date, End_order_date)
   ORDER BY A.f_order_date DESC, A.f_order_code DESC;
END$$

-- dalcustomer_order.ReportCustomerOrder (生产进度): one row per order line with its progress.
CREATE PROCEDURE usp_Report_customer_order(IN Start_order_date DATETIME, IN End_order_date DATETIME,
                                           IN f_order_code VARCHAR(50), IN f_customer_code VARCHAR(50))
BEGIN
  SELECT 'N' AS FlagCheck, A.f_id, D.f_id AS f_detail_id, A.f_order_date, A.f_order_code, A.f_contract_number, A.f_customer_code,
         C.CustomerName, IF(A.f_is_expedite = 1, '加急', '普通') AS f_is_expedite,
         ufn_OrderStateName(IF(IFNULL(A.f_current_state, 0) = 0, 0, GREATEST(IFNULL(D.f_current_state, 0), A.f_current_state))) AS f_current_state,
         IFNULL(W.f_WoolSpec, S.SpecName) AS f_WoolSpec, D.f_color_code, D.f_color_name, W.f_stand_wt AS StandWT, D.f_wt, D.f_qty, A.f_total_qty,
         D.f_batch_no, IFNULL(D.f_description, A.f_description) AS f_description,
         IF(IFNULL(D.f_current_state, 0) < 3 AND DATEDIFF(NOW(), A.f_order_date) > 7, '延期', '') AS DelayStatus,
         A.f_creator_time, A.FlagApp
    FROM tb_customer_order A
    JOIN tb_customer_order_detail D ON A.f_id IN (D.f_order_id, D.f_order_code)
    LEFT JOIN dt_Customer C ON C.CustomerCode = A.f_customer_code
    LEFT JOIN dt_customer_wool W ON W.f_id = D.f_product_id
    LEFT JOIN dt_WoolSpec S ON IFNULL(S.f_id, S.DocNo) = D.f_product_id
   WHERE IFNULL(A.f_delete_mark, '') = '' AND IFNULL(D.f_delete_mark, '') = ''
     AND (IFNULL(f_order_code, '') = '' OR A.f_order_code LIKE CONCAT('%', f_order_code, '%'))
     AND (IFNULL(f_customer_code, '') = '' OR A.f_customer_code = f_customer_code)
     AND ufn_AfterFrom(A.f_order_date, Start_order_date) AND ufn_BeforeEnd(A.f_order_date, End_order_date)
   ORDER BY A.f_order_date DESC, A.f_order_code, D.f_sort;
END$$

CREATE PROCEDURE usp_customer_order_GetDataByKey(IN f_order_code VARCHAR(50))
BEGIN
  SELECT A.f_id, A.f_order_date, A.f_order_code, A.f_customer_code, C.CustomerName, A.f_is_expedite, A.f_contract_number, A.f_total_qty, A.f_total_wt, A.f_current_state, A.DocSource, A.f_flow_id, A.f_description, A.f_creator_time, A.f_creator_user_id, A.f_last_modify_time, A.f_last_modify_user_id, A.f_delete_time, A.f_delete_user_id, A.f_delete_mark, A.f_flow_task_id, A.f_flow_state, A.f_tenant_id, A.FlagApp, A.AppUser, A.AppDate
    FROM tb_customer_order A LEFT JOIN dt_Customer C ON C.CustomerCode = A.f_customer_code WHERE A.f_id = f_order_code;
  SELECT D.f_id, D.f_customer_code, D.f_order_id, D.f_product_id, IFNULL(W.f_WoolSpec, S.SpecName) AS f_WoolSpec, D.f_receipe_id, D.f_color_code, D.f_contract_number, D.f_color_name, D.f_order_code, D.f_order_date, D.f_qty, D.f_wt, D.f_related_wt, D.f_sync_qty, D.f_current_state, D.f_description, D.f_creator_time, D.f_creator_user_id, D.f_last_modify_time, D.f_last_modify_user_id, D.f_delete_time, D.f_delete_user_id, D.f_delete_mark, D.f_flow_task_id, D.f_flow_state, D.f_tenant_id, D.f_source_rowId, D.f_sort, D.f_batch_no
    FROM tb_customer_order_detail D LEFT JOIN dt_customer_wool W ON W.f_id = D.f_product_id
    LEFT JOIN dt_WoolSpec S ON IFNULL(S.f_id, S.DocNo) = D.f_product_id
   WHERE f_order_code IN (D.f_order_id, D.f_order_code) AND IFNULL(D.f_delete_mark, '') = ''
   ORDER BY D.f_sort, D.f_creator_time;
END$$

CREATE PROCEDURE usp_customer_order_Delete(IN f_order_code VARCHAR(50), IN UserName VARCHAR(50))
BEGIN
  DELETE D FROM tb_customer_order_detail D WHERE f_order_code IN (D.f_order_id, D.f_order_code);
  DELETE A FROM tb_customer_order A WHERE A.f_id = f_order_code;
END$$

-- Approval confirms the order: state 1 (已确认) for the order and its new lines; revoking puts
-- them back to 0 (待确认).
CREATE PROCEDURE usp_customer_order_Approval(IN f_order_code VARCHAR(50), IN AppUser VARCHAR(20), IN FlagApp VARCHAR(2))
BEGIN
  UPDATE tb_customer_order A
     SET A.FlagApp = FlagApp, A.AppUser = AppUser, A.AppDate = IF(FlagApp = 'Y', NOW(), NULL),
         A.f_current_state = IF(FlagApp = 'Y', GREATEST(IFNULL(A.f_current_state, 0), 1), IF(A.f_current_state = 1, 0, A.f_current_state))
   WHERE A.f_id = f_order_code;
  UPDATE tb_customer_order_detail D
     SET D.f_current_state = IF(FlagApp = 'Y', GREATEST(IFNULL(D.f_current_state, 0), 1), IF(D.f_current_state = 1, 0, D.f_current_state))
   WHERE f_order_code IN (D.f_order_id, D.f_order_code);
END$$

-- The order f_id (parameter sent without a type).
CREATE PROCEDURE usp_GetCustomerOrder(IN f_id VARCHAR(50))
BEGIN
  SELECT A.*, C.CustomerName FROM tb_customer_order A
    LEFT JOIN dt_Customer C ON C.CustomerCode = A.f_customer_code WHERE A.f_id = f_id;
END$$

-- dalcustomer_order.Query_Pack: packs made between the dates; IsNoPrint 'Y' keeps the ones never
-- printed. FlagCheck is the pack list's tick for printing labels (frmReportPack).
CREATE PROCEDURE usp_pack_query(IN StartDate DATETIME, IN EndDate DATETIME, IN IsNoPrint VARCHAR(10))
BEGIN
  SELECT 'N' AS FlagCheck, K.*, C.CustomerCode, C.CustomerName, W.f_WoolSpec AS f_WoolSpec
    FROM tb_pack K
    LEFT JOIN dt_Customer C ON C.f_id = K.f_customer_id OR C.CustomerCode = K.f_customer_id
    LEFT JOIN tb_customer_order_detail O ON O.f_id = K.f_related_order_rowIndex
    LEFT JOIN dt_customer_wool W ON W.f_id = IFNULL(O.f_product_id, K.f_product_id)
   WHERE ufn_AfterFrom(K.f_order_date, StartDate) AND ufn_BeforeEnd(K.f_order_date, EndDate)
     AND IFNULL(K.f_delete_mark, '') = ''
     AND (IFNULL(IsNoPrint, '') <> 'Y' OR IFNULL(K.f_print_qty, 0) = 0)
   ORDER BY K.f_order_date, K.f_id;
END$$

-- ---------------------------------------------------------------- dye plans (dalDyePlaneNew, 排缸管理).
-- A plan (tb_DyePlaneNew, key PlaneID) puts customer lots into vats (tb_DyePlaneNewDetail, one
-- row per vat and turn VatSort, RowID the line's id, ColorGUID its recipe); the dyes each line
-- needs are tb_DyePlaneNewDetailColor (recipe WT is per 100 of wool weight).

CREATE PROCEDURE usp_DyePlaneNew_Search(IN PlaneID VARCHAR(20), IN FromDocDate DATETIME, IN EndDocDate DATETIME)
BEGIN
  SELECT A.* FROM tb_DyePlaneNew A
   WHERE (IFNULL(PlaneID, '') = '' OR A.PlaneID LIKE CONCAT('%', PlaneID, '%'))
     AND ufn_AfterFrom(A.DocDate, FromDocDate) AND ufn_BeforeEnd(A.DocDate, EndDocDate)
   ORDER BY A.DocDate DESC, A.PlaneID DESC;
END$$

-- Every vat (the plan grid has one column per vat), the plan, its lines with customer, colour
-- and status names, and the dye totals (ReportSum).
CREATE PROCEDURE usp_DyePlaneNew_GetBusiness(IN PlaneID VARCHAR(20))
BEGIN
  SELECT V.* FROM dt_Vat V ORDER BY V.Sort, V.VatID;
  SELECT A.* FROM tb_DyePlaneNew A WHERE A.PlaneID = PlaneID;
  SELECT D.isid, D.RowID, D.PlaneID, D.f_id, D.ContactType, D.ProductCode, D.VatID, D.VatSort, D.CustomerCode, C.CustomerName AS CustomerName, D.WoolSpec, D.WT, D.ColorGUID, D.Status, D.PORowIndex, D.CreationDate, D.CreatedBy, D.LastUpdateDate, D.LastUpdatedBy, D.Sync_SOQty, D.Temperature, D.Insulationtime, D.ContactNo, D.Remark, D.f_related_order_rowIndex, CC.ColorID, CC.ColorName, ufn_PlaneStatusName(D.Status) AS StatusName
    FROM tb_DyePlaneNewDetail D
    LEFT JOIN dt_Customer C ON C.CustomerCode = D.CustomerCode
    LEFT JOIN tb_CustomerColor CC ON CC.GUID = D.ColorGUID
   WHERE D.PlaneID = PlaneID ORDER BY D.VatID, D.VatSort;
  SELECT X.DyeName, SUM(X.TotalWT) AS WT FROM tb_DyePlaneNewDetailColor X
   WHERE X.PlaneID = PlaneID GROUP BY X.DyeName ORDER BY X.DyeName;
END$$

CREATE PROCEDURE usp_DyePlaneNew_Delete(IN PlaneID VARCHAR(20))
BEGIN
  DELETE X FROM tb_DyePlaneNewDetailColor X WHERE X.PlaneID = PlaneID;
  DELETE D FROM tb_DyePlaneNewDetail D WHERE D.PlaneID = PlaneID;
  DELETE A FROM tb_DyePlaneNew A WHERE A.PlaneID = PlaneID;
END$$

-- Approval takes the plan's dyes out of the dye stock (vw_DyeStock); returns the plan row.
CREATE PROCEDURE usp_DyePlane_Approval(IN DocNo VARCHAR(20), IN AppUser VARCHAR(20), IN FlagApp VARCHAR(2))
BEGIN
  UPDATE tb_DyePlaneNew A SET A.FlagApp = FlagApp, A.AppUser = AppUser, A.AppDate = IF(FlagApp = 'Y', NOW(), NULL)
   WHERE A.PlaneID = DocNo;
  SELECT A.* FROM tb_DyePlaneNew A WHERE A.PlaneID = DocNo;
END$$

-- After the plan DocNo is saved: its dye lines are made again from the recipes of its lines, and
-- the order lines it dyes become 2 (生产中).
CREATE PROCEDURE usp_dyePlaneNew_RefreshColorDetail(IN DocNo VARCHAR(20))
BEGIN
  DELETE X FROM tb_DyePlaneNewDetailColor X WHERE X.PlaneID = DocNo;
  INSERT INTO tb_DyePlaneNewDetailColor (Queue, PlaneID, RowID, ColorID, DyeName, WT, TotalWT, Remark, CreationDate, CreatedBy)
  SELECT CD.Queue, D.PlaneID, D.RowID, CC.ColorID, CD.DyeName, CD.WT, ROUND(CD.WT * D.WT / 100, 4), CD.Remark, NOW(), D.CreatedBy
    FROM tb_DyePlaneNewDetail D
    JOIN tb_CustomerColor CC ON CC.GUID = D.ColorGUID
    JOIN tb_CustomerColorDetail CD ON CD.GUID = CC.GUID
   WHERE D.PlaneID = DocNo AND IFNULL(D.Status, 1) <> 4
   ORDER BY D.VatID, D.VatSort, CD.Queue;
  UPDATE tb_customer_order_detail O JOIN tb_DyePlaneNewDetail D ON D.f_related_order_rowIndex = O.f_id
     SET O.f_current_state = GREATEST(IFNULL(O.f_current_state, 0), 2)
   WHERE D.PlaneID = DocNo;
END$$

-- dalDyePlaneNew.UpdatePlaneStatus: sets the line's status and returns the line as the plan
-- grid shows it.
CREATE PROCEDURE usp_DyePlaneNewDetail_UpdateStatus(IN isid BIGINT, IN Status INT)
BEGIN
  UPDATE tb_DyePlaneNewDetail D SET D.Status = Status, D.LastUpdateDate = NOW() WHERE D.isid = isid;
  SELECT D.isid, D.RowID, D.PlaneID, D.f_id, D.ContactType, D.ProductCode, D.VatID, D.VatSort, D.CustomerCode, C.CustomerName AS CustomerName, D.WoolSpec, D.WT, D.ColorGUID, D.Status, D.PORowIndex, D.CreationDate, D.CreatedBy, D.LastUpdateDate, D.LastUpdatedBy, D.Sync_SOQty, D.Temperature, D.Insulationtime, D.ContactNo, D.Remark, D.f_related_order_rowIndex, CC.ColorID, CC.ColorName, ufn_PlaneStatusName(D.Status) AS StatusName
    FROM tb_DyePlaneNewDetail D
    LEFT JOIN dt_Customer C ON C.CustomerCode = D.CustomerCode
    LEFT JOIN tb_CustomerColor CC ON CC.GUID = D.ColorGUID
   WHERE D.isid = isid;
END$$

-- The plan's totals: TotalWT of its live lines, OkWT of the finished or shipped ones, Summary
-- per vat ("VatID:WT;"), Status 2 once no line is open.
CREATE PROCEDURE usp_SyncPlanceNew_Summary(IN PlanceID VARCHAR(20))
BEGIN
  UPDATE tb_DyePlaneNew A
     SET A.TotalWT = (SELECT IFNULL(SUM(D.WT), 0) FROM tb_DyePlaneNewDetail D WHERE D.PlaneID = PlanceID AND IFNULL(D.Status, 1) <> 4),
         A.OkWT = (SELECT IFNULL(SUM(D.WT), 0) FROM tb_DyePlaneNewDetail D WHERE D.PlaneID = PlanceID AND D.Status IN (2, 8)),
         A.Summary = (SELECT GROUP_CONCAT(CONCAT(S.VatID, ':', S.WT) ORDER BY S.VatID SEPARATOR ';')
                        FROM (SELECT D.VatID, SUM(D.WT) AS WT FROM tb_DyePlaneNewDetail D
                               WHERE D.PlaneID = PlanceID AND IFNULL(D.Status, 1) <> 4 GROUP BY D.VatID) S),
         A.Status = IF(EXISTS (SELECT 1 FROM tb_DyePlaneNewDetail D WHERE D.PlaneID = PlanceID AND IFNULL(D.Status, 1) = 1), 1, 2)
   WHERE A.PlaneID = PlanceID;
END$$

-- dalDyePlaneNew.SyncUpdateCustomerDyeRI: writes one line of the customer's dyed goods not yet
-- shipped (未发货情况; a confirmed PlaneSI line, by isid) back.
CREATE PROCEDURE usp_SyncUpdateCustomerDyeRI(IN isid BIGINT, IN BatchNo VARCHAR(32), IN ContactNo VARCHAR(20), IN CustomerCode VARCHAR(20),
                                             IN VatName VARCHAR(20), IN WoolSpec VARCHAR(20), IN Color VARCHAR(40), IN ColorRowID VARCHAR(32),
                                             IN ColorID VARCHAR(20), IN Qty DECIMAL(18,4), IN Remark VARCHAR(1000), IN ProductCode VARCHAR(50))
BEGIN
  UPDATE tb_PlaneSIs S
     SET S.BatchNo = BatchNo, S.ContactNo = ContactNo, S.CustomerCode = CustomerCode, S.VatName = VatName, S.WoolSpec = WoolSpec,
         S.ColorName = Color, S.ColorRowID = ColorRowID, S.ColorID = ColorID, S.WT = Qty, S.Remark = Remark, S.ProductCode = ProductCode
   WHERE S.isid = isid;
END$$

-- dalDyePlaneNew.GetColorReport: the plan line isid (colour card) and its recipe's dye lines
-- with the amounts for the line's weight.
CREATE PROCEDURE usp_Rpt_DyePlane_ColorID(IN isid BIGINT)
BEGIN
  SELECT D.isid, D.RowID, D.PlaneID, D.f_id, D.ContactType, D.ProductCode, D.VatID, D.VatSort, D.CustomerCode, C.CustomerName AS CustomerName, D.WoolSpec, D.WT, D.ColorGUID, D.Status, D.PORowIndex, D.CreationDate, D.CreatedBy, D.LastUpdateDate, D.LastUpdatedBy, D.Sync_SOQty, D.Temperature, D.Insulationtime, D.ContactNo, D.Remark, D.f_related_order_rowIndex, CC.ColorID, CC.ColorName, ufn_PlaneStatusName(D.Status) AS StatusName,
         M.DocDate, M.WorkType
    FROM tb_DyePlaneNewDetail D
    JOIN tb_DyePlaneNew M ON M.PlaneID = D.PlaneID
    LEFT JOIN dt_Customer C ON C.CustomerCode = D.CustomerCode
    LEFT JOIN tb_CustomerColor CC ON CC.GUID = D.ColorGUID
   WHERE D.isid = isid;
  SELECT CC.GUID, CC.ColorID, CC.ColorName, CD.Queue, CD.DyeName, CD.WT, ROUND(CD.WT * D.WT / 100, 4) AS TotalWT, CD.Remark
    FROM tb_DyePlaneNewDetail D
    JOIN tb_CustomerColor CC ON CC.GUID = D.ColorGUID
    JOIN tb_CustomerColorDetail CD ON CD.GUID = CC.GUID
   WHERE D.isid = isid ORDER BY CD.Queue, CD.isid;
END$$

-- dalDyePlaneNew.GetColorDetail: the dye lines of plan line RowID.
CREATE PROCEDURE usp_CustomerColor_Detail(IN RowID VARCHAR(32))
BEGIN
  SELECT X.* FROM tb_DyePlaneNewDetailColor X WHERE X.RowID = RowID ORDER BY X.Queue, X.isid;
END$$

-- dalDyePlaneNew.GetTotalDyeName (染料统计): the plans of the dates, and the dyes they use in total.
CREATE PROCEDURE usp_GetTotalDyeName(IN FromDocDate DATETIME, IN EndDocDate DATETIME)
BEGIN
  SELECT A.* FROM tb_DyePlaneNew A
   WHERE ufn_AfterFrom(A.DocDate, FromDocDate) AND ufn_BeforeEnd(A.DocDate, EndDocDate)
   ORDER BY A.DocDate, A.PlaneID;
  SELECT X.DyeName, SUM(X.TotalWT) AS TotalWT, COUNT(DISTINCT X.RowID) AS VatCount
    FROM tb_DyePlaneNewDetailColor X JOIN tb_DyePlaneNew A ON A.PlaneID = X.PlaneID
   WHERE ufn_AfterFrom(A.DocDate, FromDocDate) AND ufn_BeforeEnd(A.DocDate, EndDocDate)
   GROUP BY X.DyeName ORDER BY X.DyeName;
END$$

-- dalDyePlaneNew.GetPlaneQty: per plan, the planned, finished, shipped and cancelled weights.
CREATE PROCEDURE usp_GetPlaneQty(IN PlaneID VARCHAR(20), IN FromDocDate DATETIME, IN EndDocDate DATETIME)
BEGIN
  SELECT A.*, 
         (SELECT IFNULL(SUM(D.WT), 0) FROM tb_DyePlaneNewDetail D WHERE D.PlaneID = A.PlaneID AND IFNULL(D.Status, 1) <> 4) AS PlaneWT,
         (SELECT IFNULL(SUM(D.WT), 0) FROM tb_DyePlaneNewDetail D WHERE D.PlaneID = A.PlaneID AND D.Status IN (2, 8)) AS FinishWT,
         (SELECT IFNULL(SUM(D.Sync_SOQty), 0) FROM tb_DyePlaneNewDetail D WHERE D.PlaneID = A.PlaneID) AS SOWT,
         (SELECT IFNULL(SUM(D.WT), 0) FROM tb_DyePlaneNewDetail D WHERE D.PlaneID = A.PlaneID AND D.Status = 4) AS CancelWT
    FROM tb_DyePlaneNew A
   WHERE (IFNULL(PlaneID, '') = '' OR A.PlaneID LIKE CONCAT('%', PlaneID, '%'))
     AND ufn_AfterFrom(A.DocDate, FromDocDate) AND ufn_BeforeEnd(A.DocDate, EndDocDate)
   ORDER BY A.DocDate, A.PlaneID;
END$$

-- dalDyePlaneNew.GetPlanceNewColor: the colours planned between the dates, per customer and
-- spec, with planned and shipped weights.
CREATE PROCEDURE usp_GetPlanceNewColor(IN FromDocDate DATETIME, IN EndDocDate DATETIME)
BEGIN
  SELECT D.CustomerCode, C.CustomerName, D.WoolSpec, CC.ColorID, CC.ColorName, COUNT(*) AS VatCount,
         SUM(D.WT) AS WT, SUM(IFNULL(D.Sync_SOQty, 0)) AS SOWT, SUM(D.WT - IFNULL(D.Sync_SOQty, 0)) AS NSUWT
    FROM tb_DyePlaneNewDetail D
    JOIN tb_DyePlaneNew A ON A.PlaneID = D.PlaneID
    LEFT JOIN dt_Customer C ON C.CustomerCode = D.CustomerCode
    LEFT JOIN tb_CustomerColor CC ON CC.GUID = D.ColorGUID
   WHERE ufn_AfterFrom(A.DocDate, FromDocDate) AND ufn_BeforeEnd(A.DocDate, EndDocDate) AND IFNULL(D.Status, 1) <> 4
   GROUP BY D.CustomerCode, C.CustomerName, D.WoolSpec, CC.ColorID, CC.ColorName
   ORDER BY D.CustomerCode, D.WoolSpec, CC.ColorID;
END$$

-- dalDyePlaneNew.GetReport: the vat list of plan PlanceId (rptDyePlanList.frx).
CREATE PROCEDURE usp_Rpt_DyePlaneNew(IN PlanceId VARCHAR(20))
BEGIN
  SELECT A.PlaneID, A.DocDate, A.WorkType, A.TotalWT, A.Remark AS PlaneRemark, D.VatID, D.VatSort, D.ContactNo, D.ContactType,
         D.CustomerCode, C.CustomerName, D.WoolSpec, D.WT, CC.ColorID, CC.ColorName, D.Temperature, D.Insulationtime,
         D.Status, ufn_PlaneStatusName(D.Status) AS StatusName, D.Remark
    FROM tb_DyePlaneNew A
    JOIN tb_DyePlaneNewDetail D ON D.PlaneID = A.PlaneID
    LEFT JOIN dt_Customer C ON C.CustomerCode = D.CustomerCode
    LEFT JOIN tb_CustomerColor CC ON CC.GUID = D.ColorGUID
    LEFT JOIN dt_Vat V ON V.VatID = D.VatID
   WHERE A.PlaneID = PlanceId
   ORDER BY V.Sort, D.VatID, D.VatSort;
END$$

DELIMITER ;
