/*
 * Lists the customers of a customer group and replaces that list as a whole. SaveCustGroupCust
 * deletes every row for the group, then inserts one row per DataTable row. Both steps run inside a
 * single transaction on the base class's sqlMapper, through the DeleteCustGroupId and Insert
 * helpers below.
 */
using System;
using System.Data;
using DotNet.Framework.DataAccess;

namespace NORVATIA.VELRIZA.Authorization
{
    public class SysCustGroupCustDao : BaseIBatisDao<SysCustGroupCust>
    {
        public SysCustGroupCustDao()
            : base(Common.SqlMapManager.AUTHORIZATION_MAP)
        { }

        public DataTable SelectCustGroupCust(string custGroupId)
        {
            return ExecuteQueryForDataSet("SelectCustGroupCust", custGroupId);
        }

        public DataTable SelectCustGroupByGroupID(string custGroupId)
        {
            return ExecuteQueryForDataSet("SelectCustGroupByGroupID", custGroupId);
        }

        public void SaveCustGroupCust(DataTable dt, string custGroupId)
        {
            try
            {
                // The delete and all inserts run between BeginTransaction and CommitTransaction;
                // any exception rolls back and is rethrown.
                sqlMapper.BeginTransaction();
                //删除客户组下的客户
                DeleteCustGroupId(custGroupId);

                // A null or empty table still leaves the earlier delete in place, so saving
                // nothing empties the group.
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        SysCustGroupCust obj = new SysCustGroupCust();
                        obj.CustGroupid = custGroupId;
                        // Each row must have a CustId column; a missing column throws and the
                        // whole save is rolled back.
                        obj.Custid = dt.Rows[i]["CustId"].ToString();
       
                        Insert(obj);
                    }
                }
                sqlMapper.CommitTransaction();
            }
            catch (Exception e)
            {
                sqlMapper.RollBackTransaction();
                throw e;
            }
        }

        public int DeleteCustGroupId(string custGroupId)
        {
            return Delete("Delete_SysCustGroupCustByCustGroupId", custGroupId);
        }

        public void Insert(SysCustGroupCust entity)
        {
            Insert("Insert_SysCustGroupCust", entity);
        }
    }
}
