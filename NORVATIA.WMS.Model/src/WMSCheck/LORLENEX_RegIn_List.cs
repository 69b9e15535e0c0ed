/*
 * Serializable inbound registration line carrying item, quantity, price and total with their
 * currencies, location, serial and check data, remaining quantities, state strings and an error
 * message. Each line belongs to one LORLENEX_RegIn_Head through head_id. The check-state members
 * repeat names used on CheckLog, so the same values can be carried between the two.
 */
using System;

namespace NORVATIA.WMS.Model.WMSCheck
{
    /// <summary>
    /// Inbound registration line. head_id is a non-nullable int that refers to LORLENEX_RegIn_Head.id.
    /// </summary>
    [Serializable]
    public class LORLENEX_RegIn_List
    {
        public int id { get; set; }
        /// <summary>
        /// Non-nullable, so a line created without setting it has head_id 0 rather than null.
        /// </summary>
        public int head_id { get; set; }
        public int? No { get; set; }
        public string G_No { get; set; }
        public string G_Name { get; set; }
        public string Spare { get; set; }
        /// <summary>
        /// Quantity, unit price and total are separate nullable decimals; nothing here computes
        /// Total_Price from Qty and Price.
        /// </summary>
        public decimal? Qty { get; set; }
        public string UnitCode { get; set; }
        public string Unit { get; set; }
        public decimal? Price { get; set; }
        public string CurrCode_Price { get; set; }
        public string Curr_Price { get; set; }
        public decimal? Total_Price { get; set; }
        public string CurrCode_Total { get; set; }
        public string Curr_Total { get; set; }
        public int? Del_flag { get; set; }
        public DateTime? Modify_DT { get; set; }
        public DateTime? Create_DT { get; set; }
        public string Remark_HG { get; set; }
        public string Remark1 { get; set; }
        public string Remark2 { get; set; }
        public string Remark3 { get; set; }
        /// <summary>
        /// Remark4 is a nullable decimal, unlike the string remarks around it.
        /// </summary>
        public decimal? Remark4 { get; set; }
        public string Remark5 { get; set; }
        public string Remark6 { get; set; }
        public int? Create_By { get; set; }
        public int? Modify_By { get; set; }
        public int? ie_flag { get; set; }
        public string Location_Info { get; set; }
        public string Serial_No { get; set; }
        public string CheckBy { get; set; }
        public DateTime? CheckDt { get; set; }
        public string Notice { get; set; }
        public string EApproval_N0 { get; set; }
        public string Remark7 { get; set; }
        /// <summary>
        /// SurplusQty and Left_Number are nullable decimals that are not derived from Qty here.
        /// </summary>
        public decimal? SurplusQty { get; set; }
        public decimal? Left_Number { get; set; }
        /// <summary>
        /// C_Start, C_By, C_Reamrk, ModelType and IsReady have the same names and types as on
        /// CheckLog.
        /// </summary>
        public string C_Start { get; set; }
        public string C_By { get; set; }
        public string C_Reamrk { get; set; }
        public string ModelType { get; set; }
        public string IsReady { get; set; }
        public string MaterialState { get; set; }
        public string Error { get; set; }
    }
}
