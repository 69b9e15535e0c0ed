/*
 * Reads the next sequence id and updates a sequence's deletion id through the WMS SQL map. Both
 * are thin calls whose inputs and outputs travel in the argument.
 */
using DotNet.Framework.DataAccess;
using NORVATIA.WMS.Model.BaseData;

using System.Collections;

using NORVATIA.VELRIZA.Common;

namespace NORVATIA.WMS.DataAccess.BaseData
{
    /// <summary>
    /// TSequencesDao
    /// </summary>
    public class TSequencesDao : BaseIBatisDao<TSequences>
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public TSequencesDao()
            : base(SqlMapManager.WMS_MAP)
        {
        }
        /// <summary>
        /// 功能摘要：获取下一个Sequencesid
        /// </summary>
        /// <param name="hashTable">hashTable</param>
        public string GetNextValue(Hashtable hashTable)
        {
            base.ExecuteUpdate("GetNextValue", hashTable);
            // The statement runs through ExecuteUpdate and leaves its result in the caller's
            // Hashtable under SequenceNextId. If that key is absent, ToString throws.
            string resultValue = hashTable["SequenceNextId"].ToString();
            return resultValue;
        }
        /// <summary>
        /// 功能摘要：修改下一个用于删除的ID
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns></returns>
        public int UpdateSequencesDeleteId(TSequences entity)
        {
            int resultValue = base.ExecuteUpdate("UpdateSequencesDeleteId", entity);
            return resultValue;
        }
    }
}
