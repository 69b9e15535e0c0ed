/*
 * Reads and writes customer groups through named statements in the authorization SQL map, via the
 * generic base DAO. Lookups by user, by condition or for all groups return lists, while GetEntity
 * wraps its key in an entity before the query. Inserts, updates and deletes pass back the base
 * result unchanged.
 */
using System.Collections.Generic;
using DotNet.Framework.DataAccess;

namespace NORVATIA.VELRIZA.Authorization
{
    public class SysCustGroupDao : BaseIBatisDao<SysCustGroup>
    {
        public SysCustGroupDao()
            : base(Common.SqlMapManager.AUTHORIZATION_MAP)
        { }

        /// <summary>
        /// 根据用户获取客户组
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public IList<SysCustGroup> GetDeptByUser(int userid)
        {
            // Returns SysCustGroup records for the user, with the int ID as the direct statement
            // parameter.
            return GetList("select_SysCustGroup_byuser", userid);
        }

        /// <summary>
        /// 根据条件获取上级客户组
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public IList<SysCustGroup> GetParentByCondition(SysCustGroup entity)
        {
            return GetList("select_SysCustGroup_by_cond", entity);
        }

        /// <summary>
        /// 获取所有客户组
        /// </summary>
        /// <returns></returns>
        public IList<SysCustGroup> GetAllCustGroup()
        {
            return GetList("select_SysCustGroup", null);
        }

        /// <summary>
        /// 获取单个客户组
        /// </summary>
        /// <returns></returns>
        public SysCustGroup GetEntity(int key)
        {
            // Unlike the other single lookups here, the statement receives an entity with only Id
            // set, so the mapped statement reads the key from that property.
            SysCustGroup entity = new SysCustGroup();
            entity.Id = key;
            return GetModelById("select_SysCustGroup", entity);
        }

        /// <summary>
        /// 根据条件获取客户组
        /// </summary>
        /// <returns></returns>
        public IList<SysCustGroup> GetEntityBy(SysCustGroup obj)
        {
            // Filters by the fields of the condition object.
            return GetList("select_SysCustGroup_by", obj);
        }

        /// <summary>
        /// 插入客户组
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int InsertEntity(SysCustGroup entity)
        {
            // Passes the base Insert result straight back.
            return Insert("insert_SysCustGroup", entity);
        }

        /// <summary>
        /// 更新客户组
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Update(SysCustGroup entity)
        {
            return Update("update_SysCustGroup", entity);
        }

        /// <summary>
        /// 删除客户组
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Delete(SysCustGroup entity)
        {
            return Delete("delete_SysCustGroup", entity);
        }
    }
}
