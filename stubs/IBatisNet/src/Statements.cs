// Stand-in for IBatisNet.DataMapper.Configuration.Statements (not served here): the statement model read
// from the map XML and the rendering of its SQL for one parameter object. Written from the members 002 uses.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using IBatisNet.Common.Exceptions;
using IBatisNet.Common.Utilities;
using IBatisNet.DataMapper.MappedStatements;
using IBatisNet.DataMapper.Scope;

namespace IBatisNet.DataMapper.Configuration.Statements
{
    public interface IStatement
    {
        string Id { get; }
        ISql Sql { get; }
        CommandType CommandType { get; }
    }

    public interface ISql
    {
        RequestScope GetRequestScope(IMappedStatement mappedStatement, object parameterObject, ISqlMapSession session);
    }

    /// <summary>select / update / delete / statement</summary>
    public class Statement : IStatement
    {
        public string Id { get; internal set; }

        public ISql Sql { get; internal set; }

        public virtual CommandType CommandType
        {
            get { return CommandType.Text; }
        }

        /// <summary>resultClass (alias or type name), or null.</summary>
        internal string ResultClass { get; set; }
    }

    public class Procedure : Statement
    {
        public override CommandType CommandType
        {
            get { return CommandType.StoredProcedure; }
        }
    }

    public class Insert : Statement
    {
        public SelectKey SelectKey { get; internal set; }
    }

    /// <summary>The key query of an insert: type="post" (default) runs after the insert, "pre" before it.</summary>
    public class SelectKey : Statement
    {
        public bool isAfter { get; internal set; }

        public string PropertyName { get; internal set; }
    }

    /// <summary>The SQL text and parameters of one rendering.</summary>
    public class PreparedStatement
    {
        private readonly List<ParameterBinding> _parameters = new List<ParameterBinding>();

        public string PreparedSql { get; internal set; }

        internal List<ParameterBinding> Parameters
        {
            get { return _parameters; }
        }
    }

    internal class ParameterBinding
    {
        internal string Name;
        internal string Property;
        internal object Value;
        internal ParameterDirection Direction = ParameterDirection.Input;
        internal string DbType;
        internal int Size;
    }

    /// <summary>One &lt;parameter&gt; of a parameterMap.</summary>
    internal class ParameterProperty
    {
        internal string Property;
        internal string Column;
        internal ParameterDirection Direction;
        internal string DbType;
        internal int Size;
    }

    /// <summary>The body of a statement: text with #name# and the dynamic elements.</summary>
    internal class DynamicSql : ISql
    {
        private static readonly Regex Token = new Regex(@"#([^#\s]+)#");
        private readonly List<SqlNode> _nodes;
        private readonly List<ParameterProperty> _parameterMap;

        internal DynamicSql(List<SqlNode> nodes, List<ParameterProperty> parameterMap)
        {
            _nodes = nodes;
            _parameterMap = parameterMap;
        }

        public RequestScope GetRequestScope(IMappedStatement mappedStatement, object parameterObject, ISqlMapSession session)
        {
            List<Piece> pieces = new List<Piece>();
            foreach (SqlNode node in _nodes) node.Render(parameterObject, pieces);
            string text = Piece.Join(pieces).Trim();

            PreparedStatement prepared = new PreparedStatement();
            // Only #name# tokens become parameters here; a $name$ substitution, which IBatisNet
            // replaces with the member's text, stays in the SQL as written.
            text = Token.Replace(text, m =>
            {
                ParameterBinding binding = new ParameterBinding();
                binding.Name = "@param" + prepared.Parameters.Count;
                binding.Property = m.Groups[1].Value;
                binding.Value = ObjectProbe.GetMemberValue(parameterObject, binding.Property);
                prepared.Parameters.Add(binding);
                return binding.Name;
            });
            if (_parameterMap != null)
            {
                foreach (ParameterProperty p in _parameterMap)
                {
                    ParameterBinding binding = new ParameterBinding();
                    string column = p.Column ?? p.Property;
                    binding.Name = column.StartsWith("@") ? column : "@" + column;
                    binding.Property = p.Property;
                    binding.Value = p.Direction == ParameterDirection.Output ? null : ObjectProbe.GetMemberValue(parameterObject, p.Property);
                    binding.Direction = p.Direction;
                    binding.DbType = p.DbType;
                    binding.Size = p.Size;
                    prepared.Parameters.Add(binding);
                }
            }
            prepared.PreparedSql = text;
            return new RequestScope(mappedStatement, session, prepared);
        }
    }

