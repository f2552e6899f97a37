/*
 * Wraps the BCC-outside-community error form. Initialize disposes any earlier form and builds a
 * new one; ShowDialog shows it modally and throws ArgumentNullException with a string-table
 * message if Initialize never ran.
 */
using App.Strings;
using SecureSendMail.Forms.Error.Interfaces;
using SecureSendMail.Forms.ErrorDialogs;
using System;
using System.Windows.Forms;

namespace SecureSendMail.Forms.Error
{
    public class BccOutsideCommunityDialog : IBccOutsideCommunityDialog
    {
        #region Private Fields

        private BccOutsideCommunity _form;

        #endregion Private Fields

        #region Public Methods

        public void Initialize()

        {
            _form?.Dispose();
            _form = new BccOutsideCommunity();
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
