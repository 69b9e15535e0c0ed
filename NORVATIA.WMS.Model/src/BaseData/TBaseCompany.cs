using System;

namespace NORVATIA.WMS.Model.BaseData
{
	/// <summary>
	/// Object representation of Table:<c>T_BASE_COMPANY</c>.
	/// </summary>
	[Serializable]
	public class TBaseCompany
	{
		#region Constructors

		/// <summary>
		/// Initialize all column Field to Default values.
		/// </summary>
		public TBaseCompany()
		{
			// The constructor resets every field to its default, so a new instance starts with Id
			// 0 and null text.
			_id = 0;
			_trade_co = null;
			_full_co = null;
			_companylevel = null;
		}

		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the ID value.
		/// </summary>
		/// <value>
		/// A value type of <c>int</c> that represents the ID value
		/// of <c>T_BASE_COMPANY</c>.<c>ID</c> column.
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
		/// Gets or sets the Trade_co value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the Trade_co value
		/// of <c>T_BASE_COMPANY</c>.<c>Trade_co</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=50
		/// </para>
		/// </value>
		public string TradeCo
		{
			get { return _trade_co;}
			set 
			{
				// Null and empty values pass. A 50-character value is stored and a 51-character
				// one throws before the field changes.
				if (value != null && value.Length > 50)
					throw new ArgumentOutOfRangeException("Invalid value for TradeCo", value, value.ToString());
				_trade_co = value;
			}
		}

		/// <summary>
		/// Gets or sets the Full_co value.
		/// </summary>
		/// <value>
		/// A value type of <c>string</c> that represents the Full_co value
		/// of <c>T_BASE_COMPANY</c>.<c>Full_co</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=100
		/// </para>
		/// </value>
		public string FullCo
		{
			get { return _full_co;}
			set 
			{
				// The limit is 100 characters. A value of exactly 100 is accepted because the test
				// is strictly greater than.
				if (value != null && value.Length > 100)
					throw new ArgumentOutOfRangeException("Invalid value for FullCo", value, value.ToString());
				_full_co = value;
			}
		}

		/// <summary>
		/// Gets or sets the CompanyLevel value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the CompanyLevel value
		/// of <c>T_BASE_COMPANY</c>.<c>CompanyLevel</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=10
		/// </para>
		/// </value>
		public string CompanyLevel
		{
			get { return _companylevel;}
			// This setter has no length test, so any string is stored here.
			set { _companylevel = value;}
		}

		#endregion

		#region Private Fields
		private int _id;
		private string _trade_co;
		private string _full_co;
		private string _companylevel;
		#endregion
	}
}
