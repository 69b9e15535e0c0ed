-- Tables and procedures of the customs-declaration namespace NORVATIA.WMS.Model.Declare (012 Maps/Declare.xml):
-- bonded inbound/outbound declarations, the bonded stock ledger, depot-inbound links, account books,
-- declaration elements, tariff/country/currency reference data and the declaration forms.
-- Columns follow the 013 entity properties. Reads T_REGIN_MAIN/T_REGIN_DETAIL (RegIn) when linking.
CREATE TABLE IF NOT EXISTS T_DECLARE_MASTER (
    Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, Emsno VARCHAR(30), EmsName VARCHAR(50), IeFlag VARCHAR(20),
    DepotName VARCHAR(30), DepotCode VARCHAR(30), DepotType VARCHAR(30), IsUse VARCHAR(10), Remark VARCHAR(100),
    CreateBy INT, ModifyBy INT, CreateDt DATETIME, ModifyDt DATETIME, IsMark VARCHAR(100), company_id VARCHAR(100),
    SName VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS T_DECLARE_HSCODE (
    Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, EmsNo VARCHAR(30), DepoInNo VARCHAR(30), GNo VARCHAR(20),
    CodeT VARCHAR(8), CodeS VARCHAR(2), GNamec VARCHAR(80), GNamee VARCHAR(80), Model VARCHAR(80),
    Comment VARCHAR(3000), Unit VARCHAR(10), UnitCode VARCHAR(10), Price DECIMAL(18,4), Curr VARCHAR(20),
    CurrCode VARCHAR(20), Country VARCHAR(20), CountryCode VARCHAR(20), TradeCode VARCHAR(30),
    TradeName VARCHAR(60), MaterialNo VARCHAR(50), CreateBy INT, ModifyBy INT, CreateDt DATETIME,
    ModifyDt DATETIME
);
CREATE TABLE IF NOT EXISTS T_DECLARE_REGIN_MAIN (
    InDepoNo VARCHAR(30) NOT NULL PRIMARY KEY, RegisterDate DATETIME, BusinessNo VARCHAR(30), CustCode VARCHAR(30),
    CustName VARCHAR(50), EntryId VARCHAR(20), TradeCode VARCHAR(30), TradeName VARCHAR(50),
    OwnerUnitName VARCHAR(50), OwnerUnitCode VARCHAR(50), ContractNo VARCHAR(50), InvoiceNo VARCHAR(30),
    DepotName VARCHAR(50), TradeMode VARCHAR(30), DeclareSpace VARCHAR(50), Packing VARCHAR(30),
    DepotCode VARCHAR(30), IePort VARCHAR(30), Num DECIMAL(18,4), company_id VARCHAR(100), Remark VARCHAR(100),
    TotalWeightn DECIMAL(18,4), TotalWeightc DECIMAL(18,4), TotalQty DECIMAL(18,4), TotalVolume DECIMAL(18,4),
    DeclareFlag INT, RelationFlag INT, Remark1 VARCHAR(100), Remark2 VARCHAR(100), CreateBy INT, CreateDt DATETIME,
    ModifyDt DATETIME, ModifyBy INT, TradeModeCode VARCHAR(30), IePortCode VARCHAR(30), PackingCode VARCHAR(30),
    EmsNo VARCHAR(30), DeclareDate DATETIME, Rentry_Id VARCHAR(30)
);
CREATE TABLE IF NOT EXISTS T_DECLARE_REGIN_DETAIL (
    Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, DepoInNo VARCHAR(30), GNo VARCHAR(20), HsCode VARCHAR(20),
    GName VARCHAR(50), Model VARCHAR(30), BatchNo VARCHAR(20), PackNo DECIMAL(18,4), Number DECIMAL(18,4),
    Unit VARCHAR(10), WeightC DECIMAL(18,4), WeightN DECIMAL(18,4), Volume DECIMAL(18,4), Price DECIMAL(18,4),
    TotalPrice DECIMAL(18,4), Curr VARCHAR(20), Country VARCHAR(20), DutyMode VARCHAR(20), RelationFlag INT,
    Remark1 VARCHAR(100), CreateBy INT, ModifyBy INT, CreateDt DATETIME, ModifyDt DATETIME, UnitCode VARCHAR(10),
    CurrCode VARCHAR(20), CountryCode VARCHAR(20), DutyCode VARCHAR(20), Total_Usd DECIMAL(18,4),
    Regin_No VARCHAR(100), Width VARCHAR(100), Location_Info VARCHAR(100), Serial_No VARCHAR(100),
    Material_Num DECIMAL(18,4), Detail_ID VARCHAR(100), MaterialState VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS T_DEPOT_DECLARE_MAIN (
    ZhId INT NOT NULL AUTO_INCREMENT PRIMARY KEY, DepoInNo VARCHAR(30), RegisterDate DATETIME,
    BusinessNo VARCHAR(30), DepotCode VARCHAR(30), DepotName VARCHAR(50), CustCode VARCHAR(30),
    CustName VARCHAR(50), EntryId VARCHAR(20), ContractNo VARCHAR(30), OrderNo VARCHAR(30), InvoiceNo VARCHAR(30),
    RegInNo VARCHAR(30), RegInDate DATETIME, RegInType VARCHAR(30), GTypeCode VARCHAR(30), CreateBy INT,
    ModifyBy INT, CreateDt DATETIME, ModifyDt DATETIME, DeclareDate DATETIME
);
CREATE TABLE IF NOT EXISTS T_DEPOT_DECLARE_DETAIL (
    Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, ZhId INT, IdDepoIn INT, DepoInNo VARCHAR(30), GNo VARCHAR(20),
    HsCode VARCHAR(20), GName VARCHAR(50), Number DECIMAL(18,4), Unit VARCHAR(10), IdRegIn INT,
    RegInNo VARCHAR(30), GCode VARCHAR(30), Name VARCHAR(50), Color VARCHAR(30), PackNo VARCHAR(30),
    Volume VARCHAR(30), Model VARCHAR(30), Norms VARCHAR(30), CylNo VARCHAR(30), Qty DECIMAL(18,4),
    GUnit VARCHAR(10), GDepotCode VARCHAR(50), Remark VARCHAR(255), CreateBy INT, ModifyBy INT, CreateDt DATETIME,
    ModifyDt DATETIME
);
CREATE TABLE IF NOT EXISTS T_DECLARE_REGOUT_MAIN (
    BusinessNo VARCHAR(30) NOT NULL PRIMARY KEY, EntryId VARCHAR(60), RegDate DATETIME, REntryId VARCHAR(30),
    CustCode VARCHAR(30), CustName VARCHAR(50), DepotCode VARCHAR(30), DepotName VARCHAR(50),
    DeclareLoca VARCHAR(20), IEPort VARCHAR(10), TradeCode VARCHAR(30), TradeName VARCHAR(80),
    OwnerTCode VARCHAR(30), OwnerName VARCHAR(80), ContractNo VARCHAR(30), InvoiceNo VARCHAR(30),
    Number DECIMAL(18,4), PackType VARCHAR(20), TotalQty DECIMAL(18,4), TotalWeightc DECIMAL(18,4),
    TotalWeightn DECIMAL(18,4), TotalVolume DECIMAL(18,4), DeclareFlag INT, RelationFlag INT, Remark VARCHAR(50),
    Remark1 VARCHAR(50), Remark2 VARCHAR(50), CreateBy INT, ModifyBy INT, CreateDt DATETIME, ModifyDt DATETIME,
    DelFlag INT, TradeMode VARCHAR(25), TradeModeCode VARCHAR(30), IEPortCode VARCHAR(30),
    PackTypeCode VARCHAR(30), EmsNo VARCHAR(30), DeclareDate DATETIME, GS DECIMAL(18,4), ZZS DECIMAL(18,4),
    Regout_No VARCHAR(30), company_id VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS T_DECLARE_REGOUT_DETAIL (
    Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, BusinessNo VARCHAR(30), DepoInNo VARCHAR(30), No INT,
    GNo VARCHAR(20), GName VARCHAR(50), HsCode VARCHAR(20), Model VARCHAR(50), BatchNo VARCHAR(30),
    PackNo DECIMAL(18,4), Number DECIMAL(18,4), Unit VARCHAR(10), UnitCode VARCHAR(10), WeightC DECIMAL(18,4),
    WeightN DECIMAL(18,4), Volume DECIMAL(18,4), Price DECIMAL(18,4), TotalPrice DECIMAL(18,4),
    CurrCode VARCHAR(10), Curr VARCHAR(10), CountryCode VARCHAR(10), Country VARCHAR(20), DutyCode VARCHAR(20),
    DutyMode VARCHAR(20), RelationFlag INT, Remark VARCHAR(100), CreateBy INT, ModifyBy INT, CreateDt DATETIME,
    ModifyDt DATETIME, Total_Usd DECIMAL(18,4), PDAId INT, wt_PDA DECIMAL(18,4), qty_PDA DECIMAL(18,4),
    stock_PDA VARCHAR(100), Detail_ID VARCHAR(100), Serial_No VARCHAR(100), RDetail_ID VARCHAR(100),
    IsDeclaration TINYINT, DelFlag INT
);
CREATE TABLE IF NOT EXISTS T_DECLARE_STOCK_MAIN (
    StockId INT NOT NULL AUTO_INCREMENT PRIMARY KEY, EmsNo VARCHAR(30), InDepoNo VARCHAR(50),
    RegisterDate DATETIME, DeclareDate DATETIME, BusinessNo VARCHAR(30), CustCode VARCHAR(30),
    CustName VARCHAR(50), EntryId VARCHAR(20), TradeCode VARCHAR(30), TradeName VARCHAR(50), OwnerName VARCHAR(50),
    OwnerCode VARCHAR(50), ContractNo VARCHAR(30), InvoiceNo VARCHAR(30), DepotCode VARCHAR(30),
    DepotName VARCHAR(50), TradeModeCode VARCHAR(30), TradeMode VARCHAR(30), DeclareSpace VARCHAR(50),
    PackCode VARCHAR(30), Packing VARCHAR(30), IePortCode VARCHAR(30), IePort VARCHAR(30), Num DECIMAL(18,4),
    Remark VARCHAR(100), TotalWeightn DECIMAL(18,4), TotalWeightc DECIMAL(18,4), TotalQty DECIMAL(18,4),
    TotalVolume DECIMAL(18,4), DeclareFlag INT, RelationFlag INT, CreateBy INT, CreateDt DATETIME,
    ModifyDt DATETIME, ModifyBy INT, Rentry_Id VARCHAR(30), company_id VARCHAR(100), G_No VARCHAR(100),
    Number DECIMAL(18,4), Left_Number DECIMAL(18,4), Model VARCHAR(100), id INT, ModelType VARCHAR(100),
    G_Name VARCHAR(100), DepoIn_No VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS T_DECLARE_STOCK_DETAIL (
    Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, DepoInNo VARCHAR(30), GNo VARCHAR(20), HsCode VARCHAR(20),
    GName VARCHAR(50), Model VARCHAR(30), BatchNo VARCHAR(20), PackNo DECIMAL(18,4), Number DECIMAL(18,4),
    UnitCode VARCHAR(10), Unit VARCHAR(10), WeightC DECIMAL(18,4), WeightN DECIMAL(18,4), Volume DECIMAL(18,4),
    Price DECIMAL(18,4), TotalPrice DECIMAL(18,4), TotalUsd DECIMAL(18,4), CurrCode VARCHAR(20), Curr VARCHAR(20),
    CountryCode VARCHAR(20), Country VARCHAR(20), DutyCode VARCHAR(20), DutyMode VARCHAR(20), RelationFlag INT,
    LeftNumber DECIMAL(18,4), LeftWeightN DECIMAL(18,4), LeftWeightC DECIMAL(18,4), AvgWeightC DECIMAL(18,4),
    AvgWeightN DECIMAL(18,4), Regin_No VARCHAR(100), Remark1 VARCHAR(100), CreateBy INT, ModifyBy INT,
    CreateDt DATETIME, ModifyDt DATETIME, bk_1 VARCHAR(100), bk_2 VARCHAR(100), Location_Info VARCHAR(100),
    CheckBy VARCHAR(100), CheckDt DATETIME, Notice VARCHAR(100), ModelType VARCHAR(100), IsReady VARCHAR(100),
    Detail_ID VARCHAR(100), Stock_Id INT, Serial_No VARCHAR(100), MaterialState VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS base_tariff_code (
    商品编码 VARCHAR(100) NOT NULL PRIMARY KEY, 商品名称 VARCHAR(100), 备注 VARCHAR(100), 要素1 VARCHAR(100), 标志1 VARCHAR(100),
    要素2 VARCHAR(100), 标志2 VARCHAR(100), 要素3 VARCHAR(100), 标志3 VARCHAR(100), 要素4 VARCHAR(100), 标志4 VARCHAR(100),
    要素5 VARCHAR(100), 标志5 VARCHAR(100), 要素6 VARCHAR(100), 标志6 VARCHAR(100), 要素7 VARCHAR(100), 标志7 VARCHAR(100),
    要素8 VARCHAR(100), 标志8 VARCHAR(100), 要素9 VARCHAR(100), 标志9 VARCHAR(100), 要素10 VARCHAR(100), 标志10 VARCHAR(100),
    要素11 VARCHAR(100), 标志11 VARCHAR(100), 要素12 VARCHAR(100), 标志12 VARCHAR(100), 要素13 VARCHAR(100),
    标志13 VARCHAR(100), 要素14 VARCHAR(100), 标志14 VARCHAR(100), 要素15 VARCHAR(100), 标志15 VARCHAR(100),
    F34 VARCHAR(100), F35 VARCHAR(100), F36 VARCHAR(100), F37 VARCHAR(100), F38 VARCHAR(100), F39 VARCHAR(100)
);
CREATE TABLE IF NOT EXISTS wlxt_form_head (
    ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY, ie_flag VARCHAR(100), pre_entry_id VARCHAR(100),
    customs_id VARCHAR(100), manual_no VARCHAR(100), contr_no VARCHAR(100), i_e_date VARCHAR(100),
    d_date VARCHAR(100), trade_co VARCHAR(100), trade_name VARCHAR(100), owner_code VARCHAR(100),
    owner_name VARCHAR(100), agent_code VARCHAR(100), agent_name VARCHAR(100), traf_mode VARCHAR(100),
    traf_mode_name VARCHAR(100), traf_name VARCHAR(100), voyage_no VARCHAR(100), bill_no VARCHAR(100),
    trade_mode VARCHAR(100), trade_mode_name VARCHAR(100), cut_mode VARCHAR(100), cut_mode_name VARCHAR(100),
    in_ratio VARCHAR(100), pay_way VARCHAR(100), pay_way_name VARCHAR(100), lisence_no VARCHAR(100),
    trade_country VARCHAR(100), trade_country_name VARCHAR(100), distinate_port VARCHAR(100),
    distinate_port_name VARCHAR(100), district_code VARCHAR(100), district_code_name VARCHAR(100),
    appr_no VARCHAR(100), trans_mode VARCHAR(100), trans_mode_name VARCHAR(100), fee_mark VARCHAR(100),
    fee_mark_name VARCHAR(100), fee_rate VARCHAR(100), fee_curr VARCHAR(100), fee_curr_name VARCHAR(100),
    insur_mark VARCHAR(100), inser_mark_name VARCHAR(100), insur_rate VARCHAR(100), insur_curr VARCHAR(100),
    insur_curr_name VARCHAR(100), other_mark VARCHAR(100), other_mark_name VARCHAR(100), other_rate VARCHAR(100),
    other_curr VARCHAR(100), other_curr_name VARCHAR(100), pack_no DECIMAL(18,4), wrap_type VARCHAR(100),
    wrap_type_name VARCHAR(100), gross_wt DECIMAL(18,4), net_wt DECIMAL(18,4), ex_source VARCHAR(100),
    type_er VARCHAR(100), entry_group VARCHAR(100), is_status VARCHAR(100), del_flag VARCHAR(100),
    RaDeclNo VARCHAR(100), RaManualNo VARCHAR(100), StoreNo VARCHAR(100), PrdtID VARCHAR(100),
    i_e_port VARCHAR(100), i_e_port_name VARCHAR(100), note_s VARCHAR(255), print_date VARCHAR(100),
    BusinessNo VARCHAR(100), GroupId VARCHAR(100), Upload_Date VARCHAR(100), ReviewNote VARCHAR(255),
    CreatePerson VARCHAR(100), DeptID VARCHAR(100), CompanyID VARCHAR(100), edi_id VARCHAR(100),
    ciq_id VARCHAR(100), ciq_status VARCHAR(100), g_name VARCHAR(100), check_flag VARCHAR(100), sw_id VARCHAR(100),
    sw_status VARCHAR(100), sw_response VARCHAR(255), dravevio_fileNm VARCHAR(100), dravevio_msg3_flg VARCHAR(100),
    declaration_port VARCHAR(100), DravevioConsolidation VARCHAR(100), DravevioConsolidationFlg VARCHAR(100),
    DRAVEVIO_DRAVARIO_flg VARCHAR(100), DRAVARIO_Bill_No VARCHAR(100), clearance_date VARCHAR(100),
    Siemens_FileNm VARCHAR(100), Bridelix_FileNm VARCHAR(100), SiemensFlg VARCHAR(100), promise_items VARCHAR(255),
    trade_credit VARCHAR(100), agent_credit VARCHAR(100), owner_credit VARCHAR(100), contract_country VARCHAR(100),
    contract_country_name VARCHAR(100), decl_port VARCHAR(100), decl_port_name VARCHAR(100),
    create_date1 VARCHAR(100), create_date2 VARCHAR(100), roleNm VARCHAR(100), hasNotGetNo VARCHAR(100),
    relatedNo VARCHAR(100), trade_total DECIMAL(18,4)
);
CREATE TABLE IF NOT EXISTS wlxt_form_list (
    ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY, pre_entry_id VARCHAR(100), contr_item VARCHAR(100),
    g_no VARCHAR(100), code_t VARCHAR(100), code_s VARCHAR(100), g_name VARCHAR(100), g_model VARCHAR(100),
    qty_1 DECIMAL(18,4), g_unit VARCHAR(100), g_unit_name VARCHAR(100), decl_price DECIMAL(18,4),
    trade_total DECIMAL(18,4), trade_curr VARCHAR(100), trade_curr_name VARCHAR(100), qty_conv DECIMAL(18,4),
    unit_1 VARCHAR(100), unit_1_name VARCHAR(100), ver_no VARCHAR(100), prdt_no VARCHAR(100), use_to VARCHAR(100),
    use_to_name VARCHAR(100), origin_country VARCHAR(100), origin_country_name VARCHAR(100), qty_2 DECIMAL(18,4),
    unit_2 VARCHAR(100), unit_2_name VARCHAR(100), duty_mode VARCHAR(100), duty_mode_name VARCHAR(100),
    work_usd VARCHAR(100), create_date VARCHAR(100), entry_group VARCHAR(100), BusinessNo VARCHAR(100),
    DelegateList VARCHAR(100), abbMergedFlg VARCHAR(100), dest_country VARCHAR(100),
    dest_country_name VARCHAR(100), sku VARCHAR(100)
);
-- Staging rows of the declaration imports (bulk copy per T_FIELD_MAP, one user's rows by CreateBy): bonded
-- inbound (DeclareRegInTransDataCheck), bonded outbound (DeclareRegOutTransDataCheck) and declaration
-- elements (ImportDeclareHsCodeCheck). A row failing the checks keeps its reasons in ErrorMsg.
CREATE TABLE IF NOT EXISTS T_DECLARE_TEMP (
    RowId INT NOT NULL AUTO_INCREMENT PRIMARY KEY, CreateBy INT, InDepoNo VARCHAR(30), BusinessNo VARCHAR(30),
    EmsNo VARCHAR(30), EntryId VARCHAR(20), RegisterDate DATETIME, CustCode VARCHAR(30), CustName VARCHAR(50),
    DepotCode VARCHAR(30), DepotName VARCHAR(50), TradeModeCode VARCHAR(30), TradeMode VARCHAR(30),
    ContractNo VARCHAR(30), InvoiceNo VARCHAR(30), DepoInNo VARCHAR(30), GNo VARCHAR(20), HsCode VARCHAR(20),
    GName VARCHAR(80), GNamee VARCHAR(80), Model VARCHAR(80), CodeT VARCHAR(8), CodeS VARCHAR(2),
    MaterialNo VARCHAR(50), Comment VARCHAR(1000), Number DECIMAL(18,4), Unit VARCHAR(10), UnitCode VARCHAR(10),
    PackNo DECIMAL(18,4), WeightN DECIMAL(18,4), WeightC DECIMAL(18,4), Volume DECIMAL(18,4), Price DECIMAL(18,4),
    TotalPrice DECIMAL(18,4), Curr VARCHAR(20), CurrCode VARCHAR(20), Country VARCHAR(20), CountryCode VARCHAR(20),
    DutyMode VARCHAR(20), DutyCode VARCHAR(20), ErrorMsg VARCHAR(500)
);
-- CIQ country and currency codes (TariffCodeDAO), looked up by code or by English name.
CREATE TABLE IF NOT EXISTS base_ciq_country (code VARCHAR(10) NOT NULL PRIMARY KEY, name VARCHAR(50), name_en VARCHAR(100));
CREATE TABLE IF NOT EXISTS base_ciq_curr (code VARCHAR(10) NOT NULL PRIMARY KEY, name VARCHAR(50), name_en VARCHAR(100));

DELIMITER //
-- Checks the user's staged bonded-inbound rows; when every row passes, creates the headers (one per InDepoNo)
-- and lines, and clears the rows. pIsValid: '1' transferred, '0' rows with ErrorMsg remain.
CREATE OR REPLACE PROCEDURE DeclareRegInTransDataCheck(IN pCreateBy INT, OUT pIsValid VARCHAR(10))
BEGIN
    UPDATE T_DECLARE_TEMP t SET ErrorMsg = NULLIF(CONCAT(
        CASE WHEN COALESCE(InDepoNo, '') = '' THEN '入库单号为空;' ELSE '' END,
        CASE WHEN COALESCE(GNo, '') = '' THEN '项号为空;' ELSE '' END,
        CASE WHEN COALESCE(Number, 0) <= 0 THEN '数量须大于0;' ELSE '' END,
        CASE WHEN EXISTS (SELECT 1 FROM T_DECLARE_TEMP p WHERE p.CreateBy = t.CreateBy AND p.InDepoNo = t.InDepoNo
            AND p.GNo = t.GNo AND p.RowId <> t.RowId) THEN '项号重复;' ELSE '' END,
        CASE WHEN EXISTS (SELECT 1 FROM T_DECLARE_REGIN_MAIN m WHERE m.InDepoNo = t.InDepoNo) THEN '入库单号已存在;' ELSE '' END), '')
    WHERE CreateBy = pCreateBy;
    IF EXISTS (SELECT 1 FROM T_DECLARE_TEMP WHERE CreateBy = pCreateBy AND ErrorMsg IS NOT NULL) THEN
        SET pIsValid = '0';
    ELSE
        INSERT INTO T_DECLARE_REGIN_MAIN (InDepoNo, RegisterDate, BusinessNo, EmsNo, EntryId, CustCode, CustName,
            DepotCode, DepotName, TradeModeCode, TradeMode, ContractNo, InvoiceNo, TotalQty, TotalWeightn,
            TotalWeightc, TotalVolume, DeclareFlag, CreateBy, CreateDt)
        SELECT InDepoNo, COALESCE(MAX(RegisterDate), CURRENT_TIMESTAMP), MAX(BusinessNo), MAX(EmsNo), MAX(EntryId),
            MAX(CustCode), MAX(CustName), MAX(DepotCode), MAX(DepotName), MAX(TradeModeCode), MAX(TradeMode),
            MAX(ContractNo), MAX(InvoiceNo), SUM(Number), SUM(WeightN), SUM(WeightC), SUM(Volume), 0, pCreateBy,
            CURRENT_TIMESTAMP
        FROM T_DECLARE_TEMP WHERE CreateBy = pCreateBy GROUP BY InDepoNo;
        INSERT INTO T_DECLARE_REGIN_DETAIL (DepoInNo, GNo, HsCode, GName, Model, PackNo, Number, Unit, UnitCode,
            WeightN, WeightC, Volume, Price, TotalPrice, Curr, CurrCode, Country, CountryCode, DutyMode, DutyCode,
            CreateBy, CreateDt)
        SELECT InDepoNo, GNo, HsCode, GName, Model, PackNo, Number, Unit, UnitCode, WeightN, WeightC, Volume, Price,
            COALESCE(TotalPrice, Price * Number), Curr, CurrCode, Country, CountryCode, DutyMode, DutyCode,
            pCreateBy, CURRENT_TIMESTAMP
        FROM T_DECLARE_TEMP WHERE CreateBy = pCreateBy ORDER BY RowId;
        DELETE FROM T_DECLARE_TEMP WHERE CreateBy = pCreateBy;
        SET pIsValid = '1';
    END IF;
END //

-- Posts a bonded inbound declaration to the stock ledger (header and lines, left quantities = declared ones)
-- once, and marks the declaration effective (DeclareFlag = 1).
CREATE OR REPLACE PROCEDURE UpdateDeclareRegInStock(IN pInDepoNo VARCHAR(30), IN pUserId INT)
BEGIN
    DECLARE vStockId INT;
    IF EXISTS (SELECT 1 FROM T_DECLARE_REGIN_MAIN WHERE InDepoNo = pInDepoNo)
        AND NOT EXISTS (SELECT 1 FROM T_DECLARE_STOCK_MAIN WHERE InDepoNo = pInDepoNo) THEN
        INSERT INTO T_DECLARE_STOCK_MAIN (EmsNo, InDepoNo, RegisterDate, DeclareDate, BusinessNo, CustCode, CustName,
            EntryId, TradeCode, TradeName, OwnerName, OwnerCode, ContractNo, InvoiceNo, DepotCode, DepotName,
            TradeModeCode, TradeMode, DeclareSpace, PackCode, Packing, IePortCode, IePort, Num, Remark, TotalWeightn,
            TotalWeightc, TotalQty, TotalVolume, DeclareFlag, RelationFlag, CreateBy, CreateDt, company_id, Number,
            Left_Number)
        SELECT EmsNo, InDepoNo, RegisterDate, DeclareDate, BusinessNo, CustCode, CustName, EntryId, TradeCode,
            TradeName, OwnerUnitName, OwnerUnitCode, ContractNo, InvoiceNo, DepotCode, DepotName, TradeModeCode,
            TradeMode, DeclareSpace, PackingCode, Packing, IePortCode, IePort, Num, Remark, TotalWeightn,
            TotalWeightc, TotalQty, TotalVolume, 1, RelationFlag, pUserId, CURRENT_TIMESTAMP, company_id,
            (SELECT COALESCE(SUM(Number), 0) FROM T_DECLARE_REGIN_DETAIL WHERE DepoInNo = pInDepoNo),
            (SELECT COALESCE(SUM(Number), 0) FROM T_DECLARE_REGIN_DETAIL WHERE DepoInNo = pInDepoNo)
        FROM T_DECLARE_REGIN_MAIN WHERE InDepoNo = pInDepoNo;
        SET vStockId = LAST_INSERT_ID();
        INSERT INTO T_DECLARE_STOCK_DETAIL (Stock_Id, DepoInNo, GNo, HsCode, GName, Model, BatchNo, PackNo, Number,
            UnitCode, Unit, WeightC, WeightN, Volume, Price, TotalPrice, TotalUsd, CurrCode, Curr, CountryCode,
            Country, DutyCode, DutyMode, RelationFlag, LeftNumber, LeftWeightN, LeftWeightC, AvgWeightC, AvgWeightN,
            Regin_No, Remark1, CreateBy, CreateDt, Location_Info, Detail_ID, Serial_No, MaterialState)
        SELECT vStockId, DepoInNo, GNo, HsCode, GName, Model, BatchNo, PackNo, Number, UnitCode, Unit, WeightC,
            WeightN, Volume, Price, TotalPrice, Total_Usd, CurrCode, Curr, CountryCode, Country, DutyCode, DutyMode,
            RelationFlag, Number, WeightN, WeightC, WeightC / NULLIF(Number, 0), WeightN / NULLIF(Number, 0),
            Regin_No, Remark1, pUserId, CURRENT_TIMESTAMP, Location_Info, Detail_ID, Serial_No, MaterialState
        FROM T_DECLARE_REGIN_DETAIL WHERE DepoInNo = pInDepoNo ORDER BY Id;
        UPDATE T_DECLARE_REGIN_MAIN SET DeclareFlag = 1, ModifyBy = pUserId, ModifyDt = CURRENT_TIMESTAMP
        WHERE InDepoNo = pInDepoNo;
    END IF;
END //

-- Left quantities of a pre-entry number's ledger lines = declared minus what its (not deleted) outbound
-- declaration lines draw; the ledger header gets the sums.
CREATE OR REPLACE PROCEDURE DeclareStockRecount(IN pDepoInNo VARCHAR(30))
BEGIN
    UPDATE T_DECLARE_STOCK_DETAIL s SET
        LeftNumber = Number - COALESCE((SELECT SUM(o.Number) FROM T_DECLARE_REGOUT_DETAIL o
            WHERE o.DepoInNo = s.DepoInNo AND o.GNo = s.GNo AND COALESCE(o.DelFlag, 0) = 0), 0),
        LeftWeightN = WeightN - COALESCE((SELECT SUM(o.WeightN) FROM T_DECLARE_REGOUT_DETAIL o
            WHERE o.DepoInNo = s.DepoInNo AND o.GNo = s.GNo AND COALESCE(o.DelFlag, 0) = 0), 0),
        LeftWeightC = WeightC - COALESCE((SELECT SUM(o.WeightC) FROM T_DECLARE_REGOUT_DETAIL o
            WHERE o.DepoInNo = s.DepoInNo AND o.GNo = s.GNo AND COALESCE(o.DelFlag, 0) = 0), 0)
    WHERE DepoInNo = pDepoInNo;
    UPDATE T_DECLARE_STOCK_MAIN m SET
        Number = (SELECT COALESCE(SUM(d.Number), 0) FROM T_DECLARE_STOCK_DETAIL d WHERE d.Stock_Id = m.StockId),
        Left_Number = (SELECT COALESCE(SUM(d.LeftNumber), 0) FROM T_DECLARE_STOCK_DETAIL d WHERE d.Stock_Id = m.StockId)
    WHERE InDepoNo = pDepoInNo;
END //

-- Recounts the ledger for every pre-entry number an outbound declaration draws from.
CREATE OR REPLACE PROCEDURE UpdateDeclareStockLeftQty(IN pBusinessNo VARCHAR(30))
BEGIN
    FOR r IN (SELECT DISTINCT DepoInNo FROM T_DECLARE_REGOUT_DETAIL WHERE BusinessNo = pBusinessNo) DO
        CALL DeclareStockRecount(r.DepoInNo);
    END FOR;
END //

-- Adds an outbound declaration line drawing pNumber (default: all that is left) from ledger line pId, and
-- recounts that ledger entry.
CREATE OR REPLACE PROCEDURE DeclareRegOutInsert(IN pBusinessNo VARCHAR(30), IN pId INT, IN pNumber DECIMAL(18,4),
    IN pUserId INT)
BEGIN
    INSERT INTO T_DECLARE_REGOUT_DETAIL (BusinessNo, DepoInNo, GNo, GName, HsCode, Model, BatchNo, Number, Unit,
        UnitCode, WeightN, WeightC, Price, TotalPrice, CurrCode, Curr, CountryCode, Country, DutyCode, DutyMode,
        Detail_ID, Serial_No, CreateBy, CreateDt, DelFlag)
    SELECT pBusinessNo, DepoInNo, GNo, GName, HsCode, Model, BatchNo, COALESCE(pNumber, LeftNumber), Unit, UnitCode,
        AvgWeightN * COALESCE(pNumber, LeftNumber), AvgWeightC * COALESCE(pNumber, LeftNumber), Price,
        Price * COALESCE(pNumber, LeftNumber), CurrCode, Curr, CountryCode, Country, DutyCode, DutyMode, Detail_ID,
        Serial_No, pUserId, CURRENT_TIMESTAMP, 0
    FROM T_DECLARE_STOCK_DETAIL WHERE Id = pId;
    CALL DeclareStockRecount((SELECT DepoInNo FROM T_DECLARE_STOCK_DETAIL WHERE Id = pId));
END //

-- Checks the user's staged bonded-outbound rows (the rows drawing on one pre-entry no. + item, or on one item when
-- no pre-entry no. is given, counted together in their order against what its ledger lines have left); when every row passes, creates the headers (one
-- per BusinessNo) and lines, and clears the rows. pIsValid as DeclareRegInTransDataCheck.
CREATE OR REPLACE PROCEDURE DeclareRegOutTransDataCheck(IN pCreateBy INT, OUT pIsValid VARCHAR(10))
BEGIN
    UPDATE T_DECLARE_TEMP t SET ErrorMsg = NULLIF(CONCAT(
        CASE WHEN COALESCE(BusinessNo, '') = '' THEN '业务编号为空;' ELSE '' END,
        CASE WHEN COALESCE(GNo, '') = '' THEN '项号为空;' ELSE '' END,
        CASE WHEN COALESCE(Number, 0) <= 0 THEN '数量须大于0;' ELSE '' END,
        CASE WHEN EXISTS (SELECT 1 FROM T_DECLARE_REGOUT_MAIN m WHERE m.BusinessNo = t.BusinessNo) THEN '业务编号已存在;' ELSE '' END,
        CASE WHEN (SELECT SUM(p.Number) FROM T_DECLARE_TEMP p WHERE p.CreateBy = t.CreateBy AND p.GNo = t.GNo
                AND COALESCE(p.DepoInNo, '') = COALESCE(t.DepoInNo, '') AND p.RowId <= t.RowId)
            > COALESCE((SELECT SUM(s.LeftNumber) FROM T_DECLARE_STOCK_DETAIL s WHERE s.GNo = t.GNo
                AND (COALESCE(t.DepoInNo, '') = '' OR s.DepoInNo = t.DepoInNo)), 0)
            THEN '库存不足;' ELSE '' END), '')
    WHERE CreateBy = pCreateBy;
    IF EXISTS (SELECT 1 FROM T_DECLARE_TEMP WHERE CreateBy = pCreateBy AND ErrorMsg IS NOT NULL) THEN
        SET pIsValid = '0';
    ELSE
        INSERT INTO T_DECLARE_REGOUT_MAIN (BusinessNo, EntryId, RegDate, CustCode, CustName, DepotCode, DepotName,
            TradeMode, TradeModeCode, ContractNo, InvoiceNo, EmsNo, TotalQty, TotalWeightn, TotalWeightc, DeclareFlag,
            DelFlag, CreateBy, CreateDt)
        SELECT BusinessNo, MAX(EntryId), COALESCE(MAX(RegisterDate), CURRENT_TIMESTAMP), MAX(CustCode), MAX(CustName),
            MAX(DepotCode), MAX(DepotName), MAX(TradeMode), MAX(TradeModeCode), MAX(ContractNo), MAX(InvoiceNo),
            MAX(EmsNo), SUM(Number), SUM(WeightN), SUM(WeightC), 0, 0, pCreateBy, CURRENT_TIMESTAMP
        FROM T_DECLARE_TEMP WHERE CreateBy = pCreateBy GROUP BY BusinessNo;
        INSERT INTO T_DECLARE_REGOUT_DETAIL (BusinessNo, DepoInNo, GNo, GName, HsCode, Model, Number, Unit, UnitCode,
            WeightN, WeightC, Price, TotalPrice, Curr, CurrCode, Country, CountryCode, DutyMode, DutyCode, CreateBy,
            CreateDt, DelFlag)
        SELECT t.BusinessNo, NULLIF(t.DepoInNo, ''), t.GNo, COALESCE(t.GName, s.GName), COALESCE(t.HsCode, s.HsCode),
            COALESCE(t.Model, s.Model), t.Number, COALESCE(t.Unit, s.Unit), COALESCE(t.UnitCode, s.UnitCode),
            COALESCE(t.WeightN, s.AvgWeightN * t.Number), COALESCE(t.WeightC, s.AvgWeightC * t.Number),
            COALESCE(t.Price, s.Price), COALESCE(t.TotalPrice, COALESCE(t.Price, s.Price) * t.Number),
            COALESCE(t.Curr, s.Curr), COALESCE(t.CurrCode, s.CurrCode), COALESCE(t.Country, s.Country),
            COALESCE(t.CountryCode, s.CountryCode), COALESCE(t.DutyMode, s.DutyMode), COALESCE(t.DutyCode, s.DutyCode),
            pCreateBy, CURRENT_TIMESTAMP, 0
        FROM T_DECLARE_TEMP t LEFT JOIN T_DECLARE_STOCK_DETAIL s ON s.DepoInNo = t.DepoInNo AND s.GNo = t.GNo
        WHERE t.CreateBy = pCreateBy ORDER BY t.RowId;
        DELETE FROM T_DECLARE_TEMP WHERE CreateBy = pCreateBy;
        SET pIsValid = '1';
    END IF;
END //

-- Matches the outbound declaration lines that name no pre-entry number, in their order, to the oldest ledger
-- line of the same item (and account book) with enough left after the lines matched before them.
-- pmIsValid: '1' every line matched, '0' otherwise.
CREATE OR REPLACE PROCEDURE proc_RegOutIpos_Match(IN pBusinessNo VARCHAR(30), OUT pmIsValid VARCHAR(10))
BEGIN
    DECLARE vEmsNo VARCHAR(30);
    DECLARE vMatched TEXT DEFAULT '';
    SELECT EmsNo INTO vEmsNo FROM T_DECLARE_REGOUT_MAIN WHERE BusinessNo = pBusinessNo;
    FOR r IN (SELECT Id FROM T_DECLARE_REGOUT_DETAIL WHERE BusinessNo = pBusinessNo AND COALESCE(DepoInNo, '') = ''
            AND COALESCE(DelFlag, 0) = 0 ORDER BY Id) DO
        UPDATE T_DECLARE_REGOUT_DETAIL o SET DepoInNo = (SELECT s.DepoInNo FROM T_DECLARE_STOCK_DETAIL s
                JOIN T_DECLARE_STOCK_MAIN m ON m.StockId = s.Stock_Id
            WHERE s.GNo = o.GNo AND (COALESCE(vEmsNo, '') = '' OR m.EmsNo = vEmsNo)
                AND s.LeftNumber - COALESCE((SELECT SUM(p.Number) FROM T_DECLARE_REGOUT_DETAIL p
                    WHERE FIND_IN_SET(p.Id, vMatched) AND p.DepoInNo = s.DepoInNo AND p.GNo = s.GNo), 0) >= o.Number
            ORDER BY m.RegisterDate, s.Id LIMIT 1)
        WHERE o.Id = r.Id;
        SET vMatched = CONCAT(vMatched, ',', r.Id);
    END FOR;
    SET pmIsValid = CASE WHEN EXISTS (SELECT 1 FROM T_DECLARE_REGOUT_DETAIL WHERE BusinessNo = pBusinessNo
        AND COALESCE(DepoInNo, '') = '' AND COALESCE(DelFlag, 0) = 0) THEN '0' ELSE '1' END;
END //

-- Link header of a declaration (T_DECLARE_REGIN_MAIN) and a depot inbound (T_REGIN_MAIN): found or created;
-- NULL when either is missing.
CREATE OR REPLACE PROCEDURE DepotDeclareLinkMain(IN pDepoInNo VARCHAR(30), IN pRegInNo VARCHAR(30), IN pUserId INT,
    OUT pZhId INT)
BEGIN
    SET pZhId = (SELECT MIN(ZhId) FROM T_DEPOT_DECLARE_MAIN WHERE DepoInNo = pDepoInNo AND RegInNo = pRegInNo);
    IF pZhId IS NULL AND EXISTS (SELECT 1 FROM T_DECLARE_REGIN_MAIN WHERE InDepoNo = pDepoInNo)
        AND EXISTS (SELECT 1 FROM T_REGIN_MAIN WHERE RegInNo = pRegInNo) THEN
        INSERT INTO T_DEPOT_DECLARE_MAIN (DepoInNo, RegisterDate, BusinessNo, DepotCode, DepotName, CustCode, CustName,
            EntryId, ContractNo, OrderNo, InvoiceNo, RegInNo, RegInDate, RegInType, GTypeCode, CreateBy, CreateDt,
            DeclareDate)
        SELECT m.InDepoNo, m.RegisterDate, m.BusinessNo, r.DepotCode, r.DepotName, m.CustCode, m.CustName, m.EntryId,
            m.ContractNo, r.OrderNo, m.InvoiceNo, r.RegInNo, COALESCE(r.RegInDateA, r.RegInDateB), r.RegInType,
            r.GTypeCode, pUserId, CURRENT_TIMESTAMP, m.DeclareDate
        FROM T_DECLARE_REGIN_MAIN m, T_REGIN_MAIN r WHERE m.InDepoNo = pDepoInNo AND r.RegInNo = pRegInNo;
        SET pZhId = LAST_INSERT_ID();
    END IF;
END //

-- Marks the declaration lines and depot inbound lines of a link header as related (RelationFlag = 1).
CREATE OR REPLACE PROCEDURE DepotDeclareLinkFlags(IN pZhId INT)
BEGIN
    UPDATE T_DECLARE_REGIN_DETAIL SET RelationFlag = 1
    WHERE Id IN (SELECT IdDepoIn FROM T_DEPOT_DECLARE_DETAIL WHERE ZhId = pZhId);
    UPDATE T_REGIN_DETAIL SET RelationFlag = 1
    WHERE DetailId IN (SELECT IdRegIn FROM T_DEPOT_DECLARE_DETAIL WHERE ZhId = pZhId);
    DELETE FROM T_DEPOT_DECLARE_MAIN WHERE ZhId = pZhId
        AND NOT EXISTS (SELECT 1 FROM T_DEPOT_DECLARE_DETAIL WHERE ZhId = pZhId);
END //

-- Links one declaration line (pIdDepoIn) to one depot inbound line (pIdRegIn) with pQty (default: the depot
-- line's quantity). pResultVal: lines linked (1, or 0 when a line is missing or the pair is linked already).
CREATE OR REPLACE PROCEDURE DepotDeclareLink(IN pIdDepoIn INT, IN pIdRegIn INT, IN pQty DECIMAL(18,4), IN pUserId INT,
    OUT pResultVal INT)
BEGIN
    DECLARE vZhId INT;
    CALL DepotDeclareLinkMain((SELECT DepoInNo FROM T_DECLARE_REGIN_DETAIL WHERE Id = pIdDepoIn),
        (SELECT RegInNo FROM T_REGIN_DETAIL WHERE DetailId = pIdRegIn), pUserId, vZhId);
    SET pResultVal = 0;
    IF vZhId IS NOT NULL THEN
        INSERT INTO T_DEPOT_DECLARE_DETAIL (ZhId, IdDepoIn, DepoInNo, GNo, HsCode, GName, Number, Unit, IdRegIn,
            RegInNo, GCode, Name, Color, PackNo, Volume, Model, Norms, CylNo, Qty, GUnit, GDepotCode, CreateBy, CreateDt)
        SELECT vZhId, d.Id, d.DepoInNo, d.GNo, d.HsCode, d.GName, d.Number, d.Unit, r.DetailId, r.RegInNo, r.G_Code,
            r.G_Name, r.Color, r.Pack_No, r.Volume, r.Model, r.Norms, r.Cyl_No, COALESCE(pQty, r.Qty), r.Unit,
            r.G_DepotCode, pUserId, CURRENT_TIMESTAMP
        FROM T_DECLARE_REGIN_DETAIL d, T_REGIN_DETAIL r WHERE d.Id = pIdDepoIn AND r.DetailId = pIdRegIn
            AND NOT EXISTS (SELECT 1 FROM T_DEPOT_DECLARE_DETAIL l WHERE l.IdDepoIn = d.Id AND l.IdRegIn = r.DetailId);
        SET pResultVal = ROW_COUNT();
        CALL DepotDeclareLinkFlags(vZhId);
    END IF;
END //

-- Links every not yet linked line of depot inbound pRegInNo to the first line of declaration pDepoInNo with
-- the same goods name. pResultVal: lines linked.
CREATE OR REPLACE PROCEDURE DepotDeclareBatchLink(IN pDepoInNo VARCHAR(30), IN pRegInNo VARCHAR(30), IN pUserId INT,
    OUT pResultVal INT)
BEGIN
    DECLARE vZhId INT;
    CALL DepotDeclareLinkMain(pDepoInNo, pRegInNo, pUserId, vZhId);
    SET pResultVal = 0;
    IF vZhId IS NOT NULL THEN
        INSERT INTO T_DEPOT_DECLARE_DETAIL (ZhId, IdDepoIn, DepoInNo, GNo, HsCode, GName, Number, Unit, IdRegIn,
            RegInNo, GCode, Name, Color, PackNo, Volume, Model, Norms, CylNo, Qty, GUnit, GDepotCode, CreateBy, CreateDt)
        SELECT vZhId, d.Id, d.DepoInNo, d.GNo, d.HsCode, d.GName, d.Number, d.Unit, r.DetailId, r.RegInNo, r.G_Code,
            r.G_Name, r.Color, r.Pack_No, r.Volume, r.Model, r.Norms, r.Cyl_No, r.Qty, r.Unit, r.G_DepotCode, pUserId,
            CURRENT_TIMESTAMP
        FROM T_REGIN_DETAIL r JOIN T_DECLARE_REGIN_DETAIL d ON d.Id = (SELECT MIN(d2.Id) FROM T_DECLARE_REGIN_DETAIL d2
            WHERE d2.DepoInNo = pDepoInNo AND d2.GName = r.G_Name)
        WHERE r.RegInNo = pRegInNo AND COALESCE(r.DelFlag, 0) = 0
            AND NOT EXISTS (SELECT 1 FROM T_DEPOT_DECLARE_DETAIL l WHERE l.IdRegIn = r.DetailId)
        ORDER BY r.DetailId;
        SET pResultVal = ROW_COUNT();
        CALL DepotDeclareLinkFlags(vZhId);
    END IF;
END //

-- Checks the user's staged declaration elements (account book and item required, item not yet filed);
-- when every row passes, files them and clears the rows. pIsValid as DeclareRegInTransDataCheck.
CREATE OR REPLACE PROCEDURE ImportDeclareHsCodeCheck(IN pCreateBy INT, OUT pIsValid VARCHAR(10))
BEGIN
    UPDATE T_DECLARE_TEMP t SET ErrorMsg = NULLIF(CONCAT(
        CASE WHEN COALESCE(EmsNo, '') = '' THEN '账册编号为空;' ELSE '' END,
        CASE WHEN COALESCE(GNo, '') = '' THEN '项号为空;' ELSE '' END,
        CASE WHEN EXISTS (SELECT 1 FROM T_DECLARE_HSCODE h WHERE h.EmsNo = t.EmsNo AND h.GNo = t.GNo)
            THEN '申报要素已存在;' ELSE '' END), '')
    WHERE CreateBy = pCreateBy;
    IF EXISTS (SELECT 1 FROM T_DECLARE_TEMP WHERE CreateBy = pCreateBy AND ErrorMsg IS NOT NULL) THEN
        SET pIsValid = '0';
    ELSE
        INSERT INTO T_DECLARE_HSCODE (EmsNo, DepoInNo, GNo, CodeT, CodeS, GNamec, GNamee, Model, Comment, Unit,
            UnitCode, Price, Curr, CurrCode, Country, CountryCode, TradeCode, TradeName, MaterialNo, CreateBy, CreateDt)
        SELECT EmsNo, DepoInNo, GNo, CodeT, CodeS, GName, GNamee, Model, Comment, Unit, UnitCode, Price, Curr,
            CurrCode, Country, CountryCode, DutyCode, DutyMode, MaterialNo, pCreateBy, CURRENT_TIMESTAMP
        FROM T_DECLARE_TEMP WHERE CreateBy = pCreateBy ORDER BY RowId;
        DELETE FROM T_DECLARE_TEMP WHERE CreateBy = pCreateBy;
        SET pIsValid = '1';
    END IF;
END //

-- Exports: headers with their lines, optional filters (NULL or '' = any).
CREATE OR REPLACE PROCEDURE ExportMainDetailData(IN pInDepoNo VARCHAR(30), IN pEmsNo VARCHAR(30), IN pCustCode VARCHAR(30))
BEGIN
    SELECT m.InDepoNo, m.EmsNo, m.BusinessNo, m.EntryId, m.RegisterDate, m.DeclareDate, m.CustCode, m.CustName,
        m.DepotName, m.TradeMode, m.DeclareFlag, d.GNo, d.HsCode, d.GName, d.Model, d.Number, d.Unit, d.PackNo,
        d.WeightN, d.WeightC, d.Price, d.TotalPrice, d.Curr, d.Country
    FROM T_DECLARE_REGIN_MAIN m JOIN T_DECLARE_REGIN_DETAIL d ON d.DepoInNo = m.InDepoNo
    WHERE (COALESCE(pInDepoNo, '') = '' OR m.InDepoNo = pInDepoNo) AND (COALESCE(pEmsNo, '') = '' OR m.EmsNo = pEmsNo)
        AND (COALESCE(pCustCode, '') = '' OR m.CustCode = pCustCode)
    ORDER BY m.InDepoNo, d.Id;
END //

CREATE OR REPLACE PROCEDURE ExportTDeclareRegOutMainDetailData(IN pBusinessNo VARCHAR(30), IN pEmsNo VARCHAR(30),
    IN pCustCode VARCHAR(30))
BEGIN
    SELECT m.BusinessNo, m.EmsNo, m.EntryId, m.RegDate, m.DeclareDate, m.CustCode, m.CustName, m.DepotName,
        m.TradeMode, m.DeclareFlag, d.DepoInNo, d.GNo, d.HsCode, d.GName, d.Model, d.Number, d.Unit, d.WeightN,
        d.WeightC, d.Price, d.TotalPrice, d.Curr, d.Country
    FROM T_DECLARE_REGOUT_MAIN m JOIN T_DECLARE_REGOUT_DETAIL d ON d.BusinessNo = m.BusinessNo
    WHERE COALESCE(m.DelFlag, 0) = 0 AND COALESCE(d.DelFlag, 0) = 0
        AND (COALESCE(pBusinessNo, '') = '' OR m.BusinessNo = pBusinessNo)
        AND (COALESCE(pEmsNo, '') = '' OR m.EmsNo = pEmsNo) AND (COALESCE(pCustCode, '') = '' OR m.CustCode = pCustCode)
    ORDER BY m.BusinessNo, d.Id;
END //

CREATE OR REPLACE PROCEDURE ExportTDeclareStockMainDetailData(IN pInDepoNo VARCHAR(30), IN pEmsNo VARCHAR(30),
    IN pCustCode VARCHAR(30))
BEGIN
    SELECT m.InDepoNo, m.EmsNo, m.BusinessNo, m.EntryId, m.RegisterDate, m.CustCode, m.CustName, m.DepotName,
        d.GNo, d.HsCode, d.GName, d.Model, d.Unit, d.Number, d.LeftNumber, d.WeightN, d.LeftWeightN, d.WeightC,
        d.LeftWeightC, d.Price, d.TotalPrice, d.Location_Info
    FROM T_DECLARE_STOCK_MAIN m JOIN T_DECLARE_STOCK_DETAIL d ON d.Stock_Id = m.StockId
    WHERE (COALESCE(pInDepoNo, '') = '' OR m.InDepoNo = pInDepoNo) AND (COALESCE(pEmsNo, '') = '' OR m.EmsNo = pEmsNo)
        AND (COALESCE(pCustCode, '') = '' OR m.CustCode = pCustCode)
    ORDER BY m.InDepoNo, d.Id;
END //

CREATE OR REPLACE PROCEDURE ExportTDepotDeclareMainDetailData(IN pDepoInNo VARCHAR(30), IN pRegInNo VARCHAR(30))
BEGIN
    SELECT m.ZhId, m.DepoInNo, m.BusinessNo, m.EntryId, m.CustName, m.RegInNo, m.RegInDate, m.DepotName, d.GNo,
        d.HsCode, d.GName, d.Number, d.Unit, d.GCode, d.Name, d.Model, d.Qty, d.GUnit, d.GDepotCode
    FROM T_DEPOT_DECLARE_MAIN m JOIN T_DEPOT_DECLARE_DETAIL d ON d.ZhId = m.ZhId
    WHERE (COALESCE(pDepoInNo, '') = '' OR m.DepoInNo = pDepoInNo) AND (COALESCE(pRegInNo, '') = '' OR m.RegInNo = pRegInNo)
    ORDER BY m.ZhId, d.Id;
END //
DELIMITER ;
