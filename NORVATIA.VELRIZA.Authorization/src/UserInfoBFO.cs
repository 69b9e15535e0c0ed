/*
 * Handles user accounts and logs users in against a company login code. Every login variant checks
 * for empty input, loads the company, rejects it when its ValidateDate is earlier than now, and
 * then loads the user under that company. It compares the stored password with
 * Encryptor.EncryptString of the input or, where sysn is true, with the input itself. The variants
 * differ in how they load the company, which company fields they test and how they report the
 * result. The other methods pass straight through to UserInfoDAO.
 */
using System;
using System.Collections.Generic;
using System.Data;
using hc = System.Collections;
using DotNet.Framework.DataAccess;
using DotNet.Framework.Common;
using NORVATIA.VELRIZA.Common;

namespace NORVATIA.VELRIZA.Authorization
{
    /// <summary>
    /// 用户
    /// </summary>
    public class UserInfoBFO
    {
        /// <summary>
        /// Used by the login methods that read the company directly rather than through CompanyBFO.
        /// </summary>
        private CompanyDAO companyDAO = new CompanyDAO();

        private UserInfoDAO userInfoDAO = new UserInfoDAO();

        #region 新增

        /// <summary>
        /// 根据Key查询实体
        /// </summary>
        /// <param name="key">对应Key</param>
        /// <returns>实体对象</returns>
        public sys_user_info GetEntity(string key)
        {
            return this.userInfoDAO.GetEntity(key);
        }

        /// <summary>
        /// 插入操作
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>实体Key</returns>
        public int InsertEntity(sys_user_info entity)
        {
            return this.userInfoDAO.InsertEntity(entity);
        }

        #endregion

        /// <summary>
        /// 根据用户Id查询登录信息
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <returns></returns>
        public DataTable SelectUserLoginInfo(string userId)
        {
            return userInfoDAO.SelectUserLoginInfo(userId);
        }

        /// <summary>
        /// 获取实体
        /// </summary>
        /// <param name="companyCode">企业登录编码</param>
        /// <param name="userId">登录计划ID</param>
        /// <returns></returns>
        public sys_user_info GetEntity(string companyCode, string userId)
        {
            return userInfoDAO.GetEntity(companyCode, userId);
        }

        /// <summary>
        /// 用户登录(登录界面使用)
        /// </summary>
        /// <param name="userId">用户登录名</param>
        /// <param name="password">密码</param>
        /// <param name="companyCode">企业登录编码</param>
        /// <returns>code=0代表登陆的用户ID,否则code小于0代表错误</returns>
        public ReturnValue<string> Login(string userId, string password, string companyCode)
        {
            // Empty inputs return code "999"; the later failures return "-1".
            if (string.IsNullOrEmpty(userId))
                return new ReturnValue<string>("999", "用户名不能为空");
            if (string.IsNullOrEmpty(password))
                return new ReturnValue<string>("999", "密码不能为空");
            if (string.IsNullOrEmpty(companyCode))
                return new ReturnValue<string>("999", "企业编码不能为空");

            // Unlike the other logins, this one loads the company through a new CompanyBFO and
            // does not test its Flag.
            CompanyBFO bcompany = new CompanyBFO();
            var company = bcompany.GetCompany(companyCode);
            if (company == null)
            {
                return new ReturnValue<string>("-1", "企业编码错误");
            }
            // A Status of "0" or "2" is rejected before the validity date is checked.
            if (company.Status.Equals("0") || company.Status.Equals("2"))
            {
                return new ReturnValue<string>("-1", "注册未通过审核");
            }
            if (company.ValidateDate < System.DateTime.Now)
            {
                return new ReturnValue<string>("-1", "已超过有效期限");
            }

            // A missing user and a user whose Flag is D get the same message.
            var user = userInfoDAO.GetEntity(companyCode, userId);
            if (user == null || user.Flag == "D")
            {
                return new ReturnValue<string>("-1", "用户名或密码错误");
            }
            // This variant has no sysn option, so the stored password is always compared with
            // Encryptor.EncryptString of the input.
            if (user.Password != Encryptor.EncryptString(password))
            {
                return new ReturnValue<string>("-1", "密码输入错误");
            }
            // Success is code "0" with the user's ID as the value.
            return new ReturnValue<string>("0", user.ID.ToString());
        }

