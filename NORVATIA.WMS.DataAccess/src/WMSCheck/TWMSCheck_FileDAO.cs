using DotNet.Framework.DataAccess;
using NORVATIA.WMS.Model.WMSCheck;
using NORVATIA.VELRIZA.Common;
using System.Data;
using System.Collections;
using System.Collections.Generic;
namespace NORVATIA.WMS.DataAccess.WMSCheck
{
    /// <summary>
    /// 关于类:"TWMSCheck_File"的工作类。实现与数据表("TWMSCheck_File")相关的操作。
    /// </summary>
    public class TWMSCheck_FileDAO : BaseIBatisDao<TWMSCheck_File>
    {
         public TWMSCheck_FileDAO()
            : base(SqlMapManager.WMS_MAP)
        {
            
        }

         /// <summary>
         /// 顾问WMS图片查询
         /// </summary>
         /// <param name="table"></param>
         /// <returns></returns>
         public IList<TWMSCheck_File> select_TWMSCheck_File_list(Hashtable table)
         {
             // The list query uses the statement named by id but takes a hashtable of filters.
             return this.GetList("select_TWMSCheck_File_by_id", table);
         }

        /// <summary>
        /// 顾问WMS批量插入图片
        /// </summary>
        /// <param name="list"></param>
        public void BatchInsert(List<TWMSCheck_File> list, out string sql)
        {
            // The generated SQL text is handed back through the out parameter.
            base.BatchInsert(list, out sql);
        }

        /// <summary>
        /// Get By Id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public TWMSCheck_File GetModelByid(int id)
        {
            return base.GetModelById("select_TWMSCheck_File", id);
        }

        /// <summary>
        /// Delete By Id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int Delete(int id)
        {
            // The int overload hides nothing in the base class; it passes the id straight to the
            // delete statement.
            return base.Delete("delete_TWMSCheck_File", id);
        }

        /// <summary>
        /// 存储过程查询 盘点单
        /// </summary>
        /// <param name="hashtable"></param>
        /// <param name="PageSize"></param>
        /// <param name="CurrentPageIndex"></param>
        /// <param name="recordCount"></param>
        /// <returns></returns>
        public DataTable GetInvetory(Hashtable hashtable,
            int PageSize, int CurrentPageIndex, out int recordCount)
        {
            // The statement is a stored procedure, yet paging still uses the zero-based
            // CurrentPageIndex * PageSize offset.
            return base.ExecuteQueryForDataSet("GetInvetory", hashtable,
                CurrentPageIndex * PageSize, PageSize, out recordCount);
        }
     }
}
