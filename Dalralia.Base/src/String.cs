using System;
using System.Linq;
using System.Text;

namespace Dalralia.Base
{
    /// <summary>
    /// 字符串帮助类库
    /// </summary>
    public partial class String
    {
        /// <summary>
        /// 截断字符串
        /// </summary>
        /// <param name="text">对象字符串</param>
        /// <param name="length">截断长度=位置</param>
        /// <param name="endCharCount">结束符号次数</param>
        /// <param name="endChar">结束符号</param>
        public static string Truncate(string text, int length, int endCharCount = 0, string endChar = ".")
        {

            // Whitespace-only text counts as empty, so no end mark is added.
            if (string.IsNullOrWhiteSpace(text)) return string.Empty;
            //指定字符串数量小于或等于需要截断的长度，返回原字符串
            if (text.Length <= length) return text;
            // Longer text is cut and gets the end mark; "abcde" with length 3 and count 2 gives "abc..".
            return text.Substring(0, length) + GetEndString(endCharCount, endChar);
        }

        /// <summary>
        /// 获取结束符号字符串
        /// </summary>
        private static string GetEndString(int endCharCount, string endChar)
        {
            StringBuilder builder = new StringBuilder();
            for (var i = 0; i < endCharCount; i++) builder.Append(endChar);
            return builder.ToString();
        }
    }
}
