/*
 * Mirrors InventoryLogDAO for InventoryLogPDA records, with the same public methods and parameter
 * shapes. Most methods run PDA-suffixed statements of the WMS SQL map. GetInvetory, select_table
 * and select_ run the same statement ids as InventoryLogDAO, so a change to those mappings affects
 * both classes. Results come back as entities, typed lists or DataTables, depending on the method.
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
    /// InventoryLogDAO 临时盘点
    /// </summary>
    public class InventoryLogPDADAO : BaseIBatisDao<InventoryLogPDA>
    {
        /// <summary>
        /// Handheld stocktake, bound to the WMS map.
        /// </summary>
        public InventoryLogPDADAO() : base(SqlMapManager.WMS_MAP) { }
        #region 基本CRUD算法
        /// <summary>
        /// 根据ID取得实体InventoryLog
        /// </summary>
        /// <param name="id">对象主键</param>
        /// <returns>符合查询条件的对象, 否则返回null</returns>
        public InventoryLogPDA GetObject(string id)
        {
            return GetModelById("select_InventoryLogPDA", id);
        }

        public InventoryLogPDA select_InventoryLog_End(Hashtable table)
        {
            // Uses select_InventoryLog_EndPDA, the PDA counterpart of the statement used by
            // InventoryLogDAO.select_InventoryLog_End.
            return QueryForObject("select_InventoryLog_EndPDA", table);
        }

        public IList<InventoryLogPDA> select_InventoryLogAll(Hashtable table)
        {
            return this.GetList("select_InventoryLogAllPDA", table);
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
            // This statement id has no PDA suffix and is shared with InventoryLogDAO.
            // CurrentPageIndex counts from zero, so CurrentPageIndex 1 with PageSize 25 starts at
            // 25.
            DataTable table = this.ExecuteQueryForDataSet("select_GetInvetory", hashtable, CurrentPageIndex * PageSize, PageSize, out recordCount);
            return table;
        }

        /// <summary>
        /// 插入一条实体
        /// </summary>
        /// <param name="entiey">实体</param>
        /// <returns>实体ID</returns>
        public int Insert(InventoryLogPDA entiey)
        {
            int id = 0;

            // Returns whatever the base Insert produces for insert_InventoryLogPDA.
            id = this.Insert("insert_InventoryLogPDA", entiey);

            return id;
        }

        /// <summary>
        /// 修改一条实体
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>所影响的行数</returns>
        public int Update(InventoryLogPDA entity)
        {
            int count = Update("update_InventoryLogPDA", entity);
            return count;
        }

        public InventoryLogPDA select_entity(Hashtable table)
        {
            // The statement id select_entieyPDA keeps the spelling of the mapping and must stay as
            // written.
            InventoryLogPDA entity = base.QueryForObject("select_entieyPDA", table);
            return entity;
        }

        /// <summary>
        /// 获取盘点单号和编码
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public DataTable select_table(Hashtable table)
        {
            // select_table here and select_ below run the same statements as InventoryLogDAO, not
            // PDA variants.
            return base.ExecuteQueryForDataSet("select_table", table);
        }

        public DataTable select_(Hashtable table)
        {
            return base.ExecuteQueryForDataSet("select_", table);
        }

        #endregion

    }

}
