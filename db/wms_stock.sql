-- WMS register in / register out / stock (012 maps RegIn.xml, RegOut.xml, Inventory.xml): tables, views and
-- procedures. Entity tables have one column per 013 entity property; *_IMP tables hold a user's staged Excel
-- import (text columns, checked by the procedures, ErrorMsg set on rows that fail).
-- Check procedures report the first problem in their IsValid output ('' when there is none).

CREATE TABLE IF NOT EXISTS T_REGIN_MAIN (
    RegInNo VARCHAR(30) NOT NULL PRIMARY KEY,
    RegInType VARCHAR(20), RegInDateB DATETIME, RegInDateA DATETIME, BusinessNo VARCHAR(30), ConfirmNo VARCHAR(30),
    CustCode VARCHAR(30), CustName VARCHAR(50), GSource VARCHAR(50), OrderNo VARCHAR(30), DepotCode VARCHAR(20),
    DepotName VARCHAR(50), GTypeCode VARCHAR(20), RegInStatus VARCHAR(20), RelationFlag INT, ModifyBy INT,
    Remark1 VARCHAR(255), CreateBy INT, CreateDt DATETIME, ModifyDt DATETIME, DelFlag INT, Remark2 VARCHAR(255),
    Remark3 VARCHAR(255), SplitFlag INT, TotalQty DECIMAL(18,4), TotalCnt INT, TotalVolume_V DECIMAL(18,4),
    TotalWeight_N DECIMAL(18,4), TotalWeight_G DECIMAL(18,4)
);

CREATE TABLE IF NOT EXISTS T_REGIN_DETAIL (
    DetailId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    RegInNo VARCHAR(70), G_Code VARCHAR(50), G_Name VARCHAR(100), Color VARCHAR(50), Pack_No VARCHAR(50),
    Volume VARCHAR(50), Model VARCHAR(50), Norms VARCHAR(50), Cyl_No VARCHAR(50), Qty DECIMAL(18,4), Unit VARCHAR(30),
    UnitCode VARCHAR(10), QtySpec DECIMAL(18,4), VolumeNo INT, G_DepotCode VARCHAR(50), RelationFlag INT,
    Remark VARCHAR(255), CreateBy INT, ModifyBy INT, CreateDt DATETIME, ModifyDt DATETIME, DelFlag INT,
    Serial_No VARCHAR(100),
    KEY IX_T_REGIN_DETAIL_RegInNo (RegInNo)
);

CREATE TABLE IF NOT EXISTS T_REGIN_RELATION (
    RegInNo VARCHAR(30), RelationFlag INT, CreateBy INT, CreateDt DATETIME, Remark VARCHAR(100)
);

CREATE TABLE IF NOT EXISTS T_REGIN_VOLUME (
    Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    RegInNo VARCHAR(30), GName VARCHAR(80), GCode VARCHAR(80), Volume DECIMAL(18,4), WeightN DECIMAL(18,4),
    WeightG DECIMAL(18,4), ShareFlag INT, Remark VARCHAR(50), Remark1 VARCHAR(50), Remark2 VARCHAR(50), CreateBy INT,
    ModifyBy INT, CreateDt DATETIME, ModifyDt DATETIME
);

CREATE TABLE IF NOT EXISTS T_REGIN_VOLUME_DETAIL (
    Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    HeadId INT, RegInNo VARCHAR(30), GCode VARCHAR(20), GName VARCHAR(50), Color VARCHAR(30), PackNo VARCHAR(30),
    Volume VARCHAR(30), Model VARCHAR(30), Norms VARCHAR(30), CylNo VARCHAR(30), Qty DECIMAL(18,4), Unit VARCHAR(30),
    UnitCode VARCHAR(10), QtySpec DECIMAL(18,4), VolumeNo INT, Remark VARCHAR(255), GDepotCode VARCHAR(50),
    VolumeV DECIMAL(18,4), WeightG DECIMAL(18,4), WeightN DECIMAL(18,4), LeftVolumeV DECIMAL(18,4),
    LeftWeightG DECIMAL(18,4), LeftWeightN DECIMAL(18,4), CreateBy INT, ModifyBy INT, CreateDt DATETIME,
    ModifyDt DATETIME, RegInDetailId INT
);

-- staged pre-inbound import (headers, lines, volumes) of a user
CREATE TABLE IF NOT EXISTS T_REGIN_MAIN_IMP (
    Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, UserId VARCHAR(50),
    RegInNo VARCHAR(100), RegInType VARCHAR(100), RegInDateB VARCHAR(100), BusinessNo VARCHAR(100),
    ConfirmNo VARCHAR(100), CustCode VARCHAR(100), CustName VARCHAR(100), GSource VARCHAR(100), OrderNo VARCHAR(100),
    DepotCode VARCHAR(100), DepotName VARCHAR(100), GTypeCode VARCHAR(100), Remark1 VARCHAR(255), ErrorMsg VARCHAR(200)
);

CREATE TABLE IF NOT EXISTS T_REGIN_DETAIL_IMP (
    Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, UserId VARCHAR(50),
    RegInNo VARCHAR(100), G_Code VARCHAR(100), G_Name VARCHAR(100), Color VARCHAR(100), Pack_No VARCHAR(100),
    Volume VARCHAR(100), Model VARCHAR(100), Norms VARCHAR(100), Cyl_No VARCHAR(100), Qty VARCHAR(100),
    Unit VARCHAR(100), UnitCode VARCHAR(100), QtySpec VARCHAR(100), VolumeNo VARCHAR(100), G_DepotCode VARCHAR(100),
    Remark VARCHAR(255), Serial_No VARCHAR(100), ErrorMsg VARCHAR(200)
);

CREATE TABLE IF NOT EXISTS T_REGIN_VOLUME_IMP (
    Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, UserId VARCHAR(50),
    RegInNo VARCHAR(100), GCode VARCHAR(100), GName VARCHAR(100), Volume VARCHAR(100), WeightN VARCHAR(100),
    WeightG VARCHAR(100), Remark VARCHAR(100), ErrorMsg VARCHAR(200)
);

CREATE TABLE IF NOT EXISTS T_REGOUT_MAIN (
    RegOutNo VARCHAR(30) NOT NULL PRIMARY KEY,
    RegOutType VARCHAR(30), RegOutDateB DATETIME, RegOutDateA DATETIME, BusinessNo VARCHAR(30), ConfirmNo VARCHAR(30),
    CustCode VARCHAR(30), CustName VARCHAR(50), GTo VARCHAR(50), OrderNo VARCHAR(30), DepotCode VARCHAR(20),
    DepotName VARCHAR(50), RegOutStatus VARCHAR(20), GTypeCode VARCHAR(20), UpdateFlag INT, Remark VARCHAR(255),
    CreateBy INT, ModifyBy INT, CreateDt DATETIME, ModifyDt DATETIME, DelFlag INT, TotalQty DECIMAL(18,4), TotalCnt INT
);

CREATE TABLE IF NOT EXISTS T_REGOUT_DETAIL (
    Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    RegOutNo VARCHAR(70), RegIn_No VARCHAR(70), G_Code VARCHAR(50), G_Name VARCHAR(100), Color VARCHAR(50),
    Pack_No VARCHAR(50), Volume VARCHAR(50), Model VARCHAR(50), Norms VARCHAR(50), Cyl_No VARCHAR(50),
    Qty DECIMAL(18,4), Unit VARCHAR(30), UnitCode VARCHAR(10), QtySpec DECIMAL(18,4), VolumeNo INT,
    G_DepotCode VARCHAR(100), Remark VARCHAR(255), CreateBy INT, ModifyBy INT, CreateDt DATETIME, ModifyDt DATETIME,
    DelFlag INT, InvDetailId INT, Volume_V DECIMAL(18,4), Weight_G DECIMAL(18,4), Weight_N DECIMAL(18,4),
    Serial_No VARCHAR(100),
    KEY IX_T_REGOUT_DETAIL_RegOutNo (RegOutNo)
);

