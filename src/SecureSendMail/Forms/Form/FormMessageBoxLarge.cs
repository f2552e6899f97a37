using System;
using System.Windows.Forms;
using Adapters;
using GaldeLixControls;

namespace SecureSendMail.Forms.Form
{
    public class FormMessageBoxLarge : ZForm
    {
        private System.ComponentModel.IContainer components = null;
        private ZButton yesBtn;
        private ZButton noBtn;
        private ZButton okBtn;
        private ZLabel TextLabel;
        private PictureBox IconPictureBox;
        private Panel TextPanel;
        private Button FocusButton;

        /// <summary>
        /// Room for long texts. Question kinds and Warning show Yes and No, since the large box
        /// asks before an unsecured send; Error and Good show only OK; NoIcon hides the icon and
        /// keeps Yes and No.
        /// </summary>
        public FormMessageBoxLarge(string text, MessageBoxKind type, bool displayCancel = true)
        {
            // Initialize the form
            InitializeComponent();

            // Set the text
            TextLabel.Text = text;

            yesBtn.Click += new System.EventHandler(YesBtn_Click);
            noBtn.Click += new System.EventHandler(NoBtn_Click);
            okBtn.Click += new System.EventHandler(OKBtn_Click);

            // Title
            Title = Properties.Resources.PopUpHeaderText;

            // Set the button/s text
            yesBtn.Text = Properties.Resources.YesButton;
            noBtn.Text = Properties.Resources.NoButton;
            okBtn.Text = Properties.Resources.OkButton;

            // By default not visible
            okBtn.Visible = false;

            // Set the close button status
            CloseButtonDisplayStatus = displayCancel;

            switch (type)
            {
                case MessageBoxKind.CheckQuestion:
                    IconPictureBox.Visible = true;
                    IconPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                    IconPictureBox.Image = Resources.SecureSendRibbon.CheckIcon;
                    AcceptButton = yesBtn;
                    break;
                case MessageBoxKind.XQuestion:
                case MessageBoxKind.Warning:
                    IconPictureBox.Visible = true;
                    IconPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                    IconPictureBox.Image = Resources.SecureSendRibbon.WarningIcon;
                    AcceptButton = yesBtn;
                    break;
                case MessageBoxKind.Error:
                    IconPictureBox.Visible = true;
                    IconPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                    IconPictureBox.Image = Resources.SecureSendRibbon.WarningIcon;
                    yesBtn.Visible = false;
                    noBtn.Visible = false;
                    okBtn.Visible = true;
                    AcceptButton = okBtn;
                    break;
                case MessageBoxKind.Good:
                    IconPictureBox.Visible = true;
                    IconPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                    IconPictureBox.Image = Resources.SecureSendRibbon.CheckIcon;
                    yesBtn.Visible = false;
                    noBtn.Visible = false;
                    okBtn.Visible = true;
                    AcceptButton = okBtn;
                    break;
                case MessageBoxKind.NoIcon:
                    IconPictureBox.Visible = false;
                    AcceptButton = yesBtn;
                    break;
                default:
                    break;
            }
        }

        // When yesBtn is clicked
        private void YesBtn_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Yes;
            Close();
        }

