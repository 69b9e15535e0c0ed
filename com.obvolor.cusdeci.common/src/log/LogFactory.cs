/*
 * Sets up log4net once, in the static constructor. It loads the plugin's log4net.config, writes an
 * error-log path under the application base directory into the first param element, saves the file
 * and configures log4net from it.
 */
using System;
using System.Windows.Forms;
using com.obvolor.cusdeci.common.interfacedefination;
using log4net;

namespace com.obvolor.cusdeci.common.log
{
	/// <summary>
	/// LogFactory 用于对日志文件的记录
	/// </summary>
	public class LogFactory:com.obvolor.cusdeci.common.interfacedefination.ILog
	{

		public LogFactory()
		{
		}

		/// <summary>
		/// Static field initializers run before the static constructor body, so this logger is
		/// obtained before Configure is called.
		/// </summary>
		public static readonly log4net.ILog logMain = 
            LogManager.GetLogger("LogCustomInput");
        static LogFactory()
		{

			try
			{
				System.Xml.XmlDocument document=new System.Xml.XmlDocument();
				document.XmlResolver=null;
				document.Load(AppDomain.CurrentDomain.BaseDirectory+"PlugIn\\CUSDECI\\Conf\\log4net.config");

				System.Xml.XmlElement firstParam=(System.Xml.XmlElement)document.SelectNodes( "//param" )[0];
				string path=AppDomain.CurrentDomain.BaseDirectory+"PlugIn\\CUSDECI\\log\\error\\log";
				// Each backslash in the path is doubled before it is stored in the value
				// attribute.
				path=path.Replace("\\","\\\\");
				firstParam.SetAttribute("value",path );
				document.Save(AppDomain.CurrentDomain.BaseDirectory+"PlugIn\\CUSDECI\\Conf\\log4net.config");

				log4net.Config.DOMConfigurator.Configure(new System.IO.FileInfo(AppDomain.CurrentDomain.BaseDirectory+"PlugIn\\CUSDECI\\Conf\\log4net.config"));
			}
			catch
			{
				// Any failure, such as a missing file or no param element, only shows this
				// message, and the Configure call is skipped.
				MessageBox.Show("错误的日志文件或者日志配置文件未找到");
			}
		}
	}
}
