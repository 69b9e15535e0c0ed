/*
 * Carries one user-to-role link; UserID and RoleID are strings while ID is an int.
 */
using System;
using NORVATIA.VELRIZA.Common;
using DotNet.Framework.DataAccess;

namespace NORVATIA.VELRIZA.Authorization {
    /// <summary>
    /// 用户权限实体类
    /// </summary>
    [Serializable]
    public class sys_user_to_role {
        public int ID { get; set; }
        public string UserID { get; set; }
        public string RoleID { get; set; }

    }
}
