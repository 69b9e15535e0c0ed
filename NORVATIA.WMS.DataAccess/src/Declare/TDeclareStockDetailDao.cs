/*
 * Reads and adjusts bonded stock detail rows keyed by pre-entry (depo-in) number and filed item,
 * for the ledger, reconciliation and write-off screens. Queries pass the caller's Hashtable or key
 * straight to a named statement, and the paged ones use an offset of pageIndex * pageSize. Several
 * updates log a runtime entry first, using a UserId value from the table or an explicit userId.
 * UpdateStockDetailLeft_Number_, UpdateDeclareStockDetailById and
 * SelectDeclareStockDetailInsertOut write without logging. UpdateStockMainByDepoInNo, which
 * recomputes header quantities from a pre-entry number, is a separate call, and nothing in this
 * class runs it together with the detail updates.
 */
using System.Data;
using System.Collections;
using System.Collections.Generic;
using DotNet.Framework.Common;
using DotNet.Framework.DataAccess;
using NORVATIA.VELRIZA.Common;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.SessionStore;
using NORVATIA.WMS.Model.Declare;

namespace NORVATIA.WMS.DataAccess.Declare
{
    public class TDeclareStockDetailDao : BaseIBatisDao<TDeclareStockDetail>
    {
        #region 对象构造
        public TDeclareStockDetailDao()
            : base(SqlMapManager.WMS_MAP)
        {
        }
        #endregion
        public TDeclareStockDetail GetDeclareStockDetailById(int objKey)
        {
            return base.GetModelById("GetTDeclareStockDetailById", objKey);
        }

        public DataTable SelectTDeclareStockDetailList(Hashtable hashtable, int pageSize, int pageIndex, out int recordCount)
        {
            // pageIndex is zero-based. For example, pageIndex 4 with pageSize 50 skips 200 rows.
            DataTable dtSource = ExecuteQueryForDataSet("SelectTDeclareStockDetailList",
                        hashtable, (pageIndex * pageSize), pageSize, out recordCount);
            return dtSource;
        }

        public IList<TDeclareStockDetail> Get_GNo(Hashtable ht)
        {
            // Get_GNo, Get_GNo_de and Get_Stock2 differ only in statement name. Each passes ht
            // unchanged and returns the mapped list.
            return GetList("Get_GNo", ht);
        }
        public IList<TDeclareStockDetail> Get_GNo_de(Hashtable ht)
        {
            return GetList("Get_GNo_de", ht);
        }
        public IList<TDeclareStockDetail> Get_Stock2(Hashtable ht)
        {
            return GetList("Get_Stock2", ht);
        }

        /// <summary>
        /// 获取物料备案表
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public IList<TDeclareStockDetail> SelectHsCode(System.Collections.Hashtable key)
        {
            return GetList("SelectHsCode_", key);//一定要用做查询商品清单是的SQL
        }


        /// <summary>
        /// 更新实体状态
        /// </summary>
        /// <param name="declareStockDetail">更新列表</param>
        public int Update(TDeclareStockDetail declareStockDetail)
        {
            base.LogRuntimeSql("UpdateTDeclareStockDetail", declareStockDetail, declareStockDetail.ModifyBy.ToString(), "修改", "保税库存");
            // The entity's ModifyBy is the logged user, so it must be set before the call.
            return base.Update("UpdateTDeclareStockDetail", declareStockDetail);
        }

        #region 对账和核销查询备案明细帐
        /// <summary>
        /// 根据预录入编码查询账册备案料号信息
        /// </summary>
        /// <param name="strStockId"></param>
        /// <returns></returns>
        public DataTable SelectTDeclareStockDetailByInDepoNo(string strStockId)
        {
            return ExecuteQueryForDataSet("SelectTDeclareStockDetailByInDepoNo", strStockId);
        }

        /// <summary>
        /// 取得预录入编码组件表的数据（自动webcompleteBox用）
        /// </summary>
        /// <param name="hashTable"></param>
        /// <returns></returns>
        public IList<TDeclareStockDetail> GetAotoCompList(Hashtable hashTable)
        {
            return base.GetList("GetDeclareInDepoNoList", hashTable);
        }

        /// <summary>
        /// 检查预录入编码是否存在
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        public DataTable CheckIsExistDepoInNoGNo(Hashtable hashtable)
        {
            // Returns the raw table rather than a bool, so the caller reads the result columns
            // itself.
            return ExecuteQueryForDataSet("CheckIsExistDepoInNoGNo", hashtable);
        }

        /// <summary>
        /// 更新预录入单号的统计数量
        /// </summary>
        /// <param name="hashtable"></param>
        public void UpdateDepoInNoGNo(Hashtable hashtable)
        {
            // hashtable needs a UserId entry, because its ToString() is called for the log before
            // the update. Without that entry, a NullReferenceException stops the method before
            // anything is written.
            base.LogRuntimeSql("UpdateDepoInNoGNo", hashtable, hashtable["UserId"].ToString(), "修改", "保税库存");
            ExecuteUpdate("UpdateDepoInNoGNo", hashtable);
        }