        /// <summary>
        /// 用户登录
        /// </summary>
        /// <param name="loginCode">企业登录编码</param>
        /// <param name="loginId">用户登录ID</param>
        /// <param name="password">登录密码</param>
        /// <param name="message">必须为登录ID和错误时的信息提示</param>
        /// <returns></returns>
        public bool Login(string loginCode, string loginId, string password, out string message,bool sysn=false)
        {
            // Each check returns at once, so message describes the first failure.
            if (string.IsNullOrEmpty(loginCode))
            {
                message = "企业登录编码不能为空";
                return false;
            }
            if (string.IsNullOrEmpty(loginId))
            {
                message = "用户登录名不能为空";
                return false;
            }
            if (string.IsNullOrEmpty(password))
            {
                message = "登录密码不能为空";
                return false;
            }
            // A company with Flag D gets the same message as a missing company; Status is not
            // checked here.
            var company = companyDAO.GetEntity(loginCode);
            if (company == null || company.Flag == "D")
            {
                message = "企业编码不存在";
                return false;
            }
            if (company.ValidateDate < System.DateTime.Now)
            {
                message = "企业使用期限已过期";
                return false;
            }
            var user = userInfoDAO.GetEntity(loginCode, loginId);
            if (user == null || user.Flag == "D")
            {
                message = "用户名或密码输入错误";
                return false;
            }
            // With sysn true, the given password is compared with the stored value as it is,
            // without passing through Encryptor.EncryptString.
            if (sysn)
            {
                if (user.Password != password)
                {
                    message = "密码输入错误";
                    return false;
                }
            }
            else
            {
                if (user.Password != Encryptor.EncryptString(password))
                {
                    message = "密码输入错误";
                    return false;
                }
            }
            // On success, message carries the user's ID instead of an error text.
            message = user.ID.ToString();
            return true;
        }
        /// <summary>
        /// PDA用户登录
        /// </summary>
        /// <param name="loginCode">企业登录编码</param>
        /// <param name="User">用户登录ID</param>
        /// <param name="password">登录密码</param>
        /// <param name="message">错误时的信息提示</param>
        /// <param name="CompanyName">企业名称</param>
        /// <returns></returns>
        public sys_user_info PDALogin(string loginCode, string User, string password, out string message,out string CompanyName,bool sysn = false)
        {
            // Both outputs start as "error". Unlike the other logins, no check returns early, and
            // each failing check overwrites strMessage, so the last failing check decides the
            // message. When every check passes, message stays "error".
            string strMessage="error";
            string strCompanyName="error";
            if (string.IsNullOrEmpty(loginCode))
            {
                strMessage = "企业登录编码不能为空";
            }
            if (string.IsNullOrEmpty(User))
            {
                strMessage = "用户登录名不能为空";
            }
            if (string.IsNullOrEmpty(password))
            {
                strMessage = "登录密码不能为空";
            }
            sys_company company = null;
            // The company is looked up only for a non-empty code; otherwise it stays null and is
            // reported as not existing.
            if (!string.IsNullOrEmpty(loginCode))
            {
                company = companyDAO.GetEntity(loginCode);
            }
            if (company == null || company.Flag == "D")
            {
                strMessage = "企业编码不存在";
            }
            else
            {
                // An expired company still gives its name to CompanyName, because the name is set
                // after the date check.
                if (company.ValidateDate < System.DateTime.Now)
                {
                    strMessage = "企业使用期限已过期";
              
                }
                strCompanyName = company.CompanyName;
         
            }

            sys_user_info user = null;
            // The user lookup uses GetEntityWeChat and needs both the code and the user name.
            if (!string.IsNullOrEmpty(loginCode)&&!string.IsNullOrEmpty(User))
            {
                user = userInfoDAO.GetEntityWeChat(loginCode, User);
            }
            // A later user failure replaces an earlier company message; for example, an expired
            // company with a wrong user name reports the user error.
            if (user == null || user.Flag == "D")
            {
                strMessage = "用户名或密码输入错误";
            }
            else
            {
                if (sysn)
                {
                    if (user.Password != password)
                    {
                        strMessage = "密码输入错误";
                    }
                }
                else
                {
                    if (user.Password != Encryptor.EncryptString(password))
                    {
                        strMessage = "密码输入错误";
                    }
                }

            }
            message = strMessage;
            CompanyName = strCompanyName;
             
            // The user is returned whenever the lookup found one, even when a company, flag or
            // password check set a message, so message is what tells the outcome. Null means no
            // user was found or the lookup was skipped.
            return user;
        }
        /// <summary>
        /// 微信用户登录
        /// </summary>
        /// <param name="loginCode">企业登录编码</param>
        /// <param name="loginId">用户登录ID</param>
        /// <param name="password">登录密码</param>
        /// <param name="message">必须为登录ID和错误时的信息提示</param>
        /// <returns></returns>
        public bool LoginWeChat(string loginCode, string loginId, string password, out string message,bool sysn=false)
        {
            // Uses the same checks and messages as the four-argument Login, except that the user
            // is loaded with GetEntityWeChat.
            if (string.IsNullOrEmpty(loginCode))
            {
                message = "企业登录编码不能为空";
                return false;
            }
            if (string.IsNullOrEmpty(loginId))
            {
                message = "用户登录名不能为空";
                return false;
            }
            if (string.IsNullOrEmpty(password))
            {
                message = "登录密码不能为空";
                return false;
            }
            var company = companyDAO.GetEntity(loginCode);
            if (company == null || company.Flag == "D")
            {
                message = "企业编码不存在";
                return false;
            }
            if (company.ValidateDate < System.DateTime.Now)
            {
                message = "企业使用期限已过期";
                return false;
            }
            var user = userInfoDAO.GetEntityWeChat(loginCode, loginId);
            if (user == null || user.Flag == "D")
            {
                message = "用户名或密码输入错误";
                return false;
            }
            if (sysn)
            {
                if (user.Password != password)
                {
                    message = "密码输入错误";
                    return false;
                }
            }
            else
            {
                if (user.Password != Encryptor.EncryptString(password))
                {
                    message = "密码输入错误";
                    return false;
                }
            }
            // As in Login, success puts the user's ID in message.
            message = user.ID.ToString();
            return true;
        }
        /// <summary>
        /// 分页查询用户
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public DataTable SelectUserBy(sys_user_info obj, int pageSize, int pageIndex, out int recordCount)
        {
            return userInfoDAO.SelectUserBy(obj, pageSize, pageIndex, out recordCount);
        }

