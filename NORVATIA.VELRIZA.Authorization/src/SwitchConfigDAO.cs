/*
 * Reads and updates switch settings in the authorization SQL map, either by numeric ID or by name,
 * each through its own statement.
 */
using DotNet.Framework.DataAccess;

namespace NORVATIA.VELRIZA.Authorization
{
    public class SwitchConfigDAO : BaseIBatisDao<sys_switch_config>
    {
        public SwitchConfigDAO()
            : base(Common.SqlMapManager.AUTHORIZATION_MAP)
        { }

        /// <summary>
        /// 获取单个信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public sys_switch_config GetEntity(int id)
        {
            return GetModelById("select_sys_switch_config", id);
        }

        /// <summary>
        /// 根据名称获取单个信息
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public sys_switch_config GetEntityByName(string name)
        {
            // Here the name string is the statement parameter, passed through the same
            // GetModelById call that the ID lookup uses.
            return GetModelById("select_sys_switch_config_byname", name);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Update(sys_switch_config entity)
        {
            return this.Update("update_sys_switch_config", entity);
        }

        /// <summary>
        /// 根据名称更新
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int UpdateByName(sys_switch_config entity)
        {
            // Runs the by-name update statement instead of update_sys_switch_config; both methods
            // return the base row count.
            return this.Update("update_sys_switch_config_byname", entity);
        }
    }
}
