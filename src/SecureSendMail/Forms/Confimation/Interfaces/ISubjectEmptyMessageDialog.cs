/*
 * Minimal dialog contract with a parameterless Initialize and a modal ShowDialog.
 */
using System.Windows.Forms;

namespace SecureSendMail.Forms.Confimation.Interfaces
{
    public interface ISubjectEmptyMessageDialog
	{
		public void Initialize();

		public DialogResult ShowDialog();
	}
}
