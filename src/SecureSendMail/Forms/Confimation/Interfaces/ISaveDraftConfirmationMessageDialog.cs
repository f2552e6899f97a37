/*
 * Save-draft dialog contract exposing two independent booleans, abandon-close and save-draft,
 * beside its DialogResult.
 */
using System.Windows.Forms;

namespace SecureSendMail.Forms.Confimation.Interfaces
{
	public interface ISaveDraftConfirmationMessageDialog
	{
		public void Initialize();

		public bool GetAbandonClose();

		public bool GetSaveDraft();

		public DialogResult ShowDialog();
	}
}
