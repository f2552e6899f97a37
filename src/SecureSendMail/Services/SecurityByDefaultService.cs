/*
 * Decides, when Outlook sends an item, whether it goes out through the secure path, goes out
 * normally after a confirmation, or is cancelled, and reports the choice through cancelEmail.
 * ItemSendHandler reads two registry settings, then picks a branch by those settings, the sending
 * account and the recipients. Every secure branch goes through SendSafeEmail, which runs
 * SendSecureValidator and asks for an acknowledgement, and then writes the X headers. Validators
 * signal failure by throwing, and the catch blocks map each exception type to a cancel, a message
 * or a prompt. The _secureMailBox flag links UseSecureMailbox to the recipient branch and is reset
 * after each call.
 */
using System;
using System.Windows.Forms;

using Microsoft.Office.Interop.Outlook;

using SecureSendMail.Forms.Confimation.Interfaces;
using SecureSendMail.Forms.Domain.Interfaces;
using SecureSendMail.Forms.Form.Interfaces;
using SecureSendMail.Services.Interfaces;
using SecureSendMail.Utils.Interfaces;
using SecureSendMail.Validators.Interfaces;

using Adapters;
using App.Strings;

namespace SecureSendMail.Services
{
    public class SecurityByDefaultService : ISecurityByDefaultService
    {
        private readonly IDomainsValidator _domainsValidator;
        private readonly IRecipientsValidator _recipientsValidator;
        private readonly ISendSecureValidator _sendSecureValidator;
        private readonly IAccountValidator _accountValidator;
        private readonly ISecureEmailSenderService _secureEmailSenderService;
        private readonly IRegistryKeyUtils _registryKeyUtils;
        private readonly IMessageBoxUtils _messageBoxUtils;
        private readonly IMailItemUtils _mailItemUtils;
        private readonly ISendConfirmationMessageDialog _sendConfirmationMessageDialog;
        private readonly IDomainbookNotAvailableDialog _domainbookNotAvailableDialog;
        /// <summary>
        /// Can be written through the ref argument in UseSecureMailbox and is read in the recipient
        /// branch. The constructor and the finally block both set it to true, so each send starts
        /// from true.
        /// </summary>
        private bool _secureMailBox;

        public SecurityByDefaultService(IDomainsValidator domainsValidator, IRecipientsValidator recipientsValidator,
                                        ISendSecureValidator sendSecureValidator, IAccountValidator accountValidator,
                                        ISecureEmailSenderService secureEmailSenderService, IRegistryKeyUtils registryKeyUtils,
                                        IMessageBoxUtils messageBoxUtils, IMailItemUtils mailItemUtils,
                                        ISendConfirmationMessageDialog sendConfirmationMessageDialog,
                                        IDomainbookNotAvailableDialog domainbookNotAvailableDialog)
        {
            _secureMailBox = true;
            _domainsValidator = domainsValidator;
            _recipientsValidator = recipientsValidator;
            _sendSecureValidator = sendSecureValidator;
            _accountValidator = accountValidator;
            _secureEmailSenderService = secureEmailSenderService;
            _registryKeyUtils = registryKeyUtils;
            _messageBoxUtils = messageBoxUtils;
            _mailItemUtils = mailItemUtils;
            _sendConfirmationMessageDialog = sendConfirmationMessageDialog;
            _domainbookNotAvailableDialog = domainbookNotAvailableDialog;
        }

