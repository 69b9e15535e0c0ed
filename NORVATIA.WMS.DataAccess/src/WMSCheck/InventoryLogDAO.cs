/*
 * Reads and writes InventoryLog records through the WMS SQL map. Several lookups take a Hashtable
 * of conditions and differ only in the statement they run and in their result shape: a single
 * entity, a typed list or a DataTable. GetInvetory pages its results and reports the total through
 * recordCount. Insert and Update pass the base DAO's result straight through.
 */
using System.Data;
using System.Collections;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using IBatisNet.Common;
using DotNet.Framework.DataAccess;
using NORVATIA.VELRIZA.Common;
using NORVATIA.WMS.Model.WMSCheck;
namespace NORVATIA.WMS.DataAccess.WMSCheck
{
    /// <summary>
    /// InventoryLogDAO 固定盘点
    /// </summary>
    public class InventoryLogDAO : BaseIBatisDao<InventoryLog>
    {
        public InventoryLogDAO() : base(SqlMapManager.WMS_MAP) { }
        #region 基本CRUD算法
        /// <summary>
        /// 根据ID取得实体InventoryLog
        /// </summary>
        /// <param name="id">对象主键</param>
        /// <returns>符合查询条件的对象, 否则返回null</returns>
        public InventoryLog GetObject(string id)
        {
            return GetModelById("select_InventoryLog", id);
        }

        /// <summary>
        /// Runs the select_InventoryLog_End statement and maps its result to a single InventoryLog,
        /// through the object query instead of GetModelById.
        /// </summary>
        public InventoryLog select_InventoryLog_End(Hashtable table)
        {
            return QueryForObject("select_InventoryLog_End", table);
        }

        public IList<InventoryLog> select_InventoryLogAll(Hashtable table)
        {
            return this.GetList("select_InventoryLogAll", table);
        }

        /// <summary>
        /// 查询当前盘点批次号
        /// </summary>
        /// <param name="hashtable"></param>
        /// <param name="PageSize"></param>
        /// <param name="CurrentPageIndex"></param>
        /// <param name="recordCount"></param>
        /// <returns></returns>
        public DataTable GetInvetory(Hashtable hashtable, int PageSize, int CurrentPageIndex, out int recordCount)
        {
            // CurrentPageIndex is zero-based: CurrentPageIndex 2 with PageSize 50 starts at 100.
            // The statement select_GetInvetory is also used by InventoryLogPDADAO.
            DataTable table = this.ExecuteQueryForDataSet("select_GetInvetory", hashtable, CurrentPageIndex * PageSize, PageSize, out recordCount);
            return table;
        }

        /// <summary>
        /// 插入一条实体
        /// </summary>
        /// <param name="entiey">实体</param>
        /// <returns>实体ID</returns>
        public int Insert(InventoryLog entiey)
        {
            int id = 0;

            // The returned value is whatever the base Insert produces for insert_InventoryLog. The
            // starting 0 is always overwritten by it.
            id = this.Insert("insert_InventoryLog", entiey);

            return id;
        }

        /// <summary>
        /// 修改一条实体
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>所影响的行数</returns>
        public int Update(InventoryLog entity)
        {
            int count = Update("update_InventoryLog", entity);
            return count;
        }

        public InventoryLog select_entity(Hashtable table)
        {
            // The statement id is spelled select_entiey, and it must match the mapping exactly.
            InventoryLog entity = base.QueryForObject("select_entiey", table);
            return entity;
        }

        /// <summary>
        /// 获取盘点单号和编码
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public DataTable select_table(Hashtable table)
        {
            return base.ExecuteQueryForDataSet("select_table", table);
        }

        public DataTable select_(Hashtable table)
        {
            return base.ExecuteQueryForDataSet("select_", table);
        }

        #endregion

    }

}
