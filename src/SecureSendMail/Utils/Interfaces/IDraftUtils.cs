/*
 * Draft cleanup contract: a bulk RemoveDrafts and a boolean check for one MailItem.
 */
using Microsoft.Office.Interop.Outlook;

namespace SecureSendMail.Utils.Interfaces
{
	public interface IDraftUtils
	{
		public void RemoveDrafts();

		public bool CheckToRemoveDraft(MailItem mailItem);
	}
}
