/*
 * Holds one right record: NameC and Description reject non-null values longer than 50 and 255
 * characters with ArgumentOutOfRangeException, and the remaining properties store any value.
 */
using System;

namespace NORVATIA.VELRIZA.Authorization
{
	#region Sys_Right
	/// <summary>
	/// Sys_Right数据实体类
	/// </summary>
	[Serializable]
	public class Sys_Right
	{
		#region Model
		private int _right_id;
		private string _name_c;
		private string _description;
		/// <summary>
		/// The creator, creation time and deletion flag are nullable, so unset values read as null.
		/// </summary>
		private int? _created_by;
		private DateTime? _created_time;
		private int? _del_flag;
		public int RightId
		{
			set{ _right_id=value;}
			get{return _right_id;}
		}
		public string NameC
		{
			set
			{
				if( value != null )
				{
					if(value.Length>50)
						throw new System.ArgumentOutOfRangeException("Invalid value for NameC", value, value.ToString());
				}
				_name_c=value;
			}
			get{return _name_c;}
		}
		public string Description
		{
			set
			{
				if( value != null )
				{
					// A 256-character description throws; 255 is the longest accepted.
					if(value.Length>255)
						throw new System.ArgumentOutOfRangeException("Invalid value for Description", value, value.ToString());
				}
				_description=value;
			}
			get{return _description;}
		}
		public int? CreatedBy
		{
			set{ _created_by=value;}
			get{return _created_by;}
		}
		public DateTime? CreatedTime
		{
			set{ _created_time=value;}
			get{return _created_time;}
		}
		public int? DelFlag
		{
			set{ _del_flag=value;}
			get{return _del_flag;}
		}
		#endregion Model

	}
	#endregion Sys_Right

}
