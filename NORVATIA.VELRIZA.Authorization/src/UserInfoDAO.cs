/*
 * Reads and writes user records through named statements in the authorization SQL map, via the
 * generic base DAO. Users are looked up by key, by company and login ID in a two-key Hashtable, by
 * a caller's Hashtable, or paged by condition. Writes return the user's ID, a bool or the base
 * result, and deletion goes through the base Update call. SelectUserLoginInfo records the
 * statement through LogRuntimeSql before it runs the query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using DotNet.Framework.DataAccess;

namespace NORVATIA.VELRIZA.Authorization
{
    public class UserInfoDAO : BaseIBatisDao<sys_user_info>
    {
        public UserInfoDAO()
            : base(Common.SqlMapManager.AUTHORIZATION_MAP)
        { }

        /// <summary>
        /// 获取所有用户
        /// </summary>
        /// <returns></returns>
        public IList<sys_user_info> GetUserInfo()
        {
            return GetList("select_all_sys_user_info", null);
        }

        /// <summary>
        ///2438微信专用
        /// </summary>
        /// <returns></returns>
        public IList<sys_user_info> GetUserInfo(string condition)
        {
            // The condition string is the parameter of a separate statement from the one the
            // parameterless overload uses.
            return GetList("select_all_sys_user_info_webChat", condition);
        }

        /// <summary>
        /// 获取单个用户
        /// </summary>
        /// <returns></returns>
        public sys_user_info GetEntity(string key)
        {
            return GetModelById("select_sys_user_info", key);
        }

        /// <summary>
        /// 根据登录名获取单个用户
        /// </summary>
        /// <returns></returns>
        public sys_user_info GetEntity(string companyId, string loginID)
        {
            Hashtable ht = new Hashtable();
            // The keys CompanyID and LoginID must match the parameter names of
            // select_sys_user_info_by_company; QueryForObject returns a single user.
            ht.Add("CompanyID", companyId);
            ht.Add("LoginID", loginID);
            return QueryForObject("select_sys_user_info_by_company", ht);
        }

        /// <summary>
        /// 获取用户是否有效
        /// </summary>
        /// <returns></returns>
        public sys_user_info GetEntity(Hashtable ht)
        {
            // Uses the same statement name as GetEntity(string) but with a Hashtable parameter, so
            // that one statement is given two kinds of parameter.
            return QueryForObject("select_sys_user_info", ht);
        }

        /// <summary>
        /// 根据单位和登录名获取单个用户
        /// </summary>
        /// <returns></returns>
        public sys_user_info GetEntityWeChat(string companyId, string loginID)
        {
            // Same statement and keys as GetEntity(companyId, loginID), so both methods return the
            // same record for the same input.
            Hashtable ht = new Hashtable();
            ht.Add("CompanyID", companyId);
            ht.Add("LoginID", loginID);
            return QueryForObject("select_sys_user_info_by_company", ht);
        }

        /// <summary>
        /// 查询用户登录信息
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public DataTable SelectUserLoginInfo(string userId)
        {
            // The logging call comes first, passing the statement name, the user ID twice, and the
            // labels 登陆 and 系统登录; the table is loaded afterwards.
            base.LogRuntimeSql("select_sys_user_login_info", userId, userId, "登陆", "系统登录");
            return LoadDataTable("select_sys_user_login_info", userId);
        }

        /// <summary>
        /// 插入用户
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int InsertEntity(sys_user_info entity)
        {
            // Runs the same insert statement as Insert below, so the two entry points behave
            // alike.
            return Insert("insert_sys_user_info", entity);
        }

        /// <summary>
        /// 分页查询用户
        /// </summary>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="recordCount"></param>
        /// <returns></returns>
        public DataTable SelectUserBy(sys_user_info obj, Int32 pageSize, Int32 pageIndex, out Int32 recordCount)
        {
            // The row offset pageIndex * pageSize makes the page index zero-based: pageSize 15
            // with pageIndex 1 starts at row 15.
            return ExecuteQueryForDataSet("select_pager_sys_user_info", obj, pageIndex * pageSize, pageSize, out recordCount); 
        }

        /// <summary>
        /// 更新用户
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int Update(sys_user_info obj)
        {
            // Returns the user's ID on success, and 0 if no row changed.
            if (this.Update("update_sys_user_info", obj) > 0)
                return obj.ID;
            return 0;
        }

        /// <summary>
        /// 更新用户密码
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int UpdatePass(sys_user_info obj)
        {
            // A separate statement for the password, with the same ID-or-0 result as Update.
            if (this.Update("update_sys_user_info_pass", obj) > 0)
                return obj.ID;
            return 0;
        }

        /// <summary>
        /// 插入用户
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int Insert(sys_user_info obj)
        {
            return this.Insert("insert_sys_user_info", obj);
        }

        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool Delete(sys_user_info obj)
        {
            // The delete statement runs through the base Update call; true when at least one row
            // was affected.
            return this.Update("delete_sys_user_info", obj) > 0;
        }

        /// <summary>
        /// 检查用户名称
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public sys_user_info CheckName(sys_user_info obj)
        {
            // The whole user object is the parameter of the name check.
            return GetModelById("check_sys_user_info_name", obj);
        }

        public DataTable SelectCustGroupByUserId(string userId)
        {
            return ExecuteQueryForDataSet("selectCustGroupByUserId", userId);
        }
    }
}
