/*
 * Queries system info records through one SystemInfoDAO, either all of them or those tied to a
 * user id.
 */
using System.Collections.Generic;
using Hc = System.Collections;
using DotNet.Framework.DataAccess;

namespace NORVATIA.VELRIZA.Authorization
{
    /// <summary>
    /// 系统信息
    /// </summary>
    public class SystemInfoBFO
    {
        private SystemInfoDAO dao = new SystemInfoDAO();

        /// <summary>
        /// 根据用户ID查询
        /// </summary>
        /// <param name="userId">用户Id</param>
        /// <returns></returns>
        public IList<sys_system_info> SelectSystemInfoBy(string userId)
        {
            // The user id is passed as a string and the DAO's list is returned unchanged.
            return dao.SelectSystemInfoBy(userId);
        }

        /// <summary>
        /// 查询全部系统信息
        /// </summary>
        /// <returns></returns>
        public IList<sys_system_info> SelectAllSystemInfo()
        {
            return dao.SelectAllSystemInfo();
        }
    }
}
