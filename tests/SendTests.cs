using System.Linq;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace SecureSendMail.Tests
{
    public class SendTests
    {
        [Fact]
        public void SecureSendMarksTheMailConfidentialAndSendsIt()
        {
            var mail = AddInHost.Compose("bob@huisarts-centrum.example", "Secure send job");
            using (var dialogs = new Dialogs(Properties.Resources.OkButton))
            {
                AddInHost.CallRibbon("secureSendButton", "onAction");
                Assert.Single(dialogs.Shown);
            }
            var sent = AddInHost.Folder(Outlook.OlDefaultFolders.olFolderSentMail).Single(m => m.Subject == "Secure send job");
            Assert.Equal(Outlook.OlSensitivity.olConfidential, sent.Sensitivity);
        }
    }
}
