/*
 * Dialog contract whose header and registry helpers arrive through Initialize rather than through
 * a constructor.
 */
using SecureSendMail.Utils.Interfaces;
using System.Windows.Forms;

namespace SecureSendMail.Forms.AutoUpdate.Interfaces
{
	public interface IDownloadAndInstallFormDialog
	{
		public DialogResult ShowDialog();

		public void Initialize(IHeaderUtils headerUtils, IRegistryKeyUtils registryKeyUtils);
	}
}
