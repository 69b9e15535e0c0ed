/*
 * Holds one inventory adjustment line as a mutable record: text that identifies the goods,
 * nullable quantities, audit ids and stamps, and a link id. Only the string setters check
 * anything, and they check only length: a value over the cap throws ArgumentOutOfRangeException
 * before the field changes. Numbers, dates and ids are stored exactly as given. No member calls
 * another or computes a value, so properties can be set in any order. Its caps differ from the
 * RegIn classes, so a value accepted here can throw when copied into one of them.
 */
using System;
using System.Xml.Serialization;

namespace NORVATIA.WMS.Model.Inventory
{
    /// <summary>
    /// Serializable, so values restored by binary deserialization skip the setter limits.
    /// </summary>
    [Serializable]
    public class TInventoryAdjustmentDetail
    {
        #region 成员变量
        /// <summary>
        /// Id is a plain int with no check, so an unsaved line and one given 0 look the same.
        /// </summary>
        private int _id;
        private string _regin_no;
        private string _g_code;
        private string _g_name;
        private string _g_depotcode;
        private string _color;
        private string _pack_no;
        private string _volume;
        private string _model;
        private string _norms;
        private string _cyl_no;
        /// <summary>
        /// The quantity fields are nullable decimals, so an unset quantity (null) stays distinct
        /// from a real 0.
        /// </summary>
        private decimal? _qty;
        private string _unit;
        private decimal? _qtyspec;
        private int? _volumeno;
        private decimal? _left_qty;
        private int? _relation_flag;
        private string _remark;
        /// <summary>
        /// The audit ids and timestamps are stored exactly as given, and nothing here fills them in
        /// on create or change.
        /// </summary>
        private int? _create_by;
        private int? _modify_by;
        private DateTime? _create_dt;
        private DateTime? _modify_dt;
        private decimal? _preout_qty;
        private string _unit_code;
        private int? _regindetailid;
        #endregion

        #region 构造函数
        /// <summary>
        /// Id starts at 0. All quantities, including LeftQty and PreOutQty, start null, so nullable
        /// arithmetic on an unset line yields null.
        /// </summary>
        public TInventoryAdjustmentDetail()
        {
            // Each assignment equals the default the runtime already gives the field, so a new
            // instance matches one built with an empty constructor body.
            _id = 0;
            _regin_no = null;
            _g_code = null;
            _g_name = null;
            _g_depotcode = null;
            _color = null;
            _pack_no = null;
            _volume = null;
            _model = null;
            _norms = null;
            _cyl_no = null;
            _qty = null;
            _unit = null;
            _qtyspec = null;
            _volumeno = null;
            _left_qty = null;
            _relation_flag = null;
            _remark = null;
            _create_by = null;
            _modify_by = null;
            _create_dt = null;
            _modify_dt = null;
            _preout_qty = null;
            _unit_code = null;
            _regindetailid = null;
        }
        #endregion

        #region 成员属性
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// The limit here is 70 characters, wider than the 30 on the RegIn classes. A number
        /// accepted here can throw when assigned to TRegInMain.RegInNo.
        /// </summary>
        public string RegIn_No
        {
            get { return _regin_no; }
            // Null and the empty string pass without a check, and only length over the cap throws.
            // Example: a 70-character number is stored, a 71-character one throws.
            set
            {
                // The message names RegInNo, not RegIn_No. Code matching on the message text sees
                // the RegIn spelling.
                if (value != null && value.Length > 70)
                    throw new System.ArgumentOutOfRangeException("Invalid value for RegInNo", value, value.ToString());
                // This line runs only after the check passes, so a rejected value leaves the
                // previous number in place.
                _regin_no = value;
            }
        }

        /// <summary>
        /// Property names here keep underscores (G_Code, Pack_No, Cyl_No) where TRegInVolumeDetail
        /// uses GCode, PackNo and CylNo, so copying by matching property names does not pair these
        /// fields.
        /// </summary>
        public string G_Code
        {
            get { return _g_code; }
            set
            {
                // G_Code allows 50 characters, more than the 20 on TRegInVolumeDetail.GCode.
                if (value != null && value.Length > 50)
                    throw new System.ArgumentOutOfRangeException("Invalid value for GCode", value, value.ToString());
                _g_code = value;
            }
        }

        public string G_Name
        {
            get { return _g_name; }
            set
            {
                // Names and depot codes allow 100 characters here, double the limit on
                // TRegInVolumeDetail.
                if (value != null && value.Length > 100)
                    throw new System.ArgumentOutOfRangeException("Invalid value for GName", value, value.ToString());
                _g_name = value;
            }
        }

