/*
 * Joins any sequence with a separator, and left-pads a number's text to a width.
 */
using System.Collections.Generic;

namespace DotNet.Framework.Common
{
    /// <summary>
    /// 字符串帮助类
    /// </summary>
    public static class StringHelper
    {
        /// <summary>
        /// 用分隔符连接列表中的各项
        /// </summary>
        public static string JoinBy<T>(IEnumerable<T> list, string separator)
        {
            return string.Join(separator, list);
        }

        /// <summary>
        /// 数字左补字符到指定长度，如 GetFullNumber(1, 4, '0') 得 "0001"
        /// </summary>
        public static string GetFullNumber(int number, int length, char padChar)
        {
            // Padding never shortens text, so 12345 with length 4 stays "12345".
            return number.ToString().PadLeft(length, padChar);
        }
    }
}
