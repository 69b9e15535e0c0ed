/*
 * Reads and writes material records on the WMS map, including lookups by key or parameter table, a
 * paged query, a keyword search, insert, update and deletion by parameter table. Each call hands a
 * statement id and its parameter to the inherited base methods. Only Update records a runtime log
 * entry before it writes.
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
    public class MaterialBaseDAO : BaseIBatisDao<Material_Base>
    {
        #region 对象构造
        public MaterialBaseDAO()
            : base(SqlMapManager.WMS_MAP)
        {
        }
        #endregion

        public Material_Base GetObject(string objKey)
        {
            Material_Base material_Base = base.GetModelById("select_Material_Base", objKey);
            return material_Base;
        }
        #region 库存自定义查询

        /// <summary>
        /// The offset is pageIndex * pageSize, so pageIndex is zero-based. For example, pageIndex 2
        /// with pageSize 20 skips 40 rows and returns up to 20, and recordCount receives the total
        /// that the base query reports.
        /// </summary>
        public DataTable GetListByPager(Hashtable hashTable, int pageSize, int pageIndex, out int recordCount)
        {
            DataTable dtSource = ExecuteQueryForDataSet("GetListByPager_",
                       hashTable, (pageIndex * pageSize), pageSize, out recordCount);
            return dtSource;
        }

        public Material_Base GetEntityById(Hashtable hashTable)
        {
            return base.GetModelById("GetEntityById_", hashTable);

        }
        #endregion

        /// <summary>
        /// 获取物料备案表
        /// </summary>
        /// <param name="key"></param>
        /// <param name="top"></param>
        /// <param name="st"></param>
        /// <returns></returns>
        public IList<Material_Base> GetMaterial_Base(string key, int top, string Company_id, string Ems_No, bool st)
        {
            Hashtable table = new Hashtable();
            table.Add("top", top);
            table.Add("Company_id", Company_id);
            table.Add("Ems_No", Ems_No);
            // st decides which column the key is stored under: true puts it under M_No, false
            // under HS_Code. Every other entry is the same either way, including the fixed
            // LikeOrEq "Equal" and LikeOrEq1 "Like" flags.
            if (st)
            {
                table.Add("M_No", key);
            }
            else
            {
                table.Add("HS_Code", key);
            }
            table.Add("LikeOrEq", "Equal");
            table.Add("LikeOrEq1", "Like");
            return GetList("SelectMaterial_BaseByKey", table);

        }

        public int Update(Material_Base obj, string userId)
        {
            // The log call comes first, so it has already run if the update throws.
            base.LogRuntimeSql("update_Material_Base", obj, userId, "修改", "物料管理");
            return base.Update("update_Material_Base", obj);
        }

        public int del(Hashtable table)
        {
            return base.Delete("update_Material_Base_del", table);
        }

        public int Insert(Material_Base obj)
        {
            return base.Insert("insert_Material_Base", obj);
        }
    }
}
