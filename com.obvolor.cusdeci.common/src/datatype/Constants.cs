/*
 * Shared, precompiled Regex patterns for checking field text. The class is abstract, so it is used
 * only through its static fields.
 */
using System.Text.RegularExpressions;

namespace com.obvolor.cusdeci.common.datatype
{
    /// <summary>
    /// 此类为经常使用的类型通过程序进行校验时提供了类似正则表达式的方式进行
    /// 编写 数字：^[0-9]*$  例:"1,2...""
    /// 数字：^\d*$  （包括1前面的零）
    /// 小数: ^\d*[0-9](|\.\d*[0-9]|,\d*[0-9])?$  例："1234.465"
    /// 数字+字母：^[0-9a-zA-Z]*$
    /// 字符串：^.*$
    /// </summary>
    public abstract class Constants
    {
        //数字
        public static readonly Regex digitregex = new Regex("^[0-9]*$");
        /// <summary>
        /// In .NET, \d also matches non-ASCII Unicode digits, unlike [0-9] in digitregex.
        /// </summary>
        public static readonly Regex numregex = new Regex(@"^\d*$");
        /// <summary>
        /// Example: "1234.465" and "12,5" match, but "1." does not, because the value must end in a
        /// digit.
        /// </summary>
        public static readonly Regex realregex = new Regex("^\\d*[0-9](|\\.\\d*[0-9]|,\\d*[0-9])?$");
        /// <summary>
        /// The first branch allows up to 14 integer digits with no leading zero and up to 5
        /// decimals. The second allows a nonzero value below 1 with up to 5 decimals, such as
        /// "0.00001" or ".5", but not "0.0".
        /// </summary>
        public static readonly Regex real14_5regex = new Regex(@"(^[1-9]\d{0,13}(|\.\d{1,5})$)" +
            @"|(^0?\.((0000[1-9])|(000[1-9]\d{0,1})|(00[1-9]\d{0,2})|(0[1-9]\d{0,3})|([1-9]\d{0,4}))$)");
        /// <summary>
        /// Leading zeros and the empty string match here.
        /// </summary>
        public static readonly Regex real14_5Zregex = new Regex(@"(^\d{0,14}(|\.\d{1,5})$)");
        public static readonly Regex coderegex = new Regex("^[0-9a-zA-Z]*$");
        /// <summary>
        /// One or more characters in the range U+4E00 to U+9FA5.
        /// </summary>
        public static readonly Regex charactersregex = new Regex("^[\u4e00-\u9fa5]+$");
        /// <summary>
        /// Checks the form only: year 1000 to 9999, month 00 to 12, day 00 to 31, so "2020-02-31"
        /// matches.
        /// </summary>
        public static readonly Regex dateregex = new Regex(@"^[1-9]\d{3}-(0[0-9]|1[0-2])-([0-2][0-9]|3[0-1])$");
        public static readonly Regex stringregex = new Regex("^.*$");
        /// <summary>
        /// 原始单据预录入号，9位数字。
        /// </summary>
        public static readonly Regex preentryidregex = new Regex(@"^\d{9,9}$");
        /// <summary>
        /// 进出口岸代码，4位数字。
        /// 前2位为关区代码
        /// </summary>
        public static readonly Regex ieportregex = new Regex("^("+
            @"(0[1-24-9])|(1[59])|(2[2-39])|(3[1357])|(4[02679])|(5[1-37])|(6[047-8])|(7[29])|(8[0368])|(9[04-7])"+
            @")\d{2,2}$");
    }
}
