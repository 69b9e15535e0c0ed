/*
 * Holds one record's values as a serializable object in which every field sits behind a property
 * with a setter and a getter. Each string setter except company_id compares the value's length
 * with its own fixed limit and throws ArgumentOutOfRangeException before storing anything, so a
 * rejected assignment leaves the earlier value in place. Null always passes these checks. The
 * nullable number, date and flag properties accept any value. No property reads or changes
 * another, so they can be set in any order and no total or flag is derived from the others.
 */
using System;

namespace NORVATIA.WMS.Model.Declare
{
    #region TDeclareRegOutMain:对象实体类
    /// <summary>
    /// TDeclareRegOutMain:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class TDeclareRegOutMain
    {
        /// <summary>
        /// The constructor assigns nothing, so every field starts as null. Code reading a fresh
        /// instance must expect null from every getter, and the length limits only come into play
        /// once a setter is called.
        /// </summary>
        public TDeclareRegOutMain()
        { }
        #region Model
        /// <summary>
        /// These backing fields are written only by the setters below. Runtime serialization
        /// enabled by the Serializable attribute copies the fields directly rather than calling the
        /// setters, so a deserialized instance is not checked again against the length limits.
        /// </summary>
        private string _business_no;
        private string _entry_id;
        private DateTime? _regdate;
        private string _r_entry_id;
        private string _custcode;
        private string _custname;
        private string _depot_code;
        private string _depot_name;
        private string _declareloca;
        private string _i_e_port;
        private string _trade_code;
        private string _trade_name;
        private string _owner_tcode;
        private string _owner_name;
        private string _contractno;
        private string _invoiceno;
        private decimal? _number;
        private string _packtype;
        private decimal? _total_qty;
        private decimal? _total_weightc;
        private decimal? _total_weightn;
        private decimal? _total_volume;
        private int? _declareflag;
        private int? _relation_flag;
        private string _remark;
        private string _remark1;
        private string _remark2;
        private int? _create_by;
        private int? _modify_by;
        private DateTime? _create_dt;
        private DateTime? _modify_dt;
        private int? _del_flag;
        private string _trade_mode;
        private string _trade_mode_code;
        private string _i_e_port_code;
        private string _packtype_code;
        private string _emsno;
        private DateTime? _declaredate;
        private decimal? _gs;
        private decimal? _zzs;
        private string _regout_no;
        private string _company_id;
        public string BusinessNo
        {
            set
            {
                // Length counts UTF-16 characters, not bytes. A 30-character value is stored and a
                // 31-character one throws. An empty string has length 0, so it passes and is
                // stored as empty rather than null.
                if (value != null && value.Length > 30)
                    throw new System.ArgumentOutOfRangeException("Invalid value for BusinessNo", value, value.ToString());
                _business_no = value;
            }
            get { return _business_no; }
        }
        public string EntryId
        {
            set
            {
                // EntryId allows 60 characters but REntryId below allows only 30. Copying a
                // 45-character EntryId into REntryId therefore throws even though the value was
                // valid here.
                if (value != null && value.Length > 60)
                    throw new System.ArgumentOutOfRangeException("Invalid value for EntryId", value, value.ToString());
                _entry_id = value;
            }
            get { return _entry_id; }
        }
        public DateTime? RegDate
        {
            // No range check applies here, so default(DateTime) or any far past or future date is
            // stored as given. Null stays distinct from a set date.
            set { _regdate = value; }
            get { return _regdate; }
        }
        public string REntryId
        {
            set
            {
                if (value != null && value.Length > 30)
                    throw new System.ArgumentOutOfRangeException("Invalid value for REntryId", value, value.ToString());
                _r_entry_id = value;
            }
            get { return _r_entry_id; }
        }
        public string CustCode
        {
            set
            {
                if (value != null && value.Length > 30)
                    throw new System.ArgumentOutOfRangeException("Invalid value for CustCode", value, value.ToString());
                _custcode = value;
            }
            get { return _custcode; }
        }
        public string CustName
        {
            set
            {
                if (value != null && value.Length > 50)
                    throw new System.ArgumentOutOfRangeException("Invalid value for CustName", value, value.ToString());
                _custname = value;
            }
            get { return _custname; }
        }
        public string DepotCode
        {
            set
            {
                if (value != null && value.Length > 30)
                    throw new System.ArgumentOutOfRangeException("Invalid value for DepotCode", value, value.ToString());
                _depot_code = value;
            }
            get { return _depot_code; }
        }
        public string DepotName
        {
            set
            {
                if (value != null && value.Length > 50)
                    throw new System.ArgumentOutOfRangeException("Invalid value for DepotName", value, value.ToString());
                _depot_name = value;
            }
            get { return _depot_name; }
        }
        public string DeclareLoca
        {
            set
            {
                if (value != null && value.Length > 20)
                    throw new System.ArgumentOutOfRangeException("Invalid value for DeclareLoca", value, value.ToString());
                _declareloca = value;
            }
            get { return _declareloca; }
        }
        public string IEPort
        {
            set
            {
                // The limit here is 10, while IEPortCode below allows 30. A 12-character value
                // fits IEPortCode but throws when assigned here.
                if (value != null && value.Length > 10)
                    throw new System.ArgumentOutOfRangeException("Invalid value for IEPort", value, value.ToString());
                _i_e_port = value;
            }
            get { return _i_e_port; }
        }
        public string TradeCode
        {
            set
            {
                if (value != null && value.Length > 30)
                    throw new System.ArgumentOutOfRangeException("Invalid value for TradeCode", value, value.ToString());
                _trade_code = value;
            }
            get { return _trade_code; }
        }
        public string TradeName
        {
            set
            {
                if (value != null && value.Length > 80)
                    throw new System.ArgumentOutOfRangeException("Invalid value for TradeName", value, value.ToString());
                _trade_name = value;
            }
            get { return _trade_name; }
        }
        public string OwnerTCode
        {
            set
            {
                if (value != null && value.Length > 30)
                    throw new System.ArgumentOutOfRangeException("Invalid value for OwnerTCode", value, value.ToString());
                _owner_tcode = value;
            }
            get { return _owner_tcode; }
        }
        public string OwnerName
        {
            set
            {
                if (value != null && value.Length > 80)
                    throw new System.ArgumentOutOfRangeException("Invalid value for OwnerName", value, value.ToString());
                _owner_name = value;
            }
            get { return _owner_name; }
        }
        public string ContractNo
        {
            set
            {
                if (value != null && value.Length > 30)
                    throw new System.ArgumentOutOfRangeException("Invalid value for ContractNo", value, value.ToString());
                _contractno = value;
            }
            get { return _contractno; }
        }
        public string InvoiceNo
        {
            set
            {
                if (value != null && value.Length > 30)
                    throw new System.ArgumentOutOfRangeException("Invalid value for InvoiceNo", value, value.ToString());
                _invoiceno = value;
            }
            get { return _invoiceno; }
        }
        public decimal? Number
        {
            // No range check applies, so zero or negative amounts are stored unchanged. Null
            // remains distinct from 0, and nothing recomputes this value from TotalQty or the
            // other totals.
            set { _number = value; }
            get { return _number; }
        }
        public string PackType
        {
            set
            {
                if (value != null && value.Length > 20)
                    throw new System.ArgumentOutOfRangeException("Invalid value for PackType", value, value.ToString());
                _packtype = value;
            }
            get { return _packtype; }
        }
        public decimal? TotalQty
        {
            set { _total_qty = value; }
            get { return _total_qty; }
        }
        /// <summary>
        /// TotalWeightc and TotalWeightn are independent. Nothing compares them with each other or
        /// with TotalQty, so any combination, such as 10 and 12, is accepted.
        /// </summary>
        public decimal? TotalWeightc
        {
            set { _total_weightc = value; }
            get { return _total_weightc; }
        }
        public decimal? TotalWeightn
        {
            set { _total_weightn = value; }
            get { return _total_weightn; }
        }
        public decimal? TotalVolume
        {
            set { _total_volume = value; }
            get { return _total_volume; }
        }
        /// <summary>
        /// DeclareFlag and RelationFlag take any int or null with no check of allowed values. The
        /// class itself never reads them.
        /// </summary>
        public int? DeclareFlag
        {
            set { _declareflag = value; }
            get { return _declareflag; }
        }
        public int? RelationFlag
        {
            set { _relation_flag = value; }
            get { return _relation_flag; }
        }
        public string Remark
        {
            set
            {
                // Remark, Remark1 and Remark2 each have their own 50-character limit. A
                // 50-character value fits in any one of them, while a 51-character value throws in
                // every one.
                if (value != null && value.Length > 50)
                    throw new System.ArgumentOutOfRangeException("Invalid value for Remark", value, value.ToString());
                _remark = value;
            }
            get { return _remark; }
        }
        public string Remark1
        {
            set
            {
                if (value != null && value.Length > 50)
                    throw new System.ArgumentOutOfRangeException("Invalid value for Remark1", value, value.ToString());
                _remark1 = value;
            }
            get { return _remark1; }
        }
        public string Remark2
        {
            set
            {
                if (value != null && value.Length > 50)
                    throw new System.ArgumentOutOfRangeException("Invalid value for Remark2", value, value.ToString());
                _remark2 = value;
            }
            get { return _remark2; }
        }
        /// <summary>
        /// None of the four audit properties that follow is filled in by this class. Creating or
        /// changing an instance leaves CreateBy, ModifyBy, CreateDt and ModifyDt untouched until a
        /// caller sets them.
        /// </summary>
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
        public int? DelFlag
        {
            // DelFlag is stored as given. Nothing in the class hides values or blocks setters
            // based on it.
            set { _del_flag = value; }
            get { return _del_flag; }
        }
        public string TradeMode
        {
            set
            {
                // TradeMode allows 25 characters while TradeModeCode below allows 30. A value of
                // 26 to 30 characters fits only the code property.
                if (value != null && value.Length > 25)
                    throw new System.ArgumentOutOfRangeException("Invalid value for TradeMode", value, value.ToString());
                _trade_mode = value;
            }
            get { return _trade_mode; }
        }
        public string TradeModeCode
        {
            set
            {
                if (value != null && value.Length > 30)
                    throw new System.ArgumentOutOfRangeException("Invalid value for TradeModeCode", value, value.ToString());
                _trade_mode_code = value;
            }
            get { return _trade_mode_code; }
        }
        public string IEPortCode
        {
            set
            {
                if (value != null && value.Length > 30)
                    throw new System.ArgumentOutOfRangeException("Invalid value for IEPortCode", value, value.ToString());
                _i_e_port_code = value;
            }
            get { return _i_e_port_code; }
        }
        public string PackTypeCode
        {
            set
            {
                // PackTypeCode allows 30 characters, but PackType above allows only 20. A
                // 25-character value can be stored here but not there.
                if (value != null && value.Length > 30)
                    throw new System.ArgumentOutOfRangeException("Invalid value for PackTypeCode", value, value.ToString());
                _packtype_code = value;
            }
            get { return _packtype_code; }
        }
        public string EmsNo
        {
            set
            {
                if (value != null && value.Length > 30)
                    throw new System.ArgumentOutOfRangeException("Invalid value for EmsNo", value, value.ToString());
                _emsno = value;
            }
            get { return _emsno; }
        }
        public DateTime? DeclareDate
        {
            set { _declaredate = value; }
            get { return _declaredate; }
        }
        public decimal? GS
        {
            // GS and ZZS are plain nullable decimals with no check. Neither is derived from the
            // other or from the totals above, so each must be set by the caller.
            set { _gs = value; }
            get { return _gs; }
        }
        public decimal? ZZS
        {
            set { _zzs = value; }
            get { return _zzs; }
        }
        public string Regout_No
        {
            set
            {
                // Regout_No has the same 30-character limit as BusinessNo. A 31-character value
                // throws and leaves the earlier value in place.
                if (value != null && value.Length > 30)
                    throw new System.ArgumentOutOfRangeException("Invalid value for Regout_No", value, value.ToString());
                _regout_no = value;
            }
            get { return _regout_no; }
        }
        /// <summary>
        /// This is the only string property here without a length check, so a value of any length,
        /// including an empty string, is stored as given.
        /// </summary>
        public string company_id
        {
            set { _company_id = value; }
            get { return _company_id; }
        }
        #endregion Model

    }
    #endregion
}
