/*
 * Serializable item of Josn_stocktest.data, repeating that class's recordNo, stock and qty2
 * members.
 */
using System;

namespace NORVATIA.WMS.Model.WMSCheck
{
    [Serializable]
    public class josn_stockList
    {
        public string recordNo { get; set; }
        public string stock { get; set; }
        public decimal? qty2 { get; set; }
    }
}
