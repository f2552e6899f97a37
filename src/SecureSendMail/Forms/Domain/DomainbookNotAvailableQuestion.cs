/*
 * Modal yes/no warning form. The constructor fills the button texts, a fixed explanation line and
 * the title from resources, puts the caller's message in the upper label, wires both buttons and
 * logs. A second log entry is written when the form closes. Yes returns DialogResult.Yes, No
 * returns DialogResult.Cancel, and Enter triggers Yes through AcceptButton. SetMessageDetails
 * activates the add-in and centres the form again for callers that show it later.
 */
using SecureSendMail.Forms;
using System;
using System.Drawing;
using System.Windows.Forms;
using GaldeLixControls;
using Adapters;
using App.Strings;
using SecureSendMail.Properties;

namespace SecureSendMail.Forms.Domain
{
    public class DomainbookNotAvailableQuestion : ZForm
    {
        private System.ComponentModel.IContainer components = null;
        private GaldeLixControls.ZButton ButtonNo;
        private GaldeLixControls.ZButton ButtonYes;
        private GaldeLixControls.ZLabel InformationLabel;
        private GaldeLixControls.ZLabel SolutionLabel;
        private System.Windows.Forms.PictureBox PictureBoxExclamation;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Off-screen 1x1 button with TabIndex 0. It takes the first tab stop, so initial focus
        /// goes to it rather than to Yes or No.
        /// </summary>
        private Button dummyButton;

        public DomainbookNotAvailableQuestion(string message)
        {
            DiagnosticsLogger.LogInfo(StringTable.CachedString112());
            InitializeComponent();
            ButtonNo.Text = SecureSendMail.Properties.Resources.NoButton;
            ButtonYes.Text = SecureSendMail.Properties.Resources.YesButton;
            SolutionLabel.Text = SecureSendMail.Properties.Resources.DomainBookNotAvailableBodyText;
            Title = SecureSendMail.Properties.Resources.PopUpHeaderText;
            // The message is shown centred in a fixed 380x44 label; the text is not measured or
            // resized.
            InformationLabel.Text = message;
            PictureBoxExclamation.SizeMode = PictureBoxSizeMode.StretchImage;
            PictureBoxExclamation.Image = Resources.SecureSendRibbon.WarningIcon;
            // Click handlers are attached here rather than in InitializeComponent, so they are
            // added once per form instance.
            ButtonYes.Click += ButtonYes_Click;
            ButtonNo.Click += ButtonNo_Click;
            CenterToParent();
            this.FormClosed += new FormClosedEventHandler(DomainbookNotAvailableQuestion_FormClosed);
        }

        public void SetMessageDetails()
        {
            ThisAddIn.Activate();
            this.CenterToParent();
        }

        private void DomainbookNotAvailableQuestion_FormClosed(object sender, FormClosedEventArgs e)
        {
            DiagnosticsLogger.LogInfo(StringTable.CachedString113());
        }

