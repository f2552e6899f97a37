namespace SecureSendMail.Forms.AutoUpdate
{
    partial class CheckForUpdateForm
    {
        private System.ComponentModel.IContainer components = null;

        private global::GaldeLixControls.ZLabel MessageTextLabel;
        private global::GaldeLixControls.ZButton CancelButton;
        private global::GaldeLixControls.ZButton YesButton;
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
            this.CancelButton = new global::GaldeLixControls.ZButton();
            this.YesButton = new global::GaldeLixControls.ZButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.focus = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // MessageTextLabel
            // 
            this.MessageTextLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MessageTextLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(83)))), ((int)(((byte)(142)))));
            this.MessageTextLabel.Location = new System.Drawing.Point(0, 0);
            this.MessageTextLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.MessageTextLabel.Name = global::App.Strings.StringTable.CachedString6();
            this.MessageTextLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.MessageTextLabel.Size = new System.Drawing.Size(380, 54);
            this.MessageTextLabel.TabIndex = 3;
            this.MessageTextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.CancelButton.Location = new System.Drawing.Point(220, 113);
            this.CancelButton.Margin = new System.Windows.Forms.Padding(4);
            this.CancelButton.MaximumSize = new System.Drawing.Size(100, 35);
            this.CancelButton.MinimumSize = new System.Drawing.Size(100, 35);
            this.CancelButton.Name = global::App.Strings.StringTable.CachedString53();
            this.CancelButton.Size = new System.Drawing.Size(100, 35);
            this.CancelButton.TabIndex = 2;
            this.CancelButton.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(83)))), ((int)(((byte)(142)))));
            this.CancelButton.UseVisualStyleBackColor = false;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // YesButton
            // 
            this.YesButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(83)))), ((int)(((byte)(142)))));
            this.YesButton.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(83)))), ((int)(((byte)(142)))));
            this.YesButton.BorderColor = System.Drawing.Color.PaleVioletRed;
            this.YesButton.BorderRadius = 15;
            this.YesButton.BorderSize = 0;
            this.YesButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.YesButton.ForeColor = System.Drawing.Color.White;
            this.YesButton.Location = new System.Drawing.Point(80, 113);
            this.YesButton.Margin = new System.Windows.Forms.Padding(4);
            this.YesButton.MaximumSize = new System.Drawing.Size(100, 35);
            this.YesButton.MinimumSize = new System.Drawing.Size(100, 35);
            this.YesButton.Name = global::App.Strings.StringTable.CachedString213();
            this.YesButton.Size = new System.Drawing.Size(100, 35);
            this.YesButton.TabIndex = 1;
            this.YesButton.TextColor = System.Drawing.Color.White;
            this.YesButton.UseVisualStyleBackColor = true;
            this.YesButton.Click += new System.EventHandler(this.YesButton_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.MessageTextLabel);
            this.panel1.Location = new System.Drawing.Point(10, 52);
            this.panel1.Name = global::App.Strings.StringTable.CachedString11();
            this.panel1.Size = new System.Drawing.Size(380, 54);
            this.panel1.TabIndex = 5;
            // 
            // focus
            // 
            this.focus.Location = new System.Drawing.Point(-100, -100);
            this.focus.Name = global::App.Strings.StringTable.CachedString12();
            this.focus.Size = new System.Drawing.Size(10, 10);
            this.focus.TabIndex = 0;
            this.focus.UseVisualStyleBackColor = true;
            // 
            // CheckForUpdateForm
            // 
            this.AcceptButton = this.YesButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 155);
            this.CloseButtonDisplayStatus = true;
            this.Controls.Add(this.focus);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.YesButton);
            this.Controls.Add(this.CancelButton);
            this.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.MaximumSize = new System.Drawing.Size(400, 155);
            this.MinimumSize = new System.Drawing.Size(400, 155);
            this.Name = global::App.Strings.StringTable.CachedString214();
            this.Padding = new System.Windows.Forms.Padding(12, 11, 12, 11);
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Controls.SetChildIndex(this.CancelButton, 0);
            this.Controls.SetChildIndex(this.YesButton, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.focus, 0);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
