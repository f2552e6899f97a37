using Adapters;
using Autofac;
using App.Strings;
using Microsoft.Office.Interop.Outlook;
using SecureSendMail.Utils.Interfaces;
using System;

namespace SecureSendMail.Extensions
{
    public static class MailItemExtensions
    {
        /// <summary>
        /// Stores the send type as a custom property on the mail and then saves it. Any failure,
        /// including a null mail item, is logged and not thrown, so callers go on as before.
        /// </summary>
        public static void CustomSave(this MailItem mailItem, DisplayMode sendType, bool isInitialSave = false)
        {
            try
            {
                var mailItemUtils = global::SecureSendMail.ThisAddIn.MainContainer.Resolve<IMailItemUtils>();

                mailItemUtils.SetCustomProperty(mailItem, StringTable.CachedString0(), sendType);

                // The send account address is recorded only on the initial save, so later saves
                // keep the account the mail was first saved with.
                if (isInitialSave && mailItem != null && mailItem.SendUsingAccount != null && mailItem.SendUsingAccount.SmtpAddress != null)
                {
                    mailItemUtils.SetCustomProperty(mailItem, StringTable.CachedString1(), mailItem.SendUsingAccount.SmtpAddress);
                }

                // The save comes after the properties are set so they are written together with
                // the mail.
                mailItem.Save();
            }
            catch (Exception exception)
            {
                DiagnosticsLogger.LogWarning(exception.ToString());
            }
        }
    }
}
