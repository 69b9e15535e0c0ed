/*
 * Holds one RegIn header record as a mutable, serializable set of get/set properties over private
 * fields. Each string property's setter rejects a value longer than its fixed limit before storing
 * it. Nullable value properties accept any value, including null. The parameterless constructor
 * gives every field a known start value: null strings and flags, but zero for the three volume and
 * weight totals. No member depends on another, so properties may be set in any order.
 */
using System;
using System.Xml.Serialization;

namespace NORVATIA.WMS.Model.RegIn
{
    /// <summary>
    /// [Serializable] lets runtime binary serialization copy the private fields directly, so the
    /// setter length checks below do not run on deserialized data.
    /// </summary>
    [Serializable]
    public class TRegInMain
    {
        #region 成员变量
        /// <summary>
        /// Each backing field serves one public property. Only the setters enforce the string
        /// length limits, so code that writes these fields directly, such as the constructor, is
        /// not checked.
        /// </summary>
        private string _regin_no;
        private string _regin_type;
        /// <summary>
        /// _regin_date_b is a non-nullable DateTime and so always holds some date, whereas
        /// _regin_date_a may be null when no value has been set.
        /// </summary>
        private DateTime _regin_date_b;
        private DateTime? _regin_date_a;
        private string _business_no;
        private string _confirm_no;
        private string _cust_code;
        private string _cust_name;
        private string _g_source;
        private string _order_no;
        private string _depot_code;
        private string _depot_name;
        private string _g_typecode;
        private string _regin_status;
        private int? _relation_flag;
        private int? _modify_by;
        private string _remark1;
        private int? _create_by;
        private DateTime? _create_dt;
        private DateTime? _modify_dt;
        private int? _del_flag;
        private string _remark2;
        private string _remark3;
        private decimal? _totalvolume_v;
        private decimal? _totalweight_n;
        private decimal? _totalweight_g;
        private int? _split_flag;
        private decimal? _totalQty;
        private int? _totalCnt;
        #endregion

        #region 构造函数
        /// <summary>
        /// Assigns every field explicitly without going through the property setters. All the
        /// values assigned are within the limits, so nothing here can throw.
        /// </summary>
        public TRegInMain()
        {
            _regin_no = null;
            _regin_type = null;
            // new DateTime() yields DateTime.MinValue, so RegInDateB reads as that minimum rather
            // than null until a date is assigned. Code testing for an unset date must compare with
            // DateTime.MinValue.
            _regin_date_b = new DateTime();
            _regin_date_a = null;
            _business_no = null;
            _confirm_no = null;
            _cust_code = null;
            _cust_name = null;
            _g_source = null;
            _order_no = null;
            _depot_code = null;
            _depot_name = null;
            _g_typecode = null;
            _regin_status = null;
            _relation_flag = null;
            _modify_by = null;
            _remark1 = null;
            _create_by = null;
            _create_dt = null;
            _modify_dt = null;
            _del_flag = null;
            _remark2 = null;
            _remark3 = null;
            // The volume and weight totals start at zero rather than null, so a new header reports
            // 0 for them before any value is assigned.
            _totalvolume_v = 0m;
            _totalweight_n = 0m;
            _totalweight_g = 0m;
            _split_flag = null;
            // TotalQty and TotalCnt start null, so unlike the three totals above they read as no
            // value, not zero, on a fresh instance.
            _totalQty = null;
            _totalCnt = null;
        }
        #endregion

        #region 成员属性
        public string RegInNo
        {
            get { return _regin_no; }
            set
            {
                // Null is allowed; otherwise the length must be at most 30. A 30-character number
                // is stored, while a 31-character one throws and leaves the previous value in
                // place. Length counts UTF-16 code units, so a character outside the Basic
                // Multilingual Plane uses two.
                if (value != null && value.Length > 30)
                    throw new System.ArgumentOutOfRangeException("Invalid value for RegInNo", value, value.ToString());
                _regin_no = value;
            }
        }

        public string RegInType
        {
            get { return _regin_type; }
            set
            {
                // The limit is 20, shared with DepotCode, GTypeCode and RegInStatus.
                if (value != null && value.Length > 20)
                    throw new System.ArgumentOutOfRangeException("Invalid value for RegInType", value, value.ToString());
                _regin_type = value;
            }
        }

        /// <summary>
        /// Never null; an unset value is DateTime.MinValue from the constructor. RegInDateA below
        /// is the nullable counterpart.
        /// </summary>
        public DateTime RegInDateB
        {
            get { return _regin_date_b; }
            set { _regin_date_b = value; }
        }

        public DateTime? RegInDateA
        {
            get { return _regin_date_a; }
            set { _regin_date_a = value; }
        }

        public string BusinessNo
        {
            get { return _business_no; }
            set
            {
                if (value != null && value.Length > 30)
                    throw new System.ArgumentOutOfRangeException("Invalid value for BusinessNo", value, value.ToString());
                _business_no = value;
            }
        }

        public string ConfirmNo
        {
            get { return _confirm_no; }
            set
            {
                if (value != null && value.Length > 30)
                    throw new System.ArgumentOutOfRangeException("Invalid value for ConfirmNo", value, value.ToString());
                _confirm_no = value;
            }
        }

