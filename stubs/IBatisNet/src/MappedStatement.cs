// Stand-in for IBatisNet.DataMapper.MappedStatements / Scope (not served here): written from the members 002
// and the DAOs use. A mapped statement renders its SQL for a parameter object, builds a SqlCommand, runs it on a
// session, writes selectKey values and output parameters back into the parameter object and maps result rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using IBatisNet.Common.Utilities;
using IBatisNet.DataMapper.Configuration.Statements;
using IBatisNet.DataMapper.MappedStatements;
using IBatisNet.DataMapper.Scope;

namespace IBatisNet.DataMapper.Scope
{
    /// <summary>One execution of a statement: the rendered SQL, its session and the command built for it.</summary>
    public class RequestScope
    {
        public RequestScope(IMappedStatement mappedStatement, ISqlMapSession session, PreparedStatement preparedStatement)
        {
            MappedStatement = mappedStatement;
            Session = session;
            PreparedStatement = preparedStatement;
        }

        public IMappedStatement MappedStatement { get; private set; }

        public ISqlMapSession Session { get; private set; }

        public PreparedStatement PreparedStatement { get; private set; }

        public IDbCommand IDbCommand { get; set; }
    }
}

namespace IBatisNet.DataMapper.MappedStatements
{
    public interface IMappedStatement
    {
        string Id { get; }
        IStatement Statement { get; }
        IPreparedCommand PreparedCommand { get; }
    }

    public interface IPreparedCommand
    {
        void Create(RequestScope request, ISqlMapSession session, IStatement statement, object parameterObject);
    }

    /// <summary>Builds the SqlCommand of a request on the session's connection and transaction.</summary>
    internal class PreparedCommand : IPreparedCommand
    {
        public void Create(RequestScope request, ISqlMapSession session, IStatement statement, object parameterObject)
        {
            IDbCommand command = session.CreateCommand(statement.CommandType);
            command.CommandText = request.PreparedStatement.PreparedSql;
            foreach (ParameterBinding binding in request.PreparedStatement.Parameters)
            {
                object value = binding.Value;
                if (value != null && value.GetType().IsEnum) value = Convert.ToInt32(value);
                else if (value is char) value = value.ToString();
                // Every parameter is a SqlParameter, whatever provider the config names; IBatisNet
                // creates its parameters through the configured provider.
                SqlParameter parameter = new SqlParameter(binding.Name, value ?? DBNull.Value);
                parameter.Direction = binding.Direction;
                if (binding.DbType != null) parameter.SqlDbType = (SqlDbType)Enum.Parse(typeof(SqlDbType), binding.DbType, true);
                if (binding.Size > 0) parameter.Size = binding.Size;
                else if (binding.Direction != ParameterDirection.Input && parameter.Size == 0) parameter.Size = 4000;
                command.Parameters.Add(parameter);
            }
            request.IDbCommand = command;
        }
    }

    public class MappedStatement : IMappedStatement
    {
        private readonly SqlMapper _sqlMapper;
        private readonly Statement _statement;
        private readonly IPreparedCommand _preparedCommand = new PreparedCommand();

        internal MappedStatement(SqlMapper sqlMapper, Statement statement)
        {
            _sqlMapper = sqlMapper;
            _statement = statement;
        }

        public string Id
        {
            get { return _statement.Id; }
        }

        public IStatement Statement
        {
            get { return _statement; }
        }

        public IPreparedCommand PreparedCommand
        {
            get { return _preparedCommand; }
        }

        private IDbCommand Prepare(ISqlMapSession session, object parameterObject, out RequestScope request)
        {
            request = _statement.Sql.GetRequestScope(this, parameterObject, session);
            _preparedCommand.Create(request, session, _statement, parameterObject);
            return request.IDbCommand;
        }

