/*
 * Two single-letter string constants, U and M, shared through static access.
 */
namespace Adapters
{
	public static class FormatCodes
	{
		public const string UserFormat = "U";

		public const string MailFormat = "M";
	}
}
