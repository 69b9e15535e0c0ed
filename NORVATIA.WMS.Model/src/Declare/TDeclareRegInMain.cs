/*
 * Holds the header values of one register record as a plain serializable data object, with a
 * private field per column behind a public property and no behaviour beyond storage. Every string
 * setter except company_id checks a maximum length: it accepts null, and it throws
 * ArgumentOutOfRangeException for longer text so the field keeps its old value. RegisterDate and
 * DeclareFlag are non-nullable and start at default(DateTime) and 0; every other field starts
 * null. Totals such as TotalQty and TotalWeightn are stored as supplied, and no link to detail
 * rows is computed here.
 */
using System;

namespace NORVATIA.WMS.Model.Declare
{
	/// <summary>
	/// Model object for table: TDeclareRegInMain
	/// </summary>
	[Serializable]
	public class TDeclareRegInMain
	{
		#region Private Members

		/// <summary>
		/// The private fields are written only through the constructor and the properties below; no
		/// other logic here touches them.
		/// </summary>
		private string _indepo_no;
		/// <summary>
		/// This field is non-nullable, so a record with no register date still reads a value:
		/// default(DateTime), which is DateTime.MinValue.
		/// </summary>
		private DateTime _registerdate;
		private string _business_no;
		private string _custcode;
		private string _custname;
		private string _entry_id;
		private string _trade_code;
		private string _trade_name;
		private string _ownerunit_name;
		private string _ownerunit_code;
		private string _contractno;
		private string _invoiceno;
		private string _depotname;
		private string _declarespace;
		private string _packing;
		private string _trademode;
		private string _depotcode;
		private string _ieport;
		/// <summary>
		/// Counts and totals are decimal?, so an unknown total is null rather than 0.
		/// </summary>
		private decimal? _num;
		private string _remark;
		private decimal? _total_weightn;
		private decimal? _total_weightc;
		private decimal? _total_qty;
		private decimal? _total_volume;
		/// <summary>
		/// This is a plain int, so unlike RelationFlag it cannot be null, and it starts at 0.
		/// </summary>
		private int _declareflag;
		private int? _relation_flag;
		private string _trademode_code;
		private string _ieport_code;
		private string _packing_code;
		private string _emsno;
		private DateTime? _declaredate;
		private string _rentry_id;
		private string _remark1;
		private string _remark2;
		private int? _create_by;
		private int? _modify_by;
		private DateTime? _create_dt;
		private DateTime? _modify_dt;
		/// <summary>
		/// This is the only string field whose property has no length check.
		/// </summary>
		private string _company_id;

		#endregion

		#region Constructors

		/// <summary>
		/// Puts every field into its empty state. RegisterDate gets default(DateTime) and
		/// DeclareFlag gets 0 because their types cannot hold null.
		/// </summary>
		public TDeclareRegInMain()
		{
            _indepo_no = null;
            _registerdate = default(System.DateTime);
            _business_no = null;
            _custcode = null;
            _custname = null;
            _entry_id = null;
            _trade_code = null;
            _trade_name = null;
            _ownerunit_name = null;
			_ownerunit_code = null;
            _contractno = null;
            _invoiceno = null;
            _depotname = null;
            _trademode = null;
            _declarespace = null;
            _packing = null;
            _depotcode = null;
            _ieport = null;
            _num = null;
            _remark = null;
            _total_weightn = null;
            _total_weightc = null;
            _total_qty = null;
            _total_volume = null;
            _declareflag = 0;
            _relation_flag = null;
            _remark1 = null;
            _remark2 = null;
            _create_by = null;
            _create_dt = null;
            _modify_dt = null;
            _modify_by = null;
			_trademode_code = null;
			_ieport_code = null;
			_packing_code = null;
			_emsno = null;
			_declaredate = null;
			_rentry_id = null;
			_company_id = null;

        }

		#endregion

		#region Properties

