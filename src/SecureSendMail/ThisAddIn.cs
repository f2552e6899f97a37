/*
 * Hosts the Outlook add-in's startup and shutdown and ties each outgoing mail to a send check.
 * BeginInit builds a shared Autofac container of single-instance dialogs, validators and services.
 * The Startup handler then initializes the diagnostics logger and registry values, picks the
 * resource culture, may run an update check, and subscribes to new mail windows and to inline
 * replies in the main window. Every new mail inspector gets an InspectorMailHandler, kept in a
 * static list, whose answer decides whether Outlook cancels the send. A static semaphore
 * serializes lookups in that list, and Shutdown drops the references the add-in holds.
 */
using Autofac;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools;
using Outlook = Microsoft.Office.Interop.Outlook;
using SecureSendMail.Services;
using SecureSendMail.Services.Interfaces;
using SecureSendMail.Helpers.Interfaces;
using SecureSendMail.Utils.Interfaces;
using SecureSendMail.Forms.Form.Interfaces;
using SecureSendMail.Forms.Form;
using SecureSendMail.Forms.Error.Interfaces;
using SecureSendMail.Forms.Error;
using SecureSendMail.Forms.Domain.Interfaces;
using SecureSendMail.Forms.Domain;
using SecureSendMail.Forms.Recipient.Interfaces;
using SecureSendMail.Forms.Confimation.Interfaces;
using SecureSendMail.Forms.Confimation;
using SecureSendMail.Validators;
using SecureSendMail.Forms.AutoUpdate.Interfaces;
using SecureSendMail.Forms.AutoUpdate;
using SecureSendMail.Forms.ConfirmationMessage;
using SecureSendMail.ConfirmationMessages.Interfaces;
using SecureSendMail.Validators.Interfaces;
using SecureSendMail.AutoUpdater.Interfaces;
using Microsoft.Office.Core;
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using System.Linq;
using System.Globalization;
using System.Threading;
using SecureSendMail.Properties;
using Adapters;
using AddinRegistry;
using App.Strings;

using System.Runtime.InteropServices;

namespace SecureSendMail
{
    using Resources = SecureSendMail.Properties.Resources;

