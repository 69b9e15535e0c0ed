/*
 * Calls three helpers in turn and prints each result: a static string method given a text, two
 * numbers and a separator, an instance method given a count, and a factory whose result is only
 * tested against null.
 */
using System;
using NORVATIA.Jobs.Print.LORLENEX;
using NORVATIA.Jobs.Services.Dataaccess;

namespace Examples
{
    /// <summary>
    /// 作业帮助类示例: 字符串分段, 取后几位, Access 数据库工厂
    /// </summary>
    class Program
    {
        static void Main()
        {
            Console.WriteLine(StringHelper.StringTruncat("NORVATIA-LORLENEX-0001", 10, 8, " / "));
            Console.WriteLine(new StringHelper().GetLastStr("NORVATIA-LORLENEX-0001", 4));
            Console.WriteLine(AccessFacrory.CreateCompanyDB() != null ? "CompanyDB opened" : "");
            try
            {
                // Any exception from this second factory call is caught and only its message is
                // printed, so Main still ends normally.
                AccessFacrory.CreateCustoms2004();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
    }
}
