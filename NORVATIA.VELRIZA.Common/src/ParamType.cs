namespace NORVATIA.VELRIZA.Common
{
    /// <summary>
    /// 代码常量名
    /// </summary>
    public enum ParamType
    {
        /// <summary>
        /// 币制
        /// </summary>
        CURR

       , /// <summary>
        /// 征免方式
        /// </summary>
        LEVYMODE,
        /// <summary>
        /// 贸易方式
        /// </summary>
        TRADEMODE,
        //计量单位
        UNIT,
        //用途
        USETO,
        //包装种类
        WRAPTYPE,
        //国家代码
        COUNTRY,
        //运输方式
        TRANTYPE,
        //成交方式
        TRANSMODE,
        //征免性质
        LEVYTYPE,
        //企业性质
        COTYPE,
        //运费标记 1=运费率 2=每单位运费 3=运费总价
        FEEMARK,
        //保险费标记 1=保险费率 2=每单位保险费 3=保险费总价
        INSURMARK,
        //杂费标记 1=杂费率 2=每单位杂费 3=杂费总价
        OTHERMARK,
        //TT路径 1、信汇 2、电汇 3、票汇 4、付款交单 5、承兑交单 6、信用证 7、先出后结 8、先结后出 9、其他
        LCTYPE,
    }
}
