namespace com.obvolor.cusdeci.common.interfacedefination
{
    /// <summary>
    /// 插件单元接口：CUSDECICollection 按 ID 查找插件
    /// </summary>
    public interface ICUSDECIUnit
    {
        /// <summary>
        /// 插件标识
        /// </summary>
        string ID
        {
            get;
        }
    }
}
