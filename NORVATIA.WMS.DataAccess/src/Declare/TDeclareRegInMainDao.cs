/*
 * Data access for bonded inbound main records and their import path. Besides lookup, paged
 * listing, insert, update and delete of the main record, it clears a temporary table and hands two
 * DataTables to the base bulk copy import. It also runs a check whose verdict is read back from
 * the parameter hashtable, reads temp-table errors, updates stock, and serves head, line, print,
 * monthly and report queries. Update, Delete, the stock update and the remark update send the
 * caller's user to the runtime SQL log before executing; Insert and the bulk copy do not.
 */
namespace NORVATIA.WMS.DataAccess.Declare
{
    using System.Data;
    using System.Collections;
    using DotNet.Framework.DataAccess;
    using NORVATIA.WMS.Model.Declare;
    using NORVATIA.VELRIZA.Common;

    /// <summary>
    /// 类名：TDeclareRegInMainDao
    /// 描述：TDeclareRegInMainDao数据访问层类
    /// </summary>
    public class TDeclareRegInMainDao : BaseIBatisDao<TDeclareRegInMain>
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public TDeclareRegInMainDao()
            : base(SqlMapManager.WMS_MAP) 
        {
        }

        /// <summary>
        /// 查询保税进库明细抬头
        /// </summary>
        /// <param name="depoInNo">保税进库明细抬头ID</param>
        /// <returns>保税进库明细抬头对象</returns>
        public TDeclareRegInMain GetTDeclareRegInMainById(string depoInNo)
        {
            // The lookup key is the inbound number, passed as a string id.
            TDeclareRegInMain declareRegInMain = base.GetModelById("GetTDeclareRegInMainById", depoInNo);
            return declareRegInMain;
        }

        /// <summary>
        /// 分页查询保税进库明细抬头列表
        /// </summary>
        /// <param name="hashtable">查询参数</param>
        /// <param name="pageSize">每页大小</param>
        /// <param name="pageIndex">页码</param>
        /// <param name="recordCount">记录数</param>
        /// <returns>保税进库明细抬头列表</returns>                
        public System.Data.DataTable SelectTDeclareRegInMainList(Hashtable hashtable, int pageSize, int pageIndex, out int recordCount)
        {
            // The offset is pageIndex * pageSize: pageIndex 4 with pageSize 25 gives 100.
            DataTable dt = base.ExecuteQueryForDataSet("SelectTDeclareRegInMainList", hashtable,
                            pageIndex * pageSize, pageSize, out recordCount);

            return dt;
        }

        /// <summary>
        /// 更新保税进库明细抬头
        /// </summary>
        /// <param name="declareRegInMain">保税进库明细抬头对象</param>
        /// <returns> 影响行数 </returns>
        public int Update(TDeclareRegInMain declareRegInMain)
        {
            // The entity's ModifyBy becomes the log user, and the row count from Update is
            // returned so the caller can detect a zero.
            base.LogRuntimeSql("UpdateTDeclareRegInMain", declareRegInMain, declareRegInMain.ModifyBy.ToString(), "修改", "保税入库");

            int rowEffect = base.Update("UpdateTDeclareRegInMain", declareRegInMain);
            return rowEffect;
        }

        /// <summary>
        /// 删除保税进库明细抬头
        /// </summary>
        /// <param name="depoInNo">保税进库明细抬头ID</param>
        /// <returns> 影响行数 </returns>
        public int Delete(string depoInNo, string userId)
        {
            // The inbound number is both logged and used as the delete key, with userId supplied
            // by the caller.
            base.LogRuntimeSql("DeleteTDeclareRegInMain", depoInNo, userId, "删除", "保税入库");

            int rowEffect = base.Delete("DeleteTDeclareRegInMain", depoInNo);
            return rowEffect;
        }

        /// <summary>
        /// 新增保税进库明细抬头
        /// </summary>
        /// <param name="declareRegInMain">保税进库明细抬头对象</param>
        public void Insert(TDeclareRegInMain declareRegInMain)
        {
            // Runs without a log call and discards the insert's return value.
            base.Insert("InsertTDeclareRegInMain", declareRegInMain);
        }

