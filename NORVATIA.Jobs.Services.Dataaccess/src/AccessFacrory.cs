/*
 * Creates AccessHelper objects for three databases, each found by a fixed setting key. Every
 * public factory method passes its key to one private lookup, which reads the connection string
 * through SettingHelper. The lookup throws when the key is empty or when no setting is found.
 */
using DotNet.Framework.Common;
using System;
namespace NORVATIA.Jobs.Services.Dataaccess
{
    /// <summary>
    /// AccessFacrory
    /// 访问工厂类
    /// </summary>
    public class AccessFacrory
    {
        /// <summary>
        /// 得到海关数据库
        /// </summary>
        public static AccessHelper CreateCustoms2004()
        {
            return CreateDatabase("CustomData2004");
        }
        /// <summary>
        /// 得到企业数据库
        /// </summary>
        public static AccessHelper CreateCompanyDB()
        {
            return CreateDatabase("CompanyDB");
        }

        /// <summary>
        /// 参数数据库
        /// </summary>
        public static AccessHelper CreateParameterDB()
        {
            return CreateDatabase("ParameterDB");
        }

        private static AccessHelper CreateDatabase(string keyName)
        {
            if (string.IsNullOrEmpty(keyName))
                throw new ArgumentNullException("keyName不能为空");
            string connString = string.Empty;
            // Each successful lookup builds a new AccessHelper from the string it found. Nothing
            // is cached, so every call returns a separate instance.
            if (SettingHelper.TryGet(keyName, out connString))
            {
                return new AccessHelper(connString);
            }
            else
            {
                throw new Exception(keyName + "数据库不存在");
            }
        }
    }
}
