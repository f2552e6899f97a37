using Microsoft.Office.Interop.Outlook;

namespace SecureSendMail.Validators.Interfaces
{
    public interface ISendSecureValidator
    {
        /// <summary>
        /// The caller says whether a single domain is present. Nothing is returned.
        /// </summary>
        void ValidateSecureEmail(MailItem currentMailItem, bool singleDomainPresent);
    }
}
