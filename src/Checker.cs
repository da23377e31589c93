/*
 * Downloads one page, gathers its same-host links for further crawling, then searches a
 * settings-limited number of its visible sentences as exact phrases and records each result on
 * another site as a possible copy. Two caches, PlagiarismLinkCache.CheckedPlagiarismURLs and
 * DataHolder.SentancesCache, are shared across calls and locked, so concurrent checks never
 * process the same final page or sentence twice. Links are gathered before the sentences because
 * GetSentances removes nodes from the same parsed document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using HtmlAgilityPack;
using Website_Plagiarism_Checker.Properties;

namespace Website_Plagiarism_Checker
{
	public class Checker
	{
		//mainWindow comes as object, as in ShowErrors, so no WPF type is needed to check a page
		public URLCheckResultObject PerformCheckOnURL(URLsToCheckObject URLToCheck, object mainWindow)
		{
			var result = new URLCheckResultObject { Host = URLToCheck.Host, URLAddress = URLToCheck.URLAddress };

			var page = Helpers.DownloadURL(URLToCheck.URLAddress);
			// On a failed download only didErrorOccur is set, and the result carries no links and
			// no PlagiarismCheckResult.
			if (page.error)
			{
				result.didErrorOccur = true;
				Logger.AddToActivityLog("Could not download " + URLToCheck.URLAddress + ": " + page.details);
				return result;
			}

			//the same page may be reached under another address
			lock (PlagiarismLinkCache.CheckedPlagiarismURLs)
			{
				// Keyed on the address reached after redirects. A page already seen returns with
				// no links, no plagiarism result and no error flag. The test and the add share one
				// lock, so two callers cannot both pass.
				if (PlagiarismLinkCache.CheckedPlagiarismURLs.Contains(page.directedTo))
				{
					return result;
				}
				PlagiarismLinkCache.CheckedPlagiarismURLs.Add(page.directedTo);
			}

			HtmlDocument doc = new HtmlDocument();
			doc.LoadHtml(page.html);

			var pageUri = new Uri(page.directedTo);
			var links = doc.DocumentNode.SelectNodes("//a[@href]");
			if (links != null)
			{
				foreach (HtmlNode link in links)
				{
					Uri linkUri;
					if (Uri.TryCreate(pageUri, HttpUtility.HtmlDecode(link.Attributes["href"].Value), out linkUri)
						&& (linkUri.Scheme == Uri.UriSchemeHttp || linkUri.Scheme == Uri.UriSchemeHttps)
						&& linkUri.Host == URLToCheck.Host)
					{
						// GetLeftPart drops the fragment, so page#a and page#b give one address,
						// but duplicates are not removed here.
						result.NewListOFURLSToCheck.Add(new LinkObject { sourceURL = URLToCheck.URLAddress, destinationURL = linkUri.GetLeftPart(UriPartial.Query), anchorText = HttpUtility.HtmlDecode(link.InnerText).Trim() });
					}
				}
			}

			// Any SearchType other than Light or Medium leaves the number of sentences unlimited.
			int sentancesToSearch = int.MaxValue;
			if (Settings.Default.SearchType == "Light")
			{
				sentancesToSearch = 3;
			}
			if (Settings.Default.SearchType == "Medium")
			{
				sentancesToSearch = 10;
			}

			// One phrase per line. Matching is a case-insensitive substring test, so an entry
			// "cookies" skips every sentence containing that word.
			var textToIgnore = Settings.Default.IgnoreText.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(t => t.Trim()).Where(t => t.Length > 0).ToList();
			var sentancesOfPage = new List<string>();
			foreach (var sentance in GetSentances(doc))
			{
				// Only kept sentences count, so Light searches the first 3 that are neither
				// ignored nor already cached.
				if (sentancesOfPage.Count >= sentancesToSearch)
				{
					break;
				}
				if (textToIgnore.Any(t => sentance.IndexOf(t, StringComparison.OrdinalIgnoreCase) >= 0))
				{
					continue;
				}
				// A sentence repeated across pages, such as a footer, is searched only for the
				// first page that reaches it.
				lock (DataHolder.SentancesCache)
				{
					if (DataHolder.SentancesCache.Contains(sentance))
					{
						continue;
					}
					DataHolder.SentancesCache.Add(sentance);
				}
				sentancesOfPage.Add(sentance);
			}

			var plagiarismResult = new PlagiarismCheckResultObject { URLAddress = URLToCheck.URLAddress };
			var ownSite = URLToCheck.Host.RemoveTLDandAnySubdomains();
			foreach (var sentance in sentancesOfPage)
			{
				var search = new GoogleScrapeForMatchingContent { keyword = "\"" + sentance + "\"" };
				search.GoogleStartGrab();
				DataHolder.SentancesChecked++;
				result.Checkcounter++;

				foreach (var website in search.ListOfWebsites)
				{
					// Counts every result, including the site's own pages.
					plagiarismResult.LinksChecked++;
					// Results whose host gives the same RemoveTLDandAnySubdomains value as the
					// checked host are skipped as the site's own.
					if (new Uri(website.ResultURL).Host.RemoveTLDandAnySubdomains() == ownSite)
					{
						continue;
					}
					// One entry per result per sentence, so a page matching three sentences
					// appears three times.
					plagiarismResult.PageChecks.Add(new PlagiarismPageChecks { SourcePageURL = URLToCheck.URLAddress, DestinationPageURL = website.ResultURL, TextCopied = sentance });
				}
			}
			result.PlagiarismCheckResult = plagiarismResult;
			return result;
		}

		//the visible text of the page, cut into sentences of at least 6 words
		private static IEnumerable<string> GetSentances(HtmlDocument doc)
		{
			// This removes nodes from the caller's document, which is why link extraction runs
			// first.
			var hidden = doc.DocumentNode.SelectNodes("//script|//style|//noscript|//comment()");
			if (hidden != null)
			{
				foreach (HtmlNode node in hidden)
				{
					node.Remove();
				}
			}
			// Falls back to the whole document when there is no body element.
			var text = HttpUtility.HtmlDecode((doc.DocumentNode.SelectSingleNode("//body") ?? doc.DocumentNode).InnerText);

			// Splits at any run of ., !, ?, or line breaks, so "costs 3.5 euros" becomes "costs 3"
			// and "5 euros".
			foreach (var part in Regex.Split(text, @"[.!?\r\n]+"))
			{
				var sentance = Regex.Replace(part, @"\s+", " ").Trim();
				// Counted after whitespace is collapsed: five words are dropped and six are kept.
				if (sentance.Split(' ').Length >= 6)
				{
					yield return sentance;
				}
			}
		}
	}
}
