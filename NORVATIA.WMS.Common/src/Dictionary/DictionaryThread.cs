/*
 * Runs DictionaryCache.LoadDictionary in an endless loop on its own thread, reloading every
 * dictionary type and then sleeping. Stop aborts the loop and clears the field, so a later Start
 * builds a new thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using NORVATIA.WMS.Model.BaseData;
using NORVATIA.WMS.Common.Dictionary;
using System.Configuration;

namespace NORVATIA.WMS.Common.Dictionary
{
    /// <summary>
    /// 数据字典线程
    /// </summary>
    public class DictionaryThread
    {
        private static Thread thread = null;
        /// <summary>
        /// 启动线程
        /// </summary>
        public static void Start()
        {
            if (thread == null)
            {
                thread = new Thread(new ThreadStart(LoadDictionary));
            }

            thread.Start();
        }
        /// <summary>
        /// 关闭线程
        /// </summary>
        public static void Stop()
        {
            thread.Abort();
            thread.Join();
            thread = null;
        }

        /// <summary>
        /// 加载数据字典
        /// </summary>
        private static void LoadDictionary()
        {
            while (true)
            {
                DictionaryCache.LoadDictionary();
                // Duration is read as minutes on each pass: "30" gives 30 × 1000 × 60 = 1,800,000
                // ms. A missing key converts to 0, so reloads then run back to back.
                Thread.Sleep(Convert.ToInt32(ConfigurationManager.AppSettings["Duration"]) * 1000 * 60);
            }
        }
    }
}
