/*
 * Data access for bonded inbound detail lines: lookups by id, entity, hashtable or inbound number,
 * paged and unpaged lists, export and report queries, an existence count, and insert, update and
 * delete. Deletes and updates pass a user id or the entity's ModifyBy to the runtime SQL log
 * before running the statement, while Insert runs without a log call. Lines are removed either by
 * Id or by inbound number. One method here updates the inbound main record keyed by that number.
 */
namespace NORVATIA.WMS.DataAccess.Declare
{
    using System.Data;
    using System.Collections;
    using System.Collections.Generic;
    using DotNet.Framework.DataAccess;
    using NORVATIA.WMS.Model.Declare;
    using NORVATIA.VELRIZA.Common;

    /// <summary>
    /// 类名：TDeclareRegInDetailDao
    /// 描述：TDeclareRegInDetailDao数据访问层类
    /// </summary>
    public class TDeclareRegInDetailDao : BaseIBatisDao<TDeclareRegInDetail>
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public TDeclareRegInDetailDao()
            : base(SqlMapManager.WMS_MAP)
        {
        }

        /// <summary>
        /// 查询保税进库明细
        /// </summary>
        /// <param name="Id">保税进库明细ID</param>
        /// <returns>保税进库明细对象</returns>
        public TDeclareRegInDetail GetTDeclareRegInDetailById(string Id)
        {
            TDeclareRegInDetail declareRegInDetail = base.GetModelById("GetTDeclareRegInDetailById", Id);
            return declareRegInDetail;
        }

        /// <summary>
        /// The whole entity is passed to GetModelById in place of an id.
        /// </summary>
        public TDeclareRegInDetail CheckRelationFlagById(TDeclareRegInDetail entity)
        {
            TDeclareRegInDetail declareRegInDetail = base.GetModelById("CheckRelationFlagById", entity);
            return declareRegInDetail;
        }

        /// <summary>
        /// Takes the inbound number as its only parameter. This method and
        /// SelectTDeclareRegInDetailList run different statements with that same argument.
        /// </summary>
        public DataTable GetDeclareRegInDetailList(string inDepoNo)
        {
            DataTable dtdeclareRegInDetail = base.ExecuteQueryForDataSet("GetDeclareRegInDetailList", inDepoNo);
            return dtdeclareRegInDetail;
        }

        /// <summary>
        /// 查询保税进库明细列表
        /// </summary>
        /// <param name="inDepoNo">保税进库单号</param>
        /// <returns>保税进库明细列表</returns>                
        public System.Data.DataTable SelectTDeclareRegInDetailList(string inDepoNo)
        {
            return base.ExecuteQueryForDataSet("SelectTDeclareRegInDetailList", inDepoNo);
        }

        /// <summary>
        /// 查询保税进库明细
        /// </summary>
        /// <param name="hashtable">查询参数</param>
        /// <returns>保税进库明细列表</returns>                
        public System.Data.DataTable SelectDeclareRegInDetail(Hashtable hashtable)
        {
            return base.ExecuteQueryForDataSet("SelectDeclareRegInDetail", hashtable);
        }

        /// <summary>
        /// 明细查找单条记录
        /// </summary>
        /// <param name="hashtable">查询参数</param>
        /// <returns>保税进库明细对象</returns>
        public TDeclareRegInDetail Select_storage(Hashtable hashtable)
        {
            // Uses the generic ExecuteQueryForObject with a hashtable.
            // TDeclareRegOutDetailDao.Select_storage has the same name but runs
            // Select_storage_out.
            return base.ExecuteQueryForObject<TDeclareRegInDetail>("Select_storage", hashtable);
        }

        /// <summary>
        /// 更新保税进库明细
        /// </summary>
        /// <param name="declareRegInDetail">保税进库明细对象</param>
        /// <returns> 影响行数 </returns>
        public int Update(TDeclareRegInDetail declareRegInDetail)
        {
            // ModifyBy is turned into text as the log user, and the count from Update is returned
            // unchanged.
            base.LogRuntimeSql("UpdateTDeclareRegInDetail", declareRegInDetail, declareRegInDetail.ModifyBy.ToString(), "修改", "保税入库");

            int rowEffect = base.Update("UpdateTDeclareRegInDetail", declareRegInDetail);
            return rowEffect;
        }

        /// <summary>
        /// 删除保税进库明细
        /// </summary>
        /// <param name="Id">保税进库明细ID</param>
        /// <returns> 影响行数 </returns>
        public int Delete(string Id, string userId)
        {
            // The log call gets the Id and the caller's userId, since no entity is available here
            // to supply ModifyBy.
            base.LogRuntimeSql("DeleteTDeclareRegInDetail", Id, userId, "删除", "保税入库");

            int rowEffect = base.Delete("DeleteTDeclareRegInDetail", Id);
            return rowEffect;
        }

        /// <summary>
        /// 删除保税进库明细
        /// </summary>
        /// <param name="depoInNo">保税进库单号</param>
        /// <returns> 影响行数 </returns>
        public int DeleteDetailByDepoInNo(string depoInNo, string userId)
        {
            base.LogRuntimeSql("DeleteDetailByDepoInNo", depoInNo, userId, "删除", "保税入库");

            // The inbound number is both the logged parameter and the delete parameter, so the log
            // and the statement see the same value.
            int rowEffect = base.Delete("DeleteDetailByDepoInNo", depoInNo);
            return rowEffect;
        }

