/*
 * Maintains the links between roles and functions through named statements in the authorization
 * SQL map. Single-record methods pass their argument straight through. DeleteByFlag removes a
 * role's links for one system flag, using a two-key Hashtable.
 */
using System.Collections;
using System.Collections.Generic;
using DotNet.Framework.Common;
using DotNet.Framework.DataAccess;

namespace NORVATIA.VELRIZA.Authorization
{
    public class RoleFunctionDAO : BaseIBatisDao<sys_role_to_functions>
    {
        public RoleFunctionDAO()
            : base(Common.SqlMapManager.AUTHORIZATION_MAP)
        { }

        /// <summary>
        /// 根据指定条件获取功能
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public IList<sys_role_to_functions> SelectBy(sys_role_to_functions obj)
        {
            return GetList("select_sys_role_to_functions_by", obj);
        }

        /// <summary>
        /// 根据ID取功能
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public sys_role_to_functions SelectByID(int id)
        {
            return GetModelById("select_sys_role_to_functions", id);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int Update(sys_role_to_functions obj)
        {
            // Returns the link's ID on success and 0 otherwise, so a positive value is the test
            // for success.
            if (this.Update("update_sys_role_to_functions", obj) > 0)
                return obj.ID;
            return 0;
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int Insert(sys_role_to_functions obj)
        {
            return this.Insert("insert_sys_role_to_functions", obj);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Delete(int id)
        {
            // True when at least one row was removed.
            return this.Delete("delete_sys_role_to_functions", id) > 0;
        }


        public void DeleteByFlag(string flag, int roleid) {
            // The keys systemflag and roleid must match the delete statement's parameter names.
            // The row count is discarded, so callers cannot tell whether anything was removed.
            Hashtable ht = new Hashtable();
            ht.Add("systemflag", flag);
            ht.Add("roleid", roleid);
            Delete("delete_sys_role_to_functions_byFlag", ht);
        }

        public bool DeleteBy(sys_role_to_functions obj)
        {
            // Deletes by whatever fields the condition object carries; true when any row was
            // removed.
            return this.Delete("delete_sys_role_to_functions_by", obj) > 0;
        }
    }
}
