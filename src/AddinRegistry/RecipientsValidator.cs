/*
 * Checks the recipients of an Outlook mail item before sending and stops a send by throwing
 * ValidationException, or MailException for structural problems such as having no recipients.
 * Several methods resolve a recipient's address the same way. For one address-entry type they read
 * a property through PropertyAccessor, and on COMException they fall back to the first entry of a
 * second property with everything up to its first colon removed. The resulting domains are then
 * compared against DomainsValidator.ValidDomains. When addresses fall outside those domains,
 * either a phone-number validator or a domain book dialog decides, depending on the add-in type
 * read from the registry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using log4net;
using Adapters;
using App.Strings;
using Microsoft.Office.Interop.Outlook;
using SecureSendMail.Forms.Domain.Interfaces;
using SecureSendMail.Forms.Error.Interfaces;
using SecureSendMail.Forms.Form.Interfaces;
using SecureSendMail.Properties;
using SecureSendMail.Utils.Interfaces;
using SecureSendMail.Validators.Interfaces;
using DialogResult = System.Windows.Forms.DialogResult;

namespace AddinRegistry
{
    using Resources = SecureSendMail.Properties.Resources;

    public class RecipientsValidator : IRecipientsValidator
    {
        private const int MaxRecipientAmount = 100;
        private const int WarningAmount = 20;

        private readonly IDomainBookMessageDialog _domainBookMessage;
        private readonly IInvalidAddressesDialog _invalidAddressesDialog;
        private readonly IPhoneNumberValidator _mobileNumberValidator;
        private readonly IMessageBoxUtils _messageBoxUtils;
        private readonly IMailItemUtils _mailItemUtils;

        /// <summary>
        /// Stores the collaborators as given, with no null checks, so a missing dependency only
        /// fails when the method using it runs.
        /// </summary>
        public RecipientsValidator(IPhoneNumberValidator validator, IMessageBoxUtils messageBoxUtils, IMailItemUtils mailItemUtils, IInvalidAddressesDialog invalidAddressesDialog, IDomainBookMessageDialog domainBookMessage)
        {
            _mobileNumberValidator = validator;
            _messageBoxUtils = messageBoxUtils;
            _mailItemUtils = mailItemUtils;
            _invalidAddressesDialog = invalidAddressesDialog;
            _domainBookMessage = domainBookMessage;
        }

        /// <summary>
        /// Returns quietly when nothing is invalid; otherwise the dialog lists the bad addresses,
        /// and the send is aborted by the exception whatever the user does in the dialog.
        /// </summary>
        public void ValidateRecipientsAddresses(MailItem mailItem)
        {
            var invalidEmailAddresses = _mailItemUtils.GetInvalidEmailAddresses(mailItem);
            if (invalidEmailAddresses.Count == 0) return;
            var errorText = StringTable.CachedString303();
            DiagnosticsLogger.LogInfo(errorText);
            _invalidAddressesDialog.Initialize(invalidEmailAddresses);
            _invalidAddressesDialog.ShowDialog();
            throw new ValidationException(errorText);
        }

        /// <summary>
        /// Counts distinct addresses, so the same address entered twice counts once. Above 100 with
        /// forceMaxLimit the send is refused; any other count above 20 needs an explicit Yes.
        /// </summary>
        public void ValidateRecipientsAmount(Recipients recipients, bool forceMaxLimit)
        {
            // Distinct uses ordinary string equality, so addresses differing only in letter case
            // still count separately.
            var distinctRecipients = recipients.OfType<Recipient>().Select(r => r.Address).Distinct();
            var recipientCount = distinctRecipients.Count();
            if (recipientCount == 0) throw new MailException(Resources.MustHaveAtleastOneRecipientText);
            if (recipientCount > MaxRecipientAmount && forceMaxLimit)
            {
                var result = _messageBoxUtils.ShowMaximumRecipientsNumber(recipientCount);
                // Only OK or Cancel aborts here; any other result skips the confirmation below,
                // because its condition excludes counts above 100 when forceMaxLimit is set, and
                // goes straight on to ResolveAll.
                if (result == DialogResult.OK || result == DialogResult.Cancel)
                {
                    DiagnosticsLogger.LogInfo(StringTable.CachedString414());
                    throw new ValidationException(string.Empty);
                }
            }
            // Example: 150 recipients with forceMaxLimit false gives 150 > 20 and !false, so the
            // Yes/No confirmation is asked instead of the hard limit.
            if (recipientCount > WarningAmount && (recipientCount <= MaxRecipientAmount || !forceMaxLimit))
            {
                var result = _messageBoxUtils.AskConfirmationOnRecipientsNumber(recipientCount);
                if (result != DialogResult.Yes)
                {
                    DiagnosticsLogger.LogInfo(StringTable.CachedString415());
                    throw new ValidationException(string.Empty);
                }
            }

            // Resolution runs only after every count check has passed.
            recipients.ResolveAll();
        }

        public void ValidateRecipientList(MailItem mailItem)
        {
            var loginDomains = DomainsValidator.ValidDomains;
            var invalidRecipientSet = new List<string>();

            var hasRecipients = false;
            // A missing To line is an error only when CC or BCC is filled; with all three empty
            // the loop finds nothing and the hasRecipients check at the end throws instead.
            if (mailItem.To == null)
            {
                if (mailItem.CC != null || mailItem.BCC != null)
                {
                    throw new MailException(Resources.NoPrimaryRecipientText);
                }
            }

            // loop through recipients 
            foreach (Recipient recipient in mailItem.Recipients)
            {
                MailAddress address = null;
                var validAddress = false;
                try
                {
                    // Any exception from reading AddressEntry marks the recipient as unusable, and
                    // it is then skipped silently.
                    validAddress = recipient.AddressEntry != null;
                }
                catch (System.Exception)
                {
                }
                if (validAddress)
                {
                    var typeUnavailable = false;
                    try
                    {
                        var addressType = recipient.AddressEntry.Type;
                    }
                    catch (COMException)
                    {
                        typeUnavailable = true;
                    }
                    // Recipients whose entry type cannot be read are skipped rather than treated
                    // as invalid.
                    if (typeUnavailable) continue;

                    if (recipient.AddressEntry.Type.ToLower() == StringTable.CachedString304())
                    {
                        // Exchange
                        try
                        {
                            address = new MailAddress(recipient.PropertyAccessor.GetProperty(StringTable.CachedString283()));
                        }
                        catch (COMException)
                        {
                            string proxyAddress = recipient.AddressEntry.PropertyAccessor.GetProperty(StringTable.CachedString284())[0];
                            // IndexOf returns -1 when there is no colon, so the whole proxy string
                            // is then parsed as the address.
                            address = new MailAddress(proxyAddress.Substring(proxyAddress.IndexOf(':') + 1));
                        }
                    }
                    else
                    {
                        if (recipient.AddressEntry.Type.ToLower() == StringTable.CachedString277()) // Address list
                        {
                            // A collapsed list stops the whole check, because its members' domains
                            // cannot be inspected.
                            throw new MailException(Resources.CollapsedGroupErrorText);
                        }
                        // MailAddress throws FormatException on malformed text, and that is not
                        // caught here, so it leaves this method.
                        address = new MailAddress(recipient.AddressEntry.Address);
                    }

                    if (address != null)
                    {
                        if (address.Host != null)
                        {
                            if (address.Host.Length > 0)
                            {
                                if (address.Address != null)
                                {
                                    // Set for every parsed address, including ones that end up in
                                    // the invalid set.
                                    hasRecipients = true;
                                    var domain = address.Host.ToLower();
                                    if (domain.Equals(StringTable.CachedString416()))
                                    {
                                        if (!invalidRecipientSet.Contains(address.Address))
                                        {
                                            invalidRecipientSet.Add(address.Address);
                                        }
                                    }
                                    else if (!loginDomains.Any(validDomain => validDomain == domain || domain.EndsWith(string.Concat('.', validDomain)) && !validDomain.Equals(StringTable.CachedString418())))
                                    {
                                        // known domain. Deny everything that does NOT end with the *know* domain
                                        if (!invalidRecipientSet.Contains(address.Address))
                                        {
                                            invalidRecipientSet.Add(address.Address);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The invalid set is checked before hasRecipients; a non-empty set already implies
            // hasRecipients is true.
            if ((invalidRecipientSet.Count > 0) && (!AreRecipientsSecure(mailItem, invalidRecipientSet, loginDomains)))
            {
                DiagnosticsLogger.LogInfo(StringTable.CachedString417());
                throw new ValidationException(string.Empty);
            }

            if (!hasRecipients)
            {
                throw new MailException(Resources.MustHaveAtleastOneRecipientText);
            }
        }

        /// <summary>
        /// Returns false at the first failing recipient and true only when every recipient passes,
        /// so an empty collection counts as secure. Unlike ValidateRecipientList, this accepts
        /// exact domain matches only, with no subdomains.
        /// </summary>
        public bool RecipientsAreSecure(Recipients recipients)
        {
            var secureDomains = DomainsValidator.ValidDomains;

            foreach (Recipient recipient in recipients)
            {
                var recipientAddress = recipient.Address;

                if (recipient.AddressEntry.Type.ToLower() == StringTable.CachedString304())
                {
                    // Exchange
                    try
                    {
                        recipientAddress = new MailAddress(recipient.PropertyAccessor.GetProperty(StringTable.CachedString283())).Address;
                    }
                    catch (COMException)
                    {
                        string proxyAddress = recipient.AddressEntry.PropertyAccessor.GetProperty(StringTable.CachedString284())[0];
                        recipientAddress = new MailAddress(proxyAddress.Substring(proxyAddress.IndexOf(':') + 1)).Address;
                    }
                }
                // Checked after address resolution, so a collapsed list is rejected without its
                // address being used.
                if (recipient.AddressEntry.Type.ToLower() == StringTable.CachedString277()) // Address list
                {
                    return false;
                }
                if (string.IsNullOrEmpty(recipientAddress))
                {
                    return false;
                }
                // LastIndexOf gives -1 when the separator is missing, so the whole address is then
                // taken as the domain; an address ending in the separator yields an empty domain.
                var recipientDomain = recipientAddress.Substring(recipientAddress.LastIndexOf(StringTable.CachedString293()) + 1);
                if (string.IsNullOrEmpty(recipientDomain))
                {
                    return false;
                }
                // The domain is lowercased before List.Contains, which compares exactly, so only
                // lowercase list entries can match.
                if (!secureDomains.Contains(recipientDomain.ToLower()))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Same resolution and exact-domain test as RecipientsAreSecure for one recipient, except
        /// that an address-list entry is not rejected by type here.
        /// </summary>
        public bool ValidateSingleRecipient(Recipient recipient)
        {
            var secureDomains = DomainsValidator.ValidDomains;

            // determine address
            var recipientAddress = recipient.Address;
            if (recipient.AddressEntry.Type.ToLower() == StringTable.CachedString304())
            {
                // Exchange
                try
                {
                    recipientAddress = new MailAddress(recipient.PropertyAccessor.GetProperty(StringTable.CachedString283())).Address;
                }
                catch (COMException)
                {
                    string proxyAddress = recipient.AddressEntry.PropertyAccessor.GetProperty(StringTable.CachedString284())[0];
                    recipientAddress = new MailAddress(proxyAddress.Substring(proxyAddress.IndexOf(':') + 1)).Address;
                }
            }

            if (recipientAddress == null)
            {
                recipientAddress = recipient.Address;
            }

            // get domain
            if (string.IsNullOrEmpty(recipientAddress))
            {
                return false;
            }

            var pos = recipientAddress.LastIndexOf(StringTable.CachedString293());
            var domain = recipientAddress.Substring(pos + 1);
            if (string.IsNullOrEmpty(domain))
            {
                return false;
            }

            if (!secureDomains.Contains(domain.ToLower()))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The dialog is initialized with the registry add-in type and the single-recipient flag,
        /// then given the invalid addresses and the domain book URL before being shown modally. The
        /// user's decision is read back afterwards through IsOkToSend.
        /// </summary>
        public bool GetDomainMessageResponse(List<string> invalidRecipientSet, bool oneRecipient = false)
        {
            var domainBookUrl = RegistryKeyUtils.DomainBookUrl;
            var domainBookMessageType = RegistryKeyUtils.AddinType;
            _domainBookMessage.Initialize(domainBookMessageType, oneRecipient);
            _domainBookMessage.SetMessageDetails(invalidRecipientSet, domainBookUrl);
            _domainBookMessage.ShowDialog();
            return _domainBookMessage.IsOkToSend();
        }

        private bool AreRecipientsSecure(MailItem mailItem, List<string> invalidRecipientList, List<string> loginDomains)
        {
            var domainBookMessageType = RegistryKeyUtils.AddinType;
            // For these two types, the phone-number validator checks every recipient of the mail
            // item and invalidRecipientList is not used; any other type shows the domain book
            // dialog for exactly the invalid addresses.
            if (domainBookMessageType == PhoneRequirement.None || domainBookMessageType == PhoneRequirement.OneRecipient)
            {
                _mobileNumberValidator.ValidateAllRecipientPhoneNumbers(mailItem, loginDomains);
                return _mobileNumberValidator.IsOkToSend();
            }

            return GetDomainMessageResponse(invalidRecipientList);
        }
    }
}