        /// <summary>
        /// 新增保税进库明细
        /// </summary>
        /// <param name="declareRegInDetail">保税进库明细对象</param>
        /// <returns>影响行数</returns>
        public int Insert(TDeclareRegInDetail declareRegInDetail)
        {
            // No log call comes before this insert, unlike Update and the deletes in this class.
            int rowCount = base.Insert("InsertTDeclareRegInDetail", declareRegInDetail);

            return rowCount;
        }

        /// <summary>
        /// 验证保税进库明细对象是否存在
        /// </summary>
        /// <param name="declareRegInDetail">保税进库明细对象</param>
        /// <returns>保税进库明细对象</returns>
        public TDeclareRegInDetail CheckExists(TDeclareRegInDetail declareRegInDetail)
        {
            // Calls QueryForObject directly with the entity rather than GetModelById.
            return base.QueryForObject("CheckExistsDeclareRegInDetail", declareRegInDetail);
        }

        /// <summary>
        /// 验证明细是否存在
        /// </summary>
        /// <param name="hashTable">参数</param>
        /// <returns>存在true,不存在false</returns>
        public bool CheckIsExistDepoInNo(Hashtable hashTable)
        {
            bool result = false;
            DataTable dtDID = base.ExecuteQueryForDataSet("CheckIsExistDepoInNo", hashTable);

            if (dtDID != null && dtDID.Rows.Count > 0)
            {
                // cnt is compared as text: any value other than "0" gives true, so cnt 1 gives
                // true. A null table, no rows or cnt 0 all leave false.
                if (dtDID.Rows[0]["cnt"].ToString() != "0")
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// 分页查询保税进库明细列表
        /// </summary>
        /// <param name="table">查询参数</param>
        /// <param name="PageSize">每页大小</param>
        /// <param name="CurrentPageIndex">页码</param>
        /// <param name="recordCount">记录数</param>
        /// <returns>保税进库明细列表</returns>                
        public System.Data.DataTable QueryDeclareRegInDetail(Hashtable table, int PageSize, int CurrentPageIndex, out int recordCount)
        {
            // The offset is PageSize * CurrentPageIndex: PageSize 20 with CurrentPageIndex 1 gives
            // 20, the second page.
            return base.ExecuteQueryForDataSet("QueryDeclareRegInDetail", table, (PageSize * CurrentPageIndex), PageSize, out recordCount);
        }

        /// <summary>
        /// 采购入库单查询
        /// </summary>
        /// <param name="table">参数</param>
        /// <returns>采购入库单</returns>
        public DataTable Check_Query(Hashtable table)
        {
            return base.ExecuteQueryForDataSet("Check_Query", table);
        }

        /// <summary>
        /// 保税进库单明细导出
        /// </summary>
        /// <param name="hashtable">参数</param>
        /// <returns>保税进库单列表</returns>
        public DataTable ExportDeclareRegInDetail(Hashtable hashtable)
        {
            return base.ExecuteQueryForDataSet("ExportDeclareRegInDetail", hashtable);
        }

        /// <summary>
        /// 更新按库宝入库单主表关务状态为未生效
        /// </summary>
        /// <param name="depoInNo">库宝入库单号</param>
        /// <returns> 影响行数 </returns>
        public int UpdateDeclareRegInMainByDepoInNo(string depoInNo, string userId)
        {
            base.LogRuntimeSql("UpdateDeclareRegInMainByDepoInNo", depoInNo, userId, "修改", "保税入库");

            // Runs through ExecuteUpdate with only the inbound number, so the main record is
            // changed from this detail DAO. The count returned comes from that call.
            int rowEffect = base.ExecuteUpdate("UpdateDeclareRegInMainByDepoInNo", depoInNo);
            return rowEffect;
        }

        /// <summary>
        /// 根据商品编码查找保税进库明细对象
        /// </summary>
        /// <param name="hashtable">ht参数</param>
        /// <returns>保税进库明细对象</returns>
        public TDeclareRegInDetail GetDeclareRegInDetailByGno(Hashtable hashtable)
        {
            // The hashtable stands in for an id in GetModelById, so one entity comes back for the
            // given criteria.
            return base.GetModelById("GetDeclareRegInDetailByGno", hashtable);
        }

        public IList<TDeclareRegInDetail> GetDeclareRegInDetailInfo(Hashtable hashtable)
        {
            IList<TDeclareRegInDetail> list = base.GetList("GetDeclareRegInDetailInfo", hashtable);
            return list;
        }

        /// <summary>
        /// 保税库存查询
        /// </summary>
        /// <param name="depoInNo"> 保税进库单号 </param>
        /// <returns> 保税进库明细 </returns>
        public DataTable SelectDeclareRegInDetailReport(string depoInNo)
        {
            // Only the inbound number is passed. TDeclareRegInMainDao.SelectDeclareRegInListReport
            // takes the same argument but runs a different statement.
            return base.ExecuteQueryForDataSet("SelectDeclareRegInDetailReport", depoInNo);
        }

    }
}
