// Stand-in for IBatisNet.DataMapper.SqlMapper (not served here): written from the members 002 and the DAOs
// call. One mapper per SqlMap config: its data source, its mapped statements, and a local session per thread.
using System;
using System.Collections;
using System.Collections.Generic;
using IBatisNet.Common;
using IBatisNet.Common.Exceptions;
using IBatisNet.DataMapper.MappedStatements;
using IBatisNet.DataMapper.SessionStore;

namespace IBatisNet.DataMapper
{
    /// <summary>
    /// Runs each mapped statement on a session: the thread's local session when OpenConnection or
    /// BeginTransaction stored one, otherwise a session created for that one call and closed after
    /// it. Statements and type aliases are added through internal calls. Type names resolve through
    /// the built-in aliases, then the added aliases, then loaded assemblies.
    /// </summary>
    public interface ISqlMapper
    {
        IDataSource DataSource { get; }
        ISqlMapSession LocalSession { get; }
        bool IsSessionStarted { get; }
        ISqlMapSession CreateSqlMapSession();
        ISqlMapSession OpenConnection();
        void CloseConnection();
        ISqlMapSession BeginTransaction();
        void CommitTransaction();
        void RollBackTransaction();
        IMappedStatement GetMappedStatement(string id);
        object Insert(string statementName, object parameterObject);
        int Update(string statementName, object parameterObject);
        int Delete(string statementName, object parameterObject);
        object QueryForObject(string statementName, object parameterObject);
        T QueryForObject<T>(string statementName, object parameterObject);
        IList<T> QueryForList<T>(string statementName, object parameterObject);
    }

    public class SqlMapper : ISqlMapper
    {
        private readonly Dictionary<string, MappedStatement> _statements = new Dictionary<string, MappedStatement>();
        private readonly Dictionary<string, string> _typeAliases = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Type> _types = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase)
        {
            { "int", typeof(int) }, { "Int32", typeof(int) }, { "long", typeof(long) }, { "Int64", typeof(long) },
            { "short", typeof(short) }, { "decimal", typeof(decimal) }, { "double", typeof(double) },
            { "float", typeof(float) }, { "bool", typeof(bool) }, { "boolean", typeof(bool) },
            { "string", typeof(string) }, { "DateTime", typeof(DateTime) }, { "date", typeof(DateTime) },
            { "Guid", typeof(Guid) }, { "byte", typeof(byte) }, { "object", typeof(object) },
            { "Hashtable", typeof(Hashtable) }, { "map", typeof(Hashtable) }, { "HashMap", typeof(Hashtable) },
            { "IDictionary", typeof(Hashtable) }
        };

        public SqlMapper(IDataSource dataSource)
        {
            DataSource = dataSource;
        }

        public IDataSource DataSource { get; private set; }

        public ISqlMapSession LocalSession
        {
            get { return ThreadSessionStore.Get(this); }
        }

        public bool IsSessionStarted
        {
            get { return LocalSession != null; }
        }

        public ISqlMapSession CreateSqlMapSession()
        {
            return new SqlMapSession(this);
        }

        /// <summary>开启本线程的本地会话并打开连接；之后本线程的语句都在此会话上执行</summary>
        public ISqlMapSession OpenConnection()
        {
            ISqlMapSession session = StartLocalSession("OpenConnection");
            session.OpenConnection();
            return session;
        }

        public void CloseConnection()
        {
            if (LocalSession != null) LocalSession.CloseConnection();
        }

        /// <summary>开启本线程的本地会话与事务；由 CommitTransaction / RollBackTransaction 结束</summary>
        public ISqlMapSession BeginTransaction()
        {
            ISqlMapSession session = StartLocalSession("BeginTransaction");
            session.BeginTransaction();
            return session;
        }

        public void CommitTransaction()
        {
            RequireLocalSession("CommitTransaction").CommitTransaction();
        }

        public void RollBackTransaction()
        {
            RequireLocalSession("RollBackTransaction").RollBackTransaction();
        }

