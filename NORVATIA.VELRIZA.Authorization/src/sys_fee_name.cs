/*
 * Carries one fee-name row as lower-case auto-properties matching column-style names, with no
 * validation.
 */
using System;

namespace NORVATIA.VELRIZA.Authorization
{
	/// <summary>
	/// sys_fee_name:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
    public class sys_fee_name
    {
        public int id { get; set; }
        public string fee_name { get; set; }
        public string fee_type { get; set; }
        public string fee_note { get; set; }
        public string company_id { get; set; }
        public string dept_id { get; set; }
        /// <summary>
        /// Non-nullable, so an unset date reads as DateTime.MinValue.
        /// </summary>
        public DateTime create_date { get; set; }
        public string create_person { get; set; }
	}
}
