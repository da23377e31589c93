// Stand-in for Google's search page and for the websites on the web, so the plagiarism check runs offline.
// One HttpListener on the port answers every host name: a page from SITES_FOLDER/<host>/<path>, and at /search
// the pages of all hosts whose visible text holds the words in the query's quotes, in the markup of Google's results
// (links in Google's relative redirect form, /url?q=ADDRESS&sa=...).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using HtmlAgilityPack;

namespace SearchEngine
{
	public class SearchEngineServer
	{
		private readonly string SitesFolder;
		private readonly int Port;
		private readonly HttpListener Listener = new HttpListener();

		public SearchEngineServer(string sitesFolder, int port)
		{
			SitesFolder = Path.GetFullPath(sitesFolder);
			Port = port;
			Listener.Prefixes.Add("http://+:" + port + "/");
		}

		public void Start()
		{
			Listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		public void Stop()
		{
			Listener.Close();
		}

		private void Serve()
		{
			while (true)
			{
				HttpListenerContext context;
				try
				{
					context = Listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}

				var response = context.Response;
				string html;
				if (context.Request.Url.AbsolutePath == "/search")
				{
					html = Search(context.Request.QueryString["q"] ?? "", FirstNumber(context.Request.QueryString["num"], 10), FirstNumber(context.Request.QueryString["start"], 0));
				}
				else
				{
					var path = context.Request.Url.AbsolutePath;
					var file = Path.Combine(SitesFolder, context.Request.Url.Host, (path.EndsWith("/") ? path + "index.html" : path).TrimStart('/'));
					html = File.Exists(file) ? File.ReadAllText(file) : null;
				}

				if (html == null)
				{
					response.StatusCode = 404;
					html = "<html><body>Not found</body></html>";
				}
				var body = Encoding.UTF8.GetBytes(html);
				response.ContentType = "text/html; charset=utf-8";
				response.ContentLength64 = body.Length;
				response.OutputStream.Write(body, 0, body.Length);
				response.Close();
			}
		}

		//Google's query string names num twice, so a value may come as "10,10"
		private static int FirstNumber(string value, int otherwise)
		{
			int number;
			return int.TryParse((value ?? "").Split(',')[0], out number) ? number : otherwise;
		}

		private string Search(string query, int num, int start)
		{
			var quoted = Regex.Match(query, "\"([^\"]+)\"");
			var words = Collapse(quoted.Success ? quoted.Groups[1].Value : query);

			var results = new StringBuilder();
			var found = 0;
			// In this stub results come in ordinal order of file path, unlike Google, which ranks
			// by relevance. Every search also rereads and parses all pages.
			foreach (var file in Directory.GetFiles(SitesFolder, "*.htm*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
			{
				var doc = new HtmlDocument();
				doc.Load(file);
				if (!Collapse(VisibleText(doc)).Contains(words))
				{
					continue;
				}
				found++;
				if (found <= start || found > start + num)
				{
					continue;
				}

				var relative = file.Substring(SitesFolder.Length + 1).Replace('\\', '/');
				var host = relative.Substring(0, relative.IndexOf('/'));
				var path = relative.Substring(host.Length);
				if (path.EndsWith("/index.html"))
				{
					path = path.Substring(0, path.Length - "index.html".Length);
				}
				var title = doc.DocumentNode.SelectSingleNode("//title");

				// The snippet is just the searched words, whereas Google shows text taken from the
				// page around the match.
				results.Append("<div class=\"g\"><div class=\"rc\"><h3 class=\"r\"><a href=\"/url?q=http://" + host + ":" + Port + path + "&amp;sa=U\">"
					+ WebUtility.HtmlEncode(title == null ? path : WebUtility.HtmlDecode(title.InnerText)) + "</a></h3></div>"
					+ "<span class=\"st\">&hellip; <em>" + WebUtility.HtmlEncode(words) + "</em> &hellip;</span></div>\n");
			}

			if (results.Length == 0)
			{
				return "<html><body><p>Your search - " + WebUtility.HtmlEncode(query) + " - did not match any documents.</p></body></html>";
			}
			return "<html><body><div id=\"search\">\n" + results + "</div></body></html>";
		}

		private static string VisibleText(HtmlDocument doc)
		{
			var hidden = doc.DocumentNode.SelectNodes("//script|//style|//noscript|//comment()");
			if (hidden != null)
			{
				foreach (var node in hidden)
				{
					node.Remove();
				}
			}
			return WebUtility.HtmlDecode((doc.DocumentNode.SelectSingleNode("//body") ?? doc.DocumentNode).InnerText);
		}

		private static string Collapse(string text)
		{
			return Regex.Replace(text, @"\s+", " ").Trim().ToLowerInvariant();
		}
	}
}
