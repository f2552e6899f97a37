/*
 * Prepares Outlook mail items for a secure send. The item is marked confidential and stamped with
 * a header from IHeaderUtils. For each of the To, CC and BCC fields, the recipients that
 * IRecipientsValidator rejects are gathered and written to a per-field header, with each entry
 * combining a display name, an optional phone number from IPhoneNumberValidator and an address. A
 * custom boolean state property is set before recipients are resolved and the item is sent, and it
 * is cleared again if that fails. The remaining members show a confirmation dialog chosen by type,
 * undo the secure marking, and rebuild the recipient field strings from resolved addresses.
 */
using SecureSendMail.ConfirmationMessages.Interfaces;
using SecureSendMail.Forms.Confimation.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Net.Mail;
using log4net;
using SecureSendMail.Dto;
using SecureSendMail.Utils.Interfaces;
using SecureSendMail.Validators.Interfaces;
using SecureSendMail.Services.Interfaces;
using Adapters;
using App.Strings;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace SecureSendMail.Services
{
    public class SecureEmailSenderService : ISecureEmailSenderService
    {
        /// <summary>
        /// All collaborators are injected through the constructor and never reassigned; the service
        /// itself holds no other state between calls.
        /// </summary>
        private readonly IPhoneNumberValidator _IPhoneValidator;
        private readonly IRecipientsValidator _IRecipientsValidator;
        private readonly IHeaderUtils _IHeaderUtils;
        private readonly IMailItemUtils _IMailItemUtils;
        private readonly IConfirmationMessageFactory _IConfirmationMessageFactory;
        private readonly IAccountValidator _IAccountValidator;

        public SecureEmailSenderService(IPhoneNumberValidator phoneValidator, IRecipientsValidator recipientsValidator,
                                        IHeaderUtils headerUtils, IMailItemUtils mailItemUtils, 
                                        IConfirmationMessageFactory confirmationMessageFactory, IAccountValidator accountValidator)
        {
            _IPhoneValidator = phoneValidator;
            _IRecipientsValidator = recipientsValidator;
            _IHeaderUtils = headerUtils;
            _IMailItemUtils = mailItemUtils;
            _IConfirmationMessageFactory = confirmationMessageFactory;
            _IAccountValidator = accountValidator;
        }

        /// <summary>
        /// ResetSecureMailProperty undoes both changes made here, using the same property name,
        /// CachedString261.
        /// </summary>
        public void SetSecureMailProperty(Outlook.MailItem currentMailItem)
        {
            DiagnosticsLogger.LogInfo(StringTable.CachedString260());
            currentMailItem.Sensitivity = Outlook.OlSensitivity.olConfidential;
            currentMailItem.PropertyAccessor.SetProperty(StringTable.CachedString261(), _IHeaderUtils.GetHeaderData());
        }

        public void SetDisabledSecurityByDefaultHeader(Outlook.MailItem currentMailItem)
        {
            DiagnosticsLogger.LogInfo(StringTable.CachedString262());
            currentMailItem.PropertyAccessor.SetProperty(StringTable.CachedString263(), StringTable.CachedString264());
        }

        public void SetXBCCHeader(Outlook.MailItem currentMailItem)
        {
            // Only the field string is checked here; the recipient filter below reads the
            // Recipients collection, whose type values decide which entries count as BCC.
            if (currentMailItem.BCC == null)
                return;
           
            DiagnosticsLogger.LogInfo(StringTable.CachedString265());
            var bccInvalidRecipients = currentMailItem.Recipients.Cast<Outlook.Recipient>().Where(x => x.Type == (int)Outlook.OlMailRecipientType.olBCC && !_IRecipientsValidator.ValidateSingleRecipient(x));
            string headerData = GetHeaderData(bccInvalidRecipients);
            // When no BCC recipient fails validation the header is not written, so any value
            // already on the item stays as it was.
            if (string.IsNullOrEmpty(headerData))
                return;
            currentMailItem.PropertyAccessor.SetProperty(StringTable.CachedString266(), headerData);
        }

        public void SetXCCHeader(Outlook.MailItem currentMailItem)
        {
            // Same steps as SetXBCCHeader, but restricted to CC recipients and written under
            // CachedString268.
            if (currentMailItem.CC == null)
                return;

            DiagnosticsLogger.LogInfo(StringTable.CachedString267());
            var ccInvalidRecipients = currentMailItem.Recipients.Cast<Outlook.Recipient>().Where(x => x.Type == (int)Outlook.OlMailRecipientType.olCC && !_IRecipientsValidator.ValidateSingleRecipient(x));
            string headerData = GetHeaderData(ccInvalidRecipients);
            if (string.IsNullOrEmpty(headerData))
                return;
            currentMailItem.PropertyAccessor.SetProperty(StringTable.CachedString268(), headerData);
        }

        public void SetXToHeader(Outlook.MailItem currentMailItem)
        {
            // Same steps as SetXBCCHeader, but restricted to To recipients and written under
            // CachedString270.
            if (currentMailItem.To == null)
                return;

            DiagnosticsLogger.LogInfo(StringTable.CachedString269());
            var toInvalidRecipients = currentMailItem.Recipients.Cast<Outlook.Recipient>().Where(x => x.Type == (int)Outlook.OlMailRecipientType.olTo && !_IRecipientsValidator.ValidateSingleRecipient(x));
            string headerData = GetHeaderData(toInvalidRecipients);
            if(string.IsNullOrEmpty(headerData))
                return;
            currentMailItem.PropertyAccessor.SetProperty(StringTable.CachedString270(), headerData);
        }

        public bool GetConfirmationMessageResponse(ConfirmationType type)
        {
            IConfirmationMessageDialog confirmationMessageDialog;
            // A null dialog from the factory means no confirmation is needed for this type, so the
            // caller is told to go ahead.
            if ((confirmationMessageDialog= _IConfirmationMessageFactory.Create(type))==null)
            {
                return true;
            }
            // Initialize and SetMessageDetails run before the modal ShowDialog call, and
            // IsActionTriggered is read only after the dialog has closed.
            confirmationMessageDialog.Initialize();
            confirmationMessageDialog.SetMessageDetails();
            confirmationMessageDialog.ShowDialog();
            return confirmationMessageDialog.IsActionTriggered();
        }

        /// <summary>
        /// Sends the mail with the state flag set first, so the item's own send handler lets this
        /// send pass untouched.
        /// </summary>
        public void SecureSendEmail(Outlook.MailItem currentMailItem, string mailStateProperty)
        {
            PrepareSecureSend(currentMailItem, mailStateProperty, true);
        }

        public void SecureSendEmailProcess(Outlook.MailItem currentMailItem, string mailStateProperty)
        {
            // Sets the flag and resolves recipients without sending. The COM reference is released
            // in the finally block even when MailException is thrown, so callers must not touch
            // the item after this call.
            try
            {
                PrepareSecureSend(currentMailItem, mailStateProperty, false);
            }
            finally
            {
                if (currentMailItem != null)
                {
                    if (Marshal.IsComObject(currentMailItem))
                        Marshal.ReleaseComObject(currentMailItem);
                    // Clears only this method's parameter copy; the caller's variable still refers
                    // to the released object.
                    currentMailItem = null;
                }
            }
        }

        /// <summary>
        /// Sets the state flag, resolves the recipients and, when asked, sends the mail. A failure
        /// clears the flag and surfaces as MailException.
        /// </summary>
        private void PrepareSecureSend(Outlook.MailItem currentMailItem, string mailStateProperty, bool send)
        {
            // Declared outside the try so the warning in the catch block can include it; it stays
            // null if the failure happens before EntryID is read.
            string eMailId = null;
            try
            {
                // The flag goes on before ResolveAll and Send, so any handler that runs during the
                // send already sees it set.
                _IMailItemUtils.SetCustomBoolProperty(currentMailItem, mailStateProperty, true);
                eMailId = currentMailItem.EntryID;

                DiagnosticsLogger.LogInfo(string.Format(StringTable.CachedString271(), eMailId));
                currentMailItem.Recipients.ResolveAll();
                if (send)
                {
                    currentMailItem.Send();
                }
            }
            catch (Exception ex)
            {
                DiagnosticsLogger.LogWarning(string.Format(StringTable.CachedString272(), eMailId));
                // Rolls the flag back so the item is not left marked as in progress after a failed
                // attempt.
                _IMailItemUtils.SetCustomBoolProperty(currentMailItem, mailStateProperty, false);
                // Only the type and message of the original exception are kept, joined into the
                // text; the exception itself is not attached.
                throw new MailException(StringTable.CachedString274() + ex.GetType() + StringTable.CachedString275() + ex.Message);
            }
        }

        public void ResetSecureMailProperty(Outlook.MailItem currentMailItem)
        {
            DiagnosticsLogger.LogInfo(StringTable.CachedString276());
            var propName = StringTable.CachedString261();
            // Sensitivity is reset before the delete, so it is restored even when the property is
            // missing.
            currentMailItem.Sensitivity = Outlook.OlSensitivity.olNormal;
            //Delete any existing value for the property, ignore if the property doesn't exist
            try
            {
                currentMailItem.PropertyAccessor.DeleteProperty(propName);
            }
            catch
            {
            }
        }

        public void RemovePhoneNumbersFromRecipients(Outlook.MailItem currentMailItem)
        {
            // Accumulators for the names of recipients whose entry type matches CachedString277,
            // one per field.
            var xTo = string.Empty;

            var xCC = string.Empty;

            var xBcc = string.Empty;

            // Only recipients whose address entry type matches CachedString277 are collected by
            // display name. GetRecipientAddress returns an empty string for them, so their names have to
            // be added back here.
            foreach (Outlook.Recipient recipient in currentMailItem.Recipients)
            {
                if (recipient.AddressEntry.Type.ToLower() == StringTable.CachedString277())
                {
                    if (recipient.Type == (int)Outlook.OlMailRecipientType.olTo)
                        xTo=string.Format(StringTable.CachedString278(), xTo,recipient.AddressEntry.Name);

                    if (recipient.Type == (int)Outlook.OlMailRecipientType.olCC)
                        xCC = string.Format(StringTable.CachedString278(), xCC, recipient.AddressEntry.Name);

                    if (recipient.Type == (int)Outlook.OlMailRecipientType.olBCC)
                        xBcc = string.Format(StringTable.CachedString278(), xBcc, recipient.AddressEntry.Name);
                }
            }

            // A field is rewritten only if it is currently non-empty, so names collected for an
            // empty field are discarded.
            if (!string.IsNullOrEmpty(currentMailItem.To))
            {
                xTo = RemoveStringCharacters(xTo);

                var toRecipients = currentMailItem.Recipients.Cast<Outlook.Recipient>()
                                .Where(x => x.Type == (int)Outlook.OlMailRecipientType.olTo).Select(x => GetRecipientAddress(x));
                var toString = string.Join(StringTable.CachedString279(), toRecipients);
                // The field is rebuilt as the matching names followed by the addresses from
                // GetRecipientAddress. Recipients resolved through CachedString277 therefore contribute
                // an empty entry to the joined list.
                currentMailItem.To = xTo + toString;
            }

            if (!string.IsNullOrEmpty(currentMailItem.CC))
            {
                xCC = RemoveStringCharacters(xCC);

                var ccRecipients = currentMailItem.Recipients.Cast<Outlook.Recipient>()
                                    .Where(x => x.Type == (int)Outlook.OlMailRecipientType.olCC).Select(x => GetRecipientAddress(x));
                var ccString = string.Join(StringTable.CachedString279(), ccRecipients);
                currentMailItem.CC = xCC + ccString;
            }

            if (!string.IsNullOrEmpty(currentMailItem.BCC))
            {
                xBcc = RemoveStringCharacters(xBcc);

                var bccRecipients = currentMailItem.Recipients.Cast<Outlook.Recipient>()
                                .Where(x => x.Type == (int)Outlook.OlMailRecipientType.olBCC).Select(x => GetRecipientAddress(x));
                var bccString = string.Join(StringTable.CachedString279(), bccRecipients);
                currentMailItem.BCC = xBcc + bccString;
            }
        }

        /// <summary>
        /// Drops the first and last character when the text is longer than two characters, so
        /// "xabcx" becomes "abc". Strings of length two or less come back unchanged; "ab" stays
        /// "ab" and an empty string stays empty.
        /// </summary>
        private string RemoveStringCharacters(string text)
        {
            if (!string.IsNullOrEmpty(text) && text.Length > 2)
            {
                text = text.Substring(1, text.Length - 2);
            }
            return text;
        }

        /// <summary>
        /// Builds one entry per rejected recipient. CachedString280 is used when a phone number
        /// comes back, and CachedString281 without one. Duplicate entries are skipped while keeping
        /// first-seen order. No recipients yields an empty string, which the Set*Header callers use
        /// to skip writing the header.
        /// </summary>
        private string GetHeaderData(IEnumerable<Outlook.Recipient> invalidRecipients)
        {
            var headerList = new List<string>();
            string recipientPhone;
            string headerToAdd;
            foreach (var invalidRecipient in invalidRecipients)
            {
                // GetRecipientAddress is evaluated again for each use below, so each recipient causes
                // repeated property reads.
                recipientPhone = _IPhoneValidator.GetPhoneNumberFromPopup(GetRecipientAddress(invalidRecipient));
                if (!string.IsNullOrEmpty(recipientPhone))
                {
                    headerToAdd = string.Format(StringTable.CachedString280(), _IPhoneValidator.GetRecipientNameFromMail(GetRecipientAddress(invalidRecipient)), recipientPhone, GetRecipientAddress(invalidRecipient));
                }
                else
                {
                    headerToAdd = string.Format(StringTable.CachedString281(), _IPhoneValidator.GetRecipientNameFromMail(GetRecipientAddress(invalidRecipient)), GetRecipientAddress(invalidRecipient));
                }
                if (!headerList.Contains(headerToAdd))
                    headerList.Add(headerToAdd);
            }
            // Entries are joined with CachedString282 into the single header value.
            return string.Join(StringTable.CachedString282(), headerList);
        }

        private string GetRecipientAddress(Outlook.Recipient recipient)
        {
            string recipientAddress = string.Empty;
            // Recipients whose lower-cased entry type equals CachedString277 get an empty string;
            // everything else is read through the property accessor.
            if (recipient.AddressEntry.Type.ToLower() != StringTable.CachedString277())
            {
                try
                {
                    // Parsing through MailAddress keeps only the bare address part of the property
                    // value; a malformed value throws FormatException, which is not caught here.
                    recipientAddress = new MailAddress(recipient.PropertyAccessor.GetProperty(StringTable.CachedString283())).Address;
                }
                catch (COMException)
                {
                    // Fallback when the recipient property read fails: the first element of the
                    // address entry's array property CachedString284 is used.
                    string externalEmail = ((string)recipient.AddressEntry.PropertyAccessor.GetProperty(StringTable.CachedString284())[0]);
                    // Everything up to and including the first ':' is cut off, so "abc:x@y" gives
                    // "x@y". When there is no ':', IndexOf returns -1 and the whole string is
                    // kept.
                    recipientAddress = new MailAddress(externalEmail.Substring(externalEmail.IndexOf(':') + 1)).Address;
                }
            }
            return recipientAddress;
        }
    }
}
