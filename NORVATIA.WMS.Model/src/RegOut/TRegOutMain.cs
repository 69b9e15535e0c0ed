/*
 * Holds the header of an outbound record as a serializable bag of values: identifiers, customer
 * and depot fields, planned and actual dates, status, type and totals. Every string setter rejects
 * a non-null value longer than its limit of 20, 30, 50 or 255 characters by throwing
 * ArgumentOutOfRangeException before assignment, so a failed set leaves the old value. No setter
 * checks content, so RegOutType and RegOutStatus accept any short string, not just the codes
 * listed in their summaries. TotalQty and TotalCnt are stored values, not sums computed here.
 */
using System;
namespace NORVATIA.WMS.Model.RegOut
{
	/// <summary>
	/// TRegOutMain:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TRegOutMain
	{
		public TRegOutMain()
		{}
		#region Model

        private string _regout_no;
		private string _regout_type;
		private DateTime _regout_date_b;
		private DateTime? _regout_date_a;
		private string _business_no;
		private string _confirmno;
		private string _custcode;
		private string _custname;
		private string _g_to;
		private string _order_no;
		private string _depot_code;
		private string _depot_name;
		private string _regout_status;
		private string _g_typecode;
		private int? _update_flag;
		private string _remark;
		private int? _create_by;
		private int? _modify_by;
		private DateTime? _create_dt;
		private DateTime? _modify_dt;
		private int? _del_flag;
        private decimal? _totalQty;
        private int? _totalCnt;


        /// <summary>
		/// 出库单号
		/// </summary>
		public string RegOutNo
		{
			set{
                // The 30-character limit is tighter than the one on the line-level RegOutNo, so a
                // number the detail lines accept can throw when set on the header.
                if ((value != null) && (value.Length > 30))
                    throw new System.ArgumentOutOfRangeException("Invalid value for RegOutNo", value, value.ToString());
                _regout_no=value;
            }
			get{return _regout_no;}
		}
		/// <summary>
		/// 出库单-种类 出库（RO/RW/RM/RP/RV//RQ  配货出库 PO/PW/PR/PP/PQ 调拨出库
		/// </summary>
		public string RegOutType
		{
			set{
                // The setter checks only length, not the listed codes, so an unknown or misspelled
                // type of up to 30 characters is stored.
                if ((value != null) && (value.Length > 30))
                    throw new System.ArgumentOutOfRangeException("Invalid value for RegOutType", value, value.ToString());
                _regout_type=value;
            }
			get{return _regout_type;}
		}
		/// <summary>
		/// 预定出库日期
		/// </summary>
		public DateTime RegOutDateB
		{
			// Non-nullable DateTime: an instance that never gets this set reports
			// DateTime.MinValue rather than null, so code testing for a missing planned date must
			// compare against that value.
			set{ _regout_date_b=value;}
			get{return _regout_date_b;}
		}
		/// <summary>
		/// 实际出库日期
		/// </summary>
		public DateTime? RegOutDateA
		{
			// Nullable, so null means no actual date has been assigned yet.
			set{ _regout_date_a=value;}
			get{return _regout_date_a;}
		}
		/// <summary>
		/// 客户合同号
		/// </summary>
		public string BusinessNo
		{
			set{
                if ((value != null) && (value.Length > 30))
                    throw new System.ArgumentOutOfRangeException("Invalid value for BusinessNo", value, value.ToString());
                _business_no=value;
            }
			get{return _business_no;}
		}
		/// <summary>
		/// 客户订单号
		/// </summary>
		public string ConfirmNo
		{
			set{
                if ((value != null) && (value.Length > 30))
                    throw new System.ArgumentOutOfRangeException("Invalid value for ConfirmNo", value, value.ToString());
                _confirmno=value;
            }
			get{return _confirmno;}
		}
		/// <summary>
		/// 客户编码
		/// </summary>
		public string CustCode
		{
			set{
                if ((value != null) && (value.Length > 30))
                    throw new System.ArgumentOutOfRangeException("Invalid value for CustCode", value, value.ToString());
                _custcode=value;
            }
			get{return _custcode;}
		}
		/// <summary>
		/// 往来单位名称
		/// </summary>
		public string CustName
		{
			set{
                if ((value != null) && (value.Length > 50))
                    throw new System.ArgumentOutOfRangeException("Invalid value for CustName", value, value.ToString());
                _custname=value;
            }
			get{return _custname;}
		}
		/// <summary>
		/// 收货方
		/// </summary>
		public string GTo
		{
			set{
                if ((value != null) && (value.Length > 50))
                    throw new System.ArgumentOutOfRangeException("Invalid value for GTo", value, value.ToString());
                _g_to=value;
            }
			get{return _g_to;}
		}
		/// <summary>
		/// 单据号
		/// </summary>
		public string OrderNo
		{
			set{
                if ((value != null) && (value.Length > 30))
                    throw new System.ArgumentOutOfRangeException("Invalid value for OrderNo", value, value.ToString());
                _order_no=value;
            }
			get{return _order_no;}
		}
		/// <summary>
		/// 库房编码
		/// </summary>
		public string DepotCode
		{
			set{
                // DepotCode is limited to 20 characters here, while the depot fields of
                // TOutDetailOrderMatch and the detail classes allow 50 or 100, so a longer depot
                // code taken from them throws here.
                if ((value != null) && (value.Length > 20))
                    throw new System.ArgumentOutOfRangeException("Invalid value for DepotCode", value, value.ToString());
                _depot_code=value;
            }
			get{return _depot_code;}
		}
		public string DepotName
		{
			set{
                if ((value != null) && (value.Length > 50))
                    throw new System.ArgumentOutOfRangeException("Invalid value for DepotName", value, value.ToString());
                _depot_name=value;
            }
			get{return _depot_name;}
		}
		/// <summary>
		/// 出库单状态（NOCONFIRM,EXECUTING,PRECONFIRM,CONFIRMED,CANCELED）
		/// </summary>
		public string RegOutStatus
		{
			set{
                // Each status in the summary is at most 10 characters long and fits within the
                // 20-character limit; the setter checks only length, so any other short text is
                // also stored.
                if ((value != null) && (value.Length > 20))
                    throw new System.ArgumentOutOfRangeException("Invalid value for RegOutStatus", value, value.ToString());
                _regout_status=value;
            }
			get{return _regout_status;}
		}
		/// <summary>
		/// 货物种类
		/// </summary>
		public string GTypeCode
		{
			set{
                if ((value != null) && (value.Length > 20))
                    throw new System.ArgumentOutOfRangeException("Invalid value for GTypeCode", value, value.ToString());
                _g_typecode=value;
            }
			get{return _g_typecode;}
		}
		/// <summary>
		/// 是否被修改标志
		/// </summary>
		public int? UpdateFlag
		{
			// Any integer or null is stored; the setter does not restrict it to a yes/no value.
			set{ _update_flag=value;}
			get{return _update_flag;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string Remark
		{
			set{
                if ((value != null) && (value.Length > 255))
                    throw new System.ArgumentOutOfRangeException("Invalid value for Remark", value, value.ToString());
                _remark=value;
            }
			get{return _remark;}
		}
		public int? CreateBy
		{
			set{ _create_by=value;}
			get{return _create_by;}
		}
		public int? ModifyBy
		{
			set{ _modify_by=value;}
			get{return _modify_by;}
		}
		public DateTime? CreateDt
		{
			set{ _create_dt=value;}
			get{return _create_dt;}
		}
		public DateTime? ModifyDt
		{
			set{ _modify_dt=value;}
			get{return _modify_dt;}
		}
		public int? DelFlag
		{
			set{ _del_flag=value;}
			get{return _del_flag;}
		}
        /// <summary>
        /// 总数量
        /// </summary>
        public decimal? TotalQty
        {
            // Set by callers only: nothing in this class recomputes TotalQty or TotalCnt, so they
            // can disagree with the detail lines unless the code that changes those lines also
            // updates these totals.
            set { _totalQty = value; }
            get { return _totalQty; }
        }
        /// <summary>
        /// 总记录
        /// </summary>
        public int? TotalCnt
        {
            set { _totalCnt = value; }
            get { return _totalCnt; }
        }
		#endregion Model

	}
}
