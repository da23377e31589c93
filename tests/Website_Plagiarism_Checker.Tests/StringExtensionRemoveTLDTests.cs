using Xunit;

namespace Website_Plagiarism_Checker.Tests
{
	public class StringExtensionRemoveTLDTests
	{
		[Fact]
		public void TellsTheSiteFromItsHost()
		{
			Assert.Equal("example", "www.example.co.uk/".RemoveTLDandAnySubdomains());
			Assert.Equal("localhost", "localhost".RemoveTLDandAnySubdomains());
		}
	}
}
