using System;

namespace NORVATIA.WMS.Model.BaseData
{
	/// <summary>
	/// Object representation of Table:<c>T_LOG_SQL</c>.
	/// </summary>
	public class TLogSql
	{
		#region Constructors

		/// <summary>
		/// Initialize all column Field to Default values.
		/// </summary>
		public TLogSql()
		{
			// LogId starts at 0 and all text fields start at null.
			_log_id = 0;
			_sql_text = null;
			_sql_param = null;
			_operation_user = null;
			_operation_type = null;
			_menuname = null;
		}

		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the LogId value.
		/// </summary>
		/// <value>
		/// A value type of <c>int</c> that represents the LogId value
		/// of <c>T_LOG_SQL</c>.<c>log_id</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Required, Max.Length=10
		/// </para>
		/// </value>
		public int LogId
		{
			get { return _log_id;}
			set { _log_id = value;}
		}

		/// <summary>
		/// Gets or sets the SqlText value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the SqlText value
		/// of <c>T_LOG_SQL</c>.<c>SQL_Text</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=1073741823
		/// </para>
		/// </value>
		public string SqlText
		{
			get { return _sql_text;}
			set 
			{
				// The limit is 1073741823 characters, so in practice almost any string passes.
				if (value != null && value.Length > 1073741823)
					throw new ArgumentOutOfRangeException("Invalid value for SqlText", value, value.ToString());
				_sql_text = value;
			}
		}

		/// <summary>
		/// Gets or sets the SqlParam value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the SqlParam value
		/// of <c>T_LOG_SQL</c>.<c>SQL_Param</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N, Max.Length=1073741823
		/// </para>
		/// </value>
		public string SqlParam
		{
			get { return _sql_param;}
			set 
			{
				// The same large limit as SqlText.
				if (value != null && value.Length > 1073741823)
					throw new ArgumentOutOfRangeException("Invalid value for SqlParam", value, value.ToString());
				_sql_param = value;
			}
		}

		/// <summary>
		/// Gets or sets the OperationUser value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the OperationUser value
		/// of <c>T_LOG_SQL</c>.<c>operation_user</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N
		/// </para>
		/// </value>
		public string OperationUser
		{
			get { return _operation_user;}
			// This setter stores any length.
			set { _operation_user = value;}
		}

		/// <summary>
		/// Gets or sets the OperationType value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the OperationType value
		/// of <c>T_LOG_SQL</c>.<c>operation_type</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N
		/// </para>
		/// </value>
		public string OperationType
		{
			get { return _operation_type;}
			set { _operation_type = value;}
		}

		/// <summary>
		/// Gets or sets the MenuName value.
		/// </summary>
		/// <value>
		/// A reference type of <c>string</c> that represents the MenuName value
		/// of <c>T_LOG_SQL</c>.<c>menu_name</c> column.
		/// <para>
		/// Here are some information related to the column: 
		/// A/N
		/// </para>
		/// </value>
		public string MenuName
		{
			get { return _menuname;}
			set { _menuname = value;}
		}

		#endregion

		#region Private Fields
		private int _log_id;
		private string _sql_text;
		private string _sql_param;
		private string _operation_user;
		private string _operation_type;
		private string _menuname;
		#endregion
	}
}
