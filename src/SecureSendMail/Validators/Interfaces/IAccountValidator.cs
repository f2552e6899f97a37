/*
 * Declares Outlook account operations: bool checks on an Account, steps that take a MailItem
 * together with an Account, a parameterless method returning an Account, and void setup calls.
 */
using Microsoft.Office.Interop.Outlook;

namespace SecureSendMail.Validators.Interfaces
{
    public interface IAccountValidator
    {
        bool AccountIsGaldelix(Account account);
        void ValidateGaldelixAccount(MailItem currentMailItem, Account galdelixAccount);
        /// <summary>
        /// hasStandardSend is passed by ref, so an implementation can hand a second result back to
        /// the caller besides the returned bool.
        /// </summary>
        bool UseSecureMailbox(MailItem mailItem, ref bool hasStandardSend);
        Account GetNextGaldeLixAccount();
        bool ConfirmSwitchToGaldelixAccount(MailItem mailItem, Account galdelixAccount);
        void SetValidDomains();
        bool AccountIsHostedMail(Account account);
        void SetSendMessageFolder(MailItem mailItem);
    }
}
