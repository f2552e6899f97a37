/*
 * Initialize supplies the recipient binding list, a sender compliance flag and the registry
 * helper. PopulateGrid and ShowDialog are separate calls.
 */
using SecureSendMail.Dto;
using SecureSendMail.Utils.Interfaces;
using System.Windows.Forms;

namespace SecureSendMail.Forms.Recipient.Interfaces
{
	public interface IRecipientListDialog
	{
		public void Initialize(RecipientBindingList<DataGridViewRecipientItem> recipients, bool senderNtaCompliant, IRegistryKeyUtils registryKeyUtils);

		public DialogResult ShowDialog();

        public void PopulateGrid();
    }
}
