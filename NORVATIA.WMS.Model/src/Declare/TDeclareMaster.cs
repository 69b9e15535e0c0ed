/*
 * Holds one master record as a serializable set of fields. Most string setters cap length by
 * throwing ArgumentOutOfRangeException before storing, and they let null through. IsMark,
 * company_id and SName are the exceptions: they store any string of any length without a check.
 * The audit ids and timestamps are nullable and unchecked, and no setter depends on another, so
 * fields can be filled in any order.
 */
using System;
namespace NORVATIA.WMS.Model.Declare
{
	/// <summary>
	/// 实体类TDeclareMaster 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TDeclareMaster
	{
		#region Model
		private int _id;
		private string _emsno;
		private string _emsname;
		private string _depotname;
		private string _depotcode;
		private string _depottype;
		private string _ieflag;
		private string _isuse;
		private string _remark;
		private int? _create_by;
		private int? _modify_by;
		private DateTime? _create_dt;
		private DateTime? _modify_dt;
		private string _ismark;
		private string _company_id;
		private string _SName;
        /// <summary>
        /// Leaves Id at 0 and every other field null, the same values the runtime gives by default.
        /// </summary>
        public TDeclareMaster()
		{
            _id = 0;
            _emsno = null;
            _emsname = null;
            _depotname = null;
            _depotcode = null;
            _depottype = null;
            _ieflag = null;
            _isuse = null;
            _remark = null;
            _create_by = null;
            _modify_by = null;
            _create_dt = null;
            _modify_dt = null;
            _ismark = null;
            _company_id = null;
            _SName = null;
		}
		/// <summary>
		/// 自增数量
		/// </summary>
		public int Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// 账册编号
		/// </summary>
        public string Emsno
		{
			set
			{ 
				// Emsno caps at 30 characters, the same as EmsNo on TDeclareHsCode, so a value
				// that fits one fits the other. A 31-character value throws and keeps the old one.
				if(value != null &&  value.Length>30)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for Emsno", value, value.ToString());
				} 
				_emsno=value;
			}
			get{return _emsno;}
		}
		/// <summary>
		/// 账册名称
		/// </summary>
        public string EmsName
		{
			set
			{ 
				if(value != null &&  value.Length>50)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for EmsName", value, value.ToString());
				} 
				_emsname=value;
			}
			get{return _emsname;}
		}
		/// <summary>
		/// 账册类型
		/// </summary>
        public string IeFlag
		{
			set
			{ 
				// IeFlag takes up to 20 characters. Null and empty strings pass, and the stored
				// text is not checked against any fixed set.
				if(value != null &&  value.Length>20)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for IeFlag", value, value.ToString());
				} 
				_ieflag=value;
			}
			get{return _ieflag;}
		}
		/// <summary>
		/// 中文名称
		/// </summary>
        public string DepotName
		{
			set
			{ 
				if(value != null &&  value.Length>30)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for DepotName", value, value.ToString());
				} 
				_depotname=value;
			}
			get{return _depotname;}
		}
		/// <summary>
		/// 海关编码
		/// </summary>
        public string DepotCode
		{
			set
			{ 
				if(value != null &&  value.Length>30)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for DepotCode", value, value.ToString());
				} 
				_depotcode=value;
			}
			get{return _depotcode;}
		}
		/// <summary>
		/// 仓库类型
		/// </summary>
        public string DepotType
		{
			set
			{ 
				if(value != null &&  value.Length>30)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for DepotType", value, value.ToString());
				} 
				_depottype=value;
			}
			get{return _depottype;}
		}
		/// <summary>
		/// 是否启用
		/// </summary>
        public string IsUse
		{
			set
			{ 
				// IsUse is a string capped at 10 characters, not a bool, so callers compare text;
				// nothing here limits which text is stored.
				if(value != null &&  value.Length>10)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for IsUse", value, value.ToString());
				} 
				_isuse=value;
			}
			get{return _isuse;}
		}
		/// <summary>
		/// 备注
		/// </summary>
        public string Remark
		{
			set
			{ 
				// Remark here caps at 100 characters, well under the 3000 allowed for Comment on
				// TDeclareHsCode.
				if(value != null &&  value.Length>100)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for Remark", value, value.ToString());
				} 
				_remark=value;
			}
			get{return _remark;}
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
		/// <summary>
		/// 创建时间
		/// </summary>
        public DateTime? CreateDt
		{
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
        public string IsMark
        {
            // Unlike the properties above, this one has no length check, so any string, however
            // long, is stored.
            set { _ismark = value; }
            get { return _ismark; }
        }
        /// <summary>
        /// 公司编码（关联主体名称.t_enterprise_name.中文码头代码）
        /// </summary>
        public string company_id
        {
            // Also stored without a length check. Any reflection-based mapping must match this
            // lowercase name exactly as written.
            set { _company_id = value; }
            get { return _company_id; }
        }
        /// <summary>
        /// 公司名称（关联主体名称.t_declare_master.depotcode）
        /// </summary>
        public string SName
        {
            set { _SName = value; }
            get { return _SName; }
        }
		#endregion Model

	}
}
