/*
 * Tracks unsent Outlook drafts the user chose not to keep, and later deletes them along with their
 * copies in Deleted Items. CheckToRemoveDraft runs when a mail item closes. It prompts the user,
 * records the item in the static PendingDrafts list when the draft is not kept, and saves the item
 * either way. RemoveDrafts later walks that list and deletes each item by EntryID through the MAPI
 * namespace. It then searches the sending account's Deleted Items folder and deletes a copy
 * matching on recipients, subject and HTML body. PendingDrafts is static, so entries queued
 * through one instance are processed by any instance's RemoveDrafts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using App.Strings;
using Microsoft.Office.Interop.Outlook;
using SecureSendMail.Dto;
using SecureSendMail.Extensions;
using SecureSendMail.Forms.Confimation.Interfaces;
using SecureSendMail.Forms.ConfirmationMessage;
using SecureSendMail.Utils.Interfaces;
using Exception = System.Exception;
using Application = Microsoft.Office.Interop.Outlook.Application;

namespace Adapters
{
    public class DraftUtils : IDraftUtils
    {
        private readonly ISaveDraftConfirmationMessageDialog _saveDraftConfirmationMessageDialog;
        private readonly IMailItemUtils _mailItemUtils;
        /// <summary>
        /// Shared by all DraftUtils instances. Lookups match entries by EntryID, and entries leave
        /// the list only through RemoveDrafts or the keep-draft branch of CheckToRemoveDraft.
        /// </summary>
        public static List<DeletedMailDto> PendingDrafts = new List<DeletedMailDto>();

        public DraftUtils(ISaveDraftConfirmationMessageDialog saveDraftConfirmationMessageDialog, IMailItemUtils mailItemUtils)
        {
            _saveDraftConfirmationMessageDialog = saveDraftConfirmationMessageDialog;
            _mailItemUtils = mailItemUtils;
        }


        public void RemoveDrafts()
        {
            try
            {
                if (PendingDrafts.Any())
                {
                    // Processed entries are collected here and removed after the loop, because
                    // removing from PendingDrafts while enumerating it would make the foreach
                    // throw.
                    var deletedMailDtos = new List<DeletedMailDto>();
                    foreach (var deletedMailDto in PendingDrafts)
                    {
                        RemoveMailFromDraft(deletedMailDto, deletedMailDtos);
                    }

                    foreach (var deletedMailDto in deletedMailDtos)
                    {
                        PendingDrafts.Remove(deletedMailDto);
                    }
                }
            }
            catch (Exception)
            {
                // Geen traceloging
            }
        }

        /// <summary>
        /// Deletes the draft whose EntryID the dto holds, if that ID still resolves to a MailItem,
        /// then purges its copy from Deleted Items. The dto is added to deletedMailDtos in finally,
        /// so an entry leaves PendingDrafts even when the lookup or delete throws, and it is not
        /// retried.
        /// </summary>
        private void RemoveMailFromDraft(DeletedMailDto deletedMailDto, List<DeletedMailDto> deletedMailDtos)
        {
            // Each call uses the application object the add-in holds.
            var outlook = SecureSendMail.ThisAddIn.App;
            var outlookNameSpace = outlook.GetNamespace("MAPI");
            try
            {
                
                // A lookup failure is logged by the catch below, and an item that is not a
                // MailItem is skipped without being deleted.
                if (outlookNameSpace.GetItemFromID(deletedMailDto.EntryID) is MailItem mailDraft)
                {
                    // The snapshot of recipients, subject, body and sender is taken before Delete,
                    // because RemoveMailFromDeletedItems matches on those fields afterwards.
                    var deletedDto = new DeletedMailDto(mailDraft);
                    mailDraft.Delete();
                    RemoveMailFromDeletedItems(deletedDto);
                }
            }
            catch (Exception exception)
            {
                DiagnosticsLogger.LogInfo(string.Format(
                    StringTable.CachedString289(), exception));
            }
            finally
            {
                deletedMailDtos.Add(deletedMailDto);
            }


           
        }

        /// <summary>
        /// Checks to remove draft
        /// </summary>
        /// <param name="mailItem">The mailitem</param>
        /// <returns>abandon the close</returns>
        public bool CheckToRemoveDraft(MailItem mailItem)
        {
            // The result tells the caller whether to abandon the close. It stays false for a null
            // item, for an item that needs no prompt, and when a COMException is caught.
            var returnvalue = false;
            if (mailItem == null)
            {
                return returnvalue;
            }

            var mailStatus = GetMailStatus(mailItem);
            try
            {
                // Prompts only for unsent items that have an EntryID, have a stored status other
                // than None, and are not already pending. For example, a new unsent item that was
                // never saved has an empty EntryID, so it skips the prompt and the method returns
                // false.
                if ((mailStatus != DisplayMode.None && mailItem.Sent == false &&
                    string.IsNullOrEmpty(mailItem.EntryID) == false && PendingDrafts.FirstOrDefault(x => x.EntryID.Equals(mailItem.EntryID)) == null))
                {
                    var saveDraftConfirmationMessage = new SaveDraftConfirmationMessage();
                    saveDraftConfirmationMessage.ShowDialog();
                    returnvalue = saveDraftConfirmationMessage.AbandonClose;
              
                    // A draft the user does not keep is queued for RemoveDrafts, and the extra
                    // pending check keeps each EntryID in the list at most once.
                    if (saveDraftConfirmationMessage.SaveDraft == false &&
                        PendingDrafts.FirstOrDefault(x => x.EntryID.Equals(mailItem.EntryID)) == null)
                    {
                        PendingDrafts.Add(new DeletedMailDto(mailItem));
                    }
                    else
                    {
                        if (PendingDrafts.FirstOrDefault(x => x.EntryID.Equals(mailItem.EntryID)) != null)
                        {
                            if (saveDraftConfirmationMessage.AbandonClose || saveDraftConfirmationMessage.SaveDraft)
                            {
                                // List.Remove compares with Equals, so this new instance removes
                                // an entry only if DeletedMailDto equality treats it as matching
                                // the stored one.
                                PendingDrafts.Remove(new DeletedMailDto(mailItem));
                            }
                        }
                    }

                    // The item is saved on both paths. A kept draft goes through CustomSave with
                    // ExistingDraft, while a discarded one gets a plain Save and waits in
                    // PendingDrafts for deletion.
                    if (saveDraftConfirmationMessage.SaveDraft)
                    {
                       mailItem.CustomSave(DisplayMode.ExistingDraft, false);
                    }
                    else
                    {
                        mailItem.Save();
                    }
                    saveDraftConfirmationMessage.Dispose();
                    
                 
                }
            }
            catch (COMException)
            {
                //wanneer object verwijderd is hier in terecht gekomen....
            }

            return returnvalue;
        }

        /// <summary>
        /// A missing property, or a value that doesn't parse as DisplayMode, counts as
        /// ExistingDraft, so such items still get the prompt.
        /// </summary>
        private DisplayMode GetMailStatus(MailItem mailItem)
        {
            // Reads the status through IMailItemUtils, using a property name taken from
            // StringTable.
            object proptest = _mailItemUtils.GetCustomProperty(mailItem, StringTable.CachedString0());
            if (proptest != null)
            {
                if (Enum.TryParse(proptest.ToString(), out DisplayMode outValue))
                {
                    return outValue;
                }
            }

            return DisplayMode.ExistingDraft;
        }

        /// <summary>
        /// Searches the sender account's Deleted Items for a mail whose To, CC, BCC, Subject and
        /// HTMLBody all equal the snapshot. Failures are logged, and the Items collection is
        /// released in finally however the method exits.
        /// </summary>
        private void RemoveMailFromDeletedItems(DeletedMailDto deletedMailDto)
        {
            Items outlookDeletedItems = null;
            try
            {
                var currentDeliveryStore = GetCurrentDeliveryStore(deletedMailDto);

                if (currentDeliveryStore == null)
                {
                    // When no account has the sender's SMTP address there is no store to search,
                    // so any copy stays in Deleted Items.
                    return;
                }

                outlookDeletedItems =
                    currentDeliveryStore.DeliveryStore.GetDefaultFolder(OlDefaultFolders.olFolderDeletedItems).Items;

                foreach (var item in outlookDeletedItems)
                {
                    if (item is MailItem mailDeletedItem)
                    {
                        if (mailDeletedItem.To == deletedMailDto.To
                            && mailDeletedItem.CC == deletedMailDto.CC
                            && mailDeletedItem.BCC == deletedMailDto.BCC
                            && mailDeletedItem.Subject == deletedMailDto.Subject
                            && mailDeletedItem.HTMLBody == deletedMailDto.HTMLBody)
                        {
                            mailDeletedItem.Delete();
                            Marshal.ReleaseComObject(mailDeletedItem);
                            // The loop stops at the first match, so only one matching copy is
                            // deleted even if several identical mails exist.
                            break;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                DiagnosticsLogger.LogInfo(string.Format(
                    StringTable.CachedString290(), exception));
            }
            finally
            {
                if (outlookDeletedItems != null)
                {
                    Marshal.ReleaseComObject(outlookDeletedItems);
                }
            }
        }

       

        /// <summary>
        /// Returns the first session account whose SmtpAddress equals the snapshot's sender
        /// address, compared with case-sensitive string Equals, or null when none matches.
        /// </summary>
        private Account GetCurrentDeliveryStore(DeletedMailDto deletedMailDto)
        {
            var outlook = SecureSendMail.ThisAddIn.App;
            return outlook.Session.Accounts.Cast<Account>().FirstOrDefault(x => x.SmtpAddress.Equals(deletedMailDto.SenderEmailAddress));
        }
    }
}
