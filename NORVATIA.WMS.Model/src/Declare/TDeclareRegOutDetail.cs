/*
 * Holds the values of one detail row as a plain serializable data object. It is shaped like the
 * inbound detail class but has its own length limits and four extra PDA-named columns. Checked
 * string setters accept null and throw ArgumentOutOfRangeException for text over the limit,
 * leaving the field unchanged. The numeric PDA-named fields start at 0 rather than null, and the
 * trailing auto-properties, including the bool IsDeclaration, take any value.
 */
using System;

namespace NORVATIA.WMS.Model.Declare
{
	/// <summary>
	/// Model object for table: TDeclareRegOutDetail
	/// </summary>
	[Serializable]
	public class TDeclareRegOutDetail
	{
		#region Private Members

		/// <summary>
		/// Id is a plain int and starts at 0; the other numeric fields up to _totalusd are nullable
		/// and start null.
		/// </summary>
		private int _id;
		private string _business_no;
		private string _depoin_no;
		/// <summary>
		/// This value is stored without any range check, so null, zero or negative values pass.
		/// </summary>
		private int? _no;
		private string _g_no;
		private string _g_name;
		private string _hs_code;
		private string _model;
		private string _batch_no;
		private decimal? _pack_no;
		private decimal? _number;
		private string _unit;
		private string _unit_code;
		private decimal? _weight_c;
		private decimal? _weight_n;
		private decimal? _volume;
		private decimal? _price;
		private decimal? _total_price;
		private string _curr_code;
		private string _curr;
		private string _country_code;
		private string _country;
		private string _duty_code;
		private string _duty_mode;
		private int? _relation_flag;
		private string _remark;
		private int? _create_by;
		private int? _modify_by;
		private DateTime? _create_dt;
		private DateTime? _modify_dt;
		private decimal? _totalusd;
		/// <summary>
		/// The PDA-named fields are nullable, but the constructor sets three of them to 0. A new
		/// object therefore reports 0 instead of null for PDAId, wt_PDA and qty_PDA.
		/// </summary>
		private int? _PDAId;
		private decimal? _wt_PDA;
		private decimal? _qty_PDA;
		private string _stock_PDA;

		#endregion

		#region Constructors

		/// <summary>
		/// Sets Id to 0 and the ordinary columns to null. stock_PDA stays null while the numeric
		/// PDA fields begin at 0.
		/// </summary>
		public TDeclareRegOutDetail()
		{
			_id = 0;
			_business_no = null; 
			_depoin_no = null; 
			_no = null; 
			_g_no = null; 
			_g_name = null; 
			_hs_code = null; 
			_model = null; 
			_batch_no = null; 
			_pack_no = null; 
			_number = null; 
			_unit = null; 
			_unit_code = null; 
			_weight_c = null; 
			_weight_n = null; 
			_volume = null; 
			_price = null; 
			_total_price = null; 
			_curr_code = null; 
			_curr = null; 
			_country_code = null; 
			_country = null; 
			_duty_code = null; 
			_duty_mode = null; 
			_relation_flag = null; 
			_remark = null; 
			_create_by = null; 
			_modify_by = null; 
			_create_dt = null; 
			_modify_dt = null; 
			_totalusd = null;
            _PDAId = 0;
            _qty_PDA = 0;
            _stock_PDA = null;
            _wt_PDA = 0;
		}

		#endregion

		#region Properties

		public int Id
		{
			set { _id = value; }
			get { return _id; }
		}

