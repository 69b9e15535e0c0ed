/*
 * Holds one link between a customer group and a customer; both string IDs reject non-null values
 * over 10 characters with ArgumentOutOfRangeException, and null passes unchecked.
 */
using System;

namespace NORVATIA.VELRIZA.Authorization
{
	#region SysCustGroupCust
	/// <summary>
	/// SysCustGroupCust数据实体类
	/// </summary>
	[Serializable]
	public class SysCustGroupCust
	{
		#region Model
		private int _id;
		private string _custgroupid;
		private string _custid;
		public int Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string CustGroupid
		{
			set
			{
				if( value != null )
				{
					// An 11-character ID throws before assignment, so the old value stays.
					if(value.Length>10)
						throw new System.ArgumentOutOfRangeException("Invalid value for CustGroupid", value, value.ToString());
				}
				_custgroupid=value;
			}
			get{return _custgroupid;}
		}
		public string Custid
		{
			set
			{
				if( value != null )
				{
					if(value.Length>10)
						throw new System.ArgumentOutOfRangeException("Invalid value for Custid", value, value.ToString());
				}
				_custid=value;
			}
			get{return _custid;}
		}
		#endregion Model

	}
	#endregion SysCustGroupCust

}
