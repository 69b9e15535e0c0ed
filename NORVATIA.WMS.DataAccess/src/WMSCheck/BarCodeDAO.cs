/*
 * Looks up, checks, inserts and updates BarCode records through statements of the WMS SQL map. The
 * insert runs inside a transaction scope and reports success as a fixed value. The lookup by id
 * and the check by Hashtable conditions return a single entity.
 */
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
    /// BarCodeDAO
    /// </summary>
    public class BarCodeDAO : BaseIBatisDao<BarCode>
    {
        public BarCodeDAO() : base(SqlMapManager.WMS_MAP) { }
        #region 基本CRUD算法
        /// <summary>
        /// 根据ID取得实体BarCode
        /// </summary>
        /// <param name="id">对象主键</param>
        /// <returns>符合查询条件的对象, 否则返回null</returns>
        public BarCode GetObject(string id)
        {
            return GetModelById("select_BarCode", id);
        }

        /// <summary>
        /// 插入一条实体
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>实体ID</returns>
        public int Inser_entity(BarCode entity)
        {
            int id = 0;
            // Complete is only reached when Insert returns normally. If Insert throws, the scope
            // is disposed without Complete, the work is not committed and the exception
            // propagates. Because of this the method returns 1 or throws; it never returns 0.
            using (TransactionScope scope = new TransactionScope())
            {
                this.Insert("insert_BarCode", entity);
                id = 1;
                scope.Complete();
            }
            return id;
        }

        /// <summary>
        /// Returns a single BarCode matched by the Hashtable conditions, through the generic object
        /// query rather than GetModelById.
        /// </summary>
        public BarCode check(System.Collections.Hashtable ht)
        {
            return base.ExecuteQueryForObject<BarCode>("check", ht);
        }

        public int Update(BarCode entity)
        {

            int count = Update("update_BarCode", entity);

            return count;
        }
        #endregion

    }

}
