/*
 * Wraps the sys_role statements of the authorization SQL map: lookups return typed lists, a single
 * entity or, for paging, a DataTable plus the total row count, and writes return counts, IDs or
 * flags as each method shapes them.
 */
using System.Collections;
using System.Collections.Generic;
using NORVATIA.VELRIZA.Common;
using DotNet.Framework.DataAccess;
using System.Data;

namespace NORVATIA.VELRIZA.Authorization {
    /// <summary>
    /// 角色数据库操作类
    /// </summary>
    public class RoleDAO : BaseIBatisDao<sys_role> {
        public RoleDAO() : base(SqlMapManager.AUTHORIZATION_MAP) { }

        /// <summary>
        /// With the default null argument the statement gets no filter values.
        /// </summary>
        public IList<sys_role> SelectAllRole(sys_role entity = null){
            return this.GetList("select_sys_role", entity);
        }
        public IList<sys_role> SelectAllRole_new(Hashtable ht) {
            return this.GetList("select_sys_role_new", ht);
        }
        public IList<sys_role> SelectByUser(int userID) {
            return this.GetList("select_sys_role_by_userID", userID);
        }
        /// <summary>
        /// 根据查询条件取得角色记录--分页
        /// </summary>
        public DataTable SelectRoleBy(System.Collections.Hashtable hashtable, int pageSize, int pageIndex, out int recordCount) {
            // The start position is pageIndex * pageSize, so pages count from zero: pageIndex 2
            // with pageSize 20 starts at 40 and passes 20 as the page size.
            return this.ExecuteQueryForDataSet("select_pager_sys_role", hashtable, pageIndex * pageSize, pageSize, out recordCount);
        }
        /// <summary>
        /// 根据id返回角色实体
        /// </summary>
        public sys_role SelectByID(int id) {
            sys_role entity = new sys_role();
            entity.ID = id;
            return this.GetModelById("select_sys_role", entity);
        }
        /// <summary>
        /// 修改角色
        /// </summary>
        public int Update(sys_role obj) {
            // Returns the role's own ID when the update reports more than zero, and 0 otherwise.
            if (this.Update("update_sys_role", obj) > 0) {
                return obj.ID;
            } else {
                return 0;
            }
        }
        /// <summary>
        /// 新增角色
        /// </summary>
        public int Insert(sys_role obj) {
            return this.Insert("insert_sys_role", obj);
        }
        public bool Delete(int id) {
            return this.Delete("delete_sys_role", id) > 0;
        }

        public sys_role CheckName(sys_role obj) {
            return this.GetModelById("check_sys_role_name", obj);
        }
    }
}
