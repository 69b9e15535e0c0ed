using System.Collections.Generic;
using Hc = System.Collections;
using DotNet.Framework.DataAccess;
using DotNet.Framework.Common;

namespace NORVATIA.VELRIZA.Authorization
{
    /// <summary>
    /// 菜单
    /// </summary>
    public class MenuBFO
    {
        /// <summary>
        /// All members delegate to this one DAO instance.
        /// </summary>
        private MenuDAO dao = new MenuDAO();
        /// <summary>
        /// 查询全部菜单项
        /// </summary>
        /// <returns></returns>
        public IList<sys_menu> SelectAllMenu()
        {
            return dao.SelectAllMenu();
        }

        /// <summary>
        /// 查询所有菜单及菜单对应的用户角色权限树
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public IList<sys_menu> SelectByUser(int userID)
        {
            return dao.SelectByUser(userID);
        }

        /// <summary>
        /// 根据条件查询菜单项
        /// </summary>
        /// <param name="cond">sys_menu</param>
        /// <returns></returns>
        public IList<sys_menu> SelectByCondition(sys_menu cond)
        {
            return dao.SelectByCondition(cond);
        }

        /// <summary>
        /// 查询根菜单项
        /// </summary>
        /// <param name="systemFlag">应用程序标识</param>
        /// <returns></returns>
        public IList<sys_menu> SelectByCondition(string systemFlag)
        {
            // A ParentID of "0" marks a root menu, so only top-level items of the given system are
            // returned.
            sys_menu cond = new sys_menu();
            cond.SystemFlag = systemFlag;
            cond.ParentID = "0";
            return SelectByCondition(cond);
        }

        /// <summary>
        /// 根据菜单名称分页查询菜单项
        /// </summary>
        /// <param name="menuName">菜单名称</param>
        /// <param name="systemFlag">应用程序标识</param>
        /// <param name="pageSize">含页记录数</param>
        /// <param name="pageIndex">页索引</param>
        /// <param name="recordCount">记录统计</param>
        /// <returns></returns>
        public System.Data.DataTable SelectMenuBy(string menuName, string systemFlag, int pageSize, int pageIndex, out int recordCount)
        {
            // recordCount is filled by the DAO with the total number of matches across pages.
            return dao.SelectMenuBy(menuName, systemFlag, pageSize, pageIndex, out recordCount);
        }

        /// <summary>
        /// 根据ID查询菜单项
        /// </summary>
        /// <param name="id">菜单项ID</param>
        /// <returns></returns>
        public sys_menu SelectByID(int id)
        {
            return dao.SelectByID(id);
        }

        /// <summary>
        /// 更新菜单项
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int Update(sys_menu obj)
        {
            return dao.Update(obj);
        }

        /// <summary>
        /// 插入菜单项
        /// </summary>
        /// <param name="obj">菜单对象</param>
        /// <returns></returns>
        public int Insert(sys_menu obj)
        {
            // Exceptions from the DAO are not caught here and reach the caller.
            return dao.Insert(obj);
        }

        /// <summary>
        /// 删除菜单项
        /// </summary>
        /// <param name="id">菜单ID</param>
        /// <returns></returns>
        public bool Delete(int id)
        {
            return dao.Delete(id);
        }

        /// <summary>
        /// 菜单检查
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool CheckName(sys_menu obj)
        {
            var objs = dao.CheckName(obj);
            // Any non-null result from the DAO counts as a name match. Its contents are not
            // inspected.
            if (objs != null)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 企业角色未选模块菜单
        /// </summary>
        /// <returns>菜单项IList</returns>
        public IList<sys_menu> SelectRoleUnuseModule(Hc::Hashtable hashtable)
        {
            // The hashtable is passed to the DAO unchanged. Its keys must be the ones the DAO
            // query reads.
            return dao.SelectRoleUnuseModule(hashtable);
        }
    }
}