-- staged outbound import of a user; InvDetailId is the stock line TransDataCheck found for the row
CREATE TABLE IF NOT EXISTS T_REGOUT_MAIN_IMP (
    Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, UserId VARCHAR(50),
    RegOutNo VARCHAR(100), RegOutType VARCHAR(100), RegOutDateB VARCHAR(100), BusinessNo VARCHAR(100),
    ConfirmNo VARCHAR(100), CustCode VARCHAR(100), CustName VARCHAR(100), GTo VARCHAR(100), OrderNo VARCHAR(100),
    DepotCode VARCHAR(100), DepotName VARCHAR(100), GTypeCode VARCHAR(100), Remark VARCHAR(255), ErrorMsg VARCHAR(200)
);

CREATE TABLE IF NOT EXISTS T_REGOUT_DETAIL_IMP (
    Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, UserId VARCHAR(50),
    RegOutNo VARCHAR(100), RegIn_No VARCHAR(100), G_Code VARCHAR(100), G_Name VARCHAR(100), Color VARCHAR(100),
    Pack_No VARCHAR(100), Volume VARCHAR(100), Model VARCHAR(100), Norms VARCHAR(100), Cyl_No VARCHAR(100),
    Qty VARCHAR(100), Unit VARCHAR(100), G_DepotCode VARCHAR(100), Remark VARCHAR(255), Serial_No VARCHAR(100),
    InvDetailId INT, ErrorMsg VARCHAR(200)
);

-- stock lines a user's order line was matched to (MatchFlag NULL new, 1 reserved in PreOut_Qty, 0 released)
CREATE TABLE IF NOT EXISTS T_REGOUT_DETAIL_MATCH (
    Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, UserId VARCHAR(50), RowId VARCHAR(50), RegOutNo VARCHAR(30),
    InvDetailId INT, MatchQty DECIMAL(18,4), MatchFlag INT, CreateDt DATETIME
);

CREATE TABLE IF NOT EXISTS T_INVENTORY_MAIN (
    Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    RegInNo VARCHAR(30) NOT NULL UNIQUE, RegInType VARCHAR(20), RegInDate DATETIME, CustCode VARCHAR(30),
    CustName VARCHAR(50), BusinessNo VARCHAR(30), OrderNo VARCHAR(30), ConfirmNo VARCHAR(30), GSource VARCHAR(50),
    DepotCode VARCHAR(20), DepotName VARCHAR(30), GTypeCode VARCHAR(30), RelationFlag INT, Remark VARCHAR(255),
    CreateDt DATETIME, ModifyDt DATETIME, CreateBy INT, ModifyBy INT
);

-- stock lines; UnitCode and RegInDetailId (the pre-inbound line) are read by TInventoryAdjustmentDetail
CREATE TABLE IF NOT EXISTS T_INVENTORY_DETAIL (
    Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    RegInNo VARCHAR(70), GCode VARCHAR(50), GName VARCHAR(100), GDepotCode VARCHAR(50), Color VARCHAR(50),
    PackNo VARCHAR(50), Volume VARCHAR(50), Model VARCHAR(50), Norms VARCHAR(50), CylNo VARCHAR(50),
    Qty DECIMAL(18,4), Unit VARCHAR(30), QtySpec DECIMAL(18,4), VolumeNo INT, LeftQty DECIMAL(18,4), RelationFlag INT,
    Remark VARCHAR(255), CreateBy INT, ModifyBy INT, CreateDt DATETIME, ModifyDt DATETIME,
    PreOut_Qty DECIMAL(18,4) NOT NULL DEFAULT 0, UnitCode VARCHAR(10), RegInDetailId INT,
    KEY IX_T_INVENTORY_DETAIL_RegInNo (RegInNo)
);

-- stock transfers (库存转移): Qty of stock line FromDetailId moved to line ToDetailId of inbound RegInNo
CREATE TABLE IF NOT EXISTS T_INVENTORY_TRAN_LOG (
    Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, RegInNo VARCHAR(30), FromRegInNo VARCHAR(30), FromDetailId INT,
    ToDetailId INT, Qty DECIMAL(18,4), CreateBy INT, CreateDt DATETIME
);

-- stock lines with their inbound header and the quantity still free to order
CREATE OR REPLACE VIEW V_INVENTORY_STOCK AS
SELECT d.*, m.RegInType, m.RegInDate, m.CustCode, m.CustName, m.BusinessNo, m.OrderNo, m.ConfirmNo, m.DepotCode,
       m.DepotName, m.GTypeCode, d.LeftQty - d.PreOut_Qty AS AvailQty
FROM T_INVENTORY_DETAIL d JOIN T_INVENTORY_MAIN m ON m.RegInNo = d.RegInNo;

-- stock movements for the reports: inbound lines, confirmed outbound lines, transfers out of a line
CREATE OR REPLACE VIEW V_STOCK_MOVE AS
SELECT m.CustCode, m.CustName, m.DepotCode, m.DepotName, d.GCode, d.GName, m.RegInDate AS MoveDate,
       d.Qty AS InQty, 0 AS OutQty
FROM T_INVENTORY_DETAIL d JOIN T_INVENTORY_MAIN m ON m.RegInNo = d.RegInNo
UNION ALL
SELECT o.CustCode, o.CustName, o.DepotCode, o.DepotName, d.G_Code, d.G_Name, o.RegOutDateA, 0, d.Qty
FROM T_REGOUT_DETAIL d JOIN T_REGOUT_MAIN o ON o.RegOutNo = d.RegOutNo
WHERE o.RegOutStatus = 'CONFIRMED'
UNION ALL
SELECT m.CustCode, m.CustName, m.DepotCode, m.DepotName, d.GCode, d.GName, t.CreateDt, 0, t.Qty
FROM T_INVENTORY_TRAN_LOG t JOIN T_INVENTORY_DETAIL d ON d.Id = t.FromDetailId
JOIN T_INVENTORY_MAIN m ON m.RegInNo = d.RegInNo;

DELIMITER //

-- ---------------------------------------------------------------- RegIn

-- ImportRegInCheck: check the user's staged headers, book the valid ones as pre-inbounds, then their lines
CREATE OR REPLACE PROCEDURE RegIn_ImportCheck(IN pUserId VARCHAR(50), OUT pIsValid VARCHAR(300))
BEGIN
    -- a sheet of header and line columns stages its header once per line: keep the first
    DELETE FROM T_REGIN_MAIN_IMP WHERE UserId = pUserId AND Id > (SELECT MIN(x.Id) FROM T_REGIN_MAIN_IMP x
        WHERE x.UserId = pUserId AND x.RegInNo = T_REGIN_MAIN_IMP.RegInNo);
    UPDATE T_REGIN_MAIN_IMP i SET ErrorMsg = CASE
        WHEN COALESCE(RegInNo, '') = '' THEN '入库单号不能为空'
        WHEN EXISTS (SELECT 1 FROM T_REGIN_MAIN m WHERE m.RegInNo = i.RegInNo) THEN '入库单号已存在'
        WHEN COALESCE(CustCode, '') = '' THEN '客户编码不能为空'
        WHEN COALESCE(DepotCode, '') = '' THEN '库房编码不能为空'
        WHEN COALESCE(RegInDateB, '') NOT REGEXP '^[0-9]{4}-[0-9]{1,2}-[0-9]{1,2}' THEN '预定入库日期格式不对'
        END
    WHERE UserId = pUserId;
    INSERT INTO T_REGIN_MAIN (RegInNo, RegInType, RegInDateB, BusinessNo, ConfirmNo, CustCode, CustName, GSource,
        OrderNo, DepotCode, DepotName, GTypeCode, RegInStatus, RelationFlag, Remark1, CreateBy, CreateDt, DelFlag,
        SplitFlag, TotalQty, TotalCnt)
    SELECT RegInNo, RegInType, CAST(RegInDateB AS DATETIME), BusinessNo, ConfirmNo, CustCode, CustName, GSource,
        OrderNo, DepotCode, DepotName, GTypeCode, 'NOCONFIRM', 0, Remark1, pUserId, NOW(), 0, 0, 0, 0
    FROM T_REGIN_MAIN_IMP WHERE UserId = pUserId AND ErrorMsg IS NULL;
    DELETE FROM T_REGIN_MAIN_IMP WHERE UserId = pUserId AND ErrorMsg IS NULL;
    CALL RegIn_TransDataCheck(pUserId, pIsValid);
    SET pIsValid = COALESCE((SELECT CONCAT(RegInNo, ' ', ErrorMsg) FROM T_REGIN_MAIN_IMP
        WHERE UserId = pUserId AND ErrorMsg IS NOT NULL ORDER BY Id LIMIT 1), pIsValid);
