using App.Strings;

namespace SecureSendMail.Forms.AutoUpdate
{
	partial class DownloadAndInstallForm
	{
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.ProgressBar _fBarProgress;
		private GaldeLixControls.ZLabel _fLbStatus;
		private GaldeLixControls.ZButton _fBtnCancel;
		private System.Windows.Forms.Panel _panelStatus;
		private System.Windows.Forms.Button _btnFocusHolder;

		private void InitializeComponent()
		{
			this._fBarProgress = new System.Windows.Forms.ProgressBar();
			this._fLbStatus = new GaldeLixControls.ZLabel();
			this._fBtnCancel = new GaldeLixControls.ZButton();
			this._panelStatus = new System.Windows.Forms.Panel();
			this._btnFocusHolder = new System.Windows.Forms.Button();
			this._panelStatus.SuspendLayout();
			this.SuspendLayout();
			// 
			// _fBarProgress
			// 
			this._fBarProgress.Location = new System.Drawing.Point(10, 100);
			this._fBarProgress.MaximumSize = new System.Drawing.Size(385, 20);
			this._fBarProgress.MinimumSize = new System.Drawing.Size(385, 20);
			this._fBarProgress.Name = StringTable.CachedString44();
			this._fBarProgress.Size = new System.Drawing.Size(385, 20);
			this._fBarProgress.TabIndex = 2;
			// 
			// _fLbStatus
			// 
			this._fLbStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this._fLbStatus.ForeColor = System.Drawing.Color.FromArgb(17, 83, 142);
			this._fLbStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._fLbStatus.Location = new System.Drawing.Point(0, 0);
			this._fLbStatus.Name = StringTable.CachedString45();
			this._fLbStatus.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._fLbStatus.Size = new System.Drawing.Size(385, 50);
			this._fLbStatus.TabIndex = 3;
			this._fLbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// _fBtnCancel
			// 
			this._fBtnCancel.BackColor = System.Drawing.Color.FromArgb(17, 83, 142);
			this._fBtnCancel.BackgroundColor = System.Drawing.Color.FromArgb(17, 83, 142);
			this._fBtnCancel.BorderColor = System.Drawing.Color.PaleVioletRed;
			this._fBtnCancel.BorderRadius = 15;
			this._fBtnCancel.BorderSize = 0;
			this._fBtnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._fBtnCancel.ForeColor = System.Drawing.Color.White;
			this._fBtnCancel.Location = new System.Drawing.Point(150, 120);
			this._fBtnCancel.MaximumSize = new System.Drawing.Size(100, 35);
			this._fBtnCancel.MinimumSize = new System.Drawing.Size(100, 35);
			this._fBtnCancel.Name = StringTable.CachedString18();
			this._fBtnCancel.Size = new System.Drawing.Size(100, 35);
			this._fBtnCancel.TabIndex = 1;
			this._fBtnCancel.Text = StringTable.CachedString46();
			this._fBtnCancel.TextColor = System.Drawing.Color.White;
			this._fBtnCancel.UseVisualStyleBackColor = true;
			this._fBtnCancel.Click += new System.EventHandler(this._onClick_BtnClose);
			// 
			// _panelStatus
			// 
			this._panelStatus.Controls.Add(this._fLbStatus);
			this._panelStatus.Location = new System.Drawing.Point(10, 50);
			this._panelStatus.Name = StringTable.CachedString47();
			this._panelStatus.Size = new System.Drawing.Size(385, 50);
			this._panelStatus.TabIndex = 4;
			// 
			// _btnFocusHolder
			// 
			this._btnFocusHolder.Location = new System.Drawing.Point(-100, -100);
			this._btnFocusHolder.Name = StringTable.CachedString12();
			this._btnFocusHolder.Size = new System.Drawing.Size(1, 1);
			this._btnFocusHolder.TabIndex = 0;
			this._btnFocusHolder.UseVisualStyleBackColor = true;
			// 
			// DownloadAndInstallForm
			// 
			this.AcceptButton = this._fBtnCancel;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(400, 160);
			this.CloseButtonDisplayStatus = true;
			this.Controls.Add(this._btnFocusHolder);
			this.Controls.Add(this._panelStatus);
			this.Controls.Add(this._fBtnCancel);
			this.Controls.Add(this._fBarProgress);
			this.MaximumSize = new System.Drawing.Size(400, 160);
			this.MinimumSize = new System.Drawing.Size(400, 160);
			this.Name = StringTable.CachedString48();
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this._form_Load);
			this.Controls.SetChildIndex(this._fBarProgress, 0);
			this.Controls.SetChildIndex(this._fBtnCancel, 0);
			this.Controls.SetChildIndex(this._panelStatus, 0);
			this.Controls.SetChildIndex(this._btnFocusHolder, 0);
			this._panelStatus.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
