using System;

namespace NORVATIA.WMS.Model.BaseData
{
	/// <summary>
	/// Object representation of Table:<c>T_GOODS</c>.
	/// </summary>
	[Serializable]
	public class TGoods
	{
		#region Constructors

		/// <summary>
		/// Initialize all column Field to Default values.
		/// </summary>
		public TGoods()
		{
			// Id starts at 0 and all text fields start at null.
			_id = 0;
			_g_code = null;
			_g_name = null;
			_g_barcode = null;
			_g_typecode = null;
			_remark1 = null;
			_remark2 = null;
			_remark3 = null;
			_g_typename = null;
		}

		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the Id value.
		/// </summary>
		/// <value>
		/// A value type of <c>int</c> that represents the Id value
		/// of <c>T_GOODS</c>.<c>ID</c> column.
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
		/// Gets or sets the GCode value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the GCode value
		/// of <c>T_GOODS</c>.<c>G_Code</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=30
		/// </para>
		/// </value>
		public string GCode
		{
			get { return _g_code;}
			set 
			{
				// GCode and GBarcode share a 30-character limit.
				if (value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for GCode", value, value.ToString());
				_g_code = value;
			}
		}

		/// <summary>
		/// Gets or sets the GName value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the GName value
		/// of <c>T_GOODS</c>.<c>G_Name</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=50
		/// </para>
		/// </value>
		public string GName
		{
			get { return _g_name;}
			set 
			{
				// The limit is 50 characters.
				if (value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("Invalid value for GName", value, value.ToString());
				_g_name = value;
			}
		}

		/// <summary>
		/// Gets or sets the GBarcode value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the GBarcode value
		/// of <c>T_GOODS</c>.<c>G_BarCode</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=30
		/// </para>
		/// </value>
		public string GBarcode
		{
			get { return _g_barcode;}
			set 
			{
				// The limit is 30 characters, so a 31-character barcode throws.
				if (value != null && value.Length > 30)
					throw new ArgumentOutOfRangeException("Invalid value for GBarcode", value, value.ToString());
				_g_barcode = value;
			}
		}

		/// <summary>
		/// Gets or sets the GTypeCode value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the GTypeCode value
		/// of <c>T_GOODS</c>.<c>G_TypeCode</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=20
		/// </para>
		/// </value>
		public string GTypeCode
		{
			get { return _g_typecode;}
			set 
			{
				// The limit is 20 characters.
				if (value != null && value.Length > 20)
					throw new ArgumentOutOfRangeException("Invalid value for GTypeCode", value, value.ToString());
				_g_typecode = value;
			}
		}

		/// <summary>
		/// Gets or sets the Remark1 value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the Remark1 value
		/// of <c>T_GOODS</c>.<c>remark1</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=255
		/// </para>
		/// </value>
		public string Remark1
		{
			get { return _remark1;}
			set 
			{
				// The remarks allow 255 characters, while TCode's remarks allow 250.
				if (value != null && value.Length > 255)
					throw new ArgumentOutOfRangeException("Invalid value for Remark1", value, value.ToString());
				_remark1 = value;
			}
		}

		/// <summary>
		/// Gets or sets the Remark2 value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the Remark2 value
		/// of <c>T_GOODS</c>.<c>remark2</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=255
		/// </para>
		/// </value>
		public string Remark2
		{
			get { return _remark2;}
			set 
			{
				// The limit is 255 characters.
				if (value != null && value.Length > 255)
					throw new ArgumentOutOfRangeException("Invalid value for Remark2", value, value.ToString());
				_remark2 = value;
			}
		}

		/// <summary>
		/// Gets or sets the Remark3 value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the Remark3 value
		/// of <c>T_GOODS</c>.<c>remark3</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=255
		/// </para>
		/// </value>
		public string Remark3
		{
			get { return _remark3;}
			set 
			{
				// The limit is 255 characters.
				if (value != null && value.Length > 255)
					throw new ArgumentOutOfRangeException("Invalid value for Remark3", value, value.ToString());
				_remark3 = value;
			}
		}

		/// <summary>
		/// Gets or sets the GTypeName value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the GTypeName value
		/// of <c>T_GOODS</c>.<c>G_TypeName</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=50
		/// </para>
		/// </value>
		public string GTypeName
		{
			get { return _g_typename;}
			// This setter stores any length.
			set { _g_typename = value;}
		}

		#endregion

		#region Private Fields
		private int _id;
		private string _g_code;
		private string _g_name;
		private string _g_barcode;
		private string _g_typecode;
		private string _remark1;
		private string _remark2;
		private string _remark3;
		private string _g_typename;
		#endregion
	}
}
