/*
 * Reads and maintains VCloud records on the WMS map. Each insert, update and delete runs inside
 * its own IBatisNet TransactionScope, which is completed only after the statement has returned.
 */
using System.Collections;
using DotNet.Framework.DataAccess;
using NORVATIA.WMS.Model.WMSCheck;
using IBatisNet.Common.Transaction;

using NORVATIA.VELRIZA.Common;

namespace NORVATIA.WMS.DataAccess.WMSCheck
{
    public class VCloudDAO : BaseIBatisDao<VCloud>
    {
        public VCloudDAO()
            : base(SqlMapManager.WMS_MAP)
        {

        }

        public VCloud GetModelById(string id)
        {
            // With two arguments, this call binds to the inherited GetModelById rather than to
            // this one-parameter method, so it does not recurse.
            return GetModelById("select_VCloud", id);
        }

        /// <summary>
        /// select by mask登陆模式
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public VCloud select_VCloudMS(Hashtable table)
        {
            return QueryForObject("select_VCloudMS", table);
        }

        /// <summary>
        /// Insert
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Insert(VCloud entity)
        {
            int result = 0;

            // If the insert throws, Complete is never reached, and disposing the scope leaves the
            // transaction uncommitted.
            using (TransactionScope ts = new TransactionScope())
            {
                result = base.Insert("insert_VCloud", entity);

                ts.Complete();
            }

            return result;
        }

        /// <summary>
        /// Update
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Update(VCloud entity)
        {
            using (TransactionScope ts = new TransactionScope())
            {
                // The return sits inside the using block: Complete runs first, and the scope is
                // disposed after result has been captured.
                int result = base.Update("update_VCloud", entity);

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
                // The same rule holds here: the delete counts only if Complete runs before the
                // scope is disposed.
                int result = base.Delete("delete_VCloud", id);

                ts.Complete();

                return result;
            }
        }
    }
}
