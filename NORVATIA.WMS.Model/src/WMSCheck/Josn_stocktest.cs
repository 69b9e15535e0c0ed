/*
 * Serializable stock record with the same scalar members as Josn_stock plus a date string and a
 * list of josn_stockList items. It holds no logic.
 */
using System;
using System.Collections.Generic;

namespace NORVATIA.WMS.Model.WMSCheck
{
    [Serializable]
    public class Josn_stocktest
    {
        public string storage { get; set; }
        public string library { get; set; }
        /// <summary>
        /// No initializer, so this list is null until a caller assigns it; code that iterates it
        /// must handle null.
        /// </summary>
        public List<josn_stockList> data { get; set; }
        public string Type { get; set; }
        public string pName { get; set; }
        public string recordNo { get; set; }
        public decimal? qty1 { get; set; }
        public decimal? qty2 { get; set; }
        public string unit { get; set; }
        public string stock { get; set; }
        /// <summary>
        /// Kept as a string, so any date format is the caller's choice and is not checked here.
        /// </summary>
        public string date { get; set; }
        public string id { get; set; }
    }
}
