/*
 * Wraps an AttachmentValidationMessage form behind IAttachmentValidationMessageDialog. Initialze
 * builds the form from the invalid attachment names and size flag, and ShowDialog shows it
 * modally; ShowDialog throws if Initialze was never called.
 */
using App.Strings;
using SecureSendMail.Forms.Error.Interfaces;
using SecureSendMail.Forms.ErrorDialogs;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Adapters
{
    internal class AttachmentValidationDialog : IAttachmentValidationMessageDialog
    {
        private AttachmentValidationMessage _validationMessage;

        public void Initialze(List<string> invalidAttachments, bool isValidSize)
        {
            // Disposes the form from any earlier Initialze before replacing it.
            this._validationMessage?.Dispose();
            this._validationMessage = new AttachmentValidationMessage(invalidAttachments, isValidSize);
        }

        public DialogResult ShowDialog()
        {
            if (this._validationMessage == null)
                throw new ArgumentNullException(StringTable.CachedString247());
            return this._validationMessage.ShowDialog();
        }
    }
}
