/*
 * Carries a pin count and an error flag.
 */
namespace Website_Plagiarism_Checker
{
	public class PinsDataObject
	{
		public bool errorOccured;
		public int PinCount { get; set; }
	}
}
