/*
 * Adds, removes and looks up sys_user_to_role rows through named statements in the authorization
 * SQL map.
 */
using NORVATIA.VELRIZA.Common;
using DotNet.Framework.DataAccess;
using System.Data;

namespace NORVATIA.VELRIZA.Authorization {
    public class UserToRoleDAO : BaseIBatisDao<sys_user_to_role> {
        public UserToRoleDAO() : base(SqlMapManager.AUTHORIZATION_MAP) { }

        /// <summary>
        /// 插入
        /// </summary>
        public int Insert(sys_user_to_role obj) {
            return this.Insert("insert_sys_user_to_role", obj);
        }
        /// <summary>
        /// 根据条件删除记录
        /// </summary>
        public bool DeleteBy(sys_user_to_role obj) {
            // True only when the delete result is above zero.
            return this.Delete("delete_sys_user_to_role_by", obj) > 0;
        }

        /// <summary>
        /// 根据条件取用户角色信息
        /// </summary>
        public DataTable SelectBy(sys_user_to_role obj) {
            // Returns an untyped DataTable from LoadDataTable rather than a list of entities.
            return this.LoadDataTable("select_sys_user_to_role_by", obj);
        }
    }
}