END //

-- TransDataCheck: check the user's staged lines and add the valid ones to their pre-inbounds
CREATE OR REPLACE PROCEDURE RegIn_TransDataCheck(IN pUserId VARCHAR(50), OUT pIsValid VARCHAR(300))
BEGIN
    UPDATE T_REGIN_DETAIL_IMP i SET ErrorMsg = CASE
        WHEN EXISTS (SELECT 1 FROM T_REGIN_MAIN_IMP h WHERE h.UserId = i.UserId AND h.RegInNo = i.RegInNo) THEN '表头有误'
        WHEN NOT EXISTS (SELECT 1 FROM T_REGIN_MAIN m WHERE m.RegInNo = i.RegInNo) THEN '入库单号不存在'
        WHEN COALESCE(G_Code, '') = '' THEN '物料编码不能为空'
        WHEN COALESCE(Qty, '') NOT REGEXP '^[0-9]+([.][0-9]+)?$' THEN '数量必须是数字'
        WHEN CAST(Qty AS DECIMAL(18,4)) <= 0 THEN '数量必须大于0'
        WHEN COALESCE(QtySpec, '0') NOT REGEXP '^[0-9]*([.][0-9]+)?$' OR COALESCE(VolumeNo, '0') NOT REGEXP '^[0-9]*$'
            THEN '规格数量或占卷数必须是数字'
        END
    WHERE UserId = pUserId;
    INSERT INTO T_REGIN_DETAIL (RegInNo, G_Code, G_Name, Color, Pack_No, Volume, Model, Norms, Cyl_No, Qty, Unit,
        UnitCode, QtySpec, VolumeNo, G_DepotCode, RelationFlag, Remark, CreateBy, CreateDt, DelFlag, Serial_No)
    SELECT RegInNo, G_Code, G_Name, Color, Pack_No, Volume, Model, Norms, Cyl_No, CAST(Qty AS DECIMAL(18,4)), Unit,
        UnitCode, CAST(NULLIF(QtySpec, '') AS DECIMAL(18,4)), CAST(NULLIF(VolumeNo, '') AS INT), G_DepotCode, 0,
        Remark, pUserId, NOW(), 0, Serial_No
    FROM T_REGIN_DETAIL_IMP WHERE UserId = pUserId AND ErrorMsg IS NULL ORDER BY Id;
    UPDATE T_REGIN_MAIN m SET
        TotalQty = (SELECT SUM(Qty) FROM T_REGIN_DETAIL d WHERE d.RegInNo = m.RegInNo),
        TotalCnt = (SELECT COUNT(*) FROM T_REGIN_DETAIL d WHERE d.RegInNo = m.RegInNo)
    WHERE RegInNo IN (SELECT RegInNo FROM T_REGIN_DETAIL_IMP WHERE UserId = pUserId AND ErrorMsg IS NULL);
    DELETE FROM T_REGIN_DETAIL_IMP WHERE UserId = pUserId AND ErrorMsg IS NULL;
    SET pIsValid = COALESCE((SELECT CONCAT(COALESCE(RegInNo, ''), ' ', COALESCE(G_Code, ''), ' ', ErrorMsg)
        FROM T_REGIN_DETAIL_IMP WHERE UserId = pUserId ORDER BY Id LIMIT 1), '');
END //

-- ImportRegInVolumeCheck: check the user's staged volumes/weights and add the valid ones to their pre-inbounds
CREATE OR REPLACE PROCEDURE RegIn_ImportVolumeCheck(IN pUserId VARCHAR(50), OUT pIsValid VARCHAR(300))
BEGIN
    UPDATE T_REGIN_VOLUME_IMP i SET ErrorMsg = CASE
        WHEN NOT EXISTS (SELECT 1 FROM T_REGIN_MAIN m WHERE m.RegInNo = i.RegInNo) THEN '入库单号不存在'
        WHEN COALESCE(GCode, '') <> '' AND NOT EXISTS (SELECT 1 FROM T_REGIN_DETAIL d
            WHERE d.RegInNo = i.RegInNo AND d.G_Code = i.GCode) THEN '入库单中没有此物料'
        WHEN COALESCE(Volume, '') NOT REGEXP '^[0-9]+([.][0-9]+)?$' THEN '体积必须是数字'
        WHEN COALESCE(WeightN, '0') NOT REGEXP '^[0-9]*([.][0-9]+)?$' OR COALESCE(WeightG, '0') NOT REGEXP '^[0-9]*([.][0-9]+)?$'
            THEN '重量必须是数字'
        END
    WHERE UserId = pUserId;
    INSERT INTO T_REGIN_VOLUME (RegInNo, GCode, GName, Volume, WeightN, WeightG, ShareFlag, Remark, CreateBy, CreateDt)
    SELECT RegInNo, NULLIF(GCode, ''), GName, CAST(Volume AS DECIMAL(18,4)), CAST(NULLIF(WeightN, '') AS DECIMAL(18,4)),
        CAST(NULLIF(WeightG, '') AS DECIMAL(18,4)), CASE WHEN COALESCE(GCode, '') = '' THEN 1 ELSE 0 END, Remark,
        pUserId, NOW()
    FROM T_REGIN_VOLUME_IMP WHERE UserId = pUserId AND ErrorMsg IS NULL ORDER BY Id;
    UPDATE T_REGIN_MAIN m SET
        TotalVolume_V = (SELECT SUM(Volume) FROM T_REGIN_VOLUME v WHERE v.RegInNo = m.RegInNo),
        TotalWeight_N = (SELECT SUM(WeightN) FROM T_REGIN_VOLUME v WHERE v.RegInNo = m.RegInNo),
        TotalWeight_G = (SELECT SUM(WeightG) FROM T_REGIN_VOLUME v WHERE v.RegInNo = m.RegInNo)
    WHERE RegInNo IN (SELECT RegInNo FROM T_REGIN_VOLUME_IMP WHERE UserId = pUserId AND ErrorMsg IS NULL);
    DELETE FROM T_REGIN_VOLUME_IMP WHERE UserId = pUserId AND ErrorMsg IS NULL;
    SET pIsValid = COALESCE((SELECT CONCAT(COALESCE(RegInNo, ''), ' ', ErrorMsg) FROM T_REGIN_VOLUME_IMP
        WHERE UserId = pUserId ORDER BY Id LIMIT 1), '');
END //

