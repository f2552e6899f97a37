/*
 * Four display values; None aliases Default, so both compare equal as 0.
 */
namespace Adapters
{
	public enum DisplayMode
	{
		Default = 0,
		Compact = 1,
		Expanded = 2,
		ExistingDraft = 3,
		None = Default
	}
}
