/*
 * Reads and writes menu records through named statements in the authorization SQL map, via the
 * generic base DAO. Lookups take no argument, a user ID, a condition object or a caller's
 * Hashtable. SelectMenuBy builds its Hashtable from a name and a system flag, and turns the page
 * number into a row offset. Update and Delete turn the base row count into an ID or a bool.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using DotNet.Framework.Common;
using DotNet.Framework.DataAccess;

namespace NORVATIA.VELRIZA.Authorization
{
    public class MenuDAO : BaseIBatisDao<sys_menu>
    {
        public MenuDAO()
            : base(Common.SqlMapManager.AUTHORIZATION_MAP)
        { }

        /// <summary>
        /// 获取所有菜单
        /// </summary>
        /// <returns></returns>
        public IList<sys_menu> SelectAllMenu()
        {
            return GetList("select_all_sys_menu", null);
        }

        /// <summary>
        /// 根据用户获取菜单
        /// </summary>
        /// <returns></returns>
        public IList<sys_menu> SelectByUser(int userID)
        {
            // The int user ID itself is the statement parameter, with no wrapping object.
            return GetList("select_sys_menu_by_userID", userID);
        }

        /// <summary>
        /// 根据条件获取菜单
        /// </summary>
        /// <param name="cond"></param>
        /// <returns></returns>
        public IList<sys_menu> SelectByCondition(sys_menu cond)
        {
            return GetList("select_sys_menu_by", cond);
        }

        /// <summary>
        /// 分页查询菜单
        /// </summary>
        /// <param name="menuName">菜单名称</param>
        /// <returns></returns>
        public DataTable SelectMenuBy(string menuName, string systemFlag, int pageSize, int pageIndex, out int recordCount)
        {
            Hashtable ht = new Hashtable();
            // The keys MenuName and SystemFlag must match the names used by select_pager_sys_menu.
            // The offset pageIndex * pageSize makes the page index zero-based: pageSize 10 with
            // pageIndex 3 starts at row 30.
            ht.Add("MenuName", menuName);
            ht.Add("SystemFlag", systemFlag);
            return ExecuteQueryForDataSet("select_pager_sys_menu", ht, pageIndex * pageSize, pageSize, out recordCount);
        }

        /// <summary>
        /// 根据ID查找
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public sys_menu SelectByID(int id)
        {
            return GetModelById("select_sys_menu", id);
        }

        /// <summary>
        /// 更新菜单
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int Update(sys_menu obj)
        {
            // Returns the menu's ID when a row changed, and 0 otherwise.
            if (this.Update("update_sys_menu", obj) > 0)
                return obj.ID;
            return 0;
        }

        /// <summary>
        /// 插入菜单
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int Insert(sys_menu obj)
        {
            return this.Insert("insert_sys_menu", obj);
        }

        /// <summary>
        /// 删除菜单
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Delete(int id)
        {
            // True only when at least one row was deleted.
            return this.Delete("delete_sys_menu", id) > 0;
        }

        /// <summary>
        /// 检查菜单名称
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public sys_menu CheckName(sys_menu obj)
        {
            // The whole menu object is the parameter of the name check.
            return GetModelById("check_sys_menu_name", obj);
        }


        public IList<sys_menu> SelectRoleUnuseModule(Hashtable hashtable)
        {
            // The caller's Hashtable goes to the statement as it is, so its keys must match what
            // SelectRoleUnuseModule expects.
            return GetList("SelectRoleUnuseModule", hashtable);
        }


    }
}
