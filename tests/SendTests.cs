using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Adapters;
using AddinRegistry;
using App.Strings;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Repository.Hierarchy;
using SecureSendMail.Services.Interfaces;
using SecureSendMail.Utils.Interfaces;
using SecureSendMail.Validators.Interfaces;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace SecureSendMail.Tests
{
    /// <summary>
    /// Settings and the domain book URL that a test changes are put back in finally blocks, so the
    /// next test starts from the same defaults whether or not its assertions pass.
    /// </summary>
    public class SendTests
    {
        /// <summary>
        /// Passes RecipientsAreSecure and ValidateSingleRecipient in the address rules, so mails to
        /// it alone count as all trusted.
        /// </summary>
        private const string Trusted = "bob@huisarts-centrum.example";
        private const string Outside = "carol@elders.example";
        /// <summary>Under a trusted domain: the domain book check lets it pass, the exact trusted-domain rule does not.</summary>
        private const string SubDomain = "dan@post.zorgpraktijk.example";
        /// <summary>
        /// 20 * 1024 * 1024 = 20971520 bytes, 20 MB: this size still passes the size check, and one
        /// byte more is the first size refused.
        /// </summary>
        private const int MaxAttachmentSize = 20971520;

        [Fact]
        public void SecureSendMarksTheMailConfidentialAndSendsIt()
        {
            var mail = AddInHost.Compose("bob@huisarts-centrum.example", "Secure send job");
            using (var dialogs = new Dialogs(Properties.Resources.OkButton))
            {
                AddInHost.CallRibbon("secureSendButton", "onAction");
                Assert.Single(dialogs.Shown);
            }
            var sent = AddInHost.Folder(Outlook.OlDefaultFolders.olFolderSentMail).Single(m => m.Subject == "Secure send job");
            Assert.Equal(Outlook.OlSensitivity.olConfidential, sent.Sensitivity);
        }

        /// <summary>
        /// Send with recipients outside the trusted domains asks how to send; each answer does what
        /// it says, and the settings are logged before the send is decided.
        /// </summary>
        [Theory]
        [InlineData("CancelButton", null, null)]
        [InlineData("SendStandardText", "UnsafeConfirmationMessage", Outlook.OlSensitivity.olNormal)]
        [InlineData("SendWithDortabexText", "SafeConfirmationMessage", Outlook.OlSensitivity.olConfidential)]
        public void SendToMixedRecipientsAsksHowAndSendsAsAnswered(string choice, string confirmation, Outlook.OlSensitivity? sensitivity)
        {
            var subject = "Send by default " + choice;
            var mail = AddInHost.Compose(Trusted + ";" + SubDomain, subject);
            string[] shown = null;
            // The dialogs are captured inside the logged action so that they and the log come from
            // the same send.
            var logged = AddInHost.Logged(() => shown = Answering(() => mail.Send(), choice, "OkButton"));

            // Cancel shows no confirmation; its null entry is filtered out, so the expected
            // dialogs are SendConfirmationMessage alone.
            Assert.Equal(new[] { "SendConfirmationMessage", confirmation }.Where(d => d != null).ToArray(), shown);
            // Sent returns null for a cancelled mail, and ?. keeps that null so it matches the
            // null sensitivity expected for Cancel.
            Assert.Equal(sensitivity, Sent(subject)?.Sensitivity);
            // FindIndex and IndexOf both give -1 when nothing is found, and no index fits the
            // range 0 to -1, so both lines must be logged with the settings first.
            var settingsLogged = logged.FindIndex(m => m.StartsWith("Core registry settings"));
            Assert.InRange(settingsLogged, 0, logged.IndexOf(StringTable.CachedString338()));
        }

        /// <summary>
        /// The routes of SecurityByDefaultService.ItemSendHandler, each through the compose
        /// window's Send: the dialogs they show and whether the mail goes, plain or confidential.
        /// </summary>
        [Theory]
        [InlineData("no secure mailbox", Trusted, "NoButton,OkButton", "MessageBoxForm,UnsafeConfirmationMessage", "sent")]
        [InlineData("override", Trusted + ";" + SubDomain, "OkButton", "SafeConfirmationMessage", "confidential")]
        [InlineData("all trusted", Trusted, "OkButton", "SafeConfirmationMessage", "sent")]
        [InlineData("one primary domain, large attachment", "eve@zorgpraktijk.example", "OkButton", "SafeConfirmationMessage", "sent")]
        [InlineData("disabled", Outside, "", "", "sent")]
        [InlineData("disabled, override, Yes", Outside, "YesButton", "FormMessageBoxLarge", "sent")]
        [InlineData("disabled, override, No", Outside, "NoButton", "FormMessageBoxLarge", "cancelled")]
        [InlineData("domain book unreachable, Yes", Trusted, "YesButton,OkButton", "DomainbookNotAvailableQuestion,UnsafeConfirmationMessage", "sent")]
        [InlineData("domain book unreachable, No", Trusted, "NoButton", "DomainbookNotAvailableQuestion", "cancelled")]
        [InlineData("domain book unreachable, override", Trusted, "OkButton", "MessageBoxForm", "cancelled")]
        [InlineData("validation error", Trusted, "OkButton", "AttachmentValidationMessage", "cancelled")]
        [InlineData("mail error", Trusted, "OkButton", "MessageBoxForm", "cancelled")]
        [InlineData("general error, OK", Trusted + ";eve@@elders.example", "OkButton", "MessageBoxForm", "sent")]
        [InlineData("general error, closed", Trusted + ";eve@@elders.example", "", "MessageBoxForm", "cancelled")]
        [InlineData("flagged as sent", Outside, "", "", "sent")]
        public void EachSendRouteShowsItsDialogsAndDecidesTheSend(string route, string to, string answers, string dialogs, string outcome)
        {
            var subject = "Send route " + route;
            var mail = AddInHost.Compose(to, subject);
            var domainBookUrl = RegistryKeyUtils.DomainBookUrl;
            // Setting returns the previous value, which the finally block writes back; only the
            // override routes switch this setting on.
            var automaticOverride = Setting(StringTable.CachedString378(), route.Contains("override") ? 1 : 0);
            var disabled = Setting(StringTable.CachedString391(), route.StartsWith("disabled") ? 1 : 0);
            var overrideAfter = true;
            try
            {
                switch (route)
                {
                    case "no secure mailbox": mail.SendUsingAccount = Account("me@elders.example"); break;
                    // One byte over the 20 MB limit.
                    case "one primary domain, large attachment": Attach(mail, "scan.pdf", MaxAttachmentSize + 1); break;
                    // An attachment with a blocked extension, so the attachment check fails.
                    case "validation error": Attach(mail, "setup." + ConfigKeys.Names[0], 10); break;
                    // Moving the recipients to CC leaves To empty.
                    case "mail error": mail.CC = mail.To; mail.To = null; break;
                    // A mail already flagged this way goes out without any dialog, even to an
                    // outside recipient.
                    case "flagged as sent": AddInHost.Resolve<IMailItemUtils>().SetCustomBoolProperty(mail, "mail_sent", true); break;
                }
                if (route.StartsWith("domain book unreachable"))
                {
                    // An empty URL is what makes the domain book unreachable on these routes; the
                    // finally block puts the URL back.
                    RegistryKeyUtils.DomainBookUrl = string.Empty;
                }

                // RemoveEmptyEntries turns "" into no expected dialogs, but answers.Split(',')
                // keeps one empty answer, which Answering turns into null; the "closed" route
                // relies on that.
                Assert.Equal(dialogs.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries), Answering(() => mail.Send(), answers.Split(',')));
                // Read before the finally block restores the setting, because the restore would
                // overwrite the value the send left behind.
                overrideAfter = AddInHost.Resolve<IRegistryKeyUtils>().GetAutomaticallyOverrideValue();
            }
            finally
            {
                RegistryKeyUtils.DomainBookUrl = domainBookUrl;
                // A setting that was absent before comes back as null, and Setting then removes it
                // again.
                Setting(StringTable.CachedString378(), automaticOverride);
                Setting(StringTable.CachedString391(), disabled);
            }

            var sent = Sent(subject);
            // A cancelled send leaves nothing in any Sent Items folder.
            Assert.Equal(outcome == "cancelled", sent == null);
            Assert.Equal(outcome == "confidential", sent?.Sensitivity == Outlook.OlSensitivity.olConfidential);
            if (sent != null)
            {
                // Only the disabled routes set this property on the sent mail.
                Assert.Equal(route.StartsWith("disabled") ? StringTable.CachedString264() : null, Property(sent, StringTable.CachedString263()));
            }
            // Sending without security turns the automatic override off.
            Assert.Equal(route.Contains("override") && route != "disabled, override, Yes", overrideAfter);
        }

        /// <summary>
        /// With security by default off, a hosted mail account still sends securely: the switch to
        /// the secure account cancels this send, and the mail is sent again after a wait in the
        /// background, on Outlook's thread once it is idle.
        /// </summary>
        [Fact]
        public void AHostedMailAccountSwitchedToTheSecureAccountIsResentInTheBackground()
        {
            var subject = "Hosted mail account resend";
            var mail = AddInHost.Compose(Trusted, subject);
            // An account on this domain is what the add-in switches to the secure account before
            // sending.
            mail.SendUsingAccount = Account("praktijk@" + StringTable.CachedString354());
            var disabled = Setting(StringTable.CachedString391(), 1);
            try
            {
                Assert.Equal(new[] { "MessageBoxForm", "SafeConfirmationMessage" }, Answering(() => mail.Send(), "YesButton", "OkButton"));
            }
            finally
            {
                Setting(StringTable.CachedString391(), disabled);
            }
            // The first send was cancelled by the switch, so nothing is sent yet.
            Assert.Null(Sent(subject));

            var sendingThread = 0;
            // Records the thread that raises ItemSend for the resend; the assertion below compares
            // it with the test thread.
            Outlook.ApplicationEvents_11_ItemSendEventHandler onItemSend = (object item, ref bool cancel) => sendingThread = Thread.CurrentThread.ManagedThreadId;
            AddInHost.App.ItemSend += onItemSend;
            // The resend comes after a wait, so the loop polls for up to 10 seconds.
            var deadline = DateTime.Now.AddSeconds(10);
            while (Sent(subject) == null && DateTime.Now < deadline)
            {
                // The resend runs on this thread once it is idle, so messages must be pumped here
                // or the loop would never see it.
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(100);
            }
            // Unsubscribed before the assertions, so a failing test does not leave the handler
            // attached.
            AddInHost.App.ItemSend -= onItemSend;
            // If no resend happened the recorded id is still 0, and this fails.
            Assert.Equal(Thread.CurrentThread.ManagedThreadId, sendingThread);
            var sent = Sent(subject);
            Assert.Equal(Outlook.OlSensitivity.olConfidential, sent.Sensitivity);
            Assert.Equal(AddInHost.Sender, sent.SendUsingAccount.SmtpAddress);
        }

        /// <summary>A contact group adds the domains of its members, an Exchange member's by its SMTP address.</summary>
        [Fact]
        public void AContactGroupAddsTheDomainsOfItsMembers()
        {
            // Added before the group, so the group member resolves as an Exchange user.
            AddInHost.App.AddExchangeUser("gert@lab-noord.example", "Gert Lab");
            AddInHost.App.AddContactGroup("Lab group", "gert@lab-noord.example", "hanna@fysio-west.example");
            var mail = AddInHost.Compose("Lab group", "Contact group domains");
            mail.SendUsingAccount = Account(AddInHost.Sender);
            // The order is checked too: the sending account's domain first, then the members'
            // domains in group order.
            Assert.Equal(new[] { "zorgpraktijk.example", "lab-noord.example", "fysio-west.example" },
                AddInHost.Resolve<IMailItemUtils>().GetUniqueDomainsInvolvedInMailOnly(mail));
        }

        /// <summary>An empty subject asks first: sending anyway fills in the default subject, anything else stops.</summary>
        [Theory]
        [InlineData("SendAnywaysButton", "SubjectEmptyMessage,SafeConfirmationMessage")]
        [InlineData("DontSendButton", "SubjectEmptyMessage")]
        public void SecureSendWithAnEmptySubjectAsksFirst(string answer, string dialogs)
        {
            // A separate address per answer lets the lookup by To find just this case's mail,
            // since the subject is empty.
            var to = "empty.subject." + answer + "@huisarts-centrum.example";
            AddInHost.Compose(to, null);

            Assert.Equal(dialogs.Split(','), Answering(() => AddInHost.CallRibbon("secureSendButton", "onAction"), answer, "OkButton"));
            var sent = AddInHost.Folder(Outlook.OlDefaultFolders.olFolderSentMail).SingleOrDefault(m => m.To == to);
            // Only a mail sent anyway gets a subject, the default one.
            Assert.Equal(answer == "SendAnywaysButton" ? StringTable.CachedString167() : null, sent?.Subject);
        }

        /// <summary>
        /// The confirmation asks unless turned off; only a confirmed send marks the mail with its
        /// header, and a declined one leaves it unmarked in Drafts.
        /// </summary>
        [Theory]
        [InlineData("OkButton", 0, true)]
        [InlineData("CancelButton", 0, false)]
        [InlineData(null, 1, true)]
        public void SecureSendAsksForConfirmationUnlessTurnedOff(string answer, int dontAsk, bool sent)
        {
            // The answer and dontAsk go into the subject so each case finds its own mail; a null
            // answer adds nothing.
            var subject = "Secure send confirmation " + answer + dontAsk;
            var mail = AddInHost.Compose(Trusted, subject);
            var before = Setting(StringTable.CachedString248(), dontAsk);
            try
            {
                // With the confirmation turned off no dialog is shown and no answer is needed.
                Assert.Equal(dontAsk == 1 ? new string[0] : new[] { "SafeConfirmationMessage" }, Answering(() => AddInHost.CallRibbon("secureSendButton", "onAction"), answer));
            }
            finally
            {
                Setting(StringTable.CachedString248(), before);
            }

            // A declined send leaves the mail in Drafts, where it must be the only one with this
            // subject.
            var item = sent ? Sent(subject) : AddInHost.Folder(Outlook.OlDefaultFolders.olFolderDrafts).Single(m => m.Subject == subject);
            Assert.Equal(sent ? Outlook.OlSensitivity.olConfidential : Outlook.OlSensitivity.olNormal, item.Sensitivity);
            Assert.Equal(sent ? AddInHost.Resolve<IHeaderUtils>().GetHeaderData() : null, Property(item, StringTable.CachedString261()));
            if (sent)
            {
                // The header text ends with the Outlook version, so the marking depends on the
                // running Outlook.
                Assert.EndsWith(": | " + AddInHost.App.Version + " <br>", (string)Property(item, StringTable.CachedString261()));
            }
        }

        /// <summary>Each failure of a secure send shows the message its catch block names, and the mail is kept in Drafts.</summary>
        [Theory]
        [InlineData(null, null, "MessageBoxForm")]
        [InlineData("", Trusted, "MessageBoxForm")]
        [InlineData("https://elders.example/domainbook.txt", Trusted, "FormMessageBoxLarge")]
        public void SecureSendFailuresShowTheirMessageAndKeepTheMail(string domainBookUrl, string to, string dialog)
        {
            // Null inputs add nothing to the subject, so the three cases still differ.
            var subject = "Secure send failure " + domainBookUrl + to;
            AddInHost.Compose(to, subject);
            var before = RegistryKeyUtils.DomainBookUrl;
            // A null URL keeps the current one; that case fails on the missing recipient instead.
            RegistryKeyUtils.DomainBookUrl = domainBookUrl ?? before;
            List<string> shown;
            try
            {
                using (var dialogs = new Dialogs(Properties.Resources.OkButton))
                {
                    AddInHost.CallRibbon("secureSendButton", "onAction");
                    shown = dialogs.Shown.ToList();
                }
            }
            finally
            {
                RegistryKeyUtils.DomainBookUrl = before;
            }

            // The expected text is picked by case: no recipient, an empty URL, or a URL the domain
            // book cannot be read from.
            var message = domainBookUrl == null ? Properties.Resources.MustHaveAtleastOneRecipientText
                : domainBookUrl == "" ? Properties.Resources.ValidateDomainBookErrorMessage1
                : string.Format(Properties.Resources.ProblemWithDomainBookText, domainBookUrl);
            // Each shown dialog is recorded as "Type:text"; exactly one may appear.
            Assert.StartsWith(dialog + ":", Assert.Single(shown));
            Assert.Contains(message, shown[0]);
            Assert.Single(AddInHost.Folder(Outlook.OlDefaultFolders.olFolderDrafts), m => m.Subject == subject);
        }

        /// <summary>
        /// Address rules: invalid addresses are caught before anything else; a trusted recipient's
        /// domain must be in the domain book exactly (in any case); the domain book check also
        /// lets subdomains pass and shows the others.
        /// </summary>
        [Theory]
        [InlineData("bob@huisarts-centrum.example", false, true, true)]
        [InlineData("Bob@Huisarts-Centrum.EXAMPLE", false, true, true)]
        [InlineData(SubDomain, false, false, true)]
        [InlineData(Outside, false, false, false)]
        [InlineData("eve@notzorgpraktijk.example", false, false, false)]
        [InlineData("eve@@elders.example", true, false, false)]
        public void AddressesFollowTheDomainRules(string address, bool invalid, bool trusted, bool inDomainBook)
        {
            var mail = Mail(address);
            var mailItemUtils = AddInHost.Resolve<IMailItemUtils>();
            var recipientsValidator = AddInHost.Resolve<IRecipientsValidator>();
            // Invalid addresses are caught here, so the domain rules are not tried for them.
            Assert.Equal(invalid, mailItemUtils.GetInvalidEmailAddresses(mail).Contains(address));
            if (invalid)
            {
                return;
            }

            AddInHost.Resolve<IDomainsValidator>().ResetDomainLists(mailItemUtils.GetUniqueDomainsInvolved(mail, true));
            Assert.Equal(trusted, recipientsValidator.RecipientsAreSecure(mail.Recipients));
            // Outlook collections start at 1, so this is the only recipient.
            Assert.Equal(trusted, recipientsValidator.ValidateSingleRecipient(mail.Recipients[1]));
            var shown = Answering(() =>
            {
                // The exception is recorded rather than thrown so that Answering still returns the
                // dialogs shown during validation.
                var exception = Record.Exception(() => recipientsValidator.ValidateRecipientList(mail));
                Assert.Equal(inDomainBook, exception == null);
                Assert.True(inDomainBook || exception is ValidationException);
            }, "OkButton");
            Assert.Equal(inDomainBook ? new string[0] : new[] { "DomainBookDialog" }, shown);
        }

        /// <summary>
        /// BCC rules: BCC only outside the trusted domains is refused unless the mail goes to the
        /// sender alone; trusted and outside BCC recipients together are refused as mixed.
        /// </summary>
        [Theory]
        [InlineData(Trusted, null, null, null)]
        [InlineData(Trusted, null, "ann@apotheek-noord.example", null)]
        [InlineData(Trusted, null, Outside, "BccOutsideCommunity")]
        [InlineData(AddInHost.Sender, null, Outside, null)]
        [InlineData(AddInHost.Sender, Trusted, Outside, "BccOutsideCommunity")]
        [InlineData(Trusted, null, Outside + ";ann@apotheek-noord.example", "BccMixedSituation")]
        public void BccRecipientsFollowTheCommunityRules(string to, string cc, string bcc, string dialog)
        {
            var mail = Mail(to, cc, bcc);
            // The session's first account; Outlook collections start at 1.
            mail.SendUsingAccount = AddInHost.App.Session.Accounts[1];
            var mailItemUtils = AddInHost.Resolve<IMailItemUtils>();
            AddInHost.Resolve<IDomainsValidator>().ResetDomainLists(mailItemUtils.GetUniqueDomainsInvolved(mail, true));
            using (var dialogs = new Dialogs(Properties.Resources.OkButton))
            {
                // IsBccSecure shows its dialog itself when it returns false.
                Assert.Equal(dialog == null, mailItemUtils.IsBccSecure(mail));
                Assert.Equal(dialog == null ? 0 : 1, dialogs.Shown.Count);
                Assert.All(dialogs.Shown, shown => Assert.StartsWith(dialog + ":", shown));
            }
        }

        /// <summary>
        /// Recipient counts: distinct addresses count; none is an error; more than 20 asks (only
        /// Yes goes on), unless it is more than 100 and the limit is enforced: then it is refused.
        /// </summary>
        [Theory]
        [InlineData(0, false, true, null, "mail error")]
        [InlineData(20, false, true, null, "passes")]
        [InlineData(21, true, true, null, "passes")]
        [InlineData(21, false, true, "YesButton", "passes")]
        [InlineData(21, false, true, "NoButton", "stopped")]
        [InlineData(101, false, true, "OkButton", "stopped")]
        [InlineData(101, false, false, "YesButton", "passes")]
        public void RecipientCountsAreCheckedAgainstTheLimits(int count, bool lastIsDuplicate, bool forceMaxLimit, string answer, string outcome)
        {
            // With lastIsDuplicate the last address repeats the first: 21 entries make only 20
            // distinct addresses, which pass without asking.
            var addresses = Enumerable.Range(1, count).Select(i => "count" + (lastIsDuplicate && i == count ? 1 : i) + "@huisarts-centrum.example");
            var mail = Mail(string.Join(";", addresses));
            Exception exception = null;

            var shown = Answering(() => exception = Record.Exception(() =>
                AddInHost.Resolve<IRecipientsValidator>().ValidateRecipientsAmount(mail.Recipients, forceMaxLimit)), answer);

            // A dialog appears exactly when the case names an answer for it.
            Assert.Equal(answer == null ? 0 : 1, shown.Length);
            Assert.Equal(outcome == "passes", exception == null);
            Assert.Equal(outcome == "stopped", exception is ValidationException);
        }

        /// <summary>
        /// Attachment rules: blocked extensions in any case, and more than 20 MB in total when the
        /// size is checked, each stop the send with their dialog.
        /// </summary>
        [Theory]
        [InlineData("report.pdf", 100, true, null)]
        [InlineData("blocked", 100, true, "AttachmentValidationMessage")]
        [InlineData("scan.pdf", MaxAttachmentSize, true, null)]
        [InlineData("scan.pdf", MaxAttachmentSize + 1, true, "MessageBoxForm")]
        [InlineData("scan.pdf", MaxAttachmentSize + 1, false, null)]
        [InlineData("blocked", MaxAttachmentSize + 1, true, "AttachmentValidationMessage")]
        public void AttachmentsAreCheckedForBlockedExtensionsAndSize(string name, int size, bool checkSize, string dialog)
        {
            var mail = Mail(Trusted);
            // The blocked extension is lowercased here, to check that extensions match in any
            // case.
            Attach(mail, name == "blocked" ? "setup." + ConfigKeys.Names[0].ToLowerInvariant() : name, size);
            Exception exception = null;

            var shown = Answering(() => exception = Record.Exception(() =>
                AddInHost.Resolve<IAttachmentValidator>().AttachmentsHaveValidExtensions(mail, checkSize)), "OkButton");

            // When the file is both blocked and too large only the extension dialog is shown.
            Assert.Equal(dialog == null ? new string[0] : new[] { dialog }, shown);
            Assert.Equal(dialog != null, exception is ValidationException);
        }

        /// <summary>
        /// The X-To, X-CC and X-BCC headers list each recipient of their field outside the trusted
        /// domains once, by name and address; a field with only trusted recipients gets none.
        /// </summary>
        [Theory]
        [InlineData(Outlook.OlMailRecipientType.olTo, true)]
        [InlineData(Outlook.OlMailRecipientType.olCC, true)]
        [InlineData(Outlook.OlMailRecipientType.olBCC, true)]
        [InlineData(Outlook.OlMailRecipientType.olTo, false)]
        public void TheRecipientHeadersListTheRecipientsOutsideTheTrustedDomains(Outlook.OlMailRecipientType type, bool withOutside)
        {
            var outside = "header." + type + "@elders.example";
            // The outside address is given twice, and must still be listed once.
            var field = withOutside ? Trusted + ";" + outside + ";" + outside : Trusted;
            // The other fields get only the trusted recipient, so their headers must stay unset.
            var mail = Mail(type == Outlook.OlMailRecipientType.olTo ? field : Trusted,
                type == Outlook.OlMailRecipientType.olCC ? field : null, type == Outlook.OlMailRecipientType.olBCC ? field : null);
            AddInHost.Resolve<IDomainsValidator>().ResetDomainLists(AddInHost.Resolve<IMailItemUtils>().GetUniqueDomainsInvolved(mail, true));
            var service = AddInHost.Resolve<ISecureEmailSenderService>();

            service.SetXToHeader(mail);
            service.SetXCCHeader(mail);
            service.SetXBCCHeader(mail);

            var headers = new Dictionary<Outlook.OlMailRecipientType, string>
            {
                [Outlook.OlMailRecipientType.olTo] = StringTable.CachedString270(),
                [Outlook.OlMailRecipientType.olCC] = StringTable.CachedString268(),
                [Outlook.OlMailRecipientType.olBCC] = StringTable.CachedString266(),
            };
            foreach (var header in headers)
            {
                // The name and the address are both the bare address here, since no display name
                // is given.
                Assert.Equal(withOutside && header.Key == type ? string.Format(StringTable.CachedString281(), outside, outside) : null, Property(mail, header.Value));
            }
        }

        /// <summary>A mail with the fields given, not shown in a window.</summary>
        private static Outlook.MailItem Mail(string to, string cc = null, string bcc = null)
        {
            var mail = (Outlook.MailItem)AddInHost.App.CreateItem(Outlook.OlItemType.olMailItem);
            mail.To = to;
            mail.CC = cc;
            mail.BCC = bcc;
            mail.Subject = "Send rules";
            return mail;
        }

        /// <summary>Attaches a file of the given size (sparse, so large ones cost nothing); the attachment keeps its size.</summary>
        private static void Attach(Outlook.MailItem mail, string name, long size)
        {
            // A new folder per call keeps attachments with the same name from sharing a file.
            var folder = Path.Combine(Path.GetTempPath(), "sendtests-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            var file = Path.Combine(folder, name);
            using (var stream = File.Create(file))
            {
                stream.SetLength(size);
            }
            mail.Attachments.Add(file);
            Directory.Delete(folder, true);
        }

        /// <summary>The session's account with this address, added on first use.</summary>
        private static Outlook.Account Account(string address) =>
            AddInHost.App.Session.Accounts.Cast<Outlook.Account>().FirstOrDefault(a => a.SmtpAddress == address) ?? AddInHost.App.AddAccount(address);

        /// <summary>The mail with this subject in any account's Sent Items, or null.</summary>
        private static Outlook.MailItem Sent(string subject) =>
            AddInHost.App.Session.Accounts.Cast<Outlook.Account>()
                .SelectMany(a => a.DeliveryStore.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderSentMail).Items.Cast<Outlook.MailItem>())
                .SingleOrDefault(m => m.Subject == subject);

        /// <summary>Sets an int setting of the add-in (null removes it); the value it had.</summary>
        private static object Setting(string name, object value)
        {
            using (var key = AddInHost.SettingsKey())
            {
                // Null when the setting is absent, which Setting later takes as "remove it".
                var before = key.GetValue(name);
                if (value == null)
                {
                    key.DeleteValue(name, false);
                }
                else
                {
                    key.SetValue(name, value);
                }
                return before;
            }
        }

        /// <summary>
        /// Null when the mail has no such property.
        /// </summary>
        private static object Property(Outlook.MailItem mail, string name) =>
            mail.PropertyAccessor.Values.TryGetValue(name, out var value) ? value : null;

        /// <summary>Runs the action answering its dialogs with the named buttons; the types of the dialogs shown.</summary>
        private static string[] Answering(Action action, params string[] answers)
        {
            // A null or empty answer becomes null; the others are looked up as resource names in
            // the add-in's culture.
            var texts = answers.Select(a => string.IsNullOrEmpty(a) ? null : Properties.Resources.ResourceManager.GetString(a, Properties.Resources.Culture));
            using (var dialogs = new Dialogs(texts.ToArray()))
            {
                action();
                // Keeps the type before the first colon; each recorded entry must contain one.
                return dialogs.Shown.Select(s => s.Substring(0, s.IndexOf(':'))).ToArray();
            }
        }
    }
}
