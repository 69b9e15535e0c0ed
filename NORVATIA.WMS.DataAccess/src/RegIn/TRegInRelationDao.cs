/*
 * Reads, inserts and deletes the relation record of a pre-inbound number through the statements
 * "GetTRegInRelationById", "Insert" and "Delete" on the WMS map. Only the delete is passed to
 * LogRuntimeSql first, with the user and the action labels.
 */
using DotNet.Framework.DataAccess;
using NORVATIA.VELRIZA.Common;
using NORVATIA.WMS.Model.RegIn;

namespace NORVATIA.WMS.DataAccess.RegIn
{
    /// <summary>
    /// Dao: TRegInRelationDao
    /// </summary>
    public class TRegInRelationDao : BaseIBatisDao<TRegInRelation>
    {
        public TRegInRelationDao()
            : base(SqlMapManager.WMS_MAP)
        {

        }

        public TRegInRelation GetRegInRelation(string regIn_NO)
        {
            TRegInRelation obj = GetModelById("GetTRegInRelationById", regIn_NO);
            return obj;
        }

        public int Delete(string regIn_NO, string userId)
        {
            base.LogRuntimeSql("Delete", regIn_NO, userId, "删除", "预入库");
            int recby = base.Delete("Delete", regIn_NO);
            return recby;
        }

        public void Insert(TRegInRelation regInRelation)
        {
            base.Insert("Insert", regInRelation);
        }
    }
}
