/*
 * Data access for depot records: each method hands a named statement of the WMS SQL map to the
 * shared base DAO and returns its result unchanged. It covers lookup by id, paged listing, update,
 * delete, insert and a duplicate check. The methods hold no state of their own and need no call
 * order.
 */
using DotNet.Framework.DataAccess;
using NORVATIA.WMS.Model.BaseData;
using System;
using System.Collections;
using System.Data;
using NORVATIA.VELRIZA.Common;

namespace NORVATIA.WMS.DataAccess.BaseData
{   
    /// <summary>
    /// ◆T_Depot_Info DataAccess说明
    ///  1.存放与数据库访问相关的代码
    /// </summary>
    public class TDepotInfoDao : BaseIBatisDao<TDepotInfo>
    {
        public TDepotInfoDao()
            : base(SqlMapManager.WMS_MAP)
        {
        }

        /// <summary>
        /// 仓库信息 - 根据id获取该仓库信息
        /// </summary>
        /// <param name="id">仓库ID</param>
        public TDepotInfo GetTDepotInfoById(String id)
        {
            var objModel = base.GetModelById("GetTDepotInfoById", id);
            return objModel;
        }

        /// <summary>
        /// 仓库信息 - 查询所有仓库数据
        /// </summary>
        /// <param name="hashtable">hashtable</param>
        /// <param name="pageSize">pageSize</param>
        /// <param name="pageIndex">pageIndex</param>
        public DataTable SelectTDepotInfoList(Hashtable hashtable, int pageSize, int pageIndex, out int recordCount)
        {
            // pageIndex is zero-based because the first argument is the number of rows to skip:
            // pageSize 20 and pageIndex 2 skip 40 rows and start at row 41. The base query fills
            // recordCount.
            var objDataTable = base.ExecuteQueryForDataSet("SelectTDepotInfoList", hashtable, pageIndex * pageSize, pageSize, out recordCount);
            return objDataTable;
        }

        /// <summary>
        /// 仓库信息 - 更新
        /// </summary>
        /// <param name="depotInfo">TDepotInfo</param>
        public int Update(TDepotInfo depotInfo)
        {
            var resultValue = base.Update("UpdateTDepotInfo", depotInfo);
            return resultValue;
        }

        /// <summary>
        /// 仓库信息 - 删除
        /// </summary>
        /// <param name="id">仓库ID</param>
        public int Delete(Int32 id)
        {
            var resultValue = base.Delete("DeleteTDepotInfo", id);
            return resultValue;
        }

        /// <summary>
        /// 仓库信息 - 插入
        /// </summary>
        /// <param name="depotInfo">TDepotInfo</param>
        public void Insert(TDepotInfo depotInfo)
        {
            base.Insert("InsertTDepotInfo", depotInfo);
        }

        /// <summary>
        /// 仓库信息 - 检查仓库是否重复
        /// </summary>
        /// <param name="depotInfo">TDepotInfo</param>
        public bool CheckDepotInfoExists(TDepotInfo depotInfo)
        {
            bool resultValue = false;
            // The whole entity is the parameter here, not an id, so the statement can match on any
            // of its fields. Any returned row counts as a duplicate, and only a null result yields
            // false.
            var objModel = base.GetModelById("CheckDepotInfoExists", depotInfo);
            if (null != objModel)
            {
                resultValue = true;
            }
            return resultValue;
        }

    }
}
