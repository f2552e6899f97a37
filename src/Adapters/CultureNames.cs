/*
 * Three culture-name string constants in language-region form, such as en-US.
 */
namespace Adapters
{
	public static class CultureNames
	{
		public const string EnglishUs = "en-US";

		public const string GermanGermany = "de-DE";

		public const string DutchNetherlands = "nl-NL";
	}
}
