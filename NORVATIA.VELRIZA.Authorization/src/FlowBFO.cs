using System.Collections.Generic;
using hc = System.Collections;
using IBatisNet.DataMapper;
using DotNet.Framework.DataAccess;
using DotNet.Framework.Common;

namespace NORVATIA.VELRIZA.Authorization
{
    /// <summary>
    /// 流向管理
    /// </summary>
    public class FlowBFO
    {
        /// <summary>
        /// All members delegate to this one DAO instance.
        /// </summary>
        private FlowDAO dao = new FlowDAO();

        /// <summary>
        /// 条件查询（该系统进启用，需维护最后更新时间最初为往来单位新增的日期（不会被修改））
        /// </summary>
        /// <param name="cond">sys_flow_name。企业编码CompanyID必填</param>
        /// <returns></returns>
        public IList<sys_flow_name> GetBy(sys_flow_name cond)
        {
            return dao.GetBy(cond);
        }

        /// <summary>
        /// 根据ID查询流向分类表中记录
        /// </summary>
        /// <param name="key">ID</param>
        /// <returns></returns>
        public sys_flow_name GetEntity(int key)
        {
            return dao.GetEntity(key);
        }

        /// <summary>
        /// 更新一条记录
        /// </summary>
        /// <param name="entity">实体(ID属性为必填)</param>
        /// <returns></returns>
        public int Update(sys_flow_name entity)
        {
            return dao.Update(entity);
        }

        /// <summary>
        /// 插入一条记录
        /// </summary>
        /// <param name="entity">实体sys_flow_name</param>
        /// <returns></returns>
        public int Insert(sys_flow_name entity)
        {
            if (entity == null)
            {
                // A null entity is rejected without reaching the DAO.
                return 0;
            }
            // Any exception from the DAO is absorbed and reported as 0, the same as a null entity.
            try
            {
                return dao.Insert(entity);
            }
            catch
            {
            }
            return 0;
        }

        /// <summary>
        /// 同企业下挡案名称重复检查（跟active)
        /// </summary>
        /// <param name="entity">实体sys_flow_name</param>
        /// <returns></returns>
        public bool CheckName(sys_flow_name entity)
        {
            // True means a record with the same name already exists. Callers use this to block
            // duplicates before an insert.
            return dao.CheckName(entity) != null;
        }

        /// <summary>
        /// 根据企业编码删除自定义流向分类
        /// </summary>
        /// <param name="companyID">企业id</param>
        /// <returns></returns>
        public bool DeleteByCompany(string companyID)
        {
            return dao.DeleteByCompany(companyID);
        }

        /// <summary>
        /// 批量插入流向分类
        /// </summary>
        /// <param name="entityList"></param>
        /// <returns></returns>
        public bool BatchInsert(List<sys_flow_name> entityList)
        {
            // The result of the batch comes from the DAO unchanged.
            return dao.BatchInsert(entityList);
        }

        /// <summary>
        /// 流向分类排序
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int Order2Data(sys_flow_name obj)
        {
            return dao.Order2Data(obj);
        }
    }
}
