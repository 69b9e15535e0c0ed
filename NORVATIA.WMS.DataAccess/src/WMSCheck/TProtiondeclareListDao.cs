/*
 * Inserts, deletes and pages declaration list rows, and reads them for XML output, by passing
 * statement ids to the inherited iBATIS base on the WMS map. Rows are deleted by list id, by bill
 * number, or through the statement for the link to pre-outbound rows. None of these deletes is
 * logged first.
 */
using NORVATIA.WMS.Model.WMSCheck;
using System;
using System.Collections;
using DotNet.Framework.DataAccess;
using System.Data;

namespace NORVATIA.WMS.DataAccess.WMSCheck
{
    /// <summary>
    /// 关于类T_protiondeclare_list的工作类。实现与数据表("T_protiondeclare_list")相关的操作。
    /// </summary>
    public class TProtiondeclareListDao : BaseIBatisDao<T_protiondeclare_list>
    {
         public TProtiondeclareListDao()
            : base(NORVATIA.VELRIZA.Common.SqlMapManager.WMS_MAP)
        {
            
        }

        #region  实现关于数据表("T_protiondeclare_list")的操作

        /// <param name="entity">类型为：T_protiondeclare_list</param>
        public int Insert(T_protiondeclare_list entity)
        {
            // A null ExecuteInsert result converts to 0.
            return Convert.ToInt32(base.ExecuteInsert("insert_T_protiondeclare_list", entity));
        }

        public void DeleteByBillNo(string billNo)
        {
            // Returns nothing, unlike DeleteById, which returns the deleted row count.
            this.Delete("delete_T_protiondeclare_list_ByBillNo", billNo);
        }
        
        /// <summary>
        /// 从数据库中寻找符合查询条件的对象
        /// </summary>
        public DataTable select_T_protiondeclare_list_xml(Hashtable hashtable)
        {
            DataTable table = ExecuteQueryForDataSet("select_T_protiondeclare_list_xml", hashtable);

            return table;
        }

        /// <summary>
        /// <para>删除"id"在数据库中对应的记录。</para>
        /// </summary>
        public int DeleteById(string id)
        {
            return this.Delete("delete_T_protiondeclare_list", id);
        }

        public int delete_T_protiondeclare_2_protionout(string id)
        {
            return this.Delete("delete_T_protiondeclare_2_protionout", id);
        }

        public DataTable select_T_protiondeclare_list_pager(Hashtable hashtable, int pageSize, int pageIndex, out int recordCount)
        {
            // The offset is pageIndex * pageSize, so pageIndex 0 starts at the first row.
            DataTable table = ExecuteQueryForDataSet("select_T_protiondeclare_list_pager", hashtable, pageIndex * pageSize, pageSize, out recordCount);

            return table;
        }
        #endregion
    }
}
