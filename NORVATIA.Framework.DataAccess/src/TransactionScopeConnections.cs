/*
 * Shares one open connection per connection string within each ambient System.Transactions
 * transaction, so every Database call in the same TransactionScope runs on the same connection. A
 * connection is opened on its first request. All of a transaction's connections are disposed
 * together when that transaction completes.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Transactions;

namespace NORVATIA.Framework.DataAccess
{
    /// <summary>
    /// TransactionScope的"长在线寿命的连接"容器
    /// </summary>
    internal static class TransactionScopeConnections
    {
        /// <summary>
        /// 缓存事务连接
        /// <para>一个Transaction
        /// </para><para>包含一个字典(键是数据库的连接字符串，值是连接实例</para>
        /// </summary>
        private static readonly Dictionary<Transaction, Dictionary<string, DbConnection>> transactionConnections = new Dictionary<Transaction, Dictionary<string, DbConnection>>();

        /// <summary>
        /// Returns null outside a transaction, which tells Database to open a connection of its
        /// own.
        /// </summary>
        public static DbConnection GetConnection(Database db)
        {
            Transaction currentTransaction = System.Transactions.Transaction.Current;
            if (currentTransaction == null)
                return null;

            Dictionary<string, DbConnection> currentTransactionConnections;
            lock (transactionConnections)
            {
                if (!transactionConnections.TryGetValue(currentTransaction, out currentTransactionConnections))
                {
                    currentTransactionConnections = new Dictionary<string, DbConnection>();
                    transactionConnections.Add(currentTransaction, currentTransactionConnections);

                    // Subscribed once per transaction, when its map is first created, so the
                    // cleanup runs once.
                    currentTransaction.TransactionCompleted += OnTransactionCompleted;
                }
            }

            DbConnection connection;
            // The outer lock is released before this per-transaction lock is taken. The key is the
            // connection string, so Database instances with equal strings share one connection.
            lock (currentTransactionConnections)
            {
                if (!currentTransactionConnections.TryGetValue(db.ConnectionString, out connection))
                {
                    connection = db.GetNewOpenConnection();
                    currentTransactionConnections.Add(db.ConnectionString, connection);
                }
            }
            return connection;
        }

        /// <summary>
        /// Removes the transaction's map under the outer lock, then disposes each of its
        /// connections. If the entry is already gone, it returns without disposing anything.
        /// </summary>
        private static void OnTransactionCompleted(object sender, TransactionEventArgs e)
        {
            Dictionary<string, DbConnection> currentTransactionConnections;
            lock (transactionConnections)
            {
                if (!transactionConnections.TryGetValue(e.Transaction, out currentTransactionConnections))
                {
                    // already removed
                    return;
                }
                else
                {
                    transactionConnections.Remove(e.Transaction);
                }
            }

            lock (currentTransactionConnections)
            {
                foreach (DbConnection connection in currentTransactionConnections.Values)
                {
                    connection.Dispose();
                }
            }
        }
    }
}
