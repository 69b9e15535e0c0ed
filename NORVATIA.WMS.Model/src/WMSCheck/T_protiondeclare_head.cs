/*
 * Declaration header shaped for XmlSerializer: members marked XmlIgnore stay out of the XML, and
 * every other member is written under the element name in its XmlElement attribute, in Order 0
 * through 21. XmlSerializer expects every serialized element member to carry an Order once any
 * member uses it, so a new serialized member needs its own Order value. Several members are
 * written under names that differ from the property name. Dates are sent through string twins,
 * with the DateTime versions ignored. The line items follow last, as plList.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace NORVATIA.WMS.Model.WMSCheck
{
    [Serializable]
    public class T_protiondeclare_head
    {
        /// <summary>
        /// Database key; ignored by XmlSerializer, so it never appears in the XML.
        /// </summary>
        [XmlIgnore]
        public int id { get; set; }
        [XmlIgnore]
        public string declare_billNo { get; set; }
        [XmlElement(ElementName = "billNo", Order = 0)]
        public string billNo { get; set; }
        [XmlElement(ElementName = "inNo", Order = 1)]
        public string inNo { get; set; }
        /// <summary>
        /// Written as receiveUnitCode, and receiveName as receiveUnitName, so XML readers must use
        /// those names.
        /// </summary>
        [XmlElement(ElementName = "receiveUnitCode", Order = 2)]
        public string receiveCode { get; set; }
        [XmlElement(ElementName = "receiveUnitName", Order = 3)]
        public string receiveName { get; set; }
        /// <summary>
        /// The code goes out in the XML, while the matching display name below is ignored.
        /// </summary>
        [XmlElement(ElementName = "trafMode", Order = 4)]
        public string traf_mode { get; set; }
        [XmlIgnore]
        public string traf_mode_name { get; set; }
        [XmlElement(ElementName = "trafName", Order = 5)]
        public string trafName { get; set; }
        [XmlElement(ElementName = "tradeMode", Order = 6)]
        public string trade_mode { get; set; }
        [XmlIgnore]
        public string trade_mode_name { get; set; }
        [XmlElement(ElementName = "distinatePort", Order = 7)]
        public string distinate_port { get; set; }
        [XmlIgnore]
        public string distinate_port_nam { get; set; }
        /// <summary>
        /// The property is district_code but the XML element is destination.
        /// </summary>
        [XmlElement(ElementName = "destination", Order = 8)]
        public string district_code { get; set; }
        [XmlIgnore]
        public string district_code_name { get; set; }
        [XmlElement(ElementName = "transMode", Order = 9)]
        public string transMode { get; set; }
        [XmlIgnore]
        public string transModeName { get; set; }
        [XmlElement(ElementName = "nWeight", Order = 10)]
        public decimal? nWeight { get; set; }
        [XmlElement(ElementName = "gWeight", Order = 11)]
        public decimal? gWeight { get; set; }
        /// <summary>
        /// Ignored. Only the string IeDate below reaches the XML, as ieDate, and nothing here
        /// copies one into the other, so the caller must fill IeDate in the format the receiver
        /// wants.
        /// </summary>
        [XmlIgnore]
        public DateTime? ieDate { get; set; }
        [XmlElement(ElementName = "ieDate", Order = 12)]
        public string IeDate { get; set; }
        [XmlElement(ElementName = "iePort", Order = 13)]
        public string iePort { get; set; }
        /// <summary>
        /// As with ieDate, only the string DeclareDate is serialized, as declarationDate.
        /// </summary>
        [XmlIgnore]
        public DateTime? declareDate { get; set; }
        [XmlElement(ElementName = "declarationDate", Order = 14)]
        public string DeclareDate { get; set; }
        [XmlElement(ElementName = "blNo", Order = 15)]
        public string blNo { get; set; }
        [XmlElement(ElementName = "freight", Order = 16)]
        public decimal? freight { get; set; }
        [XmlElement(ElementName = "insur", Order = 17)]
        public decimal? insur { get; set; }
        [XmlElement(ElementName = "otherFee", Order = 18)]
        public decimal? otherFee { get; set; }
        [XmlElement(ElementName = "contractNo", Order = 19)]
        public string contractNo { get; set; }
        [XmlElement(ElementName = "remark", Order = 20)]
        public string remark { get; set; }
        /// <summary>
        /// The flag, extra remarks and audit fields are all ignored, so they stay in storage and
        /// never reach the XML.
        /// </summary>
        [XmlIgnore]
        public int? declare_flag { get; set; }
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
        /// <summary>
        /// 表体(自动发运物资出库收发货账清单)
        /// </summary>
        [XmlElement(ElementName = "ProtionMOutODetail", Order = 21)]
        public List<T_protiondeclare_list> plList { get; set; }
    }
}
