/*
 * Carries a single NtaAllowed flag, which stays false until a caller sets it.
 */
namespace SecureSendMail.Dto
{
    public class HostedMailNtaCompliancyInfo
    {
        public HostedMailNtaCompliancyInfo()
        {
            NtaAllowed = false;
        }

        public bool NtaAllowed { get; set; }
    }
}
