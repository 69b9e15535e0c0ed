/*
 * Holds one customer-group record whose string setters enforce maximum lengths: a non-null value
 * longer than the limit throws ArgumentOutOfRangeException before the field changes, while null is
 * stored without a check. Limits are CustGroup 50, Flag 1, Parentid 20, CreateBy and LastUpdateBy
 * 100; Id and the two nullable dates take any value.
 */
using System;


namespace NORVATIA.VELRIZA.Authorization
{
	#region SysCustGroup
	/// <summary>
	/// SysCustGroup数据实体类
	/// </summary>
	[Serializable]
	public class SysCustGroup
	{
		#region Model
		private int _id;
		private string _custgroup;
		private string _flag;
		private string _parentid;
		private string _createby;
		/// <summary>
		/// Nullable, so an unset creation time reads as null rather than DateTime.MinValue.
		/// </summary>
		private DateTime? _createdt;
		private string _lastupdateby;
		private DateTime? _lastupdatedt;
		public int Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string CustGroup
		{
			set
			{
				if( value != null )
				{
					// A 50-character name is stored; a 51-character one throws and leaves the
					// previous value in place.
					if(value.Length>50)
						throw new System.ArgumentOutOfRangeException("Invalid value for CustGroup", value, value.ToString());
				}
				_custgroup=value;
			}
			get{return _custgroup;}
		}
		public string Flag
		{
			set
			{
				if( value != null )
				{
					// Allows at most one character, so only null, empty or a single-character flag
					// pass.
					if(value.Length>1)
						throw new System.ArgumentOutOfRangeException("Invalid value for Flag", value, value.ToString());
				}
				_flag=value;
			}
			get{return _flag;}
		}
		public string Parentid
		{
			set
			{
				if( value != null )
				{
					if(value.Length>20)
						throw new System.ArgumentOutOfRangeException("Invalid value for Parentid", value, value.ToString());
				}
				_parentid=value;
			}
			get{return _parentid;}
		}
		public string CreateBy
		{
			set
			{
				if( value != null )
				{
					if(value.Length>100)
						throw new System.ArgumentOutOfRangeException("Invalid value for CreateBy", value, value.ToString());
				}
				_createby=value;
			}
			get{return _createby;}
		}
		public DateTime? CreateDt
		{
			set{ _createdt=value;}
			get{return _createdt;}
		}
		public string LastUpdateBy
		{
			set
			{
				if( value != null )
				{
					if(value.Length>100)
						throw new System.ArgumentOutOfRangeException("Invalid value for LastUpdateBy", value, value.ToString());
				}
				_lastupdateby=value;
			}
			get{return _lastupdateby;}
		}
		public DateTime? LastUpdateDt
		{
			set{ _lastupdatedt=value;}
			get{return _lastupdatedt;}
		}
		#endregion Model

	}
	#endregion SysCustGroup

}
