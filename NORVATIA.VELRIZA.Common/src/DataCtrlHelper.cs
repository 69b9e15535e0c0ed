/*
 * Builds a SQL condition that limits rows to the departments linked to a user's roles, with an
 * optional table alias; an empty user id yields an empty string, so callers get no condition.
 */
using System;
using System.Linq;

namespace NORVATIA.VELRIZA.Common
{
    /// <summary>
    /// 数据控制类
    /// </summary>
    public class DataCtrlHelper
    {
        /// <summary>
        /// Do层控制
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="prefixStr"></param>
        /// <returns></returns>
        public static string SelectDoCtrl(string userid, string prefixStr = "")
        {
            string sqlStr = "";
            // A blank or whitespace-only user id returns "" before any alias is added.
            if (string.IsNullOrWhiteSpace(userid))
            {
                return sqlStr;
            }
            if (!string.IsNullOrWhiteSpace(prefixStr))
            {
                // The alias is written as "alias.", so "t" gives "t.DeptID in (...)".
                sqlStr = prefixStr + ".";
            }

            // Doubling single quotes keeps the id inside the quoted literal, so "a'b" is written
            // as 'a''b'.
            sqlStr = sqlStr + "DeptID in (select distinct deptid from sys_role_to_dept where roleid in (select roleid from sys_user_to_role where userid='" + userid.Replace("'", "''") + "'))";
            return sqlStr;
        }
    }
}
