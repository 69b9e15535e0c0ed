/*
 * Handles Emergency records through the WMS SQL map: lookup by id, paged search, insert, update
 * and a delete by id. The delete builds its own parameter table, so callers pass only the id and
 * the modifier. The insert, the update and the delete return the base DAO's count unchanged.
 */
using System.Data;
using System.Collections;
using IBatisNet.DataMapper;
using DotNet.Framework.DataAccess;
using NORVATIA.VELRIZA.Common;
using NORVATIA.WMS.Model.WMSCheck;

namespace NORVATIA.WMS.DataAccess.WMSCheck
{
    /// <summary>
    /// EmergencyDAO
    /// </summary>
    public class EmergencyDAO : BaseIBatisDao<Emergency>
    {
        public EmergencyDAO() : base(SqlMapManager.WMS_MAP) { }
        #region 基本CRUD算法
        /// <summary>
        /// 根据ID取得实体Emergency
        /// </summary>
        /// <param name="id">对象主键</param>
        /// <returns>符合查询条件的对象, 否则返回null</returns>
        public Emergency select_EmergencyByID(string id)
        {
            return this.GetModelById("select_EmergencyByID", id);
        }

        /// <summary>
        /// 查询事件
        /// </summary>
        /// <param name="table">查询条件</param>
        /// <param name="PageSize">pageSize</param>
        /// <param name="CurrentPageIndex">pageIndex</param>
        /// <param name="recordCount">总记录数</param>
        /// <returns>DataTable</returns>
        public DataTable select_Emergency(Hashtable table
                                                     , int PageSize, int CurrentPageIndex, out int recordCount)
        {
            // CurrentPageIndex counts from zero. CurrentPageIndex 3 with PageSize 10 starts at 30,
            // and recordCount receives the total number of matches.
            DataTable rssultTable = this.ExecuteQueryForDataSet("select_Emergency",
                                                                table,
                                                                CurrentPageIndex * PageSize,
                                                                PageSize,
                                                                out recordCount);

            return rssultTable;
        }

        /// <summary>
        /// 插入一条实体
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>大于0成功，否则失败</returns>
        public int Insert(Emergency entity)
        {
            // Returns what the base Insert returns; the summary treats a value above 0 as success.
            int count = Insert("insert_Emergency", entity);
            return count;
        }

        /// <summary>
        /// 修改一条实体
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>0失败,1成功</returns>
        public int Update(Emergency entity)
        {
            int count = Update("update_Emergency", entity);
            return count;
        }

        /// <summary>
        /// 删除实体
        /// </summary>
        /// <param name="id">实体ID</param>
        /// <param name="Modify_person">修改人</param>
        /// <returns>0失败,1成功</returns>
        public int Delete(string id, string Modify_person)
        {
            // Besides the id, the statement receives a del_flag of "D", the modifier and the
            // current local time from DateTime.Now. The keys must match the names used in the
            // delete_EmergencyByDel_flag mapping. Hashtable.Add throws on a duplicate key, so each
            // key is added only once.
            Hashtable Hashtable = new Hashtable();
            Hashtable.Add("del_flag", "D");
            Hashtable.Add("Modify_person", Modify_person);
            Hashtable.Add("Modify_date", System.DateTime.Now);
            Hashtable.Add("id", id);
            int count = Delete("delete_EmergencyByDel_flag", Hashtable);
            return count;
        }
        #endregion
    }

}
