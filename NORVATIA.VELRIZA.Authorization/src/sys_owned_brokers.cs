using System;

namespace NORVATIA.VELRIZA.Authorization
{
	/// <summary>
	/// sys_owned_brokers:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
    public class sys_owned_brokers
    {
        
        /// <summary>
        /// Links a company code to a broker or customer code.
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// 公司代码
        /// </summary>		
        public string CompanyCode { get; set; }
        /// <summary>
        /// 经纪人（客户）代码
        /// </summary>		
        public string BrokerCode { get; set; }
        /// <summary>
        /// 客户类型
        /// </summary>		
        public string CopType { get; set; }
	}
}
