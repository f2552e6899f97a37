/*
 * Adapts FormMessageBoxMedium to its dialog interface. Initialize disposes any earlier form and
 * builds a new one from the text, kind and close-button flag. ShowDialog throws if Initialize was
 * never called.
 */
using SecureSendMail.Forms.Form.Interfaces;
using System;
using System.Windows.Forms;

namespace Adapters
{
    class MediumMessageBoxDialog : IFormMessageBoxMediumDialog
    {
        private SecureSendMail.Forms.Form.FormMessageBoxMedium Details;

        public DialogResult ShowDialog()
        {
            if (Details == null)
            {
                throw new ArgumentNullException("Initialize is not called.");
            }
            return Details.ShowDialog();
        }
        public void Initialize(string text, MessageBoxKind type, bool displayCancel = true)
        {
            Details?.Dispose();
            Details = new SecureSendMail.Forms.Form.FormMessageBoxMedium(text, type, displayCancel);
        }
    }
}
