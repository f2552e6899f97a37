/*
 * Modal warning form that lists the given addresses in a non-selectable list box, beneath an
 * information line and a solution line, with one OK button that closes it. The constructor builds
 * the layout and then passes the addresses to SetMessageDetails. That method fills the list, sets
 * the texts and icon, activates the add-in, centres the form and logs. A second log entry is
 * written on close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Adapters;
using App.Strings;
using GaldeLixControls;

namespace SecureSendMail.Forms.ErrorDialogs
{
    public class BccMixedSituation : GaldeLixControls.ZForm
    {
        private System.ComponentModel.IContainer components = null;
        private GaldeLixControls.ZButton ButtonClose;
        private GaldeLixControls.ZLabel ZlabelInformation;
        private System.Windows.Forms.Panel panelInformation;
        private System.Windows.Forms.Panel panelSolution;
        private System.Windows.Forms.PictureBox PictureBoxExclamation;
        /// <summary>
        /// Off-screen 1x1 button with TabIndex 0. It takes the first tab stop, so initial focus is
        /// not on the OK button.
        /// </summary>
        private System.Windows.Forms.Button dummyButton;
        private GaldeLixControls.ZLabel ZlabelSolution;
        private System.Windows.Forms.Panel panelEmails;
        private System.Windows.Forms.ListBox SolutionListBox;

        public BccMixedSituation(System.Collections.Generic.List<string> nonZorgmailAddresses)
        {
            InitializeComponent();
            SetMessageDetails(nonZorgmailAddresses);
        }

        /// <summary>
        /// Each call appends to the list and attaches another FormClosed handler. A second call on
        /// the same form therefore duplicates the entries and the close log line.
        /// </summary>
        public void SetMessageDetails(System.Collections.Generic.List<string> nonZorgmailAddresses)
        {
            // A null list throws here. An empty list leaves the box blank.
            foreach (var item in nonZorgmailAddresses)
            {
                SolutionListBox.Items.Add(item);
            }
            SolutionListBox.EndUpdate();
            ZlabelInformation.Text = SecureSendMail.Properties.Resources.BccMixedSituationError_Information;
            ZlabelSolution.Text = SecureSendMail.Properties.Resources.BccMixedSituationError_Solution1;
            Title = SecureSendMail.Properties.Resources.PopUpHeaderText;
            PictureBoxExclamation.SizeMode = PictureBoxSizeMode.StretchImage;
            PictureBoxExclamation.Image = Resources.SecureSendRibbon.WarningIcon;
            ThisAddIn.Activate();
            this.CenterToParent();
            this.FormClosed += new FormClosedEventHandler(BccMixzeSituation_FormClosed);
            DiagnosticsLogger.LogInfo(StringTable.CachedString120());
        }

        private void BccMixzeSituation_FormClosed(object sender, FormClosedEventArgs e)
        {
            DiagnosticsLogger.LogInfo(StringTable.CachedString121());
        }

        /// <summary>
        /// Wired to ButtonClose in InitializeComponent. Close leaves DialogResult unset, so
        /// ShowDialog reports Cancel.
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ButtonClose = new GaldeLixControls.ZButton();
            this.ZlabelInformation = new GaldeLixControls.ZLabel();
            this.panelInformation = new System.Windows.Forms.Panel();
            this.panelSolution = new System.Windows.Forms.Panel();
            this.ZlabelSolution = new GaldeLixControls.ZLabel();
            this.PictureBoxExclamation = new System.Windows.Forms.PictureBox();
            this.dummyButton = new System.Windows.Forms.Button();
            this.panelEmails = new System.Windows.Forms.Panel();
            this.SolutionListBox = new System.Windows.Forms.ListBox();
            this.panelInformation.SuspendLayout();
            this.panelSolution.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxExclamation)).BeginInit();
            this.panelEmails.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonClose
            // 
            this.ButtonClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(83)))), ((int)(((byte)(142)))));
            this.ButtonClose.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(83)))), ((int)(((byte)(142)))));
            this.ButtonClose.BorderColor = System.Drawing.Color.PaleVioletRed;
            this.ButtonClose.BorderRadius = 15;
            this.ButtonClose.BorderSize = 0;
            this.ButtonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonClose.ForeColor = System.Drawing.Color.White;
            this.ButtonClose.Location = new System.Drawing.Point(150, 243);
            this.ButtonClose.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.ButtonClose.MaximumSize = new System.Drawing.Size(100, 35);
            this.ButtonClose.MinimumSize = new System.Drawing.Size(100, 35);
            this.ButtonClose.Name = "ButtonClose";
            this.ButtonClose.Size = new System.Drawing.Size(100, 35);
            this.ButtonClose.TabIndex = 1;
            this.ButtonClose.Text = SecureSendMail.Properties.Resources.OkButton;
            this.ButtonClose.TextColor = System.Drawing.Color.White;
            this.ButtonClose.UseVisualStyleBackColor = true;
            this.ButtonClose.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // ZlabelInformation
            // 
            this.ZlabelInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ZlabelInformation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(83)))), ((int)(((byte)(142)))));
            this.ZlabelInformation.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ZlabelInformation.Location = new System.Drawing.Point(0, 0);
            this.ZlabelInformation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ZlabelInformation.Name = "ZlabelInformation";
            this.ZlabelInformation.Size = new System.Drawing.Size(380, 35);
            this.ZlabelInformation.TabIndex = 6;
            this.ZlabelInformation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelInformation
            // 
            this.panelInformation.Controls.Add(this.ZlabelInformation);
            this.panelInformation.Location = new System.Drawing.Point(10, 85);
            this.panelInformation.Name = StringTable.CachedString11();
            this.panelInformation.Size = new System.Drawing.Size(380, 35);
            this.panelInformation.TabIndex = 13;
            // 
            // panelSolution
            // 
            this.panelSolution.Controls.Add(this.ZlabelSolution);
            this.panelSolution.Location = new System.Drawing.Point(10, 126);
            this.panelSolution.Name = StringTable.CachedString55();
            this.panelSolution.Size = new System.Drawing.Size(380, 45);
            this.panelSolution.TabIndex = 14;
            // 
            // ZlabelSolution
            // 
            this.ZlabelSolution.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ZlabelSolution.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(83)))), ((int)(((byte)(142)))));
            this.ZlabelSolution.Location = new System.Drawing.Point(0, 0);
            this.ZlabelSolution.Margin = new System.Windows.Forms.Padding(0);
            this.ZlabelSolution.Name = "ZlabelSolution";
            this.ZlabelSolution.Size = new System.Drawing.Size(380, 45);
            this.ZlabelSolution.TabIndex = 7;
            this.ZlabelSolution.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PictureBoxExclamation
            // 
            this.PictureBoxExclamation.Location = new System.Drawing.Point(180, 40);
            this.PictureBoxExclamation.Margin = new System.Windows.Forms.Padding(0);
            this.PictureBoxExclamation.MaximumSize = new System.Drawing.Size(40, 40);
            this.PictureBoxExclamation.MinimumSize = new System.Drawing.Size(40, 40);
            this.PictureBoxExclamation.Name = StringTable.CachedString20();
            this.PictureBoxExclamation.Size = new System.Drawing.Size(40, 40);
            this.PictureBoxExclamation.TabIndex = 19;
            this.PictureBoxExclamation.TabStop = false;
            // 
            // dummyButton
            // 
            this.dummyButton.Location = new System.Drawing.Point(-100, -100);
            this.dummyButton.Name = "dummyButton";
            this.dummyButton.Size = new System.Drawing.Size(1, 1);
            this.dummyButton.TabIndex = 0;
            this.dummyButton.UseVisualStyleBackColor = true;
            // 
            // panelEmails
            // 
            this.panelEmails.Controls.Add(this.SolutionListBox);
            this.panelEmails.Location = new System.Drawing.Point(8, 177);
            this.panelEmails.Name = "panelEmails";
            this.panelEmails.Size = new System.Drawing.Size(380, 59);
            this.panelEmails.TabIndex = 20;
            // 
            // SolutionListBox
            // 
            this.SolutionListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SolutionListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SolutionListBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(83)))), ((int)(((byte)(142)))));
            this.SolutionListBox.FormattingEnabled = true;
            this.SolutionListBox.ItemHeight = 15;
            this.SolutionListBox.Location = new System.Drawing.Point(0, 0);
            this.SolutionListBox.Name = "SolutionListBox";
            this.SolutionListBox.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.SolutionListBox.Size = new System.Drawing.Size(380, 59);
            this.SolutionListBox.TabIndex = 4;
            this.SolutionListBox.TabStop = false;
            // 
            // BccMixedSituation
            // 
            this.AcceptButton = this.ButtonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 280);
            this.CloseButtonDisplayStatus = true;
            this.Controls.Add(this.panelEmails);
            this.Controls.Add(this.dummyButton);
            this.Controls.Add(this.PictureBoxExclamation);
            this.Controls.Add(this.panelSolution);
            this.Controls.Add(this.panelInformation);
            this.Controls.Add(this.ButtonClose);
            this.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.MaximumSize = new System.Drawing.Size(400, 280);
            this.MinimumSize = new System.Drawing.Size(400, 280);
            this.Name = "BccMixedSituation";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Controls.SetChildIndex(this.ButtonClose, 0);
            this.Controls.SetChildIndex(this.panelInformation, 0);
            this.Controls.SetChildIndex(this.panelSolution, 0);
            this.Controls.SetChildIndex(this.PictureBoxExclamation, 0);
            this.Controls.SetChildIndex(this.dummyButton, 0);
            this.Controls.SetChildIndex(this.panelEmails, 0);
            this.panelInformation.ResumeLayout(false);
            this.panelSolution.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxExclamation)).EndInit();
            this.panelEmails.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code
    }
}
