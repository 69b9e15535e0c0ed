/*
 * Holds one line of an outbound record as a serializable bag of values, including a RegIn_No
 * reference, an InvDetailId link and volume and weight figures. The setters for RegOutNo and the
 * material text fields reject a non-null value over their limit with ArgumentOutOfRangeException,
 * thrown before the field is written, so the previous value survives a failed assignment. RegIn_No
 * and Serial_No take any length, and every numeric, date and flag property takes any value or
 * null. No member derives one value from another: Weight_G, Weight_N and Volume_V are whatever the
 * caller sets.
 */
using System;
namespace NORVATIA.WMS.Model.RegOut
{
	/// <summary>
	/// TRegOutDetail:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TRegOutDetail
	{
		public TRegOutDetail()
		{}
		#region Model
		/// <summary>
		/// Non-nullable, so a new instance reports Id 0 until assigned, while InvDetailId starts as
		/// null.
		/// </summary>
		private int _id;
		private string _regout_no;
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
		private string _remark;
		private int? _create_by;
		private int? _modify_by;
		private DateTime? _create_dt;
		private DateTime? _modify_dt;
        private int? _del_flag;
        private int? _Inv_Detail_Id;
        private decimal? _volume_v;
        private decimal? _weight_g;
        private decimal? _weight_n;
        
        

        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }

        /// <summary>
        /// 出库单号
        /// </summary>
        public string RegOutNo
        {
            set {
                // RegOutNo here allows 70 characters, but TRegOutMain.RegOutNo allows only 30, so
                // a number of 31 to 70 characters fits this line yet throws on the header.
                if ((value != null) && (value.Length > 70))
                    throw new System.ArgumentOutOfRangeException("Invalid value for RegOutNo", value, value.ToString());
                _regout_no = value;
            }
            get { return _regout_no; }
        }
        /// <summary>
        /// 入库单号
        /// </summary>
        public string RegIn_No
        {
            // No length check here, unlike TRegInDetail.RegInNo, which rejects more than 70
            // characters; a value stored here is not guaranteed to be assignable there.
            set { _regin_no = value; }
            get { return _regin_no; }
        }


		/// <summary>
		/// 物料编码
		/// </summary>
		public string G_Code
		{
			set{
                // The exception's parameter name is "GCode" without the underscore; PackNo, CylNo
                // and GDepotCode follow the same pattern.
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
			// No check: zero, negative or null quantities are accepted.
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
                // G_DepotCode allows up to 100 characters here, double the 50 of the same-named
                // property in TRegInDetail, so copying a 60-character value from here into an
                // inbound line throws.
                if ((value != null) && (value.Length > 100))
                    throw new System.ArgumentOutOfRangeException("Invalid value for GDepotCode", value, value.ToString());
                _g_depotcode=value;
            }
			get{return _g_depotcode;}
		}
		public string Remark
		{
			set{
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
		public int? DelFlag
		{
			set{ _del_flag=value;}
			get{return _del_flag;}
		}
        public int? InvDetailId
        {
            // Nullable and unchecked: any integer or null is stored, and the class does not look
            // up what the number points at.
            set { _Inv_Detail_Id = value; }
            get { return _Inv_Detail_Id; }
        }
		/// <summary>
		/// 体积
		/// </summary>
		public decimal? Volume_V
		{
            set { _volume_v = value; }
            get { return _volume_v; }
		}

        /// <summary>
        /// 毛重
        /// </summary>
        public decimal? Weight_G
        {
            // Gross and net weight are independent fields; nothing stops Weight_N from exceeding
            // Weight_G or either from being negative.
            set { _weight_g = value; }
            get { return _weight_g; }
        }
		/// <summary>
		/// 净重
		/// </summary>
        public decimal? Weight_N
        {
            set { _weight_n = value; }
            get { return _weight_n; }
        }
        /// <summary>
        /// 标签号
        /// </summary>
        public string Serial_No
        {
            // Auto-property with no length limit, matching Serial_No on inbound lines.
            set;
            get;
        }


        

		#endregion Model

	}
}
