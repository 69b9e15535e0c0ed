/*
 * Carries one row of string columns through auto-properties that all default to null and have no
 * validation. The three leading properties plus fifteen numbered pairs make 33 properties, and F34
 * to F39 continue that count as positional names.
 */
using System;
namespace NORVATIA.WMS.Model.Declare
{
    /// <summary>
    /// 实体类base_TariffCode 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class base_tariff_code
    {
        /// <summary>
        /// The empty constructor leaves every property null, so any property that is never assigned
        /// reads as null.
        /// </summary>
        public base_tariff_code()
        {}
        #region Model
        public string 商品编码 { get; set; }
        public string 商品名称 { get; set; }
        public string 备注 { get; set; }
        /// <summary>
        /// The numbered pairs run from 1 to 15 with the same two-part naming, so code that walks
        /// them by index builds both names from the same number.
        /// </summary>
        public string 要素1 { get; set; }
        public string 标志1 { get; set; }
        public string 要素2 { get; set; }
        public string 标志2 { get; set; }
        public string 要素3 { get; set; }
        public string 标志3 { get; set; }
        public string 要素4 { get; set; }
        public string 标志4 { get; set; }
        public string 要素5 { get; set; }
        public string 标志5 { get; set; }
        public string 要素6 { get; set; }
        public string 标志6 { get; set; }
        public string 要素7 { get; set; }
        public string 标志7 { get; set; }
        public string 要素8 { get; set; }
        public string 标志8 { get; set; }
        public string 要素9 { get; set; }
        public string 标志9 { get; set; }
        public string 要素10 { get; set; }
        public string 标志10 { get; set; }
        public string 要素11 { get; set; }
        public string 标志11 { get; set; }
        public string 要素12 { get; set; }
        public string 标志12 { get; set; }
        public string 要素13 { get; set; }
        public string 标志13 { get; set; }
        public string 要素14 { get; set; }
        public string 标志14 { get; set; }
        public string 要素15 { get; set; }
        public string 标志15 { get; set; }
        public string F34 { get; set; }
        public string F35 { get; set; }
        public string F36 { get; set; }
        public string F37 { get; set; }
        public string F38 { get; set; }
        public string F39 { get; set; }
        #endregion Model
    }
}
