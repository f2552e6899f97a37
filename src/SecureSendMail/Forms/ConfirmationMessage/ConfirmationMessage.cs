/*
 * Serves as the base dialog for confirmation prompts, keyed by a registry value name. The
 * constructor builds the controls and sets default texts. It then lets the subclass adjust text
 * and decides from the registry whether the "don't ask again" box is shown. OK optionally stores
 * that choice in the settings key, closes the form and raises a flag. Callers read the flag once
 * through IsActionTriggered, which resets it. Cancel or closing the window leaves the flag false.
 */
using Adapters;
using App.Strings;
using Autofac;
using Microsoft.Win32;
using SecureSendMail.Forms.Form.Interfaces;
using SecureSendMail.Utils.Interfaces;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GaldeLixControls;

namespace SecureSendMail.Forms.ConfirmationMessage
{
	public abstract class ConfirmationMessage : ZForm
	{
		private readonly IMessageBoxUtils _messageBoxUtils;
		private readonly IRegistryKeyUtils _registryKeyUtils;

		private readonly string _registryValue;
		private bool _actionTriggered;

		private System.ComponentModel.IContainer components = null;
		private CheckBox _check_showConfirmation;
		private ZButton _btn_Cancle;
		private ZButton _btn_OK;
		protected ZLabel MessageTextLabel;
		private PictureBox pb_logo;
		private Panel _panelMessage;
		private Panel _panelCheckBox;
		private Button _btnFocusHolder;

		/// <summary>
		/// Called from the base constructor, so it runs before the derived constructor body.
		/// Derived fields are not yet set, and the two services below are still null at that point.
		/// </summary>
		protected abstract void SetText();
		
		public ConfirmationMessage(string registryValue)
		{
			InitializeComponent();

			_check_showConfirmation.Text = Properties.Resources.DontAskAgainText;
			_btn_Cancle.Text = Properties.Resources.CancelButton;
			_btn_OK.Text = Properties.Resources.OkButton;
			MessageTextLabel.Text = Properties.Resources.ConfirmationMessageBody;
			pb_logo.Image = Resources.SecureSendRibbon.CheckIcon;
			pb_logo.SizeMode = PictureBoxSizeMode.StretchImage;
			Title = Properties.Resources.PopUpHeaderText;
			_actionTriggered = false;
			_registryValue = registryValue;
			SetText();
			FormClosed += new FormClosedEventHandler(_form_Closed);
			CenterToParent();

			// These must be resolved before _showConfirmationOption, which reads the registry
			// through _registryKeyUtils.
			_messageBoxUtils = ThisAddIn.MainContainer.Resolve<IMessageBoxUtils>();
			_registryKeyUtils = ThisAddIn.MainContainer.Resolve<IRegistryKeyUtils>();			
			
			_showConfirmationOption();
		}

		public void SetMessageDetails()
		{
			ThisAddIn.Activate();
			CenterToParent();
		}

		/// <summary>
		/// Read-and-reset: a second call after one OK returns false until OK is pressed again.
		/// </summary>
		public bool IsActionTriggered()
		{
			var isTriggered = _actionTriggered;
			_actionTriggered = false; //prevent the user action (ok, cancel or close) to be used with other emails
			return isTriggered;
		}

		private void _showConfirmationOption()
		{
			var showConfirmaion = _registryKeyUtils.ShowConfirmationValue(_registryValue);

			// The box is hidden when the stored value equals Constants.AddinType, and shown for
			// any other value.
			if (showConfirmaion == Constants.AddinType)
			{
				_check_showConfirmation.Visible = false;
			}
			else
			{
				_check_showConfirmation.Visible = true;
			}
		}

		private void _form_Closed(object sender, FormClosedEventArgs e)
		{
			DiagnosticsLogger.LogInfo(StringTable.CachedString51());
		}

		#region AboutBoxProperties

		/// <summary>
		/// Falls back to the assembly file name when the title attribute is missing or empty.
		/// </summary>
		public string AssemblyTitle
		{
			get
			{
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
				if (attributes.Length > 0)
				{
					AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
					if (titleAttribute.Title != "")
					{
						return titleAttribute.Title;
					}
				}
				return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
			}
		}

