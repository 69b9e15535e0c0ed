/*
 * Data access for inventory detail records: a lookup by id, two stored procedure list queries,
 * insert, update, and several pre-outbound quantity updates. Every method that changes data,
 * except Insert, logs to the runtime SQL log first. It takes the user from ModifyBy, a userId
 * argument or a key in the parameter hashtable. BatchOrder returns a result read back from its
 * hashtable after the statement runs.
 */
namespace NORVATIA.WMS.DataAccess.Inventory
{
    using System;
    using System.Data;
    using System.Collections;
    using DotNet.Framework.DataAccess;
    using NORVATIA.WMS.Model.Inventory;
    using NORVATIA.VELRIZA.Common;

    /// <summary>
    /// 类名：TInventoryDetailDao
    /// 描述：TInventoryDetailDao数据访问层类
    /// </summary>
    public class TInventoryDetailDao : BaseIBatisDao<TInventoryDetail>
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public TInventoryDetailDao()
            : base(SqlMapManager.WMS_MAP)
		{
		}

        /// <summary>
        /// 根据库存编号查询库存明细
        /// </summary>
        /// <param name="id">库存编号</param>
        /// <returns>库存明细对象</returns>
        public TInventoryDetail GetInventoryDetail(string id)
        {
            TInventoryDetail inventoryDetail = base.GetModelById("GetTInventoryDetailById", id);
            return inventoryDetail;
        }

        /// <summary>
        /// 查询库存明细列表
        /// </summary>
        /// <param name="table">查询参数</param>
        /// <returns>明细列表</returns>
        public DataTable SelectInventoryDetailList(Hashtable table)
        {
            // Runs SelectInventoryDetail as a stored procedure and returns one DataTable. The
            // overload below runs a different procedure and also reports a total row count.
            return base.ExecuteSpForDataSet("SelectInventoryDetail", table);
        }

        public DataSet SelectInventoryDetailList(Hashtable table, out int totalRowCount)
        {
            Hashtable outHashtable;
            // The out hashtable carries the procedure's output parameters, and its @Rows entry
            // supplies totalRowCount.
            DataSet dataSet = base.ExecuteSpForDataSet("SelectInventoryDetailList", table, out outHashtable);

            // A missing or null "@Rows" gives 0, as in the pre-inbound and pre-outbound detail lists.
            totalRowCount = Convert.ToInt32(outHashtable["@Rows"]);

            return dataSet;
        }

        /// <summary>
        /// 更新库存明细
        /// </summary>
        /// <param name="inventoryDetail">库存明细</param>
        /// <returns> 影响行数 </returns>
        public int Update(TInventoryDetail inventoryDetail)
        {
            base.LogRuntimeSql("UpdateTInventoryDetail", inventoryDetail, inventoryDetail.ModifyBy.ToString(), "修改", "库存调整");

            int rowEffect = base.Update("UpdateTInventoryDetail", inventoryDetail);

            return rowEffect;
        }

        public int Insert(TInventoryDetail inventoryDetail)
        {
            // No log call comes before this insert.
            int rowEffect = base.Insert("InsertTInventoryDetail", inventoryDetail);

            return rowEffect;
        }
        /// <summary>
        /// 更新明细表
        /// </summary>
        /// <param name="table">参数</param>
        /// <param name="userId">操作人ID</param>
        /// <returns>影响行数</returns>
        /// 如果更新行数为0，则在调用处回滚
        public int UpdateAddPreOutQty(Hashtable table, string userId)
        {
            // The user for the log comes from the userId argument, not from the hashtable.
            base.LogRuntimeSql("UpdateAddPreOutQty", table, userId, "修改", "预出库");

            int rowEffect = base.ExecuteUpdate("UpdateAddPreOutQty", table);

            return rowEffect;
        }

        /// <summary>
        /// 批量下单
        /// </summary>
        /// <param name="hashTable">参数</param>
        /// <returns>返回单号</returns>
        public string BatchOrder(Hashtable hashTable)
        {
            // UserId must be in the hashtable, since ToString on a missing entry throws
            // NullReferenceException before anything runs. ResultVal is then read back from the
            // same table after the statement; a missing or null ResultVal gives null.
            base.LogRuntimeSql("ProcRegOutDetailQryOrder", hashTable, hashTable["UserId"].ToString(), "查询下单", "预出库");
            //更新待出库数量
            base.ExecuteUpdate("ProcRegOutDetailQryOrder", hashTable);
            //返回出库单号
            return (String)hashTable["ResultVal"];
        }


        /// <summary>
        /// 更新明细表
        /// </summary>
        /// <param name="table">参数</param>
        /// <returns>影响行数</returns>
        /// 如果更新行数为0，则在调用处回滚
        public int UpdatePreOutQty(Hashtable table)
        {
            // The log user comes from the ModifyByHashParam key, so the table must hold it or
            // ToString throws NullReferenceException before the update.
            base.LogRuntimeSql("UpdatePreOutQty", table, table["ModifyByHashParam"].ToString(), "修改", "预出库");

            int rowEffect = base.ExecuteUpdate("UpdatePreOutQty", table);

            return rowEffect;
        }

        /// <summary>
        /// 更新明细表(修改预出库数量,订单出库时)
        /// </summary>
        /// <param name="inventoryDetail">实体信息</param>
        /// <returns>影响行数</returns>
        /// 如果更新行数为0，则在调用处回滚
        public int UpdatePreOutQtyByOut(TInventoryDetail inventoryDetail)
        {
            base.LogRuntimeSql("UpdatePreOutQtyByOut", inventoryDetail, inventoryDetail.ModifyBy.ToString(), "修改", "预出库");

            // Unlike Update, the entity goes through ExecuteUpdate, with ModifyBy as the log user.
            int rowEffect = base.ExecuteUpdate("UpdatePreOutQtyByOut", inventoryDetail);

            return rowEffect;
        }
    }
}
