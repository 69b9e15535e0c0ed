/*
 * Declaration line item serialized inside T_protiondeclare_head.plList. XmlSerializer writes
 * billNo, billDetailId and money in Order 0 to 2 and ignores every other member. The ignored
 * members hold item, quantity, weight, unit, currency, country, link and audit data that stay in
 * storage.
 */
using System;
using System.Xml.Serialization;

namespace NORVATIA.WMS.Model.WMSCheck
{
    [Serializable]
    public class T_protiondeclare_list
    {
        [XmlIgnore]
        public int id { get; set; }
        [XmlElement(ElementName = "billNo", Order = 0)]
        public string billNo { get; set; }
        /// <summary>
        /// A nullable int, so a line without a detail id can still be built.
        /// </summary>
        [XmlElement(ElementName = "billDetailId", Order = 1)]
        public int? billDetailId { get; set; }
        [XmlIgnore]
        public string outBillno { get; set; }
        [XmlIgnore]
        public string inBillNo { get; set; }
        [XmlIgnore]
        public string orgCargoId { get; set; }
        [XmlIgnore]
        public string hscode { get; set; }
        [XmlIgnore]
        public string gname { get; set; }
        /// <summary>
        /// Quantity and weights are kept on the object but are XmlIgnore, so they are not part of
        /// the XML.
        /// </summary>
        [XmlIgnore]
        public decimal? qty { get; set; }
        [XmlIgnore]
        public decimal? nWeight { get; set; }
        [XmlIgnore]
        public decimal? gWeight { get; set; }
        [XmlElement(ElementName = "money", Order = 2)]
        public decimal? money { get; set; }
        [XmlIgnore]
        public string unit { get; set; }
        [XmlIgnore]
        public string unitName { get; set; }
        [XmlIgnore]
        public string curr { get; set; }
        [XmlIgnore]
        public string currName { get; set; }
        [XmlIgnore]
        public string country { get; set; }
        [XmlIgnore]
        public string countryName { get; set; }
        /// <summary>
        /// Nullable here, while T_protionout_detail declares a non-nullable protionout_listId of
        /// the same name.
        /// </summary>
        [XmlIgnore]
        public int? protionout_listId { get; set; }
        [XmlIgnore]
        public string invoice_no { get; set; }
        [XmlIgnore]
        public string remark { get; set; }
        [XmlIgnore]
        public string remark1 { get; set; }
        [XmlIgnore]
        public string remark2 { get; set; }
        [XmlIgnore]
        public string Create_By { get; set; }
        [XmlIgnore]
        public string Modify_By { get; set; }
        [XmlIgnore]
        public DateTime? Create_DT { get; set; }
        [XmlIgnore]
        public DateTime? Modify_DT { get; set; }
    }
}