		public string AssemblyVersion
		{
			get
			{
				return Assembly.GetExecutingAssembly().GetName().Version.ToString();
			}
		}

		public string AssemblyDescription
		{
			get
			{
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
				if (attributes.Length == 0)
				{
					return string.Empty;
				}
				return ((AssemblyDescriptionAttribute)attributes[0]).Description;
			}
		}

		public string AssemblyProduct
		{
			get
			{
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
				if (attributes.Length == 0)
				{
					return string.Empty;
				}
				return ((AssemblyProductAttribute)attributes[0]).Product;
			}
		}

		public string AssemblyCopyright
		{
			get
			{
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
				if (attributes.Length == 0)
				{
					return string.Empty;
				}
				return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
			}
		}

		public string AssemblyCompany
		{
			get
			{
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
				if (attributes.Length == 0)
				{
					return string.Empty;
				}
				return ((AssemblyCompanyAttribute)attributes[0]).Company;
			}
		}
		#endregion

		/// <summary>
		/// On a registry write failure the form is closed and the error shown. Execution then
		/// continues to the second _closeForm below.
		/// </summary>
		private void _onClick_Ok(object sender, EventArgs e)
		{
			if (_check_showConfirmation.Checked)
			{
				try
				{
					using (var regKey = _registryKeyUtils.GetZorgMailRegKeySettings(true))
					{
						regKey.SetValue(_registryValue, Constants.One);
					}
				}
				catch (Exception ex)
				{
					_closeForm();
					_messageBoxUtils.ShowMessage(ex.Message);
				}
			}

			_closeForm();
		}

		/// <summary>
		/// The flag is set only after Close returns. If Close throws, Close is retried and the flag
		/// stays false.
		/// </summary>
		private void _closeForm()
		{
			try
			{
				Close();
				_actionTriggered = true;
			}
			catch
			{
				Close();
			}
		}

		/// <summary>
		/// Does not set the flag, so IsActionTriggered reports false after Cancel.
		/// </summary>
		private void _onClick_Cancle(object sender, EventArgs e)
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

