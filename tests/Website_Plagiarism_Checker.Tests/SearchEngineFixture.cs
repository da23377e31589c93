using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using SearchEngine;
using Website_Plagiarism_Checker.Properties;

namespace Website_Plagiarism_Checker.Tests
{
	//starts the search engine stand-in on a free port over the sample sites, and points the program at it
	public class SearchEngineFixture : IDisposable
	{
		public readonly int Port;
		private readonly SearchEngineServer Server;

		public SearchEngineFixture()
		{
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			Port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();

			Server = new SearchEngineServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sites"), Port);
			Server.Start();
			Settings.Default.GoogleSearchAddress = "http://127.0.0.1:" + Port + "/search";
			Settings.Default.BingDelay = 0;
		}

		public void Dispose()
		{
			Server.Stop();
		}
	}
}
