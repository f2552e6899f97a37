/*
 * Supplies the Office ribbon callbacks for the add-in: the ribbon XML, the send button, two
 * registry-backed checkboxes, a language drop-down, and the tips and labels. Services are resolved
 * lazily from ThisAddIn.MainContainer on first use, so the container must exist before any
 * callback touches them. SecureSendRibbon_Load stores the ribbon handle in a static field and
 * reads the domain book URL and add-in type from the registry. Callbacks that use these values
 * depend on Load having run first. The send click saves the item, checks the subject, validates
 * the domains and recipients, asks for confirmation, sets the headers and sends. Known exceptions
 * become message boxes, and a final save runs in finally.
 */
using System.Windows.Forms;
using SecureSendMail.Extensions;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Win32;
using Autofac;
using Resources;
using System;
using Adapters;
using AddinRegistry;
using App.Strings;

namespace SecureSendMail
{
    [System.Runtime.InteropServices.ComVisible(true)]
    public class SecureSendRibbon : IRibbonExtensibility
    {
        private const string MAIL_SENT_PROPERTY_NAME = "mail_sent";
        /// <summary>
        /// Static and set only in SecureSendRibbon_Load, so InvalidateRibbon and ChangeLanguage
        /// depend on Office having called that callback first.
        /// </summary>
        private static IRibbonUI ribbon;

        /// <summary>
        /// These hold their defaults until SecureSendRibbon_Load replaces them with the registry
        /// values.
        /// </summary>
        private PhoneRequirement applicationEnvironment = PhoneRequirement.DefaultType;
        private string domainBookUrl = string.Empty;

        /// <summary>
        /// Each backing field and property pair below resolves its service from the container on
        /// first access and caches it, so later calls reuse the same instance.
        /// </summary>
        private Validators.Interfaces.IDomainsValidator _domainsValidator;
        private Validators.Interfaces.IDomainsValidator domainsValidator => _domainsValidator ?? (_domainsValidator = ThisAddIn.MainContainer.Resolve<Validators.Interfaces.IDomainsValidator>());

        private Utils.Interfaces.IRegistryKeyUtils _registryKeyUtils;
        private Utils.Interfaces.IRegistryKeyUtils registryKeyUtils => _registryKeyUtils ?? (_registryKeyUtils = ThisAddIn.MainContainer.Resolve<Utils.Interfaces.IRegistryKeyUtils>());

        private Forms.Form.Interfaces.IMessageBoxUtils _messageBoxUtils;
        private Forms.Form.Interfaces.IMessageBoxUtils messageBoxUtils => _messageBoxUtils ?? (_messageBoxUtils = ThisAddIn.MainContainer.Resolve<Forms.Form.Interfaces.IMessageBoxUtils>());

        private Utils.Interfaces.IMailItemUtils _mailItemHelper;
        private Utils.Interfaces.IMailItemUtils mailItemHelper => _mailItemHelper ?? (_mailItemHelper = ThisAddIn.MainContainer.Resolve<Utils.Interfaces.IMailItemUtils>());

        private Validators.Interfaces.ISendSecureValidator _emailValidator;
        private Validators.Interfaces.ISendSecureValidator emailValidator => _emailValidator ?? (_emailValidator = ThisAddIn.MainContainer.Resolve<Validators.Interfaces.ISendSecureValidator>());

        private Services.Interfaces.ISecureEmailSenderService _sendMailService;
        private Services.Interfaces.ISecureEmailSenderService sendMailService => _sendMailService ?? (_sendMailService = ThisAddIn.MainContainer.Resolve<Services.Interfaces.ISecureEmailSenderService>());

        private Utils.Interfaces.IAssemblyUtils _assemblyUtils;
        private Utils.Interfaces.IAssemblyUtils assemblyUtils => _assemblyUtils ?? (_assemblyUtils = ThisAddIn.MainContainer.Resolve<Utils.Interfaces.IAssemblyUtils>());

