/*
 * Unsafe-send dialog contract whose GetCancelEmail result is separate from its DialogResult.
 */
using System.Windows.Forms;

namespace SecureSendMail.Forms.Confimation.Interfaces
{
    public interface ISendUnsafeConfimationMessageDialog
	{
		public void Initialize();

		public DialogResult ShowDialog();

		public bool GetCancelEmail();
    }
}
