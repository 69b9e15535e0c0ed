/*
 * Keeps role-to-menu grants consistent with the menu tree. Insert adds a grant only when no
 * matching grant exists, then walks up the parent chain and grants the role each ancestor menu it
 * lacks. DeleteBy first works out which roles and menus the condition covers and deletes the
 * matching grants. For each role it then removes parent grants that no longer have any granted
 * child, repeating upward. Menus are looked up through a new MenuBFO on each call.
 */
using System;
using System.Collections.Generic;
using DotNet.Framework.DataAccess;
using DotNet.Framework.Common;
using System.Linq;

namespace NORVATIA.VELRIZA.Authorization
{
    /// <summary>
    /// 角色菜单权限
    /// </summary>
    public class RoleToMenuBFO
    {
        private RoleToMenuDAO dao = new RoleToMenuDAO();
        /// <summary>
        /// 插入角色菜单权限
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int Insert(sys_role_to_menu obj)
        {
            // Any existing grant matching obj stops the insert with 0, and no parents are synced.
            IList<sys_role_to_menu> list = dao.SelectBy(obj);
            if (list != null && list.Count > 0)
            {
                return 0;
            }
            int retValue = dao.Insert(obj);
            // Parent grants are added only after the grant itself was inserted.
            if (retValue > 0)
            {
                SysnParentMenu(obj);
            }
            return retValue;
        }

