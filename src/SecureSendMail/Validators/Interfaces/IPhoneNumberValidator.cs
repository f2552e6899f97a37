/*
 * Declares phone-number operations around Outlook recipients: string checks and parsing helpers,
 * bulk operations over a RecipientBindingList of grid items, and calls that return a number or
 * name for an address.
 */
using System.Collections.Generic;
using Microsoft.Office.Interop.Outlook;
using SecureSendMail.Dto;
using SecureSendMail.Forms.Recipient;

namespace SecureSendMail.Validators.Interfaces
{
    public interface IPhoneNumberValidator
    {
        bool IsOkToSend();

        void ValidateAllRecipientPhoneNumbers(MailItem mailItem, List<string> domains);

        void RemoveRecipients(
            RecipientBindingList<DataGridViewRecipientItem> list);

        void UpdateRecipients(
            RecipientBindingList<DataGridViewRecipientItem> list);

        bool AreThereNumbersSave(
            RecipientBindingList<DataGridViewRecipientItem> list);

        void StoreContactInformation(
            RecipientBindingList<DataGridViewRecipientItem> list);

        /// <summary>
        /// The three recipient strings are passed by ref, so an implementation can change the
        /// caller's TO, CC and BCC text in place; storeInContactItem is false when the caller omits
        /// it.
        /// </summary>
        void AddNumberToCurrentMessage(
            ref string recipientsTO,
            ref string recipientsCC,
            ref string recipientsBCC,
            Recipient recipient,
            string number,
            bool storeInContactItem = false);

        bool IsPhoneNumber(string numberInput);

        string RemoveCharacters(string input);

        string GetPhoneNumberFromString(string number);

        string GetPhoneNumberForSingleRecipient();

        string GetRecipientNameFromMail(string address);

        /// <summary>
        /// hasParentDialog defaults to false, so callers without a parent dialog can pass only the
        /// address list.
        /// </summary>
        bool GetDomainMessageResponse(List<string> mailList,
            bool hasParentDialog = false);

        void SavePhoneNumberInContactList(
            string recipientAddress, string number);

        string GetPhoneNumberFromPopup(string address);
    }
}