-- ImportRegInVolumeSplit: share each volume the user imported (and not yet split) over its pre-inbound lines
-- (the lines of its goods code, all lines for a shared volume) in proportion to their quantity
CREATE OR REPLACE PROCEDURE RegIn_ImportVolumeSplit(IN pUserId VARCHAR(50), OUT pIsValid VARCHAR(300))
BEGIN
    INSERT INTO T_REGIN_VOLUME_DETAIL (HeadId, RegInNo, GCode, GName, Color, PackNo, Volume, Model, Norms, CylNo, Qty,
        Unit, UnitCode, QtySpec, VolumeNo, Remark, GDepotCode, VolumeV, WeightG, WeightN, LeftVolumeV, LeftWeightG,
        LeftWeightN, CreateBy, CreateDt, RegInDetailId)
    SELECT HeadId, RegInNo, G_Code, G_Name, Color, Pack_No, Volume, Model, Norms, Cyl_No, Qty, Unit, UnitCode, QtySpec,
        VolumeNo, Remark, G_DepotCode, VolumeV, WeightG, WeightN, VolumeV, WeightG, WeightN, pUserId, NOW(), DetailId
    FROM (SELECT v.Id AS HeadId, d.*, v.Volume * d.Qty / SUM(d.Qty) OVER (PARTITION BY v.Id) AS VolumeV,
              v.WeightG * d.Qty / SUM(d.Qty) OVER (PARTITION BY v.Id) AS WeightG,
              v.WeightN * d.Qty / SUM(d.Qty) OVER (PARTITION BY v.Id) AS WeightN
          FROM T_REGIN_VOLUME v JOIN T_REGIN_DETAIL d ON d.RegInNo = v.RegInNo AND (v.ShareFlag = 1 OR d.G_Code = v.GCode)
          WHERE v.CreateBy = pUserId AND d.Qty > 0
            AND NOT EXISTS (SELECT 1 FROM T_REGIN_VOLUME_DETAIL x WHERE x.HeadId = v.Id)) s;
    UPDATE T_REGIN_MAIN SET SplitFlag = 1
    WHERE RegInNo IN (SELECT RegInNo FROM T_REGIN_VOLUME v WHERE v.CreateBy = pUserId);
    SET pIsValid = COALESCE((SELECT CONCAT(RegInNo, ' ', COALESCE(GCode, ''), ' 没有可分摊的明细') FROM T_REGIN_VOLUME v
        WHERE v.CreateBy = pUserId AND NOT EXISTS (SELECT 1 FROM T_REGIN_VOLUME_DETAIL x WHERE x.HeadId = v.Id)
        ORDER BY Id LIMIT 1), '');
END //

-- SplitRegInDetailByRegInNo: split each line of the pre-inbound that holds several rolls (VolumeNo) into one
-- line per roll, sharing the quantity equally; marks the header as split
CREATE OR REPLACE PROCEDURE RegIn_SplitDetail(IN pRegInNo VARCHAR(30), IN pUserId VARCHAR(50))
BEGIN
    WHILE EXISTS (SELECT 1 FROM T_REGIN_DETAIL WHERE RegInNo = pRegInNo AND VolumeNo > 1) DO
        INSERT INTO T_REGIN_DETAIL (RegInNo, G_Code, G_Name, Color, Pack_No, Volume, Model, Norms, Cyl_No, Qty, Unit,
            UnitCode, QtySpec, VolumeNo, G_DepotCode, RelationFlag, Remark, CreateBy, CreateDt, DelFlag, Serial_No)
        SELECT RegInNo, G_Code, G_Name, Color, Pack_No, Volume, Model, Norms, Cyl_No, Qty / VolumeNo, Unit, UnitCode,
            QtySpec / VolumeNo, 1, G_DepotCode, RelationFlag, Remark, pUserId, NOW(), DelFlag, Serial_No
        FROM T_REGIN_DETAIL WHERE RegInNo = pRegInNo AND VolumeNo > 1;
        UPDATE T_REGIN_DETAIL SET Qty = Qty - Qty / VolumeNo, QtySpec = QtySpec - QtySpec / VolumeNo,
            VolumeNo = VolumeNo - 1, ModifyBy = pUserId, ModifyDt = NOW()
        WHERE RegInNo = pRegInNo AND VolumeNo > 1;
    END WHILE;
    UPDATE T_REGIN_MAIN SET SplitFlag = 1, TotalCnt = (SELECT COUNT(*) FROM T_REGIN_DETAIL WHERE RegInNo = pRegInNo)
    WHERE RegInNo = pRegInNo;
END //

-- SelectRegInRelationList: pre-inbound lines with their header and relation flag
CREATE OR REPLACE PROCEDURE RegIn_SelectRelationList(IN pRegInNo VARCHAR(30), IN pG_Code VARCHAR(50),
    IN pRelationFlag VARCHAR(10))
BEGIN
    SELECT d.*, m.CustCode, m.CustName, m.DepotCode, m.RegInStatus, r.RelationFlag AS MainRelationFlag, r.Remark AS RelationRemark
    FROM T_REGIN_DETAIL d JOIN T_REGIN_MAIN m ON m.RegInNo = d.RegInNo
    LEFT JOIN T_REGIN_RELATION r ON r.RegInNo = d.RegInNo
    WHERE COALESCE(pRegInNo, '') IN ('', d.RegInNo) AND COALESCE(pG_Code, '') IN ('', d.G_Code)
      AND COALESCE(pRelationFlag, '') IN ('', COALESCE(d.RelationFlag, 0))
    ORDER BY d.RegInNo, d.DetailId;
END //

-- QryRegInDetailList: one page (zero-based PageIndex) of pre-inbound lines; Rows = all matching lines
CREATE OR REPLACE PROCEDURE RegIn_QryDetailList(IN pRegInNo VARCHAR(30), IN pG_Code VARCHAR(50),
    IN pCustCode VARCHAR(30), IN pDepotCode VARCHAR(20), IN pRegInStatus VARCHAR(20), IN pPageSize INT,
    IN pPageIndex INT, OUT "Rows" INT)
BEGIN
    DECLARE vSize INT DEFAULT COALESCE(NULLIF(pPageSize, 0), 1000000);
    DECLARE vStart INT DEFAULT COALESCE(pPageIndex, 0) * vSize;
    SELECT SQL_CALC_FOUND_ROWS d.*, m.RegInType, m.RegInDateB, m.CustCode, m.CustName, m.DepotCode, m.DepotName, m.RegInStatus
    FROM T_REGIN_DETAIL d JOIN T_REGIN_MAIN m ON m.RegInNo = d.RegInNo
    WHERE COALESCE(pRegInNo, '') IN ('', d.RegInNo) AND COALESCE(pG_Code, '') IN ('', d.G_Code)
      AND COALESCE(pCustCode, '') IN ('', m.CustCode) AND COALESCE(pDepotCode, '') IN ('', m.DepotCode)
      AND COALESCE(pRegInStatus, '') IN ('', m.RegInStatus)
    ORDER BY d.RegInNo, d.DetailId LIMIT vStart, vSize;
    SET "Rows" = FOUND_ROWS();
END //

-- ExportMainDetailData (RegIn) and SelectTRegInMainListDT: pre-inbound headers with their lines
CREATE OR REPLACE PROCEDURE RegIn_ExportMainDetail(IN pRegInNo VARCHAR(30), IN pCustCode VARCHAR(30),
    IN pDepotCode VARCHAR(20), IN pRegInStatus VARCHAR(20))
BEGIN
    SELECT m.RegInNo, m.RegInType, m.RegInDateB, m.RegInDateA, m.BusinessNo, m.ConfirmNo, m.CustCode, m.CustName,
        m.OrderNo, m.DepotCode, m.DepotName, m.GTypeCode, m.RegInStatus, m.Remark1, d.DetailId, d.G_Code, d.G_Name,
        d.Color, d.Pack_No, d.Volume, d.Model, d.Norms, d.Cyl_No, d.Qty, d.Unit, d.QtySpec, d.VolumeNo, d.G_DepotCode,
        d.Remark, d.Serial_No
    FROM T_REGIN_MAIN m JOIN T_REGIN_DETAIL d ON d.RegInNo = m.RegInNo
    WHERE COALESCE(pRegInNo, '') IN ('', m.RegInNo) AND COALESCE(pCustCode, '') IN ('', m.CustCode)
      AND COALESCE(pDepotCode, '') IN ('', m.DepotCode) AND COALESCE(pRegInStatus, '') IN ('', m.RegInStatus)
    ORDER BY m.RegInNo, d.DetailId;
END //

-- ---------------------------------------------------------------- RegOut

-- the next outbound number RO + yyyyMMdd + 4 digits
CREATE OR REPLACE PROCEDURE RegOut_NewNo(OUT pRegOutNo VARCHAR(30))
BEGIN
    DECLARE vPrefix VARCHAR(10) DEFAULT CONCAT('RO', DATE_FORMAT(NOW(), '%Y%m%d'));
    SET pRegOutNo = CONCAT(vPrefix, LPAD(COALESCE((SELECT MAX(CAST(SUBSTRING(RegOutNo, 11) AS UNSIGNED))
        FROM T_REGOUT_MAIN WHERE RegOutNo LIKE CONCAT(vPrefix, '____')), 0) + 1, 4, '0'));
