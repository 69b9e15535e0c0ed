/*
 * Data access for TLogSql on the mapper named by SqlMapManager.WMS_MAP: one insert, a paged list
 * and an unpaged export.
 */
namespace DotNet.Framework.DataAccess
{
    using System.Collections;
    using System.Data;
    using DotNet.Framework.DataAccess;
    using NORVATIA.WMS.Model.BaseData;
    using NORVATIA.VELRIZA.Common;
    public class TLogSqlDao : BaseIBatisDao<TLogSql>
    {
        public TLogSqlDao() : base(SqlMapManager.WMS_MAP) { }

        public void Insert(TLogSql logSql)
        {
            ExecuteInsert("InsertTLogSql", logSql);
        }

        public DataTable SelectTLogSqlList(Hashtable hashtable, int pageSize, int pageIndex, out int recordCount)
        {
            // The page index becomes a row offset: pageIndex 2 with pageSize 10 passes start 20.
            return ExecuteQueryForDataSet("SelectTLogSqlList", hashtable, pageIndex * pageSize, pageSize, out recordCount);
        }

        public DataTable ExportTLogSqlList(Hashtable hashtable)
        {
            return ExecuteQueryForDataSet("ExportTLogSqlList", hashtable);
        }
    }
}
