/*
 * Holds one RegIn relation record as a serializable set of properties; the constructor starts
 * every field at null. Only the two string properties validate input, rejecting values longer than
 * their limits before storing them.
 */
using System;
using System.Xml.Serialization;

namespace NORVATIA.WMS.Model.RegIn
{
    [Serializable]
    public class TRegInRelation
    {
        #region 成员变量
        private string _regin_no;
        private int? _relation_flag;
        private int? _create_by;
        private DateTime? _create_dt;
        private string _remark;
        #endregion

        #region 构造函数
        public TRegInRelation()
        {
            _regin_no = null;
            _relation_flag = null;
            _create_by = null;
            _create_dt = null;
            _remark = null;
        }
        #endregion

        #region 成员属性
        /// <summary>
        /// The limit is 30, the same as TRegInMain.RegInNo, so any number the header accepts is
        /// accepted here. A 31-character value throws and keeps the old value.
        /// </summary>
        public string RegInNo
        {
            get { return _regin_no; }
            set
            {
                if (value != null && value.Length > 30)
                    throw new System.ArgumentOutOfRangeException("Invalid value for RegInNo", value, value.ToString());
                _regin_no = value;
            }
        }

        public int? RelationFlag
        {
            get { return _relation_flag; }
            set { _relation_flag = value; }
        }

        public int? CreateBy
        {
            get { return _create_by; }
            set { _create_by = value; }
        }

        public DateTime? CreateDt
        {
            get { return _create_dt; }
            set { _create_dt = value; }
        }

        /// <summary>
        /// Remark allows up to 100 characters, between the 50 of TRegInVolume remarks and the 255
        /// of TRegInMain remarks.
        /// </summary>
        public string Remark
        {
            get { return _remark; }
            set
            {
                if (value != null && value.Length > 100)
                    throw new System.ArgumentOutOfRangeException("Invalid value for Remark", value, value.ToString());
                _remark = value;
            }
        }
        #endregion
    }
}
