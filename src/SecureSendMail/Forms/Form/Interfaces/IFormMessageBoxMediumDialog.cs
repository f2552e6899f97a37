/*
 * Medium message box contract with the same Initialize shape as the large box and no second-label
 * option.
 */
using Adapters;
using System.Windows.Forms;

namespace SecureSendMail.Forms.Form.Interfaces
{
	public interface IFormMessageBoxMediumDialog
	{
		public void Initialize(string text, MessageBoxKind type, bool displayCancel = true);

		public DialogResult ShowDialog();

	}
}
