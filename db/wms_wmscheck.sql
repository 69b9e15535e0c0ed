-- Tables and procedures of the WMSCheck statements (012 Maps/WMSCheck.xml, namespace NORVATIA.WMS.Model.WMSCheck)
-- and of SeqNoDAO (Maps/System.xml). Columns follow the entities of 013 WMSCheck; dbo.BarCode is in BarCode.sql.
-- ie_flag: 1 = in (入库), 2 = out (出库). Del_flag/del_flag: 0 or NULL = live, 1 (site documents) / 'D' = deleted.

-- LORLENEX bonded site: release / hand-over document head and lines (核放单 / 入库申报交接单)
CREATE TABLE IF NOT EXISTS LORLENEX_RegIn_Head (
    id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    RegIn_Date_B DATETIME NULL, RegIn_Date_A DATETIME NULL,
    Ems_No VARCHAR(50), Business_No VARCHAR(50), Entry_Id VARCHAR(50), EApproval_N0 VARCHAR(50),
    EApproval_Data DATETIME NULL, BApproval_Data DATETIME NULL, TradeMode VARCHAR(50),
    Depot_Code VARCHAR(50), Depot_Name VARCHAR(200), Cust_Code VARCHAR(50), Cust_Name VARCHAR(200),
    Trade_Code VARCHAR(50), Trade_Name VARCHAR(200), Owner_Code VARCHAR(50), Owner_Name VARCHAR(200),
    Del_flag INT NULL DEFAULT 0, Create_DT DATETIME NULL,
    Remark VARCHAR(500), Remark1 VARCHAR(200), Remark2 VARCHAR(200), Remark3 VARCHAR(200),
    Remark4 VARCHAR(200), Remark5 VARCHAR(200), Remark6 VARCHAR(200),
    Create_By INT NULL, Modify_By INT NULL, Modify_DT DATETIME NULL, ie_flag INT NULL, RingOut VARCHAR(50),
    company_id VARCHAR(50), SerialNo VARCHAR(50), Curr VARCHAR(50), Curr_Code VARCHAR(20),
    bill_no VARCHAR(50), bill_no2 VARCHAR(50), IsReturned TINYINT(1) NOT NULL DEFAULT 0, Error VARCHAR(500)
);
CREATE TABLE IF NOT EXISTS LORLENEX_RegIn_List (
    id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    head_id INT NOT NULL, No INT NULL, G_No VARCHAR(50), G_Name VARCHAR(200), Spare VARCHAR(100),
    Qty DECIMAL(18,4) NULL, UnitCode VARCHAR(20), Unit VARCHAR(50), Price DECIMAL(18,4) NULL,
    CurrCode_Price VARCHAR(20), Curr_Price VARCHAR(50), Total_Price DECIMAL(18,4) NULL,
    CurrCode_Total VARCHAR(20), Curr_Total VARCHAR(50), Del_flag INT NULL DEFAULT 0,
    Modify_DT DATETIME NULL, Create_DT DATETIME NULL, Remark_HG VARCHAR(200), Remark1 VARCHAR(200),
    Remark2 VARCHAR(200), Remark3 VARCHAR(200), Remark4 DECIMAL(18,4) NULL, Remark5 VARCHAR(200),
    Remark6 VARCHAR(200), Create_By INT NULL, Modify_By INT NULL, ie_flag INT NULL, Location_Info VARCHAR(200),
    Serial_No VARCHAR(50), CheckBy VARCHAR(50), CheckDt DATETIME NULL, Notice VARCHAR(500),
    EApproval_N0 VARCHAR(50), Remark7 VARCHAR(200), SurplusQty DECIMAL(18,4) NULL, Left_Number DECIMAL(18,4) NULL,
    C_Start VARCHAR(20), C_By VARCHAR(50), C_Reamrk VARCHAR(500), ModelType VARCHAR(50), IsReady VARCHAR(20),
    MaterialState VARCHAR(50), Error VARCHAR(500),
    KEY (head_id)
);

