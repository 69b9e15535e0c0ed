/*
 * Turns a list of objects into a DataTable for bulk insert. Reflection makes one column per
 * property name of the element type, and each object becomes one row. CreateTable<T> builds its
 * columns from the unfiltered property list, while CreateModelProperty keeps only properties
 * marked with TableColumnAttribute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Reflection;

namespace DotNet.Framework.DataAccess
{
    public class DataTableHelper
    {
        /*****************************************************************************/
        /** 批量插入数据时，需要获取需要插入的列属性
        */
        private static IList<string> CreateModelProperty<T>(T obj) where T : class
        {
            IList<string> listField = new List<string>();
            BindingFlags flags = BindingFlags.Instance
                             | BindingFlags.Static
                             | BindingFlags.Public
                             | BindingFlags.NonPublic;
            Type type = typeof(T);
            PropertyInfo[] props = type.GetProperties(flags);
            foreach (PropertyInfo prop in props)
            {
                //只要定义了属性，就可以批量插入，这样易于维护       
                object[] attrs = prop.GetCustomAttributes(typeof(TableColumnAttribute), true);
                if (attrs != null && attrs.Length > 0)
                {
                    listField.Add(prop.Name);
                }
            }
            return listField;
        }
        /// <summary>
        /// Lists every property name, public or not and instance or static, with no attribute
        /// check; obj is not read, only typeof(T).
        /// </summary>
        private static IList<string> CreateModelPropertyNew<T>(T obj) where T : class
        {
            IList<string> listField = new List<string>();
            BindingFlags flags = BindingFlags.Instance
                             | BindingFlags.Static
                             | BindingFlags.Public
                             | BindingFlags.NonPublic;
            Type type = typeof(T);
            PropertyInfo[] props = type.GetProperties(flags);
            foreach (PropertyInfo prop in props)
            {
                listField.Add(prop.Name);

            }
            return listField;
        }

        /// <summary>
        /// Columns get a name only, so each has the default string type and stored values are
        /// converted to text.
        /// </summary>
        private static DataTable CreateTable(IList<string> listColumns)
        {
            DataTable dataTable = new DataTable();
            for (int i = 0; i < listColumns.Count; i++)
            {
                dataTable.Columns.Add(new System.Data.DataColumn(listColumns[i]));
            }
            return dataTable;
        }

        public static DataTable CreateTable<T>(IList<T> listModels) where T : class
        {
            // default(T) is null for a class; the helper reads only typeof(T), so the argument
            // carries no data.
            IList<string> listColumns = CreateModelPropertyNew(default(T));
            DataTable dataTable = CreateTable(listColumns);

            BindingFlags flags = BindingFlags.Instance
                               | BindingFlags.Static
                               | BindingFlags.Public
                               | BindingFlags.NonPublic;
            Type type = typeof(T);
            PropertyInfo[] props = type.GetProperties(flags);

            foreach (T model in listModels)
            {
                DataRow dataRow = dataTable.NewRow();
                foreach (PropertyInfo prop in props)
                {
                    string propName = prop.Name;
                    // Both lists come from GetProperties with the same flags, so every property
                    // passes this check; it matters only if the column list is filtered.
                    if (listColumns.Contains(propName))
                    {
                        object value = prop.GetValue(model, null);
                        dataRow[propName] = value;
                    }
                }
                // An empty list yields a table with all columns and no rows.
                dataTable.Rows.Add(dataRow);
            }
            return dataTable;
        }
    }


}
