/*
 * Prompts the user about a newer version and exposes the answer through UpdateSoftware. The answer
 * stays false unless the yes button is clicked, so closing the window any other way counts as
 * declining. Opening and closing are both logged.
 */
using Adapters;
using App.Strings;
using SecureSendMail.Properties;
using System;
using System.Windows.Forms;
using GaldeLixControls;
using FormClosedEventArgs = System.Windows.Forms.FormClosedEventArgs;

namespace SecureSendMail.Forms.AutoUpdate
{
    public partial class CheckForUpdateForm : ZForm
    {
        public CheckForUpdateForm()
        {
            DiagnosticsLogger.LogInfo(StringTable.CachedString211());
            InitializeComponent();
            // The language is set after the controls exist and before their resource texts are
            // assigned below.
            ThisAddIn.SetLanguage();
            Title = Properties.Resources.PopUpHeaderText;
            MessageTextLabel.Text = Properties.Resources.NewVersionText;
            CancelButton.Text = Properties.Resources.NoButton;
            YesButton.Text = Properties.Resources.YesButton;
            CenterToParent();
            FormClosed += CheckForUpdateForm_FormClosed;
            // Defaults to no, so a close through the title-bar button reports that the update was
            // refused.
            UpdateSoftware = false;
        }
        public bool UpdateSoftware { get; private set; }

        private void CheckForUpdateForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            DiagnosticsLogger.LogInfo(StringTable.CachedString212());
        }
        private void YesButton_Click(object sender, EventArgs e)
        {
            // The answer is set before Close, so it is already in place when a caller reads it
            // after the form closes.
            UpdateSoftware = true;
            Close();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            UpdateSoftware = false;
            Close();
        }
    }
}