END //

-- an outbound order (NOCONFIRM) for all free stock of the lines matching the filters, reserved in PreOut_Qty
CREATE OR REPLACE PROCEDURE RegOut_Order(IN pRegInNo VARCHAR(30), IN pGCode VARCHAR(50), IN pCustCode VARCHAR(30),
    IN pDepotCode VARCHAR(20), IN pColor VARCHAR(50), IN pCylNo VARCHAR(50), IN pRegOutType VARCHAR(30),
    IN pUserId VARCHAR(50), OUT pRegOutNo VARCHAR(30))
BEGIN
    DECLARE vMsg VARCHAR(200);
    DECLARE vQty DECIMAL(18,4);
    DECLARE vCnt INT;
    CREATE OR REPLACE TEMPORARY TABLE tmp_order AS
    SELECT * FROM V_INVENTORY_STOCK
    WHERE AvailQty > 0 AND COALESCE(pRegInNo, '') IN ('', RegInNo) AND COALESCE(pGCode, '') IN ('', GCode)
      AND COALESCE(pCustCode, '') IN ('', CustCode) AND COALESCE(pDepotCode, '') IN ('', DepotCode)
      AND COALESCE(pColor, '') IN ('', Color) AND COALESCE(pCylNo, '') IN ('', CylNo);
    SELECT SUM(AvailQty), COUNT(*) INTO vQty, vCnt FROM tmp_order;
    IF vCnt = 0 THEN
        SET vMsg = CONCAT('没有可出库的库存 ', COALESCE(pRegInNo, ''));
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = vMsg;
    END IF;
    CALL RegOut_NewNo(pRegOutNo);
    INSERT INTO T_REGOUT_MAIN (RegOutNo, RegOutType, RegOutDateB, BusinessNo, ConfirmNo, CustCode, CustName, OrderNo,
        DepotCode, DepotName, RegOutStatus, GTypeCode, UpdateFlag, CreateBy, CreateDt, DelFlag, TotalQty, TotalCnt)
    SELECT pRegOutNo, COALESCE(NULLIF(pRegOutType, ''), 'RO'), NOW(), BusinessNo, ConfirmNo, CustCode, CustName,
        OrderNo, DepotCode, DepotName, 'NOCONFIRM', GTypeCode, 0, pUserId, NOW(), 0,
        vQty, vCnt
    FROM tmp_order ORDER BY Id LIMIT 1;
    INSERT INTO T_REGOUT_DETAIL (RegOutNo, RegIn_No, G_Code, G_Name, Color, Pack_No, Volume, Model, Norms, Cyl_No, Qty,
        Unit, UnitCode, QtySpec, VolumeNo, G_DepotCode, CreateBy, CreateDt, DelFlag, InvDetailId)
    SELECT pRegOutNo, RegInNo, GCode, GName, Color, PackNo, Volume, Model, Norms, CylNo, AvailQty, Unit, UnitCode,
        QtySpec, VolumeNo, GDepotCode, pUserId, NOW(), 0, Id
    FROM tmp_order ORDER BY Id;
    UPDATE T_INVENTORY_DETAIL SET PreOut_Qty = LeftQty, ModifyBy = pUserId, ModifyDt = NOW()
    WHERE Id IN (SELECT Id FROM tmp_order);
    DROP TEMPORARY TABLE tmp_order;
END //

-- RegOutOrderByRegInNo (指令下单): order all free stock of one inbound; ReturnValue = the new outbound number
CREATE OR REPLACE PROCEDURE RegOut_OrderByRegInNo(IN pRegInNo VARCHAR(30), IN pRegOutType VARCHAR(30),
    IN pUserId VARCHAR(50), OUT pReturnValue VARCHAR(30))
BEGIN
    CALL RegOut_Order(COALESCE(pRegInNo, '-'), NULL, NULL, NULL, NULL, NULL, pRegOutType, pUserId, pReturnValue);
END //

-- InventoryOutUpdate (正常出库): ship a not yet confirmed outbound, taking its lines off the stock
CREATE OR REPLACE PROCEDURE RegOut_InventoryOutUpdate(IN pRegOutNo VARCHAR(30), IN pUserId VARCHAR(50))
BEGIN
    IF EXISTS (SELECT 1 FROM T_REGOUT_MAIN WHERE RegOutNo = pRegOutNo AND COALESCE(RegOutStatus, '') <> 'CONFIRMED') THEN
        IF EXISTS (SELECT 1 FROM T_INVENTORY_DETAIL i WHERE i.LeftQty <
            (SELECT SUM(o.Qty) FROM T_REGOUT_DETAIL o WHERE o.RegOutNo = pRegOutNo AND o.InvDetailId = i.Id)) THEN
            SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = '库存不足';
        END IF;
        UPDATE T_INVENTORY_DETAIL i SET
            PreOut_Qty = GREATEST(PreOut_Qty - (SELECT SUM(o.Qty) FROM T_REGOUT_DETAIL o
                WHERE o.RegOutNo = pRegOutNo AND o.InvDetailId = i.Id), 0),
            LeftQty = LeftQty - (SELECT SUM(o.Qty) FROM T_REGOUT_DETAIL o WHERE o.RegOutNo = pRegOutNo AND o.InvDetailId = i.Id),
            ModifyBy = pUserId, ModifyDt = NOW()
        WHERE Id IN (SELECT InvDetailId FROM T_REGOUT_DETAIL WHERE RegOutNo = pRegOutNo);
        UPDATE T_REGOUT_MAIN SET RegOutStatus = 'CONFIRMED', RegOutDateA = NOW(), ModifyBy = pUserId, ModifyDt = NOW()
        WHERE RegOutNo = pRegOutNo;
    END IF;
END //

