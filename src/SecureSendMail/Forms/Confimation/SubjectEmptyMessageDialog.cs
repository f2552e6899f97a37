/*
 * Wraps the empty-subject form: Initialize disposes any earlier form and builds a new one, which
 * ShowDialog then shows modally with no null check.
 */
using SecureSendMail.Forms.Confimation.Interfaces;
using SecureSendMail.Forms.ConfirmationMessage;
using System.Windows.Forms;

namespace SecureSendMail.Forms.Confimation
{
    public class SubjectEmptyMessageDialog : ISubjectEmptyMessageDialog
    {
        private SubjectEmptyMessage _form;

        public void Initialize()
        {
            _form?.Dispose();
            _form = new SubjectEmptyMessage();
        }

        public DialogResult ShowDialog()
        {
            return _form.ShowDialog();
        }
    }
}
