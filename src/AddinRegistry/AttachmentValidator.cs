/*
 * Checks an Outlook item's attachments for blocked file extensions and, when asked, for a combined
 * size limit before a secure send. AttachmentsHaveValidExtensions runs both checks, shows the
 * matching dialog and throws ValidationException on any failure, so it either returns true or
 * throws. AttachmentsHaveValidSize is the size half and can be called on its own.
 */
using System.Linq;
using Microsoft.Office.Interop.Outlook;
using SecureSendMail.Forms.Error.Interfaces;
using SecureSendMail.Forms.Form.Interfaces;
using SecureSendMail.Validators.Interfaces;
using Adapters;
using App.Strings;

namespace AddinRegistry
{
    public class AttachmentValidator : IAttachmentValidator
    {
        /*
         * 20 MB estimated at 1024 per 1 MB 
         * Before Base64 encoding the limit is being set at 20 MB (1024 * 1024 * 20)
         */
        private const int MAX_ATTACHMENT_SIZE = 20971520;

        private readonly IMessageBoxUtils _messageBoxUtils;
        private readonly IAttachmentValidationMessageDialog _attachmentValidationMessageDialog;

        public AttachmentValidator(IMessageBoxUtils messageBoxUtils, IAttachmentValidationMessageDialog attachmentValidationMessageDialog)
        {
            _messageBoxUtils = messageBoxUtils;
            _attachmentValidationMessageDialog = attachmentValidationMessageDialog;
        }

        public bool IsAttachmentExtensionValid(Attachment attachment)
        {
            // Files and embedded items are judged by FileName, other kinds by DisplayName. The
            // text after the last dot is the extension. With no dot, LastIndexOf gives -1, so the
            // whole name is used: "report.tar.EXE" gives "EXE" and "README" gives "README". The
            // upper-cased result is matched against ConfigKeys.Names.
            var attachmentName = attachment.Type == OlAttachmentType.olByValue || attachment.Type == OlAttachmentType.olEmbeddeditem? attachment.FileName : attachment.DisplayName;
            var extension = attachmentName.Substring(attachmentName.LastIndexOf('.') + 1);
            return !ConfigKeys.Names.Contains(extension.ToUpper());
        }

        public bool AttachmentsHaveValidExtensions(MailItem mailItem, bool useNtaCompliancyCheck)
        {
            // Despite its name, this flag ends up true exactly when no attachment has a blocked
            // extension, including when there are no attachments at all. The branches below read
            // it that way.
            var useOverrideValueInstead = false;
            var attachments = mailItem.Attachments;
            if (attachments.Count == 0) //kan ontstaan bij oWindow.Inspector.EditorType = OlEditorType.olEditorHTML
            {
                useOverrideValueInstead = true;
            }
            if(!attachments.OfType<Attachment>().Any(x=> !IsAttachmentExtensionValid(x)))
            {
                useOverrideValueInstead = true;
            }

            // Size is only checked on the NTA compliancy path; otherwise it counts as valid. If
            // both checks pass, the method returns true. If only the size fails, the size message
            // is shown. If an extension is blocked, with the size fine or not, the attachment
            // dialog is shown with the blocked names and the size flag.
            var attachmentSizeIsvalid = useNtaCompliancyCheck ? AttachmentsHaveValidSize(mailItem) : true;

            if (attachmentSizeIsvalid && !useOverrideValueInstead) // this must be AND not OR as it will trigger an error
            {
                var messages = attachments.OfType<Attachment>()
                        .Where(x => !IsAttachmentExtensionValid(x))
                        .Select(x => x.DisplayName).ToList();

                _attachmentValidationMessageDialog.Initialze(messages, attachmentSizeIsvalid);
                _attachmentValidationMessageDialog.ShowDialog();
                DiagnosticsLogger.LogInfo(StringTable.CachedString328());
                throw new ValidationException(StringTable.CachedString328());
            }

            if (!attachmentSizeIsvalid)
            {
                if (useOverrideValueInstead)
                {
                    _messageBoxUtils.ShowMaximumAttachmentSize();
                    DiagnosticsLogger.LogInfo(StringTable.CachedString329());
                    throw new ValidationException(StringTable.CachedString329());
                }
            }

            if (!attachmentSizeIsvalid && !useOverrideValueInstead)
            {
                var messages =
                    attachments.OfType<Attachment>()
                        .Where(x => !IsAttachmentExtensionValid(x))
                        .Select(x => x.DisplayName)
                        .ToList();

                _attachmentValidationMessageDialog.Initialze(messages, attachmentSizeIsvalid);
                _attachmentValidationMessageDialog.ShowDialog();
                DiagnosticsLogger.LogInfo(StringTable.CachedString328());
                throw new ValidationException(StringTable.CachedString328());
            }

            return true;
        }

        public bool AttachmentsHaveValidSize(MailItem mailItem)
        {
            var attachments = mailItem.Attachments;
            if (attachments.Count == 0)
            {
                return true;
            }
            // Sums Attachment.Size over all items. For example, two 12 MB files total about 24 MB,
            // which is above the 20 MB limit, so the result is false.
            if(attachments.OfType<Attachment>().Sum(x => x.Size) <= MAX_ATTACHMENT_SIZE)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
