/*
 * Holds one line item as a serializable set of fields. Each string setter throws
 * ArgumentOutOfRangeException when the value is longer than its cap, otherwise stores it, and
 * always allows null. The quantities Qty, QtySpec, LeftQty and PreOut_Qty are nullable decimals
 * with no checks, so nothing here ties LeftQty or PreOut_Qty to Qty; callers keep them consistent.
 * No setter reads another field, so assignment order does not matter.
 */
using System;
namespace NORVATIA.WMS.Model.Inventory
{
	/// <summary>
	/// 实体类TInventoryDetail 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TInventoryDetail
	{
		#region Model
		private int _id;
		private string _regin_no;
		private string _g_code;
		private string _g_name;
		private string _g_depotcode;
		private string _color;
		private string _pack_no;
		private string _volume;
		private string _model;
		private string _norms;
		private string _cyl_no;
		private decimal? _qty;
		private string _unit;
		private decimal? _qtyspec;
		private int? _volumeno;
		private decimal? _left_qty;
		private int? _relation_flag;
		private string _remark;
		private int? _create_by;
		private int? _modify_by;
		private DateTime? _create_dt;
		private DateTime? _modify_dt;
        private decimal? _preout_qty;
        /// <summary>
        /// Sets Id to 0 and every other field to null, so quantities start as null rather than 0,
        /// and lifted decimal arithmetic over an unset line yields null.
        /// </summary>
        public TInventoryDetail()
		{
            _id = 0;
            _regin_no = null;
            _g_code = null;
            _g_name = null;
            _g_depotcode = null;
            _color = null;
            _pack_no = null;
            _volume = null;
            _model = null;
            _norms = null;
			_cyl_no=null;
            _qty = null;
            _unit = null;
            _qtyspec = null;
            _volumeno = null;
            _left_qty = null;
            _relation_flag = null;
            _remark = null;
            _create_by = null;
            _modify_by = null;
            _create_dt = null;
            _modify_dt = null;
            _preout_qty = null;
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
		/// 入库编号
		/// </summary>
        public string RegInNo
		{
			set
			{ 
				// RegInNo here caps at 70 characters, while the same-named property on
				// TInventoryMain caps at 30. A 31- to 70-character value stored here therefore
				// throws when copied there.
				if(value != null &&  value.Length>70)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for RegInNo", value, value.ToString());
				} 
				_regin_no=value;
			}
			get{return _regin_no;}
		}
		/// <summary>
		/// 商品代码
		/// </summary>
        public string GCode
		{
			set
			{ 
				// Most string fields on this line share a 50-character cap: 50 characters pass,
				// and 51 throw and leave the old value.
				if(value != null &&  value.Length>50)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for GCode", value, value.ToString());
				} 
				_g_code=value;
			}
			get{return _g_code;}
		}
		/// <summary>
		/// 商品名称
		/// </summary>
        public string GName
		{
			set
			{ 
				// GName allows 100 characters, the widest string cap in this class apart from
				// Remark.
				if(value != null &&  value.Length>100)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for GName", value, value.ToString());
				} 
				_g_name=value;
			}
			get{return _g_name;}
		}
		/// <summary>
		/// 货号
		/// </summary>
        public string GDepotCode
		{
			set
			{ 
				if(value != null &&  value.Length>50)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for GDepotCode", value, value.ToString());
				} 
				_g_depotcode=value;
			}
			get{return _g_depotcode;}
		}
		/// <summary>
		/// 颜色
		/// </summary>
        public string Color
		{
			set
			{ 
				if(value != null &&  value.Length>50)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for Color", value, value.ToString());
				} 
				_color=value;
			}
			get{return _color;}
		}
		/// <summary>
		/// 批号
		/// </summary>
        public string PackNo
		{
			set
			{ 
				if(value != null &&  value.Length>50)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for PackNo", value, value.ToString());
				} 
				_pack_no=value;
			}
			get{return _pack_no;}
		}
		/// <summary>
		/// 入倉體積
		/// </summary>
        public string Volume
		{
			set
			{ 
				if(value != null &&  value.Length>50)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for Volume", value, value.ToString());
				} 
				_volume=value;
			}
			get{return _volume;}
		}
		/// <summary>
		/// 型号
		/// </summary>
        public string Model
		{
			set
			{ 
				if(value != null &&  value.Length>50)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for Model", value, value.ToString());
				} 
				_model=value;
			}
			get{return _model;}
		}
		/// <summary>
		/// 规格
		/// </summary>
        public string Norms
		{
			set
			{ 
				if(value != null &&  value.Length>50)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for Norms", value, value.ToString());
				} 
				_norms=value;
			}
			get{return _norms;}
		}
		/// <summary>
		/// 柜号
		/// </summary>
        public string CylNo
		{
			set
			{ 
				if(value != null &&  value.Length>50)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for CylNo", value, value.ToString());
				} 
				_cyl_no=value;
			}
			get{return _cyl_no;}
		}
		/// <summary>
		/// 数量
		/// </summary>
        public decimal? Qty
		{
			// Qty takes any decimal, including negatives and zero, and null stays distinct from 0.
			set{ _qty=value;}
			get{return _qty;}
		}
		/// <summary>
		/// 单位
		/// </summary>
        public string Unit
		{
			set
			{ 
				if(value != null &&  value.Length>30)
				{ 
					throw new System.ArgumentOutOfRangeException("Invalid value for Unit", value, value.ToString());
				} 
				_unit=value;
			}
			get{return _unit;}
		}
		/// <summary>
		/// 转换数量
		/// </summary>
        public decimal? QtySpec
		{
			// QtySpec and VolumeNo pass through with no check. VolumeNo is an int? while Volume
			// above is a string, so the two do not hold the same kind of value.
			set{ _qtyspec=value;}
			get{return _qtyspec;}
		}
		/// <summary>
		/// 转换单位
		/// </summary>
        public int? VolumeNo
		{
			set{ _volumeno=value;}
			get{return _volumeno;}
		}
		/// <summary>
		/// 剩余数量
		/// </summary>
        public decimal? LeftQty
		{
			// LeftQty is stored as given. No setter lowers it or compares it with Qty, so a value
			// above Qty is accepted.
			set{ _left_qty=value;}
			get{return _left_qty;}
		}
		/// <summary>
		/// 备案关联标记（0：导入；1：手工）
		/// </summary>
        public int? RelationFlag
		{
			// Any int is accepted here, not only the two values the summary names, so 2 or -1 are
			// stored unchanged.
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
				// 255 characters pass and 256 throw; Remark on TInventoryMain has the same cap.
				if(value != null &&  value.Length>255)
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
        /// <summary>
        /// 预出库数量
        /// </summary>
        public decimal? PreOut_Qty
        {
            // Stored with no check against Qty or LeftQty; null means no value was assigned.
            set { _preout_qty = value; }
            get { return _preout_qty; }
        }
		#endregion Model

	}
}
