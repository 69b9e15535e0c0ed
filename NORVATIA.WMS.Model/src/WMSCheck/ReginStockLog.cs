/*
 * Serializable stock-log row with storage, stock and record number, three nullable quantities,
 * flags, audit and spare fields, inbound number, item name and unit. Several members (ie_flag,
 * de_flag, ModelType, createBy, createDt, Modify_By, Modify_Dt, ComID) match CheckLog by name and
 * type.
 */
using System;

namespace NORVATIA.WMS.Model.WMSCheck
{
    [Serializable]
    public class ReginStockLog
    {
        public int id { get; set; }
        public string storage { get; set; }
        public string stock { get; set; }
        public string recordNo { get; set; }
        /// <summary>
        /// qty, qty2 and qty_left are independent nullable decimals; no code here keeps qty_left in
        /// step with the other two.
        /// </summary>
        public decimal? qty { get; set; }
        public decimal? qty2 { get; set; }
        public int? ie_flag { get; set; }
        public string de_flag { get; set; }
        public string ModelType { get; set; }
        public string createBy { get; set; }
        public DateTime? createDt { get; set; }
        public string Modify_By { get; set; }
        public DateTime? Modify_Dt { get; set; }
        /// <summary>
        /// ComID carries the company value that other classes here call company_id.
        /// </summary>
        public string ComID { get; set; }        
        public string bk_1 { get; set; }
        public string bk_2 { get; set; }
        public string bk_3 { get; set; }
        public string bk_4 { get; set; }
        public string bk_5 { get; set; }
        public string bk_6 { get; set; }
        public decimal? qty_left { get; set; }
        public string DepoIn_No { get; set; }
        public string G_Name { get; set; }
        public string Unit { get; set; }
    }
}
