/*
 * Generic base for data access objects built on an IBatisNet mapper. It wraps insert, update,
 * delete and query calls by statement name, bulk-inserts lists through SqlBulkCopy, and returns
 * query results as DataTables, paged or unpaged. Most helpers pass the statement id through
 * GetStatementName, which prefixes the namespace of T; GetRuntimeSql and GetDbCommand use the id
 * as given. The DataTable queries share one path. They reuse the mapper's local session or open
 * their own and close it in finally, and let PreparedRequestScope render the mapped SQL and
 * parameters. They then copy cloned parameters onto a new command, wrap the SQL text with paging
 * or count clauses, and fill a DataSet. The paging variants need the mapped SQL to expose a
 * row_number column.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using System.Data;
using System.Configuration;
using IBatisNet.DataMapper;
using System.Transactions;
using IBatisNet.Common;
using DotNet.Framework.Common;


namespace DotNet.Framework.DataAccess
{
    /// <summary>
    /// Subclasses fix T to a model class; T's namespace becomes the statement id prefix and T is
    /// the result type of the typed query helpers.
    /// </summary>
    public abstract class BaseIBatisDaoMap<T> where T : class
    {
        /// <summary>
        /// Set once by the constructor and used by every helper that takes no mapper argument,
        /// including all DataTable queries and the bulk insert, which reads its data source
        /// connection string.
        /// </summary>
        protected ISqlMapper sqlMapper;

        /// <summary>
        /// mapperName goes straight to SqlMapperManager.GetMapper, and the mapper it returns is
        /// kept for the life of the instance.
        /// </summary>
        public BaseIBatisDaoMap(string mapperName)
        {
            sqlMapper = SqlMapperManager.GetMapper(mapperName);
        }

        /// <summary>
        /// The mapper's Insert result is passed to ConvertUtil.ToType&lt;int&gt; with 0 as its
        /// second argument; in IBatisNet that result is the value of a selectKey, if the statement
        /// defines one.
        /// </summary>
        protected virtual int Insert(ISqlMapper mMapper, string statementName, T model)
        {
            object obj = mMapper.Insert(GetStatementName(statementName), model);
            return ConvertUtil.ToType<int>(obj, 0);
        }

        /// <summary>
        /// Each overload without an ISqlMapper argument calls the virtual one that takes it,
        /// passing sqlMapper, so overriding the mapper form changes both.
        /// </summary>
        protected virtual int Insert(string statementName, T model)
        {
            return Insert(sqlMapper, statementName, model);
        }

        /// <summary>
        /// Returns the number of rows the mapped update statement reports as affected.
        /// </summary>
        protected virtual int Update(ISqlMapper mMapper, string statementName, T model)
        {
            return mMapper.Update(GetStatementName(statementName), model);
        }

        protected virtual int Update(string statementName, T model)
        {
            return Update(sqlMapper, statementName, model);
        }

        /// <summary>
        /// Takes any parameter object, such as a Hashtable, when the update is not shaped by T.
        /// </summary>
        protected virtual int Update(ISqlMapper mMapper, string statementName, object obj)
        {
            return mMapper.Update(GetStatementName(statementName), obj);
        }

        protected virtual int Update(string statementName, object obj)
        {
            return Update(sqlMapper, statementName, obj);
        }

        /// <summary>
        /// Returns the affected row count; obj is whatever the mapped delete statement expects as
        /// its parameter.
        /// </summary>
        protected virtual int Delete(ISqlMapper mMapper, string statementName, object obj)
        {
            return mMapper.Delete(GetStatementName(statementName), obj);
        }

        protected virtual int Delete(string statementName, object obj)
        {
            return Delete(sqlMapper, statementName, obj);
        }

        /// <summary>
        /// Runs the same call as QueryForObject below; both return the single mapped result as T.
        /// </summary>
        protected virtual T GetModelById(string statementName, object obj)
        {
            return sqlMapper.QueryForObject<T>(GetStatementName(statementName), obj);
        }

        protected virtual T QueryForObject(string statementName, object obj)
        {
            return sqlMapper.QueryForObject<T>(GetStatementName(statementName), obj);
        }
        /// <summary>
        /// Untyped variant for statements whose result class is not T; the caller casts the result.
        /// </summary>
        protected virtual Object QueryForObj(string statementName, object obj)
        {
            return sqlMapper.QueryForObject(GetStatementName(statementName), obj);
        }
        /// <summary>
        /// T2 lets one DAO read scalars or other classes, for example QueryForObject&lt;int&gt; on
        /// a count statement.
        /// </summary>
        protected virtual T2 QueryForObject<T2>(string statementName, object obj)
        {
            return sqlMapper.QueryForObject<T2>(GetStatementName(statementName), obj);
        }

        /// <summary>
        /// Returns every mapped row as T; nothing here pages or limits the list.
        /// </summary>
        protected virtual IList<T> GetList(string statementName, object obj)
        {
            return sqlMapper.QueryForList<T>(GetStatementName(statementName), obj);
        }
       
        /*****************************************************************************/
        /** 批量插入
         * 
         */
        protected virtual bool BatchInsert<T>(IList<T> listModels) where T : class
        {
            // The method's own T hides the class's T, so the table name and columns come from the
            // list's element type: a list of Order objects goes to a table named Order.
            string connStr = sqlMapper.DataSource.ConnectionString;
            string tableName = typeof(T).Name;
            // The table gets a column for every property of the element type, and each must exist
            // under the same name in the destination table, because ExecuteInsertCommand maps
            // columns name to name.
            DataTable dt = DataTableHelper.CreateTable(listModels);
            return ExecuteInsertCommand(connStr, tableName, dt);
        }
        /*****************************************************************************/
        /** 返回运行时的语句
         */
        protected string GetRuntimeSql(string statementName, object paramObject)
        {
            // statementName is used as given, without GetStatementName, so callers pass the full
            // statement id.
            try
            {
                IBatisNet.DataMapper.MappedStatements.IMappedStatement ms
                    = sqlMapper.GetMappedStatement(statementName);
                
                // Building the request scope needs a session: the local one, else a new one that
                // is only used to render the statement.
                ISqlMapSession session = sqlMapper.LocalSession ?? sqlMapper.CreateSqlMapSession();

                // GetRequestScope renders the dynamic SQL for this parameter object;
                // PreparedCommand.Create then fills request.IDbCommand and
                // request.PreparedStatement with the final text and bound parameters.
                IBatisNet.DataMapper.Scope.RequestScope request
                    = ms.Statement.Sql.GetRequestScope(ms, paramObject, session);

                ms.PreparedCommand.Create(request, session, ms.Statement, paramObject);
                var sql = request.PreparedStatement.PreparedSql;
                var sbParams = new StringBuilder();
                // Each parameter is appended as @paramN= followed by its value, with no
                // separator. With two parameters the result is SQL then "@param0=...@param1=...".
                for (int j = 0, k = request.IDbCommand.Parameters.Count; j < k; j++)
                {
                    sbParams.AppendFormat("@param{0}={1}", j, ((IDataParameter)request.IDbCommand.Parameters[j]).Value);
                }

                return string.Format("{0}{1}", sql, sbParams);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /*****************************************************************************/
        /** 获取判断是否需要追加当前类名(文件夹形式的类)
*/
        protected string GetStatementName(string name)
        {
            // AppSettings reads the application config; when without_namespace is "1" ids are used
            // bare, while any other value or a missing key adds the prefix.
            if (System.Configuration.ConfigurationSettings.AppSettings["without_namespace"] == "1")
            {

                return name;
            }
            // Example: with T in namespace Shop.Model and name "Insert" the id becomes
            // "Shop.Model.Insert", and the mapped statement must be registered under that id.
            return string.Format("{0}.{1}", typeof(T).Namespace, name);
        }

        /*****************************************************************************/
        /** 批量插入数据表
  * 
  * @connStr     数据库连接字符串
  * @tableName   表名
  * @dt          待插入数据集合
        */
        protected bool ExecuteInsertCommand(string connStr, string tableName, DataTable dt)
        {
            // Set to true only after WriteToServer succeeds; failures are rethrown, so a returned
            // value is always true.
            bool result = false;
            try
            {
                using (SqlConnection conn = new SqlConnection(connStr))
                {
                    // Opening the connection inside the scope enlists it in the ambient
                    // transaction; if WriteToServer throws, Complete is skipped and disposing the
                    // scope rolls back every batch already sent.
                    using (TransactionScope scope = new TransactionScope())
                    {
                        conn.Open();
                        using (SqlBulkCopy sbc = new SqlBulkCopy(conn))
                        {
                            sbc.DestinationTableName = tableName;
                            sbc.BatchSize = 50000; //每次处理50000条数据
                            // BulkCopyTimeout is in seconds and covers the whole copy, not each
                            // batch.
                            sbc.BulkCopyTimeout = 180;//超时设置
                            //完成映射关系
                            for (int i = 0; i < dt.Columns.Count; i++)
                            {
                                // Source and destination columns are mapped under the same name,
                                // so a DataTable column missing from the table makes WriteToServer
                                // fail; table columns not in dt are left to their defaults.
                                sbc.ColumnMappings.Add(dt.Columns[i].ColumnName, dt.Columns[i].ColumnName);
                            }
                            sbc.WriteToServer(dt);
                            result = true;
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

        /*****************************************************************************/
        /* 返回查询的IDbCommand
         */
        protected IDbCommand GetDbCommand(string statementName, object paramObject)
        {
            // Like GetRuntimeSql this does not prefix the name; a new SqlMapSession is made on
            // each call and not closed here, and the returned command belongs to it.
            IBatisNet.DataMapper.Configuration.Statements.IStatement statement = sqlMapper.GetMappedStatement(statementName).Statement;
            IBatisNet.DataMapper.MappedStatements.IMappedStatement mappedStatement = sqlMapper.GetMappedStatement(statementName);

            ISqlMapSession session = new SqlMapSession(sqlMapper);
            IBatisNet.DataMapper.Scope.RequestScope request = statement.Sql.GetRequestScope(mappedStatement, paramObject, session);

            mappedStatement.PreparedCommand.Create(request, session, statement, paramObject);

            return request.IDbCommand;

        }

        /*****************************************************************************/
        /** 返回DataTable
         */
        public DataTable LoadDataTable(string statementName, object paramObject)
                        {
                            // Returns the first table of the unpaged result, or null when the
                            // query produced no result set.
                            return this.ExecuteQueryForDataSet(statementName, paramObject);
                        }
        
        #region iBatis get data
        /// <summary>
        /// Copies all remaining rows of reader into a table built by CreateDataTableFromReader;
        /// values are looked up by column name, so with duplicate names every copy takes the
        /// reader's first match.
        /// </summary>
        private DataTable FillTableFromReader(IDataReader reader)
        {
            // A null reader fails here with ArgumentNullException before any read.
            DataTable mytable = CreateDataTableFromReader(reader);

            int fieldCount = mytable.Columns.Count;
            DataRow r = null;
            while (reader.Read())
            {
                r = mytable.NewRow();
                for (int i = 0; i < fieldCount; i++)
                {
                    string colName = mytable.Columns[i].ColumnName;
                    r[colName] = reader[colName];
                }
                mytable.Rows.Add(r);
            }
            return mytable;
        }

        /// <summary>
        /// Columns are added by name only, so their DataType is string and values copied in become
        /// text; a ColumnName repeated in the schema is added once.
        /// </summary>
        private DataTable CreateDataTableFromReader(IDataReader reader)
        {
            if (reader == null)
                throw new ArgumentNullException("reader", "IDataReader不能为空");

            DataTable mytable = new DataTable();
            DataTable schem = reader.GetSchemaTable();
            foreach (DataRow dataRow in schem.Rows)
            {
                if (mytable.Columns.Contains(dataRow["ColumnName"].ToString()))
                {
                }
                else
                    mytable.Columns.Add(dataRow["ColumnName"].ToString());
            }
            return mytable;
        }

        /// <summary>
        /// 返回分页查询结果的DataSet类型的数据
        /// </summary>
        /// <param name="statementName"></param>
        /// <param name="paramObject"></param>
        /// <param name="start"></param>
        /// <param name="limit"></param>
        /// <param name="totalRowCount"></param>
        /// <param name="needOrder"></param>
        protected DataTable ExecuteQueryForDataSet(string statementName, object paramObject, int start, int limit, out int totalRowCount, bool needOrder = false)
        {
            // Pages on SQL Server with start as a row offset, not a page index; the mapped SQL
            // must return a row_number column counting rows from 1.
            statementName = GetStatementName(statementName); ;
            ISqlMapper mapper = sqlMapper;

            bool isTransaction = false;
            // Reuse the mapper's current session when one is open, for example inside a
            // transaction begun on the mapper, so the query joins it; otherwise open one here, and
            // isTransaction marks it to be closed in finally.
            ISqlMapSession session = mapper.LocalSession;
            if (session == null)
            {
                session = mapper.CreateSqlMapSession();
                isTransaction = true;
            }
            // PreparedRequestScope renders the mapped SQL and parameters into request.IDbCommand;
            // that command is never run, and only its text, timeout and parameters are copied.
            IBatisNet.DataMapper.Scope.RequestScope request = PreparedRequestScope(session, statementName, paramObject);
            System.Data.DataSet dataSet = new System.Data.DataSet();
            try
            {
                using (IDbCommand selectCommand = session.CreateCommand(CommandType.Text))
                {
                    selectCommand.CommandTimeout = request.IDbCommand.CommandTimeout;
                    selectCommand.Connection = request.Session.Connection;
                    if (request.Session.Transaction != null) selectCommand.Transaction = request.Session.Transaction;
                    SqlParameter[] commandParameters = new SqlParameter[request.IDbCommand.Parameters.Count];
                    for (int j = 0, k = request.IDbCommand.Parameters.Count; j < k; j++)
                    {
                        // Parameters are cloned because a SqlParameter can belong to only one
                        // parameter collection and the originals stay in request.IDbCommand; the
                        // SqlParameter cast ties this overload to the SQL Server provider.
                        commandParameters[j] = (SqlParameter)((ICloneable)request.IDbCommand.Parameters[j]).Clone();
                    }
                    foreach (SqlParameter p in commandParameters)
                    {
                        selectCommand.Parameters.Add(p);
                    }

                    request.Session.OpenConnection();
                    // The window count is computed after the WHERE and before TOP, so All_rows
                    // counts the rows with row_number above start. With 95 rows, start 20 and
                    // limit 10, the query returns rows 21 to 30 and All_rows is 75.
                    string sqlstr = string.Format("select TOP({0}) Extent1.*,count(1) over(PARTITION BY 1) All_rows from ({1})  AS [Extent1] WHERE [Extent1].[row_number] > {2}", limit, request.IDbCommand.CommandText, start);
                    // Without needOrder, TOP has no ORDER BY, so SQL Server may return any limit
                    // rows that pass the filter.
                    if (needOrder)
                    {
                        sqlstr += "  order by [row_number]";
                    }
                    selectCommand.CommandText = sqlstr;
                    IDbDataAdapter da = session.CreateDataAdapter(selectCommand);
                    da.Fill(dataSet);
                    int tmpTotalRowCount = 0;
                    // All_rows is read from the first row; an empty page leaves 0, so
                    // totalRowCount then equals start.
                    if (dataSet.Tables[0].Rows.Count > 0) 
                    tmpTotalRowCount = Convert.ToInt32(dataSet.Tables[0].Rows[0]["All_rows"]);
                    // In the example above, 75 + 20 gives 95, the full row count.
                    totalRowCount = tmpTotalRowCount + start;

                }
            }
            finally
            {
                // Only a session opened by this method is closed; a local session stays open for
                // its owner.
                if (isTransaction)
                {
                    session.CloseConnection();
                }
            }
            // Fill creates this table even when the page has no rows, so the index is valid for an
            // empty page.
            return dataSet.Tables[0];
        }


        //获取总行数不做分页限制情况
        protected DataTable ExecuteQueryForDataSetForJiJin(string statementName, object paramObject, int start, int limit, out int totalRowCount, bool needOrder = false)
        {
            // Pages like ExecuteQueryForDataSet, but the total comes from a second query counting
            // the whole mapped result, so it depends neither on start nor on whether the page has
            // rows.
            statementName = GetStatementName(statementName); ;
            ISqlMapper mapper = sqlMapper;

            bool isTransaction = false;
            ISqlMapSession session = mapper.LocalSession;
            if (session == null)
            {
                session = mapper.CreateSqlMapSession();
                isTransaction = true;
            }
            IBatisNet.DataMapper.Scope.RequestScope request = PreparedRequestScope(session, statementName, paramObject);
            System.Data.DataSet dataSet = new System.Data.DataSet();
            System.Data.DataSet dataSet1 = new System.Data.DataSet();
            try
            {
                using (IDbCommand selectCommand = session.CreateCommand(CommandType.Text))
                {
                    selectCommand.CommandTimeout = request.IDbCommand.CommandTimeout;
                    selectCommand.Connection = request.Session.Connection;
                    if (request.Session.Transaction != null) selectCommand.Transaction = request.Session.Transaction;
                    SqlParameter[] commandParameters = new SqlParameter[request.IDbCommand.Parameters.Count];
                    for (int j = 0, k = request.IDbCommand.Parameters.Count; j < k; j++)
                    {
                        commandParameters[j] = (SqlParameter)((ICloneable)request.IDbCommand.Parameters[j]).Clone();
                    }
                    foreach (SqlParameter p in commandParameters)
                    {
                        selectCommand.Parameters.Add(p);
                    }
                    request.Session.OpenConnection();
                    string sqlstr = string.Format("select TOP({0}) Extent1.* from ({1})  AS [Extent1] WHERE [Extent1].[row_number] > {2}", limit, request.IDbCommand.CommandText, start);
                    if (needOrder)
                    {
                        sqlstr += "  order by [row_number]";
                    }
                    selectCommand.CommandText = sqlstr;
                    IDbDataAdapter da = session.CreateDataAdapter(selectCommand);
                    da.Fill(dataSet);
                    int tmpTotalRowCount = 0;
                    // The count reuses selectCommand with the same cloned parameters and replaces
                    // only its text.
                    sqlstr = string.Format("select count(1) from ({0})  AS [Extent1] ", request.IDbCommand.CommandText);
                    selectCommand.CommandText = sqlstr;
                    da = session.CreateDataAdapter(selectCommand);
                    da.Fill(dataSet1);
                    if (dataSet1.Tables[0].Rows.Count > 0)
                        tmpTotalRowCount = Convert.ToInt32(dataSet1.Tables[0].Rows[0][0]);
                    // Example: 95 matching rows give 95 whether start is 0 or 200.
                    totalRowCount = tmpTotalRowCount;

                }
            }
            finally
            {
                if (isTransaction)
                {
                    session.CloseConnection();
                }
            }
            return dataSet.Tables[0];
        }

        /// <summary>
        /// 返回分页查询结果的DataSet类型的数据
        /// </summary>
        /// <param name="statementName">映射名</param>
        /// <param name="paramObject">参数</param>
        /// <param name="start">开始记录</param>
        /// <param name="limit">记录数</param>
        /// <param name="totalRowCount">返回查询总数</param>
        protected DataTable ExecuteQueryForDataSet(string statementName, object paramObject, int start, int limit, out int totalRowCount, string DBType)
        {
            // Pages with BETWEEN on row_number instead of TOP; parameters are copied as
            // IDbDataParameter, so any provider works as long as each parameter implements
            // ICloneable, which the cast requires.
            statementName = GetStatementName(statementName); ;
            ISqlMapper mapper = sqlMapper;

            bool isTransaction = false;
            ISqlMapSession session = mapper.LocalSession;
            if (session == null)
            {
                session = mapper.CreateSqlMapSession();
                isTransaction = true;
            }
            IBatisNet.DataMapper.Scope.RequestScope request = PreparedRequestScope(session, statementName, paramObject);
            System.Data.DataSet dataSet = new System.Data.DataSet();
            try
            {
                using (IDbCommand selectCommand = session.CreateCommand(CommandType.Text))
                {
                    selectCommand.CommandTimeout = request.IDbCommand.CommandTimeout;
                    selectCommand.Connection = request.Session.Connection;
                    if (request.Session.Transaction != null) selectCommand.Transaction = request.Session.Transaction;
                    IDbDataParameter[] commandParameters = new IDbDataParameter[request.IDbCommand.Parameters.Count];
                    for (int j = 0, k = request.IDbCommand.Parameters.Count; j < k; j++)
                    {
                        commandParameters[j] = (IDbDataParameter)((ICloneable)request.IDbCommand.Parameters[j]).Clone();
                    }
                    foreach (IDbDataParameter p in commandParameters)
                    {
                        selectCommand.Parameters.Add(p);
                    }

                    request.Session.OpenConnection();
                    // Here start is a page index. start 2 and limit 10 give "row_number between 21
                    // and 30". The mapped SQL must be written so that the appended text closes it.
                    string sqlstr = string.Format("{0}  ) tx where tx.row_number  between {1}  and {2}", request.IDbCommand.CommandText, start * limit + 1, (start + 1) * limit);

                    selectCommand.CommandText = sqlstr;

                    IDbDataAdapter da = session.CreateDataAdapter(selectCommand);
                    da.Fill(dataSet);
                    int tmpTotalRowCount = 0;
                    // The count query runs only when the page has rows; an empty page reports a
                    // total of 0.
                    if (dataSet.Tables[0].Rows.Count > 0)
                    {
                        // The count wraps the same open-ended text: " ) tx" closes the mapped SQL
                        // as in the page query and the last parenthesis closes the FROM, so both
                        // queries rely on the mapped SQL ending inside one unclosed parenthesis.
                        string countSql = string.Format(" select  count(1)  All_rows  from ({0} ) tx) ", request.IDbCommand.CommandText);
                        selectCommand.CommandText = countSql;
                        IDbDataAdapter idapt = session.CreateDataAdapter(selectCommand);
                        System.Data.DataSet dts = new System.Data.DataSet();
                        idapt.Fill(dts);
                        // Read through the All_rows alias from the single row the count returns.
                        tmpTotalRowCount = Convert.ToInt32(dts.Tables[0].Rows[0]["All_rows"]);
                    }
                    totalRowCount = tmpTotalRowCount;
                }
            }
            finally
            {
                if (isTransaction)
                {
                    session.CloseConnection();
                }
            }
            return dataSet.Tables[0];
        }
        /// <summary>
        /// 根据查询参数获取Sql语句并返回DataSet
        /// </summary>
        /// <param name="statementName"></param>
        /// <param name="paramObject"></param>
        /// <returns></returns>
        protected DataTable ExecuteQueryForDataSet(string statementName, object paramObject)
        {
            // Returns null when the DataSet holds no tables; otherwise returns only its first
            // table and drops any others.
            DataSet dataSet = this.ExecuteQueryToDataSet(statementName, paramObject);
            if (dataSet == null || dataSet.Tables.Count == 0)
            {
                return null;
            }
            else
            {
                return dataSet.Tables[0];
            }
        }

        /// <summary>
        /// 返回DataSet类型的查询结果
        /// </summary>
        /// <param name="statementName"></param>
        /// <param name="paramObject"></param>
        /// <returns></returns>
        protected DataSet ExecuteQueryToDataSet(string statementName, object paramObject)
        {
            // Runs the mapped statement unpaged, with the same session handling and parameter
            // copying as the paging methods.
            statementName = GetStatementName(statementName); ;
            ISqlMapper mapper = sqlMapper;
            bool isTransaction = false;
            ISqlMapSession session = mapper.LocalSession;
            if (session == null)
            {
                session = mapper.CreateSqlMapSession();
                isTransaction = true;
            }
            IBatisNet.DataMapper.Scope.RequestScope request = PreparedRequestScope(session, statementName, paramObject);
            DataSet dataSet = new DataSet();
            try
            {
                using (IDbCommand selectCommand = session.CreateCommand(CommandType.Text))
                {
                    selectCommand.CommandTimeout = request.IDbCommand.CommandTimeout;
                    selectCommand.Connection = request.Session.Connection;
                    if (request.Session.Transaction != null) selectCommand.Transaction = request.Session.Transaction;
                    IDbDataParameter[] commandParameters = new IDbDataParameter[request.IDbCommand.Parameters.Count];
                    for (int j = 0, k = request.IDbCommand.Parameters.Count; j < k; j++)
                    {
                        commandParameters[j] = (IDbDataParameter)((ICloneable)request.IDbCommand.Parameters[j]).Clone();
                    }
                    foreach (IDbDataParameter p in commandParameters)
                    {
                        selectCommand.Parameters.Add(p);
                    }
                    request.Session.OpenConnection();
                    // The rendered text is used unchanged, so a batch returning several result
                    // sets fills several tables.
                    selectCommand.CommandText = request.IDbCommand.CommandText;

                    IDbDataAdapter da = session.CreateDataAdapter(selectCommand);
                    da.Fill(dataSet);
                }
            }
            finally
            {
                if (isTransaction)
                {
                    session.CloseConnection();
                }
            }

            return dataSet;
        }

        /// <summary>
        /// Expects an id already passed through GetStatementName; the returned request holds the
        /// rendered IDbCommand, and nothing has been executed.
        /// </summary>
        private IBatisNet.DataMapper.Scope.RequestScope PreparedRequestScope(ISqlMapSession session, string statementName, object paramObject)
        {
            ISqlMapper mapper = sqlMapper;
            IBatisNet.DataMapper.MappedStatements.IMappedStatement ms = mapper.GetMappedStatement(statementName);
            try
            {
                IBatisNet.DataMapper.Scope.RequestScope request = ms.Statement.Sql.GetRequestScope(ms, paramObject, session);
                ms.PreparedCommand.Create(request, session, ms.Statement, paramObject);
                return request;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// 返回分页查询结果的DataSet类型的数据
        /// </summary>
        /// <param name="statementName"></param>
        /// <param name="paramObject"></param>
        /// <param name="start"></param>
        /// <param name="limit"></param>
        /// <param name="totalRowCount"></param>
        /// <param name="needOrder"></param>
        protected DataTable ExecuteQueryForDataSet2(string statementName, object paramObject, int start, int limit, out int totalRowCount, bool needOrder = false)
        {
            // Same paging as the first overload, but the total comes from a TotalNum column that
            // the mapped SQL must supply in its rows.
            statementName = GetStatementName(statementName); ;
            ISqlMapper mapper = sqlMapper;

            bool isTransaction = false;
            ISqlMapSession session = mapper.LocalSession;
            if (session == null)
            {
                session = mapper.CreateSqlMapSession();
                isTransaction = true;
            }
            IBatisNet.DataMapper.Scope.RequestScope request = PreparedRequestScope(session, statementName, paramObject);
            System.Data.DataSet dataSet = new System.Data.DataSet();
            try
            {
                using (IDbCommand selectCommand = session.CreateCommand(CommandType.Text))
                {
                    selectCommand.CommandTimeout = request.IDbCommand.CommandTimeout;
                    selectCommand.Connection = request.Session.Connection;
                    if (request.Session.Transaction != null) selectCommand.Transaction = request.Session.Transaction;

                    SqlParameter[] commandParameters = new SqlParameter[request.IDbCommand.Parameters.Count];
                    for (int j = 0, k = request.IDbCommand.Parameters.Count; j < k; j++)
                    {
                        commandParameters[j] = (SqlParameter)((ICloneable)request.IDbCommand.Parameters[j]).Clone();
                    }
                    foreach (SqlParameter p in commandParameters)
                    {
                        selectCommand.Parameters.Add(p);
                    }

                    request.Session.OpenConnection();
                    string sqlstr = string.Format("select TOP({0}) Extent1.* from ({1})  AS [Extent1] WHERE [Extent1].[row_number] > {2}", limit, request.IDbCommand.CommandText, start);
                    if (needOrder)
                    {
                        sqlstr += "  order by [row_number]";
                    }
                    selectCommand.CommandText = sqlstr;
                    IDbDataAdapter da = session.CreateDataAdapter(selectCommand);
                    da.Fill(dataSet);
                    int tmpTotalRowCount = 0;
                    // With TotalNum 75 in the first row and start 20, totalRowCount is 95; an
                    // empty page gives start.
                    if (dataSet.Tables[0].Rows.Count > 0) tmpTotalRowCount = Convert.ToInt32(dataSet.Tables[0].Rows[0]["TotalNum"]);
                    totalRowCount = tmpTotalRowCount + start;

                }
            }
            finally
            {
                if (isTransaction)
                {
                    session.CloseConnection();
                }
            }
            return dataSet.Tables[0];
        }

        #endregion
    }
}
