/*
 * Reads rights and checks a user's edit right. Each call opens a new SysRightDao in a using block,
 * so the DAO is disposed when the call returns.
 */
using System.Collections.Generic;
using hc = System.Collections;
using DotNet.Framework.DataAccess;
using System.Data.SqlClient;
using DotNet.Framework.Common;
using IBatisNet.DataMapper;

namespace NORVATIA.VELRIZA.Authorization
{
    /// <summary>
    /// 权限管理
    /// </summary>
    public class SysRightBFO
    {
        /// <summary>
        /// 查询权限列表
        /// </summary>
        /// <returns></returns>
        public IList<Sys_Right> SelectSysRightList()
        {
            using (SysRightDao dao = new SysRightDao())
            {
                return dao.SelectSysRightList();
            }
        }

        /// <summary>
        /// 判断用户权限是否存在
        /// </summary>
        /// <param name="UserId">用户ID</param>
        /// <param name="RightId">权限Id</param>
        /// <param name="BillUser">单据用户</param>
        /// <param name="DepotCode">仓库</param>
        /// <returns></returns>
        public bool CheckUserRightEdit(string UserId, string RightId, int? BillUser, string DepotCode)
        {
            using (SysRightDao dao = new SysRightDao())
            {
                // The four values go to the DAO under the keys UserId, RightId, BillUser and
                // DepotCode.
                hc.Hashtable ht = new hc.Hashtable();
                ht.Add("UserId", UserId);
                ht.Add("RightId", RightId);
                // BillUser may be null and is then stored in the table as null.
                ht.Add("BillUser", BillUser);
                ht.Add("DepotCode", DepotCode);
                int count = dao.GetUserRightEdit(ht);
                // Only a count of exactly 1 grants the right; 0 or any larger count returns false.
                if (count == 1)
                {
                    return true;
                }
                return false;
            }
        }
    }
}
