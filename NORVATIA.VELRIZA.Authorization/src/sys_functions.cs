/*
 * Carries one function entry that ties a control ID to a menu and a page name and path; every
 * property is a plain auto-property.
 */
using System;

namespace NORVATIA.VELRIZA.Authorization
{
	/// <summary>
	/// sys_functions:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
    public class sys_functions
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string ControlID { get; set; }
        public string MenuID { get; set; }
        public string PageName { get; set; }
        public string PagePath { get; set; }
	}
}