-- check log of an inbound depot no. at a stock location (CheckLogDAO)
CREATE TABLE IF NOT EXISTS CheckLog (
    id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    InDepo_No VARCHAR(50), Stock VARCHAR(100), RecordNo VARCHAR(50), ie_flag INT NULL, de_flag VARCHAR(10),
    ModelType VARCHAR(50), C_Start VARCHAR(20), C_Reamrk VARCHAR(500), C_By VARCHAR(50), C_DT DATETIME NULL,
    createBy VARCHAR(50), createDt DATETIME NULL, Modify_By VARCHAR(50), Modify_Dt DATETIME NULL, ComID VARCHAR(50),
    bk_1 VARCHAR(200), bk_2 VARCHAR(200), bk_3 VARCHAR(200), bk_4 VARCHAR(200), bk_5 VARCHAR(200), bk_6 VARCHAR(200),
    IsShow TINYINT(1) NOT NULL DEFAULT 0, IsReady VARCHAR(20)
);

-- outbound pre-declaration (预报关) head and lines; ieDate/declareDate hold the dates (IeDate/DeclareDate are
-- their XML text forms, not columns)
CREATE TABLE IF NOT EXISTS T_protiondeclare_head (
    id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    declare_billNo VARCHAR(50), billNo VARCHAR(50), inNo VARCHAR(50), receiveCode VARCHAR(50),
    receiveName VARCHAR(200), traf_mode VARCHAR(20), traf_mode_name VARCHAR(50), trafName VARCHAR(100),
    trade_mode VARCHAR(20), trade_mode_name VARCHAR(50), distinate_port VARCHAR(20), distinate_port_nam VARCHAR(100),
    district_code VARCHAR(20), district_code_name VARCHAR(100), transMode VARCHAR(20), transModeName VARCHAR(50),
    nWeight DECIMAL(18,4) NULL, gWeight DECIMAL(18,4) NULL, ieDate DATETIME NULL, iePort VARCHAR(20),
    declareDate DATETIME NULL, blNo VARCHAR(50), freight DECIMAL(18,4) NULL, insur DECIMAL(18,4) NULL,
    otherFee DECIMAL(18,4) NULL, contractNo VARCHAR(50), remark VARCHAR(500), declare_flag INT NULL DEFAULT 0,
    remark1 VARCHAR(200), remark2 VARCHAR(200), Create_By VARCHAR(50), Modify_By VARCHAR(50),
    Create_DT DATETIME NULL, Modify_DT DATETIME NULL,
    KEY (billNo)
);
CREATE TABLE IF NOT EXISTS T_protiondeclare_list (
    id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    billNo VARCHAR(50), billDetailId INT NULL, outBillno VARCHAR(50), inBillNo VARCHAR(50), orgCargoId VARCHAR(50),
    hscode VARCHAR(20), gname VARCHAR(200), qty DECIMAL(18,4) NULL, nWeight DECIMAL(18,4) NULL,
    gWeight DECIMAL(18,4) NULL, money DECIMAL(18,4) NULL, unit VARCHAR(20), unitName VARCHAR(50), curr VARCHAR(20),
    currName VARCHAR(50), country VARCHAR(20), countryName VARCHAR(50), protionout_listId INT NULL,
    invoice_no VARCHAR(50), remark VARCHAR(500), remark1 VARCHAR(200), remark2 VARCHAR(200),
    Create_By VARCHAR(50), Modify_By VARCHAR(50), Create_DT DATETIME NULL, Modify_DT DATETIME NULL,
    KEY (billNo)
);
-- pre-outbound lines imported from customs (海关预出库导入), declared into T_protiondeclare_list
-- (declare_flag 0 = open, 1 = declared); no entity describes it
CREATE TABLE IF NOT EXISTS T_protionout_list (
    id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    billNo VARCHAR(50), inBillNo VARCHAR(50), invoice_no VARCHAR(50), orgCargoId VARCHAR(50), hsCode VARCHAR(20),
    gName VARCHAR(200), qty DECIMAL(18,4) NULL, nWeight DECIMAL(18,4) NULL, gWeight DECIMAL(18,4) NULL,
    money DECIMAL(18,4) NULL, unit VARCHAR(20), unitName VARCHAR(50), curr VARCHAR(20), currName VARCHAR(50),
    country VARCHAR(20), countryName VARCHAR(50), declare_flag INT NOT NULL DEFAULT 0,
    Create_By VARCHAR(50), Create_DT DATETIME NULL
);
-- outbound details of a declared bill (the customs message rows, with gate time kkTime)
CREATE TABLE IF NOT EXISTS T_protionout_detail (
    id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    batchno VARCHAR(50), protionout_listId INT NULL, declare_flag INT NOT NULL DEFAULT 0, did VARCHAR(50),
    pid VARCHAR(50), ownerId VARCHAR(50), ownerCode VARCHAR(50), ownerName VARCHAR(200), inBillNo VARCHAR(50),
    inDetailId VARCHAR(50), cid VARCHAR(50), qty VARCHAR(50), money VARCHAR(50), gWeight VARCHAR(50),
    nWeight VARCHAR(50), mergerCargoId VARCHAR(50), orgCargoId VARCHAR(50), hsCode VARCHAR(20), gName VARCHAR(200),
    model VARCHAR(200), curr VARCHAR(20), currName VARCHAR(50), unit VARCHAR(20), unitName VARCHAR(50),
    country VARCHAR(20), countryName VARCHAR(50), stockQty VARCHAR(50), stockWeight VARCHAR(50),
    stockMoney VARCHAR(50), batch VARCHAR(50), usdMoney VARCHAR(50), entrybillNo VARCHAR(50), cpStatus VARCHAR(20),
    cpTime VARCHAR(30), billNo VARCHAR(50), kkStatus VARCHAR(20), kkTime VARCHAR(30), destination VARCHAR(50),
    contractNo VARCHAR(50), entryId VARCHAR(50), remark VARCHAR(500), remark1 VARCHAR(200), remark2 VARCHAR(200),
    Create_By VARCHAR(50), Modify_By VARCHAR(50), Create_DT DATETIME NULL, Modify_DT DATETIME NULL,
    KEY (billNo)
);
-- outbound pre-registration match log (预出库匹配日志)
CREATE TABLE IF NOT EXISTS T_regoutpre_matchlog (
    id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    seq_no VARCHAR(50), invoice_no VARCHAR(50), orgCargoId VARCHAR(50), hsCode VARCHAR(20), gName VARCHAR(200),
    model VARCHAR(200), outqty DECIMAL(18,4) NULL, stockqty DECIMAL(18,4) NULL, unit VARCHAR(20),
    unitName VARCHAR(50), nWeight DECIMAL(18,4) NULL, gWeight DECIMAL(18,4) NULL, money DECIMAL(18,4) NULL,
    curr VARCHAR(20), currName VARCHAR(50), country VARCHAR(20), countryName VARCHAR(50), errormsg VARCHAR(500),
    data_flag VARCHAR(10), BatchNo VARCHAR(50), Create_By INT NULL, Modify_By INT NULL, Create_DT DATETIME NULL,
    Modify_DT DATETIME NULL, company_id VARCHAR(50)
);

