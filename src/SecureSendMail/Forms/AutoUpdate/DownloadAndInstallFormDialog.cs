/*
 * Wraps the download-and-install form. Initialize disposes any earlier form and builds a new one
 * with the given header and registry utilities; it must run before ShowDialog, which does no null
 * check.
 */
using SecureSendMail.Forms.AutoUpdate.Interfaces;
using SecureSendMail.Utils.Interfaces;
using System.Windows.Forms;

namespace SecureSendMail.Forms.AutoUpdate
{
    public class DownloadAndInstallFormDialog : IDownloadAndInstallFormDialog
    {
        private DownloadAndInstallForm _form;

        public void Initialize(IHeaderUtils headerUtils, IRegistryKeyUtils registryKeyUtils)
        {
            _form?.Dispose();
            _form = new DownloadAndInstallForm(headerUtils, registryKeyUtils);
        }

        public DialogResult ShowDialog()
        {
            return _form.ShowDialog();
        }
    }
}
