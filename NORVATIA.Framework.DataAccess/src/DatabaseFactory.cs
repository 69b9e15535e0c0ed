/*
 * Builds Database instances either from the application's connectionStrings configuration or from
 * an explicit connection string and DatabaseType. Keyed lookups are cached in a static dictionary
 * under a lock, so repeated calls for the same configured connection return one shared instance
 * across threads. The explicit overload creates a new instance on every call.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using NORVATIA.Framework.DataAccess.Properties;

namespace NORVATIA.Framework.DataAccess
{
    public class DatabaseFactory
    {
        private DatabaseFactory()
        {
        }

        /// <summary>
        ///使用默认的配置创建数据库实例
        /// </summary>
        /// <returns></returns>
        public static Database CreateInstance()
        {
            // Uses the connection string entry named Default.
            return CreateInstance(defaultDbKey);
        }

        /// <summary>
        ///根据配置文件的connectionstringsKey创建数据库实例
        /// </summary>
        /// <returns></returns>
        public static Database CreateInstance(string connectionKey)
        {
            // The cache key is the connection string, not the configuration key. Two keys with the
            // same string therefore share one instance, built from the provider of whichever key
            // was requested first.
            lock (dicDatabase)
            {
                ConnectionStringSettings connSetting = ConfigurationManager.ConnectionStrings[connectionKey];
                // A missing key raises ConfigurationErrorsException. A providerName matching
                // neither constant raises NotImplementedException, and nothing is cached.
                if (connSetting == null)
                    throw new ConfigurationErrorsException("connections不存在" + connectionKey + "节点");

                string connStr = connSetting.ConnectionString;

                Database db;
                if (!dicDatabase.TryGetValue(connStr, out db))
                {
                    //根据配置文件的providerName值创建不同类型的数据库连接实例
                    if (connSetting.ProviderName == oraclePrividerName)
                    {
                        db = CreateInstance(connStr, DatabaseType.Oracle);
                    }
                    else if (connSetting.ProviderName == mssqlPrividerName)
                    {
                        db = CreateInstance(connStr, DatabaseType.MsSql);
                    }
                    else
                    {
                        throw new NotImplementedException(connSetting.ProviderName + Resources.ExceptionTypeNotExists);
                    }
                    dicDatabase.Add(connStr, db);
                }
                return db;
            }
        }

        /// <summary>
        ///使用传入的连接字符串创建相应连接实例
        /// </summary>
        /// <param name="connection">数据库连接字符串</param>
        /// <param name="databaseType"></param>
        /// <returns></returns>
        public static Database CreateInstance(string connection, DatabaseType databaseType)
        {
            // Never cached; any DatabaseType other than Oracle or MsSql raises
            // NotImplementedException.
            if (databaseType == DatabaseType.Oracle)
            {
                return new OracleDatabase(connection);
            }
            else if (databaseType == DatabaseType.MsSql)
            {
                return new SqlDatabase(connection);
            }
            else
            {
                throw new NotImplementedException(databaseType.ToString() + Resources.ExceptionTypeNotExists);
            }
        }

        //缓存数据库实例
        private static Dictionary<string, Database> dicDatabase = new Dictionary<string, Database>();

        /// <summary>
        ///默认的连接字符串键值
        /// </summary>
        private static readonly string defaultDbKey = "Default";

        /// <summary>
        /// Compared exactly, case included, with providerName from configuration.
        /// </summary>
        private static readonly string oraclePrividerName = "System.Data.OracleClient";
        private static readonly string mssqlPrividerName = "System.Data.SqlClient";
    }
}
