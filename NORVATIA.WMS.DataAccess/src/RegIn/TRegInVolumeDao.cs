/*
 * Queries and maintains pre-inbound volume records and the import staging for them, keyed by user.
 * Each call forwards a statement id and a parameter to the inherited iBATIS base bound to the WMS
 * map. None of the writes here call LogRuntimeSql. ImportRegInVolumeCheck validates staged rows
 * and returns the string its statement leaves in the hashtable's "IsValid" entry.
 */
using System.Data;

using DotNet.Framework.DataAccess;
using NORVATIA.VELRIZA.Common;
using NORVATIA.WMS.Model.RegIn;
using System.Collections;

namespace NORVATIA.WMS.DataAccess.RegIn
{
    /// <summary>
    /// Dao: TRegInVolumeDao
    /// </summary>
    public class TRegInVolumeDao : BaseIBatisDao<TRegInVolume>
    {
        public TRegInVolumeDao()
            : base(SqlMapManager.WMS_MAP)
        {

        }

        public DataTable GetRegInVolumeById(string id)
        {
            // The id is sent to a statement keyed by pre-inbound number, and the result is a table
            // of rows, not a single model.
            return base.ExecuteQueryForDataSet("GetRegInVolumeByRegInNo", id);
        }

        public DataTable SelectTRegInVolumeList(Hashtable hashtable, int pageSize, int pageIndex, out int recordCount)
        {
            // Paging is zero-based: the offset is pageIndex * pageSize. pageIndex 0 gives offset
            // 0, and pageIndex 3 with pageSize 50 gives offset 150.
            DataTable table = ExecuteQueryForDataSet("SelectTRegInVolumeList", hashtable, pageIndex * pageSize, pageSize, out recordCount);

            return table;
        }

        public DataTable ExportRegInVolumeList(Hashtable hashtable)
        {
            DataTable table = ExecuteQueryForDataSet("ExportRegInVolumeList", hashtable);

            return table;
        }

        public int Update(TRegInVolume regInVolume)
        {
            int recby = base.Update("UpdateTRegInVolume", regInVolume);
            return recby;
        }

        public int Delete(string regInNo)
        {
            int recby = base.Delete("DeleteTRegInVolume", regInNo);
            return recby;
        }

        public void Insert(TRegInVolume regInVolume)
        {
            base.Insert("InsertTRegInVolume", regInVolume);
        }

        public DataTable SelectRegInNormalList(Hashtable hashtable)
        {
            return base.ExecuteQueryForDataSet("SelectRegInNormalList", hashtable);
        }

        public int DeleteImpRegInVolumeByUser(string userId)
        { 
            int iRes=base.Delete("DeleteImpRegInVolumeByUser", userId);

            return iRes;
        }

        public string ImportRegInVolumeCheck(Hashtable hashtable)
        {
            base.ExecuteUpdate("ImportRegInVolumeCheck", hashtable);
            // The as-cast gives null if the statement leaves "IsValid" unset.
            string result = hashtable["IsValid"] as string;
            return result;
        }

        public DataTable GetRegInVolumeError(string userId)
        {
            DataTable dtRes = base.ExecuteQueryForDataSet("GetRegInVolumeError", userId);

            return dtRes;
        }

        public bool ImportSqlBulkCopy(DataTable dt, DataTable MappDt)
        {
            bool result = base.SqlBulkCopyImport(dt, MappDt);

            return result;
        }
    }
}
