/*
 * Wraps the send confirmation form. Initialize disposes any earlier form and builds a new one,
 * passing hasStandardSend to its constructor; the other methods forward to that form.
 */
using App.Strings;
using SecureSendMail.Forms.Confimation.Interfaces;
using SecureSendMail.Forms.ConfirmationMessage;
using System;
using System.Windows.Forms;

namespace SecureSendMail.Forms.Confimation
{
    public class SendConfirmationMessageDialog : ISendConfirmationMessageDialog
    {
        private SendConfirmationMessage _form;

        public void Initialize(bool hasStandardSend)
        {
            _form?.Dispose();
            _form = new SendConfirmationMessage(hasStandardSend);
        }

        public DialogResult ShowDialog()
        {
            // Every member but Initialize checks for a form first and throws ArgumentNullException
            // with a string-table message, so a missed Initialize fails here rather than with a
            // NullReferenceException.
            if (_form == null)
            {
                throw new ArgumentNullException(StringTable.CachedString247());
            }

            return _form.ShowDialog();
        }

        public void SetMessageDetails()
        {
            if (_form == null)
            {
                throw new ArgumentNullException(StringTable.CachedString247());
            }
            _form.SetMessageDetails();
        }

        /// <summary>
        /// These two getters read the form's flags as they stand, so they are meaningful once
        /// ShowDialog has returned.
        /// </summary>
        public bool GetSendUnsafeEmail()
        {
            if (_form == null)
            {
                throw new ArgumentNullException(StringTable.CachedString247());
            }

            return _form.SendUnsafeEmail;
        }

        public bool GetSendSecureEmail()
        {
            if (_form == null)
            {
                throw new ArgumentNullException(StringTable.CachedString247());
            }

            return _form.SendSecureEmail;
        }
    }
}
