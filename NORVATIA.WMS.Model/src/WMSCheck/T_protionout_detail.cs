/*
 * Outbound detail row shaped for XmlSerializer: XmlIgnore members stay local, and the rest are
 * written under their XmlElement names in Order 0 to 30. Numeric values such as qty, money,
 * weights and stock figures are strings, so their formatting is set by whoever fills them. Written
 * element order follows Order, not declaration order.
 */
using System;
using System.Xml.Serialization;

namespace NORVATIA.WMS.Model.WMSCheck
{
    [Serializable]
    public class T_protionout_detail
    {
        /// <summary>
        /// Ignored by XmlSerializer, so it does not clash with the string did, which is written
        /// under the element name id.
        /// </summary>
        [XmlIgnore]
        public int id { get; set; }
        [XmlIgnore]
        public string batchno { get; set; }
        /// <summary>
        /// Non-nullable ints, so protionout_listId and declare_flag read 0 when unset, unlike the
        /// nullable int? of the same names on other classes here.
        /// </summary>
        [XmlIgnore]
        public int protionout_listId { get; set; }
        [XmlIgnore]
        public int declare_flag { get; set; }
        [XmlElement(ElementName = "id", Order = 0)]
        public string did { get; set; }
        [XmlElement(ElementName = "pid", Order = 1)]
        public string pid { get; set; }
        [XmlElement(ElementName = "ownerId", Order = 2)]
        public string ownerId { get; set; }
        [XmlElement(ElementName = "ownerCode", Order = 3)]
        public string ownerCode { get; set; }
        [XmlElement(ElementName = "ownerName", Order = 4)]
        public string ownerName { get; set; }
        [XmlElement(ElementName = "inBillNo", Order = 5)]
        public string inBillNo { get; set; }
        [XmlElement(ElementName = "inDetailId", Order = 6)]
        public string inDetailId { get; set; }
        [XmlElement(ElementName = "cid", Order = 7)]
        public string cid { get; set; }
        /// <summary>
        /// 出库单商品数量
        /// </summary>
        [XmlElement(ElementName = "qty", Order = 8)]
        public string qty { get; set; }
        [XmlElement(ElementName = "money", Order = 9)]
        public string money { get; set; }
        /// <summary>
        /// gWeight has Order 11 and nWeight Order 10, so the XML puts nWeight before gWeight even
        /// though gWeight is declared first.
        /// </summary>
        [XmlElement(ElementName = "gWeight", Order = 11)]
        public string gWeight { get; set; }
        [XmlElement(ElementName = "nWeight", Order = 10)]
        public string nWeight { get; set; }
        [XmlElement(ElementName = "mergerCargoId", Order = 12)]
        public string mergerCargoId { get; set; }
        [XmlElement(ElementName = "orgCargoId", Order = 13)]
        public string orgCargoId { get; set; }
        /// <summary>
        /// hsCode has Order 15 and gName Order 14, so gName is written first.
        /// </summary>
        [XmlElement(ElementName = "hsCode", Order = 15)]
        public string hsCode { get; set; }
        [XmlElement(ElementName = "gName", Order = 14)]
        public string gName { get; set; }
        [XmlElement(ElementName = "model", Order = 16)]
        public string model { get; set; }
        /// <summary>
        /// Code members such as curr, unit and country are serialized, while their display-name
        /// twins are ignored.
        /// </summary>
        [XmlElement(ElementName = "curr", Order = 17)]
        public string curr { get; set; }
        [XmlIgnore]
        public string currName { get; set; }
        [XmlElement(ElementName = "unit", Order = 18)]
        public string unit { get; set; }
        [XmlIgnore]
        public string unitName { get; set; }
        [XmlElement(ElementName = "country", Order = 19)]
        public string country { get; set; }
        [XmlIgnore]
        public string countryName { get; set; }
        [XmlElement(ElementName = "stockQty", Order = 20)]
        public string stockQty { get; set; }
        [XmlElement(ElementName = "stockWeight", Order = 21)]
        public string stockWeight { get; set; }
        [XmlElement(ElementName = "stockMoney", Order = 22)]
        public string stockMoney { get; set; }
        /// <summary>
        /// batch and batchno are both ignored, so neither reaches the XML.
        /// </summary>
        [XmlIgnore]
        public string batch { get; set; }
        [XmlElement(ElementName = "usdMoney", Order = 23)]
        public string usdMoney { get; set; }
        [XmlIgnore]
        public string entrybillNo { get; set; }
        /// <summary>
        /// Status and time values for cp and kk are plain strings and are not parsed here.
        /// </summary>
        [XmlElement(ElementName = "cpStatus", Order = 24)]
        public string cpStatus { get; set; }
        [XmlElement(ElementName = "cpTime", Order = 25)]
        public string cpTime { get; set; }
        [XmlElement(ElementName = "billNo", Order = 26)]
        public string billNo { get; set; }
        [XmlElement(ElementName = "kkStatus", Order = 27)]
        public string kkStatus { get; set; }
        [XmlElement(ElementName = "kkTime", Order = 28)]
        public string kkTime { get; set; }
        [XmlElement(ElementName = "destination", Order = 29)]
        public string destination { get; set; }
        [XmlIgnore]
        public string contractNo { get; set; }
        /// <summary>
        /// Order 30 is the last element written for each detail.
        /// </summary>
        [XmlElement(ElementName = "entryId", Order = 30)]
        public string entryId { get; set; }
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
