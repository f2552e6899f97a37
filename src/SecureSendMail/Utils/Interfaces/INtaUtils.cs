/*
 * Sender and recipient check contract. ValidateSenderAccount takes an Outlook Account and returns
 * nothing. The Is methods and ValidateRecipient take strings and return bool.
 */
using Microsoft.Office.Interop.Outlook;

namespace SecureSendMail.Utils.Interfaces
{
	public interface INtaUtils
	{
		void ValidateSenderAccount(Account senderAccount);

		public bool IsSenderValidated(string senderAddress);

		public bool IsRecipientValidated(string recipientDomain);

		public bool IsRecipientValid(string recipientDomain);

		public bool IsSenderValid(string senderAddress);

		public bool ValidateRecipient(string recipientAddress);
	}
}