		/// <summary>
		/// Accepts null or at most 30 characters. A 31-character value throws
		/// ArgumentOutOfRangeException before assignment, so the object keeps its previous
		/// InDepoNo. The same pattern repeats for every checked string below, differing only in the
		/// limit.
		/// </summary>
		public string InDepoNo
		{
			set
			{
				if(value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for InDepoNo", value, value.ToString());

				_indepo_no = value;
			}
			get { return _indepo_no; }
		}

		/// <summary>
		/// There is no range check, so any DateTime, including MinValue, is stored.
		/// </summary>
		public DateTime RegisterDate
		{
			set { _registerdate = value; }
			get { return _registerdate; }
		}

		/// <summary>
		/// BusinessNo and CustCode both cap at 30 characters. Values are not trimmed first, so
		/// surrounding spaces count toward the limit.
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

		public string CustCode
		{
			set
			{
				if(value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for CustCode", value, value.ToString());

				_custcode = value;
			}
			get { return _custcode; }
		}

		/// <summary>
		/// The limit here is 50 characters: a 50-character name is stored, and a 51-character one
		/// throws.
		/// </summary>
		public string CustName
		{
			set
			{
				if(value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("Invalid value for CustName", value, value.ToString());

				_custname = value;
			}
			get { return _custname; }
		}

		/// <summary>
		/// EntryId allows 20 characters, whereas Rentry_Id further down allows 30.
		/// </summary>
		public string EntryId
		{
			set
			{
				if(value != null && value.Length > 20)
					throw new ArgumentOutOfRangeException("Invalid value for EntryId", value, value.ToString());

				_entry_id = value;
			}
			get { return _entry_id; }
		}

		public string TradeCode
		{
			set
			{
				if(value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for TradeCode", value, value.ToString());

				_trade_code = value;
			}
			get { return _trade_code; }
		}

		public string TradeName
		{
			set
			{
				if(value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("Invalid value for TradeName", value, value.ToString());

				_trade_name = value;
			}
			get { return _trade_name; }
		}

		public string OwnerUnitName
		{
			set
			{
				if(value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("Invalid value for OwnerUnitName", value, value.ToString());

				_ownerunit_name = value;
			}
			get { return _ownerunit_name; }
		}


		/// <summary>
		/// OwnerUnitCode allows 50 characters, the same as OwnerUnitName, while the other code
		/// properties here stop at 30.
		/// </summary>
		public string OwnerUnitCode
		{
			set
			{
				if(value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("Invalid value for OwnerUnitCode", value, value.ToString());

				_ownerunit_code = value;
			}
			get { return _ownerunit_code; }
		}

		public string ContractNo
		{
			set
			{
				if(value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("Invalid value for ContractNo", value, value.ToString());

				_contractno = value;
			}
			get { return _contractno; }
		}

		/// <summary>
		/// The InvoiceNo limit is 30, narrower than the 50 allowed for ContractNo.
		/// </summary>
		public string InvoiceNo
		{
			set
			{
				if(value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for InvoiceNo", value, value.ToString());

				_invoiceno = value;
			}
			get { return _invoiceno; }
		}

		public string DepotName
		{
			set
			{
				if(value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("Invalid value for DepotName", value, value.ToString());

				_depotname = value;
			}
			get { return _depotname; }
		}

		/// <summary>
		/// Field order in the class differs from property order. The setters are independent, so
		/// properties may be assigned in any order.
		/// </summary>
		public string TradeMode
		{
			set
			{
				if(value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for TradeMode", value, value.ToString());

				_trademode = value;
			}
			get { return _trademode; }
		}

		public string DeclareSpace
		{
			set
			{
				if(value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("Invalid value for DeclareSpace", value, value.ToString());

				_declarespace = value;
			}
			get { return _declarespace; }
		}

		public string Packing
		{
			set
			{
				if(value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for Packing", value, value.ToString());

				_packing = value;
			}
			get { return _packing; }
		}

		public string DepotCode
		{
			set
			{
				if(value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for DepotCode", value, value.ToString());

				_depotcode = value;
			}
			get { return _depotcode; }
		}

		public string IePort
		{
			set
			{
				if(value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for IePort", value, value.ToString());

				_ieport = value;
			}
			get { return _ieport; }
		}

		/// <summary>
		/// Num is stored without validation, and nothing here ties it to the number of detail rows.
		/// </summary>
		public decimal? Num
		{
			set { _num = value; }
			get { return _num; } 
		}


        /// <summary>
        /// 公司ID
        /// </summary>
        public String company_id
        { 
            // The getter and setter pass the value straight through, so any length, an empty
            // string or null is accepted.
            get{return _company_id;}
            set{_company_id = value;}
        }

		/// <summary>
		/// Remark, Remark1 and Remark2 each allow up to 100 characters.
		/// </summary>
		public string Remark
		{
			set
			{
                if (value != null && value.Length > 100)
					throw new ArgumentOutOfRangeException("Invalid value for Remark", value, value.ToString());

				_remark = value;
			}
			get { return _remark; }
		}
		
		/// <summary>
		/// Callers set the totals; the class never sums detail weights, quantities or volumes into
		/// them.
		/// </summary>
		public decimal? TotalWeightn
		{
			set { _total_weightn = value; }
			get { return _total_weightn; } 
		}
		
		public decimal? TotalWeightc
		{
			set { _total_weightc = value; }
			get { return _total_weightc; } 
		}
		
		public decimal? TotalQty
		{
			set { _total_qty = value; }
			get { return _total_qty; } 
		}
		
		public decimal? TotalVolume
		{
			set { _total_volume = value; }
			get { return _total_volume; } 
		}
		
		/// <summary>
		/// Any int is accepted, and the class defines no meaning for particular flag values.
		/// </summary>
		public int DeclareFlag
		{
			set { _declareflag = value; }
			get { return _declareflag; }
		}
		
		/// <summary>
		/// This is nullable, so it starts null rather than 0, unlike DeclareFlag.
		/// </summary>
		public int? RelationFlag
		{
			set { _relation_flag = value; }
			get { return _relation_flag; } 
		}
		
		public string Remark1
		{
			set
			{
				if(value != null && value.Length > 100)
					throw new ArgumentOutOfRangeException("Invalid value for Remark1", value, value.ToString());

				_remark1 = value;
			}
			get { return _remark1; }
		}

		public string Remark2
		{
			set
			{
				if(value != null && value.Length > 100)
					throw new ArgumentOutOfRangeException("Invalid value for Remark2", value, value.ToString());

				_remark2 = value;
			}
			get { return _remark2; }
		}
		
		/// <summary>
		/// Audit values are not filled in automatically; callers must set CreateBy, CreateDt,
		/// ModifyBy and ModifyDt themselves.
		/// </summary>
		public int? CreateBy
		{
			set { _create_by = value; }
			get { return _create_by; } 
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
		
		public int? ModifyBy
		{
			set { _modify_by = value; }
			get { return _modify_by; } 
		}

		/// <summary>
		/// The code properties for trade mode, port and packing each cap at 30 characters, matching
		/// their name counterparts.
		/// </summary>
		public string TradeModeCode
		{
			set
			{
				if(value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for TradeModeCode", value, value.ToString());

				_trademode_code = value;
			}
			get { return _trademode_code; }
		}

		public string IePortCode
		{
			set
			{
				if(value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for IePortCode", value, value.ToString());

				_ieport_code = value;
			}
			get { return _ieport_code; }
		}

		public string PackingCode
		{
			set
			{
				if(value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for PackingCode", value, value.ToString());

				_packing_code = value;
			}
			get { return _packing_code; }
		}

		/// <summary>
		/// The limit here is 30 characters.
		/// </summary>
		public string EmsNo
		{
			set
			{
				if(value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for EmsNo", value, value.ToString());

				_emsno = value;
			}
			get { return _emsno; }
		}

		/// <summary>
		/// This is nullable, so it can stay null, while RegisterDate always holds some value.
		/// </summary>
		public DateTime? DeclareDate
		{
			set { _declaredate = value; }
			get { return _declaredate; } 
		}

		/// <summary>
		/// The limit here is 30 characters, and the exception text refers to this property as
		/// REntry_Id.
		/// </summary>
		public string Rentry_Id
		{
			set
			{
				if(value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for REntry_Id", value, value.ToString());

				_rentry_id = value;
			}
			get { return _rentry_id; }
		}
		#endregion

	}
}
