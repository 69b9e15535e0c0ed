/*
 * Works on customs pre-declaration heads and their links to pre-outbound and list data. Each
 * method passes a statement or stored-procedure id and a parameter to the inherited iBATIS base on
 * the WMS map. Queries come in paged forms, which turn a zero-based page into an offset, and in
 * unpaged forms for XML, export, warning and import use. Writes are direct inserts, updates and
 * deletes, plus stored-procedure calls that return a table; none of them is passed to
 * LogRuntimeSql. The import helpers take a hashtable, a bill number, a user id or, for
 * update_T_protionout_list_forImport, no parameter at all.
 */
using NORVATIA.WMS.Model.WMSCheck;
using System;
using System.Collections;
using DotNet.Framework.DataAccess;
using System.Data;

namespace NORVATIA.WMS.DataAccess.WMSCheck
{
    /// <summary>
    /// 关于类T_protiondeclare_head的工作类。实现与数据表("T_protiondeclare_head")相关的操作。
    /// </summary>
    public class TProtiondeclareHeadDao : BaseIBatisDao<T_protiondeclare_head>
    {
        public TProtiondeclareHeadDao()
            : base(NORVATIA.VELRIZA.Common.SqlMapManager.WMS_MAP)
        {
            
        }

        #region  实现关于数据表("T_protiondeclare_head")的操作
        /// <summary>
        /// 从数据库中寻找符合查询条件的对象
        /// </summary>
        public DataTable select_T_protiondeclare_head_pager(Hashtable hashtable, int pageSize, int pageIndex, out int recordCount)
        {
            // The offset is pageIndex * pageSize, so pageIndex 0 is the first page. recordCount
            // returns the total match count.
            DataTable table = ExecuteQueryForDataSet("select_T_protiondeclare_head_pager", hashtable, pageIndex * pageSize, pageSize, out recordCount);
            
            return table;
        }

        public DataTable select_TProtiondeclareOutList(Hashtable hashtable, int pageSize, int pageIndex, out int recordCount)
        {
            // Shares its statement with the unpaged overload below, so both filter with the same
            // hashtable keys and differ only in the paging arguments.
            DataTable table = ExecuteQueryForDataSet("select_TProtiondeclareOutList", hashtable, pageIndex * pageSize, pageSize, out recordCount);

            return table;
        }

        public DataTable select_TProtiondeclareOutList(Hashtable hashtable)
        {
            DataTable table = ExecuteQueryForDataSet("select_TProtiondeclareOutList", hashtable);

            return table;
        }

        /// <summary>
        /// 香港出库预警查询
        /// </summary>
        /// <param name="warnDay"></param>
        /// <returns></returns>
        public DataTable selectProtiondeclareWarn(string warnDay)
        {
            // warnDay is passed as a bare string, so it is the statement's only parameter value.
            DataTable dt = ExecuteQueryForDataSet("select_Protiondeclare_Warn",warnDay);
            return dt;
        }

        /// <summary>
        /// 从数据库中寻找符合查询条件的对象
        /// </summary>
        public DataTable select_T_protiondeclare_head_xml(Hashtable hashtable)
        {
            DataTable table = ExecuteQueryForDataSet("select_T_protiondeclare_head_xml", hashtable);

            return table;
        }

        public DataTable select_T_protiondeclare_head_Export(Hashtable hashtable)
        {
            DataTable table = ExecuteQueryForDataSet("select_T_protiondeclare_head_Export", hashtable);

            return table;
        }

        /// <summary>
        /// <para>从数据库中查询"id"对应的记录，并返回对象。</para>
        /// </summary>
        /// <returns>返回类型：T_protiondeclare_head</returns>
        public T_protiondeclare_head GetEntityById(int id)
        {
            return base.GetModelById("select_T_protiondeclare_head", id);
        }

        /// <summary>
        /// <para>向数据库中插入新的记录，如果插入的对象"id"为空则系统会给"id"赋值。</para>
        /// </summary>
        /// <param name="entity">类型为：T_protiondeclare_head</param>
        public int Insert(T_protiondeclare_head entity)
        {
            // ExecuteInsert's result goes through Convert.ToInt32. A null result becomes 0, a
            // non-numeric string throws FormatException, and a non-convertible object throws
            // InvalidCastException.
            return Convert.ToInt32(base.ExecuteInsert("insert_T_protiondeclare_head", entity));
        }

