/*
 * Reads and maintains bonded stock header records. It covers lookups by id or pre-entry number, a
 * paged list, update, deletion, outbound insert, export, write-off inventory queries, and the
 * enterprise and supervision monthly reports. Each monthly report comes in three forms: a paged
 * list with offset CurrentPageIndex * PageSize, an unpaged call of the same statement for export,
 * and a separate sum query. Logged writes take the user from the entity's ModifyBy, from a UserId
 * entry in the table, or from an explicit userId.
 */
using System.Data;
using System.Collections;
using System.Collections.Generic;
using DotNet.Framework.Common;
using DotNet.Framework.DataAccess;
using NORVATIA.VELRIZA.Common;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.SessionStore;
using NORVATIA.WMS.Model.Declare;

namespace NORVATIA.WMS.DataAccess.Declare
{
    public class TDeclareStockMainDao : BaseIBatisDao<TDeclareStockMain>
    {
        #region 对象构造
        public TDeclareStockMainDao()
            : base(SqlMapManager.WMS_MAP)
        {
        }
        #endregion
        public TDeclareStockMain GetObject(int objKey)
        {
            return base.GetModelById("GetTDeclareStockMainById", objKey);
        }


        public TDeclareStockMain GetIndepo_No(string Indepo_No)
        {
            // GetIndepo_No and GetTDeclareStockMainByInDepoNo both take a pre-entry string, but
            // each runs its own statement.
            return base.GetModelById("GetIndepo_No", Indepo_No);
        }
        /// <summary>
        /// 根据预录入编号获取对象
        /// </summary>
        /// <param name="inDepoNo"></param>
        /// <returns></returns>
        public TDeclareStockMain GetTDeclareStockMainByInDepoNo(string inDepoNo)
        {
            return base.GetModelById("GetTDeclareStockMainByInDepoNo", inDepoNo);
        }

        public DataTable SelectTDeclareStockMainList(Hashtable hashtable, int pageSize, int pageIndex, out int recordCount)
        {
            // pageIndex 0 starts at row 0. pageIndex 2 with pageSize 10 starts at row 20.
            DataTable dtSource = ExecuteQueryForDataSet("SelectTDeclareStockMainList",
                        hashtable, (pageIndex * pageSize), pageSize, out recordCount);
            return dtSource;
        }

        public int Update(TDeclareStockMain obj)
        {
            base.LogRuntimeSql("UpdateTDeclareStockMain", obj, obj.ModifyBy.ToString(), "修改", "保税库存");
            return base.Update("UpdateTDeclareStockMain", obj);
        }
        /// <summary>
        /// 出库修改库存及增加出库申报的预录明细信息
        /// </summary>
        /// <param name="table"></param>
        public void DeclareRegOutInsert(Hashtable table)
        {
            // table must contain UserId, because its ToString() is the logged user. A missing
            // entry throws before the insert runs. The call is logged under the add label for the
            // bonded outbound module.
            base.LogRuntimeSql("DeclareRegOutInsert", table, table["UserId"].ToString(), "新增", "保税出库");
            this.ExecuteInsert("DeclareRegOutInsert", table);
        }

        /// <summary>
        /// 导出主表和明细表数据
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        public DataTable ExportMainDetailData(Hashtable hashtable)
        {
            return ExecuteSpForDataSet("ExportTDeclareStockMainDetailData", hashtable);
        }
        #region 进销存（月报表）
        /// <summary>
        /// 企业月报表
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        public DataTable SelectDeclareMonthlyReport(Hashtable hashtable, int PageSize, int CurrentPageIndex, out int recordCount)
        {
            // For example, CurrentPageIndex 1 with PageSize 100 skips 100 rows and returns up to
            // 100, and recordCount receives the total row count.
            return ExecuteQueryForDataSet("SelectDeclareMonthlyReport", hashtable, (CurrentPageIndex * PageSize), PageSize, out recordCount);
        }
        /// <summary>
        /// 企业月报表求和
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        public DataTable SelectDeclareMonthlyReportSum(Hashtable hashtable)
        {
            // Takes no paging arguments, so it runs over the hashtable filter as a whole rather
            // than over one page.
            return ExecuteQueryForDataSet("SelectDeclareMonthlyReportSum", hashtable);
        }
        /// <summary>
        /// 监管月报表
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        public DataTable SelectSuperviseMonthlyReport(Hashtable hashtable, int PageSize, int CurrentPageIndex, out int recordCount)
        {
            return ExecuteQueryForDataSet("SelectSuperviseMonthlyReport", hashtable, (CurrentPageIndex * PageSize), PageSize, out recordCount);
        }
        /// <summary>
        /// 监管月报表求和
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        public DataTable SelectSuperviseMonthlyReportSum(Hashtable hashtable)
        {
            return ExecuteQueryForDataSet("SelectSuperviseMonthlyReportSum", hashtable);
        }
        /// <summary>
        /// 企业月报表(导出)
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        public DataTable SelectDeclareMonthlyReport(Hashtable hashtable)
        {
            // This unpaged overload runs the same statement, so every matching row is returned for
            // export and no count is produced.
            return ExecuteQueryForDataSet("SelectDeclareMonthlyReport", hashtable);
        }
        /// <summary>
        /// 监管月报表(导出)
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        public DataTable SelectSuperviseMonthlyReport(Hashtable hashtable)
        {
            return ExecuteQueryForDataSet("SelectSuperviseMonthlyReport", hashtable);
        }
        #endregion

        #region 账册核销
        public int DeleteTDeclareStockMain(string stockId, string userId)
        {
            base.LogRuntimeSql("DeleteTDeclareStockMain", stockId, userId, "删除", "保税库存");
            // stockId is the logged value and the delete parameter; userId goes only to the log.
            return base.Delete("DeleteTDeclareStockMain", stockId);
        }

        public DataTable GetInventory(Hashtable table)
        {
            return ExecuteQueryForDataSet("GetInventory", table);
        }
        public DataTable GetInventory_PDA(Hashtable table)
        {
            // Has the same call shape as GetInventory, but runs the GetInventory_PDA statement.
            return ExecuteQueryForDataSet("GetInventory_PDA", table);
        }
        public IList<TDeclareStockMain> Get_Stock(Hashtable table, bool st)
        {
            IList<TDeclareStockMain> list = new List<TDeclareStockMain>();
            // st chooses the statement: true runs Get_Stock, false runs Get_Stock_1. The empty
            // list created above is replaced in both branches, so the result is whatever GetList
            // returns.
            if (st)
            {
                list = GetList("Get_Stock", table);
            }
            else
            {
                list = GetList("Get_Stock_1", table);
            }
            return list;
        }
        #endregion

    }
}
