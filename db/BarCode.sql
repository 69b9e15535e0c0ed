-- dbo.BarCode: the label queue of 009's LORLENEX print job (PrintServiceLORLENEX); columns as 013's
-- WMSCheck/BarCode.cs names them. Pending rows have 备注1 = 'N'; a printed row gets 'Y'.
CREATE TABLE IF NOT EXISTS BarCode (
    序号 INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    区分编码 VARCHAR(20),
    打印编码 VARCHAR(50),
    备件号 VARCHAR(200),
    项号 VARCHAR(50),
    库位信息 VARCHAR(200),
    参数名称 VARCHAR(200),
    参数代码 VARCHAR(100),
    参数类型 VARCHAR(50),
    公司编码 VARCHAR(50),
    打印数量 INT NULL,
    进出库标识 VARCHAR(20),
    备注1 VARCHAR(200),
    备注2 VARCHAR(200),
    备注3 VARCHAR(200),
    备注4 VARCHAR(200),
    备注5 VARCHAR(200),
    备注6 VARCHAR(200),
    Modify_DT DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
    Create_DT DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
