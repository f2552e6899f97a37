/*
 * Holds the UpdateErrorText resource string in a static field, read once when the class is first
 * initialized.
 */
namespace Adapters
{
    public static class UpdateMessages
    {
        public static string UpdateErrorText = SecureSendMail.Properties.Resources.UpdateErrorText;
    }
}
