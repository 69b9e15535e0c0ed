/*
 * Maintains code values grouped by code type on the WMS map. It covers lists by type, a paged
 * list, a distinct list of code types, an activity-flag update, lookups by parameter table and
 * resolving a code to its name. Only Update logs a runtime entry before it writes; UpdateIsActive
 * and Insert write without one.
 */
using System.Data;
using System.Collections;
using System.Collections.Generic;
using DotNet.Framework.Common;
using DotNet.Framework.DataAccess;
using NORVATIA.VELRIZA.Common;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.SessionStore;
using NORVATIA.WMS.Model.BaseData;

namespace NORVATIA.WMS.DataAccess.BaseData
{
    /// <summary>
    /// 类：TCodeDao
    /// </summary>
    public class TCodeDao : BaseIBatisDao<TCode>
    {
        #region 对象构造
        /// <summary>
        /// 初始化对象TCodeDao
        /// </summary>
        public TCodeDao()
            : base(SqlMapManager.WMS_MAP)
        {
        }
        #endregion

        #region 数据列表操作
        public IList<TCode> GetByCodeType(string codeType)
        {
            IList<TCode> list = base.GetList("SelectByCodeType", codeType);
            return list;
        }
        #endregion

        #region 数据插入、更新、删除操作
        /// <summary>
        /// 更新实体状态
        /// </summary>
        /// <param name="obj">更新列表</param>
        public int Update(TCode obj, string userId)
        {
            // The log call comes before the update, so it has already run if the update throws.
            base.LogRuntimeSql("UpdateTCode", obj, userId, "修改", "参数设置");
            return base.Update("UpdateTCode", obj);
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="obj">对象</param>
        public void Insert(TCode obj)
        {
            base.Insert("InsertTCode", obj);
        }
        #endregion

        public DataTable GetListByPager(Hashtable hashTable, int pageSize, int pageIndex, out int recordCount)
        {
            // The offset is pageIndex * pageSize. For example, pageIndex 1 with pageSize 10 starts
            // at row 10 and returns up to 10 rows.
            DataTable dataSource = ExecuteQueryForDataSet("GetListByPager",
                        hashTable, (pageIndex * pageSize), pageSize, out recordCount);
            return dataSource;
        }

        public DataTable GetDistinctCodeType()
        {
            // null is passed as the parameter, so the statement runs without any filter values
            // from the caller.
            return ExecuteQueryForDataSet("GetDistinctCodeType",null);
        }

        public int UpdateIsActive(Hashtable hashTable)
        {
            return ExecuteUpdate("UpdateIsActive", hashTable);
        }

        public TCode GetEntityById(Hashtable hashTable)
        {
            return base.GetModelById("GetEntityById", hashTable);
        }
        /// <summary>
        /// 根据条件查询相对应的多个描述列
        /// </summary>
        /// <param name="strCodeType"></param>
        /// <returns></returns>
        public DataTable SelectTCodeGProperty(string strCodeType)
        {
            return ExecuteQueryForDataSet("SelectTCodeGProperty",strCodeType);
        }
        /// <summary>
        /// 根据编码Code和编码类型获取其对应名称CodeName
        /// </summary>
        /// <param name="hashtable">Dao传入参数</param>
        /// <returns>名称String</returns>
        public string GetCodeNameByCodeTypeAndId(Hashtable hashtable)
        {
            // The result starts as string.Empty, so a null table or an empty table returns an
            // empty string rather than null. When rows exist, only the first row's CodeName is
            // returned; for example, two matching rows yield only the first row's name.
            string str = string.Empty;
            DataTable dt = ExecuteQueryForDataSet("GetCodeNameByCodeTypeAndId", hashtable);
            if (dt != null && dt.Rows.Count > 0)
            {
                str = dt.Rows[0]["CodeName"].ToString();
            }
            return str;
        }
    }
}
