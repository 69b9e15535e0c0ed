/*
 * Data access for inventory main records. It covers lookups by id or inbound number, paged and
 * unpaged monthly reports, a summed monthly report, depot week and month reports, and an export.
 * It also does an update, a stock update that returns a value through its hashtable, an inbound
 * main update and an inventory transfer. Update, InsertInventory, UpdateRegInMain and
 * InventoryTrans log before executing; the report and query methods do not.
 */
namespace NORVATIA.WMS.DataAccess.Inventory
{
    using System.Data;
    using System.Collections;
    using DotNet.Framework.DataAccess;
    using NORVATIA.WMS.Model.Inventory;
    using NORVATIA.VELRIZA.Common;

    /// <summary>
    /// 类名：TInventoryMainDao
    /// 描述：TInventoryMainDao数据访问层类
    /// </summary>
    public class TInventoryMainDao : BaseIBatisDao<TInventoryMain>
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public TInventoryMainDao()
            : base(SqlMapManager.WMS_MAP)
		{
		}


        /// <summary>
        /// 明细查询库存
        /// </summary>
        /// <param name="id">库存编号</param>
        /// <returns>库存明细</returns>
        public TInventoryMain GetInventoryMain(string id)
        {
            TInventoryMain inventoryMain = base.GetModelById("GetTInventoryMainById", id);
            return inventoryMain;
        }

        public TInventoryMain GetInvMainByRegInNo(string regInNo)
        {
            // Looks up by inbound number through GetModelById, the same call GetInventoryMain uses
            // with an inventory id.
            TInventoryMain inventoryMain = base.GetModelById("GetInvMainByRegInNo", regInNo);
            return inventoryMain;
        }
        /// <summary>
        /// 分页查询列表
        /// </summary>
        /// <param name="hashtable"> 查询参数 </param>
        /// <param name="pageSize">每页大小</param>
        /// <param name="pageIndex">页码</param>
        /// <param name="recordCount">记录数</param>
        /// <returns> 返回结果集合 </returns>
        public DataTable SelectTInventoryMainList(Hashtable hashtable, int pageSize, int pageIndex, out int recordCount)
        {
            // The offset is pageIndex * pageSize: pageIndex 2 with pageSize 10 gives 20.
            return base.ExecuteQueryForDataSet("SelectInventoryMainList", hashtable, pageIndex * pageSize, pageSize, out recordCount);
        }

        /// <summary>
        /// 更新主表
        /// </summary>
        /// <param name="inventoryMainj">库存主表实体信息</param>
        /// <returns>影响行数</returns>
        /// 如果更新行数为0，则在调用处回滚
        public int Update(TInventoryMain inventoryMainj)
        {
            base.LogRuntimeSql("UpdateTInventoryMain", inventoryMainj, inventoryMainj.ModifyBy.ToString(), "修改", "库存调整");

            // ModifyBy is the log user, and the Update count is returned unchanged.
            int rowEffect = base.Update("UpdateTInventoryMain", inventoryMainj);

            return rowEffect;
        }

        /// <summary>
        /// 更新库存
        /// </summary>
        /// <param name="table">参数</param>
        /// <returns>返回值</returns>
        public string InsertInventory(Hashtable table)
        {
            // UserId must be present in the hashtable, or ToString throws NullReferenceException
            // before anything runs.
            base.LogRuntimeSql("InsertInventory", table, table["UserId"].ToString(), "更新库存", "预出库");

            // The object QueryForObject returns is ignored; the result is read from the
            // hashtable's ReturnValue entry afterwards.
            base.QueryForObject("InsertInventory", table);

            // ToString on a missing or null ReturnValue throws NullReferenceException, so the
            // statement must set it.
            return table["ReturnValue"].ToString();
        }

        /// <summary>
        /// 导出库存明细主表记录
        /// </summary>
        /// <param name="hashtable">参数清单</param>
        /// <returns>导出结果集</returns>
        public DataTable ExportMainDetailData(Hashtable hashtable)
        {
            // Shares the statement name ExportMainDetailData with
            // TDeclareRegInMainDao.ExportMainDetailData in the same WMS map, so both run the same
            // statement.
            return base.ExecuteSpForDataSet("ExportMainDetailData", hashtable);
        }

