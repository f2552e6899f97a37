/*
 * Shows a fixed warning popup with an error line, a solution line, two condition lines and closing
 * text, all taken from resource strings. It also has an info button that shows a tooltip on hover
 * and a single OK button that only closes the form. The constructor builds the controls, fills the
 * labels through SetMessageDetails, wires the hover handlers, sets the title and icon and logs the
 * opening. Closing by any route logs again, and no result is returned to the caller.
 */
using System;
using System.Windows.Forms;
using Adapters;
using App.Strings;
using GaldeLixControls;

namespace SecureSendMail.Forms.ErrorDialogs
{
    public class BccOutsideCommunity : ZForm
    {
        private System.ComponentModel.IContainer components;
        private ZButton btnOK;
        private ZLabel labelError;
        private ZLabel labelSolution;
        private ZLabel labelMailConditions1;
        private ZLabel labelMailConditions2;
        private ZButton btnInfo;
        private ToolTip ToolTip;
        private ZLabel labelFinal;
        private Panel panelError;
        private Panel panelSolution;
        private Panel panelCondition1;
        private Panel panelCondition2;
        private Panel panelFinal;
        private PictureBox pbWarningIcon;
        private Button btnHidden;

        public BccOutsideCommunity()
        {
            InitializeComponent();
            // SetMessageDetails writes to labels that InitializeComponent creates, so these two
            // calls must stay in this order.
            SetMessageDetails();

            btnInfo.MouseHover += BtnInfo_MouseHover;
            btnInfo.MouseLeave += BtnInfo_MouseLeave;

            ToolTip.ToolTipTitle = SecureSendMail.Properties.Resources.InformationPopUpTitle;

            Title = SecureSendMail.Properties.Resources.PopUpHeaderText;
            pbWarningIcon.SizeMode = PictureBoxSizeMode.StretchImage;
            pbWarningIcon.Image = Resources.SecureSendRibbon.WarningIcon;
            ToolTip.ToolTipIcon = ToolTipIcon.Info;
            CenterToParent();
            FormClosed += BccOutsideCommunityForm_FormClosed;
            DiagnosticsLogger.LogInfo(StringTable.CachedString128());
        }

        /// <summary>
        /// Sets the Message details n the form.
        /// </summary>
        #region public void SetMessageDetails()

        public void SetMessageDetails()
        {
            // All five labels are overwritten on every run, so calling this again only resets the
            // texts before reactivating and re-centering.
            labelError.Text = SecureSendMail.Properties.Resources.BccOutsideCommunityError_Information;
            labelSolution.Text = SecureSendMail.Properties.Resources.BccOutsideCommunityError_Solution;
            labelMailConditions1.Text = SecureSendMail.Properties.Resources.BccOutsideCommunityError_Condition1;
            labelMailConditions2.Text = SecureSendMail.Properties.Resources.BccOutsideCommunityError_Condition2;
            labelFinal.Text = SecureSendMail.Properties.Resources.BccOutsideCommunityError_Final;
            ThisAddIn.Activate();
            CenterToParent();
        }

        #endregion

        
        private void BccOutsideCommunityForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            DiagnosticsLogger.LogInfo(StringTable.CachedString129());
        }

        /// <summary>
        /// The buttonInfo_ mouse leave.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        #region private void BtnInfo_MouseLeave(object sender, EventArgs e)

        private void BtnInfo_MouseLeave(object sender, EventArgs e)
        {
            // Hides the tooltip as soon as the pointer leaves the info button.
            var control = (Control)sender;
            ToolTip.Hide(control);
        }

        #endregion

        /// <summary>
        /// The buttonInfo_ mouse hover.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        #region private void BtnInfo_MouseHover(object sender, EventArgs e)

        private void BtnInfo_MouseHover(object sender, EventArgs e)
        {
            var control = (Control)sender;
            // Environment.NewLine fills the resource's first placeholder so the text can span
            // lines; the tooltip appears 55 pixels right and 35 down from the info button.
            ToolTip.Show(
                string.Format(
                    SecureSendMail.Properties.Resources.BccOutsideCommunityError_InfoHoverButton,
                    Environment.NewLine),
                control,
                new System.Drawing.Point(55, 35));
        }

