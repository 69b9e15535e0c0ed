/*
 * Holds one stock declaration record as a serializable object whose public properties mostly wrap
 * private fields. The constructor sets each backing field to null or zero, and Number and
 * Left_Number start at zero instead of null. Most string setters check length before storing and
 * throw ArgumentOutOfRangeException when the value is too long, so a rejected value leaves the old
 * one in place. Numeric, date and a few string properties store whatever they are given. Four
 * auto-properties at the end sit outside the field list and are left to language defaults.
 */
using System; 

namespace NORVATIA.WMS.Model.Declare 
{
	/// <summary>
	/// The TDeclareStockMain object model of the database table.
	/// </summary>
	[Serializable()]
	public class TDeclareStockMain
	{
		#region Private Fields
		/// <summary>
		/// Non-nullable int, so there is no null state: a new object reports 0 until StockId is
		/// set.
		/// </summary>
		private int _stock_id;
		private string _ems_no;
		private string _indepo_no;
		private DateTime? _register_date;
		private DateTime? _declare_date;
		private string _business_no;
		private string _custcode;
		private string _custname;
		private string _entry_id;
		private string _trade_code;
		private string _trade_name;
		private string _owner_name;
		private string _owner_code;
		private string _contractno;
		private string _invoiceno;
		private string _depotcode;
		private string _depotname;
		private string _trademode_code;
		private string _trademode;
		private string _declarespace;
		private string _pack_code;
		private string _packing;
		private string _ieport_code;
		private string _ieport;
		/// <summary>
		/// This and the other decimal? fields tell "no value" (null) apart from zero; the
		/// constructor leaves all of them null except _Number and _Left_Number.
		/// </summary>
		private decimal? _num;
		private string _remark;
		private decimal? _total_weightn;
		private decimal? _total_weightc;
		private decimal? _total_qty;
		private decimal? _total_volume;
		/// <summary>
		/// _declareflag is a plain int that starts at 0, while _relation_flag next to it is
		/// nullable and starts as null, so only the latter can read as null.
		/// </summary>
		private int _declareflag;
		private int? _relation_flag;
		private int? _create_by;
		private DateTime? _create_dt;
		private DateTime? _modify_dt;
		private int? _modify_by;
		private string _rentry_id;
		/// <summary>
		/// _company_id, _G_No and _Model back setters without a length check, so strings of any
		/// length are stored as given.
		/// </summary>
		private string _company_id;
		private string _G_No;
		/// <summary>
		/// The constructor sets these two to 0 rather than null, so a new object reports zero
		/// quantities even though their properties are nullable.
		/// </summary>
		private decimal? _Number;
		private decimal? _Left_Number;
		
		private string _Model;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Assigns each backing field explicitly; every assignment equals the language default
		/// except _Number and _Left_Number, which would otherwise be null.
		/// </summary>
		public TDeclareStockMain() 
		{
			_stock_id = 0;
			_ems_no = null;
			_indepo_no = null;
			_register_date = null;
			_declare_date = null;
			_business_no = null;
			_custcode = null;
			_custname = null;
			_entry_id = null;
			_trade_code = null;
			_trade_name = null;
			_owner_name = null;
			_owner_code = null;
			_contractno = null;
			_invoiceno = null;
			_depotcode = null;
			_depotname = null;
			_trademode_code = null;
			_trademode = null;
			_declarespace = null;
			_pack_code = null;
			_packing = null;
			_ieport_code = null;
			_ieport = null;
			_num = null;
			_remark = null;
			_total_weightn = null;
			_total_weightc = null;
			_total_qty = null;
			_total_volume = null;
			_declareflag = 0;
			_relation_flag = null;
			_create_by = null;
			_create_dt = null;
			_modify_dt = null;
			_modify_by = null;
			_rentry_id = null;
			_company_id = null;
			_G_No = null;
			// Worked case: new TDeclareStockMain() gives Number == 0 and Left_Number == 0, but Num
			// == null and TotalQty == null.
			_Number = 0;
			_Left_Number = 0;
			_Model = null;
		}
		#endregion
		
		#region Public Properties 
		 
		/// <summary>
		/// StockID.
		/// </summary>		
		public int StockId
		{
			get { return _stock_id; }
			set { _stock_id = value; }
		}
		
