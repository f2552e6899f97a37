/*
 * Internal constants giving English names of three languages, visible only inside this assembly.
 */
namespace Adapters
{
	internal static class LanguageNames
	{
		public const string DutchLanguage = "Dutch";

		public const string GermanLanguage = "German";

		public const string EnglishLanguage = "English";
	}
}
