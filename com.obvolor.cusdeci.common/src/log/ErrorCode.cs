namespace com.obvolor.cusdeci.common.log
{
    /// <summary>
    /// 错误代码：CusdeciException 记录日志时写出其名称
    /// </summary>
    public enum ErrorCode
    {
        /// <summary>
        /// 未知错误
        /// </summary>
        Unknown,
        /// <summary>
        /// 配置文件错误
        /// </summary>
        ConfigError,
        /// <summary>
        /// 插件错误
        /// </summary>
        PlugInError,
        /// <summary>
        /// 报关单数据错误
        /// </summary>
        DataError
    }
}
