/*
 * Gives derived data-access classes typed CRUD calls, DataTable queries, paging, stored-procedure
 * calls and SQL Server bulk inserts on top of an IBatisNet SQL mapper. The constructor fetches a
 * named mapper and keeps its LocalSession, which Close and Dispose release. Most helpers prefix a
 * short statement name with the namespace of T through GetStatementName before asking the mapper
 * for it. The DataTable query methods let the mapper build a statement's command through
 * PreparedRequestScope, then copy its text and cloned parameters into a fresh command on the same
 * connection and transaction. Bulk inserts turn an entity list into a DataTable and stream it with
 * SqlBulkCopy inside a transaction.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Collections.Generic;
using IBatisNet.Common;
using IBatisNet.Common.Exceptions;
using IBatisNet.Common.Pagination;
using IBatisNet.Common.Utilities;
using IBatisNet.DataMapper;	
using IBatisNet.DataMapper.Configuration.Statements;
using IBatisNet.DataMapper.Scope;
using DotNet.Framework.Common;
using IBatisNet.DataMapper.MappedStatements;
using System.Collections;
using System.Text;
using System.Transactions;

namespace DotNet.Framework.DataAccess
{
    /// <summary>
    /// Statement names are resolved from the namespace of T, so the mapping file must declare each
    /// statement under that namespace. For example, T in namespace Shop.Model and the name "Insert"
    /// resolve to "Shop.Model.Insert".
    /// </summary>
    public abstract class BaseIBatisDao<T> : IDisposable
       where T : class
    {
       /// <summary>
       /// 数据访问接口，隔离具体数据访问器（工厂对象）
       /// </summary>
       protected ISqlMapper sqlMapper;
       /// <summary>
       /// Holds the mapper's LocalSession as it was at construction; only Close uses it. It can be
       /// null, because the other methods here treat a null LocalSession as meaning no session is
       /// open.
       /// </summary>
       private ISqlMapSession _daoSession;
       /// <summary>
       /// 构造方法
       /// </summary>
       /// <param name="mapperName"></param>
        public BaseIBatisDao(string  mapperName)
        {
            //绑定配置文件
            this.sqlMapper = SqlMapperManager.GetMapper(mapperName);
            // Read once, right after the mapper is bound; later methods read LocalSession again
            // instead of using this field.
            _daoSession = this.sqlMapper.LocalSession;//打开连接
           
        }
        /// <summary>
        /// 释放由 Component 占用的任何资源。
        /// </summary>
        public void Dispose()
        {
            // Delegates to Close so that a using block over a derived DAO releases the captured
            // session.
            this.Close();
        }

        /// <summary>
        /// 释放由 Component 占用的任何资源。
        /// </summary>
        public void Close()
        {
            // When no session existed at construction there is nothing to release, and the call
            // does nothing.
            if (_daoSession != null)
                _daoSession.Dispose();
          
        }

       #region
        /// <summary>
        /// Returns the value the mapper's Insert produces, converted to int; ConvertUtil.ToType
        /// receives 0 as its fallback value.
        /// </summary>
        protected virtual int Insert(string statementName, T model)
        {
            Object id = sqlMapper.Insert(GetStatementName(statementName), model);
            return ConvertUtil.ToType<int>(id, 0);
        }

        /// <summary>
        /// Returns the row count reported by the mapper for the qualified statement.
        /// </summary>
        protected virtual int Update(string statementName, T model)
        {
            return sqlMapper.Update(GetStatementName(statementName), model);
        }

        protected virtual int Delete(string statementName, object obj)
        {
            return sqlMapper.Delete(GetStatementName(statementName), obj);
        }

        /// <summary>
        /// Makes the same call as QueryForObject: the qualified statement is run and its single
        /// result is mapped into T.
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
        /// Maps every row returned by the qualified statement into a T and returns them as a list.
        /// </summary>
        protected virtual IList<T> GetList(string statementName, object obj)
        {
            return sqlMapper.QueryForList<T>(GetStatementName(statementName), obj);
        }

        #endregion

        #region 批量插入方法

        /// <summary>
        /// 批量插入方法,通过SqlBulkCopy方式地批量插入
        /// </summary>
        /// <typeparam name="T">帮定的数据库映射实体</typeparam>
        /// <param name="listModels">泛型集合</param>
        /// <returns>数据库数量</returns>
       protected virtual bool BatchInsert<T>(IList<T> listModels) where T : class
        {
            // Uses the mapper's own connection string, so the bulk copy writes to the same
            // database as the mapped statements.
            string connStr = sqlMapper.DataSource.ConnectionString;
            // The method's own type parameter T names the destination table by its short class
            // name. For example, a class named Order is written to a table named Order.
            string tableName = typeof(T).Name;
            // The column names of the table built here become both the source and the destination
            // names of the column mappings in ExecuteInsertCommand.
            DataTable dt = DataTableHelper.CreateTable(listModels);            
            return ExecuteInsertCommand(connStr, tableName, dt);
        }

        /// <summary>
        /// 批量插入方法,通过SqlBulkCopy方式地批量插入
        /// 增加一个字段tSql sql语句
        /// </summary>
        /// <typeparam name="T">帮定的数据库映射实体</typeparam>
        /// <param name="listModels">泛型集合</param>
        /// <returns>数据库数量</returns>
        protected virtual bool BatchInsert<T>(IList<T> listModels, out string tSql) where T : class
        {
            string connStr = sqlMapper.DataSource.ConnectionString;
            string tableName = typeof(T).Name;          
            DataTable dt = DataTableHelper.CreateTable(listModels);
            // Builds one INSERT text per row for the caller. That text is only returned; the rows
            // themselves are written by the bulk copy at the end.
            StringBuilder strSql = new StringBuilder();
            foreach (DataRow row in dt.Rows)
            {
                string field = string.Format("INSERT INTO {0}(",tableName);                
                string value = " VALUES(";
                foreach (DataColumn column in dt.Columns)
                {
                    field = field + column.ColumnName + ",";
                    // Every value is quoted and embedded quotes are doubled. For example, Name =
                    // O'Neil and Qty = 3 produce VALUES('O''Neil','3'). Convert.ToString turns
                    // DBNull into an empty string, so null fields appear as ''.
                    value = value + "'" + Convert.ToString(row[column.ColumnName]).Replace("'", "''") + "'" + ",";
                }
                // TrimEnd drops the comma the loop leaves after the last column or value, and each
                // row's statement ends with ");".
                strSql.Append(field.TrimEnd(new char[] { ',' }) + ")");
                strSql.Append(value.TrimEnd(new char[] { ',' }) + ");");
            }
            tSql = strSql.ToString();
            return ExecuteInsertCommand(connStr, tableName, dt);
        }

        /// <summary>
        /// 批量插入方法,通过SqlBulkCopy方式地批量插入
        /// 增加一个字段表名TName
        /// </summary>
        /// <typeparam name="T">帮定的数据库映射实体</typeparam>
        /// <param name="listModels">泛型集合</param>
        /// <returns>数据库数量</returns>
        protected virtual bool BatchInsert<T>(IList<T> listModels, string TName, out string tSql) where T : class
        {
            string connStr = sqlMapper.DataSource.ConnectionString;
            string tableName = typeof(T).Name;
            DataTable dt = DataTableHelper.CreateTable(listModels);
            StringBuilder strSql = new StringBuilder();
            foreach (DataRow row in dt.Rows)
            {
                string field = string.Format("INSERT INTO {0}(", (string.IsNullOrEmpty(TName) ? tableName : TName));
                string value = " VALUES(";
                foreach (DataColumn column in dt.Columns)
                {
                    field = field + column.ColumnName + ",";
                    value = value + "'" + Convert.ToString(row[column.ColumnName]).Replace("'", "''") + "'" + ",";
                }
                strSql.Append(field.TrimEnd(new char[] { ',' }) + ")");
                strSql.Append(value.TrimEnd(new char[] { ',' }) + ");");
            }
            tSql = strSql.ToString();
            // Uses ExecuteInsertCommandNew, which renames the columns for one specific destination
            // table before mapping them.
            return ExecuteInsertCommandNew(connStr, (string.IsNullOrEmpty(TName) ? tableName : TName), dt);
        }


        #endregion


        /// <summary>
        /// 记录执行的RuntimeSql
        /// </summary>
        /// <param name="statementName"></param>
        /// <param name="paramObject"></param>
        /// <param name="userId"></param>
        /// <param name="operationType">操作类型 </param>
        /// <param name="menuName">菜单名称</param>
       public  void LogRuntimeSql(string statementName,Object paramObject,string userId,string operationType,string menuName)
        {
            // Prepares the statement's command without executing it, so that the final SQL text
            // and the bound parameter values can be stored as a log row.
            ISqlMapper mapper = this.sqlMapper;

            // closeConnection marks that this method created the session itself. The finally block
            // then closes only a session this method opened, never the caller's LocalSession.
            bool closeConnection = false;
            ISqlMapSession session = mapper.LocalSession;

            if (session == null)
            {
                session = mapper.CreateSqlMapSession();
                closeConnection = true;
            }

            // The statement name is qualified with T's namespace here, so callers pass the short
            // name.
            IMappedStatement statement = sqlMapper.GetMappedStatement(GetStatementName(statementName));

            try
            {
                // PreparedStatement (preparedStatementFactory.prepare())
                // PreparedCommand (preparedStatement.EventPrepareCommand.Invoke(command, parameterValues))
                RequestScope scope = statement.Statement.Sql.GetRequestScope(statement, paramObject, session);
                // Create binds the parameter object into scope.IDbCommand and fills
                // scope.PreparedStatement. The SQL and parameters read below exist only after this
                // call.
                statement.PreparedCommand.Create(scope, session, statement.Statement, paramObject);
                //sql语句
                string sql = scope.PreparedStatement.PreparedSql;
                //参数
                string parameters = "";
                for (int i = 0, n = scope.IDbCommand.Parameters.Count; i < n; i++)
                {
                    // Parameters are listed by position, not by their real names. For example,
                    // values 5 and "abc" give "@param0=5;@param1=abc;". The cast to SqlParameter
                    // requires the mapper to use the SQL Server provider.
                    parameters += "@param" + i + "=" + ((SqlParameter)scope.IDbCommand.Parameters[i]).Value + ";";
                }
                //保存log
                NORVATIA.WMS.Model.BaseData.TLogSql logSql = new NORVATIA.WMS.Model.BaseData.TLogSql();
                logSql.SqlText = sql;
                logSql.SqlParam = parameters;
                logSql.OperationUser = userId;
                logSql.OperationType = operationType;
                logSql.MenuName = menuName;
                // The log row goes through a separate DAO in its own using block, which disposes
                // that DAO's captured session when the block ends.
                using (TLogSqlDao dao = new TLogSqlDao())
                {
                    dao.Insert(logSql);
                }    
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (closeConnection)
                {
                    // Closes the connection of the session created above; a LocalSession that
                    // already existed is left open.
                    session.CloseConnection();
                }
            }

        }

        /// <summary>
        /// Joins T's namespace and the short name with a dot. For example, "Shop.Model" and
        /// "GetList" give "Shop.Model.GetList"; when T has no namespace, String.Format renders the
        /// null as empty and the result is ".GetList".
        /// </summary>
        protected string GetStatementName(string name)
        {
            return String.Format("{0}.{1}", typeof(T).Namespace, name);
        }
        
        /// <summary>
        /// 批量插入方法,通过SqlBulkCopy方式地批量插入
        /// </summary>
        /// <typeparam name="T">帮定的数据库映射实体</typeparam>
        /// <param name="connStr">数据库链接字符</param>
        /// <param name="tableName">数据库表名</param>
        /// <param name="dt">数据表</param>
        /// <returns>是否成功</returns>
        protected bool ExecuteInsertCommand(string connStr, string tableName, DataTable dt)
        {
            bool result = false;
            try
            {
                // The connection object is created before the TransactionScope, but it is opened
                // inside the scope, so it enlists in the ambient transaction and the whole copy
                // commits or rolls back as one unit.
                using (SqlConnection connection = new SqlConnection(connStr))
                {
                    using (TransactionScope transactionScoped = new TransactionScope())//事务启起
                    {
                        connection.Open();
                        using (SqlBulkCopy copy = new SqlBulkCopy(connection))
                        {
                            copy.DestinationTableName = tableName;
                            // Rows are sent in batches of 50000, and the whole copy may take up to
                            // 180 seconds before it times out.
                            copy.BatchSize = 50000;
                            copy.BulkCopyTimeout = 180;

                            for (int i = 0; i < dt.Columns.Count; i++)
                            {
                                // Each column maps to a destination column with the identical
                                // name, so every DataTable column must exist in the destination
                                // table.
                                copy.ColumnMappings.Add(dt.Columns[i].ColumnName, dt.Columns[i].ColumnName);
                            }
                            copy.WriteToServer(dt);
                            // result becomes true only after WriteToServer returns. Any failure is
                            // rethrown rather than returning false, so callers see either true or
                            // an exception.
                            result = true;
                            // Complete only marks the scope to commit when it is disposed. If
                            // WriteToServer throws, this line is skipped and disposing the scope
                            // rolls the copy back.
                            transactionScoped.Complete();//提交本次操作事务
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

        /// <summary>
        /// 批量插入方法,通过SqlBulkCopy方式地批量插入
        /// </summary>
        /// <typeparam name="T">帮定的数据库映射实体</typeparam>
        /// <param name="connStr">数据库链接字符</param>
        /// <param name="tableName">数据库表名</param>
        /// <param name="dt">数据表</param>
        /// <returns>是否成功</returns>
        protected bool ExecuteInsertCommandNew(string connStr, string tableName, DataTable dt)
        {
            bool result = false;
            try
            {
                using (SqlConnection connection = new SqlConnection(connStr))
                {
                    using (TransactionScope transactionScoped = new TransactionScope())//事务启起
                    {
                        connection.Open();
                        using (SqlBulkCopy copy = new SqlBulkCopy(connection))
                        {
                            copy.DestinationTableName = tableName;
                            copy.BatchSize = 50000;
                            copy.BulkCopyTimeout = 180;

                            for (int i = 0; i < dt.Columns.Count; i++)
                            {
                                // The comparison is an exact, case-sensitive string match. Any
                                // other table name takes the plain one-to-one mapping in the else
                                // branch.
                                if (tableName == "MasterData.T_Code")//如果大写写为’MasterData.T_Code’，在新项目可能会报错
                                {
                                    // For that table each known column is renamed inside the
                                    // caller's DataTable and mapped under its new name. For
                                    // example, CodeName becomes code_name. Columns outside these
                                    // five cases get no mapping and are not copied, and the
                                    // renamed columns remain on dt after the call.
                                    switch (dt.Columns[i].ColumnName.ToLower())
                                    {
                                        case "codeid": copy.ColumnMappings.Add(dt.Columns[i].ColumnName = "code_id", "code_id"); break;
                                        case "codename": copy.ColumnMappings.Add(dt.Columns[i].ColumnName = "code_name", "code_name"); break;
                                        case "parentcodeid": copy.ColumnMappings.Add(dt.Columns[i].ColumnName = "Parent_Code_Id", "Parent_Code_Id"); break;
                                        case "isactive": copy.ColumnMappings.Add(dt.Columns[i].ColumnName = "Is_Active", "Is_Active"); break;
                                        case "sortno": copy.ColumnMappings.Add(dt.Columns[i].ColumnName = "Sort_No", "Sort_No"); break;
                                    }
                                }
                                else
                                {
                                    copy.ColumnMappings.Add(dt.Columns[i].ColumnName, dt.Columns[i].ColumnName);
                                }
                            }
                            copy.WriteToServer(dt);
                            result = true;
                            transactionScoped.Complete();//提交本次操作事务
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

        #region

        /// <summary>
        /// 构造并返回查询组件
        /// </summary>
        /// <param name="statementName"></param>
        /// <param name="paramObject"></param>
        /// <returns></returns>
        protected IDbCommand GetDbCommand(string statementName, object paramObject)
        {
            // Expects an already qualified statement name; LoadDataTable qualifies the name before
            // calling.
            IStatement statement = sqlMapper.GetMappedStatement(statementName).Statement;
            IMappedStatement mappedStatement = sqlMapper.GetMappedStatement(statementName);
            // A fresh SqlMapSession is used only to prepare the command. The returned command is
            // tied to that session until the caller replaces its Connection.
            var sessionEx = new SqlMapSession(sqlMapper);

            //预处理命令
            RequestScope scope =
                statement.Sql.GetRequestScope(mappedStatement, paramObject, sessionEx);
            mappedStatement.PreparedCommand.Create(scope, sessionEx, statement, paramObject);

            // Returns the command the mapper prepared, with its SQL text and bound parameters.
            return scope.IDbCommand;
        }

        /// <summary>
        /// linq参数绑定，填充
        /// </summary>
        /// <param name="statementName"></param>
        /// <param name="paramObject"></param>
        /// <returns></returns>
        public DataTable LoadDataTable(string statementName, object paramObject)
        {
            // Creates a new session on every call instead of using LocalSession, so this query
            // runs outside any transaction held by LocalSession.
            IDalSession sessionEx = new SqlMapSession(sqlMapper);
            DataSet ds = new DataSet();
            if (!sessionEx.IsTransactionStart)
            {
                sessionEx.OpenConnection();
            }
            // The command is built on its own SqlMapSession, then its connection is swapped for
            // sessionEx's open one. The reader and sessionEx's connection are closed before returning.
            IDbCommand dbCommand = GetDbCommand(this.GetStatementName(statementName), paramObject);
            dbCommand.Connection = sessionEx.Connection;
            try
            {
                // The using block disposes the reader before the finally block closes the
                // connection.
                using (IDataReader dr = dbCommand.ExecuteReader())
                    return FillTableFromReader(dr);
            }
            finally
            {
                sessionEx.CloseConnection();
            }
        }
      
       /// <summary>
       /// Copies rows by column name into a table whose columns CreateDataTableFromReader created
       /// without a type, so every column is string-typed. When the reader has two columns with the
       /// same name, only the first one's value is read. For example, two Id columns yield one Id
       /// column holding the first value.
       /// </summary>
       private DataTable FillTableFromReader(IDataReader reader)
       {
           DataTable table = CreateDataTableFromReader(reader);
           int counter = table.Columns.Count;
           DataRow row = null;
           while (reader.Read())
           {
               row = table.NewRow();
               for (int i = 0; i < counter; i++)
               {
                   string columnName = table.Columns[i].ColumnName;
                   row[columnName] = reader[columnName];
                  
               }
               table.Rows.Add(row);
           }
           return table;
       }

        /// <summary>
        /// GetSchemaTable returns one row per result column, and its ColumnName field supplies each
        /// new column's name.
        /// </summary>
        private DataTable CreateDataTableFromReader(IDataReader reader)
        {
            //传入IDataReader不能为空
            if (reader == null) throw new ArgumentNullException("reader", "IDataReader不能为空");
            DataTable dataTable = new DataTable();
           // 获得IDataReader中的DataTable属性信息
            DataTable schemaTable = reader.GetSchemaTable();
            // 遍历DataTable对象，获得其中的字段名称信息
            foreach (DataRow row in schemaTable.Rows)
            {
                //添加相同的字段的时候  不需要更新表结构
                if (dataTable.Columns.Contains(row["ColumnName"].ToString()))
                {
                    // A repeated name is skipped because adding a second column with the same name
                    // to a DataTable would throw.
                    continue;
                }
                dataTable.Columns.Add(row["ColumnName"].ToString());
            }
            return dataTable;
        }


        /// <summary>
        /// 执行LINQ查询并将结果集填充新的DataTable返回
        /// </summary>
        /// <param name="statementName">执行的语句名称</param>
        /// <param name="paramObject">参数对象</param>
        /// <param name="start">起始记录数</param>
        /// <param name="limit">填满DataTable的条数</param>
        /// <param name="totalRowCount">返回总记录数</param>
        /// <returns>DataTable</returns>
        /// <remarks>分页使用sqlserver中的row_number方法，注意在阅读IBatis配置文件的SQL查询的时候，必须加入limit条件:如本这里的参数名称@End</remarks>
        protected DataTable ExecuteQueryForDataSet(string statementName, object paramObject, int start, int limit, out int totalRowCount)
        {
            // The mapped SQL must be usable as a derived table and must expose a row_number
            // column, because the outer query filters on [Extent1].[row_number] > start.
            statementName = GetStatementName(statementName); //全名 model.***.statement名称

            ISqlMapper mapper = this.sqlMapper;

            bool closeConnection = false;
            ISqlMapSession session = mapper.LocalSession;

            // When no LocalSession exists, a temporary session is created and closed in the
            // finally block. An existing session and its connection are left as they were.
            if (session == null)
            {
                session = mapper.CreateSqlMapSession();
                closeConnection = true;
            }

            // Builds the statement's SQL and parameters against this session; the command below
            // only borrows its text, timeout and parameters.
            RequestScope scope = PreparedRequestScope(session, statementName, paramObject);

            DataSet ds = new DataSet();
            try
            {
                using (IDbCommand dbCommand = session.CreateCommand(CommandType.Text))
                {
                    dbCommand.CommandTimeout = scope.IDbCommand.CommandTimeout;
                    dbCommand.Connection = scope.Session.Connection;

                    if (scope.Session.Transaction != null)
                    {
                        dbCommand.Transaction = scope.Session.Transaction;
                    }

                    // The cast to SqlParameter limits this overload to the SQL Server provider;
                    // the DBType overload uses IDbDataParameter instead.
                    SqlParameter[] commandParameters = new SqlParameter[scope.IDbCommand.Parameters.Count];

                    for (int i = 0, n = scope.IDbCommand.Parameters.Count; i < n; i++)
                    {

                        // The parameters are cloned because a parameter can belong to only one
                        // command's collection; adding the originals to a second command would
                        // throw.
                        commandParameters[i] = (SqlParameter)((System.ICloneable)scope.IDbCommand.Parameters[i]).Clone();
                    }

                    foreach (SqlParameter parameter in commandParameters)
                    {
                        dbCommand.Parameters.Add(parameter);
                    }


                    // MyBatis.Net Statement 返回的IDbCommand 只有 Connection  Transaction  CommandText  Parameters 四个属性
                    // 返回的 CommandType CommandTimeout属性丢失;其它属性待定。

                    scope.Session.OpenConnection();

                    // The window count is evaluated after the WHERE filter, so All_rows counts the
                    // rows beyond start, not all rows. The result also carries an extra All_rows
                    // column alongside the mapped columns.
                    string sql = string.Format(@"select TOP({0}) Extent1.*,count(1) over(PARTITION BY 1) All_rows from ({1})  AS [Extent1] WHERE [Extent1].[row_number] > {2}",limit,scope.IDbCommand.CommandText,start);

                    dbCommand.CommandText = sql;
                    IDbDataAdapter dbAdapter = session.CreateDataAdapter(dbCommand);
                    dbAdapter.Fill(ds);

                    int rowCount = 0;
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        //count(1) over(PARTITION BY 1) All_rows
                        rowCount = Convert.ToInt32(ds.Tables[0].Rows[0]["All_rows"]);
                    }
                    // Adding start recovers the full total. For example, 95 rows with start 20
                    // give All_rows 75 and a total of 95. An empty page leaves rowCount at 0, so
                    // the total reported is just start.
                    totalRowCount = rowCount+start;
                }
            }
            finally
            {
                if (closeConnection)
                {
                    session.CloseConnection();
                }
            }

            // Returns the first table of the DataSet, which holds the page rows.
            return ds.Tables[0];
        }
        /// <summary>
        /// 执行LINQ查询并将结果集填充新的DataTable返回
        /// </summary>
        /// <param name="statementName">执行的语句名称</param>
        /// <param name="paramObject">参数对象</param>
        /// <param name="start">起始记录数</param>
        /// <param name="limit">填满DataTable的条数</param>
        /// <param name="totalRowCount">返回总记录数</param>
        /// <param name="DBType">数据库类型</param>
        /// <returns>DataTable</returns>
        /// <remarks>分页注意在阅读IBatis配置文件的SQL查询的时候，必须加入limit条件:如本这里的参数名称@End</remarks>
        protected DataTable ExecuteQueryForDataSet(string statementName, object paramObject, int start, int limit, out int totalRowCount,string DBType)
        {
            // Shares the session, scope and parameter-cloning steps of the other overload, but it
            // uses page-index windows and a separate count query.
            statementName = GetStatementName(statementName); //全名 model.***.statement名称

            ISqlMapper mapper = this.sqlMapper;

            bool closeConnection = false;
            ISqlMapSession session = mapper.LocalSession;

            if (session == null)
            {
                session = mapper.CreateSqlMapSession();
                closeConnection = true;
            }

            RequestScope scope = PreparedRequestScope(session, statementName, paramObject);

            DataSet ds = new DataSet();
            try
            {
                using (IDbCommand dbCommand = session.CreateCommand(CommandType.Text))
                {
                    dbCommand.CommandTimeout = scope.IDbCommand.CommandTimeout;
                    dbCommand.Connection = scope.Session.Connection;

                    if (scope.Session.Transaction != null)
                    {
                        dbCommand.Transaction = scope.Session.Transaction;
                    }

                    // Parameters are typed as IDbDataParameter here, so any ADO.NET provider whose
                    // parameters are cloneable works.
                    IDbDataParameter[] commandParameters = new IDbDataParameter[scope.IDbCommand.Parameters.Count];

                    for (int i = 0, n = scope.IDbCommand.Parameters.Count; i < n; i++)
                    {

                        commandParameters[i] = (IDbDataParameter)((System.ICloneable)scope.IDbCommand.Parameters[i]).Clone();
                    }

                    foreach (IDbDataParameter parameter in commandParameters)
                    {
                        dbCommand.Parameters.Add(parameter);
                    }


                    // MyBatis.Net Statement 返回的IDbCommand 只有 Connection  Transaction  CommandText  Parameters 四个属性
                    // 返回的 CommandType CommandTimeout属性丢失;其它属性待定。

                    scope.Session.OpenConnection();

                    // The mapped SQL must end in an unclosed subquery aliased so that "tx" can
                    // close it. Here start is a page index rather than a row offset: with start=2
                    // and limit=10 the window is row_number 21 through 30.
                    string sql = string.Format(@"{0}  ) tx where tx.row_number  between {1}  and {2}", scope.IDbCommand.CommandText, start*limit+1, (start+1)*limit);
                    // The row window is applied to the same command, which still carries the
                    // cloned parameters; the count query below reuses that command and those
                    // parameters as well.
                    dbCommand.CommandText = sql;
                    IDbDataAdapter dbAdapter = session.CreateDataAdapter(dbCommand);
                    dbAdapter.Fill(ds);

                    int rowCount = 0;
                    if (ds.Tables[0].Rows.Count > 0 || start > 0)
                    {
                        // The count reuses the same open-ended mapped SQL and closes it with
                        // "tx)". It is skipped only when the first page is empty, so a page past
                        // the end still reports the total.
                        string sqlcount = string.Format(@" select  count(1)  All_rows  from ({0} ) tx) ", scope.IDbCommand.CommandText);
                        dbCommand.CommandText = sqlcount;
                        IDbDataAdapter dbAdaptercount = session.CreateDataAdapter(dbCommand);
                        DataSet dscount = new DataSet();
                        dbAdaptercount.Fill(dscount);

                        // The count query returns one row, and its All_rows column holds the total
                        // number of rows the mapped SQL yields.
                        rowCount = Convert.ToInt32(dscount.Tables[0].Rows[0]["All_rows"]);

                    }
                    // Unlike the other paged overload, nothing is added to the count, because it
                    // already covers every row.
                    totalRowCount = rowCount;
                }
            }
            finally
            {
                if (closeConnection)
                {
                    session.CloseConnection();
                }
            }

            return ds.Tables[0];
        }


        /// <summary>
        /// 执行LINQ查询并将结果集填充新的DataTable返回
        /// </summary>
        /// <param name="statementName">执行的语句名称</param>
        /// <param name="paramObject">参数对象</param>
        /// <returns>填充新的DataTable</returns>
        protected DataTable ExecuteQueryForDataSet(string statementName, object paramObject)
        {
            // Runs the mapped SQL unchanged and returns the whole result as a DataTable. The same
            // session, scope and parameter-cloning steps as the paged versions apply.
            statementName = GetStatementName(statementName); //全名 model.***.statement名称

            ISqlMapper mapper = this.sqlMapper;

            bool closeConnection = false;
            ISqlMapSession session = mapper.LocalSession;

            if (session == null)
            {
                session = mapper.CreateSqlMapSession();
                closeConnection = true;
            }

            RequestScope scope = PreparedRequestScope(session, statementName, paramObject);

            DataSet ds = new DataSet();
            try
            {
                using (IDbCommand dbCommand = session.CreateCommand(CommandType.Text))
                {
                    dbCommand.CommandTimeout = scope.IDbCommand.CommandTimeout;
                    dbCommand.Connection = scope.Session.Connection;

                    if (scope.Session.Transaction != null)
                    {
                        dbCommand.Transaction = scope.Session.Transaction;
                    }

                    IDbDataParameter[] commandParameters = new IDbDataParameter[scope.IDbCommand.Parameters.Count];
                  

                    for (int i = 0, n = scope.IDbCommand.Parameters.Count; i < n; i++)
                    {
                      commandParameters [i] = (IDbDataParameter)((System.ICloneable)scope.IDbCommand.Parameters[i]).Clone();
                    }

                    foreach (IDbDataParameter parameter in commandParameters)
                    {
                        dbCommand.Parameters.Add(parameter);
                      
                    }
                    
                    
                    // MyBatis.Net Statement 返回的IDbCommand 只有 Connection  Transaction  CommandText  Parameters 四个属性
                    // 返回的 CommandType CommandTimeout属性丢失;其它属性待定。

                    scope.Session.OpenConnection();
                    // The text is copied exactly as prepared, so any dynamic SQL the mapper
                    // generated for paramObject is what runs.
                    dbCommand.CommandText = scope.IDbCommand.CommandText;
                    IDbDataAdapter dbAdapter = session.CreateDataAdapter(dbCommand);
                    dbAdapter.Fill(ds);

                }
            }
            finally
            {
                if (closeConnection)
                {
                    session.CloseConnection();
                }
            }

            return ds.Tables[0];
        }

        /// <summary>
        /// 执行存储过查询返回DataTable
        /// </summary>
        /// <param name="statementName">执行的语句名称</param>
        /// <param name="paramObject">参数对象</param>
        /// <returns>DataTable</returns>
        protected DataTable ExecuteSpForDataSet(string statementName, object paramObject)
        {
            // Runs the mapped statement as a stored procedure, so its prepared CommandText must be
            // the procedure name.
            statementName = GetStatementName(statementName); //全名 model.***.statement名称

            ISqlMapper mapper = this.sqlMapper;

            bool closeConnection = false;
            ISqlMapSession session = mapper.LocalSession;

            if (session == null)
            {
                session = mapper.CreateSqlMapSession();
                closeConnection = true;
            }
            RequestScope scope = PreparedRequestScope(session, statementName, paramObject);
            DataSet ds = new DataSet();
            try
            {
                // Unlike the text queries, this path never calls OpenConnection; DataAdapter.Fill
                // opens a closed connection itself and closes it again afterwards.
                using (IDbCommand dbCommand = session.CreateCommand(CommandType.StoredProcedure))
                {
                    dbCommand.CommandTimeout = scope.IDbCommand.CommandTimeout;
                    dbCommand.Connection = scope.Session.Connection;
                    if (scope.Session.Transaction != null)
                    {
                        dbCommand.Transaction = scope.Session.Transaction;
                    }
                    SqlParameter[] commandParameters = new SqlParameter[scope.IDbCommand.Parameters.Count];
                    for (int i = 0, n = scope.IDbCommand.Parameters.Count; i < n; i++)
                    {
                        commandParameters[i] = (SqlParameter)((System.ICloneable)scope.IDbCommand.Parameters[i]).Clone();
                    }
                    foreach (SqlParameter parameter in commandParameters)
                    {
                        dbCommand.Parameters.Add(parameter);
                    }
                    // MyBatis.Net Statement 返回的IDbCommand 只有 Connection  Transaction  CommandText  Parameters 四个属性
                    // 返回的 CommandType CommandTimeout属性丢失;其它属性待定。
                    dbCommand.CommandText = scope.IDbCommand.CommandText;
                    IDbDataAdapter dbAdapter = session.CreateDataAdapter(dbCommand);
                    dbAdapter.Fill(ds);
                }
            }
            finally
            {
                if (closeConnection)
                {
                    session.CloseConnection();
                }
            }

            // Only the procedure's first result set is returned; the overload below returns all of
            // them.
            return ds.Tables[0];
        }
       /// <summary>
       /// Returns every result set the procedure produces as a table in the DataSet, together with
       /// its output parameter values.
       /// </summary>
       protected DataSet ExecuteSpForDataSet(string statementName, object paramObject, out Hashtable htOutPutParameter)
       {
           statementName = GetStatementName(statementName); //全名 model.***.statement名称

           ISqlMapper mapper = this.sqlMapper;

           bool closeConnection = false;
           ISqlMapSession session = mapper.LocalSession;

           if (session == null)
           {
               session = mapper.CreateSqlMapSession();
               closeConnection = true;
           }
           RequestScope scope = PreparedRequestScope(session, statementName, paramObject);
           DataSet ds = new DataSet();
           try
           {
               using (IDbCommand dbCommand = session.CreateCommand(CommandType.StoredProcedure))
               {
                   dbCommand.CommandTimeout = scope.IDbCommand.CommandTimeout;
                   dbCommand.Connection = scope.Session.Connection;
                   if (scope.Session.Transaction != null)
                   {
                       dbCommand.Transaction = scope.Session.Transaction;
                   }
                   SqlParameter[] commandParameters = new SqlParameter[scope.IDbCommand.Parameters.Count];
                   for (int i = 0, n = scope.IDbCommand.Parameters.Count; i < n; i++)
                   {
                       commandParameters[i] = (SqlParameter)((System.ICloneable)scope.IDbCommand.Parameters[i]).Clone();
                   }
                   foreach (SqlParameter parameter in commandParameters)
                   {
                       dbCommand.Parameters.Add(parameter);
                   }
                   // MyBatis.Net Statement 返回的IDbCommand 只有 Connection  Transaction  CommandText  Parameters 四个属性
                   // 返回的 CommandType CommandTimeout属性丢失;其它属性待定。
                   dbCommand.CommandText = scope.IDbCommand.CommandText;
                   IDbDataAdapter dbAdapter = session.CreateDataAdapter(dbCommand);
                   dbAdapter.Fill(ds);

                   // Output values are read from the cloned parameters on dbCommand, not from the
                   // mapper's originals, because only the executed command's parameters receive
                   // them once Fill completes.
                   htOutPutParameter = new Hashtable();
                   foreach (IDataParameter parms in dbCommand.Parameters)
                   {
                       // Only parameters with Direction Output are collected; InputOutput and
                       // ReturnValue parameters are left out. For example, an output parameter
                       // named @Total set to 42 gives htOutPutParameter["@Total"] = 42.
                       if (parms.Direction == ParameterDirection.Output)
                       {
                           htOutPutParameter[parms.ParameterName] = parms.Value;
                       }
                   }
               }
           }
           finally
           {
               if (closeConnection)
               {
                   session.CloseConnection();
               }
           }

           return ds;
       }

        /// <summary>
        /// 准备查询请求范围对象
        /// </summary>
        /// <param name="session"></param>
        /// <param name="statementName"></param>
        /// <param name="paramObject"></param>
        /// <returns></returns>
        private RequestScope PreparedRequestScope(ISqlMapSession session, string statementName, object paramObject)
        {
            ISqlMapper mapper = this.sqlMapper;
            IMappedStatement statement = mapper.GetMappedStatement(statementName);
            try
            {
                // GetRequestScope must run first, because Create fills the scope it returns with
                // the session-bound command and bound parameters.
                RequestScope scope = statement.Statement.Sql.GetRequestScope(statement, paramObject, session);
                statement.PreparedCommand.Create(scope, session, statement.Statement, paramObject);

                return scope;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="statementName">语句名</param>
        /// <param name="parameterObject">参数对象</param>
        /// <returns>影响的行数</returns>
        protected object ExecuteInsert(string statementName, object parameterObject)
        {
            // Returns the mapper's raw Insert result uncast, unlike Insert, which converts it to
            // int.
            try
            {
                ISqlMapper mapper = this.sqlMapper;

                return mapper.Insert(GetStatementName(statementName), parameterObject);
            }
            catch (Exception e)
            {
                // The message carries the short statement name, and the original exception is kept
                // as the inner exception.
                throw new IBatisNetException("Error executing query '" + statementName + "' for insert.  Cause: " + e.Message, e);
            }
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="statementName">语句名</param>
        /// <param name="parameterObject;">参数对象</param>
        /// <returns>影响的行数</returns>
        protected int ExecuteUpdate(string statementName, object parameterObject)
        {
            // Returns the mapper's row count; any failure is wrapped in an IBatisNetException the
            // same way as in ExecuteInsert.
            try
            {
                ISqlMapper mapper = this.sqlMapper;
                return mapper.Update(GetStatementName(statementName), parameterObject);
            }
            catch (Exception e)
            {
                throw new IBatisNetException("Error executing query '" + statementName + "' for update.  Cause: " + e.Message, e);
            }
        }

        /// <summary>
        /// 返回单个对象
        /// </summary>
        /// <param name="statementName">语句名</param>
        /// <param name="parameterObject;">参数对象</param>
        /// <returns>实体</returns>
        protected TT ExecuteQueryForObject<TT>(string statementName, object parameterObject)
        {
            // TT lets a caller read a result of a type other than T, such as a scalar count, from
            // a statement under T's namespace.
            try
            {
                ISqlMapper mapper = this.sqlMapper;
                return mapper.QueryForObject<TT>(GetStatementName(statementName), parameterObject);
            }
            catch (Exception e)
            {
                throw new IBatisNetException("Error executing query '" + statementName + "' for object.  Cause: " + e.Message, e);
            }
        }


        /// <summary>
        /// Copies dt into the table named by mapDt, inside an explicit SqlTransaction. It returns
        /// true only when rows were written and committed.
        /// </summary>
        protected bool SqlBulkCopyImport(DataTable dt, DataTable mapDt)
        {
            bool ret = false;

            ISqlMapper mapper = this.sqlMapper;

            SqlConnection sqlConn = new SqlConnection(mapper.DataSource.ConnectionString);
            sqlConn.Open();
            SqlTransaction sqlTran = sqlConn.BeginTransaction();
            // CheckConstraints makes the server enforce check constraints on the copied rows; any
            // violation fails the copy and rolls the transaction back.
            SqlBulkCopy copy = new SqlBulkCopy(sqlConn, SqlBulkCopyOptions.CheckConstraints, sqlTran);
            if (mapDt != null && mapDt.Rows.Count > 0)
            {
                // Only the first row's TableName value is read, so every row of mapDt describes
                // the same destination table.
                copy.DestinationTableName = mapDt.Rows[0]["TableName"].ToString();
            }
            // Setting BatchSize to the row count sends all rows as one batch. A null dt gives 0,
            // which SqlBulkCopy also treats as a single batch.
            copy.BatchSize = dt == null ? 0 : dt.Rows.Count;
            // Each row of mapDt maps a TempField source column to a MapField destination column.
            // Without a mapping table the copy has no destination and fails inside the try, so the
            // connection is still closed.
            if (mapDt != null)
            {
                foreach (DataRow row in mapDt.Rows)
                {
                    copy.ColumnMappings.Add(row["TempField"].ToString(), row["MapField"].ToString());
                }
            }
            try
            {
                // A null or empty dt writes nothing and leaves the transaction uncommitted, so the
                // method returns false; closing the connection in the finally block ends the open
                // transaction.
                if (dt != null && dt.Rows.Count != 0)
                {
                    copy.WriteToServer(dt);
                    sqlTran.Commit();
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                // The rollback undoes any rows already sent before the exception is passed on to
                // the caller.
                sqlTran.Rollback();
                throw ex;
            }
            finally
            {
                // The copy and the connection are closed on every path, including when there were
                // no rows to write.
                copy.Close();
                sqlConn.Close();
            }

            return ret;
        }
        #endregion
    }




}
