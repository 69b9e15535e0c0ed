using System;

namespace NORVATIA.WMS.Model.BaseData
{
	/// <summary>
	/// Object representation of Table:<c>T_GPROPERTY</c>.
	/// </summary>
	[Serializable]
	public class TGProperty
	{
		#region Constructors

		/// <summary>
		/// Initialize all column Field to Default values.
		/// </summary>
		public TGProperty()
		{
			// Nullable ints start with no value, and the string audit users start at null.
			_id = 0;
			_g_type = null;
			_item_c = null;
			_item_e = null;
			_is_empty = default(System.Nullable<int>);
			_sort_no = default(System.Nullable<int>);
			_create_dt = default(System.Nullable<System.DateTime>);
			_modify_dt = default(System.Nullable<System.DateTime>);
			_create_by = null;
			_modify_by = null;
			_g_type_name = null;
			_is_group = default(System.Nullable<int>);
		}

		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the Id value.
		/// </summary>
		/// <value>
		/// A value type of <c>int</c> that represents the Id value
		/// of <c>T_GPROPERTY</c>.<c>ID</c> column.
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
		/// Gets or sets the GType value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the GType value
		/// of <c>T_GPROPERTY</c>.<c>G_Type</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=30
		/// </para>
		/// </value>
		public string GType
		{
			get { return _g_type;}
			set 
			{
				// GType, ItemC and ItemE each accept up to 30 characters.
				if (value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for GType", value, value.ToString());
				_g_type = value;
			}
		}

		/// <summary>
		/// Gets or sets the ItemC value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the ItemC value
		/// of <c>T_GPROPERTY</c>.<c>Item_C</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=30
		/// </para>
		/// </value>
		public string ItemC
		{
			get { return _item_c;}
			set 
			{
				// The limit is 30 characters.
				if (value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for ItemC", value, value.ToString());
				_item_c = value;
			}
		}

		/// <summary>
		/// Gets or sets the ItemE value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the ItemE value
		/// of <c>T_GPROPERTY</c>.<c>Item_E</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=30
		/// </para>
		/// </value>
		public string ItemE
		{
			get { return _item_e;}
			set 
			{
				// The limit is 30 characters.
				if (value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for ItemE", value, value.ToString());
				_item_e = value;
			}
		}

		/// <summary>
		/// Gets or sets the IsEmpty value.
		/// </summary>
		/// <value>
		/// A reference type of <c>Nullable&lt;int&gt;</c> that represents the IsEmpty value
		/// of <c>T_GPROPERTY</c>.<c>Is_Empty</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=10
		/// </para>
		/// </value>
		public System.Nullable<int> IsEmpty
		{
			get { return _is_empty;}
			// Nullable int; null is distinct from 0.
			set { _is_empty = value;}
		}

		/// <summary>
		/// Gets or sets the SortNo value.
		/// </summary>
		/// <value>
		/// A reference type of <c>Nullable&lt;int&gt;</c> that represents the SortNo value
		/// of <c>T_GPROPERTY</c>.<c>Sort_No</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=10
		/// </para>
		/// </value>
		public System.Nullable<int> SortNo
		{
			get { return _sort_no;}
			set { _sort_no = value;}
		}

		/// <summary>
		/// Gets or sets the CreateDt value.
		/// </summary>
		/// <value>
		/// A reference type of <c>Nullable&lt;System.DateTime&gt;</c> that represents the CreateDt value
		/// of <c>T_GPROPERTY</c>.<c>Create_DT</c> column.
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
		/// of <c>T_GPROPERTY</c>.<c>Modify_DT</c> column.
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
		/// A reference type of <c>string</c> that represents the CreateBy value
		/// of <c>T_GPROPERTY</c>.<c>Create_By</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=20
		/// </para>
		/// </value>
		public string CreateBy
		{
			get { return _create_by;}
			set 
			{
				// Here CreateBy is text limited to 20 characters, not the int used elsewhere.
				if (value != null && value.Length > 20)
					throw new ArgumentOutOfRangeException("Invalid value for CreateBy", value, value.ToString());
				_create_by = value;
			}
		}

		/// <summary>
		/// Gets or sets the ModifyBy value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the ModifyBy value
		/// of <c>T_GPROPERTY</c>.<c>Modify_By</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=20
		/// </para>
		/// </value>
		public string ModifyBy
		{
			get { return _modify_by;}
			set 
			{
				// The limit is 20 characters.
				if (value != null && value.Length > 20)
					throw new ArgumentOutOfRangeException("Invalid value for ModifyBy", value, value.ToString());
				_modify_by = value;
			}
		}

		/// <summary>
		/// Gets or sets the GTypeName value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the GTypeName value
		/// of <c>T_GPROPERTY</c>.<c>G_TypeName</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=50
		/// </para>
		/// </value>
		public string GTypeName
		{
			get { return _g_type_name;}
			// This setter stores any length.
			set { _g_type_name = value;}
		}

		/// <summary>
		/// Gets or sets the Is_Group value.
		/// </summary>
		/// <value>
		/// A reference type of <c>Nullable&lt;int&gt;</c> that represents the Is_Group value
		/// of <c>T_GPROPERTY</c>.<c>is_group</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=10
		/// </para>
		/// </value>
		public System.Nullable<int> Is_Group
		{
			get { return _is_group;}
			// Nullable int; null means unset.
			set { _is_group = value;}
		}

		#endregion

		#region Private Fields
		private int _id;
		private string _g_type;
		private string _item_c;
		private string _item_e;
		private System.Nullable<int> _is_empty;
		private System.Nullable<int> _sort_no;
		private System.Nullable<System.DateTime> _create_dt;
		private System.Nullable<System.DateTime> _modify_dt;
		private string _create_by;
		private string _modify_by;
		private string _g_type_name;
		private System.Nullable<int> _is_group;
		#endregion
	}
}
