/*
 * Database bound to the SqlClient factory, so its connections, commands and parameters are SQL
 * Server types.
 */
using System.Data.SqlClient;
using System.Data.Common;
using NORVATIA.Framework.DataAccess.Properties;

namespace NORVATIA.Framework.DataAccess
{
    internal class SqlDatabase : Database
    {
        public SqlDatabase(string connectionString)
            : base(connectionString, SqlClientFactory.Instance)
        {
        }
    }
}
