/*
 * Reads the pre-outbound match log either one page at a time or all at once for export, through
 * two separate statements on the WMS map.
 */
using DotNet.Framework.DataAccess;
using NORVATIA.VELRIZA.Common;
using NORVATIA.WMS.Model.WMSCheck;
using System.Data;
using System.Collections;
namespace NORVATIA.WMS.DataAccess.WMSCheck
{
    /// <summary>
    /// 关于类:"T_regoutpre_matchlog"的工作类。实现与数据表("T_regoutpre_matchlog")相关的操作。
    /// </summary>
    public class TRegOutPreMatchLogDAO : BaseIBatisDao<T_regoutpre_matchlog>
    {
        public TRegOutPreMatchLogDAO()
            : base(SqlMapManager.WMS_MAP)
        {
            
        }

        /// <summary>
        /// 根据条件获取数据
        /// </summary>
        /// <param name="table"></param>
        /// <param name="PageSize"></param>
        /// <param name="CurrentPageIndex"></param>
        /// <param name="recordCount"></param>
        /// <returns></returns>
        public DataTable SelectTRegOutPreMatchLog(Hashtable table,
            int PageSize, int CurrentPageIndex, out int recordCount)
        {
            // CurrentPageIndex is zero-based: the offset is CurrentPageIndex * PageSize, so index
            // 2 with PageSize 25 starts at row 50. recordCount returns the total count.
            return base.ExecuteQueryForDataSet("select_T_regoutpre_matchlog", table,
                CurrentPageIndex * PageSize, PageSize, out recordCount);
        }

        /// <summary>
        /// 导出报表
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public DataTable Export(Hashtable table)
        {
            // This uses a separate export statement and passes no paging arguments.
            return base.ExecuteQueryForDataSet("select_T_regoutpre_matchlog_export", table);
        }
    }
}
