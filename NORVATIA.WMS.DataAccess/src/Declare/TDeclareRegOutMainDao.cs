/*
 * Serves the bonded outbound declaration header. It covers lookups by id or entry id, a paged
 * joined list, a duplicate check at creation, header and detail export, print and declaration-form
 * data, and two stored-procedure calls that return a validity string. Update, Delete and
 * UpdateDeclareOutType log a runtime entry first, while Insert goes straight to its statement. The
 * procedure wrappers share their parameter Hashtable with the caller: the call runs first, then a
 * result key is read back from the same table, so the call must come before the read.
 */
using System.Data;
using System.Collections;
using DotNet.Framework.Common;
using DotNet.Framework.DataAccess;
using NORVATIA.VELRIZA.Common;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.SessionStore;
using NORVATIA.WMS.Model.Declare;

namespace NORVATIA.WMS.DataAccess.Declare
{
    /// <summary>
    /// 类：TDeclareRegOutMainDao
    /// </summary>
    public class TDeclareRegOutMainDao : BaseIBatisDao<TDeclareRegOutMain>
    {
        #region 对象构造
        /// <summary>
        /// 初始化对象TDeclareRegOutMainDao
        /// </summary>
        public TDeclareRegOutMainDao()
            : base(SqlMapManager.WMS_MAP)
        {
        }
        #endregion


        #region 单条数据操作
        /// <summary>
        /// 根据关键字获取单个TDeclareRegOutMain对象
        /// </summary>
        /// <param name="objKey">TDeclareRegOutMain关键字</param>
        /// <returns>TDeclareRegOutMain</returns>
        public TDeclareRegOutMain GetObject(string objKey)
        {
            TDeclareRegOutMain tDeclareRegOutMain = base.GetModelById("GetTDeclareRegOutMainById", objKey);
            return tDeclareRegOutMain;
        }

        /// <summary>
        /// Differs from GetObject only in the statement it uses, GetTDeclareRegOutMainByEntryId,
        /// which takes the same kind of string key.
        /// </summary>
        public TDeclareRegOutMain GetObject_(string objKey)
        {
            TDeclareRegOutMain tDeclareRegOutMain = base.GetModelById("GetTDeclareRegOutMainByEntryId", objKey);
            return tDeclareRegOutMain;
        }
        #endregion

        #region 数据列表操作

        /// <summary>
        /// 联合查询 Dao
        /// </summary>
        /// <param name="hashtable"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="recordCount"></param>
        /// <returns></returns>
        public DataTable SelectTDeclareRegOutMainList(Hashtable hashtable, int pageSize, int pageIndex, out int recordCount)
        {
            // Paging is zero-based with an offset of pageIndex * pageSize. pageIndex 0 returns the
            // first pageSize rows, and recordCount receives the total.
            DataTable dtSource = ExecuteQueryForDataSet("SelectTDeclareRegOutMainList",
                        hashtable, (pageIndex * pageSize), pageSize, out recordCount);
            return dtSource;
        }

        /// <summary>
        /// 执行保税出库申报匹配
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public string ProtionOutIposMatch(System.Collections.Hashtable table)
        {
            // The return value of the update call is not used here. What matters is its effect on
            // table, because the result is read from that same table afterwards.
            base.ExecuteUpdate("proc_RegOutIpos_Match", table);
            // The value is cast to string. A missing "mIsValid" entry yields null, and a
            // non-string value throws InvalidCastException.
            string strResult = (string)table["mIsValid"];
            return strResult;
        }
        #endregion

        #region 数据插入、更新、删除操作
        /// <summary>
        /// 默认保存方法
        /// </summary>
        /// <param name="Hashtable"></param>
        /// <returns></returns>
        public DataTable select_Create(Hashtable Hashtable)
        {
            // Returns the result table of the select_Create statement for the given parameters.
            DataTable dtSource = ExecuteQueryForDataSet("select_Create", Hashtable);
            return dtSource;
        }
        /// <summary>
        /// 更新实体状态
        /// </summary>
        /// <param name="obj">更新列表</param>
        public int Update(TDeclareRegOutMain obj)
        {
            // The logged user comes from obj.ModifyBy. Logging runs before the update, so it has
            // already run if the update throws.
            base.LogRuntimeSql("UpdateTDeclareRegOutMain", obj, obj.ModifyBy.ToString(), "修改", "保税出库");
            return base.Update("UpdateTDeclareRegOutMain", obj);
        }

