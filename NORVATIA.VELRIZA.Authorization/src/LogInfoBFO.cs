using hc = System.Collections;
using System.Data;
using IBatisNet.DataMapper;
using DotNet.Framework.DataAccess;
using DotNet.Framework.Common;

namespace NORVATIA.VELRIZA.Authorization
{
    /// <summary>
    /// 日志管理
    /// </summary>
    public class LogInfoBFO
    {
        /// <summary>
        /// All members delegate to this one DAO instance.
        /// </summary>
        private LogInfoDAO dao = new LogInfoDAO();

        /// <summary>
        /// 插入日志
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int Insert(sys_log_info obj)
        {
            // Unlike the inserts in the other classes, exceptions are not caught here and reach
            // the caller.
            return dao.Insert(obj);
        }
        /// <summary>
        /// 查询多条记录
        /// </summary>
        /// <param name="obj">从界面中带来的查询条件集合</param>
        /// <param name="pageSize">一页显示的记录数</param>
        /// <param name="pageIndex">当前页数</param>
        /// <param name="recordCount">总记录数</param>
        /// <returns></returns>
        public DataTable SelectBy(hc::Hashtable obj, int pageSize, int pageIndex, out int recordCount)
        {
            // recordCount is filled by the DAO with the total across all pages, not just the rows
            // returned for this page.
            return dao.SelectBy(obj,pageSize,pageIndex, out recordCount);
        }

        /// <summary>
        /// 查询SysLogInfo日志列表
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public DataTable SelectLog(hc::Hashtable obj)
        {
            return dao.SelectLog(obj);
        }

        /// <summary>
        /// 查询实体SysLogInfo对象
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public sys_log_info SelectLog_entity(hc::Hashtable obj)
        {
            return dao.SelectLog_entity(obj);
        }
    }
}
