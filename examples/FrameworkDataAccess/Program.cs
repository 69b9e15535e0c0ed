/*
 * Two Database instances come from DatabaseFactory, the default one and the one named "Oracle",
 * and each is driven with its own placeholder style, @name and :name. One count command is reused
 * before, inside and after a TransactionScope to compare row counts around the scope.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Transactions;
using NORVATIA.Framework.DataAccess;

namespace Examples
{
    /// <summary>
    /// 数据访问示例(SQL Server 替身): 查询, 事务(未提交即回滚), 结果集转 XML; Oracle(stubs/oci 替身): 参数查询, DataPager 分页
    /// </summary>
    class Program
    {
        static void Main()
        {
            Database db = DatabaseFactory.CreateInstance();
            DbCommand count = db.GetSqlStringCommand("SELECT COUNT(*) FROM dbo.BarCode WHERE 参数代码=@code");
            db.AddInParameter(count, "code", DbType.String, "示例");
            Console.WriteLine("rows: " + db.ExecuteScalar(count));
            // Complete is never called, so disposing the scope aborts the transaction.
            using (new TransactionScope())
            {
                db.ExecuteNonQuery("INSERT INTO dbo.BarCode (参数代码, 备注1, 备注2) VALUES (@code, 'Y', 'A&B <示例>')",
                    new List<DbParameter> { db.CreateParameter("code", DbType.String, ParameterDirection.Input, "示例") });
                Console.WriteLine("rows in the transaction: " + db.ExecuteScalar(count));
                Console.WriteLine(db.ExecuteXmlData("BarCode", "SELECT 序号, 参数代码, 备注2, Create_DT FROM dbo.BarCode WHERE 参数代码=@code",
                    new List<DbParameter> { db.CreateParameter("code", DbType.String, ParameterDirection.Input, "示例") }));
            }
            Console.WriteLine("rows after the rollback: " + db.ExecuteScalar(count));

            Database ora = DatabaseFactory.CreateInstance("Oracle");
            // p fixes the direction to Input, so each parameter list stays one line per value.
            Func<string, DbType, object, DbParameter> p = (name, type, value) => ora.CreateParameter(name, type, ParameterDirection.Input, value);
            // Three rows get 货架1 to 货架3 and print counts 1 to 3.
            for (int i = 1; i <= 3; i++)
                ora.ExecuteNonQuery("INSERT INTO BarCode (参数代码, 备注1, 备注2, 打印数量) VALUES (:code, 'Y', :remark, :qty)",
                    new List<DbParameter> { p("code", DbType.String, "示例"), p("remark", DbType.String, "货架" + i), p("qty", DbType.Int32, i) });
            DataSet page = ora.DataPager("SELECT 备注2, 打印数量 FROM BarCode WHERE 参数代码=:code ORDER BY 序号",
                new List<DbParameter> { p("code", DbType.String, "示例") }, 2, 2);
            // The select list has no column n, so row["n"] reads one that the pager result
            // supplies.
            foreach (DataRow row in page.Tables[0].Rows)
                Console.WriteLine("Oracle page 2 (2 a page): row " + row["n"] + ": " + row["备注2"] + ", " + row["打印数量"]);
            // Every row with code 示例 is deleted, including any from earlier runs.
            Console.WriteLine("Oracle rows deleted: " + ora.ExecuteNonQuery("DELETE FROM BarCode WHERE 参数代码=:code",
                new List<DbParameter> { p("code", DbType.String, "示例") }));
        }
    }
}
