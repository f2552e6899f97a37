/*
 * A dialog that offers a standard send, a secure send or cancel, and reports the choice through
 * two flags. The constructor sets the localized texts and the icon. When the standard option is
 * not offered, it hides that button and lays out the other two again. Each send button sets its
 * own flag and then closes the form. Cancel, or any other way of closing, leaves both flags false,
 * so at most one flag is true once the form has closed.
 */
using Resources;
using Adapters;
using App.Strings;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GaldeLixControls;


namespace SecureSendMail.Forms.ConfirmationMessage
{
    public class SendConfirmationMessage : ZForm
    {
        #region Components
        private IContainer components;
        private GaldeLixControls.ZLabel zConfirmationMessageHederText;
        private GaldeLixControls.ZButton zSendStandardButton;
        private GaldeLixControls.ZButton zSendSecureButton;
        private GaldeLixControls.ZButton zCancelButton;
        private PictureBox BackgroundPictureBox;
        private Panel zPanel1;
        /// <summary>
        /// Placed off-screen at (-100,-100) with tab index 0, so it is first in the tab order while
        /// the user cannot see it.
        /// </summary>
        private System.Windows.Forms.Button zFocusHelperButton;

        #endregion

        #region Properties
        private bool _sendSecureEmail = false;
        /// <summary>
        /// The setter is private, so only the secure button's click handler can make this true;
        /// SendUnsafeEmail works the same way for the standard button.
        /// </summary>
        public bool SendSecureEmail
        {
            get { return _sendSecureEmail; }
            private set { _sendSecureEmail = value; }
        }

        private bool _sendUnsafeEmail = false;
        public bool SendUnsafeEmail
        {
            get { return _sendUnsafeEmail; }
            private set { _sendUnsafeEmail = value; }
        }
        #endregion

        public SendConfirmationMessage(bool hasStandardSend)
        {
            DiagnosticsLogger.LogInfo(StringTable.CachedString233());
            InitializeComponent();
            Title = Properties.Resources.PopUpHeaderText;
            zConfirmationMessageHederText.Text = Properties.Resources.SendConfirmationMessageBodyText;
            zSendStandardButton.Text = Properties.Resources.SendStandardText;
            zSendSecureButton.Text = Properties.Resources.SendWithDortabexText;
            zCancelButton.Text = Properties.Resources.CancelButton;
            BackgroundPictureBox.Image = Resources.SecureSendRibbon.CheckIcon;
            BackgroundPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            // Both flags start false, so closing the form without clicking a send button reports
            // that nothing should be sent.
            SendSecureEmail = false;
            SendUnsafeEmail = false;
            CenterToParent();
            displayMessageConfiguration(hasStandardSend);

            // FormClosed fires for every way the form closes, including the title-bar close
            // button, so each close is logged once.
            this.FormClosed += SendConfirmationMessage_FormClosed;
        }

        public void SetMessageDetails()
        {
            ThisAddIn.Activate();
            CenterToParent();
        }

        private void SendConfirmationMessage_FormClosed(object sender, FormClosedEventArgs e)
        {
            DiagnosticsLogger.LogInfo(StringTable.CachedString234());
        }

        private void ZSendStandardButton_Click(object sender, EventArgs e)
        {
            SendUnsafeEmail = true;
            Close();
        }

        private void ZSendSecureButton_Click(object sender, EventArgs e)
        {
            SendSecureEmail = true;
            Close();
        }

        private void ZCancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// With the standard option the designer layout stays as it is. Without it, the standard
        /// button is hidden and the other two move: Cancel goes to x 78 and the secure button to x
        /// 227. Each is 100 wide, which leaves 49 pixels between them and margins of 78 and 73 in
        /// the 400-wide form.
        /// </summary>
        private void displayMessageConfiguration(bool hasStandardSend)
        {
            if (hasStandardSend)
            {
                return;
            }
            zSendStandardButton.Hide();

            zConfirmationMessageHederText.Location = new Point(36, 22);
            zSendSecureButton.Location = new Point(227, 55);
            zCancelButton.Location = new Point(78, 55);
        }

