/*
 * Data access for declaration master records. It provides lookup by key or by hashtable, a list by
 * depot code, a paged list, an EmsName lookup, a duplicate check, and insert, update and delete.
 * Update and Delete log with the entity's ModifyBy before running; Insert does not log. The
 * EmsName lookup and the duplicate check read the first row of a DataTable and fall back to an
 * empty string or false.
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
    /// 类名：TDeclareMasterDao
    /// 描述：TDeclareMasterDao数据访问层类
    /// </summary>
    public class TDeclareMasterDao : BaseIBatisDao<TDeclareMaster>
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public TDeclareMasterDao()
            : base(SqlMapManager.WMS_MAP)
        {
        }

        /// <summary>
        /// 查询TDeclareMaster信息
        /// </summary>
        /// <param name="objKey">主键</param>
        /// <returns>TDeclareMaster</returns>
        public TDeclareMaster GetObject(int objKey)
        {
            TDeclareMaster obj = base.GetModelById("GetTDeclareMasterById", objKey);
            return obj;
        }

        /// <summary>
        /// 查询
        /// </summary>
        public IList<TDeclareMaster> SelectDeclareMasterByDepotCode(Hashtable hashtable)
        {
            IList<TDeclareMaster> masterList = base.GetList("SelectDeclareMasterByDepotCode", hashtable);

            return masterList;
        }

        /// <summary>
        /// 分页查询列表
        /// </summary>
        /// <param name="pageSize">每页大小</param>
        /// <param name="pageIndex">页码</param>
        /// <param name="recordCount">记录数</param>
        /// <returns> 返回DataTable</returns>
        public DataTable SelectTDeclareMasterList(Hashtable hashtable, int pageSize, int pageIndex, out int recordCount)
        {
            // The offset is pageIndex * pageSize, with pageSize given first: pageSize 10 with
            // pageIndex 0 gives offset 0, the first page.
            return base.ExecuteQueryForDataSet("SelectTDeclareMasterList", hashtable, (pageIndex * pageSize), pageSize, out recordCount);
        }


        /// <summary>
        /// 查询EmsName
        /// </summary>
        public string SelectTDeclareMasterEmsName(string EmsNO)
        {
            string emsName = string.Empty;

            DataTable myDt = base.ExecuteQueryForDataSet("selectTDeclareMasterByEmsno", EmsNO);

            if (myDt != null && myDt.Rows.Count > 0)
            {
                // Only the first row is read. A DBNull EmsName becomes an empty string through
                // ToString, the same result as a null table or no rows.
                emsName = myDt.Rows[0]["EmsName"].ToString();
            }
            return emsName;
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="obj">更新对象</param>
        /// <returns> 影响行数 </returns>
        public int Update(TDeclareMaster obj)
        {
            base.LogRuntimeSql("UpdateTDeclareMaster", obj, obj.ModifyBy.ToString(), "修改", "账册管理");

            int rowEffect = base.Update("UpdateTDeclareMaster", obj);
            return rowEffect;
        }

        /// <summary>
        /// 删除TDeclareMaster信息
        /// </summary>
        /// <param name="obj">删除对象</param>
        /// <returns> 影响行数 </returns>
        public int Delete(TDeclareMaster obj)
        {
            base.LogRuntimeSql("DeleteTDeclareMaster", obj, obj.ModifyBy.ToString(), "删除", "账册管理");

            // The delete statement runs through Update with the whole entity rather than a key,
            // and its row count is returned.
            int rowEffect = base.Update("DeleteTDeclareMaster", obj);
            return rowEffect;
        }

        /// <summary>
        /// 创建新对象
        /// </summary>
        /// <param name="obj">创建新对象</param>
        /// <returns> void </returns>
        public void Insert(TDeclareMaster obj)
        {
            base.Insert("InsertTDeclareMaster", obj); ;
        }

        /// <summary>
        /// 验证是否存在重复记录
        /// </summary>
        /// <param name="obj">验证对象</param>
        /// <returns> 存在重复true </returns>
        public bool CheckIsExistSame(TDeclareMaster obj)
        {
            bool isExist = false;

            Hashtable table = new Hashtable();
            // Emsno and IeFlag are always sent. Id is added only when it is non-zero, so an entity
            // with Id 0 is checked without an Id key at all.
            table.Add("Emsno", obj.Emsno);
            table.Add("IeFlag", obj.IeFlag);

            if (obj.Id != 0)
            {
                table.Add("Id", obj.Id);
            }

            DataTable myDt = base.ExecuteQueryForDataSet("CheckIsExistSame", table);
            if (myDt != null && myDt.Rows.Count > 0)
            {
                // The cnt column is compared as text, so any value other than "0" counts as a
                // duplicate: cnt 2 gives true and cnt 0 gives false. A null table or no rows
                // leaves false.
                isExist = myDt.Rows[0]["cnt"].ToString() == "0" ? false : true;
            }
            return isExist;
        }

        public TDeclareMaster GetTDeclareMaster(Hashtable table)
        {
            TDeclareMaster declareMaster = base.GetModelById("GetTDeclareMaster", table);
            return declareMaster;
        }
    }
}
