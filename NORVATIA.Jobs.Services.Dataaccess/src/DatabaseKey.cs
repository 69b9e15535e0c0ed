/*
 * Reads two setting values through SettingHelper once, when the type is first initialized, and
 * exposes them as public static string fields.
 */
using DotNet.Framework.Common;
namespace NORVATIA.Jobs.Services.Dataaccess
{
    public class DatabaseKey
    {
        /// <summary>
        /// 单证业务数据库
        /// </summary>
        public static string LORLENEX_DB = SettingHelper.GetValueBy<string>("LORLENEX_DB");

        /// <summary>
        /// 打印机
        /// </summary>
        public static string Printer = SettingHelper.GetValueBy<string>("Printer");
    }
}
