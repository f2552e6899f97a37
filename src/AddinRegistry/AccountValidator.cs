/*
 * Decides whether an Outlook account's SMTP domain is on the allowed domain list. When a mail
 * item's sending account is not, it offers the user a matching account to switch to. The allowed
 * list is taken from DomainsValidator.ValidDomains only when SetValidDomains is called; until then
 * every allowed-domain check returns false. Accepting a switch sets the item's account and sender,
 * points its sent-items folder at that account's Sent folder, and saves the item. Accounts are
 * enumerated through the add-in's Outlook application session.
 */
using System;
using Microsoft.Office.Interop.Outlook;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using SecureSendMail.Forms.Form.Interfaces;
using System.Windows.Forms;
using Adapters;
using App.Strings;
using SecureSendMail;
using SecureSendMail.Properties;
using SecureSendMail.Validators.Interfaces;

namespace AddinRegistry
{
    using Resources = SecureSendMail.Properties.Resources;

    public class AccountValidator : IAccountValidator
    {
        private readonly IMessageBoxUtils _messageBoxUtils;
        
        /// <summary>
        /// Shared by all instances. Matching is exact against the lowercased address domain, with
        /// no subdomain matching.
        /// </summary>
        private static readonly List<string> _hostedMailDomains = new List<string> { StringTable.CachedString354(), StringTable.CachedString355() };


        /// <summary>
        /// Empty until SetValidDomains runs, which makes AccountIsGaldelix and
        /// GetNextGaldeLixAccount find nothing.
        /// </summary>
        private List<string> _validDomains = new List<string>();

        public AccountValidator(IMessageBoxUtils messageBoxUtils)
        {
            _messageBoxUtils = messageBoxUtils;
        }

        public void SetValidDomains()
        {            
            // Shares the current list reference, so a later reassignment of
            // DomainsValidator.ValidDomains is not seen until this is called again.
            _validDomains = DomainsValidator.ValidDomains;
        }


        public bool AccountIsGaldelix(Account accountToBeValidated)
        {
            if (accountToBeValidated == null || _validDomains.Count == 0) return false;

            // The domain is the text after the last occurrence of the separator. If the separator
            // is absent, LastIndexOf gives -1, so the whole address is used.
            string emailDomain = accountToBeValidated.SmtpAddress.Substring(accountToBeValidated.SmtpAddress.LastIndexOf(StringTable.CachedString293()) + 1);

            // Matches the domain itself or any subdomain. With entry "example.org", "example.org"
            // and "mail.example.org" match but "badexample.org" does not, because the suffix must
            // include the dot. Only the address side is lowercased.
            return _validDomains.Any(x => x == emailDomain.ToLower() || emailDomain.ToLower().EndsWith('.' + x));
        }

        public bool AccountIsHostedMail(Account accountToBeValidated)
        {
            if (accountToBeValidated == null) return false;
            string userDomain = accountToBeValidated.SmtpAddress.Substring(accountToBeValidated.SmtpAddress.LastIndexOf(StringTable.CachedString293()) + 1);
            return _hostedMailDomains.Contains(userDomain.ToLower());
        }

        /// <summary>
        /// Checks the item's current sending account; sendingAccountToBeValidated is only the
        /// account offered for the switch.
        /// </summary>
        public void ValidateGaldelixAccount(MailItem mailItem, Account sendingAccountToBeValidated)
        {
            if (AccountIsGaldelix(mailItem.SendUsingAccount))
            {
                return;
            }

            // Ask the sender to change the SMTP account to a valid galdelix account
            var accountChanged = ConfirmSwitchToGaldelixAccount(mailItem, sendingAccountToBeValidated);
            if (!accountChanged)
            {
                DiagnosticsLogger.LogInfo(StringTable.CachedString352());
                // A declined switch is both logged and raised with the same message, so the caller
                // must handle ValidationException.
                throw new ValidationException(StringTable.CachedString352());
            }

            // Update the folder where to save the sent message
            SetSendMessageFolder(mailItem);
        }

