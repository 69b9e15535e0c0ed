/*
 * Adds, removes and lists sys_role_to_dept link rows through named statements in the authorization
 * SQL map.
 */
using System.Collections.Generic;
using NORVATIA.VELRIZA.Common;
using DotNet.Framework.DataAccess;

namespace NORVATIA.VELRIZA.Authorization {
    /// <summary>
    /// 角色权限DAO
    /// </summary>
    public class RoleToDeptDAO : BaseIBatisDao<sys_role_to_dept> {

        public RoleToDeptDAO() : base(SqlMapManager.AUTHORIZATION_MAP) {}

        /// <summary>
        /// 插入
        /// </summary>
        public int Insert(sys_role_to_dept obj) {
            return this.Insert("insert_sys_role_to_dept", obj);
        }

        /// <summary>
        /// 根据条件删除记录
        /// </summary>
        public bool DeleteBy(sys_role_to_dept obj) {
            // True only when the result is above zero; DefaultValueDAO.DeleteBy instead accepts
            // zero, so the two report a no-match delete differently.
            return this.Delete("delete_sys_role_to_dept_by", obj) > 0;
        }

        /// <summary>
        /// 根据条件取角色权限信息
        /// </summary>
        public IList<sys_role_to_dept> SelectBy(sys_role_to_dept obj) {
            return GetList("select_sys_role_to_dept_by", obj);
        }
    }
}
