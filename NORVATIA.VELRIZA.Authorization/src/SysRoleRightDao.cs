/*
 * Reads and writes role-right records through named statements in the authorization SQL map.
 * Records are found by record ID, by role ID, by user ID or through a Hashtable filter. Deletion
 * removes either one record or every record of a role.
 */
using System;
using System.Collections.Generic;  
using System.Collections;

using System.Data;
using DotNet.Framework.Common;
using DotNet.Framework.DataAccess;

namespace NORVATIA.VELRIZA.Authorization
{
    public class SysRoleRightDao : BaseIBatisDao<Sys_Role_Right>
    {
        public SysRoleRightDao()
            : base(Common.SqlMapManager.AUTHORIZATION_MAP)
        { }

        public Sys_Role_Right GetObject(Int32 recordId)
        {
            return ExecuteQueryForObject<Sys_Role_Right>("SelectBaseRoleRight", recordId);
        }

        public IList<Sys_Role_Right> GetAll()
        {
            return GetList("SelectAll", null);
        }

        public DataTable GetActive(Hashtable hashtable)
        {
            return ExecuteQueryForDataSet("SelectActiveBaseRoleRight", hashtable);
        }

        public IList<Sys_Role_Right> GetRoleRightByUser(Int32 userId)
        {
            return GetList("SelectRoleRightByUser", userId);
        }

        public int Update(Sys_Role_Right sysRoleRight)
        {
            return ExecuteUpdate("UpdateBaseRoleRight", sysRoleRight);
        }

        public int Delete(Int32 recordId)
        {
            return Delete("DeleteBaseRoleRight", recordId);
        }

        public int DeleteBaseRoleRightByRoleId(Int32 roleId)
        {
            // Removes every role-right row of the role in one statement and returns the row count.
            return Delete("DeleteBaseRoleRightByRoleId", roleId);
        }

        public int Insert(Sys_Role_Right sysRoleRight)
        {
            // The base insert result is cast to int before it is returned.
            return (int)ExecuteInsert("InsertBaseRoleRight", sysRoleRight);
        }
    }
}