		/// <summary>
		/// EMS账册号.
		/// </summary>		
		public string EmsNo
		{
			get { return _ems_no; }
			set 
			{
				// The limit is inclusive: a 30-character value is stored and a 31-character one
				// throws before _ems_no is touched; null skips the check and an empty string
				// passes because its length is 0.
				if (value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for EmsNo", value, value.ToString());
					
				_ems_no = value; 
			}
		}
		
		/// <summary>
		/// 出入库单号.
		/// </summary>		
		public string InDepoNo
		{
			get { return _indepo_no; }
			set 
			{
				// Allows up to 50 characters, wider than EmsNo's 30; each setter carries its own
				// limit, so assigning one property's value to another can throw where the limits
				// differ.
				if (value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("Invalid value for InDepoNo", value, value.ToString());
					
				_indepo_no = value; 
			}
		}
		
		/// <summary>
		/// 登记日期.
		/// </summary>		
		public DateTime? RegisterDate
		{
			get { return _register_date; }
			set { _register_date = value; }
		}
		
		/// <summary>
		/// 申报日期.
		/// </summary>		
		public DateTime? DeclareDate
		{
			get { return _declare_date; }
			set { _declare_date = value; }
		}
		
		/// <summary>
		/// 编号.
		/// </summary>		
		public string BusinessNo
		{
			get { return _business_no; }
			set 
			{
				if (value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for BusinessNo", value, value.ToString());
					
				_business_no = value; 
			}
		}
		
		/// <summary>
		/// 客户编码.
		/// </summary>		
		public string CustCode
		{
			get { return _custcode; }
			set 
			{
				if (value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for CustCode", value, value.ToString());
					
				_custcode = value; 
			}
		}
		
		/// <summary>
		/// 客户名称.
		/// </summary>		
		public string CustName
		{
			get { return _custname; }
			set 
			{
				if (value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("Invalid value for CustName", value, value.ToString());
					
				_custname = value; 
			}
		}
		
		/// <summary>
		/// 报关单号.
		/// </summary>		
		public string EntryId
		{
			get { return _entry_id; }
			set 
			{
				// EntryId has the tightest limit in this class, 20 characters; a 21-character
				// value throws before the field is written.
				if (value != null && value.Length > 20)
					throw new ArgumentOutOfRangeException("Invalid value for EntryId", value, value.ToString());
					
				_entry_id = value; 
			}
		}
		
		/// <summary>
		/// 境外收货人编码.
		/// </summary>		
		public string TradeCode
		{
			get { return _trade_code; }
			set 
			{
				if (value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for TradeCode", value, value.ToString());
					
				_trade_code = value; 
			}
		}
		
		/// <summary>
		/// 境外收货人名称.
		/// </summary>		
		public string TradeName
		{
			get { return _trade_name; }
			set 
			{
				if (value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("Invalid value for TradeName", value, value.ToString());
					
				_trade_name = value; 
			}
		}
		
		/// <summary>
		/// 货主名称.
		/// </summary>		
		public string OwnerName
		{
			get { return _owner_name; }
			set 
			{
				if (value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("Invalid value for OwnerName", value, value.ToString());
					
				_owner_name = value; 
			}
		}
		
		/// <summary>
		/// 货主代码.
		/// </summary>		
		public string OwnerCode
		{
			get { return _owner_code; }
			set 
			{
				if (value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("Invalid value for OwnerCode", value, value.ToString());
					
				_owner_code = value; 
			}
		}
		
		/// <summary>
		/// 合同号.
		/// </summary>		
		public string ContractNo
		{
			get { return _contractno; }
			set 
			{
				if (value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for ContractNo", value, value.ToString());
					
				_contractno = value; 
			}
		}
		
		/// <summary>
		/// 发票号.
		/// </summary>		
		public string InvoiceNo
		{
			get { return _invoiceno; }
			set 
			{
				if (value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for InvoiceNo", value, value.ToString());
					
				_invoiceno = value; 
			}
		}
		
		/// <summary>
		/// 仓库编码.
		/// </summary>		
		public string DepotCode
		{
			get { return _depotcode; }
			set 
			{
				if (value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for DepotCode", value, value.ToString());
					
				_depotcode = value; 
			}
		}
		
		/// <summary>
		/// 仓库名称.
		/// </summary>		
		public string DepotName
		{
			get { return _depotname; }
			set 
			{
				if (value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("Invalid value for DepotName", value, value.ToString());
					
				_depotname = value; 
			}
		}
		
		/// <summary>
		/// 贸易方式代码.
		/// </summary>		
		public string TradeModeCode
		{
			get { return _trademode_code; }
			set 
			{
				if (value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for TradeModeCode", value, value.ToString());
					
				_trademode_code = value; 
			}
		}
		
		/// <summary>
		/// 贸易方式.
		/// </summary>		
		public string TradeMode
		{
			get { return _trademode; }
			set 
			{
				if (value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for TradeMode", value, value.ToString());
					
				_trademode = value; 
			}
		}
		
		/// <summary>
		/// 申报地.
		/// </summary>		
		public string DeclareSpace
		{
			get { return _declarespace; }
			set 
			{
				if (value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("Invalid value for DeclareSpace", value, value.ToString());
					
				_declarespace = value; 
			}
		}
		
		/// <summary>
		/// PackCode.
		/// </summary>		
		public string PackCode
		{
			get { return _pack_code; }
			set 
			{
				if (value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for PackCode", value, value.ToString());
					
				_pack_code = value; 
			}
		}
		
		/// <summary>
		/// 包装.
		/// </summary>		
		public string Packing
		{
			get { return _packing; }
			set 
			{
				if (value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for Packing", value, value.ToString());
					
				_packing = value; 
			}
		}
		
		/// <summary>
		/// 进出类别编码.
		/// </summary>		
		public string IePortCode
		{
			get { return _ieport_code; }
			set 
			{
				if (value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for IePortCode", value, value.ToString());
					
				_ieport_code = value; 
			}
		}
		
		/// <summary>
		/// 进出类别名.
		/// </summary>		
		public string IePort
		{
			get { return _ieport; }
			set 
			{
				if (value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for IePort", value, value.ToString());
					
				_ieport = value; 
			}
		}
		
		/// <summary>
		/// 总净重.
		/// </summary>		
		public decimal? Num
		{
			get { return _num; }
			// Any decimal or null is accepted; neither this setter nor the total setters below
			// apply a range or sign check.
			set { _num = value; }
		}
		
		/// <summary>
		/// 备注.
		/// </summary>		
		public string Remark
		{
			get { return _remark; }
			set 
			{
				// Remark allows up to 100 characters, the widest limit in this class.
				if (value != null && value.Length > 100)
					throw new ArgumentOutOfRangeException("Invalid value for Remark", value, value.ToString());
					
				_remark = value; 
			}
		}
		
		/// <summary>
		/// TotalWeightn.
		/// </summary>		
		public decimal? TotalWeightn
		{
			get { return _total_weightn; }
			set { _total_weightn = value; }
		}
		
		/// <summary>
		/// TotalWeightc.
		/// </summary>		
		public decimal? TotalWeightc
		{
			get { return _total_weightc; }
			set { _total_weightc = value; }
		}
		
		/// <summary>
		/// TotalQty.
		/// </summary>		
		public decimal? TotalQty
		{
			get { return _total_qty; }
			set { _total_qty = value; }
		}
		
		/// <summary>
		/// TotalVolume.
		/// </summary>		
		public decimal? TotalVolume
		{
			get { return _total_volume; }
			set { _total_volume = value; }
		}
		
		/// <summary>
		/// 报关标识.
		/// </summary>		
		public int DeclareFlag
		{
			get { return _declareflag; }
			set { _declareflag = value; }
		}
		
		/// <summary>
		/// RelationFlag.
		/// </summary>		
		public int? RelationFlag
		{
			get { return _relation_flag; }
			set { _relation_flag = value; }
		}
		
		/// <summary>
		/// CreateBy.
		/// </summary>		
		public int? CreateBy
		{
			get { return _create_by; }
			set { _create_by = value; }
		}
		
		/// <summary>
		/// 创建时间.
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
		
		/// <summary>
		/// ModifyBy.
		/// </summary>		
		public int? ModifyBy
		{
			get { return _modify_by; }
			set { _modify_by = value; }
		}
		
		/// <summary>
		/// 撤销序号.
		/// </summary>		
		public string Rentry_Id
		{
			get { return _rentry_id; }
			set 
			{
				// Same inclusive pattern with a 30-character limit; on failure _rentry_id keeps
				// its earlier value.
				if (value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for REntry_Id", value, value.ToString());
					
				_rentry_id = value; 
			}
		}
		
		/// <summary>
		/// 所属公司.
		/// </summary>		
		public string company_id
		{
			get { return _company_id; }
			set { _company_id = value; }
		}
		
		/// <summary>
		/// 企业料件号.
		/// </summary>		
		public string G_No
		{
			get { return _G_No; }
			set { _G_No = value; }
		}
		
		/// <summary>
		/// 总量.
		/// </summary>		
		public decimal? Number
		{
			// The property is nullable even though the constructor starts the field at 0, so a
			// caller can still set it back to null.
			get { return _Number; }
			set { _Number = value; }
		}
		
		/// <summary>
		/// 剩余数量.
		/// </summary>		
		public decimal? Left_Number
		{
			// Stored independently of Number; nothing in this setter keeps Left_Number at or below
			// Number.
			get { return _Left_Number; }
			set { _Left_Number = value; }
		}
		
		/// <summary>
		/// 规格.
		/// </summary>		
		public string Model
		{
			get { return _Model; }
			set { _Model = value; }
		}
		/// <summary>
		/// id is an auto-property with its own hidden field, separate from StockId's _stock_id;
		/// setting one does not change the other.
		/// </summary>
		public int id { get; set; }

        /// <summary>
        /// ModelType, G_Name and DepoIn_No are auto-properties that the constructor does not
        /// assign, so they start null by the language default and have no length check.
        /// </summary>
        public string ModelType
        {
            get;
            set;
        }

        public string G_Name
        {
            get;
            set;
        }

        public string DepoIn_No
        {
            get;
            set;
        }
		#endregion
	}

	

}
