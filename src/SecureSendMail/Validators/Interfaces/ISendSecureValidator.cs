using Microsoft.Office.Interop.Outlook;

namespace SecureSendMail.Validators.Interfaces
{
    public interface ISendSecureValidator
    {
        /// <summary>
        /// The caller says whether the NTA compliancy check is used. Nothing is returned.
        /// </summary>
        void ValidateSecureEmail(MailItem currentMailItem, bool useNtaCompliancyCheck);
    }
}
