// Stand-in for Google's search page and for the websites on the web, so the plagiarism check runs offline:
// SearchEngine.exe SITES_FOLDER PORT serves SITES_FOLDER/<host>/ for every host name, and searches them all at /search.
using System;

namespace SearchEngine
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			var server = new SearchEngineServer(args[0], int.Parse(args[1]));
			server.Start();
			Console.WriteLine("Serving the sites in " + args[0] + ", search at http://127.0.0.1:" + args[1] + "/search. Press Enter to stop.");
			Console.ReadLine();
			server.Stop();
		}
	}
}
