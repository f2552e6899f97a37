/*
 * Dialog contract that takes a message string in Initialze and has a parameterless
 * SetMessageDetails.
 */
using System.Windows.Forms;

namespace SecureSendMail.Forms.Domain.Interfaces
{
	public interface IDomainbookNotAvailableDialog
	{
		public DialogResult ShowDialog();

		public void Initialze(string message);

		public void SetMessageDetails();
	}
}
