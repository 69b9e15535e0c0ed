/*
 * Carries one system entry: its flag, display name and an int order number that defaults to 0.
 */
using System;

namespace NORVATIA.VELRIZA.Authorization
{
	/// <summary>
	/// sys_system_infos:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
    public class sys_system_info
    {
        public int ID { get; set; }
        public string SystemFlag { get; set; }
        public string SystemName { get; set; }
        public int OrderNo { get; set; }
	}
}
