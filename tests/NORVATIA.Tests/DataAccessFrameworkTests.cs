/*
 * Tests the iBatis-based DAO base classes against a live database, using T_LOG_SQL rows. Each test
 * files its rows under a freshly generated user and filters every read by that user. That way rows
 * left by other tests or runs do not affect counts. ProbeDao and ProbeMapDao expose the protected
 * base members on a mapper built from their own map file. TLogSqlDao works through the shared WMS
 * mapper, so mapper transactions and TransactionScope decide whether its inserts stay.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using DotNet.Framework.Common;
using DotNet.Framework.DataAccess;
using IBatisNet.Common.Exceptions;
using IBatisNet.DataMapper;
using NORVATIA.VELRIZA.Common;
using NORVATIA.WMS.Model.BaseData;
using Xunit;
using MapperScope = IBatisNet.Common.Transaction.TransactionScope;

namespace NORVATIA.Tests
{
    /// <summary>002's jobs through TLogSqlDao, and through ProbeDao for the protected jobs TLogSqlDao does not use.</summary>
    public class DataAccessFrameworkTests
    {
        /// <summary>
        /// The same path is passed to the base constructors and to SqlMapperManager.GetMapper
        /// below, so it also serves as the mapper's key.
        /// </summary>
        private const string ProbeMap = "Maps/Probe.SqlMap.config";

        /// <summary>BaseIBatisDao on TLogSql rows, on a mapper of its own (not WMS_MAP).</summary>
        private class ProbeDao : BaseIBatisDao<TLogSql>
        {
            public ProbeDao() : base(ProbeMap) { }
            /// <summary>
            /// Exposes the protected mapper so that tests can check session state and call
            /// statements directly.
            /// </summary>
            public ISqlMapper Mapper { get { return sqlMapper; } }
            public TLogSql Get(int id) { return GetModelById("ProbeGetTLogSql", id); }
            public int Update(TLogSql log) { return Update("ProbeUpdateTLogSql", log); }
            public int Delete(int id) { return Delete("ProbeDeleteTLogSql", id); }
            public IList<TLogSql> List(Hashtable filter) { return GetList("ExportTLogSqlList", filter); }
            public DataSet Procedure(Hashtable p, out Hashtable outputs) { return ExecuteSpForDataSet("ProbeTLogSqlByUser", p, out outputs); }
            public bool Bulk(IList<TLogSql> logs) { string sql; return BatchInsert(logs, "T_LOG_SQL", out sql); }
            public bool Import(DataTable dt, DataTable mapDt) { return SqlBulkCopyImport(dt, mapDt); }
        }

        private class ProbeMapDao : BaseIBatisDaoMap<TLogSql>
        {
            public ProbeMapDao() : base(ProbeMap) { }
            public int Add(TLogSql log) { return Insert("InsertTLogSql", log); }
            /// <summary>
            /// GetRuntimeSql is given the full statement id with the entity namespace, while Insert
            /// takes the short id.
            /// </summary>
            public string RuntimeSql(TLogSql log) { return GetRuntimeSql("NORVATIA.WMS.Model.BaseData.InsertTLogSql", log); }
            /// <summary>
            /// Here start is a row offset and limit a row count: start 1 with limit 5 over three
            /// rows gives two rows. The total still counts all three.
            /// </summary>
            public DataTable Page(Hashtable filter, int start, int limit, out int total) { return ExecuteQueryForDataSetForJiJin("SelectTLogSqlList", filter, start, limit, out total, true); }
        }

        private static string NewUser()
        {
            // A "t" followed by 12 hex characters gives a 13-character user that no other test or
            // run shares.
            return "t" + Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        private static TLogSql Log(string user, string text)
        {
            return new TLogSql { SqlText = text, SqlParam = "", OperationUser = user, OperationType = "新增", MenuName = "测试" };
        }

        private static Hashtable ByUser(string user)
        {
            return new Hashtable { { "OperationUser", user } };
        }

        [Fact]
        public void LogRuntimeSqlWritesTheInsertTextAndLeavesNoSession()
        {
            string user = NewUser();
            ProbeDao probe = new ProbeDao();
            // The logged entity's own user is "x", but the log row is filed under the user given
            // to LogRuntimeSql.
            probe.LogRuntimeSql("InsertTLogSql", Log("x", "logged"), user, "新增", "测试");

            DataTable dt = new TLogSqlDao().ExportTLogSqlList(ByUser(user));
            Assert.Equal(1, dt.Rows.Count);
            Assert.StartsWith("INSERT INTO T_LOG_SQL", dt.Rows[0]["SqlText"].ToString());
            // Parameters are rendered as "@paramN=value;" in insert order: SqlText, SqlParam, then
            // OperationUser.
            Assert.StartsWith("@param0=logged;@param1=;@param2=x;", dt.Rows[0]["SqlParam"].ToString());
            // Logging must not leave a mapper session open.
            Assert.False(probe.Mapper.IsSessionStarted);
            // ids are "<entity namespace>.<id>"
            Assert.Throws<IBatisNetException>(() => probe.Mapper.GetMappedStatement("InsertTLogSql"));
        }

        [Fact]
        public void EntityCrudWithSelectKeyId()
        {
            string user = NewUser();
            TLogSql log = Log(user, "crud");
            new TLogSqlDao().Insert(log);
            // Insert fills LogId from the generated key.
            Assert.True(log.LogId > 0);

            ProbeDao probe = new ProbeDao();
            Assert.Equal("crud", probe.Get(log.LogId).SqlText);
            log.MenuName = "改";
            Assert.Equal(1, probe.Update(log));
            Assert.Equal("改", Assert.Single(probe.List(ByUser(user))).MenuName);
            Assert.Equal(1, probe.Delete(log.LogId));
            // A missing id gives null rather than throwing.
            Assert.Null(probe.Get(log.LogId));
        }

        [Fact]
        public void PagedListGivesThePageAndTheTotal()
        {
            string user = NewUser();
            TLogSqlDao dao = new TLogSqlDao();
            for (int i = 0; i < 3; i++) dao.Insert(Log(user, "page" + i));

            int total;
            // Page size 2, page index 0, newest first: three rows give page2 and page1 here, then
            // only page0 on page 1. The total is 3 both times.
            DataTable first = dao.SelectTLogSqlList(ByUser(user), 2, 0, out total);
            Assert.Equal(new[] { "page2", "page1" }, new[] { first.Rows[0]["SqlText"], first.Rows[1]["SqlText"] });
            Assert.Equal(3, total);
            DataTable second = dao.SelectTLogSqlList(ByUser(user), 2, 1, out total);
            Assert.Equal("page0", Assert.Single(second.Rows.Cast<DataRow>())["SqlText"]);
            Assert.Equal(3, total);

            DataTable mapPage = new ProbeMapDao().Page(ByUser(user), 1, 5, out total);
            Assert.Equal(2, mapPage.Rows.Count);
            Assert.Equal(3, total);
        }

        [Fact]
        public void MapDaoInsertsAndRendersTheInsert()
        {
            ProbeMapDao dao = new ProbeMapDao();
            TLogSql log = Log(NewUser(), "map");
            Assert.True(dao.Add(log) > 0);
            string sql = dao.RuntimeSql(log);
            Assert.StartsWith("INSERT INTO T_LOG_SQL", sql);
            // The rendered text here has no semicolon between parameters, unlike the text that
            // LogRuntimeSql stores.
            Assert.Contains("@param0=map@param1=", sql);
        }

        [Fact]
        public void MapperTransactionRollsBackOnErrorAndCommitsOtherwise()
        {
            string user = NewUser();
            // This is the same mapper TLogSqlDao uses, so its inserts join the transaction begun
            // here.
            ISqlMapper mapper = SqlMapperManager.GetMapper(SqlMapManager.WMS_MAP);
            TLogSqlDao dao = new TLogSqlDao();
            try
            {
                mapper.BeginTransaction();
                dao.Insert(Log(user, "rolled back"));
                throw new InvalidOperationException();
            }
            catch (InvalidOperationException)
            {
                // Rolling back drops the first insert, which leaves only "kept" for the final
                // check.
                mapper.RollBackTransaction();
            }
            mapper.BeginTransaction();
            dao.Insert(Log(user, "kept"));
            mapper.CommitTransaction();
            Assert.Equal("kept", Assert.Single(dao.ExportTLogSqlList(ByUser(user)).Rows.Cast<DataRow>())["SqlText"]);
        }

        [Fact]
        public void TransactionScopeCommitsOnlyWhenCompleted()
        {
            string user = NewUser();
            TLogSqlDao dao = new TLogSqlDao();
            // A scope disposed without Complete rolls back everything inserted inside it.
            using (new MapperScope())
            {
                dao.Insert(Log(user, "dropped"));
                // A read inside the scope already sees the uncommitted row.
                Assert.Equal(1, dao.LoadDataTable("ExportTLogSqlList", ByUser(user)).Rows.Count);
                dao.Insert(Log(user, "dropped too"));
            }
            Assert.Equal(0, dao.ExportTLogSqlList(ByUser(user)).Rows.Count);
            using (MapperScope scope = new MapperScope())
            {
                dao.Insert(Log(user, "kept"));
                scope.Complete();
            }
            Assert.Equal(1, dao.ExportTLogSqlList(ByUser(user)).Rows.Count);
        }

        [Fact]
        public void StoredProcedureGivesRowsAndOutputs()
        {
            // Creates the procedure on the probe mapper's connection, which ProbeTLogSqlByUser
            // calls below.
            using (SqlConnection conn = new SqlConnection(SqlMapperManager.GetMapper(ProbeMap).DataSource.ConnectionString))
            {
                conn.Open();
                new SqlCommand(@"CREATE OR REPLACE PROCEDURE probe_tlogsql_by_user(IN pUser VARCHAR(50), OUT pRows INT)
BEGIN
  SELECT LogId, SqlText FROM T_LOG_SQL WHERE OperationUser = pUser ORDER BY LogId;
  SELECT COUNT(*) INTO pRows FROM T_LOG_SQL WHERE OperationUser = pUser;
END", conn).ExecuteNonQuery();
            }
            string user = NewUser();
            new TLogSqlDao().Insert(Log(user, "sp"));
            ProbeDao probe = new ProbeDao();

            Hashtable outputs;
            DataSet ds = probe.Procedure(ByUser(user), out outputs);
            Assert.Equal("sp", Assert.Single(ds.Tables[0].Rows.Cast<DataRow>())["SqlText"]);
            // ExecuteSpForDataSet returns outputs keyed by parameter name with "@", here "@pRows".
            Assert.Equal(1, ConvertUtil.ToType<int>(outputs["@pRows"]));
            Hashtable p = ByUser(user);
            // Run through the mapper with the full id, the output comes back in the passed
            // hashtable under "Rows".
            probe.Mapper.Update("NORVATIA.WMS.Model.BaseData.ProbeTLogSqlByUser", p);
            Assert.Equal(1, p["Rows"]);
        }

        [Fact]
        public void BulkInsertsWriteEveryRow()
        {
            string user = NewUser();
            ProbeDao probe = new ProbeDao();
            Assert.True(probe.Bulk(new List<TLogSql> { Log(user, "bulk1"), Log(user, "bulk2") }));

            DataTable dt = new DataTable();
            dt.Columns.Add("Text");
            dt.Columns.Add("Who");
            dt.Rows.Add("import", user);
            DataTable mapDt = new DataTable();
            // Each mapping row names the target table, a column of the source table, and the table
            // column it fills.
            foreach (string c in new[] { "TableName", "TempField", "MapField" }) mapDt.Columns.Add(c);
            mapDt.Rows.Add("T_LOG_SQL", "Text", "SqlText");
            mapDt.Rows.Add("T_LOG_SQL", "Who", "OperationUser");
            Assert.True(probe.Import(dt, mapDt));

            // Two rows from BatchInsert plus one from the bulk import.
            Assert.Equal(3, probe.List(ByUser(user)).Count);
        }
    }
}
