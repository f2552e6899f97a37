/*
 * Wraps the domain-book-not-available question. Initialze builds the form with the given message;
 * SetMessageDetails and ShowDialog forward to it and throw ArgumentNullException with a
 * string-table message when Initialze has not run.
 */
using App.Strings;
using SecureSendMail.Forms.Domain.Interfaces;
using System;
using System.Windows.Forms;

namespace SecureSendMail.Forms.Domain
{
    public class DomainbookNotAvailableDialog : IDomainbookNotAvailableDialog
    {
        #region Private Fields

        private DomainbookNotAvailableQuestion _form;

        #endregion Private Fields

        #region Public Methods

        /// <summary>
        /// Each call replaces the form reference with a new form built from the message.
        /// </summary>
        public void Initialze(string message)
        {
            _form = new DomainbookNotAvailableQuestion(message);
        }

        public void SetMessageDetails()
        {
            if (_form == null)
            {
                throw new ArgumentNullException(StringTable.CachedString247());
            }
            _form.SetMessageDetails();
        }

        public DialogResult ShowDialog()
        {
            if (_form == null)
            {
                throw new ArgumentNullException(StringTable.CachedString247());
            }

            return _form.ShowDialog();
        }

        #endregion Public Methods
    }
}
