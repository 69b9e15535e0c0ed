namespace NORVATIA.VELRIZA.Common
{
    /// <summary>
    /// 代码类
    /// </summary>
    public class ParamObj
    {
        /// <summary>
        /// One code and display name pair. Both lookups compare against these values exactly, so
        /// neither should be null.
        /// </summary>
        public ParamObj(string _code, string _name)
        {
            this.code = _code;
            this.name = _name;
        }
        /// <summary>
        /// 代码
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string name { get; set; }
    }
}
