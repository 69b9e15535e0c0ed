/*
 * Carries one role-to-function grant scoped to a company; the link IDs are strings while the row
 * ID is an int.
 */
using System;
using NORVATIA.VELRIZA.Common;
using DotNet.Framework.DataAccess;

namespace NORVATIA.VELRIZA.Authorization {
    /// <summary>
    /// 角色按钮权限实体类
    /// </summary>
    [Serializable]
    public class sys_role_to_functions {
        public int ID { get; set; }
        public string RoleID { get; set; }
        public string FunctionID { get; set; }
        public string CompanyID { get; set; }
    }
}