    /// <summary>A rendered part: its text and the prepend that a dynamic parent may drop.</summary>
    internal class Piece
    {
        internal string Prepend;
        internal string Body;

        internal Piece(string prepend, string body)
        {
            Prepend = prepend;
            Body = body;
        }

        internal static string Join(List<Piece> pieces)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Piece piece in pieces)
            {
                if (!string.IsNullOrEmpty(piece.Prepend)) sb.Append(' ').Append(piece.Prepend).Append(' ');
                sb.Append(piece.Body);
            }
            return sb.ToString();
        }
    }

    internal abstract class SqlNode
    {
        internal abstract void Render(object parameterObject, List<Piece> output);
    }

    internal class TextNode : SqlNode
    {
        private readonly string _text;

        internal TextNode(string text)
        {
            _text = text;
        }

        internal override void Render(object parameterObject, List<Piece> output)
        {
            output.Add(new Piece(null, _text));
        }
    }

    /// <summary>
    /// dynamic and the conditional elements the maps use (isNotEmpty, isEqual, isNotEqual, isGreaterThan,
    /// isParameterPresent, isNotParameterPresent) with prepend.
    /// </summary>
    internal class TagNode : SqlNode
    {
        /// <summary>
        /// Only these seven elements exist in this stub. IBatisNet also has isNull, isNotNull,
        /// isEmpty, isLessThan, isGreaterEqual, isLessEqual and iterate, among others.
        /// </summary>
        internal static readonly string[] Kinds =
        {
            "dynamic", "isNotEmpty", "isEqual", "isNotEqual", "isGreaterThan", "isParameterPresent", "isNotParameterPresent"
        };

        internal string Kind;
        internal string Prepend;
        internal string Property;
        internal string CompareValue;
        internal List<SqlNode> Children = new List<SqlNode>();

        internal override void Render(object parameterObject, List<Piece> output)
        {
            if (!Test(parameterObject)) return;
            List<Piece> inner = new List<Piece>();
            foreach (SqlNode child in Children) child.Render(parameterObject, inner);
            if (Kind == "dynamic")
            {
                Piece first = inner.Find(p => !string.IsNullOrWhiteSpace(p.Body));
                if (first != null) first.Prepend = null;
            }
            string body = Piece.Join(inner);
            if (string.IsNullOrWhiteSpace(body)) return;
            output.Add(new Piece(Prepend, body));
        }

        private bool Test(object parameterObject)
        {
            object value = Property == null ? parameterObject : ObjectProbe.GetMemberValue(parameterObject, Property);
            switch (Kind)
            {
                case "dynamic": return true;
                case "isNotEmpty": return !IsEmpty(value);
                case "isParameterPresent": return parameterObject != null;
                case "isNotParameterPresent": return parameterObject == null;
            }
            // Only compareValue is compared here. IBatisNet's compareProperty, which compares
            // against another member of the parameter object, has no counterpart.
            object other = CompareValue;
            if (value == null || other == null) return Kind == "isNotEqual" && (value != null || other != null);
            int c = Compare(value, other);
            switch (Kind)
            {
                case "isEqual": return c == 0;
                case "isNotEqual": return c != 0;
                default: return c > 0;
            }
        }

        private static bool IsEmpty(object value)
        {
            System.Collections.ICollection collection = value as System.Collections.ICollection;
            return value == null || (collection != null ? collection.Count == 0 : Convert.ToString(value, CultureInfo.InvariantCulture).Length == 0);
        }

        private static int Compare(object value, object other)
        {
            string a = Convert.ToString(value, CultureInfo.InvariantCulture);
            string b = Convert.ToString(other, CultureInfo.InvariantCulture);
            decimal x, y;
            if (decimal.TryParse(a, NumberStyles.Any, CultureInfo.InvariantCulture, out x)
                && decimal.TryParse(b, NumberStyles.Any, CultureInfo.InvariantCulture, out y))
                return x.CompareTo(y);
            if (value is bool)
            {
                bool bx = (bool)value, by;
                if (bool.TryParse(b, out by)) return bx.CompareTo(by);
            }
            return string.CompareOrdinal(a, b);
        }
    }
}
