/*
 * Handles inbound-linking header records. It covers lookups by id, a paged list, update, single
 * and batch link procedures, export, and printed declaration header and body data. The link
 * methods log the call under the data-link label, run the statement, then read an int result back
 * from the caller's Hashtable under "ResultVal".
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
    public class TDepotDeclareMainDao : BaseIBatisDao<TDepotDeclareMain>
    {
        #region 对象构造
        public TDepotDeclareMainDao()
            : base(SqlMapManager.WMS_MAP)
        {
        }
        #endregion

        public TDepotDeclareMain GetDepotDeclareMain(int id)
        {
            return base.GetModelById("GetTDepotDeclareMainById", id);
        }
        public DataTable SelectTDepotDeclareMainList(Hashtable hashtable, int pageSize, int pageIndex, out int recordCount)
        {
            // Paging is zero-based. For example, pageIndex 3 with pageSize 20 skips 60 rows.
            DataTable dtSource = ExecuteQueryForDataSet("SelectTDepotDeclareMainList",
                        hashtable, (pageIndex * pageSize), pageSize, out recordCount);
            return dtSource;
        }     
        
        public int Update(TDepotDeclareMain depotDeclareMain)
        {
            // depotDeclareMain.ModifyBy supplies the logged user and must be set before the call.
            base.LogRuntimeSql("UpdateTDepotDeclareMain",
                                depotDeclareMain, depotDeclareMain.ModifyBy.ToString(), "修改", "入库挂钩");
            return base.Update("UpdateTDepotDeclareMain", depotDeclareMain);
        }
        /// <summary>
        /// 单条入库挂钩
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        public int LinkDepotDeclare(Hashtable hashtable)
        {
            // hashtable needs a UserId entry for the log, and it is read before the statement
            // runs.
            base.LogRuntimeSql("DepotDeclareLink",
                      hashtable, hashtable["UserId"].ToString(), "数据挂钩", "入库挂钩");
            ExecuteUpdate("DepotDeclareLink", hashtable);
            // This is an unboxing cast, so "ResultVal" must hold a boxed int after the call. A
            // missing entry throws NullReferenceException, and a boxed long or decimal throws
            // InvalidCastException.
            return (int)hashtable["ResultVal"];
        }
        /// <summary>
        /// 批量入库挂钩
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        public int BatchLinkDepotDeclare(Hashtable hashtable)
        {
            base.LogRuntimeSql("DepotDeclareBatchLink",
                    hashtable, hashtable["UserId"].ToString(), "数据挂钩", "入库挂钩");
            ExecuteUpdate("DepotDeclareBatchLink", hashtable);
            // Follows the same contract as LinkDepotDeclare, using the DepotDeclareBatchLink
            // statement, and its result is read from the same key.
            return (int)hashtable["ResultVal"];
        }

        /// <summary>
        /// 根据ID获取主表
        /// </summary>
        /// <param name="ZhId"></param>
        /// <returns></returns>
        public TDepotDeclareMain GetMainEntityById(int ZhId)
        {
            // Takes the same int id as GetDepotDeclareMain, but runs the GetMainEntityById
            // statement.
            return base.GetModelById("GetMainEntityById", ZhId);

        }
        /// <summary>
        /// 导出主表和明细表数据
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        public DataTable ExportMainDetailData(Hashtable hashtable)
        {
            return ExecuteSpForDataSet("ExportTDepotDeclareMainDetailData", hashtable);
        }
        /// <summary>
        /// 获取打印报关单主表数据
        /// </summary>
        /// <param name="ZhId"></param>
        /// <returns></returns>
        public DataTable GetReportMainData(string ZhId)
        {
            return ExecuteQueryForDataSet("GetReportMainData", ZhId);
        }
        /// <summary>
        /// 获取打印报关单表体数据
        /// </summary>
        /// <param name="ZhId"></param>
        /// <returns></returns>
        public DataTable GetReportListData(string ZhId)
        {
            // Pairs with GetReportMainData: both take the same ZhId string, one for the header
            // rows and this one for the body rows.
            return ExecuteQueryForDataSet("GetReportListData", ZhId);
        }
    }
}
