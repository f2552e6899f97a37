/*
 * Nine public string constants, each spelled like its member name. Renaming a member leaves its
 * string unchanged, while editing a string changes what every caller passes without any compile
 * error.
 */
namespace Adapters
{
	public static class RegistrySettingNames
	{
		public const string DomainBookURL = "DomainBookURL";

		public const string Type = "Type";

		public const string DoNotShowConfirmation = "DoNotShowConfirmation";

		public const string DoNotShowUnsafeConfirmation = "DoNotShowUnsafeConfirmation";

		public const string AutomaticallyOverrideSend = "AutomaticallyOverrideSend";

		public const string DisableSecurityByDefault = "DisableSecurityByDefault";

		public const string EnableAutoUpdate = "EnableAutoUpdate";

		public const string LanguageSetting = "LanguageSetting";

		public const string EnableLogging = "EnableLogging";
	}
}
