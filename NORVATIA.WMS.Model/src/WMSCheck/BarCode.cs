/*
 * Serializable record of sequence, code, part, location, parameter, company and remark fields,
 * with an optional print count and two timestamps. It holds no logic, so any rule on these values
 * lives in the code that fills or reads it.
 */
using System;

namespace NORVATIA.WMS.Model.WMSCheck
{
    [Serializable]
    public  class BarCode
    {
        public int 序号 { get; set; }
        public string 区分编码 { get; set; }
        public string 打印编码 { get; set; }
        public string 备件号 { get; set; }
        public string 项号 { get; set; }
        public string 库位信息 { get; set; }
        public string 参数名称 { get; set; }
        public string 参数代码 { get; set; }
        public string 参数类型 { get; set; }
        public string 公司编码 { get; set; }
        /// <summary>
        /// Nullable, unlike 序号, so an unset count reads as null rather than zero.
        /// </summary>
        public int? 打印数量 { get; set; }
        public string 进出库标识 { get; set; }
        public string 备注1 { get; set; }
        public string 备注2 { get; set; }
        public string 备注3 { get; set; }
        public string 备注4 { get; set; }
        public string 备注5 { get; set; }
        public string 备注6 { get; set; }
        /// <summary>
        /// Both timestamps are non-nullable DateTime, so an unset value is DateTime.MinValue, never
        /// null.
        /// </summary>
        public DateTime Modify_DT { get; set; }
        public DateTime Create_DT { get; set; }
    }
}
