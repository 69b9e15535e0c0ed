/*
 * Handles pre-inbound header rows, report and export queries, and import staging keyed by user.
 * Each method forwards a statement id and a parameter to the inherited iBATIS base bound to the
 * WMS map. Update, Delete and DeleteInventoryTran call LogRuntimeSql with the user and action
 * labels before they run their write. Insert and the user-keyed deletes do not make that call.
 * ImportRegInCheck returns the string that its statement leaves in the hashtable's "IsValid"
 * entry. GetRegInError, DeleteRegInMainUser and DeleteRegInDetailUser select or remove rows by
 * user id alone.
 */
using System.Data;
using System.Data.OleDb;

using DotNet.Framework.DataAccess;
using NORVATIA.VELRIZA.Common;
using NORVATIA.WMS.Model.RegIn;
using System.Collections;
using System.Data.SqlClient;

namespace NORVATIA.WMS.DataAccess.RegIn
{
    /// <summary>
    /// Dao: TRegInMainDao
    /// </summary>
    public class TRegInMainDao : BaseIBatisDao<TRegInMain>
    {
        public TRegInMainDao()
            : base(SqlMapManager.WMS_MAP)
        {

        }

        public TRegInMain GetRegInMainByRegInNo(string regInNo)
        {
            TRegInMain obj = GetModelById("SelectTRegInMain", regInNo);
            return obj;
        }

        public DataTable SelectRegInMainList(Hashtable hashtable, int pageSize, int pageIndex, out int recordCount)
        {
            // pageIndex is zero-based because the base receives pageIndex * pageSize as its
            // starting offset. For example, pageIndex 2 with pageSize 20 starts at row 40.
            // recordCount returns the total number of matches.
            DataTable table = ExecuteQueryForDataSet("SelectRegInMainList", hashtable, pageIndex * pageSize, pageSize, out recordCount);

            return table;
        }

        public int Update(TRegInMain entity)
        {
            base.LogRuntimeSql("UpdateTRegInMain", entity, entity.ModifyBy.ToString(), "修改", "预入库");
            int recby = base.Update("UpdateTRegInMain", entity);
            return recby;
        }

        public int Delete(string regInNo, string userId)
        {
            base.LogRuntimeSql("DeleteTRegInMain", regInNo, userId, "删除", "预入库");
            int recby = base.Delete("DeleteTRegInMain", regInNo);
            return recby;
        }

        public int DeleteInventoryTran(string regInNo, string userId)
        {
            // This delete is logged under the inventory-transfer module label, not the pre-inbound
            // label that the other writes use, even though it is keyed by the same regInNo.
            base.LogRuntimeSql("DeleteInventoryTranLog", regInNo, userId, "删除", "库存转移");
            int recby = base.Delete("DeleteInventoryTranLog", regInNo);
            return recby;
        }

        public void Insert(TRegInMain entity)
        {
            base.Insert("InsertTRegInMain", entity);
        }

        public string ImportRegInCheck(Hashtable hashtable)
        {
            base.ExecuteUpdate("ImportRegInCheck", hashtable);
            // Gives null when the statement leaves "IsValid" unset or sets it to a non-string
            // value.
            string result = hashtable["IsValid"] as string;
            return result;
        }

        public DataTable GetRegInError(string userId)
        {
            DataTable dtRes = base.ExecuteQueryForDataSet("GetRegInError", userId); 

            return dtRes;
        }

        public int DeleteRegInMainUser(string userId)
        {

            // Unlike Delete above, this user-keyed delete and the one after it are not passed to
            // LogRuntimeSql.
            int iRes = base.Delete("DeleteRegInMainUser", userId);

            return iRes;
        }

        public int DeleteRegInDetailUser(string userId)
        {
            
            int iRes = base.Delete("DeleteRegInDetailUser", userId);

            return iRes;
        }

        public bool ImportSqlBulkCopy(DataTable dt, DataTable MappDt)
        {
            bool result = base.SqlBulkCopyImport(dt, MappDt);

            return result;
        }

        public DataTable ExportMainDetailData(Hashtable hashtable)
        {
            return base.ExecuteSpForDataSet("ExportMainDetailData", hashtable);
        }

        public DataTable ExportRegInDataforCsv(Hashtable hashtable)
        {
            return base.ExecuteQueryForDataSet("ExportRegInDataforCsv", hashtable);
        }

        public DataTable SelectTRegInMainHeadDT(Hashtable hashtable)
        {
            return base.ExecuteQueryForDataSet("SelectTRegInMainHeadDT", hashtable);
        }

        public DataTable SelectTRegInMainListDT(Hashtable hashtable)
        {
            return base.ExecuteSpForDataSet("SelectTRegInMainListDT", hashtable);
        }

        public DataTable SelectTRegInDetailReport(string regInNo)
        {
            return base.ExecuteQueryForDataSet("SelectTRegInDetailReport", regInNo);
        }

        /// <summary>
        /// 根据订单号查询入库信息
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public DataTable GetRegInRelatedToRegOutData(Hashtable table)
        {
            return base.ExecuteQueryForDataSet("RegInRelatedToRegOutData", table);
        }
    }
}
