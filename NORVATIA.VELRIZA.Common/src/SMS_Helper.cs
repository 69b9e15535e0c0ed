/*
 * Sends template-based text messages through one shared Ez.Logs.SMS sender and writes plain-text
 * log files. GetInstance lazily creates the single helper. SMS checks the phone number and the
 * argument count before calling Send, and reports a problem as a returned message rather than by
 * throwing. WriteTextLog appends a framed record to a daily file named after the title.
 */
using System;
using System.Linq;
using System.Text;
using Ez.Logs;
using System.IO;

namespace NORVATIA.VELRIZA.Common
{
    public class SMS_Helper
    {
        static object _lock = new object();

        Ez.Logs.SMS sms;

        /// <summary>
        /// Created lazily by GetInstance. The private constructor ensures every caller goes through
        /// that method.
        /// </summary>
        static SMS_Helper smsHelper = null;

        #region 构造方法
        private SMS_Helper()
        {
            sms = new Ez.Logs.SMS();
        } 
        #endregion

        #region 获取对象
        /// <summary>
        /// 获取短信对象
        /// </summary>
        /// <returns>对象</returns>
        public static SMS_Helper GetInstance()
        {
            // This is double-checked locking: the outer check skips the lock once the instance
            // exists, and the inner check stops two threads that both saw null from each creating
            // one.
            if (smsHelper == null)
            {
                lock (_lock)
                {
                    if (smsHelper == null)
                    {
                        smsHelper = new SMS_Helper();
                    }
                }
            }
            return smsHelper;
        } 
        #endregion

        #region 发送短信
        /// <summary>
        /// 发送短信
        /// </summary>
        /// <param name="MobileNum">接收人手机号</param>
        /// <param name="Value">替换字符</param>
        /// <param name="template">模板编号</param>
        /// <returns>返回发送信息</returns>
        public string SMS(string MobileNum, string[] Value, Ez.Logs.SMS.Template template)
        {
            string str = string.Empty;
            // An empty or null number returns "手机号码为空!" and nothing is sent.
            if (!string.IsNullOrEmpty(MobileNum))
            {
                Ez.Logs.SMS.Entity entity;
                entity = new Ez.Logs.SMS.Entity();
                entity.Template = template;
                entity.PhoneNum = MobileNum;
                // The number of placeholders is read from the entity's Message array after
                // Template is set, so it depends on the chosen template.
                int ValueLength = entity.Message.Length;
                // Value must have exactly that many entries. For example, a template with 2 slots
                // and 3 values returns "参数长度与模版不一致" without sending.
                if (Value.Length == ValueLength)
                {
                    for (int i = 0; i < ValueLength; i++)
                    {
                        entity.Message[i] = Value[i];
                    }

                    // Whatever string Send returns is passed straight back to the caller.
                    str = sms.Send(entity);
                }
                else
                {
                    str = "参数长度与模版不一致";
                }
            }
            else
            {
                str = "手机号码为空!";
            }
            return str;
        } 
        #endregion

        #region 写日志
        /// <summary>
        /// 写文件日志
        /// </summary>
        ///<param name="path">路径</param>
        public void WriteTextLog(string title, string Text, string Message, string[] Key, string[] Value, string path)
        {
            DateTime nowtime = DateTime.Now;

            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            ///文件名
            string logpath = path + "Log_" + (string.IsNullOrEmpty(title) ? nowtime.ToString("yyyyMMdd") : title + nowtime.ToString("yyyyMMdd")) + ".txt";


            StringBuilder sb = new StringBuilder();
            sb.Append("-----------------------Start-----------------------\r\n");
            sb.Append("Text:" + Text + "\r\n");
            sb.Append("Date:" + nowtime + "\r\n");
            sb.Append("Message:" + Message + "\r\n");
            // Key and Value are paired by index, so Value needs at least Key.Length entries.
            for (int i = 0; i < Key.Length; i++)
            {
                sb.Append(Key[i] + ":" + Value[i] + "\r\n");
            }
            sb.Append("------------------------End----------------------\r\n");

            StreamWriter sw;
            // A new file is created on the first write of the day, and later calls append to it.
            if (!File.Exists(logpath))
            {
                sw = File.CreateText(logpath);
            }
            else
            {
                sw = File.AppendText(logpath);
            }
            //写日志
            sw.WriteLine(sb.ToString());
            // Closing the writer flushes the text and releases the file before the next call opens
            // it.
            sw.Close();
        } 
        #endregion
    }
}
