/*
 * Holds one role-right record as plain get/set properties with no validation.
 */
using System;

namespace NORVATIA.VELRIZA.Authorization
{
	#region Sys_Role_Right
	/// <summary>
	/// Sys_Role_Right数据实体类
	/// </summary>
	[Serializable]
	public class Sys_Role_Right
	{
		#region Model
		private int _record_id;
		/// <summary>
		/// RoleId and ModuleId are non-nullable, so an entity that never sets them carries 0.
		/// </summary>
		private int _role_id;
		private int _module_id;
		/// <summary>
		/// RightId is nullable while RoleId and ModuleId are not, so a record can name a role and
		/// module without a right.
		/// </summary>
		private int? _right_id;
		private int? _created_by;
		private DateTime? _created_time;
		/// <summary>
		/// The audit fields and deletion flag are nullable and read as null until set.
		/// </summary>
		private int? _last_updated_by;
		private DateTime? _last_updated_time;
		private int? _del_flag;
		public int RecordId
		{
			set{ _record_id=value;}
			get{return _record_id;}
		}
		public int RoleId
		{
			set{ _role_id=value;}
			get{return _role_id;}
		}
		public int ModuleId
		{
			set{ _module_id=value;}
			get{return _module_id;}
		}
		public int? RightId
		{
			set{ _right_id=value;}
			get{return _right_id;}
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
		public int? LastUpdatedBy
		{
			set{ _last_updated_by=value;}
			get{return _last_updated_by;}
		}
		public DateTime? LastUpdatedTime
		{
			set{ _last_updated_time=value;}
			get{return _last_updated_time;}
		}
		public int? DelFlag
		{
			set{ _del_flag=value;}
			get{return _del_flag;}
		}
		#endregion Model

	}
	#endregion Sys_Role_Right

}