        private Forms.Confimation.Interfaces.ISubjectEmptyMessageDialog _subjectEmtpy;
        private Forms.Confimation.Interfaces.ISubjectEmptyMessageDialog subjecMessageEmtpy => _subjectEmtpy ?? (_subjectEmtpy = ThisAddIn.MainContainer.Resolve<Forms.Confimation.Interfaces.ISubjectEmptyMessageDialog>());
        #region IRibbonExtensibility Members
        /// <summary>
        /// Returns an empty string for any ribbon ID other than the expected one. For the expected
        /// ID it returns the embedded resource text, which is null if no resource name matches.
        /// </summary>
        public string GetCustomUI(string ribbonID)
        {
            string ribbonXml = string.Empty;
            if (ribbonID == StringTable.CachedString366())
            {
                ribbonXml = assemblyUtils.GetResourceText(StringTable.CachedString367());
            }
            return ribbonXml;
        }

        public static void InvalidateRibbon()
        {
            ribbon.Invalidate();
        }

        /// <summary>
        /// Both values are read once here, so later registry changes are not seen by the tips or
        /// the send click until the ribbon is loaded again.
        /// </summary>
        public void SecureSendRibbon_Load(IRibbonUI ribbonUI)
        {
            ribbon = ribbonUI;
            domainBookUrl = RegistryKeyUtils.DomainBookUrl;
            applicationEnvironment = RegistryKeyUtils.AddinType;
        }
        /// <summary>
        /// Handles only controls whose ID starts with the send-button prefix and ignores any other
        /// control that shares this callback.
        /// </summary>
        public void SecureSendButton_Click(IRibbonControl control)
        {
            if (!control.Id.StartsWith(StringTable.CachedString368()))
            {
                return;
            }

            DiagnosticsLogger.LogInfo(StringTable.CachedString369());

            Inspector inspector = ThisAddIn.App.ActiveInspector();
            MailItem item = (MailItem)inspector.CurrentItem;

            // The sender account is set before the first save, so the saved item already carries
            // it.
            mailItemHelper.SetSenderAccount(item);

            DiagnosticsLogger.LogInfo(StringTable.CachedString173());
            // Paired with the CustomSave(…, false) in finally, which closes out the sequence after
            // validation and sending.
            item.CustomSave(DisplayMode.Expanded, true);
            DiagnosticsLogger.LogSettings();

            // A null or empty subject opens a dialog. A Yes answer fills in a default subject, and
            // any other answer ends the click. That return happens before the try block, so the
            // CustomSave in finally does not run on this path.
            if (string.IsNullOrEmpty(item.Subject))
            {
                DiagnosticsLogger.LogInfo(StringTable.CachedString370());
                subjecMessageEmtpy.Initialize();
                DialogResult emtpySubjectResult = subjecMessageEmtpy.ShowDialog();
                if (emtpySubjectResult == DialogResult.Yes)
                {
                    item.Subject = StringTable.CachedString167();
                }
                else
                {
                    return;
                }
            }

            try
            {
                // The domain lists are rebuilt from this item's unique domains before validation,
                // so nothing from a previous message carries over.
                domainsValidator.ResetDomainLists(mailItemHelper.GetUniqueDomainsInvolved(item, true));

                // The catch blocks below handle exceptions from this whole sequence. A
                // ValidationException ends the click without any message from this method.
                emailValidator.ValidateSecureEmail(item, true);

                // When the user declines, nothing is sent, but finally still saves the item.
                bool confirmed = sendMailService.GetConfirmationMessageResponse(ConfirmationType.Send);
                if (confirmed)
                {
                    DiagnosticsLogger.LogInfo(StringTable.CachedString371());
                    // The secure property and the BCC, CC and To headers are all set before
                    // SecureSendEmail runs.
                    sendMailService.SetSecureMailProperty(item);
                    sendMailService.SetXBCCHeader(item);
                    sendMailService.SetXCCHeader(item);
                    sendMailService.SetXToHeader(item);
                    DiagnosticsLogger.LogInfo(StringTable.CachedString372());

                    sendMailService.SecureSendEmail(item, StringTable.CachedString165());
                    DiagnosticsLogger.LogInfo(StringTable.CachedString373());
                }
            }
            catch (ValidationException)
            {
                return;
            }
            catch (System.Net.WebException blockedUrlException)
            {
                // The message shows the URL read at load time together with the network error
                // text.
                DiagnosticsLogger.LogInfo(StringTable.CachedString347());

                messageBoxUtils.ShowCannotAccessDomainBookUrl(domainBookUrl, blockedUrlException.Message);
                return;
            }
            catch (DomainBookUrlNotAllowedException exception)
            {
                // C# requires a more derived exception type to be caught before its base type, so
                // keep this handler above AppException if the two types are related.
                DiagnosticsLogger.LogInfo(StringTable.CachedString349());
                messageBoxUtils.ShowLargeWarningMessage(exception.Message);
            }
            catch (AppException warning)
            {
                DiagnosticsLogger.LogInfo(StringTable.CachedString348());
                messageBoxUtils.ShowWarningMessage(warning.Message);
            }
            catch (MailException warning)
            {
                DiagnosticsLogger.LogInfo(StringTable.CachedString350());
                messageBoxUtils.ShowWarningMessage(warning.Message);
            }
            finally
            {
                // This runs after a sent, a declined or a failed send, including the returns
                // inside the try block.
                item.CustomSave(DisplayMode.Expanded, false);
            }
        }
        /// <summary>
        /// For the send button the supertip joins the domain book URL, a separator and the
        /// explanation for the add-in type. Every other control gets the fallback text.
        /// </summary>
        public string GetSupertip(IRibbonControl control)
        {
            if (control.Id.StartsWith(StringTable.CachedString368()))
            {
                return domainBookUrl + StringTable.CachedString374() + GetStandardExplanation();
            }
            return StringTable.CachedString375();
        }

