using System;

namespace NORVATIA.WMS.Model.BaseData
{
	/// <summary>
	/// Object representation of Table:<c>T_DEPOT_INFO</c>.
	/// </summary>
	[Serializable]
	public class TDepotInfo
	{
		#region Constructors

		/// <summary>
		/// Initialize all column Field to Default values.
		/// </summary>
		public TDepotInfo()
		{
			// The constructor sets every field to 0 or null, so a fresh depot has no code, name or
			// audit data.
			_id = 0;
			_depotcode = null;
			_depotname = null;
			_depotfullname = null;
			_address = null;
			_tel = null;
			_mobilenum = null;
			_email = null;
			_fax = null;
			_remark = null;
			_remark1 = null;
			_remark2 = null;
			_create_by = default(System.Nullable<int>);
			_modify_by = default(System.Nullable<int>);
			_create_dt = default(System.Nullable<System.DateTime>);
			_modify_dt = default(System.Nullable<System.DateTime>);
		}

		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the Id value.
		/// </summary>
		/// <value>
		/// A value type of <c>int</c> that represents the Id value
		/// of <c>T_DEPOT_INFO</c>.<c>ID</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Required, Max.Length=10
		/// </para>
		/// </value>
		public int Id
		{
			get { return _id;}
			set { _id = value;}
		}

