namespace Dalralia.Base
{
    /// <summary>
    /// 线程帮助类库
    /// </summary>
    public static class Thread
    {
        /// <summary>
        /// 获取当前线程标识
        /// </summary>
        public static string ThreadId { get { return System.Threading.Thread.CurrentThread.ManagedThreadId.ToString(); } }
    }

}
