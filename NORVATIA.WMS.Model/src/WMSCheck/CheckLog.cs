/*
 * Serializable check-log row linking an inbound number, stock and record number to a check state,
 * its author and time, and audit and spare fields. It carries no behaviour of its own.
 */
using System;

namespace NORVATIA.WMS.Model.WMSCheck
{
    [Serializable]
    public  class CheckLog
    {
        public int id { get; set; }
        public string InDepo_No { get; set; }
        public string Stock { get; set; }
        public string RecordNo { get; set; }
        /// <summary>
        /// ie_flag is a nullable int while de_flag is a string, so the two flags are compared and
        /// stored differently.
        /// </summary>
        public int? ie_flag { get; set; }
        public string de_flag { get; set; }
        public string ModelType { get; set; }
        public string C_Start { get; set; }
        public string C_Reamrk { get; set; }
        public string C_By { get; set; }
        /// <summary>
        /// Nullable, so a row with no check yet can hold null here while C_By is also empty.
        /// </summary>
        public DateTime? C_DT { get; set; }
        public string createBy { get; set; }
        public DateTime? createDt { get; set; }
        public string Modify_By { get; set; }
        public DateTime? Modify_Dt { get; set; }
        public string ComID { get; set; }
        public string bk_1 { get; set; }
        public string bk_2 { get; set; }
        public string bk_3 { get; set; }
        public string bk_4 { get; set; }
        public string bk_5 { get; set; }
        public string bk_6 { get; set; }
        /// <summary>
        /// A bool defaults to false when not set, whereas IsReady is a free string with no default
        /// beyond null.
        /// </summary>
        public bool IsShow { get; set; }
        public string IsReady { get; set; }
    }
}
