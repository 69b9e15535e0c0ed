/*
 * Reads and writes ReginStockLog records through the WMS SQL map. Insert and Update each run in
 * their own transaction scope but handle failure differently: Insert lets the exception reach the
 * caller, while Update catches it and returns a count. The PDA methods turn the base results into
 * simple values: an id, or true or false from an affected-row count. The list queries return
 * DataTables or typed lists, depending on the statement.
 */
using System.Data;
using System.Collections;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using IBatisNet.Common;
using IBatisNet.Common.Transaction;
using DotNet.Framework.DataAccess;
using NORVATIA.VELRIZA.Common;
using NORVATIA.WMS.Model.WMSCheck;
using System;
namespace NORVATIA.WMS.DataAccess.WMSCheck
{
    /// <summary>
    /// ReginStockLogDAO
    /// </summary>
    public class ReginStockLogDAO : BaseIBatisDao<ReginStockLog>
    {
        public ReginStockLogDAO() : base(SqlMapManager.WMS_MAP) { }
        #region 基本CRUD算法
        /// <summary>
        /// 根据ID取得实体ReginStockLog
        /// </summary>
        /// <param name="id">对象主键</param>
        /// <returns>符合查询条件的对象, 否则返回null</returns>
        public ReginStockLog GetObject(string id)
        {
            return GetModelById("select_ReginStockLog", id); ;
        }

        /// <summary>
        /// 插入一条实体
        /// </summary>
        /// <param name="entiey">实体</param>
        /// <returns>实体ID</returns>
        public int Insert(ReginStockLog entiey)
        {
            int id = 0;
            using (TransactionScope scope = new TransactionScope())
            {
                try
                {
                    // Complete follows the insert, so a failed insert leaves the scope uncompleted
                    // and nothing is committed.
                    id = this.Insert("insert_ReginStockLog", entiey);
                    scope.Complete();
                }
                catch (Exception)
                {
                    // The bare throw rethrows with the original stack trace after the scope is
                    // disposed, so the caller sees the insert failure.
                    throw;
                }
            }
            return id;
        }

        /// <summary>
        /// 修改一条实体
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>所影响的行数</returns>
        public int Update(ReginStockLog entity)
        {
            int count = 0;
            using (TransactionScope scope = new TransactionScope())
            {
                try
                {
                    // Complete runs only after the update succeeds.
                    count = Update("update_ReginStockLog", entity);
                    scope.Complete();
                }
                catch (Exception) { }
            }
            return count;
        }

        public DataTable Get_List(Hashtable table, int pageSize, int pageIndex, out int recordCount)
        {
            // Paged form with a zero-based pageIndex: pageIndex 1 with pageSize 30 starts at 30.
            // It runs Get_List, while the unpaged overload runs a different statement,
            // Get_List_PDA.
            return this.ExecuteQueryForDataSet("Get_List", table, pageIndex * pageSize, pageSize, out recordCount);
        }

        public DataTable Get_List(Hashtable table)
        {
            // Despite sharing the name Get_List, this overload runs Get_List_PDA. Get_List_1 runs
            // Get_List_PDA_1.
            return this.ExecuteQueryForDataSet("Get_List_PDA", table);
        }

        public DataTable Get_List_1(Hashtable table)
        {
            return this.ExecuteQueryForDataSet("Get_List_PDA_1", table);
        }

        #region pda查询撤销计划--最后一条记录导入也减掉
        public DataTable Get_del(Hashtable table)
        {
            return this.ExecuteQueryForDataSet("Get_del", table);
        }
        #endregion

        /// <summary>
        /// 跨仓库调拨PDA 根据id，查询跨仓库调拨计划记录
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public IList<ReginStockLog> Get_List_(Hashtable table)
        {
            return this.GetList("Get_List_PDA_", table);
        }

        public IList<ReginStockLog> Get_ReginStockLog(Hashtable table)
        {
            return this.GetList("Get_ReginStockLog", table);
        }

        public IList<ReginStockLog> Get_StockInfo(Hashtable table)
        {
            return this.GetList("Get_StockInfo", table);
        }

        #endregion

        #region pda
        /// <summary>
        /// 查询计划数量
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public int select(Hashtable ht)
        {
            ReginStockLog stockLog = new ReginStockLog();
            int id = 0;
            // The placeholder object created above is replaced by the query result, which may be
            // null.
            stockLog = QueryForObject("select", ht);
            // Returns the matched log's id only when a row was found and its id is positive. No
            // match, or an id of 0 or less, gives 0, so callers can use 0 as "not found".
            if (stockLog != null && stockLog.id > 0)
            {
                id = stockLog.id;
            }
            return id;
        }

        /// <summary>
        /// 根据计划id,修改forecast_qty和order_qty
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool up_de(ReginStockLog entity)
        {
            // The affected-row count becomes a boolean, so updating 1 row gives true and 0 rows
            // gives false.
            int id = this.Update("update_", entity);
            return id > 0;
        }

        /// <summary>
        /// 删除计划明细表记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool delete_ReginStockLog(string id)
        {
            // The id string is passed straight to the delete statement. True means at least one
            // row was deleted.
            int count = this.Delete("delete_ReginStockLog", id);
            return count > 0;
        }
        #endregion

    }

}
