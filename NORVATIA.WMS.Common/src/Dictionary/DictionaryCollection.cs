using System.Collections.Generic;

namespace NORVATIA.WMS.Common.Dictionary
{
    /// <summary>
    /// Each constant must match a code type id stored in the database, or GetDictionary returns an
    /// empty list.
    /// </summary>
    public class DictionaryCollection
    {
        /// <summary>
        /// 字典类型编码 - 海关企业仓库
        /// </summary>
        public const string Depot = "Depot";
        /// <summary>
        /// 字典类型编码 - 海关物料分类
        /// </summary>
        public const string GType = "G_Type";
        /// <summary>
        /// 字典类型编码 - 进口账册类型
        /// </summary>
        public const string RegInType = "RegInType";
        /// <summary>
        /// 字典类型编码 - 出口账册类型
        /// </summary>
        public const string RegOutType = "RegOutType";
        /// <summary>
        /// 字典类型编码 - 出口匹配账册类型
        /// </summary>
        public const string RegOutMatchType = "RegOutMatchType";
        /// <summary>
        /// 字典类型编码 - 仓储企业类型
        /// </summary>
        public const string EmsName = "EmsName";
        /// <summary>
        /// 字典类型编码 - 企业仓库类型
        /// </summary>
        public const string DepotType = "DepotType";
        /// <summary>
        /// 字典类型编码 - 企业场所类型
        /// </summary>
        public const string CompanyLevel = "CompanyLevel";
    }
}
