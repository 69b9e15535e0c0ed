/*
 * Writes log entries and reads them back, either paged or unpaged, through named statements in the
 * authorization SQL map. Query conditions arrive as a Hashtable and pass to the statements
 * unchanged.
 */
using NORVATIA.VELRIZA.Common;
using System.Collections;
using System.Data;
using DotNet.Framework.DataAccess;

namespace NORVATIA.VELRIZA.Authorization
{
    public class LogInfoDAO : BaseIBatisDao<sys_log_info>
    {
        public LogInfoDAO()
            : base(Common.SqlMapManager.AUTHORIZATION_MAP)
        { }

        /// <summary>
        /// 插入一条日志
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int Insert(sys_log_info obj)
        {
            return Insert("insert_sys_log_info", obj);
        }

        public DataTable SelectBy(Hashtable obj, int pageSize, int pageIndex, out int recordCount)
        {
            // The row offset is pageIndex * pageSize, so page 0 starts at row 0 and page 1 starts
            // at row pageSize.
            return ExecuteQueryForDataSet("select_sys_log_info_by", obj, pageIndex * pageSize, pageSize, out recordCount);
        }

        public DataTable SelectLog(Hashtable obj)
        {
            return ExecuteQueryForDataSet("select_sys_log_info", obj);
        }

        public sys_log_info SelectLog_entity(Hashtable obj)
        {
            // Maps one result row to a sys_log_info, using the statement named SelectLog_entity.
            return ExecuteQueryForObject<sys_log_info>("SelectLog_entity", obj);
        }
    }
}
