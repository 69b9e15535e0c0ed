/*
 * Calls three Dalralia.Base helpers once each and prints the results; the calls share no state.
 */
using System;
using ValueFormatter = Dalralia.Base.ValueFormatter;

namespace Examples
{
    /// <summary>
    /// Dalralia.Base 示例: 截断文本, 线程标识, 宽松取值
    /// </summary>
    class Program
    {
        static void Main()
        {
            Console.WriteLine(Dalralia.Base.String.Truncate("保税仓库标签打印", 4, 3));
            Console.WriteLine("thread " + Dalralia.Base.Thread.ThreadId);
            // Null, padded text and DBNull.Value are the edge inputs fed to the formatters.
            Console.WriteLine(ValueFormatter.IntFormat(null) + " " + ValueFormatter.DlFormat(" 12.50 ") + " " + ValueFormatter.strFormat(DBNull.Value).Length);
        }
    }
}
