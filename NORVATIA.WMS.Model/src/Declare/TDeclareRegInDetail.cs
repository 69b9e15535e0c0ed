/*
 * Holds the column values of one detail row as a plain serializable data object, with a private
 * field per column behind a public property and no behaviour beyond storage. Most string setters
 * enforce a maximum length: they accept null, and they throw ArgumentOutOfRangeException for
 * longer text, so an oversized value never reaches the field. Regin_No, Width, Location_Info,
 * Serial_No and the two auto-properties take any string. Numeric and date columns are nullable and
 * start as null, while Id starts at 0.
 */
using System;

namespace NORVATIA.WMS.Model.Declare
{
	/// <summary>
	/// Model object for table: TDeclareRegInDetail
	/// </summary>
	[Serializable]
	public class TDeclareRegInDetail
	{
		#region Private Members

		/// <summary>
		/// Id is the only non-nullable value field, so an unsaved object reads 0 rather than null.
		/// </summary>
		private int _id;
		private string _depoin_no;
		private string _g_no;
		private string _hs_code;
		private string _g_name;
		private string _model;
		private string _batch_no;
		/// <summary>
		/// Quantity, weight, volume and price columns use decimal?, so an unset amount is null and
		/// stays distinct from an explicit zero.
		/// </summary>
		private decimal? _pack_no;
		private decimal? _number;
		private string _unit;
		private decimal? _weight_c;
		private decimal? _weight_n;
		private decimal? _volume;
		private decimal? _price;
		private decimal? _total_price;
		private string _curr;
		private string _country;
		private string _duty_mode;
		private int? _relation_flag;
		private string _unit_code;
		private string _curr_code;
		private string _country_code;
		private string _duty_code;
		/// <summary>
		/// Backs Total_Usd, which is stored as given, like TotalPrice; nothing in this class
		/// computes it from Price and Number.
		/// </summary>
		private decimal? _totalusd;
		private string _regin_no;
		private string _width;
		private string _remark1;
		private int? _create_by;
		private int? _modify_by;
		private DateTime? _create_dt;
		private DateTime? _modify_dt;
		/// <summary>
		/// These three fields, together with _regin_no and _width, have setters without any length
		/// check.
		/// </summary>
		private string _Location_Info;
		private string _Serial_No;
		private decimal? _Material_Num;

		#endregion

		#region Constructors

		/// <summary>
		/// Puts every field into its empty state: Id becomes 0 and everything else becomes null,
		/// including the nullable numbers, so no column appears to hold a zero amount.
		/// </summary>
		public TDeclareRegInDetail()
		{
			_id = 0;
            _depoin_no = null;
            _g_no = null;
            _hs_code = null;
            _g_name = null;
            _model = null;
            _batch_no = null;
            _pack_no = null;
            _number = null;
            _unit = null;
            _weight_c = null;
            _weight_n = null;
            _volume = null;
            _price = null;
            _total_price = null;
            _curr = null;
            _country = null;
            _duty_mode = null;
            _relation_flag = null;
            _remark1 = null;
            _create_by = null;
            _modify_by = null;
            _create_dt = null;
            _modify_dt = null;
			_unit_code = null;
			_curr_code = null;
			_country_code = null;
			_duty_code = null;
			_totalusd = null;
			_regin_no = null;
			_width = null;
			_Location_Info = null;
			_Serial_No = null;
			_Material_Num = null;
		}

		#endregion

		#region Properties

		public int Id
		{
            get { return _id; }
            set { _id = value; }
		}