        public string G_DepotCode
        {
            get { return _g_depotcode; }
            set
            {
                // Example: a 60-character depot code is stored here, but assigning it to
                // TRegInVolumeDetail.GDepotCode throws because 60 exceeds 50.
                if (value != null && value.Length > 100)
                    throw new System.ArgumentOutOfRangeException("Invalid value for GDepotCode", value, value.ToString());
                _g_depotcode = value;
            }
        }

        public string Color
        {
            get { return _color; }
            set
            {
                // Color, Pack_No, Volume, Model, Norms and Cyl_No each allow 50 characters here
                // but 30 on TRegInVolumeDetail. A 40-character color fits here and throws there.
                if (value != null && value.Length > 50)
                    throw new System.ArgumentOutOfRangeException("Invalid value for Color", value, value.ToString());
                _color = value;
            }
        }

        public string Pack_No
        {
            get { return _pack_no; }
            set
            {
                if (value != null && value.Length > 50)
                    throw new System.ArgumentOutOfRangeException("Invalid value for PackNo", value, value.ToString());
                _pack_no = value;
            }
        }

        /// <summary>
        /// Volume is text here, like TRegInVolumeDetail.Volume, while TRegInVolume.Volume is a
        /// decimal.
        /// </summary>
        public string Volume
        {
            get { return _volume; }
            set
            {
                if (value != null && value.Length > 50)
                    throw new System.ArgumentOutOfRangeException("Invalid value for Volume", value, value.ToString());
                _volume = value;
            }
        }

        public string Model
        {
            get { return _model; }
            set
            {
                if (value != null && value.Length > 50)
                    throw new System.ArgumentOutOfRangeException("Invalid value for Model", value, value.ToString());
                _model = value;
            }
        }

        public string Norms
        {
            get { return _norms; }
            set
            {
                if (value != null && value.Length > 50)
                    throw new System.ArgumentOutOfRangeException("Invalid value for Norms", value, value.ToString());
                _norms = value;
            }
        }

        public string Cyl_No
        {
            get { return _cyl_no; }
            set
            {
                if (value != null && value.Length > 50)
                    throw new System.ArgumentOutOfRangeException("Invalid value for CylNo", value, value.ToString());
                _cyl_no = value;
            }
        }

        /// <summary>
        /// Qty takes any decimal, including zero and negatives, and no setter relates it to
        /// QtySpec, VolumeNo or the unit fields.
        /// </summary>
        public decimal? Qty
        {
            get { return _qty; }
            set { _qty = value; }
        }

        public string Unit
        {
            get { return _unit; }
            set
            {
                // Unit is capped at 20 characters here, against 30 on TRegInVolumeDetail.
                if (value != null && value.Length > 20)
                    throw new System.ArgumentOutOfRangeException("Invalid value for Unit", value, value.ToString());
                _unit = value;
            }
        }

        public decimal? QtySpec
        {
            get { return _qtyspec; }
            set { _qtyspec = value; }
        }

        public int? VolumeNo
        {
            get { return _volumeno; }
            // VolumeNo is an int? with no range check, and null means unset.
            set { _volumeno = value; }
        }

        /// <summary>
        /// LeftQty and PreOutQty are independent of Qty. The setters do not require, for example,
        /// LeftQty &lt;= Qty.
        /// </summary>
        public decimal? LeftQty
        {
            get { return _left_qty; }
            set { _left_qty = value; }
        }

        /// <summary>
        /// RelationFlag is stored as given, with no range check. Null means unset.
        /// </summary>
        public int? RelationFlag
        {
            get { return _relation_flag; }
            set { _relation_flag = value; }
        }

        public string Remark
        {
            get { return _remark; }
            set
            {
                // Remark's 255 characters is the largest cap in this class.
                if (value != null && value.Length > 255)
                    throw new System.ArgumentOutOfRangeException("Invalid value for Remark", value, value.ToString());
                _remark = value;
            }
        }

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

        public decimal? PreOutQty
        {
            // Nothing here subtracts PreOutQty from LeftQty. Example: LeftQty 10 with PreOutQty
            // null gives null for LeftQty - PreOutQty under nullable arithmetic, not 10.
            get { return _preout_qty; }
            set { _preout_qty = value; }
        }

        public string UnitCode
        {
            get { return _unit_code; }
            set
            {
                // UnitCode has the tightest cap in this class: 10 characters pass, 11 throw.
                if (value != null && value.Length > 10)
                    throw new System.ArgumentOutOfRangeException("Invalid value for UnitCode", value, value.ToString());
                _unit_code = value;
            }
        }

        /// <summary>
        /// Nullable like the RegInDetailId on TRegInVolumeDetail. No check ties the two together.
        /// </summary>
        public int? RegInDetailId
        {
            get { return _regindetailid; }
            set { _regindetailid = value; }
        }
        #endregion
    }
}
