/*
 * Marker for classes and properties; DataTableHelper.CreateModelProperty keeps only the properties
 * carrying it.
 */
using System;

namespace DotNet.Framework.DataAccess
{
    /*****************************************************************************/
    /** 对字段属性进行批量操作时需要加上该定义，用于确定属性与数据字段的对应关系
     */
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, Inherited = true)]
    public class TableColumnAttribute : Attribute
    {
        public string Description { get; set; }
    }
}
