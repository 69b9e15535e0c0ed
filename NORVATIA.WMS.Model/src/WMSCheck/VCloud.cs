/*
 * Serializable row of credentials and an access token with its expiry, plus a delete flag,
 * remarks, ten spare fields, audit data and company id. It stores values only and does not check
 * expiry.
 */
using System;

namespace NORVATIA.WMS.Model.WMSCheck
{
    [Serializable]
   public class VCloud
    {
        public int id { get; set; }
        public string AppKey { get; set; }
        public string AppSecret { get; set; }
        public string AccessToken { get; set; }
        /// <summary>
        /// Nothing here derives IsOverdue from ExpireTime, so the two can disagree unless the
        /// caller sets both.
        /// </summary>
        public DateTime? ExpireTime { get; set; }
        public string Del_flag { get; set; }
        /// <summary>
        /// A nullable bool has three states: true, false and null for not yet known.
        /// </summary>
        public bool? IsOverdue { get; set; }
        public string Remark { get; set; }
        public string Bk_1 { get; set; }
        public string Bk_2 { get; set; }
        public string Bk_3 { get; set; }
        public string Bk_4 { get; set; }
        public string Bk_5 { get; set; }
        public string Bk_6 { get; set; }
        public string Bk_7 { get; set; }
        public string Bk_8 { get; set; }
        public string Bk_9 { get; set; }
        public string Bk_10 { get; set; }
        public string Create_By { get; set; }
        public string Modify_By { get; set; }
        public DateTime? Create_DT { get; set; }
        public DateTime? Modify_DT { get; set; }
        public string company_id { get; set; }
    }
}
