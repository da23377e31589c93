using System.Collections.Generic;
using System.Linq;
using Website_Plagiarism_Checker.Properties;
using Xunit;

namespace Website_Plagiarism_Checker.Tests
{
	public class CheckerTests : IClassFixture<SearchEngineFixture>
	{
		private readonly int Port;
		private readonly string Site;

		public CheckerTests(SearchEngineFixture searchEngine)
		{
			Port = searchEngine.Port;
			Site = "http://localhost:" + Port + "/";
			DataHolder.SentancesCache = new List<string>();
			DataHolder.SentancesChecked = 0;
			PlagiarismLinkCache.CheckedPlagiarismURLs.Clear();
			Settings.Default.SearchType = "Heavy";
		}

		private URLCheckResultObject Check(string address)
		{
			return new Checker().PerformCheckOnURL(new URLsToCheckObject { URLAddress = address, Host = "localhost" }, null);
		}

		[Fact]
		public void FindsTheSitesPagesAndTheSentenceCopiedOnAnotherSite()
		{
			var result = Check(Site);

			Assert.Equal(new[] { Site + "about.html", Site + "contact.html" }, result.NewListOFURLSToCheck.Select(l => l.destinationURL));
			var row = Assert.Single(result.PlagiarismCheckResult.PageChecks);
			Assert.Equal(Site, row.SourcePageURL);
			Assert.Equal("http://127.0.0.1:" + Port + "/", row.DestinationPageURL);
			Assert.Equal("The compost heap by the gate takes kitchen scraps from anyone in the street", row.TextCopied);
			//the site's own pages were found too, and passed over
			Assert.Equal(9, result.PlagiarismCheckResult.LinksChecked);
		}

		[Fact]
		public void SearchesNeitherIgnoredTextNorALineSearchedOnAnotherPage()
		{
			Check(Site);
			Assert.Equal(6, DataHolder.SentancesChecked);
			Assert.DoesNotContain(DataHolder.SentancesCache, s => s.Contains("privacy"));

			var about = Check(Site + "about.html");
			Assert.Equal(2, about.Checkcounter);
			Assert.Equal(8, DataHolder.SentancesChecked);
		}

		[Fact]
		public void LightSearchesAtMostThreeSentencesOfAPage()
		{
			Settings.Default.SearchType = "Light";

			Assert.Equal(3, Check(Site).Checkcounter);
		}

		[Fact]
		public void GivesNothingForAPageThatCanNotBeDownloadedOrWasCheckedBefore()
		{
			var missing = Check(Site + "missing.html");
			Assert.True(missing.didErrorOccur);
			Assert.Empty(missing.NewListOFURLSToCheck);
			Assert.Null(missing.PlagiarismCheckResult);

			Check(Site);
			var again = Check(Site);
			Assert.False(again.didErrorOccur);
			Assert.Empty(again.NewListOFURLSToCheck);
			Assert.Null(again.PlagiarismCheckResult);
		}

		[Fact]
		public void SearchForTextNoPageHoldsReturnsNoWebsites()
		{
			var search = new GoogleScrapeForMatchingContent { keyword = "\"no page of any site holds these words\"" };
			search.GoogleStartGrab();

			Assert.True(search.NoMoreWebsitesToReturn);
			Assert.False(search.ErrorHasOccured);
			Assert.Empty(search.ListOfWebsites);
		}

		[Fact]
		public void SearchingTheSameTextAgainGivesTheNextPageOfResults()
		{
			var search = new GoogleScrapeForMatchingContent { keyword = "\"The compost heap by the gate\"", AmountOfResults = 1 };
			search.GoogleStartGrab();
			Assert.Equal("http://127.0.0.1:" + Port + "/", Assert.Single(search.ListOfWebsites).ResultURL);

			search.GoogleStartGrab();
			Assert.Equal(Site, Assert.Single(search.ListOfWebsites).ResultURL);
		}
	}
}
