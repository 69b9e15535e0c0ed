/*
 * Runs ADO.NET commands against one connection string through a provider factory given by
 * subclasses. Commands come from GetSqlStringCommand or GetStoredProcCommand, take parameters
 * through the Add*Parameter helpers, and are then passed to an Execute method, which attaches a
 * connection and runs them. Without an explicit DbTransaction, the connection comes from
 * GetOpenConnection. That is either the one TransactionScopeConnections keeps for the ambient
 * transaction, or a newly opened one that ConnectionWrapper disposes when the call ends. Overloads
 * taking a DbTransaction run on that transaction's connection and leave its lifetime to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Transactions;
using System.Data.SqlClient;
using NORVATIA.Framework.DataAccess.Properties;

namespace NORVATIA.Framework.DataAccess
{
    public abstract class Database
    {
        private readonly string connectionString;
        private readonly DbProviderFactory dbProviderFactory;

        /// <summary>
        /// Pairs a connection with a flag saying whether Dispose should dispose it. The flag is
        /// false for connections owned by an ambient transaction or by an open reader, so using
        /// blocks can wrap both kinds alike.
        /// </summary>
        protected class ConnectionWrapper : IDisposable
        {
            private readonly DbConnection connection;
            private readonly bool disposeConnection;

            public ConnectionWrapper(DbConnection connection, bool disposeConnection)
            {
                this.connection = connection;
                this.disposeConnection = disposeConnection;
            }

            public DbConnection Connection
            {
                get { return connection; }
            }

            #region IDisposable 成员

            public void Dispose()
            {
                if (disposeConnection)
                    connection.Dispose();
            }

            #endregion
        }

        /// <summary>
        /// An empty or null connection string raises ArgumentException, and a null factory raises
        /// ArgumentNullException.
        /// </summary>
        public Database(string connectionString, DbProviderFactory dbProviderFactory)
        {
            if (string.IsNullOrEmpty(connectionString))
                throw new ArgumentException(Resources.ExceptionNullOrEmptyString, "connectionString");
            if (dbProviderFactory == null)
                throw new ArgumentNullException("dbProviderFactory");

            this.connectionString = connectionString;
            this.dbProviderFactory = dbProviderFactory;
        }

        public string ConnectionString
        {
            get { return connectionString; }
        }

        /// <summary>
        /// Returns a closed connection of the provider's type; the caller opens and disposes it.
        /// </summary>
        public DbConnection CreateConnection()
        {
            DbConnection dbConn = dbProviderFactory.CreateConnection();
            dbConn.ConnectionString = connectionString;
            return dbConn;
        }

        public DataAdapter CreateAdapter()
        {
            return dbProviderFactory.CreateDataAdapter();
        }

        /// <summary>
        /// Copies every row of dt into tableName with SqlBulkCopy, always over SqlConnection
        /// whatever provider this instance uses. An empty connStr falls back to ConnectionString.
        /// Each source column maps to the destination column of the same name, so each column of dt
        /// has to exist in the table. Returns true after a successful write; failures are rethrown
        /// rather than reported through the return value.
        /// </summary>
        public bool BulkInsert(DataTable dt, string tableName, string connStr = "")
        {
            bool result = false;
            try
            {
                if (string.IsNullOrEmpty(connStr))
                {
                    connStr = ConnectionString;
                }

                //连接在事务范围结束之后才关闭：Mono 的 System.Transactions 在范围内关闭已登记的连接时会回滚共享事务并抛出异常
                using (SqlConnection sqlconn = new SqlConnection(connStr))
                {
                    using (var scope = new TransactionScope())
                    {
                        // Opened inside the scope so the connection enlists in the scope's
                        // transaction.
                        sqlconn.Open();
                        using (var sqlbulkCopy = new SqlBulkCopy(sqlconn))
                        {
                            //设置要插入的表的名字
                            sqlbulkCopy.DestinationTableName = tableName;
                            //插入多少行则发送服务器一次，这里设置5万行
                            sqlbulkCopy.BatchSize = 50000;
                            //执行超时
                            sqlbulkCopy.BulkCopyTimeout = 180;
                            //设置数据和表的字段的一一对应关系
                            for (int i = 0; i < dt.Columns.Count; i++)
                            {
                                sqlbulkCopy.ColumnMappings.Add(dt.Columns[i].ColumnName, dt.Columns[i].ColumnName);
                            }
                            //把内存数据插入数据库中
                            sqlbulkCopy.WriteToServer(dt);
                            result = true;
                            sqlbulkCopy.Close();
                            // Reached only after WriteToServer succeeds; leaving the scope without
                            // Complete rolls the copy back.
                            scope.Complete();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        #region 添加参数

        /// <summary>
        /// The parameter starts as DBNull.Value.
        /// </summary>
        public void AddInParameter(DbCommand command, string name, DbType dbType)
        {
            AddInParameter(command, name, dbType, null);
        }

        public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
        {
            DbParameter dbParameter = CreateParameter(name, dbType, ParameterDirection.Input, value);
            command.Parameters.Add(dbParameter);
        }

        /// <summary>
        /// Starts as DBNull.Value; after execution, read the result with GetParameterValue under
        /// the same name.
        /// </summary>
        public void AddOutParameter(DbCommand command, string name, DbType dbType)
        {
            AddOutParameter(command, name, dbType, null);
        }

        public void AddOutParameter(DbCommand command, string name, DbType dbType, object value)
        {
            DbParameter dbParameter = CreateParameter(name, dbType, ParameterDirection.Output, value);
            command.Parameters.Add(dbParameter);
        }

        public void ClearParameter(DbCommand command)
        {
            if (command == null)
                throw new ArgumentNullException("command");
            command.Parameters.Clear();
        }

        /// <summary>
        /// The name goes through BuildParameterName so subclasses can change naming in one place. A
        /// null value becomes DBNull.Value, the form ADO.NET uses for SQL NULL.
        /// </summary>
        public DbParameter CreateParameter(string name, DbType dbType, ParameterDirection parameterDirection, object value)
        {
            DbParameter dbParameter = dbProviderFactory.CreateParameter();
            dbParameter.ParameterName = BuildParameterName(name);
            dbParameter.DbType = dbType;
            dbParameter.Direction = parameterDirection;
            dbParameter.Value = value ?? DBNull.Value;
            return dbParameter;
        }
        #endregion

        #region 分页方法

        /// <summary>
        /// Wraps text in Oracle ROWNUM paging from DbPager.OraclePager whatever this instance's
        /// provider. Pages start at 1; for example, pageSize 20 and pageIndex 2 return rows 21 to
        /// 40, each with an extra column n. Parameters are added as given, so their names must
        /// match placeholders in text.
        /// </summary>
        public DataSet DataPager(string text, List<DbParameter> dbParams, int pageSize, int pageIndex)
        {
            string pagerString = DbPager.OraclePager(text, pageIndex, pageSize);
            DbCommand command = GetSqlStringCommand(pagerString);

            foreach (var item in dbParams)
            {
                command.Parameters.Add(item);
            }

            return ExecuteDataSet(command);
        }

        #endregion

        /// <summary>
        /// The command has no connection until an Execute method attaches one.
        /// </summary>
        public DbCommand GetSqlStringCommand(string query)
        {
            if (string.IsNullOrEmpty(query))
                throw new ArgumentException(Resources.ExceptionNullOrEmptyString, "query");
            return CreateCommandByCommandType(CommandType.Text, query);
        }

        public DbCommand GetStoredProcCommand(string storedProcedureName)
        {
            if (string.IsNullOrEmpty(storedProcedureName))
                throw new ArgumentException(Resources.ExceptionNullOrEmptyString, "storedProcedureName");
            return CreateCommandByCommandType(CommandType.StoredProcedure, storedProcedureName);
        }

        /// <summary>
        /// Looks the parameter up under BuildParameterName(name), matching how CreateParameter
        /// named it. Output values are filled only after the command has run.
        /// </summary>
        public object GetParameterValue(DbCommand command, string name)
        {
            DbParameter parameter = command.Parameters[BuildParameterName(name)];
            return parameter.Value;
        }

        #region 返回dataset
        /// <summary>
        /// 返回dataset
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public DataSet ExecuteDataSet(DbCommand command)
        {
            // The adapter fills from the already open connection, one DataTable per result set.
            // The wrapper then disposes that connection unless an ambient transaction owns it.
            using (var wrapper = GetOpenConnection())
            {
                PrepareCommand(command, wrapper.Connection);
                DbDataAdapter dbDataAdapter = dbProviderFactory.CreateDataAdapter();
                DataSet result = new DataSet();
                dbDataAdapter.SelectCommand = command;
                dbDataAdapter.Fill(result);
                return result;
            }
        }
        #endregion

        public int ExecuteNonQuery(DbCommand command)
        {
            using (var wrapper = GetOpenConnection())
            {
                PrepareCommand(command, wrapper.Connection);
                return DoExecuteNonQuery(command);
            }
        }

        /// <summary>
        /// Runs on transaction.Connection inside that transaction; commit, rollback and closing
        /// stay with the caller.
        /// </summary>
        public int ExecuteNonQuery(DbCommand command, DbTransaction transaction)
        {
            PrepareCommand(command, transaction);
            return DoExecuteNonQuery(command);
        }

        /// <summary>
        /// Builds a text command, adds each parameter from dbParams, and runs it with the same
        /// connection handling as ExecuteNonQuery(DbCommand).
        /// </summary>
        public int ExecuteNonQuery(string text, IList<DbParameter> dbParams)
        {
            DbCommand command = GetSqlStringCommand(text);
            foreach (var item in dbParams)
            {
                command.Parameters.Add(item);
            }
            using (var wrapper = GetOpenConnection())
            {
                PrepareCommand(command, wrapper.Connection);
                return DoExecuteNonQuery(command);
            }
        }

        /// <summary>
        /// The reader still needs the connection after return, so the wrapper is never disposed
        /// here. Outside a transaction the connection is new, and CloseConnection ties it to the
        /// reader, so closing the reader releases it. Inside an ambient transaction the connection
        /// is shared, so Default behavior leaves it open and it is disposed when the transaction
        /// completes.
        /// </summary>
        public IDataReader ExecuteReader(DbCommand command)
        {
            ConnectionWrapper wrapper = GetOpenConnection(false);
            try
            {
                PrepareCommand(command, wrapper.Connection);
                if (System.Transactions.Transaction.Current != null)
                    return DoExecuteReader(command, CommandBehavior.Default);
                return DoExecuteReader(command, CommandBehavior.CloseConnection);
            }
            catch (Exception ex)
            {
                //事务范围共享的连接留给事务范围关闭
                if (System.Transactions.Transaction.Current == null)
                    wrapper.Connection.Close();
                throw ex;
            }
        }

        /// <summary>
        /// Default behavior leaves the transaction's connection open after the reader closes.
        /// </summary>
        public IDataReader ExecuteReader(DbCommand command, DbTransaction transaction)
        {
            PrepareCommand(command, transaction);
            return DoExecuteReader(command, CommandBehavior.Default);
        }

        public object ExecuteScalar(DbCommand command)
        {
            using (ConnectionWrapper wrapper = GetOpenConnection())
            {
                PrepareCommand(command, wrapper.Connection);
                return DoExecuteScalar(command);
            }
        }

        public object ExecuteScalar(DbCommand command, DbTransaction transaction)
        {
            PrepareCommand(command, transaction);
            return DoExecuteScalar(command);
        }

        /// <summary>
        /// Produces XML whose root is ArrayOf plus entityName, with one entityName element per row;
        /// DataReaderSerializer decides which fields appear.
        /// </summary>
        public string ExecuteXmlData(string entityName, DbCommand command)
        {
            using (var wrapper = GetOpenConnection())
            {
                PrepareCommand(command, wrapper.Connection);
                return DoExecuteXmlData(entityName, command);
            }
        }

        public string ExecuteXmlData(string entityName, DbCommand command, DbTransaction transaction)
        {
            PrepareCommand(command, transaction);
            return DoExecuteXmlData(entityName, command);
        }

        public string ExecuteXmlData(string entityName, string query, IList<DbParameter> dbParams)
        {
            DbCommand command = GetSqlStringCommand(query);
            foreach (var item in dbParams)
            {
                command.Parameters.Add(item);
            }

            using (var wrapper = GetOpenConnection())
            {
                PrepareCommand(command, wrapper.Connection);
                return DoExecuteXmlData(entityName, command);
            }
        }

        #region 执行操作

        protected int DoExecuteNonQuery(DbCommand command)
        {
            try
            {
                return command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private IDataReader DoExecuteReader(DbCommand command, CommandBehavior cmdBehavior)
        {
            try
            {
                return command.ExecuteReader(cmdBehavior);
            }
            catch
            {
                throw;
            }
        }

        private object DoExecuteScalar(DbCommand command)
        {
            try
            {
                return command.ExecuteScalar();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// entityName is checked before anything runs. The reader uses Default behavior because the
        /// caller's wrapper or transaction owns the connection. The finally block closes the reader
        /// even when reading or serializing fails, so the connection is free for its owner to
        /// dispose.
        /// </summary>
        private string DoExecuteXmlData(string entityName, DbCommand command)
        {
            if (string.IsNullOrEmpty(entityName))
                throw new ArgumentException(Resources.ExceptionNullOrEmptyString, "entityName");
            IDataReader reader = null;
            try
            {
                reader = DoExecuteReader(command, CommandBehavior.Default);
                DataReaderSerializer serializer = new DataReaderSerializer(entityName);
                while (reader.Read())
                {
                    serializer.AppendReader(reader);
                }
                return serializer.GetXml();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        #endregion

        /// <summary>
        /// Returns the name unchanged. Subclasses may override it; CreateParameter and
        /// GetParameterValue both go through it, so their names always agree.
        /// </summary>
        protected virtual string BuildParameterName(string name)
        {
            return name;
        }

        #region 私有

        /// <summary>
        /// Only attaches the connection and does not open it, so callers pass an open one.
        /// </summary>
        private static void PrepareCommand(DbCommand command, DbConnection connection)
        {
            if (command == null)
                throw new ArgumentNullException("command");
            if (connection == null)
                throw new ArgumentNullException("connection");

            command.Connection = connection;
        }

        /// <summary>
        /// Takes the connection from the transaction before setting it, so the command's connection
        /// and transaction always match.
        /// </summary>
        private static void PrepareCommand(DbCommand command, DbTransaction transaction)
        {
            if (command == null)
                throw new ArgumentNullException("command");
            if (transaction == null)
                throw new ArgumentNullException("transaction");

            PrepareCommand(command, transaction.Connection);
            command.Transaction = transaction;
        }

        private DbCommand CreateCommandByCommandType(CommandType commandType, string commandText)
        {
            DbCommand command = dbProviderFactory.CreateCommand();
            command.CommandType = commandType;
            command.CommandText = commandText;
            return command;
        }
        #endregion

        private ConnectionWrapper GetOpenConnection()
        {
            return GetOpenConnection(true);
        }

        //DataReader无法关闭连接，当关闭连接时DataReader会抛异常
        private ConnectionWrapper GetOpenConnection(bool disposeInnerConnection)
        {
            // Inside an ambient transaction, the shared connection is returned with disposal off
            // whatever disposeInnerConnection says; TransactionScopeConnections disposes it when
            // the transaction completes.
            DbConnection connection = TransactionScopeConnections.GetConnection(this);
            if (connection != null)
                return new ConnectionWrapper(connection, false);

            return new ConnectionWrapper(GetNewOpenConnection(), disposeInnerConnection);
        }

        /// <summary>
        /// Opens a fresh connection with no caching; TransactionScopeConnections uses it to fill
        /// its per-transaction map. If Open throws, the connection is closed before the exception
        /// propagates.
        /// </summary>
        internal DbConnection GetNewOpenConnection()
        {
            DbConnection dbConnection = null;
            try
            {
                dbConnection = CreateConnection();
                dbConnection.Open();
            }
            catch (Exception ex)
            {
                if (dbConnection != null)
                    dbConnection.Close();
                throw ex;
            }

            return dbConnection;
        }
    }

}
