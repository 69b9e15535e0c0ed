/*
 * Turns a possibly null or blank object into a typed value: formatValue supplies a fallback for
 * missing input, then each converter trims the text and parses it as int, double, decimal,
 * DateTime or bool. Missing input becomes "0" for the numeric parsers and "" for the others.
 */
using System;

namespace Dalralia.Base
{
    public class ValueFormatter
    {
        public static object formatValue(object Value,bool isNum=false)
        {
            object val = null;
            // A value counts as missing when it is null or its text is empty, so null and "" give
            // "0" when isNum is set and "" otherwise. Any other value is returned unchanged, not
            // converted.
            if (Value == null || string.IsNullOrEmpty(Value.ToString()))
                val = isNum ? "0" : "";
            else
                val = Value;
            return val;
        }

        public static int IntFormat(object Value)
        {
            return int.Parse(formatValue(Value,true).ToString().Trim());
        }

        public static string strFormat(object Value)
        {
            return formatValue(Value).ToString().Trim();
        }

        public static DateTime DtFormat(object Value)
        {
            return DateTime.Parse(strFormat(Value));
        }

        public static DateTime DtDefault(object Value, DateTime defaultDateTime)
        {
            // Text that is blank after trimming returns the supplied default instead of being
            // parsed. strFormat runs again for the parse.
            if (string.IsNullOrEmpty(strFormat(Value)))
            {
                return defaultDateTime;
            }
            else
            {
                return DateTime.Parse(strFormat(Value));
            }
        }

        public static  double DeFormat(object Value)
        {
            return double.Parse(formatValue(Value,true).ToString().Trim());
        }

        public static  decimal DlFormat(object Value)
        {
            return decimal.Parse(formatValue(Value, true).ToString().Trim());
        }

        public static bool boolFormat(object Value)
        {
            return bool.Parse(strFormat(Value));
        }
    }
}
