/*
 * Holds one VCloud_Camera record as a serializable set of auto-properties with no validation, so
 * any string length, any number, and null for every nullable member are stored as given. Member
 * names keep mixed casing. createTime and createTime_MS are separate values that nothing here
 * keeps in step. Del_flag is a string here, unlike the int? DelFlag of the other records.
 */
using System;

namespace NORVATIA.WMS.Model.WMSCheck
{
	/// <summary>
	/// VCloud_Camera:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class VCloud_Camera
	{

		public VCloud_Camera()
		{}
		#region Model
		/// <summary>
		/// id is non-nullable and starts at 0; every other value-type member is nullable and starts
		/// as null.
		/// </summary>
		public int id { get; set; }
		public string deviceSerial { get; set; }
		public string deviceName { get; set; }
		public string deviceType { get; set; }
		public int? status { get; set; }
		public int? defence { get; set; }
		public int? deviceVersion { get; set; }
		public string shareId { get; set; }
		public string shareName { get; set; }
		public DateTime? createTime { get; set; }
		public string createTime_MS { get; set; }
		public string cameraCovers { get; set; }
		public int? isTop { get; set; }
		public string permissionStr { get; set; }
		public string sharePeriod { get; set; }
		public string friendAvatars { get; set; }
		public bool? isShare { get; set; }
		public string Del_flag { get; set; }
		public string Remark { get; set; }
		public string Bk_1 { get; set; }
		public string Bk_2 { get; set; }
		public string Bk_3 { get; set; }
		public string Bk_4 { get; set; }
		public string Bk_5 { get; set; }
		public string Bk_6 { get; set; }
		public string Bk_7 { get; set; }
		public string Bk_8 { get; set; }
		public string Bk_9 { get; set; }
		public string Bk_10 { get; set; }
		public string Create_By { get; set; }
		public string Modify_By { get; set; }
		public DateTime? Create_DT { get; set; }
		public DateTime? Modify_DT { get; set; }
		public string company_id { get; set; }
		#endregion Model

	}
}
