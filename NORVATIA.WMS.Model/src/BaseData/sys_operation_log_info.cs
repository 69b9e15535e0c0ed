/*
 * Holds one operation log entry as a serializable record: module name, title, type, content,
 * creator, creation date, company and department. Each member is a plain auto-property with no
 * length or null checks, so limits are up to the storage behind it.
 */
using System;

namespace NORVATIA.WMS.Model.BaseData
{
    /// <summary>
    /// sys_operation_log_info
    /// </summary>
    [Serializable]
    public class sys_operation_log_info
    {
        #region model

        public int ID
        {
            get;
            set;
        }
        public string ModelName
        {
            get;
            set;
        }
        public string LogTitle
        {
            get;
            set;
        }
        public string LogType
        {
            get;
            set;
        }
        public string LogContent
        {
            get;
            set;
        }
        public string CreatePerson
        {
            get;
            set;
        }
        /// <summary>
        /// Nullable, so an entry read or built without a date stays null instead of
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? CreateDate
        {
            get;
            set;
        }
        public string CompanyName
        {
            get;
            set;
        }
        public string DeptName
        {
            get;
            set;
        }
        #endregion
    }
}
