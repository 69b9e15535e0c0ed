/*
 * Exercises the Database wrapper that DatabaseFactory returns for the key LORLENEX, and the print
 * job's BarCode queries, against the test database. AddRows bulk-inserts BarCode rows under a
 * location code unique to the test instance. MarkPrinted builds a parameterised update that sets
 * 备注1 to 'Y' for those rows, and Dispose deletes them by the same code. The class shares the
 * LabelQueue collection with WMSCheckTests, so xUnit does not run the two in parallel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using NORVATIA.Framework.DataAccess;
using NORVATIA.Jobs.Print.LORLENEX;
using Xunit;

namespace NORVATIA.Tests
{
    /// <summary>
    /// 005 Database (SqlClient) and 009's BarCode queries against the database that scripts/setup.sh starts
    /// (the SQL Server stand-in on 127.0.0.1:1433 over MariaDB). Each test adds its own rows under a unique
    /// 参数代码 and deletes them afterwards.
    /// </summary>
    [Collection("LabelQueue")]
    public class SqlServerDatabaseTests : IDisposable
    {
        private const string Company = "公司甲";
        private readonly Database db = DatabaseFactory.CreateInstance("LORLENEX");
        /// <summary>
        /// A fixed prefix plus eight hex digits of a new GUID. Every row AddRows writes,
        /// MarkPrinted updates and Dispose deletes is selected by it.
        /// </summary>
        private readonly string code = "库位" + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// Takes flat pairs of a 备注1 value and a print count, e.g. ("N", 1, "Y", 1) adds two rows;
        /// an odd argument count throws on the last pair. Only the print-count column is typed int,
        /// and DBNull.Value is accepted for it.
        /// </summary>
        private void AddRows(params object[] stateAndCount)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("区分编码");
            dt.Columns.Add("参数代码");
            dt.Columns.Add("公司编码");
            dt.Columns.Add("备注1");
            dt.Columns.Add("打印数量", typeof(int));
            for (int i = 0; i < stateAndCount.Length; i += 2)
                dt.Rows.Add("库位", code, Company, stateAndCount[i], stateAndCount[i + 1]);
            Assert.True(db.BulkInsert(dt, "dbo.BarCode"));
        }

        private DbCommand MarkPrinted()
        {
            // The code is bound as an AnsiString parameter, as in Dispose.
            DbCommand cmd = db.GetSqlStringCommand("UPDATE dbo.BarCode SET 备注1='Y' WHERE 参数代码=@code");
            db.AddInParameter(cmd, "code", DbType.AnsiString, code);
            return cmd;
        }

        public void Dispose()
        {
            db.ExecuteNonQuery("DELETE FROM dbo.BarCode WHERE 参数代码=@code",
                new List<DbParameter> { db.CreateParameter("code", DbType.AnsiString, ParameterDirection.Input, code) });
        }

        [Fact]
        public void BulkInsertedRowsAreFoundByChineseAnsiStringParameters()
        {
            // Three rows: two pending ('N'), one of them with a null print count, and one already
            // printed ('Y'). GetTable by code and company returns the two pending rows, and
            // GetTable("") holds exactly one row with this code.
            AddRows("N", 1, "N", DBNull.Value, "Y", 1);
            PrintServiceLORLENEX job = new PrintServiceLORLENEX();

            DataTable pending = job.GetTable(code, Company, "");
            Assert.Equal(2, pending.Rows.Count);
            Assert.Equal(Company, pending.Rows[0]["公司编码"]);
            Assert.Single(job.GetTable("").Rows.Cast<DataRow>(), r => code.Equals(r["参数代码"]));
        }

        [Fact]
        public void ExecuteNonQueryReturnsTheRowCount()
        {
            AddRows("N", 1, "N", 2);
            // ExecuteNonQuery reports rows affected: both rows updated gives 2.
            Assert.Equal(2, db.ExecuteNonQuery(MarkPrinted()));
        }

        [Fact]
        public void UpdateDelegateCommitsOnlyWhenARowChanged()
        {
            AddRows("N", 1);
            PrintServiceLORLENEX job = new PrintServiceLORLENEX();
            // 序号 is read from the pending row so the row can be addressed by id.
            int id = Convert.ToInt32(job.GetTable(code, Company, "").Rows[0]["序号"]);

            // Marking by a real id returns true and drops the row from the pending list. An id no
            // row has returns false.
            Assert.True(job.UpdateDelegate(id));
            Assert.Empty(job.GetTable(code, Company, "").Rows);
            Assert.False(job.UpdateDelegate(-1));
        }

        [Fact]
        public void TransactionScopeWithoutCompleteRollsBack()
        {
            AddRows("N", 1);
            // The scope is disposed without Complete, so the update that reported one row is
            // undone and the row is pending again afterwards.
            using (new TransactionScope())
            {
                Assert.Equal(1, db.ExecuteNonQuery(MarkPrinted()));
            }
            Assert.Single(new PrintServiceLORLENEX().GetTable(code, Company, "").Rows);
        }

        [Fact]
        public void SqlErrorSurfacesAsSqlException()
        {
            // Errors come out as SqlException, and the asserted text is the database server's
            // wording for a missing table.
            SqlException e = Assert.Throws<SqlException>(() => db.ExecuteDataSet(db.GetSqlStringCommand("SELECT * FROM dbo.NoSuchTable")));
            Assert.Contains("doesn't exist", e.Errors[0].Message);
        }
    }
}
