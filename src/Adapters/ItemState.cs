/*
 * Three ordered states numbered 0 to 2; casting other integers yields unnamed values.
 */
namespace Adapters
{
	public enum ItemState
	{
		First = 0,
		Second = 1,
		Third = 2
	}
}
