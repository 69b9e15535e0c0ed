/*
 * Reads and writes company records by forwarding each argument to one named statement in the
 * authorization SQL map, through the generic iBATIS base DAO for sys_company. Most methods pass
 * their argument through unchanged. GetOwnedCompany first packs two strings into a Hashtable, and
 * SelectCompanyBy first turns a page number into a row offset. The class keeps no fields of its
 * own, so all mapping work happens in the base class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DotNet.Framework.DataAccess;

namespace NORVATIA.VELRIZA.Authorization
{
    public class CompanyDAO : BaseIBatisDao<sys_company>
    {
        /// <summary>
        /// Every statement name used below is resolved against the map handed to the base
        /// constructor here.
        /// </summary>
        public CompanyDAO()
            : base(Common.SqlMapManager.AUTHORIZATION_MAP)
        { }

        /// <summary>
        /// 获取所有信息
        /// </summary>
        /// <returns></returns>
        public IList<sys_company> GetAll()
        {
            return GetList("select_sys_company", null);
        }

        /// <summary>
        /// 获取某个单位信息
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public sys_company GetEntity(string key)
        {
           return GetModelById("select_sys_company", key);
        }

        public DataTable GetLastLoginCode()
        {
            return LoadDataTable("select_sys_company_lastcode", null);
        }

        /// <summary>
        /// 插入单位
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Insert(sys_company entity)
        {
            // The two-argument call binds to the base class's Insert, not to this one-argument
            // method, so it does not call itself; Update and Delete below work the same way.
            return this.Insert("insert_sys_company",entity);
        }

        /// <summary>
        /// 更新单位
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Update(sys_company entity)
        {
            return this.Update("update_sys_company", entity);
        }

        /// <summary>
        /// 为了判断名称，编码是否重复
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public sys_company CheckName(sys_company entity)
        {
            // The whole entity, not a key, is the statement parameter, so the check statement can
            // compare any of its fields.
            return GetModelById("select_sys_company_chkname", entity);
        }

        /// <summary>
        /// 删除单位
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Delete(sys_company entity)
        {
            return Delete("delete_sys_company", entity);
        }

        /// <summary>
        /// 分页查询公司
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="recordCount"></param>
        /// <returns></returns>
        public DataTable SelectCompanyBy(sys_company entity, Int32 pageSize, Int32 pageIndex, out Int32 recordCount)
        {
            // The row offset is pageIndex * pageSize, so the page index starts at zero: pageSize
            // 20 with pageIndex 0 starts at row 0, and pageIndex 2 starts at row 40; recordCount
            // is filled by the base call.
            return ExecuteQueryForDataSet("select_pager_sys_company", entity, pageIndex * pageSize, pageSize, out recordCount);
        }

        public DataTable GetOwnedCompany(string companyCode,string copType)
        {
            // The keys CompanyCode and CopType must match the parameter names that
            // select_owned_company reads, so renaming them on one side only breaks the query.
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            ht.Add("CompanyCode", companyCode);
            ht.Add("CopType", copType);
            return LoadDataTable("select_owned_company", ht);
        }

        /// <summary>
        /// 更新企业扩展属性
        /// </summary>
        /// <param name="cinfo"></param>
        /// <returns></returns>
        public int UpdateEX(sys_company cinfo)
        {
            // Runs update_sys_company_ex instead of update_sys_company, so which columns change
            // depends on which of the two methods is called.
            return Update("update_sys_company_ex", cinfo);
        }


    }
}