		/// <summary>
		/// Gets or sets the DepotCode value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the DepotCode value
		/// of <c>T_DEPOT_INFO</c>.<c>DEPOT_CODE</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=30
		/// </para>
		/// </value>
		public string DepotCode
		{
			get { return _depotcode;}
			set 
			{
				// The limit is 30 characters. A 30-character code is stored and a 31-character one
				// throws.
				if (value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for DepotCode", value, value.ToString());
				_depotcode = value;
			}
		}

		/// <summary>
		/// Gets or sets the DepotName value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the DepotName value
		/// of <c>T_DEPOT_INFO</c>.<c>DEPOT_NAME</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=50
		/// </para>
		/// </value>
		public string DepotName
		{
			get { return _depotname;}
			set 
			{
				// The limit is 50 characters, and the exception is raised before the assignment.
				if (value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("Invalid value for DepotName", value, value.ToString());
				_depotname = value;
			}
		}

		/// <summary>
		/// Gets or sets the DepotFullName value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the DepotFullName value
		/// of <c>T_DEPOT_INFO</c>.<c>DEPOT_FULL_NAME</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=80
		/// </para>
		/// </value>
		public string DepotFullName
		{
			get { return _depotfullname;}
			set 
			{
				// The limit is 80 characters, wider than the 50 allowed for DepotName.
				if (value != null && value.Length > 80)
					throw new ArgumentOutOfRangeException("Invalid value for DepotFullName", value, value.ToString());
				_depotfullname = value;
			}
		}

		/// <summary>
		/// Gets or sets the Address value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the Address value
		/// of <c>T_DEPOT_INFO</c>.<c>ADDRESS</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=120
		/// </para>
		/// </value>
		public string Address
		{
			get { return _address;}
			set 
			{
				// The limit is 120 characters, the widest text field in this class.
				if (value != null && value.Length > 120)
					throw new ArgumentOutOfRangeException("Invalid value for Address", value, value.ToString());
				_address = value;
			}
		}

		/// <summary>
		/// Gets or sets the Tel value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the Tel value
		/// of <c>T_DEPOT_INFO</c>.<c>TEL</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=50
		/// </para>
		/// </value>
		public string Tel
		{
			get { return _tel;}
			set 
			{
				// Tel, MobileNum, Email and Fax all share a 50-character limit.
				if (value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("Invalid value for Tel", value, value.ToString());
				_tel = value;
			}
		}

		/// <summary>
		/// Gets or sets the MobileNum value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the MobileNum value
		/// of <c>T_DEPOT_INFO</c>.<c>MOBILE_NUM</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=50
		/// </para>
		/// </value>
		public string MobileNum
		{
			get { return _mobilenum;}
			set 
			{
				// The limit is 50 characters. Null passes.
				if (value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("Invalid value for MobileNum", value, value.ToString());
				_mobilenum = value;
			}
		}

		/// <summary>
		/// Gets or sets the Email value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the Email value
		/// of <c>T_DEPOT_INFO</c>.<c>EMAIL</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=50
		/// </para>
		/// </value>
		public string Email
		{
			get { return _email;}
			set 
			{
				// Only the length is checked, so any format up to 50 characters is accepted.
				if (value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("Invalid value for Email", value, value.ToString());
				_email = value;
			}
		}

		/// <summary>
		/// Gets or sets the Fax value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the Fax value
		/// of <c>T_DEPOT_INFO</c>.<c>FAX</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=50
		/// </para>
		/// </value>
		public string Fax
		{
			get { return _fax;}
			set 
			{
				// The limit is 50 characters.
				if (value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("Invalid value for Fax", value, value.ToString());
				_fax = value;
			}
		}

		/// <summary>
		/// Gets or sets the Remark value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the Remark value
		/// of <c>T_DEPOT_INFO</c>.<c>REMARK</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=50
		/// </para>
		/// </value>
		public string Remark
		{
			get { return _remark;}
			set 
			{
				// Remark, Remark1 and Remark2 are each limited to 50 characters.
				if (value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("Invalid value for Remark", value, value.ToString());
				_remark = value;
			}
		}

		/// <summary>
		/// Gets or sets the Remark1 value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the Remark1 value
		/// of <c>T_DEPOT_INFO</c>.<c>remark1</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=50
		/// </para>
		/// </value>
		public string Remark1
		{
			get { return _remark1;}
			set 
			{
				// The limit is 50 characters.
				if (value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("Invalid value for Remark1", value, value.ToString());
				_remark1 = value;
			}
		}

		/// <summary>
		/// Gets or sets the Remark2 value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the Remark2 value
		/// of <c>T_DEPOT_INFO</c>.<c>Remark2</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=50
		/// </para>
		/// </value>
		public string Remark2
		{
			get { return _remark2;}
			set 
			{
				// The limit is 50 characters.
				if (value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("Invalid value for Remark2", value, value.ToString());
				_remark2 = value;
			}
		}

		/// <summary>
		/// Gets or sets the CreateBy value.
		/// </summary>
		/// <value>
		/// A reference type of <c>Nullable&lt;int&gt;</c> that represents the CreateBy value
		/// of <c>T_DEPOT_INFO</c>.<c>Create_By</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=10
		/// </para>
		/// </value>
		public System.Nullable<int> CreateBy
		{
			get { return _create_by;}
			// Nullable int; null means no creator is recorded.
			set { _create_by = value;}
		}

		/// <summary>
		/// Gets or sets the ModifyBy value.
		/// </summary>
		/// <value>
		/// A reference type of <c>Nullable&lt;int&gt;</c> that represents the ModifyBy value
		/// of <c>T_DEPOT_INFO</c>.<c>Modify_By</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=10
		/// </para>
		/// </value>
		public System.Nullable<int> ModifyBy
		{
			get { return _modify_by;}
			set { _modify_by = value;}
		}

		/// <summary>
		/// Gets or sets the CreateDt value.
		/// </summary>
		/// <value>
		/// A reference type of <c>Nullable&lt;System.DateTime&gt;</c> that represents the CreateDt value
		/// of <c>T_DEPOT_INFO</c>.<c>Create_DT</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=10
		/// </para>
		/// </value>
		public System.Nullable<System.DateTime> CreateDt
		{
			get { return _create_dt;}
			// Nullable; null means no creation time is recorded.
			set { _create_dt = value;}
		}

		/// <summary>
		/// Gets or sets the ModifyDt value.
		/// </summary>
		/// <value>
		/// A reference type of <c>Nullable&lt;System.DateTime&gt;</c> that represents the ModifyDt value
		/// of <c>T_DEPOT_INFO</c>.<c>Modify_DT</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=10
		/// </para>
		/// </value>
		public System.Nullable<System.DateTime> ModifyDt
		{
			get { return _modify_dt;}
			set { _modify_dt = value;}
		}

		#endregion

		#region Private Fields
		private int _id;
		private string _depotcode;
		private string _depotname;
		private string _depotfullname;
		private string _address;
		private string _tel;
		private string _mobilenum;
		private string _email;
		private string _fax;
		private string _remark;
		private string _remark1;
		private string _remark2;
		private System.Nullable<int> _create_by;
		private System.Nullable<int> _modify_by;
		private System.Nullable<System.DateTime> _create_dt;
		private System.Nullable<System.DateTime> _modify_dt;
		#endregion
	}
}
