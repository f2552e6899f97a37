/*
 * Send, Safe and WITH_ACKNOWLEDGEMENT all equal 0, and DEFAULT equals Unsafe (2).
 */
namespace Adapters
{
	public enum ConfirmationType
	{
		Send = 0,
		SaveDraft = 1,
		Unsafe = 2,
		Safe = Send,
		WITH_ACKNOWLEDGEMENT = Safe,
		DEFAULT = Unsafe
	}
}
