/*
 * Holds the header of a depot declaration as a serializable object with public properties over
 * private fields. The constructor leaves ZhId at 0 and every other field null, including five
 * nullable dates. Each string setter enforces an inclusive maximum length: 20 for EntryId, 50 for
 * DepotName and CustName, and 30 for the rest. A value over the limit throws
 * ArgumentOutOfRangeException before the field is written, while the int and date setters accept
 * any value.
 */
using System; 

namespace NORVATIA.WMS.Model.Declare 
{
	/// <summary>
	/// The TDepotDeclareMain object model of the database table.
	/// </summary>
	[Serializable()]
	public class TDepotDeclareMain
	{
		#region Private Fields
		/// <summary>
		/// Non-nullable int, so a header never assigned a ZhId reads 0; TDepotDeclareDetail has a
		/// property with the same name and type.
		/// </summary>
		private int _zh_id;
		private string _depoin_no;
		/// <summary>
		/// _registerdate, _regindate and _declare_date are three separate nullable dates; none is
		/// derived from another, so each must be set on its own.
		/// </summary>
		private DateTime? _registerdate;
		private string _business_no;
		private string _custcode;
		private string _custname;
		private string _depotcode;
		private string _depotname;
		private string _entry_id;
		private string _contractno;
		private string _order_no;
		private string _invoiceno;
		private string _regin_no;
		private DateTime? _regindate;
		private string _regin_type;
		private string _g_typecode;
		private int? _create_by;
		private int? _modify_by;
		private DateTime? _create_dt;
		private DateTime? _modify_dt;
		private DateTime? _declare_date;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Every assignment equals the language default for its field, so the constructor gives the
		/// same state as leaving fields unassigned.
		/// </summary>
		public TDepotDeclareMain() 
		{
			_zh_id = 0;
			_depoin_no = null;
			_registerdate = null;
			_business_no = null;
			_custcode = null;
			_custname = null;
			_depotcode = null;
			_depotname = null;
			_entry_id = null;
			_contractno = null;
			_order_no = null;
			_invoiceno = null;
			_regin_no = null;
			_regindate = null;
			_regin_type = null;
			_g_typecode = null;
			_create_by = null;
			_modify_by = null;
			_create_dt = null;
			_modify_dt = null;
			_declare_date = null;
		}
		#endregion
		
		#region Public Properties 
		 
		/// <summary>
		/// 打印序号.
		/// </summary>		
		public int ZhId
		{
			get { return _zh_id; }
			set { _zh_id = value; }
		}
		
		/// <summary>
		/// 出库单号.
		/// </summary>		
		public string DepoInNo
		{
			get { return _depoin_no; }
			set 
			{
				// A 30-character value is stored; a 31-character one throws and _depoin_no keeps
				// its earlier value.
				if (value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for DepoInNo", value, value.ToString());
					
				_depoin_no = value; 
			}
		}
		
		/// <summary>
		/// 预约日期.
		/// </summary>		
		public DateTime? RegisterDate
		{
			get { return _registerdate; }
			set { _registerdate = value; }
		}
		
		/// <summary>
		/// 预约编号.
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
		/// 仓库代码.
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
				// Names get 50 characters while the matching codes get 30, so DepotName accepts
				// values that DepotCode would reject.
				if (value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("Invalid value for DepotName", value, value.ToString());
					
				_depotname = value; 
			}
		}
		
		/// <summary>
		/// 客户代码.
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
				// EntryId has the tightest limit in this class, 20 characters, the same as EntryId
				// in TDeclareStockMain.
				if (value != null && value.Length > 20)
					throw new ArgumentOutOfRangeException("Invalid value for EntryId", value, value.ToString());
					
				_entry_id = value; 
			}
		}
		
		/// <summary>
		/// 合同单号.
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
		/// 订单号.
		/// </summary>		
		public string OrderNo
		{
			get { return _order_no; }
			set 
			{
				if (value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for OrderNo", value, value.ToString());
					
				_order_no = value; 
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
		/// 入库申报.
		/// </summary>		
		public string RegInNo
		{
			get { return _regin_no; }
			set 
			{
				if (value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for RegInNo", value, value.ToString());
					
				_regin_no = value; 
			}
		}
		
		/// <summary>
		/// 申报日期.
		/// </summary>		
		public DateTime? RegInDate
		{
			get { return _regindate; }
			// Stored apart from DeclareDate; setting one does not update the other.
			set { _regindate = value; }
		}
		
		/// <summary>
		/// 监管方式.
		/// </summary>		
		public string RegInType
		{
			get { return _regin_type; }
			set 
			{
				if (value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for RegInType", value, value.ToString());
					
				_regin_type = value; 
			}
		}
		
		/// <summary>
		/// 货物类型.
		/// </summary>		
		public string GTypeCode
		{
			get { return _g_typecode; }
			set 
			{
				if (value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for GTypeCode", value, value.ToString());
					
				_g_typecode = value; 
			}
		}
		
		/// <summary>
		/// CreateBy.
		/// </summary>		
		public int? CreateBy
		{
			// Audit ids are nullable ints and the timestamps nullable DateTimes, all null until a
			// caller sets them.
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
		
		/// <summary>
		/// 申报日期.
		/// </summary>		
		public DateTime? DeclareDate
		{
			// Like the other dates, starts null and accepts any DateTime or null without checks.
			get { return _declare_date; }
			set { _declare_date = value; }
		}
		#endregion
	}

	

}
