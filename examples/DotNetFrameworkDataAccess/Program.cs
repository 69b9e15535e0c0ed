using System;
using System.Collections;
using System.Data;
using DotNet.Framework.DataAccess;
using NORVATIA.WMS.Model.BaseData;

namespace Examples
{
    /// <summary>
    /// Logs a statement with LogRuntimeSql (the audit row holds the rendered INSERT and its parameters), then reads
    /// the audit trail of that user back one page at a time.
    /// </summary>
    internal class Program
    {
        private static void Main()
        {
            string user = "example-" + DateTime.Now.ToString("HHmmss");
            TLogSqlDao dao = new TLogSqlDao();
            TLogSql entry = new TLogSql { SqlText = "hello", OperationUser = user, OperationType = "新增", MenuName = "示例" };
            dao.LogRuntimeSql("InsertTLogSql", entry, user, "新增", "示例");
            dao.Insert(entry);
            Console.WriteLine("inserted audit row LogId=" + entry.LogId);

            int total;
            DataTable page = dao.SelectTLogSqlList(new Hashtable { { "OperationUser", user } }, 10, 0, out total);
            Console.WriteLine("audit rows of " + user + ": " + total);
            foreach (DataRow row in page.Rows)
                Console.WriteLine("  #" + row["LogId"] + " " + row["MenuName"] + " | " + row["SqlText"].ToString().Trim() + " | " + row["SqlParam"]);
        }
    }
}
