/*
 * Lists system-info records, either all of them or those for a user ID passed straight to the
 * statement, from the authorization SQL map.
 */
using System.Collections.Generic;
using DotNet.Framework.DataAccess;

namespace NORVATIA.VELRIZA.Authorization
{
    public class SystemInfoDAO : BaseIBatisDao<sys_system_info>
    {
        public SystemInfoDAO()
            : base(Common.SqlMapManager.AUTHORIZATION_MAP)
        { }

        public IList<sys_system_info> SelectSystemInfoBy(string userId)
        {
            return GetList("select_sys_system_info_by_user", userId);
        }

        public IList<sys_system_info> SelectAllSystemInfo()
        {
            return GetList("select_all_sys_system_info", null);
        }
    }
}
