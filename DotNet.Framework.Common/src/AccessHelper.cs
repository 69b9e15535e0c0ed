/*
 * Holds the connection string of an Access database, set once at construction.
 */
namespace DotNet.Framework.Common
{
    /// <summary>
    /// Access 数据库访问帮助类
    /// </summary>
    public class AccessHelper
    {
        private readonly string connectionString;

        public AccessHelper(string connectionString)
        {
            this.connectionString = connectionString;
        }
    }
}
