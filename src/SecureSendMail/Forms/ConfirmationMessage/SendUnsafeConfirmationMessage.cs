/*
 * Confirmation dialog with a send-standard button and a cancel button. CancelEmail starts true,
 * and only the send-standard button clears it, so any other way of closing keeps the email
 * cancelled. The closing log records the final CancelEmail value.
 */
using Adapters;
using App.Strings;
using SecureSendMail.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;
using GaldeLixControls;
using FormClosedEventArgs = System.Windows.Forms.FormClosedEventArgs;

namespace SecureSendMail.Forms.ConfirmationMessage
{
    public partial class SendUnsafeConfirmationMessage : ZForm
    {
        public SendUnsafeConfirmationMessage()
        {
            DiagnosticsLogger.LogInfo(StringTable.CachedString207());
            InitializeComponent();
            Title = Properties.Resources.PopUpHeaderText;
            MessageTextLabel.Text = Properties.Resources.ClickSendStandardText;
            SendStandardButton.Text = Properties.Resources.SendStandardText;
            CancelButton.Text = Properties.Resources.CancelButton;
            InfoImage.Image = Resources.SecureSendRibbon.CheckIcon;
            InfoImage.SizeMode = PictureBoxSizeMode.StretchImage;
            SecureSendMail.ThisAddIn.Activate();
            CenterToParent();
            // Cancelling is the default, so closing through the window's close button also stops
            // the send.
            CancelEmail = true;
            FormClosed += SendUnsafeConfirmationMessage_FormClosed;
        }

        public bool CancelEmail { get; private set; }

        private void SendUnsafeConfirmationMessage_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Concatenating a bool appends "True" or "False", so the log line ends with the final
            // decision.
            DiagnosticsLogger.LogInfo(StringTable.CachedString208() + CancelEmail);
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            CancelEmail = true;
            Close();
        }

        private void SendStandardButton_Click(object sender, EventArgs e)
        {
            // Clearing the flag before Close is the only path that lets the email go out.
            CancelEmail = false;
            Close();
        }
    }
}