        /// <summary>
        /// 清空临时表
        /// </summary>
        /// <param name="hashTable">参数</param>
        /// <returns>返回值</returns>
        public int DeleteDeclareReginTemTable(Hashtable hashTable)
        {
            // Deletes through a hashtable of criteria and returns the base Delete count.
            return base.Delete("DeleteDeclareReginTemTable", hashTable);
        }

        /// <summary>
        /// 创建Insert所需的DataTable对象架构
        /// </summary>
        /// <param name="dt">导入表(exl,txt)(列名需要和实体类属性对应)</param>
        /// <param name="MappDt">读取的表(dataTable)(列名需要和实体类属性对应)</param>
        /// <returns>是否导入成功</returns>
        public bool ImportSqlBulkCopy(DataTable dt,DataTable MappDt)
        {
            // Passes both tables straight to SqlBulkCopyImport and returns its flag unchanged.
            // This method neither logs nor clears anything first.
            bool result = base.SqlBulkCopyImport(dt, MappDt);
            return result;
        }

        /// <summary>
        /// 检查临时表数据
        /// </summary>
        /// <param name="hashTableCheck">参数</param>
        /// <returns>返回数据集</returns>
        public DataTable GetDeclareTempTableError(Hashtable hashTableCheck)
        {
            // Returns as a DataTable whatever error rows the statement yields for the given
            // criteria.
            DataTable errorTable = base.ExecuteQueryForDataSet("GetDeclareTempTableError", hashTableCheck);
            return errorTable;
        }

        /// <summary>
        /// 数据检查存储过程
        /// </summary>
        /// <param name="hashtable">参数列表</param>
        /// <returns> 检查结果 </returns>
        public string DeclareRegInTransDataCheck(Hashtable hashtable)
        {
            // The statement's own return value is ignored; the verdict is IsValid, written back
            // into the same hashtable. A missing or null entry gives null from the cast, and a
            // non-string value throws InvalidCastException.
            base.ExecuteUpdate("DeclareRegInTransDataCheck", hashtable);

            string isValid = (string)hashtable["IsValid"];

            return isValid;
        }


        /// <summary>
        /// 报关入库单更新库存
        /// </summary>
        /// <param name="table">参数</param>
        public void UpdateDeclareRegInStock(Hashtable table, string userId)
        {
            base.LogRuntimeSql("UpdateDeclareRegInStock", table, userId, "更新库存", "保税入库");

            // Logged first, then run through ExecuteInsert rather than ExecuteUpdate. Nothing is
            // returned, so a caller cannot see how many stock rows changed.
            base.ExecuteInsert("UpdateDeclareRegInStock", table);
        }

        /// <summary>
        /// 导出出库单主表与子表记录
        /// </summary>
        /// <param name="hashtable">参数清单</param>
        /// <returns>导出结果集</returns>
        public DataTable ExportMainDetailData(Hashtable hashtable)
        {
            // Runs as a stored procedure through ExecuteSpForDataSet.
            // TInventoryMainDao.ExportMainDetailData calls a statement of the same name in the
            // same WMS map.
            return base.ExecuteSpForDataSet("ExportMainDetailData", hashtable);
        }

        /// <summary>
        /// 查询保税进库主表返回表头数据集
        /// </summary>
        /// <param name="hashtable"> 参数 </param>
        /// <returns>出库单结果集</returns>
        public DataTable SelectMainHeadDT(Hashtable hashtable)
        {
            // Head and line data come from two separate statements, SelectTDeclareRegInMainHeadDT
            // here and SelectTDeclareRegInMainListDT below, both taking the caller's hashtable.
            return base.ExecuteQueryForDataSet("SelectTDeclareRegInMainHeadDT", hashtable);
        }

        /// <summary>
        /// 查询保税进库主表返回表身数据集
        /// </summary>
        /// <param name="hashtable"> 参数 </param>
        /// <returns>出库单结果集</returns>
        public DataTable SelectMainListDT(Hashtable hashtable)
        {
            return base.ExecuteQueryForDataSet("SelectTDeclareRegInMainListDT", hashtable);
        }