    [Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(0)]
    [global::System.Security.Permissions.PermissionSet(global::System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public sealed partial class ThisAddIn : Microsoft.Office.Tools.Outlook.OutlookAddInBase
    {

        /// <summary>
        /// Windows that Activate leaves alone: a window already in this list is not activated
        /// again. It is null until the Startup handler creates it, so Activate must not run before
        /// startup.
        /// </summary>
        public static List<Object> ActivatedWindows { get; private set; }
        /// <summary>
        /// Built by CreateScope from BeginInit, and every Resolve call in this class reads it, so
        /// it must exist before the Startup handler runs. Since all registrations are
        /// single-instance, each interface resolves to the same object for as long as this
        /// container lives.
        /// </summary>
        public static IContainer MainContainer { get; set; }

        /// <summary>
        /// The host application, for the classes that reach Outlook without the add-in instance.
        /// </summary>
        public static Outlook.Application App { get; private set; }

        /// <summary>
        /// One handler per open mail window; mailHandlersMutex guards the list.
        /// </summary>
        private static List<InspectorMailHandler> mailHandlers;
        private static Semaphore mailHandlersMutex;
        /// <summary>
        /// Holds only the most recently created handler. Each new mail inspector replaces it, so
        /// code that needs a particular window's handler must use the list or its own captured
        /// copy.
        /// </summary>
        private static InspectorMailHandler _mailHandler;
        /// <summary>
        /// The main window found at startup, which is null when Outlook has no explorer open.
        /// Keeping it in a field keeps its wrapper, and with it the InlineResponse subscription,
        /// reachable until shutdown.
        /// </summary>
        private Outlook.Explorer _currentWindow;
        /// <summary>
        /// The mail item of the last inspector that held one; every new mail window overwrites it,
        /// and shutdown clears it.
        /// </summary>
        private Outlook.MailItem _currentMail;

        /// <summary>
        /// Registers each dialog, helper, validator and service against its interface as a single
        /// instance and stores the built container in MainContainer. Calling it again builds a
        /// fresh container and replaces the old one, so objects resolved before that keep pointing
        /// at the earlier instances.
        /// </summary>
        public static void CreateScope()
        {
            ContainerBuilder mainContainer = new ContainerBuilder();
            mainContainer.RegisterType<SaveDraftConfirmationMessageDialog>().As<ISaveDraftConfirmationMessageDialog>().SingleInstance();
            mainContainer.RegisterType<SubjectEmptyMessageDialog>().As<ISubjectEmptyMessageDialog>().SingleInstance();
            mainContainer.RegisterType<SendUnsafeConfirmationDialog>().As<ISendUnsafeConfimationMessageDialog>().SingleInstance();
            mainContainer.RegisterType<UnsafeConfirmationMessageDialog>().As<IUnsafeConfirmationMessageDialog>().SingleInstance();
            mainContainer.RegisterType<SafeConfirmationMessageDialog>().As<ISafeConfirmationMessageDialog>().SingleInstance();
            mainContainer.RegisterType<SendConfirmationMessageDialog>().As<ISendConfirmationMessageDialog>().SingleInstance();
            mainContainer.RegisterType<UpdateCheckDialog>().As<ICheckForUpdateDialog>().SingleInstance();
            mainContainer.RegisterType<DownloadAndInstallFormDialog>().As<IDownloadAndInstallFormDialog>().SingleInstance();
            mainContainer.RegisterType<DomainBookMessageDialog>().As<IDomainBookMessageDialog>().SingleInstance();
            mainContainer.RegisterType<DomainbookNotAvailableDialog>().As<IDomainbookNotAvailableDialog>().SingleInstance();
            mainContainer.RegisterType<AttachmentValidationDialog>().As<IAttachmentValidationMessageDialog>().SingleInstance();
            mainContainer.RegisterType<BccMixedSituationDialog>().As<IBccMixedSituationDialog>().SingleInstance();
            mainContainer.RegisterType<BccOutsideCommunityDialog>().As<IBccOutsideCommunityDialog>().SingleInstance();
            mainContainer.RegisterType<FormMessageBoxDialog>().As<IFormMessageBoxDialog>().SingleInstance();
            mainContainer.RegisterType<FormMessageBoxLargeDialog>().As<IFormMessageBoxLargeDialog>().SingleInstance();
            mainContainer.RegisterType<MediumMessageBoxDialog>().As<IFormMessageBoxMediumDialog>().SingleInstance();
            mainContainer.RegisterType<RecipientListDialogWrapper>().As<IRecipientListDialog>().SingleInstance();
            mainContainer.RegisterType<InvalidAddressesDialog>().As<IInvalidAddressesDialog>().SingleInstance();
            mainContainer.RegisterType<DraftUtils>().As<IDraftUtils>().SingleInstance();
            mainContainer.RegisterType<DomainComplianceChecker>().As<INtaCompliancyHelper>().SingleInstance();
            mainContainer.RegisterType<AssemblyUtils>().As<IAssemblyUtils>().SingleInstance();
            mainContainer.RegisterType<MessageBoxUtils>().As<IMessageBoxUtils>().SingleInstance();
            mainContainer.RegisterType<HttpApiHelper>().As<IHttpClientHelper>().SingleInstance();
            mainContainer.RegisterType<AttachmentValidator>().As<IAttachmentValidator>().SingleInstance();
            mainContainer.RegisterType<DomainBookValidator>().As<IDomainBookValidator>().SingleInstance();
            mainContainer.RegisterType<UpdateChecker>().As<IUpdater>().SingleInstance();
            mainContainer.RegisterType<HeaderUtils>().As<IHeaderUtils>().SingleInstance();
            mainContainer.RegisterType<InstallerHelper>().As<IInstallerHelper>().SingleInstance();
            mainContainer.RegisterType<AccountValidator>().As<IAccountValidator>().SingleInstance();
            mainContainer.RegisterType<MailItemUtils>().As<IMailItemUtils>().SingleInstance();
            mainContainer.RegisterType<NtaUtils>().As<INtaUtils>().SingleInstance();
            mainContainer.RegisterType<AttachmentValidator>().As<IAttachmentValidator>().SingleInstance();
            mainContainer.RegisterType<RegistryKeyUtils>().As<IRegistryKeyUtils>().SingleInstance();
            mainContainer.RegisterType<ConfirmationMessageFactory>().As<IConfirmationMessageFactory>().SingleInstance();
            mainContainer.RegisterType<PhoneNumberValidator>().As<IPhoneNumberValidator>().SingleInstance();
            mainContainer.RegisterType<RecipientsValidator>().As<IRecipientsValidator>().SingleInstance();
            mainContainer.RegisterType<SendSecureValidator>().As<ISendSecureValidator>().SingleInstance();
            mainContainer.RegisterType<BackendDomainValidator>().As<IBackendDomainValidator>().SingleInstance();
            mainContainer.RegisterType<DomainsValidator>().As<IDomainsValidator>().SingleInstance();

            // These two services, together with the mail-item and draft helpers, are what each
            // InspectorMailHandler and MailItemSender is built with.
            mainContainer.RegisterType<SecureEmailSenderService>().As<ISecureEmailSenderService>().SingleInstance();
            mainContainer.RegisterType<SecurityByDefaultService>().As<ISecurityByDefaultService>().SingleInstance();

            // Build fixes the registrations; nothing more can be added to this container after
            // this line.
            MainContainer = mainContainer.Build();
        }

        /// <summary>
        /// Maps the language stored in the registry to the culture used for resource lookups. The
        /// comparison is an exact, case-sensitive string match against two known values; anything
        /// else, including a null value, falls to the culture in the last branch. It needs
        /// MainContainer, and during startup it runs after InitializeAddinValues so the registry
        /// value is in place.
        /// </summary>
        public static void SetLanguage()
        {
            IRegistryKeyUtils registryKeyUtils = ThisAddIn.MainContainer.Resolve<IRegistryKeyUtils>();
            string language = registryKeyUtils.GetLanguageRegistryValue();
            // Resources.Culture is static, so the choice applies to every resource string read
            // after this point; strings already read keep their earlier language.
            if (language == StringTable.CachedString196())
            {
                Resources.Culture = new CultureInfo(StringTable.CachedString237());
            }
            else if (language == StringTable.CachedString238())
            {
                Resources.Culture = new CultureInfo(StringTable.CachedString239());
            }
            else
            {
                Resources.Culture = new CultureInfo(StringTable.CachedString240());
            }
        }

        /// <summary>
        /// Brings Outlook's active window to the front unless it is already in ActivatedWindows.
        /// App.ActiveWindow returns a plain object that may be an explorer or an inspector, so
        /// Activate is called late-bound and resolved at run time on whichever it is.
        /// </summary>
        public static void Activate()
        {
            var thisWindow = App.ActiveWindow();

            if (!ActivatedWindows.Contains(thisWindow))
            {
                // Any exception from the late-bound call, including a binder error if the object
                // has no Activate member, is swallowed, so callers never see a failed activation.
                try
                {
                    dynamic lateBoundWindow = thisWindow;
                    lateBoundWindow.Activate();
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// BeginInitialize calls this from InitializeDataBindings. The Startup handler resolves
        /// from MainContainer, so this must have run before Startup is raised, and the container is
        /// built before base.BeginInit.
        /// </summary>
        public override void BeginInit()
        {
            ThisAddIn.CreateScope();
            base.BeginInit();
        }

        /// <summary>
        /// Outlook asks for the ribbon through this override; each call returns a new
        /// SecureSendRibbon.
        /// </summary>
        protected override Microsoft.Office.Core.IRibbonExtensibility CreateRibbonExtensibilityObject()
        {

            return new SecureSendRibbon();
        }

        /// <summary>
        /// Removes the handler whose instance id matches; an unknown id is a no-op. This does not
        /// take mailHandlersMutex, so a caller that runs it alongside GetCurrentMailHandler must
        /// hold the semaphore itself.
        /// </summary>
        private static void RemoveMailHandler(Guid guid)
        {
            // Only the first handler with that id is removed; if ids ever repeat, the rest stay in
            // the list.
            var foundMailHandler = mailHandlers.FirstOrDefault(mailHandler => mailHandler.GetInstanceId() == guid);
            if (foundMailHandler != null)
            {
                mailHandlers.Remove(foundMailHandler);
            }
        }

        /// <summary>
        /// Finds the registered handler whose inspector shows the same mail as the given window, or
        /// returns null. The semaphore is held for the whole scan, and the finally block releases
        /// it on every path, including the early return of a match. A null window, a window with no
        /// current item, or a window whose item is not a mail yields null.
        /// </summary>
        private static InspectorMailHandler GetCurrentMailHandler(Outlook.Inspector window)
        {
            try
            {
                mailHandlersMutex.WaitOne();

                if (window != null && window.CurrentItem != null)
                {
                    // A handler whose inspector or item is null is skipped, and the search goes on
                    // with the next one.
                    foreach (InspectorMailHandler handler in mailHandlers)
                    {
                        if (handler.GetInspector() != null && handler.GetInspector().CurrentItem != null)
                        {
                            // Each CurrentItem read hands back a COM wrapper. The as casts leave
                            // null for items that are not mail, such as meeting requests, and a
                            // null on either side leaves validated false.
                            Outlook.MailItem mailToCompareMailItem = window.CurrentItem as Outlook.MailItem;
                            Outlook.MailItem mailToCompareWindowMailItem = handler.GetInspector().CurrentItem as Outlook.MailItem;
                            var validated = false;
                            if (mailToCompareMailItem != null && mailToCompareWindowMailItem != null)
                            {

                                // Two items count as the same mail when their wrappers' hash codes
                                // are equal; no other property is compared.
                                var mailToCompareMailItemHashCode = mailToCompareMailItem.GetHashCode();
                                var mailToCompareWindowMailItemHashCode = mailToCompareWindowMailItem.GetHashCode();
                                validated = mailToCompareMailItemHashCode == mailToCompareWindowMailItemHashCode;
                                // Both wrappers are released once compared, match or not, so the
                                // loop does not pile up a pair of COM references for each handler
                                // it checks.
                                if (Marshal.IsComObject(mailToCompareMailItem))
                                {
                                    Marshal.ReleaseComObject(mailToCompareMailItem);
                                    mailToCompareMailItem = null;
                                }
                                if (Marshal.IsComObject(mailToCompareWindowMailItem))
                                {
                                    Marshal.ReleaseComObject(mailToCompareWindowMailItem);
                                    mailToCompareWindowMailItem = null;
                                }
                            }
                            if (validated)
                            {
                                // A matching handler is returned with both item references already
                                // released. The returned handler keeps its own inspector.
                                return handler;
                            }
                        }
                    }
                }
                // Reached when the window has no mail item or when no handler's item matches.
                return null;
            }
            finally
            {
                mailHandlersMutex.Release();
            }
        }

        /// <summary>
        /// Collect followed by WaitForPendingFinalizers lets the finalizers of unreachable COM
        /// wrappers run before this returns, so their references to Outlook objects are dropped now
        /// rather than at some later collection.
        /// </summary>
        private void ForceGcCollect()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Logging comes first, so the registry check is logged; the language needs the registry
        /// values, and the update check runs once both are in place.
        /// </summary>
        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
            // App is set first so static helpers such as Activate can reach Outlook from here on.
            // Both lists are created before the NewInspector subscription below can add to them.
            App = this.Application;
            ActivatedWindows = new List<Object>();
            mailHandlers = new List<InspectorMailHandler>();
            DiagnosticsLogger.Initialize();
            IRegistryKeyUtils registryKeyUtils = MainContainer.Resolve<IRegistryKeyUtils>();
            registryKeyUtils.InitializeAddinValues();
            SetLanguage();
            // The update check runs only when the registry allows it, and is given the version
            // reported by IAssemblyUtils.
            if (registryKeyUtils.ShouldPerformAutoUpdate())
            {
                MainContainer.Resolve<IUpdater>().CheckForUpdates(MainContainer.Resolve<IAssemblyUtils>().GetVersion());
            }

            // New mail windows are hooked for the whole session. Inline replies are hooked only
            // when an explorer existed at startup, since ActiveExplorer returns null when Outlook
            // starts without one.
            this.Application.Inspectors.NewInspector += Inspectors_NewInspector;
            _currentWindow = this.Application.ActiveExplorer();
            if (_currentWindow != null)
            {
                ((Outlook.ExplorerEvents_10_Event)_currentWindow).InlineResponse += Explorer_InlineResponse;
            }
        }

        /// <summary>
        /// Each new mail window gets a handler that decides its sends and is dropped on close.
        /// </summary>
        private void Inspectors_NewInspector(Outlook.Inspector inspector)
        {
            // Only mail items get a handler; appointments, contacts and other items opened in an
            // inspector return here untouched.
            _currentMail = inspector.CurrentItem as Outlook.MailItem;
            if (_currentMail == null)
            {
                return;
            }

            // Each handler is built from the container's shared services plus this window's
            // inspector, and RemoveMailHandler is passed as the callback that takes its instance
            // id.
            _mailHandler = new InspectorMailHandler(this.Application, inspector, MainContainer.Resolve<ISecureEmailSenderService>(),
                MainContainer.Resolve<ISecurityByDefaultService>(), MainContainer.Resolve<IMailItemUtils>(), MainContainer.Resolve<IDraftUtils>());
            _mailHandler.AddClosedHandler(RemoveMailHandler);
            mailHandlers.Add(_mailHandler);
            // The local copy matters because the next inspector replaces _mailHandler, while the
            // Send lambda and Close subscription must keep pointing at this window's handler. When
            // ShouldCancelSend returns true, cancel stops Outlook from sending; false lets the
            // send go ahead.
            InspectorMailHandler handler = _mailHandler;
            ((Outlook.ItemEvents_10_Event)_currentMail).Send += (ref bool cancel) => cancel = handler.ShouldCancelSend();
            ((Outlook.InspectorEvents_10_Event)inspector).Close += handler.OnClose;
        }

        /// <summary>
        /// A reply written in the reading pane is sent through its own MailItemSender.
        /// </summary>
        private void Explorer_InlineResponse(object item)
        {
            // Anything other than a mail item is ignored. The new sender is not kept in any
            // variable here, so whatever it does with the reply is arranged inside its
            // constructor.
            if (item is Outlook.MailItem mailItem)
            {
                new MailItemSender(mailItem, MainContainer.Resolve<ISecureEmailSenderService>(), MainContainer.Resolve<ISecurityByDefaultService>(),
                    MainContainer.Resolve<IMailItemUtils>(), MainContainer.Resolve<IDraftUtils>());
            }
        }

        /// <summary>
        /// Drops the add-in's references to the handlers, the explorer and the current mail. After
        /// this, mailHandlers is null, so RemoveMailHandler and GetCurrentMailHandler must not run;
        /// ActivatedWindows, App and the semaphore are left as they are.
        /// </summary>
        private void ThisAddIn_Shutdown(object sender, System.EventArgs e)
        {
            mailHandlers = null;
            _mailHandler = null;
            _currentWindow = null;
            _currentMail = null;
        }

        /// <summary>
        /// Wires the Startup and Shutdown handlers. FinishInitialization calls this immediately
        /// before OnStartup, so the Startup handler is attached before the event is raised.
        /// </summary>
        private void InternalStartup()
        {
            this.Startup += new System.EventHandler(this.ThisAddIn_Startup);
            this.Shutdown += new System.EventHandler(this.ThisAddIn_Shutdown);
        }

        private void GetMenuBar()
        {
            CommandBar menuBar;

            if (this.Application.ActiveExplorer() != null)
                menuBar = this.Application.ActiveExplorer().CommandBars.ActiveMenuBar;
        }

        #region VSTO generated code

        /// <summary>
        /// Gets the Outlook Application host item before anything uses it and registers this
        /// instance with AddInGlobals, which InitializeControls takes its factory from.
        /// EnableVisualStyles comes before any dialog is created, so Windows Forms windows use
        /// themed controls.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "15.0.0.0")]
        protected override void Initialize()
        {
            base.Initialize();
            this.Application = base.GetHostItem<Microsoft.Office.Interop.Outlook.Application>(typeof(Microsoft.Office.Interop.Outlook.Application), StringTable.CachedString245());
            AddInGlobals.SetAddIn(this);
            System.Windows.Forms.Application.EnableVisualStyles();
            InitializeData();
            InitializeControls();
            InitializeComponents();
            InitializeCachedData();
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "15.0.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override void FinishInitialization()
        {
            InternalStartup();
            this.OnStartup();
        }

        /// <summary>
        /// Opens initialization on the add-in and its task panes, binds cached data, then closes
        /// both again in reverse order through InitializeControlBindings.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "15.0.0.0")]
        protected override void InitializeDataBindings()
        {
            BeginInitialize();
            InitializeCachedDataBindings();
            InitializeControlBindings();
        }

        /// <summary>
        /// With no data host nothing is filled; with one, cached data is copied in only after the
        /// host's cache has been initialized.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "15.0.0.0")]
        private void InitializeData()
        {
            if ((this.DataHost == null))
            {
                return;
            }
            if (this.DataHost.IsCacheInitialized)
            {
                this.DataHost.FillCachedData(this);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "15.0.0.0")]
        private void InitializeCachedData()
        {
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "15.0.0.0")]
        private void InitializeCachedDataBindings()
        {
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private void InitializeCachedData(string fileName)
        {
            this.DataHost.StartCaching(this, fileName);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private void StopCacheSerialization(string fileName)
        {
            this.DataHost.StopCaching(this, fileName);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private bool NeedsCacheInitialization(string fileName)
        {
            return this.DataHost.IsCached(this, fileName);
        }

        /// <summary>
        /// BeginInit here is the override above, so this is where CreateScope runs.
        /// _taskPaneCollection must already exist, created by InitializeControls during Initialize.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "15.0.0.0")]
        private void BeginInitialize()
        {
            BeginInit();
            this._taskPaneCollection.BeginInit();
        }

        /// <summary>
        /// The collection comes from the factory reached through AddInGlobals, so it depends on
        /// Initialize having called SetAddIn first.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "15.0.0.0")]
        private void InitializeControls()
        {
            _taskPaneCollection = AddInGlobals.GetFactory().CreateCustomTaskPaneCollection(null, null, StringTable.CachedString246(), StringTable.CachedString246(), this);
        }

        /// <summary>
        /// Ends initialization in the reverse order of BeginInitialize: the task panes first, then
        /// the add-in itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "15.0.0.0")]
        private void InitializeControlBindings()
        {
            this._taskPaneCollection.EndInit();
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "15.0.0.0")]
        private void InitializeComponents()
        {
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private bool NeedsFill(string fileName)
        {
            return this.DataHost.NeedsFill(this, fileName);
        }

        /// <summary>
        /// This relies on Initialize having created _taskPaneCollection; the task panes are
        /// disposed before the base class finishes its shutdown.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "15.0.0.0")]
        protected override void OnShutdown()
        {
            this._taskPaneCollection.Dispose();
            base.OnShutdown();
        }

        #endregion

        /// <summary>
        /// The semaphore is created in the static constructor with a count of 1, so it works as a
        /// mutex. It exists before any static member is used, which means GetCurrentMailHandler
        /// can never wait on a null semaphore.
        /// </summary>
        static ThisAddIn()
        {
            // Because the maximum count is 1, a Release without a matching WaitOne throws
            // SemaphoreFullException, so the WaitOne and Release in GetCurrentMailHandler must
            // stay paired.
            mailHandlersMutex = new Semaphore(1, 1);
        }
    }
}
