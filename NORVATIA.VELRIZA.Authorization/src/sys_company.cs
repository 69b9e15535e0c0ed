/*
 * Carries one company's settings as auto-properties with no validation; every field is a string
 * except the three dates.
 */
using System;

namespace NORVATIA.VELRIZA.Authorization {
    /// <summary>
    /// 公司参数设置实体类
    /// </summary>
    [Serializable]
    public class sys_company {

        public string LoginCode { get; set; }
        public string SName { get; set; }
        public string CompanyCode { get; set; }
        public string CompanyName { get; set; }
        public string EnName { get; set; }
        public string CompanyType { get; set; }
        public string Tel { get; set; }
        public string WebSite { get; set; }
        public string Fax { get; set; }
        public string LinkMan { get; set; }
        public string Email { get; set; }
        public string EnAddress { get; set; }
        public string Address { get; set; }
        public string Note { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime ValidateDate { get; set; }
        public string Flag { get; set; }
        public DateTime CreateDate { get; set; }
        public string CreatePerson { get; set; }
        /// <summary>
        /// LastUpdateDate alone of the three dates is nullable, so it can hold null while the other
        /// two cannot.
        /// </summary>
        public Nullable<DateTime> LastUpdateDate { get; set; }
        public string LastUpdatePerson { get; set; }
    }
}
