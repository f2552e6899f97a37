/*
 * Shows a fixed-size popup with a domain book's mail addresses, a message and an info tooltip,
 * whose wording depends on the PhoneRequirement given to the constructor. The constructor builds
 * the controls and sets the static texts and icon. The caller then passes the address list and
 * book name to ShowDomains, which fills the list, sets the message for the mode and can swap the
 * two buttons for a single OK. Clicking Yes closes the form and records a confirmation only when
 * the mode passes CanConfirm and force is off; the caller reads and clears it through
 * ConsumeConfirmed. The Assembly properties read attributes of the running assembly.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using App.Strings;
using GaldeLixControls;

namespace Adapters
{
    internal class DomainBookDialog : ZForm
    {
        /// <summary>
        /// Mode chosen by the caller; it picks the message in ShowDomains and the tooltip text on
        /// hover, and through CanConfirm it decides whether Yes can confirm.
        /// </summary>
        private readonly PhoneRequirement _type;
        /// <summary>
        /// When true, Yes never records a confirmation, so ConsumeConfirmed returns false whatever
        /// the mode.
        /// </summary>
        private readonly bool _force;
        /// <summary>
        /// Set only by btnYes_Click and cleared on each read by ConsumeConfirmed.
        /// </summary>
        private bool _okClicked;
        private System.ComponentModel.IContainer components;
        private ZButton btnYes;
        private ZButton btnNo;
        private Panel panelMessage;
        private ZButton btnInfo;
        private ToolTip ToolTip;
        private ZLabel lblMessage;
        private ListBox listBoxMailAddresses;
        private PictureBox domainBookIcon;
        private Panel panelMailAddresses;
        private Button btnHidden;

        /// <summary>
        /// The controls exist only after InitializeComponent, so the text, icon and tooltip setup
        /// must come after it; the designer's button texts are replaced here with resource strings.
        /// </summary>
        public DomainBookDialog(PhoneRequirement type, bool force)
        {
            DiagnosticsLogger.LogInfo(StringTable.CachedString139());
            InitializeComponent();
            btnYes.Text = SecureSendMail.Properties.Resources.YesButton;
            btnNo.Text = SecureSendMail.Properties.Resources.NoButton;
            _type = type;
            _force = force;
            Title =SecureSendMail.Properties.Resources.PopUpHeaderText;
            domainBookIcon.SizeMode = PictureBoxSizeMode.StretchImage;
            domainBookIcon.Image = Resources.SecureSendRibbon.CheckIcon;
            ToolTip.ToolTipTitle = SecureSendMail.Properties.Resources.InformationPopUpTitle;
            ToolTip.ToolTipIcon = ToolTipIcon.Info;
            // Both tooltip handlers cast the sender to Control, which holds because they are
            // attached only to btnInfo.
            btnInfo.MouseHover += btnInfo_MouseHover;
            btnInfo.MouseLeave += BtnInfo_MouseLeave;
            CenterToParent();
            // Closing by any route (Yes, No or the window's close box) writes the closing log
            // entry.
            FormClosed += DomainBookSelectionForm_FormClosed;
        }

        //Determine if form was closed by the OK button.
        public bool ConsumeConfirmed()
        {
            // Read-and-reset: after one confirming Yes click the first call returns true, and any
            // later call returns false until Yes confirms again.
            var oldValue = _okClicked;
            _okClicked = false;
            return oldValue;
        }

        /// <summary>
        ///     Populates the domainbook window with info about the selected domainbook.
        /// </summary>
        /// <param name="domainList">DomainBook entries</param>
        /// <param name="domainbookname">Domain Book Name</param>
        #region public void ShowDomains(List<string> domainList, string domainbookname)

        public void ShowDomains(List<string> domainList, string domainbookname)
        {
            // Addresses are appended in list order with no check for duplicates or empty entries;
            // a second call adds to the entries already shown.
            foreach (var email in domainList)
            {
                listBoxMailAddresses.Items.Add(email);
            }

            listBoxMailAddresses.EndUpdate();
            SecureSendMail.ThisAddIn.Activate();
            //Place it in middle of outlook window.
            CenterToParent();
            // Only Manual and Viewer are handled; any other mode keeps the label text set in
            // InitializeComponent and leaves Yes and No as they were. Both handled cases hide No,
            // relabel Yes as OK and format the book name into the resource text as its first
            // argument.
            switch (_type)
            {
                case PhoneRequirement.Manual:
                    ToggleCancelButton(false);
                    lblMessage.Text = string.Format(SecureSendMail.Properties.Resources.DomainBookMessageStandardText,
                        domainbookname);
                    break;
                //Show window in readonly mode
                case PhoneRequirement.Viewer:
                    ToggleCancelButton(false);
                    lblMessage.Text = string.Format(SecureSendMail.Properties.Resources.DomainBookMessageViewerText,
                        domainbookname);
                    break;
            }
        }

        #endregion

        private void DomainBookSelectionForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            DiagnosticsLogger.LogInfo(StringTable.CachedString140());
        }

        /// <summary>
        ///     Returns the name of the executable.
        /// </summary>
        /// <returns>Name of executable.</returns>
        #region public String AssemblyTitle

        public String AssemblyTitle
        {
            get
            {
                // Uses only the first AssemblyTitleAttribute; if none exists or its title is
                // empty, it falls back to the code base file name without extension, so a code
                // base ending in App.dll yields App.
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(
                    typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    var titleAttribute = (AssemblyTitleAttribute)attributes[0];

                    if (titleAttribute.Title != string.Empty)
                    {
                        return titleAttribute.Title;
                    }
                }

                return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        #endregion

        /// <summary>
        ///     Returns the version of the executable.
        /// </summary>
        /// <returns>Version of executable..</returns>
        #region public String AssemblyVersion

        public String AssemblyVersion
        {
            get
            {
                // Formats the version from the assembly's name, for example 1.2.0.0.
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        #endregion

        /// <summary>
        ///     Returns the description of the executable.
        /// </summary>
        /// <returns>Description of executable.</returns>
        #region public String AssemblyDescription

        public string AssemblyDescription
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(
                    typeof(AssemblyDescriptionAttribute), false);
                if (attributes.Length == 0)
                {
                    return string.Empty;
                }
                return ((AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }

        #endregion

        /// <summary>
        ///     Returns the Product name of the executable.
        /// </summary>
        /// <returns>Product name of executable.</returns>
        #region public String AssemblyProduct

        public string AssemblyProduct
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(
                    typeof(AssemblyProductAttribute), false);
                if (attributes.Length == 0)
                {
                    return string.Empty;
                }
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        #endregion

        /// <summary>
        ///     Returns the Copyright of the executable.
        /// </summary>
        /// <returns>Copyright of executable.</returns>
        #region public String AssemblyCopyright

        public string AssemblyCopyright
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(
                    typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0)
                {
                    return string.Empty;
                }
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        #endregion

        /// <summary>
        ///     Returns the Company of the executable.
        /// </summary>
        /// <returns>Company of executable.</returns>
        #region public String AssemblyCompany

        public string AssemblyCompany
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(
                    typeof(AssemblyCompanyAttribute), false);
                if (attributes.Length == 0)
                {
                    return string.Empty;
                }
                return ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }

        #endregion

        /// <summary>
        /// The buttonInfo_ mouse leave.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        #region private void BtnInfo_MouseLeave(object sender, EventArgs e)

        private void BtnInfo_MouseLeave(object sender, EventArgs e)
        {
            // Hides the tooltip as soon as the pointer leaves the info button.
            var control = (Control)sender;
            ToolTip.Hide(control);
        }

        #endregion

        /// <summary>
        /// The buttonInfo_ mouse hover.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        #region private void btnInfo_MouseHover(object sender, EventArgs e)

        private void btnInfo_MouseHover(object sender, EventArgs e)
        {
            var control = (Control)sender;
            // The tooltip is placed 55 pixels right and 35 down from the button's corner.
            // Environment.NewLine fills the resource's first placeholder, so its text can break
            // lines. Modes other than Manual and Viewer show no tooltip.
            switch (_type)
            {
                case PhoneRequirement.Manual:
                    ToolTip.Show(
                        string.Format(SecureSendMail.Properties.Resources.DomainBookMessageInfoButtonStandardText, Environment.NewLine),
                        control,
                        new System.Drawing.Point(55, 35));
                    break;
                case PhoneRequirement.Viewer:
                    ToolTip.Show(
                        string.Format(SecureSendMail.Properties.Resources.DomainBookMessageInfoButtonViewerText, Environment.NewLine),
                        control,
                        new System.Drawing.Point(55, 35));
                    break;
            }
        }

        #endregion

        #region private void btnYes_Click(object sender, EventArgs e)

        private void btnYes_Click(object sender, EventArgs e)
        {
            // Any other outcome still closes the form with the flag false, so the caller cannot
            // tell it apart from No or the close box.
            if (CanConfirm() && !_force)
            {
                _okClicked = true;
            }
            Close();
        }

        #endregion

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Both branches center Yes on the form width: with a 400-wide form and a 100-wide button,
        /// x = 400/2 - 100/2 = 150. True keeps the Yes and No pair, and false leaves a single OK
        /// button.
        /// </summary>
        private void ToggleCancelButton(bool visible)
        {
            if (visible)
            {
                btnYes.Location = new System.Drawing.Point(Size.Width/ 2 - btnYes.Width / 2, btnYes.Location.Y);
                btnYes.Text = SecureSendMail.Properties.Resources.YesButton;
                btnNo.Show();
            }
            else
            {
                btnYes.Location = new System.Drawing.Point(Size.Width / 2 - btnYes.Width / 2, btnYes.Location.Y);
                btnYes.Text = SecureSendMail.Properties.Resources.OkButton;
                btnNo.Hide();
            }
        }

        private bool CanConfirm()
        {
            // Depends on the enum's numeric order: only modes whose underlying value is at least
            // that of Load pass.
            return _type >= PhoneRequirement.Load;
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the ToolTip, so disposing it releases the tooltip too.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a fixed 400x270 form with the icon at the top, then the message panel and the
        /// address list, with Yes and No on the bottom row. AcceptButton makes Enter click Yes.
        /// btnHidden sits off-screen at tab index 0, so it comes first in tab order.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            btnYes = new ZButton();
            btnNo = new ZButton();
            panelMessage = new Panel();
            lblMessage = new ZLabel();
            btnInfo = new ZButton();
            ToolTip = new ToolTip(components);
            listBoxMailAddresses = new ListBox();
            domainBookIcon = new PictureBox();
            panelMailAddresses = new Panel();
            btnHidden = new Button();
            panelMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)domainBookIcon).BeginInit();
            panelMailAddresses.SuspendLayout();
            SuspendLayout();
            // btnYes
            btnYes.BackColor = System.Drawing.Color.FromArgb(17, 83, 142);
            btnYes.BackgroundColor = System.Drawing.Color.FromArgb(17, 83, 142);
            btnYes.BorderColor = System.Drawing.Color.PaleVioletRed;
            btnYes.BorderRadius = 15;
            btnYes.BorderSize = 0;
            btnYes.FlatStyle = FlatStyle.Flat;
            btnYes.ForeColor = System.Drawing.Color.White;
            btnYes.Location = new System.Drawing.Point(150, 233);
            btnYes.Margin = new Padding(4);
            btnYes.MaximumSize = new System.Drawing.Size(100, 35);
            btnYes.MinimumSize = new System.Drawing.Size(100, 35);
            btnYes.Name = StringTable.CachedString115();
            btnYes.Size = new System.Drawing.Size(100, 35);
            btnYes.TabIndex = 1;
            btnYes.TextColor = System.Drawing.Color.White;
            btnYes.UseVisualStyleBackColor = false;
            btnYes.Click += btnYes_Click;
            // btnNo
            btnNo.BackColor = System.Drawing.Color.White;
            btnNo.BackgroundColor = System.Drawing.Color.White;
            btnNo.BorderColor = System.Drawing.Color.FromArgb(17, 83, 142);
            btnNo.BorderRadius = 15;
            btnNo.BorderSize = 2;
            btnNo.FlatStyle = FlatStyle.Flat;
            btnNo.ForeColor = System.Drawing.Color.FromArgb(17, 83, 142);
            btnNo.Location = new System.Drawing.Point(220, 233);
            btnNo.Margin = new Padding(4);
            btnNo.MaximumSize = new System.Drawing.Size(100, 35);
            btnNo.MinimumSize = new System.Drawing.Size(100, 35);
            btnNo.Name = StringTable.CachedString114();
            btnNo.Size = new System.Drawing.Size(100, 35);
            btnNo.TabIndex = 2;
            btnNo.TextColor = System.Drawing.Color.FromArgb(17, 83, 142);
            btnNo.UseVisualStyleBackColor = false;
            btnNo.Click += btnCancel_Click;
            // panelMessage
            panelMessage.Controls.Add(lblMessage);
            panelMessage.Location = new System.Drawing.Point(10, 86);
            panelMessage.Margin = new Padding(0);
            panelMessage.Name = StringTable.CachedString11();
            panelMessage.Size = new System.Drawing.Size(380, 97);
            panelMessage.TabIndex = 3;
            // lblMessage
            lblMessage.Dock = DockStyle.Fill;
            lblMessage.ForeColor = System.Drawing.Color.FromArgb(17, 83, 142);
            lblMessage.Location = new System.Drawing.Point(0, 0);
            lblMessage.Name = StringTable.CachedString141();
            lblMessage.Size = new System.Drawing.Size(380, 97);
            lblMessage.TabIndex = 0;
            lblMessage.Text = StringTable.CachedString142();
            lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // btnInfo
            btnInfo.BackColor = System.Drawing.Color.FromArgb(17, 83, 142);
            btnInfo.BackgroundColor = System.Drawing.Color.FromArgb(17, 83, 142);
            btnInfo.BorderColor = System.Drawing.Color.PaleVioletRed;
            btnInfo.BorderRadius = 0;
            btnInfo.BorderSize = 0;
            btnInfo.FlatAppearance.BorderSize = 0;
            btnInfo.FlatStyle = FlatStyle.Flat;
            btnInfo.ForeColor = System.Drawing.Color.White;
            btnInfo.Location = new System.Drawing.Point(340, 5);
            btnInfo.Margin = new Padding(0);
            btnInfo.Name = StringTable.CachedString133();
            btnInfo.Size = new System.Drawing.Size(25, 28);
            btnInfo.TabIndex = 5;
            btnInfo.Text = StringTable.CachedString134();
            btnInfo.TextColor = System.Drawing.Color.White;
            btnInfo.UseVisualStyleBackColor = false;
            // listBoxMailAddresses
            listBoxMailAddresses.BorderStyle = BorderStyle.None;
            listBoxMailAddresses.Dock = DockStyle.Fill;
            listBoxMailAddresses.ForeColor = System.Drawing.Color.FromArgb(17, 83, 142);
            listBoxMailAddresses.FormattingEnabled = true;
            listBoxMailAddresses.ItemHeight = 15;
            listBoxMailAddresses.Location = new System.Drawing.Point(0, 0);
            listBoxMailAddresses.Name = StringTable.CachedString126();
            listBoxMailAddresses.SelectionMode = SelectionMode.None;
            listBoxMailAddresses.Size = new System.Drawing.Size(380, 45);
            listBoxMailAddresses.TabIndex = 4;
            listBoxMailAddresses.TabStop = false;
            // domainBookIcon
            domainBookIcon.Location = new System.Drawing.Point(180, 43);
            domainBookIcon.Margin = new Padding(4);
            domainBookIcon.MaximumSize = new System.Drawing.Size(40, 40);
            domainBookIcon.MinimumSize = new System.Drawing.Size(40, 40);
            domainBookIcon.Name = StringTable.CachedString20();
            domainBookIcon.Size = new System.Drawing.Size(40, 40);
            domainBookIcon.TabIndex = 7;
            domainBookIcon.TabStop = false;
            // panelMailAddresses
            panelMailAddresses.Controls.Add(listBoxMailAddresses);
            panelMailAddresses.Location = new System.Drawing.Point(10, 186);
            panelMailAddresses.Name = StringTable.CachedString125();
            panelMailAddresses.Size = new System.Drawing.Size(380, 45);
            panelMailAddresses.TabIndex = 8;
            // btnHidden
            btnHidden.Location = new System.Drawing.Point(-100, -100);
            btnHidden.Name = StringTable.CachedString12();
            btnHidden.Size = new System.Drawing.Size(1, 1);
            btnHidden.TabIndex = 0;
            btnHidden.UseVisualStyleBackColor = true;
            // DomainBookDialog
            AcceptButton = btnYes;
            AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(400, 270);
            CloseButtonDisplayStatus = true;
            Controls.Add(btnHidden);
            Controls.Add(panelMailAddresses);
            Controls.Add(domainBookIcon);
            Controls.Add(btnInfo);
            Controls.Add(panelMessage);
            Controls.Add(btnNo);
            Controls.Add(btnYes);
            Margin = new Padding(0);
            MaximumSize = new System.Drawing.Size(400, 270);
            MinimumSize = new System.Drawing.Size(400, 270);
            Name = StringTable.CachedString143();
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Controls.SetChildIndex(btnYes, 0);
            Controls.SetChildIndex(btnNo, 0);
            Controls.SetChildIndex(panelMessage, 0);
            Controls.SetChildIndex(btnInfo, 0);
            Controls.SetChildIndex(domainBookIcon, 0);
            Controls.SetChildIndex(panelMailAddresses, 0);
            Controls.SetChildIndex(btnHidden, 0);
            panelMessage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)domainBookIcon).EndInit();
            panelMailAddresses.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
