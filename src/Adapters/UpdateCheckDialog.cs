/*
 * Wraps the update-check form, built once in the constructor, so every call on one instance uses
 * the same form; GetUpdateSoftware reads the form's flag after ShowDialog returns.
 */
using SecureSendMail.Forms.AutoUpdate;
using SecureSendMail.Forms.AutoUpdate.Interfaces;
using System.Windows.Forms;

namespace Adapters
{
    class UpdateCheckDialog : ICheckForUpdateDialog
    {
        private CheckForUpdateForm _form;

        public UpdateCheckDialog()
        {
            _form = new CheckForUpdateForm();
        }

        public bool GetUpdateSoftware()
        {
            return _form.UpdateSoftware;
        }

        public DialogResult ShowDialog()
        {
            return _form.ShowDialog();
        }
    }
}
