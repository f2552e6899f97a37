/*
 * Runs the checks a mail must pass before it may go out securely, in a fixed order, stopping at
 * the first failure by throwing. SecurityByDefaultService.SendSafeEmail calls it as its validation
 * step, and that class's catch blocks turn these exceptions into a cancelled send.
 */
using Microsoft.Office.Interop.Outlook;
using SecureSendMail.Properties;
using SecureSendMail.Utils.Interfaces;
using SecureSendMail.Validators.Interfaces;
using Adapters;
using App.Strings;

namespace AddinRegistry
{
    using Resources = SecureSendMail.Properties.Resources;

    public class SendSecureValidator : ISendSecureValidator
    {
        private readonly IRecipientsValidator _recipientsValidator;
        private readonly IAttachmentValidator _attachmentValidator;
        private readonly IAccountValidator _accountValidator;
        private readonly IMailItemUtils _mailItemUtils;

        public SendSecureValidator(IRecipientsValidator recipientsValidator, IAttachmentValidator attachmentValidator, IAccountValidator accountValidator, IMailItemUtils mailItemUtils)
        {
            _recipientsValidator = recipientsValidator;
            _attachmentValidator = attachmentValidator;
            _accountValidator = accountValidator;
            _mailItemUtils = mailItemUtils;
        }

        public void ValidateSecureEmail(MailItem mailItem, bool useNtaCompliancyCheck)
        {
            DiagnosticsLogger.LogInfo(StringTable.CachedString336());

            _accountValidator.SetValidDomains();

            var secureAccount = _accountValidator.GetNextGaldeLixAccount();
            if (secureAccount == null)
            {
                // The MailException carries the resource text; SecurityByDefaultService shows it
                // as a warning and cancels the send.
                throw new MailException(Resources.AccountNotFoundMessage);
            }

            mailItem.Save();

            // The return value is ignored: failures arrive as a ValidationException after the
            // attachment dialog has been shown.
            _attachmentValidator.AttachmentsHaveValidExtensions(mailItem, useNtaCompliancyCheck);
            _recipientsValidator.ValidateRecipientsAddresses(mailItem);
            _recipientsValidator.ValidateRecipientsAmount(mailItem.Recipients, useNtaCompliancyCheck);

            _accountValidator.ValidateGaldelixAccount(mailItem, secureAccount);

            // Only non-hosted accounts need a secure BCC. The exception carries no message, so the
            // caller cancels without showing any text.
            if (!_accountValidator.AccountIsHostedMail(mailItem.SendUsingAccount) && !_mailItemUtils.IsBccSecure(mailItem))
            {
                DiagnosticsLogger.LogInfo(StringTable.CachedString337());
                throw new ValidationException(null);
            }

            _recipientsValidator.ValidateRecipientList(mailItem);
            mailItem.Save();
        }
    }
}
