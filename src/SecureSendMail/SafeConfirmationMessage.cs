/*
 * Confirmation message that passes a string-table entry to its base and shows the
 * safe-confirmation resource text.
 */
using App.Strings;

namespace SecureSendMail
{
    public class SafeConfirmationMessage : Forms.ConfirmationMessage.ConfirmationMessage
    {
        public SafeConfirmationMessage() : base(StringTable.CachedString248()) { }

        protected override void SetText()
        {
            MessageTextLabel.Text = Properties.Resources.SafeConfirmationMessageText;
        }
    }
}
