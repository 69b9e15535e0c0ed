// Stand-in for SQL Server (not available here): the few T-SQL rewrites MariaDB (sql_mode MSSQL) needs for the
// statements the project sends (002's and 005's paging text), and SQL Server object names turned into MariaDB ones.
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    public static class SqlText
    {
        static readonly Regex Literal = new Regex(@"'(?:[^']|'')*'?");
        static readonly Regex Placeholder = new Regex("\u0001(\\d+)\u0002");
        static readonly Regex Dbo = new Regex(@"(?<![\w\]])(\[dbo\]|dbo)\s*\.\s*(?=[\[\w`""])", RegexOptions.IgnoreCase);
        static readonly Regex Declare = new Regex(@"\bdeclare\s+(@\w+)\s+\w+(?:\s*\([^)]*\))?", RegexOptions.IgnoreCase);
        static readonly Regex Assign = new Regex(@"\bselect\s+(@\w+)\s*=\s*(.+?)(?=\s+from\b|\s*;|\s*$)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        static readonly Regex Top = new Regex(@"\b(select\s+(?:distinct\s+)?)top\s*(?:\(\s*(\d+)\s*\)|(\d+)\b)\s*", RegexOptions.IgnoreCase);
        static readonly Regex RowNumberWindow = new Regex(@"(\[\w+\]|\w+)\s*\.\s*\[row_number\]\s*>\s*\d+$", RegexOptions.IgnoreCase);

        /// <summary>
        /// Outside string literals: drops the schema qualifier dbo (all tables live in the one MariaDB database),
        /// turns "DECLARE @v type" into "SET @v = NULL" (MariaDB's untyped user variables), "SELECT @v = expr" into
        /// "SELECT expr INTO @v", and each "SELECT TOP(n)" / "SELECT TOP n" (statement or subquery) into a "LIMIT n"
        /// at the end of that statement or subquery. SQL Server's TOP over a ROW_NUMBER() derived table takes its rows in
        /// row_number order, which MariaDB's window count does not keep: 002's paging window ("... WHERE
        /// [Extent1].[row_number] > start") gets "ORDER BY [Extent1].[row_number]" before its LIMIT.
        /// </summary>
        public static string Rewrite(string sql)
        {
            List<string> literals = new List<string>();
            string text = Literal.Replace(sql, m =>
            {
                literals.Add(m.Value);
                return "\u0001" + (literals.Count - 1) + "\u0002";
            });
            text = Assign.Replace(Declare.Replace(Dbo.Replace(text, ""), "SET $1 = NULL"), "SELECT $2 INTO $1");
            for (Match top = Top.Match(text); top.Success; top = Top.Match(text, top.Index))
            {
                string n = top.Groups[2].Success ? top.Groups[2].Value : top.Groups[3].Value;
                text = text.Remove(top.Index, top.Length).Insert(top.Index, top.Groups[1].Value);
                int end = top.Index + top.Groups[1].Length;
                for (int depth = 0; end < text.Length && (depth > 0 || (text[end] != ')' && text[end] != ';')); end++)
                    depth += text[end] == '(' ? 1 : text[end] == ')' ? -1 : 0;
                while (char.IsWhiteSpace(text[end - 1]))
                    end -= 1;
                Match window = RowNumberWindow.Match(text.Substring(top.Index, end - top.Index));
                text = text.Insert(end, (window.Success ? " ORDER BY " + window.Groups[1].Value + ".[row_number]" : "") + " LIMIT " + n);
            }
            return Placeholder.Replace(text, m => literals[int.Parse(m.Groups[1].Value)]);
        }

        /// <summary>The last part of a (possibly schema-qualified, bracketed) SQL Server name: "[dbo].[BarCode]" gives "BarCode".</summary>
        public static string TableName(string name)
        {
            Match m = Regex.Match(name.Trim(), @"(?:\[((?:[^\]]|\]\])*)\]|([^.\[\]]+))\s*$");
            return m.Groups[1].Success ? m.Groups[1].Value.Replace("]]", "]") : m.Groups[2].Value.Trim();
        }

        public static string Quote(string name)
        {
            return "`" + name.Replace("`", "``") + "`";
        }
    }
}