        #endregion

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only closes the form; Enter does the same because btnOK is the AcceptButton.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // components owns the ToolTip, so the tooltip is released here too.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a fixed 400x285 form from top to bottom: the icon at y 45, then the error and
        /// solution panels, then two condition panels indented to x 80 with width 313. The final
        /// text follows, and OK sits at y 246. btnHidden sits off-screen at tab index 0, so it
        /// comes first in tab order.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            btnOK = new ZButton();
            labelError = new ZLabel();
            labelSolution = new ZLabel();
            labelMailConditions1 = new ZLabel();
            labelMailConditions2 = new ZLabel();
            btnInfo = new ZButton();
            ToolTip = new ToolTip(components);
            labelFinal = new ZLabel();
            panelError = new Panel();
            panelSolution = new Panel();
            panelCondition1 = new Panel();
            panelCondition2 = new Panel();
            panelFinal = new Panel();
            pbWarningIcon = new PictureBox();
            btnHidden = new Button();
            panelError.SuspendLayout();
            panelSolution.SuspendLayout();
            panelCondition1.SuspendLayout();
            panelCondition2.SuspendLayout();
            panelFinal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pbWarningIcon).BeginInit();
            SuspendLayout();
            // btnOK
            btnOK.BackColor = System.Drawing.Color.FromArgb(17, 83, 142);
            btnOK.BackgroundColor = System.Drawing.Color.FromArgb(17, 83, 142);
            btnOK.BorderColor = System.Drawing.Color.PaleVioletRed;
            btnOK.BorderRadius = 15;
            btnOK.BorderSize = 0;
            btnOK.FlatStyle = FlatStyle.Flat;
            btnOK.ForeColor = System.Drawing.Color.White;
            btnOK.Location = new System.Drawing.Point(150, 246);
            btnOK.MaximumSize = new System.Drawing.Size(100, 35);
            btnOK.MinimumSize = new System.Drawing.Size(100, 35);
            btnOK.Name = StringTable.CachedString122();
            btnOK.Size = new System.Drawing.Size(100, 35);
            btnOK.TabIndex = 1;
            btnOK.Text = SecureSendMail.Properties.Resources.OkButton;
            btnOK.TextColor = System.Drawing.Color.White;
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            // labelError
            labelError.Dock = DockStyle.Fill;
            labelError.ForeColor = System.Drawing.Color.FromArgb(17, 83, 142);
            labelError.Location = new System.Drawing.Point(0, 0);
            labelError.Name = StringTable.CachedString123();
            labelError.Size = new System.Drawing.Size(380, 31);
            labelError.TabIndex = 6;
            labelError.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // labelSolution
            labelSolution.Dock = DockStyle.Fill;
            labelSolution.ForeColor = System.Drawing.Color.FromArgb(17, 83, 142);
            labelSolution.Location = new System.Drawing.Point(0, 0);
            labelSolution.Name = StringTable.CachedString130();
            labelSolution.Size = new System.Drawing.Size(380, 18);
            labelSolution.TabIndex = 7;
            labelSolution.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // labelMailConditions1
            labelMailConditions1.Dock = DockStyle.Fill;
            labelMailConditions1.ForeColor = System.Drawing.Color.FromArgb(17, 83, 142);
            labelMailConditions1.Location = new System.Drawing.Point(0, 0);
            labelMailConditions1.Name = StringTable.CachedString131();
            labelMailConditions1.Size = new System.Drawing.Size(313, 26);
            labelMailConditions1.TabIndex = 9;
            labelMailConditions1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // labelMailConditions2
            labelMailConditions2.Dock = DockStyle.Fill;
            labelMailConditions2.ForeColor = System.Drawing.Color.FromArgb(17, 83, 142);
            labelMailConditions2.Location = new System.Drawing.Point(0, 0);
            labelMailConditions2.Name = StringTable.CachedString132();
            labelMailConditions2.Size = new System.Drawing.Size(313, 26);
            labelMailConditions2.TabIndex = 10;
            labelMailConditions2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // btnInfo
            btnInfo.BackColor = System.Drawing.Color.FromArgb(17, 83, 142);
            btnInfo.BackgroundColor = System.Drawing.Color.FromArgb(17, 83, 142);
            btnInfo.BorderColor = System.Drawing.Color.White;
            btnInfo.BorderRadius = 0;
            btnInfo.BorderSize = 0;
            btnInfo.FlatAppearance.BorderSize = 0;
            btnInfo.FlatStyle = FlatStyle.Flat;
            btnInfo.ForeColor = System.Drawing.Color.White;
            btnInfo.Location = new System.Drawing.Point(344, 5);
            btnInfo.Margin = new Padding(0);
            btnInfo.Name = StringTable.CachedString133();
            btnInfo.Size = new System.Drawing.Size(25, 28);
            btnInfo.TabIndex = 6;
            btnInfo.Text = StringTable.CachedString134();
            btnInfo.TextColor = System.Drawing.Color.White;
            btnInfo.UseVisualStyleBackColor = false;
            // labelFinal
            labelFinal.Dock = DockStyle.Fill;
            labelFinal.ForeColor = System.Drawing.Color.FromArgb(17, 83, 142);
            labelFinal.Location = new System.Drawing.Point(0, 0);
            labelFinal.Name = StringTable.CachedString135();
            labelFinal.Size = new System.Drawing.Size(380, 30);
            labelFinal.TabIndex = 12;
            labelFinal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // panelError
            panelError.Controls.Add(labelError);
            panelError.Location = new System.Drawing.Point(10, 97);
            panelError.Name = StringTable.CachedString11();
            panelError.Size = new System.Drawing.Size(380, 31);
            panelError.TabIndex = 13;
            // panelSolution
            panelSolution.Controls.Add(labelSolution);
            panelSolution.Location = new System.Drawing.Point(10, 126);
            panelSolution.Name = StringTable.CachedString55();
            panelSolution.Size = new System.Drawing.Size(380, 18);
            panelSolution.TabIndex = 14;
            // panelCondition1
            panelCondition1.Controls.Add(labelMailConditions1);
            panelCondition1.Location = new System.Drawing.Point(80, 150);
            panelCondition1.Name = StringTable.CachedString125();
            panelCondition1.Size = new System.Drawing.Size(313, 26);
            panelCondition1.TabIndex = 15;
            // panelCondition2
            panelCondition2.Controls.Add(labelMailConditions2);
            panelCondition2.Location = new System.Drawing.Point(80, 178);
            panelCondition2.Name = StringTable.CachedString136();
            panelCondition2.Size = new System.Drawing.Size(313, 26);
            panelCondition2.TabIndex = 16;
            // panelFinal
            panelFinal.Controls.Add(labelFinal);
            panelFinal.Location = new System.Drawing.Point(10, 206);
            panelFinal.Name = StringTable.CachedString137();
            panelFinal.Size = new System.Drawing.Size(380, 30);
            panelFinal.TabIndex = 17;
            // pbWarningIcon
            pbWarningIcon.Location = new System.Drawing.Point(180, 45);
            pbWarningIcon.Margin = new Padding(0);
            pbWarningIcon.MaximumSize = new System.Drawing.Size(40, 40);
            pbWarningIcon.MinimumSize = new System.Drawing.Size(40, 40);
            pbWarningIcon.Name = StringTable.CachedString20();
            pbWarningIcon.Size = new System.Drawing.Size(40, 40);
            pbWarningIcon.TabIndex = 18;
            pbWarningIcon.TabStop = false;
            // btnHidden
            btnHidden.Location = new System.Drawing.Point(-100, -100);
            btnHidden.Name = StringTable.CachedString12();
            btnHidden.Size = new System.Drawing.Size(1, 1);
            btnHidden.TabIndex = 0;
            btnHidden.UseVisualStyleBackColor = true;
            // BccOutsideCommunity
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(400, 285);
            CloseButtonDisplayStatus = true;
            Controls.Add(btnHidden);
            Controls.Add(pbWarningIcon);
            Controls.Add(panelFinal);
            Controls.Add(panelCondition2);
            Controls.Add(panelCondition1);
            Controls.Add(panelSolution);
            Controls.Add(panelError);
            Controls.Add(btnInfo);
            Controls.Add(btnOK);
            MaximumSize = new System.Drawing.Size(400, 285);
            MinimumSize = new System.Drawing.Size(400, 285);
            Name = StringTable.CachedString138();
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Controls.SetChildIndex(btnOK, 0);
            Controls.SetChildIndex(btnInfo, 0);
            Controls.SetChildIndex(panelError, 0);
            Controls.SetChildIndex(panelSolution, 0);
            Controls.SetChildIndex(panelCondition1, 0);
            Controls.SetChildIndex(panelCondition2, 0);
            Controls.SetChildIndex(panelFinal, 0);
            Controls.SetChildIndex(pbWarningIcon, 0);
            Controls.SetChildIndex(btnHidden, 0);
            panelError.ResumeLayout(false);
            panelSolution.ResumeLayout(false);
            panelCondition1.ResumeLayout(false);
            panelCondition2.ResumeLayout(false);
            panelFinal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pbWarningIcon).EndInit();
            ResumeLayout(false);
        }
    }
}
