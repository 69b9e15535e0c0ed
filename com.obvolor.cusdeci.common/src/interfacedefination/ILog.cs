namespace com.obvolor.cusdeci.common.interfacedefination
{
    /// <summary>
    /// 日志接口：标记日志工厂（LogFactory），日志本身经 log4net 写出
    /// </summary>
    public interface ILog
    {
    }
}
