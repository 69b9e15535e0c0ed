// Stand-in for IBatisNet.DataMapper.Configuration.DomSqlMapBuilder (not served here): reads a SqlMap config
// (database/dataSource, settings, alias, sqlMaps) and its map files (alias, parameterMaps,
// statements with sql/include, selectKey and the dynamic elements) into a SqlMapper.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml;
using IBatisNet.Common;
using IBatisNet.Common.Exceptions;
using IBatisNet.DataMapper.Configuration.Statements;
using IBatisNet.DataMapper.MappedStatements;

namespace IBatisNet.DataMapper.Configuration
{
    public class DomSqlMapBuilder
    {
        private bool _useStatementNamespaces;

        /// <summary>
        /// Builds a mapper from a SqlMap config file. A relative path (the config's, or a map's resource) is
        /// taken from the program's base directory, else from the config's directory.
        /// </summary>
        public ISqlMapper Configure(string resource)
        {
            string path = Resolve(resource, AppDomain.CurrentDomain.BaseDirectory);
            XmlDocument config = Load(path);
            foreach (XmlElement setting in FindAll(config, "setting"))
            {
                if (setting.HasAttribute("useStatementNamespaces")) _useStatementNamespaces = setting.GetAttribute("useStatementNamespaces") == "true";
            }
            XmlElement dataSource = Find(config, "dataSource") as XmlElement;
            if (dataSource == null) throw new IBatisNetException("The SqlMap config " + path + " has no dataSource");
            // Only the dataSource's name and connectionString are read, so every statement runs on
            // SQL Server through SqlClient; IBatisNet instead reads the provider element and
            // builds its connections and commands through that provider.
            SqlMapper mapper = new SqlMapper(new DataSource(dataSource.GetAttribute("name"), dataSource.GetAttribute("connectionString")));
            AddAliases(mapper, config);
            foreach (XmlElement sqlMap in FindAll(config, "sqlMap"))
            {
                string map = sqlMap.GetAttribute("resource");
                if (map.Length == 0) map = sqlMap.GetAttribute("url");
                LoadMap(mapper, Resolve(map, Path.GetDirectoryName(path)));
            }
            return mapper;
        }

        private static string Resolve(string path, string fallbackDirectory)
        {
            if (Path.IsPathRooted(path)) return path;
            string fromBase = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
            // A relative path that is not found under the base directory falls back to the given
            // directory, here the config's directory; IBatisNet looks for a resource only under
            // the application base directory.
            return File.Exists(fromBase) ? fromBase : Path.Combine(fallbackDirectory, path);
        }

        private static XmlDocument Load(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.PreserveWhitespace = true;
            doc.Load(path);
            return doc;
        }

        private static XmlNode Find(XmlNode node, string name)
        {
            return node.SelectSingleNode(".//*[local-name()='" + name + "']");
        }

        private static IEnumerable<XmlElement> FindAll(XmlNode node, string name)
        {
            foreach (XmlNode found in node.SelectNodes(".//*[local-name()='" + name + "']")) yield return (XmlElement)found;
        }

        private static string Attribute(XmlElement element, string name)
        {
            return element.HasAttribute(name) ? element.GetAttribute(name) : null;
        }

        private static void AddAliases(SqlMapper mapper, XmlNode node)
        {
            foreach (XmlElement alias in FindAll(node, "typeAlias")) mapper.AddTypeAlias(alias.GetAttribute("alias"), alias.GetAttribute("type"));
        }

        private string Qualify(string ns, string id)
        {
            return _useStatementNamespaces && ns.Length > 0 ? ns + "." + id : id;
        }

