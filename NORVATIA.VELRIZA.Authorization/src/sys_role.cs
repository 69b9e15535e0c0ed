using System;
using NORVATIA.VELRIZA.Common;
using DotNet.Framework.DataAccess;

namespace NORVATIA.VELRIZA.Authorization {
    /// <summary>
    /// 角色设置实体类
    /// </summary>
    [Serializable]
    public class sys_role {
        /// <summary>
        /// 主键
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// 角色名称
        /// </summary>
        public string RoleName { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public string CreatePerson { get; set; }
        /// <summary>
        /// 创建日期
        /// </summary>
        public Nullable<DateTime> CreateDate { get; set; }
        /// <summary>
        /// 公司ID
        /// </summary>
        public string CompanyID { get; set; }
    }
}
