using System;

namespace NORVATIA.WMS.Model.BaseData
{
	/// <summary>
	/// Object representation of Table:<c>T_CODE</c>.
	/// </summary>
	[Serializable]
	public class TCode
	{
		#region Constructors

		/// <summary>
		/// Initialize all column Field to Default values.
		/// </summary>
		public TCode()
		{
			_codetype = null;
			_code_id = null;
			_code_name = null;
			_parent_code_id = null;
			// IsActive starts at 0 and SortNo starts at null, so an unset sort number stays
			// distinguishable from 0.
			_is_active = 0;
			_sort_no = default(System.Nullable<int>);
			_remark1 = null;
			_remark2 = null;
			_remark3 = null;
			_company_id = null;
		}

		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the Codetype value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the Codetype value
		/// of <c>T_CODE</c>.<c>codetype</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=20
		/// </para>
		/// </value>
		public string Codetype
		{
			get { return _codetype;}
			set 
			{
				// Null passes. Longer than 20 characters throws, and the old value is kept because
				// the assignment below is skipped.
				if (value != null && value.Length > 20)
					throw new ArgumentOutOfRangeException("Invalid value for Codetype", value, value.ToString());
				_codetype = value;
			}
		}

		/// <summary>
		/// Gets or sets the CodeId value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the CodeId value
		/// of <c>T_CODE</c>.<c>code_id</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Required, Max.Length=20
		/// </para>
		/// </value>
		public string CodeId
		{
			get { return _code_id;}
			set 
			{
				// Same 20-character limit as Codetype. A 20-character code is accepted and a
				// 21-character one is rejected.
				if (value != null && value.Length > 20)
					throw new ArgumentOutOfRangeException("Invalid value for CodeId", value, value.ToString());
				_code_id = value;
			}
		}

		/// <summary>
		/// Gets or sets the CodeName value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the CodeName value
		/// of <c>T_CODE</c>.<c>code_name</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=50
		/// </para>
		/// </value>
		public string CodeName
		{
			get { return _code_name;}
			set 
			{
				// The limit is 50 characters, with the same throw-before-assign order as the other
				// setters.
				if (value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("Invalid value for CodeName", value, value.ToString());
				_code_name = value;
			}
		}

		/// <summary>
		/// Gets or sets the ParentCodeId value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the ParentCodeId value
		/// of <c>T_CODE</c>.<c>parent_code_id</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=20
		/// </para>
		/// </value>
		public string ParentCodeId
		{
			get { return _parent_code_id;}
			set 
			{
				// Same 20-character limit as CodeId, so any CodeId value also fits here.
				if (value != null && value.Length > 20)
					throw new ArgumentOutOfRangeException("Invalid value for ParentCodeId", value, value.ToString());
				_parent_code_id = value;
			}
		}

		/// <summary>
		/// Gets or sets the IsActive value.
		/// </summary>
		/// <value>
		/// A value type of <c>int</c> that represents the IsActive value
		/// of <c>T_CODE</c>.<c>is_active</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Required, Max.Length=10
		/// </para>
		/// </value>
		public int IsActive
		{
			get { return _is_active;}
			// A plain int with no range check, so any value is stored.
			set { _is_active = value;}
		}

		/// <summary>
		/// Gets or sets the SortNo value.
		/// </summary>
		/// <value>
		/// A reference type of <c>Nullable&lt;int&gt;</c> that represents the SortNo value
		/// of <c>T_CODE</c>.<c>sort_no</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=10
		/// </para>
		/// </value>
		public System.Nullable<int> SortNo
		{
			get { return _sort_no;}
			// Nullable; null means no sort position was given.
			set { _sort_no = value;}
		}

		/// <summary>
		/// Gets or sets the Remark1 value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the Remark1 value
		/// of <c>T_CODE</c>.<c>remark1</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=250
		/// </para>
		/// </value>
		public string Remark1
		{
			get { return _remark1;}
			set 
			{
				// The limit is 250 characters. A value of 250 is stored and 251 throws.
				if (value != null && value.Length > 250)
					throw new ArgumentOutOfRangeException("Invalid value for Remark1", value, value.ToString());
				_remark1 = value;
			}
		}

		/// <summary>
		/// Gets or sets the Remark2 value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the Remark2 value
		/// of <c>T_CODE</c>.<c>remark2</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=250
		/// </para>
		/// </value>
		public string Remark2
		{
			get { return _remark2;}
			set 
			{
				if (value != null && value.Length > 250)
					throw new ArgumentOutOfRangeException("Invalid value for Remark2", value, value.ToString());
				_remark2 = value;
			}
		}

		/// <summary>
		/// Gets or sets the Remark3 value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the Remark3 value
		/// of <c>T_CODE</c>.<c>remark3</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=250
		/// </para>
		/// </value>
		public string Remark3
		{
			get { return _remark3;}
			set 
			{
				if (value != null && value.Length > 250)
					throw new ArgumentOutOfRangeException("Invalid value for Remark3", value, value.ToString());
				_remark3 = value;
			}
		}

		/// <summary>
		/// Gets or sets the company_id value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the company_id value
		/// of <c>T_CODE</c>.<c>company_id</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=250
		/// </para>
		/// </value>
		public string company_id
		{
			get { return _company_id;}
			set 
			{
				// The 250-character limit here is wider than the limits of the other code fields
				// in this class.
				if (value != null && value.Length > 250)
					throw new ArgumentOutOfRangeException("Invalid value for company_id", value, value.ToString());
				_company_id = value;
			}
		}

		#endregion

		#region Private Fields
		private string _codetype;
		private string _code_id;
		private string _code_name;
		private string _parent_code_id;
		private int _is_active;
		private System.Nullable<int> _sort_no;
		private string _remark1;
		private string _remark2;
		private string _remark3;
		private string _company_id;
		#endregion
	}
}
