/*
 * Asks the WMS SQL map for a new sequence number for a named table, with the length the caller
 * requests. Because the base DAO is typed to string, the lookup returns the statement's result
 * directly as a string.
 */
using System.Collections;
using IBatisNet.DataMapper;
using IBatisNet.Common;
using DotNet.Framework.DataAccess;
using NORVATIA.VELRIZA.Common;
namespace NORVATIA.WMS.DataAccess.WMSCheck
{
    /// <summary>
    /// SeqNoDAO
    /// </summary>
    public class SeqNoDAO : BaseIBatisDao<string>
    {
        public SeqNoDAO() : base(SqlMapManager.WMS_MAP) { }
        #region 基本CRUD算法
        /// <summary>
        /// 获取一个新的编号
        /// </summary>
        /// <param name="tablename">表名</param>
        /// <param name="len">序列号的长度</param>
        /// <returns>返回一个包含时间的NEWNO, </returns>
        public string GetNewNo(string tablename, int len)
        {
            Hashtable ht = new Hashtable();
            ht.Add("TableName", tablename);
            ht.Add("Len", len);

            // TableName and Len are the keys select_generate_seq_no reads. The string it produces
            // is returned unchanged.
            return GetModelById("select_generate_seq_no", ht);
        }

        #endregion

    }
}
