/*
 * Serializable row linking a business number to an uploaded file's original and stored names, plus
 * note, author, date, department, company and spare fields.
 */
using System;

namespace NORVATIA.WMS.Model.WMSCheck
{
    [Serializable]
    public class TWMSCheck_File
    {
        public int id { get; set; }
        public string business_no { get; set; }
        public string org_file_name { get; set; }
        public string local_file_name { get; set; }
        public string note { get; set; }
        public string create_person { get; set; }
        /// <summary>
        /// Non-nullable, so an unset date is DateTime.MinValue.
        /// </summary>
        public DateTime create_date { get; set; }
        public string dept_id { get; set; }
        public string company_id { get; set; }
        public string bk_1 { get; set; }
        public string bk_2 { get; set; }
        public string bk_3 { get; set; }
        public string bk_4 { get; set; }
        public string bk_5 { get; set; }
    }
}
