/*
 * Lists and sums volume detail rows of pre-inbound orders and deletes them either by pre-inbound
 * number or by detail id. It also runs a split step driven by a hashtable. Only the delete by
 * number is passed to LogRuntimeSql first. ImportRegInVolumeSplit returns whatever string the
 * statement leaves in the hashtable's "IsValid" entry, or null if there is none.
 */
using System.Data;

using DotNet.Framework.DataAccess;
using NORVATIA.VELRIZA.Common;
using NORVATIA.WMS.Model.RegIn;
using System.Collections;

namespace NORVATIA.WMS.DataAccess.RegIn
{
    /// <summary>
    /// Dao: TRegInVolumeDetailDao
    /// </summary>
    public class TRegInVolumeDetailDao : BaseIBatisDao<TRegInVolumeDetail>
    {
         public TRegInVolumeDetailDao()
            : base(SqlMapManager.WMS_MAP)
        {

        }

        public DataTable SelectTRegInVolumeDetailList(Hashtable hashtable)
        {
            DataTable dt = base.ExecuteQueryForDataSet("SelectRegInVolumeDetailList", hashtable);
            return dt;
        }

        public int DeleteRegInVolumeDetail(string regInNo, string userId)
        {
            base.LogRuntimeSql("DeleteRegInVolumeDetail", regInNo, userId, "删除", "预入库");
            int recby = base.Delete("DeleteRegInVolumeDetail", regInNo);
            return recby;
        }

        /// <summary>
        /// Keyed by a single detail id rather than a pre-inbound number, and not logged.
        /// </summary>
        public int DeleteVolumeDetailById(string regInDetailId)
        {
            int recby = base.Delete("DeleteVolumeDetailById", regInDetailId);
            return recby;
        }

        public DataTable GetRegInVolumeSumByRegInNo(string regin_No)
        {
            DataTable dtRes = base.ExecuteQueryForDataSet("GetRegInVolumeSumByRegInNo", regin_No);

            return dtRes;
        }

        public string ImportRegInVolumeSplit(Hashtable hashtable)
        {
            base.ExecuteUpdate("ImportRegInVolumeSplit", hashtable);
            string result = hashtable["IsValid"] as string;
            return result;
        }
    }
}
