using System;

namespace NORVATIA.WMS.Model.BaseData
{
	/// <summary>
	/// Object representation of Table:<c>T_CUST</c>.
	/// </summary>
	[Serializable]
	public class TCust
	{
		#region Constructors

		/// <summary>
		/// Initialize all column Field to Default values.
		/// </summary>
		public TCust()
		{
			// Id and DelFlag start at 0 and everything else starts at null or no value.
			_id = 0;
			_custcode = null;
			_custname_c = null;
			_custname_e = null;
			_parent_custcode = null;
			_create_dt = default(System.Nullable<System.DateTime>);
			_modify_dt = default(System.Nullable<System.DateTime>);
			_create_by = default(System.Nullable<int>);
			_modify_by = default(System.Nullable<int>);
			_del_flag = 0;
			_parent_custname = null;
			_EmsNo = null;
			_company_id = null;
		}

		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the Id value.
		/// </summary>
		/// <value>
		/// A value type of <c>int</c> that represents the Id value
		/// of <c>T_CUST</c>.<c>ID</c> column.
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
		/// Gets or sets the CustCode value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the CustCode value
		/// of <c>T_CUST</c>.<c>Cust_Code</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=20
		/// </para>
		/// </value>
		public string CustCode
		{
			get { return _custcode;}
			set 
			{
				// Null passes. A 21-character code throws before the field is touched.
				if (value != null && value.Length > 20)
					throw new ArgumentOutOfRangeException("Invalid value for CustCode", value, value.ToString());
				_custcode = value;
			}
		}

		/// <summary>
		/// Gets or sets the CustNameC value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the CustNameC value
		/// of <c>T_CUST</c>.<c>Cust_Name_C</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=50
		/// </para>
		/// </value>
		public string CustNameC
		{
			get { return _custname_c;}
			set 
			{
				// The Chinese and English names share a 50-character limit.
				if (value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("Invalid value for CustNameC", value, value.ToString());
				_custname_c = value;
			}
		}

		/// <summary>
		/// Gets or sets the CustNameE value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the CustNameE value
		/// of <c>T_CUST</c>.<c>Cust_Name_E</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=50
		/// </para>
		/// </value>
		public string CustNameE
		{
			get { return _custname_e;}
			set 
			{
				if (value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("Invalid value for CustNameE", value, value.ToString());
				_custname_e = value;
			}
		}

		/// <summary>
		/// Gets or sets the ParentCustCode value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the ParentCustCode value
		/// of <c>T_CUST</c>.<c>Parent_Cust_Code</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=20
		/// </para>
		/// </value>
		public string ParentCustCode
		{
			get { return _parent_custcode;}
			set 
			{
				// The limit of 20 characters matches CustCode, so any CustCode can be used as a
				// parent code.
				if (value != null && value.Length > 20)
					throw new ArgumentOutOfRangeException("Invalid value for ParentCustCode", value, value.ToString());
				_parent_custcode = value;
			}
		}

		/// <summary>
		/// Gets or sets the CreateDt value.
		/// </summary>
		/// <value>
		/// A reference type of <c>Nullable&lt;System.DateTime&gt;</c> that represents the CreateDt value
		/// of <c>T_CUST</c>.<c>Create_DT</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=10
		/// </para>
		/// </value>
		public System.Nullable<System.DateTime> CreateDt
		{
			get { return _create_dt;}
			set { _create_dt = value;}
		}

		/// <summary>
		/// Gets or sets the ModifyDt value.
		/// </summary>
		/// <value>
		/// A reference type of <c>Nullable&lt;System.DateTime&gt;</c> that represents the ModifyDt value
		/// of <c>T_CUST</c>.<c>Modify_DT</c> column.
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

		/// <summary>
		/// Gets or sets the CreateBy value.
		/// </summary>
		/// <value>
		/// A reference type of <c>Nullable&lt;int&gt;</c> that represents the CreateBy value
		/// of <c>T_CUST</c>.<c>Create_By</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=10
		/// </para>
		/// </value>
		public System.Nullable<int> CreateBy
		{
			get { return _create_by;}
			set { _create_by = value;}
		}

		/// <summary>
		/// Gets or sets the ModifyBy value.
		/// </summary>
		/// <value>
		/// A reference type of <c>Nullable&lt;int&gt;</c> that represents the ModifyBy value
		/// of <c>T_CUST</c>.<c>Modify_By</c> column.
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
		/// Gets or sets the DelFlag value.
		/// </summary>
		/// <value>
		/// A value type of <c>int</c> that represents the DelFlag value
		/// of <c>T_CUST</c>.<c>Del_Flag</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Required, Max.Length=10
		/// </para>
		/// </value>
		public int DelFlag
		{
			get { return _del_flag;}
			// A non-nullable int, so a new instance has 0 unless it is set. No range check is
			// applied.
			set { _del_flag = value;}
		}

		/// <summary>
		/// Gets or sets the ParentCustName value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the ParentCustName value
		/// of <c>T_CUST</c>.<c>parent_cust_name</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=50
		/// </para>
		/// </value>
		public string ParentCustName
		{
			get { return _parent_custname;}
			// Unlike the names above, this setter stores any length.
			set { _parent_custname = value;}
		}

		/// <summary>
		/// Gets or sets the EmsNo value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the EmsNo value
		/// of <c>T_CUST</c>.<c>Ems_No</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=100
		/// </para>
		/// </value>
		public string EmsNo
		{
			get { return _EmsNo;}
			// This setter stores any length.
			set { _EmsNo = value;}
		}

		/// <summary>
		/// Gets or sets the company_id value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the company_id value
		/// of <c>T_CUST</c>.<c>company_id</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=50
		/// </para>
		/// </value>
		public string company_id
		{
			get { return _company_id;}
			// This setter stores any length.
			set { _company_id = value;}
		}

		#endregion

		#region Private Fields
		private int _id;
		private string _custcode;
		private string _custname_c;
		private string _custname_e;
		private string _parent_custcode;
		private System.Nullable<System.DateTime> _create_dt;
		private System.Nullable<System.DateTime> _modify_dt;
		private System.Nullable<int> _create_by;
		private System.Nullable<int> _modify_by;
		private int _del_flag;
		private string _parent_custname;
		private string _EmsNo;
		private string _company_id;
		#endregion
	}
}