		private void InitializeComponent()
		{
			_check_showConfirmation = new CheckBox();
			_btn_Cancle = new ZButton();
			_btn_OK = new ZButton();
			MessageTextLabel = new ZLabel();
			pb_logo = new PictureBox();
			_panelMessage = new Panel();
			_panelCheckBox = new Panel();
			_btnFocusHolder = new Button();
			((ISupportInitialize)pb_logo).BeginInit();
			_panelMessage.SuspendLayout();
			_panelCheckBox.SuspendLayout();
			SuspendLayout();

			_check_showConfirmation.Dock = DockStyle.Fill;
			_check_showConfirmation.Location = new Point(0, 0);
			_check_showConfirmation.Margin = new Padding(4);
			_check_showConfirmation.Name = StringTable.CachedString52();
			_check_showConfirmation.Size = new Size(252, 19);
			_check_showConfirmation.TabIndex = 3;
			_check_showConfirmation.UseVisualStyleBackColor = true;

			_btn_Cancle.BackColor = Color.White;
			_btn_Cancle.BackgroundColor = Color.White;
			_btn_Cancle.BorderColor = Color.FromArgb(17, 83, 142);
			_btn_Cancle.BorderRadius = 15;
			_btn_Cancle.BorderSize = 2;
			_btn_Cancle.FlatStyle = FlatStyle.Flat;
			_btn_Cancle.ForeColor = Color.FromArgb(17, 83, 142);
			_btn_Cancle.Location = new Point(220, 158);
			_btn_Cancle.Margin = new Padding(4);
			_btn_Cancle.MaximumSize = new Size(100, 35);
			_btn_Cancle.MinimumSize = new Size(100, 35);
			_btn_Cancle.Name = StringTable.CachedString53();
			_btn_Cancle.Size = new Size(100, 35);
			_btn_Cancle.TabIndex = 2;
			_btn_Cancle.TextColor = Color.FromArgb(17, 83, 142);
			_btn_Cancle.UseVisualStyleBackColor = false;
			_btn_Cancle.Click += new EventHandler(_onClick_Cancle);

			_btn_OK.BackColor = Color.FromArgb(17, 83, 142);
			_btn_OK.BackgroundColor = Color.FromArgb(17, 83, 142);
			_btn_OK.BorderColor = Color.FromArgb(17, 83, 142);
			_btn_OK.BorderRadius = 15;
			_btn_OK.BorderSize = 0;
			_btn_OK.FlatStyle = FlatStyle.Flat;
			_btn_OK.ForeColor = Color.White;
			_btn_OK.Location = new Point(80, 158);
			_btn_OK.Margin = new Padding(4);
			_btn_OK.MaximumSize = new Size(100, 35);
			_btn_OK.MinimumSize = new Size(100, 35);
			_btn_OK.Name = StringTable.CachedString18();
			_btn_OK.Size = new Size(100, 35);
			_btn_OK.TabIndex = 1;
			_btn_OK.TextColor = Color.White;
			_btn_OK.UseVisualStyleBackColor = false;
			_btn_OK.Click += new EventHandler(_onClick_Ok);

			MessageTextLabel.Dock = DockStyle.Fill;
			MessageTextLabel.ForeColor = Color.FromArgb(17, 83, 142);
			MessageTextLabel.Location = new Point(0, 0);
			MessageTextLabel.Margin = new Padding(4, 0, 4, 0);
			MessageTextLabel.Name = StringTable.CachedString6();
			MessageTextLabel.Size = new Size(380, 18);
			MessageTextLabel.TabIndex = 0;
			MessageTextLabel.TextAlign = ContentAlignment.TopCenter;

			pb_logo.Location = new Point(180, 45);
			pb_logo.Margin = new Padding(4);
			pb_logo.MaximumSize = new Size(40, 40);
			pb_logo.MinimumSize = new Size(40, 40);
			pb_logo.Name = StringTable.CachedString54();
			pb_logo.Size = new Size(40, 40);
			pb_logo.TabIndex = 4;
			pb_logo.TabStop = false;

			_panelMessage.Controls.Add(MessageTextLabel);
			_panelMessage.Location = new Point(13, 103);
			_panelMessage.Margin = new Padding(4);
			_panelMessage.Name = StringTable.CachedString11();
			_panelMessage.Size = new Size(380, 18);
			_panelMessage.TabIndex = 7;

			_panelCheckBox.Controls.Add(_check_showConfirmation);
			_panelCheckBox.Location = new Point(105, 128);
			_panelCheckBox.Margin = new Padding(4);
			_panelCheckBox.Name = StringTable.CachedString55();
			_panelCheckBox.Size = new Size(252, 19);
			_panelCheckBox.TabIndex = 6;

			_btnFocusHolder.Location = new Point(-100, -100);
			_btnFocusHolder.Name = StringTable.CachedString12();
			_btnFocusHolder.Size = new Size(1, 1);
			_btnFocusHolder.TabIndex = 0;
			_btnFocusHolder.UseVisualStyleBackColor = true;

			AcceptButton = _btn_OK;
			AutoScaleDimensions = new SizeF(7F, 15F);
			BackColor = Color.White;
			ClientSize = new Size(400, 200);
			CloseButtonDisplayStatus = true;
			Controls.Add(_btnFocusHolder);
			Controls.Add(_panelCheckBox);
			Controls.Add(_panelMessage);
			Controls.Add(pb_logo);
			Controls.Add(_btn_OK);
			Controls.Add(_btn_Cancle);
			MaximumSize = new Size(400, 200);
			MinimumSize = new Size(400, 200);
			Name = StringTable.CachedString56();
			ShowIcon = false;
			StartPosition = FormStartPosition.CenterParent;
			Controls.SetChildIndex(_btn_Cancle, 0);
			Controls.SetChildIndex(_btn_OK, 0);
			Controls.SetChildIndex(pb_logo, 0);
			Controls.SetChildIndex(_panelMessage, 0);
			Controls.SetChildIndex(_panelCheckBox, 0);
			Controls.SetChildIndex(_btnFocusHolder, 0);
			((ISupportInitialize)pb_logo).EndInit();
			_panelMessage.ResumeLayout(false);
			_panelCheckBox.ResumeLayout(false);
			ResumeLayout(false);
		}
    }
}
