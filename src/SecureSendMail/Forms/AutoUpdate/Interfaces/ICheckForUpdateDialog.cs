/*
 * Dialog contract pairing a modal ShowDialog with a boolean update-choice getter.
 */
using System.Windows.Forms;

namespace SecureSendMail.Forms.AutoUpdate.Interfaces
{
	public interface ICheckForUpdateDialog
	{
		public bool GetUpdateSoftware();

		public DialogResult ShowDialog();
	}
}
