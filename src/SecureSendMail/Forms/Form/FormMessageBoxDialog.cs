/*
 * Adapter that creates a MessageBoxForm in Initialize, disposing any previous one, and shows it
 * modally. Calling ShowDialog before Initialize throws.
 */
using System;
using System.Windows.Forms;
using Adapters;
using SecureSendMail.Forms.Form.Interfaces;

namespace SecureSendMail.Forms.Form
{
    public class FormMessageBoxDialog : IFormMessageBoxDialog
    {
        private MessageBoxForm Details;

        public DialogResult ShowDialog()
        {
            if (Details == null)
            {
                throw new ArgumentNullException("Initialize is not called.");
            }
            return Details.ShowDialog();
        }
        public void Initialize(string text, MessageBoxKind type, bool displayCancel = true, bool displaySecondLabel = false)
        {
            Details?.Dispose();
            Details = new MessageBoxForm(text, type, displayCancel, displaySecondLabel);
        }
    }
}
