// Stand-in for IBatisNet.DataMapper sessions (not served here): written from the calls of 002 and the DAOs.
// A session owns one SqlConnection (created at once, opened by OpenConnection) and may hold one transaction.
// Inside an IBatisNet TransactionScope it borrows the scope's connection and transaction instead.
using System;
using System.Data;
using System.Data.SqlClient;
using IBatisNet.Common;
using IBatisNet.Common.Transaction;

namespace IBatisNet.DataMapper
{
    public interface ISqlMapSession : IDalSession
    {
        ISqlMapper SqlMapper { get; }
    }

    public class SqlMapSession : ISqlMapSession
    {
        private readonly ISqlMapper _sqlMapper;
        private readonly bool _scoped;
        private SqlConnection _connection;
        private SqlTransaction _transaction;
        private bool _transactionStarted;

        public SqlMapSession(ISqlMapper sqlMapper)
        {
            _sqlMapper = sqlMapper;
            _scoped = TransactionScope.TryJoin(sqlMapper.DataSource.ConnectionString, out _connection, out _transaction);
        }

        public ISqlMapper SqlMapper
        {
            get { return _sqlMapper; }
        }

        public IDataSource DataSource
        {
            get { return _sqlMapper.DataSource; }
        }

        public IDbConnection Connection
        {
            // This is always a SqlConnection, where IBatisNet creates the connection through the
            // configured provider.
            get { return _connection ?? (_connection = new SqlConnection(DataSource.ConnectionString)); }
        }

        public IDbTransaction Transaction
        {
            get { return _transaction; }
        }

        public bool IsTransactionStart
        {
            get { return _transactionStarted; }
        }

        public void OpenConnection()
        {
            if (Connection.State != ConnectionState.Open) Connection.Open();
        }

        /// <summary>关闭连接（借用事务范围的连接时不关闭），并从映射器的本地会话中移除</summary>
        public void CloseConnection()
        {
            if (!_scoped && _connection != null)
            {
                _connection.Dispose();
                _connection = null;
                _transaction = null;
            }
            _transactionStarted = false;
            SessionStore.ThreadSessionStore.Remove(_sqlMapper, this);
        }

        public void BeginTransaction()
        {
            OpenConnection();
            if (!_scoped) _transaction = _connection.BeginTransaction();
            _transactionStarted = true;
        }

        public void CommitTransaction()
        {
            if (!_scoped && _transaction != null) _transaction.Commit();
            CloseConnection();
        }

        public void RollBackTransaction()
        {
            if (_scoped) TransactionScope.Abort();
            else if (_transaction != null) _transaction.Rollback();
            CloseConnection();
        }

        public IDbCommand CreateCommand(CommandType commandType)
        {
            IDbCommand command = Connection.CreateCommand();
            command.CommandType = commandType;
            command.Transaction = _transaction;
            return command;
        }

        public IDbDataAdapter CreateDataAdapter(IDbCommand command)
        {
            return new SqlDataAdapter((SqlCommand)command);
        }

        /// <summary>An open transaction that was not committed is rolled back.</summary>
        public void Dispose()
        {
            if (_transactionStarted) RollBackTransaction();
            else CloseConnection();
        }
    }
}

namespace IBatisNet.DataMapper.SessionStore
{
    using System.Collections.Generic;

    /// <summary>The local session of each mapper, one per thread.</summary>
    internal static class ThreadSessionStore
    {
        /// <summary>
        /// Sessions are kept only per thread. IBatisNet keeps a separate store for web requests
        /// when an HttpContext is present.
        /// </summary>
        [ThreadStatic]
        private static Dictionary<ISqlMapper, ISqlMapSession> _sessions;

        private static Dictionary<ISqlMapper, ISqlMapSession> Sessions
        {
            get { return _sessions ?? (_sessions = new Dictionary<ISqlMapper, ISqlMapSession>()); }
        }

        internal static ISqlMapSession Get(ISqlMapper mapper)
        {
            ISqlMapSession session;
            return Sessions.TryGetValue(mapper, out session) ? session : null;
        }

        internal static void Store(ISqlMapper mapper, ISqlMapSession session)
        {
            Sessions[mapper] = session;
        }

        internal static void Remove(ISqlMapper mapper, ISqlMapSession session)
        {
            if (Get(mapper) == session) Sessions.Remove(mapper);
        }
    }
}