        public string CustCode
        {
            get { return _cust_code; }
            set
            {
                if (value != null && value.Length > 30)
                    throw new System.ArgumentOutOfRangeException("Invalid value for CustCode", value, value.ToString());
                _cust_code = value;
            }
        }

        public string CustName
        {
            get { return _cust_name; }
            set
            {
                // CustName, GSource and DepotName allow up to 50 characters, more than the 20 or
                // 30 allowed for the code and number properties.
                if (value != null && value.Length > 50)
                    throw new System.ArgumentOutOfRangeException("Invalid value for CustName", value, value.ToString());
                _cust_name = value;
            }
        }

        public string GSource
        {
            get { return _g_source; }
            set
            {
                if (value != null && value.Length > 50)
                    throw new System.ArgumentOutOfRangeException("Invalid value for GSource", value, value.ToString());
                _g_source = value;
            }
        }

        public string OrderNo
        {
            get { return _order_no; }
            set
            {
                if (value != null && value.Length > 30)
                    throw new System.ArgumentOutOfRangeException("Invalid value for OrderNo", value, value.ToString());
                _order_no = value;
            }
        }

        public string DepotCode
        {
            get { return _depot_code; }
            set
            {
                if (value != null && value.Length > 20)
                    throw new System.ArgumentOutOfRangeException("Invalid value for DepotCode", value, value.ToString());
                _depot_code = value;
            }
        }

        public string DepotName
        {
            get { return _depot_name; }
            set
            {
                if (value != null && value.Length > 50)
                    throw new System.ArgumentOutOfRangeException("Invalid value for DepotName", value, value.ToString());
                _depot_name = value;
            }
        }

        public string GTypeCode
        {
            get { return _g_typecode; }
            set
            {
                if (value != null && value.Length > 20)
                    throw new System.ArgumentOutOfRangeException("Invalid value for GTypeCode", value, value.ToString());
                _g_typecode = value;
            }
        }

        public string RegInStatus
        {
            get { return _regin_status; }
            set
            {
                if (value != null && value.Length > 20)
                    throw new System.ArgumentOutOfRangeException("Invalid value for RegInStatus", value, value.ToString());
                _regin_status = value;
            }
        }

        /// <summary>
        /// Same int? type as TRegInRelation.RelationFlag, so a value can be copied between the two
        /// without conversion. No range check applies.
        /// </summary>
        public int? RelationFlag
        {
            get { return _relation_flag; }
            set { _relation_flag = value; }
        }

        public int? ModifyBy
        {
            get { return _modify_by; }
            set { _modify_by = value; }
        }

        public string Remark1
        {
            get { return _remark1; }
            set
            {
                // The three remark properties allow 255 characters, more than the 50 allowed by
                // TRegInVolume remarks. Copying a remark of 51 to 255 characters into a
                // TRegInVolume therefore throws there.
                if (value != null && value.Length > 255)
                    throw new System.ArgumentOutOfRangeException("Invalid value for Remark1", value, value.ToString());
                _remark1 = value;
            }
        }

        public int? CreateBy
        {
            get { return _create_by; }
            set { _create_by = value; }
        }

        public DateTime? CreateDt
        {
            get { return _create_dt; }
            set { _create_dt = value; }
        }

        public DateTime? ModifyDt
        {
            get { return _modify_dt; }
            set { _modify_dt = value; }
        }

        /// <summary>
        /// Plain nullable int with no range check; null and 0 stay distinct values.
        /// </summary>
        public int? DelFlag
        {
            get { return _del_flag; }
            set { _del_flag = value; }
        }

        public string Remark2
        {
            get { return _remark2; }
            set
            {
                if (value != null && value.Length > 255)
                    throw new System.ArgumentOutOfRangeException("Invalid value for Remark2", value, value.ToString());
                _remark2 = value;
            }
        }

        public string Remark3
        {
            get { return _remark3; }
            set
            {
                if (value != null && value.Length > 255)
                    throw new System.ArgumentOutOfRangeException("Invalid value for Remark3", value, value.ToString());
                _remark3 = value;
            }
        }

        public int? SplitFlag
        {
            get { return _split_flag; }
            set { _split_flag = value; }
        }

        /// <summary>
        /// TotalQty is a decimal and can hold fractional quantities, while TotalCnt holds a whole
        /// number. Neither is computed in this class, so callers must set both.
        /// </summary>
        public decimal? TotalQty
        {
            get { return _totalQty; }
            set { _totalQty = value; }
        }

        public int? TotalCnt
        {
            get { return _totalCnt; }
            set { _totalCnt = value; }
        }

        /// <summary>
        /// Returns 0m on a fresh instance because of the constructor, but can be set to null.
        /// </summary>
        public decimal? TotalVolume_V
        {
            get { return _totalvolume_v; }
            set { _totalvolume_v = value; }
        }

        public decimal? TotalWeight_N
        {
            get { return _totalweight_n; }
            set { _totalweight_n = value; }
        }

        public decimal? TotalWeight_G
        {
            get { return _totalweight_g; }
            set { _totalweight_g = value; }
        }
        #endregion
    }
}
