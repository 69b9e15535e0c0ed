using System.Collections.Generic;
using hc = System.Collections;
using IBatisNet.DataMapper;
using DotNet.Framework.DataAccess;
using DotNet.Framework.Common;

namespace NORVATIA.VELRIZA.Authorization
{
    /// <summary>
    /// 费用管理
    /// </summary>
    public class FreeBFO
    {
        /// <summary>
        /// All members delegate to this one DAO instance.
        /// </summary>
        private FreeDAO dao = new FreeDAO();

        /// <summary>
        /// 条件查询（该系统进启用，需维护最后更新时间最初为往来单位新增的日期（不会被修改））
        /// </summary>
        /// <param name="cond">sys_fee_name。企业编码CompanyID必填</param>
        /// <returns></returns>
        public IList<sys_fee_name> GetBy(sys_fee_name cond)
        {
            return dao.GetBy(cond);
        }

        /// <summary>
        /// 根据ID查询费用分类表中记录
        /// </summary>
        /// <param name="key">ID</param>
        /// <returns></returns>
        public sys_fee_name GetEntity(int key)
        {
            return dao.GetEntity(key);
        }

        /// <summary>
        /// 更新一条记录
        /// </summary>
        /// <param name="entity">实体(ID属性为必填)</param>
        /// <returns></returns>
        public int Update(sys_fee_name entity)
        {
            return dao.Update(entity);
        }

        /// <summary>
        /// 插入一条记录
        /// </summary>
        /// <param name="entity">实体sys_fee_name</param>
        /// <returns></returns>
        public int Insert(sys_fee_name entity)
        {
            if (entity == null)
            {
                // A null entity is rejected without reaching the DAO.
                return 0;
            }
            // Any exception from the DAO is absorbed and reported as 0.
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
        /// <param name="entity">实体sys_fee_name</param>
        /// <returns></returns>
        public bool CheckName(sys_fee_name entity)
        {
            return dao.CheckName(entity) != null;
        }

        /// <summary>
        /// 根据费用ID删除多个费用种类(用于公司维护自定义费用种类)
        /// </summary>
        /// <param name="ids">要删除的ID集合，以逗号分隔如：1,2,3。</param>
        /// <returns></returns>
        public bool Delete(string ids)
        {
            // ids is a comma-separated list such as "1,2,3". True when at least one row was
            // removed.
            return dao.Delete(ids) > 0;
        }

        /// <summary>
        /// 根据费用ID删除单个费用种类(用于公司维护自定义费用种类)
        /// </summary>
        /// <param name="id">要删除的费用ID</param>
        /// <returns></returns>
        public bool Delete(int id)
        {
            // A single id is sent through the list form. For example, 7 becomes "7".
            return Delete(id.ToString());
        }
    }
}