        /// <summary>
        /// 出库保存时更新库存
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int UpdateStockDetailLeft_Number_(TDeclareStockDetail entity)
        {
            // Returns ExecuteUpdate's result for the entity directly and writes no runtime log
            // entry.
            return this.ExecuteUpdate("UpdateStockDetailLeft_Number_", entity);
        }
        /// <summary>
        /// 根据预录入编码和备案料号查询明细帐不等于NULL的数据
        /// </summary>
        /// <param name="table"></param>
        public TDeclareStockDetail Check_Query_d(Hashtable table)
        {
            // Uses QueryForObject rather than GetModelById, and passes the whole table as the
            // parameter.
            return QueryForObject("Check_Query_d", table);
        }

        /// <summary>
        /// 出库核销后，修改预录入单号的库存数量
        /// </summary>
        /// <param name="hashtable"></param>
        public void UpdateStockDetailLeftByDepoInNo(Hashtable hashtable)
        {
            // Has the same UserId requirement as UpdateDepoInNoGNo: the entry is read for the log
            // before the update runs.
            base.LogRuntimeSql("UpdateStockDetailLeftByDepoInNo", hashtable, hashtable["UserId"].ToString(), "修改", "保税库存");
            ExecuteUpdate("UpdateStockDetailLeftByDepoInNo", hashtable);
        }

        /// <summary>
        /// 获取核销单表体数据
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        public DataTable QueryOrderDeclareRegOutDetail(Hashtable hashtable, int pageSize, int pageIndex, out int recordCount)
        {
            // Paging uses an offset of pageIndex * pageSize. For example, pageIndex 1 with
            // pageSize 30 starts at row 30.
            return ExecuteQueryForDataSet("QueryOrderDeclareRegOutDetail", hashtable, (pageIndex * pageSize), pageSize, out recordCount);
        }
        /// <summary>
        /// 计算主表数量
        /// </summary>
        /// <param name="depoInNo"></param>
        public void UpdateStockMainByDepoInNo(string depoInNo, string userId)
        {
            base.LogRuntimeSql("UpdateStockMainByDepoInNo", depoInNo, userId, "修改", "保税库存");
            // The plain depoInNo string is both the logged value and the update parameter; userId
            // goes only to the log.
            ExecuteUpdate("UpdateStockMainByDepoInNo", depoInNo);
        }

        /// <summary>
        /// 查询明细帐列表
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        public DataTable QueryDeclareStockDetail(Hashtable hashtable, int PageSize, int CurrentPageIndex, out int recordCount)
        {
            return ExecuteQueryForDataSet("QueryDeclareStockDetail", hashtable, (CurrentPageIndex * PageSize), PageSize, out recordCount);
        }
        public DataTable QueryDeclareStockDetail_dt(Hashtable hashtable, int PageSize, int CurrentPageIndex, out int recordCount)
        {
            // Uses the same paging as QueryDeclareStockDetail, but through the
            // QueryDeclareStockDetail_dt statement.
            return ExecuteQueryForDataSet("QueryDeclareStockDetail_dt", hashtable, (CurrentPageIndex * PageSize), PageSize, out recordCount);
        }
        /// <summary>
        /// 查询明细帐列表
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        public DataTable QueryDeclareStockDetail(Hashtable hashtable)
        {
            // Runs the same statement as the paged overload but without an offset or limit. Every
            // row the statement selects comes back, and no count is returned.
            return ExecuteQueryForDataSet("QueryDeclareStockDetail", hashtable);
        }
        /// <summary>
        /// 查询出库核销单表体数据插入到出库表体
        /// </summary>
        /// <param name="hashtable"></param>
        public void SelectDeclareStockDetailInsertOut(Hashtable hashtable)
        {
            // Goes through ExecuteInsert and returns nothing to the caller.
            base.ExecuteInsert("SelectDeclareStockDetailInsertOut", hashtable);
        }
        /// <summary>
        /// 更新备案明细表的账册数量
        /// </summary>
        /// <param name="hashtable"></param>
        public void UpdateDeclareStockDetailById(Hashtable hashtable)
        {
            base.ExecuteUpdate("UpdateDeclareStockDetailById", hashtable);
        }

        /// <summary>
        /// 删除预录入单号的明细
        /// </summary>
        /// <param name="depoInNo"></param>
        /// <param name="userId"></param>
        public int DeleteTDeclareStockDetail(string depoInNo, string userId)
        {
            base.LogRuntimeSql("DeleteTDeclareStockDetail", depoInNo, userId, "删除", "保税库存");
            // Logging and deletion both use the same depoInNo string. The returned int is
            // base.Delete's result.
            return base.Delete("DeleteTDeclareStockDetail", depoInNo);
        }
        /// <summary>
        /// PDA更新预录入库存表的账册数量
        /// </summary>
        /// <param name="depoInNo"></param>
        /// <param name="userId"></param>
        public int UpdateDeclareStockLeftQtyPDA(string depoInNo, string userId)
        {
            return base.Delete("UpdateDeclareStockLeftQtyPDA", depoInNo);
        }
        #endregion
    }
}
