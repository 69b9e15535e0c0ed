/*
 * Maintains goods-property rows per type and the field-map rows related to them. The
 * single-statement methods pass straight to the base DAO. The WithTrans methods wrap several of
 * them in one transaction on the shared sqlMapper. Properties of a type are deleted and rewritten
 * from grid rows. Field maps are deleted and reinserted through either the inbound or the outbound
 * insert statement. Any failure rolls back and rethrows.
 */
using DotNet.Framework.DataAccess;
using NORVATIA.WMS.Model.BaseData;
using System;
using System.Collections;
using System.Data;
using NORVATIA.VELRIZA.Common;
using DotNet.Framework.Common;

namespace NORVATIA.WMS.DataAccess.BaseData
{
    /// <summary>
    /// TGPropertyDao
    /// </summary>
    public class TGPropertyDao : BaseIBatisDao<TGProperty>
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public TGPropertyDao()
            : base(SqlMapManager.WMS_MAP)
        {
        }

        /// <summary>
        /// 获取自动匹配列
        /// </summary>
        /// <returns></returns>
        public DataTable GetGPropertyBygType(Hashtable table)
        {
            // Runs the statement named GetTGPropertyById, yet returns a table for a whole set of
            // parameters.
            return base.ExecuteQueryForDataSet("GetTGPropertyById", table);
        }

        /// <summary>
        /// 根据代码类别得到列表
        /// </summary>
        /// <returns></returns>
        public DataTable GetTCodeByCodeType(Hashtable table)
        {
            return base.ExecuteQueryForDataSet("GetTCodeByCodeType", table);
        }

        /// <summary>
        /// 功能摘要：根据类别删除
        /// </summary>
        /// <param name="gType">类型</param>
        /// <returns></returns>
        public int Delete(string gType)
        {
            return base.Delete("DeleteTGProperty", gType);
        }

        /// <summary>
        /// 功能摘要：插入数据至商品属性表
        /// </summary>
        /// <param name="gProperty"></param>
        /// <returns></returns>
        public int Insert(TGProperty gProperty)
        {
            return base.Insert("InsertTGProperty", gProperty);
        }

        /// <summary>
        /// 功能摘要：自动匹配 - 商品自动匹配查询
        /// </summary>
        /// <param name="hashTable"></param>
        /// <param name="PageSize"></param>
        /// <param name="PageIndex"></param>
        /// <param name="recordCount"></param>
        /// <returns></returns>
        public DataTable GetListByPager(Hashtable hashTable, int PageSize, int PageIndex, out int recordCount)
        {
            // The skip count is PageSize times the zero-based PageIndex, so PageSize 15 and
            // PageIndex 3 skip 45 rows.
            return base.ExecuteQueryForDataSet("SelectTGPropertyList", hashTable, PageSize * PageIndex, PageSize, out recordCount);
        }

        /// <summary>
        /// 功能摘要：将表格中的数据插入至字段映射表
        /// </summary>
        /// <param name="hashTable"></param>
        public void RelatedInsertTFieldMap(Hashtable hashTable)
        {
            base.ExecuteInsert("RelatedInsertTFieldMap", hashTable);
        }

        /// <summary>
        /// 功能摘要：将映射删除
        /// </summary>
        /// <param name="hashTable"></param>
        public void RelatedDeleteTFieldMap(Hashtable hashTable)
        {
            base.Delete("RelatedDeleteTFieldMap", hashTable);
        }
        /// <summary>
        /// Replaces all properties of one type with the given rows. The type comes from
        /// GTypeHashParam, and userId stamps both creator and modifier.
        /// </summary>
        public bool InsertTGPropertyWithTrans(System.Data.DataRow[] rows, Hashtable hashtable, string userId)
        {
            bool isSucess = false;
            try
            {
                sqlMapper.BeginTransaction();
                var sortNo = 1;
                var gType = hashtable["GTypeHashParam"].ToString();
                // Deleting the type first, inside the transaction, makes this a full replace; a
                // rollback brings the old rows back.
                Delete(gType);
                foreach (DataRow dr in rows)
                {
                    TGProperty gproperty = new TGProperty();
                    gproperty.GType = gType;
                    gproperty.ItemC = dr["CodeName"].ToString().Trim();
                    gproperty.ItemE = dr["CodeID"].ToString().Trim();
                    // Is_Empty must hold an integer string. Anything else throws, which rolls back
                    // the whole batch.
                    gproperty.IsEmpty = Convert.ToInt32(dr["Is_Empty"].ToString());
                    // SortNo follows the order of the rows, starting at 1: three rows get 1, 2 and
                    // 3.
                    gproperty.SortNo = sortNo;
                    gproperty.CreateDt = DateTime.Now;
                    gproperty.ModifyDt = DateTime.Now;
                    gproperty.CreateBy = userId;
                    gproperty.ModifyBy = userId;
                    gproperty.Is_Group = ConvertUtil.ToType<int>(dr["Is_Group"].ToString());
                    sortNo++;
                    this.Insert(gproperty);
                }
                sqlMapper.CommitTransaction();
                isSucess = true;
            }
            catch (Exception ex)
            {
                // Undoes the delete and every insert done so far before the exception leaves the
                // method.
                sqlMapper.RollBackTransaction();
                throw ex;
            }
            // Only true is ever returned; a failure surfaces as the rethrown exception.
            return isSucess;
        }

        /// <summary>
        /// Delete then insert inside one transaction, so an error in either step rolls back to the
        /// old maps instead of leaving them half replaced.
        /// </summary>
        public void RelatedInsertTFieldMapWithTrans(Hashtable hashTable)
        {
            try
            {
                sqlMapper.BeginTransaction();
                this.RelatedDeleteTFieldMap(hashTable);
                this.RelatedInsertTFieldMap(hashTable);
                sqlMapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                sqlMapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Same replace as the inbound version, but the insert uses the RelatedInsertOutTFieldMap
        /// statement; the delete step is shared.
        /// </summary>
        public void RelatedInsertOutTFieldMapWithTrans(Hashtable hashTable)
        {
            try
            {
                sqlMapper.BeginTransaction();
                this.RelatedDeleteTFieldMap(hashTable);
                this.RelatedInsertOutTFieldMap(hashTable);
                sqlMapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                sqlMapper.RollBackTransaction();
                throw ex;
            }
        }

        private void RelatedInsertOutTFieldMap(Hashtable hashTable)
        {
            base.ExecuteInsert("RelatedInsertOutTFieldMap", hashTable);
        }
    }
}
