using System;

namespace DotNet.Framework.Common
{
    /// <summary>
    /// 登录用户信息，登录后保存在 Session 中
    /// </summary>
    [Serializable]
    public class UserInfo
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserID { get; set; }

        /// <summary>
        /// 用户所属仓库代码
        /// </summary>
        public string DepotCode { get; set; }
    }
}
