/*
 * Holds one logged delete action as a serializable record: page name, person, department, company,
 * date and a note. No member checks its value, so any string may be null or any length.
 */
using System;

namespace NORVATIA.WMS.Model.BaseData
{
    /// <summary>
    /// DeleteLog
    /// </summary>
    [Serializable]
    public class DeleteLog
    {
        #region model

        public int ID
        {
            get;
            set;
        }
        public string PageName
        {
            get;
            set;
        }
        public string DeletePerson
        {
            get;
            set;
        }
        public string DeleteDeptName
        {
            get;
            set;
        }
        public string DeleteCompanyName
        {
            get;
            set;
        }
        /// <summary>
        /// Nullable, so a record built without a date holds null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? DeleteDate
        {
            get;
            set;
        }
        public string DeleteNote
        {
            get;
            set;
        }
        #endregion
    }
}
