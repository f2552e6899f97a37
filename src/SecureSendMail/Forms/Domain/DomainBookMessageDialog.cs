/*
 * Wraps the domain book dialog. Calls go in order: Initialize builds a new form after disposing
 * any earlier one, SetMessageDetails passes the address list and domain book URL to it, ShowDialog
 * blocks until it closes, and IsOkToSend then reads the result.
 */
using Adapters;
using App.Strings;
using SecureSendMail.Forms.Domain.Interfaces;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SecureSendMail.Forms.Domain
{
    public class DomainBookMessageDialog : IDomainBookMessageDialog
    {
        #region Private Fields

        private DomainBookDialog _form;

        #endregion Private Fields

        #region Public Methods

        public void Initialize(PhoneRequirement addinType, bool hasParentDialog)
        {
            _form?.Dispose();
            _form = new DomainBookDialog(addinType, hasParentDialog);
        }

        /// <summary>
        /// Returns whatever the form's ConsumeConfirmed gives; each member except Initialize throws
        /// ArgumentNullException while no form exists yet.
        /// </summary>
        public bool IsOkToSend()
        {
            if (_form == null)
            {
                throw new ArgumentNullException(StringTable.CachedString247());
            }

            return _form.ConsumeConfirmed();
        }

        public void SetMessageDetails(List<string> mailList, string domainBookUrl)
        {
            if (_form == null)
            {
                throw new ArgumentNullException(StringTable.CachedString247());
            }
            _form.ShowDomains(mailList, domainBookUrl);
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