        /// <summary>
        /// 更新用户
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int Update(sys_user_info obj)
        {
            return userInfoDAO.Update(obj);
        }
        /// <summary>
        /// 更新密码
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int UpdatePass(sys_user_info obj)
        {
            // Password changes go through UpdatePass, separate from the general Update.
            return userInfoDAO.UpdatePass(obj);
        }

        /// <summary>
        /// 插入用户
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int Insert(sys_user_info obj)
        {
            // Any exception from the DAO is dropped and 0 is returned.
            try
            {
                return userInfoDAO.Insert(obj);
            }
            catch
            {
            }
            return 0;
        }

        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="id"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public bool Delete(int id, string flag = "D")
        {
            // Builds an entity with only ID and Flag set, then uses the entity overload.
            sys_user_info entity = new sys_user_info();
            entity.ID = id;
            entity.Flag = flag;
            return Delete(entity);
        }

        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool Delete(sys_user_info obj)
        {
            return userInfoDAO.Delete(obj);
        }

        /// <summary>
        /// 用户名检查
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CheckName(sys_user_info obj)
        {
            var objs = userInfoDAO.CheckName(obj);
            // True whenever the DAO returns any object for the given user.
            if (objs != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 查询用户的客户组权限.
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <returns>客户组集合</returns>
        public DataTable SelectCustGroupByUserId(string userId)
        {
            return userInfoDAO.SelectCustGroupByUserId(userId);
        }

        /// <summary>
        /// Calls the DAO overload that takes no condition.
        /// </summary>
        public IList<sys_user_info> GetUserInfo()
        {
            return userInfoDAO.GetUserInfo();
        }

        /// <summary>
        /// The condition string is passed to the DAO unchanged.
        /// </summary>
        public IList<sys_user_info> GetUserInfo(string condition)
        {
            return userInfoDAO.GetUserInfo(condition);
        }
    }


}
