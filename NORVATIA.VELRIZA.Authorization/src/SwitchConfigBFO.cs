using Hc = System.Collections;
using IBatisNet.DataMapper;
using DotNet.Framework.DataAccess;
using DotNet.Framework.Common;

namespace NORVATIA.VELRIZA.Authorization
{
    /// <summary>
    /// 系统参数
    /// </summary>
    public class SwitchConfigBFO
    {
        /// <summary>
        /// All members delegate to this one DAO instance.
        /// </summary>
        private SwitchConfigDAO dao = new SwitchConfigDAO();

        /// <summary>
        /// 查询系统参数
        /// </summary>
        /// <param name="id">系统参数ID</param>
        /// <returns></returns>
        public sys_switch_config GetEntity(int id)
        {
            return dao.GetEntity(id);
        }

        /// <summary>
        /// 根据key查询系统参数
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        public sys_switch_config GetEntityByName(string name)
        {
            // This looks the parameter up by its name, as an alternative to GetEntity, which looks
            // it up by numeric ID.
            return dao.GetEntityByName(name);
        }

        /// <summary>
        /// 更新系统管理信息
        /// </summary>
        /// <param name="entity">更新的对象信息</param>
        /// <returns>系统管理Key</returns>
        public int Update(sys_switch_config entity)
        {
            return dao.Update(entity);
        }
        /// <summary>
        /// 更新系统管理信息
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int UpdateByName(sys_switch_config entity)
        {
            // This matches the row by the entity's name, whereas Update goes through the DAO's own
            // Update.
            return dao.UpdateByName(entity);
        }

    }
}
