/*
 * Reads and inserts code-type records on the WMS map: a single record by string key, the full
 * list, and an insert that writes no runtime log entry.
 */
using System.Collections;
using System.Collections.Generic;
using DotNet.Framework.Common;
using DotNet.Framework.DataAccess;
using NORVATIA.VELRIZA.Common;
using NORVATIA.WMS.Model.BaseData;

namespace NORVATIA.WMS.DataAccess.BaseData
{
    /// <summary>
    /// 类：TCodeTypeDao
    /// </summary>
    public class TCodeTypeDao : BaseIBatisDao<TCodeType>
    {
        #region 对象构造
        /// <summary>
        /// 初始化对象TCodeTypeDao
        /// </summary>
        public TCodeTypeDao()
            : base(SqlMapManager.WMS_MAP)
        {
        }
        #endregion

        #region 单条数据操作
        /// <summary>
        /// 根据关键字获取单个TCodeType对象
        /// </summary>
        /// <param name="objKey">TCodeType关键字</param>
        /// <returns>TCodeType</returns>
        public TCodeType GetObject(string objKey)
        {
            // Passes the string key unchanged as the statement's only parameter.
            TCodeType tCodeType = base.GetModelById("GetTCodeTypeById", objKey);
            return tCodeType;
        }
        #endregion


        #region 数据列表操作
        /// <summary>
        /// 获取所有代码类型列表
        /// </summary>
        /// <returns>列表</returns>
        public IList<TCodeType> GetAll()
        {
            // A null parameter object is passed, so the statement receives no filter values.
            // Whatever it selects is returned as the list.
            IList<TCodeType> list = base.GetList("SelectTCodeType", null);
            return list;
        }
        #endregion

        #region 数据插入、更新、删除操作


        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="obj">对象</param>
        public void Insert(TCodeType obj)
        {
            base.Insert("InsertTCodeType", obj);
        }
        #endregion
    }
}
