/*
 * Four integer constants, CodeZero through CodeThree, equal to 0 through 3.
 */
namespace Adapters
{
	public static class ResultCodes
	{
		public const int CodeZero = 0;

		public const int CodeOne = 1;

		public const int CodeTwo = 2;

		public const int CodeThree = 3;
	}
}
