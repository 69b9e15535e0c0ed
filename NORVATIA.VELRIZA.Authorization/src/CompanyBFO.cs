/*
 * Manages company records by passing reads, updates and deletes to one CompanyDAO, and adds logic
 * only when inserting. Insert first asks CreateLoginCode for a new login code, which is derived
 * from the last code the DAO reports. It stores that code on the entity, inserts the row and
 * returns the code as a number. Delete builds a bare entity from the login code and flag, and the
 * boolean methods turn the DAO's result into true or false.
 */
using System.Collections.Generic;
using hc = System.Collections;
using System.Data;
using IBatisNet.DataMapper;
using DotNet.Framework.DataAccess;
using DotNet.Framework.Common;

namespace NORVATIA.VELRIZA.Authorization
{
    /// <summary>
    /// 企业管理
    /// </summary>
    public class CompanyBFO
    {
        /// <summary>
        /// One DAO instance is shared by every method of this object.
        /// </summary>
        private CompanyDAO dao = new CompanyDAO();

        #region 查询
        /// <summary>
        /// 查询所有企业信息
        /// </summary>
        /// <returns></returns>
        public IList<sys_company> GetAll()
        {
            return dao.GetAll();
        }

        /// <summary>
        /// 获取当前企业信息
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public sys_company GetCompany(string key)
        {
            return dao.GetEntity(key);
        }

        /// <summary>
        /// 跟新企业信息
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Update(sys_company entity)
        {
            return dao.Update(entity);
        }

        /// <summary>
        /// 插入一条新的企业信息
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Insert(sys_company entity)
        {
            // A null entity returns 0 without generating a code or touching the database.
            if (entity == null)
            {
                return 0;
            }
            // The code has to be set before the insert so that the new row carries it.
            entity.LoginCode = CreateLoginCode();

            try
            {
                dao.Insert(entity);
                // The result is the generated login code converted to int, not the DAO's insert
                // result.
                return ConvertUtil.ToType<int>(entity.LoginCode);
            }
            catch
            {
            }
            // Reached when the insert throws; the exception is dropped and 0 is returned.
            return 0;
        }

        /// <summary>
        /// 根据企业名称查询企业
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool CheckName(sys_company entity)
        {
            // True when the DAO returns any non-null object for the entity, false otherwise.
            return dao.CheckName(entity) != null;
        }

        /// <summary>
        /// 产生随机后的4位企业登录编码
        /// </summary>
        /// <returns></returns>
        protected string CreateLoginCode()
        {
            DataTable dt = dao.GetLastLoginCode();
            int code = 0;
            if (dt != null && dt.Rows.Count > 0)
            {
                // Only the first column of the first row is read; a null table or no rows leaves
                // code at 0.
                code = ConvertUtil.ToType<int>(dt.Rows[0][0]);
            }
            // A negative value is clamped to 0, so the next code is built from 1.
            if (code < 0)
            {
                code = 0;
            }
            // Asks for code + 1 with a width of 4 and '0' as the fill character; for example, a
            // last code of 41 passes 42.
            return StringHelper.GetFullNumber(code + 1, 4, '0');
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="loginCode">企业登录编码</param>
        /// <param name="flag">flag D表示逻辑删除,U表示物理删除</param>
        /// <returns></returns>
        public bool Delete(string loginCode, string flag = "D")
        {
            sys_company entity = new sys_company();
            entity.LoginCode = loginCode;
            entity.Flag = flag;
            // Only LoginCode and Flag are set; the result is true only when the DAO reports more
            // than zero affected rows.
            return dao.Delete(entity) > 0;
        }
        /// <summary>    
        /// 获取对应企业信息
        /// inputpara:对应的实体sys_company
        /// inputpara:当前页码pageIndex
        /// inputpara:一页记录数pageSize
        /// inputpara:总记录数recordCount        
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public DataTable SelectCompanyBy(sys_company entity, int pageSize, int pageIndex, out int recordCount)
        {
            return dao.SelectCompanyBy(entity, pageSize, pageIndex, out recordCount);

        }
        #endregion
        /// <summary>
        /// 获取当前企业用户可查看其他企业该业务单据
        /// </summary>
        /// <param name="companyCode">企业编码</param>
        /// <param name="copType">业务类型</param>
        /// <returns></returns>
        public DataTable GetOwnedCompany(string companyCode, string copType)
        {
            return dao.GetOwnedCompany(companyCode, copType);
        }

        /// <summary>
        /// 注册企业管理员时，做维护企业信息用
        /// </summary>
        /// <param name="cinfo"></param>
        /// <returns></returns>
        public int UpdateEX(sys_company cinfo)
        {
            return dao.UpdateEX(cinfo);
        }
    }
}
