/*
 * Holds one goods line of a receipt volume record as a mutable object: identifying text, quantity
 * and unit, a text volume plus a numeric VolumeV, the WeightG and WeightN measures with their Left
 * counterparts, audit fields, and two integer links, HeadId and RegInDetailId. Only the string
 * setters validate, and only by length, throwing before the field changes. The numeric pairs are
 * stored independently, so no setter keeps a Left value within its total. Caps here are mostly
 * tighter than on TInventoryAdjustmentDetail and TRegInVolume, so copying from those classes can
 * throw at these setters.
 */
using System;
using System.Xml.Serialization;

namespace NORVATIA.WMS.Model.RegIn
{
    /// <summary>
    /// Serializable, so binary deserialization restores fields without running the length checks.
    /// </summary>
    [Serializable]
    public class TRegInVolumeDetail
    {
        #region 成员变量
        /// <summary>
        /// Id is a plain int with no check, so zero, negative or repeated values are all accepted.
        /// </summary>
        private int _id;
        private int _head_id;
        private string _regin_no;
        private string _g_code;
        private string _g_name;
        private string _color;
        private string _pack_no;
        private string _volume;
        private string _model;
        private string _norms;
        private string _cyl_no;
        private decimal? _qty;
        private string _unit;
        private string _unit_code;
        private decimal? _qtyspec;
        private int? _volumeno;
        private string _remark;
        private string _g_depotcode;
        private decimal? _volume_v;
        private decimal? _weight_g;
        private decimal? _weight_n;
        private decimal? _left_volume_v;
        private decimal? _left_weight_g;
        private decimal? _left_weight_n;
        /// <summary>
        /// The audit ids and timestamps are stored as given, and nothing here sets them
        /// automatically.
        /// </summary>
        private int? _create_by;
        private int? _modify_by;
        private DateTime? _create_dt;
        private DateTime? _modify_dt;
        /// <summary>
        /// _regindetailid is nullable while _head_id is not, so only RegInDetailId can record "no
        /// link" as null.
        /// </summary>
        private int? _regindetailid;
        #endregion

        #region 构造函数
        /// <summary>
        /// Id and HeadId are non-nullable and start at 0. The quantities, measures and link ids
        /// start null.
        /// </summary>
        public TRegInVolumeDetail()
        {
            // Each assignment equals the field's runtime default, so the body does not change what
            // a new instance holds.
            _id = 0;
            _head_id = 0;
            _regin_no = null;
            _g_code = null;
            _g_name = null;
            _color = null;
            _pack_no = null;
            _volume = null;
            _model = null;
            _norms = null;
            _cyl_no = null;
            _qty = null;
            _unit = null;
            _unit_code = null;
            _qtyspec = null;
            _volumeno = null;
            _remark = null;
            _g_depotcode = null;
            _volume_v = null;
            _weight_g = null;
            _weight_n = null;
            _left_volume_v = null;
            _left_weight_g = null;
            _left_weight_n = null;
            _create_by = null;
            _modify_by = null;
            _create_dt = null;
            _modify_dt = null;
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
        /// HeadId is a plain int with no check. A detail created without one links to 0.
        /// </summary>
        public int HeadId
        {
            get { return _head_id; }
            set { _head_id = value; }
        }

        public string RegInNo
        {
            get { return _regin_no; }
            // Each string setter throws ArgumentOutOfRangeException using the (paramName,
            // actualValue, message) overload. The "Invalid value for" text lands in ParamName, and
            // the rejected string becomes both ActualValue and the message. Null and the empty
            // string skip the check.
            set
            {
                // Same 30-character cap as TRegInMain.RegInNo. A 40-character RegIn_No accepted by
                // TInventoryAdjustmentDetail throws here.
                if (value != null && value.Length > 30)
                    throw new System.ArgumentOutOfRangeException("Invalid value for RegInNo", value, value.ToString());
                _regin_no = value;
            }
        }

        public string GCode
        {
            get { return _g_code; }
            set
            {
                // GCode allows only 20 characters here, against 80 on TRegInVolume and 50 on
                // TInventoryAdjustmentDetail.
                if (value != null && value.Length > 20)
                    throw new System.ArgumentOutOfRangeException("Invalid value for GCode", value, value.ToString());
                _g_code = value;
            }
        }

        public string GName
        {
            get { return _g_name; }
            set
            {
                // Example: a 60-character name accepted by TRegInVolume.GName (80) or
                // TInventoryAdjustmentDetail.G_Name (100) throws here because 60 exceeds 50.
                if (value != null && value.Length > 50)
                    throw new System.ArgumentOutOfRangeException("Invalid value for GName", value, value.ToString());
                _g_name = value;
            }
        }

        public string Color
        {
            get { return _color; }
            set
            {
                // Color, PackNo, Volume, Model, Norms and CylNo all cap at 30 characters. Thirty
                // pass, thirty-one throw, and on a throw the old value is kept.
                if (value != null && value.Length > 30)
                    throw new System.ArgumentOutOfRangeException("Invalid value for Color", value, value.ToString());
                _color = value;
            }
        }

        public string PackNo
        {
            get { return _pack_no; }
            set
            {
                if (value != null && value.Length > 30)
                    throw new System.ArgumentOutOfRangeException("Invalid value for PackNo", value, value.ToString());
                _pack_no = value;
            }
        }

        /// <summary>
        /// This Volume is text with a 30-character limit. The numeric volume of this line is held
        /// in VolumeV.
        /// </summary>
        public string Volume
        {
            // A numeric string such as "12.5" is stored as text. Nothing parses it or compares it
            // with VolumeV.
            get { return _volume; }
            set
            {
                if (value != null && value.Length > 30)
                    throw new System.ArgumentOutOfRangeException("Invalid value for Volume", value, value.ToString());
                _volume = value;
            }
        }

        public string Model
        {
            get { return _model; }
            set
            {
                if (value != null && value.Length > 30)
                    throw new System.ArgumentOutOfRangeException("Invalid value for Model", value, value.ToString());
                _model = value;
            }
        }

        public string Norms
        {
            get { return _norms; }
            set
            {
                if (value != null && value.Length > 30)
                    throw new System.ArgumentOutOfRangeException("Invalid value for Norms", value, value.ToString());
                _norms = value;
            }
        }

        public string CylNo
        {
            get { return _cyl_no; }
            set
            {
                if (value != null && value.Length > 30)
                    throw new System.ArgumentOutOfRangeException("Invalid value for CylNo", value, value.ToString());
                _cyl_no = value;
            }
        }

        /// <summary>
        /// Qty and QtySpec take any decimal, including zero and negatives. Nothing here relates Qty
        /// to QtySpec.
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
                if (value != null && value.Length > 30)
                    throw new System.ArgumentOutOfRangeException("Invalid value for Unit", value, value.ToString());
                _unit = value;
            }
        }

