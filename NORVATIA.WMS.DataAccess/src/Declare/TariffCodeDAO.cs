/*
 * Looks up reference data by a string key through named WMS map statements. A tariff code comes
 * back as an entity, while country and currency lookups come back as DataTables, each with a
 * second statement whose name ends in _byEn.
 */
using DotNet.Framework.DataAccess;
using NORVATIA.VELRIZA.Common;
using NORVATIA.WMS.Model.Declare;
using System.Data;

namespace NORVATIA.WMS.DataAccess.Declare
{
    public class TariffCodeDAO : BaseIBatisDao<base_tariff_code>
    {
        public TariffCodeDAO()
            : base(SqlMapManager.WMS_MAP)
        {
        }
        /// <summary>
        /// 查询base_tariff_code实体
        /// </summary>
        public base_tariff_code GetEntity(string key)
        {
            // Uses the inherited GetModelById to return one entity for the key.
            base_tariff_code obj = this.GetModelById("select_base_tariff_code", key);
            return obj;
        }
        /// <summary>
        /// 查询base_ciq_country实体
        /// </summary>
        public DataTable GetCiqCountryInfo(string key)
        {
            // The key string is passed unchanged; the _byEn variants below differ only in the
            // statement they run.
            return this.ExecuteQueryForDataSet("select_base_ciq_country", key);
        }

        /// <summary>
        /// 查询base_ciq_country实体 - By Name
        /// </summary>
        /// <param name="key">国家名称</param>
        public DataTable GetCiqCountryInfoByEn(string key)
        {
            return this.ExecuteQueryForDataSet("select_base_ciq_country_byEn", key);
        }
        /// <summary>
        /// 查询base_ciq_curr实体
        /// </summary>
        public DataTable GetCiqCurrInfo(string key)
        {
            return this.ExecuteQueryForDataSet("select_base_ciq_curr", key);
        }
        /// <summary>
        /// 查询base_ciq_curr实体 - By Name
        /// </summary>
        public DataTable GetCiqCurrInfoByEn(string key)
        {
            return this.ExecuteQueryForDataSet("select_base_ciq_curr_byEn", key);
        }
    }
}
