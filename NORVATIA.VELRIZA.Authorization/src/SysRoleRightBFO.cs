/*
 * Reads, inserts, updates and deletes role-right records. Each method opens its own
 * SysRoleRightDao in a using block, so the DAO is disposed before the method returns. Results are
 * passed through unchanged, except in Update and Delete, which return true when the affected row
 * count is above zero.
 */
using System;
using System.Collections.Generic;
using hc = System.Collections;
using DotNet.Framework.DataAccess;
using System.Data;
using System.Data.SqlClient;
using DotNet.Framework.Common;
using IBatisNet.DataMapper;

namespace NORVATIA.VELRIZA.Authorization
{
    /// <summary>
    /// 角色权限管理
    /// </summary>
    public class SysRoleRightBFO
    {
        /// <summary>
        /// 查询Sys_Role_Right
        /// </summary>
        /// <param name="RecordId">权限记录ID</param>
        /// <returns></returns>
        public Sys_Role_Right GetBaseRoleRight(Int32 RecordId)
        {
            // The DAO lives only for this single lookup.
            using (SysRoleRightDao dao = new SysRoleRightDao())
            {
                return dao.GetObject(RecordId);
            }
        }

        /// <summary>
        /// 查询多条Sys_Role_Right
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        public DataTable GetActiveBaseRoleRight(hc.Hashtable hashtable)
        {
            using (SysRoleRightDao dao = new SysRoleRightDao())
            {
                // The Hashtable is passed unchanged to the DAO as the query condition.
                return dao.GetActive(hashtable);
            }
        }

        /// <summary>
        /// 根据用户ID
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <returns></returns>
        public IList<Sys_Role_Right> GetRoleRightByUser(int userId)
        {
            using (SysRoleRightDao dao = new SysRoleRightDao())
            {
                return dao.GetRoleRightByUser(userId);
            }
        }


        /// <summary>
        /// 插入Sys_Role_Right
        /// </summary>
        /// <param name="RoleRight">角色权限对象</param>
        /// <returns></returns>
        public Int32 Insert(Sys_Role_Right RoleRight)
        {
            // Starts at 0 and takes the DAO's insert result, which is returned after the DAO is
            // disposed.
            int retValue = 0;
            using (SysRoleRightDao dao = new SysRoleRightDao())
            {

                retValue = dao.Insert(RoleRight);
            }

            return retValue;

        }

        /// <summary>
        /// 更新Sys_Role_Right
        /// </summary>
        /// <param name="RoleRight"></param>
        /// <returns></returns>
        public bool Update(Sys_Role_Right RoleRight)
        {
            bool updated = false;
            using (SysRoleRightDao dao = new SysRoleRightDao())
            {
                int count = dao.Update(RoleRight);
                // A count of 0 means no row was changed and gives false.
                updated = count > 0;
            }

            return updated;
        }


        /// <summary>
        /// 删除单个Sys_Role_Right
        /// </summary>
        /// <param name="RecordId"></param>
        /// <returns></returns>
        public bool Delete(Int32 RecordId)
        {
            bool deleted = false;
            using (SysRoleRightDao dao = new SysRoleRightDao())
            {
                int count = dao.Delete(RecordId);
                // Same rule as Update: true only when at least one row was removed.
                deleted = count > 0;
            }

            return deleted;
        }

        /// <summary>
        /// 根据角色Id删除单个Sys_Role_Right
        /// </summary>
        /// <param name="roleId">角色Id</param>
        /// <returns></returns>
        public int DeleteBaseRoleRightByRoleId(Int32 roleId)
        {
            using (SysRoleRightDao dao = new SysRoleRightDao())
            {
                // Unlike Delete, this returns the DAO's count as it is rather than a boolean.
                return dao.DeleteBaseRoleRightByRoleId(roleId);
            }
        }

    }
}
