/*
 * Adapts the safe-send confirmation form to two dialog interfaces. Initialize disposes any earlier
 * form and builds a new one; ShowDialog, SetMessageDetails and IsActionTriggered then forward to
 * that form and assume Initialize ran first.
 */
using SecureSendMail.Forms.Confimation.Interfaces;
using System.Windows.Forms;

namespace SecureSendMail.Forms.Confimation
{
    public class SafeConfirmationMessageDialog : ISafeConfirmationMessageDialog, IConfirmationMessageDialog
    {
        private SafeConfirmationMessage _form;

        public void Initialize()
        {
            _form?.Dispose();
            _form = new SafeConfirmationMessage();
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
