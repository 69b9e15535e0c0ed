/*
 * Holds one RegIn volume record: GName and GCode strings, a volume, two weights, remarks and audit
 * fields. String setters reject a value over their length limit and leave the old value in place.
 * Numeric and date properties accept any value, including null. The constructor starts every field
 * at null except Id, a non-nullable int that starts at 0.
 */
using System;
using System.Xml.Serialization;

namespace NORVATIA.WMS.Model.RegIn
{
    [Serializable]
    public class TRegInVolume
    {
        #region 成员变量
        /// <summary>
        /// Id is the only non-nullable field. Because 0 is the constructor's value, a 0 Id cannot
        /// be told apart from one that was never assigned.
        /// </summary>
        private int _id;
        private string _regin_no;
        private string _g_name;
        private string _g_code;
        private decimal? _volume;
        private decimal? _weight_n;
        private decimal? _weight_g;
        private int? _shareflag;
        private string _remark;
        private string _remark1;
        private string _remark2;
        private int? _create_by;
        private int? _modify_by;
        private DateTime? _create_dt;
        private DateTime? _modify_dt;
        #endregion

        #region 构造函数
        public TRegInVolume()
        {
            _id = 0;
            _regin_no = null;
            _g_name = null;
            _g_code = null;
            // Volume and both weights start null, unlike the TRegInMain totals, which start at 0m.
            // Code summing these into those totals must handle null separately.
            _volume = null;
            _weight_n = null;
            _weight_g = null;
            _shareflag = null;
            _remark = null;
            _remark1 = null;
            _remark2 = null;
            _create_by = null;
            _modify_by = null;
            _create_dt = null;
            _modify_dt = null;
        }
        #endregion

        #region 成员属性
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string RegInNo
        {
            get { return _regin_no; }
            set
            {
                // The limit is 30, matching TRegInMain.RegInNo, so a header's number can always be
                // stored here.
                if (value != null && value.Length > 30)
                    throw new System.ArgumentOutOfRangeException("Invalid value for RegInNo", value, value.ToString());
                _regin_no = value;
            }
        }

        public string GName
        {
            get { return _g_name; }
            set
            {
                // GName and GCode each allow up to 80 characters; 81 throws and keeps the previous
                // value.
                if (value != null && value.Length > 80)
                    throw new System.ArgumentOutOfRangeException("Invalid value for GName", value, value.ToString());
                _g_name = value;
            }
        }

        public string GCode
        {
            get { return _g_code; }
            set
            {
                if (value != null && value.Length > 80)
                    throw new System.ArgumentOutOfRangeException("Invalid value for GCode", value, value.ToString());
                _g_code = value;
            }
        }

        public decimal? Volume
        {
            get { return _volume; }
            set { _volume = value; }
        }

        public decimal? WeightN
        {
            get { return _weight_n; }
            set { _weight_n = value; }
        }

        public decimal? WeightG
        {
            get { return _weight_g; }
            set { _weight_g = value; }
        }

        /// <summary>
        /// ShareFlag is a plain nullable int with no range check.
        /// </summary>
        public int? ShareFlag
        {
            get { return _shareflag; }
            set { _shareflag = value; }
        }

        public string Remark
        {
            get { return _remark; }
            set
            {
                // All three remarks here are capped at 50 characters, below the 255 allowed by
                // TRegInMain remarks.
                if (value != null && value.Length > 50)
                    throw new System.ArgumentOutOfRangeException("Invalid value for Remark", value, value.ToString());
                _remark = value;
            }
        }

        public string Remark1
        {
            get { return _remark1; }
            set
            {
                if (value != null && value.Length > 50)
                    throw new System.ArgumentOutOfRangeException("Invalid value for Remark1", value, value.ToString());
                _remark1 = value;
            }
        }

        public string Remark2
        {
            get { return _remark2; }
            set
            {
                if (value != null && value.Length > 50)
                    throw new System.ArgumentOutOfRangeException("Invalid value for Remark2", value, value.ToString());
                _remark2 = value;
            }
        }

        /// <summary>
        /// The audit fields have no checks, and nothing in this class fills them, so callers must
        /// set them.
        /// </summary>
        public int? CreateBy
        {
            get { return _create_by; }
            set { _create_by = value; }
        }

        public int? ModifyBy
        {
            get { return _modify_by; }
            set { _modify_by = value; }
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
        #endregion
    }
}
