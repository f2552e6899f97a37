/*
 * Adapter that builds a new BccMixedSituation form from the given addresses on each Initialize,
 * disposing the previous form first, and shows it modally. ShowDialog dereferences the field
 * directly, so Initialize must come first.
 */
using SecureSendMail.Forms.Error.Interfaces;
using SecureSendMail.Forms.ErrorDialogs;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SecureSendMail.Forms.Error
{
    public class BccMixedSituationDialog : IBccMixedSituationDialog
    {
        private BccMixedSituation _errorMessage;

        public void Initialize(List<string> nonZorgmailAddresses)
        {
            _errorMessage?.Dispose();
            _errorMessage = new BccMixedSituation(nonZorgmailAddresses);
        }

        public DialogResult ShowDialog()
        {
            return _errorMessage.ShowDialog();
        }
    }
}
