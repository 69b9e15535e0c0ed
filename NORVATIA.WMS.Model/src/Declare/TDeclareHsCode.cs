/*
 * Holds one goods record as a serializable set of fields. Each string setter throws
 * ArgumentOutOfRangeException when the value is longer than its character cap, and the check runs
 * before the backing field changes. Null always passes the check. Price and the audit ids and
 * timestamps are nullable and take any value. No setter reads another field, so callers can fill
 * properties in any order and a rejected assignment disturbs only the one property.
 */
using System;
namespace NORVATIA.WMS.Model.Declare
{
	/// <summary>
	/// 实体类TDeclareHsCode 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TDeclareHsCode
	{
		#region Model
		/// <summary>
		/// Binary serialization under [Serializable] records these private fields, so renaming or
		/// retyping one changes the serialized shape even if the public property keeps its name.
		/// </summary>
		private int _id;
		private string _emsno;
		private string _depoin_no;
		private string _g_no;
		private string _code_t;
		private string _code_s;
		private string _g_namec;
		private string _g_namee;
		private string _model;
		private string _comment;
		private string _unit;
		private string _unit_code;
		private decimal? _price;
		private string _curr;
		private string _curr_code;
		private string _country;
		private string _country_code;
		private string _trade_code;
		private string _trade_name;
		private string _materialno;
		private int? _create_by;
		private int? _modify_by;
		private DateTime? _create_dt;
		private DateTime? _modify_dt;
        /// <summary>
        /// Gives Id 0 and every other field null, which are the values the runtime would already
        /// assign, so a new instance starts with no data and no audit stamps.
        /// </summary>
        public TDeclareHsCode()
		{
            _id = 0;
            _emsno = null;
            _depoin_no = null;
            _g_no = null;
            _code_t = null;
            _code_s = null;
            _g_namec = null;
            _g_namee = null;
            _model = null;
            _comment = null;
            _unit = null;
            _unit_code = null;
            _price = null;
            _curr = null;
            _curr_code = null;
            _country = null;
            _country_code = null;
            _trade_code = null;
            _trade_name = null;
            _materialno = null;
            _create_by = null;
            _modify_by = null;
            _create_dt = null;
            _modify_dt = null;
		}
		/// <summary>
		/// 自增数量
		/// </summary>
		public int Id
		{
			// Accepts any int, including 0 and negatives; no uniqueness or sign check happens
			// here.
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// 账册编号
		/// </summary>
        public string EmsNo
		{
			set
			{ 
				// Length counts UTF-16 characters, so a 30-character string passes and a
				// 31-character one throws. Null skips the check, and an empty string passes
				// because its length is 0.
				if(value != null &&  value.Length>30)
				{ 
					// The three arguments fill ParamName, ActualValue and Message in that order,
					// so the "Invalid value for EmsNo" text ends up in ParamName and the exception
					// message is the rejected string itself; every checked setter below uses the
					// same layout.
					throw new System.ArgumentOutOfRangeException("Invalid value for EmsNo", value, value.ToString());
				} 
				// Reached only after the check passes, so an assignment that throws leaves the
				// previous value in place.
				_emsno=value;
			}
			get{return _emsno;}
		}
		/// <summary>
		/// 入库编号
		/// </summary>
        public string DepoInNo
		{
			set
			{ 
				if(value != null &&  value.Length>30)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for DepoInNo", value, value.ToString());
				} 
				_depoin_no=value;
			}
			get{return _depoin_no;}
		}
		/// <summary>
		/// 账册商品序号
		/// </summary>
        public string GNo
		{
			set
			{ 
				if(value != null &&  value.Length>20)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for GNo", value, value.ToString());
				} 
				_g_no=value;
			}
			get{return _g_no;}
		}
		/// <summary>
		/// 制单系统料号
		/// </summary>
        public string CodeT
		{
			set
			{ 
				// CodeT and CodeS have the tightest caps in this class: "ABCDEFGH" fits CodeT's 8,
				// while "ABCDEFGHI" throws.
				if(value != null &&  value.Length>8)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for CodeT", value, value.ToString());
				} 
				_code_t=value;
			}
			get{return _code_t;}
		}
		/// <summary>
		/// 入库预设类型
		/// </summary>
        public string CodeS
		{
			set
			{ 
				// At most two characters: "AB" is stored, and "ABC" throws and keeps the old
				// CodeS.
				if(value != null &&  value.Length>2)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for CodeS", value, value.ToString());
				} 
				_code_s=value;
			}
			get{return _code_s;}
		}
		/// <summary>
		/// 商品中文名称
		/// </summary>
        public string GNamec
		{
			set
			{ 
				if(value != null &&  value.Length>80)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for GNamec", value, value.ToString());
				} 
				_g_namec=value;
			}
			get{return _g_namec;}
		}
		/// <summary>
		/// 商品英文名称
		/// </summary>
        public string GNamee
		{
			set
			{ 
				if(value != null &&  value.Length>80)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for GNamee", value, value.ToString());
				} 
				_g_namee=value;
			}
			get{return _g_namee;}
		}
		/// <summary>
		/// 商品规格
		/// </summary>
        public string Model
		{
			set
			{ 
				if(value != null &&  value.Length>80)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for Model", value, value.ToString());
				} 
				_model=value;
			}
			get{return _model;}
		}
		/// <summary>
		/// 备注
		/// </summary>
        public string Comment
		{
			set
			{ 
				// Comment allows up to 3000 characters, far above every other field here, so text
				// that would overflow Model's 80 still fits in this property.
				if(value != null &&  value.Length>3000)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for Comment", value, value.ToString());
				} 
				_comment=value;
			}
			get{return _comment;}
		}
		/// <summary>
		/// 计量单位
		/// </summary>
        public string Unit
		{
			set
			{ 
				if(value != null &&  value.Length>10)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for Unit", value, value.ToString());
				} 
				_unit=value;
			}
			get{return _unit;}
		}
		/// <summary>
		/// 计量单位代码
		/// </summary>
        public string UnitCode
		{
			set
			{ 
				if(value != null &&  value.Length>10)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for UnitCode", value, value.ToString());
				} 
				_unit_code=value;
			}
			get{return _unit_code;}
		}
		/// <summary>
		/// 商品单价
		/// </summary>
        public decimal? Price
		{
			// Price has no range check, so negative values, zero and null are all stored as given.
			set{ _price=value;}
			get{return _price;}
		}
		/// <summary>
		/// 币制
		/// </summary>
        public string Curr
		{
			set
			{ 
				if(value != null &&  value.Length>20)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for Curr", value, value.ToString());
				} 
				_curr=value;
			}
			get{return _curr;}
		}
		/// <summary>
		/// 币制代码
		/// </summary>
        public string CurrCode
		{
			set
			{ 
				if(value != null &&  value.Length>20)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for CurrCode", value, value.ToString());
				} 
				_curr_code=value;
			}
			get{return _curr_code;}
		}
		/// <summary>
		/// 原产地
		/// </summary>
        public string Country
		{
			set
			{ 
				if(value != null &&  value.Length>20)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for Country", value, value.ToString());
				} 
				_country=value;
			}
			get{return _country;}
		}
		/// <summary>
		/// 原产地代码
		/// </summary>
        public string CountryCode
		{
			set
			{ 
				if(value != null &&  value.Length>20)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for CountryCode", value, value.ToString());
				} 
				_country_code=value;
			}
			get{return _country_code;}
		}
		/// <summary>
		/// 征免方式代码
		/// </summary>
        public string TradeCode
		{
			set
			{ 
				if(value != null &&  value.Length>30)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for TradeCode", value, value.ToString());
				} 
				_trade_code=value;
			}
			get{return _trade_code;}
		}
		/// <summary>
		/// 征免方式
		/// </summary>
        public string TradeName
		{
			set
			{ 
				// TradeName allows 60 characters while TradeCode allows 30, so a 45-character
				// value fits the name but throws on the code.
				if(value != null &&  value.Length>60)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for TradeName", value, value.ToString());
				} 
				_trade_name=value;
			}
			get{return _trade_name;}
		}
		/// <summary>
		/// 料件型号
		/// </summary>
        public string MaterialNo
		{
			set
			{ 
				if(value != null &&  value.Length>50)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for MaterialNo", value, value.ToString());
				} 
				_materialno=value;
			}
			get{return _materialno;}
		}
		/// <summary>
		/// 创建人
		/// </summary>
        public int? CreateBy
		{
			// The audit properties from here down are plain pass-throughs. Nothing in this class
			// fills them, so they stay null until a caller sets them.
			set{ _create_by=value;}
			get{return _create_by;}
		}
		/// <summary>
		/// 修改人
		/// </summary>
        public int? ModifyBy
		{
			set{ _modify_by=value;}
			get{return _modify_by;}
		}
		/// <summary>
		/// 创建时间
		/// </summary>
        public DateTime? CreateDt
		{
			set{ _create_dt=value;}
			get{return _create_dt;}
		}
		/// <summary>
		/// 修改时间
		/// </summary>
        public DateTime? ModifyDt
		{
			set{ _modify_dt=value;}
			get{return _modify_dt;}
		}
		#endregion Model

	}
}
