namespace Adapters
{
	/// <summary>
	/// Values start at 1, so a default-initialized PhoneRequirement holds no named member.
	/// </summary>
	public enum PhoneRequirement
	{
		DefaultType = 1,
		AlternateType = 2,
		PremiumViewer06 = 3,
		TertiaryType = 4
	}
}
