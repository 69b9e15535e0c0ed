/*
 * Serializable flat stock record with storage, library, type, name, record number, two optional
 * quantities, unit, stock and id, all settable and without logic.
 */
using System;

namespace NORVATIA.WMS.Model.WMSCheck
{
    [Serializable]
    public class Josn_stock
    {
        public string storage { get; set; }
        public string library { get; set; }
        public string Type { get; set; }
        public string pName { get; set; }
        public string recordNo { get; set; }
        /// <summary>
        /// Nullable, so a missing quantity is null, not zero.
        /// </summary>
        public decimal? qty1 { get; set; }
        public decimal? qty2 { get; set; }
        public string unit { get; set; }
        public string stock { get; set; }
        public string id { get; set; }
    }
}
