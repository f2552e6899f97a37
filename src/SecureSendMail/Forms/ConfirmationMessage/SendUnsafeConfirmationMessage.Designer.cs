namespace SecureSendMail.Forms.ConfirmationMessage
{
    partial class SendUnsafeConfirmationMessage
    {
        private System.ComponentModel.IContainer components = null;

        private global::GaldeLixControls.ZLabel MessageTextLabel;
        private global::GaldeLixControls.ZButton SendStandardButton;
        private global::GaldeLixControls.ZButton CancelButton;               
        private System.Windows.Forms.PictureBox InfoImage;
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
            this.SendStandardButton = new global::GaldeLixControls.ZButton();
            this.CancelButton = new global::GaldeLixControls.ZButton();
            this.InfoImage = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.focus = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.InfoImage)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // MessageTextLabel
            // 
            this.MessageTextLabel.BackColor = System.Drawing.Color.White;
            this.MessageTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MessageTextLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(83)))), ((int)(((byte)(142)))));
            this.MessageTextLabel.Location = new System.Drawing.Point(0, 0);
            this.MessageTextLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.MessageTextLabel.Name = global::App.Strings.StringTable.CachedString6();
            this.MessageTextLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.MessageTextLabel.Size = new System.Drawing.Size(362, 26);
            this.MessageTextLabel.TabIndex = 2;
            this.MessageTextLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // SendStandardButton
            // 
            this.SendStandardButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(83)))), ((int)(((byte)(142)))));
            this.SendStandardButton.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(83)))), ((int)(((byte)(142)))));
            this.SendStandardButton.BorderColor = System.Drawing.Color.PaleVioletRed;
            this.SendStandardButton.BorderRadius = 15;
            this.SendStandardButton.BorderSize = 0;
            this.SendStandardButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SendStandardButton.ForeColor = System.Drawing.Color.White;
            this.SendStandardButton.Location = new System.Drawing.Point(80, 135);
            this.SendStandardButton.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.SendStandardButton.MaximumSize = new System.Drawing.Size(100, 35);
            this.SendStandardButton.MinimumSize = new System.Drawing.Size(100, 35);
            this.SendStandardButton.Name = global::App.Strings.StringTable.CachedString209();
            this.SendStandardButton.Size = new System.Drawing.Size(100, 35);
            this.SendStandardButton.TabIndex = 1;
            this.SendStandardButton.TextColor = System.Drawing.Color.White;
            this.SendStandardButton.UseVisualStyleBackColor = true;
            this.SendStandardButton.Click += new System.EventHandler(this.SendStandardButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.BackColor = System.Drawing.Color.White;
            this.CancelButton.BackgroundColor = System.Drawing.Color.White;
            this.CancelButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(83)))), ((int)(((byte)(142)))));
            this.CancelButton.BorderRadius = 15;
            this.CancelButton.BorderSize = 2;
            this.CancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CancelButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(83)))), ((int)(((byte)(142)))));
            this.CancelButton.Location = new System.Drawing.Point(220, 135);
            this.CancelButton.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.CancelButton.MaximumSize = new System.Drawing.Size(100, 35);
            this.CancelButton.MinimumSize = new System.Drawing.Size(100, 35);
            this.CancelButton.Name = global::App.Strings.StringTable.CachedString53();
            this.CancelButton.Size = new System.Drawing.Size(100, 35);
            this.CancelButton.TabIndex = 2;
            this.CancelButton.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(83)))), ((int)(((byte)(142)))));
            this.CancelButton.UseVisualStyleBackColor = false;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // InfoImage
            // 
            this.InfoImage.Location = new System.Drawing.Point(180, 45);
            this.InfoImage.Margin = new System.Windows.Forms.Padding(4);
            this.InfoImage.MaximumSize = new System.Drawing.Size(40, 40);
            this.InfoImage.MinimumSize = new System.Drawing.Size(40, 40);
            this.InfoImage.Name = global::App.Strings.StringTable.CachedString10();
            this.InfoImage.Size = new System.Drawing.Size(40, 40);
            this.InfoImage.TabIndex = 5;
            this.InfoImage.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.MessageTextLabel);
            this.panel1.Location = new System.Drawing.Point(19, 98);
            this.panel1.Name = global::App.Strings.StringTable.CachedString11();
            this.panel1.Size = new System.Drawing.Size(362, 26);
            this.panel1.TabIndex = 6;
            // 
            // focus
            // 
            this.focus.Location = new System.Drawing.Point(-100, -100);
            this.focus.Name = global::App.Strings.StringTable.CachedString12();
            this.focus.Size = new System.Drawing.Size(1, 1);
            this.focus.TabIndex = 0;
            this.focus.UseVisualStyleBackColor = true;
            // 
            // SendUnsafeConfirmationMessage
            // 
            this.AcceptButton = this.SendStandardButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 176);
            this.CloseButtonDisplayStatus = true;
            this.Controls.Add(this.focus);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.InfoImage);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.SendStandardButton);
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.MaximumSize = new System.Drawing.Size(400, 176);
            this.MinimumSize = new System.Drawing.Size(400, 176);
            this.Name = global::App.Strings.StringTable.CachedString210();
            this.Padding = new System.Windows.Forms.Padding(16, 14, 16, 14);
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Controls.SetChildIndex(this.SendStandardButton, 0);
            this.Controls.SetChildIndex(this.CancelButton, 0);
            this.Controls.SetChildIndex(this.InfoImage, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.focus, 0);
            ((System.ComponentModel.ISupportInitialize)(this.InfoImage)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
