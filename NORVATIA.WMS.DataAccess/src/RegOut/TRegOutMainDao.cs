/*
 * Maintains pre-outbound header rows, runs the outbound inventory update, serves report and export
 * queries, and clears import staging keyed by user. Each call forwards a statement id and a
 * parameter to the inherited iBATIS base bound to the WMS map. Update and InventoryOutUpdate pass
 * their parameters to LogRuntimeSql before they write. Insert and the user-keyed staging deletes
 * do not. TransDataCheck returns the string that its statement leaves in the hashtable's "IsValid"
 * entry.
 */
using System.Data;

using DotNet.Framework.DataAccess;
using NORVATIA.VELRIZA.Common;
using NORVATIA.WMS.Model.RegOut;
using System.Collections;

namespace NORVATIA.WMS.DataAccess.RegOut
{
    /// <summary>
    /// Dao: TRegOutMainDao
    /// </summary>
    public class TRegOutMainDao : BaseIBatisDao<TRegOutMain>
    {
        public TRegOutMainDao()
            : base(SqlMapManager.WMS_MAP)
        {

        }

        public TRegOutMain GetObject(string objKey)
        {
            TRegOutMain obj = GetModelById("GetTRegOutMainById", objKey);

            return obj;
        }

        public DataTable SelectTRegoutMainList(Hashtable hashtable, int pageSize, int pageIndex, out int recordCount)
        {
            // Zero-based paging: the offset is pageIndex * pageSize, so page 1 with size 30 starts
            // at row 30. recordCount returns the total.
            DataTable table = ExecuteQueryForDataSet("SelectTRegOutMainList", hashtable, pageIndex * pageSize, pageSize, out recordCount);

            return table;
        }

        public int Update(TRegOutMain regOutMain)
        {
            base.LogRuntimeSql("UpdateTRegOutMain", regOutMain, regOutMain.ModifyBy.ToString(), "修改", "预出库");
            int recby = base.Update("UpdateTRegOutMain", regOutMain);
            return recby;
        }

        public void Insert(TRegOutMain regOutMain)
        {
            base.Insert("InsertTRegOutMain", regOutMain);
        }

        public void InventoryOutUpdate(Hashtable hashTable)
        {
            // The key here is "UserID" with a capital D. With default case-sensitive Hashtable
            // keys, a table filled under "UserId" leaves this lookup null, and ToString then
            // throws.
            base.LogRuntimeSql("InventoryOutUpdate", hashTable, hashTable["UserID"].ToString(), "更新库存", "正常出库");
            base.ExecuteUpdate("InventoryOutUpdate", hashTable);
        }

        public string TransDataCheck(Hashtable hashTable)
        {
            base.ExecuteUpdate("TransDataCheck", hashTable);
            string result = hashTable["IsValid"] as string;
            return result;
        }

        public DataTable ExportMainDetailData(Hashtable hashtable)
        {
            return base.ExecuteSpForDataSet("ExportMainDetailData", hashtable);
        }

        public DataTable SelectTRegOutMainHeadDT(Hashtable hashtable)
        {
            return base.ExecuteQueryForDataSet("SelectTRegOutMainHeadDT", hashtable);
        }

        public DataTable SelectTRegOutMainListDT(Hashtable hashtable)
        {
            return base.ExecuteSpForDataSet("SelectTRegOutMainListDT", hashtable);
        }

        public DataTable SelectTRegOutDetailReport(string regOutNo)
        {
            return base.ExecuteQueryForDataSet("SelectTRegOutDetailReport", regOutNo);
        }

        /// <summary>
        /// Reads the staged import rows of one user id. DeleteImpRegOutMain and
        /// DeleteImpRegOutDetail below clear that same user's staging.
        /// </summary>
        public DataTable SelectImpRegOutDetailList(string userId)
        {
            return base.ExecuteQueryForDataSet("SelectImpRegOutDetailList", userId);
        }

        public DataTable ExportRegOutDataforCsv(Hashtable hashtable)
        {
            return base.ExecuteQueryForDataSet("ExportRegOutDataforCsv", hashtable);
        }

        public int DeleteImpRegOutMain(string userId)
        {

            int iRes = base.Delete("DeleteImpRegOutMain", userId);

            return iRes;
        }

        public int DeleteImpRegOutDetail(string userId)
        {

            int iRes = base.Delete("DeleteImpRegOutDetail", userId);

            return iRes;
        }
    }
}
