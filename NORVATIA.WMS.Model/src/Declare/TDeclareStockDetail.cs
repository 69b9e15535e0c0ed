/*
 * Holds one stock detail record as a serializable object whose properties each map to one storage
 * slot. Many string setters reject values over a per-field length by throwing
 * ArgumentOutOfRangeException before storing. Regin_No, bk_1, bk_2, Location_Info, CheckBy, Notice
 * and the auto-implemented properties at the end store any length. No property computes or updates
 * another, so quantities, weights, prices and their remaining or average counterparts stay
 * independent. Id and Stock_Id are non-nullable ints, while the other numbers and dates can be
 * null.
 */
using System;

namespace NORVATIA.WMS.Model.Declare
{
    #region TDeclareStockDetail:对象实体类
    /// <summary>
    /// TDeclareStockDetail:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class TDeclareStockDetail
    {
        /// <summary>
        /// The constructor assigns nothing. Id and Stock_Id therefore start at 0 while every other
        /// member starts as null, so a new instance can't be told apart from a record whose Id
        /// really is 0.
        /// </summary>
        public TDeclareStockDetail()
        { }
        #region Model
        private int _id;
        private string _depoin_no;
        private string _g_no;
        private string _hs_code;
        private string _g_name;
        private string _model;
        private string _batch_no;
        private decimal? _pack_no;
        private decimal? _number;
        private string _unitcode;
        private string _unit;
        private decimal? _weight_c;
        private decimal? _weight_n;
        private decimal? _volume;
        private decimal? _price;
        private decimal? _total_price;
        private decimal? _total_usd;
        private string _currcode;
        private string _curr;
        private string _countrycode;
        private string _country;
        private string _dutycode;
        private string _duty_mode;
        private int? _relation_flag;
        private decimal? _left_number;
        private decimal? _left_weightc;
        private decimal? _left_weightn;
        private string _regin_no;
        private string _remark1;
        private int? _create_by;
        private int? _modify_by;
        private DateTime? _create_dt;
        private DateTime? _modify_dt;
        /// <summary>
        /// The two average weights are stored values, not computed. With WeightC 100 and Number 4,
        /// AvgWeightC stays null or at whatever was last assigned rather than becoming 25.
        /// </summary>
        private decimal? _avgWeightC;
        private decimal? _avgWeightN;
        private string _bk_1;
        private string _bk_2;
        private string _Location_Info;
        private string _CheckBy;
        private DateTime? _CheckDt;
        private string _Notice;
        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }
        public string DepoInNo
        {
            set
            {
                // A 30-character DepoInNo is stored, while 31 characters throw and keep the
                // earlier value. An empty string passes because its length is 0.
                if (value != null && value.Length > 30)
                    throw new System.ArgumentOutOfRangeException("Invalid value for DepoInNo", value, value.ToString());
                _depoin_no = value;
            }
            get { return _depoin_no; }
        }
        public string GNo
        {
            set
            {
                if (value != null && value.Length > 20)
                    throw new System.ArgumentOutOfRangeException("Invalid value for GNo", value, value.ToString());
                _g_no = value;
            }
            get { return _g_no; }
        }
        public string HsCode
        {
            set
            {
                if (value != null && value.Length > 20)
                    throw new System.ArgumentOutOfRangeException("Invalid value for HsCode", value, value.ToString());
                _hs_code = value;
            }
            get { return _hs_code; }
        }
        public string GName
        {
            set
            {
                // GName allows 50 characters, while the code-like members GNo, HsCode and BatchNo
                // allow only 20.
                if (value != null && value.Length > 50)
                    throw new System.ArgumentOutOfRangeException("Invalid value for GName", value, value.ToString());
                _g_name = value;
            }
            get { return _g_name; }
        }
        public string Model
        {
            set
            {
                if (value != null && value.Length > 30)
                    throw new System.ArgumentOutOfRangeException("Invalid value for Model", value, value.ToString());
                _model = value;
            }
            get { return _model; }
        }
        public string BatchNo
        {
            set
            {
                if (value != null && value.Length > 20)
                    throw new System.ArgumentOutOfRangeException("Invalid value for BatchNo", value, value.ToString());
                _batch_no = value;
            }
            get { return _batch_no; }
        }
        public decimal? PackNo
        {
            set { _pack_no = value; }
            get { return _pack_no; }
        }
        public decimal? Number
        {
            set { _number = value; }
            get { return _number; }
        }
        public string UnitCode
        {
            set
            {
                // UnitCode and Unit share the smallest limit in this class, 10 characters. An
                // 11-character unit name throws even though names elsewhere allow 20 or more.
                if (value != null && value.Length > 10)
                    throw new System.ArgumentOutOfRangeException("Invalid value for UnitCode", value, value.ToString());
                _unitcode = value;
            }
            get { return _unitcode; }
        }
        public string Unit
        {
            set
            {
                if (value != null && value.Length > 10)
                    throw new System.ArgumentOutOfRangeException("Invalid value for Unit", value, value.ToString());
                _unit = value;
            }
            get { return _unit; }
        }
        public decimal? WeightC
        {
            set { _weight_c = value; }
            get { return _weight_c; }
        }
        public decimal? WeightN
        {
            set { _weight_n = value; }
            get { return _weight_n; }
        }
        public decimal? Volume
        {
            set { _volume = value; }
            get { return _volume; }
        }
        public decimal? Price
        {
            set { _price = value; }
            get { return _price; }
        }
        public decimal? TotalPrice
        {
            set { _total_price = value; }
            get { return _total_price; }
        }
        public decimal? TotalUsd
        {
            set { _total_usd = value; }
            get { return _total_usd; }
        }
        public string CurrCode
        {
            set
            {
                // CurrCode, Curr, CountryCode, Country, DutyCode and DutyMode each allow 20
                // characters, checked separately for each property.
                if (value != null && value.Length > 20)
                    throw new System.ArgumentOutOfRangeException("Invalid value for CurrCode", value, value.ToString());
                _currcode = value;
            }
            get { return _currcode; }
        }
        public string Curr
        {
            set
            {
                if (value != null && value.Length > 20)
                    throw new System.ArgumentOutOfRangeException("Invalid value for Curr", value, value.ToString());
                _curr = value;
            }
            get { return _curr; }
        }
        public string CountryCode
        {
            set
            {
                if (value != null && value.Length > 20)
                    throw new System.ArgumentOutOfRangeException("Invalid value for CountryCode", value, value.ToString());
                _countrycode = value;
            }
            get { return _countrycode; }
        }
        public string Country
        {
            set
            {
                if (value != null && value.Length > 20)
                    throw new System.ArgumentOutOfRangeException("Invalid value for Country", value, value.ToString());
                _country = value;
            }
            get { return _country; }
        }
        public string DutyCode
        {
            set
            {
                if (value != null && value.Length > 20)
                    throw new System.ArgumentOutOfRangeException("Invalid value for DutyCode", value, value.ToString());
                _dutycode = value;
            }
            get { return _dutycode; }
        }
        public string DutyMode
        {
            set
            {
                if (value != null && value.Length > 20)
                    throw new System.ArgumentOutOfRangeException("Invalid value for DutyMode", value, value.ToString());
                _duty_mode = value;
            }
            get { return _duty_mode; }
        }
        public int? RelationFlag
        {
            set { _relation_flag = value; }
            get { return _relation_flag; }
        }
        /// <summary>
        /// LeftNumber is independent of Number. Nothing checks that it stays at or below Number,
        /// and setting Number does not reset it, so callers must keep both in step.
        /// </summary>
        public decimal? LeftNumber
        {
            set { _left_number = value; }
            get { return _left_number; }
        }
        /// <summary>
        /// LeftWeightN is declared before LeftWeightC, the reverse of the field order, but each
        /// reads and writes its own matching field. Member order has no effect on behaviour.
        /// </summary>
        public decimal? LeftWeightN
        {
            set { _left_weightn = value; }
            get { return _left_weightn; }
        }
        public decimal? LeftWeightC
        {
            set { _left_weightc = value; }
            get { return _left_weightc; }
        }
        public decimal? AvgWeightC
        {
            set { _avgWeightC = value; }
            get { return _avgWeightC; }
        }
        public decimal? AvgWeightN
        {
            set { _avgWeightN = value; }
            get { return _avgWeightN; }
        }
        public string Regin_No
        {
            // Unlike DepoInNo, Regin_No has no length check, so a value of any length is stored.
            set { _regin_no = value; }
            get { return _regin_no; }
        }
        public string Remark1
        {
            set
            {
                // The limit here is 100, but Remark1 in TDeclareRegOutMain allows only 50. An
                // 80-character remark fits here but throws if copied there.
                if (value != null && value.Length > 100)
                    throw new System.ArgumentOutOfRangeException("Invalid value for Remark1", value, value.ToString());
                _remark1 = value;
            }
            get { return _remark1; }
        }
        public int? CreateBy
        {
            set { _create_by = value; }
            get { return _create_by; }
        }
        public int? ModifyBy
        {
            set { _modify_by = value; }
            get { return _modify_by; }
        }
        public DateTime? CreateDt
        {
            set { _create_dt = value; }
            get { return _create_dt; }
        }
        public DateTime? ModifyDt
        {
            set { _modify_dt = value; }
            get { return _modify_dt; }
        }
        /// <summary>
        /// bk_1, bk_2, Location_Info, CheckBy, CheckDt and Notice have no checks at all. Strings of
        /// any length and any date are stored as given.
        /// </summary>
        public string bk_1
        {
            set { _bk_1 = value; }
            get { return _bk_1; }
        }
        public string bk_2
        {
            set { _bk_2 = value; }
            get { return _bk_2; }
        }
        public string Location_Info
        {
            set { _Location_Info = value; }
            get { return _Location_Info; }
        }
        public string CheckBy
        {
            set { _CheckBy = value; }
            get { return _CheckBy; }
        }
        public DateTime? CheckDt
        {
            set { _CheckDt = value; }
            get { return _CheckDt; }
        }
        public string Notice
        {
            set { _Notice = value; }
            get { return _Notice; }
        }

        /// <summary>
        /// These auto-implemented properties have no explicit backing fields and no length checks.
        /// Stock_Id is a non-nullable int that defaults to 0, and the string ones default to null.
        /// </summary>
        public string ModelType { get; set; }
        public string IsReady { get; set; }
        public string Detail_ID { get; set; }
        public int Stock_Id { get; set; }
        public string Serial_No { get; set; }

        public string MaterialState { get; set; }
        #endregion Model

    }
    #endregion
}
