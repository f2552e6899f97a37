using Autofac;
using Microsoft.Office.Interop.Outlook;
using SecureSendMail.Utils.Interfaces;
using System;

namespace SecureSendMail.Dto
{
    public class DeletedMailDto
    {
        public string To { get; set; }
        public string CC { get; set; }
        public string BCC { get; set; }
        public string Subject { get; set; }
        public string HTMLBody { get; set; }
        public string EntryID { get; set; }
        public string SenderEmailAddress { get; set; }

        /// <summary>
        /// Copies the mail fields at construction so the record stays readable after the mail item
        /// itself is deleted.
        /// </summary>
        public DeletedMailDto(MailItem mailItem)
        {
            if (mailItem == null)
            {
                throw new ArgumentNullException(nameof(mailItem));
            }

            To = mailItem.To;
            CC = mailItem.CC;
            BCC = mailItem.BCC;
            Subject = mailItem.Subject;
            HTMLBody = mailItem.HTMLBody;
            EntryID = mailItem.EntryID;
            // Runs last so the sender is resolved after every other field has been copied.
            SetSender(mailItem);
        }

        private void SetSender(MailItem mailItem)
        {
            var mailItemUtils = global::SecureSendMail.ThisAddIn.MainContainer.Resolve<IMailItemUtils>();
            var sendAccount = mailItemUtils.GetCustomProperty(mailItem, "SendUsingAccountSmtpAddress");
            // Prefers the send account stored as a custom property on the mail, and falls back to
            // the item's send account, found as the send route does when none is chosen yet. When
            // no account is found either, the sender stays null.
            mailItemUtils.SetSenderAccount(mailItem);
            SenderEmailAddress = sendAccount != null ? sendAccount.ToString() : mailItem.SendUsingAccount?.SmtpAddress;
        }
    }
}
