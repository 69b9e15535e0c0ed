/*
 * Empty class; its only member is a constructor that does nothing.
 */
using DotNet.Framework.DataAccess;

namespace NORVATIA.VELRIZA.Authorization.BLL
{
    /// <summary>
    /// sys_log_infoBFO 的摘要说明
    /// </summary>
    public class sys_log_infoBFO
	{
        public sys_log_infoBFO()
		{
		}
	}
}
