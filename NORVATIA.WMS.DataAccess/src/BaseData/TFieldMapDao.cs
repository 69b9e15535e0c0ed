/*
 * Reads field-map rows for a set of parameters and runs the import check that reports whether
 * fields are mapped. Both methods take their inputs from the caller's Hashtable.
 */
using DotNet.Framework.DataAccess;
using NORVATIA.WMS.Model.BaseData;
using System.Collections;
using System.Data;

using NORVATIA.VELRIZA.Common;
namespace NORVATIA.WMS.DataAccess.BaseData
{
    /// <summary>
    /// TFieldMapDao
    /// </summary>
    public class TFieldMapDao : BaseIBatisDao<TFieldMap>
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public TFieldMapDao()
            : base(SqlMapManager.WMS_MAP)
        {
        }
        /// <summary>  
        /// 功能摘要：  字段映射增删改查初始化
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        public DataTable GetFieldMap(Hashtable hashtable)
        {
            var dataTable = base.ExecuteQueryForDataSet("SelectTFieldMap", hashtable);
            return dataTable;
        }


        /// <summary>   
        /// 功能摘要：  导入时过程检查是否映射
        /// </summary>
        /// <param name="hashtable"></param>
        /// <returns></returns>
        public string ImportMapFieldTypeCheck(Hashtable hashtable)
        {
            base.ExecuteUpdate("ImportMapFieldTypeCheck", hashtable);
            // The result is read from the same Hashtable after the statement runs, so the
            // statement must write IsValid into it. A missing key gives null, and a value that is
            // not a string fails the cast.
            string resultValue = (string)hashtable["IsValid"];
            return resultValue;
        }
    }
}
