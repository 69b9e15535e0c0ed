/*
 * Holds one detail line of a depot declaration as a serializable object whose public properties
 * wrap private fields. The constructor sets the four int fields to 0 and every other field to
 * null, so quantities, dates and audit users start unset. Every string setter checks length before
 * storing and throws ArgumentOutOfRangeException when the value is too long, leaving the previous
 * value in place; null always passes. The int, decimal and date setters store any value without
 * checks.
 */
using System; 

namespace NORVATIA.WMS.Model.Declare 
{
	/// <summary>
	/// The TDepotDeclareDetail object model of the database table.
	/// </summary>
	[Serializable()]
	public class TDepotDeclareDetail
	{
		#region Private Fields
		private int _id;
		/// <summary>
		/// _zh_id, _id_depoin and _id_regin are non-nullable ints, so a line whose ids were never
		/// set reads 0 rather than null.
		/// </summary>
		private int _zh_id;
		private int _id_depoin;
		private string _depoin_no;
		private string _g_no;
		private string _hs_code;
		private string _g_name;
		/// <summary>
		/// _number and _qty are both nullable decimals stored independently; neither setter
		/// compares one with the other or derives one from the other.
		/// </summary>
		private decimal? _number;
		private string _unit;
		private int _id_regin;
		private string _regin_no;
		private string _g_code;
		private string _name;
		private string _color;
		private string _pack_no;
		/// <summary>
		/// _volume is a string, not a number, so its setter only checks length (30 characters) and
		/// never parses it.
		/// </summary>
		private string _volume;
		private string _model;
		private string _norms;
		private string _cyl_no;
		private decimal? _qty;
		private string _g_unit;
		private string _g_depotcode;
		private string _remark;
		private int? _create_by;
		private int? _modify_by;
		private DateTime? _create_dt;
		private DateTime? _modify_dt;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Every assignment here equals the language default for its field type, so a new object
		/// and an all-default one hold the same values.
		/// </summary>
		public TDepotDeclareDetail() 
		{
			_id = 0;
			_zh_id = 0;
			_id_depoin = 0;
			_depoin_no = null;
			_g_no = null;
			_hs_code = null;
			_g_name = null;
			_number = null;
			_unit = null;
			_id_regin = 0;
			_regin_no = null;
			_g_code = null;
			_name = null;
			_color = null;
			_pack_no = null;
			_volume = null;
			_model = null;
			_norms = null;
			_cyl_no = null;
			_qty = null;
			_g_unit = null;
			_g_depotcode = null;
			_remark = null;
			_create_by = null;
			_modify_by = null;
			_create_dt = null;
			_modify_dt = null;
		}
		#endregion
		
		#region Public Properties 
		 
		/// <summary>
		/// ID.
		/// </summary>		
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}
		
		/// <summary>
		/// zh_ID 原始申报单.
		/// </summary>		
		public int ZhId
		{
			get { return _zh_id; }
			set { _zh_id = value; }
		}
		
		/// <summary>
		/// 出库申报ID.
		/// </summary>		
		public int IdDepoIn
		{
			get { return _id_depoin; }
			set { _id_depoin = value; }
		}
		