-- stocktaking: fixed (InventoryLog) and handheld PDA (InventoryLogPDA) count lines of a batch InventoryNo
CREATE TABLE IF NOT EXISTS InventoryLog (
    ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    InventoryNo VARCHAR(50), G_No VARCHAR(50), G_Name VARCHAR(200), Qty DECIMAL(18,4) NULL,
    Qty_1 DECIMAL(18,4) NULL, Qty_2 DECIMAL(18,4) NULL, company_id VARCHAR(50), create_person VARCHAR(50),
    create_date DATETIME NULL, Modify_person VARCHAR(50), Modify_date DATETIME NULL, bk_1 VARCHAR(200),
    bk_2 VARCHAR(200), bk_3 VARCHAR(200), bk_4 VARCHAR(200), bk_5 VARCHAR(200), bk_6 VARCHAR(200),
    KEY (InventoryNo)
);
CREATE TABLE IF NOT EXISTS InventoryLogPDA LIKE InventoryLog;

-- cross-depot transfer plans (跨仓库调拨): qty = planned, qty2 = moved, qty_left = still to move
CREATE TABLE IF NOT EXISTS ReginStockLog (
    id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    storage VARCHAR(100), stock VARCHAR(100), recordNo VARCHAR(50), qty DECIMAL(18,4) NULL, qty2 DECIMAL(18,4) NULL,
    ie_flag INT NULL, de_flag VARCHAR(10), ModelType VARCHAR(50), createBy VARCHAR(50), createDt DATETIME NULL,
    Modify_By VARCHAR(50), Modify_Dt DATETIME NULL, ComID VARCHAR(50), bk_1 VARCHAR(200), bk_2 VARCHAR(200),
    bk_3 VARCHAR(200), bk_4 VARCHAR(200), bk_5 VARCHAR(200), bk_6 VARCHAR(200), qty_left DECIMAL(18,4) NULL,
    DepoIn_No VARCHAR(50), G_Name VARCHAR(200), Unit VARCHAR(50)
);

