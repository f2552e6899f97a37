using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Adapters;
using AddinRegistry;
using App.Strings;
using Microsoft.Office.Interop.Outlook;
using SecureSendMail.Dto;
using SecureSendMail.Forms.Domain.Interfaces;
using SecureSendMail.Forms.Recipient;
using SecureSendMail.Forms.Recipient.Interfaces;
using SecureSendMail.Utils.Interfaces;
using SecureSendMail.Validators.Interfaces;
using DialogResult = System.Windows.Forms.DialogResult;

namespace SecureSendMail.Validators
{
    /// <summary>
    /// Phone-number modes: lists the recipients outside the trusted domains with the mobile number
    /// from the user's contacts, and keeps the numbers confirmed in the dialog for the message
    /// headers. Numbers the user typed are saved to the contacts.
    /// </summary>
    public class PhoneNumberValidator : IPhoneNumberValidator
    {
        /// <summary>
        /// A Dutch mobile number after RemoveCharacters: 06, +316 or 00316 (also +31(0)6) and
        /// eight more digits; the group holds the eight digits.
        /// </summary>
        private static readonly Regex MobileNumberRegex = new Regex(@"^(?:0|(?:\+|00)310?)6(\d{8})$");
        private static readonly Regex SeparatorRegex = new Regex(@"[\s\-\.\(\)\[\]/]");

        private readonly IRecipientListDialog _recipientListDialog;
        private readonly IDomainBookMessageDialog _domainBookMessage;
        private readonly IMailItemUtils _mailItemUtils;
        private readonly INtaUtils _ntaUtils;
        private readonly IRegistryKeyUtils _registryKeyUtils;

        private readonly Dictionary<string, string> _phoneNumbers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> _recipientNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly HashSet<string> _listedAddresses = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private MailItem _mailItem;
        private bool _okToSend;

        public PhoneNumberValidator(IRecipientListDialog recipientListDialog, IDomainBookMessageDialog domainBookMessage,
            IMailItemUtils mailItemUtils, INtaUtils ntaUtils, IRegistryKeyUtils registryKeyUtils)
        {
            _recipientListDialog = recipientListDialog;
            _domainBookMessage = domainBookMessage;
            _mailItemUtils = mailItemUtils;
            _ntaUtils = ntaUtils;
            _registryKeyUtils = registryKeyUtils;
        }

        /// <summary>
        /// False after Cancel or the close button of the recipient list.
        /// </summary>
        public bool IsOkToSend()
        {
            return _okToSend;
        }

        /// <summary>
        /// Shows one row per recipient outside the given domains; on OK removes the deleted rows'
        /// recipients from the mail, keeps the numbers for the headers and saves typed numbers.
        /// </summary>
        public void ValidateAllRecipientPhoneNumbers(MailItem mailItem, List<string> domains)
        {
            _mailItem = mailItem;
            _okToSend = false;
            _phoneNumbers.Clear();
            _recipientNames.Clear();
            _listedAddresses.Clear();

            var senderNtaCompliant = IsSenderNtaCompliant(mailItem.SendUsingAccount);
            var list = new RecipientBindingList<DataGridViewRecipientItem>();
            foreach (Recipient recipient in mailItem.Recipients)
            {
                var address = _mailItemUtils.GetAddress(recipient);
                if (string.IsNullOrEmpty(address)) continue;
                _recipientNames[address] = recipient.Name;

                // Same rule as RecipientsValidator.ValidateRecipientList for an outside domain.
                var domain = _mailItemUtils.GetDomainFromAddress(address);
                if (!domain.Equals(StringTable.CachedString416()) && domains.Any(f => f == domain || domain.EndsWith(string.Concat('.', f)) && !f.Equals(StringTable.CachedString418()))) continue;

                _listedAddresses.Add(address);
                var number = FindContact(address)?.MobileTelephoneNumber ?? string.Empty;
                var isValid = IsPhoneNumber(number) || number == string.Empty && RegistryKeyUtils.AddinType == PhoneRequirement.NO;
                list.Add(new DataGridViewRecipientItem(list.Count, address, number, number, false, isValid, GetNtaMark(address, senderNtaCompliant)));
            }

            DiagnosticsLogger.LogInfo(string.Format("Recipient list opened for {0} recipient(s) outside the trusted domains.", list.Count));
            _recipientListDialog.Initialize(list, senderNtaCompliant, _registryKeyUtils);
            _okToSend = _recipientListDialog.ShowDialog() == DialogResult.OK;
            if (!_okToSend)
            {
                DiagnosticsLogger.LogInfo("Recipient list cancelled.");
                return;
            }

            RemoveRecipients(list);
            UpdateRecipients(list);
            if (AreThereNumbersSave(list))
            {
                StoreContactInformation(list);
            }
        }

