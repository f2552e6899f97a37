/*
 * Shows a fixed-size dialog that lists recipients in a grid. For recipients outside the domain,
 * the user can type a phone number, restore the previous number or delete the row, then confirm
 * with OK or Cancel. The constructor removes duplicate addresses, wires each item's change event,
 * builds the grid and then sets the texts, so counts and banner reflect the deduplicated list.
 * Per-row IsValid flags feed AreFieldsValid, which drives the OK button, the warning strip and the
 * cell borders. AddinType and the sender's NTA flag pick texts, tooltips and validation rules
 * throughout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Adapters;
using App.Strings;
using Autofac;
using SecureSendMail.Dto;
using SecureSendMail.Properties;
using SecureSendMail.Utils;
using SecureSendMail.Utils.Interfaces;
using SecureSendMail.Validators;
using SecureSendMail.Validators.Interfaces;
using GaldeLixControls;
using RegistryKeyUtils = AddinRegistry.RegistryKeyUtils;

namespace SecureSendMail.Forms.Recipient
{
    public class RecipientList : ZForm
    {
        /// <summary>
        /// Deduplicated in the constructor, bound to the grid, and then changed in place by
        /// deletes, undo and validity updates.
        /// </summary>
        public RecipientBindingList<DataGridViewRecipientItem> RecipientBindingList;
        private readonly IPhoneNumberValidator _phoneNumberValidator;
        private readonly IRegistryKeyUtils _registryKeyUtils;
        /// <summary>
        /// Chooses between the NTA-compliant and non-compliant texts and tooltips. In
        /// required-phone mode it also lets an empty phone pass for rows marked compliant with
        /// phone required.
        /// </summary>
        private readonly bool _senderNtaCompliant;

        private System.ComponentModel.IContainer components;
        private ZDataGridView recipientGrid;
        private ZButton cancelButton;
        private ZButton okButton;
        private ZLabel collectivelyTextLabel;
        private ZLabel warningLabel;
        private Panel textPanel;
        private Panel warningPanel;
        private ZButton xButton;
        private Button hiddenFocusButton;
        private Panel bannerPanel;
        private ZLabel NTABanner;
        private ZButton infoButton;
        private ToolTip infoToolTip;
        private ToolTip errorToolTip;
        private ToolTip warningToolTip;
        private PictureBox infoIcon;
        private PictureBox errorIcon;

        public RecipientList(
            RecipientBindingList<DataGridViewRecipientItem> recipients,
            bool senderNtaCompliant,
            IRegistryKeyUtils registryKeyUtils)
        {
            InitializeComponent();
            // InitializeComponent sets CloseButtonDisplayStatus to true, so this override must
            // stay below that call.
            CloseButtonDisplayStatus = false;
            // Starts hidden. SetTexts shows it only for a non-compliant sender when no row carries
            // an NTA error.
            infoIcon.Visible = false;
            _senderNtaCompliant = senderNtaCompliant;
            _registryKeyUtils = registryKeyUtils;
            // The validator is resolved from the Autofac container rather than passed in, so
            // ThisAddIn.MainContainer must be built before this dialog is created.
            _phoneNumberValidator = ThisAddIn.MainContainer.Resolve<IPhoneNumberValidator>();
            // Assigned before deduplicating because DeduplicateAddresses works on this field. The
            // item handlers attached next therefore go only to the items that survive it.
            RecipientBindingList = recipients;

            // Call this to clean up double recipients. 
            DeduplicateAddresses();

            // Attach changed event to each recipient
            foreach (var item in recipients)
            {
                // Any item change recomputes the list-level IsValid through AreFieldsValid.
                item.PropertyChanged += OnPropertyChanged;
            }

            // PopulateGrid sets warningLabel.Text and SetTexts sets the banner text.
            // AdjustErrorIconPositions measures both, so both calls must come before it.
            PopulateGrid();
            SetTexts();
            CenterToParent();

            // buttons
            xButton.Click += XButton_Clicked;
            cancelButton.Click += cancelButton_Click;
            okButton.Click += okButton_Click;

            // Restyles OK whenever Enabled flips, including flips caused by the data binding set
            // up in PopulateGrid.
            okButton.EnabledChanged += OnButtonStateChanged;
            infoIcon.Image = Resources.SecureSendRibbon.infoIcon;
            infoIcon.SizeMode = PictureBoxSizeMode.StretchImage;
            errorIcon.Image = Resources.SecureSendRibbon.infoIcon;
            errorIcon.SizeMode = PictureBoxSizeMode.StretchImage;

            // Runs last because it measures the final banner and warning texts.
            AdjustErrorIconPositions();
        }

        /// <summary>
        /// Picks the banner and the explanatory paragraph. The singular text is used when exactly
        /// one recipient is outside the domain; otherwise the multiple format receives the count,
        /// which also covers zero. Example: four recipients with three outside the domain gives a
        /// count of 3 and the multiple text with 3 inserted.
        /// </summary>
        public void SetTexts()
        {
            if (_senderNtaCompliant)
            {
                // Banner text
                NTABanner.Text = Properties.Resources.NTABannerCompliantText;
                // The compliant banner colour is parsed from an HTML colour string in the string
                // table. The non-compliant branch uses fixed RGB 255,224,192 instead.
                NTABanner.BackColor = ColorTranslator.FromHtml(StringTable.CachedString179());
                // Info text
                if (RecipientBindingList.Count(item => item.IsInDomain == false) == 1)
                {
                    // Optional wording is used only when AddinType is PhoneRequirement.NO; any
                    // other value gets the mandatory wording.
                    collectivelyTextLabel.Text = RegistryKeyUtils.AddinType == PhoneRequirement.NO
                        ? Properties.Resources.PhoneOptionalSingularNTACompliant
                        : Properties.Resources.PhoneMandatorySingularNTACompliant;
                } else {
                    var nonDomainCount = RecipientBindingList.Count(item => item.IsInDomain == false);
                    collectivelyTextLabel.Text = RegistryKeyUtils.AddinType == PhoneRequirement.NO
                        ? string.Format(Properties.Resources.PhoneOptionalMultipleNTACompliant, nonDomainCount)
                        : string.Format(Properties.Resources.PhoneMandatoryMultipleNTACompliant, nonDomainCount);
                }
            } else {
                // An NTAError mark on any row takes precedence over the plain non-compliant text.
                NTABanner.Text = RecipientBindingList.Any(item => item.IsNtaCompliant == (int)RecipientListNtaEnums.NTAError)
                    ? Properties.Resources.NTABannerUnavailableText
                    : Properties.Resources.NTABannerNCompliantText;

                NTABanner.BackColor = Color.FromArgb(255, 224, 192);

                if (RecipientBindingList.Any(item => item.IsNtaCompliant == (int)RecipientListNtaEnums.NTAError))
                {
                    NTABanner.Text = Properties.Resources.NTABannerUnavailableText;
                    
                } else {
                    NTABanner.Text = Properties.Resources.NTABannerNCompliantText;
                    // The info icon appears only when no row has an NTA error; hovering it shows
                    // the NTA info text.
                    infoIcon.Visible = true;
                }
                
                // Same singular/multiple split as the compliant branch, with non-compliant
                // wording.
                if (RecipientBindingList.Count(item => item.IsInDomain == false) == 1)
                {
                    collectivelyTextLabel.Text = RegistryKeyUtils.AddinType == PhoneRequirement.NO
                        ? Properties.Resources.RecipientListOptionalTextSingular
                        : Properties.Resources.RecipientListMandatoryTextSingular;
                }
                else
                {
                    var nonDomainCount = RecipientBindingList.Count(item => item.IsInDomain == false);
                    collectivelyTextLabel.Text = RegistryKeyUtils.AddinType == PhoneRequirement.NO
                        ? string.Format(Properties.Resources.RecipientListOptionalTextMultiple, nonDomainCount)
                        : string.Format(Properties.Resources.RecipientListMandatoryTextMultiple, nonDomainCount);
                }
            }
        }

        /// <summary>
        /// Order matters here. The DataSource must be set before columns are looked up by name,
        /// because the bound columns are generated from it. The three image columns are added
        /// afterwards, so they follow the bound ones.
        /// </summary>
        public void PopulateGrid()
        {
            // Set Name and Text for panel
            Name = StringTable.CachedString180();
            // The caption comes from a string-table format filled with the header text and the
            // current AddinType.
            Text = string.Format(StringTable.CachedString181(), Properties.Resources.PopUpHeaderText, RegistryKeyUtils.AddinType);

            // List-level property changes drive the OK button, the warning label and the error
            // icon together.
            RecipientBindingList.PropertyChanged += RecipientBindingListChangedOnPropertyChanged;

            recipientGrid.DataSource = new BindingSource(RecipientBindingList, null);

            // When the list reports an old/new pair, the old phone number is stored on matching
            // rows so the undo column can restore it. The DataBindings entry that follows ties an
            // OK button property to a list member, so OK follows the list without explicit calls.
            RecipientBindingList.myRecipientOldNew += RecipientBindingListOnMyRecipientOldNew;

            //Data bindings
            okButton.DataBindings.Add(StringTable.CachedString182(), RecipientBindingList,
                StringTable.CachedString183());

            okButton.Text = Properties.Resources.OkButton;
            cancelButton.Text = Properties.Resources.CancelButton;

            // Header texts
            recipientGrid.Columns[StringTable.CachedString184()].HeaderText = Properties.Resources.CollectivelyAddressHeaderText;
            recipientGrid.Columns[StringTable.CachedString185()].HeaderText = Properties.Resources.CollectivelyPhoneNumberHeaderText;

            // Hides five bound columns. Two of them still matter: the CachedString189 column holds
            // the NTA mark that tooltips and icons read, and CachedString183 is also the member
            // the OK button is bound to.
            recipientGrid.Columns[StringTable.CachedString186()].Visible = false;
            recipientGrid.Columns[StringTable.CachedString187()].Visible = false;
            recipientGrid.Columns[StringTable.CachedString188()].Visible = false;
            recipientGrid.Columns[StringTable.CachedString183()].Visible = false;
            recipientGrid.Columns[StringTable.CachedString189()].Visible = false;

            recipientGrid.Columns[StringTable.CachedString184()].ReadOnly = true;
            // Only the phone column is editable; addresses stay read-only.
            recipientGrid.Columns[StringTable.CachedString185()].ReadOnly = false;

            // StandardTab makes Tab leave the grid instead of stepping between cells.
            // ProcessCmdKey additionally swallows Tab while a cell is being edited.
            recipientGrid.StandardTab = true;

            // Header alignment
            recipientGrid.Columns[StringTable.CachedString184()].HeaderCell.Style.Alignment =
                DataGridViewContentAlignment.MiddleLeft;
            recipientGrid.Columns[StringTable.CachedString185()].HeaderCell.Style.Alignment =
                DataGridViewContentAlignment.MiddleLeft;

            // Disabling the selection
            recipientGrid.ShowCellToolTips = true;
            // Selection colours are set equal to the normal colours, so selected cells look
            // unselected.
            recipientGrid.DefaultCellStyle.SelectionBackColor = recipientGrid.DefaultCellStyle.BackColor;
            recipientGrid.DefaultCellStyle.SelectionForeColor = recipientGrid.DefaultCellStyle.ForeColor;

            // Autosize columns
            recipientGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // These handlers clear the current cell when the mouse leaves the grid or clicks empty
            // space, which ends any open edit.
            recipientGrid.MouseUp += RecipientGridDataOnMouseUp;
            recipientGrid.MouseLeave += RecipientGridDataOnMouseLeave;

            // Cell tooltips
            this.recipientGrid.CellToolTipTextNeeded += OnCellToolTipTextNeeded;

            // Columns stay fixed because GridDataBindingComplete sets their proportions through
            // FillWeight.
            recipientGrid.AllowUserToResizeColumns = false;

            //Mouse Move events
            recipientGrid.CellMouseMove += OnCellMouseOver;
            recipientGrid.CellMouseLeave += OnCellMouseLeave;

            // Create DataGridViewImageColumn for Icon 1
            var iconColumn1 = new DataGridViewImageColumn();
            // NTA status column. Its cells start empty and get a per-row icon and tooltip in
            // GridDataBindingComplete.
            iconColumn1.Name = StringTable.CachedString190();
            iconColumn1.HeaderText = Properties.Resources.CollectivelyNtaHeaderText;
            recipientGrid.Columns.Add(iconColumn1);
            recipientGrid.Columns[StringTable.CachedString190()].HeaderCell.Style.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            

            // Create DataGridViewImageColumn for Icon 2
            var iconColumn2 = new DataGridViewImageColumn();
            iconColumn2.Name = StringTable.CachedString191();
            iconColumn2.HeaderText = Properties.Resources.CollectivelyUndoHeaderText;
            // The column-level Image gives every row the same undo icon; clicks on it are handled
            // in RecipientGridOnCellClick.
            iconColumn2.Image = Resources.SecureSendRibbon.undoIcon;
            recipientGrid.Columns.Add(iconColumn2);
            recipientGrid.Columns[StringTable.CachedString191()].HeaderCell.Style.Alignment =
                DataGridViewContentAlignment.MiddleCenter;

            // Create DataGridViewImageColumn for Icon 3
            var iconColumn3 = new DataGridViewImageColumn();
            iconColumn3.Name = StringTable.CachedString192();
            iconColumn3.HeaderText = Properties.Resources.CollectivelyDeleteHeaderText;
            iconColumn3.Image = Resources.SecureSendRibbon.deleteIcon;
            recipientGrid.Columns.Add(iconColumn3);
            recipientGrid.Columns[StringTable.CachedString192()].HeaderCell.Style.Alignment =
                DataGridViewContentAlignment.MiddleCenter;

            // Phone number not valid warning
            warningLabel.Visible = false;
            // The warning strip and its icon start hidden. The validity handlers show them once
            // any row is invalid.
            errorIcon.Visible = false;
            warningLabel.Text = Properties.Resources.PhoneNumberFormatIsInvalidText;

            // Re-validates a row each time a cell edit ends.
            recipientGrid.CellEndEdit += PhoneNumberCellEndEdit;

            // Initial row validity and NTA icons are set when binding completes, not in this
            // method.
            recipientGrid.DataBindingComplete += GridDataBindingComplete;
            recipientGrid.AutoResizeColumns();

            // Delete and undo clicks
            recipientGrid.CellClick += RecipientGridOnCellClick;

            // EditOnEnter opens the editor as soon as a cell gets focus, so a single click on a
            // phone cell starts typing.
            recipientGrid.EditMode = DataGridViewEditMode.EditOnEnter;
            // Draws custom validity borders for one column.
            recipientGrid.CellPainting += GridDataDataOnCellPainting;

            Title = Properties.Resources.PopUpHeaderText;

            // Information dropdown / tooltip
            infoToolTip.ToolTipTitle = Properties.Resources.InformationPopUpTitle;
            infoToolTip.ToolTipIcon = ToolTipIcon.Info;
            infoButton.MouseHover += showInfoToolTip;
            infoButton.MouseLeave += hideInfoToolTip;
            // The info button is shown only in optional-phone mode.
            infoButton.Visible = RegistryKeyUtils.AddinType == PhoneRequirement.NO;

            // Warning Tooltip
            warningToolTip.ToolTipTitle = Properties.Resources.InformationPopUpTitle;
            // The banner's info icon shows the NTA warning tooltip on hover.
            infoIcon.MouseHover += showWarningToolTip;
            infoIcon.MouseLeave += hideWarningToolTip;

            // Error Tooltip
            errorToolTip.ToolTipTitle = Properties.Resources.InformationPopUpTitle;
            errorIcon.MouseHover += showErrorToolToolTip;
            errorIcon.MouseLeave += hideErrorToolTip;
        }

        /// <summary>
        /// Returning true marks Tab as handled, so focus stays in the open cell editor. Outside
        /// editing, Tab falls through to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Swallow TAB while a grid cell is being edited
            if (keyData == Keys.Tab && recipientGrid.EditingControl != null)
                return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// A disabled OK gets a grey fill and a 2-pixel dark border. Re-enabling restores the blue
        /// fill and border colour but keeps whatever BorderSize was last set.
        /// </summary>
        private void OnButtonStateChanged(object sender, EventArgs e)
        {
            if (!okButton.Enabled)
            {
                okButton.BackColor = Color.LightGray;
                okButton.BackgroundColor = Color.LightGray;
                okButton.BorderColor = Color.DarkGray;
                okButton.BorderSize = 2;
            } else
            {
                okButton.BackColor = Color.FromArgb(17, 83, 142);
                okButton.BackgroundColor = Color.FromArgb(17, 83, 142);
                okButton.BorderColor = Color.FromArgb(17, 83, 142);
            }
        }

        /// <summary>
        /// Keeps the first item per Address in first-seen order: a, b, a, c becomes a, b, c. ToList
        /// must run before Clear. Without it, the deferred query would read the emptied list and
        /// nothing would be re-added.
        /// </summary>
        private void DeduplicateAddresses()
        {
            // Remove duplicate addresses
            var groupedByAddress = RecipientBindingList.GroupBy(item => item.Address);
            var uniqueInstances = groupedByAddress.Select(group => group.First()).ToList();
            
            RecipientBindingList.Clear();
            foreach (var item in uniqueInstances)
            {
                RecipientBindingList.Add(item);
            }
        }

        /// <summary>
        /// Writes the old item's phone number into OldPhoneNumber on every row sharing its address.
        /// This value is what the undo column restores.
        /// </summary>
        private void RecipientBindingListOnMyRecipientOldNew(DataGridViewRecipientItem oldItem, DataGridViewRecipientItem newItem)
        {
            foreach (var item in RecipientBindingList)
            {
                if (item.Address == oldItem.Address)
                {
                    item.OldPhoneNumber = oldItem.PhoneNumber;
                }
            }
        }

        /// <summary>
        /// The title-bar X closes with Cancel, the same as the Cancel button.
        /// </summary>
        private void XButton_Clicked(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Any item property change recomputes the list-level IsValid from all rows.
        /// </summary>
        private void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            RecipientBindingList.IsValid = AreFieldsValid();
        }

        /// <summary>
        /// Places each icon just past the right end of its centred text. Example: form Width 500,
        /// banner 480 wide, text 300 wide gives x = 10 + 240 + 150 = 400. The text runs from 90 to
        /// 390 inside the panel, so the icon sits 10 pixels beyond it.
        /// </summary>
        private void AdjustErrorIconPositions()
        {
            // Calculate the position for the error icon based on the measured text size
            var bannerTextSize = TextRenderer.MeasureText(NTABanner.Text, NTABanner.Font);
            var warningTextSize = TextRenderer.MeasureText(warningLabel.Text, warningLabel.Font);

            infoIcon.Location = new Point(
                (Width - NTABanner.Width) / 2 + NTABanner.Width / 2 + bannerTextSize.Width / 2, infoIcon.Location.Y);

            errorIcon.Location = new Point(
                (Width - warningLabel.Width) / 2 + warningLabel.Width / 2 + warningTextSize.Width / 2,
                errorIcon.Location.Y);
        }

        private void hideWarningToolTip(object sender, EventArgs e)
        {
            // This handler is attached only to infoIcon, so the cast to Control holds.
            var control = (Control)sender;
            warningToolTip.Hide(control);
        }

        private void showWarningToolTip(object sender, EventArgs e)
        {
            var control = (Control)sender;
            // The resource is a format string that receives Environment.NewLine as its argument.
            // The tooltip is offset 30,15 from the control.
            warningToolTip.Show(string.Format(Properties.Resources.NTAInfoHoverText, Environment.NewLine), control, 30, 15);
        }

        private void hideErrorToolTip(object sender, EventArgs e)
        {
            var control = (Control)sender;
            errorToolTip.Hide(control);
        }

        private void showErrorToolToolTip(object sender, EventArgs e)
        {
            var control = (Control)sender;
            // Same pattern as the warning tooltip, shown for the error icon beside the
            // invalid-phone warning.
            errorToolTip.Show(string.Format(Properties.Resources.WarningButtonHoverText, Environment.NewLine), control, 30, 15);
        }

        private void hideInfoToolTip(object sender, EventArgs e)
        {
            var control = (Control)sender;
            infoToolTip.Hide(control);
        }

        private void showInfoToolTip(object sender, EventArgs e)
        {
            var control = (Control)sender;
            // The wording depends on the sender's NTA state, and the tooltip is offset 55,35 from
            // the button.
            if (_senderNtaCompliant)
            {
                infoToolTip.Show(string.Format(Properties.Resources.RecipientListInfoButtonTextNTACompliant, Environment.NewLine), control, 55, 35);
            } else
            {
                infoToolTip.Show(string.Format(Properties.Resources.RecipientListInfoButtonTextNNTACompliant, Environment.NewLine), control, 55, 35);
            }
        }

        /// <summary>
        /// Clearing CurrentCell ends any open edit, and Refresh repaints the custom borders without
        /// a focused cell.
        /// </summary>
        private void RecipientGridDataOnMouseLeave(object sender, EventArgs e)
        {
            recipientGrid.ClearSelection();
            recipientGrid.CurrentCell = null;
            recipientGrid.Refresh();
        }

        private void RecipientGridDataOnMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            // Only left clicks on empty grid area (hit type None) clear the selection. Clicks on
            // cells or headers keep their normal behaviour.
            var hitTestInfo = recipientGrid.HitTest(e.X, e.Y);
            if (hitTestInfo.Type != DataGridViewHitTestType.None) return;

            recipientGrid.ClearSelection();
            recipientGrid.CurrentCell = null;
            recipientGrid.Refresh();
        }

        /*********EVENT********/

        private void RecipientBindingListChangedOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            //Check validity for all grid rows
            okButton.Enabled = AreFieldsValid();
            // Each AreFieldsValid call walks the whole list, so a change costs three passes.
            warningLabel.Visible = !AreFieldsValid();
            errorIcon.Visible = !AreFieldsValid();
        }

        private void OnCellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            // Sets fixed tooltips for the delete and undo columns.
            if (e.ColumnIndex == recipientGrid.Columns[StringTable.CachedString192()].Index)
            {
                e.ToolTipText = Properties.Resources.CollectivelyDeleteIconToolTip;
            }
            if (e.ColumnIndex == recipientGrid.Columns[StringTable.CachedString191()].Index)
            {
                e.ToolTipText = Properties.Resources.CollectivelyUndoIconToolTIp;
            }
            // The row bounds check comes before reading the hidden mark cell, because header cells
            // report row index -1. When the mark matches the string-table value, the phone cell
            // gets a string-table tooltip.
            if (e.ColumnIndex == recipientGrid.Columns[StringTable.CachedString185()].Index
                && e.RowIndex >= 0 && e.RowIndex < recipientGrid.Rows.Count && String.Equals(recipientGrid.Rows[e.RowIndex].Cells[StringTable.CachedString189()].Value.ToString(),
                    StringTable.CachedString193()))
            {
                e.ToolTipText = StringTable.CachedString194();
            }
        }

        /// <summary>
        /// Header cells have row index -1; with AllowUserToAddRows off, NewRowIndex is -1 as well.
        /// Only the delete and undo cells get the light grey hover highlight.
        /// </summary>
        private void OnCellMouseOver(object sender, DataGridViewCellMouseEventArgs e)
        {
            //Ignores the new row and the header. Highlights the delete / undo cells when they are hovered on.
            if (e.RowIndex == recipientGrid.NewRowIndex || e.RowIndex < 0) return;
            if (e.ColumnIndex == recipientGrid.Columns[StringTable.CachedString192()].Index)
            {
                recipientGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.LightGray;
            }
            if (e.ColumnIndex == recipientGrid.Columns[StringTable.CachedString191()].Index)
            {
                recipientGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.LightGray;
            }
        }

        /// <summary>
        /// Restores white on the same two columns so the hover highlight does not stick.
        /// </summary>
        private void OnCellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            //Does the same when the mouse leaves the cell, to restore the default back color. 
            if (e.RowIndex == recipientGrid.NewRowIndex || e.RowIndex < 0) return;
            if (e.ColumnIndex == recipientGrid.Columns[StringTable.CachedString192()].Index)
            {
                recipientGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.White;
            }
            if (e.ColumnIndex == recipientGrid.Columns[StringTable.CachedString191()].Index)
            {
                recipientGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.White;
            }
        }

        /// <summary>
        /// The delete and undo columns have different indexes, so at most one branch runs per
        /// click. The undo branch therefore never reads a row index shifted by RemoveAt.
        /// </summary>
        private void RecipientGridOnCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == recipientGrid.NewRowIndex || e.RowIndex < 0) return;

            //Remove direct from the binding list. 
            if (e.ColumnIndex == recipientGrid.Columns[StringTable.CachedString192()].Index)
            {
                // Removing from the bound list drops the grid row. Validity is recomputed because
                // the removed row may have been the only invalid one.
                RecipientBindingList.RemoveAt(e.RowIndex);
                okButton.Enabled = AreFieldsValid();
                warningLabel.Visible = !AreFieldsValid();
                errorIcon.Visible = !AreFieldsValid();
                recipientGrid.Refresh();
            }

            //Restore old phone number value in binding list
            //Only update the cell row if outside domain, and there is an actual change to the phone number. 
            if (e.ColumnIndex == recipientGrid.Columns[StringTable.CachedString191()].Index &&
                !RecipientBindingList[e.RowIndex].IsInDomain &&
                RecipientBindingList[e.RowIndex].PhoneNumber != RecipientBindingList[e.RowIndex].OldPhoneNumber)
            {
                // Undo applies only to rows outside the domain whose number actually differs. The
                // restored number is not passed to the phone validator; only an empty number in
                // required mode makes the row invalid.
                RecipientBindingList[e.RowIndex].PhoneNumber = RecipientBindingList[e.RowIndex].OldPhoneNumber;

                if (RegistryKeyUtils.AddinType == PhoneRequirement.YES && RecipientBindingList[e.RowIndex].PhoneNumber == string.Empty)
                {
                    RecipientBindingList[e.RowIndex].IsValid = false;
                    okButton.Enabled = AreFieldsValid();
                    warningLabel.Visible = !AreFieldsValid();
                    errorIcon.Visible = !AreFieldsValid();
                }
                else
                {
                    RecipientBindingList[e.RowIndex].IsValid = true;
                    okButton.Enabled = AreFieldsValid();
                    warningLabel.Visible = !AreFieldsValid();
                    errorIcon.Visible = !AreFieldsValid();
                }
            }
            recipientGrid.Refresh();
        }

        /// <summary>
        /// A null cell value leaves IsValid untouched. In required mode an empty value fails. A
        /// non-empty value fails only if IsPhoneNumber rejects it, so in optional mode an empty
        /// cell passes.
        /// </summary>
        private void PhoneNumberCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            //Grab the phone cell
            var phoneCellValue = recipientGrid.Rows[e.RowIndex].Cells[StringTable.CachedString185()].Value;

            if (phoneCellValue != null)
            {
                //Grab the input value
                var phoneNumber = recipientGrid.Rows[e.RowIndex].Cells[StringTable.CachedString185()].Value
                    .ToString();

                if (RegistryKeyUtils.AddinType == PhoneRequirement.YES && string.IsNullOrEmpty(phoneNumber))
                {
                    // The empty-in-required check runs first and returns early, so the format
                    // check below only sees non-empty input or optional mode.
                    RecipientBindingList[e.RowIndex].IsValid = false;
                    return;
                }

                //If the input value is not empty, and not a valid phone number, it's false
                if (!string.IsNullOrEmpty(phoneNumber) && !_phoneNumberValidator.IsPhoneNumber(phoneNumber))
                {
                    RecipientBindingList[e.RowIndex].IsValid = false;
                    return;
                }

                RecipientBindingList[e.RowIndex].IsValid = true;
            }
        }

        //Check if all are valid.
        private bool AreFieldsValid()
        {
            // All returns true on an empty list, so deleting every recipient leaves OK enabled.
            return RecipientBindingList.All(item => item.IsValid);
        }

        //Runs when the data binding is complete
        private void GridDataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            //Iterate all grid view rows
            foreach (DataGridViewRow row in recipientGrid.Rows)
            {
                // Reads the phone cell and the hidden NTA mark of each row as strings for the
                // checks below.
                var isPhoneCellEmpty = string.IsNullOrEmpty(row.Cells[StringTable.CachedString185()].Value.ToString());
                var ntaMark = row.Cells[StringTable.CachedString189()].Value.ToString();

                
                // In required mode a row is valid in two cases: its number passes the validator,
                // or its phone is empty, its mark is IsNTACompliantPhoneRequired and the sender is
                // compliant. Anything else is invalid, including a non-empty number the validator
                // rejects.
                if (RegistryKeyUtils.AddinType == PhoneRequirement.YES)
                {
                    if (!isPhoneCellEmpty && _phoneNumberValidator.IsPhoneNumber(row.Cells[StringTable.CachedString185()].Value
                        .ToString()))
                    {
                        RecipientBindingList[row.Index].IsValid = true;
                    }
                    else if (isPhoneCellEmpty &&
                             String.Equals(ntaMark, ((int)RecipientListNtaEnums.IsNTACompliantPhoneRequired).ToString()) && _senderNtaCompliant)
                    {
                        RecipientBindingList[row.Index].IsValid = true;
                    }
                    else
                    {
                        RecipientBindingList[row.Index].IsValid = false;
                    }
                }
                else if (RegistryKeyUtils.AddinType == PhoneRequirement.NO)
                {
                    // In optional mode only the list-level flag is set; row flags keep their
                    // current values.
                    RecipientBindingList.IsValid = true;
                }

                // Marks are compared as the decimal strings of the RecipientListNtaEnums values,
                // because the cell value is turned into text with ToString.
                var ntaIconCell = (DataGridViewImageCell)row.Cells[StringTable.CachedString190()];

                // Non-compliant and compliant-without-phone rows both get the non-compliant icon.
                // The next check then only swaps the tooltip for the compliant-without-phone case.
                if (String.Equals(ntaMark, ((int)RecipientListNtaEnums.IsNTANon_Compliant).ToString()) ||
                	String.Equals(ntaMark, ((int)RecipientListNtaEnums.IsNTACompliantNoPhoneRequired).ToString()))
                {
                    ntaIconCell.Value = Resources.SecureSendRibbon.NTANonCompliantIcon;
                    ntaIconCell.ToolTipText = Properties.Resources.RecipientNotNTACompliantHoverText;
                }

                if (String.Equals(ntaMark, ((int)RecipientListNtaEnums.IsNTACompliantNoPhoneRequired).ToString()))
                {
                    ntaIconCell.ToolTipText = StringTable.CachedString195();
                }
                else if (String.Equals(ntaMark,
                    ((int)RecipientListNtaEnums.IsNTACompliantPhoneRequired).ToString()))
                {
                    // Rows compliant with phone required get the compliant icon; NTAError rows get
                    // the error icon. Rows with any other mark keep an empty icon cell.
                    ntaIconCell.Value = Resources.SecureSendRibbon.NTACompliantIcon;
                    ntaIconCell.ToolTipText = Properties.Resources.RecipientNTACompliantHoverText;
                }
                else if (String.Equals(ntaMark, ((int)RecipientListNtaEnums.NTAError).ToString()))
                {
                    ntaIconCell.Value = Resources.SecureSendRibbon.NTAErrorIcon;
                    ntaIconCell.ToolTipText = Properties.Resources.NTAUnvailableHoverText;
                }
            }

            //Set sizing for each column 
            if (_registryKeyUtils.GetLanguageRegistryValue() == StringTable.CachedString196())
            {
                // Chosen when the language registry value equals the string-table value. In Fill
                // mode widths follow each column's share of the weights. This set sums to 90, so
                // the address column gets 38/90 of the width.
                recipientGrid.Columns[StringTable.CachedString184()].FillWeight = 38;
                recipientGrid.Columns[StringTable.CachedString185()].FillWeight = 25;
                recipientGrid.Columns[StringTable.CachedString190()].FillWeight = 7;
                recipientGrid.Columns[StringTable.CachedString192()].FillWeight = 10;
                recipientGrid.Columns[StringTable.CachedString191()].FillWeight = 10;
            }
            else
            {
                // This set sums to 100, so the address column gets 34% while delete and undo get
                // 18% and 17%, roughly twice their share in the first set.
                recipientGrid.Columns[StringTable.CachedString184()].FillWeight = 34;
                recipientGrid.Columns[StringTable.CachedString185()].FillWeight = 23;
                recipientGrid.Columns[StringTable.CachedString190()].FillWeight = 8;
                recipientGrid.Columns[StringTable.CachedString192()].FillWeight = 18;
                recipientGrid.Columns[StringTable.CachedString191()].FillWeight = 17;
            }
        }

        /// <summary>
        /// Applies only to the column at index 4 and to data rows. The single &amp; evaluates both
        /// comparisons, which have no side effects.
        /// </summary>
        private void GridDataDataOnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex == 4 & e.RowIndex > -1)
            {
                using (var validPen = new Pen(Color.SeaGreen, 2))
                using (var invalidPen = new Pen(Color.Red, 2))
                {
                    // In optional mode an empty phone keeps default painting with no border. Rows
                    // inside the domain also paint normally.
                    if (RegistryKeyUtils.AddinType == PhoneRequirement.NO &&
                        string.IsNullOrEmpty(RecipientBindingList[e.RowIndex].PhoneNumber))
                        return;


                    if (RecipientBindingList[e.RowIndex].IsValid == false &&
                        RecipientBindingList[e.RowIndex].IsInDomain != true)
                    {
                        // Paints every part except Border, then draws a 2-pixel rectangle inset
                        // one pixel top and bottom. Setting Handled to true stops the grid from
                        // painting over it. Example: a cell at 0,0 sized 100x22 gets a rectangle
                        // at 0,1 sized 99x20.
                        e.Paint(e.ClipBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.ContentBackground |
                                              DataGridViewPaintParts.ContentForeground |
                                              DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.Focus |
                                              DataGridViewPaintParts.SelectionBackground);
                        e.Graphics.DrawRectangle(invalidPen,
                            new Rectangle(e.CellBounds.Left, e.CellBounds.Top + 1, e.CellBounds.Width - 1,
                                e.CellBounds.Height - 2));
                        e.Handled = true;

                    }

                    // Mutually exclusive with the red branch on IsValid. Green also requires a
                    // non-empty phone, so a valid empty row gets no border.
                    if (RecipientBindingList[e.RowIndex].IsValid && RecipientBindingList[e.RowIndex].IsInDomain != true &&
                        !string.IsNullOrEmpty(RecipientBindingList[e.RowIndex].PhoneNumber))
                    {
                        e.Paint(e.ClipBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.ContentBackground |
                                              DataGridViewPaintParts.ContentForeground |
                                              DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.Focus |
                                              DataGridViewPaintParts.SelectionBackground);
                        e.Graphics.DrawRectangle(validPen,
                            new Rectangle(e.CellBounds.Left, e.CellBounds.Top + 1, e.CellBounds.Width - 1,
                                e.CellBounds.Height - 2));
                        e.Handled = true;
                    }
                }
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // OK only sets DialogResult and closes. The caller reads the edited
            // RecipientBindingList afterwards.
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // The three tooltips were created with the components container, so they are released
            // here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places every control. BeginInit and SuspendLayout batch the setup and are
        /// matched by EndInit and ResumeLayout at the end. The SetChildIndex calls move each
        /// control to the front in turn, so infoButton ends up topmost. The form is fixed at
        /// 500x465 because its minimum and maximum sizes are equal. AcceptButton makes Enter
        /// trigger OK. hiddenFocusButton sits off-screen at -100,-100 with tab index 0, so it takes
        /// the first tab position.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var columnHeadersCellStyle = new DataGridViewCellStyle();
            var defaultCellStyle = new DataGridViewCellStyle();
            recipientGrid = new ZDataGridView();
            cancelButton = new ZButton();
            okButton = new ZButton();
            collectivelyTextLabel = new ZLabel();
            warningLabel = new ZLabel();
            textPanel = new Panel();
            warningPanel = new Panel();
            errorIcon = new PictureBox();
            xButton = new ZButton();
            hiddenFocusButton = new Button();
            bannerPanel = new Panel();
            infoIcon = new PictureBox();
            NTABanner = new ZLabel();
            infoButton = new ZButton();
            infoToolTip = new ToolTip(components);
            errorToolTip = new ToolTip(components);
            warningToolTip = new ToolTip(components);
            ((ISupportInitialize)recipientGrid).BeginInit();
            textPanel.SuspendLayout();
            warningPanel.SuspendLayout();
            ((ISupportInitialize)errorIcon).BeginInit();
            bannerPanel.SuspendLayout();
            ((ISupportInitialize)infoIcon).BeginInit();
            SuspendLayout();
            // 
            // recipientGrid
            // 
            recipientGrid.AllowUserToAddRows = false;
            recipientGrid.AllowUserToResizeColumns = false;
            recipientGrid.AllowUserToResizeRows = false;
            recipientGrid.BackgroundColor = Color.White;
            recipientGrid.BorderStyle = BorderStyle.Fixed3D;
            recipientGrid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            columnHeadersCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            columnHeadersCellStyle.BackColor = Color.FromArgb(224, 224, 224);
            columnHeadersCellStyle.Font = new Font(StringTable.CachedString197(), 8.75f);
            columnHeadersCellStyle.ForeColor = Color.Black;
            columnHeadersCellStyle.SelectionBackColor = Color.FromArgb(224, 224, 224);
            columnHeadersCellStyle.SelectionForeColor = Color.Black;
            columnHeadersCellStyle.WrapMode = DataGridViewTriState.True;
            recipientGrid.ColumnHeadersDefaultCellStyle = columnHeadersCellStyle;
            recipientGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = SystemColors.Window;
            defaultCellStyle.Font = new Font(StringTable.CachedString197(), 8.75f);
            defaultCellStyle.ForeColor = SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = SystemColors.Window;
            defaultCellStyle.SelectionForeColor = SystemColors.ControlText;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            recipientGrid.DefaultCellStyle = defaultCellStyle;
            recipientGrid.EnableHeadersVisualStyles = false;
            recipientGrid.GridColor = Color.LightGray;
            recipientGrid.Location = new Point(9, 209);
            recipientGrid.Margin = new Padding(0);
            recipientGrid.Name = StringTable.CachedString198();
            recipientGrid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            recipientGrid.RowHeadersVisible = false;
            recipientGrid.RowHeadersWidth = 51;
            recipientGrid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            recipientGrid.Size = new Size(481, 216);
            recipientGrid.TabIndex = 2;
            recipientGrid.TabStop = false;
            // 
            // cancelButton
            // 
            cancelButton.BackColor = Color.White;
            cancelButton.BackgroundColor = Color.White;
            cancelButton.BorderColor = Color.FromArgb(17, 83, 142);
            cancelButton.BorderRadius = 15;
            cancelButton.BorderSize = 2;
            cancelButton.FlatStyle = FlatStyle.Flat;
            cancelButton.ForeColor = Color.FromArgb(17, 83, 142);
            cancelButton.Location = new Point(280, 427);
            cancelButton.Margin = new Padding(5);
            cancelButton.MaximumSize = new Size(120, 35);
            cancelButton.MinimumSize = new Size(120, 35);
            cancelButton.Name = StringTable.CachedString53();
            cancelButton.Size = new Size(120, 35);
            cancelButton.TabIndex = 2;
            cancelButton.TextColor = Color.FromArgb(17, 83, 142);
            cancelButton.UseVisualStyleBackColor = false;
            // 
            // okButton
            // 
            okButton.BackColor = Color.FromArgb(17, 83, 142);
            okButton.BackgroundColor = Color.FromArgb(17, 83, 142);
            okButton.BorderColor = Color.FromArgb(17, 83, 142);
            okButton.BorderRadius = 15;
            okButton.BorderSize = 0;
            okButton.FlatStyle = FlatStyle.Flat;
            okButton.ForeColor = Color.White;
            okButton.Location = new Point(100, 427);
            okButton.Margin = new Padding(5);
            okButton.MaximumSize = new Size(120, 35);
            okButton.MinimumSize = new Size(120, 35);
            okButton.Name = StringTable.CachedString18();
            okButton.Size = new Size(120, 35);
            okButton.TabIndex = 1;
            okButton.TextColor = Color.White;
            okButton.UseVisualStyleBackColor = false;
            // 
            // collectivelyTextLabel
            // 
            collectivelyTextLabel.Dock = DockStyle.Fill;
            collectivelyTextLabel.ForeColor = Color.FromArgb(17, 83, 142);
            collectivelyTextLabel.Location = new Point(0, 0);
            collectivelyTextLabel.Margin = new Padding(0);
            collectivelyTextLabel.Name = StringTable.CachedString199();
            collectivelyTextLabel.Size = new Size(480, 104);
            collectivelyTextLabel.TabIndex = 3;
            collectivelyTextLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // warningLabel
            // 
            warningLabel.BackColor = Color.FromArgb(255, 224, 192);
            warningLabel.Dock = DockStyle.Fill;
            warningLabel.Font = new Font(StringTable.CachedString197(), 8.75f);
            warningLabel.ForeColor = Color.Black;
            warningLabel.Location = new Point(0, 0);
            warningLabel.Margin = new Padding(0);
            warningLabel.Name = StringTable.CachedString200();
            warningLabel.Size = new Size(480, 27);
            warningLabel.TabIndex = 4;
            warningLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // textPanel
            // 
            textPanel.Controls.Add(collectivelyTextLabel);
            textPanel.Location = new Point(10, 44);
            textPanel.Name = StringTable.CachedString11();
            textPanel.Size = new Size(480, 104);
            textPanel.TabIndex = 5;
            // 
            // warningPanel
            // 
            warningPanel.Controls.Add(errorIcon);
            warningPanel.Controls.Add(warningLabel);
            warningPanel.Location = new Point(10, 150);
            warningPanel.Margin = new Padding(0);
            warningPanel.Name = StringTable.CachedString55();
            warningPanel.Size = new Size(480, 27);
            warningPanel.TabIndex = 6;
            // 
            // errorIcon
            // 
            errorIcon.BackColor = Color.FromArgb(255, 224, 192);
            errorIcon.Font = new Font(StringTable.CachedString197(), 8.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            errorIcon.ForeColor = Color.Black;
            errorIcon.Location = new Point(437, 3);
            errorIcon.Name = StringTable.CachedString201();
            errorIcon.Size = new Size(22, 22);
            errorIcon.TabIndex = 5;
            errorIcon.TabStop = false;
            // 
            // xButton
            // 
            xButton.BackColor = Color.FromArgb(17, 83, 142);
            xButton.BackgroundColor = Color.FromArgb(17, 83, 142);
            xButton.BorderColor = Color.PaleVioletRed;
            xButton.BorderRadius = 0;
            xButton.BorderSize = 0;
            xButton.FlatAppearance.BorderSize = 0;
            xButton.FlatStyle = FlatStyle.Flat;
            xButton.ForeColor = Color.White;
            xButton.Location = new Point(470, 5);
            xButton.MaximumSize = new Size(25, 25);
            xButton.MinimumSize = new Size(25, 25);
            xButton.Name = StringTable.CachedString202();
            xButton.Size = new Size(25, 25);
            xButton.TabIndex = 4;
            xButton.Text = StringTable.CachedString203();
            xButton.TextColor = Color.White;
            xButton.UseVisualStyleBackColor = false;
            // 
            // hiddenFocusButton
            // 
            hiddenFocusButton.Location = new Point(-100, -100);
            hiddenFocusButton.Name = StringTable.CachedString12();
            hiddenFocusButton.Size = new Size(1, 1);
            hiddenFocusButton.TabIndex = 0;
            hiddenFocusButton.UseVisualStyleBackColor = true;
            // 
            // bannerPanel
            // 
            bannerPanel.Controls.Add(infoIcon);
            bannerPanel.Controls.Add(NTABanner);
            bannerPanel.Location = new Point(10, 179);
            bannerPanel.Name = StringTable.CachedString125();
            bannerPanel.Size = new Size(480, 27);
            bannerPanel.TabIndex = 12;
            // 
            // infoIcon
            // 
            infoIcon.BackColor = Color.FromArgb(255, 224, 192);
            infoIcon.Font = new Font(StringTable.CachedString197(), 8.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            infoIcon.ForeColor = Color.Black;
            infoIcon.Location = new Point(388, 3);
            infoIcon.Margin = new Padding(0);
            infoIcon.Name = StringTable.CachedString204();
            infoIcon.Size = new Size(22, 22);
            infoIcon.TabIndex = 6;
            infoIcon.TabStop = false;
            // 
            // NTABanner
            // 
            NTABanner.BackColor = Color.FromArgb(255, 224, 192);
            NTABanner.Dock = DockStyle.Fill;
            NTABanner.ForeColor = Color.Black;
            NTABanner.Location = new Point(0, 0);
            NTABanner.Name = StringTable.CachedString205();
            NTABanner.Size = new Size(480, 27);
            NTABanner.TabIndex = 0;
            NTABanner.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // infoButton
            // 
            infoButton.BackColor = Color.FromArgb(17, 83, 142);
            infoButton.BackgroundColor = Color.FromArgb(17, 83, 142);
            infoButton.BorderColor = Color.PaleVioletRed;
            infoButton.BorderRadius = 0;
            infoButton.BorderSize = 0;
            infoButton.FlatAppearance.BorderSize = 0;
            infoButton.FlatStyle = FlatStyle.Flat;
            infoButton.ForeColor = Color.White;
            infoButton.Location = new Point(442, 5);
            infoButton.Margin = new Padding(0);
            infoButton.Name = StringTable.CachedString133();
            infoButton.Size = new Size(25, 25);
            infoButton.TabIndex = 3;
            infoButton.Text = StringTable.CachedString134();
            infoButton.TextColor = Color.White;
            infoButton.UseVisualStyleBackColor = false;
            // 
            // RecipientList
            // 
            AcceptButton = okButton;
            AutoScaleDimensions = new SizeF(7f, 15f);
            this.BackColor = Color.White;
            ClientSize = new Size(500, 465);
            CloseButtonDisplayStatus = true;
            Controls.Add(infoButton);
            Controls.Add(bannerPanel);
            Controls.Add(hiddenFocusButton);
            Controls.Add(xButton);
            Controls.Add(warningPanel);
            Controls.Add(textPanel);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            Controls.Add(recipientGrid);
            Margin = new Padding(5);
            this.MaximumSize = new Size(500, 465);
            this.MinimumSize = new Size(500, 465);
            Name = StringTable.CachedString180();
            StartPosition = FormStartPosition.CenterParent;
            Controls.SetChildIndex(recipientGrid, 0);
            Controls.SetChildIndex(cancelButton, 0);
            Controls.SetChildIndex(okButton, 0);
            Controls.SetChildIndex(textPanel, 0);
            Controls.SetChildIndex(warningPanel, 0);
            Controls.SetChildIndex(xButton, 0);
            Controls.SetChildIndex(hiddenFocusButton, 0);
            Controls.SetChildIndex(bannerPanel, 0);
            Controls.SetChildIndex(infoButton, 0);
            ((ISupportInitialize)recipientGrid).EndInit();
            textPanel.ResumeLayout(false);
            warningPanel.ResumeLayout(false);
            ((ISupportInitialize)errorIcon).EndInit();
            bannerPanel.ResumeLayout(false);
            ((ISupportInitialize)infoIcon).EndInit();
            ResumeLayout(false);
        }
    }
}
