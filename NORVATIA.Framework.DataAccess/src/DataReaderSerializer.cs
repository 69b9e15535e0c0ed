/*
 * Turns the rows of an IDataReader into one XML string, with one element per row and one child
 * element per field, named after its column. The caller advances the reader and calls AppendReader
 * once per row. GetXml wraps everything collected so far in a root element named ArrayOf plus the
 * table name. It can be called more than once, and each call returns every row appended up to
 * then.
 */
using System;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;

namespace NORVATIA.Framework.DataAccess
{
    /// <summary>
    /// 实体结果集序列化成XML格式的字符串
    /// </summary>
    internal class DataReaderSerializer
    {
        /// <summary>
        /// 表名称
        /// </summary>
        private string tableName;

        /// <summary>
        /// Holds the field elements of the current row only; AppendReader recreates it for every
        /// row.
        /// </summary>
        private StringBuilder itemBuilder;

        /// <summary>
        /// XML文档结构
        /// </summary>
        private readonly string XML_TEMPLETE = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>\r\n<ArrayOf{0}>{1}\r\n</ArrayOf{0}>";

        /// <summary>
        /// 实体或属性的XML结构
        /// </summary>
        private readonly string ITEM_TEMPLETE = "\r\n<{0}>{1}</{0}>";

        private StringBuilder xmlBuilder = new StringBuilder();

        //特殊String字符+CDData
        private Regex xmlReg = new Regex(@"<|>|&|""|'");

        public DataReaderSerializer(string tableName)
        {
            this.tableName = tableName;
        }

        /// <summary>
        /// 读取DataReader中一条记录添加到XML中
        /// </summary>
        /// <param name="reader"></param>
        public void AppendReader(IDataReader reader)
        {
            if (reader != null)
            {
                itemBuilder = new StringBuilder();
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    // Null, DBNull and whitespace-only values get no element at all, so a row made
                    // only of such fields becomes an empty element.
                    if (reader[i] == null || reader[i] == DBNull.Value || reader[i].ToString().Trim() == string.Empty)
                    {
                        continue;
                    }

                    // Dates go through ToString and TryParse and are written as
                    // yyyy-MM-ddTHH:mm:ss, dropping fractional seconds. A date that does not parse
                    // back is left out.
                    if (reader[i].GetType().FullName == "System.DateTime")
                    {
                        DateTime dateTimeValue;
                        bool isValid = DateTime.TryParse(reader[i].ToString(), out dateTimeValue);
                        if (isValid)
                        {
                            itemBuilder.AppendFormat(ITEM_TEMPLETE, reader.GetName(i), dateTimeValue.ToString("yyyy-MM-ddTHH:mm:ss"));
                        }
                    }
                    else
                    {
                        string fieldValue = reader[i].ToString();
                        // Values containing any of < > & " ' are wrapped in CDATA. Each ]]> is
                        // split across two sections, so a]]>b becomes
                        // <![CDATA[a]]]]><![CDATA[>b]]>.
                        if (xmlReg.IsMatch(fieldValue))
                        {
                            itemBuilder.AppendFormat(ITEM_TEMPLETE, reader.GetName(i), "<![CDATA[" + fieldValue.Replace("]]>", "]]]]><![CDATA[>") + "]]>");
                        }
                        else
                        {
                            itemBuilder.AppendFormat(ITEM_TEMPLETE, reader.GetName(i), fieldValue);
                        }
                        fieldValue = null;
                    }
                }
                //将实体XML添加到列表
                xmlBuilder.AppendFormat(ITEM_TEMPLETE, tableName, itemBuilder + "\r\n");
            }
        }

        /// <summary>
        /// 得到XML格式字符串
        /// </summary>
        /// <returns>XML格式字符串</returns>
        public string GetXml()
        {
            return string.Format(XML_TEMPLETE, tableName, xmlBuilder);
        }
    }
}