        public string GetScreentip(IRibbonControl control)
        {
            if (control.Id.StartsWith(StringTable.CachedString368()))
            {
                Version VersionNumber = assemblyUtils.GetVersion();
                string assemblyIdentification = string.Format(StringTable.CachedString376(), VersionNumber.Major, VersionNumber.Minor, VersionNumber.Build);
                // The screentip combines the dialog title, the add-in type name, the install type
                // and the version string.
                return string.Format(StringTable.CachedString377(), Properties.Resources.PopUpHeaderText, GetProgramVersionString(applicationEnvironment), registryKeyUtils.GetInstallType(), assemblyIdentification);
            }
            return StringTable.CachedString375();
        }

        /// <summary>
        /// The control is ignored, so every checkbox bound to this callback shows the same registry
        /// value.
        /// </summary>
        public bool GetCheckboxPressed(IRibbonControl control)
        {
            return registryKeyUtils.GetAutomaticallyOverrideValue();
        }

        public bool GetLoggingCheckboxPressed(IRibbonControl control)
        {
            return registryKeyUtils.GetLoggingSetting();
        }

        public System.Drawing.Bitmap GetCustomImage(IRibbonControl control)
        {
            return Resources.SecureSendRibbon.secureSendButton_Image;
        }

        public void AutomaticallyOverride_Change(IRibbonControl control, bool pressed)
        {
            try
            {
                // The checkbox state is stored in the registry as a DWORD-style 1 or 0.
                int pressedInt = pressed ? 1 : 0;
                RegistryKey key = registryKeyUtils.GetZorgMailRegKeySettings(true);
                key.SetValue(StringTable.CachedString378(), pressedInt);
                key.Close();
            }
            catch (System.Exception exception)
            {
                // Errors are shown to the user rather than passed back to Office.
                messageBoxUtils.ShowMessage(exception.Message);
            }
        }

        public void LoggingSetting_Change(IRibbonControl control, bool pressed)
        {
            try
            {
                int pressedInt = pressed ? 1 : 0;
                RegistryKey key = registryKeyUtils.GetZorgMailRegKeySettings(true);
                key.SetValue(StringTable.CachedString379(), pressedInt);
                key.Close();
                // Logging is switched only after the registry write succeeds. If the write throws,
                // the logging state stays as it was.
                if (pressedInt == 1)
                {
                    DiagnosticsLogger.EnableLogging();
                }
                else
                {
                    DiagnosticsLogger.DisableLogging();
                }
            }
            catch (System.Exception exception)
            {
                messageBoxUtils.ShowMessage(exception.Message);
            }
        }

