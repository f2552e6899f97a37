/*
 * Dialog contract with a parameterless Initialize and a modal ShowDialog returning DialogResult.
 */
using System.Windows.Forms;

namespace SecureSendMail.Forms.Error.Interfaces
{
	public interface IBccOutsideCommunityDialog
	{
		public void Initialize();

		public DialogResult ShowDialog();
	}
}
