/*
 * Reads and maintains VCloud_Camera records on the WMS map. Each insert, update and delete has its
 * own IBatisNet TransactionScope and calls Complete only after its statement returns without
 * throwing.
 */
using System.Collections;
using DotNet.Framework.DataAccess;
using NORVATIA.WMS.Model.WMSCheck;
using IBatisNet.Common.Transaction;

using NORVATIA.VELRIZA.Common;

namespace NORVATIA.WMS.DataAccess.WMSCheck
{
    public class VCloud_CameraDAO : BaseIBatisDao<VCloud_Camera>
    {
        public VCloud_CameraDAO()
            : base(SqlMapManager.WMS_MAP)
        {

        }

        public VCloud_Camera GetModelById(string id)
        {
            // The two-argument call resolves to the inherited GetModelById, not to this
            // one-parameter method, so it does not call itself.
            return GetModelById("select_VCloud_Camera", id);
        }

        /// <summary>
        /// select by mask登陆模式
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public VCloud_Camera select_VCloud_CameraMS(Hashtable table)
        {
            return QueryForObject("select_VCloud_CameraMS", table);
        }

        /// <summary>
        /// Insert
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Insert(VCloud_Camera entity)
        {
            int result = 0;

            // result is declared outside the scope, so it is returned after disposal. An exception
            // from the insert skips Complete and leaves the transaction uncommitted.
            using (TransactionScope ts = new TransactionScope())
            {
                result = base.Insert("insert_VCloud_Camera", entity);

                ts.Complete();
            }

            return result;
        }

        /// <summary>
        /// Update
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Update(VCloud_Camera entity)
        {
            using (TransactionScope ts = new TransactionScope())
            {
                int result = base.Update("update_VCloud_Camera", entity);

                ts.Complete();

                return result;
            }
        }

        /// <summary>
        /// Delete By Id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int Delete(int id)
        {
            using (TransactionScope ts = new TransactionScope())
            {
                // The return inside the using block happens after Complete. The scope is then
                // disposed, and the captured row count is returned.
                int result = base.Delete("delete_VCloud_Camera", id);

                ts.Complete();

                return result;
            }
        }
    }
}
