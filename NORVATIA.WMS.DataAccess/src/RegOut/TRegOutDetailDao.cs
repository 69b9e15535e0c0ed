/*
 * Reads and writes pre-outbound detail rows and runs the matching, ordering and import steps of
 * pre-outbound work. It does this by passing statement ids and parameters to the inherited iBATIS
 * base on the WMS map. Several methods return values the database puts into their hashtable during
 * the call. RegOutOrderByRegInNo and SaveRegOutImpToOut read "ReturnValue", and
 * QryRegOutDetailList reads "@Rows" from the output table. Update, Delete, the order call and the
 * two hashtable-based import clears are passed to LogRuntimeSql first; the user-keyed match, reset
 * and delete methods are not. IsSampleOut and IsSampleDel turn a count column into a flag.
 */
using System;
using System.Data;

using DotNet.Framework.DataAccess;
using NORVATIA.VELRIZA.Common;
using NORVATIA.WMS.Model.RegOut;
using System.Collections;

namespace NORVATIA.WMS.DataAccess.RegOut
{
    /// <summary>
    /// Dao: TRegOutDetailDao
    /// </summary>
    public class TRegOutDetailDao : BaseIBatisDao<TRegOutDetail>
    {
        public TRegOutDetailDao()
            : base(SqlMapManager.WMS_MAP)
        {

        }

        public TRegOutDetail GetRegOutDetail(string id)
        {
            TRegOutDetail obj = GetModelById("GetTRegOutDetailById", id);
            return obj;
        }

        public DataTable SelectRegOutDetailList(Hashtable table)
        {
            DataTable dt = base.ExecuteQueryForDataSet("SelectRegInDetailByReginNo", table);
            return dt;
        }

        public int Update(TRegOutDetail regOutDetail)
        {
            base.LogRuntimeSql("UpdateTRegOutDetail", regOutDetail, regOutDetail.ModifyBy.ToString(), "修改", "预出库");
            int recby = base.Update("UpdateTRegOutDetail", regOutDetail);
            return recby;
        }

        public int Delete(string id, string userId)
        {
            base.LogRuntimeSql("DeleteTRegOutDetail", id, userId, "删除", "预出库");
            int recby = base.Delete("DeleteTRegOutDetail", id);
            return recby;
        }

        public int Insert(TRegOutDetail regOutDetail)
        {
            int recby=base.Insert("InsertTRegOutDetail", regOutDetail);
            return recby;
        }

        public DataTable GetInvDetailByOutDetail(TRegOutDetail regOutDetail)
        {
            return base.ExecuteQueryForDataSet("CheckInventoryDetail", regOutDetail);            
        }

        public DataTable GetOutQtyByInvId(TRegOutDetail regOutDetail)
        {
            return base.ExecuteQueryForDataSet("GetOutQtyByInvId", regOutDetail);       
        }

        public bool IsSampleOut(string strRegOutNo)
        {
            bool flg=false;
            DataTable dt=base.ExecuteQueryForDataSet("IsSampleOut",strRegOutNo);

            if (dt != null && dt.Rows.Count>0)
            {
                // Only the first row is read, and its "cnt" text is compared with "0". So cnt 0
                // gives false and cnt 3 gives true. A DBNull cnt becomes an empty string and so
                // gives true. A null or empty table keeps the default false.
                flg = (dt.Rows[0]["cnt"].ToString()=="0"?false:true);
            }

            return flg;
        }

        public bool IsSampleDel(string strID)
        {
            bool flg = false;
            DataTable dt = base.ExecuteQueryForDataSet("IsSampleDel", strID);

            if (dt != null && dt.Rows.Count > 0)
            {
                // Same rule as IsSampleOut, applied to the statement keyed by a detail id.
                flg = (dt.Rows[0]["cnt"].ToString() == "0" ? false : true);
            }

            return flg;
        }

        public void RegOutDetailMatch(System.Collections.Hashtable hashTable)
        {
            base.ExecuteUpdate("RegOutDetailMatch", hashTable);
        }

        public void RegOutDetailRun(System.Collections.Hashtable hashTable)
        {
            base.ExecuteInsert("RegOutDetailRun", hashTable);
        }

        public DataTable SelectTRegOutDetailMatchList(System.Collections.Hashtable hashTable)
        {
            return base.ExecuteQueryForDataSet("SelectTRegOutDetailMatchList", hashTable);
        }

        public string RegOutOrderByRegInNo(System.Collections.Hashtable hashTable)
        {
            // hashTable must contain "UserId" before the call and "ReturnValue" after it. Either
            // entry missing makes ToString throw a NullReferenceException. The log call runs
            // before the insert statement.
            base.LogRuntimeSql("RegOutOrderByRegInNo", hashTable, hashTable["UserId"].ToString(), "指令下单", "预出库");
            base.ExecuteInsert("RegOutOrderByRegInNo", hashTable);
            return hashTable["ReturnValue"].ToString();
        }

        public DataSet QryRegOutDetailList(Hashtable table, out int totalRowCount)
        {
            Hashtable tableout = null;
            DataSet ds = base.ExecuteSpForDataSet("QryRegOutDetailList", table, out tableout);
            // A missing "@Rows" entry converts to 0.
            totalRowCount = Convert.ToInt32(tableout["@Rows"]);

            return ds;
        }

        public int ClareRegOutDetailMatch(string userId)
        {
            int iRes = base.ExecuteUpdate("ClareRegOutDetailMatch", userId);

            return iRes;
        }

        public int DeleteRegOutDetailMatch(string userId)
        {
            int iRes = base.Delete("DeleteRegOutDetailMatch", userId);

            return iRes;
        }

        public int ClareRegOutDetailImp(Hashtable hashtable)
        {
            // Convert.ToString is used here, so a missing "UserId" is logged as an empty string
            // rather than throwing as it does in RegOutOrderByRegInNo.
            base.LogRuntimeSql("ClareRegOutDetailImp",hashtable,Convert.ToString(hashtable["UserId"]),"删除","预出库");
            int iRes = base.ExecuteUpdate("ClareRegOutDetailImp", hashtable);

            return iRes;
        }

        public int DeleteRegOutDetailImp(Hashtable hashtable)
        {
            base.LogRuntimeSql("DeleteRegOutDetailImp", hashtable, Convert.ToString(hashtable["UserId"]), "删除", "预出库");
            int iRes = base.Delete("DeleteRegOutDetailImp", hashtable);

            return iRes;
        }

        public string SaveRegOutImpToOut(Hashtable hashtable)
        {
            base.ExecuteUpdate("SaveRegOutImpToOut", hashtable);
            // The as-cast gives null when "ReturnValue" is unset or not a string, where
            // RegOutOrderByRegInNo would throw instead.
            string result = hashtable["ReturnValue"] as string;
            return result;
        }

        public int ResetInvePreOutQty(string userId)
        {
            int iRes = base.ExecuteUpdate("ResetInvePreOutQty", userId);

            return iRes;
        }

        public int DelRegOutDetailImp(string userId)
        {
            int iRes = base.Delete("DelRegOutDetailImp", userId);

            return iRes;
        }
    }
}
