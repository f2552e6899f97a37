using Microsoft.Office.Interop.Outlook;
using SecureSendMail;
using SecureSendMail.Extensions;
using SecureSendMail.Services.Interfaces;
using SecureSendMail.Utils.Interfaces;
using System;
using System.Threading.Tasks;

namespace Adapters
{
    /// <summary>
    /// This class provides the wrapper fro the Inspector object used to create and modify mails
    /// </summary>
    public class InspectorMailHandler
    {
        /// <summary>
        /// Closed handlers receive the guid of the wrapper, so a listener can find and remove the
        /// matching wrapper.
        /// </summary>
        public delegate void InspectorClosedHandler(Guid itemGuid);

        /// <summary>
        /// The handlers that are called when the inspector closes
        /// </summary>
        private InspectorClosedHandler closedHandler;

        /// <summary>
        /// This constant is the flag for the custom property mail_sent
        /// </summary>
        private const string sendStatus = "mail_sent";

        /// <summary>
        ///  This service contains the logic for the by default emails
        /// </summary>
        private readonly ISecurityByDefaultService securitybydefaultService;

        /// <summary>
        /// This service contains the logic for the secure send emails
        /// </summary>
        private readonly ISecureEmailSenderService secureSendService;

        /// <summary>
        ///  This service contains the utils to handle the mail item
        /// </summary>
        private readonly IMailItemUtils MailItemUtils;

        private Application App;

        private MailItem Item;

        /// <summary>
        /// This field holds the inspector of the mail item
        /// </summary>
        private Inspector inspector;

        /// <summary>
        /// The guide to uniquely identify the inspector
        /// </summary>
        private Guid guid;

        /// <summary>
        ///  Defines the Service that handles drafts
        /// </summary>
        private readonly IDraftUtils draftUtils;

        /// <summary>
        /// The Inspector Wrapper constructor
        /// </summary>
        /// <param name="inspector"></param>
        /// <param name="secureSendService"></param>
        /// <param name="securityService"></param>
        /// <param name="MailItemUtils"></param>
        /// <param name="draftUtils"></param>
        public InspectorMailHandler(Application app, Inspector inspector, ISecureEmailSenderService secureSendService, ISecurityByDefaultService securityService, IMailItemUtils MailItemUtils, IDraftUtils draftUtils)
        {
            // The guid is created once for each wrapper and never changed afterwards.
            this.SetInstanceId(Guid.NewGuid());
            this.SetInspector(inspector);
            this.App = app;
            this.secureSendService = secureSendService;
            this.securitybydefaultService = securityService;
            this.MailItemUtils = MailItemUtils;
            this.draftUtils = draftUtils;
            // Item is null when the inspector is showing something other than a mail item.
            this.Item = (inspector.CurrentItem as MailItem);
            ((InspectorEvents_10_Event)inspector).Activate += AddToActivatedWindows;
            ((InspectorEvents_10_Event)inspector).Deactivate += RemoveFromActivatedWindows;
            ((InspectorEvents_10_Event)inspector).Close += OnDraftRemoveHandler;
            if (this.Item != null)
            {
                ((ItemEvents_10_Event)this.Item).Close += OnBeforeFileSaveHandler;
            }
        }

        /// <summary>
        /// This is the method to remove the drafts items
        /// </summary>
        private void OnDraftRemoveHandler()
        {
            // Remove drafts on window close
            this.draftUtils.RemoveDrafts();
        }

        /// <summary>
        /// Adds a handler that is called when the inspector closes
        /// </summary>
        /// <param name="handler"></param>
        public void AddClosedHandler(InspectorClosedHandler handler)
        {
            this.closedHandler += handler;
        }

        /// <summary>
        /// Removes a handler that is called when the inspector closes
        /// </summary>
        /// <param name="handler"></param>
        public void RemoveClosedHandler(InspectorClosedHandler handler)
        {
            this.closedHandler -= handler;
        }

        /// <summary>
        /// This method calls the closed handlers when the inspector window closes
        /// </summary>
        public void OnClose()
        {
            // The ?. skips the call when no handler is registered.
            this.closedHandler?.Invoke(this.GetInstanceId());
        }

        /// <summary>
        /// Removes the drafts and removes the inspector from the activated windows
        /// </summary>
        private void RemoveFromActivatedWindows()
        {
            this.draftUtils.RemoveDrafts();
            ThisAddIn.ActivatedWindows.Remove(this.GetInspector());
        }

        /// <summary>
        /// Removes the drafts and adds the inspector to the activated windows
        /// </summary>
        private void AddToActivatedWindows()
        {
            this.draftUtils.RemoveDrafts();
            ThisAddIn.ActivatedWindows.Add(this.GetInspector());
        }

