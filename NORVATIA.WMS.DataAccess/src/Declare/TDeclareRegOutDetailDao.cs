/*
 * Data access for bonded outbound detail lines. It offers single and full-list reads, a filtered
 * entity list, a storage lookup, paged and unpaged DataTable queries, and export and report
 * queries. It also does insert, update, key delete, a soft delete, delete by outbound business
 * number, and a stock left-quantity update by that number. Update and the deletes by key or
 * business number log before running, taking the user from ModifyBy or a userId argument; Insert
 * and FakeDelete run without a log call.
 */
namespace NORVATIA.WMS.DataAccess.Declare
{
    using System.Data;
    using System.Collections;
    using System.Collections.Generic;
    using DotNet.Framework.DataAccess;
    using NORVATIA.WMS.Model.Declare;
    using NORVATIA.VELRIZA.Common;

    /// <summary>
    /// 类名：TDeclareRegOutDetailDao
    /// 描述：TDeclareRegOutDetailDao数据访问层类
    /// </summary>
    public class TDeclareRegOutDetailDao : BaseIBatisDao<TDeclareRegOutDetail>
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public TDeclareRegOutDetailDao()
            : base(SqlMapManager.WMS_MAP)
        {
        }

        #region 临时测试脚本相关
        /// <summary>
        /// ForTest
        /// 查询TDeclareRegOutDetail信息
        /// </summary>
        /// <param name="objKey">主键</param>
        /// <returns>TDeclareRegOutDetail</returns>
        public TDeclareRegOutDetail GetObject(int objKey)
        {
            TDeclareRegOutDetail obj = base.GetModelById("GetTDeclareRegOutDetailById", objKey);
            return obj;
        }

