/*
 * Carries one user account: login and profile fields, company, department, customer group and
 * depot links, status flags and audit data, all as unvalidated auto-properties.
 */
using System;
using NORVATIA.VELRIZA.Common;
using DotNet.Framework.DataAccess;

namespace NORVATIA.VELRIZA.Authorization {
    /// <summary>
    /// 用户实体类
    /// </summary>
    [Serializable]
    public class sys_user_info {
        public int ID { get; set; }
        public string LoginID { get; set; }
        public string Password { get; set; }
        public string RealName { get; set; }
        public string Gender { get; set; }
        public string UserType { get; set; }
        public string Tel { get; set; }
        public string MobileNum { get; set; }
        public string Email { get; set; }
        public string Fax { get; set; }
        public string CompanyID { get; set; }
        public string DeptID { get; set; }
        public string CustGroupID { get; set; }
        public string DepotCode { get; set; }
        public string Flag { get; set; }
        public string Note { get; set; }
        /// <summary>
        /// CreateDate is non-nullable and reads as DateTime.MinValue if unset, while LastUpdateDate
        /// can be null.
        /// </summary>
        public DateTime CreateDate { get; set; }
        public string CreatePerson { get; set; }
        public Nullable<DateTime> LastUpdateDate { get; set; }
        public string LastUpdatePerson { get; set; }
        public string Hierarchy { get; set; }
        /// <summary>
        /// Defaults to false when not set.
        /// </summary>
        public bool IS_SMS { get; set; }//是否接受短信
    }
}
