/*
 * Holds string fields for timing and declaration state. Check defaults to "false", CachTime to "2"
 * and the rest to "".
 */
namespace com.obvolor.cusdeci.common.datatype
{
    /// <summary>
    /// CheckTime 海关计时器
    /// </summary>
	public class CheckTime
	{
		private string check = "false";
		private string cachtime = "2";
		private string outtime = "";
		private string logtime = "";
        private string icchecktime = "";
        private string declno = "";

		public CheckTime()
		{ 
		}

		/// <summary>
		/// Restores each field to the same default its initializer gives, so an instance can be
		/// reused without being created again.
		/// </summary>
		public void ini()
		{
			Check = "false";
			CachTime = "2";
			OutTime = "";
			Logtime = "";
            IcCheckTime = "";
            DeclNo = "";
		}

		public string Check
		{
			get
			{
				return check;
			}
			set
			{
				check = value;
			}
		}

		public string CachTime
		{
			get
			{
				return cachtime;
			}
			set
			{
				cachtime = value;
			}
		}

		public string OutTime
		{
			get
			{
				return outtime;
			}
			set
			{
				outtime = value;
			}
		}

		public string Logtime
		{
			get
			{
				return logtime;
			}
			set
			{
				logtime = value;
			}
		}

        /// <summary>
        /// 获取或设置（ic卡校验时间
        /// </summary>
        public string IcCheckTime
        {
            get
            {
                return icchecktime;
            }
            set
            {
                icchecktime = value;
            }
        }

        /// <summary>
        /// 获取或设置（发送报文时的报文编号
        /// </summary>
        public string DeclNo
        {
            get
            {
                return declno;
            }
            set
            {
                declno = value;
            }
        }
    }
}
