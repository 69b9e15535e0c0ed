/*
 * Holds one item line of a declaration form as a serializable record keyed by pre_entry_id, with
 * goods, quantity, unit, price, currency, country and duty data. Every member is a plain
 * auto-property, so nothing here checks lengths or ties related values together. Coded fields such
 * as g_unit, trade_curr, use_to and origin_country each sit beside a matching "_name" field.
 * Setting one does not update the other, so whoever fills the record must set both. Numeric
 * amounts are nullable decimals, so a missing value reads as null rather than zero.
 */
using System;

namespace NORVATIA.WMS.Model.Declare
{
    /// <summary>
    /// wlxt_form_list 
    /// </summary>
    [Serializable]
    public class wlxt_form_list
    {
        #region model

        /// <summary>
        /// Plain int, so an unsaved record holds 0 until something assigns it.
        /// </summary>
        public int ID
        {
            get;
            set;
        }
        public string pre_entry_id
        {
            get;
            set;
        }
        public string contr_item
        {
            get;
            set;
        }
        public string g_no
        {
            get;
            set;
        }
        public string code_t
        {
            get;
            set;
        }
        public string code_s
        {
            get;
            set;
        }
        public string g_name
        {
            get;
            set;
        }
        public string g_model
        {
            get;
            set;
        }
        /// <summary>
        /// Null means no quantity was given. A caller summing quantities must treat null apart from
        /// 0.
        /// </summary>
        public decimal? qty_1
        {
            get;
            set;
        }
        /// <summary>
        /// Coded unit held as text, separate from g_unit_name below.
        /// </summary>
        public string g_unit
        {
            get;
            set;
        }
        public string g_unit_name
        {
            get;
            set;
        }
        public decimal? decl_price
        {
            get;
            set;
        }
        /// <summary>
        /// Stored as given; nothing in this class computes it from qty_1 and decl_price, so the two
        /// may disagree if a caller sets only one.
        /// </summary>
        public decimal? trade_total
        {
            get;
            set;
        }
        public string trade_curr
        {
            get;
            set;
        }
        public string trade_curr_name
        {
            get;
            set;
        }
        /// <summary>
        /// Nullable decimal, set independently of qty_1 and unit_1; no conversion between them
        /// happens here.
        /// </summary>
        public decimal? qty_conv
        {
            get;
            set;
        }
        public string unit_1
        {
            get;
            set;
        }
        public string unit_1_name
        {
            get;
            set;
        }
        public string ver_no
        {
            get;
            set;
        }
        public string prdt_no
        {
            get;
            set;
        }
        public string use_to
        {
            get;
            set;
        }
        public string use_to_name
        {
            get;
            set;
        }
        public string origin_country
        {
            get;
            set;
        }
        public string origin_country_name
        {
            get;
            set;
        }
        public decimal? qty_2
        {
            get;
            set;
        }
        public string unit_2
        {
            get;
            set;
        }
        public string unit_2_name
        {
            get;
            set;
        }
        public string duty_mode
        {
            get;
            set;
        }
        public string duty_mode_name
        {
            get;
            set;
        }
        /// <summary>
        /// Kept as a string, unlike the decimal amounts above, so no numeric parsing or rounding
        /// applies to it.
        /// </summary>
        public string work_usd
        {
            get;
            set;
        }
        /// <summary>
        /// A string rather than a DateTime, so its format is whatever the caller writes and no date
        /// parsing happens here.
        /// </summary>
        public string create_date
        {
            get;
            set;
        }
        public string entry_group
        {
            get;
            set;
        }
        public string BusinessNo
        {
            get;
            set;
        }
        public string DelegateList
        {
            get;
            set;
        }
        public string abbMergedFlg
        {
            get;
            set;
        }
        /// <summary>
        /// 产销国
        /// </summary>
        public string dest_country 
        {
            get;
            set;
        }
        /// <summary>
        /// 产销国名称
        /// </summary>
        public string dest_country_name
        {
            get;
            set;
        }
        public string sku
        {
            get;
            set;
        }       
        #endregion
    }
}
