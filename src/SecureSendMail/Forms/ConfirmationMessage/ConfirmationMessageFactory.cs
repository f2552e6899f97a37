/*
 * Picks the confirmation dialog for a type. It returns the injected safe or unsafe dialog when the
 * registry setting for that type says to show it, and null otherwise. The same injected instance
 * is returned on every call.
 */
using Adapters;
using App.Strings;
using SecureSendMail.ConfirmationMessages.Interfaces;
using SecureSendMail.Forms.Confimation.Interfaces;
using SecureSendMail.Utils.Interfaces;

namespace SecureSendMail.Forms.ConfirmationMessage
{
	public class ConfirmationMessageFactory : IConfirmationMessageFactory
	{
		private readonly IRegistryKeyUtils _registryKeyUtils;
		private readonly IUnsafeConfirmationMessageDialog _unsafeConfirmationMessageDialog;
		private readonly ISafeConfirmationMessageDialog _safeConfirmationMessageDialog;

		public ConfirmationMessageFactory(IRegistryKeyUtils registryKeyUtils, IUnsafeConfirmationMessageDialog unsafeConfirmationMessageDialog, ISafeConfirmationMessageDialog safeConfirmationMessageDialog)
		{
			_registryKeyUtils = registryKeyUtils;
			_unsafeConfirmationMessageDialog = unsafeConfirmationMessageDialog;
			_safeConfirmationMessageDialog = safeConfirmationMessageDialog;
		}

		/// <summary>
		/// Null means no dialog should be shown, both for a suppressed prompt and for any unlisted
		/// enum value, so callers must check for it.
		/// </summary>
		public IConfirmationMessageDialog Create(ConfirmationType type)
		{
			switch (type)
			{
				case ConfirmationType.Safe:
					if (_registryKeyUtils.ShowConfirmation(StringTable.CachedString248()))
					{
						return _safeConfirmationMessageDialog;
					}
					else
					{
						return null;
					}
				case ConfirmationType.Unsafe:
					if (_registryKeyUtils.ShowConfirmation(StringTable.CachedString249()))
					{
						return _unsafeConfirmationMessageDialog;
					}
					else
					{
						return null;
					}
				default: return null;
			}
		}
	}
}
