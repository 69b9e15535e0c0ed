/*
 * Handles customer records on the WMS map, including id and keyword lookups, filtered and paged
 * lists, insert, update, a flagged removal and several existence checks. Every check follows one
 * pattern: run a count query, read cnt from the first row, and treat any value other than "0" as
 * existing. Update and FakeDelete take the logged user from the entity's ModifyBy and log before
 * they write.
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
    /// 类：TCustDao
    /// </summary>
    public class TCustDao : BaseIBatisDao<TCust>
    {
        #region 对象构造
        /// <summary>
        /// 初始化对象TCustDao
        /// </summary>
        public TCustDao()
            : base(SqlMapManager.WMS_MAP)
        {
        }
        #endregion

        /// <summary>
        /// 根据ID获取客户信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public TCust GetCust(int id)
        {
            TCust cust = base.GetModelById("GetTCustById", id);
            return cust;
        }

        /// <summary>
        /// 根据关键字获取客户信息
        /// </summary>
        /// <param name="key"></param>
        /// <param name="top"></param>
        /// <param name="userId"></param>
        /// <param name="strIsParent"></param>
        /// <returns></returns>
        public IList<TCust> GetTCust(string key, int top, string userId, string strIsParent="")
        {
            Hashtable table = new Hashtable();
            table.Add("key", key);
            table.Add("top", top);
            table.Add("UserID", userId);
            // IsParentHashParam is added only when strIsParent is exactly "yes", and the match is
            // case-sensitive. The default "" and any other value leave it out. LikeOrEq is always
            // "Like".
            if (strIsParent == "yes")
            {
                table.Add("IsParentHashParam", strIsParent);
            }
            table.Add("LikeOrEq", "Like");
            return GetList("SelectTCustByKey", table);

        }

        #region 数据列表操作
        public IList<TCust> SelectByFilter(TCust cust)
        {
            IList<TCust> list = base.GetList("SelectByFilterTCust", cust);
            return list;
        }

        public DataTable SelectTCustList(Hashtable hashtable, int pageSize, int pageIndex, out int recordCount)
        {
            // Uses the same SelectByFilterTCust statement as SelectByFilter, but with a hashtable
            // and an offset of pageIndex * pageSize. For example, pageIndex 3 with pageSize 25
            // skips 75 rows.
            DataTable dtSource = ExecuteQueryForDataSet("SelectByFilterTCust",
                        hashtable, (pageIndex * pageSize), pageSize, out recordCount);
            return dtSource;
        }
        #endregion

        #region 数据插入、更新、删除操作
        public int Update(TCust cust)
        {
            // ModifyBy must be set on the entity, because its string form is the user recorded by
            // the log call that runs before the update.
            base.LogRuntimeSql("UpdateTCust", cust, cust.ModifyBy.ToString(), "修改", "客户信息");
            return base.Update("UpdateTCust", cust);
        }
        public int FakeDelete(TCust cust)
        {
            base.LogRuntimeSql("FakeDeleteTCust", cust, cust.ModifyBy.ToString(), "删除", "客户信息");
            // Removal goes through base.Update with the FakeDeleteTCust statement, not through
            // base.Delete, and it is logged under the delete label.
            return base.Update("FakeDeleteTCust", cust);
        }
        public int Insert(TCust cust)
        {
            // Returns whatever base.Insert yields for the InsertTCust statement.
            int curr_id = base.Insert("InsertTCust", cust);
            return curr_id;
        }
        public bool CheckIsExist(TCust cust)
        {
            bool bResult = false;
            DataTable rowCount = ExecuteQueryForDataSet("CheckIsExist", cust);
            if (rowCount != null && rowCount.Rows.Count > 0)
            {
                // A null table or an empty table leaves the result false. Otherwise only a cnt
                // that reads exactly "0" gives false, so "1" and "5" both give true.
                bResult = (rowCount.Rows[0]["cnt"].ToString() == "0") ? false : true;
            }
            return bResult;
        }
        public bool checkEms_no(Hashtable table)
        {
            bool bResult = false;
            DataTable rowCount = ExecuteQueryForDataSet("checkEms_no", table);
            if (rowCount != null && rowCount.Rows.Count > 0)
            {
                bResult = (rowCount.Rows[0]["cnt"].ToString() == "0") ? false : true;
            }
            return bResult;
        }
        public bool CheckIsExistCustNameE(TCust cust)
        {
            bool bResult = false;
            DataTable rowCount = ExecuteQueryForDataSet("CheckIsExistCustNameE", cust);
            if (rowCount != null && rowCount.Rows.Count > 0)
            {
                bResult = (rowCount.Rows[0]["cnt"].ToString() == "0") ? false : true;
            }
            return bResult;
        }
        /// <summary>
        /// 检查父级客户是否存在
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        public bool CheckIsExistParentCode(Hashtable hashtable)
        {
            bool bResult = false;
            // hashtable is passed straight through, so its keys must match the statement's
            // parameter names.
            DataTable rowCount = ExecuteQueryForDataSet("CheckIsExistParentCode", hashtable);
            if (rowCount != null && rowCount.Rows.Count > 0)
            {
                bResult = (rowCount.Rows[0]["cnt"].ToString() == "0") ? false : true;
            }
            return bResult;
        }

        /// <summary>
        /// 检查存在子客户
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public bool CheckExistsSubCust(string ID)
        {
            bool bResult = false;
            // ID is passed as a plain string parameter. The cnt rule is the same as in the other
            // checks, written here as a nested if.
            DataTable rowCount = ExecuteQueryForDataSet("CheckExistsSubCust", ID);
            if (rowCount != null && rowCount.Rows.Count > 0)
            {
                if (rowCount.Rows[0]["cnt"].ToString() != "0")
                {
                    bResult = true;
                }
            }
            return bResult;
        }
        #endregion
    }
}
