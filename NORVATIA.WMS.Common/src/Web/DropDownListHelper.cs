using System.Web.UI.WebControls;

namespace NORVATIA.WMS.Common.Web
{
    /// <summary>
    /// 下拉框选项类型。
    /// None为无选项
    /// All为全部
    /// Select为请选择
    /// </summary>
    public enum DropDownListTypeEnum
    {
        /// <summary>
        /// 下拉框无选项
        /// </summary>
        None = 1,

        /// <summary>
        /// 下拉框选项为全部
        /// </summary>
        All = 2,

        /// <summary>
        /// 下拉框选项为请选择
        /// </summary>
        Select = 3
    }

    /// <summary>
    /// DropDownList帮助类
    /// </summary>
    public class DropDownListHelper
    {
        /// <summary>
        /// 获取DropDownList的表头
        /// </summary>
        /// <param name="listType"></param>
        /// <returns></returns>
        public static ListItem GetListItem(DropDownListTypeEnum listType)
        {
            // The default header value is "-1", so pages can tell "no choice" apart from any real
            // code.
            return GetListItem("-1", listType);
        }
        /// <summary>
        /// 获取DropDownList的表头
        /// </summary>
        /// <param name="headValue"></param>
        /// <param name="listType"></param>
        /// <returns></returns>
        public static ListItem GetListItem(string headValue, DropDownListTypeEnum listType)
        {
            if (listType == DropDownListTypeEnum.All)
            {
                return new ListItem("--全部--", headValue);
            }
            else if (listType == DropDownListTypeEnum.Select)
            {
                return new ListItem("--请选择--", headValue);
            }
            // None yields no header item; callers must check for null.
            return null;
        }
        /// <summary>
        /// 绑定下拉框，不带默认选项
        /// </summary>
        /// <param name="dropDownList"></param>
        /// <param name="dataSource"></param>
        /// <param name="value"></param>
        /// <param name="text"></param>
        public static void BindDropDownList(DropDownList dropDownList, object dataSource, string value, string text)
        {
            BindDropDownList(dropDownList, dataSource, value, text, DropDownListTypeEnum.None);
        }
        /// <summary>
        /// 绑定下拉框，5参(下拉框控件，数据源，值字段，文本字段，表头值)，不带默认选项
        /// </summary>
        /// <param name="dropDownList"></param>
        /// <param name="dataSource"></param>
        /// <param name="value"></param>
        /// <param name="text"></param>
        /// <param name="headValue"></param>
        public static void BindDropDownList(DropDownList dropDownList, object dataSource, string value, string text, string headValue)
        {
            BindDropDownList(dropDownList, dataSource, value, text, headValue, DropDownListTypeEnum.None);
        }
        /// <summary>
        /// 绑定下拉框
        /// </summary>
        /// <param name="dropDownList"></param>
        /// <param name="dataSource"></param>
        /// <param name="text"></param>
        /// <param name="value"></param>
        /// <param name="listType"></param>
        public static void BindDropDownList(DropDownList dropDownList, object dataSource, string value, string text, string headValue, DropDownListTypeEnum listType)
        {
            // Clearing first stops items from an earlier binding from piling up on postback.
            dropDownList.Items.Clear();

            dropDownList.DataSource = dataSource;
            dropDownList.DataTextField = text;
            dropDownList.DataValueField = value;
            // Binding must come before the insert, because DataBind replaces the whole item list.
            dropDownList.DataBind();

            ListItem NewItem = GetListItem(headValue, listType);
            if (NewItem != null)
            {
                // The header goes in at index 0 so it shows first and is selected by default.
                dropDownList.Items.Insert(0, GetListItem(headValue, listType));
            }
        }
        /// <summary>
        /// 绑定下拉框
        /// </summary>
        /// <param name="dropDownList"></param>
        /// <param name="dataSource"></param>
        /// <param name="text"></param>
        /// <param name="value"></param>
        /// <param name="listType"></param>
        public static void BindDropDownList(DropDownList dropDownList, object dataSource, string value, string text, DropDownListTypeEnum listType)
        {
            // With this overload the header value is an empty string, not the "-1" that
            // GetListItem(listType) uses.
            BindDropDownList(dropDownList, dataSource, value, text, "", listType);
        }
    }
}
