/*
 * Message box contract set by text and MessageBoxKind. The defaults, Cancel shown and second label
 * hidden, bind only to calls made through this interface type.
 */
using Adapters;
using System.Windows.Forms;

namespace SecureSendMail.Forms.Form.Interfaces
{
	public interface IFormMessageBoxDialog
	{
		public DialogResult ShowDialog();

		public void Initialize(string text, MessageBoxKind type, bool displayCancel = true, bool displaySecondLabel = false);
	}
}
