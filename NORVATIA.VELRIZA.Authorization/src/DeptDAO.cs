/*
 * Reads and writes sys_dept rows through named statements in the authorization SQL map; each
 * method passes one parameter object to a statement through the BaseIBatisDao base and returns
 * that result unchanged.
 */
using System.Collections.Generic;
using NORVATIA.VELRIZA.Common;
using DotNet.Framework.DataAccess;

namespace NORVATIA.VELRIZA.Authorization {
    public class DeptDAO : BaseIBatisDao<sys_dept> {
        public DeptDAO() : base(SqlMapManager.AUTHORIZATION_MAP) { }

        public IList<sys_dept> GetDeptByUser(int userid) {
            // The user ID goes to the statement as a bare int, not wrapped in an entity.
            return this.GetList("select_sys_dept_byuser", userid);
        }
        public IList<sys_dept> GetParentByCondition(sys_dept key) {
            return this.GetList("select_sys_dept_by_cond", key);
        }

        public IList<sys_dept> GetAll() {
            // A null parameter object gives the statement no filter values.
            return this.GetList("select_sys_dept", null);
        }
        /// <summary>
        /// 以主键获取单一实体信息.
        /// </summary>
        /// <param name="key">主键ID</param>
        public sys_dept GetEntity(int key) {
            // Builds a probe entity with only ID set and runs the same select_sys_dept statement
            // that GetAll calls with null.
            sys_dept entity = new sys_dept();
            entity.ID = key;
            return this.GetModelById("select_sys_dept", entity);
        }

        /// <summary>
        /// 以实体指定条件信息获取实体列表.
        /// </summary>
        public IList<sys_dept> GetEntityBy(sys_dept obj) {
            return this.GetList("select_sys_dept_by", obj);
        }

        /// <summary>
        /// 插入
        /// </summary>
        public int InsertEntity(sys_dept entity) {
            return this.Insert("insert_sys_dept", entity);
        }
        public int Update(sys_dept entity) {
            return this.Update("update_sys_dept", entity);
        }

        /// <summary>
        /// 删除信息
        /// </summary>
        public int Delete(sys_dept entity) {
            return this.Delete("delete_sys_dept", entity);
        }
    }
}
