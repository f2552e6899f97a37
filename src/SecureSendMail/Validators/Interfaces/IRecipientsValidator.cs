/*
 * Declares recipient checks over Outlook Recipients, a single Recipient or a MailItem;
 * GetDomainMessageResponse has the same signature as in IPhoneNumberValidator, including
 * hasParentDialog defaulting to false.
 */
using System.Collections.Generic;
using Microsoft.Office.Interop.Outlook;

namespace SecureSendMail.Validators.Interfaces
{
    public interface IRecipientsValidator
    {
        void ValidateRecipientsAmount(Recipients recipients, bool multipleDomains);

        void ValidateRecipientList(MailItem currentMailItem);
        
        bool RecipientsAreSecure(Recipients recipients);

        bool ValidateSingleRecipient(Recipient recipient);

        bool GetDomainMessageResponse(List<string> mailList,
            bool hasParentDialog = false);

        void ValidateRecipientsAddresses(MailItem mailItem);
    }
}
