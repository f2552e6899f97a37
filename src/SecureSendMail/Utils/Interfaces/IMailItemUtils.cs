/*
 * Helper contract over an Outlook MailItem. It gets and sets custom properties, with a bool
 * variant. It looks up recipient addresses, domains and invalid addresses, and sets up the sender
 * account. GetUniqueDomainsInvolved takes a greenButtonFlow flag, unlike
 * GetUniqueDomainsInvolvedInMailOnly.
 */
using Microsoft.Office.Interop.Outlook;

namespace SecureSendMail.Utils.Interfaces
{
    public interface IMailItemUtils
    {
        public void SetCustomBoolProperty(MailItem mailItem, string propertyName, bool propertyValue);

        /// <summary>
        /// Returns bool?, so null stays distinct from a stored false.
        /// </summary>
        public bool? GetCustomBoolProperty(MailItem mailItem, string propertyName);

        public void SetSenderAccount(MailItem mailItem);

        public object GetCustomProperty(MailItem mailItem, string propertyName);

        public void SetCustomProperty(MailItem mailItem, string propertyName, object propertyValue);

        public System.Collections.Generic.List<string> GetUniqueDomainsInvolved(MailItem mailItem, bool greenButtonFlow);

        /// <summary>
        /// Takes cancel by ref, so an implementation can change the caller's cancel flag in place.
        /// </summary>
        public void TempHandler(ref bool cancel);

        public System.Collections.Generic.List<string> GetUniqueDomainsInvolvedInMailOnly(MailItem mailItem);

        public string[] GetRecipientAddresses(MailItem mailItem, OlMailRecipientType type);

        public string GetAddress(Microsoft.Office.Interop.Outlook.Recipient recipient);

        /// <summary>
        /// Returns a single bool for the whole MailItem rather than a result for each recipient.
        /// </summary>
        public bool IsBccSecure(MailItem mailItem);

        public string GetDomainFromAddress(string address);

        public System.Collections.Generic.List<string> GetInvalidEmailAddresses(MailItem mailItem);
    }
}
