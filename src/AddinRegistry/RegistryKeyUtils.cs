/*
 * Reads and seeds the add-in's registry configuration. An install key holds the domain book string
 * and the add-in type. It is looked up under the current user first, then under the local machine
 * with two path templates. A per-user settings key holds flags and the display language and is
 * created when absent. Each settings getter opens that key afresh, writes a default when its value
 * is missing, and closes it, so reading a setting can also write one. InitializeAddinValues must
 * look up the install key first, because that lookup sets the static flags that later calls read.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using SecureSendMail.Forms.Form.Interfaces;
using SecureSendMail.Utils.Interfaces;
using Adapters;
using FAppResources = SecureSendMail.Properties.Resources;

using LAppResources = App.Strings.StringTable;

namespace AddinRegistry
{
	public class RegistryKeyUtils : IRegistryKeyUtils
	{
		private const string CompanyName = "Dortabex";

		private readonly IMessageBoxUtils messageBoxUtils;

		/// <summary>
		/// Filled by InitializeAddinValues, together with AddinType and DisplayLanguage; until then
		/// these hold their initializers.
		/// </summary>
		public static string DomainBookUrl = string.Empty;

		public static PhoneRequirement AddinType = PhoneRequirement.Standard;

		public static string DisplayLanguage = string.Empty;

		/// <summary>
		/// Starts true and is set false only when the current-user lookup fails; nothing in this
		/// class sets it back to true.
		/// </summary>
		private static bool isUserInstall = true;

		/// <summary>
		/// Set when every install-key lookup fails; GetAddinType then skips its unknown-type
		/// message, so the user sees only the recreate-folder message.
		/// </summary>
		private static bool registryFolderMissing = false;

		public RegistryKeyUtils(IMessageBoxUtils messageBoxUtils)
		{
			this.messageBoxUtils = messageBoxUtils;
		}

		public RegistryKey CheckIfRegistryFoldersAreInstalledCorrectly()
		{
			// The caller owns this key and must close it; InitializeAddinValues does so once it
			// has read every install value.
			RegistryKey zorgMailRegKey = GetZorgMailRegKey();
			// Called for its side effect: it creates the per-user settings key if it is absent.
			// The returned key is closed at once.
			GetZorgMailRegKeySettings().Close();
			return zorgMailRegKey;
		}

		public void CheckRegistryKeys(RegistryKey registryKey)
		{
			// Each getter is called here only because it writes a 0 or default value when its
			// entry is missing; the results are discarded.
			DiagnosticsLogger.LogInfo(LAppResources.CachedString389());
			GetAutomaticallyOverrideValue();
			ShowConfirmation(LAppResources.CachedString248());
			ShowConfirmation(LAppResources.CachedString249());
			ShouldPerformAutoUpdate();
			ShouldDisableSecurityByDefaultForRegularSend();
			GetLoggingSetting();
		}

		public string GetAddinTypeString(PhoneRequirement addinType)
		{
			switch (addinType)
			{
				case PhoneRequirement.Standard:
					return LAppResources.CachedString384();
				case PhoneRequirement.Light:
					return LAppResources.CachedString385();
				case PhoneRequirement.Extended:
					return LAppResources.CachedString386();
				case PhoneRequirement.Basic:
					return LAppResources.CachedString387();
				default:
					// An undefined enum value falls through to this case, which appends the raw
					// enum text to a resource prefix.
					return (LAppResources.CachedString388() + addinType.ToString());
			}
		}

		public KeyValuePair<string, string>[] GetRegistrySettings()
		{
			// Each entry reopens the settings key through its getter, so building this list can
			// also write missing defaults; the confirmation entries show the raw int, while the
			// other flags are mapped to one of two resource strings.
			return new KeyValuePair<string, string>[7]
			{
				new KeyValuePair<string, string>(LAppResources.CachedString378(), GetAutomaticallyOverrideValue() ? LAppResources.CachedString30() : LAppResources.CachedString390()),
				new KeyValuePair<string, string>(LAppResources.CachedString391(), ShouldDisableSecurityByDefaultForRegularSend() ? LAppResources.CachedString30() : LAppResources.CachedString390()),
				new KeyValuePair<string, string>(LAppResources.CachedString248(), ShowConfirmationValue(LAppResources.CachedString248()).ToString()),
				new KeyValuePair<string, string>(LAppResources.CachedString249(), ShowConfirmationValue(LAppResources.CachedString249()).ToString()),
				new KeyValuePair<string, string>(LAppResources.CachedString392(), ShouldPerformAutoUpdate() ? LAppResources.CachedString30() : LAppResources.CachedString390()),
				new KeyValuePair<string, string>(LAppResources.CachedString393(), GetLanguageRegistryValue()),
				new KeyValuePair<string, string>(LAppResources.CachedString379(), GetLoggingSetting() ? LAppResources.CachedString30() : LAppResources.CachedString390())
			};
		}

		public RegistryKey GetZorgMailRegKey()
		{
			RegistryKey registryKey = null;
			try
			{
				// The lookup order is the current user, then the local machine with the same
				// template, then the local machine with a second template; the first key found
				// wins.
				registryKey = Registry.CurrentUser.OpenSubKey(string.Format(LAppResources.CachedString394(), LAppResources.CachedString395()));
				if (registryKey == null)
				{
					isUserInstall = false;
					registryKey = Registry.LocalMachine.OpenSubKey(string.Format(LAppResources.CachedString394(), LAppResources.CachedString395()));
					if (registryKey == null)
					{
						registryKey = Registry.LocalMachine.OpenSubKey(string.Format(LAppResources.CachedString396(), LAppResources.CachedString395()));
					}
				}
				if (registryKey == null)
				{
					// Reached only when all three lookups return null; the method then returns
					// null and callers fall back to defaults.
					messageBoxUtils.ShowRecreateRegistryFolderMessage(FAppResources.RecreateRegistryFolderText);
					registryFolderMissing = true;
				}
			}
			catch (Exception)
			{
			}
			return registryKey;
		}

		public RegistryKey GetZorgMailRegKeySettings(bool writable = true)
		{
			RegistryKey registryKey = null;
			try
			{
				registryKey = Registry.CurrentUser.OpenSubKey(string.Format(LAppResources.CachedString397(), LAppResources.CachedString395()), writable);
			}
			catch (Exception)
			{
			}
			// With writable false a missing key yields null. With writable true it is created, and
			// any exception from CreateSubKey reaches the caller.
			if (registryKey == null && writable)
			{
				registryKey = Registry.CurrentUser.CreateSubKey(string.Format(LAppResources.CachedString397(), LAppResources.CachedString395()));
			}
			return registryKey;
		}

		public void InitializeAddinValues()
		{
			RegistryKey registryKey = CheckIfRegistryFoldersAreInstalledCorrectly();
			// Must follow the lookup above so that missing settings are written as defaults before
			// the values below are read.
			CheckRegistryKeys(registryKey);
			DomainBookUrl = GetDomainBookUrl(registryKey);
			// Relies on registryFolderMissing, which the lookup above has already set.
			AddinType = GetAddinType(registryKey);
			DisplayLanguage = GetLanguageRegistryValue();
			if (registryKey != null)
			{
				registryKey.Close();
			}
		}

		public string GetInstallType()
		{
			// Reflects only the last install-key lookup; before any lookup it reports a per-user
			// install.
			return isUserInstall ? LAppResources.CachedString29() : LAppResources.CachedString398();
		}

		public string GetDomainBookUrl(RegistryKey registryKey)
		{
			if (registryKey == null)
			{
				DiagnosticsLogger.LogInfo(LAppResources.CachedString399());
				return LAppResources.CachedString294();
			}
			object value = registryKey.GetValue(LAppResources.CachedString400());
			// A value of another registry type, such as a DWORD, gives an empty string rather than
			// the default used for a null key.
			return (value is string) ? ((string)value) : string.Empty;
		}

		public PhoneRequirement GetAddinType(RegistryKey registryKey)
		{
			if (registryKey == null)
			{
				DiagnosticsLogger.LogInfo(LAppResources.CachedString401());
				return PhoneRequirement.Standard;
			}
			object value = registryKey.GetValue(LAppResources.CachedString402());
			// Only an int that matches a defined PhoneRequirement member is accepted; a string, or
			// an int outside the enum, is reported below and mapped to Standard.
			if (value is int && Enum.IsDefined(typeof(PhoneRequirement), (int)value))
			{
				return (PhoneRequirement)(int)value;
			}
			if (value == null)
			{
				// A missing value is replaced by resource text so that the message has something
				// to show.
				value = LAppResources.CachedString403();
			}
			if (!registryFolderMissing)
			{
				messageBoxUtils.ShowUnknownAddinType(value);
			}
			return PhoneRequirement.Standard;
		}

		public bool GetAutomaticallyOverrideValue()
		{
			RegistryKey zorgMailRegKeySettings = GetZorgMailRegKeySettings();
			if (zorgMailRegKeySettings == null)
			{
				DiagnosticsLogger.LogInfo(LAppResources.CachedString404());
				return false;
			}
			object value = zorgMailRegKeySettings.GetValue(LAppResources.CachedString378());
			if (value == null)
			{
				DiagnosticsLogger.LogInfo(LAppResources.CachedString405());
				zorgMailRegKeySettings.SetValue(LAppResources.CachedString378(), Constants.Zero);
				zorgMailRegKeySettings.Close();
				return false;
			}
			zorgMailRegKeySettings.Close();
			// Only an int 0 reads as off; a non-int value such as a string reads as on. A missing
			// value was already written as 0 above.
			return !(value is int) || (int)value != Constants.Zero;
		}

		public bool ShowConfirmation(string valueName)
		{
			RegistryKey zorgMailRegKeySettings = GetZorgMailRegKeySettings();
			if (zorgMailRegKeySettings == null)
			{
				DiagnosticsLogger.LogInfo(LAppResources.CachedString406());
				return true;
			}
			// Used for each confirmation flag by name, so one method serves several settings.
			object value = zorgMailRegKeySettings.GetValue(valueName);
			if (value == null)
			{
				DiagnosticsLogger.LogInfo(LAppResources.CachedString407());
				zorgMailRegKeySettings.SetValue(valueName, Constants.Zero);
			}
			zorgMailRegKeySettings.Close();
			// Missing or any int other than 1 means show; 1 suppresses it. A value of a non-int
			// type also suppresses it, because neither test holds.
			return value == null || (value is int && (int)value != Constants.One);
		}

		public int ShowConfirmationValue(string valueName)
		{
			RegistryKey zorgMailRegKeySettings = GetZorgMailRegKeySettings();
			if (zorgMailRegKeySettings == null)
			{
				DiagnosticsLogger.LogInfo(LAppResources.CachedString406());
				return Constants.One;
			}
			object value = zorgMailRegKeySettings.GetValue(valueName);
			if (value == null)
			{
				DiagnosticsLogger.LogInfo(LAppResources.CachedString407());
				zorgMailRegKeySettings.SetValue(valueName, Constants.Zero);
			}
			zorgMailRegKeySettings.Close();
			// Unlike ShowConfirmation, this returns the stored number: a missing key gives 1, a
			// missing value or a non-int gives 0, and 5 gives 5.
			return (value is int) ? (int)value : Constants.Zero;
		}

		public bool ShouldPerformAutoUpdate()
		{
			RegistryKey zorgMailRegKeySettings = GetZorgMailRegKeySettings();
			if (zorgMailRegKeySettings == null)
			{
				DiagnosticsLogger.LogInfo(LAppResources.CachedString408());
				return false;
			}
			object value = zorgMailRegKeySettings.GetValue(LAppResources.CachedString392());
			if (value == null)
			{
				DiagnosticsLogger.LogInfo(LAppResources.CachedString409());
				zorgMailRegKeySettings.SetValue(LAppResources.CachedString392(), Constants.Zero);
			}
			zorgMailRegKeySettings.Close();
			// A non-int value becomes null here, and a missing value also stays null; either way
			// the method returns false.
			int? number = value as int?;
			// Only an int equal to 1 enables auto-update; for example 0, 2 and a string all return
			// false.
			if (number != Constants.One || !number.HasValue)
			{
				return false;
			}
			return true;
		}

		public bool ShouldDisableSecurityByDefaultForRegularSend()
		{
			RegistryKey zorgMailRegKeySettings = GetZorgMailRegKeySettings();
			if (zorgMailRegKeySettings == null)
			{
				DiagnosticsLogger.LogInfo(LAppResources.CachedString410());
				return false;
			}
			object value = zorgMailRegKeySettings.GetValue(LAppResources.CachedString391());
			if (value == null)
			{
				DiagnosticsLogger.LogInfo(LAppResources.CachedString411());
				zorgMailRegKeySettings.SetValue(LAppResources.CachedString391(), Constants.Zero);
			}
			zorgMailRegKeySettings.Close();
			int? number = value as int?;
			// Same rule as auto-update: only an int equal to 1 returns true.
			if (number != Constants.One || number == null)
			{
				return false;
			}
			return true;
		}

		public void SetAutomaticallyOverrideSend(bool automaticallyOverride)
		{
			try
			{
				// True is stored as 1 and false as 0, and GetAutomaticallyOverrideValue reads any
				// non-zero int back as on.
				int value = (!automaticallyOverride) ? Constants.Zero : Constants.One;
				RegistryKey zorgMailRegKeySettings = GetZorgMailRegKeySettings();
				zorgMailRegKeySettings.SetValue(LAppResources.CachedString378(), value);
				zorgMailRegKeySettings.Close();
			}
			catch (Exception ex)
			{
				// Failures while opening or writing the key are shown to the user instead of being
				// thrown.
				messageBoxUtils.ShowMessage(ex.Message);
			}
		}

		public string GetLanguageRegistryValue()
		{
			RegistryKey zorgMailRegKeySettings = GetZorgMailRegKeySettings();
			if (zorgMailRegKeySettings == null)
			{
				DiagnosticsLogger.LogInfo(LAppResources.CachedString412());
				// When no settings key is available, the default language is returned without
				// being written.
				return LAppResources.CachedString380();
			}
			object value = zorgMailRegKeySettings.GetValue(LAppResources.CachedString393());
			if (value == null)
			{
				DiagnosticsLogger.LogInfo(LAppResources.CachedString413());
				zorgMailRegKeySettings.SetValue(LAppResources.CachedString393(), LAppResources.CachedString380());
				value = LAppResources.CachedString380();
			}
			zorgMailRegKeySettings.Close();
			// A missing value is stored as the default language and returned as such.
			return (value is string) ? ((string)value) : string.Empty;
		}

		public void SetDisplayLanguage(string language)
		{
			try
			{
				RegistryKey zorgMailRegKeySettings = GetZorgMailRegKeySettings();
				// Only the registry is updated; the static DisplayLanguage keeps its value until
				// InitializeAddinValues runs again.
				zorgMailRegKeySettings.SetValue(LAppResources.CachedString393(), language);
				zorgMailRegKeySettings.Close();
			}
			catch (Exception ex)
			{
				messageBoxUtils.ShowMessage(ex.Message);
			}
		}

		public bool GetLoggingSetting()
		{
			RegistryKey zorgMailRegKeySettings = GetZorgMailRegKeySettings();
			if (zorgMailRegKeySettings == null)
			{
				// No log entry is written on this path, unlike the other getters.
				return false;
			}
			object value = zorgMailRegKeySettings.GetValue(LAppResources.CachedString379());
			if (value == null)
			{
				zorgMailRegKeySettings.SetValue(LAppResources.CachedString379(), Constants.Zero);
				zorgMailRegKeySettings.Close();
				return false;
			}
			zorgMailRegKeySettings.Close();
			int? number = value as int?;
			// Only an int equal to 1 turns logging on. A missing value is stored as 0 and returns
			// early.
			if (number != Constants.One || number == null)
			{
				return false;
			}
			return true;
		}
	}
}
