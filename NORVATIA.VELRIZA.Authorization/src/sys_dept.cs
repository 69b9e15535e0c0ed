/*
 * Carries one department as auto-properties with no validation; DeptDAO passes it both as a result
 * row and as a filter.
 */
using System;
using NORVATIA.VELRIZA.Common;
using DotNet.Framework.DataAccess;

namespace NORVATIA.VELRIZA.Authorization {
    /// <summary>
    /// 部门设置实体类
    /// </summary>
    [Serializable]
    public class sys_dept {
        public int ID { get; set; }
        public string DeptName { get; set; }
        public string CompanyID { get; set; }
        public string Flag { get; set; }
        /// <summary>
        /// ParentID is a string although ID is an int.
        /// </summary>
        public string ParentID { get; set; }
        public string CreatePerson { get; set; }
        public Nullable<DateTime> CreateDate { get; set; }
        public string LastUpdatePerson { get; set; }
        public Nullable<DateTime> LastUpdateDate { get; set; }
    }
}
