/*
 * Carries one named switch and its value, both as strings, so callers interpret the value
 * themselves.
 */
using System;
using NORVATIA.VELRIZA.Common;
using DotNet.Framework.DataAccess;

namespace NORVATIA.VELRIZA.Authorization {
    /// <summary>
    /// 开启系统设置实体类
    /// </summary>
    [Serializable]
    public class sys_switch_config {
        public int id { get; set; }
        public string switch_name { get; set; }
        public string switch_value { get; set; }
    }
}
