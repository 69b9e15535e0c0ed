/*
 * Runs the same Database API through the "Oracle" factory key, with :name placeholders in the SQL
 * text in place of @name. Each test gets a code prefixed "or", and Insert, Select and Count all
 * bind it, so a test sees only its own rows. Dispose deletes those rows afterwards. Insert
 * optionally takes a DbTransaction and passes it on, so the transaction test can write inside a
 * transaction and check the outcome with reads made outside it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using NORVATIA.Framework.DataAccess;
using Xunit;

namespace NORVATIA.Tests
{
    /// <summary>
    /// 005 Database on the Oracle key (Mono's OracleClient through the stand-in libclntsh.so, stubs/oci): ":name"
    /// binds, DataPager's ROWNUM text, DbTransaction, errors. Rows go into BarCode under a unique 参数代码 (备注1 'Y').
    /// </summary>
    public class FrameworkOracleTests : IDisposable
    {
        private readonly Database db = DatabaseFactory.CreateInstance("Oracle");
        private readonly string code = "or" + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// Parameter names carry no colon; the colon appears only in the SQL text.
        /// </summary>
        private DbParameter Param(string name, DbType type, object value)
        {
            return db.CreateParameter(name, type, ParameterDirection.Input, value);
        }

        private int Insert(string remark, int? qty, DateTime created, DbTransaction tx = null)
        {
            DbCommand cmd = db.GetSqlStringCommand("INSERT INTO BarCode (参数代码, 备注1, 备注2, 打印数量, Create_DT) VALUES (:code, 'Y', :remark, :qty, :created)");
            cmd.Parameters.Add(Param("code", DbType.String, code));
            cmd.Parameters.Add(Param("remark", DbType.String, remark));
            // qty may be null. The NULL 打印数量 that the fifth row is later expected to hold comes
            // from this binding.
            cmd.Parameters.Add(Param("qty", DbType.Int32, qty));
            cmd.Parameters.Add(Param("created", DbType.DateTime, created));
            // Returns the affected-row count; with tx, the row is visible only on tx's connection
            // until commit.
            return tx == null ? db.ExecuteNonQuery(cmd) : db.ExecuteNonQuery(cmd, tx);
        }

        private DbCommand Select(string text)
        {
            DbCommand cmd = db.GetSqlStringCommand(text);
            cmd.Parameters.Add(Param("code", DbType.String, code));
            return cmd;
        }

        private int Count(DbTransaction tx = null)
        {
            DbCommand cmd = Select("SELECT COUNT(*) FROM BarCode WHERE 参数代码 = :code");
            return Convert.ToInt32(tx == null ? db.ExecuteScalar(cmd) : db.ExecuteScalar(cmd, tx));
        }

        public void Dispose()
        {
            db.ExecuteNonQuery("DELETE FROM BarCode WHERE 参数代码 = :code", new List<DbParameter> { Param("code", DbType.String, code) });
        }

        [Fact]
        public void BindsRowsAndPagesThroughTheOracleKey()
        {
            // A fixed time with nonzero seconds lets Create_DT round trips be compared exactly,
            // and AddDays(i) gives each row a distinct value.
            DateTime day = new DateTime(2024, 2, 29, 13, 45, 59);
            // Rows 1 to 4 get quantities 10, 20, 30 and 40, row 5 gets NULL, and the remarks run
            // 货架1 to 货架5.
            for (int i = 1; i <= 5; i++)
                Assert.Equal(1, Insert("货架" + i, i == 5 ? (int?)null : i * 10, day.AddDays(i)));
            Assert.Equal(5, Count());
            // Only 30 and 40 exceed 20, so two rows change; the NULL quantity fails the comparison
            // and that row keeps NULL in 备注3.
            Assert.Equal(2, db.ExecuteNonQuery("UPDATE BarCode SET 备注3 = :note WHERE 参数代码 = :code AND 打印数量 > :qty",
                new List<DbParameter> { Param("note", DbType.String, "已打印"), Param("code", DbType.String, code), Param("qty", DbType.Int32, 20) }));

            DataTable rows = db.ExecuteDataSet(Select("SELECT 备注2, 打印数量, Create_DT, 备注3 FROM BarCode WHERE 参数代码 = :code ORDER BY 序号")).Tables[0];
            Assert.Equal(new[] { "货架1", "货架2", "货架3", "货架4", "货架5" }, rows.Rows.Cast<DataRow>().Select(r => (string)r["备注2"]));
            // Row index 2 is 货架3. Its quantity reads back as decimal 30, as a NUMBER column does
            // through OracleClient, and its 备注3 was set because 30 > 20.
            Assert.Equal(30m, rows.Rows[2]["打印数量"]);
            Assert.Equal(day.AddDays(3), rows.Rows[2]["Create_DT"]);
            Assert.Equal("已打印", rows.Rows[2]["备注3"]);
            // Row 5's quantity and row 1's untouched 备注3 both read as DBNull.Value, not null.
            Assert.Equal(DBNull.Value, rows.Rows[4]["打印数量"]);
            Assert.Equal(DBNull.Value, rows.Rows[0]["备注3"]);

            using (IDataReader reader = db.ExecuteReader(Select("SELECT 备注2, 打印数量 FROM BarCode WHERE 参数代码 = :code AND 打印数量 IS NULL")))
            {
                Assert.True(reader.Read());
                Assert.Equal("货架5", reader.GetString(0));
                Assert.True(reader.IsDBNull(1));
                Assert.False(reader.Read());
            }
            // The expected fragment is 货架2, created with AddDays(2): child elements are separated
            // by CRLF, the number is written plainly and the date at second precision with no
            // zone.
            Assert.Contains("<备注2>货架2</备注2>\r\n<打印数量>20</打印数量>\r\n<Create_DT>2024-03-02T13:45:59</Create_DT>",
                db.ExecuteXmlData("BarCode", Select("SELECT 备注2, 打印数量, Create_DT FROM BarCode WHERE 参数代码 = :code ORDER BY 序号")));

            // With 2 and 2, the third and fourth rows come back, which fits a page of two rows at
            // page two.
            DataTable page = db.DataPager("SELECT 备注2 FROM BarCode WHERE 参数代码 = :code ORDER BY 序号",
                new List<DbParameter> { Param("code", DbType.String, code) }, 2, 2).Tables[0];
            Assert.Equal(new[] { "货架3", "货架4" }, page.Rows.Cast<DataRow>().Select(r => (string)r["备注2"]));
        }

        [Fact]
        public void RolledBackTransactionLeavesNothingAndCommittedKeepsItsRow()
        {
            // One connection carries two transactions in turn. After the first is rolled back, a
            // Count on a separate connection finds nothing; the second commits, and its row is
            // what the final Count finds.
            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();
                using (DbTransaction tx = conn.BeginTransaction())
                {
                    Assert.Equal(1, Insert("回滚", 1, DateTime.Today, tx));
                    Assert.Equal(1, Count(tx));
                    tx.Rollback();
                }
                Assert.Equal(0, Count());
                using (DbTransaction tx = conn.BeginTransaction())
                {
                    Insert("提交", 1, DateTime.Today, tx);
                    tx.Commit();
                }
            }
            Assert.Equal(1, Count());
        }

        [Fact]
        public void BadStatementGivesOracleExceptionWithMariaDbMessage()
        {
            // Record.Exception captures the throw without fixing its type. The type is then
            // checked by name, so no compile-time reference to the provider's exception class is
            // needed, and the full message text is compared.
            Exception e = Record.Exception(() => db.ExecuteNonQuery("SELECT * FROM NoSuchTable", new List<DbParameter>()));
            Assert.Equal("OracleException", e.GetType().Name);
            Assert.Equal("ORA-00942: Table 'norvatia.nosuchtable' doesn't exist", e.Message);
        }
    }
}