        // When noBtn is clicked
        private void NoBtn_Click(object sender, EventArgs e)
        {
            // No maps to Cancel, like the close button.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        // When okBtn is clicked
        private void OKBtn_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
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

        private void InitializeComponent()
        {
            this.yesBtn = new GaldeLixControls.ZButton();
            this.noBtn = new GaldeLixControls.ZButton();
            this.okBtn = new GaldeLixControls.ZButton();
            this.TextLabel = new GaldeLixControls.ZLabel();
            this.IconPictureBox = new System.Windows.Forms.PictureBox();
            this.TextPanel = new System.Windows.Forms.Panel();
            this.FocusButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.IconPictureBox)).BeginInit();
            this.TextPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // yesBtn
            // 
            this.yesBtn.BackColor = System.Drawing.Color.FromArgb(17, 83, 142);
            this.yesBtn.BackgroundColor = System.Drawing.Color.FromArgb(17, 83, 142);
            this.yesBtn.BorderColor = System.Drawing.Color.PaleVioletRed;
            this.yesBtn.BorderRadius = 15;
            this.yesBtn.BorderSize = 0;
            this.yesBtn.FlatAppearance.BorderSize = 0;
            this.yesBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.yesBtn.ForeColor = System.Drawing.Color.White;
            this.yesBtn.Location = new System.Drawing.Point(130, 278);
            this.yesBtn.Margin = new System.Windows.Forms.Padding(4);
            this.yesBtn.MaximumSize = new System.Drawing.Size(100, 35);
            this.yesBtn.MinimumSize = new System.Drawing.Size(100, 35);
            this.yesBtn.Name = "yesBtn";
            this.yesBtn.Size = new System.Drawing.Size(100, 35);
            this.yesBtn.TabIndex = 1;
            this.yesBtn.TextColor = System.Drawing.Color.White;
            this.yesBtn.UseVisualStyleBackColor = false;
            // 
            // noBtn
            // 
            this.noBtn.BackColor = System.Drawing.Color.White;
            this.noBtn.BackgroundColor = System.Drawing.Color.White;
            this.noBtn.BorderColor = System.Drawing.Color.FromArgb(17, 83, 142);
            this.noBtn.BorderRadius = 15;
            this.noBtn.BorderSize = 2;
            this.noBtn.FlatAppearance.BorderSize = 0;
            this.noBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.noBtn.ForeColor = System.Drawing.Color.FromArgb(17, 83, 142);
            this.noBtn.Location = new System.Drawing.Point(270, 278);
            this.noBtn.Margin = new System.Windows.Forms.Padding(4);
            this.noBtn.MaximumSize = new System.Drawing.Size(100, 35);
            this.noBtn.MinimumSize = new System.Drawing.Size(100, 35);
            this.noBtn.Name = "noBtn";
            this.noBtn.Size = new System.Drawing.Size(100, 35);
            this.noBtn.TabIndex = 2;
            this.noBtn.TextColor = System.Drawing.Color.FromArgb(17, 83, 142);
            this.noBtn.UseVisualStyleBackColor = false;
            // 
            // okBtn
            // 
            this.okBtn.BackColor = System.Drawing.Color.FromArgb(17, 83, 142);
            this.okBtn.BackgroundColor = System.Drawing.Color.FromArgb(17, 83, 142);
            this.okBtn.BorderColor = System.Drawing.Color.PaleVioletRed;
            this.okBtn.BorderRadius = 15;
            this.okBtn.BorderSize = 0;
            this.okBtn.FlatAppearance.BorderSize = 0;
            this.okBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.okBtn.ForeColor = System.Drawing.Color.White;
            this.okBtn.Location = new System.Drawing.Point(200, 278);
            this.okBtn.Margin = new System.Windows.Forms.Padding(4);
            this.okBtn.MaximumSize = new System.Drawing.Size(100, 35);
            this.okBtn.MinimumSize = new System.Drawing.Size(100, 35);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(100, 35);
            this.okBtn.TabIndex = 1;
            this.okBtn.TextColor = System.Drawing.Color.White;
            this.okBtn.UseVisualStyleBackColor = false;
            // 
            // TextLabel
            // 
            this.TextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextLabel.ForeColor = System.Drawing.Color.FromArgb(17, 83, 142);
            this.TextLabel.Location = new System.Drawing.Point(0, 0);
            this.TextLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TextLabel.Name = "TextLabel";
            this.TextLabel.Size = new System.Drawing.Size(480, 185);
            this.TextLabel.TabIndex = 5;
            this.TextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // IconPictureBox
            // 
            this.IconPictureBox.Location = new System.Drawing.Point(230, 45);
            this.IconPictureBox.Margin = new System.Windows.Forms.Padding(4);
            this.IconPictureBox.MaximumSize = new System.Drawing.Size(40, 40);
            this.IconPictureBox.MinimumSize = new System.Drawing.Size(40, 40);
            this.IconPictureBox.Name = "IconPictureBox";
            this.IconPictureBox.Size = new System.Drawing.Size(40, 40);
            this.IconPictureBox.TabIndex = 6;
            this.IconPictureBox.TabStop = false;
            // 
            // TextPanel
            // 
            this.TextPanel.Controls.Add(this.TextLabel);
            this.TextPanel.Location = new System.Drawing.Point(10, 88);
            this.TextPanel.Name = "TextPanel";
            this.TextPanel.Size = new System.Drawing.Size(480, 185);
            this.TextPanel.TabIndex = 7;
            // 
            // FocusButton
            // 
            this.FocusButton.Location = new System.Drawing.Point(-100, -100);
            this.FocusButton.Name = "FocusButton";
            this.FocusButton.Size = new System.Drawing.Size(1, 1);
            this.FocusButton.TabIndex = 0;
            this.FocusButton.UseVisualStyleBackColor = true;
            // 
            // FormMessageBoxLarge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(500, 320);
            this.CloseButtonDisplayStatus = true;
            this.Controls.Add(this.FocusButton);
            this.Controls.Add(this.TextPanel);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.IconPictureBox);
            this.Controls.Add(this.noBtn);
            this.Controls.Add(this.yesBtn);
            this.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.MaximumSize = new System.Drawing.Size(500, 320);
            this.MinimumSize = new System.Drawing.Size(500, 320);
            this.Name = "FormMessageBoxLarge";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Controls.SetChildIndex(this.yesBtn, 0);
            this.Controls.SetChildIndex(this.noBtn, 0);
            this.Controls.SetChildIndex(this.IconPictureBox, 0);
            this.Controls.SetChildIndex(this.okBtn, 0);
            this.Controls.SetChildIndex(this.TextPanel, 0);
            this.Controls.SetChildIndex(this.FocusButton, 0);
            ((System.ComponentModel.ISupportInitialize)(this.IconPictureBox)).EndInit();
            this.TextPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