        private ISqlMapSession StartLocalSession(string caller)
        {
            if (IsSessionStarted)
                throw new IBatisNetException("SqlMap could not invoke " + caller + "(). A session is already started on this thread: end it first.");
            ISqlMapSession session = CreateSqlMapSession();
            ThreadSessionStore.Store(this, session);
            return session;
        }

        private ISqlMapSession RequireLocalSession(string caller)
        {
            if (!IsSessionStarted)
                throw new IBatisNetException("SqlMap could not invoke " + caller + "(). No transaction was started on this thread.");
            return LocalSession;
        }

        public IMappedStatement GetMappedStatement(string id)
        {
            MappedStatement statement;
            if (id == null || !_statements.TryGetValue(id, out statement))
                throw new IBatisNetException("This SQL map does not contain a MappedStatement named " + id);
            return statement;
        }

        public object Insert(string statementName, object parameterObject)
        {
            return Run(statementName, (s, session) => s.ExecuteInsert(session, parameterObject));
        }

        public int Update(string statementName, object parameterObject)
        {
            return Run(statementName, (s, session) => s.ExecuteUpdate(session, parameterObject));
        }

        public int Delete(string statementName, object parameterObject)
        {
            return Run(statementName, (s, session) => s.ExecuteUpdate(session, parameterObject));
        }

        /// <summary>The first row, or null when there is none.</summary>
        public object QueryForObject(string statementName, object parameterObject)
        {
            IList<object> rows = Run(statementName, (s, session) => s.ExecuteQuery(session, parameterObject, null, true));
            return rows.Count > 0 ? rows[0] : null;
        }

        public T QueryForObject<T>(string statementName, object parameterObject)
        {
            IList<object> rows = Run(statementName, (s, session) => s.ExecuteQuery(session, parameterObject, typeof(T), true));
            return rows.Count > 0 && rows[0] != null ? (T)rows[0] : default(T);
        }

        public IList<T> QueryForList<T>(string statementName, object parameterObject)
        {
            List<T> list = new List<T>();
            foreach (object row in Run(statementName, (s, session) => s.ExecuteQuery(session, parameterObject, typeof(T), false)))
                list.Add(row == null ? default(T) : (T)row);
            return list;
        }

        /// <summary>Runs on the local session when one is started, else on a session of its own.</summary>
        private TResult Run<TResult>(string statementName, Func<MappedStatement, ISqlMapSession, TResult> work)
        {
            MappedStatement statement = (MappedStatement)GetMappedStatement(statementName);
            ISqlMapSession session = LocalSession;
            bool own = session == null;
            if (own) session = CreateSqlMapSession();
            try
            {
                session.OpenConnection();
                return work(statement, session);
            }
            finally
            {
                if (own) session.CloseConnection();
            }
        }

        internal void AddStatement(MappedStatement statement)
        {
            if (_statements.ContainsKey(statement.Id))
                throw new IBatisNetException("Duplicate statement id " + statement.Id);
            _statements.Add(statement.Id, statement);
        }

        internal void AddTypeAlias(string alias, string typeName)
        {
            _typeAliases[alias] = typeName;
        }

        /// <summary>A built-in alias, a typeAlias, or a type name ("Namespace.Type" or "Namespace.Type, Assembly").</summary>
        internal Type ResolveType(string name)
        {
            Type type;
            lock (_types)
            {
                if (_types.TryGetValue(name, out type)) return type;
            }
            string typeName;
            if (!_typeAliases.TryGetValue(name, out typeName)) typeName = name;
            type = Type.GetType(typeName);
            if (type == null)
            {
                string[] parts = typeName.Split(',');
                if (parts.Length > 1) type = System.Reflection.Assembly.Load(parts[1].Trim()).GetType(parts[0].Trim());
                foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    type = type ?? assembly.GetType(parts[0].Trim());
                }
            }
            if (type == null) throw new IBatisNetException("Could not load type " + name);
            lock (_types)
            {
                _types[name] = type;
            }
            return type;
        }
    }
}