        private void ButtonYes_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void ButtonNo_Click(object sender, EventArgs e)
        {
            // No maps to Cancel, not to DialogResult.No, so callers must test for Cancel to detect
            // a refusal. Closing the window with its close button also gives Cancel.
            DialogResult = DialogResult.Cancel;
            this.Close();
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
            this.ButtonNo = new GaldeLixControls.ZButton();
            this.ButtonYes = new GaldeLixControls.ZButton();
            this.InformationLabel = new GaldeLixControls.ZLabel();
            this.SolutionLabel = new GaldeLixControls.ZLabel();
            this.PictureBoxExclamation = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dummyButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxExclamation)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonNo
            // 
            this.ButtonNo.BackColor = System.Drawing.Color.White;
            this.ButtonNo.BackgroundColor = System.Drawing.Color.White;
            this.ButtonNo.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(83)))), ((int)(((byte)(142)))));
            this.ButtonNo.BorderRadius = 15;
            this.ButtonNo.BorderSize = 2;
            this.ButtonNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(83)))), ((int)(((byte)(142)))));
            this.ButtonNo.Location = new System.Drawing.Point(220, 180);
            this.ButtonNo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ButtonNo.MaximumSize = new System.Drawing.Size(100, 35);
            this.ButtonNo.MinimumSize = new System.Drawing.Size(100, 35);
            this.ButtonNo.Name = "ButtonNo";
            this.ButtonNo.Size = new System.Drawing.Size(100, 35);
            this.ButtonNo.TabIndex = 2;
            this.ButtonNo.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(83)))), ((int)(((byte)(142)))));
            this.ButtonNo.UseVisualStyleBackColor = false;
            // 
            // ButtonYes
            // 
            this.ButtonYes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(83)))), ((int)(((byte)(142)))));
            this.ButtonYes.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(83)))), ((int)(((byte)(142)))));
            this.ButtonYes.BorderColor = System.Drawing.Color.PaleVioletRed;
            this.ButtonYes.BorderRadius = 15;
            this.ButtonYes.BorderSize = 0;
            this.ButtonYes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonYes.ForeColor = System.Drawing.Color.White;
            this.ButtonYes.Location = new System.Drawing.Point(80, 180);
            this.ButtonYes.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ButtonYes.MaximumSize = new System.Drawing.Size(100, 35);
            this.ButtonYes.MinimumSize = new System.Drawing.Size(100, 35);
            this.ButtonYes.Name = "ButtonYes";
            this.ButtonYes.Size = new System.Drawing.Size(100, 35);
            this.ButtonYes.TabIndex = 1;
            this.ButtonYes.TextColor = System.Drawing.Color.White;
            this.ButtonYes.UseVisualStyleBackColor = true;
            // 
            // InformationLabel
            // 
            this.InformationLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InformationLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(83)))), ((int)(((byte)(142)))));
            this.InformationLabel.Location = new System.Drawing.Point(0, 0);
            this.InformationLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.InformationLabel.Name = "InformationLabel";
            this.InformationLabel.Size = new System.Drawing.Size(380, 44);
            this.InformationLabel.TabIndex = 4;
            this.InformationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SolutionLabel
            // 
            this.SolutionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SolutionLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(83)))), ((int)(((byte)(142)))));
            this.SolutionLabel.Location = new System.Drawing.Point(0, 0);
            this.SolutionLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.SolutionLabel.Name = "SolutionLabel";
            this.SolutionLabel.Size = new System.Drawing.Size(380, 22);
            this.SolutionLabel.TabIndex = 8;
            this.SolutionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PictureBoxExclamation
            // 
            this.PictureBoxExclamation.Location = new System.Drawing.Point(180, 45);
            this.PictureBoxExclamation.Margin = new System.Windows.Forms.Padding(4);
            this.PictureBoxExclamation.MaximumSize = new System.Drawing.Size(40, 40);
            this.PictureBoxExclamation.MinimumSize = new System.Drawing.Size(40, 40);
            this.PictureBoxExclamation.Name = "PictureBoxExclamation";
            this.PictureBoxExclamation.Size = new System.Drawing.Size(40, 40);
            this.PictureBoxExclamation.TabIndex = 9;
            this.PictureBoxExclamation.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.InformationLabel);
            this.panel1.Location = new System.Drawing.Point(13, 96);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = StringTable.CachedString11();
            this.panel1.Size = new System.Drawing.Size(380, 44);
            this.panel1.TabIndex = 10;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.SolutionLabel);
            this.panel2.Location = new System.Drawing.Point(13, 147);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = StringTable.CachedString55();
            this.panel2.Size = new System.Drawing.Size(380, 22);
            this.panel2.TabIndex = 11;
            // 
            // dummyButton
            // 
            this.dummyButton.Location = new System.Drawing.Point(-100, -100);
            this.dummyButton.Name = "dummyButton";
            this.dummyButton.Size = new System.Drawing.Size(1, 1);
            this.dummyButton.TabIndex = 0;
            this.dummyButton.UseVisualStyleBackColor = true;
            // 
            // DomainbookNotAvailableQuestion
            // 
            this.AcceptButton = this.ButtonYes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 221);
            this.CloseButtonDisplayStatus = true;
            this.Controls.Add(this.dummyButton);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.PictureBoxExclamation);
            this.Controls.Add(this.ButtonNo);
            this.Controls.Add(this.ButtonYes);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximumSize = new System.Drawing.Size(400, 221);
            this.MinimumSize = new System.Drawing.Size(400, 221);
            this.Name = "DomainbookNotAvailableQuestion";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Controls.SetChildIndex(this.ButtonYes, 0);
            this.Controls.SetChildIndex(this.ButtonNo, 0);
            this.Controls.SetChildIndex(this.PictureBoxExclamation, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.dummyButton, 0);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxExclamation)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code
    }
}
