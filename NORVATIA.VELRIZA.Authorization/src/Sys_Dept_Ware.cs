/*
 * Holds one department-to-warehouse record; its string setters throw ArgumentOutOfRangeException
 * for non-null values longer than their limits and store null unchecked.
 */
using System;

namespace NORVATIA.VELRIZA.Authorization
{
	#region Sys_Dept_Ware
	/// <summary>
	/// Sys_Dept_Ware数据实体类
	/// </summary>
	[Serializable]
	public class Sys_Dept_Ware
	{
		#region Model
		private int _id;
		private string _deptid;
		private string _warecode;
		private string _warename;
		public int Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string Deptid
		{
			set
			{
				if( value != null )
				{
					// Deptid and WareCode share a 10-character limit.
					if(value.Length>10)
						throw new System.ArgumentOutOfRangeException("Invalid value for Deptid", value, value.ToString());
				}
				_deptid=value;
			}
			get{return _deptid;}
		}
		public string WareCode
		{
			set
			{
				if( value != null )
				{
					if(value.Length>10)
						throw new System.ArgumentOutOfRangeException("Invalid value for WareCode", value, value.ToString());
				}
				_warecode=value;
			}
			get{return _warecode;}
		}
		public string WareName
		{
			set
			{
				if( value != null )
				{
					// WareName allows up to 50 characters; a 51-character name throws and the
					// field keeps its old value.
					if(value.Length>50)
						throw new System.ArgumentOutOfRangeException("Invalid value for WareName", value, value.ToString());
				}
				_warename=value;
			}
			get{return _warename;}
		}
		#endregion Model

	}
	#endregion Sys_Dept_Ware

}
