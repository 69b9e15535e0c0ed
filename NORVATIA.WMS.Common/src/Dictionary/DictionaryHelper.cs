/*
 * Serves dictionary entries to pages. Lookups and drop-down binding both go through
 * DictionaryCache, so they see whatever the background refresh last loaded, and a type that is not
 * yet cached is loaded the first time it is asked for.
 */
using System.Collections.Generic;
using NORVATIA.WMS.Common.Web;
using NORVATIA.WMS.Model.BaseData;
using System.Collections.Specialized;
using System.Web.UI.WebControls;

namespace NORVATIA.WMS.Common.Dictionary
{
    /// <summary>
    /// 字典帮助类，使用字典时，推荐使用此类
    /// </summary>
    public class DictionaryHelper
    {
        private static StringCollection _RemoveColumns = null;

        /// <summary>
        /// Built once and then shared, so an item that any caller adds or removes stays changed for
        /// every later caller of this property.
        /// </summary>
        public static StringCollection RemoveColumns
        {
            get
            {
                if (_RemoveColumns == null)
                {
                    // Filled before it is published, so another thread never sees a part-filled list.
                    StringCollection columns = new StringCollection();
                    columns.Add("行号");
                    columns.Add("操作人");
                    columns.Add("裁剪(1-是，0-否)");
                    _RemoveColumns = columns;
                }
                return _RemoveColumns;
            }
        }

        /// <summary>
        /// 获取字典类型下的全部条目
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static IList<TCode> GetDictionary(string type)
        {
            return DictionaryCache.GetDictionary(type);
        }
        /// <summary>
        /// 根据字典类型和字典ID获取字典名
        /// </summary>
        /// <param name="type"></param>
        /// <param name="ID"></param>
        /// <returns></returns>
        public static string GetValue(string type, string ID)
        {
            // Scans the cached entries of the type in order and returns the name of the first
            // entry whose CodeId equals ID by case-sensitive string comparison.
            IList<TCode> list = GetDictionary(type);
            foreach (TCode c in list)
            {
                if (c.CodeId == ID)
                {
                    return c.CodeName;
                }
            }
            // With no match the method returns the ID itself, so GetValue(type, "X") with no entry
            // "X" gives back "X" rather than null.
            return ID;
        }

        /// <summary>
        /// 根据数据字典类型绑定下拉框，不带缺省选项
        /// </summary>
        /// <param name="dropDownList"></param>
        /// <param name="type"></param>
        public static void BindDropDownList(DropDownList dropDownList, string type)
        {
            BindDropDownList(dropDownList, type, DropDownListTypeEnum.None);
        }
        /// <summary>
        /// 根据数据字典类型绑定下拉框
        /// </summary>
        /// <param name="dropDownList"></param>
        /// <param name="type"></param>
        /// <param name="listType"></param>
        public static void BindDropDownList(DropDownList dropDownList, string type, DropDownListTypeEnum listType)
        {
            // CodeId becomes each item's value and CodeName its text. This overload passes an
            // empty head value, so an All or Select head item is inserted at index 0 with value
            // "", while None adds no head item.
            DropDownListHelper.BindDropDownList(dropDownList, GetDictionary(type), "CodeId", "CodeName", listType);
        }
    }
}
