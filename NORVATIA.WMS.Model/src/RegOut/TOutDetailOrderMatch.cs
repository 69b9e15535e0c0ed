/*
 * Stores a serializable set of matching inputs for an outbound line, with no logic beyond
 * assignment. Only Color, Cylno, OutMatchType and DepotCode check their length, and a too-long
 * non-null value throws ArgumentOutOfRangeException before the field changes. The other strings,
 * including G_Code, RowId and GeOrLe, accept any length, and the two decimals accept any value or
 * null.
 */
using System;
namespace NORVATIA.WMS.Model.RegOut
{
	/// <summary>
	/// TOutDetailOrderMatch:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class TOutDetailOrderMatch
	{
		public TOutDetailOrderMatch()
		{}
		#region Model
        /// <summary>
        /// RowId is a string, not an int like the identifiers of the detail classes, so it holds
        /// any text and starts as null.
        /// </summary>
        private string _rowId;
		private string _g_code;
		private string _color;
		private string _cylno;
		private decimal? _outqty;
		private string _outmatchtype;
		private decimal? _qtyrange;
		private string _depotcode;
        private string _custname;
        private string _gtype;
        private string _regoutno;
        private string _georle;

        public string RowId
        {
            set { _rowId = value; }
            get { return _rowId; }
        }

		/// <summary>
		/// 物料编码
		/// </summary>
		public string G_Code
		{
			set{ _g_code=value;}
			get{return _g_code;}
		}
		/// <summary>
		/// 床台号
		/// </summary>
		public string Color
		{
			set{ 
                if ((value != null) && (value.Length > 50))
                    throw new System.ArgumentOutOfRangeException("Invalid value for Color", value, value.ToString());
                _color=value;
            }
			get{return _color;}
		}
		/// <summary>
		/// 缸号
		/// </summary>
		public string Cylno
		{
			set{
                // Cylno is capped at 30 characters, while Cyl_No in the detail classes takes up to
                // 50, so a 40-character value accepted there throws when copied here.
                if ((value != null) && (value.Length > 30))
                    throw new System.ArgumentOutOfRangeException("Invalid value for Cylno", value, value.ToString());
                _cylno=value;
            }
			get{return _cylno;}
		}
		/// <summary>
		/// 出货数量
		/// </summary>
		public decimal? OutQty
		{
			set{ _outqty=value;}
			get{return _outqty;}
		}
		/// <summary>
		/// 匹配类型
		/// </summary>
		public string OutMatchType
		{
			set{
                if ((value != null) && (value.Length > 30))
                    throw new System.ArgumentOutOfRangeException("Invalid value for OutMatchType", value, value.ToString());
                _outmatchtype=value;
            }
			get{return _outmatchtype;}
		}
		/// <summary>
		/// 公差
		/// </summary>
		public decimal? QtyRange
		{
			// QtyRange is stored as given; no sign or bound check ties it to OutQty.
			set{ _qtyrange=value;}
			get{return _qtyrange;}
		}
		/// <summary>
		/// 库存库房号
		/// </summary>
		public string DepotCode
		{
			set{ 
                if ((value != null) && (value.Length > 50))
                    throw new System.ArgumentOutOfRangeException("Invalid value for DepotCode", value, value.ToString());
                _depotcode=value;
            }
			get{return _depotcode;}
		}

        public string GeOrLe
        {
            // GeOrLe takes any string; the class does not restrict it to a fixed set of values.
            set { _georle = value; }
            get { return _georle; }
        }

        public string CustName
        {
            set { _custname = value; }
            get { return _custname; }
        }

        public string Gtype
        {
            set { _gtype = value; }
            get { return _gtype; }
        }

        public string RegOutNo
        {
            set { _regoutno = value; }
            get { return _regoutno; }
        }
		#endregion Model

	}
}
