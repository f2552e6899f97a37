/*
 * Large message box contract; displayCancel defaults to true only for calls made through this
 * interface.
 */
using Adapters;
using System.Windows.Forms;

namespace SecureSendMail.Forms.Form.Interfaces
{
	public interface IFormMessageBoxLargeDialog
	{
		public void Initialize(string text, MessageBoxKind type, bool displayCancel = true);

		public DialogResult ShowDialog();
	}
}
