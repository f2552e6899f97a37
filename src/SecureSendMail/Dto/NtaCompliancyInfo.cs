/*
 * Carries a single Valid flag, which stays false until a caller sets it.
 */
namespace SecureSendMail.Dto
{
    public class NtaCompliancyInfo
    {
        public NtaCompliancyInfo()
        {
            Valid = false;
        }

        public bool Valid { get; set; }
    }
}
