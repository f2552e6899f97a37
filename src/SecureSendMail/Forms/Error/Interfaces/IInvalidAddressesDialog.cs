/*
 * Dialog contract initialized with the list of invalid address strings to present.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace SecureSendMail.Forms.Error.Interfaces
{
	public interface IInvalidAddressesDialog
	{
		public DialogResult ShowDialog();

		public void Initialize(List<string> invalidAddresses);
	}
}
