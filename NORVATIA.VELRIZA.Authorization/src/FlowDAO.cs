/*
 * Reads and writes flow-name records by forwarding each argument to one named statement in the
 * authorization SQL map, through the generic iBATIS base DAO. Besides single-record work, it
 * deletes every record of one company in one statement and offers a batch insert that uses the
 * base class's generic BatchInsert.
 */
using System.Collections.Generic;
using DotNet.Framework.DataAccess;

namespace NORVATIA.VELRIZA.Authorization
{
    public class FlowDAO : BaseIBatisDao<sys_flow_name>
    {
        public FlowDAO()
            : base(Common.SqlMapManager.AUTHORIZATION_MAP)
        { }

        /// <summary>
        /// 根据条件获取信息
        /// </summary>
        /// <returns></returns>
        public IList<sys_flow_name> GetBy(sys_flow_name cond)
        {
            return GetList("select_sys_flow_name_by", cond);
        }

        /// <summary>
        /// 获取单个信息
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public sys_flow_name GetEntity(int key)
        {
            return GetModelById("select_sys_flow_name", key);
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Insert(sys_flow_name entity)
        {
            // The two-argument overload belongs to the base class, so this call does not recurse.
            return this.Insert("insert_sys_flow_name", entity);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Update(sys_flow_name entity)
        {
            return this.Update("update_sys_flow_name", entity);
        }

        /// <summary>
        /// 检查
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public sys_flow_name CheckName(sys_flow_name entity)
        {
            // The whole entity, not an ID, is the parameter of the check statement.
            return GetModelById("select_sys_flow_name_chkname", entity);
        }

        /// <summary>
        /// 按单位公司删除
        /// </summary>
        /// <param name="companyID"></param>
        /// <returns></returns>
        public bool DeleteByCompany(string companyID)
        {
            // True when at least one row was removed, so a company with no flows gives false.
            return Delete("delete_sys_flow_name_bycompanyid", companyID) > 0;
        }

        /// <summary>
        /// 批量插入
        /// </summary>
        /// <param name="entityList"></param>
        /// <returns></returns>
        public bool BatchInsert(List<sys_flow_name> entityList)
        {
            // The explicit type argument binds this call to the base class's generic BatchInsert,
            // not to this non-generic method, so it does not recurse.
            return BatchInsert<sys_flow_name>(entityList);
        }

        public int Order2Data(sys_flow_name obj)
        {
            // Runs a dedicated update statement and passes back the base Update result unchanged.
            return Update("update_sys_flow_name_order2data", obj);
        }
    }
}