        /// <summary>
        /// 库存月报表
        /// </summary>
        /// <param name="hashtable">查询参数</param>
        /// <param name="PageSize">每页大小</param>
        /// <param name="CurrentPageIndex">页码</param>
        /// <param name="recordCount">记录数</param>
        /// <returns>查询结果</returns>
        public DataTable SelectMonthlyStatisticalReport(Hashtable hashtable, int PageSize, int CurrentPageIndex, out int recordCount)
        {
            // The offset is CurrentPageIndex * PageSize: CurrentPageIndex 3 with PageSize 50 gives
            // 150. The overload below runs the same statement with no paging.
            DataTable dt = base.ExecuteQueryForDataSet("SelectMonthlyStatisticalReport", hashtable, CurrentPageIndex * PageSize, PageSize, out recordCount);
            return dt;
        }

        /// <summary>
        /// Runs SelectMonthlyStatisticalReportSum rather than the report statement, with no paging.
        /// </summary>
        public DataTable SelectMonthlyStatisticalReportSum(Hashtable hashtable)
        {
            DataTable dt = base.ExecuteQueryForDataSet("SelectMonthlyStatisticalReportSum", hashtable);
            return dt;
        }

        /// <summary>
        /// 库存月报表
        /// </summary>
        /// <param name="hashtable">查询参数</param>
        /// <returns>查询结果</returns>
        public DataTable SelectMonthlyStatisticalReport(Hashtable hashtable)
        {
            DataTable dt = base.ExecuteQueryForDataSet("SelectMonthlyStatisticalReport", hashtable);
            return dt;
        }

        public DataTable SelectMonthReportList(Hashtable hashtable)
        {
            return base.ExecuteQueryForDataSet("SelectMonthReportList", hashtable);
        }

        #region UpdateRegInMain
        /// <summary>
        /// Only RegInNo is logged and passed to the statement, under a different module label from
        /// Update. The ExecuteUpdate count is dropped.
        /// </summary>
        public void UpdateRegInMain(TInventoryMain entity)
        {
            base.LogRuntimeSql("UpdateRegInMain", entity.RegInNo, entity.ModifyBy.ToString(), "修改", "正常入库");
            base.ExecuteUpdate("UpdateRegInMain", entity.RegInNo);
        } 
        #endregion


        #region InventoryTrans
        public void InventoryTrans(Hashtable hashtable)
        {
            // UserId must be in the hashtable for the log call. The transfer runs through
            // ExecuteInsert and returns nothing.
            base.LogRuntimeSql("InventoryTrans", hashtable, hashtable["UserId"].ToString(), "库存转移", "库存转移");
            base.ExecuteInsert("InventoryTrans", hashtable);
        } 
        #endregion

        /// <summary>
        /// 仓库周期报表
        /// </summary>
        /// <param name="hashtable">参数</param>
        /// <returns>周期报表DataTable</returns>
        public DataTable SelectDepotWeekReportList(Hashtable hashtable)
        {
            return base.ExecuteQueryForDataSet("SelectDepotWeekReportList", hashtable);
        }

        /// <summary>
        /// 仓库月报表--总量
        /// </summary>
        /// <param name="hashtable">参数</param>
        /// <returns>周期报表DataTable</returns>
        public DataTable SelectDepotMonthTotalReport(Hashtable hashtable)
        {
            // The total and month-by-month depot reports are two separate statements, each taking
            // the caller's hashtable.
            return base.ExecuteQueryForDataSet("SelectDepotMonthTotalReport", hashtable);
        }

        /// <summary>
        /// 仓库月报表--年逐月
        /// </summary>
        /// <param name="hashtable">参数</param>
        /// <returns>周期报表DataTable</returns>
        public DataTable SelectDepotMonthCompareReport(Hashtable hashtable)
        {
            return base.ExecuteQueryForDataSet("SelectDepotMonthCompareReport", hashtable);
        }
    }
}
