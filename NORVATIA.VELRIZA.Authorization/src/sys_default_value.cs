/*
 * Carries one stored default value naming the page and control it belongs to, with the owning
 * company and creator.
 */
using System;

namespace NORVATIA.VELRIZA.Authorization
{
	/// <summary>
	/// 参数设置实体类
	/// </summary>
	[Serializable]
    public class sys_default_value
    {
        public int ID { get; set; }
        public string PageName { get; set; }
        public string ControlID { get; set; }
        public string DefaultValue { get; set; }
        public string CreatePerson { get; set; }
        public string CompanyID { get; set; }
        public DateTime CreateDate { get; set; }
	}
}
