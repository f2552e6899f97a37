/*
 * Modal warning form that lists invalid addresses in a non-selectable list under a singular or
 * plural message, and closes on its OK button. The constructor builds the designer layout, fills
 * the list, hides the close button and sets the title and icon.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using App.Strings;
using GaldeLixControls;

namespace SecureSendMail.Forms.Error
{
    public class InvalidAddresses : ZForm
    {
        private System.ComponentModel.IContainer components = null;
        private ZButton ConfirmInvalidAddressesBtn;
        private ZLabel MessageLabel;
        private Panel MessagePanel;
        private PictureBox ErrorImage;
        private Button FocusButton;
        private Panel InvalidAddressPanel;
        private ListBox InvalidAddressList;

        public InvalidAddresses(List<string> invalidAddresses)
        {
            // Initialize the form
            InitializeComponent();

            // Set error message
            SetMessageDetails(invalidAddresses);

            // Set the close button status
            CloseButtonDisplayStatus = false;

            // Set title
            Title = Properties.Resources.PopUpHeaderText;

            // Set icon
            ErrorImage.SizeMode = PictureBoxSizeMode.StretchImage;
            ErrorImage.Image = Resources.SecureSendRibbon.WarningIcon;
        }

        /// <summary>
        /// Appends without clearing, so a second call repeats the addresses. Exactly one item gives
        /// the singular text; zero or two or more give the plural.
        /// </summary>
        public void SetMessageDetails(List<string> invalidAddresses)
        {
            // Fill the text conatiner
            foreach (string invalidAddress in invalidAddresses)
            {
                InvalidAddressList.Items.Add(invalidAddress);
            }
            InvalidAddressList.EndUpdate();

            // Set text label
            if (InvalidAddressList.Items.Count == 1)
            {
                MessageLabel.Text = Properties.Resources.IncorrectInputSingularText;
            }
            else
            {
                MessageLabel.Text = Properties.Resources.IncorrectInputPluralText;
            }

            // Set focus on window
            ThisAddIn.Activate();

            // Put this form in the center of the base form
            CenterToParent();
        }

        /// <summary>
        /// Enter also runs this handler because the button is the AcceptButton. Closing a modal
        /// form without a DialogResult makes ShowDialog return Cancel.
        /// </summary>
        private void ConfirmInvalidAddressesBtn_Click(object sender, EventArgs e)
        {
            Close();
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
        /// Equal minimum and maximum sizes pin the form at 370 by 240. The 1 by 1 FocusButton at
        /// tab index 0 sits off-screen.
        /// </summary>
        private void InitializeComponent()
        {
            this.ConfirmInvalidAddressesBtn = new GaldeLixControls.ZButton();
            this.MessageLabel = new GaldeLixControls.ZLabel();
            this.MessagePanel = new System.Windows.Forms.Panel();
            this.ErrorImage = new System.Windows.Forms.PictureBox();
            this.FocusButton = new System.Windows.Forms.Button();
            this.InvalidAddressPanel = new System.Windows.Forms.Panel();
            this.InvalidAddressList = new System.Windows.Forms.ListBox();
            this.MessagePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorImage)).BeginInit();
            this.InvalidAddressPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ConfirmInvalidAddressesBtn
            // 
            this.ConfirmInvalidAddressesBtn.BackColor = System.Drawing.Color.FromArgb(17, 83, 142);
            this.ConfirmInvalidAddressesBtn.BackgroundColor = System.Drawing.Color.FromArgb(17, 83, 142);
            this.ConfirmInvalidAddressesBtn.BorderColor = System.Drawing.Color.PaleVioletRed;
            this.ConfirmInvalidAddressesBtn.BorderRadius = 15;
            this.ConfirmInvalidAddressesBtn.BorderSize = 0;
            this.ConfirmInvalidAddressesBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ConfirmInvalidAddressesBtn.ForeColor = System.Drawing.Color.White;
            this.ConfirmInvalidAddressesBtn.Location = new System.Drawing.Point(135, 201);
            this.ConfirmInvalidAddressesBtn.Margin = new System.Windows.Forms.Padding(0);
            this.ConfirmInvalidAddressesBtn.MaximumSize = new System.Drawing.Size(100, 35);
            this.ConfirmInvalidAddressesBtn.MinimumSize = new System.Drawing.Size(100, 35);
            this.ConfirmInvalidAddressesBtn.Name = StringTable.CachedString122();
            this.ConfirmInvalidAddressesBtn.Size = new System.Drawing.Size(100, 35);
            this.ConfirmInvalidAddressesBtn.TabIndex = 1;
            this.ConfirmInvalidAddressesBtn.Text = Properties.Resources.OkButton;
            this.ConfirmInvalidAddressesBtn.TextColor = System.Drawing.Color.White;
            this.ConfirmInvalidAddressesBtn.UseVisualStyleBackColor = true;
            this.ConfirmInvalidAddressesBtn.Click += new System.EventHandler(this.ConfirmInvalidAddressesBtn_Click);
            // 
            // MessageLabel
            // 
            this.MessageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MessageLabel.ForeColor = System.Drawing.Color.FromArgb(17, 83, 142);
            this.MessageLabel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.MessageLabel.Location = new System.Drawing.Point(0, 0);
            this.MessageLabel.Margin = new System.Windows.Forms.Padding(0);
            this.MessageLabel.Name = StringTable.CachedString123();
            this.MessageLabel.Size = new System.Drawing.Size(362, 40);
            this.MessageLabel.TabIndex = 6;
            this.MessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MessagePanel
            // 
            this.MessagePanel.Controls.Add(this.MessageLabel);
            this.MessagePanel.Location = new System.Drawing.Point(4, 87);
            this.MessagePanel.Margin = new System.Windows.Forms.Padding(0);
            this.MessagePanel.Name = StringTable.CachedString11();
            this.MessagePanel.Size = new System.Drawing.Size(362, 40);
            this.MessagePanel.TabIndex = 13;
            // 
            // ErrorImage
            // 
            this.ErrorImage.Location = new System.Drawing.Point(165, 40);
            this.ErrorImage.Margin = new System.Windows.Forms.Padding(0);
            this.ErrorImage.MaximumSize = new System.Drawing.Size(40, 40);
            this.ErrorImage.MinimumSize = new System.Drawing.Size(40, 40);
            this.ErrorImage.Name = StringTable.CachedString118();
            this.ErrorImage.Size = new System.Drawing.Size(40, 40);
            this.ErrorImage.TabIndex = 19;
            this.ErrorImage.TabStop = false;
            // 
            // FocusButton
            // 
            this.FocusButton.Location = new System.Drawing.Point(-100, -100);
            this.FocusButton.Name = StringTable.CachedString12();
            this.FocusButton.Size = new System.Drawing.Size(1, 1);
            this.FocusButton.TabIndex = 0;
            this.FocusButton.UseVisualStyleBackColor = true;
            // 
            // InvalidAddressPanel
            // 
            this.InvalidAddressPanel.Controls.Add(this.InvalidAddressList);
            this.InvalidAddressPanel.Location = new System.Drawing.Point(4, 138);
            this.InvalidAddressPanel.Name = StringTable.CachedString125();
            this.InvalidAddressPanel.Size = new System.Drawing.Size(362, 60);
            this.InvalidAddressPanel.TabIndex = 20;
            // 
            // InvalidAddressList
            // 
            this.InvalidAddressList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.InvalidAddressList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InvalidAddressList.ForeColor = System.Drawing.Color.FromArgb(17, 83, 142);
            this.InvalidAddressList.FormattingEnabled = true;
            this.InvalidAddressList.ItemHeight = 15;
            this.InvalidAddressList.Location = new System.Drawing.Point(0, 0);
            this.InvalidAddressList.Name = StringTable.CachedString144();
            this.InvalidAddressList.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.InvalidAddressList.Size = new System.Drawing.Size(362, 60);
            this.InvalidAddressList.TabIndex = 4;
            this.InvalidAddressList.TabStop = false;
            // 
            // InvalidAddresses
            // 
            this.AcceptButton = this.ConfirmInvalidAddressesBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(370, 240);
            this.CloseButtonDisplayStatus = true;
            this.Controls.Add(this.InvalidAddressPanel);
            this.Controls.Add(this.FocusButton);
            this.Controls.Add(this.ErrorImage);
            this.Controls.Add(this.MessagePanel);
            this.Controls.Add(this.ConfirmInvalidAddressesBtn);
            this.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.MaximumSize = new System.Drawing.Size(370, 240);
            this.MinimumSize = new System.Drawing.Size(370, 240);
            this.Name = StringTable.CachedString145();
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Controls.SetChildIndex(this.ConfirmInvalidAddressesBtn, 0);
            this.Controls.SetChildIndex(this.MessagePanel, 0);
            this.Controls.SetChildIndex(this.ErrorImage, 0);
            this.Controls.SetChildIndex(this.FocusButton, 0);
            this.Controls.SetChildIndex(this.InvalidAddressPanel, 0);
            this.MessagePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ErrorImage)).EndInit();
            this.InvalidAddressPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
