/*
 * Warning dialog for an email whose subject is empty. It reports the choice through the standard
 * DialogResult rather than a custom property: Cancel for the don't-send button and Yes for the
 * send-anyways button. Closing it any other way leaves DialogResult to the form's own closing
 * handling.
 */
using Adapters;
using App.Strings;
using SecureSendMail.Properties;
using System;
using System.Windows.Forms;
using GaldeLixControls;
using FormClosedEventArgs = System.Windows.Forms.FormClosedEventArgs;

namespace SecureSendMail.Forms.ConfirmationMessage
{
    public partial class SubjectEmptyMessage : ZForm
    {
        public SubjectEmptyMessage()
        {
            DiagnosticsLogger.LogInfo(StringTable.CachedString215());
            InitializeComponent();
            Title = Properties.Resources.PopUpHeaderText;
            MessageTextLabel.Text = Properties.Resources.SubjectEmptyText;
            DontSendButton.Text = Properties.Resources.DontSendButton;
            SendAnywaysButton.Text = Properties.Resources.SendAnywaysButton;
            WarningImage.SizeMode = PictureBoxSizeMode.StretchImage;
            WarningImage.Image = Resources.SecureSendRibbon.WarningIcon;
            FormClosed += SubjectEmptyMessage_FormClosed;
            CenterToParent();
            SetMessageDetails();
        }

        /// <summary>
        /// Public, so it can be called again after construction. It activates the add-in and
        /// recentres the form, repeating the CenterToParent the constructor has just done.
        /// </summary>
        public void SetMessageDetails()
        {
            SecureSendMail.ThisAddIn.Activate();
            CenterToParent();
        }

        private void DontSendButton_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Close, so a caller of ShowDialog sees Cancel as the
            // answer.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void SendAnywaysButton_Click(object sender, EventArgs e)
        {
            // Yes is the only result this form sets for going ahead with the send.
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void SubjectEmptyMessage_FormClosed(object sender, FormClosedEventArgs e)
        {
            DiagnosticsLogger.LogInfo(StringTable.CachedString216());
        }

    }
}
