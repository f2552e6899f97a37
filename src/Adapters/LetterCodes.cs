/*
 * Six internal single-letter string constants, each holding the letter that precedes Code in its
 * name.
 */
namespace Adapters
{
	internal static class LetterCodes
	{
		public const string DCode = "D";

		public const string ZCode = "Z";

		public const string ECode = "E";

		public const string GCode = "G";

		public const string OCode = "O";

		public const string LCode = "L";
	}
}