		/// <summary>
		/// 出库申报.
		/// </summary>		
		public string DepoInNo
		{
			get { return _depoin_no; }
			set 
			{
				// DepoInNo uses the same inclusive 30-character limit as the property of the same
				// name in TDepotDeclareMain, so a value accepted there is accepted here.
				if (value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for DepoInNo", value, value.ToString());
					
				_depoin_no = value; 
			}
		}
		
		/// <summary>
		/// 项号.
		/// </summary>		
		public string GNo
		{
			get { return _g_no; }
			set 
			{
				// GNo and HsCode allow at most 20 characters; for example, a 21-character code
				// throws and _g_no keeps its earlier value.
				if (value != null && value.Length > 20)
					throw new ArgumentOutOfRangeException("Invalid value for GNo", value, value.ToString());
					
				_g_no = value; 
			}
		}
		
		/// <summary>
		/// 商品编码.
		/// </summary>		
		public string HsCode
		{
			get { return _hs_code; }
			set 
			{
				if (value != null && value.Length > 20)
					throw new ArgumentOutOfRangeException("Invalid value for HsCode", value, value.ToString());
					
				_hs_code = value; 
			}
		}
		
		/// <summary>
		/// Gname.
		/// </summary>		
		public string GName
		{
			get { return _g_name; }
			set 
			{
				if (value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("Invalid value for GName", value, value.ToString());
					
				_g_name = value; 
			}
		}
		
		/// <summary>
		/// 数量.
		/// </summary>		
		public decimal? Number
		{
			get { return _number; }
			set { _number = value; }
		}
		
		/// <summary>
		/// 单位.
		/// </summary>		
		public string Unit
		{
			get { return _unit; }
			set 
			{
				// Unit and GUnit share the tightest limit in this class, 10 characters; an
				// 11-character unit throws.
				if (value != null && value.Length > 10)
					throw new ArgumentOutOfRangeException("Invalid value for Unit", value, value.ToString());
					
				_unit = value; 
			}
		}
		
		/// <summary>
		/// 入库申报ID.
		/// </summary>		
		public int IdRegIn
		{
			get { return _id_regin; }
			set { _id_regin = value; }
		}
		
		/// <summary>
		/// RegIn_No.
		/// </summary>		
		public string RegInNo
		{
			get { return _regin_no; }
			set 
			{
				// Same 30-character limit as RegInNo in TDepotDeclareMain.
				if (value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for RegInNo", value, value.ToString());
					
				_regin_no = value; 
			}
		}
		
		/// <summary>
		/// G_Code.
		/// </summary>		
		public string GCode
		{
			get { return _g_code; }
			set 
			{
				if (value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for GCode", value, value.ToString());
					
				_g_code = value; 
			}
		}
		
		/// <summary>
		/// Name.
		/// </summary>		
		public string Name
		{
			get { return _name; }
			set 
			{
				if (value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("Invalid value for Name", value, value.ToString());
					
				_name = value; 
			}
		}
		
		/// <summary>
		/// Color.
		/// </summary>		
		public string Color
		{
			get { return _color; }
			set 
			{
				if (value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for Color", value, value.ToString());
					
				_color = value; 
			}
		}
		
		/// <summary>
		/// 包装种类.
		/// </summary>		
		public string PackNo
		{
			get { return _pack_no; }
			set 
			{
				if (value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for PackNo", value, value.ToString());
					
				_pack_no = value; 
			}
		}
		
		/// <summary>
		/// Volume.
		/// </summary>		
		public string Volume
		{
			get { return _volume; }
			set 
			{
				if (value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for Volume", value, value.ToString());
					
				_volume = value; 
			}
		}
		
		/// <summary>
		/// Model.
		/// </summary>		
		public string Model
		{
			get { return _model; }
			set 
			{
				if (value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for Model", value, value.ToString());
					
				_model = value; 
			}
		}
		
		/// <summary>
		/// Norms.
		/// </summary>		
		public string Norms
		{
			get { return _norms; }
			set 
			{
				if (value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for Norms", value, value.ToString());
					
				_norms = value; 
			}
		}
		
		/// <summary>
		/// CylNo.
		/// </summary>		
		public string CylNo
		{
			get { return _cyl_no; }
			set 
			{
				if (value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for CylNo", value, value.ToString());
					
				_cyl_no = value; 
			}
		}
		
		/// <summary>
		/// 数量.
		/// </summary>		
		public decimal? Qty
		{
			get { return _qty; }
			set { _qty = value; }
		}
		
		/// <summary>
		/// gunit.
		/// </summary>		
		public string GUnit
		{
			get { return _g_unit; }
			set 
			{
				if (value != null && value.Length > 10)
					throw new ArgumentOutOfRangeException("Invalid value for GUnit", value, value.ToString());
					
				_g_unit = value; 
			}
		}
		
		/// <summary>
		///  gdepotcode.
		/// </summary>		
		public string GDepotCode
		{
			get { return _g_depotcode; }
			set 
			{
				// GDepotCode allows 50 characters, more than the 30 used by most other code fields
				// here.
				if (value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("Invalid value for GDepotCode", value, value.ToString());
					
				_g_depotcode = value; 
			}
		}
		
		/// <summary>
		/// remark.
		/// </summary>		
		public string Remark
		{
			get { return _remark; }
			set 
			{
				// Remark allows up to 255 characters, the widest limit in this class; a
				// 256-character value throws.
				if (value != null && value.Length > 255)
					throw new ArgumentOutOfRangeException("Invalid value for Remark", value, value.ToString());
					
				_remark = value; 
			}
		}
		
		/// <summary>
		/// CreateBy.
		/// </summary>		
		public int? CreateBy
		{
			// Creator and modifier ids are nullable ints and the timestamps are nullable
			// DateTimes, all null until set; no setter fills them in.
			get { return _create_by; }
			set { _create_by = value; }
		}
		
		/// <summary>
		/// ModifyBy.
		/// </summary>		
		public int? ModifyBy
		{
			get { return _modify_by; }
			set { _modify_by = value; }
		}
		
		/// <summary>
		/// CreateDt.
		/// </summary>		
		public DateTime? CreateDt
		{
			get { return _create_dt; }
			set { _create_dt = value; }
		}
		
		/// <summary>
		/// ModifyDt.
		/// </summary>		
		public DateTime? ModifyDt
		{
			get { return _modify_dt; }
			set { _modify_dt = value; }
		}
		#endregion
	}

	

}
