/*
 * Reads settings from the running program's configuration file, either single appSettings values
 * (raw or converted) or all key/value pairs under an XPath from the configuration root.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Xml;

namespace DotNet.Framework.Common
{
    /// <summary>
    /// 读取运行程序配置文件(App.config / Web.config)中的设置
    /// </summary>
    public static class SettingHelper
    {
        /// <summary>
        /// 读取 appSettings 中的值并转换为 T；键不存在时返回 T 的默认值
        /// </summary>
        public static T GetValueBy<T>(string key)
        {
            string value = ConfigurationManager.AppSettings[key];
            if (value == null)
                return default(T);
            // Conversion uses the current culture and throws when the text does not parse; for
            // example, "abc" read as int throws FormatException rather than returning default.
            return (T)Convert.ChangeType(value, typeof(T));
        }

        /// <summary>
        /// 读取 appSettings 中的值；键不存在时返回 false
        /// </summary>
        public static bool TryGet(string key, out string value)
        {
            value = ConfigurationManager.AppSettings[key];
            return value != null;
        }

        /// <summary>
        /// 读取配置文件中某节点下的 key/value 设置，path 为自 configuration 起的路径，如 "jssettings/setting"
        /// </summary>
        public static Dictionary<string, string> LoadConfigs(string path)
        {
            Dictionary<string, string> configs = new Dictionary<string, string>();
            XmlDocument doc = new XmlDocument();
            // Loads the AppDomain's configuration file directly as XML, so elements outside
            // declared configuration sections can still be read.
            doc.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            foreach (XmlElement node in doc.DocumentElement.SelectNodes(path))
            {
                // A repeated key keeps the last value read; a missing attribute reads as an empty
                // string.
                configs[node.GetAttribute("key")] = node.GetAttribute("value");
            }
            return configs;
        }
    }
}
