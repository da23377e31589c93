/*
 * One proxy server's address, optional credentials and per-engine last-use times; ProxyManager
 * picks the proxy least recently used for Google by sorting on lastUsedForGoogle.
 */
using System;

namespace Website_Plagiarism_Checker
{
	public class Proxy
	{
		public int ProxyID;
		public string proxyIPAddress;
		public string proxyPort;
		public string userName;
		public string userPassword;
		public bool requiresAuth;
		public DateTime lastUsedForBing;
		public DateTime lastUsedForGoogle;
		public DateTime lastUsedForWeb20Check;
		public bool working = true;
	}
}
