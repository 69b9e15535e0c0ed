/*
 * Serializable inbound registration header holding dates, registration and approval numbers, trade
 * mode, depot, customs, trade and owner parties, currency, bill numbers, remarks and audit data.
 * It has no behaviour; lines attach to it through LORLENEX_RegIn_List.head_id, which matches id
 * here.
 */
using System;

namespace NORVATIA.WMS.Model.WMSCheck
{
    /// <summary>
    /// Inbound registration header. LORLENEX_RegIn_List rows point back to it through head_id.
    /// </summary>
    [Serializable]
    public class LORLENEX_RegIn_Head
    {
        public int id { get; set; }
        /// <summary>
        /// RegIn_Date_B is a non-nullable DateTime and defaults to DateTime.MinValue if never set,
        /// while RegIn_Date_A below may be null.
        /// </summary>
        public DateTime RegIn_Date_B { get; set; }
        public DateTime? RegIn_Date_A { get; set; }
        public string Ems_No { get; set; }
        public string Business_No { get; set; }
        public string Entry_Id { get; set; }
        /// <summary>
        /// Shares its exact name with the field of the same name on LORLENEX_RegIn_List.
        /// </summary>
        public string EApproval_N0 { get; set; }
        public DateTime? EApproval_Data { get; set; }
        public DateTime? BApproval_Data { get; set; }
        public string TradeMode { get; set; }
        public string Depot_Code { get; set; }
        public string Depot_Name { get; set; }
        public string Cust_Code { get; set; }
        public string Cust_Name { get; set; }
        public string Trade_Code { get; set; }
        public string Trade_Name { get; set; }
        public string Owner_Code { get; set; }
        public string Owner_Name { get; set; }
        /// <summary>
        /// Del_flag is a nullable int here, unlike the string del flags on several other classes in
        /// this namespace.
        /// </summary>
        public int? Del_flag { get; set; }
        public DateTime? Create_DT { get; set; }
        public string Remark { get; set; }
        public string Remark1 { get; set; }
        public string Remark2 { get; set; }
        public string Remark3 { get; set; }
        public string Remark4 { get; set; }
        public string Remark5 { get; set; }
        public string Remark6 { get; set; }
        /// <summary>
        /// Create_By and Modify_By are nullable ints here, whereas CheckLog and others store
        /// authors as strings.
        /// </summary>
        public int? Create_By { get; set; }
        public int? Modify_By { get; set; }
        public DateTime? Modify_DT { get; set; }
        public int? ie_flag { get; set; }
        public string RingOut { get; set; }
        public string company_id { get; set; }
        public string SerialNo { get; set; }
        public string Curr { get; set; }
        public string Curr_Code { get; set; }
        public string bill_no { get; set; }
        public string bill_no2 { get; set; }
        /// <summary>
        /// IsReturned is a bool and reads false unless set, while Error holds message text and is
        /// null by default.
        /// </summary>
        public bool IsReturned { get; set; }
        public string Error { get; set; }
    }
}