-- TransDataCheck (RegOut): check the user's staged outbound headers and lines and find a stock line with enough
-- free quantity for each line (InvDetailId); headers with a bad line are marked too
CREATE OR REPLACE PROCEDURE RegOut_TransDataCheck(IN pUserId VARCHAR(50), OUT pIsValid VARCHAR(300))
BEGIN
    DECLARE vId INT;
    DELETE FROM T_REGOUT_MAIN_IMP WHERE UserId = pUserId AND Id > (SELECT MIN(x.Id) FROM T_REGOUT_MAIN_IMP x
        WHERE x.UserId = pUserId AND x.RegOutNo = T_REGOUT_MAIN_IMP.RegOutNo);
    UPDATE T_REGOUT_DETAIL_IMP SET InvDetailId = NULL WHERE UserId = pUserId;
    UPDATE T_REGOUT_MAIN_IMP i SET ErrorMsg = CASE
        WHEN COALESCE(RegOutNo, '') = '' THEN '出库单号不能为空'
        WHEN EXISTS (SELECT 1 FROM T_REGOUT_MAIN m WHERE m.RegOutNo = i.RegOutNo) THEN '出库单号已存在'
        WHEN COALESCE(CustCode, '') = '' THEN '客户编码不能为空'
        WHEN COALESCE(DepotCode, '') = '' THEN '库房编码不能为空'
        WHEN COALESCE(RegOutDateB, '') NOT REGEXP '^[0-9]{4}-[0-9]{1,2}-[0-9]{1,2}' THEN '预定出库日期格式不对'
        END
    WHERE UserId = pUserId;
    UPDATE T_REGOUT_DETAIL_IMP i SET ErrorMsg = CASE
        WHEN NOT EXISTS (SELECT 1 FROM T_REGOUT_MAIN_IMP h WHERE h.UserId = i.UserId AND h.RegOutNo = i.RegOutNo)
            THEN '表头中没有此出库单号'
        WHEN COALESCE(G_Code, '') = '' THEN '物料编码不能为空'
        WHEN COALESCE(Qty, '') NOT REGEXP '^[0-9]+([.][0-9]+)?$' THEN '数量必须是数字'
        WHEN CAST(Qty AS DECIMAL(18,4)) <= 0 THEN '数量必须大于0'
        END
    WHERE UserId = pUserId;
    SET vId = (SELECT MIN(Id) FROM T_REGOUT_DETAIL_IMP WHERE UserId = pUserId AND ErrorMsg IS NULL);
    WHILE vId IS NOT NULL DO
        UPDATE T_REGOUT_DETAIL_IMP i SET InvDetailId = (SELECT s.Id FROM V_INVENTORY_STOCK s
                JOIN T_REGOUT_MAIN_IMP h ON h.UserId = i.UserId AND h.RegOutNo = i.RegOutNo AND h.DepotCode = s.DepotCode
                WHERE s.GCode = i.G_Code AND COALESCE(i.RegIn_No, '') IN ('', s.RegInNo)
                  AND COALESCE(i.Color, '') IN ('', s.Color) AND COALESCE(i.Cyl_No, '') IN ('', s.CylNo)
                  AND COALESCE(i.Volume, '') IN ('', s.Volume)
                  AND s.AvailQty - COALESCE((SELECT SUM(CAST(x.Qty AS DECIMAL(18,4))) FROM T_REGOUT_DETAIL_IMP x
                      WHERE x.UserId = i.UserId AND x.InvDetailId = s.Id), 0) >= CAST(i.Qty AS DECIMAL(18,4))
                ORDER BY s.Id LIMIT 1)
        WHERE Id = vId;
        UPDATE T_REGOUT_DETAIL_IMP SET ErrorMsg = '库存不足' WHERE Id = vId AND InvDetailId IS NULL;
        SET vId = (SELECT MIN(Id) FROM T_REGOUT_DETAIL_IMP WHERE UserId = pUserId AND ErrorMsg IS NULL AND Id > vId);
    END WHILE;
    UPDATE T_REGOUT_MAIN_IMP h SET ErrorMsg = '明细有误' WHERE UserId = pUserId AND ErrorMsg IS NULL
        AND EXISTS (SELECT 1 FROM T_REGOUT_DETAIL_IMP d WHERE d.UserId = h.UserId AND d.RegOutNo = h.RegOutNo AND d.ErrorMsg IS NOT NULL);
    SET pIsValid = COALESCE((SELECT CONCAT(COALESCE(RegOutNo, ''), ' ', ErrorMsg) FROM T_REGOUT_MAIN_IMP
        WHERE UserId = pUserId AND ErrorMsg IS NOT NULL AND ErrorMsg <> '明细有误' ORDER BY Id LIMIT 1),
        (SELECT CONCAT(COALESCE(RegOutNo, ''), ' ', COALESCE(G_Code, ''), ' ', ErrorMsg) FROM T_REGOUT_DETAIL_IMP
        WHERE UserId = pUserId AND ErrorMsg IS NOT NULL ORDER BY Id LIMIT 1), '');
END //

-- SaveRegOutImpToOut: book the user's checked staged outbounds (no error, every line matched to stock),
-- reserving their lines in PreOut_Qty; ReturnValue = the booked outbound numbers, comma separated
CREATE OR REPLACE PROCEDURE RegOut_SaveImpToOut(IN pUserId VARCHAR(50), OUT pReturnValue VARCHAR(2000))
BEGIN
    UPDATE T_REGOUT_MAIN_IMP h SET ErrorMsg = '明细未通过检查' WHERE UserId = pUserId AND ErrorMsg IS NULL
        AND (NOT EXISTS (SELECT 1 FROM T_REGOUT_DETAIL_IMP d WHERE d.UserId = h.UserId AND d.RegOutNo = h.RegOutNo)
          OR EXISTS (SELECT 1 FROM T_REGOUT_DETAIL_IMP d WHERE d.UserId = h.UserId AND d.RegOutNo = h.RegOutNo
              AND (d.InvDetailId IS NULL OR d.ErrorMsg IS NOT NULL)));
    INSERT INTO T_REGOUT_MAIN (RegOutNo, RegOutType, RegOutDateB, BusinessNo, ConfirmNo, CustCode, CustName, GTo, OrderNo,
        DepotCode, DepotName, RegOutStatus, GTypeCode, UpdateFlag, Remark, CreateBy, CreateDt, DelFlag, TotalQty, TotalCnt)
    SELECT RegOutNo, RegOutType, CAST(RegOutDateB AS DATETIME), BusinessNo, ConfirmNo, CustCode, CustName, GTo, OrderNo,
        DepotCode, DepotName, 'NOCONFIRM', GTypeCode, 0, Remark, pUserId, NOW(), 0,
        (SELECT SUM(CAST(d.Qty AS DECIMAL(18,4))) FROM T_REGOUT_DETAIL_IMP d WHERE d.UserId = h.UserId AND d.RegOutNo = h.RegOutNo),
        (SELECT COUNT(*) FROM T_REGOUT_DETAIL_IMP d WHERE d.UserId = h.UserId AND d.RegOutNo = h.RegOutNo)
    FROM T_REGOUT_MAIN_IMP h WHERE UserId = pUserId AND ErrorMsg IS NULL;
    INSERT INTO T_REGOUT_DETAIL (RegOutNo, RegIn_No, G_Code, G_Name, Color, Pack_No, Volume, Model, Norms, Cyl_No, Qty,
        Unit, UnitCode, QtySpec, VolumeNo, G_DepotCode, Remark, CreateBy, CreateDt, DelFlag, InvDetailId, Serial_No)
    SELECT d.RegOutNo, s.RegInNo, d.G_Code, COALESCE(NULLIF(d.G_Name, ''), s.GName), s.Color, s.PackNo, s.Volume, s.Model,
        s.Norms, s.CylNo, CAST(d.Qty AS DECIMAL(18,4)), COALESCE(NULLIF(d.Unit, ''), s.Unit), s.UnitCode, s.QtySpec,
        s.VolumeNo, s.GDepotCode, d.Remark, pUserId, NOW(), 0, d.InvDetailId, d.Serial_No
    FROM T_REGOUT_DETAIL_IMP d JOIN T_REGOUT_MAIN_IMP h ON h.UserId = d.UserId AND h.RegOutNo = d.RegOutNo AND h.ErrorMsg IS NULL
    JOIN T_INVENTORY_DETAIL s ON s.Id = d.InvDetailId
    WHERE d.UserId = pUserId ORDER BY d.Id;
    UPDATE T_INVENTORY_DETAIL i SET PreOut_Qty = PreOut_Qty + (SELECT SUM(CAST(d.Qty AS DECIMAL(18,4)))
            FROM T_REGOUT_DETAIL_IMP d JOIN T_REGOUT_MAIN_IMP h ON h.UserId = d.UserId AND h.RegOutNo = d.RegOutNo
            WHERE h.ErrorMsg IS NULL AND d.UserId = pUserId AND d.InvDetailId = i.Id),
        ModifyBy = pUserId, ModifyDt = NOW()
    WHERE Id IN (SELECT d.InvDetailId FROM T_REGOUT_DETAIL_IMP d JOIN T_REGOUT_MAIN_IMP h
        ON h.UserId = d.UserId AND h.RegOutNo = d.RegOutNo WHERE h.ErrorMsg IS NULL AND d.UserId = pUserId);
    SET pReturnValue = COALESCE((SELECT GROUP_CONCAT(RegOutNo ORDER BY Id) FROM T_REGOUT_MAIN_IMP
        WHERE UserId = pUserId AND ErrorMsg IS NULL), '');
    DELETE d FROM T_REGOUT_DETAIL_IMP d JOIN T_REGOUT_MAIN_IMP h ON h.UserId = d.UserId AND h.RegOutNo = d.RegOutNo
    WHERE h.ErrorMsg IS NULL AND d.UserId = pUserId;
    DELETE FROM T_REGOUT_MAIN_IMP WHERE UserId = pUserId AND ErrorMsg IS NULL;
END //

