/*
 * Compares the running version with the newest release version fetched over HTTP. Only when the
 * fetched version is strictly higher does it ask the user through a dialog, and it runs the
 * download-and-install dialog only if they agree. Every dependency arrives through the
 * constructor. The header and registry helpers are not used here; they are handed on to the
 * install dialog.
 */
using App.Strings;
using Microsoft.Office.Tools.Outlook;
using Microsoft.Office.Tools.Ribbon;
using SecureSendMail.AutoUpdater.Interfaces;
using SecureSendMail.Forms.AutoUpdate.Interfaces;
using SecureSendMail.Forms.Form.Interfaces;
using SecureSendMail.Helpers.Interfaces;
using SecureSendMail.Utils;
using SecureSendMail.Utils.Interfaces;
using System;
using System.Windows.Forms;
using MResources = SecureSendMail.Properties.Resources;

namespace Adapters
{
    public class UpdateChecker : IUpdater
    {
        private readonly IHttpClientHelper Client;
        private readonly IMessageBoxUtils _MessageBoxUtils;
        private readonly IHeaderUtils _HeaderUtils;
        private readonly IRegistryKeyUtils _RegistryKeyUtils;
        private readonly ICheckForUpdateDialog _CheckForUpdateDialog;
        private readonly IDownloadAndInstallFormDialog _DownloadAndInstallFormDialog;

        public UpdateChecker(IHttpClientHelper Client, IMessageBoxUtils MessageBoxUtils, IHeaderUtils HeaderUtils, 
            IRegistryKeyUtils RegistryKeyUtils, ICheckForUpdateDialog CheckForUpdateDialog, IDownloadAndInstallFormDialog DownloadAndInstallFormDialog)
        {
            
            this.Client = Client;
            _MessageBoxUtils = MessageBoxUtils;
            _HeaderUtils = HeaderUtils;
            _RegistryKeyUtils = RegistryKeyUtils;
            _CheckForUpdateDialog = CheckForUpdateDialog;
            _DownloadAndInstallFormDialog = DownloadAndInstallFormDialog;
        }
        public void CheckForUpdates(System.Version version)
        {
            DiagnosticsLogger.LogInfo(StringTable.CachedString285());
            try
            {
                // Get returns the response as a ReleaseInfo, and the request address comes from a
                // string-table entry.
                var releaseInfo = Client.Get<SecureSendMail.Dto.ReleaseInfo>(StringTable.CachedString286());
                // System.Version throws on a null, empty or malformed string such as "abc", so a
                // bad release record ends in the catch below, not in a silent skip.
                var latestVersion = new System.Version(releaseInfo.version);

                // An equal or older release means no update: fetched 2.1.0 against installed 2.1.0
                // returns here without showing any dialog.
                if (latestVersion <= version)
                {
                    return;
                }

                _CheckForUpdateDialog.ShowDialog();
                // The answer is read only after ShowDialog returns; declining ends the check here.
                if (!_CheckForUpdateDialog.GetUpdateSoftware())
                {
                    return;
                }

                // The helpers are passed in before the dialog is shown, so they are already set
                // when it opens.
                _DownloadAndInstallFormDialog.Initialize(_HeaderUtils, _RegistryKeyUtils);
                _DownloadAndInstallFormDialog.ShowDialog();
            }
            catch
            {
                // Any failure, whether in the request, the parsing or either dialog, is caught
                // here and shown as a warning instead of reaching the caller.
                _MessageBoxUtils.ShowWarningMessage(UpdateMessages.UpdateErrorText);
                return;
            }
        }

    }

}