        /// <summary>
        /// Drop-down items 0, 1 and 2 map to three language values, and any other index does
        /// nothing. Each branch stores the language, applies it through ThisAddIn.SetLanguage, and
        /// then invalidates the ribbon so Office calls the label and selection getters again.
        /// </summary>
        public void ChangeLanguage(IRibbonControl control, string selectedId, int SelectedItemIndex)
        {
            if (SelectedItemIndex == 0)
            {
                registryKeyUtils.SetDisplayLanguage(StringTable.CachedString380());
                ThisAddIn.SetLanguage();
                ribbon.Invalidate();
            }
            else if (SelectedItemIndex == 1)
            {
                registryKeyUtils.SetDisplayLanguage(StringTable.CachedString238());
                ThisAddIn.SetLanguage();
                ribbon.Invalidate();
            }
            else if (SelectedItemIndex == 2)
            {
                registryKeyUtils.SetDisplayLanguage(StringTable.CachedString196());
                ThisAddIn.SetLanguage();
                ribbon.Invalidate();
            }
        }

        /// <summary>
        /// An unset or unrecognised language falls through to the last item ID. Office calls this
        /// while it renders the ribbon, so it invalidates nothing; ChangeLanguage does that.
        /// </summary>
        public string GetSelectedItem(IRibbonControl control)
        {
            // The two values tested here are the ones ChangeLanguage writes for items 2 and 1. The
            // value written for item 0 is not tested, so it reaches the fallback ID.
            string language = registryKeyUtils.GetLanguageRegistryValue();
            if (language == StringTable.CachedString196())
            {
                return StringTable.CachedString381();
            }
            if (language == StringTable.CachedString238())
            {
                return StringTable.CachedString382();
            }
            return StringTable.CachedString383();
        }

        /// <summary>
        /// The resource is read on every call, so after a ribbon invalidation this returns the
        /// current value. The other label getters below work the same way.
        /// </summary>
        public string SetCheckBoxText(IRibbonControl control)
        {
            return Properties.Resources.CheckBoxText;
        }

        public string SetIconText(IRibbonControl control)
        {
            return Properties.Resources.GreenButtonSubtext;
        }

        public string SetChangeLanguageLabel(IRibbonControl control)
        {
            return Properties.Resources.ChangeLanguageLabelText;
        }

        public string SetLoggingCheckboxText(IRibbonControl control)
        {
            return Properties.Resources.LoggingOptionText;
        }
        #endregion

        /// <summary>
        /// The four known add-in types map to fixed names. Any other value returns a prefix
        /// followed by the enum's name, for example the numeric text when the value is undefined.
        /// </summary>
        private string GetProgramVersionString(PhoneRequirement type)
        {
            switch (type)
            {
                case PhoneRequirement.DefaultType:
                    return StringTable.CachedString384();
                case PhoneRequirement.AlternateType:
                    return StringTable.CachedString385();
                case PhoneRequirement.SecondaryType:
                    return StringTable.CachedString386();
                case PhoneRequirement.TertiaryType:
                    return StringTable.CachedString387();
                default:
                    return StringTable.CachedString388() + type.ToString();
            }
        }

        /// <summary>
        /// SecondaryType and TertiaryType share the mobile tip. An unknown type falls back to the
        /// same prefix-plus-name text as GetProgramVersionString.
        /// </summary>
        private string GetStandardExplanation()
        {
            switch (applicationEnvironment)
            {
                case PhoneRequirement.DefaultType:
                    return Properties.Resources.StandardVersionTip;
                case PhoneRequirement.AlternateType:
                    return Properties.Resources.ViewerVersionTip;
                case PhoneRequirement.SecondaryType:
                    return Properties.Resources.MobileVersionTip;
                case PhoneRequirement.TertiaryType:
                    return Properties.Resources.MobileVersionTip;
                default:
                    return StringTable.CachedString388() + applicationEnvironment.ToString();
            }
        }
    }
}
