/*
 * Makes three calls on the common library and prints their results: two parameter lookups going
 * opposite ways between code and name, one query taking two strings, and one templated SMS send.
 */
using System;
using System.Configuration;
using System.IO;
using NORVATIA.VELRIZA.Common;

namespace Examples
{
    /// <summary>
    /// NORVATIA.VELRIZA.Common 示例: 海关代码查询, 部门数据范围, 发送短信
    /// </summary>
    class Program
    {
        static void Main()
        {
            Console.WriteLine(ParamConstValue.GetNameByCode(ParamType.CURR, "142") + " " + ParamConstValue.GetCodeByName(ParamType.COUNTRY, "中国"));
            Console.WriteLine(DataCtrlHelper.SelectDoCtrl("admin", "t"));
            // The template text has one placeholder, {0}, so the message array passed below must
            // carry exactly one value.
            Ez.Logs.SMS.Template template = new Ez.Logs.SMS.Template("T01", "您的验证码是{0}");
            Console.WriteLine(SMS_Helper.GetInstance().SMS("13800000000", new[] { "1234" }, template)
                + " in " + Path.GetFullPath(ConfigurationManager.AppSettings["SmsOutbox"]));
        }
    }
}
