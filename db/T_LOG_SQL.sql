-- SQL audit trail written by BaseIBatisDao.LogRuntimeSql (002) through TLogSqlDao; columns follow TLogSql.
CREATE TABLE IF NOT EXISTS T_LOG_SQL (
    LogId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    SqlText LONGTEXT NULL,
    SqlParam LONGTEXT NULL,
    OperationUser VARCHAR(50) NULL,
    OperationType VARCHAR(50) NULL,
    MenuName VARCHAR(100) NULL
);