		/// <summary>
		/// Accepts null or up to 30 characters. A value of 31 or more characters throws
		/// ArgumentOutOfRangeException before assignment, so the previous value survives.
		/// </summary>
		public string BusinessNo
		{
			set
			{
				if(value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for BusinessNo", value, value.ToString());

				_business_no = value;
			}
			get { return _business_no; }
		}

		/// <summary>
		/// DepoInNo shares the 30-character limit with BusinessNo.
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

		public int? No
		{
			set { _no = value; }
			get { return _no; } 
		}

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
		/// The limit here is 50 characters, while the inbound detail Model allows only 30, so a
		/// value valid here may be rejected there.
		/// </summary>
		public string Model
		{
			set
			{
				if(value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("Invalid value for Model", value, value.ToString());

				_model = value;
			}
			get { return _model; }
		}

		/// <summary>
		/// The limit here is 30 characters, against 20 for BatchNo in the inbound detail.
		/// </summary>
		public string BatchNo
		{
			set
			{
				if(value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for BatchNo", value, value.ToString());

				_batch_no = value;
			}
			get { return _batch_no; }
		}

		/// <summary>
		/// Numeric setters store any value, including negatives, without checks.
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

		/// <summary>
		/// Unit and UnitCode both cap at 10 characters. Empty strings pass because only excess
		/// length is rejected.
		/// </summary>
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

		/// <summary>
		/// Price and TotalPrice are independent, so setting one does not update the other.
		/// </summary>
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
		/// CurrCode, Curr and CountryCode allow 10 characters here against 20 in the inbound
		/// detail, so copying values from an inbound row can throw.
		/// </summary>
		public string CurrCode
		{
			set
			{
				if(value != null && value.Length > 10)
					throw new ArgumentOutOfRangeException("Invalid value for CurrCode", value, value.ToString());

				_curr_code = value;
			}
			get { return _curr_code; }
		}

		public string Curr
		{
			set
			{
				if(value != null && value.Length > 10)
					throw new ArgumentOutOfRangeException("Invalid value for Curr", value, value.ToString());

				_curr = value;
			}
			get { return _curr; }
		}

		public string CountryCode
		{
			set
			{
				if(value != null && value.Length > 10)
					throw new ArgumentOutOfRangeException("Invalid value for CountryCode", value, value.ToString());

				_country_code = value;
			}
			get { return _country_code; }
		}

		/// <summary>
		/// Country, DutyCode and DutyMode keep the 20-character limit.
		/// </summary>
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

		public int? RelationFlag
		{
			set { _relation_flag = value; }
			get { return _relation_flag; } 
		}

		/// <summary>
		/// Remark allows up to 100 characters, and 101 throws.
		/// </summary>
		public string Remark
		{
			set
			{
				if(value != null && value.Length > 100)
					throw new ArgumentOutOfRangeException("Invalid value for Remark", value, value.ToString());

				_remark = value;
			}
			get { return _remark; }
		}

		/// <summary>
		/// Audit values are not filled in automatically; callers set them.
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

		/// <summary>
		/// The value is stored as given, and nothing ties it to Price, Number or TotalPrice.
		/// </summary>
		public decimal? Total_Usd
		{
			set { _totalusd = value; }
			get { return _totalusd; } 
		}
        /// <summary>
        /// The PDA-named properties have no length or range checks, so a caller can set PDAId back
        /// to null even though it starts at 0.
        /// </summary>
        public int? PDAId
        {
            set { _PDAId = value; }
            get { return _PDAId; }
        }
        public decimal? wt_PDA
        {
            set { _wt_PDA = value; }
            get { return _wt_PDA; }
        }
        public decimal? qty_PDA
        {
            set { _qty_PDA = value; }
            get { return _qty_PDA; }
        }
        /// <summary>
        /// Any string length is accepted here.
        /// </summary>
        public string stock_PDA
        {
            set { _stock_PDA = value; }
            get { return _stock_PDA; }
        }
        #endregion

        //表体ID
        public string Detail_ID { get; set; }
		//流水号
        public string Serial_No { get; set; }
		//关联ID
        public string RDetail_ID { get; set; }

        /// <summary>
        /// This is a plain bool, so it defaults to false and, unlike the nullable columns, cannot
        /// express an unset state.
        /// </summary>
        public bool IsDeclaration { get; set; }
	}
}