        /// <summary>
        /// <para>如果记录的"id"没有改变，则更新数据库中对应的记录。</para>
        /// </summary>
        /// <param name="entity">类型为：T_protiondeclare_head</param>
        public int Update(T_protiondeclare_head entity)
        {            
            return base.ExecuteUpdate("update_T_protiondeclare_head", entity);
        }

        /// <summary>
        /// <para>删除"id"在数据库中对应的记录。</para>
        /// </summary>
        public void DeleteById(string id)
        {
            // this.Delete resolves to the inherited Delete because this class declares none. The
            // deleted row count is discarded.
            this.Delete("delete_T_protiondeclare_head", id);
        }

        /// <summary>
        /// 通过报关单号删除关联预报关单原始表订单申报-清单状态还原
        /// </summary>
        /// <param name="billNo"></param>
        public void delete_T_protiondeclare_Relation(string billNo)
        {
            // Keyed by bill number rather than id, and returns nothing, so callers cannot see how
            // many rows were removed.
            this.Delete("delete_T_protiondeclare_Relation", billNo);
        }
        /// <summary>
        /// 通过报关单号修改预出库状态
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        public int UpdateStatus(Hashtable hashtable)
        {
            return base.ExecuteUpdate("update_T_protiondeclare_Stauts", hashtable);
        }

        /// <summary>
        /// 预报关类型为一转二时调用存储过程插入二申报的对象
        /// </summary>
        /// <returns></returns>
        public DataTable protiondeclare_2_pre_delegate(Hashtable hashtable)
        {
            DataTable dt = base.ExecuteSpForDataSet("proc_import_protiondeclare_2_pre_delegate", hashtable);

            return dt;
        }

        /// <summary>
        /// 预出库执行反向存储过程
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        public DataTable proc_Protiondeclare_FX(Hashtable hashtable)
        {
            DataTable dt = base.ExecuteSpForDataSet("proc_Protiondeclare_FX", hashtable);

            return dt;
        }

        public int UpdateTProtionDeclareHeadService(Hashtable table)
        {
            return base.ExecuteUpdate("UpdateTProtionDeclareHeadService", table);
        }

        /// <summary>
        /// 海关预出库导入
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public DataTable select_T_protionout_list_forImport(Hashtable ht)
        {
            DataTable dt = base.ExecuteQueryForDataSet("select_T_protionout_list_forImport", ht);
            return dt;
        }

        /// <summary>
        /// 海关预出库导入
        /// </summary>
        /// <param name="hashtable"></param>
        public void insert_T_protiondeclare_list_forImport(Hashtable hashtable)
        {
            base.ExecuteInsert("insert_T_protiondeclare_list_forImport", hashtable);
        }

        /// <summary>
        /// 海关预出库导入
        /// </summary>
        public void update_T_protionout_list_forImport()
        {
            // A null parameter object is passed, so the statement runs with no inputs.
            base.ExecuteUpdate("update_T_protionout_list_forImport",null);
        }

        /// <summary>
        /// 海关预出库导入
        /// </summary>
        /// <param name="billno"></param>
        public void update_T_protiondeclare_head_kktime(string billno)
        {
            base.ExecuteUpdate("update_T_protiondeclare_head_kktime",billno);
        }

        /// <summary>
        /// 海关预出库导入
        /// </summary>
        /// <param name="userid"></param>
        public void update_T_protionout_list_forImport_gweight(string userid)
        {
            // Gross and net weight are separate statements keyed by the same user id, so a caller
            // that needs both must call both methods.
            base.ExecuteUpdate("update_T_protionout_list_forImport_gweight", userid);
        }

        /// <summary>
        /// 海关预出库导入
        /// </summary>
        /// <param name="userid"></param>
        public void update_T_protionout_list_forImport_nweight(string userid)
        {
            base.ExecuteUpdate("update_T_protionout_list_forImport_nweight", userid);
        }

        public int insert_T_protiondeclare_2_protionout(Hashtable ht)
        {
            // Same conversion as Insert: a null ExecuteInsert result becomes 0.
            return Convert.ToInt32(base.ExecuteInsert("insert_T_protiondeclare_2_protionout", ht));
        }
        #endregion
    }
}
