/*
 * Formats a whole number of minutes as HH:MM.
 */
using System;

namespace Dorderex.InstrumentLink.Common.RegisterFormat {
	public static class TimeFormatMinHHMM {

		public static string GetHHMM(object minutes){
			string ret="";
			if(minutes!=null){
				ret=minutes.ToString();
				int iMinutes;
				if(int.TryParse(ret, out iMinutes)){
					TimeSpan ts = TimeSpan.FromMinutes(iMinutes);
					// Days are dropped, so 1500 minutes gives "01:00"; unparsable input is
					// returned as its own text.
					ret=string.Format("{0:D2}:{1:D2}",ts.Hours,ts.Minutes);
				}
			}
			return ret;
		}
	}
}
