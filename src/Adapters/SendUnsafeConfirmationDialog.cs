/*
 * Wraps the unsafe-send confirmation form for callers of its interface. Initialize disposes any
 * earlier form and builds a new one, and must precede ShowDialog and GetCancelEmail, which use the
 * form unchecked.
 */
using SecureSendMail.Dto;
using SecureSendMail.Forms.Confimation.Interfaces;
using SecureSendMail.Forms.ConfirmationMessage;
using System.Windows.Forms;

namespace Adapters
{
    class SendUnsafeConfirmationDialog : ISendUnsafeConfimationMessageDialog
    {
        private SendUnsafeConfirmationMessage _form;

        public void Initialize()
        {
            _form?.Dispose();
            _form = new SendUnsafeConfirmationMessage();
        }

        public bool GetCancelEmail()
        {
            return _form.CancelEmail;
        }

        public DialogResult ShowDialog()
        {
            return _form.ShowDialog();
        }
    }
}
