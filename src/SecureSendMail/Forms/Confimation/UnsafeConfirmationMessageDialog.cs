/*
 * Adapts the unsafe confirmation form to two dialog interfaces, as the safe variant does:
 * Initialize disposes any earlier form and builds a new one, and ShowDialog, SetMessageDetails and
 * IsActionTriggered forward to it without a null check.
 */
using SecureSendMail.Forms.Confimation.Interfaces;
using System.Windows.Forms;

namespace SecureSendMail.Forms.Confimation
{
    public class UnsafeConfirmationMessageDialog : IUnsafeConfirmationMessageDialog, IConfirmationMessageDialog
    {
        private UnsafeConfirmationMessage _form;

        public void Initialize()
        {
            _form?.Dispose();
            _form = new UnsafeConfirmationMessage();
        }

        public DialogResult ShowDialog()
        {
            return _form.ShowDialog();
        }

        public void SetMessageDetails()
        {
            _form.SetMessageDetails();
        }

        public bool IsActionTriggered()
        {
            return _form.IsActionTriggered();
        }
    }
}
