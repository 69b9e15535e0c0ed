using System;

namespace NORVATIA.WMS.Model.BaseData
{
	/// <summary>
	/// Object representation of Table:<c>T_CODE_TYPE</c>.
	/// </summary>
	[Serializable]
	public class TCodeType
	{
		#region Constructors

		/// <summary>
		/// Initialize all column Field to Default values.
		/// </summary>
		public TCodeType()
		{
			// All fields start empty. The audit dates and users are nullable, so they stay null
			// until assigned.
			_codetype_id = null;
			_codetype_name = null;
			_description = null;
			_create_dt = default(System.Nullable<System.DateTime>);
			_modify_dt = default(System.Nullable<System.DateTime>);
			_create_by = default(System.Nullable<int>);
			_modify_by = default(System.Nullable<int>);
			_remark1 = null;
		}

		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the CodeTypeId value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the CodeTypeId value
		/// of <c>T_CODE_TYPE</c>.<c>CodeType_Id</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Required, Max.Length=20
		/// </para>
		/// </value>
		public string CodeTypeId
		{
			get { return _codetype_id;}
			set 
			{
				// The limit is 20 characters, the same as TCode.Codetype, so ids from this table
				// fit that column.
				if (value != null && value.Length > 20)
					throw new ArgumentOutOfRangeException("Invalid value for CodeTypeId", value, value.ToString());
				_codetype_id = value;
			}
		}

		/// <summary>
		/// Gets or sets the CodeTypeName value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the CodeTypeName value
		/// of <c>T_CODE_TYPE</c>.<c>CodeType_Name</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=50
		/// </para>
		/// </value>
		public string CodeTypeName
		{
			get { return _codetype_name;}
			set 
			{
				// The limit is 50 characters. The value is only stored when the check passes.
				if (value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("Invalid value for CodeTypeName", value, value.ToString());
				_codetype_name = value;
			}
		}

		/// <summary>
		/// Gets or sets the Description value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the Description value
		/// of <c>T_CODE_TYPE</c>.<c>description</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=200
		/// </para>
		/// </value>
		public string Description
		{
			get { return _description;}
			set 
			{
				// The limit is 200 characters, so a 201-character description throws.
				if (value != null && value.Length > 200)
					throw new ArgumentOutOfRangeException("Invalid value for Description", value, value.ToString());
				_description = value;
			}
		}

		/// <summary>
		/// Gets or sets the CreateDt value.
		/// </summary>
		/// <value>
		/// A reference type of <c>Nullable&lt;System.DateTime&gt;</c> that represents the CreateDt value
		/// of <c>T_CODE_TYPE</c>.<c>Create_DT</c> column.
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
		/// of <c>T_CODE_TYPE</c>.<c>Modify_DT</c> column.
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
		/// of <c>T_CODE_TYPE</c>.<c>Create_By</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=10
		/// </para>
		/// </value>
		public System.Nullable<int> CreateBy
		{
			get { return _create_by;}
			// CreateBy and ModifyBy are nullable ints here, while TGProperty uses strings for the
			// same names.
			set { _create_by = value;}
		}

		/// <summary>
		/// Gets or sets the ModifyBy value.
		/// </summary>
		/// <value>
		/// A reference type of <c>Nullable&lt;int&gt;</c> that represents the ModifyBy value
		/// of <c>T_CODE_TYPE</c>.<c>Modify_By</c> column.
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
		/// Gets or sets the Remark1 value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the Remark1 value
		/// of <c>T_CODE_TYPE</c>.<c>Remark1</c> column.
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
				// The limit is 250 characters, checked the same way as TCode remarks.
				if (value != null && value.Length > 250)
					throw new ArgumentOutOfRangeException("Invalid value for Remark1", value, value.ToString());
				_remark1 = value;
			}
		}

		#endregion

		#region Private Fields
		private string _codetype_id;
		private string _codetype_name;
		private string _description;
		private System.Nullable<System.DateTime> _create_dt;
		private System.Nullable<System.DateTime> _modify_dt;
		private System.Nullable<int> _create_by;
		private System.Nullable<int> _modify_by;
		private string _remark1;
		#endregion
	}
}