        /// <summary>
        /// 通过关键字删除
        /// </summary>
        /// <param name="objKey"></param>
        public int Delete(string objKey, string userId)
        {
            // objKey is both the logged value and the delete parameter; userId is recorded only in
            // the log.
            base.LogRuntimeSql("DeleteTDeclareRegOutMain", objKey, userId, "删除", "保税出库");
            return base.Delete("DeleteTDeclareRegOutMain", objKey);
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="obj">对象</param>
        public void Insert(TDeclareRegOutMain obj)
        {
            base.Insert("InsertTDeclareRegOutMain", obj);
        }
        #endregion

        #region IO操作

        /// <summary>
        /// 保存数据前数据检查
        /// </summary>
        /// <param name="entity">当前保存实体</param>
        /// <param name="isCreate">是新建 true; 修改 false</param>
        /// <returns>string.Empty：可以保存；否则不能保存</returns>
        public string CheckData(TDeclareRegOutMain entity, bool isCreate)
        {
            string strMsg = string.Empty;
            // BusinessNo uniqueness is checked only at creation. When editing an existing record
            // (isCreate false), the method always returns string.Empty.
            if (isCreate)
            {
                Hashtable htIsExistNo = new Hashtable();
                htIsExistNo.Add("BusinessNoHashParam", entity.BusinessNo);
                DataTable dtExistNo = ExecuteQueryForDataSet("CheckIsExistBusinessNo", htIsExistNo);
                if (dtExistNo != null && dtExistNo.Rows.Count > 0)
                {
                    // Any cnt other than "0" means the number is already taken. For example,
                    // BusinessNo "B100" with cnt 1 returns the duplicate message naming B100. A
                    // null table, an empty table or cnt "0" returns empty.
                    if (dtExistNo.Rows[0]["cnt"].ToString() != "0")
                    {
                        strMsg = string.Format("业务编号 {0} 已存在，不允许重复；", entity.BusinessNo);
                        return strMsg;
                    }
                }
            }
            return strMsg;
        }
        #endregion

        #region 导出表数据

        /// <summary>
        /// 导出主表和明细表数据
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        public DataTable ExportMainDetailData(Hashtable hashtable)
        {
            // Unlike the list queries, this goes through the stored-procedure path with no paging
            // and returns a single table.
            return ExecuteSpForDataSet("ExportTDeclareRegOutMainDetailData", hashtable);
        }

        /// <summary>
        /// 出库申报数据转换
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        public string DeclareRegOutTransDataCheck(Hashtable hashtable)
        {
            // Follows the same pattern as ProtionOutIposMatch, but the result key is "IsValid". If
            // that entry is absent, the method returns null.
            base.ExecuteUpdate("DeclareRegOutTransDataCheck", hashtable);
            string strResult = (string)hashtable["IsValid"];
            return strResult;
        }

        /// <summary>
        /// 获取保税出库申报主表数据
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        public DataTable SelectMainHeadDT(Hashtable hashtable)
        {
            // Returns the header rows for the outbound form. SelectMainListDT returns the matching
            // body rows from the same kind of hashtable.
            DataTable dtSource = ExecuteQueryForDataSet("SelectTDeclareRegOutMainHeadDT",
                        hashtable);
            return dtSource;
        }
        /// <summary>
        /// 获取保税出库申报表体数据
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        public DataTable SelectMainListDT(Hashtable hashtable)
        {
            DataTable dtSource = ExecuteQueryForDataSet("SelectTDeclareRegOutMainListDT",
                        hashtable);
            return dtSource;
        }

        /// <summary>
        /// 获取单位委托书、进/出境备案清单
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        public DataTable SelectTDeclareRegOutPrintConfig(Hashtable hashtable)
        {
            DataTable dtSource = ExecuteQueryForDataSet("SelectTDeclareRegOutPrintConfig",
                       hashtable);
            return dtSource;
        }

        /// <summary>
        /// 报关报关单获取表头数据
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public DataTable SelectTDeclareRegOutReportHeadData(Hashtable table)
        {
            DataTable dtSource = ExecuteQueryForDataSet("SelectTDeclareRegOutReportHeadData",
                        table);
            return dtSource;
        }

        /// <summary>
        /// 报关报关单获取表体数据
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public DataTable SelectTDeclareRegOutReportListData(Hashtable table)
        {
            DataTable dtSource = ExecuteQueryForDataSet("SelectTDeclareRegOutReportListData",
                        table);
            return dtSource;
        }

        /// <summary>
        /// 出境报关单获取表头数据
        /// </summary>
        /// <param name="businessNo"></param>
        /// <returns></returns>
        public DataTable GetOutCustomsDeclarMain(string businessNo)
        {
            // businessNo is the statement's only parameter. This pairs with
            // GetOutCustomsDeclarData, which takes the same business number for the body rows.
            DataTable dtSource = ExecuteQueryForDataSet("GetOutCustomsDeclarMain",
                        businessNo);
            return dtSource;
        }

        /// <summary>
        /// 出境报关单获取表体数据
        /// </summary>
        /// <param name="businessNo"></param>
        /// <returns></returns>
        public DataTable GetOutCustomsDeclarData(string businessNo)
        {
            DataTable dtSource = ExecuteQueryForDataSet("GetOutCustomsDeclarData",
                        businessNo);
            return dtSource;
        }
        /// <summary>
        /// 根据业务编号修改备案状态
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        public int UpdateDeclareOutType(Hashtable hashtable)
        {
            // hashtable must hold a ModifyBy entry, because its ToString() supplies the logged
            // user. A missing entry throws NullReferenceException before any update runs.
            base.LogRuntimeSql("UpdateDeclareOutType", hashtable, hashtable["ModifyBy"].ToString(), "修改", "保税出库");
            return ExecuteUpdate("UpdateDeclareOutType", hashtable);
        }
        #endregion
    }
}
