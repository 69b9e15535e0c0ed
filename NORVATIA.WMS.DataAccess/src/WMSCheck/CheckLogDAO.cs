/*
 * Reads and writes CheckLog records through the WMS SQL map. The insert and the update each run
 * inside their own transaction scope. The remaining methods are query wrappers that pass a
 * Hashtable of conditions to a named statement. GetEntity returns a typed object, while
 * GetEntity_tb, the paged GetEntityByid and the three report queries return DataTables.
 */
using System.Data;
using System.Collections;
using IBatisNet.DataMapper;
using IBatisNet.Common;
using IBatisNet.Common.Transaction;
using DotNet.Framework.DataAccess;
using NORVATIA.VELRIZA.Common;
using NORVATIA.WMS.Model.WMSCheck;
namespace NORVATIA.WMS.DataAccess.WMSCheck
{
    /// <summary>
    /// CheckLogDAO
    /// </summary>
    public class CheckLogDAO : BaseIBatisDao<CheckLog>
    {
        public CheckLogDAO() : base(SqlMapManager.WMS_MAP) { }
        #region 基本CRUD算法
        /// <summary>
        /// 根据ID取得实体CheckLog
        /// </summary>
        /// <param name="id">对象主键</param>
        /// <returns>符合查询条件的对象, 否则返回null</returns>
        public CheckLog GetModelById(string id)
        {
            return GetModelById("select_CheckLog", id);
        }

        /// <summary>
        /// 插入一条实体
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>实体ID</returns>
        public int Inser_entity(CheckLog entity)
        {
            int id = 0;
            // The scope is completed only after Insert returns, so an exception leaves the insert
            // uncommitted and reaches the caller. The returned id is always 1 on success, never
            // the new key.
            using (TransactionScope scope = new TransactionScope())
            {
                this.Insert("insert_CheckLog", entity);
                id = 1;
                scope.Complete();
            }
            return id;
        }

        public int Update(CheckLog entity)
        {
            // The return inside the using block still disposes the scope after Complete, so the
            // update is committed before the count is handed back. If Update throws, Complete is
            // skipped and the exception propagates.
            using (TransactionScope scope = new TransactionScope())
            {
                int count = Update("update_CheckLog", entity);
                scope.Complete();
                return count;
            }
        }

        /// <summary>
        /// GetEntity and GetEntity_tb run different statements with the same Hashtable. The first
        /// maps the result to one CheckLog, the second returns the raw rows.
        /// </summary>
        public CheckLog GetEntity(Hashtable table)
        {
            return base.ExecuteQueryForObject<CheckLog>("GetEntity", table);
        }

        public DataTable GetEntity_tb(Hashtable table)
        {
            return base.ExecuteQueryForDataSet("GetEntity_tb", table);
        }

        public DataTable GetEntityByid(Hashtable Hashtable
                                                     , int pageSize, int pageIndex, out int recordCount)
        {
            // The start position is pageIndex * pageSize with a zero-based pageIndex: pageIndex 1
            // and pageSize 15 give 15. recordCount receives the total match count from the base
            // query.
            DataTable rssultTable = this.ExecuteQueryForDataSet("GetEntityByid",
                                                                Hashtable,
                                                                pageIndex * pageSize,
                                                                pageSize,
                                                                out recordCount);

            return rssultTable;
        }

        public DataTable SelectDecReport(Hashtable hashtable)
        {
            return base.ExecuteQueryForDataSet("SelectDecReport", hashtable);
        }

        public DataTable selectKuCun(Hashtable hashtable)
        {
            return base.ExecuteQueryForDataSet("selectKuCun", hashtable);
        }

        public DataTable selextChuRuKu(Hashtable hashtable)
        {
            return base.ExecuteQueryForDataSet("selextChuRuKu", hashtable);
        }


        #endregion

    }

}
