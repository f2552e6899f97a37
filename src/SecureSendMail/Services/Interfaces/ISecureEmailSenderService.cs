/*
 * Contract for sending an Outlook MailItem. It sets and resets a secure-mail property, writes
 * X-BCC, X-CC, X-To and security-by-default headers, and edits recipients. It sends with a mail
 * state property string. GetConfirmationMessageResponse turns a ConfirmationType into a bool
 * answer.
 */
using Adapters;
using Microsoft.Office.Interop.Outlook;

namespace SecureSendMail.Services.Interfaces
{
    public interface ISecureEmailSenderService
    {
        void SetSecureMailProperty(MailItem currentMailItem);

        void SetDisabledSecurityByDefaultHeader(MailItem currentMailItem);

        void SetXBCCHeader(MailItem currentMailItem);

        void SetXCCHeader(MailItem currentMailItem);

        void SetXToHeader(MailItem currentMailItem);

        bool GetConfirmationMessageResponse(ConfirmationType type);

        void SecureSendEmail(MailItem currentMailItem, string mailStateProperty);

        void SecureSendEmailProcess(MailItem currentMailItem, string mailStateProperty);

        void ResetSecureMailProperty(MailItem currentMailItem);

        void RemovePhoneNumbersFromRecipients(MailItem currentMailItem);
    }
}
