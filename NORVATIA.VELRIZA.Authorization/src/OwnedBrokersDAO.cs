/*
 * Loads, adds and removes owned-broker records for a company through named statements in the
 * authorization SQL map.
 */
using System.Collections.Generic;
using DotNet.Framework.DataAccess;

namespace NORVATIA.VELRIZA.Authorization
{
    public class OwnedBrokersDAO : BaseIBatisDao<sys_owned_brokers>
    {
        public OwnedBrokersDAO()
            : base(Common.SqlMapManager.AUTHORIZATION_MAP)
        { }

        public IList<sys_owned_brokers> LoadOwnedBrokders(string companyCode, string copType)
        {
            // Both arguments go into a Hashtable under the keys CompanyCode and CopType, which
            // must match the select statement's parameter names.
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            ht.Add("CompanyCode", companyCode);
            ht.Add("CopType", copType);
            return GetList("select_sys_owned_brokers", ht);
        }

        public int InsertOwnedBroker(sys_owned_brokers obj)
        {
            return this.Insert("insert_sys_owned_brokers", obj);
        }

        public int DeleteOwnedBroker(sys_owned_brokers obj)
        {
            // Returns the row count from the base Delete, not a bool.
            return this.Delete("delete_sys_owned_brokers", obj);
        }
    }
}
