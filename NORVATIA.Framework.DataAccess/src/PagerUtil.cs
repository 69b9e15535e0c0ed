/*
 * Builds the same paging SQL as DbPager, but its MsSqlPager takes the namespace-level OrderBy
 * enum. MsSqlPager pages on a key column using TOP and a key variable, and OraclePager wraps a
 * query in ROWNUM bounds.
 */
using System;
using System.Linq;
using System.Text;

namespace NORVATIA.Framework.DataAccess
{
    public class PagerUtil
    {
        /// <summary>
        /// 创建分页语句
        /// <para>
        /// 必须含有的表
        /// </para>
        /// 能优化
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="keyName">键</param>
        /// <param name="where">条件</param>
        /// <param name="orderBy"></param>
        /// <param name="pageSize">页面大小</param>
        /// <param name="pageIndex">第几页</param>
        /// <returns>分页语句字符串</returns>
        public static string MsSqlPager(string tableName, string keyName, string where, OrderBy orderBy, int pageSize, int pageIndex)
        {
            StringBuilder sqlBuilder = new StringBuilder();

            //包含条件
            string condition;
            // The table is aliased m; where follows WHERE 1=1 directly and has to begin with AND
            // or OR.
            if (string.IsNullOrEmpty(where))
            {
                condition = tableName + " m WHERE 1=1 ";
            }
            else
            {
                condition = tableName + "  m WHERE 1=1 " + where;
            }

            //排序
            string filter;
            string orderType;
            // Ascending pages keep keys above the MAX of the skipped rows, and descending pages
            // keep keys below their MIN.
            if (orderBy == OrderBy.DESC)
            {
                filter = "<";
                orderType = "MIN";
            }
            else
            {
                filter = ">";
                orderType = "MAX";
            }
            string sortOrder = orderBy == OrderBy.DESC ? "DESC" : "ASC";

            //计算跳过的记录
            int skipCount = pageSize * (pageIndex - 1);

            // Example: pageSize 25, pageIndex 2, ascending gives skipCount 25. @key is the MAX key
            // of the first 25 rows, and the query returns TOP 25 with key > @key. pageIndex 1
            // emits a single TOP query.
            if (skipCount > 0)
            {
                sqlBuilder.Append("DECLARE @key VARCHAR(100);" + Environment.NewLine);
                sqlBuilder.AppendFormat("SELECT @key = " + orderType + "(t.{0}) FROM (SELECT TOP {1} m.{0} FROM {2} ORDER BY m.{0} {3}) t;" + Environment.NewLine, keyName, skipCount, condition, sortOrder);
                sqlBuilder.AppendFormat("SELECT TOP {0} m.* FROM {1}  and m.{2}{3}@key ORDER BY m.{2} {4};" + Environment.NewLine, /*m.* <---table alias */ pageSize, condition, keyName, filter, sortOrder);
            }
            else
            {
                sqlBuilder.AppendFormat("SELECT TOP {0} m.* FROM {1}  ORDER BY m.{2} {3};"/*m.* <---table alias */, pageSize, condition, keyName, sortOrder);
            }
            return sqlBuilder.ToString();
        }

        public static string OraclePager(string text, int pageIndex, int pageSize)
        {
            // pageIndex 2 and pageSize 25 give beginIndex 26 and endIndex 50; every result row
            // carries an extra column n.
            int beginIndex = (pageIndex - 1) * pageSize + 1;
            int endIndex = pageIndex * pageSize;
            return string.Format("SELECT * FROM (SELECT t.*,ROWNUM AS n FROM ({0}) t WHERE ROWNUM<= " + endIndex + " ) m WHERE m.n >= " + beginIndex, text);
        }
    }
}
