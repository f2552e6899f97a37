using System;
using System.Collections.Generic;
using System.Linq;
using Adapters;
using App.Strings;
using Autofac;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Repository.Hierarchy;
using SecureSendMail.Dto;
using SecureSendMail.Forms.ConfirmationMessage;
using SecureSendMail.Utils.Interfaces;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace SecureSendMail.Tests
{
    public class DraftTests
    {
        private const string Trusted = "bob@huisarts-centrum.example";

        [Theory]
        [InlineData("YesButton", false, true)]
        [InlineData("NoButton", false, false)]
        [InlineData("CancelButton", true, true)]
        public void ClosingASavedDraftAsksToSaveRemoveOrGoBack(string answer, bool staysOpen, bool keptInDrafts)
        {
            // A subject per answer, so the folder checks find only this case's mail.
            var subject = "Draft close " + answer;
            // No sending account is chosen, as in a mail the user has only saved.
            var mail = AddInHost.Compose(Trusted, subject);
            // Saved, because a mail that was never saved closes without asking.
            mail.Save();
            // The answer names a button of the save prompt: Yes keeps the draft, No removes it,
            // Cancel keeps the window open.
            using (var dialogs = new Dialogs(Text(answer)))
            {
                mail.Close(Outlook.OlInspectorClose.olPromptForSave);
                Assert.StartsWith(nameof(SaveDraftConfirmationMessage) + ":", Assert.Single(dialogs.Shown));
            }
            Assert.Equal(staysOpen, AddInHost.App.Inspectors.Cast<Outlook.Inspector>().Any(i => i.CurrentItem == mail));
            Assert.Equal(keptInDrafts, AddInHost.Folder(Outlook.OlDefaultFolders.olFolderDrafts).Any(m => m.Subject == subject));
            // A draft removed by No must not appear in Deleted Items.
            Assert.DoesNotContain(AddInHost.Folder(Outlook.OlDefaultFolders.olFolderDeletedItems), m => m.Subject == subject);
            // The window left open by Cancel is closed with No, so it does not remain open for
            // later tests.
            if (staysOpen)
            {
                using (new Dialogs(Properties.Resources.NoButton))
                {
                    mail.Close(Outlook.OlInspectorClose.olPromptForSave);
                }
            }
        }

        /// <summary>
        /// A draft whose account can't be found, its Sent Items lying in a data file named
        /// otherwise, is still removed when the user declines to save it.
        /// </summary>
        [Fact]
        public void NoRemovesADraftWhoseAccountIsNotFound()
        {
            var subject = "Draft close, data file";
            var dataFile = AddInHost.App.AddAccount("post@zorgpraktijk.example", null, "Outlook Data File");
            var mail = AddInHost.Compose(Trusted, subject);
            // The Sent Items folder belongs to the data-file store, so no account matches it.
            mail.SaveSentMessageFolder = dataFile.DeliveryStore.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderSentMail);
            mail.Save();
            using (new Dialogs(Text("NoButton")))
            {
                mail.Close(Outlook.OlInspectorClose.olPromptForSave);
            }
            Assert.DoesNotContain(AddInHost.Folder(Outlook.OlDefaultFolders.olFolderDrafts), m => m.Subject == subject);
        }

        [Theory]
        [InlineData(Trusted, "OkButton", nameof(SafeConfirmationMessage), true)]
        [InlineData(Trusted + ";carol@elders.example", "CancelButton", nameof(SendConfirmationMessage), false)]
        public void AReadingPaneReplyIsSentAsAComposeWindowSendsIt(string to, string answer, string dialog, bool sent)
        {
            var reply = (Outlook.MailItem)AddInHost.App.CreateItem(Outlook.OlItemType.olMailItem);
            reply.To = to;
            reply.Subject = "RE: reading pane " + dialog;
            // Saved first, because EntryID is known only after a save.
            reply.Save();
            var id = reply.EntryID;
            List<string> logged;
            using (var dialogs = new Dialogs(Text(answer)))
            {
                logged = AddInHost.Logged(() =>
                {
                    // As the inline response, Send goes through the reading-pane path.
                    AddInHost.App.SetInlineResponse(reply);
                    reply.Send();
                });
                Assert.StartsWith(dialog + ":", Assert.Single(dialogs.Shown));
            }
            Assert.Equal(sent, reply.Sent);
            // The message carrying the entry id is logged only when the mail was sent.
            Assert.Equal(sent, logged.Contains(string.Format(StringTable.CachedString168(), id)));
            if (!sent)
            {
                // The cancelled reply is deleted so it does not linger in Drafts for other tests.
                reply.Delete();
            }
        }

        [Theory]
        [InlineData("no mail")]
        [InlineData("never saved")]
        [InlineData("sent")]
        [InlineData("status None")]
        [InlineData("already marked for removal")]
        public void CheckToRemoveDraftLetsTheCloseGoAheadWithoutAsking(string mailCase)
        {
            Outlook.MailItem mail = null;
            if (mailCase != "no mail")
            {
                mail = Saved("Draft not asked " + mailCase);
            }
            switch (mailCase)
            {
                case "never saved":
                    mail = (Outlook.MailItem)AddInHost.App.CreateItem(Outlook.OlItemType.olMailItem);
                    break;
                case "sent":
                    mail.Send();
                    // The checked mail is the copy in Sent Items.
                    mail = AddInHost.Folder(Outlook.OlDefaultFolders.olFolderSentMail).Single(m => m.Subject == "Draft not asked sent");
                    break;
                case "status None":
                    Resolve<IMailItemUtils>().SetCustomProperty(mail, StringTable.CachedString0(), DisplayMode.None);
                    mail.Save();
                    break;
                case "already marked for removal":
                    DraftUtils.PendingDrafts.Add(new DeletedMailDto(mail));
                    break;
            }
            try
            {
                using (var dialogs = new Dialogs())
                {
                    // False lets the close go ahead; no dialog may appear.
                    Assert.False(Resolve<IDraftUtils>().CheckToRemoveDraft(mail));
                    Assert.Empty(dialogs.Shown);
                }
            }
            finally
            {
                // PendingDrafts is static, so it is cleared even when an assertion fails.
                DraftUtils.PendingDrafts.Clear();
            }
        }

        [Theory]
        [InlineData("To")]
        [InlineData("CC")]
        [InlineData("BCC")]
        [InlineData("Subject")]
        [InlineData("HTMLBody")]
        public void RemoveDraftsDeletesTheDraftAndOnlyItsExactCopyInDeletedItems(string differingField)
        {
            var subject = "Draft removed, " + differingField + " differs";
            var draft = Saved(subject);
            var lookAlike = Saved(subject);
            var field = typeof(Outlook.MailItem).GetProperty(differingField);
            var value = differingField == "Subject" ? subject + " too" : "x@elders.example";
            field.SetValue(lookAlike, value);
            // Deleted, so the look-alike lies in Deleted Items where the draft's copy will go.
            lookAlike.Delete();
            DraftUtils.PendingDrafts.Add(new DeletedMailDto(draft));

            Resolve<IDraftUtils>().RemoveDrafts();

            Assert.Empty(DraftUtils.PendingDrafts);
            Assert.DoesNotContain(AddInHost.Folder(Outlook.OlDefaultFolders.olFolderDrafts), m => m.Subject == subject);
            // StartsWith also finds the " too" subject; Single shows that only the exact copy was
            // removed.
            var left = Assert.Single(AddInHost.Folder(Outlook.OlDefaultFolders.olFolderDeletedItems), m => m.Subject.StartsWith(subject));
            Assert.Equal(value, field.GetValue(left));
        }

        [Fact]
        public void RemoveDraftsDropsEveryEntryAndKeepsTheCopyWhenTheSenderIsNoAccount()
        {
            var subject = "Draft removed, sender unknown";
            var draft = Saved(subject);
            // Stored upper-cased; the test expects no account to match this address.
            Resolve<IMailItemUtils>().SetCustomProperty(draft, "SendUsingAccountSmtpAddress", AddInHost.Sender.ToUpperInvariant());
            draft.Save();
            var gone = Saved(subject + " earlier");
            // The entry is added before its mail is deleted, so RemoveDrafts meets an entry whose
            // mail is already gone and must still drop it.
            DraftUtils.PendingDrafts.Add(new DeletedMailDto(gone));
            gone.Delete();
            DraftUtils.PendingDrafts.Add(new DeletedMailDto(draft));

            Resolve<IDraftUtils>().RemoveDrafts();

            Assert.Empty(DraftUtils.PendingDrafts);
            Assert.DoesNotContain(AddInHost.Folder(Outlook.OlDefaultFolders.olFolderDrafts), m => m.Subject == subject);
            // The draft leaves Drafts, but its copy in Deleted Items stays.
            Assert.Single(AddInHost.Folder(Outlook.OlDefaultFolders.olFolderDeletedItems), m => m.Subject == subject);
        }

        /// <summary>A mail saved in Drafts with the sending account chosen, as the user leaves one.</summary>
        private static Outlook.MailItem Saved(string subject)
        {
            var mail = (Outlook.MailItem)AddInHost.App.CreateItem(Outlook.OlItemType.olMailItem);
            mail.To = Trusted;
            mail.Subject = subject;
            mail.HTMLBody = "<p>draft</p>";
            // Accounts is 1-based, so [1] is the first account, the one the host added for Sender.
            mail.SendUsingAccount = AddInHost.App.Session.Accounts[1];
            mail.Save();
            return mail;
        }

        private static T Resolve<T>() => ThisAddIn.MainContainer.Resolve<T>();

        /// <summary>
        /// With Resources.Culture, so the text matches the language the dialogs show.
        /// </summary>
        private static string Text(string resourceName) =>
            Properties.Resources.ResourceManager.GetString(resourceName, Properties.Resources.Culture);
    }
}
