/*
 * Carries one flow-name row, including its display flag and the owning company and department,
 * with no validation.
 */
using System;

namespace NORVATIA.VELRIZA.Authorization
{
	/// <summary>
	/// sys_flow_name:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
    public class sys_flow_name
    {
        public int id { get; set; }
        public string flow_name { get; set; }
        public string flow_flag { get; set; }
        /// <summary>
        /// An int, so an unset order reads as 0.
        /// </summary>
        public int flow_order { get; set; }
        public string is_show { get; set; }
        public string company_id { get; set; }
        public string dept_id { get; set; }
        public DateTime create_date { get; set; }
        public string create_person { get; set; }
	}
}
