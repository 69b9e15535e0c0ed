/*
 * Data access for declaration element records. It covers lookup by id or by an existence-check
 * entity, a paged list and an unpaged export that share one statement, and insert, update and
 * delete. It also runs an import precheck whose result comes back through the parameter hashtable.
 * Insert and Update pass the entity to the runtime SQL log before executing, with CreateBy or
 * ModifyBy as the user; Delete does not log. All statements come from the WMS map set in the
 * constructor.
 */
namespace NORVATIA.WMS.DataAccess.Declare
{
    using System.Data;
    using System.Collections;

    using NORVATIA.WMS.Model.Declare;
    using NORVATIA.VELRIZA.Common;
    using DotNet.Framework.DataAccess;

    /// <summary>
    /// 类名：TDeclareHsCodeDao
    /// 描述：TDeclareHsCodeDao数据访问层类
    /// </summary>
    public class TDeclareHsCodeDao : BaseIBatisDao<TDeclareHsCode>
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public TDeclareHsCodeDao()
            : base(SqlMapManager.WMS_MAP)
		{
        }

        /// <summary>
        /// 查询申报要素维护信息
        /// </summary>
        /// <param name="id">申报要素维护编号</param>
        /// <returns>申报要素维护对象</returns>
        public TDeclareHsCode GetDeclareHsCodeById(string id)
        {
            TDeclareHsCode declareHsCode = base.GetModelById("GetTDeclareHsCodeById", id);
            return declareHsCode;
        }

        /// <summary>
        /// 分页查询申报要素维护列表
        /// </summary>
        /// <param name="hashtable">查询参数</param>
        /// <param name="pageSize">每页大小</param>
        /// <param name="pageIndex">页码</param>
        /// <param name="recordCount">记录数</param>
        /// <returns>申报要素维护列表</returns>                
        public System.Data.DataTable SelectTDeclareHsCodeList(System.Collections.Hashtable hashtable, int pageSize, int pageIndex, out int recordCount)
        {
            // Unlike FormHeadDAO.SelectBy, pageSize comes before pageIndex here. The offset is
            // pageIndex * pageSize: pageIndex 3 with pageSize 50 gives 150. Swapping the two
            // arguments at a call site leaves the product the same but changes the page size
            // requested.
            return base.ExecuteQueryForDataSet("SelectTDeclareHsCodeList", hashtable, (pageIndex * pageSize), pageSize, out recordCount);
        }


        /// <summary>
        /// 申报要素Excel导出
        /// </summary>
        /// <param name="hashtable">查询参数</param>
        /// <returns>申报要素导出结果集</returns>
        public DataTable ExportTDeclareHsCodeList(Hashtable hashtable)
        {
            // Runs the same statement as the paged list, without offset or size, so the export and
            // the list read the same filter keys from the hashtable.
            return base.ExecuteQueryForDataSet("SelectTDeclareHsCodeList", hashtable);
        }

        /// <summary>
        /// 更新申报要素表
        /// </summary>
        /// <param name="declareHsCode">申报要素实体信息</param>
        /// <returns>影响行数</returns>
        /// 如果更新行数为0，则在调用处回滚
        public int Update(TDeclareHsCode declareHsCode)
        {
            // The log call receives the same statement name and entity as the update that follows,
            // with ModifyBy converted to text as the user.
            base.LogRuntimeSql("UpdateTDeclareHsCode", declareHsCode, declareHsCode.ModifyBy.ToString(), "修改", "申报要素管理");

            int rowEffect = base.Update("UpdateTDeclareHsCode", declareHsCode);
            return rowEffect;
        }

        /// <summary>
        /// 根据编号删除申报要素
        /// </summary>
        /// <param name="id">申报要素编号</param>
        /// <returns> 影响行数 </returns>
        public int Delete(int id)
        {
            int rowEffect = base.Delete("DeleteTDeclareHsCode", id);
            return rowEffect;
        }

        /// <summary>
        /// 新增申报要素
        /// </summary>
        /// <param name="declareHsCode">申报要素对象</param>
        /// <returns>影响行数</returns>
        public int Insert(TDeclareHsCode declareHsCode)
        {
            base.LogRuntimeSql("InsertTDeclareHsCode", declareHsCode, declareHsCode.CreateBy.ToString(), "新增", "申报要素管理");

            int rowCount = base.Insert("InsertTDeclareHsCode", declareHsCode);
            return rowCount;
        }

        /// <summary>
        /// 检查申报要素是否存在
        /// </summary>
        /// <param name="declareHsCode">检查参数</param>
        /// <returns>申报要素对象</returns>
        public TDeclareHsCode CheckDeclareHsCodeExists(TDeclareHsCode declareHsCode)
        {
            // The whole entity is passed to GetModelById in place of an id.
            return base.GetModelById("CheckDeclareHsCodeExists", declareHsCode);
        }

        /// <summary>
        /// 获取符合导入条件的数据
        /// </summary>
        /// <param name="userId">操作人ID</param>
        /// <returns>返回数据集合</returns>
        public DataTable GetImportError(string userId)
        {
            DataTable errorTable = base.ExecuteQueryForDataSet("GetImportError", userId);
            return errorTable;
        }

        /// <summary>
        /// 预检查数据
        /// </summary>
        /// <param name="hashtable">参数</param>
        /// <returns>传回有效数据集合</returns>
        public string ImportDeclareHsCodeCheck(Hashtable hashtable)
        {
            // The statement is run for its effect on the hashtable: IsValid is read back from that
            // same table afterwards. A missing or null IsValid gives null from the cast, and a
            // value of another type throws InvalidCastException.
            base.ExecuteUpdate("ImportDeclareHsCodeCheck", hashtable);
            string isValid = (string)hashtable["IsValid"];
            return isValid;
        }

        #region 申报要素带出料件数据
        /// <summary>
        /// 获取申报要素带出料件数据
        /// </summary>
        public DataTable GetDeclareRegInList(Hashtable hashtable)
        {
            DataTable dt = base.ExecuteQueryForDataSet("GetDeclareRegInList", hashtable);
            return dt;
        }
        #endregion
    }
}
