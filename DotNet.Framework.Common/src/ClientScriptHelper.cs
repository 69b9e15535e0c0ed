/*
 * Keeps the Page given at construction, the page whose client script this helper serves.
 */
using System.Web.UI;

namespace DotNet.Framework.Common
{
    /// <summary>
    /// 页面客户端脚本帮助类
    /// </summary>
    public class ClientScriptHelper
    {
        private Page _page;

        /// <summary>
        /// 以脚本所属页面构造
        /// </summary>
        public ClientScriptHelper(Page page)
        {
            _page = page;
        }
    }
}
