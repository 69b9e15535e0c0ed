/*
 * Declares an empty data-access class with only a parameterless constructor.
 */
using hc = System.Collections;
using IBatisNet.DataMapper;
using NORVATIA.VELRIZA.Authorization;

namespace NORVATIA.WMS.DataAccess.WMSCheck
{
	public class sys_log_infoDAO
	{
		public sys_log_infoDAO()
		{
		}
	}
}