-- attachments (BatchInsert bulk-copies every property of TWMSCheck_File by name)
CREATE TABLE IF NOT EXISTS TWMSCheck_File (
    id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    business_no VARCHAR(50), org_file_name VARCHAR(200), local_file_name VARCHAR(200), note VARCHAR(500),
    create_person VARCHAR(50), create_date DATETIME NOT NULL, dept_id VARCHAR(50), company_id VARCHAR(50),
    bk_1 VARCHAR(200), bk_2 VARCHAR(200), bk_3 VARCHAR(200), bk_4 VARCHAR(200), bk_5 VARCHAR(200),
    KEY (business_no)
);

-- video cloud account and cameras
CREATE TABLE IF NOT EXISTS VCloud (
    id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    AppKey VARCHAR(100), AppSecret VARCHAR(100), AccessToken VARCHAR(500), ExpireTime DATETIME NULL,
    Del_flag VARCHAR(10), IsOverdue TINYINT(1) NULL, Remark VARCHAR(500), Bk_1 VARCHAR(200), Bk_2 VARCHAR(200),
    Bk_3 VARCHAR(200), Bk_4 VARCHAR(200), Bk_5 VARCHAR(200), Bk_6 VARCHAR(200), Bk_7 VARCHAR(200),
    Bk_8 VARCHAR(200), Bk_9 VARCHAR(200), Bk_10 VARCHAR(200), Create_By VARCHAR(50), Modify_By VARCHAR(50),
    Create_DT DATETIME NULL, Modify_DT DATETIME NULL, company_id VARCHAR(50)
);
CREATE TABLE IF NOT EXISTS VCloud_Camera (
    id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    deviceSerial VARCHAR(100), deviceName VARCHAR(200), deviceType VARCHAR(50), status INT NULL, defence INT NULL,
    deviceVersion INT NULL, shareId VARCHAR(100), shareName VARCHAR(200), createTime DATETIME NULL,
    createTime_MS VARCHAR(30), cameraCovers VARCHAR(500), isTop INT NULL, permissionStr VARCHAR(200),
    sharePeriod VARCHAR(100), friendAvatars VARCHAR(500), isShare TINYINT(1) NULL, Del_flag VARCHAR(10),
    Remark VARCHAR(500), Bk_1 VARCHAR(200), Bk_2 VARCHAR(200), Bk_3 VARCHAR(200), Bk_4 VARCHAR(200),
    Bk_5 VARCHAR(200), Bk_6 VARCHAR(200), Bk_7 VARCHAR(200), Bk_8 VARCHAR(200), Bk_9 VARCHAR(200),
    Bk_10 VARCHAR(200), Create_By VARCHAR(50), Modify_By VARCHAR(50), Create_DT DATETIME NULL,
    Modify_DT DATETIME NULL, company_id VARCHAR(50)
);

-- notices (公告/事件)
CREATE TABLE IF NOT EXISTS Emergency (
    id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Title VARCHAR(200), Content TEXT, del_flag VARCHAR(10), create_person VARCHAR(50), create_date DATETIME NULL,
    Modify_person VARCHAR(50), Modify_date DATETIME NULL, bk_1 VARCHAR(200), bk_2 VARCHAR(200), bk_3 VARCHAR(200),
    bk_4 VARCHAR(200), bk_5 VARCHAR(200), company_id VARCHAR(50)
);