-- RegOutDetailMatch: match one order line (TOutDetailOrderMatch criteria) to whole free stock lines, oldest first:
-- GeOrLe 'LE' takes lines while the total stays within OutQty + QtyRange, else until OutQty is reached;
-- the matched quantities are reserved in PreOut_Qty
CREATE OR REPLACE PROCEDURE RegOut_DetailMatch(IN pUserId VARCHAR(50), IN pRowId VARCHAR(50), IN pRegOutNo VARCHAR(30),
    IN pG_Code VARCHAR(50), IN pColor VARCHAR(50), IN pCylno VARCHAR(50), IN pOutQty DECIMAL(18,4),
    IN pQtyRange DECIMAL(18,4), IN pDepotCode VARCHAR(50), IN pGeOrLe VARCHAR(10), IN pCustName VARCHAR(50),
    IN pGtype VARCHAR(30))
BEGIN
    INSERT INTO T_REGOUT_DETAIL_MATCH (UserId, RowId, RegOutNo, InvDetailId, MatchQty, CreateDt)
    SELECT pUserId, pRowId, pRegOutNo, Id, AvailQty, NOW()
    FROM (SELECT Id, AvailQty, SUM(AvailQty) OVER (ORDER BY Id) AS RunQty FROM V_INVENTORY_STOCK
          WHERE AvailQty > 0 AND GCode = pG_Code AND COALESCE(pColor, '') IN ('', Color)
            AND COALESCE(pCylno, '') IN ('', CylNo) AND COALESCE(pDepotCode, '') IN ('', DepotCode)
            AND COALESCE(pCustName, '') IN ('', CustName) AND COALESCE(pGtype, '') IN ('', GTypeCode)) s
    WHERE CASE WHEN pGeOrLe = 'LE' THEN RunQty <= pOutQty + COALESCE(pQtyRange, 0) ELSE RunQty - AvailQty < pOutQty END;
    UPDATE T_INVENTORY_DETAIL i SET PreOut_Qty = PreOut_Qty + (SELECT SUM(m.MatchQty) FROM T_REGOUT_DETAIL_MATCH m
        WHERE m.UserId = pUserId AND m.MatchFlag IS NULL AND m.InvDetailId = i.Id)
    WHERE Id IN (SELECT InvDetailId FROM T_REGOUT_DETAIL_MATCH WHERE UserId = pUserId AND MatchFlag IS NULL);
    UPDATE T_REGOUT_DETAIL_MATCH SET MatchFlag = 1 WHERE UserId = pUserId AND MatchFlag IS NULL;
END //

-- RegOutDetailRun: turn the user's reserved matches into lines of outbound RegOutNo (else of each match's own)
CREATE OR REPLACE PROCEDURE RegOut_DetailRun(IN pUserId VARCHAR(50), IN pRegOutNo VARCHAR(30))
BEGIN
    INSERT INTO T_REGOUT_DETAIL (RegOutNo, RegIn_No, G_Code, G_Name, Color, Pack_No, Volume, Model, Norms, Cyl_No, Qty,
        Unit, UnitCode, QtySpec, VolumeNo, G_DepotCode, CreateBy, CreateDt, DelFlag, InvDetailId)
    SELECT COALESCE(NULLIF(pRegOutNo, ''), m.RegOutNo), s.RegInNo, s.GCode, s.GName, s.Color, s.PackNo, s.Volume,
        s.Model, s.Norms, s.CylNo, m.MatchQty, s.Unit, s.UnitCode, s.QtySpec, s.VolumeNo, s.GDepotCode, pUserId, NOW(),
        0, m.InvDetailId
    FROM T_REGOUT_DETAIL_MATCH m JOIN T_INVENTORY_DETAIL s ON s.Id = m.InvDetailId
    WHERE m.UserId = pUserId AND m.MatchFlag = 1 ORDER BY m.Id;
    UPDATE T_REGOUT_MAIN o SET TotalQty = (SELECT SUM(Qty) FROM T_REGOUT_DETAIL d WHERE d.RegOutNo = o.RegOutNo),
        TotalCnt = (SELECT COUNT(*) FROM T_REGOUT_DETAIL d WHERE d.RegOutNo = o.RegOutNo)
    WHERE RegOutNo = pRegOutNo OR RegOutNo IN (SELECT RegOutNo FROM T_REGOUT_DETAIL_MATCH WHERE UserId = pUserId AND MatchFlag = 1);
    DELETE FROM T_REGOUT_DETAIL_MATCH WHERE UserId = pUserId AND MatchFlag = 1;
END //

-- QryRegOutDetailList: one page (zero-based PageIndex) of stock lines with free quantity; Rows = all of them
CREATE OR REPLACE PROCEDURE RegOut_QryDetailList(IN pRegInNo VARCHAR(30), IN pGCode VARCHAR(50),
    IN pCustCode VARCHAR(30), IN pDepotCode VARCHAR(20), IN pColor VARCHAR(50), IN pCylNo VARCHAR(50),
    IN pPageSize INT, IN pPageIndex INT, OUT "Rows" INT)
BEGIN
    DECLARE vSize INT DEFAULT COALESCE(NULLIF(pPageSize, 0), 1000000);
    DECLARE vStart INT DEFAULT COALESCE(pPageIndex, 0) * vSize;
    SELECT SQL_CALC_FOUND_ROWS * FROM V_INVENTORY_STOCK
    WHERE AvailQty > 0 AND COALESCE(pRegInNo, '') IN ('', RegInNo) AND COALESCE(pGCode, '') IN ('', GCode)
      AND COALESCE(pCustCode, '') IN ('', CustCode) AND COALESCE(pDepotCode, '') IN ('', DepotCode)
      AND COALESCE(pColor, '') IN ('', Color) AND COALESCE(pCylNo, '') IN ('', CylNo)
    ORDER BY Id LIMIT vStart, vSize;
    SET "Rows" = FOUND_ROWS();
END //

-- ExportMainDetailData (RegOut) and SelectTRegOutMainListDT: outbound headers with their lines
CREATE OR REPLACE PROCEDURE RegOut_ExportMainDetail(IN pRegOutNo VARCHAR(30), IN pCustCode VARCHAR(30),
    IN pDepotCode VARCHAR(20), IN pRegOutStatus VARCHAR(20))
BEGIN
    SELECT m.RegOutNo, m.RegOutType, m.RegOutDateB, m.RegOutDateA, m.BusinessNo, m.ConfirmNo, m.CustCode, m.CustName,
        m.GTo, m.OrderNo, m.DepotCode, m.DepotName, m.RegOutStatus, m.Remark AS MainRemark, d.Id, d.RegIn_No, d.G_Code,
        d.G_Name, d.Color, d.Pack_No, d.Volume, d.Model, d.Norms, d.Cyl_No, d.Qty, d.Unit, d.QtySpec, d.VolumeNo,
        d.G_DepotCode, d.Volume_V, d.Weight_G, d.Weight_N, d.Remark, d.Serial_No
    FROM T_REGOUT_MAIN m JOIN T_REGOUT_DETAIL d ON d.RegOutNo = m.RegOutNo
    WHERE COALESCE(pRegOutNo, '') IN ('', m.RegOutNo) AND COALESCE(pCustCode, '') IN ('', m.CustCode)
      AND COALESCE(pDepotCode, '') IN ('', m.DepotCode) AND COALESCE(pRegOutStatus, '') IN ('', m.RegOutStatus)
    ORDER BY m.RegOutNo, d.Id;
END //

-- ---------------------------------------------------------------- Inventory

-- InsertInventory (更新库存): book a pre-inbound and its lines into stock; ReturnValue '' or why it was not booked
CREATE OR REPLACE PROCEDURE Inv_InsertInventory(IN pRegInNo VARCHAR(30), IN pUserId VARCHAR(50),
    OUT pReturnValue VARCHAR(200))
