/*
 * Send-time handler contract with readingPaneMode defaulting to false. Implementations must assign
 * the out cancelEmail on every return path.
 */
using Microsoft.Office.Interop.Outlook;

namespace SecureSendMail.Services.Interfaces
{
    public interface ISecurityByDefaultService
    {
        void ItemSendHandler(MailItem mailItem, out bool cancelEmail, bool readingPaneMode = false);
    }
}
