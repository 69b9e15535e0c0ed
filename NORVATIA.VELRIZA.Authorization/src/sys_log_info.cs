/*
 * Carries one log entry: the page path, a title, the message text, an integer type and who created
 * it when.
 */
using System;

namespace NORVATIA.VELRIZA.Authorization
{
	/// <summary>
	/// sys_log_info:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
    public class sys_log_info
    {
        public int id { get; set; }
        public string page_path { get; set; }
        public string log_title { get; set; }
        public string log_info { get; set; }
        public int log_type { get; set; }
        public string create_person { get; set; }
        public DateTime create_date { get; set; }
    }
}
