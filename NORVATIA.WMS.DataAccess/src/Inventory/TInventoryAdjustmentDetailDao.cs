/*
 * Reads and updates inventory adjustment detail records, logging each update with the entity's
 * ModifyBy before it runs.
 */
namespace NORVATIA.WMS.DataAccess.Inventory
{
    using DotNet.Framework.DataAccess;
    using NORVATIA.WMS.Model.Inventory;
    using NORVATIA.VELRIZA.Common;

    /// <summary>
    /// 类名：TInventoryAdjustmentDetailDao
    /// 描述：TInventoryAdjustmentDetailDao数据访问层类
    /// </summary>
    public class TInventoryAdjustmentDetailDao : BaseIBatisDao<TInventoryAdjustmentDetail>
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public TInventoryAdjustmentDetailDao()
            : base(SqlMapManager.WMS_MAP)
		{
		}

        /// <summary>
        /// 根据库存编号查询库存调整明细
        /// </summary>
        /// <param name="id">库存编号</param>
        /// <returns>库存调整明细对象</returns>
        public TInventoryAdjustmentDetail GetInventoryDetail(string id)
        {
            TInventoryAdjustmentDetail inventoryAdjustmentDetail = base.GetModelById("GetTInventoryAdjustmentDetailById", id);
            return inventoryAdjustmentDetail;
        }

        /// <summary>
        /// Logs and updates with the whole entity. The row count is discarded, so callers cannot
        /// see a zero-row update.
        /// </summary>
        public void Update(TInventoryAdjustmentDetail entity)
        {
            base.LogRuntimeSql("UpdateTInventoryAdjustmentDetail", entity, entity.ModifyBy.ToString(), "修改", "库存调整");
            base.Update("UpdateTInventoryAdjustmentDetail", entity);
        }

        /// <summary>
        /// Only the entity's Id is logged and passed to the statement, under a different module
        /// label from Update.
        /// </summary>
        public void UpdateRegInDetail(TInventoryAdjustmentDetail entity)
        {
            base.LogRuntimeSql("UpdateRegInDetail", entity.Id, entity.ModifyBy.ToString(), "修改", "正常入库");
            // The count from ExecuteUpdate is dropped here too.
            base.ExecuteUpdate("UpdateRegInDetail", entity.Id);
        }
    }
}
