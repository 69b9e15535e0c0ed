/*
 * Carries one role-to-department link; both IDs are strings while the row ID is an int.
 */
using System;

namespace NORVATIA.VELRIZA.Authorization {
    /// <summary>
    /// 角色权限实体类
    /// </summary>
    [Serializable]
    public class sys_role_to_dept {
        public int ID { get; set; }
        public string RoleID { get; set; }
        public string DeptID { get; set; }
    }
}
