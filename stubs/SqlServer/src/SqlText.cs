// Stand-in for SQL Server (not available here): the few T-SQL rewrites MariaDB (sql_mode MSSQL) needs for the
// statements the project sends, and SQL Server object names turned into MariaDB ones.
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    public static class SqlText
    {
        static readonly Regex Dbo = new Regex(@"(?<![\w\]])(\[dbo\]|dbo)\s*\.\s*(?=[\[\w`""])", RegexOptions.IgnoreCase);
        static readonly Regex Top = new Regex(@"^(\s*select\s+(?:distinct\s+)?)top\s*(?:\(\s*(\d+)\s*\)|(\d+)\s)", RegexOptions.IgnoreCase);

        /// <summary>
        /// Drops the schema qualifier dbo (all tables live in the one MariaDB database) outside string literals, and
        /// turns a leading "SELECT TOP(n)" / "SELECT TOP n" into a trailing "LIMIT n".
        /// </summary>
        public static string Rewrite(string sql)
        {
            StringBuilder sb = new StringBuilder(sql.Length);
            int code = 0;
            for (int i = 0; i < sql.Length; i++)
            {
                if (sql[i] != '\'')
                    continue;
                sb.Append(Dbo.Replace(sql.Substring(code, i - code), ""));
                int end = i + 1;
                while (end < sql.Length && sql[end] != '\'')
                    end += 1;
                while (end + 1 < sql.Length && sql[end + 1] == '\'')
                {
                    for (end += 2; end < sql.Length && sql[end] != '\'';)
                        end += 1;
                }
                int stop = System.Math.Min(end + 1, sql.Length);
                sb.Append(sql, i, stop - i);
                i = stop - 1;
                code = stop;
            }
            sb.Append(Dbo.Replace(sql.Substring(code), ""));
            string text = sb.ToString();
            Match top = Top.Match(text);
            if (top.Success)
            {
                string n = top.Groups[2].Success ? top.Groups[2].Value : top.Groups[3].Value;
                text = top.Groups[1].Value + text.Substring(top.Length).TrimEnd(' ', '\t', '\r', '\n', ';') + " LIMIT " + n;
            }
            return text;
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