        /// <summary>
        /// 条件删除角色菜单权限
        /// </summary>
        /// <param name="obj">sys_role_to_menu</param>
        /// <returns></returns>
        public bool DeleteBy(sys_role_to_menu obj)
        {
            // Role and menu ids are gathered before deleting, because after the delete SelectBy
            // would no longer find the rows.
            List<string> RoleIDs = new List<string>();//角色集合
            List<string> MenuIDs = new List<string>(); //菜单集合

            // Both ids set gives one pair. Only the role set looks up its granted menus. Only the
            // menu set looks up the roles holding it. Neither set returns false and deletes
            // nothing.
            if (!string.IsNullOrWhiteSpace(obj.RoleID) && !string.IsNullOrWhiteSpace(obj.MenuID))
            {
                RoleIDs.Add(obj.RoleID);
                MenuIDs.Add(obj.MenuID);
            }
            else if (!string.IsNullOrWhiteSpace(obj.RoleID) && string.IsNullOrWhiteSpace(obj.MenuID))
            {
                RoleIDs.Add(obj.RoleID);
                IList<sys_role_to_menu> pmlist = this.SelectBy(obj);
                if (pmlist != null)
                {
                    foreach (var item in pmlist)
                    {
                        MenuIDs.Add(item.MenuID);
                    }
                }
            }
            else if (string.IsNullOrWhiteSpace(obj.RoleID) && !string.IsNullOrWhiteSpace(obj.MenuID))
            {
                IList<sys_role_to_menu> prlist = this.SelectBy(obj);
                if (prlist != null)
                {
                    foreach (var item in prlist)
                    {
                        RoleIDs.Add(item.RoleID);
                    }
                }
                MenuIDs.Add(obj.MenuID);
            }
            else
            {
                return false;
            }

            // The delete uses the same condition as the lookups; parent cleanup runs only when the
            // delete reports success.
            if (dao.DeleteBy(obj))
            {
                foreach (var item in RoleIDs)
                {
                    SysnParentMenuForDelete(item, MenuIDs);
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// 清空角色菜单权限
        /// </summary>
        /// <param name="flag">标识</param>
        /// <param name="roleid">角色ID</param>
        public void DeleteByFlag(string flag, int roleid)
        {
            dao.DeleteByFlag(flag, roleid);
        }
        /// <summary>  
        /// 删除子菜单后判断如果所属父菜单是否需要删除
        /// </summary>
        /// <param name="roleid"></param>
        /// <param name="menuIDs"></param>
        /// <returns></returns>
        private void SysnParentMenuForDelete(string roleid, List<string> menuIDs)
        {
            if (string.IsNullOrWhiteSpace(roleid) || menuIDs == null || menuIDs.Count < 1)
            {
                return;
            }
            foreach (var item in menuIDs)
            {
                sys_menu menu = new MenuBFO().SelectByID(ConvertUtil.ToType<int>(item));
                // Menus that are not found, and top-level menus whose ParentID is empty or "0",
                // have no parent grant to check.
                if (menu == null || string.IsNullOrWhiteSpace(menu.ParentID) || "0".Equals(menu.ParentID))
                {
                    //根目录
                    continue;
                }
                sys_role_to_menu trm = new sys_role_to_menu();
                trm.RoleID = roleid;
                // The role's remaining grants are compared with every menu under the same parent.
                IList<sys_role_to_menu> plists = dao.SelectBy(trm);
                IList<sys_menu> children = new MenuBFO().SelectByCondition(new sys_menu { ParentID = menu.ParentID });
                // If the role still holds any sibling, the parent grant stays. Example: parent 5
                // has children 7 and 8; deleting 7 keeps 5 while 8 is granted, and deleting 8
                // afterwards removes 5.
                if (plists.Any(o => children.Any(c => c.ID.ToString() == o.MenuID)))
                {
                    continue;
                }
                trm.MenuID = menu.ParentID;
                if (dao.DeleteBy(trm))
                {
                    // The removed parent is then treated as a deleted child, so empty ancestors
                    // are removed level by level.
                    SysnParentMenuForDelete(roleid, new List<string> { menu.ParentID });
                }
            }
        }
        /// <summary>
        /// 查询角色菜单权限列表
        /// </summary>
        /// <param name="obj">sys_role_to_menu</param>
        /// <returns></returns>
        public IList<sys_role_to_menu> SelectBy(sys_role_to_menu obj)
        {
            return dao.SelectBy(obj);
        }
        /// <summary>
        /// 设置父菜单
        /// </summary>
        /// <param name="obj"></param>
        private void SysnParentMenu(sys_role_to_menu obj)
        {
            if (obj == null || string.IsNullOrWhiteSpace(obj.MenuID) || string.IsNullOrWhiteSpace(obj.RoleID))
            {
                return;
            }
            int mid = ConvertUtil.ToType<int>(obj.MenuID);
            // Ids below 1 are treated as the root, which has no parent to grant.
            if (mid < 1)
            {
                //根目录
                return;
            }
            sys_menu menu = new MenuBFO().SelectByID(mid);
            if (menu == null || string.IsNullOrWhiteSpace(menu.ParentID) || "0".Equals(menu.ParentID))
            {
                //根目录
                return;
            }
            // Collects the parent grants already handled during this walk.
            List<sys_role_to_menu> plists = new List<sys_role_to_menu>();

            SysnParentMenu(menu, obj, plists);
        }
        /// <summary>
        /// 递归设置父菜单
        /// </summary>
        /// <param name="menu"></param>
        private void SysnParentMenu(sys_menu menu, sys_role_to_menu rm, List<sys_role_to_menu> plists)
        {
            sys_menu parentMenu = new MenuBFO().SelectByID(ConvertUtil.ToType<int>(menu.ParentID));
            if (parentMenu == null)
            {
                //根目录
                return;
            }
            // A parent already handled in this walk ends the recursion, so a cycle in ParentID
            // cannot loop forever.
            if (plists.Find(o => o.MenuID == parentMenu.ID.ToString()) != null)
            {
                return;
            }
            sys_role_to_menu trm = new sys_role_to_menu();
            trm.RoleID = rm.RoleID;
            trm.MenuID = parentMenu.ID.ToString();
            IList<sys_role_to_menu> list = dao.SelectBy(trm);//判断是否为空
            // An existing parent grant is not inserted again, but the walk still continues upward,
            // so missing grandparents are filled in.
            if (list != null && list.Count > 0)
            {
                plists.Add(trm);
                SysnParentMenu(parentMenu, rm, plists);
            }
            else
            {
                //添加到集合
                if (dao.Insert(trm) > 0)
                {
                    // The walk goes on only after a successful insert; a failed insert stops it at
                    // this level.
                    plists.Add(trm);
                    SysnParentMenu(parentMenu, rm, plists);
                }                
            }
        }
    }
}