		/// <summary>
		/// Null is allowed, and a string of up to 30 characters is stored. A string of 31 or more
		/// characters throws ArgumentOutOfRangeException before assignment, so the previous value
		/// stays in place. The offending string is passed both as the actual value and as the
		/// exception message.
		/// </summary>
		public string DepoInNo
		{
			set
			{
				if(value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for DepoInNo", value, value.ToString());

				_depoin_no = value;
			}
			get { return _depoin_no; }
		}

		/// <summary>
		/// Same rule with a 20-character limit: 20 characters pass and 21 throw.
		/// </summary>
		public string GNo
		{
			set
			{
				if(value != null && value.Length > 20)
					throw new ArgumentOutOfRangeException("Invalid value for GNo", value, value.ToString());

				_g_no = value;
			}
			get { return _g_no; }
		}

		public string HsCode
		{
			set
			{
				if(value != null && value.Length > 20)
					throw new ArgumentOutOfRangeException("Invalid value for HsCode", value, value.ToString());

				_hs_code = value;
			}
			get { return _hs_code; }
		}

		/// <summary>
		/// The limit here is 50 characters.
		/// </summary>
		public string GName
		{
			set
			{
				if(value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("Invalid value for GName", value, value.ToString());

				_g_name = value;
			}
			get { return _g_name; }
		}

		/// <summary>
		/// The limit here is 30 characters, tighter than the 50 allowed for Model in the outbound
		/// detail class.
		/// </summary>
		public string Model
		{
			set
			{
				if(value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for Model", value, value.ToString());

				_model = value;
			}
			get { return _model; }
		}

		/// <summary>
		/// The limit here is 20 characters, while the outbound detail class allows 30 for BatchNo.
		/// </summary>
		public string BatchNo
		{
			set
			{
				if(value != null && value.Length > 20)
					throw new ArgumentOutOfRangeException("Invalid value for BatchNo", value, value.ToString());

				_batch_no = value;
			}
			get { return _batch_no; }
		}

		/// <summary>
		/// Numeric setters have no validation, so negative or zero counts are stored unchanged.
		/// </summary>
		public decimal? PackNo
		{
			set { _pack_no = value; }
			get { return _pack_no; } 
		}
		
		public decimal? Number
		{
			set { _number = value; }
			get { return _number; } 
		}

		/// <summary>
		/// Unit and UnitCode share a 10-character limit. An empty string passes because only length
		/// above the limit is rejected.
		/// </summary>
		public string Unit
		{
			set
			{
				if(value != null && value.Length > 10)
					throw new ArgumentOutOfRangeException("Invalid value for Unit", value, value.ToString());

				_unit = value;
			}
			get { return _unit; }
		}

		public decimal? WeightC
		{
			set { _weight_c = value; }
			get { return _weight_c; } 
		}
		
		public decimal? WeightN
		{
			set { _weight_n = value; }
			get { return _weight_n; } 
		}
		
		public decimal? Volume
		{
			set { _volume = value; }
			get { return _volume; } 
		}
		
		public decimal? Price
		{
			set { _price = value; }
			get { return _price; } 
		}
		
		public decimal? TotalPrice
		{
			set { _total_price = value; }
			get { return _total_price; } 
		}

		/// <summary>
		/// Curr, Country, DutyMode and their code counterparts all cap at 20 characters.
		/// </summary>
		public string Curr
		{
			set
			{
				if(value != null && value.Length > 20)
					throw new ArgumentOutOfRangeException("Invalid value for Curr", value, value.ToString());

				_curr = value;
			}
			get { return _curr; }
		}

		public string Country
		{
			set
			{
				if(value != null && value.Length > 20)
					throw new ArgumentOutOfRangeException("Invalid value for Country", value, value.ToString());

				_country = value;
			}
			get { return _country; }
		}

		public string DutyMode
		{
			set
			{
				if(value != null && value.Length > 20)
					throw new ArgumentOutOfRangeException("Invalid value for DutyMode", value, value.ToString());

				_duty_mode = value;
			}
			get { return _duty_mode; }
		}
		
		/// <summary>
		/// The value is stored as given; the class attaches no meaning to particular values.
		/// </summary>
		public int? RelationFlag
		{
			set { _relation_flag = value; }
			get { return _relation_flag; } 
		}
		
        /// <summary>
        /// The remark allows up to 100 characters, the longest limit in this class.
        /// </summary>
        public string Remark1
		{
			set
			{
                if (value != null && value.Length > 100)
					throw new ArgumentOutOfRangeException("Invalid value for Remark1", value, value.ToString());

                _remark1 = value;
			}
            get { return _remark1; }
		}
		
		/// <summary>
		/// Audit columns are plain nullable values, and nothing here fills them in automatically
		/// when the object is created or changed.
		/// </summary>
		public int? CreateBy
		{
			set { _create_by = value; }
			get { return _create_by; } 
		}
		
		public int? ModifyBy
		{
			set { _modify_by = value; }
			get { return _modify_by; } 
		}
		
		public DateTime? CreateDt
		{
			set { _create_dt = value; }
			get { return _create_dt; } 
		}
		
		public DateTime? ModifyDt
		{
			set { _modify_dt = value; }
			get { return _modify_dt; } 
		}

		public string UnitCode
		{
			set
			{
				if(value != null && value.Length > 10)
					throw new ArgumentOutOfRangeException("Invalid value for UnitCode", value, value.ToString());

				_unit_code = value;
			}
			get { return _unit_code; }
		}

		public string CurrCode
		{
			set
			{
				if(value != null && value.Length > 20)
					throw new ArgumentOutOfRangeException("Invalid value for CurrCode", value, value.ToString());

				_curr_code = value;
			}
			get { return _curr_code; }
		}

		public string CountryCode
		{
			set
			{
				if(value != null && value.Length > 20)
					throw new ArgumentOutOfRangeException("Invalid value for CountryCode", value, value.ToString());

				_country_code = value;
			}
			get { return _country_code; }
		}

		public string DutyCode
		{
			set
			{
				if(value != null && value.Length > 20)
					throw new ArgumentOutOfRangeException("Invalid value for DutyCode", value, value.ToString());

				_duty_code = value;
			}
			get { return _duty_code; }
		}
		
		public decimal? Total_Usd
		{
			set { _totalusd = value; }
			get { return _totalusd; } 
		}
		
		/// <summary>
		/// From here on the setters store any string, including strings longer than the limits used
		/// above.
		/// </summary>
		public string Regin_No
		{
			set { _regin_no = value; }
			get { return _regin_no; }
        }
        public string Width
		{
			set { _width = value; }
			get { return _width; }
		}

        public string Location_Info
        {
            set { _Location_Info = value; }
            get { return _Location_Info; }
        }

        public string Serial_No
        {
            set { _Serial_No = value; }
            get { return _Serial_No; }
        }

        public decimal? Material_Num
        {
            set { _Material_Num = value; }
            get { return _Material_Num; }
        }

        //表体id用于修改
        public string Detail_ID { get; set; }

        //修改时用于判断表头改变状态（是增加一行还是编辑一行）
        public string MaterialState { get; set; }
        #endregion

    }
}
