/*
 * Formats a whole number of seconds as HH:MM:SS.
 */
using System;

namespace Dorderex.InstrumentLink.Common.RegisterFormat {
	public static class TimeFormatHHMMSS {

		public static string GetHHMMSS(object seconds){
			string ret="";
			if(seconds!=null){
				ret=seconds.ToString();
				int iSeconds;
				if(int.TryParse(ret, out iSeconds)){
					TimeSpan ts = TimeSpan.FromSeconds(iSeconds);
					// Days are dropped, so 90061 gives "01:01:01"; non-integer text is returned
					// unchanged and null gives "".
					ret=string.Format("{0:D2}:{1:D2}:{2:D2}",ts.Hours,ts.Minutes,ts.Seconds);
				}
			}
			return ret;
		}
	}
}
