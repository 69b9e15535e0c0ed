/*
 * Holds one header record as a serializable set of fields. Each string setter caps length by
 * throwing ArgumentOutOfRangeException before storing and lets null pass. RegInDate is the only
 * non-nullable date across these classes, so its unset state is DateTime.MinValue rather than
 * null. The audit values and RelationFlag take any value, and no setter depends on another, so
 * properties can be assigned in any order.
 */
using System;
namespace NORVATIA.WMS.Model.Inventory
{
	/// <summary>
	/// 实体类TInventoryMain 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TInventoryMain
	{
		#region Model
		private int _id;
		private string _regin_no;
		private string _regin_type;
		/// <summary>
		/// A plain DateTime can never hold null, so code that reads it sees MinValue when nothing
		/// was assigned.
		/// </summary>
		private DateTime _regin_date;
		private string _cust_code;
		private string _cust_name;
		private string _business_no;
		private string _order_no;
		private string _confirm_no;
		private string _g_source;
		private string _depot_code;
		private string _depot_name;
		private string _g_typecode;
		private int? _relation_flag;
		private string _remark;
		private DateTime? _create_dt;
		private DateTime? _modify_dt;
		private int? _create_by;
		private int? _modify_by;
        public TInventoryMain()
		{
           _id = 0;
            _regin_no = null;
            _regin_type = null;
            // MinValue equals default(DateTime), so this line keeps the same state and makes the
            // unset marker explicit.
            _regin_date = DateTime.MinValue;
            _cust_code = null;
            _cust_name = null;
            _business_no = null;
            _order_no = null;
            _confirm_no = null;
            _g_source = null;
            _depot_code = null;
            _depot_name = null;
            _g_typecode = null;
            _relation_flag = null;
            _remark = null;
            _create_dt = null;
            _modify_dt = null;
            _create_by = null;
            _modify_by = null;
		}
		/// <summary>
		/// 自增列
		/// </summary>
		public int Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// 入库编号(手工按IN001;IN002;导入使用原有编号)
		/// </summary>
        public string RegInNo
		{
			set
			{ 
				// Capped at 30 here, against 70 on TInventoryDetail.RegInNo, so a 40-character
				// number fits a line item but throws here. The sequence format in the summary is
				// not enforced; any string up to 30 characters is stored.
				if(value != null &&  value.Length>30)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for RegInNo", value, value.ToString());
				} 
				_regin_no=value;
			}
			get{return _regin_no;}
		}
		/// <summary>
		/// 入库类型代码
		/// </summary>
        public string RegInType
		{
			set
			{ 
				// 20 characters pass, while 21 throw and leave the old value; the text is not
				// checked against any code list.
				if(value != null &&  value.Length>20)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for RegInType", value, value.ToString());
				} 
				_regin_type=value;
			}
			get{return _regin_type;}
		}
		/// <summary>
		/// 入库日期
		/// </summary>
		public DateTime RegInDate
		{
			// No range check. Assigning MinValue looks the same as never assigning, and MaxValue
			// is accepted as is.
			set{ _regin_date=value;}
			get{return _regin_date;}
		}
		/// <summary>
		/// 客户代码
		/// </summary>
        public string CustCode
		{
			set
			{ 
				if(value != null &&  value.Length>30)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for CustCode", value, value.ToString());
				} 
				_cust_code=value;
			}
			get{return _cust_code;}
		}
		/// <summary>
		/// 客户名称
		/// </summary>
        public string CustName
		{
			set
			{ 
				if(value != null &&  value.Length>50)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for CustName", value, value.ToString());
				} 
				_cust_name=value;
			}
			get{return _cust_name;}
		}
		/// <summary>
		/// 业务单证编号
		/// </summary>
        public string BusinessNo
		{
			set
			{ 
				if(value != null &&  value.Length>30)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for BusinessNo", value, value.ToString());
				} 
				_business_no=value;
			}
			get{return _business_no;}
		}
		/// <summary>
		/// 订单编号
		/// </summary>
        public string OrderNo
		{
			set
			{ 
				if(value != null &&  value.Length>30)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for OrderNo", value, value.ToString());
				} 
				_order_no=value;
			}
			get{return _order_no;}
		}
		/// <summary>
		/// 委托确认号
		/// </summary>
        public string ConfirmNo
		{
			set
			{ 
				if(value != null &&  value.Length>30)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for ConfirmNo", value, value.ToString());
				} 
				_confirm_no=value;
			}
			get{return _confirm_no;}
		}
		/// <summary>
		/// 商品产地
		/// </summary>
        public string GSource
		{
			set
			{ 
				if(value != null &&  value.Length>50)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for GSource", value, value.ToString());
				} 
				_g_source=value;
			}
			get{return _g_source;}
		}
		/// <summary>
		/// 仓库代码
		/// </summary>
        public string DepotCode
		{
			set
			{ 
				// DepotCode caps at 20 here, while DepotCode on TDeclareMaster allows 30, so a 21-
				// to 30-character code from there throws here.
				if(value != null &&  value.Length>20)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for DepotCode", value, value.ToString());
				} 
				_depot_code=value;
			}
			get{return _depot_code;}
		}
		/// <summary>
		/// 仓库名
		/// </summary>
        public string DepotName
		{
			set
			{ 
				// DepotName caps at 30, matching DepotName on TDeclareMaster, so those values copy
				// across without tripping the check.
				if(value != null &&  value.Length>30)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for DepotName", value, value.ToString());
				} 
				_depot_name=value;
			}
			get{return _depot_name;}
		}
		/// <summary>
		/// 商品类别编码
		/// </summary>
        public string GTypeCode
		{
			set
			{ 
				if(value != null &&  value.Length>30)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for GTypeCode", value, value.ToString());
				} 
				_g_typecode=value;
			}
			get{return _g_typecode;}
		}
		/// <summary>
		/// 备案关联标记（0：导入；1：手工）
		/// </summary>
        public int? RelationFlag
		{
			// Any int is stored, not only the two values the summary lists.
			set{ _relation_flag=value;}
			get{return _relation_flag;}
		}
		/// <summary>
		/// 备注
		/// </summary>
        public string Remark
		{
			set
			{ 
				if(value != null &&  value.Length>255)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for Remark", value, value.ToString());
				} 
				_remark=value;
			}
			get{return _remark;}
		}
		/// <summary>
		/// 创建时间
		/// </summary>
        public DateTime? CreateDt
		{
			// The audit fields are unchecked pass-throughs. Nothing in this class sets them, so
			// they stay null until a caller assigns them.
			set{ _create_dt=value;}
			get{return _create_dt;}
		}
		/// <summary>
		/// 修改时间
		/// </summary>
        public DateTime? ModifyDt
		{
			set{ _modify_dt=value;}
			get{return _modify_dt;}
		}
		/// <summary>
		/// 创建人
		/// </summary>
        public int? CreateBy
		{
			set{ _create_by=value;}
			get{return _create_by;}
		}
		/// <summary>
		/// 修改人
		/// </summary>
        public int? ModifyBy
		{
			set{ _modify_by=value;}
			get{return _modify_by;}
		}
		#endregion Model

	}
}
