/*
 * Carries one role-to-menu link; RoleID and MenuID are strings while ID is an int.
 */
using System;
using NORVATIA.VELRIZA.Common;
using DotNet.Framework.DataAccess;

namespace NORVATIA.VELRIZA.Authorization {
    /// <summary>
    /// 角色菜单权限实体类
    /// </summary>
    [Serializable]
    public class sys_role_to_menu {
        public int ID { get; set; }
        public string RoleID { get; set; }
        public string MenuID { get; set; }
    }
}
