/*
 * Data access for goods records: lookup, keyword search by type, paged listing, insert, a
 * key-uniqueness check, and a code-type list for a drop-down. Update and Delete first record their
 * statement through LogRuntimeSql with the user and an action label, then execute it.
 */
using DotNet.Framework.DataAccess;
using NORVATIA.WMS.Model.BaseData;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using NORVATIA.VELRIZA.Common;

namespace NORVATIA.WMS.DataAccess.BaseData
{
    /// <summary>
    /// ◆T_Goods DataAccess说明
    ///  1.存放与数据库访问相关的代码
    /// </summary>
    public class TGoodsDao : BaseIBatisDao<TGoods>
    {
        public TGoodsDao()
            : base(SqlMapManager.WMS_MAP)
        {
        }

        /// <summary>
        /// 货物信息 - 根据id获取该货物信息
        /// </summary>
        /// <param name="Id">自增id</param>
        public TGoods GetGoods(String Id)
        {
            var objModel = base.GetModelById("GetTGoodsById", Id);
            return objModel;
        }

     

        /// <summary>
        /// Packs the search key, row limit and type code into a Hashtable under the keys key, top
        /// and GTypeCode, which the statement reads.
        /// </summary>
        public IList<TGoods> SelectGoodsByTypeCode(String key,Int32 top,String gTypeCode)
        {
            Hashtable ht = new Hashtable();
            ht.Add("key",key);
            ht.Add("top", top);
            ht.Add("GTypeCode",gTypeCode);
            IList<TGoods> objList = base.GetList("SelectGoodsByTypeCode", ht);
            return objList;
        }

        /// <summary>
        /// 货物信息 - 查询
        /// </summary>
        /// <param name="hashtable">hashtable</param>
        /// <param name="pageSize">pageSize</param>
        /// <param name="pageIndex">pageIndex</param>
        public DataTable SelectTGoodsList(Hashtable hashtable, int pageSize, int pageIndex, out int recordCount)
        {
            // The skip count is pageIndex times pageSize, so pageIndex is zero-based.
            var objDataTable = base.ExecuteQueryForDataSet("SelectTGoodsList", hashtable, pageIndex * pageSize, pageSize, out recordCount);
            return objDataTable;
        }

        /// <summary>
        /// 货物信息 - 更新
        /// </summary>
        /// <param name="goods">TGoods</param>
        public int Update(TGoods goods, String userId)
        {
            // The log call runs before the update, so it is made regardless of the update's
            // result.
            base.LogRuntimeSql("UpdateTGoods", goods, userId, "修改", "货物信息");
            var resultValue= base.Update("UpdateTGoods", goods);

            return resultValue;
        }

        /// <summary>
        /// 货物信息 - 删除
        /// </summary>
        /// <param name="objKey">objKey</param>
        public int Delete(String objKey, String userId)
        {
            base.LogRuntimeSql("DeleteTGoods", objKey, userId, "删除", "货物信息");
            var resultValue = base.Delete("DeleteTGoods", objKey);
            return resultValue;
        }

        /// <summary>
        /// 货物信息 - 插入
        /// </summary>
        /// <param name="goods">TGoods</param>
        public void Insert(TGoods goods)
        {
            base.Insert("InsertTGoods", goods);
        }

        /// <summary>
        /// 货物信息 - 获取代码类别 DropDownList 数据
        /// </summary>
        public DataTable SelectDDLCodeType()
        {
            // Passes null as the parameter object, so the statement takes no inputs.
            var dataTable = base.ExecuteQueryForDataSet("SelectDDLCodeType", null);
            return dataTable;
        }
        public bool CheckIsExistKey(TGoods entity)
        {
            bool isExistKey = false;
            Hashtable ht = new Hashtable();
            ht.Add("GCodeHashParam", entity.GCode);
            ht.Add("GTypeCodeHashParam", entity.GTypeCode);
            // IdHashParam is added only for a non-zero Id, so the check for a new entity (Id 0)
            // sends just the code and the type code.
            if (entity.Id != default(Int32))
            {
                ht.Add("IdHashParam", entity.Id);
            }

            DataTable dt = this.ExecuteQueryForDataSet("CheckIsExistKey", ht);

            if (dt != null && dt.Rows.Count > 0)
            {
                // cnt is compared as text: "0" gives false and any other value, such as "2", gives
                // true. No rows or a null table leave the result false.
                isExistKey = (dt.Rows[0]["cnt"].ToString() != "0");
            }

            return isExistKey;
        }
    }
}