        /// <summary>
        /// ForTest
        /// 查询 - 所有
        /// </summary>
        public IList<TDeclareRegOutDetail> GetAll()
        {
            // Passes null as the parameter object, so the statement runs with no filter input.
            IList<TDeclareRegOutDetail> list = base.GetList("SelectTDeclareRegOutDetail", null);
            return list;
        }
        /// <summary>
        /// 明细查找库存
        /// </summary>
        /// <param name="hashtable">查询参数</param>
        /// <returns>保税出库明细对象</returns>
        public TDeclareRegOutDetail Select_storage(Hashtable hashtable)
        {
            // Runs Select_storage_out through the generic ExecuteQueryForObject, not the
            // Select_storage statement used by the inbound detail DAO.
            return base.ExecuteQueryForObject<TDeclareRegOutDetail>("Select_storage_out", hashtable);
        }
        /// <summary>
        /// 按条件查询
        /// </summary>
        /// <param name="obj">查询条件</param>
        /// <returns> 结果列表 </returns>
        public IList<TDeclareRegOutDetail> SelectByFilter(TDeclareRegOutDetail obj)
        {
            // The entity is the filter object for the statement.
            IList<TDeclareRegOutDetail> list = base.GetList("SelectByFilterTDeclareRegOutDetail", obj);
            return list;
        }
        #endregion
        /// <summary>
        /// 分页查询列表
        /// </summary>
        /// <param name="pageSize">每页大小</param>
        /// <param name="pageIndex">页码</param>
        /// <param name="recordCount">记录数</param>
        /// <returns> 返回DataTable</returns>
        public DataTable SelectTDeclareRegOutDetail(Hashtable hashtable, int pageSize, int pageIndex, out int recordCount)
        {
            // Shares its statement with GetAll, which passes null instead of a hashtable. The
            // offset is pageIndex * pageSize: pageIndex 1 with pageSize 30 gives 30.
            DataTable dt = base.ExecuteQueryForDataSet("SelectTDeclareRegOutDetail", hashtable, (pageIndex * pageSize), pageSize, out recordCount);

            return dt;
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="obj">更新对象</param>
        /// <returns> 影响行数 </returns>
        public int Update(TDeclareRegOutDetail obj)
        {
            // ModifyBy becomes the log user, and the Update count is returned unchanged.
            base.LogRuntimeSql("UpdateTDeclareRegOutDetail", obj, obj.ModifyBy.ToString(), "修改", "保税出库");

            int rowEffect = base.Update("UpdateTDeclareRegOutDetail", obj);
            return rowEffect;
        }

        /// <summary>
        /// 根据主键删除
        /// </summary>
        /// <param name="objKey">主键</param> 
        /// <returns> 影响行数 </returns>
        public int Delete(int objKey, string userId)
        {
            // The integer key is logged with the caller's userId before the delete with that same
            // key.
            base.LogRuntimeSql("DeleteTDeclareRegOutDetail", objKey, userId, "删除", "保税出库");

            int rowEffect = base.Delete("DeleteTDeclareRegOutDetail", objKey);
            return rowEffect;
        }

        /// <summary>
        /// 假删除
        /// </summary>
        /// <param name="obj">删除对象</param> 
        /// <returns> 影响行数 </returns>
        public int FakeDelete(TDeclareRegOutDetail obj)
        {
            // Goes through Update rather than Delete with the whole entity. Its count is returned
            // and nothing is logged.
            int rowEffect = base.Update("FakeDeleteTDeclareRegOutDetail", obj);
            return rowEffect;
        }

        /// <summary>
        /// 创建新对象
        /// </summary>
        /// <param name="obj">创建新对象</param> 
        /// <returns> void </returns>
        public void Insert(TDeclareRegOutDetail obj)
        {
            // Discards the insert's return value and does not log.
            base.Insert("InsertTDeclareRegOutDetail", obj);
        }

        /// <summary>
        /// 查询
        /// </summary>
        public DataTable SelectTDeclareRegOutDetailList(Hashtable hashtable)
        {
            // No offset or page size is passed here.
            return base.ExecuteQueryForDataSet("SelectTDeclareRegOutDetailList", hashtable);
        }

        /// <summary>
        /// (新建修改页可用)
        /// </summary>
        /// <param name="hashtable">参数（登记出库单号）</param>
        public DataTable select_Create_list(Hashtable hashtable)
        {
            return base.ExecuteQueryForDataSet("select_Create_list", hashtable);
        }

        /// <summary>
        /// 依据登记出库单号删除关务出库明细
        /// </summary>
        /// <param name="strBusinessNo">登记出库单号</param>
        /// <returns>影响行数</returns>
        public int DelDetailByBusinessNo(string strBusinessNo, string userId)
        {
            base.LogRuntimeSql("DelTDeclareRegOutDetailByBusinessNo", strBusinessNo, userId, "删除", "保税出库");

            // Logs the business number with userId, then returns the Delete count for the
            // statement keyed by that number.
            return base.Delete("DelTDeclareRegOutDetailByBusinessNo", strBusinessNo);
        }

        /// <summary>
        /// 依据登记出库单号更新库存
        /// </summary>
        /// <param name="businessNo">参数</param>
        public void UpdateDeclareStockLeftQty(string businessNo, string userId)
        {
            base.LogRuntimeSql("UpdateDeclareStockLeftQty", businessNo, userId, "修改", "保税出库");

            // Logged, then run through ExecuteUpdate with only the business number. The count is
            // dropped, since the method is void.
            base.ExecuteUpdate("UpdateDeclareStockLeftQty", businessNo);
        }

        /// <summary>
        /// 分页通用查询方法
        /// </summary>
        /// <param name="table">查询条件</param>
        /// <param name="PageSize">每页大小</param>
        /// <param name="CurrentPageIndex">当前渲染页码</param>
        /// <param name="recordCount">总记录数</param>
        public DataTable QueryDeclareRegOutDetail(Hashtable table, int PageSize, int CurrentPageIndex, out int recordCount)
        {
            // The offset is PageSize * CurrentPageIndex: PageSize 15 with CurrentPageIndex 2 gives
            // 30.
            return base.ExecuteQueryForDataSet("QueryDeclareRegOutDetail", table, (PageSize * CurrentPageIndex), PageSize, out recordCount);
        }

        /// <summary>
        /// 保税出库单明细导出
        /// </summary>
        /// <param name="hashtable">参数</param>
        /// <returns>导出结果集</returns>
        public DataTable ExportDeclareRegOutDetail(Hashtable hashtable)
        {
            return base.ExecuteQueryForDataSet("ExportDeclareRegOutDetail", hashtable);
        }

        /// <summary>
        /// 保税出库单，按清单查询打印信息
        /// </summary>
        /// <param name="businessNo">保税出库单号</param>
        /// <returns>保税出库单</returns>
        public DataTable SelectDeclareRegOutDetailReport(string businessNo)
        {
            // Takes only the business number, the same way the inbound counterpart in
            // TDeclareRegInDetailDao takes the inbound number.
            return base.ExecuteQueryForDataSet("SelectDeclareRegOutDetailReport", businessNo);
        }
    }
}