-- document numbers (SeqNoDAO.GetNewNo): one counter per table and day; no entity describes it
CREATE TABLE IF NOT EXISTS T_SEQ_NO (
    seq_table VARCHAR(100) NOT NULL,
    seq_date CHAR(8) NOT NULL,
    seq_value INT NOT NULL,
    PRIMARY KEY (seq_table, seq_date)
);

DELIMITER //
-- yyyyMMdd + the day's next value of TableName's counter, left-padded with zeros to Len digits
CREATE OR REPLACE PROCEDURE generate_seq_no(IN TableName VARCHAR(100), IN Len INT)
BEGIN
    DECLARE d CHAR(8) DEFAULT DATE_FORMAT(CURRENT_DATE, '%Y%m%d');
    INSERT INTO T_SEQ_NO (seq_table, seq_date, seq_value) VALUES (TableName, d, LAST_INSERT_ID(1))
        ON DUPLICATE KEY UPDATE seq_value = LAST_INSERT_ID(seq_value + 1);
    SELECT CONCAT(d, LPAD(LAST_INSERT_ID(), Len, '0')) AS NewNo;
END //

-- 一转二: a second declaration billNo made from the declaration declare_billNo (head and lines copied)
CREATE OR REPLACE PROCEDURE proc_import_protiondeclare_2_pre_delegate(IN billNo VARCHAR(50), IN declare_billNo VARCHAR(50), IN Create_By VARCHAR(50))
BEGIN
    INSERT INTO T_protiondeclare_head (declare_billNo, billNo, inNo, receiveCode, receiveName, traf_mode,
        traf_mode_name, trafName, trade_mode, trade_mode_name, distinate_port, distinate_port_nam, district_code,
        district_code_name, transMode, transModeName, nWeight, gWeight, iePort, blNo, freight, insur, otherFee,
        contractNo, remark, declare_flag, Create_By, Create_DT)
    SELECT h.billNo, billNo, h.inNo, h.receiveCode, h.receiveName, h.traf_mode, h.traf_mode_name, h.trafName,
        h.trade_mode, h.trade_mode_name, h.distinate_port, h.distinate_port_nam, h.district_code,
        h.district_code_name, h.transMode, h.transModeName, h.nWeight, h.gWeight, h.iePort, h.blNo, h.freight,
        h.insur, h.otherFee, h.contractNo, h.remark, 0, Create_By, CURRENT_TIMESTAMP
    FROM T_protiondeclare_head h WHERE h.billNo = declare_billNo;
    INSERT INTO T_protiondeclare_list (billNo, billDetailId, outBillno, inBillNo, orgCargoId, hscode, gname, qty,
        nWeight, gWeight, money, unit, unitName, curr, currName, country, countryName, protionout_listId,
        invoice_no, remark, Create_By, Create_DT)
    SELECT billNo, l.billDetailId, l.outBillno, l.inBillNo, l.orgCargoId, l.hscode, l.gname, l.qty, l.nWeight,
        l.gWeight, l.money, l.unit, l.unitName, l.curr, l.currName, l.country, l.countryName, l.protionout_listId,
        l.invoice_no, l.remark, Create_By, CURRENT_TIMESTAMP
    FROM T_protiondeclare_list l WHERE l.billNo = declare_billNo;
    SELECT h.* FROM T_protiondeclare_head h WHERE h.billNo = billNo;
END //

-- 反向: a declared pre-outbound billNo back to draft; its imported lines open again, its outbound details gone
CREATE OR REPLACE PROCEDURE proc_Protiondeclare_FX(IN billNo VARCHAR(50), IN Modify_By VARCHAR(50))
BEGIN
    UPDATE T_protionout_list o SET o.declare_flag = 0
    WHERE o.id IN (SELECT l.protionout_listId FROM T_protiondeclare_list l WHERE l.billNo = billNo);
    DELETE FROM T_protionout_detail WHERE T_protionout_detail.billNo = billNo;
    UPDATE T_protiondeclare_head h SET h.declare_flag = 0, h.Modify_By = Modify_By, h.Modify_DT = CURRENT_TIMESTAMP
    WHERE h.billNo = billNo;
    SELECT h.id, h.billNo, h.declare_flag FROM T_protiondeclare_head h WHERE h.billNo = billNo;
END //
DELIMITER ;
