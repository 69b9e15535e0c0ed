using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Transactions;
using NORVATIA.Framework.DataAccess;

namespace Examples
{
    /// <summary>
    /// 数据访问示例(SQL Server 替身): 查询, 事务(未提交即回滚), 结果集转 XML
    /// </summary>
    class Program
    {
        static void Main()
        {
            Database db = DatabaseFactory.CreateInstance();
            DbCommand count = db.GetSqlStringCommand("SELECT COUNT(*) FROM dbo.BarCode WHERE 参数代码=@code");
            db.AddInParameter(count, "code", DbType.String, "示例");
            Console.WriteLine("rows: " + db.ExecuteScalar(count));
            using (new TransactionScope())
            {
                db.ExecuteNonQuery("INSERT INTO dbo.BarCode (参数代码, 备注1, 备注2) VALUES (@code, 'Y', 'A&B <示例>')",
                    new List<DbParameter> { db.CreateParameter("code", DbType.String, ParameterDirection.Input, "示例") });
                Console.WriteLine("rows in the transaction: " + db.ExecuteScalar(count));
                Console.WriteLine(db.ExecuteXmlData("BarCode", "SELECT 序号, 参数代码, 备注2, Create_DT FROM dbo.BarCode WHERE 参数代码=@code",
                    new List<DbParameter> { db.CreateParameter("code", DbType.String, ParameterDirection.Input, "示例") }));
            }
            Console.WriteLine("rows after the rollback: " + db.ExecuteScalar(count));
        }
    }
}
