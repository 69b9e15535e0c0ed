using System.Collections.Generic;
using DotNet.Framework.DataAccess;

namespace NORVATIA.VELRIZA.Authorization
{
    /// <summary>
    /// Data access for fee names.
    /// </summary>
    public class FreeDAO : BaseIBatisDao<sys_fee_name>
    {
        public FreeDAO()
            : base(Common.SqlMapManager.AUTHORIZATION_MAP)
        { }

        /// <summary>
        /// 根据条件获取信息
        /// </summary>
        /// <returns></returns>
        public IList<sys_fee_name> GetBy(sys_fee_name cond)
        {
            return GetList("select_sys_fee_name_by", cond);
        }

        /// <summary>
        /// 获取单个信息
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public sys_fee_name GetEntity(int key)
        {
            return GetModelById("select_sys_fee_name", key);
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Insert(sys_fee_name entity)
        {
            return this.Insert("insert_sys_fee_name", entity);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Update(sys_fee_name entity)
        {
            return this.Update("update_sys_fee_name", entity);
        }

        /// <summary>
        /// 检查
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public sys_fee_name CheckName(sys_fee_name entity)
        {
            // A non-null result means a matching fee name already exists.
            return GetModelById("select_sys_fee_name_chkname", entity);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public int Delete(string ids)
        {
            return Delete("delete_sys_fee_name", ids);
        }
    }
}
