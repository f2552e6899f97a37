/*
 * Creates an InvalidAddresses form on demand and shows it modally. Initialize must come first;
 * each call disposes the previous form before building a new one from the given list.
 */
using SecureSendMail.Forms.Error;
using SecureSendMail.Forms.Error.Interfaces;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Adapters
{
    class InvalidAddressesDialog : IInvalidAddressesDialog
    {
        private InvalidAddresses Details;

        public void Initialize(List<string> invalidAddresses)
        {
            Details?.Dispose();
            Details = new InvalidAddresses(invalidAddresses);
        }

        public DialogResult ShowDialog()
        {
            if (Details == null)
            {
                throw new ArgumentNullException("Initialize is not called.");
            }
            return Details.ShowDialog();
        }
    }
}