        public void ItemSendHandler(MailItem mailItem, out bool cancelEmail, bool readingPaneMode)
        {
            // Both settings are read outside the try, so a failure here is not handled by the
            // catch blocks below. useOverrideValue must be known there for the AppException case.
            var useOverrideValue = _registryKeyUtils.GetAutomaticallyOverrideValue();
            var disableSecureSendRegularSend = _registryKeyUtils.ShouldDisableSecurityByDefaultForRegularSend();

            // Starts as false, so any branch that does not set it lets the item send.
            cancelEmail = false;
            try
            {
                var uniqueDomains = _mailItemUtils.GetUniqueDomainsInvolved(mailItem, false);

                if (!disableSecureSendRegularSend)
                {
                    DiagnosticsLogger.LogInfo(StringTable.CachedString338());

                    // The secure-mail property and the domain lists are cleared before any
                    // decision is made.
                    _secureEmailSenderService.ResetSecureMailProperty(mailItem);
                    _domainsValidator.ResetDomainLists(uniqueDomains);

                    DiagnosticsLogger.LogInfo(StringTable.CachedString339());

                    // When the secure mailbox is not used, the item goes out normally, and only if
                    // the user accepts the DEFAULT confirmation.
                    if (!UseSecureMailbox(mailItem))
                    {
                        var confirmationMessageResponse = _secureEmailSenderService.GetConfirmationMessageResponse(ConfirmationType.DEFAULT);
                        cancelEmail = !confirmationMessageResponse;
                    }
                    else if (useOverrideValue)
                    {
                        // A BCC that is not secure cancels the send, with no message shown here.
                        if (!_mailItemUtils.IsBccSecure(mailItem))
                        {
                            cancelEmail = true;
                            return;
                        }

                        // SendSafeEmail throws on a failed check, which skips the headers. A
                        // declined acknowledgement only sets cancelEmail, so the headers below are
                        // still written.
                        SendSafeEmail(mailItem, out cancelEmail);
                        DiagnosticsLogger.LogInfo(StringTable.CachedString340());
                        _secureEmailSenderService.SetSecureMailProperty(mailItem);
                        _secureEmailSenderService.SetXBCCHeader(mailItem);
                        _secureEmailSenderService.SetXCCHeader(mailItem);
                        _secureEmailSenderService.SetXToHeader(mailItem);
                    }
                    else if (_accountValidator.AccountIsHostedMail(mailItem.SendUsingAccount))
                    {
                        SendSafeEmail(mailItem, out cancelEmail);
                        DiagnosticsLogger.LogInfo(StringTable.CachedString341());
                        _secureEmailSenderService.SetSecureMailProperty(mailItem);
                        _secureEmailSenderService.SetXBCCHeader(mailItem);
                        _secureEmailSenderService.SetXCCHeader(mailItem);
                        _secureEmailSenderService.SetXToHeader(mailItem);
                    }
                    else
                    {
                        // Reached for non-hosted accounts without the override setting. Secure
                        // recipients, or a _secureMailBox set to false by UseSecureMailbox, lead
                        // straight to a secure send.
                        if (_recipientsValidator.RecipientsAreSecure(mailItem.Recipients) || !_secureMailBox)
                        {
                            if (!_mailItemUtils.IsBccSecure(mailItem))
                            {
                                cancelEmail = true;
                                return;
                            }

                            var primaryDomains = _mailItemUtils.GetUniqueDomainsInvolvedInMailOnly(mailItem);
                            // With exactly one domain in the mail, the NTA check is off, which in
                            // AttachmentValidator means no size limit. For example, three
                            // recipients all at one domain give a count of 1. This branch sets
                            // only the X headers, not the secure-mail property.
                            if (primaryDomains.Count == 1)
                            {
                                SendSafeEmail(mailItem, out cancelEmail, false);
                            }
                            else
                            {
                                SendSafeEmail(mailItem, out cancelEmail);
                            }

                            DiagnosticsLogger.LogInfo(StringTable.CachedString342());

                            _secureEmailSenderService.SetXBCCHeader(mailItem);
                            _secureEmailSenderService.SetXCCHeader(mailItem);
                            _secureEmailSenderService.SetXToHeader(mailItem);
                        }
                        else
                        {
                            DiagnosticsLogger.LogInfo(StringTable.CachedString343());

                            // Otherwise the user chooses in a dialog. Choosing unsafe sends the
                            // item after the DEFAULT confirmation, choosing neither cancels, and
                            // choosing secure goes through the BCC check and SendSafeEmail.
                            _sendConfirmationMessageDialog.Initialize(_secureMailBox);
                            _sendConfirmationMessageDialog.SetMessageDetails();
                            _sendConfirmationMessageDialog.ShowDialog();

                            if (_sendConfirmationMessageDialog.GetSendUnsafeEmail())
                            {
                                var confirmationMessageResponse = _secureEmailSenderService.GetConfirmationMessageResponse(ConfirmationType.DEFAULT);
                                cancelEmail = !confirmationMessageResponse;
                            }
                            else if (!_sendConfirmationMessageDialog.GetSendUnsafeEmail() &&
                                     !_sendConfirmationMessageDialog.GetSendSecureEmail())
                            {
                                cancelEmail = true;
                                return;
                            }
                            else
                            {
                                if (!_mailItemUtils.IsBccSecure(mailItem))
                                {
                                    cancelEmail = true;
                                    return;
                                }

                                SendSafeEmail(mailItem, out cancelEmail);
                                DiagnosticsLogger.LogInfo(StringTable.CachedString344());

                                _secureEmailSenderService.SetSecureMailProperty(mailItem);
                                _secureEmailSenderService.SetXBCCHeader(mailItem);
                                _secureEmailSenderService.SetXCCHeader(mailItem);
                                _secureEmailSenderService.SetXToHeader(mailItem);
                            }
                        }
                    }
                }
                else // (disableSecureSendRegularSend)
                {
                    // With security by default disabled for regular sends, hosted accounts still
                    // take the full secure path. The domain lists are reset here just as in the
                    // enabled branch.
                    if (_accountValidator.AccountIsHostedMail(mailItem.SendUsingAccount))
                    {
                        _domainsValidator.ResetDomainLists(uniqueDomains);
                        SendSafeEmail(mailItem, out cancelEmail);
                        DiagnosticsLogger.LogInfo(StringTable.CachedString345());

                        _secureEmailSenderService.SetSecureMailProperty(mailItem);
                        _secureEmailSenderService.SetXBCCHeader(mailItem);
                        _secureEmailSenderService.SetXCCHeader(mailItem);
                        _secureEmailSenderService.SetXToHeader(mailItem);
                        return;
                    }

                    DiagnosticsLogger.LogInfo(StringTable.CachedString346());

                    // Other accounts are marked with the disabled header. Without the override
                    // setting they send with no prompt.
                    _secureEmailSenderService.SetDisabledSecurityByDefaultHeader(mailItem);
                    if (useOverrideValue)
                    {
                        var messageText = SecureSendMail.Properties.Resources.SecurityByDefaultServiceText;

                        // Yes turns the automatic override off in the registry and, outside
                        // reading-pane mode, refreshes the ribbon. Any other answer cancels the
                        // send.
                        var confirmationResult = _messageBoxUtils.AskForConfirmationLarge(messageText, MessageBoxKind.WARNING);
                        if (confirmationResult == DialogResult.Yes)
                        {
                            _registryKeyUtils.SetAutomaticallyOverrideSend(false);
                            if (!readingPaneMode)
                            {
                                SecureSendRibbon.InvalidateRibbon();
                            }
                        }
                        else
                        {
                            cancelEmail = true;
                            return;
                        }
                    }
                }
            }
            catch (ValidationException)
            {
                // The attachment checks have already shown their dialog before throwing, so here
                // the send is only cancelled.
                cancelEmail = true;
            }
            catch (System.Net.WebException ex)
            {
                //don't send email and notify user to provide internet connection.
                DiagnosticsLogger.LogInfo(StringTable.CachedString347());

                cancelEmail = true;
                // The send is cancelled, and the user sees the domain book URL with the network
                // error text.
                _messageBoxUtils.ShowCannotAccessDomainBookUrl(AddinRegistry.RegistryKeyUtils.DomainBookUrl, ex.Message);
            }
            catch (AppException ex)
            {
                DiagnosticsLogger.LogInfo(StringTable.CachedString348());

                // Hosted accounts and the override setting cancel with a warning. Otherwise the
                // user may choose to send anyway, still behind the DEFAULT confirmation.
                if (_accountValidator.AccountIsHostedMail(mailItem.SendUsingAccount) || useOverrideValue)
                {
                    cancelEmail = true;
                    _messageBoxUtils.ShowWarningMessage(ex.Message);
                }
                else
                {
                    _domainbookNotAvailableDialog.Initialze(ex.Message);
                    _domainbookNotAvailableDialog.SetMessageDetails();

                    if (_domainbookNotAvailableDialog.ShowDialog() == DialogResult.Yes)
                    {
                        var confirmationMessageResponse = _secureEmailSenderService.GetConfirmationMessageResponse(ConfirmationType.DEFAULT);
                        cancelEmail = !confirmationMessageResponse;
                    }
                    else
                    {
                        cancelEmail = true;
                    }
                }
            }
            catch (DomainBookUrlNotAllowedException ex)
            {
                DiagnosticsLogger.LogInfo(StringTable.CachedString349());

                cancelEmail = true;
                _messageBoxUtils.ShowLargeWarningMessage(ex.Message);
            }
            catch (MailException ex)
            {
                DiagnosticsLogger.LogInfo(StringTable.CachedString350());

                // Covers the missing secure account case from SendSecureValidator: its text is
                // shown and the send is cancelled.
                cancelEmail = true;
                _messageBoxUtils.ShowWarningMessage(ex.Message);
            }
            catch (System.Exception)
            {
                DiagnosticsLogger.LogInfo(StringTable.CachedString351());

                // Any other error leaves the decision to the user: OK lets the item send, and any
                // other result cancels.
                var result =
                    _messageBoxUtils.AskForConfirmation(SecureSendMail.Properties.Resources.GeneralExceptionSendUnsafe, MessageBoxKind.WARNING);

                if (result == DialogResult.OK)
                {
                    cancelEmail = false;
                }
                else
                {
                    cancelEmail = true;
                }
            }
            finally
            {
                // Resets the shared flag on every exit, including early returns and caught
                // exceptions.
                _secureMailBox = true;
            }
        }

        private bool UseSecureMailbox(MailItem mailItem)
        {
            // Loads the valid domains first, then lets the account validator decide and update
            // _secureMailBox through the ref argument.
            _accountValidator.SetValidDomains();
            return _accountValidator.UseSecureMailbox(mailItem, ref _secureMailBox);
        }

        private void SendSafeEmail(MailItem mailItem, out bool cancelEmail, bool useNtaCompliancyCheck = true)
        {
            cancelEmail = false;
            _sendSecureValidator.ValidateSecureEmail(mailItem, useNtaCompliancyCheck);
            // Validation exceptions reach ItemSendHandler's catch blocks before any prompt. After
            // the checks pass, the user must accept the WITH_ACKNOWLEDGEMENT confirmation or the
            // send is cancelled.
            var confirmationMessageResponse = _secureEmailSenderService.GetConfirmationMessageResponse(ConfirmationType.WITH_ACKNOWLEDGEMENT);

            if (!confirmationMessageResponse)
            {
                cancelEmail = true;
            }
        }
    }
}
