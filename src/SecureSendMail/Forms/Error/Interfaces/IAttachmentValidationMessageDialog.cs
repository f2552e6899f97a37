/*
 * Attachment dialog contract initialized with invalid attachment strings and a separate
 * size-validity flag.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace SecureSendMail.Forms.Error.Interfaces
{
	public interface IAttachmentValidationMessageDialog
	{
		public DialogResult ShowDialog();

		public void Initialze(List<string> invalidAttachments, bool isValidSize);
	}
}
