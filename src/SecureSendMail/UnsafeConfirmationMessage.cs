/*
 * Confirmation message variant that passes a string-table entry to its base constructor and
 * overrides SetText to show the unsafe-confirmation text.
 */
using App.Strings;
using SecureSendMail.Forms.ConfirmationMessage;

namespace SecureSendMail
{
    public class UnsafeConfirmationMessage : ConfirmationMessage
    {
        public UnsafeConfirmationMessage() : base(StringTable.CachedString249()) { }

        protected override void SetText()
        {
            MessageTextLabel.Text = Properties.Resources.UnsafeConfirmationMessageText;
        }
    }
}
