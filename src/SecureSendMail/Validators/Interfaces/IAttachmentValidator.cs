/*
 * Declares attachment checks: one for a single Attachment and two over a whole MailItem, one of
 * which also takes a multiple-domains flag.
 */
using Microsoft.Office.Interop.Outlook;

namespace SecureSendMail.Validators.Interfaces
{
    public interface IAttachmentValidator
    {
        bool IsAttachmentExtensionValid(Attachment attachment);
        bool AttachmentsHaveValidExtensions(MailItem currentMailItem, bool multipleDomains);
        bool AttachmentsHaveValidSize(MailItem currentMailItem);
    }
}
