using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using App.Strings;
using Autofac;
using SecureSendMail.Dto;
using SecureSendMail.Forms.Recipient;
using SecureSendMail.Validators;
using SecureSendMail.Validators.Interfaces;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace SecureSendMail.Tests
{
    public class PhoneNumberTests
    {
        private static IPhoneNumberValidator Validator => ThisAddIn.MainContainer.Resolve<IPhoneNumberValidator>();

        /// <summary>
        /// Mandatory (4) and optional (3) mode: the outside recipients are listed with the number
        /// from the contacts and their NTA marks under the compliant sender's banner; a malformed
        /// number blocks OK, undo and delete work on their rows, and OK sends with the numbers in
        /// the headers; a typed number is saved to a contact.
        /// </summary>
        [Theory]
        [InlineData(4, false, "06 8765 4321", "+31687654321")]
        [InlineData(3, true, "", "")]
        public void SecureSendListsTheOutsideRecipientsAndPutsTheirNumbersInTheHeaders(int type, bool okWithEmptyNumbers, string typed, string expectedNumber)
        {
            // The mode is part of each address, so the two cases never share contacts.
            var carol = "carol" + type + "@tandarts-zuid.example";
            var dave = "dave" + type + "@apotheek-oost.example";
            var eve = "eve" + type + "@veilig-mailen.example";
            var subject = "Phone number job " + type;
            // Only carol has a contact, and so a number.
            AddInHost.App.AddContact("Carol Tandarts " + type, carol, "06-12345678");
            var rows = new List<string>();
            var okStates = new List<bool>();
            var warningShown = false;
            var bannerShown = false;
            Exception error = null;
            Dialogs dialogs = null;
            // Runs on the UI thread from the timer tick, while the list is shown modally.
            void Drive(RecipientList form)
            {
                var ok = Descendants(form).OfType<Button>().Single(b => b.Text == Properties.Resources.OkButton);
                // Rows are recorded before any edit, for example
                // "carol4@tandarts-zuid.example=06-12345678/IsNTANon_Compliant".
                rows.AddRange(form.RecipientBindingList.Select(r => r.Address + "=" + r.PhoneNumber + "/" + (RecipientListNtaEnums)r.IsNtaCompliant));
                bannerShown = Descendants(form).Single(c => c.Text == Properties.Resources.NTABannerCompliantText).Visible;
                okStates.Add(ok.Enabled);
                // Carol's number is broken and then undone, eve's row is deleted, and dave's
                // number is broken; OK must be off at that point.
                EditNumber(form, carol, "06-1234x");
                ClickCell(form, carol, Properties.Resources.CollectivelyUndoHeaderText);
                ClickCell(form, eve, Properties.Resources.CollectivelyDeleteHeaderText);
                EditNumber(form, dave, "06-1234x");
                okStates.Add(ok.Enabled);
                warningShown = Descendants(form).Single(c => c.Text == Properties.Resources.PhoneNumberFormatIsInvalidText).Visible;
                // Dave's number is then set to the typed value, which is empty in optional mode.
                EditNumber(form, dave, typed);
                okStates.Add(ok.Enabled);
                // Nothing in Drive presses OK; these two answers go to the forms still open after
                // it, the recipient list included.
                dialogs = new Dialogs(Properties.Resources.OkButton, Properties.Resources.OkButton);
            }
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                var form = Application.OpenForms.OfType<RecipientList>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                // Stopped at once so Drive runs only once.
                timer.Stop();
                try
                {
                    Drive(form);
                }
                catch (Exception exception)
                {
                    // An exception in a tick would otherwise be lost; closing the form lets the
                    // send return so the assertion reports it.
                    error = exception;
                    form.Close();
                }
            };
            try
            {
                AddInHost.SetAddinType(type);
                AddInHost.Compose("bob@huisarts-centrum.example; " + carol + "; " + eve, subject, dave);
                timer.Start();
                // Returns only after the recipient list and its dialogs have closed.
                AddInHost.CallRibbon("secureSendButton", "onAction");
            }
            finally
            {
                timer.Dispose();
                dialogs?.Dispose();
                // The host is shared, so the type returns to 1 even when the test fails.
                AddInHost.SetAddinType(1);
            }

            Assert.Null(error);
            Assert.Equal(new[] { carol + "=06-12345678/IsNTANon_Compliant", eve + "=/IsNTACompliantPhoneRequired", dave + "=/IsNTANon_Compliant" }, rows);
            Assert.True(bannerShown);
            // With empty numbers, OK starts enabled only in optional mode. A malformed number
            // disables it, and the typed value enables it again.
            Assert.Equal(new[] { okWithEmptyNumbers, false, true }, okStates);
            Assert.True(warningShown);
            var sent = AddInHost.Folder(Outlook.OlDefaultFolders.olFolderSentMail).Single(m => m.Subject == subject);
            Assert.DoesNotContain(sent.Recipients.Cast<Outlook.Recipient>(), r => r.Address == eve);
            // The header holds carol's number in normalized form, while her contact keeps
            // "06-12345678".
            Assert.Equal(Header(sent, carol, "+31612345678"), sent.PropertyAccessor.GetProperty(StringTable.CachedString270()));
            Assert.Equal(Header(sent, dave, expectedNumber), sent.PropertyAccessor.GetProperty(StringTable.CachedString268()));
            // An empty typed number creates no contact.
            Assert.Equal(expectedNumber == string.Empty ? null : expectedNumber, Contact(dave)?.MobileTelephoneNumber);
            Assert.Equal("06-12345678", Contact(carol).MobileTelephoneNumber);
        }

        [Fact]
        public void CancelInTheRecipientListStopsTheSend()
        {
            try
            {
                AddInHost.SetAddinType(4);
                AddInHost.Compose("frank@tandarts-zuid.example", "Phone number cancel");
                using (var dialogs = new Dialogs(Properties.Resources.CancelButton))
                {
                    AddInHost.CallRibbon("secureSendButton", "onAction");
                    Assert.Single(dialogs.Shown);
                    // Checked while the dialogs are still answered.
                    Assert.False(Validator.IsOkToSend());
                }
            }
            finally
            {
                AddInHost.SetAddinType(1);
            }
            Assert.DoesNotContain(AddInHost.Folder(Outlook.OlDefaultFolders.olFolderSentMail), m => m.Subject == "Phone number cancel");
        }

        /// <summary>
        /// Dutch mobile numbers in their written forms come out as +316 and eight digits; anything
        /// else is no number.
        /// </summary>
        [Theory]
        [InlineData("06-12345678", "+31612345678")]
        [InlineData("+31 (0)6 1234 5678", "+31612345678")]
        [InlineData("0031.6.1234/5678", "+31612345678")]
        [InlineData("[06] 12 34 56 78", "+31612345678")]
        [InlineData("06-1234567", "")]
        [InlineData("06-123456789", "")]
        [InlineData("020-1234567", "")]
        [InlineData("06-1234567x", "")]
        [InlineData("+32612345678", "")]
        [InlineData(null, "")]
        public void NumbersAreCleanedAndOnlyDutchMobileNumbersAccepted(string input, string expected)
        {
            // For example, "0031.6.1234/5678" gives "+31612345678". Nine digits after 06, an area
            // code like 020, or +32 give "".
            Assert.Equal(expected, Validator.GetPhoneNumberFromString(input));
            Assert.Equal(expected != string.Empty, Validator.IsPhoneNumber(input));
        }

        /// <summary>
        /// Only a valid number that differs from the one found in the contacts is stored: in the
        /// contact with that address, or in a new contact named by the address.
        /// </summary>
        [Theory]
        [InlineData("grace@tandarts-zuid.example", null, "06 1111 2222", "+31611112222")]
        [InlineData("henk@tandarts-zuid.example", "06-33334444", "0033 6 1111 2222", "06-33334444")]
        [InlineData("ivo@tandarts-zuid.example", "06-33334444", "+31 6 3333 4444", "06-33334444")]
        [InlineData("jan@tandarts-zuid.example", "06-33334444", "06 1111 2222", "+31611112222")]
        [InlineData("kees@tandarts-zuid.example", null, "", null)]
        public void OnlyAChangedValidNumberIsStoredInTheContact(string address, string contactNumber, string typed, string expected)
        {
            if (contactNumber != null)
            {
                AddInHost.App.AddContact("Contact " + address, address, contactNumber);
            }
            var list = new RecipientBindingList<DataGridViewRecipientItem> { new DataGridViewRecipientItem(0, address, typed, contactNumber, false, true, 0) };

            // True only when the stored number would change; ivo types his contact's number in
            // another form, so nothing is saved.
            Assert.Equal(expected != contactNumber, Validator.AreThereNumbersSave(list));
            Validator.StoreContactInformation(list);

            Assert.Equal(expected, Contact(address)?.MobileTelephoneNumber);
            if (expected != null)
            {
                // A new contact is named by the address.
                Assert.Equal(contactNumber == null ? address : "Contact " + address, Contact(address).FullName);
            }
        }

        /// <summary>The header entry as SecureEmailSenderService writes it, with or without a number.</summary>
        private static string Header(Outlook.MailItem mail, string address, string number)
        {
            var name = mail.Recipients.Cast<Outlook.Recipient>().Single(r => r.Address == address).Name;
            // An empty number selects the format without a number.
            return number == string.Empty
                ? string.Format(StringTable.CachedString281(), name, address)
                : string.Format(StringTable.CachedString280(), name, number, address);
        }

        /// <summary>
        /// SingleOrDefault gives null when no contact exists and throws when two contacts share the
        /// address.
        /// </summary>
        private static Outlook.ContactItem Contact(string address) =>
            AddInHost.App.Session.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderContacts).Items
                .OfType<Outlook.ContactItem>().SingleOrDefault(c => c.Email1Address == address);

        /// <summary>Types the number into the address's phone cell and leaves the cell, as the user does.</summary>
        private static void EditNumber(RecipientList form, string address, string number)
        {
            var grid = Descendants(form).OfType<DataGridView>().Single();
            grid.CurrentCell = grid.Rows[Row(form, address)].Cells[Column(grid, Properties.Resources.CollectivelyPhoneNumberHeaderText)];
            grid.BeginEdit(true);
            grid.EditingControl.Text = number;
            // EndEdit commits the value as leaving the cell does.
            grid.EndEdit();
        }

        /// <summary>A click on the address's cell in the column with this header (undo, delete).</summary>
        private static void ClickCell(RecipientList form, string address, string header)
        {
            var grid = Descendants(form).OfType<DataGridView>().Single();
            // OnCellClick is protected, so it is invoked through reflection to raise CellClick
            // without a mouse.
            var onCellClick = typeof(DataGridView).GetMethod("OnCellClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            onCellClick.Invoke(grid, new object[] { new DataGridViewCellEventArgs(Column(grid, header), Row(form, address)) });
        }

        /// <summary>
        /// Assumes the binding list order equals the grid's row order; an address that is not found
        /// gives -1.
        /// </summary>
        private static int Row(RecipientList form, string address) =>
            form.RecipientBindingList.ToList().FindIndex(r => r.Address == address);

        private static int Column(DataGridView grid, string header) =>
            grid.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == header).Index;

        private static IEnumerable<Control> Descendants(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
    }
}
