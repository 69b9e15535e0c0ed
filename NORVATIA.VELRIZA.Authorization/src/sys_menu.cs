/*
 * Carries one menu item with its page path, parent, order, visibility and login flags; IsShow and
 * IsLogin are strings, not bools.
 */
using System;

namespace NORVATIA.VELRIZA.Authorization
{
	/// <summary>
	/// sys_menus:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
    public class sys_menu
    {
        public int ID { get; set; }
        public string MenuName { get; set; }
        public string PagePath { get; set; }
        public string ParentID { get; set; }
        public int OrderNo { get; set; }
        public string IsShow { get; set; }
        public string IsLogin { get; set; }
        public string SystemFlag { get; set; }
        public string Note { get; set; }
	}
}
