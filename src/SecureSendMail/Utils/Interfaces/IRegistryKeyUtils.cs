/*
 * Settings contract over registry keys. It locates and checks the key folders, and reads the addin
 * type, domain book URL, install type, language and logging values. It writes the override-send
 * and display-language settings. GetRegistrySettings returns name-value pairs as strings.
 */
using Adapters;
using Microsoft.Win32;
using System.Collections.Generic;

namespace SecureSendMail.Utils.Interfaces
{
	public interface IRegistryKeyUtils
	{
		public RegistryKey CheckIfRegistryFoldersAreInstalledCorrectly();

		public void CheckRegistryKeys(RegistryKey registryKey);

		/// <summary>
		/// Aliases share values, so Manual and Standard reach this method as the same input.
		/// </summary>
		public string GetAddinTypeString(PhoneRequirement addinType);

		public KeyValuePair<string, string>[] GetRegistrySettings();

		public RegistryKey GetZorgMailRegKey();

		public RegistryKey GetZorgMailRegKeySettings(bool forWrite);

		public void InitializeAddinValues();

		public string GetInstallType();

		public string GetDomainBookUrl(RegistryKey key);

		public PhoneRequirement GetAddinType(RegistryKey key);

		public bool GetAutomaticallyOverrideValue();

		public bool ShowConfirmation(string registryValue);

		/// <summary>
		/// Takes the same kind of registry value name as ShowConfirmation but returns an int
		/// instead of a bool.
		/// </summary>
		public int ShowConfirmationValue(string registryValue);

		public bool ShouldPerformAutoUpdate();

		public bool ShouldDisableSecurityByDefaultForRegularSend();

		public void SetAutomaticallyOverrideSend(bool value);

		public string GetLanguageRegistryValue();

		public void SetDisplayLanguage(string language);

		public bool GetLoggingSetting();
	}
}