        /// <summary>
        /// Returns true if the current account is allowed or the user accepts a switch. Returns
        /// false if there is no allowed account or the user declines. noneavailable is written only
        /// when a dialog was shown.
        /// </summary>
        public bool UseSecureMailbox(MailItem mailItem, ref bool noneavailable)
        {
            //Check if current account is valid: gemeenschappelijkemailbox
            if (AccountIsGaldelix(mailItem.SendUsingAccount))
            {
                return true;
            }
            
            //Ask preference (switch account) to the user ("Do you want to switch")?
            var nextGaldelixAccount = GetNextGaldeLixAccount();
            if (nextGaldelixAccount == null) return false;
            var accountChanged = ConfirmSwitchToGaldelixAccount(mailItem, nextGaldelixAccount);
            var accountSwitchedSuccesfully = !AccountIsHostedMail(nextGaldelixAccount);
            // Reduces to "declined, or accepted and not hosted". It is false only when the user
            // accepted an account whose domain is on the hosted-mail list.
            noneavailable = accountChanged && accountSwitchedSuccesfully != false || !accountChanged;
            return accountChanged;
        }

        public Account GetNextGaldeLixAccount()
        {
            // Uses the active explorer's session when an explorer window is open, and otherwise
            // the application's session.
            var accounts = ThisAddIn.App.ActiveExplorer() == null ? ThisAddIn.App.Session.Accounts : ThisAddIn.App.ActiveExplorer().Session.Accounts;
            if (accounts == null)
            {
                throw new MailException(Resources.GetNextGaldeLixAccountFailText);
            }
            // Returns the first allowed account in session order, or null when none matches.
            return accounts.OfType<Account>().Where(IsAccountValid).FirstOrDefault();
        }

        public bool ConfirmSwitchToGaldelixAccount(MailItem mailItem, Account galdelixAccount)
        {
            // Confirm/deny the user wants to switch to a galdelix account
            var confirmSwitch = _messageBoxUtils.AskUserToSwitchAccount(galdelixAccount.DisplayName);
            // Only Cancel counts as refusal; any other dialog result goes ahead with the switch.
            if (confirmSwitch == DialogResult.Cancel)
            {
                // User has not confirmed switching to a galdelix address.
                return false;
            }

            mailItem.SendUsingAccount = galdelixAccount;
            mailItem.Sender = galdelixAccount.CurrentUser.AddressEntry;

            SetSendMessageFolder(mailItem);

            // Saving persists the new account, sender and sent folder on the item before it is
            // sent.
            mailItem.Save();

            return true;
        }

        private bool IsAccountValid(Account account)
        {
            return AccountIsGaldelix(account);
        }

        /// <summary>
        /// Finds the account's top-level folder by display name, then the subfolder named like the
        /// delivery store's default Sent Mail folder. Any exception is logged and swallowed,
        /// leaving the item's sent folder as it was.
        /// </summary>
        public void SetSendMessageFolder(MailItem mailItem)
        {
            try
            {
                var namespaceFolder = ThisAddIn.App.GetNamespace(StringTable.CachedString288());
                var accountFolder = namespaceFolder.Folders[mailItem.SendUsingAccount.DisplayName];
                var sentFolderName = mailItem.SendUsingAccount.DeliveryStore.GetDefaultFolder(OlDefaultFolders.olFolderSentMail).Name;
                var sentFolder = accountFolder.Folders[sentFolderName];

                mailItem.SaveSentMessageFolder = sentFolder;

                // Releases the COM wrappers once the folder has been assigned to the item.
                if (accountFolder != null && Marshal.IsComObject(accountFolder))
                    Marshal.ReleaseComObject(accountFolder);
                if (sentFolder != null && Marshal.IsComObject(sentFolder))
                    Marshal.ReleaseComObject(sentFolder);
            }
            catch (System.Exception ex)
            {
                DiagnosticsLogger.LogInfo(string.Format(StringTable.CachedString353(), ex));
            }
        }
    }
}
