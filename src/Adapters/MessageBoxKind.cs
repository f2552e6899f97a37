namespace Adapters
{
	/// <summary>
	/// Information is 0, so an unset MessageBoxKind defaults to Information.
	/// </summary>
	public enum MessageBoxKind
	{
		Information = 0,
		Warning = 1,
		Error = 2,
		Question = 3,
		Confirmation = 4,
		Success = 5
	}
}
