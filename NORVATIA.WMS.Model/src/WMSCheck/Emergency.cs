/*
 * Serializable notice row with title, content, delete flag, audit fields, spare fields and company
 * id. It has no logic.
 */
using System;

namespace NORVATIA.WMS.Model.WMSCheck
{
    [Serializable]
    public class Emergency
    {
        public int id { get; set; }
        public string Title { get; set; }
        public string Content { get; set; }
        /// <summary>
        /// A string flag, so its values are whatever text callers agree on rather than a number.
        /// </summary>
        public string del_flag { get; set; }
        public string create_person { get; set; }
        public DateTime? create_date { get; set; }
        public string Modify_person { get; set; }
        public DateTime? Modify_date { get; set; }
        public string bk_1 { get; set; }
        public string bk_2 { get; set; }
        public string bk_3 { get; set; }
        public string bk_4 { get; set; }
        public string bk_5 { get; set; }
        public string company_id { get; set; }
    }
}
