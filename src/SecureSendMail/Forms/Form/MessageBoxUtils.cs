/*
 * Wraps three reusable dialog forms (standard, medium and large) behind one named method per
 * message the add-in shows. Every method fills its dialog with Initialize before calling
 * ShowDialog, so the dialog shows only the text of the latest call. Most methods write a log line
 * before and after the dialog. Methods that ask a question return the dialog's DialogResult for
 * the caller to test.
 */
using Adapters;
using App.Strings;
using SecureSendMail.Forms.Form.Interfaces;
using SecureSendMail.Properties;
using System.Windows.Forms;

namespace SecureSendMail.Forms.Form
{
    using Resources = SecureSendMail.Properties.Resources;

    public class MessageBoxUtils : IMessageBoxUtils
    {
        /// <summary>
        /// Shared by most methods here; each call initialises it again, replacing the previous
        /// message and icon.
        /// </summary>
        private readonly IFormMessageBoxDialog _formMessageBoxDialog;
        private readonly IFormMessageBoxLargeDialog _formMessageBoxLargeDialog;
        private readonly IFormMessageBoxMediumDialog _formMessageBoxMediumDialog;

        public MessageBoxUtils(IFormMessageBoxDialog formMessageBoxDialog,
            IFormMessageBoxLargeDialog formMessageBoxLargeDialog,
                IFormMessageBoxMediumDialog formMessageBoxMediumDialog)
        {
            _formMessageBoxDialog = formMessageBoxDialog;
            _formMessageBoxLargeDialog = formMessageBoxLargeDialog;
            _formMessageBoxMediumDialog = formMessageBoxMediumDialog;
        }

        public void ShowMaximumAttachmentSize()
        {
            DiagnosticsLogger.LogInfo(StringTable.CachedString307());
            // AttachmentValidator shows this when the attachments exceed the size limit but have
            // no blocked extensions.
            _formMessageBoxDialog.Initialize(Resources.MaximumAttachementSizeText, MessageBoxKind.BLUE_ICO, true, false);
            _formMessageBoxDialog.ShowDialog();
            DiagnosticsLogger.LogInfo(StringTable.CachedString308());
        }

        public void ShowUnknownAddinType(object addinType)
        {
            DiagnosticsLogger.LogInfo(StringTable.CachedString309());
            // The add-in type object is formatted into the resource template through
            // string.Format.
            _formMessageBoxMediumDialog.Initialize(string.Format(Resources.UnknownAddinTypeText, addinType), MessageBoxKind.BLUE_ICO, true);
            _formMessageBoxMediumDialog.ShowDialog();
            DiagnosticsLogger.LogInfo(StringTable.CachedString310());
        }

        public void ShowRecreateRegistryFolderMessage(string message)
        {
            DiagnosticsLogger.LogInfo(StringTable.CachedString311());
            _formMessageBoxMediumDialog.Initialize(message, MessageBoxKind.BLUE_ICO, true);
            _formMessageBoxMediumDialog.ShowDialog();
            DiagnosticsLogger.LogInfo(StringTable.CachedString312());
        }

        public void ShowMessage(string message)
        {
            DiagnosticsLogger.LogInfo(StringTable.CachedString313());
            _formMessageBoxDialog.Initialize(message, MessageBoxKind.GREEN_ICO, true, false);
            _formMessageBoxDialog.ShowDialog();
            DiagnosticsLogger.LogInfo(StringTable.CachedString314());
        }

        public void ShowWarningMessage(string message)
        {
            DiagnosticsLogger.LogInfo(StringTable.CachedString315());
            _formMessageBoxDialog.Initialize(message, MessageBoxKind.BLUE_ICO, true, false);
            _formMessageBoxDialog.ShowDialog();
            DiagnosticsLogger.LogInfo(StringTable.CachedString316());
        }

        public void ShowLargeWarningMessage(string message)
        {
            DiagnosticsLogger.LogInfo(StringTable.CachedString317());
            _formMessageBoxLargeDialog.Initialize(message, MessageBoxKind.RED_ICO, true);
            _formMessageBoxLargeDialog.ShowDialog();
            DiagnosticsLogger.LogInfo(StringTable.CachedString317());
        }

        public void ShowCannotAccessDomainBookUrl(string domainBookUrl, string message)
        {
            DiagnosticsLogger.LogInfo(StringTable.CachedString318());
            // Both the URL and the error text are formatted into the resource template.
            // SecurityByDefaultService calls this when the send fails with a WebException.
            var formattedMessage = string.Format(Resources.CannotAccessDomainBookUrlText, domainBookUrl, message);
            _formMessageBoxDialog.Initialize(formattedMessage, MessageBoxKind.BLUE_ICO, true, false);
            _formMessageBoxDialog.ShowDialog();
            DiagnosticsLogger.LogInfo(StringTable.CachedString319());
        }

        public DialogResult ShowMaximumRecipientsNumber(int recipientsCount)
        {
            DiagnosticsLogger.LogInfo(StringTable.CachedString320());
            // The count is formatted into the resource text, and the caller gets back whatever
            // button result the dialog returns.
            var formattedMessage = string.Format(Resources.MaximumRecipientsNumberText, recipientsCount);
            _formMessageBoxDialog.Initialize(formattedMessage, MessageBoxKind.BLUE_ICO, true, false);
            var result = _formMessageBoxDialog.ShowDialog();
            DiagnosticsLogger.LogInfo(StringTable.CachedString321());
            return result;
        }

        public DialogResult AskUserToSwitchAccount(string accountDisplayName)
        {
            DiagnosticsLogger.LogInfo(StringTable.CachedString322());

            var formattedMessage = string.Format(Resources.AskUserToSwitchAccountText, accountDisplayName);
            // The informational messages pass true and false for the last two flags; this one
            // passes false for both.
            _formMessageBoxDialog.Initialize(formattedMessage, MessageBoxKind.GREEN_ICO, false, false);
            var result = _formMessageBoxDialog.ShowDialog();

            DiagnosticsLogger.LogInfo(StringTable.CachedString323());

            return result;
        }

        public DialogResult AskConfirmationOnRecipientsNumber(int recipientsCount)
        {
            DiagnosticsLogger.LogInfo(StringTable.CachedString324());

            var formattedMessage = string.Format(Resources.AskConfirmationOnRecipientsNumberText, recipientsCount);
            // This is the one call that passes true for the last flag, with false before it.
            _formMessageBoxDialog.Initialize(formattedMessage, MessageBoxKind.GREEN_ICO, false, true);
            var result = _formMessageBoxDialog.ShowDialog();

            DiagnosticsLogger.LogInfo(StringTable.CachedString325());

            return result;
        }

        public DialogResult AskForConfirmation(string messageText)
        {
            _formMessageBoxDialog.Initialize(messageText, MessageBoxKind.GREEN_ICO, true, false);
            // No logging here. SecurityByDefaultService treats DialogResult.OK from the typed
            // overload as permission to send.
            return _formMessageBoxDialog.ShowDialog();
        }

        public DialogResult AskForConfirmation(string messageText, MessageBoxKind type)
        {
            _formMessageBoxDialog.Initialize(messageText, type, true, false);
            return _formMessageBoxDialog.ShowDialog();
        }

        public DialogResult AskForConfirmationLarge(string messageText, MessageBoxKind type)
        {
            _formMessageBoxLargeDialog.Initialize(messageText, type, true);
            // Uses the large dialog, which takes only one flag. SecurityByDefaultService tests
            // this result for DialogResult.Yes.
            return _formMessageBoxLargeDialog.ShowDialog();
        }
    }
}
