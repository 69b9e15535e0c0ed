/*
 * Reads the rights list, and an integer value for a set of user conditions, from the authorization
 * SQL map.
 */
using System.Collections.Generic;
using System.Collections;
using DotNet.Framework.Common;
using DotNet.Framework.DataAccess;

namespace NORVATIA.VELRIZA.Authorization
{
    public class SysRightDao : BaseIBatisDao<Sys_Right>
    {
        public SysRightDao()
            : base(Common.SqlMapManager.AUTHORIZATION_MAP)
        { }

        public IList<Sys_Right> SelectSysRightList()
        {

            return GetList("SelectSysRight", null);
        }

        public int GetUserRightEdit(Hashtable hashtable) {

            // The statement's single result is read as an int; the Hashtable carries its
            // conditions.
            return ExecuteQueryForObject<int>("GetUserRightEdit", hashtable);
        
        }
    }
}