BEGIN
    IF NOT EXISTS (SELECT 1 FROM T_REGIN_MAIN WHERE RegInNo = pRegInNo) THEN
        SET pReturnValue = CONCAT('入库单号 ', COALESCE(pRegInNo, ''), ' 不存在');
    ELSEIF EXISTS (SELECT 1 FROM T_INVENTORY_MAIN WHERE RegInNo = pRegInNo) THEN
        SET pReturnValue = CONCAT('入库单号 ', pRegInNo, ' 已入库');
    ELSEIF NOT EXISTS (SELECT 1 FROM T_REGIN_DETAIL WHERE RegInNo = pRegInNo) THEN
        SET pReturnValue = CONCAT('入库单号 ', pRegInNo, ' 没有明细');
    ELSE
        INSERT INTO T_INVENTORY_MAIN (RegInNo, RegInType, RegInDate, CustCode, CustName, BusinessNo, OrderNo, ConfirmNo,
            GSource, DepotCode, DepotName, GTypeCode, RelationFlag, Remark, CreateDt, CreateBy)
        SELECT RegInNo, RegInType, COALESCE(RegInDateA, NOW()), CustCode, CustName, BusinessNo, OrderNo, ConfirmNo, GSource,
            DepotCode, DepotName, GTypeCode, RelationFlag, Remark1, NOW(), pUserId
        FROM T_REGIN_MAIN WHERE RegInNo = pRegInNo;
        INSERT INTO T_INVENTORY_DETAIL (RegInNo, GCode, GName, GDepotCode, Color, PackNo, Volume, Model, Norms, CylNo, Qty,
            Unit, QtySpec, VolumeNo, LeftQty, RelationFlag, Remark, CreateBy, CreateDt, PreOut_Qty, UnitCode, RegInDetailId)
        SELECT RegInNo, G_Code, G_Name, G_DepotCode, Color, Pack_No, Volume, Model, Norms, Cyl_No, Qty, Unit, QtySpec,
            VolumeNo, Qty, RelationFlag, Remark, pUserId, NOW(), 0, UnitCode, DetailId
        FROM T_REGIN_DETAIL WHERE RegInNo = pRegInNo ORDER BY DetailId;
        UPDATE T_REGIN_MAIN SET RegInStatus = 'CONFIRMED', RegInDateA = COALESCE(RegInDateA, NOW()), ModifyBy = pUserId,
            ModifyDt = NOW()
        WHERE RegInNo = pRegInNo;
        SET pReturnValue = '';
    END IF;
END //

-- InventoryTrans (库存转移): move Qty (default: all free quantity) of stock line Id to inbound RegInNo, created
-- from the source inbound with the given depot/customer when it does not exist yet; the move is logged
CREATE OR REPLACE PROCEDURE Inv_InventoryTrans(IN pId INT, IN pQty DECIMAL(18,4), IN pRegInNo VARCHAR(30),
    IN pDepotCode VARCHAR(20), IN pDepotName VARCHAR(30), IN pCustCode VARCHAR(30), IN pCustName VARCHAR(50),
    IN pGDepotCode VARCHAR(50), IN pUserId VARCHAR(50))
BEGIN
    DECLARE vFree DECIMAL(18,4);
    DECLARE vFrom VARCHAR(30);
    SELECT LeftQty - PreOut_Qty, RegInNo INTO vFree, vFrom FROM T_INVENTORY_DETAIL WHERE Id = pId;
    SET pQty = COALESCE(pQty, vFree);
    IF vFree IS NULL OR pQty <= 0 OR pQty > vFree OR COALESCE(pRegInNo, '') IN ('', vFrom) THEN
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = '可转移数量不足或目标入库单号无效';
    END IF;
    INSERT INTO T_INVENTORY_MAIN (RegInNo, RegInType, RegInDate, CustCode, CustName, BusinessNo, OrderNo, ConfirmNo,
        GSource, DepotCode, DepotName, GTypeCode, RelationFlag, Remark, CreateDt, CreateBy)
    SELECT pRegInNo, RegInType, NOW(), COALESCE(NULLIF(pCustCode, ''), CustCode), COALESCE(NULLIF(pCustName, ''), CustName),
        BusinessNo, OrderNo, ConfirmNo, GSource, COALESCE(NULLIF(pDepotCode, ''), DepotCode),
        COALESCE(NULLIF(pDepotName, ''), DepotName), GTypeCode, RelationFlag, CONCAT('库存转移自 ', RegInNo), NOW(), pUserId
    FROM T_INVENTORY_MAIN WHERE RegInNo = vFrom AND NOT EXISTS (SELECT 1 FROM T_INVENTORY_MAIN WHERE RegInNo = pRegInNo);
    INSERT INTO T_INVENTORY_DETAIL (RegInNo, GCode, GName, GDepotCode, Color, PackNo, Volume, Model, Norms, CylNo, Qty,
        Unit, QtySpec, VolumeNo, LeftQty, RelationFlag, Remark, CreateBy, CreateDt, PreOut_Qty, UnitCode, RegInDetailId)
    SELECT pRegInNo, GCode, GName, COALESCE(NULLIF(pGDepotCode, ''), GDepotCode), Color, PackNo, Volume, Model, Norms,
        CylNo, pQty, Unit, QtySpec, VolumeNo, pQty, RelationFlag, Remark, pUserId, NOW(), 0, UnitCode, RegInDetailId
    FROM T_INVENTORY_DETAIL WHERE Id = pId;
    INSERT INTO T_INVENTORY_TRAN_LOG (RegInNo, FromRegInNo, FromDetailId, ToDetailId, Qty, CreateBy, CreateDt)
    VALUES (pRegInNo, vFrom, pId, LAST_INSERT_ID(), pQty, pUserId, NOW());
    UPDATE T_INVENTORY_DETAIL SET LeftQty = LeftQty - pQty, ModifyBy = pUserId, ModifyDt = NOW() WHERE Id = pId;
END //

-- SelectInventoryDetail / SelectInventoryDetailList (zero-based PageIndex, Rows = all matching lines): stock lines
CREATE OR REPLACE PROCEDURE Inv_SelectInventoryDetail(IN pRegInNo VARCHAR(30), IN pGCode VARCHAR(50),
    IN pCustCode VARCHAR(30), IN pDepotCode VARCHAR(20), IN pPageSize INT, IN pPageIndex INT, OUT "Rows" INT)
BEGIN
    DECLARE vSize INT DEFAULT COALESCE(NULLIF(pPageSize, 0), 1000000);
    DECLARE vStart INT DEFAULT COALESCE(pPageIndex, 0) * vSize;
    SELECT SQL_CALC_FOUND_ROWS * FROM V_INVENTORY_STOCK
    WHERE COALESCE(pRegInNo, '') IN ('', RegInNo) AND COALESCE(pGCode, '') IN ('', GCode)
      AND COALESCE(pCustCode, '') IN ('', CustCode) AND COALESCE(pDepotCode, '') IN ('', DepotCode)
    ORDER BY RegInNo, Id LIMIT vStart, vSize;
    SET "Rows" = FOUND_ROWS();
END //

-- ProcRegOutDetailQryOrder (批量下单): order all free stock the query filters select; ResultVal = new outbound number
CREATE OR REPLACE PROCEDURE Inv_RegOutDetailQryOrder(IN pRegInNo VARCHAR(30), IN pGCode VARCHAR(50),
    IN pCustCode VARCHAR(30), IN pDepotCode VARCHAR(20), IN pColor VARCHAR(50), IN pCylNo VARCHAR(50),
    IN pRegOutType VARCHAR(30), IN pUserId VARCHAR(50), OUT pResultVal VARCHAR(30))
BEGIN
    CALL RegOut_Order(pRegInNo, pGCode, pCustCode, pDepotCode, pColor, pCylNo, pRegOutType, pUserId, pResultVal);
END //

-- ExportMainDetailData (Inventory): stock headers with their lines
CREATE OR REPLACE PROCEDURE Inv_ExportMainDetail(IN pRegInNo VARCHAR(30), IN pGCode VARCHAR(50),
    IN pCustCode VARCHAR(30), IN pDepotCode VARCHAR(20))
BEGIN
    SELECT * FROM V_INVENTORY_STOCK
    WHERE COALESCE(pRegInNo, '') IN ('', RegInNo) AND COALESCE(pGCode, '') IN ('', GCode)
      AND COALESCE(pCustCode, '') IN ('', CustCode) AND COALESCE(pDepotCode, '') IN ('', DepotCode)
    ORDER BY RegInNo, Id;
END //

DELIMITER ;
