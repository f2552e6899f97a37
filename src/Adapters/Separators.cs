/*
 * Internal punctuation constants. Backslash, Colon and Dot are char while the rest are string, so
 * adding two of those char constants yields an int, not text. NewLine is a bare \n.
 */
namespace Adapters
{
	internal static class Separators
	{
		public const string AtSign = "@";

		public const string Hash = "#";

		public const string Slash = "/";

		public const char Backslash = '\\';

		public const string Space = " ";

		public const char Colon = ':';

		public const char Dot = '.';

		public const string Plus = "+";

		public const string NewLine = "\n";

		public const string Semicolon = ";";

		public const string SemicolonSpace = "; ";

		public const string Apostrophe = "'";
	}
}
