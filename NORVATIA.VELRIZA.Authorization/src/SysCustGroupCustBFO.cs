/*
 * Passes customer-group member queries and saves straight to one SysCustGroupCustDao, keyed by the
 * group id as a string.
 */
using System.Data;
using hc = System.Collections;
using DotNet.Framework.DataAccess;
using DotNet.Framework.Common;

namespace NORVATIA.VELRIZA.Authorization
{
    /// <summary>
    /// 客户组客户
    /// </summary>
    public class SysCustGroupCustBFO
    {
        private SysCustGroupCustDao dao = new SysCustGroupCustDao();

        /// <summary>
        /// 查询客户组客户列表
        /// </summary>
        /// <param name="custGroupId">客户组Id</param>
        /// <returns></returns>
        public DataTable SelectCustGroupCust(string custGroupId)
        {
            return dao.SelectCustGroupCust(custGroupId);
        }

        /// <summary>
        /// 根据客户组ID查询客户组
        /// </summary>
        /// <param name="custGroupId">客户组ID</param>
        /// <returns></returns>
        public DataTable SelectCustGroupByGroupID(string custGroupId)
        {
            // Takes the same group id parameter as SelectCustGroupCust but calls a separate DAO
            // query.
            return dao.SelectCustGroupByGroupID(custGroupId);
        }

        /// <summary>
        /// 保存客户组客户
        /// </summary>
        /// <param name="dt">SelectDt</param>
        /// <param name="custGroupId">客户组Id</param>
        public void SaveCustGroupCust(DataTable dt, string custGroupId)
        {
            // The whole DataTable and the group id are handed to the DAO in one call; this method
            // returns nothing and adds no checks.
            dao.SaveCustGroupCust(dt, custGroupId);
        }
    }
}
