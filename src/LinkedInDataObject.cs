/*
 * Carries a LinkedIn share count and an error flag.
 */
namespace Website_Plagiarism_Checker
{
	public class LinkedInDataObject
	{
		public bool errorOccured;
		public int LinkedInShareCount { get; set; }
	}
}
