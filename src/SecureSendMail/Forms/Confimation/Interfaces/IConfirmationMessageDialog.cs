/*
 * Common dialog type that IConfirmationMessageFactory returns; IsActionTriggered reports a boolean
 * outcome separate from the DialogResult.
 */
using System.Windows.Forms;

namespace SecureSendMail.Forms.Confimation.Interfaces
{
    public interface IConfirmationMessageDialog
	{
		public void Initialize();

		public DialogResult ShowDialog();

		public void SetMessageDetails();

		public bool IsActionTriggered();
    }
}
