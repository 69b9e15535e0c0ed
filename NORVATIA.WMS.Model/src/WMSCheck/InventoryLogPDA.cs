/*
 * Serializable inventory-count row with the same member names and types as InventoryLog, so values
 * can move between the two types member by member. It has no logic of its own.
 */
using System;

namespace NORVATIA.WMS.Model.WMSCheck
{
    [Serializable]
    public  class InventoryLogPDA
    {
        public int ID { get; set; }
        public string InventoryNo { get; set; }
        public string G_No { get; set; }
        public string G_Name { get; set; }
        /// <summary>
        /// Nullable decimals, so an uncounted quantity is null rather than zero.
        /// </summary>
        public decimal? Qty { get; set; }
        public decimal? Qty_1 { get; set; }
        public decimal? Qty_2 { get; set; }
        public string company_id { get; set; }
        public string create_person { get; set; }
        public DateTime? create_date { get; set; }
        public string Modify_person { get; set; }
        public DateTime? Modify_date { get; set; }
        public string bk_1 { get; set; }
        public string bk_2 { get; set; }
        public string bk_3 { get; set; }
        public string bk_4 { get; set; }
        public string bk_5 { get; set; }
        public string bk_6 { get; set; }
    }
}
