/*
 * Serializable match-log row comparing an outbound quantity with a stock quantity for one item. It
 * carries invoice and sequence numbers, goods codes, weights, money, currency, country, an error
 * message, a data flag, a batch number and audit fields. It has no logic.
 */
using System;

namespace NORVATIA.WMS.Model.WMSCheck
{
    [Serializable]
    public class T_regoutpre_matchlog
    {
        public int id { get; set; }
        public string seq_no { get; set; }
        public string invoice_no { get; set; }
        public string orgCargoId { get; set; }
        public string hsCode { get; set; }
        public string gName { get; set; }
        public string model { get; set; }
        /// <summary>
        /// outqty and stockqty are independent nullable decimals; any comparison between them is
        /// done elsewhere.
        /// </summary>
        public decimal? outqty { get; set; }
        public decimal? stockqty { get; set; }
        public string unit { get; set; }
        public string unitName { get; set; }
        public decimal? nWeight { get; set; }
        public decimal? gWeight { get; set; }
        public decimal? money { get; set; }
        public string curr { get; set; }
        public string currName { get; set; }
        public string country { get; set; }
        public string countryName { get; set; }
        /// <summary>
        /// errormsg and data_flag are plain strings, so their values carry no set meaning here.
        /// </summary>
        public string errormsg { get; set; }
        public string data_flag { get; set; }
        public string BatchNo { get; set; }
        /// <summary>
        /// Authors are nullable ints here, unlike the string Create_By on the protion classes.
        /// </summary>
        public int? Create_By { get; set; }
        public int? Modify_By { get; set; }
        public DateTime? Create_DT { get; set; }
        public DateTime? Modify_DT { get; set; }
        public string company_id { get; set; }
    }
}
