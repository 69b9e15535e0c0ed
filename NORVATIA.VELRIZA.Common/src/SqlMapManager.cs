using System;
using DotNet.Framework.Common;

namespace NORVATIA.VELRIZA.Common
{
    /// <summary>
    /// sqlmap配置管理类.
    /// </summary>
    public class SqlMapManager
    {
        /// <summary>
        /// 权限数据映射.
        /// </summary>
        public static readonly string AUTHORIZATION_MAP = SettingHelper.GetValueBy<string>("norvatia_velriza_authorization_map");

        /// <summary>
        /// 基本数据映射.
        /// </summary>
        public static readonly string JBXX_MAP = SettingHelper.GetValueBy<string>("norvatia_velriza_base_map");

        /// <summary>
        /// WMS映射.
        /// </summary>
        public static readonly String WMS_MAP = SettingHelper.GetValueBy<string>("norvatia_Wms_map");
    }
}
