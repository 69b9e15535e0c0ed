using System.Collections.Generic;
using Hc = System.Collections;
using DotNet.Framework.DataAccess;
using DotNet.Framework.Common;

namespace NORVATIA.VELRIZA.Authorization
{
    /// <summary>
    /// 船公司与经纪人关系
    /// </summary>
    public class OwnedBrokersBFO
    {
        /// <summary>
        /// All members delegate to this one DAO instance.
        /// </summary>
        private OwnedBrokersDAO dao = new OwnedBrokersDAO();

        /// <summary>
        /// 查询公司拥有或者被指定的经纪人
        /// </summary>
        /// <param name="companyCode">企业编码</param>
        /// <param name="copType">1:代表经纪人查询船, 2:代表船公司查询经纪人</param>
        /// <returns></returns>
        public IList<sys_owned_brokers> LoadOwnedBrokders(string companyCode, string copType)
        {
            // copType sets the direction of the lookup: "1" is a broker looking up ships, "2" is a
            // shipping company looking up brokers.
            return dao.LoadOwnedBrokders(companyCode, copType);
        }

        /// <summary>
        /// 插入船公司对应的经纪人
        /// </summary>
        /// <param name="obj">对象</param>
        /// <returns></returns>
        public int InsertOwnedBroker(sys_owned_brokers obj)
        {
            // The DAO's integer result is returned unchanged.
            return dao.InsertOwnedBroker(obj);
        }

        /// <summary>
        /// 删除对应经纪人
        /// </summary>
        /// <param name="obj">对象</param>
        /// <returns></returns>
        public int DeleteOwnedBroker(sys_owned_brokers obj)
        {
            return dao.DeleteOwnedBroker(obj);
        }
    }
}