        private void LoadMap(SqlMapper mapper, string path)
        {
            XmlElement root = Load(path).DocumentElement;
            string ns = root.GetAttribute("namespace");
            AddAliases(mapper, root);
            Dictionary<string, List<ParameterProperty>> parameterMaps = new Dictionary<string, List<ParameterProperty>>();
            foreach (XmlElement element in FindAll(root, "parameterMap"))
            {
                List<ParameterProperty> parameters = new List<ParameterProperty>();
                foreach (XmlElement parameter in FindAll(element, "parameter"))
                {
                    ParameterProperty p = new ParameterProperty();
                    p.Property = parameter.GetAttribute("property");
                    p.Column = Attribute(parameter, "column");
                    p.Direction = (ParameterDirection)Enum.Parse(typeof(ParameterDirection), Attribute(parameter, "direction") ?? "Input", true);
                    p.DbType = Attribute(parameter, "dbType");
                    p.Size = int.Parse(Attribute(parameter, "size") ?? "0");
                    parameters.Add(p);
                }
                parameterMaps[element.GetAttribute("id")] = parameters;
            }
            Dictionary<string, XmlElement> fragments = new Dictionary<string, XmlElement>();
            foreach (XmlElement element in FindAll(root, "sql")) fragments[element.GetAttribute("id")] = element;

            foreach (XmlElement statements in FindAll(root, "statements"))
            {
                foreach (XmlNode node in statements.ChildNodes)
                {
                    XmlElement element = node as XmlElement;
                    if (element == null || element.LocalName == "sql") continue;
                    Statement statement = element.LocalName == "insert" ? new Insert()
                        : element.LocalName == "procedure" ? new Procedure() : new Statement();
                    if (Array.IndexOf(StatementKinds, element.LocalName) < 0)
                        throw new IBatisNetException("Unsupported element <" + element.LocalName + "> in " + path);
                    statement.Id = Qualify(ns, element.GetAttribute("id"));
                    // Only resultClass is taken from the statement. Any resultMap, parameterClass
                    // or cacheModel attribute is ignored here, where IBatisNet would apply it.
                    statement.ResultClass = Attribute(element, "resultClass");
                    string parameterMap = Attribute(element, "parameterMap");
                    if (parameterMap != null && !parameterMaps.ContainsKey(parameterMap))
                        throw new IBatisNetException("There is no parameterMap named " + parameterMap + " in " + path);
                    statement.Sql = new DynamicSql(ParseNodes(element, fragments, statement.Id), parameterMap != null ? parameterMaps[parameterMap] : null);
                    mapper.AddStatement(new MappedStatement(mapper, statement));

                    XmlElement key = Find(element, "selectKey") as XmlElement;
                    if (statement is Insert && key != null)
                    {
                        SelectKey selectKey = new SelectKey();
                        selectKey.Id = statement.Id + ".SelectKey";
                        selectKey.isAfter = key.GetAttribute("type") != "pre";
                        selectKey.PropertyName = Attribute(key, "property");
                        selectKey.ResultClass = Attribute(key, "resultClass");
                        selectKey.Sql = new DynamicSql(ParseNodes(key, fragments, selectKey.Id), null);
                        ((Insert)statement).SelectKey = selectKey;
                        mapper.AddStatement(new MappedStatement(mapper, selectKey));
                    }
                }
            }
        }

        private static readonly string[] StatementKinds = { "select", "insert", "update", "delete", "procedure", "statement" };

        /// <summary>Text, CDATA, include (of a sql fragment of the same map) and the dynamic elements.</summary>
        private static List<SqlNode> ParseNodes(XmlNode parent, Dictionary<string, XmlElement> fragments, string statementId)
        {
            List<SqlNode> nodes = new List<SqlNode>();
            foreach (XmlNode child in parent.ChildNodes)
            {
                XmlElement element = child as XmlElement;
                if (element == null)
                {
                    if (child is XmlCharacterData && !(child is XmlComment)) nodes.Add(new TextNode(child.Value));
                    continue;
                }
                if (element.LocalName == "selectKey") continue;
                if (element.LocalName == "include")
                {
                    XmlElement fragment;
                    if (!fragments.TryGetValue(element.GetAttribute("refid"), out fragment))
                        throw new IBatisNetException("There is no sql fragment " + element.GetAttribute("refid") + " for " + statementId);
                    nodes.AddRange(ParseNodes(fragment, fragments, statementId));
                    continue;
                }
                if (Array.IndexOf(TagNode.Kinds, element.LocalName) < 0)
                    throw new IBatisNetException("Unsupported element <" + element.LocalName + "> in statement " + statementId);
                TagNode tag = new TagNode();
                tag.Kind = element.LocalName;
                tag.Prepend = Attribute(element, "prepend");
                tag.Property = Attribute(element, "property");
                tag.CompareValue = Attribute(element, "compareValue");
                tag.Children = ParseNodes(element, fragments, statementId);
                nodes.Add(tag);
            }
            return nodes;
        }
    }
}
