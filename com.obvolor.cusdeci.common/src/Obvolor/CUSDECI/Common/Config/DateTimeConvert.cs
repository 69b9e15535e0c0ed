/*
 * Converts a DateTime to its UTC tick count, and turns such a tick count back into a local
 * DateTime.
 */
using System;

namespace Obvolor.CUSDECI.Common.Config
{
	/// <summary>
	/// DateTimeConvert
	/// </summary>
	public class DateTimeConvert
	{
		public DateTimeConvert()
		{
		}

		public static long ConvertToUTCTicks(DateTime dt)
		{			
			return dt.ToUniversalTime().Ticks;
		}

		public static DateTime ConvertToLocalTime(long lUTCTicks)
		{
			// new DateTime(ticks) has Kind Unspecified, which ToLocalTime treats as UTC.
			return (new DateTime(lUTCTicks)).ToLocalTime();
		}
	}
}
