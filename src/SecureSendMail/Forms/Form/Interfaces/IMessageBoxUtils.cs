/*
 * Message box calls grouped in one contract. Most Show methods return void and only notify.
 * ShowMaximumRecipientsNumber and the Ask methods return a DialogResult for the caller to branch
 * on.
 */
using Adapters;
using System.Windows.Forms;

namespace SecureSendMail.Forms.Form.Interfaces
{
	public interface IMessageBoxUtils
	{
		public void ShowMaximumAttachmentSize();

		/// <summary>
		/// Takes object, so any value can be passed, including a boxed PhoneRequirement.
		/// </summary>
		public void ShowUnknownAddinType(object addinType);

		public void ShowRecreateRegistryFolderMessage(string message);

		public void ShowMessage(string message);

		public void ShowWarningMessage(string message);

		public void ShowLargeWarningMessage(string message);

		public void ShowCannotAccessDomainBookUrl(string domainBookUrl, string message);

		public DialogResult ShowMaximumRecipientsNumber(int recipientsCount);

		public DialogResult AskUserToSwitchAccount(string accountDisplayName);

		public DialogResult AskConfirmationOnRecipientsNumber(int recipientsCount);

		public DialogResult AskForConfirmation(string messageText);

		/// <summary>
		/// This overload lets the caller choose the MessageBoxKind, and with it the icon and
		/// buttons, for the question.
		/// </summary>
		public DialogResult AskForConfirmation(string messageText, MessageBoxKind type);

		public DialogResult AskForConfirmationLarge(string messageText, MessageBoxKind type);
	}
}
