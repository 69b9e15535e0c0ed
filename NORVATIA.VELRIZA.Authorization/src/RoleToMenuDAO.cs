/*
 * Maintains role-to-menu links through named statements in the authorization SQL map. Links can be
 * inserted, looked up, and removed either by condition or by system flag for one role.
 */
using System.Collections;
using System.Collections.Generic;
using DotNet.Framework.Common;
using DotNet.Framework.DataAccess;

namespace NORVATIA.VELRIZA.Authorization
{
    public class RoleToMenuDAO : BaseIBatisDao<sys_role_to_menu>
    {

        public RoleToMenuDAO()
            : base(Common.SqlMapManager.AUTHORIZATION_MAP)
        { }

        /// <summary>
        /// 插入角色菜单
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int Insert(sys_role_to_menu obj)
        {
            return this.Insert("insert_sys_role_to_menu", obj);
        }

        /// <summary>
        /// 删除角色菜单
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool DeleteBy(sys_role_to_menu obj)
        {
            // True when at least one link matched the condition and was deleted.
            return this.Delete("delete_sys_role_to_menu_by", obj) > 0;
        }

        public void DeleteByFlag(string flag, int roleid)
        {
            // The keys systemflag and roleid must match the delete statement's parameter names;
            // the affected row count is not returned.
            Hashtable ht = new Hashtable();
            ht.Add("systemflag", flag);
            ht.Add("roleid", roleid);
            Delete("delete_sys_role_to_menu_byFlag", ht);
        }

        /// <summary>
        /// 查找
        /// </summary>
        /// <param name="obj">查询的条件</param>
        /// <returns></returns>
        public IList<sys_role_to_menu> SelectBy(sys_role_to_menu obj)
        {
            // The object acts as the filter for the select statement.
            return GetList("select_sys_role_to_menu_by", obj);
        }
    }
}
