/*
 * Reads and writes TDepotDeclareDetail records through named statements of the WMS SQL map, which
 * the constructor hands to the base DAO. Single-record and filtered lookups come back as entities
 * or lists. The paged list, the ZhId lookup, the link check and the export come back as
 * DataTables. Update and Delete first pass the statement, its parameter, the acting user and two
 * labels to LogRuntimeSql, and only then run the statement. Insert runs without that logging step,
 * and no method keeps state between calls.
 */
using System.Data;
using System.Collections;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using DotNet.Framework.DataAccess;
using NORVATIA.VELRIZA.Common;
using NORVATIA.WMS.Model.Declare;

namespace NORVATIA.WMS.DataAccess {
    /// <summary>
    /// 入库挂钩明细
    /// </summary>
    public class TDepotDeclareDetailDao : BaseIBatisDao<TDepotDeclareDetail> {

        /// <summary>
        /// 构造函数
        /// </summary>
        public TDepotDeclareDetailDao() : base(SqlMapManager.WMS_MAP) { 
        
        }

        #region 查询操作
        /// <summary>
        /// 根据主键查询入库挂钩明细
        /// </summary>
        /// <param name="objKey">对象主键</param>
        /// <returns>入库挂钩明细对象</returns>
        public TDepotDeclareDetail GetObject(int objKey) {
            return this.GetModelById("GetTDepotDeclareDetailById", objKey);
        }

        /// <summary>
        /// 查询表所有的数据
        /// </summary>
        /// <returns>对象List数据集</returns>
        public IList<TDepotDeclareDetail> GetAll() {
            // A null parameter object is passed, so the statement gets no filter values and
            // returns every row it selects.
            return this.GetList("SelectTDepotDeclareDetail", null);
        }

        /// <summary>
        /// 根据筛选条件查询入库挂钩明细
        /// </summary>
        /// <param name="depotDeclareDetail">查询条件</param>
        /// <returns>入库挂钩明细集</returns>
        public IList<TDepotDeclareDetail> SelectByFilter(TDepotDeclareDetail depotDeclareDetail) {
            return this.GetList("SelectByFilterTDepotDeclareDetail", depotDeclareDetail);
        }

        /// <summary>
        /// 查询入库挂钩明细
        /// </summary>
        /// <param name="hashtable">模糊查询条件</param>
        /// <param name="pageSize">pageSize</param>
        /// <param name="pageIndex">pageIndex</param>
        /// <param name="recordCount">总记录数</param>
        /// <returns>符合当前查询条件的Document数据集</returns>
        public DataTable SelectTDepotDeclareDetailList(Hashtable hashtable, int pageSize, int pageIndex, out int recordCount) {
            // The start position is pageIndex * pageSize, so page indexes count from zero:
            // pageIndex 2 with pageSize 20 gives 40, skipping the first two pages. recordCount is
            // filled by the base query with the total count, not the page length.
            DataTable rssultTable = this.ExecuteQueryForDataSet("SelectTDepotDeclareDetailList",
                                                                hashtable,
                                                                pageIndex * pageSize,
                                                                pageSize,
                                                                out recordCount);
            return rssultTable;
        }

        /// <summary>
        /// 更新入库挂钩明细
        /// </summary>
        /// <param name="depotDeclareDetail">入库挂钩明细</param>
        /// <returns>大于0成功，否则失败</returns>
        public int Update(TDepotDeclareDetail depotDeclareDetail) {
            // The log call comes before the update, so an exception thrown while logging stops the
            // update from running. The user passed to the log is taken from the entity's ModifyBy
            // value, not from a separate argument.
            this.LogRuntimeSql("UpdateTDepotDeclareDetail", depotDeclareDetail, depotDeclareDetail.ModifyBy.ToString(), "修改", "入库挂钩");

            // The affected row count is returned unchanged; callers treat a value above 0 as
            // success.
            int count = Update("UpdateTDepotDeclareDetail", depotDeclareDetail);
            return count;
        }

        /// <summary>
        /// 删除入库挂钩明细
        /// </summary>
        /// <param name="objKey">对象主键</param>
        /// <param name="userId">用户ID</param>
        /// <returns>大于0成功，否则失败</returns>
        public int Delete(int objKey, string userId) {
            // Unlike Update, the acting user comes from the userId argument, because only the key
            // is passed to the delete statement.
            this.LogRuntimeSql("DeleteTDepotDeclareDetail", objKey, userId, "删除", "入库挂钩");

            int count = Delete("DeleteTDepotDeclareDetail", objKey);
            return count;

        }

        /// <summary>
        /// The value returned by the base Insert is discarded, so callers get no key or row count
        /// back from this method.
        /// </summary>
        public void Insert(TDepotDeclareDetail depotDeclareDetail) {
            base.Insert("InsertTDepotDeclareDetail", depotDeclareDetail);
        }

        /// <summary>
        /// The Hashtable keys must match the parameter names used by the mapped statement.
        /// </summary>
        public DataTable SelectByDeclareDetailID(Hashtable hashTable) {
            return this.ExecuteQueryForDataSet("SelectByDeclareDetailID", hashTable);
        }

        public bool IsEnoughToLink(Hashtable table) {
            bool IsEnough = false;
            // The statement is expected to return a column named cnt in its first row.
            DataTable dt = this.ExecuteQueryForDataSet("IsEnoughToLink", table);
            if (dt != null && dt.Rows.Count > 0) {
                // Only the first row is read, and its cnt value is compared as text. "0" gives
                // false and any other value gives true, so cnt 3 gives true. A null table or a
                // table with no rows leaves the result at false.
                IsEnough = dt.Rows[0]["cnt"].ToString() == "0" ? false : true;
            }

            return IsEnough;
        }

        /// <summary>
        /// 根据ZhId获取物料
        /// </summary>
        /// <param name="ZhId"></param>
        /// <returns></returns>
        public DataTable SelectTDepotDeclareDetailByZhId(string ZhId) {
            // The ZhId string itself is the statement parameter, with no Hashtable around it.
            return this.ExecuteQueryForDataSet("SelectTDepotDeclareDetailByZhId", ZhId);
        }

        /// <summary>
        /// 导出到Excel
        /// </summary>
        /// <param name="hashtable">查询条件</param>
        /// <returns>符合当前查询条件的Document数据集</returns>
        public DataTable ExportTDepotDeclareDetailList(Hashtable hashtable) {
            // Runs without paging, so every row that matches the conditions is returned in one
            // table.
            DataTable rssultTable = this.ExecuteQueryForDataSet("ExportTDepotDeclareDetailList", hashtable);
            return rssultTable;

        }
        #endregion

    }
}
