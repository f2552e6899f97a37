/*
 * Wraps the save-draft prompt: Initialize disposes any earlier form and builds a new one, then
 * ShowDialog shows it and the two getters read its flags.
 */
using SecureSendMail.Forms.Confimation.Interfaces;
using System.Windows.Forms;

namespace SecureSendMail.Forms.Confimation
{
    public class SaveDraftConfirmationMessageDialog : ISaveDraftConfirmationMessageDialog
    {
        private SecureSendMail.Forms.ConfirmationMessage.SaveDraftConfirmationMessage _form;

        public void Initialize()
        {
            _form?.Dispose();
            _form = new SecureSendMail.Forms.ConfirmationMessage.SaveDraftConfirmationMessage();
        }

        /// <summary>
        /// The form starts both flags true, so closing it without pressing a button reads the same
        /// as Cancel.
        /// </summary>
        public bool GetAbandonClose()
        {
            return _form.AbandonClose;
        }

        public bool GetSaveDraft()
        {
            return _form.SaveDraft;
        }

        public DialogResult ShowDialog()
        {
            return _form.ShowDialog();
        }
    }
}
