/*
 * Stores, removes and looks up sys_default_value rows by handing each entity to a named statement
 * in the authorization SQL map.
 */
using System.Collections.Generic;
using NORVATIA.VELRIZA.Common;
using DotNet.Framework.DataAccess;

namespace NORVATIA.VELRIZA.Authorization {
    public class DefaultValueDAO : BaseIBatisDao<sys_default_value> {
        public DefaultValueDAO() : base(SqlMapManager.AUTHORIZATION_MAP) {}

        /// <summary>
        /// 插入
        /// </summary>
        public int Insert(sys_default_value obj) {
            return this.Insert("insert_sys_default_value", obj);
        }

        /// <summary>
        /// 根据条件删除记录
        /// </summary>
        public bool DeleteBy(sys_default_value obj) {
            // Any non-negative result counts as success, so a delete that matches no rows still
            // returns true.
            return this.Delete("delete_sys_default_value_by", obj) >= 0;
        }
        /// <summary>
        /// 根据条件取默认值信息
        /// </summary>
        public IList<sys_default_value> SelectBy(sys_default_value obj) {
            return this.GetList("select_sys_default_value_by", obj);
        }
    }
}
