/*
 * Modal prompt asking whether to save a draft, with Yes, No and Cancel buttons that each set two
 * flags and close the form. Callers read SaveDraft and AbandonClose after it closes; both start
 * true, so closing it any other way reads the same as Cancel.
 */
using Adapters;
using App.Strings;
using GaldeLixControls;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SecureSendMail.Forms.ConfirmationMessage
{
    public class SaveDraftConfirmationMessage : ZForm
    {
        #region Fields

        private System.ComponentModel.IContainer components;
        private ZLabel labelMessage;
        private ZButton saveDraftButton;
        private ZButton dontSaveButton;
        private ZButton cancelButton;
        private PictureBox pictureBoxWarning;
        private Panel panelMessage;
        private Button hiddenFocusButton;
        private bool _SaveDraft;
        private bool _AbandonClose;

        #endregion

        #region Properties

        public bool SaveDraft
        {
            get { return _SaveDraft; }
            private set { _SaveDraft = value; }
        }

        public bool AbandonClose
        {
            get { return _AbandonClose; }
            private set { _AbandonClose = value; }
        }
        #endregion

        #region Constructor

        public SaveDraftConfirmationMessage()
        {
            DiagnosticsLogger.LogInfo(StringTable.CachedString2());

            InitializeComponent();

            Title = Properties.Resources.PopUpHeaderText;
            labelMessage.Text = Properties.Resources.SaveDraftText;
            saveDraftButton.Text = Properties.Resources.YesButton;
            dontSaveButton.Text = Properties.Resources.NoButton;
            cancelButton.Text = Properties.Resources.CancelButton;
            pictureBoxWarning.Image = Resources.SecureSendRibbon.CheckIcon;
            pictureBoxWarning.SizeMode = PictureBoxSizeMode.StretchImage;

            ThisAddIn.Activate();
            this.CenterToParent();

            // These defaults equal the Cancel values, so a close that skips the buttons leaves
            // both flags set.
            SaveDraft = true;
            AbandonClose = true;
        }

        #endregion

        #region Events

        /// <summary>
        /// Yes clears AbandonClose and keeps SaveDraft set.
        /// </summary>
        private void SaveDraftButton_Click(object sender, EventArgs e)
        {
            DiagnosticsLogger.LogInfo(StringTable.CachedString3());
            AbandonClose = false;
            SaveDraft = true;
            Close();
        }

        /// <summary>
        /// No clears both flags.
        /// </summary>
        private void DontSaveButton_Click(object sender, EventArgs e)
        {
            DiagnosticsLogger.LogInfo(StringTable.CachedString4());
            AbandonClose = false;
            SaveDraft = false;
            Close();
        }

        /// <summary>
        /// Cancel sets the same values as the defaults.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            DiagnosticsLogger.LogInfo(StringTable.CachedString5());
            AbandonClose = true;
            SaveDraft = true;
            Close();
        }

        #endregion

        #region DisposeComponents

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent

        /// <summary>
        /// Lays out a fixed 400 by 199 form: icon at the top, message panel below it, then three
        /// 100-wide buttons at x 20, 150 and 280, leaving 30-pixel gaps. Enter triggers the Yes
        /// button, and a 1-pixel button placed outside the client area holds tab index 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelMessage = new ZLabel();
            this.saveDraftButton = new ZButton();
            this.dontSaveButton = new ZButton();
            this.cancelButton = new ZButton();
            this.pictureBoxWarning = new PictureBox();
            this.panelMessage = new Panel();
            this.hiddenFocusButton = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning)).BeginInit();
            this.panelMessage.SuspendLayout();
            this.SuspendLayout();
            //
            // labelMessage
            //
            this.labelMessage.Dock = DockStyle.Fill;
            this.labelMessage.ForeColor = Color.FromArgb(17, 83, 142);
            this.labelMessage.Location = new Point(0, 0);
            this.labelMessage.Margin = new Padding(4, 0, 4, 0);
            this.labelMessage.Name = StringTable.CachedString6();
            this.labelMessage.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelMessage.Size = new Size(380, 28);
            this.labelMessage.TabIndex = 1;
            this.labelMessage.TextAlign = ContentAlignment.MiddleCenter;
            //
            // saveDraftButton
            //
            this.saveDraftButton.BackColor = Color.FromArgb(17, 83, 142);
            this.saveDraftButton.BackgroundColor = Color.FromArgb(17, 83, 142);
            this.saveDraftButton.BorderColor = Color.PaleVioletRed;
            this.saveDraftButton.BorderRadius = 15;
            this.saveDraftButton.BorderSize = 0;
            this.saveDraftButton.FlatStyle = FlatStyle.Flat;
            this.saveDraftButton.ForeColor = Color.White;
            this.saveDraftButton.Location = new Point(20, 150);
            this.saveDraftButton.MaximumSize = new Size(100, 35);
            this.saveDraftButton.MinimumSize = new Size(100, 35);
            this.saveDraftButton.Name = StringTable.CachedString7();
            this.saveDraftButton.Size = new Size(100, 35);
            this.saveDraftButton.TabIndex = 1;
            this.saveDraftButton.TextColor = Color.White;
            this.saveDraftButton.UseVisualStyleBackColor = true;
            this.saveDraftButton.Click += new EventHandler(this.SaveDraftButton_Click);
            //
            // dontSaveButton
            //
            this.dontSaveButton.BackColor = Color.FromArgb(17, 83, 142);
            this.dontSaveButton.BackgroundColor = Color.FromArgb(17, 83, 142);
            this.dontSaveButton.BorderColor = Color.PaleVioletRed;
            this.dontSaveButton.BorderRadius = 15;
            this.dontSaveButton.BorderSize = 0;
            this.dontSaveButton.FlatStyle = FlatStyle.Flat;
            this.dontSaveButton.ForeColor = Color.White;
            this.dontSaveButton.Location = new Point(150, 150);
            this.dontSaveButton.MaximumSize = new Size(100, 35);
            this.dontSaveButton.MinimumSize = new Size(100, 35);
            this.dontSaveButton.Name = StringTable.CachedString8();
            this.dontSaveButton.Size = new Size(100, 35);
            this.dontSaveButton.TabIndex = 2;
            this.dontSaveButton.TextColor = Color.White;
            this.dontSaveButton.UseVisualStyleBackColor = true;
            this.dontSaveButton.Click += new EventHandler(this.DontSaveButton_Click);
            //
            // cancelButton
            //
            this.cancelButton.BackColor = Color.White;
            this.cancelButton.BackgroundColor = Color.White;
            this.cancelButton.BorderColor = Color.FromArgb(17, 83, 142);
            this.cancelButton.BorderRadius = 15;
            this.cancelButton.BorderSize = 2;
            this.cancelButton.FlatStyle = FlatStyle.Flat;
            this.cancelButton.ForeColor = Color.FromArgb(17, 83, 142);
            this.cancelButton.Location = new Point(280, 150);
            this.cancelButton.MaximumSize = new Size(100, 35);
            this.cancelButton.MinimumSize = new Size(100, 35);
            this.cancelButton.Name = StringTable.CachedString9();
            this.cancelButton.Size = new Size(100, 35);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.TextColor = Color.FromArgb(17, 83, 142);
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new EventHandler(this.CancelButton_Click);
            //
            // pictureBoxWarning
            //
            this.pictureBoxWarning.Location = new Point(180, 45);
            this.pictureBoxWarning.MaximumSize = new Size(40, 40);
            this.pictureBoxWarning.MinimumSize = new Size(40, 40);
            this.pictureBoxWarning.Name = StringTable.CachedString10();
            this.pictureBoxWarning.Size = new Size(40, 40);
            this.pictureBoxWarning.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxWarning.TabIndex = 5;
            this.pictureBoxWarning.TabStop = false;
            //
            // panelMessage
            //
            this.panelMessage.Controls.Add(this.labelMessage);
            this.panelMessage.Location = new Point(9, 105);
            this.panelMessage.Name = StringTable.CachedString11();
            this.panelMessage.Size = new Size(380, 28);
            this.panelMessage.TabIndex = 6;
            //
            // hiddenFocusButton
            //
            this.hiddenFocusButton.Location = new Point(-100, -100);
            this.hiddenFocusButton.Name = StringTable.CachedString12();
            this.hiddenFocusButton.Size = new Size(1, 1);
            this.hiddenFocusButton.TabIndex = 0;
            this.hiddenFocusButton.UseVisualStyleBackColor = true;
            //
            // SaveDraftConfirmationMessage
            //
            this.AcceptButton = this.saveDraftButton;
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.BackColor = Color.White;
            this.ClientSize = new Size(400, 199);
            this.CloseButtonDisplayStatus = true;
            this.Controls.Add(this.hiddenFocusButton);
            this.Controls.Add(this.panelMessage);
            this.Controls.Add(this.pictureBoxWarning);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.saveDraftButton);
            this.Controls.Add(this.dontSaveButton);
            this.MaximumSize = new Size(400, 199);
            this.MinimumSize = new Size(400, 199);
            this.Name = StringTable.CachedString13();
            this.Padding = new Padding(9);
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Controls.SetChildIndex(this.dontSaveButton, 0);
            this.Controls.SetChildIndex(this.saveDraftButton, 0);
            this.Controls.SetChildIndex(this.cancelButton, 0);
            this.Controls.SetChildIndex(this.pictureBoxWarning, 0);
            this.Controls.SetChildIndex(this.panelMessage, 0);
            this.Controls.SetChildIndex(this.hiddenFocusButton, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning)).EndInit();
            this.panelMessage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
