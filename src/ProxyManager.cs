/*
 * Keeps a static list of proxies and hands out the one used longest ago for Google, once the
 * configured BingDelay seconds have passed since its last Google use. The list is re-sorted and
 * reassigned under a lock on every attempt. Because the chosen proxy's time is stamped before it
 * is returned, parallel callers move on to other proxies. The lock is a string literal, which is
 * interned, so every caller shares it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Website_Plagiarism_Checker
{
	public static class ProxyManager
	{
		public static bool UseProxies = false;

		public static List<Proxy> ListOfProxies = new List<Proxy>();

		public static void AddProxyToList(Proxy ProxyToAdd)
		{
			ListOfProxies.Add(ProxyToAdd);
		}

		public static Proxy GrabWhichProxyWeShouldUseForGoogle(string TypeOfSearch)
		{
			while (true)
			{
				lock ("ListOfProxies")
				{
					ListOfProxies = ListOfProxies.OrderBy(o => o.lastUsedForGoogle).ToList<Proxy>();                    

                    // Example: with BingDelay 5 and the oldest proxy used 3 s ago, the loop keeps
                    // retrying for about 2 s more. An empty list throws here.
                    if (ListOfProxies[0].lastUsedForGoogle.AddSeconds(Properties.Settings.Default.BingDelay) > DateTime.UtcNow == true)
                    {
                        continue;
                    }
                    else
                    {
                        ListOfProxies[0].lastUsedForGoogle = DateTime.UtcNow;
                        // The random 0–3 s sleep happens while the lock is held, so other callers
                        // wait through it too.
                        System.Threading.Thread.Sleep(new Random().Next(0, 3000));
                        Logger.AddToActivityLog("Got proxy for Google after sleeping " + ListOfProxies[0].proxyIPAddress + "...");
                        return ListOfProxies[0];
                    }
				}
			}
		}
	}
}