        /// <summary>
        /// Deletes from the mail every listed recipient whose row the user removed.
        /// </summary>
        public void RemoveRecipients(RecipientBindingList<DataGridViewRecipientItem> list)
        {
            foreach (var recipient in _mailItem.Recipients.Cast<Recipient>().ToList())
            {
                var address = _mailItemUtils.GetAddress(recipient);
                if (!_listedAddresses.Contains(address) || list.Any(item => string.Equals(item.Address, address, StringComparison.OrdinalIgnoreCase))) continue;
                DiagnosticsLogger.LogInfo(string.Format("Recipient {0} removed from the message.", address));
                recipient.Delete();
            }
        }

        /// <summary>
        /// Records each row's number for the mail's recipients with that address.
        /// </summary>
        public void UpdateRecipients(RecipientBindingList<DataGridViewRecipientItem> list)
        {
            var recipientsTo = _mailItem.To;
            var recipientsCc = _mailItem.CC;
            var recipientsBcc = _mailItem.BCC;
            foreach (Recipient recipient in _mailItem.Recipients)
            {
                var address = _mailItemUtils.GetAddress(recipient);
                var item = list.FirstOrDefault(i => string.Equals(i.Address, address, StringComparison.OrdinalIgnoreCase));
                if (item != null)
                {
                    AddNumberToCurrentMessage(ref recipientsTo, ref recipientsCc, ref recipientsBcc, recipient, item.PhoneNumber);
                }
            }
        }

        /// <summary>
        /// True when a row holds a valid number that differs from the one found in the contacts.
        /// </summary>
        public bool AreThereNumbersSave(RecipientBindingList<DataGridViewRecipientItem> list)
        {
            return list.Any(IsNumberToSave);
        }

        public void StoreContactInformation(RecipientBindingList<DataGridViewRecipientItem> list)
        {
            foreach (var item in list.Where(IsNumberToSave))
            {
                SavePhoneNumberInContactList(item.Address, GetPhoneNumberFromString(item.PhoneNumber));
            }
        }

        /// <summary>
        /// The recipient lines are left as they are: the number reaches the message through the
        /// X-To, X-CC and X-BCC headers (GetPhoneNumberFromPopup).
        /// </summary>
        public void AddNumberToCurrentMessage(ref string recipientsTO, ref string recipientsCC, ref string recipientsBCC,
            Recipient recipient, string number, bool storeInContactItem = false)
        {
            var address = _mailItemUtils.GetAddress(recipient);
            var phoneNumber = GetPhoneNumberFromString(number);
            _phoneNumbers[address] = phoneNumber;
            _recipientNames[address] = recipient.Name;
            if (storeInContactItem && phoneNumber != string.Empty)
            {
                SavePhoneNumberInContactList(address, phoneNumber);
            }
        }

        public bool IsPhoneNumber(string numberInput)
        {
            return MobileNumberRegex.IsMatch(RemoveCharacters(numberInput));
        }

        /// <summary>
        /// Strips white space, dashes, dots, brackets and slashes; other characters stay, so they
        /// still make the number invalid.
        /// </summary>
        public string RemoveCharacters(string input)
        {
            return string.IsNullOrEmpty(input) ? string.Empty : SeparatorRegex.Replace(input, string.Empty);
        }

        /// <summary>
        /// The number in the form +316 and eight digits, or empty when it is no Dutch mobile number.
        /// </summary>
        public string GetPhoneNumberFromString(string number)
        {
            var match = MobileNumberRegex.Match(RemoveCharacters(number));
            return match.Success ? "+316" + match.Groups[1].Value : string.Empty;
        }

