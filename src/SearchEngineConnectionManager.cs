/*
 * Rate-limits non-proxy requests with one timestamp shared by Bing and Google. A call returns true
 * and restarts the timer only when BingDelay seconds have passed; any other engine name gets
 * false.
 */
using System;
using System.Threading;

namespace Website_Plagiarism_Checker
{
	public static class SearchEngineConnectionManager
	{
		public static DateTime LastConnectionTime;
		public static Boolean CanWeSentRequestYet(String SearchEngine = "Bing")
		{
			if (SearchEngine == "Bing" || SearchEngine == "Google")
			{
				// LastConnectionTime starts at the default DateTime, so the first call always
				// passes.
				if (LastConnectionTime.AddSeconds(Properties.Settings.Default.BingDelay) > DateTime.UtcNow == true)
				{
					return false;
				}
				else
				{
					LastConnectionTime = DateTime.UtcNow;
					Thread.Sleep(new Random().Next(0, 1000));
					return true;
				}
			}
			else
			{
				return false;
			}
		}
	}
}
