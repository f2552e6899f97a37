namespace SecureSendMail.Forms.ConfirmationMessage
{
    partial class SubjectEmptyMessage
    {
        private System.ComponentModel.IContainer components = null;

        private global::GaldeLixControls.ZLabel MessageTextLabel;
        private global::GaldeLixControls.ZButton DontSendButton;
        private global::GaldeLixControls.ZButton SendAnywaysButton;
        private System.Windows.Forms.PictureBox WarningImage;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button focus;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.MessageTextLabel = new global::GaldeLixControls.ZLabel();
            this.DontSendButton = new global::GaldeLixControls.ZButton();
            this.SendAnywaysButton = new global::GaldeLixControls.ZButton();
            this.WarningImage = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.focus = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.WarningImage)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // MessageTextLabel
            // 
            this.MessageTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MessageTextLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(83)))), ((int)(((byte)(142)))));
            this.MessageTextLabel.Location = new System.Drawing.Point(0, 0);
            this.MessageTextLabel.Name = global::App.Strings.StringTable.CachedString6();
            this.MessageTextLabel.Size = new System.Drawing.Size(380, 27);
            this.MessageTextLabel.TabIndex = 2;
            this.MessageTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DontSendButton
            // 
            this.DontSendButton.BackColor = System.Drawing.Color.White;
            this.DontSendButton.BackgroundColor = System.Drawing.Color.White;
            this.DontSendButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(83)))), ((int)(((byte)(142)))));
            this.DontSendButton.BorderRadius = 15;
            this.DontSendButton.BorderSize = 2;
            this.DontSendButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DontSendButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(83)))), ((int)(((byte)(142)))));
            this.DontSendButton.Location = new System.Drawing.Point(70, 137);
            this.DontSendButton.MaximumSize = new System.Drawing.Size(110, 35);
            this.DontSendButton.MinimumSize = new System.Drawing.Size(110, 35);
            this.DontSendButton.Name = global::App.Strings.StringTable.CachedString217();
            this.DontSendButton.Size = new System.Drawing.Size(110, 35);
            this.DontSendButton.TabIndex = 1;
            this.DontSendButton.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(83)))), ((int)(((byte)(142)))));
            this.DontSendButton.UseVisualStyleBackColor = false;
            this.DontSendButton.Click += new System.EventHandler(this.DontSendButton_Click);
            // 
            // SendAnywaysButton
            // 
            this.SendAnywaysButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(83)))), ((int)(((byte)(142)))));
            this.SendAnywaysButton.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(83)))), ((int)(((byte)(142)))));
            this.SendAnywaysButton.BorderColor = System.Drawing.Color.PaleVioletRed;
            this.SendAnywaysButton.BorderRadius = 15;
            this.SendAnywaysButton.BorderSize = 0;
            this.SendAnywaysButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SendAnywaysButton.ForeColor = System.Drawing.Color.White;
            this.SendAnywaysButton.Location = new System.Drawing.Point(220, 137);
            this.SendAnywaysButton.MaximumSize = new System.Drawing.Size(110, 35);
            this.SendAnywaysButton.MinimumSize = new System.Drawing.Size(110, 35);
            this.SendAnywaysButton.Name = global::App.Strings.StringTable.CachedString218();
            this.SendAnywaysButton.Size = new System.Drawing.Size(110, 35);
            this.SendAnywaysButton.TabIndex = 1;
            this.SendAnywaysButton.TextColor = System.Drawing.Color.White;
            this.SendAnywaysButton.UseVisualStyleBackColor = true;
            this.SendAnywaysButton.Click += new System.EventHandler(this.SendAnywaysButton_Click);
            // 
            // WarningImage
            // 
            this.WarningImage.Location = new System.Drawing.Point(180, 45);
            this.WarningImage.MaximumSize = new System.Drawing.Size(40, 40);
            this.WarningImage.MinimumSize = new System.Drawing.Size(40, 40);
            this.WarningImage.Name = global::App.Strings.StringTable.CachedString118();
            this.WarningImage.Size = new System.Drawing.Size(40, 40);
            this.WarningImage.TabIndex = 3;
            this.WarningImage.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.MessageTextLabel);
            this.panel1.Location = new System.Drawing.Point(10, 95);
            this.panel1.Name = global::App.Strings.StringTable.CachedString11();
            this.panel1.Size = new System.Drawing.Size(380, 27);
            this.panel1.TabIndex = 4;
            // 
            // focus
            // 
            this.focus.Location = new System.Drawing.Point(-100, -100);
            this.focus.Name = global::App.Strings.StringTable.CachedString12();
            this.focus.Size = new System.Drawing.Size(1, 1);
            this.focus.TabIndex = 0;
            this.focus.UseVisualStyleBackColor = true;
            // 
            // SubjectEmptyMessage
            // 
            this.AcceptButton = this.SendAnywaysButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 176);
            this.CloseButtonDisplayStatus = true;
            this.Controls.Add(this.focus);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.WarningImage);
            this.Controls.Add(this.SendAnywaysButton);
            this.Controls.Add(this.DontSendButton);
            this.MaximumSize = new System.Drawing.Size(400, 176);
            this.MinimumSize = new System.Drawing.Size(400, 176);
            this.Name = global::App.Strings.StringTable.CachedString219();
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Controls.SetChildIndex(this.DontSendButton, 0);
            this.Controls.SetChildIndex(this.SendAnywaysButton, 0);
            this.Controls.SetChildIndex(this.WarningImage, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.focus, 0);
            ((System.ComponentModel.ISupportInitialize)(this.WarningImage)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
