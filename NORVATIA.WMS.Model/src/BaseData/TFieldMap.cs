using System;

namespace NORVATIA.WMS.Model.BaseData
{
	/// <summary>
	/// Object representation of Table:<c>T_FIELD_MAP</c>.
	/// </summary>
	[Serializable]
	public class TFieldMap
	{
		#region Constructors

		/// <summary>
		/// Initialize all column Field to Default values.
		/// </summary>
		public TFieldMap()
		{
			// RequiredField starts at 0 and all text fields start at null.
			_tablename = null;
			_tempfield = null;
			_mapfield = null;
			_mapfieldtype = null;
			_requiredfield = 0;
			_remark = null;
		}

		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the TableName value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the TableName value
		/// of <c>T_FIELD_MAP</c>.<c>TABLE_NAME</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=50
		/// </para>
		/// </value>
		public string TableName
		{
			get { return _tablename;}
			set 
			{
				// The limit is 50 characters. A 51-character table name throws.
				if (value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("Invalid value for TableName", value, value.ToString());
				_tablename = value;
			}
		}

		/// <summary>
		/// Gets or sets the TempField value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the TempField value
		/// of <c>T_FIELD_MAP</c>.<c>TEMP_FIELD</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=30
		/// </para>
		/// </value>
		public string TempField
		{
			get { return _tempfield;}
			set 
			{
				// The limit is 30 characters, narrower than MapField's 50.
				if (value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for TempField", value, value.ToString());
				_tempfield = value;
			}
		}

		/// <summary>
		/// Gets or sets the MapField value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the MapField value
		/// of <c>T_FIELD_MAP</c>.<c>MAP_FIELD</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=50
		/// </para>
		/// </value>
		public string MapField
		{
			get { return _mapfield;}
			set 
			{
				// The limit is 50 characters.
				if (value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("Invalid value for MapField", value, value.ToString());
				_mapfield = value;
			}
		}

		/// <summary>
		/// Gets or sets the MapFieldType value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the MapFieldType value
		/// of <c>T_FIELD_MAP</c>.<c>MAP_FIELD_TYPE</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=20
		/// </para>
		/// </value>
		public string MapFieldType
		{
			get { return _mapfieldtype;}
			set 
			{
				// The limit is 20 characters.
				if (value != null && value.Length > 20)
					throw new ArgumentOutOfRangeException("Invalid value for MapFieldType", value, value.ToString());
				_mapfieldtype = value;
			}
		}

		/// <summary>
		/// Gets or sets the RequiredField value.
		/// </summary>
		/// <value>
		/// A value type of <c>int</c> that represents the RequiredField value
		/// of <c>T_FIELD_MAP</c>.<c>REQUIRED_FIELD</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Required, Max.Length=10
		/// </para>
		/// </value>
		public int RequiredField
		{
			get { return _requiredfield;}
			// A plain int with no range check.
			set { _requiredfield = value;}
		}

		/// <summary>
		/// Gets or sets the Remark value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the Remark value
		/// of <c>T_FIELD_MAP</c>.<c>REMARK</c> column.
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
				// The limit is 50 characters.
				if (value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("Invalid value for Remark", value, value.ToString());
				_remark = value;
			}
		}

		#endregion

		#region Private Fields
		private string _tablename;
		private string _tempfield;
		private string _mapfield;
		private string _mapfieldtype;
		private int _requiredfield;
		private string _remark;
		#endregion
	}
}
