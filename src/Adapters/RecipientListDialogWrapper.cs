/*
 * Wraps the RecipientList form behind its dialog interface. Initialize replaces and disposes any
 * previous form, and it must run before either ShowDialog or PopulateGrid, each of which throws if
 * no form exists yet.
 */
using SecureSendMail.Dto;
using SecureSendMail.Forms.Recipient;
using SecureSendMail.Forms.Recipient.Interfaces;
using SecureSendMail.Utils.Interfaces;
using System;
using System.Windows.Forms;

namespace Adapters
{
    class RecipientListDialogWrapper : IRecipientListDialog
    {
        private RecipientList Details;

        public void Initialize(RecipientBindingList<DataGridViewRecipientItem> recipients, bool senderNtaCompliant, IRegistryKeyUtils registryKeyUtils)
        {
            this.Details?.Dispose();
            this.Details = new RecipientList(recipients, senderNtaCompliant, registryKeyUtils);
        }

        public DialogResult ShowDialog()
        {
            if (Details == null)
            {
                throw new ArgumentNullException("Initialize is not called.");
            }
            return Details.ShowDialog();
        }

        /// <summary>
        /// Forwards to the current form, so the grid refresh applies only to the instance created
        /// by the latest Initialize.
        /// </summary>
        public void PopulateGrid()
        {
            if (Details == null)
            {
                throw new ArgumentNullException("Initialize is not called.");
            }
            Details.PopulateGrid();
        }
    }
}