        /// <summary>
        /// The number kept for the only outside recipient; empty when there were more.
        /// </summary>
        public string GetPhoneNumberForSingleRecipient()
        {
            return _phoneNumbers.Count == 1 ? _phoneNumbers.Values.First() : string.Empty;
        }

        /// <summary>
        /// The recipient's display name in the last validated mail; the address when unknown.
        /// </summary>
        public string GetRecipientNameFromMail(string address)
        {
            return _recipientNames.TryGetValue(address, out var name) && !string.IsNullOrEmpty(name) ? name : address;
        }

        /// <summary>
        /// Shows the domain-book dialog for the listed addresses and returns whether the user chose
        /// to send.
        /// </summary>
        public bool GetDomainMessageResponse(List<string> mailList, bool hasParentDialog = false)
        {
            _domainBookMessage.Initialize(RegistryKeyUtils.AddinType, hasParentDialog);
            _domainBookMessage.SetMessageDetails(mailList, RegistryKeyUtils.DomainBookUrl);
            _domainBookMessage.ShowDialog();
            return _domainBookMessage.IsOkToSend();
        }

        /// <summary>
        /// Sets the mobile number of the contact with this address, or creates such a contact; a
        /// new contact is saved to the default contacts folder.
        /// </summary>
        public void SavePhoneNumberInContactList(string recipientAddress, string number)
        {
            var contact = FindContact(recipientAddress);
            if (contact == null)
            {
                contact = (ContactItem)ThisAddIn.App.CreateItem(OlItemType.olContactItem);
                contact.FullName = GetRecipientNameFromMail(recipientAddress);
                contact.Email1Address = recipientAddress;
            }
            contact.MobileTelephoneNumber = number;
            contact.Save();
            DiagnosticsLogger.LogInfo(string.Format("Mobile number saved in the contact of {0}.", recipientAddress));
        }

        /// <summary>
        /// The number confirmed in the recipient list for this address; empty when none.
        /// </summary>
        public string GetPhoneNumberFromPopup(string address)
        {
            return _phoneNumbers.TryGetValue(address, out var number) ? number : string.Empty;
        }

        private bool IsNumberToSave(DataGridViewRecipientItem item)
        {
            var number = GetPhoneNumberFromString(item.PhoneNumber);
            return number != string.Empty && number != GetPhoneNumberFromString(item.OldPhoneNumber);
        }

        private static ContactItem FindContact(string address)
        {
            return ThisAddIn.App.Session.GetDefaultFolder(OlDefaultFolders.olFolderContacts).Items.OfType<ContactItem>()
                .FirstOrDefault(c => string.Equals(c.Email1Address, address, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// An unreachable compliance service counts as not compliant.
        /// </summary>
        private bool IsSenderNtaCompliant(Account account)
        {
            if (account == null) return false;
            try
            {
                if (!_ntaUtils.IsSenderValidated(account.SmtpAddress))
                {
                    _ntaUtils.ValidateSenderAccount(account);
                }
                return _ntaUtils.IsSenderValid(account.SmtpAddress);
            }
            catch (System.Exception ex)
            {
                DiagnosticsLogger.LogWarning(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// A compliant recipient of a sender that is not compliant gets IsNTACompliantNoPhoneRequired
        /// (the message cannot go the NTA way); a failed check gives the error mark.
        /// </summary>
        private int GetNtaMark(string address, bool senderNtaCompliant)
        {
            try
            {
                var domain = _mailItemUtils.GetDomainFromAddress(address);
                var compliant = _ntaUtils.IsRecipientValidated(domain) ? _ntaUtils.IsRecipientValid(domain) : _ntaUtils.ValidateRecipient(address);
                if (!compliant) return (int)RecipientListNtaEnums.IsNTANon_Compliant;
                return senderNtaCompliant
                    ? (int)RecipientListNtaEnums.IsNTACompliantPhoneRequired
                    : (int)RecipientListNtaEnums.IsNTACompliantNoPhoneRequired;
            }
            catch (System.Exception ex)
            {
                DiagnosticsLogger.LogWarning(ex.Message);
                return (int)RecipientListNtaEnums.NTAError;
            }
        }
    }
}
