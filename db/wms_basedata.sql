-- WMS base data (entities of NORVATIA.WMS.Model.BaseData, statements in 012 Maps/BaseData.xml).
-- One column per entity property, same names; T_LOG_SQL has its own file.

-- Code types and codes (参数设置); 011's DictionaryCache reads them.
CREATE TABLE IF NOT EXISTS T_CODE_TYPE (
    CodeTypeId VARCHAR(20) NOT NULL PRIMARY KEY,
    CodeTypeName VARCHAR(50) NULL,
    Description VARCHAR(200) NULL,
    CreateDt DATETIME NULL,
    ModifyDt DATETIME NULL,
    CreateBy INT NULL,
    ModifyBy INT NULL,
    Remark1 VARCHAR(250) NULL
);

-- IsActive = 1: the code is in use (dictionaries show only those).
CREATE TABLE IF NOT EXISTS T_CODE (
    Codetype VARCHAR(20) NOT NULL,
    CodeId VARCHAR(20) NOT NULL,
    CodeName VARCHAR(50) NULL,
    ParentCodeId VARCHAR(20) NULL,
    IsActive INT NOT NULL DEFAULT 0,
    SortNo INT NULL,
    Remark1 VARCHAR(250) NULL,
    Remark2 VARCHAR(250) NULL,
    Remark3 VARCHAR(250) NULL,
    company_id VARCHAR(250) NULL,
    PRIMARY KEY (Codetype, CodeId)
);

-- Goods-property templates (商品属性): the fields of a goods type's dynamic form (011 SplicePage).
CREATE TABLE IF NOT EXISTS T_GPROPERTY (
    Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    GType VARCHAR(30) NULL,
    ItemC VARCHAR(30) NULL,
    ItemE VARCHAR(30) NULL,
    IsEmpty INT NULL,
    SortNo INT NULL,
    CreateDt DATETIME NULL,
    ModifyDt DATETIME NULL,
    CreateBy VARCHAR(20) NULL,
    ModifyBy VARCHAR(20) NULL,
    GTypeName VARCHAR(50) NULL,
    Is_Group INT NULL,
    KEY IX_T_GPROPERTY_GType (GType)
);

-- Import field mappings (字段映射): sheet column TempField -> column MapField of table TableName
-- (the bulk-copy destination); Remark holds the goods type of the rows made from its template.
CREATE TABLE IF NOT EXISTS T_FIELD_MAP (
    TableName VARCHAR(50) NULL,
    TempField VARCHAR(30) NULL,
    MapField VARCHAR(50) NULL,
    MapFieldType VARCHAR(20) NULL,
    RequiredField INT NOT NULL DEFAULT 0,
    Remark VARCHAR(50) NULL,
    KEY IX_T_FIELD_MAP_TableName (TableName)
);

-- Named counters for document numbers (procedure GetNextValue).
CREATE TABLE IF NOT EXISTS T_Sequences (
    SequenceName VARCHAR(100) NOT NULL PRIMARY KEY,
    SequenceNextId INT NOT NULL DEFAULT 0,
    DeleteId VARCHAR(50) NULL
);

-- Business units (经营单位).
CREATE TABLE IF NOT EXISTS T_BASE_COMPANY (
    Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    TradeCo VARCHAR(50) NULL,
    FullCo VARCHAR(100) NULL,
    CompanyLevel VARCHAR(10) NULL
);

-- Customers (客户信息); DelFlag = 1: deleted.
CREATE TABLE IF NOT EXISTS T_CUST (
    Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    CustCode VARCHAR(20) NULL,
    CustNameC VARCHAR(50) NULL,
    CustNameE VARCHAR(50) NULL,
    ParentCustCode VARCHAR(20) NULL,
    CreateDt DATETIME NULL,
    ModifyDt DATETIME NULL,
    CreateBy INT NULL,
    ModifyBy INT NULL,
    DelFlag INT NOT NULL DEFAULT 0,
    ParentCustName VARCHAR(50) NULL,
    EmsNo VARCHAR(100) NULL,
    company_id VARCHAR(50) NULL
);

-- Depots (仓库信息).
CREATE TABLE IF NOT EXISTS T_DEPOT_INFO (
    Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    DepotCode VARCHAR(30) NULL,
    DepotName VARCHAR(50) NULL,
    DepotFullName VARCHAR(80) NULL,
    Address VARCHAR(120) NULL,
    Tel VARCHAR(50) NULL,
    MobileNum VARCHAR(50) NULL,
    Email VARCHAR(50) NULL,
    Fax VARCHAR(50) NULL,
    Remark VARCHAR(50) NULL,
    Remark1 VARCHAR(50) NULL,
    Remark2 VARCHAR(50) NULL,
    CreateBy INT NULL,
    ModifyBy INT NULL,
    CreateDt DATETIME NULL,
    ModifyDt DATETIME NULL
);

-- Goods (货物信息); GTypeCode: the goods type (a code type of T_CODE_TYPE, as picked by SelectDDLCodeType).
CREATE TABLE IF NOT EXISTS T_GOODS (
    Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    GCode VARCHAR(30) NULL,
    GName VARCHAR(50) NULL,
    GBarcode VARCHAR(30) NULL,
    GTypeCode VARCHAR(20) NULL,
    Remark1 VARCHAR(255) NULL,
    Remark2 VARCHAR(255) NULL,
    Remark3 VARCHAR(255) NULL,
    GTypeName VARCHAR(50) NULL
);