        protected override void Dispose(bool disposing)
        {

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. AcceptButton makes Enter trigger the secure send, and equal minimum and
        /// maximum sizes fix the form at 400 by 199.
        /// </summary>
        private void InitializeComponent()
        {
            this.zConfirmationMessageHederText = new GaldeLixControls.ZLabel();
            this.zSendStandardButton = new GaldeLixControls.ZButton();
            this.zSendSecureButton = new GaldeLixControls.ZButton();
            this.zCancelButton = new GaldeLixControls.ZButton();
            this.BackgroundPictureBox = new System.Windows.Forms.PictureBox();
            this.zPanel1 = new System.Windows.Forms.Panel();
            this.zFocusHelperButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.BackgroundPictureBox)).BeginInit();
            this.zPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // zConfirmationMessageHederText
            // 
            this.zConfirmationMessageHederText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zConfirmationMessageHederText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(83)))), ((int)(((byte)(142)))));
            this.zConfirmationMessageHederText.Location = new System.Drawing.Point(0, 0);
            this.zConfirmationMessageHederText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.zConfirmationMessageHederText.Name = "zConfirmationMessageHederText";
            this.zConfirmationMessageHederText.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.zConfirmationMessageHederText.Size = new System.Drawing.Size(380, 28);
            this.zConfirmationMessageHederText.TabIndex = 1;
            this.zConfirmationMessageHederText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // zSendStandardButton
            // 
            this.zSendStandardButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(83)))), ((int)(((byte)(142)))));
            this.zSendStandardButton.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(83)))), ((int)(((byte)(142)))));
            this.zSendStandardButton.BorderColor = System.Drawing.Color.PaleVioletRed;
            this.zSendStandardButton.BorderRadius = 15;
            this.zSendStandardButton.BorderSize = 0;
            this.zSendStandardButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zSendStandardButton.ForeColor = System.Drawing.Color.White;
            this.zSendStandardButton.Location = new System.Drawing.Point(150, 150);
            this.zSendStandardButton.MaximumSize = new System.Drawing.Size(100, 35);
            this.zSendStandardButton.MinimumSize = new System.Drawing.Size(100, 35);
            this.zSendStandardButton.Name = "zSendMessageButton";
            this.zSendStandardButton.Size = new System.Drawing.Size(100, 35);
            this.zSendStandardButton.TabIndex = 2;
            this.zSendStandardButton.TextColor = System.Drawing.Color.White;
            this.zSendStandardButton.UseVisualStyleBackColor = true;
            this.zSendStandardButton.Click += new System.EventHandler(this.ZSendStandardButton_Click);
            // 
            // zSendSecureButton
            // 
            this.zSendSecureButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(83)))), ((int)(((byte)(142)))));
            this.zSendSecureButton.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(83)))), ((int)(((byte)(142)))));
            this.zSendSecureButton.BorderColor = System.Drawing.Color.PaleVioletRed;
            this.zSendSecureButton.BorderRadius = 15;
            this.zSendSecureButton.BorderSize = 0;
            this.zSendSecureButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zSendSecureButton.ForeColor = System.Drawing.Color.White;
            this.zSendSecureButton.Location = new System.Drawing.Point(280, 150);
            this.zSendSecureButton.MaximumSize = new System.Drawing.Size(100, 35);
            this.zSendSecureButton.MinimumSize = new System.Drawing.Size(100, 35);
            this.zSendSecureButton.Name = "zSendMessageStandardButton";
            this.zSendSecureButton.Size = new System.Drawing.Size(100, 35);
            this.zSendSecureButton.TabIndex = 1;
            this.zSendSecureButton.TextColor = System.Drawing.Color.White;
            this.zSendSecureButton.UseVisualStyleBackColor = true;
            this.zSendSecureButton.Click += new System.EventHandler(this.ZSendSecureButton_Click);
            // 
            // zCancelButton
            // 
            this.zCancelButton.BackColor = System.Drawing.Color.White;
            this.zCancelButton.BackgroundColor = System.Drawing.Color.White;
            this.zCancelButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(83)))), ((int)(((byte)(142)))));
            this.zCancelButton.BorderRadius = 15;
            this.zCancelButton.BorderSize = 2;
            this.zCancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.zCancelButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(83)))), ((int)(((byte)(142)))));
            this.zCancelButton.Location = new System.Drawing.Point(20, 150);
            this.zCancelButton.MaximumSize = new System.Drawing.Size(100, 35);
            this.zCancelButton.MinimumSize = new System.Drawing.Size(100, 35);
            this.zCancelButton.Name = "zCancelButton";
            this.zCancelButton.Size = new System.Drawing.Size(100, 35);
            this.zCancelButton.TabIndex = 3;
            this.zCancelButton.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(83)))), ((int)(((byte)(142)))));
            this.zCancelButton.UseVisualStyleBackColor = false;
            this.zCancelButton.Click += new System.EventHandler(this.ZCancelButton_Click);
            // 
            // BackgroundPictureBox
            // 
            this.BackgroundPictureBox.Location = new System.Drawing.Point(180, 45);
            this.BackgroundPictureBox.MaximumSize = new System.Drawing.Size(40, 40);
            this.BackgroundPictureBox.MinimumSize = new System.Drawing.Size(40, 40);
            this.BackgroundPictureBox.Name = "CheckIcon";
            this.BackgroundPictureBox.Size = new System.Drawing.Size(40, 40);
            this.BackgroundPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.BackgroundPictureBox.TabIndex = 5;
            this.BackgroundPictureBox.TabStop = false;
            // 
            // zPanel1
            // 
            this.zPanel1.Controls.Add(this.zConfirmationMessageHederText);
            this.zPanel1.Location = new System.Drawing.Point(9, 105);
            this.zPanel1.Name = "zPanel1";
            this.zPanel1.Size = new System.Drawing.Size(380, 28);
            this.zPanel1.TabIndex = 6;
            // 
            // zFocusHelperButton
            // 
            this.zFocusHelperButton.Location = new System.Drawing.Point(-100, -100);
            this.zFocusHelperButton.Name = "zFocusHelperButton";
            this.zFocusHelperButton.Size = new System.Drawing.Size(1, 1);
            this.zFocusHelperButton.TabIndex = 0;
            this.zFocusHelperButton.UseVisualStyleBackColor = true;
            // 
            // SendConfirmationMessage
            // 
            this.AcceptButton = this.zSendSecureButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 199);
            this.CloseButtonDisplayStatus = true;
            this.Controls.Add(this.zFocusHelperButton);
            this.Controls.Add(this.zPanel1);
            this.Controls.Add(this.BackgroundPictureBox);
            this.Controls.Add(this.zCancelButton);
            this.Controls.Add(this.zSendSecureButton);
            this.Controls.Add(this.zSendStandardButton);
            this.MaximumSize = new System.Drawing.Size(400, 199);
            this.MinimumSize = new System.Drawing.Size(400, 199);
            this.Name = "SendConfirmationMessage";
            this.Padding = new System.Windows.Forms.Padding(9);
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Controls.SetChildIndex(this.zSendStandardButton, 0);
            this.Controls.SetChildIndex(this.zSendSecureButton, 0);
            this.Controls.SetChildIndex(this.zCancelButton, 0);
            this.Controls.SetChildIndex(this.BackgroundPictureBox, 0);
            this.Controls.SetChildIndex(this.zPanel1, 0);
            this.Controls.SetChildIndex(this.zFocusHelperButton, 0);
            ((System.ComponentModel.ISupportInitialize)(this.BackgroundPictureBox)).EndInit();
            this.zPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
