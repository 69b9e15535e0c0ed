/*
 * Exercises the cusdeci common library in sequence. A settings file is written and read back, and
 * a declaration header row is built and checked against the Constants patterns. A handbook record
 * is then parsed and reprinted. Finally a failed key read is logged, and the last line of the log
 * file is shown.
 */
using System;
using System.IO;
using com.obvolor.cusdeci.common.config;
using com.obvolor.cusdeci.common.datatype;
using com.obvolor.cusdeci.common.log;

namespace Examples
{
    /// <summary>
    /// com.obvolor.cusdeci.common 示例: 设置文件, 报关单表头校验, 手账册记录, 错误日志
    /// </summary>
    class Program
    {
        static void Main()
        {
            CConfig config = new CConfig(AppDomain.CurrentDomain.BaseDirectory + "Conf\\client");
            config.Open();
            config.SetProperty("User", "张三");
            config.Close();
            Console.WriteLine("Conf/client.CUSDECI User=" + config.GetProperty("User"));

            DEC_DATA data = new DEC_DATA();
            DEC_DATA.FORM_HEADRow head = data.FORM_HEAD.NewFORM_HEADRow();
            head.PRE_ENTRY_ID = "123456789";
            head.I_E_PORT = "2912";
            head.GROSS_WT = "1x5";
            data.FORM_HEAD.AddFORM_HEADRow(head);
            Console.WriteLine("FORM_HEAD rows " + data.FORM_HEAD.Rows.Count + ": PRE_ENTRY_ID " + Constants.preentryidregex.IsMatch(head.PRE_ENTRY_ID)
                + ", I_E_PORT " + Constants.ieportregex.IsMatch(head.I_E_PORT) + ", GROSS_WT " + Constants.realregex.IsMatch(head.GROSS_WT)
                + ", NOTE_S null " + head.IsNOTE_SNull());

            // The text splits into five segments, the last one empty, so parsing stops at index 5
            // with fields 0 to 4 set; ToString returns this text plus 23 more '|'.
            Mnl_Hd_Rec rec = new Mnl_Hd_Rec("E|B12345678901|3101234567|上海保税物流有限公司|");
            Console.WriteLine("handbook " + rec.Wmanual_No + " " + rec.WTrade_Name + ": " + rec.ToString());

            try
            {
                byte[] key;
                config.GetProperty("Key", out key);
            }
            catch (Exception e)
            {
                // Reading LogFactory.logMain runs its static constructor if it has not run yet,
                // which points log4net at PlugIn\CUSDECI\log\error\log, the file read next.
                new CusdeciException(ErrorCode.ConfigError, "读取密钥失败", LogFactory.logMain, e).Log();
            }
            string[] log = File.ReadAllLines(AppDomain.CurrentDomain.BaseDirectory + "PlugIn/CUSDECI/log/error/log");
            Console.WriteLine("PlugIn/CUSDECI/log/error/log: " + log[log.Length - 1]);
        }
    }
}
