/*
 * Each test gets its own Database from the parameterless factory call and a random code, so the
 * rows it writes are found, counted and removed by that code alone. The private helpers build on
 * one another: Code makes the @code parameter, Command wraps SQL text with it, Count and Page run
 * such commands, and Dispose deletes every row under the code after each test. Each test pairs a
 * write path with a read path and asserts that both see the same rows. This holds in autocommit
 * mode, inside an explicit DbTransaction and inside an ambient TransactionScope.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using System.Xml.Linq;
using NORVATIA.Framework.DataAccess;
using Xunit;

namespace NORVATIA.Tests
{
    /// <summary>
    /// 005 Database beyond the print job: factory, reader/scalar/text commands, DbTransaction overloads, output
    /// parameters, the shared connection in a TransactionScope, rows to XML and MsSqlPager's text, through the SQL
    /// Server stand-in. Rows go into dbo.BarCode under a unique 参数代码 (备注1 'Y': not pending) and are deleted afterwards.
    /// </summary>
    public class FrameworkDatabaseTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so both fields are fresh each time; the
        /// first test expects this parameterless call to return the same cached instance as the
        /// "LORLENEX" key.
        /// </summary>
        private readonly Database db = DatabaseFactory.CreateInstance();
        /// <summary>
        /// The prefix plus eight hex digits of a new GUID gives ten characters; every query filters
        /// on it, so rows from other tests or runs never enter the counts.
        /// </summary>
        private readonly string code = "fw" + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// A new parameter object on each call, because a SqlParameter cannot be added to two
        /// commands' parameter collections at once.
        /// </summary>
        private DbParameter Code()
        {
            return db.CreateParameter("code", DbType.String, ParameterDirection.Input, code);
        }

        private int Insert(string remark)
        {
            return db.ExecuteNonQuery("INSERT INTO dbo.BarCode (参数代码, 备注1, 备注2) VALUES (@code, 'Y', @remark)",
                new List<DbParameter> { Code(), db.CreateParameter("remark", DbType.String, ParameterDirection.Input, remark) });
        }

        private DbCommand Command(string text)
        {
            DbCommand cmd = db.GetSqlStringCommand(text);
            cmd.Parameters.Add(Code());
            return cmd;
        }

        /// <summary>
        /// With a transaction, the scalar must run on it to see the uncommitted insert.
        /// Convert.ToInt32 accepts whatever integer type COUNT(*) is boxed as.
        /// </summary>
        private int Count(DbTransaction tx = null)
        {
            DbCommand cmd = Command("SELECT COUNT(*) FROM dbo.BarCode WHERE 参数代码=@code");
            return Convert.ToInt32(tx == null ? db.ExecuteScalar(cmd) : db.ExecuteScalar(cmd, tx));
        }

        /// <summary>
        /// Single throws unless exactly one result table comes back, and the cast of 备注2 to string
        /// would throw on a NULL remark.
        /// </summary>
        private string[] Page(string text)
        {
            DataSet ds = db.ExecuteDataSet(Command(text));
            return ds.Tables.Cast<DataTable>().Single().Rows.Cast<DataRow>().Select(r => (string)r["备注2"]).ToArray();
        }

        public void Dispose()
        {
            db.ExecuteNonQuery("DELETE FROM dbo.BarCode WHERE 参数代码=@code", new List<DbParameter> { Code() });
        }

        [Fact]
        public void FactoryChoosesTheProviderAndCachesPerConnectionString()
        {
            Assert.Same(db, DatabaseFactory.CreateInstance("LORLENEX"));
            // The explicit connection-string overload with DatabaseType.MsSql is expected to
            // return a different object from the keyed instance, even for the same string, yet
            // still build SqlConnection objects.
            Database own = DatabaseFactory.CreateInstance(db.ConnectionString, DatabaseType.MsSql);
            Assert.NotSame(db, own);
            Assert.IsType<SqlConnection>(own.CreateConnection());
            // The connection type is compared by name, so the test needs no reference to the
            // Oracle client assembly.
            Assert.Equal("OracleConnection", DatabaseFactory.CreateInstance("Oracle").CreateConnection().GetType().Name);
        }

        [Fact]
        public void TextCommandsWriteRowsThatScalarAndReaderSee()
        {
            Assert.Equal(1, Insert("a"));
            Assert.Equal(1, Insert("b"));
            Assert.Equal(2, Count());
            List<string> remarks = new List<string>();
            // ORDER BY fixes the reader's row order, so the list can be compared to a, b exactly.
            using (IDataReader reader = db.ExecuteReader(Command("SELECT 备注2 FROM dbo.BarCode WHERE 参数代码=@code ORDER BY 备注2")))
            {
                while (reader.Read())
                    remarks.Add(reader.GetString(0));
            }
            Assert.Equal(new[] { "a", "b" }, remarks);
        }

        [Fact]
        public void TransactionOverloadsRunInTheGivenTransaction()
        {
            // Every statement below is given tx, so all of them run on this one connection; the
            // final Count runs outside it after Rollback and shows the insert was undone.
            using (DbConnection conn = db.CreateConnection())
            {
                conn.Open();
                using (DbTransaction tx = conn.BeginTransaction())
                {
                    Assert.Equal(1, db.ExecuteNonQuery(Command("INSERT INTO dbo.BarCode (参数代码, 备注1, 备注2) VALUES (@code, 'Y', 'tx')"), tx));
                    Assert.Equal(1, Count(tx));
                    using (IDataReader reader = db.ExecuteReader(Command("SELECT 备注2 FROM dbo.BarCode WHERE 参数代码=@code"), tx))
                    {
                        Assert.True(reader.Read());
                        Assert.Equal("tx", reader.GetString(0));
                    }
                    // ExecuteXmlData is expected to emit each column as an element named after it,
                    // so the row comes back as <备注2>tx</备注2>.
                    Assert.Contains("<备注2>tx</备注2>", db.ExecuteXmlData("BarCode", Command("SELECT 备注2 FROM dbo.BarCode WHERE 参数代码=@code"), tx));
                    tx.Rollback();
                }
            }
            Assert.Equal(0, Count());
        }

        [Fact]
        public void OutputParameterOfAProcedureIsReadBack()
        {
            // The procedure is created for this test and dropped in finally, so a failed assertion
            // still removes it.
            db.ExecuteNonQuery("CREATE OR REPLACE PROCEDURE FrameworkTestDouble(IN n INT, OUT twice INT) BEGIN SET twice = n * 2; END", new List<DbParameter>());
            try
            {
                DbCommand cmd = db.GetStoredProcCommand("dbo.FrameworkTestDouble");
                db.AddInParameter(cmd, "n", DbType.Int32, 21);
                db.AddOutParameter(cmd, "twice", DbType.Int32);
                db.ExecuteNonQuery(cmd);
                // The procedure doubles 21 to 42. Assert.Equal compares as object here, so the
                // value must come back as a boxed Int32 for equality to hold.
                Assert.Equal(42, db.GetParameterValue(cmd, "twice"));
                // This parameter is added after execution and never gets a value;
                // GetParameterValue is expected to return null for it rather than DBNull or an
                // exception.
                DbParameter unset = cmd.CreateParameter();
                unset.ParameterName = "unset";
                cmd.Parameters.Add(unset);
                Assert.Null(db.GetParameterValue(cmd, "unset"));
            }
            finally
            {
                db.ExecuteNonQuery("DROP PROCEDURE IF EXISTS FrameworkTestDouble", new List<DbParameter>());
            }
        }

        [Fact]
        public void CommandsInATransactionScopeShareOneConnection()
        {
            // No transaction is passed. Insert, the reader, the XML query and Count each build
            // their own command inside the ambient scope, and all of them must see the uncommitted
            // row.
            using (TransactionScope scope = new TransactionScope())
            {
                Insert("scope");
                using (IDataReader reader = db.ExecuteReader(Command("SELECT 备注2 FROM dbo.BarCode WHERE 参数代码=@code")))
                {
                    Assert.True(reader.Read());
                }
                Assert.Contains("<备注2>scope</备注2>", db.ExecuteXmlData("BarCode", Command("SELECT 备注2 FROM dbo.BarCode WHERE 参数代码=@code")));
                Assert.Equal(1, Count());
                // Complete marks the scope to commit when it is disposed; without it the row would
                // be rolled back and the following Count would return 0.
                scope.Complete();
            }
            Assert.Equal(1, Count());
        }

        [Fact]
        public void XmlDataWrapsMarkupInCDataAndLeavesOutEmptyValues()
        {
            // The remark holds <, > and &, which must reach the XML verbatim inside CDATA. 备注3 is
            // never set and is expected to be absent rather than empty. Create_DT is not supplied
            // by Insert, so its value comes from the table, and it is expected in second-precision
            // ISO form with no zone.
            Insert("a<b>&c");
            string xml = db.ExecuteXmlData("BarCode", "SELECT 参数代码, 备注2, 备注3, Create_DT FROM dbo.BarCode WHERE 参数代码=@code",
                new List<DbParameter> { Code() });
            // Parsing proves the CDATA output is well-formed; the root's row element is named
            // after the first argument.
            XElement row = XDocument.Parse(xml).Root.Element("BarCode");
            Assert.Contains("<备注2><![CDATA[a<b>&c]]></备注2>", xml);
            Assert.Equal(code, (string)row.Element("参数代码"));
            Assert.Null(row.Element("备注3"));
            Assert.Matches(@"^\d{4}-\d\d-\d\dT\d\d:\d\d:\d\d$", (string)row.Element("Create_DT"));
        }

        [Fact]
        public void MsSqlPagerTextPagesByItsKey()
        {
            for (int i = 0; i < 5; i++)
                Insert("p" + i);
            // The condition is appended to the pager's own WHERE clause, so it starts with AND and
            // uses the alias m that the generated text gives the table.
            string where = " AND m.参数代码=@code";
            // With a page size of 2 and ascending 序号, page 1 yields p0,p1 and page 2 yields p2,p3,
            // because the rows were inserted in the order p0..p4.
            Assert.Equal(new[] { "p0", "p1" }, Page(DbPager.MsSqlPager("dbo.BarCode", "序号", where, DbPager.OrderBy.ESC, 2, 1)));
            Assert.Equal(new[] { "p2", "p3" }, Page(DbPager.MsSqlPager("dbo.BarCode", "序号", where, DbPager.OrderBy.ESC, 2, 2)));
            // Descending order is p4,p3,p2,p1,p0; page 1 is p4,p3, so page 2 is p2,p1.
            Assert.Equal(new[] { "p2", "p1" }, Page(PagerUtil.MsSqlPager("dbo.BarCode", "序号", where, OrderBy.DESC, 2, 2)));
        }
    }
}
