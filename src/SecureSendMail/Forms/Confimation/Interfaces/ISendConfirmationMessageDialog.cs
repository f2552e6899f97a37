/*
 * Send dialog contract: Initialize takes a hasStandardSend flag, and two separate getters report
 * unsafe and secure sending.
 */
using System.Windows.Forms;

namespace SecureSendMail.Forms.Confimation.Interfaces
{
	public interface ISendConfirmationMessageDialog
	{
		public DialogResult ShowDialog();

		public void Initialize(bool hasStandardSend);

		public void SetMessageDetails();

		public bool GetSendUnsafeEmail();

		public bool GetSendSecureEmail();
	}
}
