/*
 * Holds one line of an inbound record as a serializable bag of values, with no behaviour beyond
 * storage and input limits. Each string setter except Serial_No rejects a non-null value longer
 * than its limit by throwing ArgumentOutOfRangeException before the field is written, so a
 * rejected assignment leaves the earlier value in place. Null and empty strings always pass, and
 * the numeric, date and flag properties accept any value, including negatives. Nothing here
 * relates one property to another, so callers keep values such as quantity and unit consistent.
 */
using System;
namespace NORVATIA.WMS.Model.RegIn
{
	/// <summary>
	/// TRegInDetail:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TRegInDetail
	{
		public TRegInDetail()
		{}
		#region Model
		/// <summary>
		/// Non-nullable, so a newly constructed instance reports DetailId 0 until a value is
		/// assigned, while the other numeric and date fields start as null.
		/// </summary>
		private int _detail_id;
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
		private string _unitcode;
		private decimal? _qtyspec;
		private int? _volumeno;
		private string _g_depotcode;
		private int? _relation_flag;
		private string _remark;
		private int? _create_by;
		private int? _modify_by;
		private DateTime? _create_dt;
		private DateTime? _modify_dt;
		private int? _del_flag;
        public int DetailId
        {
            set { _detail_id = value; }
            get { return _detail_id; }
        }

		/// <summary>
		/// 入库单号
		/// </summary>
		public string RegInNo
		{
			set{
                // Length counts UTF-16 characters, not bytes: a 70-character number is stored and
                // a 71-character one throws. The exception carries "Invalid value for RegInNo" as
                // its parameter name and the rejected string as both its actual value and its
                // message.
                if ((value != null) && (value.Length > 70))
                    throw new System.ArgumentOutOfRangeException("Invalid value for RegInNo", value, value.ToString());
                _regin_no=value;
            }
			get{return _regin_no;}
		}
		/// <summary>
		/// 物料编码
		/// </summary>
		public string G_Code
		{
			set{
                // The parameter name written into the exception drops the underscore ("GCode"), so
                // it differs from the property name when searching logs or filtering by ParamName;
                // PackNo, CylNo and GDepotCode follow the same pattern.
                if ((value != null) && (value.Length > 50))
                    throw new System.ArgumentOutOfRangeException("Invalid value for GCode", value, value.ToString());
                _g_code=value;
            }
			get{return _g_code;}
		}
		/// <summary>
		/// 物料名称
		/// </summary>
		public string G_Name
		{
			set{
                // G_Name allows up to 100 characters, twice the 50 used by most of the code-like
                // fields around it.
                if ((value != null) && (value.Length > 100))
                    throw new System.ArgumentOutOfRangeException("Invalid value for GName", value, value.ToString());
                _g_name=value;
            }
			get{return _g_name;}
		}
		/// <summary>
		/// 色号
		/// </summary>
		public string Color
		{
			set{
                if ((value != null) && (value.Length > 50))
                    throw new System.ArgumentOutOfRangeException("Invalid value for Color", value, value.ToString());
                _color=value;
            }
			get{return _color;}
		}
		/// <summary>
		/// 箱包号
		/// </summary>
		public string Pack_No
		{
			set{
                if ((value != null) && (value.Length > 50))
                    throw new System.ArgumentOutOfRangeException("Invalid value for PackNo", value, value.ToString());
                _pack_no=value;
            }
			get{return _pack_no;}
		}
		/// <summary>
		/// 匹号
		/// </summary>
		public string Volume
		{
			set{
                if ((value != null) && (value.Length > 50))
                    throw new System.ArgumentOutOfRangeException("Invalid value for Volume", value, value.ToString());
                _volume=value;
            }
			get{return _volume;}
		}
		/// <summary>
		/// 型号
		/// </summary>
		public string Model
		{
			set{
                if ((value != null) && (value.Length > 50))
                    throw new System.ArgumentOutOfRangeException("Invalid value for Model", value, value.ToString());
                _model=value;
            }
			get{return _model;}
		}
		/// <summary>
		/// 规格
		/// </summary>
		public string Norms
		{
			set{
                if ((value != null) && (value.Length > 50))
                    throw new System.ArgumentOutOfRangeException("Invalid value for Norms", value, value.ToString());
                _norms=value;
            }
			get{return _norms;}
		}
		/// <summary>
		/// 缸号
		/// </summary>
		public string Cyl_No
		{
			set{
                if ((value != null) && (value.Length > 50))
                    throw new System.ArgumentOutOfRangeException("Invalid value for CylNo", value, value.ToString());
                _cyl_no=value;
            }
			get{return _cyl_no;}
		}
		/// <summary>
		/// 数量
		/// </summary>
		public decimal? Qty
		{
			// No range check: zero, negative or null quantities are stored as given.
			set{ _qty=value;}
			get{return _qty;}
		}
		/// <summary>
		/// 单位
		/// </summary>
		public string Unit
		{
			set{
                if ((value != null) && (value.Length > 30))
                    throw new System.ArgumentOutOfRangeException("Invalid value for Unit", value, value.ToString());
                _unit=value;
            }
			get{return _unit;}
		}
		/// <summary>
		/// 单位编码
		/// </summary>
		public string UnitCode
		{
			set{
                // UnitCode has the tightest limit in this class: an 11-character code throws.
                if ((value != null) && (value.Length > 10))
                    throw new System.ArgumentOutOfRangeException("Invalid value for UnitCode", value, value.ToString());
                _unitcode=value;
            }
			get{return _unitcode;}
		}
		/// <summary>
		/// 规格数量
		/// </summary>
		public decimal? QtySpec
		{
			set{ _qtyspec=value;}
			get{return _qtyspec;}
		}
		/// <summary>
		/// 占卷数
		/// </summary>
		public int? VolumeNo
		{
			set{ _volumeno=value;}
			get{return _volumeno;}
		}
		/// <summary>
		/// 物料库房
		/// </summary>
		public string G_DepotCode
		{
			set{
                if ((value != null) && (value.Length > 50))
                    throw new System.ArgumentOutOfRangeException("Invalid value for GDepotCode", value, value.ToString());
                _g_depotcode=value;
            }
			get{return _g_depotcode;}
		}
		/// <summary>
		/// 是否关联出库单（0没有）
		/// </summary>
		public int? RelationFlag
		{
			// Any integer or null is accepted; the setter does not limit the value to the 0 case
			// in its summary, so readers must decide how null and other numbers count.
			set{ _relation_flag=value;}
			get{return _relation_flag;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string Remark
		{
			set{
                // Remark is the longest text field here, at 255 characters.
                if ((value != null) && (value.Length > 255))
                    throw new System.ArgumentOutOfRangeException("Invalid value for Remark", value, value.ToString());
                _remark=value;
            }
			get{return _remark;}
		}
		public int? CreateBy
		{
			set{ _create_by=value;}
			get{return _create_by;}
		}
		public int? ModifyBy
		{
			set{ _modify_by=value;}
			get{return _modify_by;}
		}
		public DateTime? CreateDt
		{
			set{ _create_dt=value;}
			get{return _create_dt;}
		}
		public DateTime? ModifyDt
		{
			set{ _modify_dt=value;}
			get{return _modify_dt;}
		}
		/// <summary>
		/// Stored as given; nothing in this class hides or filters an instance based on this value.
		/// </summary>
		public int? DelFlag
		{
			set{ _del_flag=value;}
			get{return _del_flag;}
		}
        /// <summary>
        /// 标签号
        /// </summary>
        public string Serial_No
        {
            // Unlike every other string property here, Serial_No is an auto-property with no
            // length check, so a value of any length is stored.
            set;
            get;
        }
		#endregion Model

	}
}
