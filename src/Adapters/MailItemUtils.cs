/*
 * Works out who a mail item is sent from and to, and which mail domains it involves. It does this
 * with Outlook's object model and MAPI properties. Recipient addresses are resolved in one place,
 * GetAddress, which tries the SMTP property first, falls back to the directory-name property, and
 * rejects collapsed groups. The domain collectors, the invalid-address scan and the Bcc check all
 * build on that resolver. Failed checks show an injected dialog, calling Initialize before
 * ShowDialog, and then either throw or return false. Bcc recipients are judged against the static
 * DomainsValidator.ValidDomains set.
 */
using AddinRegistry;
using SecureSendMail;
using SecureSendMail.Forms.Error.Interfaces;
using SecureSendMail.Validators.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using SecureSendMail.Properties;
using SecureSendMail.Utils.Interfaces;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace Adapters
{
    using Resources = SecureSendMail.Properties.Resources;

    /// <summary>
    /// Holds no mutable state of its own; the only state is the four dialogs and the validator
    /// passed in through the constructor.
    /// </summary>
    public class MailItemUtils : IMailItemUtils
    {
        private readonly IAccountValidator _accountValidator;
        private readonly IBccMixedSituationDialog _bccMixedSituationDialog;
        private readonly IBccOutsideCommunityDialog _bccOutsideCommunity;
        private readonly IInvalidAddressesDialog _invalidAddressesDialog;

        public MailItemUtils(IAccountValidator accountValidator,
            IBccMixedSituationDialog bccMixedSituationDialog,
            IBccOutsideCommunityDialog bccOutsideCommunity, IInvalidAddressesDialog invalidAddressesDialog)
        {
            _accountValidator = accountValidator;
            _bccMixedSituationDialog = bccMixedSituationDialog;
            _bccOutsideCommunity = bccOutsideCommunity;
            _invalidAddressesDialog = invalidAddressesDialog;
        }

        /// <summary>
        /// The name is prefixed with the custom property namespace; unlike the getter, errors from
        /// PropertyAccessor reach the caller.
        /// </summary>
        public void SetCustomBoolProperty(Microsoft.Office.Interop.Outlook.MailItem mailItem, string name, bool value)
        {
            var propName = Constants.CustomPropertiesNamespace + name;

            mailItem.PropertyAccessor.SetProperty(propName, value);
        }

        /// <summary>
        /// Any failure returns null, including a property that was never set. Because the
        /// conversion of the dynamic result to bool? happens inside the try, a stored value that is
        /// not a bool also yields null.
        /// </summary>
        public bool? GetCustomBoolProperty(Microsoft.Office.Interop.Outlook.MailItem mailItem, string name)
        {
            try
            {
                var propName = Constants.CustomPropertiesNamespace + name;

                return mailItem.PropertyAccessor.GetProperty(propName);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same prefixing as the bool setter, but any value type is passed straight to
        /// PropertyAccessor.
        /// </summary>
        public void SetCustomProperty(Microsoft.Office.Interop.Outlook.MailItem mailItem, string name, object value)
        {
            var propName = Constants.CustomPropertiesNamespace + name;

            mailItem.PropertyAccessor.SetProperty(propName, value);
        }

        /// <summary>
        /// Returns the raw property value, or null when the read throws for any reason.
        /// </summary>
        public object GetCustomProperty(Microsoft.Office.Interop.Outlook.MailItem mailItem, string name)
        {
            try
            {
                var propName = Constants.CustomPropertiesNamespace + name;

                return mailItem.PropertyAccessor.GetProperty(propName);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Does nothing when an account is already chosen; when no account matches, FirstOrDefault
        /// yields null and SendUsingAccount is set to null.
        /// </summary>
        public void SetSenderAccount(Microsoft.Office.Interop.Outlook.MailItem mailItem)
        {
            if (mailItem.SendUsingAccount != null)
            {
                return;
            }

            var senderAddress = mailItem.SenderEmailAddress;
            // The accounts come from the active explorer's session when an explorer is open,
            // otherwise from the application session.
            var accounts = ThisAddIn.App.ActiveExplorer() == null ? ThisAddIn.App.Session.Accounts : ThisAddIn.App.ActiveExplorer().Session.Accounts;

            if (string.IsNullOrEmpty(senderAddress))
            {
                // With no sender address, the store name is taken from the sent-items folder path.
                // For example, "\\\\Mailbox\\Sent Items" splits into "", "", "Mailbox", "Sent
                // Items", and index 2 is the store segment.
                var splitFolderPath = mailItem.SaveSentMessageFolder.FolderPath.Split('\\');

                // Fewer than three segments means there is no store segment, so the method returns
                // without setting an account.
                if (splitFolderPath.Length < 3)
                    return;

                senderAddress = splitFolderPath[2];

                mailItem.SendUsingAccount = accounts.OfType<Microsoft.Office.Interop.Outlook.Account>()
                    .FirstOrDefault(a =>
                        string.Equals(a.SmtpAddress, senderAddress, StringComparison.OrdinalIgnoreCase));
            }
            else
            {
                // A known sender address is matched against each account's current user address
                // rather than its SMTP address.
                mailItem.SendUsingAccount = accounts.OfType<Microsoft.Office.Interop.Outlook.Account>().FirstOrDefault(a =>
                        string.Equals(a.CurrentUser.Address, senderAddress, StringComparison.OrdinalIgnoreCase));
            }
        }

        /// <summary>
        /// The result is built in order: the sending account's domain, then recipient domains, then
        /// the domain of every configured account. Recipient validation runs first, before any
        /// domain is read, so an invalid address stops the method with a ValidationException after
        /// the dialog closes.
        /// </summary>
        public List<string> GetUniqueDomainsInvolved(Microsoft.Office.Interop.Outlook.MailItem mailItem, bool validateRecipients = true)
        {

            var domains = new List<string>();

            if (mailItem.SendUsingAccount != null)
            {
                domains.Add(GetDomainFromAddress(mailItem.SendUsingAccount.SmtpAddress.ToLower()));
            }

            if (Settings.Default.CheckRecipients && validateRecipients)
            {
                var invalidAddresses = GetInvalidEmailAddresses(mailItem);

                if (invalidAddresses.Count != 0)
                {
                    var message = Resources.InvalidEmailAddresses;

                    DiagnosticsLogger.LogInfo(message);

                    _invalidAddressesDialog.Initialize(invalidAddresses);

                    _invalidAddressesDialog.ShowDialog();

                    throw new ValidationException(message);
                }
            }

            // There is no try around this loop, so a COMException raised on the fallback path, or
            // a FormatException from MailAddress, reaches the caller.
            foreach (Microsoft.Office.Interop.Outlook.Recipient recipient in mailItem.Recipients)
            {
                MailAddress mailAddress = null;

                    if (recipient.AddressEntry.Type.ToLower() == Constants.Ex)
                    {

                        try
                        {
                            mailAddress = new MailAddress(recipient.PropertyAccessor.GetProperty(Constants.SmtpAddressProp));
                        }
                        catch (COMException)
                        {
                            var convertedExchangeAddress = (string)recipient.AddressEntry.PropertyAccessor.GetProperty(Constants.ExchangeDNProperty)[0];
                            mailAddress = new MailAddress(convertedExchangeAddress.Substring(convertedExchangeAddress.IndexOf(':') + 1));
                        }
                        
                    }
                    else if (recipient.AddressEntry.Type.ToLower() == Constants.Dl)
                    {
                            // A collapsed group is an error only when recipients are being
                            // validated; otherwise it is skipped and contributes no domain.
                            if (validateRecipients)
                            {
                            throw new MailException(Resources.CollapsedGroupErrorText);
                            }
                    }
                    else if (recipient.AddressEntry.Type.ToLower() == Constants.Smtp)
                    {
                        mailAddress = new MailAddress(recipient.PropertyAccessor.GetProperty(Constants.SmtpAddressProp));
                    }

                // Only addresses with a non-empty host count; the host is lowercased and added
                // once.
                if (mailAddress != null && mailAddress.Host != null && mailAddress.Host.Length > 0 && mailAddress.Address != null)
                {
                    var domain = mailAddress.Host.ToLower();

                    if (!domains.Contains(domain))
                    {
                        domains.Add(domain);
                    }
                }
            }

            var accounts = ThisAddIn.App.ActiveExplorer() == null ? ThisAddIn.App.Session.Accounts : ThisAddIn.App.ActiveExplorer().Session.Accounts;

            if (accounts != null)
            {
                foreach (var account in accounts.OfType<Microsoft.Office.Interop.Outlook.Account>())
                {
                    // Every configured account adds its domain, so the list also covers accounts
                    // that have nothing to do with this message.
                    var accountDomain = GetDomainFromAddress(account.SmtpAddress);

                    if (!domains.Contains(accountDomain))
                    {
                        domains.Add(accountDomain.ToLower());
                    }
                }
            }

            return domains;
        }

        /// <summary>
        /// Its ref flag fits handlers that cancel by setting the flag, and this one cancels on
        /// every call.
        /// </summary>
        public void TempHandler(ref bool cancel)
        {
            cancel = true;
        }

        /// <summary>
        /// Unlike GetUniqueDomainsInvolved, this never validates or throws for groups, and it adds
        /// no account domains. Distribution lists are expanded into their members' domains.
        /// </summary>
        public List<string> GetUniqueDomainsInvolvedInMailOnly(Microsoft.Office.Interop.Outlook.MailItem mailItem)
        {
            var domains = new List<string>();

            if (mailItem.SendUsingAccount != null)
            {
                domains.Add(GetDomainFromAddress(mailItem.SendUsingAccount.SmtpAddress.ToLower()));
            }

            foreach (Microsoft.Office.Interop.Outlook.Recipient recipient in mailItem.Recipients)
            {
                MailAddress mailAddress = null;

                // A COMException for one recipient is swallowed, so that recipient adds nothing
                // unless mailAddress was already assigned before the failure; other exceptions
                // still propagate.
                try
                {
                    if (recipient.AddressEntry.Type.ToLower() == Constants.Ex)
                    {

                        try
                        {
                            mailAddress = new MailAddress(recipient.PropertyAccessor.GetProperty(Constants.SmtpAddressProp));
                        }
                        catch (COMException)
                        {
                            var convertedExchangeAddress = (string)recipient.AddressEntry.PropertyAccessor.GetProperty(Constants.ExchangeDNProperty)[0];
                            mailAddress = new MailAddress(convertedExchangeAddress.Substring(convertedExchangeAddress.IndexOf(':') + 1));
                        }
                        
                    }
                    else if (recipient.AddressEntry.Type.ToLower() == Constants.Smtp)
                    {
                        mailAddress = new MailAddress(recipient.PropertyAccessor.GetProperty(Constants.SmtpAddressProp));
                    }
                    else if (recipient.AddressEntry.Type.ToLower() == Constants.Dl)
                    {
                        var groupedRecipients = recipient.AddressEntry.Members;

                        // When Members is null, the group's own address is used as a single
                        // address.
                        if (groupedRecipients != null)
                        {
                            foreach (Microsoft.Office.Interop.Outlook.AddressEntry groupMember in groupedRecipients)
                            {
                                // mailAddress is overwritten for each member. After the loop the
                                // last member is checked again below, which is harmless because
                                // duplicates are skipped. An Exchange member's address is its
                                // directory name, so its SMTP address is read instead.
                                mailAddress = new MailAddress(groupMember.Type.ToLower() == Constants.Ex ? (string)groupMember.PropertyAccessor.GetProperty(Constants.SmtpAddressProp) : groupMember.Address);

                                if (mailAddress != null && mailAddress.Host != null && mailAddress.Host.Length > 0 && mailAddress.Address != null)
                                {
                                    var domain = mailAddress.Host.ToLower();

                                    if (!domains.Contains(domain))
                                    {
                                        domains.Add(domain);
                                    }
                                }
                            }
                        }
                        else
                        {
                            mailAddress = new MailAddress(recipient.AddressEntry.Address);
                        }
                    }
                }
                catch (COMException)
                {
                }

                // This shared check handles the single address from the Exchange, SMTP and
                // unexpanded-group paths.
                if (mailAddress != null && mailAddress.Host != null && mailAddress.Host.Length > 0 && mailAddress.Address != null)
                {
                    var domain = mailAddress.Host.ToLower();

                    if (!domains.Contains(domain))
                    {
                        domains.Add(domain);
                    }
                }
            }


            return domains;
        }

        public string[] GetRecipientAddresses(Microsoft.Office.Interop.Outlook.MailItem mailItem, Microsoft.Office.Interop.Outlook.OlMailRecipientType recipientType)
        {
            // A null item or recipient collection gives an empty array instead of throwing.
            if (mailItem == null || mailItem.Recipients == null)
            {
                return new string[0];
            }
            
            // The Type filter compares against the enum's integer value. Each match is resolved
            // through GetAddress, so a group among them throws MailException.
            return mailItem.Recipients.Cast<Microsoft.Office.Interop.Outlook.Recipient>()
                .Where(r => r.Type == (int)recipientType)
                .Select(GetLowerCaseAddress).ToArray();
        }

        public string GetAddress(Microsoft.Office.Interop.Outlook.Recipient recipient)
        {
            string address;
            // SMTP and Exchange entries both read the SMTP property first; other types return the
            // entry's address as it is stored.
            switch (recipient.AddressEntry.Type.ToLower())
            {
                case Constants.Smtp:
                case Constants.Ex:
                    try
                    {
                        // MailAddress.Address gives the bare address and drops any display name.
                        address = new MailAddress(recipient.PropertyAccessor.GetProperty(Constants.SmtpAddressProp)).Address;
                    }
                    catch (COMException)
                    {
                        var convertedExchangeAddress = (string)recipient.AddressEntry.PropertyAccessor.GetProperty(Constants.ExchangeDNProperty)[0];

                        address = new MailAddress(convertedExchangeAddress.Substring(convertedExchangeAddress.IndexOf(':') + 1)).Address;
                    }
                    break;
                case Constants.Dl:
                    throw new MailException(Resources.CollapsedGroupErrorText);
                default:
                    address = recipient.AddressEntry.Address;
                    break;
            }
            return address;
        }

        /// <summary>
        /// Returns true when the account is hosted mail, when there is no Bcc, or when every Bcc
        /// domain is valid. It returns false after showing a dialog when only some Bcc domains are
        /// valid, or when none are valid outside the exception below.
        /// </summary>
        public bool IsBccSecure(Microsoft.Office.Interop.Outlook.MailItem mailItem)
        {
            if (_accountValidator.AccountIsHostedMail(mailItem.SendUsingAccount))
            {
                return true;
            }

            var bccRecipients = GetRecipientAddresses(mailItem, Microsoft.Office.Interop.Outlook.OlMailRecipientType.olBCC);

            // Counted before the length check; for no Bcc recipients this is simply 0.
            var numberOfInDomainBccRecipients = bccRecipients.Count(IsDomainInCommunity);

            if (bccRecipients.Length != 0)
            {
                if (numberOfInDomainBccRecipients == 0)
                {
                    var toRecipients = GetRecipientAddresses(mailItem, Microsoft.Office.Interop.Outlook.OlMailRecipientType.olTo);
                    var ccRecipients = GetRecipientAddresses(mailItem, Microsoft.Office.Interop.Outlook.OlMailRecipientType.olCC);

                    if ((ccRecipients.Length > 0 || toRecipients.Length > 1 || mailItem.SendUsingAccount != null && mailItem.SendUsingAccount.SmtpAddress.ToLower() != toRecipients.FirstOrDefault()) && (string.IsNullOrEmpty(mailItem.SentOnBehalfOfName) || mailItem.SentOnBehalfOfName.ToLower() != toRecipients.FirstOrDefault()))
                    {
                        _bccOutsideCommunity.Initialize();
                        _bccOutsideCommunity.ShowDialog();

                        return false;
                    }
                }
                else if (numberOfInDomainBccRecipients != bccRecipients.Length)
                {
                    // The list shown holds the Bcc addresses whose domain is not among the valid
                    // domains.
                    var outOfDomainRecipientList = new List<string>(bccRecipients.Where(a => !DomainsValidator.ValidDomains.Contains(GetDomainFromAddress(a))));

                    _bccMixedSituationDialog.Initialize(outOfDomainRecipientList);
                    _bccMixedSituationDialog.ShowDialog();

                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Takes the text after the last delimiter, lowercased and trimmed. When the delimiter is
        /// absent, LastIndexOf gives -1, so the whole address is returned.
        /// </summary>
        public string GetDomainFromAddress(string emailAddress)
        {
            return emailAddress
                .Substring(emailAddress.LastIndexOf(Constants.EmailDomainDelimiter) + 1).ToLower().Trim();
        }

        /// <summary>
        /// Distribution lists are skipped, and every other recipient is resolved and checked
        /// against the email pattern. If resolving throws, the recipient is reported with its raw
        /// Address, or its Name when Address is null.
        /// </summary>
        public List<string> GetInvalidEmailAddresses(Microsoft.Office.Interop.Outlook.MailItem mailItem)
        {
            var invalidAddresses = new List<string>();
            // The pattern is built on each call, not cached.
            var emailRegex = new Regex(Constants.EmailRegexString);

            foreach (Microsoft.Office.Interop.Outlook.Recipient recipient in mailItem.Recipients)
            {
                try
                {
                    if (recipient.AddressEntry.Type.ToLower() != Constants.Dl)
                    {

                        var address = GetAddress(recipient);

                        if (address != null)
                        {

                            if (!emailRegex.IsMatch(address))
                            {
                                invalidAddresses.Add(address);
                            }
                        }
                    }
                }
                catch
                {
                    if (recipient.Address != null)
                    {
                        invalidAddresses.Add(recipient.Address);
                    }
                    else
                    {
                        invalidAddresses.Add(recipient.Name);
                    }
                }


            }
            return invalidAddresses.ToList();
        }

        /// <summary>
        /// Lowercasing lets the results be compared directly with the lowercased account and To
        /// addresses in IsBccSecure.
        /// </summary>
        private string GetLowerCaseAddress(Microsoft.Office.Interop.Outlook.Recipient recipient)
        {
            return GetAddress(recipient).ToLower();
        }

        /// <summary>
        /// A Bcc address counts as in the community when its domain is in the shared ValidDomains
        /// set.
        /// </summary>
        private bool IsDomainInCommunity(string address)
        {
            return DomainsValidator.ValidDomains.Contains(GetDomainFromAddress(address));
        }
    }
}
