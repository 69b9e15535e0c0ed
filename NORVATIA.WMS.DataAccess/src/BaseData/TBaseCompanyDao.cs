/*
 * Manages business-unit company records on the WMS map. It covers lookups by id or by filter
 * object, a paged list, a stored-procedure list whose row count comes back through an output
 * table, a trade-code existence check and a keyword autocomplete query. Update and Delete write a
 * runtime log entry before running their statement. Insert writes without one.
 */
using System.Data;
using System.Collections;
using System.Collections.Generic;
using DotNet.Framework.Common;
using DotNet.Framework.DataAccess;
using NORVATIA.VELRIZA.Common;
using NORVATIA.WMS.Model.BaseData;

namespace NORVATIA.WMS.DataAccess.BaseData
{
    public class TBaseCompanyDao : BaseIBatisDao<TBaseCompany>
    {
        #region 对象构造
        public TBaseCompanyDao()
            : base(SqlMapManager.WMS_MAP)
        {
        }
        #endregion
        #region 数据列表操作

        public TBaseCompany GetObject(int objKey)
        {
            TBaseCompany tBaseCompany = base.GetModelById("GetTBaseCompanyById", objKey);
            return tBaseCompany;
        }

        public IList<TBaseCompany> SelectByFilter(TBaseCompany obj)
        {
            IList<TBaseCompany> list = GetList("SelectByFilterTBaseCompany", obj);
            return list;
        }

        /// <summary>
        /// pageIndex is zero-based because the offset is pageIndex * pageSize. For example, index 0
        /// with size 15 reads rows 0 to 14.
        /// </summary>
        public DataTable SelectTBaseCompanyList(Hashtable hashtable, int pageSize, int pageIndex, out int recordCount)
        {
            DataTable dtSource = ExecuteQueryForDataSet("SelectTBaseCompanyList",
                        hashtable, (pageIndex * pageSize), pageSize, out recordCount);
            return dtSource;
        }

        #endregion

        #region 数据插入、更新、删除操作
        public int Update(TBaseCompany obj, string userId)
        {
            base.LogRuntimeSql("UpdateTBaseCompany", obj, userId, "修改", "经营单位管理");
            return base.Update("UpdateTBaseCompany", obj);
        }
        public int Delete(int objKey, string userId)
        {
            base.LogRuntimeSql("DeleteTBaseCompany", objKey, userId, "删除", "经营单位管理");
            return base.Delete("DeleteTBaseCompany", objKey);
        }
        public void Insert(TBaseCompany obj)
        {
            base.Insert("InsertTBaseCompany", obj);
        }
        #endregion

        public DataSet SelectTBaseCompanyProcList(Hashtable hashtable, out int recordCount)
        {
            Hashtable hash = null;
            DataSet dsSource = ExecuteSpForDataSet("SelectTBaseCompanyProcList",
                        hashtable, out hash);
            // The procedure call fills hash alongside the data set. The total count is converted
            // from that table's "@Rows" entry rather than from the rows returned.
            recordCount = ConvertUtil.ToType<int>(hash["@Rows"]);

            return dsSource;
        }

        public bool IsExistTradeCo(TBaseCompany entity)
        {
            bool bResult = false;
            Hashtable htIsExist = new Hashtable();
            htIsExist.Add("TradeCo", entity.TradeCo);
            // Id is sent only when it is nonzero. A new entity with Id 0 is checked against its
            // trade code alone, while a saved entity also passes its own Id to the query.
            if (entity.Id != 0)
            {
                htIsExist.Add("Id", entity.Id);
            }
            DataTable dtExists = ExecuteQueryForDataSet("IsExistTradeCo", htIsExist);
            if (dtExists != null && dtExists.Rows.Count > 0)
            {
                // The result is true unless the first row's cnt reads exactly "0". A null table,
                // or a table with no rows, leaves the result false.
                bResult = (dtExists.Rows[0]["cnt"].ToString() == "0") ? false : true;
            }
            return bResult;
        }
        /// <summary>
        /// 根据关键字获取经营单位信息检索
        /// </summary>
        /// <param name="key"></param>
        /// <param name="top"></param>
        /// <param name="ctrl"></param>
        /// <returns></returns>
        public IList<TBaseCompany> GetCompany(string key, int top, int ctrl)
        {
            Hashtable table = new Hashtable();
            table.Add("Key", key);
            table.Add("top", top);
            table.Add("ctrl", ctrl);
            return base.GetList("AutoCompleteCompany", table);
        }


    }
}