-- Material filing (物料备案); Del_falg = 'D': deleted.
CREATE TABLE IF NOT EXISTS Material_Base (
    id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    G_No VARCHAR(50) NULL,
    CType VARCHAR(50) NULL,
    M_No VARCHAR(50) NULL,
    Regin_DT DATETIME NULL,
    State VARCHAR(50) NULL,
    Merge_Name VARCHAR(255) NULL,
    S_Model VARCHAR(255) NULL,
    HS_Code VARCHAR(50) NULL,
    A_Code VARCHAR(50) NULL,
    Unit VARCHAR(50) NULL,
    Unit2 VARCHAR(50) NULL,
    Bk_1 VARCHAR(255) NULL,
    Bk_2 VARCHAR(255) NULL,
    Bk_3 VARCHAR(255) NULL,
    Bk_4 VARCHAR(255) NULL,
    Bk_5 VARCHAR(255) NULL,
    Bk_6 VARCHAR(255) NULL,
    Del_falg VARCHAR(10) NULL,
    CreateBy VARCHAR(50) NULL,
    CreateDT DATETIME NULL,
    ModifyBy VARCHAR(50) NULL,
    ModifyDT DATETIME NULL,
    Company_id VARCHAR(50) NULL
);

DELIMITER //

-- TSequencesDao.GetNextValue: counts sequence pSequenceName on by one (the first value is 1) and returns the new value.
CREATE OR REPLACE PROCEDURE GetNextValue(IN pSequenceName VARCHAR(100), OUT pSequenceNextId INT)
BEGIN
    INSERT INTO T_Sequences (SequenceName, SequenceNextId) VALUES (pSequenceName, LAST_INSERT_ID(1))
        ON DUPLICATE KEY UPDATE SequenceNextId = LAST_INSERT_ID(SequenceNextId + 1);
    SET pSequenceNextId = LAST_INSERT_ID();
END //

-- TFieldMapDao.ImportMapFieldTypeCheck: after an import's bulk copy into pTableName, checks the values of its mapped
-- decimal/int/datetime columns. pIsValid: '' when all fit, else one '<sheet column>：<n>行不是<type>；' per column.
CREATE OR REPLACE PROCEDURE ImportMapFieldTypeCheck(IN pTableName VARCHAR(50), OUT pIsValid VARCHAR(4000))
BEGIN
    DECLARE done INT DEFAULT 0;
    DECLARE vTemp VARCHAR(30);
    DECLARE vField VARCHAR(50);
    DECLARE vType VARCHAR(20);
    DECLARE cur CURSOR FOR SELECT TempField, MapField, MapFieldType FROM T_FIELD_MAP
        WHERE TableName = pTableName AND MapFieldType IN ('decimal', 'int', 'datetime');
    DECLARE CONTINUE HANDLER FOR NOT FOUND SET done = 1;
    SET pIsValid = '';
    OPEN cur;
    fields: LOOP
        FETCH cur INTO vTemp, vField, vType;
        IF done = 1 THEN LEAVE fields; END IF;
        SET @sql = CONCAT('SELECT COUNT(*) INTO @bad FROM `', pTableName, '` WHERE COALESCE(`', vField, '`, '''') <> '''' AND ',
            CASE vType WHEN 'datetime' THEN CONCAT('STR_TO_DATE(`', vField, '`, ''%Y-%m-%d'') IS NULL')
                       WHEN 'int' THEN CONCAT('`', vField, '` NOT REGEXP ''^-?[0-9]+$''')
                       ELSE CONCAT('`', vField, '` NOT REGEXP ''^-?[0-9]+([.][0-9]+)?$''') END);
        PREPARE stmt FROM @sql;
        EXECUTE stmt;
        DEALLOCATE PREPARE stmt;
        IF @bad > 0 THEN
            SET pIsValid = CONCAT(pIsValid, vTemp, '：', @bad, '行不是',
                CASE vType WHEN 'datetime' THEN '日期' WHEN 'int' THEN '整数' ELSE '数字' END, '；');
        END IF;
    END LOOP;
    CLOSE cur;
END //

-- TBaseCompanyDao.SelectTBaseCompanyProcList: one page (zero-based pPageIndex; no pPageSize: all rows) of the business
-- units matching the filters, and their total count in Rows.
CREATE OR REPLACE PROCEDURE SelectTBaseCompanyProcList(IN pTradeCo VARCHAR(50), IN pFullCo VARCHAR(100),
    IN pCompanyLevel VARCHAR(10), IN pPageSize INT, IN pPageIndex INT, OUT `Rows` INT)
BEGIN
    DECLARE vSize INT;
    DECLARE vOffset INT;
    SELECT COUNT(*) INTO `Rows` FROM T_BASE_COMPANY
    WHERE (COALESCE(pTradeCo, '') = '' OR TradeCo LIKE CONCAT('%', pTradeCo, '%'))
      AND (COALESCE(pFullCo, '') = '' OR FullCo LIKE CONCAT('%', pFullCo, '%'))
      AND (COALESCE(pCompanyLevel, '') = '' OR CompanyLevel = pCompanyLevel);
    SET vSize = COALESCE(NULLIF(pPageSize, 0), `Rows`);
    SET vOffset = vSize * COALESCE(pPageIndex, 0);
    SELECT Id, TradeCo, FullCo, CompanyLevel FROM T_BASE_COMPANY
    WHERE (COALESCE(pTradeCo, '') = '' OR TradeCo LIKE CONCAT('%', pTradeCo, '%'))
      AND (COALESCE(pFullCo, '') = '' OR FullCo LIKE CONCAT('%', pFullCo, '%'))
      AND (COALESCE(pCompanyLevel, '') = '' OR CompanyLevel = pCompanyLevel)
    ORDER BY TradeCo, Id
    LIMIT vSize OFFSET vOffset;
END //

DELIMITER ;
