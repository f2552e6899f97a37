/*
 * Modal warning that lists attachments failing validation, one per row in red under a message, and
 * closes on OK. The constructor picks the message, fills the list and logs; a FormClosed handler
 * logs again when the form closes.
 */
using App.Strings;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GaldeLixControls;
using Adapters;

namespace SecureSendMail.Forms.ErrorDialogs
{
    public class AttachmentValidationMessage : ZForm
    {
        private System.ComponentModel.IContainer components;
        private ZLabel labelMessage;
        private ZButton buttonOK;
        private ListView attachmentListView;
        private PictureBox pictureBoxWarning;
        private Panel panelMessage;
        private Button hiddenFocusButton;

        public AttachmentValidationMessage(List<string> invalidAttachments, bool isValidSize)
        {
            DiagnosticsLogger.LogInfo(StringTable.CachedString14());

            InitializeComponent();

            // When isValidSize is false, the size text, a string-table separator and the combined
            // body text are joined into one message; otherwise the plain body text stands alone.
            if (isValidSize)
            {
                labelMessage.Text = Properties.Resources.AttachmentValidatorBodyText;
            }
            else
            {
                labelMessage.Text = Properties.Resources.MaximumAttachementSizeTextCombined + StringTable.CachedString15() + Properties.Resources.AttachmentValidatorBodyTextCombined;
            }

            buttonOK.Text = Properties.Resources.OkButton;
            Text = Properties.Resources.PopUpHeaderText;
            pictureBoxWarning.Image = Resources.SecureSendRibbon.WarningIcon;
            pictureBoxWarning.SizeMode = PictureBoxSizeMode.StretchImage;
            Title = Properties.Resources.PopUpHeaderText;
            SetMessageDetails();
            AddAttachmentToList(invalidAttachments);
            FormClosed += OnClosed;
            CenterToParent();
        }

        /// <summary>
        /// Brings the add-in forward and centres the form on its parent; the constructor calls it
        /// and later centres once more.
        /// </summary>
        public void SetMessageDetails()
        {
            ThisAddIn.Activate();
            this.CenterToParent();
        }

        private void OnClosed(object source, FormClosedEventArgs e)
        {
            DiagnosticsLogger.LogInfo(StringTable.CachedString16());
        }

        /// <summary>
        /// A null list throws from Select; an empty list leaves the view with no rows.
        /// </summary>
        private void AddAttachmentToList(List<string> invalidAttachments)
        {
            this.attachmentListView.Columns.Add(StringTable.CachedString17());
            // The view width less 4 and the scroll bar width: with 380 and a 17-pixel bar, 359, so
            // rows fit beside a scroll bar.
            this.attachmentListView.Columns[0].Width = attachmentListView.Width - 4 - SystemInformation.VerticalScrollBarWidth;
            this.attachmentListView.HeaderStyle = ColumnHeaderStyle.None;
            this.attachmentListView.Items.AddRange(invalidAttachments.Select(x => new ListViewItem(x)).ToArray());
        }

        private void ButtonOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #region Disponse Component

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
        /// Fixed 400 by 335 layout: icon at the top, message panel from y 91, list from y 219, and
        /// the 100-wide OK button at x 150, centred; Enter clicks OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelMessage = new ZLabel();
            this.buttonOK = new ZButton();
            this.attachmentListView = new ListView();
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
            this.labelMessage.ImageAlign = ContentAlignment.MiddleLeft;
            this.labelMessage.Location = new Point(0, 0);
            this.labelMessage.Margin = new Padding(4, 0, 4, 0);
            this.labelMessage.Name = StringTable.CachedString6();
            this.labelMessage.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.labelMessage.Size = new Size(380, 130);
            this.labelMessage.TabIndex = 1;
            this.labelMessage.TextAlign = ContentAlignment.MiddleLeft;
            //
            // buttonOK
            //
            this.buttonOK.BackColor = Color.FromArgb(17, 83, 142);
            this.buttonOK.BackgroundColor = Color.FromArgb(17, 83, 142);
            this.buttonOK.BorderColor = Color.PaleVioletRed;
            this.buttonOK.BorderRadius = 20;
            this.buttonOK.BorderSize = 0;
            this.buttonOK.FlatStyle = FlatStyle.Flat;
            this.buttonOK.ForeColor = Color.White;
            this.buttonOK.Location = new Point(150, 297);
            this.buttonOK.Margin = new Padding(0);
            this.buttonOK.MaximumSize = new Size(100, 35);
            this.buttonOK.MinimumSize = new Size(100, 35);
            this.buttonOK.Name = StringTable.CachedString18();
            this.buttonOK.Size = new Size(100, 35);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.TextColor = Color.White;
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.ButtonOk_Click);
            //
            // attachmentListView
            //
            this.attachmentListView.BackColor = Color.White;
            this.attachmentListView.BorderStyle = BorderStyle.None;
            this.attachmentListView.ForeColor = Color.Red;
            this.attachmentListView.HideSelection = false;
            this.attachmentListView.Location = new Point(10, 219);
            this.attachmentListView.Margin = new Padding(0);
            this.attachmentListView.MaximumSize = new Size(380, 75);
            this.attachmentListView.MinimumSize = new Size(380, 75);
            this.attachmentListView.Name = StringTable.CachedString19();
            this.attachmentListView.Size = new Size(380, 75);
            this.attachmentListView.TabIndex = 5;
            this.attachmentListView.TabStop = false;
            this.attachmentListView.UseCompatibleStateImageBehavior = false;
            this.attachmentListView.View = View.Details;
            //
            // pictureBoxWarning
            //
            this.pictureBoxWarning.Location = new Point(180, 44);
            this.pictureBoxWarning.Margin = new Padding(0);
            this.pictureBoxWarning.MaximumSize = new Size(40, 40);
            this.pictureBoxWarning.MinimumSize = new Size(40, 40);
            this.pictureBoxWarning.Name = StringTable.CachedString20();
            this.pictureBoxWarning.Size = new Size(40, 40);
            this.pictureBoxWarning.TabIndex = 0;
            this.pictureBoxWarning.TabStop = false;
            //
            // panelMessage
            //
            this.panelMessage.Controls.Add(this.labelMessage);
            this.panelMessage.Location = new Point(10, 91);
            this.panelMessage.Margin = new Padding(0);
            this.panelMessage.Name = StringTable.CachedString11();
            this.panelMessage.Size = new Size(380, 130);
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
            // AttachmentValidationMessage
            //
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.BackColor = Color.White;
            this.ClientSize = new Size(400, 335);
            this.CloseButtonDisplayStatus = true;
            this.Controls.Add(this.hiddenFocusButton);
            this.Controls.Add(this.panelMessage);
            this.Controls.Add(this.pictureBoxWarning);
            this.Controls.Add(this.attachmentListView);
            this.Controls.Add(this.buttonOK);
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximumSize = new Size(400, 335);
            this.MinimumSize = new Size(400, 335);
            this.Name = StringTable.CachedString21();
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Controls.SetChildIndex(this.buttonOK, 0);
            this.Controls.SetChildIndex(this.attachmentListView, 0);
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
