/*
 * Reads and writes pre-inbound detail rows by passing a statement id and a parameter to the
 * inherited iBATIS base, which the constructor binds to the WMS map. Update and the two deletes
 * first pass the same statement id and parameter to LogRuntimeSql, together with a user id and
 * fixed action and module labels, and then run the write and return its row count. Insert runs
 * without that log call. Some methods read results that the database leaves in the hashtable they
 * sent: TransDataCheck reads "IsValid", and QryRegInDetailList reads "@Rows" from the stored
 * procedure's output table.
 */
using System;
using System.Data;
using System.Collections;

using DotNet.Framework.DataAccess;
using NORVATIA.VELRIZA.Common;
using NORVATIA.WMS.Model.RegIn;

using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Common;

namespace NORVATIA.WMS.DataAccess.RegIn
{
    /// <summary>
    /// Dao: TRegInDetailDao
    /// </summary>
    public class TRegInDetailDao : BaseIBatisDao<TRegInDetail>
    {
        public TRegInDetailDao()
            : base(SqlMapManager.WMS_MAP)
        {

        }

        public TRegInDetail GetRegInDetailById(string id)
        {
            TRegInDetail obj = GetModelById("SelectTRegInDetail", id);
            return obj;
        }

        public TRegInDetail CheckRelationFlagById(TRegInDetail entity)
        {
            // The whole entity is sent rather than a bare id, so the statement takes its keys from
            // the entity's properties.
            TRegInDetail obj = GetModelById("CheckRelationFlagById", entity);

            return obj;
        }

        public DataTable SelectRegInDetailList(Hashtable table)
        {
            DataTable dt = base.ExecuteQueryForDataSet("SelectRegInDetailByReginNo", table);
            return dt;
        }

        public DataTable SelectRegInDetail(Hashtable hashtable)
        {
            return base.ExecuteSpForDataSet("SelectRegInRelationList", hashtable);
        }

        public int Update(TRegInDetail regInDetail)
        {
            base.LogRuntimeSql("UpdateTRegInDetail", regInDetail,regInDetail.ModifyBy.ToString(),"修改","预入库");
            int recby = base.Update("UpdateTRegInDetail", regInDetail);
            return recby;
        }

        public int DeleteRegInDetail(string detailId, string userId)
        {
            base.LogRuntimeSql("DeleteTRegInDetail", detailId, userId, "删除", "预入库");
            int recby = base.Delete("DeleteTRegInDetail", detailId);
            return recby;
        }

        /// <summary>
        /// Removes every detail row of one pre-inbound number with a single statement, whereas
        /// DeleteRegInDetail removes one row by its detail id.
        /// </summary>
        public int Delete(string reginNo, string userId)
        {
            base.LogRuntimeSql("DeleteRegInDetailByReginNo", reginNo, userId, "删除", "预入库");
            int recby = base.Delete("DeleteRegInDetailByReginNo", reginNo);
            return recby;
        }

        public int Insert(TRegInDetail regInDetail)
        {
            int recby=base.Insert("InsertTRegInDetail", regInDetail);
            return recby;
        }

        public TRegInDetail CheckExists(TRegInDetail regInDetail)
        {
            TRegInDetail regInDetailRes = base.QueryForObject("CheckExists", regInDetail);

            return  regInDetailRes;
        }

        public void SplitRegInDetailByRegInNo(System.Collections.Hashtable hashtable)
        {
            base.ExecuteInsert("SplitRegInDetailByRegInNo", hashtable);
        }

        public DataTable ExportRegInDetailByReginNo(Hashtable table)
        {
            DataTable dt = base.ExecuteQueryForDataSet("ExportRegInDetailByReginNo", table);
            return dt;
        }

        public int DeleteTemTable(Hashtable hashTable)
        {
            return base.Delete("DeleteTemTable", hashTable);
        }

        public bool ImportSqlBulkCopy(DataTable dt, DataTable MappDt)
        {
            bool result = base.SqlBulkCopyImport(dt, MappDt);

            return result;
        }

        public DataTable GetTempTableError(Hashtable hashtable)
        {
            return base.ExecuteQueryForDataSet("GetTempTableError", hashtable);
        }

        public string TransDataCheck(Hashtable table)
        {
            base.ExecuteUpdate("TransDataCheck", table);
            // The check statement reports its outcome through the "IsValid" entry of the same
            // hashtable. If that entry is missing or is not a string, the as-cast gives null
            // instead of throwing.
            string result = table["IsValid"] as string;
            return result;
        }

        public DataSet QryRegInDetailList(System.Collections.Hashtable table, out int totalRowCount)
        {
            System.Collections.Hashtable tableout = null;
            DataSet ds = base.ExecuteSpForDataSet("QryRegInDetailList", table, out tableout);
            // The procedure's output parameters come back in tableout. Convert.ToInt32 turns a
            // missing "@Rows" entry (null) into 0, but a null tableout would throw when it is
            // indexed.
            totalRowCount = Convert.ToInt32(tableout["@Rows"]);

            return ds;
        }
    }
}