        public string UnitCode
        {
            get { return _unit_code; }
            set
            {
                // UnitCode is capped at 10 characters, the same as on TInventoryAdjustmentDetail.
                // Unit here allows 30, but only 20 there.
                if (value != null && value.Length > 10)
                    throw new System.ArgumentOutOfRangeException("Invalid value for UnitCode", value, value.ToString());
                _unit_code = value;
            }
        }

        public decimal? QtySpec
        {
            get { return _qtyspec; }
            set { _qtyspec = value; }
        }

        public int? VolumeNo
        {
            // VolumeNo is an int? with no range check, and nothing ties it to the text Volume.
            get { return _volumeno; }
            set { _volumeno = value; }
        }

        public string Remark
        {
            get { return _remark; }
            set
            {
                // Remark allows 255 characters, against 50 on TRegInVolume's remarks, so a
                // 100-character remark fits here and throws there.
                if (value != null && value.Length > 255)
                    throw new System.ArgumentOutOfRangeException("Invalid value for Remark", value, value.ToString());
                _remark = value;
            }
        }

        public string GDepotCode
        {
            get { return _g_depotcode; }
            set
            {
                // GDepotCode allows 50 characters here but 100 on TInventoryAdjustmentDetail.
                // Copying from that class can throw.
                if (value != null && value.Length > 50)
                    throw new System.ArgumentOutOfRangeException("Invalid value for GDepotCode", value, value.ToString());
                _g_depotcode = value;
            }
        }

        public decimal? VolumeV
        {
            // Setting VolumeV does not touch the text Volume, so the two can disagree.
            get { return _volume_v; }
            set { _volume_v = value; }
        }

        public decimal? WeightG
        {
            // WeightG and WeightN are not compared, and nothing requires either to be positive or
            // one to exceed the other.
            get { return _weight_g; }
            set { _weight_g = value; }
        }

        public decimal? WeightN
        {
            get { return _weight_n; }
            set { _weight_n = value; }
        }

        /// <summary>
        /// The Left values are held apart from VolumeV, WeightG and WeightN, and the setters do not
        /// keep them within those totals.
        /// </summary>
        public decimal? LeftVolumeV
        {
            // Example: VolumeV 5 with LeftVolumeV null gives null for VolumeV - LeftVolumeV. A
            // LeftVolumeV of 7 against a VolumeV of 5 is also stored without complaint.
            get { return _left_volume_v; }
            set { _left_volume_v = value; }
        }

        public decimal? LeftWeightG
        {
            get { return _left_weight_g; }
            set { _left_weight_g = value; }
        }

        public decimal? LeftWeightN
        {
            get { return _left_weight_n; }
            set { _left_weight_n = value; }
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

        /// <summary>
        /// A nullable link with no check that the id exists. Null means no link has been set.
        /// </summary>
        public int? RegInDetailId
        {
            get { return _regindetailid; }
            set { _regindetailid = value; }
        }
        #endregion
    }
}