        /// <summary>
        ///  This method is the event handler BeforeFileSave. This event will be triggered when mail item is being saved
        /// </summary>
        /// <param name="cancel"></param>
        private void OnBeforeFileSaveHandler(ref bool cancel)
        {
            // The save is cancelled whenever CheckToRemoveDraft returns true.
            cancel = this.draftUtils.CheckToRemoveDraft(this.Item);
        }

        /// <summary>
        ///  This method is the event handler to send mails. This event is triggered when the mail item is being sent
        /// </summary>
        /// <param name="cancel"></param>
        private void OnSendHandler(ref bool cancel)
        {
            // Nullable value that holds if the classify is successful or not
            bool? securityOptionIsSet = MailItemUtils.GetCustomBoolProperty(Item, sendStatus);

            // if secure option is set and completed successfully then let it go
            if (securityOptionIsSet.HasValue && (bool)securityOptionIsSet)
            {
                return;
            }

            // Handle the different security options
            DiagnosticsLogger.LogInfo("\tStart process email");
            // Sending is cancelled by default; only the plain-mail branch below lets it go
            // through.
            cancel = true;
            bool secured;
            this.MailItemUtils.SetSenderAccount(this.Item);
            // The account is captured now so it can be compared after classification, which may
            // switch the sending account.
            string accountName = this.Item.SendUsingAccount.SmtpAddress;

            DiagnosticsLogger.LogInfo("\tSave email");
            // The item is saved before classification so the service works on a stored item.
            this.Item.CustomSave(DisplayMode.Compact, true);
            DiagnosticsLogger.LogSettings();

            this.securitybydefaultService.ItemSendHandler(this.Item, out secured, false);
            DiagnosticsLogger.LogInfo("\tAfter save");

            this.Item.Subject = this.Item.Subject == null ? string.Empty : this.Item.Subject;

            // if classisified then do nothing and let it go
            if (secured)
            {
                // When the mail is classified, the send stays cancelled and the item is only
                // saved.
                this.Item.CustomSave(DisplayMode.Compact, false);
                return;
            }
            else
            {
                // redirect message to other account , STOP SENDING
                string updatedAccountName = this.Item.SendUsingAccount.SmtpAddress;
                // A change of account means the send is redone after a wait in the background, and
                // the original send remains cancelled.
                if (updatedAccountName != null && accountName != null && !accountName.Equals(updatedAccountName))
                {
                    DiagnosticsLogger.LogInfo("\tClassify maar het account is veranderd");

                    // The wait runs in the background, and the send is posted back to this thread,
                    // Outlook's, which owns this.Item. The wrapper has to stay alive until then.
                    System.Threading.SynchronizationContext outlookThread = new System.Windows.Forms.WindowsFormsSynchronizationContext();
                    Task.Run(() => WaitAndSend(outlookThread));
                }
                else
                {
                    DiagnosticsLogger.LogInfo("\tVerwerk beveiligingsopties in gewone mail");
                    // Only this branch lets the original send go ahead, after secure processing
                    // has been applied.
                    cancel = false;

                    // try secure process if there is option to process email as such
                    this.secureSendService.SecureSendEmailProcess(this.Item, sendStatus);
                    this.Item.CustomSave(DisplayMode.Compact, false);
                }
            }

            DiagnosticsLogger.LogInfo($"END SendListener MailItem {this.Item.EntryID}");
        }

        /// <summary>
        ///  This method process the by default mails
        /// </summary>
        private void WaitAndSend(System.Threading.SynchronizationContext outlookThread)
        {
            // Waits one second to give the cancelled send time to finish before sending again.
            System.Threading.Tasks.Task.Delay(1000).Wait();
            // On Outlook's thread a failure of the send is raised as in any send handler, not
            // lost in the task.
            outlookThread.Post(state => this.secureSendService.SecureSendEmail(this.Item, sendStatus), null);
        }

        /// <summary>
        ///  Gets the Guid that identifies the inspector
        /// </summary>
        public Guid GetInstanceId()
        {
            return this.guid;
        }

        /// <summary>
        ///  Sets the Guid that identifies the inspector
        /// </summary>
        private void SetInstanceId(Guid value)
        {
            this.guid = value;
        }

        /// <summary>
        ///  Gets the Inspector
        /// </summary>
        public Inspector GetInspector()
        {
            return this.inspector;
        }

        /// <summary>
        ///  Sets the Inspector
        /// </summary>
        public void SetInspector(Inspector value)
        {
            this.inspector = value;
        }

        /// <summary>
        ///  Wraps up the Send Event in a safe manner
        /// </summary>
        /// <returns></returns>
        public bool ShouldCancelSend()
        {
            bool canceled = false;
            // The handler sets canceled to true for anything except a mail already flagged as sent
            // or a plain mail whose account did not change.
            this.OnSendHandler(ref canceled);
            return canceled;
        }
    }
}
