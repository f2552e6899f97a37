using System;
using System.Linq;
using System.Windows.Forms;
using Adapters;
using SecureSendMail.Forms.Form.Interfaces;
using Xunit;

namespace SecureSendMail.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// Each prompt of MessageBoxUtils shows the buttons its kind gets, and each button (or the
        /// close button, answered by null) gives the result its caller decides on.
        /// </summary>
        [Theory]
        [InlineData("switch", "YesButton", DialogResult.Yes, "YesButton,NoButton")]
        [InlineData("switch", "NoButton", DialogResult.Cancel, "YesButton,NoButton")]
        [InlineData("count", null, DialogResult.Cancel, "YesButton,NoButton")]
        [InlineData("maximum", "OkButton", DialogResult.OK, "OkButton")]
        [InlineData("warning", "OkButton", DialogResult.OK, "OkButton")]
        [InlineData("large", "YesButton", DialogResult.Yes, "YesButton,NoButton")]
        [InlineData("large", "NoButton", DialogResult.Cancel, "YesButton,NoButton")]
        public void EachPromptShowsTheButtonsOfItsKindAndGivesTheirResult(string prompt, string answer, DialogResult expected, string buttons)
        {
            var messageBoxUtils = AddInHost.Resolve<IMessageBoxUtils>();
            // The Resources properties are static and non-public, so they are read by name through
            // reflection.
            Func<string, string> text = name => (string)typeof(Properties.Resources).GetProperty(name, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
            DialogResult result;
            // A null answer closes the dialog instead of clicking a button, which is the
            // close-button case.
            using (var dialogs = new Dialogs(answer == null ? null : text(answer)))
            {
                switch (prompt)
                {
                    case "switch": result = messageBoxUtils.AskUserToSwitchAccount("Secure account"); break;
                    case "count": result = messageBoxUtils.AskConfirmationOnRecipientsNumber(25); break;
                    case "maximum": result = messageBoxUtils.ShowMaximumRecipientsNumber(120); break;
                    case "warning": result = messageBoxUtils.AskForConfirmation("Warning", MessageBoxKind.WARNING); break;
                    default: result = messageBoxUtils.AskForConfirmationLarge("Large warning", MessageBoxKind.WARNING); break;
                }
                // Single: each prompt shows exactly one dialog.
                var shown = dialogs.Shown.Single().Split(new[] { " | " }, StringSplitOptions.None);
                var all = new[] { "YesButton", "NoButton", "OkButton" };
                foreach (var name in all)
                {
                    // A button text must appear exactly when its kind lists that button; the same
                    // text appearing elsewhere in the dialog also counts.
                    Assert.Equal(buttons.Split(',').Contains(name), shown.Contains(text(name)));
                }
            }
            // Checked after disposal, once the prompt has returned. For example, "NoButton" on the
            // switch prompt gives Cancel, not No.
            Assert.Equal(expected, result);
        }
    }
}
