/*
 * Converts loosely typed values, such as database fields, to a requested type, returning a default
 * instead of throwing for null, DBNull, or text that fails to parse or fit.
 */
using System;
using System.Globalization;

namespace DotNet.Framework.Common
{
    /// <summary>
    /// 类型转换帮助类
    /// </summary>
    public static class ConvertUtil
    {
        /// <summary>
        /// 将值转换为 T（如 "0001" 转为 1）；null、DBNull 或无法转换时返回 defaultValue
        /// </summary>
        public static T ToType<T>(object value, T defaultValue = default(T))
        {
            if (value == null || value is DBNull)
                return defaultValue;
            if (value is T)
                return (T)value;
            // For int? the target becomes int, and the boxed int result then unboxes to int?.
            Type type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            try
            {
                string text = value as string;
                if (text != null)
                    value = text.Trim();
                // " 0012 " is trimmed to "0012" and parses as 12 under invariant culture;
                // "99999999999" as int overflows and gives defaultValue.
                return (T)Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                return defaultValue;
            }
        }
    }
}
