namespace Adapters
{
    using App.Strings;
    using Microsoft.Office.Interop.Outlook;
    using SecureSendMail;
    using SecureSendMail.Services.Interfaces;
    using SecureSendMail.Utils.Interfaces;

    /// <summary>
    /// Defines the <see cref="MailItemSender" />. 
    /// </summary>
    internal class MailItemSender
    {
        /// <summary>
        /// Defines the <see cref="sendStatus" />.
        /// </summary>
        private const string sendStatus = "mail_sent";

        /// <summary>
        /// Defines the securitybydefaultService.
        /// </summary>
        private readonly ISecurityByDefaultService securitybydefaultService;
        /// <summary>
        /// Defines the secureSendService.
        /// </summary>
        private readonly ISecureEmailSenderService secureSendService;
        /// <summary>
        /// Defines the MailItemUtils.
        /// </summary>
        private readonly IMailItemUtils MailItemUtils;

        /// <summary>
        /// Defines the Item.
        /// </summary>
        private MailItem Item;

        /// <summary>
        ///  Defines the Service that handles drafts
        /// </summary>
        private readonly IDraftUtils draftUtils;

        /// <summary>
        /// Defines the explorer window of the mail item.
        /// </summary>
        private Explorer explorer;

        /// <summary>
        /// 
        /// </summary>
        /// <param name="Item"></param>
        /// <param name="secureSendService"></param>
        /// <param name="securityService"></param>
        /// <param name="MailItemUtils"></param>
        public MailItemSender(MailItem Item, ISecureEmailSenderService secureSendService, ISecurityByDefaultService securityService, IMailItemUtils MailItemUtils, IDraftUtils draftUtils)
        {
            this.Item = Item;
            this.secureSendService = secureSendService;
            this.securitybydefaultService = securityService;
            this.MailItemUtils = MailItemUtils;
            this.draftUtils = draftUtils;
            this.explorer = ThisAddIn.App.ActiveExplorer();
            AddToActivatedWindows();
            ((ExplorerEvents_10_Event)this.explorer).InlineResponseClose += RemoveFromActivatedWindows;
            ((ItemEvents_10_Event)this.Item).Send += ProcessEmail;
        }

        /// <summary>
        /// Removes the drafts and removes the explorer from the activated windows.
        /// </summary>
        private void RemoveFromActivatedWindows()
        {
            this.draftUtils.RemoveDrafts();
            ThisAddIn.ActivatedWindows.Remove(this.explorer);
        }

        /// <summary>
        /// Removes the drafts and adds the explorer to the activated windows.
        /// </summary>
        private void AddToActivatedWindows()
        {
            this.draftUtils.RemoveDrafts();
            ThisAddIn.ActivatedWindows.Add(this.explorer);
        }

        /// <summary>
        /// The ProcessEmail.
        /// </summary>
        /// <param name="secureEmail">The secureEmail.</param>
        private void ProcessEmail(ref bool secureEmail)
        {
            // When the flag is already true the mail has been handled before, so it is left alone
            // to prevent processing it twice.
            bool? securityOptionIsSet = this.MailItemUtils.GetCustomBoolProperty(this.Item, sendStatus);

            if (securityOptionIsSet.HasValue && securityOptionIsSet.Value)
            {
                return;
            }

            // Set the account that is going to be used to send the email

            this.MailItemUtils.SetSenderAccount(this.Item);

            // Logic to check by default classifications

            bool classify = false;
            // The final argument true tells ItemSendHandler that the call comes from this path;
            // the inspector passes false instead.
            this.securitybydefaultService.ItemSendHandler(this.Item, out classify, true);
            secureEmail = classify;

            // To prevent MAPI error setting default value to subject
            this.Item.Subject = this.Item.Subject == null ? string.Empty : this.Item.Subject;
            // Recipients are resolved after classification, so they are resolved against the
            // account that was just set.
            this.Item.Recipients.ResolveAll();

            // The sent flag is only set for mail that is not classified; classified mail goes
            // through this process again on a later call.
            if (!classify)
            {
                this.MailItemUtils.SetCustomBoolProperty(this.Item, sendStatus, true);
                // EntryID can be empty for an item that has never been saved.
                DiagnosticsLogger.LogInfo(string.Format(StringTable.CachedString168(), this.Item.EntryID));
            }
        }
    }
}