        /// <summary>
        /// 打印关务入库单查询
        /// </summary>
        /// <param name="hashtable">查询参数</param>
        /// <returns>关务入库单DataTable</returns>
        public DataTable SelectTDeclareRegInPrintConfig(Hashtable hashtable)
        {
            DataTable dt = base.ExecuteQueryForDataSet("SelectTDeclareRegInPrintConfig", hashtable);

            return dt;
        }

        /// <summary>
        /// 关务入库单报表抬头查询
        /// </summary>
        /// <param name="table">查询关务入库单抬头出参</param>
        /// <returns>返回关务入库单抬头查询</returns>
        public DataTable SelectTDeclareRegInReportHeadData(Hashtable table)
        {
            DataTable dt = base.ExecuteQueryForDataSet("SelectTDeclareRegInReportHeadData", table);

            return dt;
        }

        /// <summary>
        /// 关务进库单报表表身查询
        /// </summary>
        /// <param name="table">关务进库单明细查询出参</param>
        /// <returns>关务进库单明细查询</returns>
        public DataTable SelectTDeclareRegInReportListData(Hashtable table)
        {
            DataTable dt = base.ExecuteQueryForDataSet("SelectTDeclareRegInReportListData", table);

            return dt;
        }

        #region D挂E表体企业系统

        /// <summary>
        /// D挂E表体企业系统
        /// </summary>
        /// <param name="table">参数</param>
        public void DepotDeclareSystemHook(Hashtable table)
        {
            // Executed for its effect only: the count from ExecuteUpdate is dropped and no log
            // call is made.
            base.ExecuteUpdate("DepotDeclareSystemHook", table);
        }
        #endregion


        /// <summary>
        /// 报关入库单打印抬头位置微调
        /// </summary>
        /// <param name="table">参数</param>
        /// <returns>关务入库单抬头数据集</returns>
        public DataTable GetDeclareRegInHeadDataReport(Hashtable table)
        {
            return base.ExecuteQueryForDataSet("GetDeclareRegInHeadDataReport", table);
        }

        /// <summary>
        /// 保税入库单明细查询
        /// </summary>
        /// <param name="depoInNo"> 保税入库单号 </param>
        /// <returns> 保税入库单明细 </returns>
        public DataTable SelectDeclareRegInListReport(string depoInNo)
        {
            // Takes only the inbound number, unlike the hashtable-based report queries around it.
            return base.ExecuteQueryForDataSet("SelectDeclareRegInListReport", depoInNo);
        }


        /// <summary>
        /// 报关入库单月报表总量
        /// </summary>
        /// <param name="hashtable">参数</param>
        /// <returns>周期报表DataTable</returns>
        public DataTable SelectDeclareMonthTotalReport(Hashtable hashtable)
        {
            // The total report and the month-by-month comparison below are separate statements,
            // each given the caller's hashtable.
            return base.ExecuteQueryForDataSet("SelectDeclareMonthTotalReport", hashtable);
        }

        /// <summary>
        /// 报关入库单月报表年逐月
        /// </summary>
        /// <param name="hashtable">参数</param>
        /// <returns>周期报表DataTable</returns>
        public DataTable SelectDeclareMonthCompareReport(Hashtable hashtable)
        {
            return base.ExecuteQueryForDataSet("SelectDeclareMonthCompareReport", hashtable);
        }

        /// <summary>
        /// 更新报税入库单表头信息
        /// </summary>
        /// <param name="declareRegInMain">入库单对象</param>
        /// <returns> 影响行数 </returns>
        public int UpdateDeclareRegInMainRemark(TDeclareRegInMain declareRegInMain)
        {
            // Logs under a different action and module label from Update, then returns the count
            // from Update with the same entity.
            base.LogRuntimeSql("UpdateDeclareRegInMainRemark", declareRegInMain, declareRegInMain.ModifyBy.ToString(), "撤销", "保税库存");

            int rowEffect = base.Update("UpdateDeclareRegInMainRemark", declareRegInMain);
            return rowEffect;
        }
    }
}
