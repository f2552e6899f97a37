/*
 * Only four distinct values, 1 to 4, carry many aliases: None, NO, Load, Extended and
 * SecondaryType all equal 3, and YES equals 4. No member is 0, so default(PhoneRequirement) is
 * unnamed.
 */
namespace Adapters
{
	public enum PhoneRequirement
	{
		DefaultType = 1,
		AlternateType = 2,
		PremiumViewer06 = 3,
		TertiaryType = 4,
		Standard = DefaultType,
		Manual = DefaultType,
		Light = AlternateType,
		Viewer = AlternateType,
		SecondaryType = PremiumViewer06,
		Extended = PremiumViewer06,
		Load = PremiumViewer06,
		None = PremiumViewer06,
		NO = PremiumViewer06,
		Basic = TertiaryType,
		OneRecipient = TertiaryType,
		YES = TertiaryType
	}
}