        /// <summary>
        /// An insert returns its selectKey value (also written to the key property), or null without one;
        /// any other statement run as an insert returns its first column (ExecuteScalar).
        /// </summary>
        internal object ExecuteInsert(ISqlMapSession session, object parameterObject)
        {
            Insert insert = _statement as Insert;
            SelectKey selectKey = insert != null ? insert.SelectKey : null;
            object key = null;
            if (selectKey != null && !selectKey.isAfter) key = ExecuteSelectKey(selectKey, session, parameterObject);
            RequestScope request;
            using (IDbCommand command = Prepare(session, parameterObject, out request))
            {
                if (insert != null) command.ExecuteNonQuery();
                else key = command.ExecuteScalar();
                RetrieveOutputParameters(request, parameterObject);
            }
            if (selectKey != null && selectKey.isAfter) key = ExecuteSelectKey(selectKey, session, parameterObject);
            return key is DBNull ? null : key;
        }

        private object ExecuteSelectKey(SelectKey selectKey, ISqlMapSession session, object parameterObject)
        {
            MappedStatement keyStatement = (MappedStatement)_sqlMapper.GetMappedStatement(selectKey.Id);
            IList<object> rows = keyStatement.ExecuteQuery(session, parameterObject, typeof(object), true);
            object key = rows.Count > 0 ? rows[0] : null;
            ObjectProbe.SetMemberValue(parameterObject, selectKey.PropertyName, key);
            return key;
        }

        /// <summary>Rows affected (update, delete, procedure).</summary>
        internal int ExecuteUpdate(ISqlMapSession session, object parameterObject)
        {
            RequestScope request;
            using (IDbCommand command = Prepare(session, parameterObject, out request))
            {
                int rows = command.ExecuteNonQuery();
                RetrieveOutputParameters(request, parameterObject);
                return rows;
            }
        }

        /// <summary>Maps each row to resultClass, else to resultType (the caller's T), else a Hashtable.</summary>
        internal IList<object> ExecuteQuery(ISqlMapSession session, object parameterObject, Type resultType, bool firstOnly)
        {
            List<object> results = new List<object>();
            RequestScope request;
            Type type = _statement.ResultClass != null ? _sqlMapper.ResolveType(_statement.ResultClass)
                : resultType ?? typeof(Hashtable);
            using (IDbCommand command = Prepare(session, parameterObject, out request))
            {
                using (IDataReader reader = command.ExecuteReader())
                {
                    PropertyInfo[] properties = null;
                    while (reader.Read())
                    {
                        results.Add(MapRow(reader, type, ref properties));
                        if (firstOnly) break;
                    }
                }
                RetrieveOutputParameters(request, parameterObject);
            }
            return results;
        }

        private static object MapRow(IDataRecord record, Type type, ref PropertyInfo[] properties)
        {
            if (type == typeof(object)) return record.IsDBNull(0) ? null : record.GetValue(0);
            if (ObjectProbe.IsSimpleType(type)) return ObjectProbe.ConvertTo(record.GetValue(0), type);
            if (typeof(IDictionary).IsAssignableFrom(type))
            {
                IDictionary row = (IDictionary)Activator.CreateInstance(type);
                for (int i = 0; i < record.FieldCount; i++)
                {
                    object value = record.GetValue(i);
                    row[record.GetName(i)] = value is DBNull ? null : value;
                }
                return row;
            }
            if (properties == null)
            {
                properties = new PropertyInfo[record.FieldCount];
                for (int i = 0; i < record.FieldCount; i++)
                {
                    PropertyInfo info = ObjectProbe.FindProperty(type, record.GetName(i));
                    if (info != null && info.CanWrite) properties[i] = info;
                }
            }
            object entity = Activator.CreateInstance(type);
            for (int i = 0; i < properties.Length; i++)
            {
                object value = record.GetValue(i);
                if (properties[i] != null && !(value is DBNull))
                    properties[i].SetValue(entity, ObjectProbe.ConvertTo(value, properties[i].PropertyType), null);
            }
            return entity;
        }

        /// <summary>Output and InputOutput parameters of a parameterMap are written back into the parameter object.</summary>
        private static void RetrieveOutputParameters(RequestScope request, object parameterObject)
        {
            foreach (ParameterBinding binding in request.PreparedStatement.Parameters)
            {
                if (binding.Direction == ParameterDirection.Input) continue;
                object value = ((IDataParameter)request.IDbCommand.Parameters[binding.Name]).Value;
                ObjectProbe.SetMemberValue(parameterObject, binding.Property, value is DBNull ? null : value);
            }
        }
    }
}
