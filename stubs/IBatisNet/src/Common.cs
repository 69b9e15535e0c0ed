// Stand-in for IBatisNet.Common (not served here): a replacement written from its callers in this repo, with
// only the members they use, plus the property access the DataMapper stand-in needs.
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Reflection;

namespace IBatisNet.Common
{
    /// <summary>数据源：名称与连接字符串</summary>
    public interface IDataSource
    {
        string Name { get; }
        string ConnectionString { get; }
    }

    public class DataSource : IDataSource
    {
        public DataSource(string name, string connectionString)
        {
            Name = name;
            ConnectionString = connectionString;
        }

        public string Name { get; private set; }

        public string ConnectionString { get; private set; }
    }

    /// <summary>一个数据库会话：一条连接，可带一个事务</summary>
    public interface IDalSession : IDisposable
    {
        IDataSource DataSource { get; }
        IDbConnection Connection { get; }
        IDbTransaction Transaction { get; }
        bool IsTransactionStart { get; }
        void OpenConnection();
        void CloseConnection();
        void BeginTransaction();
        void CommitTransaction();
        void RollBackTransaction();
        IDbCommand CreateCommand(CommandType commandType);
        IDbDataAdapter CreateDataAdapter(IDbCommand command);
    }
}

namespace IBatisNet.Common.Exceptions
{
    [Serializable]
    public class IBatisNetException : ApplicationException
    {
        public IBatisNetException(string message) : base(message) { }

        public IBatisNetException(string message, Exception inner) : base(message, inner) { }
    }
}

namespace IBatisNet.Common.Pagination
{
    // The repo only imports this namespace; it holds nothing that is used.
    internal static class PaginationNamespace { }
}

namespace IBatisNet.Common.Utilities
{
    using IBatisNet.Common.Exceptions;

    /// <summary>
    /// Reads and writes the members of a parameter object: a scalar stands for every name, a dictionary is
    /// read by key (a missing key reads as null), any other object by (dotted) property path.
    /// </summary>
    public static class ObjectProbe
    {
        public static bool IsSimpleType(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                || type == typeof(DateTime) || type == typeof(Guid) || type == typeof(TimeSpan) || type == typeof(byte[]);
        }

        public static object GetMemberValue(object obj, string name)
        {
            if (obj == null || IsSimpleType(obj.GetType())) return obj;
            foreach (string part in name.Split('.'))
            {
                if (obj == null) return null;
                IDictionary dict = obj as IDictionary;
                if (dict != null)
                {
                    obj = dict[part];
                    continue;
                }
                PropertyInfo prop = FindProperty(obj.GetType(), part);
                if (prop == null)
                    throw new IBatisNetException("There is no readable property named '" + part + "' in class '" + obj.GetType().Name + "'");
                obj = prop.GetValue(obj, null);
            }
            return obj is DBNull ? null : obj;
        }

        /// <summary>Writes a value back (selectKey, output parameters); a scalar or null parameter is left alone.</summary>
        public static void SetMemberValue(object obj, string name, object value)
        {
            if (obj == null || IsSimpleType(obj.GetType()) || string.IsNullOrEmpty(name)) return;
            IDictionary dict = obj as IDictionary;
            if (dict != null)
            {
                dict[name] = value;
                return;
            }
            PropertyInfo prop = FindProperty(obj.GetType(), name);
            if (prop == null || !prop.CanWrite)
                throw new IBatisNetException("There is no writable property named '" + name + "' in class '" + obj.GetType().Name + "'");
            object converted = ConvertTo(value, prop.PropertyType);
            if (converted != null || !prop.PropertyType.IsValueType || Nullable.GetUnderlyingType(prop.PropertyType) != null)
                prop.SetValue(obj, converted, null);
        }

        /// <summary>Property by exact name, else ignoring case.</summary>
        public static PropertyInfo FindProperty(Type type, string name)
        {
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance;
            PropertyInfo prop = type.GetProperty(name, flags);
            if (prop != null) return prop;
            foreach (PropertyInfo p in type.GetProperties(flags))
            {
                if (string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)) return p;
            }
            return null;
        }

        /// <summary>Converts a database or parameter value to type; null and DBNull give null.</summary>
        public static object ConvertTo(object value, Type type)
        {
            if (value == null || value is DBNull) return null;
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type.IsInstanceOfType(value)) return value;
            if (type.IsEnum) return value is string ? Enum.Parse(type, (string)value, true) : Enum.ToObject(type, value);
            if (type == typeof(Guid)) return new Guid(value.ToString());
            if (type == typeof(bool) && value is string) return (string)value == "1" || ((string)value != "0" && bool.Parse((string)value));
            if (type == typeof(string)) return Convert.ToString(value, CultureInfo.InvariantCulture);
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
