/*
 * Reads and writes function records through named statements in the authorization SQL map. Most
 * methods pass their argument straight to one statement. SelectByUser packs a user ID and a page
 * path into a Hashtable. Update and Delete turn the base row count into an ID or a bool.
 */
using System.Collections;
using System.Collections.Generic;
using DotNet.Framework.Common;
using DotNet.Framework.DataAccess;

namespace NORVATIA.VELRIZA.Authorization
{
    public class FunctionDAO : BaseIBatisDao<sys_functions>
    {
        public FunctionDAO()
            : base(Common.SqlMapManager.AUTHORIZATION_MAP)
        { }

        /// <summary>
        /// 根据条件获取功能
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public IList<sys_functions> SelectBy(sys_functions obj)
        {
            return GetList("select_sys_functions_by", obj);
        }

        /// <summary>
        /// 根据用户获取功能
        /// </summary>
        /// <param name="userid">用户ID</param>
        /// <returns></returns>
        public IList<sys_functions> SelectByUser(string userid, string pagepath)
        {
            // The lowercase keys userid and pagepath must match the parameter names that the
            // mapped statement reads.
            Hashtable ht = new Hashtable();
            ht.Add("userid", userid);
            ht.Add("pagepath", pagepath);

            return GetList("select_sys_functions_byuser", ht);
        }

        /// <summary>
        /// 根据ID查找
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public sys_functions SelectByID(int id)
        {
            return GetModelById("select_sys_functions", id);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int Update(sys_functions obj)
        {
            // Returns the function's ID on success instead of the row count; 0 means no row was
            // updated.
            if (this.Update("update_sys_functions", obj) > 0)
                return obj.ID;
            return 0;
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int Insert(sys_functions obj)
        {
            return this.Insert("insert_sys_functions", obj);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Delete(int id)
        {
            // True only when at least one row was deleted, so an unknown ID gives false.
            return this.Delete("delete_sys_functions", id) > 0;
        }

        /// <summary>
        /// 检查功能
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public sys_functions Check(sys_functions obj)
        {
            // The whole object is passed as the check parameter, so the statement can test any of
            // its fields.
            return GetModelById("select_sys_functions_chk", obj);
        }

    }
}
