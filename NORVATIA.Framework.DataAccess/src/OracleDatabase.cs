using System.Data.OracleClient;
using System.Data.Common;
using NORVATIA.Framework.DataAccess.Properties;

namespace NORVATIA.Framework.DataAccess
{
    /// <summary>
    /// 操作数据库的实体
    /// </summary>
    internal class OracleDatabase : Database
    {
        /// <summary>
        /// 实例化构造函数
        /// </summary>
        /// <param name="connectionString">数据库连接字符串</param>
        public OracleDatabase(string connectionString)
            : base(connectionString, OracleClientFactory.Instance)
        {
        }
    }
}
