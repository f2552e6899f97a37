/*
 * Holds the release version string that the update check parses and compares.
 */
namespace SecureSendMail.Dto
{
    public class ReleaseInfo
    {
        public string version { get; set; }
    }
}
