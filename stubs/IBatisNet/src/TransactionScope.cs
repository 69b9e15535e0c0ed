// Stand-in for IBatisNet.Common.Transaction.TransactionScope (not served here; the original wraps a COM+
// service domain). Written from its callers: new TransactionScope(), Complete(), Dispose().
// While a scope is open on a thread, every mapper session created on that thread runs on one connection per
// connection string, with one local SqlTransaction that the outermost scope commits when every scope was
// completed, and rolls back otherwise. Nothing rests on System.Transactions enlistment.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using IBatisNet.Common.Exceptions;

namespace IBatisNet.Common.Transaction
{
    public class TransactionScope : IDisposable
    {
        [ThreadStatic]
        private static TransactionScope _current;

        private readonly TransactionScope _outer;
        private readonly Dictionary<string, SqlTransaction> _transactions = new Dictionary<string, SqlTransaction>();
        private bool _completed;
        private bool _aborted;
        private bool _disposed;

        public TransactionScope()
        {
            _outer = _current;
            _current = this;
        }

        private TransactionScope Root
        {
            get { return _outer == null ? this : _outer.Root; }
        }

        /// <summary>标记本范围内的操作成功；最外层范围释放时提交</summary>
        public void Complete()
        {
            _completed = true;
        }

        /// <summary>
        /// The open connection and transaction of the current scope for connectionString (started on first
        /// use); false when no scope is open on this thread.
        /// </summary>
        internal static bool TryJoin(string connectionString, out SqlConnection connection, out SqlTransaction transaction)
        {
            connection = null;
            transaction = null;
            if (_current == null) return false;
            TransactionScope root = _current.Root;
            if (!root._transactions.TryGetValue(connectionString, out transaction))
            {
                connection = new SqlConnection(connectionString);
                connection.Open();
                transaction = connection.BeginTransaction();
                root._transactions.Add(connectionString, transaction);
            }
            connection = transaction.Connection;
            return true;
        }

        /// <summary>A rollback asked for inside a scope dooms the whole scope.</summary>
        internal static void Abort()
        {
            if (_current != null) _current.Root._aborted = true;
        }

        public void Dispose()
        {
            if (_disposed) return;
            _disposed = true;
            _current = _outer;
            if (!_completed) Root._aborted = true;
            if (_outer != null) return;

            Exception error = null;
            foreach (SqlTransaction transaction in _transactions.Values)
            {
                SqlConnection connection = transaction.Connection;
                try
                {
                    if (_aborted) transaction.Rollback();
                    else transaction.Commit();
                }
                catch (Exception e)
                {
                    error = error ?? e;
                }
                finally
                {
                    if (connection != null) connection.Dispose();
                }
            }
            if (error != null) throw new IBatisNetException("The transaction scope could not be " + (_aborted ? "rolled back" : "committed") + ": " + error.Message, error);
        }
    }
}
